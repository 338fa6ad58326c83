/*
 * Holds one shared, in-memory list of day tasks and an on-top check state, and stores both as text
 * lines in a save file under the user's local application data folder. Load rebuilds the list from
 * that file when it exists. SaveForApplication drops old tasks, creates the folder if needed and
 * writes the text from ToCsv.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TaskTracker
{
    public class History
    {
        public static History Instance { get; private set; } = new History();

        public List<DayTask> Tasks { get; private set; } = new List<DayTask>();
        public CheckState OnTopState;

        private const int DaysAgoToPurge = 365;
        private const string SettingsRowStart = "##ApplicationSettings##";

        private History()
        {
        }

        private string AppSaveDirectory
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskTracker");
            }
        }

        public string AppSaveFile
        {
            get
            {
                return Path.Combine(AppSaveDirectory, "application.save");
            }
        }

        public void ReplaceTasksOfDay(List<DayTask> tasks, DateTime day)
        {
            // Only the date part is compared, so every task dated that day is removed before the
            // new list is added.
            Tasks.RemoveAll(x => x.Date.Date == day.Date);
            Tasks.AddRange(tasks);
        }

        public void Load()
        {
            if (File.Exists(AppSaveFile))
            {
                var lines = File.ReadAllLines(AppSaveFile);
                FromCsv(lines);
            }
        }

        public void SaveForApplication()
        {
            // Tasks are kept while their date is at most 365 days before today, so 366 days is the
            // first age removed; future dates give negative days and stay.
            Tasks.RemoveAll(x => (DateTime.Today - x.Date.Date).Days > DaysAgoToPurge);
            if (!Directory.Exists(AppSaveDirectory))
            {
                Directory.CreateDirectory(AppSaveDirectory);
            }
            var csv = ToCsv();
            File.WriteAllText(AppSaveFile, csv);
        }

        public string ToCsv()
        {
            var sb = new StringBuilder();
            Tasks.ForEach(t => sb.AppendLine(t.ToCsvLine()));

            // The settings row is the only line FromCsv does not parse as a task, and the enum's
            // name (for example "Checked") is what Enum.Parse reads back.
            sb.AppendLine(string.Format("{0},{1}", SettingsRowStart, this.OnTopState));

            return sb.ToString();
        }

        private void FromCsv(IEnumerable<string> lines)
        {
            // Loading replaces the list, so any tasks added before Load are lost.
            Tasks = new List<DayTask>();
            foreach (var line in lines)
            {
                if (line.StartsWith(SettingsRowStart))
                {
                    var split = line.Split(',');
                    this.OnTopState = (CheckState)Enum.Parse(typeof(CheckState), split[1]);
                }
                else
                {
                    Tasks.Add(DayTask.FromCsvLine(line));
                }
            }
        }
    }
}
