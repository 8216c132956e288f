using System;
using System.Windows.Forms;
using Options;
using PowerSwitch.Properties;

namespace PowerSwitch
{
	internal static class Program
	{
		/// <summary>
		/// Sets the start state from the arguments and the stored trial and registration, runs the
		/// main form, and saves the settings when the message loop ends.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			AppState.Load(args, DateTime.Now);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
			Settings.Default.Save();
		}
	}
}
