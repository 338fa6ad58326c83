using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TaskTracker
{
	public partial class HistoryForm : Form
	{
		private readonly Action _onClosed;

		/// <summary>
		/// onClosed is called when this window closes; TaskTrackerForm passes its Show.
		/// </summary>
		public HistoryForm(Action onClosed)
		{
			InitializeComponent();
			_onClosed = onClosed;
			// The range opens on the last seven days, today included; each change of a date draws
			// the view.
			dateTimePickerTo.Value = DateTime.Today;
			dateTimePickerFrom.Value = DateTime.Today.AddDays(-6);
		}

		/// <summary>
		/// Whole days, both ends included, in date order.
		/// </summary>
		private DayTask[] TasksInRange()
		{
			return History.Instance.Tasks
				.Where(x => x.Date.Date >= dateTimePickerFrom.Value.Date && x.Date.Date <= dateTimePickerTo.Value.Date)
				.OrderBy(x => x.Date)
				.ToArray();
		}

		private void UpdateView()
		{
			textBoxView.Lines = TasksInRange()
				.Select(x => string.Format("{0}  {1}  {2}", x.Date.ToShortDateString(), x.Description, x.Span))
				.ToArray();
		}

		private void dateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			UpdateView();
		}

		private void buttonExport_Click(object sender, EventArgs e)
		{
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				Export(saveFileDialog.FileName);
			}
		}

		/// <summary>
		/// A .csv file gets one DayTask.ToCsvLine a task; any other file gets the text the view shows.
		/// </summary>
		internal void Export(string fileName)
		{
			if (Path.GetExtension(fileName).Equals(".csv", StringComparison.OrdinalIgnoreCase))
				File.WriteAllLines(fileName, TasksInRange().Select(x => x.ToCsvLine()));
			else
				File.WriteAllText(fileName, textBoxView.Text);
		}

		private void HistoryForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			_onClosed();
		}
	}
}
