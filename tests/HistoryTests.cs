/*
 * Checks how History reads and writes its CSV save file, and how HistoryForm filters, shows and
 * exports a date range. Each test writes its own save file through SaveFileTest before loading it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TaskTracker.Tests
{
	public class HistoryTests : SaveFileTest
	{
		[Fact]
		public void ACommaInADescriptionIsReadBackAsASemicolon()
		{
			// A line built with ToCsvLine is read back with FromCsvLine; the comma is expected
			// back as a semicolon, the date as today and the span as 90 minutes.
			var task = DayTask.FromCsvLine(new DayTask("Plan, review", TimeSpan.FromMinutes(90)).ToCsvLine());

			Assert.Equal("Plan; review", task.Description);
			Assert.Equal(DateTime.Today, task.Date);
			Assert.Equal(TimeSpan.FromMinutes(90), task.Span);
		}

		[Fact]
		public void SaveReplacesTodayKeepsTheSettingsRowAndDropsEntriesOver365DaysOld()
		{
			// The 366-day row is the one expected to drop, while the 365-day row stays; Load takes
			// the on-top state, Indeterminate here, from the settings row.
			Save(Line(366, "Too old", "01:00:00"), Line(365, "Year old", "01:00:00"), Line(0, "Replaced", "01:00:00"), "##ApplicationSettings##,Indeterminate");
			History.Instance.Load();
			Assert.Equal(CheckState.Indeterminate, History.Instance.OnTopState);

			History.Instance.ReplaceTasksOfDay(new List<DayTask> { new DayTask("Today", TimeSpan.FromMinutes(5)) }, DateTime.Today);
			History.Instance.OnTopState = CheckState.Unchecked;
			History.Instance.SaveForApplication();

			// Expected file: the kept old row, then today's replacement row, then the settings row
			// last, now carrying the Unchecked state set before saving.
			Assert.Equal(new[] { Line(365, "Year old", "01:00:00"), Line(0, "Today", "00:05:00"), "##ApplicationSettings##,Unchecked" }, File.ReadAllLines(SaveFile));
		}

		[Fact]
		public void HistoryWindowShowsAndExportsARangeAndClosingBringsTheMainWindowBack()
		{
			// Rows lie 1, 3, 10 and 0 days back, so the range from 3 days ago to yesterday should
			// keep only the 3-day and 1-day rows, oldest first.
			Save(Line(1, "Coding", "03:00:00"), Line(3, "Review", "01:15:00"), Line(10, "Old", "02:00:00"), Line(0, "Today", "00:30:00"), SettingsChecked);
			var form = Start();
			Find<RadioButton>(form, "selection_0").Checked = true;
			// Opening the history hides the main window and is expected to leave the pause button
			// checked, even though row 0 was selected.
			Find<Button>(form, "buttonHistory").PerformClick();
			var history = Application.OpenForms.OfType<HistoryForm>().Single();
			Assert.False(form.Visible);
			Assert.True(Find<RadioButton>(form, "radioButtonPause").Checked);

			Find<DateTimePicker>(history, "dateTimePickerFrom").Value = DateTime.Today.AddDays(-3);
			Find<DateTimePicker>(history, "dateTimePickerTo").Value = DateTime.Today.AddDays(-1);
			var view = Find<TextBox>(history, "textBoxView");
			Assert.Equal(new[]
			{
				DateTime.Today.AddDays(-3).ToShortDateString() + "  Review  01:15:00",
				DateTime.Today.AddDays(-1).ToShortDateString() + "  Coding  03:00:00",
			}, view.Lines);

			var export = Path.Combine(Path.GetDirectoryName(SaveFile), "export");
			// Export is called directly so no dialog opens; the .txt file should match the view's
			// text and the .csv file the two CSV lines in the same order.
			history.Export(export + ".txt");
			history.Export(export + ".csv");
			Assert.Equal(view.Text, File.ReadAllText(export + ".txt"));
			Assert.Equal(new[] { Line(3, "Review", "01:15:00"), Line(1, "Coding", "03:00:00") }, File.ReadAllLines(export + ".csv"));

			history.Close();
			Assert.True(form.Visible);
		}
	}
}
