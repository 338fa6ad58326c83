/*
 * Runs a small tracker window where each row pairs a description box with a time counter. A
 * one-second timer adds elapsed time to the selected row, and typing into the last row's
 * description appends a fresh row. Each row's time lives in its span field, and the counter box
 * only displays it. Typed counter edits are parsed when the box loses focus, and a shared
 * four-second timer forces that focus change. The day's rows are written through History when the
 * selection changes, when the window closes, when History is opened, and at midnight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TaskTracker
{
	public partial class TaskTrackerForm : Form
	{
		/// <summary>
		/// Shared by the form-height calculation and by TaskRow when it positions each row's
		/// controls.
		/// </summary>
		internal const int RowSpacing = 30;

		/// <summary>
		/// The minimum height fits up to two rows, and each extra row adds RowSpacing; for example,
		/// four rows give 180 + 30 * 2 = 240.
		/// </summary>
		private const int FormMinHeight = 180;
		private const int FormRowsExtendHeight = 2;

		/// <summary>
		/// Each row's list position equals its _index, which IsLast and the row layout rely on.
		/// </summary>
		private List<TaskRow> TaskRows { get; set; }

		public TaskTrackerForm()
		{
			InitializeComponent();
			LoadFile();
			UpdateTopMost();

			timerCounterEdit.Stop();
		}

		/// <summary>
		/// The bottom group is kept 75 pixels above the bottom edge so it follows the last row as
		/// the form grows.
		/// </summary>
		void UpdateHeight()
		{
			if (TaskRows.Count <= FormRowsExtendHeight)
				this.Height = FormMinHeight;
			else
				this.Height = FormMinHeight + RowSpacing * (TaskRows.Count - FormRowsExtendHeight);

			groupBottom.Location = new Point(-1, this.Height - 75);
		}

		/// <summary>
		/// TaskRow adds its controls straight to the form, so they must be removed here before the
		/// list is replaced by a single empty row.
		/// </summary>
		void ResetAll( )
		{
			if (TaskRows != null)
			{
				foreach (var x in TaskRows)
				{
					this.Controls.Remove(x._radioSelection);
					this.Controls.Remove(x._textboxCounter);
					this.Controls.Remove(x._textboxDescription);
				}
			}
			TaskRows = new List<TaskRow>()
			{
				new TaskRow(this, 0)
			};

			UpdateHeight();
			UpdateTotal();
		}

		/// <summary>
		/// Row n uses tab indices 1+2n and 2+2n, so the bottom controls start at 3+2n and stay
		/// after every row.
		/// </summary>
		private void UpdateLastTabIndices(int start)
		{
			buttonHistory.TabIndex = start;
			checkOnTop.TabIndex = start+1;
			buttonHelp.TabIndex = start+2;
		}


		/// <summary>
		/// Time is added only to a checked row with a description. The row radios and Pause share
		/// the form as one radio group, so checking Pause stops all counting.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			var timer = sender as Timer;
			if (DateTime.Now.Hour == 0)
			{
				// A reset leaves one row, so the row-count check stops it repeating on every tick
				// of the 00:00 minute. The rows hold yesterday's time, so they are saved under
				// yesterday before they are cleared.
				if (DateTime.Now.Minute == 0 && TaskRows.Count > 1)
				{
					SaveFile(DateTime.Today.AddDays(-1));
					ResetAll();
				}
			}

			foreach (var x in TaskRows)
			{
				if (x._radioSelection.Checked && x._textboxDescription.Text != string.Empty)
				{
					x.UpdateCounter(TimeSpan.FromMilliseconds(timer.Interval));
				}
			}
			UpdateTotal();
		}

		private void UpdateTotal()
		{
			// Sums every row's span; for example, 01:00:00 and 00:30:00 show as 01:30:00.
			labelTotal.Text = TimeSpan.FromMilliseconds(TaskRows.Sum(x => x._span.TotalMilliseconds)).ToString();
		}

		private void TaskTrackerForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Moving focus raises Leave on a counter being edited, so its typed value is parsed
			// into the span before saving.
			radioButtonPause.Focus();
			SaveFile();
		}

		/// <summary>
		/// Rows with an empty description are skipped. The on-top state is stored as well, and the
		/// tasks for that date are replaced and written.
		/// </summary>
		internal void SaveFile(DateTime? day = null)
		{
			var date = day ?? DateTime.Today;
			var newTasks = new List<DayTask>();
			foreach (var row in TaskRows)
			{
				if (!string.IsNullOrEmpty(row._textboxDescription.Text))
				{
					// Date is overwritten because the DayTask constructor stamps today, and the
					// midnight save needs yesterday.
					newTasks.Add(new DayTask(row._textboxDescription.Text, row._span) { Date = date });
				}
			}
			History.Instance.OnTopState = checkOnTop.CheckState;
			History.Instance.ReplaceTasksOfDay(newTasks, date);
			History.Instance.SaveForApplication();
		}

		internal void AddRow()
		{
			TaskRows.Add(new TaskRow(this, TaskRows.Count));
			UpdateHeight();
		}

		/// <summary>
		/// ResetAll leaves one empty row, and each loop pass appends a row before filling row i.
		/// With two tasks, rows 0 and 1 are filled and row 2 stays empty for new entry.
		/// </summary>
		private void LoadFile()
		{
			ResetAll( );
			History.Instance.Load();
			checkOnTop.CheckState = History.Instance.OnTopState;
			UpdateTopMost();
			var todaysTasks = History.Instance.Tasks.Where(x => x.Date.Date == DateTime.Today).ToArray();
			for (int i=0;i!=todaysTasks.Length;i++)
			{
				AddRow();
				TaskRows[i].Load(todaysTasks[i]);
			}
			UpdateTotal();
		}

		/// <summary>
		/// Checked keeps the window on top. The middle state does so only while Pause is selected,
		/// and unchecked never does.
		/// </summary>
		internal void UpdateTopMost()
		{
			TopMost =
				checkOnTop.CheckState == CheckState.Checked ||
				(checkOnTop.CheckState == CheckState.Indeterminate && radioButtonPause.Checked);
		}

		/// <summary>
		/// The constructor creates a radio button, a description box and a counter box and places
		/// them using the row index.
		/// </summary>
		class TaskRow
		{
			private const string CounterEmpty = "---";

			readonly int _index;
			public TimeSpan _span;
			private readonly TaskTrackerForm _parentForm;
			public RadioButton _radioSelection;
			public TextBox _textboxDescription;
			public TextBox _textboxCounter;

			/// <summary>
			/// Compared with the current list count, so only the bottom row can trigger a new row.
			/// </summary>
			bool IsLast => _index == (_parentForm.TaskRows?.Count ?? 0) - 1;

			/// <summary>
			/// One timer serves all rows, and its Tag holds the tab index of the counter that
			/// started it.
			/// </summary>
			Timer ChangeFocusTimer => _parentForm.timerCounterEdit;

			public TaskRow(TaskTrackerForm parentForm, int index)
			{
				_parentForm = parentForm;
				_index = index;
				_span = TimeSpan.Zero;

				// locations
				// Row n sits 30 * (n + 1) below Pause; the radio button is set 5 px lower to line
				// up with the text boxes.
				int rowY = parentForm.radioButtonPause.Location.Y + RowSpacing;
				int radioX = parentForm.radioButtonPause.Location.X;
				int counterX = parentForm.labelTotal.Location.X;
				int descX = radioX + 24;

				// controls
				Font f = parentForm.radioButtonPause.Font;
				_radioSelection = new RadioButton();
				parentForm.Controls.Add(_radioSelection);
				_radioSelection.AutoSize = true;
				_radioSelection.Font = f;
				_radioSelection.Location = new Point(radioX, rowY + 5 + RowSpacing * index);
				_radioSelection.Name = "selection_" + index;
				_radioSelection.Size = new Size(14, 13);
				_radioSelection.UseVisualStyleBackColor = true;
				_radioSelection.CheckedChanged += Selection_OnCheck;

				_textboxDescription = new TextBox();
				parentForm.Controls.Add(_textboxDescription);
				_textboxDescription.Font = f;
				_textboxDescription.Location = new Point(descX, rowY + RowSpacing * index);
				_textboxDescription.Name = "description_" + index;
				// The description box stretches to the counter column and overlaps it by one
				// pixel.
				_textboxDescription.Size = new Size(1 + counterX - descX, 25);
				_textboxDescription.TabIndex = 1 + 2 * index;
				_textboxDescription.KeyUp += Description_OnKeyUp;
				_textboxDescription.KeyDown += Description_OnKeyDown;
				_textboxDescription.LostFocus += Description_OnLostFocus;

				_textboxCounter = new TextBox();
				parentForm.Controls.Add(_textboxCounter);
				_textboxCounter.Font = f;
				_textboxCounter.Location = new Point(counterX, rowY + RowSpacing * index);
				_textboxCounter.Name = "counter_" + index;
				_textboxCounter.Size = new Size(80, 25);
				_textboxCounter.TabIndex = 2 + 2 * index;
				_textboxCounter.Leave += Counter_OnLeave;
				_textboxCounter.KeyDown += Counter_OnKeyDown;
				_textboxCounter.GotFocus += Counter_OnGotFocus;

				_parentForm.UpdateLastTabIndices(3 + 2 * index);

				Reset();
			}

			/// <summary>
			/// CheckedChanged fires for both the row losing and the row gaining selection. Each
			/// call re-evaluates TopMost and saves the day.
			/// </summary>
			private void Selection_OnCheck(object sender, EventArgs e)
			{
				_parentForm.UpdateTopMost();
				_parentForm.SaveFile();
			}

			/// <summary>
			/// After AddRow this row is no longer last, so further keystrokes here add nothing.
			/// </summary>
			private void Description_OnKeyUp(object sender, KeyEventArgs e)
			{
				// if description is non-empty and this is the last then ADD
				if (
					e.KeyCode != Keys.Enter &&
					e.KeyCode != Keys.Return &&
					e.KeyCode != Keys.Escape &&
					!string.IsNullOrEmpty((sender as TextBox).Text) &&
					IsLast)
				{
					_parentForm.AddRow();
				}
			}

			private void Description_OnLostFocus(object sender, EventArgs e)
			{
			}

			private void Description_OnKeyDown( object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
				{
					_parentForm.FocusNext();
				}
			}

			/// <summary>
			/// Any non-Enter key restarts the timer, so focus leaves the counter four seconds after
			/// the last keystroke and Leave then parses the text.
			/// </summary>
			private void Counter_OnKeyDown(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
				{
					_parentForm.FocusNext();
				}
				else
				{
					StartChangeFocusTimer();
				}
			}

			private void Counter_OnGotFocus(object sender, EventArgs e)
			{
				StartChangeFocusTimer();
			}

			/// <summary>
			/// Stopping before starting restarts the full interval instead of letting an earlier
			/// countdown continue.
			/// </summary>
			private void StartChangeFocusTimer()
			{
				ChangeFocusTimer.Stop();
				ChangeFocusTimer.Tag = _textboxCounter.TabIndex;
				ChangeFocusTimer.Start();
			}

			private void Counter_OnLeave(object sender, EventArgs e)
			{
				ParseIntoSpan(_textboxCounter.Text);
			}

			public void Reset()
			{
				_span = TimeSpan.Zero;
				_textboxCounter.Text = CounterEmpty;
				_textboxDescription.Text = "";
			}

			/// <summary>
			/// Passing a zero delta just refreshes the counter text from the loaded span.
			/// </summary>
			public void Load(DayTask dayTask)
			{
				_textboxDescription.Text = dayTask.Description;
				_span = dayTask.Span;
				UpdateCounter(TimeSpan.Zero);
			}


			/// <summary>
			/// While the counter has focus, the span and text are left alone so typed input is not
			/// overwritten, and the elapsed time is not added.
			/// </summary>
			public void UpdateCounter(TimeSpan delta)
			{
				if (!_textboxCounter.Focused)
				{
					_span += delta;
					UpdateCounterText();
				}
			}

			private void UpdateCounterText()
			{
				// Dropping everything after the first dot removes fractions; for example,
				// 01:30:00.5000000 shows as 01:30:00.
				var parts = _span.ToString().Split('.');
				if (parts != null && parts.Length >= 1)
				{
					_textboxCounter.Text = parts[0];
				}
			}

			/// <summary>
			/// A single number means minutes, so "90" becomes 01:30:00. "h:m" and "h:m:s" set the
			/// time outright. A leading "+" or "-" adjusts the current span instead, so "+15" turns
			/// 01:00:00 into 01:15:00.
			/// </summary>
			private void ParseIntoSpan(string text)
			{
				int h = 0;
				int m = 0;
				int s = 0;
				int sign = 0;   // + / -
				if (text.StartsWith("+"))
				{
					sign = 1;
					text = text.Substring(1);
				}
				else if (text.StartsWith("-"))
				{
					sign = -1;
					text = text.Substring(1);
				}

				var parts = text.Split(':');
				bool accepted = true;
				if (parts.Length == 1)
				{
					accepted &= int.TryParse(parts[0], out m);
				}
				else
				{
					accepted &= int.TryParse(parts[0], out h);
					accepted &= int.TryParse(parts[1], out m);
					if (parts.Length > 2)
						accepted &= int.TryParse(parts[2], out s);
				}
				var typed = TimeSpan.FromHours(h) + TimeSpan.FromMinutes(m) + TimeSpan.FromSeconds(s);
				var newSpan = _span;
				if (sign > 0)
					newSpan += typed;
				else if (sign < 0)
					newSpan -= typed;
				else
					newSpan = typed;
				// A failed parse, or a result that is negative or 24 hours or more, keeps the old
				// span, and the text below then shows it again.
				if (accepted && newSpan.TotalHours < 24 && newSpan.TotalSeconds >= 0)
					_span = newSpan;

				UpdateCounterText();
				ChangeFocusTimer.Stop();
				ChangeFocusTimer.Tag = null;
			}
		}

		/// <summary>
		/// Saving first lets the history view see the current rows. Pause is selected so no time is
		/// counted while this window is hidden.
		/// </summary>
		private void buttonHistory_Click(object sender, EventArgs e)
		{
			SaveFile();
			var history = new HistoryForm(this.Show);
			history.Show();
			radioButtonPause.Checked = true;
			this.Hide();
		}

		private void checkOnTop_CheckStateChanged(object sender, EventArgs e)
		{
			UpdateTopMost();
		}

		private void radioButtonPause_CheckedChanged(object sender, EventArgs e)
		{
			UpdateTopMost();
		}

		/// <summary>
		/// The history file path is appended to the help text, and Program.Version is passed as the
		/// caption.
		/// </summary>
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			MessageBox.Show(
@"Task Tracker by Jane Doe (c) 2023
www.janedoe.example

This is a simple application to track time spent across multiple work tasks in your day. These are automatically saved, ready to copy to your weekly or monthly timesheet at a later date.

Put a task description in the left box, select a row to accumulate time against your current task. More rows are added as you add new task descriptions.

You can manually edit the time shown if you've made a mistake. Or you can type a whole number of minutes, e.g. type 90 and press [Enter] to restart the timer from 01:30:00. Or you can write +15 to add fifteen minutes to the value shown.

Always on Top ticked comes highly recommended as you are far less likely to forget to switch task. Or the square forces the window on top only when paused. Use the History button to view or export a range of task history as a text document or CSV file.

Your data is being saved in
" + History.Instance.AppSaveFile, Program.Version);
		}

		/// <summary>
		/// Wraps around and includes controls that are not tab stops.
		/// </summary>
		private void FocusNext()
		{
			SelectNextControl(this.ActiveControl, forward: true, tabStopOnly: false, nested: true, wrap: true);
		}

		/// <summary>
		/// Focus moves only if the active control is still the counter that started the timer,
		/// matched by tab index through Tag.
		/// </summary>
		private void timerCounterEdit_Tick(object sender, EventArgs e)
		{
			if (timerCounterEdit != null)
			{
				if (this.ActiveControl.TabIndex == (int)timerCounterEdit.Tag)
				{
					FocusNext();
				}
				timerCounterEdit.Stop();
				timerCounterEdit.Tag = null;
			}
		}

		private void TaskTrackerForm_Deactivate(object sender, EventArgs e)
		{
		}

		private void TaskTrackerForm_KeyDown(object sender, KeyEventArgs e)
		{
		}
	}
}
