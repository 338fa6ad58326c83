using System;
using System.Windows.Forms;

namespace TaskTracker
{
	static class Program
	{
		/// <summary>
		/// The caption of the help box: the program's name and its assembly's version.
		/// </summary>
		public static string Version => "Task Tracker " + typeof(Program).Assembly.GetName().Version;

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new TaskTrackerForm());
		}
	}
}
