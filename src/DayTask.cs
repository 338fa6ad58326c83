/*
 * Holds one task's description, day and accumulated time, and converts it to and from a
 * comma-separated line of date, description and duration.
 */
using System;

namespace TaskTracker
{
	public class DayTask
	{
		public DayTask()
		{
		}

		public DayTask(string description, TimeSpan span)
		{
			Description = description;
			Date = DateTime.Today;
			Span = span;
		}

		public string Description { get; set; }

		public DateTime Date { get; set; }

		public TimeSpan Span { get; set; }

		public string ToCsvLine()
		{
			// Commas in the description become semicolons, so the line still splits into three
			// fields.
			return $"{Date.ToShortDateString()},{Description.Replace(',', ';')},{Span.ToString()}";
		}

		public static DayTask FromCsvLine(string line)
		{
			var parts = line.Split(',');
			DayTask task = new DayTask();
			task.Date = DateTime.Parse(parts[0]);
			task.Description = parts[1];
			task.Span = TimeSpan.Parse(parts[2]);
			return task;
		}
	}
}
