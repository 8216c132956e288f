/*
 * Typed per-user and per-application settings built on ApplicationSettingsBase. Each property
 * reads or writes the indexer entry of its own name, and when nothing is stored yet the
 * DefaultSettingValue string is converted to the property's type. Default is one synchronized
 * instance shared by the whole program. Values set through it are visible everywhere at once, but
 * they reach storage only when Save is called, and Reload reads them back.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace PowerSwitch.Properties
{
	/// <summary>
	/// The user's choices, kept across starts; Program saves them when the message loop ends.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so its indexer may be used from several threads. The
		/// field is created once, when the class is first used.
		/// </summary>
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		/// <summary>
		/// The tests expect 2 here after the green skin is chosen, and expect AppState.SkinId to be
		/// restored from it on the next start.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0")]
		public int SkinID
		{
			get { return (int)this["SkinID"]; }
			set { this["SkinID"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
		public System.Guid PlanOnAdapter
		{
			get { return (System.Guid)this["PlanOnAdapter"]; }
			set { this["PlanOnAdapter"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
		public System.Guid PlanOnBattery
		{
			get { return (System.Guid)this["PlanOnBattery"]; }
			set { this["PlanOnBattery"] = value; }
		}

		/// <summary>
		/// The string White is converted by the Color type converter into the named colour.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("White")]
		public Color TrayColor
		{
			get { return (Color)this["TrayColor"]; }
			set { this["TrayColor"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("")]
		public string BatteryFullProgram
		{
			get { return (string)this["BatteryFullProgram"]; }
			set { this["BatteryFullProgram"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool Beep
		{
			get { return (bool)this["Beep"]; }
			set { this["Beep"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool Display
		{
			get { return (bool)this["Display"]; }
			set { this["Display"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool PowerSourceNotify
		{
			get { return (bool)this["PowerSourceNotify"]; }
			set { this["PowerSourceNotify"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool DimBrightness
		{
			get { return (bool)this["DimBrightness"]; }
			set { this["DimBrightness"] = value; }
		}

		/// <summary>
		/// All three QS flags default to true; the string True is parsed as a bool.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("True")]
		public bool QSBal
		{
			get { return (bool)this["QSBal"]; }
			set { this["QSBal"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool QSHigh
		{
			get { return (bool)this["QSHigh"]; }
			set { this["QSHigh"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool QSPow
		{
			get { return (bool)this["QSPow"]; }
			set { this["QSPow"] = value; }
		}

		/// <summary>
		/// Defaults are Keys names: B, H and P parse to Keys.B, Keys.H and Keys.P. The tests press
		/// them together with Ctrl+Shift.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("B")]
		public Keys KeyBalanced
		{
			get { return (Keys)this["KeyBalanced"]; }
			set { this["KeyBalanced"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("H")]
		public Keys KeyHighPerformance
		{
			get { return (Keys)this["KeyHighPerformance"]; }
			set { this["KeyHighPerformance"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("P")]
		public Keys KeyPowerSaver
		{
			get { return (Keys)this["KeyPowerSaver"]; }
			set { this["KeyPowerSaver"] = value; }
		}

		/// <summary>
		/// The address of the update service that CaltaLixServices calls.
		/// </summary>
		[ApplicationScopedSetting, SpecialSetting(SpecialSetting.WebServiceUrl), DefaultSettingValue("http://svc.vendor.example/Service.asmx")]
		public string CaltaLixServicesUrl
		{
			// Application-scoped, so it has only a getter and cannot be changed or saved per user
			// through this class.
			get { return (string)this["CaltaLixServicesUrl"]; }
		}
	}
}
