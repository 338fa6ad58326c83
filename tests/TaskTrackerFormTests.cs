/*
 * Drives TaskTrackerForm through its controls, found by name, and through private members reached
 * by reflection. The tests check the rows, how time is counted, how a counter parses typed text,
 * the always-on-top state, what gets saved, and the help box. Each test starts from the save file
 * written by SaveFileTest or by Save.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaskTracker.Tests
{
	public class TaskTrackerFormTests : SaveFileTest
	{
		/// <summary>
		/// Calls the private timer_Tick with the form's own timer as sender, so each call counts as
		/// one tick with no wait on the clock.
		/// </summary>
		private static void Tick(TaskTrackerForm form)
		{
			var timer = typeof(TaskTrackerForm).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			Call(form, "timer_Tick", timer, EventArgs.Empty);
		}

		[Fact]
		public void StartShowsTodaysSavedTasksAndABlankRow()
		{
			// Only today's row is expected to show, not yesterday's, followed by one blank row and
			// no third row.
			Save(Line(0, "Write", "00:30:00"), Line(1, "Yesterday", "01:00:00"), SettingsChecked);
			var form = Start();

			Assert.True(form.Visible);
			Assert.True(Find<RadioButton>(form, "radioButtonPause").Checked);
			Assert.Equal(new[] { "History", "Always On Top", "?" }, new[] { "buttonHistory", "checkOnTop", "buttonHelp" }.Select(x => Find<Control>(form, x).Text));
			Assert.Equal("Write", Find<TextBox>(form, "description_0").Text);
			Assert.Equal("00:30:00", Find<TextBox>(form, "counter_0").Text);
			Assert.Equal("", Find<TextBox>(form, "description_1").Text);
			Assert.Empty(form.Controls.Find("description_2", true));
			Assert.Equal("00:30:00", Find<Label>(form, "labelTotal").Text);
		}

		[Fact]
		public void TypingAddsARowAndOnlyTheSelectedNamedRowCountsTime()
		{
			var form = Start();
			int height = form.Height;
			// Typing into the last blank row is expected to add a new blank row and make the form
			// taller.
			Type(Find<TextBox>(form, "description_0"), "Write");
			Type(Find<TextBox>(form, "description_1"), "Read");
			Assert.Equal("", Find<TextBox>(form, "description_2").Text);
			Assert.True(form.Height > height);

			Find<RadioButton>(form, "selection_0").Checked = true;
			Tick(form);
			Tick(form);
			// Row 2 is the blank row, so its tick should not count; only the two ticks on row 0
			// make up 00:00:02.
			Find<RadioButton>(form, "selection_2").Checked = true;
			Tick(form);
			Find<RadioButton>(form, "radioButtonPause").Checked = true;
			Tick(form);

			Assert.Equal("00:00:02", Find<TextBox>(form, "counter_0").Text);
			Assert.Equal("00:00:02", Find<Label>(form, "labelTotal").Text);
		}

		[Fact]
		public void EnterOrFourSecondsWithNoKeyInACounterParseItAndMoveFocusOn()
		{
			var form = Start();
			var counter = Find<TextBox>(form, "counter_0");
			counter.Focus();
			// A bare number is taken as minutes: 90 becomes 01:30:00 when Enter is pressed, and
			// focus moves away.
			counter.Text = "90";
			Raise(counter, "OnKeyDown", new KeyEventArgs(Keys.Return));
			Assert.Equal("01:30:00", counter.Text);
			Assert.False(counter.Focused);

			counter.Focus();
			// "+15" adds 15 minutes to 01:30:00, giving 01:45:00. The loop pumps messages for up
			// to 6 seconds until focus leaves, and the parse is expected after about four seconds
			// without a key.
			counter.Text = "+15";
			var waited = DateTime.Now;
			while (counter.Focused && DateTime.Now - waited < TimeSpan.FromSeconds(6))
			{
				Application.DoEvents();
			}
			Assert.InRange((DateTime.Now - waited).TotalSeconds, 3.5, 6);
			Assert.Equal("01:45:00", counter.Text);
		}

		/// <summary>
		/// Each case first sets 60, that is 01:00:00. "+15" then gives 01:15:00 and "-10" gives
		/// 00:50:00, while "1:x", "-61" (60 − 61 would be −1 minute) and "24:00" are expected to
		/// keep 01:00:00.
		/// </summary>
		[Theory]
		[InlineData("90", "01:30:00")]
		[InlineData("2:05", "02:05:00")]
		[InlineData("2:05:30", "02:05:30")]
		[InlineData("+15", "01:15:00")]
		[InlineData("-10", "00:50:00")]
		[InlineData("1:x", "01:00:00")]
		[InlineData("-61", "01:00:00")]
		[InlineData("24:00", "01:00:00")]
		public void LeavingACounterParsesItOrKeepsThePreviousTime(string typed, string shown)
		{
			var form = Start();
			var counter = Find<TextBox>(form, "counter_0");
			foreach (var text in new[] { "60", typed })
			{
				counter.Focus();
				counter.Text = text;
				// Moving focus to the description leaves the counter, and leaving is what triggers
				// the parse.
				Find<TextBox>(form, "description_0").Focus();
			}
			Assert.Equal(shown, counter.Text);
		}

		[Fact]
		public void AlwaysOnTopFollowsItsStateAndIsRestoredAtStart()
		{
			var form = Start();
			var onTop = Find<CheckBox>(form, "checkOnTop");
			onTop.CheckState = CheckState.Unchecked;
			Assert.False(form.TopMost);
			onTop.CheckState = CheckState.Checked;
			Assert.True(form.TopMost);
			// Indeterminate keeps the window on top until a named row is selected, and then it
			// drops off top.
			onTop.CheckState = CheckState.Indeterminate;
			Assert.True(form.TopMost);
			Type(Find<TextBox>(form, "description_0"), "Write");
			Find<RadioButton>(form, "selection_0").Checked = true;
			Assert.False(form.TopMost);

			form.Close();
			// Closing saves the state, and a newly started form is expected to read Indeterminate
			// back.
			Assert.Equal(CheckState.Indeterminate, Find<CheckBox>(Start(), "checkOnTop").CheckState);
		}

		[Fact]
		public void SelectingAndClosingSaveTodaysRowsAndANewStartRestoresThem()
		{
			Save(Line(1, "Yesterday", "01:00:00"), SettingsChecked);
			var form = Start();
			Type(Find<TextBox>(form, "description_0"), "Write");
			Find<RadioButton>(form, "selection_0").Checked = true;
			// Selecting a row saves it at once with zero time. After one tick and a close, the
			// file should hold yesterday's row, today's row at one second, and the settings row
			// last.
			Assert.Contains(Line(0, "Write", "00:00:00"), File.ReadAllLines(SaveFile));

			Tick(form);
			form.Close();
			Assert.Equal(new[] { Line(1, "Yesterday", "01:00:00"), Line(0, "Write", "00:00:01"), SettingsChecked }, File.ReadAllLines(SaveFile));
			Assert.Equal("00:00:01", Find<TextBox>(Start(), "counter_0").Text);
		}

		[Fact]
		public void MidnightSavesTheRowsUnderYesterdayAndLeavesOneBlankRow()
		{
			Save(Line(1, "Old", "00:05:00"), Line(0, "Write", "00:30:00"), Line(0, "Read", "00:10:00"), SettingsChecked);
			var form = Start();
			// Mimics midnight: the rows are saved under yesterday's date, which replaces the old
			// 1-day row, and then all rows are reset to a single blank one.
			Call(form, "SaveFile", DateTime.Today.AddDays(-1));
			Call(form, "ResetAll");

			Assert.Equal(new[] { Line(0, "Write", "00:30:00"), Line(0, "Read", "00:10:00"), Line(1, "Write", "00:30:00"), Line(1, "Read", "00:10:00"), SettingsChecked }, File.ReadAllLines(SaveFile));

			Assert.Equal("", Find<TextBox>(form, "description_0").Text);
			Assert.Empty(form.Controls.Find("description_1", true));
			Assert.Equal("00:00:00", Find<Label>(form, "labelTotal").Text);
		}

		[Fact]
		public void HelpShowsTheSaveFileCaptionedWithTheVersion()
		{
			var form = Start();
			string caption = null, text = null;
			// A 200 ms timer fires while the modal box opened by PerformClick is showing. It reads
			// the box's caption and text, then closes the box so that PerformClick returns.
			var timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				timer.Stop();
				foreach (var box in Application.OpenForms.Cast<Form>().Where(x => x != form).ToArray())
				{
					caption = box.Text;
					// Mono's message box keeps its text in this field.
					text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) as string;
					box.Close();
				}
			};
			timer.Start();
			Find<Button>(form, "buttonHelp").PerformClick();

			// The caption should equal Program.Version and the text should end with the save
			// file's path.
			Assert.Equal(Program.Version, caption);
			Assert.EndsWith(SaveFile, text);
		}
	}
}
