using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The save file's folder is set for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaskTracker.Tests
{
	/// <summary>
	/// Points XDG_DATA_HOME, and so History's save file, at a new temporary folder for each test.
	/// </summary>
	public abstract class SaveFileTest : IDisposable
	{
		protected const string SettingsChecked = "##ApplicationSettings##,Checked";

		private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		protected SaveFileTest()
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", _folder);
			Save(SettingsChecked);
			History.Instance.Load();
		}

		protected static string SaveFile => History.Instance.AppSaveFile;

		protected static void Save(params string[] lines)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(SaveFile));
			File.WriteAllLines(SaveFile, lines);
		}

		protected static string Line(int daysAgo, string description, string span)
		{
			return new DayTask(description, TimeSpan.Parse(span)) { Date = DateTime.Today.AddDays(-daysAgo) }.ToCsvLine();
		}

		protected static TaskTrackerForm Start()
		{
			var form = new TaskTrackerForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		protected static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		protected static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		/// <summary>
		/// Raises a control's event as Windows Forms does, e.g. OnKeyUp for a key press.
		/// </summary>
		protected static void Raise(Control control, string onEvent, EventArgs e)
		{
			typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		protected static void Type(TextBox box, string text)
		{
			box.Focus();
			box.Text = text;
			Raise(box, "OnKeyUp", new KeyEventArgs(Keys.A));
		}

		public void Dispose()
		{
			foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
			{
				form.Close();
				form.Dispose();
			}
			Directory.Delete(_folder, true);
		}
	}
}
