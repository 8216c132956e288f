using System;
using System.Drawing;
using System.Globalization;
using Microsoft.Win32;

namespace Options
{
	/// <summary>
	/// The start state that Program sets and the forms read.
	/// </summary>
	internal static class AppState
	{
		/// <summary>
		/// Started with /MIN, the Run entry's argument: start hidden in the tray.
		/// </summary>
		internal static bool StartMinimized;

		/// <summary>
		/// Registered.
		/// </summary>
		internal static bool bool_1;

		/// <summary>
		/// May be used: registered, or the trial not over.
		/// </summary>
		internal static bool bool_2;

		/// <summary>
		/// Trial days left; below 0 once the trial is over.
		/// </summary>
		internal static int int_1;

		/// <summary>
		/// The skin id, 0 to 3 (Blue, Gray, Green, Yellow).
		/// </summary>
		internal static int SkinId;

		internal const string RegistryKeyName = "Software\\PowerSwitch";

		private const int TrialDays = 10;

		/// <summary>
		/// The first start is stored the first time; the trial lasts 10 days from it. A stored name
		/// and key count only when Register accepts them.
		/// </summary>
		internal static void Load(string[] args, DateTime now)
		{
			AppState.StartMinimized = Array.Exists(args, arg => arg.Equals("/MIN", StringComparison.OrdinalIgnoreCase));
			RegistryKey key = Registry.CurrentUser.CreateSubKey(AppState.RegistryKeyName);
			if (key.GetValue("FirstStart") == null)
			{
				key.SetValue("FirstStart", now.ToString("o", CultureInfo.InvariantCulture));
			}
			DateTime firstStart = DateTime.Parse(key.GetValue("FirstStart").ToString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			AppState.int_1 = AppState.TrialDays - (int)(now - firstStart).TotalDays;
			AppState.bool_1 = Register.IsValidKey(key.GetValue("UserName") as string, key.GetValue("Key") as string);
			AppState.bool_2 = AppState.bool_1 || AppState.int_1 >= 0;
			key.Close();
		}

		/// <summary>
		/// The image of the current skin, chosen as Form1.ApplySkin does; Blue for an unknown id.
		/// </summary>
		internal static Bitmap SkinImage(params Func<Bitmap>[] blueGrayGreenYellow)
		{
			return blueGrayGreenYellow[(AppState.SkinId >= 0 && AppState.SkinId < 4) ? AppState.SkinId : 0]();
		}
	}
}
