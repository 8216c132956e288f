/*
 * Runs a borderless tray-resident window that keeps the Windows power plan in step with the power
 * source, shows battery figures and offers Ctrl+Shift hotkeys for three named plans. Plans are
 * read from the registry into two lookup tables when the form is first shown, and the combo boxes,
 * tray menu and hotkey handler all resolve names and scheme GUIDs through those tables.
 * SystemEvents.PowerModeChanged and a 30-second timer drive SwitchPlanForPowerLine and
 * UpdateBatteryDisplay. Every user choice is written straight to Settings.Default. Form1_Shown
 * must finish before hotkeys are registered and isInitializing is cleared, because it loads the
 * plans and the stored settings that every other handler reads.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using PowerSwitch.Properties;
using System.IO;
using Power.Control;
using SfActivationEvents;
using Microsoft.Win32;
using Images;

namespace Options
{
	/// <summary>
	/// A form that allows the user to customize and setup the
	/// automated power switching options.
	/// </summary>
	sealed class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Maps each PowerSchemes registry subkey name to the plan's friendly name. Keys are later
		/// parsed with new Guid(...), so they must be GUID strings.
		/// </summary>
		private Hashtable plansById;

		/// <summary>
		/// Inverse of plansById: friendly name to subkey name. The combo handlers use it to turn
		/// the selected text back into a scheme GUID.
		/// </summary>
		private Hashtable plansByName;

		/// <summary>
		/// Rebuilt on every call to RegisterHotKeys. The constructor-time instance is disposed
		/// there and replaced before any key is registered.
		/// </summary>
		private HotKeyRegistrar hotKeyRegistrar = new HotKeyRegistrar();

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Stays true until the end of Form1_Shown. While it is true, the combo handlers apply a
		/// plan without popping the PlanSwitcher dialog, because setting the combo text during
		/// start-up raises SelectedIndexChanged.
		/// </summary>
		private bool isInitializing = true;

		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.ComboBox cmbOnPower;

		private System.Windows.Forms.GroupBox groupBox2;

		private System.Windows.Forms.ComboBox cmbOnBattery;

		private System.Windows.Forms.NotifyIcon trayNotification;

		private System.Windows.Forms.Button btnExit;

		private System.Windows.Forms.Button btnHide;

		private System.Windows.Forms.Label lblTitle;

		private System.Windows.Forms.CheckBox chkStartUp;

		private System.Windows.Forms.Timer refreshTimer;

		private System.Windows.Forms.TabControl tabPowerSwitch;

		private System.Windows.Forms.TabPage tabPlans;

		private System.Windows.Forms.Panel pnlPlans;

		private System.Windows.Forms.TabPage tabSetting;

		private System.Windows.Forms.Panel pnlSetting;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.Label lblColor;

		private System.Windows.Forms.ColorDialog colorDialog;

		private System.Windows.Forms.LinkLabel lnkChangeColor;

		private System.Windows.Forms.TextBox txtProgram;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.LinkLabel lnkBrowseProgram;

		private System.Windows.Forms.OpenFileDialog openFileDialog;

		private System.Windows.Forms.ToolStripMenuItem ctxPowerSwitch;

		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.CheckBox chkBeep;

		private System.Windows.Forms.Panel panel3;

		private System.Windows.Forms.Panel pnlBatteryMeter;

		private System.Windows.Forms.Label lblIndicator;

		private System.Windows.Forms.LinkLabel lnkOptions;

		private System.Windows.Forms.ContextMenuStrip ctxHelp;

		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;

		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;

		private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;

		private System.Windows.Forms.CheckBox chkDisplay;

		private System.Windows.Forms.ToolStripMenuItem PowerOptionstoolStripMenuItem;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label lblTrial;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

		private System.Windows.Forms.ToolStripMenuItem purchaseToolStripMenuItem;

		private System.Windows.Forms.LinkLabel lnkPowerOptions;

		private System.Windows.Forms.ToolStripMenuItem skinToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem grayToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem yellowToolStripMenuItem;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

		private System.Windows.Forms.TabPage tabBatteryInfo;

		private System.Windows.Forms.Label lblBatteryName;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Label lblBatteryType;

		private System.Windows.Forms.Label label8;

		private System.Windows.Forms.Label lblBatteryVolt;

		private System.Windows.Forms.Label label9;

		private System.Windows.Forms.Label lblBatteryStatus;

		private System.Windows.Forms.Label label10;

		private System.Windows.Forms.Label lblBatteryChargeTime;

		private System.Windows.Forms.Label lblBatteryRate;

		private System.Windows.Forms.Label lblPowerMode;

		private System.Windows.Forms.Label label11;

		private System.Windows.Forms.LinkLabel lnkTrial;

		/// <summary>
		/// Last power source this form acted on. SwitchPlanForPowerLine switches only when the
		/// reported line status differs from it, so repeated PowerModeChanged events for the same
		/// source do nothing.
		/// </summary>
		private volatile bool onAcPower;

		/// <summary>
		/// Latches after the one-time full-charge actions run at 100%. It is cleared once the
		/// charge drops below 100, so the actions fire again on the next full charge.
		/// </summary>
		private bool fullChargeNotified;

		/// <summary>
		/// Caption shown by PlanSwitcher when switching to battery. It is kept in step with
		/// cmbOnBattery's text.
		/// </summary>
		private static string batteryPlanName;

		/// <summary>
		/// Caption shown by PlanSwitcher when switching to the adapter. It is kept in step with
		/// cmbOnPower's text.
		/// </summary>
		private static string adapterPlanName;

		/// <summary>
		/// Releases the native icon handle that Bitmap.GetHicon creates in UpdateBatteryDisplay,
		/// which the managed Icon does not free on its own.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "DestroyIcon")]
		private static extern bool DestroyIcon(IntPtr iconHandle);

		private System.Windows.Forms.ImageList imageList1;

		private System.Windows.Forms.Label lblPluggedIn;

		private System.Windows.Forms.Label lblOnBattery;

		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.TabPage tabQS;

		private System.Windows.Forms.ComboBox cmbBal;

		private System.Windows.Forms.GroupBox groupBox3;

		private System.Windows.Forms.Label lblBal;

		private System.Windows.Forms.CheckBox chkPowerSaver;

		private System.Windows.Forms.CheckBox chkHighPerformance;

		private System.Windows.Forms.CheckBox chkBalanced;

		private System.Windows.Forms.Label lblPow;

		private System.Windows.Forms.ComboBox cmbPow;

		private System.Windows.Forms.Label lblHigh;

		private System.Windows.Forms.ComboBox cmbHigh;

		private System.Windows.Forms.CheckBox chkPowerSource;

		private System.Windows.Forms.CheckBox chkBrightness;

		private System.Windows.Forms.ToolStripMenuItem homepageToolStripMenuItem;

		/// <summary>
		/// The form starts with Opacity 0 (set in InitializeComponent) and stays invisible until
		/// Form1_Shown raises it.
		/// </summary>
		public Form1()
		{
			this.InitializeComponent();
			// PowerModeChanged is a static event, so this subscription lasts as long as the
			// process unless it is removed.
			SystemEvents.PowerModeChanged += this.OnPowerModeChanged;
			// Loads the saved skin index before the first paint. Indexes outside 0–3 keep the blue
			// background set in InitializeComponent.
			AppState.SkinId = Settings.Default.SkinID;
			this.ApplySkin(AppState.SkinId);
		}

		/// <summary>
		/// Handles a registered Ctrl+Shift hotkey by comparing the pressed key with the three keys
		/// stored in Settings. It then scans plansById and activates every scheme whose name
		/// matches. High Performance and Power Saver need an exact match, while Balanced matches
		/// any name starting with "Balanced", ignoring case. When AppState.bool_2 is false, no plan
		/// is touched; the user is offered the purchase page instead.
		/// </summary>
		private void OnHotKeyPressed(object sender, HotKeyEventArgs e)
		{
			if (AppState.bool_2)
			{
				if (e.GetKey() == Settings.Default.KeyHighPerformance)
				{
					// The loop does not stop at the first match, so if two schemes share a
					// matching name, both are applied in turn and each shows its own dialog.
					foreach (object schemeId in this.plansById.Keys)
					{
						if (this.plansById[schemeId].ToString() == "High Performance")
						{
							PowerController.SetActivePowerScheme(new Guid(schemeId.ToString()));
							new PlanSwitcher("Switching to: High Performance").ShowDialog();
						}
					}
				}
				else if (e.GetKey() == Settings.Default.KeyPowerSaver)
				{
					foreach (object schemeId in this.plansById.Keys)
					{
						if (this.plansById[schemeId].ToString() == "Power Saver")
						{
							PowerController.SetActivePowerScheme(new Guid(schemeId.ToString()));
							new PlanSwitcher("Switching to: Power Saver").ShowDialog();
						}
					}
				}
				else if (e.GetKey() == Settings.Default.KeyBalanced)
				{
					foreach (object schemeId in this.plansById.Keys)
					{
						// A prefix test so that names with extra text after "Balanced" still
						// match, e.g. "Balanced (recommended)".
						if (this.plansById[schemeId].ToString().StartsWith("Balanced", StringComparison.InvariantCultureIgnoreCase))
						{
							PowerController.SetActivePowerScheme(new Guid(schemeId.ToString()));
							new PlanSwitcher("Switching to: Balanced").ShowDialog();
						}
					}
				}
			}
			else if (MessageBox.Show("Your 10-day trial expired! Click \"Yes\" to purchase", "Power Switch", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
			{
				// Opened only when the user answers Yes; the default shell handler opens the page.
				System.Diagnostics.Process.Start("http://www.vendor.example/powerswitch");
			}
		}

		/// <summary>
		/// Maps skin indexes 0 to 3 to blue, gray, green and yellow background images. Any other
		/// value returns without changing the current background.
		/// </summary>
		private void ApplySkin(int skinId)
		{
			switch (skinId)
			{
			default:
				return;
			case 0:
				this.BackgroundImage = ImageLibrary.GetPowerSwitchBlue();
				return;
			case 1:
				this.BackgroundImage = ImageLibrary.GetPowerSwitchGray();
				return;
			case 2:
				this.BackgroundImage = ImageLibrary.GetPowerSwitchGreen();
				return;
			case 3:
				this.BackgroundImage = ImageLibrary.GetPowerSwitchYellow();
				return;
			}
		}

		public static string BatteryPlanName
		{
			get
			{
				return Form1.batteryPlanName;
			}
			set
			{
				Form1.batteryPlanName = value;
			}
		}

		public static string AdapterPlanName
		{
			get
			{
				return Form1.adapterPlanName;
			}
			set
			{
				Form1.adapterPlanName = value;
			}
		}

		/// <summary>
		/// Rebuilds both lookup tables from the subkeys of PowerSchemes under HKLM. It also adds
		/// every plan name to the tray menu and both plan combos. Those item collections are not
		/// cleared first, so each call appends another full set.
		/// </summary>
		private void LoadPowerPlans()
		{
			this.plansById = new Hashtable();
			this.plansByName = new Hashtable();
			string[] subKeyNames;
			using (RegistryKey schemesKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Power\\User\\PowerSchemes"))
			{
				// Subkey names are copied out so the parent key can be closed before each child
				// key is opened.
				subKeyNames = schemesKey.GetSubKeyNames();
			}
			foreach (string name in subKeyNames)
			{
				string planName;
				using (RegistryKey schemeKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Power\\User\\PowerSchemes\\" + name))
				{
					planName = schemeKey.GetValue("FriendlyName").ToString();
				}
				// Keeps only the text after the last comma. For example, "a,b,Balanced" becomes
				// "Balanced". A name with no comma is kept whole, because LastIndexOf returns -1
				// and the start index becomes 0.
				planName = planName.Substring(planName.LastIndexOf(",") + 1);
				// Hashtable.Add rejects a key that is already present, so both tables assume
				// unique subkey names and unique friendly names.
				this.plansById.Add(name, planName);
				this.plansByName.Add(planName, name);
				this.contextMenuStrip1.Items.Add(planName);
				this.cmbOnBattery.Items.Add(planName);
				this.cmbOnPower.Items.Add(planName);
			}
		}

		/// <summary>
		/// Applies the plan stored for the new power source, but only when the source actually
		/// changed since onAcPower was last set. Statuses other than Online and Offline, such as
		/// Unknown, fall into the first branch and change nothing.
		/// </summary>
		private void SwitchPlanForPowerLine(System.Windows.Forms.PowerLineStatus lineStatus)
		{
			if (AppState.bool_2)
			{
				if (lineStatus != System.Windows.Forms.PowerLineStatus.Offline)
				{
					if (lineStatus == System.Windows.Forms.PowerLineStatus.Online && !this.onAcPower)
					{
						try
						{
							// Set before anything that could throw, so a failure later in this
							// block still records the new source and is not retried on the next
							// event.
							this.onAcPower = true;
							if (Settings.Default.PowerSourceNotify)
							{
								// Played on its own thread so that the synchronous wave playback
								// or beep does not hold up the plan switch and dialog.
								new System.Threading.Thread(new System.Threading.ThreadStart(this.PlayAcSound)).Start();
							}
							PowerController.SetActivePowerScheme(Settings.Default.PlanOnAdapter);
							new PlanSwitcher(Form1.AdapterPlanName).ShowDialog();
							return;
						}
						catch
						{
							// Any failure in the switch is swallowed, leaving the plan as it was.
							// onAcPower has already moved to the new source.
							return;
						}
					}
				}
				else if (this.onAcPower)
				{
					try
					{
						this.onAcPower = false;
						if (Settings.Default.PowerSourceNotify)
						{
							new System.Threading.Thread(new System.Threading.ThreadStart(this.PlayBatterySound)).Start();
						}
						PowerController.SetActivePowerScheme(Settings.Default.PlanOnBattery);
						if (Settings.Default.DimBrightness)
						{
							// Only when the user ticked the dim-brightness setting; the value
							// passed is 0.
							PowerController.SetScreenBrightness(0);
						}
						new PlanSwitcher(Form1.BatteryPlanName).ShowDialog();
						return;
					}
					catch
					{
						return;
					}
				}
				return;
			}
		}

		/// <summary>
		/// Plays OnAC.wav or OnBattery.wav from the application folder and waits for playback to
		/// finish. If the chosen file is not there, it falls back to Console.Beep. It is called
		/// only from the thread-start wrappers at the end of the class.
		/// </summary>
		private void PlayPowerSourceSound(bool onAc)
		{
			if (onAc)
			{
				if (File.Exists(Path.Combine(Application.StartupPath, "OnAC.wav")))
				{
					new System.Media.SoundPlayer(Path.Combine(Application.StartupPath, "OnAC.wav")).PlaySync();
					return;
				}
				Console.Beep();
				return;
			}
			else
			{
				if (File.Exists(Path.Combine(Application.StartupPath, "OnBattery.wav")))
				{
					new System.Media.SoundPlayer(Path.Combine(Application.StartupPath, "OnBattery.wav")).PlaySync();
					return;
				}
				Console.Beep();
				return;
			}
		}

		/// <summary>
		/// Sets up trial labels, title, window position and the initial power and battery readings
		/// before the first paint. Plan data is not loaded here; that happens in Form1_Shown.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			// When AppState.bool_1 is set, all trial and purchase UI is hidden. Otherwise a false
			// AppState.bool_2 disables the Plans tab.
			if (AppState.bool_1)
			{
				this.lblTrial.Visible = false;
				this.lnkTrial.Visible = false;
				this.purchaseToolStripMenuItem.Visible = false;
				this.registerToolStripMenuItem.Visible = false;
				this.toolStripMenuItem2.Visible = false;
			}
			else if (!AppState.bool_2)
			{
				this.tabPlans.Enabled = false;
			}
			// A negative AppState.int_1 shows " Expired" (with a leading space). Otherwise the
			// count is shown, e.g. 7 gives "Trial: 7 days left".
			this.lnkTrial.Text = "Trial: " + ((AppState.int_1 < 0) ? " Expired" : (AppState.int_1.ToString() + " days left"));
			// Takes the first three characters of the product version, which gives major.minor
			// only while both parts are single digits.
			this.lblTitle.Text = (this.Text = Application.ProductName + " v" + Application.ProductVersion.Substring(0, 3));
			// Places the window in the bottom-right corner of the working area, one pixel in. For
			// a 1920-wide area and a 500-wide form, X = 1920 − 501 = 1419.
			this.Location = new System.Drawing.Point(SystemInformation.WorkingArea.Width - (this.Size.Width + 1), SystemInformation.WorkingArea.Height - (this.Size.Height + 1));
			// Seeds onAcPower so that the first PowerModeChanged event compares against the real
			// current source.
			this.onAcPower = PowerController.IsOnAcPower();
			this.lblIndicator.Text = PowerController.GetBatteryPercent() + "%";
			this.lblColor.BackColor = Settings.Default.TrayColor;
		}

		/// <summary>
		/// Runs the rest of start-up once the window exists: plans, battery info, saved plan
		/// choices, the startup registry entry, settings checkboxes, hotkey lists and registration.
		/// Many assignments here raise the controls' change handlers, which is why isInitializing
		/// stays true until the last line.
		/// </summary>
		private void Form1_Shown(object sender, EventArgs e)
		{
			// Must run before the plan lookups below, because plansById is null until this call.
			this.LoadPowerPlans();
			this.lblBatteryName.Text = PowerController.GetBatteryName();
			this.lblBatteryType.Text = PowerController.GetBatteryChemistry();
			this.lblBatteryStatus.Text = PowerController.GetBatteryStatus();
			PowerController.LoadBatteryDesignVoltage();
			this.lblBatteryVolt.Text = PowerController.GetBatteryDesignVoltage();
			this.lblPowerMode.Text = ((SystemInformation.PowerStatus.PowerLineStatus == PowerLineStatus.Offline) ? "Battery" : "AC Adapter (Plugged in)");
			this.lblBatteryChargeTime.Text = this.lblIndicator.Text;
			// Guid.ToString() yields the lowercase hyphenated form, so the saved plan is found
			// only if the registry subkey name is written the same way.
			if (Settings.Default.PlanOnBattery != Guid.Empty && this.plansById.ContainsKey(Settings.Default.PlanOnBattery.ToString()))
			{
				// Setting Text on a DropDownList combo selects the matching item. That raises
				// cmbOnBattery_SelectedIndexChanged, which stores the GUID and may apply the plan
				// without a dialog.
				Form1.BatteryPlanName = this.cmbOnBattery.Text = this.plansById[Settings.Default.PlanOnBattery.ToString()].ToString();
			}
			else
			{
				// No valid saved plan, so the battery side falls back to the "Power Saver" name
				// and startup is switched on. Turning on the checkbox raises
				// chkStartUp_CheckedChanged, which writes the Run entry.
				Form1.BatteryPlanName = this.cmbOnBattery.Text = "Power Saver";
				this.chkStartUp.Checked = true;
			}
			if (Settings.Default.PlanOnAdapter != Guid.Empty && this.plansById.ContainsKey(Settings.Default.PlanOnAdapter.ToString()))
			{
				Form1.AdapterPlanName = this.cmbOnPower.Text = this.plansById[Settings.Default.PlanOnAdapter.ToString()].ToString();
			}
			else
			{
				Form1.AdapterPlanName = this.cmbOnPower.Text = "High Performance";
				this.chkStartUp.Checked = true;
			}
			string[] valueNames;
			// CreateSubKey opens the Run key, or creates it if it is absent, so the read below
			// does not fail on a missing key.
			using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
			{
				valueNames = runKey.GetValueNames();
			}
			foreach (string valueName in valueNames)
			{
				if (valueName == "PowerSwitch")
				{
					this.chkStartUp.Checked = true;
					using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
					{
						// Rewrites an existing "PowerSwitch" entry with the current executable
						// path and /MIN, so the entry follows the program if it has moved.
						runKey.SetValue("PowerSwitch", "\"" + Application.ExecutablePath + "\" /MIN", RegistryValueKind.String);
					}
				}
			}
			// The chained assignment gives the beep checkbox, display checkbox, program box and
			// browse link the same enabled state, AppState.bool_2.
			this.chkBeep.Enabled = (this.chkDisplay.Enabled = (this.txtProgram.Enabled = (this.lnkBrowseProgram.Enabled = AppState.bool_2)));
			this.pnlPlans.Enabled = AppState.bool_2;
			// A /MIN start hides the window straight away and leaves only the tray icon.
			if (AppState.StartMinimized)
			{
				this.Hide();
				this.WindowState = FormWindowState.Minimized;
				this.trayNotification.Visible = true;
			}
			this.UpdateBatteryDisplay();
			// Opacity values above 1.0 are clamped, so this makes the form fully opaque after
			// starting at 0.
			this.Opacity = 100.0;
			this.refreshTimer.Start();
			this.txtProgram.Text = Settings.Default.BatteryFullProgram;
			this.chkBeep.Checked = Settings.Default.Beep;
			this.chkDisplay.Checked = Settings.Default.Display;
			// The three quick-switch checkboxes start checked in the designer. Setting them here
			// raises their handlers only when a stored value is false, and each handler
			// re-registers hotkeys.
			this.chkPowerSaver.Checked = Settings.Default.QSPow;
			this.chkHighPerformance.Checked = Settings.Default.QSHigh;
			this.chkBalanced.Checked = Settings.Default.QSBal;
			this.chkPowerSource.Checked = Settings.Default.PowerSourceNotify;
			this.chkBrightness.Checked = Settings.Default.DimBrightness;
			// Fills the key lists before RegisterHotKeys reads the same settings. This method
			// detaches and reattaches the combo handlers itself, so filling the lists raises no
			// key change.
			this.FillHotKeyLists();
			this.TopMost = false;
			this.RegisterHotKeys();
			this.isInitializing = false;
		}

		/// <summary>
		/// A user close (title-bar close or Alt+F4) is turned into hide-to-tray. Other close
		/// reasons, such as Application.Exit or Windows shutdown, are not cancelled.
		/// </summary>
		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
				this.WindowState = FormWindowState.Minimized;
				this.trayNotification.Visible = true;
			}
		}

		/// <summary>
		/// Runs the plan switch first and then refreshes the power-mode label and battery display
		/// from SystemInformation.PowerStatus.
		/// </summary>
		private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
		{
			this.SwitchPlanForPowerLine(SystemInformation.PowerStatus.PowerLineStatus);
			this.lblPowerMode.Text = ((SystemInformation.PowerStatus.PowerLineStatus == PowerLineStatus.Offline) ? "Battery" : "AC Adapter (Plugged in)");
			this.UpdateBatteryDisplay();
		}

		/// <summary>
		/// Persists the chosen adapter plan by looking its name up in plansByName. The plan is
		/// applied immediately only when the machine is on AC now; the dialog is suppressed during
		/// start-up.
		/// </summary>
		private void cmbOnPower_SelectedIndexChanged(object sender, EventArgs e)
		{
			Form1.AdapterPlanName = this.cmbOnPower.Text;
			Settings.Default.PlanOnAdapter = new Guid(this.plansByName[this.cmbOnPower.Text].ToString());
			if (SystemInformation.PowerStatus.PowerLineStatus == PowerLineStatus.Online)
			{
				PowerController.SetActivePowerScheme(Settings.Default.PlanOnAdapter);
				if (!this.isInitializing)
				{
					new PlanSwitcher("Switching to: " + Form1.AdapterPlanName).ShowDialog();
				}
			}
		}

		/// <summary>
		/// Battery counterpart of cmbOnPower_SelectedIndexChanged. It checks the current source
		/// through PowerController.IsOnAcPower rather than SystemInformation.
		/// </summary>
		private void cmbOnBattery_SelectedIndexChanged(object sender, EventArgs e)
		{
			Form1.BatteryPlanName = this.cmbOnBattery.Text;
			Settings.Default.PlanOnBattery = new Guid(this.plansByName[this.cmbOnBattery.Text].ToString());
			if (!PowerController.IsOnAcPower())
			{
				PowerController.SetActivePowerScheme(Settings.Default.PlanOnBattery);
				if (!this.isInitializing)
				{
					new PlanSwitcher("Switching to: " + Form1.BatteryPlanName).ShowDialog();
				}
			}
		}

		/// <summary>
		/// The question asks whether to minimise, so answering No really exits. It disposes the
		/// hotkey registrar and calls Application.Exit, which passes through FormClosing without
		/// being cancelled. Yes hides the form to the tray.
		/// </summary>
		private void btnExit_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Power plans won't change automatically if Power Switch is closed.\nMinimise Power Switch instead?", Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
			{
				this.hotKeyRegistrar.Dispose();
				Application.Exit();
				return;
			}
			this.Hide();
			this.WindowState = FormWindowState.Minimized;
			this.trayNotification.Visible = true;
		}

		/// <summary>
		/// Keeps the per-user Run entry "PowerSwitch" in step with the checkbox. The entry always
		/// points at the current executable with /MIN.
		/// </summary>
		private void chkStartUp_CheckedChanged(object sender, EventArgs e)
		{
			using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
			{
				if (this.chkStartUp.Checked)
				{
					runKey.SetValue("PowerSwitch", "\"" + Application.ExecutablePath + "\" /MIN", RegistryValueKind.String);
					return;
				}
				// Passing false makes DeleteValue quiet when the entry does not exist.
				runKey.DeleteValue("PowerSwitch", false);
			}
		}

		/// <summary>
		/// Shared by the minimise label and btnHide. btnHide is also the form's CancelButton, so
		/// Esc hides the window the same way.
		/// </summary>
		private void label6_Click(object sender, EventArgs e)
		{
			this.Hide();
			this.WindowState = FormWindowState.Minimized;
			this.trayNotification.Visible = true;
		}

		/// <summary>
		/// Rebuilds the tray menu's tick marks on every click before showing the menu at the
		/// cursor. Images are cleared on every item, including the fixed entries.
		/// </summary>
		private void trayNotification_MouseClick(object sender, MouseEventArgs e)
		{
			foreach (System.Windows.Forms.ToolStripItem toolStripItem in this.contextMenuStrip1.Items)
			{
				toolStripItem.Image = null;
				// The active scheme's name is fetched on each pass. A case-insensitive prefix test
				// marks it, so an item whose text starts with the active name is ticked too.
				if (toolStripItem.Text.StartsWith(PowerController.GetPowerSchemeName(PowerController.GetActivePowerScheme()), StringComparison.InvariantCultureIgnoreCase))
				{
					toolStripItem.Image = ImageLibrary.GetTick();
				}
			}
			this.contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
		}

		/// <summary>
		/// Refreshes the battery meter, percentage labels and tray icon from
		/// SystemInformation.PowerStatus. It also runs the once-per-full-charge actions. It is
		/// called at start-up, on power events, on each timer tick and after a colour change.
		/// </summary>
		private void UpdateBatteryDisplay()
		{
			// BatteryLifePercent is a fraction from 0 to 1, so 0.57 gives a 57-pixel meter. The
			// meter is docked to the bottom of its 120-pixel frame, so it grows upward.
			this.pnlBatteryMeter.Size = new System.Drawing.Size(this.pnlBatteryMeter.Size.Width, Convert.ToInt32(SystemInformation.PowerStatus.BatteryLifePercent * 100f));
			this.lblBatteryChargeTime.Text = (this.lblIndicator.Text = (SystemInformation.PowerStatus.BatteryLifePercent * 100f).ToString() + "%");
			// Exactly 100 counts as full. Any lower reading takes the else branch, which draws the
			// percentage icon and resets the full-charge latch.
			if (SystemInformation.PowerStatus.BatteryLifePercent * 100f == 100f)
			{
				// At full charge the tray shows the executable's own icon instead of a drawn
				// number.
				this.trayNotification.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
				if (!this.fullChargeNotified)
				{
					this.fullChargeNotified = true;
					if (this.chkBeep.Checked && AppState.bool_2)
					{
						PowerController.Speak("Battery fully charged!");
					}
					// Tests the path in the text box but launches
					// Settings.Default.BatteryFullProgram. txtProgram_TextChanged keeps the two
					// equal.
					if (File.Exists(this.txtProgram.Text))
					{
						try
						{
							if (AppState.bool_2)
							{
								// Failures to start the program are swallowed, and
								// fullChargeNotified stays set, so it is not retried until the
								// next full charge.
								System.Diagnostics.Process.Start(Settings.Default.BatteryFullProgram);
							}
							return;
						}
						catch
						{
							return;
						}
					}
					return;
				}
			}
			else
			{
				this.fullChargeNotified = false;
				// BatteryLifeRemaining is in seconds; for example, 5400 gives 1 hour 30 minutes.
				TimeSpan timeSpan = TimeSpan.FromSeconds(SystemInformation.PowerStatus.BatteryLifeRemaining);
				// Only the minutes component is tested, so 5400 s shows "01 hr 30 min (57%)" but
				// exactly 3600 s falls to the percent-only text. An unknown remaining time of -1
				// also has 0 minutes and shows the percentage alone.
				if (timeSpan.Minutes > 0)
				{
					this.lblBatteryChargeTime.Text = (this.trayNotification.Text = string.Format("{0:D2} hr {1:D2} min ({2}%)", timeSpan.Hours, timeSpan.Minutes, SystemInformation.PowerStatus.BatteryLifePercent * 100f));
				}
				else
				{
					this.lblBatteryChargeTime.Text = (this.trayNotification.Text = (SystemInformation.PowerStatus.BatteryLifePercent * 100f).ToString() + "%");
				}
				// Draws the percentage as text on a 16×16 bitmap in the user's tray colour. All
				// the drawing objects are disposed after the icon is taken.
				using (System.Drawing.Bitmap memoryImage = new System.Drawing.Bitmap(16, 16))
				{
					// Lowering the resolution to 50 dpi shrinks the 16-point Courier glyphs so
					// that two digits fit in the 16-pixel icon.
					memoryImage.SetResolution(50f, 50f);
					using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(memoryImage))
					using (System.Drawing.Font font = new System.Drawing.Font("Courier", 16f, System.Drawing.FontStyle.Bold))
					using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Settings.Default.TrayColor))
					{
						graphics.DrawString((SystemInformation.PowerStatus.BatteryLifePercent * 100f).ToString(), font, brush, new System.Drawing.PointF(0f, 0f));
					}
					// The tray keeps a copy that owns its own handle, so the drawn one is released.
					IntPtr iconHandle = memoryImage.GetHicon();
					this.trayNotification.Icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(iconHandle).Clone();
					Form1.DestroyIcon(iconHandle);
				}
			}
		}

		/// <summary>
		/// The display is redrawn even when the dialog is cancelled, so the icon is always rebuilt
		/// from the stored TrayColor.
		/// </summary>
		private void lnkChangeColor_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.lblColor.BackColor = this.colorDialog.Color;
				Settings.Default.TrayColor = this.colorDialog.Color;
			}
			this.UpdateBatteryDisplay();
		}

		/// <summary>
		/// Both the setting and the text box get the chosen path. The text box assignment also
		/// raises txtProgram_TextChanged, which writes the same value again.
		/// </summary>
		private void lnkBrowseProgram_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Settings.Default.BatteryFullProgram = this.openFileDialog.FileName;
				this.txtProgram.Text = this.openFileDialog.FileName;
			}
		}

		/// <summary>
		/// A double-click also raises the single-click handler, which opens the tray menu, so the
		/// menu is closed first. With the display option on and AppState.bool_2 set, the click
		/// turns the monitor off; otherwise it restores the window.
		/// </summary>
		private void trayNotification_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			this.contextMenuStrip1.Hide();
			if (AppState.bool_2)
			{
				if (this.chkDisplay.Checked)
				{
					PowerController.TurnOffMonitor(this.Handle.ToInt32());
				}
				else
				{
					// Toggling TopMost on and off brings the restored window to the front without
					// leaving it permanently on top.
					this.TopMost = true;
					this.WindowState = FormWindowState.Normal;
					base.Show();
					this.TopMost = false;
				}
			}
			else
			{
				this.TopMost = true;
				this.WindowState = FormWindowState.Normal;
				base.Show();
				this.TopMost = false;
			}
		}

		/// <summary>
		/// The "Power Switch" header item restores the window. Any other item is treated as a plan
		/// name and activates every scheme whose name matches exactly; items such as the Power
		/// Options entry match no plan and are handled by their own Click events.
		/// </summary>
		private void contextMenuStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem.Text == "Power Switch")
			{
				this.TopMost = true;
				this.WindowState = FormWindowState.Normal;
				base.Show();
				this.TopMost = false;
				return;
			}
			foreach (object schemeId in this.plansById.Keys)
			{
				if (this.plansById[schemeId].ToString() == e.ClickedItem.Text)
				{
					PowerController.SetActivePowerScheme(new Guid(schemeId.ToString()));
					new PlanSwitcher("Switching to: " + e.ClickedItem.Text).ShowDialog();
				}
			}
		}

		private void chkBeep_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.Beep = this.chkBeep.Checked;
		}

		private void txtProgram_TextChanged(object sender, EventArgs e)
		{
			Settings.Default.BatteryFullProgram = this.txtProgram.Text;
		}

		private void label6_MouseEnter(object sender, EventArgs e)
		{
			this.label6.Image = ImageLibrary.GetMin1();
		}

		private void label6_MouseLeave(object sender, EventArgs e)
		{
			this.label6.Image = ImageLibrary.GetMin();
		}

		private void lnkOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The link sits directly on the form, so adding the form's screen location gives
			// screen coordinates. The menu opens 18 pixels below the link's top, e.g. link at
			// (393, 9) on a form at (1419, 700) gives (1812, 727).
			this.ctxHelp.Show(new System.Drawing.Point(this.lnkOptions.Location.X + this.Location.X, this.lnkOptions.Location.Y + this.Location.Y + 18));
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new About().ShowDialog();
		}

		private void chkDisplay_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.Display = this.chkDisplay.Checked;
		}

		private void PowerOptionstoolStripMenuItem_Click(object sender, EventArgs e)
		{
			PowerController.OpenPowerOptions();
		}

		/// <summary>
		/// Fires every 30 seconds (Interval 30000). The battery display is always refreshed, but
		/// the design voltage is reloaded only while the window is not minimised.
		/// </summary>
		private void refreshTimer_Tick(object sender, EventArgs e)
		{
			this.UpdateBatteryDisplay();
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
			{
				PowerController.LoadBatteryDesignVoltage();
				this.lblBatteryVolt.Text = PowerController.GetBatteryDesignVoltage();
			}
		}

		private void purchaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/order-powerswitch.aspx");
		}

		/// <summary>
		/// Register is modal, so AppState.bool_1 is read only after the dialog closes. The trial UI
		/// is hidden at once if it is now set.
		/// </summary>
		private void registerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new Register().ShowDialog();
			if (AppState.bool_1)
			{
				this.lblTrial.Visible = false;
				this.lnkTrial.Visible = false;
				this.purchaseToolStripMenuItem.Visible = false;
				this.registerToolStripMenuItem.Visible = false;
				this.toolStripMenuItem2.Visible = false;
			}
		}

		private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Run on a separate thread so the update check does not block the UI thread.
			new System.Threading.Thread(new System.Threading.ThreadStart(PowerController.CheckForUpdates)).Start();
		}

		private void lnkPowerOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			PowerController.OpenPowerOptions();
		}

		/// <summary>
		/// Each skin item stores its index in AppState, repaints through ApplySkin and saves the
		/// index so the constructor restores it next time.
		/// </summary>
		private void blueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AppState.SkinId = 0;
			this.ApplySkin(AppState.SkinId);
			Settings.Default.SkinID = AppState.SkinId;
		}

		private void grayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AppState.SkinId = 1;
			this.ApplySkin(AppState.SkinId);
			Settings.Default.SkinID = AppState.SkinId;
		}

		private void greenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AppState.SkinId = 2;
			this.ApplySkin(AppState.SkinId);
			Settings.Default.SkinID = AppState.SkinId;
		}

		private void yellowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AppState.SkinId = 3;
			this.ApplySkin(AppState.SkinId);
			Settings.Default.SkinID = AppState.SkinId;
		}

		private void lnkTrial_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/powerswitch.aspx");
		}

		private void lblTrial_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/powerswitch.aspx");
		}

		private void lblOnBattery_Click(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip(this.lblOnBattery, "Choose a power plan to switch when power source changes to battery.\nRecommended: Power Saver");
		}

		private void lblPluggedIn_Click(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip(this.lblPluggedIn, "Choose a power plan to switch when power source changes to Adapter.\nRecommended: High Performance");
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/powerswitch-help.aspx");
		}

		/// <summary>
		/// Enables or disables the Balanced key picker, saves the flag and re-registers all hotkeys
		/// so an unchecked plan loses its key.
		/// </summary>
		private void chkBalanced_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = this.cmbBal.Enabled = this.chkBalanced.Checked;
			this.lblBal.Enabled = enabled;
			Settings.Default.QSBal = enabled;
			this.RegisterHotKeys();
		}

		/// <summary>
		/// Throws away the current registrar and builds a new one holding only the keys whose
		/// quick-switch flags are on, all with Ctrl+Shift. Rebuilding each time means there is no
		/// need to unregister a single key when one changes.
		/// </summary>
		private void RegisterHotKeys()
		{
			this.hotKeyRegistrar.Dispose();
			this.hotKeyRegistrar = new HotKeyRegistrar();
			// The handler is attached before any key is registered on the new registrar.
			this.hotKeyRegistrar.AddPressedHandler(new EventHandler<HotKeyEventArgs>(this.OnHotKeyPressed));
			if (Settings.Default.QSPow)
			{
				this.hotKeyRegistrar.RegisterKey(SwitchFlags.Control | SwitchFlags.Shift, Settings.Default.KeyPowerSaver);
			}
			if (Settings.Default.QSHigh)
			{
				this.hotKeyRegistrar.RegisterKey(SwitchFlags.Control | SwitchFlags.Shift, Settings.Default.KeyHighPerformance);
			}
			if (Settings.Default.QSBal)
			{
				this.hotKeyRegistrar.RegisterKey(SwitchFlags.Control | SwitchFlags.Shift, Settings.Default.KeyBalanced);
			}
		}

		private void chkHighPerformance_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = this.cmbHigh.Enabled = this.chkHighPerformance.Checked;
			this.lblHigh.Enabled = enabled;
			Settings.Default.QSHigh = enabled;
			this.RegisterHotKeys();
		}

		private void chkPowerSaver_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = this.cmbPow.Enabled = this.chkPowerSaver.Checked;
			this.lblPow.Enabled = enabled;
			Settings.Default.QSPow = enabled;
			this.RegisterHotKeys();
		}

		/// <summary>
		/// Fills each key picker with the letters A–Z not claimed by the other two pickers, plus
		/// its own current letter. This keeps any letter from being chosen for two plans at once.
		/// For example, with B, H and P in use, each list gets the 23 free letters plus its own
		/// letter.
		/// </summary>
		private void FillHotKeyLists()
		{
			// The handlers are detached because setting Text below would raise
			// SelectedIndexChanged. Those handlers call this method again, which would loop.
			this.cmbPow.SelectedIndexChanged -= this.cmbPow_SelectedIndexChanged;
			this.cmbHigh.SelectedIndexChanged -= this.cmbHigh_SelectedIndexChanged;
			this.cmbBal.SelectedIndexChanged -= this.cmbBal_SelectedIndexChanged;
			this.cmbBal.Items.Clear();
			this.cmbHigh.Items.Clear();
			this.cmbPow.Items.Clear();
			System.Collections.ArrayList letters = new System.Collections.ArrayList();
			letters.AddRange(new string[]
			{
				"A",
				"B",
				"C",
				"D",
				"E",
				"F",
				"G",
				"H",
				"I",
				"J",
				"K",
				"L",
				"M",
				"N",
				"O",
				"P",
				"Q",
				"R",
				"S",
				"T",
				"U",
				"V",
				"W",
				"X",
				"Y",
				"Z"
			});
			// Keys.ToString() for a letter key gives the bare letter, e.g. Keys.B gives "B", so it
			// matches an entry in the list.
			letters.Remove(Settings.Default.KeyBalanced.ToString());
			letters.Remove(Settings.Default.KeyHighPerformance.ToString());
			letters.Remove(Settings.Default.KeyPowerSaver.ToString());
			this.cmbBal.Items.AddRange(letters.ToArray());
			this.cmbHigh.Items.AddRange(letters.ToArray());
			this.cmbPow.Items.AddRange(letters.ToArray());
			// The combos are Sorted, so the re-added current letter falls into alphabetical place.
			this.cmbPow.Items.Add(Settings.Default.KeyPowerSaver.ToString());
			this.cmbHigh.Items.Add(Settings.Default.KeyHighPerformance.ToString());
			this.cmbBal.Items.Add(Settings.Default.KeyBalanced.ToString());
			this.cmbBal.Text = Settings.Default.KeyBalanced.ToString();
			this.cmbHigh.Text = Settings.Default.KeyHighPerformance.ToString();
			this.cmbPow.Text = Settings.Default.KeyPowerSaver.ToString();
			this.cmbPow.SelectedIndexChanged += this.cmbPow_SelectedIndexChanged;
			this.cmbHigh.SelectedIndexChanged += this.cmbHigh_SelectedIndexChanged;
			this.cmbBal.SelectedIndexChanged += this.cmbBal_SelectedIndexChanged;
		}

		/// <summary>
		/// KeysConverter turns the chosen letter back into a Keys value, e.g. "K" gives Keys.K. The
		/// hotkeys are then re-registered and all three lists refilled, so the new letter leaves
		/// the other pickers.
		/// </summary>
		private void cmbBal_SelectedIndexChanged(object sender, EventArgs e)
		{
			Settings.Default.KeyBalanced = (System.Windows.Forms.Keys)new System.Windows.Forms.KeysConverter().ConvertFromString(this.cmbBal.Text);
			this.RegisterHotKeys();
			this.FillHotKeyLists();
		}

		private void cmbHigh_SelectedIndexChanged(object sender, EventArgs e)
		{
			Settings.Default.KeyHighPerformance = (System.Windows.Forms.Keys)new System.Windows.Forms.KeysConverter().ConvertFromString(this.cmbHigh.Text);
			this.RegisterHotKeys();
			this.FillHotKeyLists();
		}

		private void cmbPow_SelectedIndexChanged(object sender, EventArgs e)
		{
			Settings.Default.KeyPowerSaver = (System.Windows.Forms.Keys)new System.Windows.Forms.KeysConverter().ConvertFromString(this.cmbPow.Text);
			this.RegisterHotKeys();
			this.FillHotKeyLists();
		}

		private void chkPowerSource_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.PowerSourceNotify = this.chkPowerSource.Checked;
		}

		private void chkBrightness_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.DimBrightness = this.chkBrightness.Checked;
		}

		private void homepageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/powerswitch.aspx");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the tray icon, timer, context menus, image list and
			// tooltip, so disposing it releases them.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out all controls. The form is borderless, hidden from the taskbar and
		/// starts at Opacity 0. Its Magenta back colour is also the TransparencyKey, so areas the
		/// skin image leaves Magenta show through. The checkbox defaults here are overwritten from
		/// Settings in Form1_Shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblPluggedIn = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbOnPower = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblOnBattery = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbOnBattery = new System.Windows.Forms.ComboBox();
			this.trayNotification = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxPowerSwitch = new System.Windows.Forms.ToolStripMenuItem();
			this.PowerOptionstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnHide = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.chkStartUp = new System.Windows.Forms.CheckBox();
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
			this.tabPowerSwitch = new System.Windows.Forms.TabControl();
			this.tabBatteryInfo = new System.Windows.Forms.TabPage();
			this.lblBatteryChargeTime = new System.Windows.Forms.Label();
			this.lblBatteryRate = new System.Windows.Forms.Label();
			this.lblPowerMode = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblBatteryStatus = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblBatteryVolt = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblBatteryType = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblBatteryName = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tabPlans = new System.Windows.Forms.TabPage();
			this.pnlPlans = new System.Windows.Forms.Panel();
			this.lnkPowerOptions = new System.Windows.Forms.LinkLabel();
			this.tabQS = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblPow = new System.Windows.Forms.Label();
			this.cmbPow = new System.Windows.Forms.ComboBox();
			this.lblHigh = new System.Windows.Forms.Label();
			this.cmbHigh = new System.Windows.Forms.ComboBox();
			this.lblBal = new System.Windows.Forms.Label();
			this.chkPowerSaver = new System.Windows.Forms.CheckBox();
			this.chkHighPerformance = new System.Windows.Forms.CheckBox();
			this.chkBalanced = new System.Windows.Forms.CheckBox();
			this.cmbBal = new System.Windows.Forms.ComboBox();
			this.tabSetting = new System.Windows.Forms.TabPage();
			this.pnlSetting = new System.Windows.Forms.Panel();
			this.chkBrightness = new System.Windows.Forms.CheckBox();
			this.chkPowerSource = new System.Windows.Forms.CheckBox();
			this.chkDisplay = new System.Windows.Forms.CheckBox();
			this.chkBeep = new System.Windows.Forms.CheckBox();
			this.lnkBrowseProgram = new System.Windows.Forms.LinkLabel();
			this.lnkChangeColor = new System.Windows.Forms.LinkLabel();
			this.txtProgram = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblColor = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.label6 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pnlBatteryMeter = new System.Windows.Forms.Panel();
			this.lblIndicator = new System.Windows.Forms.Label();
			this.lnkOptions = new System.Windows.Forms.LinkLabel();
			this.ctxHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.skinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.grayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yellowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.homepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lblTrial = new System.Windows.Forms.Label();
			this.lnkTrial = new System.Windows.Forms.LinkLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.tabPowerSwitch.SuspendLayout();
			this.tabBatteryInfo.SuspendLayout();
			this.tabPlans.SuspendLayout();
			this.pnlPlans.SuspendLayout();
			this.tabQS.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabSetting.SuspendLayout();
			this.pnlSetting.SuspendLayout();
			this.panel3.SuspendLayout();
			this.pnlBatteryMeter.SuspendLayout();
			this.ctxHelp.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.groupBox1.Controls.Add(this.lblPluggedIn);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cmbOnPower);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(16, 15);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(282, 55);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Plugged In";
			this.lblPluggedIn.Image = ImageLibrary.GetQuestionButton();
			this.lblPluggedIn.Location = new System.Drawing.Point(252, 19);
			this.lblPluggedIn.Name = "lblPluggedIn";
			this.lblPluggedIn.Size = new System.Drawing.Size(26, 24);
			this.lblPluggedIn.TabIndex = 3;
			this.toolTip.SetToolTip(this.lblPluggedIn, "Choose a power plan to switch when power source changes to Adapter.\r\nRecommended: Balanced");
			this.lblPluggedIn.Click += new System.EventHandler(this.lblPluggedIn_Click);
			this.label1.Image = ImageLibrary.GetPlugged();
			this.label1.Location = new System.Drawing.Point(10, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 24);
			this.label1.TabIndex = 2;
			this.cmbOnPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOnPower.FormattingEnabled = true;
			this.cmbOnPower.Location = new System.Drawing.Point(40, 21);
			this.cmbOnPower.Name = "cmbOnPower";
			this.cmbOnPower.Size = new System.Drawing.Size(209, 21);
			this.cmbOnPower.TabIndex = 1;
			this.cmbOnPower.SelectedIndexChanged += new System.EventHandler(this.cmbOnPower_SelectedIndexChanged);
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.groupBox2.Controls.Add(this.lblOnBattery);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.cmbOnBattery);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox2.Location = new System.Drawing.Point(16, 78);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(282, 55);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "On battery";
			this.lblOnBattery.Image = ImageLibrary.GetQuestionButton();
			this.lblOnBattery.Location = new System.Drawing.Point(252, 19);
			this.lblOnBattery.Name = "lblOnBattery";
			this.lblOnBattery.Size = new System.Drawing.Size(26, 24);
			this.lblOnBattery.TabIndex = 4;
			this.toolTip.SetToolTip(this.lblOnBattery, "Choose a power plan to switch when power source changes to battery.\r\nRecommended: Power Saver");
			this.lblOnBattery.Click += new System.EventHandler(this.lblOnBattery_Click);
			this.label2.Image = ImageLibrary.GetBattery();
			this.label2.Location = new System.Drawing.Point(10, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(26, 24);
			this.label2.TabIndex = 3;
			this.cmbOnBattery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOnBattery.FormattingEnabled = true;
			this.cmbOnBattery.Location = new System.Drawing.Point(40, 21);
			this.cmbOnBattery.Name = "cmbOnBattery";
			this.cmbOnBattery.Size = new System.Drawing.Size(209, 21);
			this.cmbOnBattery.TabIndex = 2;
			this.cmbOnBattery.SelectedIndexChanged += new System.EventHandler(this.cmbOnBattery_SelectedIndexChanged);
			this.trayNotification.ContextMenuStrip = this.contextMenuStrip1;
			this.trayNotification.Icon = (System.Drawing.Icon)resources.GetObject("trayNotification.Icon");
			this.trayNotification.Text = "Power Switch";
			this.trayNotification.Visible = true;
			this.trayNotification.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trayNotification_MouseClick);
			this.trayNotification.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.trayNotification_MouseDoubleClick);
			this.contextMenuStrip1.BackColor = System.Drawing.Color.Transparent;
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.ctxPowerSwitch,
				this.PowerOptionstoolStripMenuItem,
				this.toolStripMenuItem1
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(236, 54);
			this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			this.ctxPowerSwitch.BackColor = System.Drawing.Color.Transparent;
			this.ctxPowerSwitch.DoubleClickEnabled = true;
			this.ctxPowerSwitch.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ctxPowerSwitch.Name = "ctxPowerSwitch";
			this.ctxPowerSwitch.Size = new System.Drawing.Size(235, 22);
			this.ctxPowerSwitch.Text = "Power Switch";
			this.PowerOptionstoolStripMenuItem.Name = "PowerOptionstoolStripMenuItem";
			this.PowerOptionstoolStripMenuItem.Size = new System.Drawing.Size(235, 22);
			this.PowerOptionstoolStripMenuItem.Text = "Power Options (Control Panel)";
			this.PowerOptionstoolStripMenuItem.Click += new System.EventHandler(this.PowerOptionstoolStripMenuItem_Click);
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(232, 6);
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(157, 240);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 27);
			this.btnExit.TabIndex = 5;
			this.btnExit.Text = "E&xit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			this.btnHide.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnHide.Location = new System.Drawing.Point(397, 240);
			this.btnHide.Name = "btnHide";
			this.btnHide.Size = new System.Drawing.Size(88, 27);
			this.btnHide.TabIndex = 4;
			this.btnHide.Text = "&Hide";
			this.btnHide.UseVisualStyleBackColor = true;
			this.btnHide.Click += new System.EventHandler(this.label6_Click);
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(9, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(170, 15);
			this.lblTitle.TabIndex = 7;
			this.lblTitle.Text = "CaltaLix - Power Switch v4.5";
			this.chkStartUp.AutoSize = true;
			this.chkStartUp.BackColor = System.Drawing.Color.Transparent;
			this.chkStartUp.Location = new System.Drawing.Point(5, 31);
			this.chkStartUp.Name = "chkStartUp";
			this.chkStartUp.Size = new System.Drawing.Size(140, 17);
			this.chkStartUp.TabIndex = 3;
			this.chkStartUp.Text = "Run at System StartUp";
			this.chkStartUp.UseVisualStyleBackColor = false;
			this.chkStartUp.CheckedChanged += new System.EventHandler(this.chkStartUp_CheckedChanged);
			this.refreshTimer.Interval = 30000;
			this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
			this.tabPowerSwitch.Controls.Add(this.tabBatteryInfo);
			this.tabPowerSwitch.Controls.Add(this.tabPlans);
			this.tabPowerSwitch.Controls.Add(this.tabQS);
			this.tabPowerSwitch.Controls.Add(this.tabSetting);
			this.tabPowerSwitch.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tabPowerSwitch.ImageList = this.imageList1;
			this.tabPowerSwitch.Location = new System.Drawing.Point(157, 42);
			this.tabPowerSwitch.Name = "tabPowerSwitch";
			this.tabPowerSwitch.SelectedIndex = 0;
			this.tabPowerSwitch.Size = new System.Drawing.Size(329, 195);
			this.tabPowerSwitch.TabIndex = 10;
			this.tabBatteryInfo.Controls.Add(this.lblBatteryChargeTime);
			this.tabBatteryInfo.Controls.Add(this.lblBatteryRate);
			this.tabBatteryInfo.Controls.Add(this.lblPowerMode);
			this.tabBatteryInfo.Controls.Add(this.label11);
			this.tabBatteryInfo.Controls.Add(this.lblBatteryStatus);
			this.tabBatteryInfo.Controls.Add(this.label10);
			this.tabBatteryInfo.Controls.Add(this.lblBatteryVolt);
			this.tabBatteryInfo.Controls.Add(this.label9);
			this.tabBatteryInfo.Controls.Add(this.lblBatteryType);
			this.tabBatteryInfo.Controls.Add(this.label8);
			this.tabBatteryInfo.Controls.Add(this.lblBatteryName);
			this.tabBatteryInfo.Controls.Add(this.label5);
			this.tabBatteryInfo.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tabBatteryInfo.ImageKey = "information.png";
			this.tabBatteryInfo.Location = new System.Drawing.Point(4, 23);
			this.tabBatteryInfo.Name = "tabBatteryInfo";
			this.tabBatteryInfo.Padding = new System.Windows.Forms.Padding(3);
			this.tabBatteryInfo.Size = new System.Drawing.Size(321, 168);
			this.tabBatteryInfo.TabIndex = 2;
			this.tabBatteryInfo.Text = "Battery";
			this.tabBatteryInfo.UseVisualStyleBackColor = true;
			this.lblBatteryChargeTime.AutoSize = true;
			this.lblBatteryChargeTime.Location = new System.Drawing.Point(117, 133);
			this.lblBatteryChargeTime.Name = "lblBatteryChargeTime";
			this.lblBatteryChargeTime.Size = new System.Drawing.Size(19, 13);
			this.lblBatteryChargeTime.TabIndex = 17;
			this.lblBatteryChargeTime.Text = "---";
			this.lblBatteryRate.AutoSize = true;
			this.lblBatteryRate.Location = new System.Drawing.Point(67, 133);
			this.lblBatteryRate.Name = "lblBatteryRate";
			this.lblBatteryRate.Size = new System.Drawing.Size(47, 13);
			this.lblBatteryRate.TabIndex = 16;
			this.lblBatteryRate.Text = "Charge:";
			this.lblPowerMode.AutoSize = true;
			this.lblPowerMode.Location = new System.Drawing.Point(117, 110);
			this.lblPowerMode.Name = "lblPowerMode";
			this.lblPowerMode.Size = new System.Drawing.Size(19, 13);
			this.lblPowerMode.TabIndex = 15;
			this.lblPowerMode.Text = "---";
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(39, 110);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(75, 13);
			this.label11.TabIndex = 14;
			this.label11.Text = "Power Mode:";
			this.lblBatteryStatus.AutoSize = true;
			this.lblBatteryStatus.Location = new System.Drawing.Point(117, 64);
			this.lblBatteryStatus.Name = "lblBatteryStatus";
			this.lblBatteryStatus.Size = new System.Drawing.Size(19, 13);
			this.lblBatteryStatus.TabIndex = 13;
			this.lblBatteryStatus.Text = "---";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(70, 64);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(44, 13);
			this.label10.TabIndex = 12;
			this.label10.Text = "Health:";
			this.lblBatteryVolt.AutoSize = true;
			this.lblBatteryVolt.Location = new System.Drawing.Point(117, 87);
			this.lblBatteryVolt.Name = "lblBatteryVolt";
			this.lblBatteryVolt.Size = new System.Drawing.Size(19, 13);
			this.lblBatteryVolt.TabIndex = 11;
			this.lblBatteryVolt.Text = "---";
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(64, 87);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(49, 13);
			this.label9.TabIndex = 10;
			this.label9.Text = "Voltage:";
			this.lblBatteryType.AutoSize = true;
			this.lblBatteryType.Location = new System.Drawing.Point(117, 41);
			this.lblBatteryType.Name = "lblBatteryType";
			this.lblBatteryType.Size = new System.Drawing.Size(19, 13);
			this.lblBatteryType.TabIndex = 9;
			this.lblBatteryType.Text = "---";
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(81, 41);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(32, 13);
			this.label8.TabIndex = 8;
			this.label8.Text = "Type:";
			this.lblBatteryName.AutoSize = true;
			this.lblBatteryName.Location = new System.Drawing.Point(117, 18);
			this.lblBatteryName.Name = "lblBatteryName";
			this.lblBatteryName.Size = new System.Drawing.Size(19, 13);
			this.lblBatteryName.TabIndex = 7;
			this.lblBatteryName.Text = "---";
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(36, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(78, 13);
			this.label5.TabIndex = 6;
			this.label5.Text = "Battery Name:";
			this.tabPlans.Controls.Add(this.pnlPlans);
			this.tabPlans.ImageKey = "lightning.png";
			this.tabPlans.Location = new System.Drawing.Point(4, 23);
			this.tabPlans.Name = "tabPlans";
			this.tabPlans.Padding = new System.Windows.Forms.Padding(3);
			this.tabPlans.Size = new System.Drawing.Size(321, 168);
			this.tabPlans.TabIndex = 0;
			this.tabPlans.Text = "Plans";
			this.tabPlans.UseVisualStyleBackColor = true;
			this.pnlPlans.Controls.Add(this.lnkPowerOptions);
			this.pnlPlans.Controls.Add(this.groupBox1);
			this.pnlPlans.Controls.Add(this.groupBox2);
			this.pnlPlans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPlans.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.pnlPlans.Location = new System.Drawing.Point(3, 3);
			this.pnlPlans.Name = "pnlPlans";
			this.pnlPlans.Size = new System.Drawing.Size(315, 162);
			this.pnlPlans.TabIndex = 0;
			this.lnkPowerOptions.AutoSize = true;
			this.lnkPowerOptions.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lnkPowerOptions.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkPowerOptions.LinkColor = System.Drawing.Color.FromArgb(0, 79, 163);
			this.lnkPowerOptions.Location = new System.Drawing.Point(182, 139);
			this.lnkPowerOptions.Name = "lnkPowerOptions";
			this.lnkPowerOptions.Size = new System.Drawing.Size(116, 13);
			this.lnkPowerOptions.TabIndex = 2;
			this.lnkPowerOptions.TabStop = true;
			this.lnkPowerOptions.Text = "Open Power Options";
			this.lnkPowerOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPowerOptions_LinkClicked);
			this.tabQS.Controls.Add(this.groupBox3);
			this.tabQS.ImageIndex = 3;
			this.tabQS.Location = new System.Drawing.Point(4, 23);
			this.tabQS.Name = "tabQS";
			this.tabQS.Padding = new System.Windows.Forms.Padding(3);
			this.tabQS.Size = new System.Drawing.Size(321, 168);
			this.tabQS.TabIndex = 3;
			this.tabQS.Text = "Quick Switch";
			this.tabQS.UseVisualStyleBackColor = true;
			this.groupBox3.Controls.Add(this.lblPow);
			this.groupBox3.Controls.Add(this.cmbPow);
			this.groupBox3.Controls.Add(this.lblHigh);
			this.groupBox3.Controls.Add(this.cmbHigh);
			this.groupBox3.Controls.Add(this.lblBal);
			this.groupBox3.Controls.Add(this.chkPowerSaver);
			this.groupBox3.Controls.Add(this.chkHighPerformance);
			this.groupBox3.Controls.Add(this.chkBalanced);
			this.groupBox3.Controls.Add(this.cmbBal);
			this.groupBox3.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.groupBox3.Location = new System.Drawing.Point(6, 7);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(309, 154);
			this.groupBox3.TabIndex = 10;
			this.groupBox3.TabStop = false;
			this.lblPow.AutoSize = true;
			this.lblPow.Location = new System.Drawing.Point(167, 121);
			this.lblPow.Name = "lblPow";
			this.lblPow.Size = new System.Drawing.Size(74, 13);
			this.lblPow.TabIndex = 17;
			this.lblPow.Text = "Ctrl + Shift +";
			this.cmbPow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPow.FormattingEnabled = true;
			this.cmbPow.Location = new System.Drawing.Point(249, 117);
			this.cmbPow.Name = "cmbPow";
			this.cmbPow.Size = new System.Drawing.Size(50, 21);
			this.cmbPow.Sorted = true;
			this.cmbPow.TabIndex = 16;
			this.cmbPow.SelectedIndexChanged += new System.EventHandler(this.cmbPow_SelectedIndexChanged);
			this.lblHigh.AutoSize = true;
			this.lblHigh.Location = new System.Drawing.Point(167, 73);
			this.lblHigh.Name = "lblHigh";
			this.lblHigh.Size = new System.Drawing.Size(74, 13);
			this.lblHigh.TabIndex = 15;
			this.lblHigh.Text = "Ctrl + Shift +";
			this.cmbHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHigh.FormattingEnabled = true;
			this.cmbHigh.Location = new System.Drawing.Point(249, 69);
			this.cmbHigh.Name = "cmbHigh";
			this.cmbHigh.Size = new System.Drawing.Size(50, 21);
			this.cmbHigh.Sorted = true;
			this.cmbHigh.TabIndex = 14;
			this.cmbHigh.SelectedIndexChanged += new System.EventHandler(this.cmbHigh_SelectedIndexChanged);
			this.lblBal.AutoSize = true;
			this.lblBal.Location = new System.Drawing.Point(167, 25);
			this.lblBal.Name = "lblBal";
			this.lblBal.Size = new System.Drawing.Size(74, 13);
			this.lblBal.TabIndex = 13;
			this.lblBal.Text = "Ctrl + Shift +";
			this.chkPowerSaver.AutoSize = true;
			this.chkPowerSaver.Checked = true;
			this.chkPowerSaver.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPowerSaver.Location = new System.Drawing.Point(12, 119);
			this.chkPowerSaver.Name = "chkPowerSaver";
			this.chkPowerSaver.Size = new System.Drawing.Size(88, 17);
			this.chkPowerSaver.TabIndex = 12;
			this.chkPowerSaver.Text = "Power Saver";
			this.chkPowerSaver.UseVisualStyleBackColor = true;
			this.chkPowerSaver.CheckedChanged += new System.EventHandler(this.chkPowerSaver_CheckedChanged);
			this.chkHighPerformance.AutoSize = true;
			this.chkHighPerformance.Checked = true;
			this.chkHighPerformance.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHighPerformance.Location = new System.Drawing.Point(12, 71);
			this.chkHighPerformance.Name = "chkHighPerformance";
			this.chkHighPerformance.Size = new System.Drawing.Size(118, 17);
			this.chkHighPerformance.TabIndex = 11;
			this.chkHighPerformance.Text = "High Performance";
			this.chkHighPerformance.UseVisualStyleBackColor = true;
			this.chkHighPerformance.CheckedChanged += new System.EventHandler(this.chkHighPerformance_CheckedChanged);
			this.chkBalanced.AutoSize = true;
			this.chkBalanced.Checked = true;
			this.chkBalanced.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBalanced.Location = new System.Drawing.Point(12, 23);
			this.chkBalanced.Name = "chkBalanced";
			this.chkBalanced.Size = new System.Drawing.Size(73, 17);
			this.chkBalanced.TabIndex = 10;
			this.chkBalanced.Text = "Balanced";
			this.chkBalanced.UseVisualStyleBackColor = true;
			this.chkBalanced.CheckedChanged += new System.EventHandler(this.chkBalanced_CheckedChanged);
			this.cmbBal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBal.FormattingEnabled = true;
			this.cmbBal.Location = new System.Drawing.Point(249, 21);
			this.cmbBal.Name = "cmbBal";
			this.cmbBal.Size = new System.Drawing.Size(50, 21);
			this.cmbBal.Sorted = true;
			this.cmbBal.TabIndex = 9;
			this.cmbBal.SelectedIndexChanged += new System.EventHandler(this.cmbBal_SelectedIndexChanged);
			this.tabSetting.Controls.Add(this.pnlSetting);
			this.tabSetting.ImageKey = "setting.png";
			this.tabSetting.Location = new System.Drawing.Point(4, 23);
			this.tabSetting.Name = "tabSetting";
			this.tabSetting.Padding = new System.Windows.Forms.Padding(3);
			this.tabSetting.Size = new System.Drawing.Size(321, 168);
			this.tabSetting.TabIndex = 1;
			this.tabSetting.Text = "Settings";
			this.tabSetting.UseVisualStyleBackColor = true;
			this.pnlSetting.Controls.Add(this.chkBrightness);
			this.pnlSetting.Controls.Add(this.chkPowerSource);
			this.pnlSetting.Controls.Add(this.chkDisplay);
			this.pnlSetting.Controls.Add(this.chkBeep);
			this.pnlSetting.Controls.Add(this.lnkBrowseProgram);
			this.pnlSetting.Controls.Add(this.lnkChangeColor);
			this.pnlSetting.Controls.Add(this.txtProgram);
			this.pnlSetting.Controls.Add(this.label3);
			this.pnlSetting.Controls.Add(this.label4);
			this.pnlSetting.Controls.Add(this.lblColor);
			this.pnlSetting.Controls.Add(this.chkStartUp);
			this.pnlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSetting.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.pnlSetting.Location = new System.Drawing.Point(3, 3);
			this.pnlSetting.Name = "pnlSetting";
			this.pnlSetting.Size = new System.Drawing.Size(315, 162);
			this.pnlSetting.TabIndex = 0;
			this.chkBrightness.AutoSize = true;
			this.chkBrightness.BackColor = System.Drawing.Color.Transparent;
			this.chkBrightness.Location = new System.Drawing.Point(5, 54);
			this.chkBrightness.Name = "chkBrightness";
			this.chkBrightness.Size = new System.Drawing.Size(141, 17);
			this.chkBrightness.TabIndex = 15;
			this.chkBrightness.Text = "Dim Screen Brightness";
			this.chkBrightness.UseVisualStyleBackColor = false;
			this.chkBrightness.CheckedChanged += new System.EventHandler(this.chkBrightness_CheckedChanged);
			this.chkPowerSource.AutoSize = true;
			this.chkPowerSource.BackColor = System.Drawing.Color.Transparent;
			this.chkPowerSource.Location = new System.Drawing.Point(5, 77);
			this.chkPowerSource.Name = "chkPowerSource";
			this.chkPowerSource.Size = new System.Drawing.Size(135, 17);
			this.chkPowerSource.TabIndex = 14;
			this.chkPowerSource.Text = "Notify Power Change";
			this.chkPowerSource.UseVisualStyleBackColor = false;
			this.chkPowerSource.CheckedChanged += new System.EventHandler(this.chkPowerSource_CheckedChanged);
			this.chkDisplay.AutoSize = true;
			this.chkDisplay.BackColor = System.Drawing.Color.Transparent;
			this.chkDisplay.Location = new System.Drawing.Point(5, 100);
			this.chkDisplay.Name = "chkDisplay";
			this.chkDisplay.Size = new System.Drawing.Size(256, 17);
			this.chkDisplay.TabIndex = 13;
			this.chkDisplay.Text = "Double-Click Tray Icon to Turn Off the Screen";
			this.chkDisplay.UseVisualStyleBackColor = false;
			this.chkDisplay.CheckedChanged += new System.EventHandler(this.chkDisplay_CheckedChanged);
			this.chkBeep.AutoSize = true;
			this.chkBeep.BackColor = System.Drawing.Color.Transparent;
			this.chkBeep.Location = new System.Drawing.Point(174, 31);
			this.chkBeep.Name = "chkBeep";
			this.chkBeep.Size = new System.Drawing.Size(136, 17);
			this.chkBeep.TabIndex = 12;
			this.chkBeep.Text = "Notify on Full Charge";
			this.chkBeep.UseVisualStyleBackColor = false;
			this.chkBeep.CheckedChanged += new System.EventHandler(this.chkBeep_CheckedChanged);
			this.lnkBrowseProgram.AutoSize = true;
			this.lnkBrowseProgram.BackColor = System.Drawing.Color.Transparent;
			this.lnkBrowseProgram.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lnkBrowseProgram.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkBrowseProgram.LinkColor = System.Drawing.Color.FromArgb(0, 79, 163);
			this.lnkBrowseProgram.Location = new System.Drawing.Point(257, 141);
			this.lnkBrowseProgram.Name = "lnkBrowseProgram";
			this.lnkBrowseProgram.Size = new System.Drawing.Size(54, 13);
			this.lnkBrowseProgram.TabIndex = 11;
			this.lnkBrowseProgram.TabStop = true;
			this.lnkBrowseProgram.Text = "Browse...";
			this.lnkBrowseProgram.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBrowseProgram_LinkClicked);
			this.lnkChangeColor.AutoSize = true;
			this.lnkChangeColor.BackColor = System.Drawing.Color.Transparent;
			this.lnkChangeColor.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lnkChangeColor.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkChangeColor.LinkColor = System.Drawing.Color.FromArgb(0, 79, 163);
			this.lnkChangeColor.Location = new System.Drawing.Point(118, 10);
			this.lnkChangeColor.Name = "lnkChangeColor";
			this.lnkChangeColor.Size = new System.Drawing.Size(77, 13);
			this.lnkChangeColor.TabIndex = 10;
			this.lnkChangeColor.TabStop = true;
			this.lnkChangeColor.Text = "Choose Color";
			this.lnkChangeColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeColor_LinkClicked);
			this.txtProgram.Location = new System.Drawing.Point(5, 136);
			this.txtProgram.Name = "txtProgram";
			this.txtProgram.Size = new System.Drawing.Size(250, 22);
			this.txtProgram.TabIndex = 8;
			this.txtProgram.TextChanged += new System.EventHandler(this.txtProgram_TextChanged);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 121);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(240, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Program to run when battery is fully charged:";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(83, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Tray icon color:";
			this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColor.Location = new System.Drawing.Point(94, 6);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(20, 20);
			this.lblColor.TabIndex = 4;
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "information.png");
			this.imageList1.Images.SetKeyName(1, "lightning.png");
			this.imageList1.Images.SetKeyName(2, "setting.png");
			this.imageList1.Images.SetKeyName(3, "qs.png");
			this.openFileDialog.Title = "Select a program to run when battery is fully charged";
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Image = (System.Drawing.Image)resources.GetObject("label6.Image");
			this.label6.Location = new System.Drawing.Point(459, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(38, 29);
			this.label6.TabIndex = 13;
			this.label6.Click += new System.EventHandler(this.label6_Click);
			this.label6.MouseEnter += new System.EventHandler(this.label6_MouseEnter);
			this.label6.MouseLeave += new System.EventHandler(this.label6_MouseLeave);
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			this.panel3.BackgroundImage = ImageLibrary.GetBatteryBk1();
			this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel3.Controls.Add(this.pnlBatteryMeter);
			this.panel3.Location = new System.Drawing.Point(52, 80);
			this.panel3.Margin = new System.Windows.Forms.Padding(10);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(7, 8, 5, 5);
			this.panel3.Size = new System.Drawing.Size(60, 120);
			this.panel3.TabIndex = 15;
			this.pnlBatteryMeter.BackColor = System.Drawing.Color.Transparent;
			this.pnlBatteryMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBatteryMeter.Controls.Add(this.lblIndicator);
			this.pnlBatteryMeter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBatteryMeter.Location = new System.Drawing.Point(7, 15);
			this.pnlBatteryMeter.Margin = new System.Windows.Forms.Padding(10);
			this.pnlBatteryMeter.Name = "pnlBatteryMeter";
			this.pnlBatteryMeter.Size = new System.Drawing.Size(48, 100);
			this.pnlBatteryMeter.TabIndex = 0;
			this.lblIndicator.BackColor = System.Drawing.Color.GreenYellow;
			this.lblIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblIndicator.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblIndicator.ForeColor = System.Drawing.Color.Green;
			this.lblIndicator.Location = new System.Drawing.Point(0, 0);
			this.lblIndicator.Name = "lblIndicator";
			this.lblIndicator.Size = new System.Drawing.Size(46, 98);
			this.lblIndicator.TabIndex = 0;
			this.lblIndicator.Text = "100%";
			this.lblIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkOptions.ActiveLinkColor = System.Drawing.Color.DeepSkyBlue;
			this.lnkOptions.BackColor = System.Drawing.Color.Transparent;
			this.lnkOptions.ContextMenuStrip = this.ctxHelp;
			this.lnkOptions.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lnkOptions.Image = ImageLibrary.GetGlyph();
			this.lnkOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lnkOptions.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.lnkOptions.LinkColor = System.Drawing.Color.White;
			this.lnkOptions.Location = new System.Drawing.Point(393, 9);
			this.lnkOptions.Name = "lnkOptions";
			this.lnkOptions.Size = new System.Drawing.Size(62, 20);
			this.lnkOptions.TabIndex = 16;
			this.lnkOptions.TabStop = true;
			this.lnkOptions.Text = "&Options";
			this.lnkOptions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lnkOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOptions_LinkClicked);
			this.ctxHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.helpToolStripMenuItem,
				this.checkForUpdatesToolStripMenuItem,
				this.toolStripSeparator2,
				this.skinToolStripMenuItem,
				this.toolStripSeparator1,
				this.purchaseToolStripMenuItem,
				this.registerToolStripMenuItem,
				this.toolStripMenuItem2,
				this.homepageToolStripMenuItem,
				this.aboutToolStripMenuItem
			});
			this.ctxHelp.Name = "ctxHelp";
			this.ctxHelp.ShowImageMargin = false;
			this.ctxHelp.Size = new System.Drawing.Size(156, 176);
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.helpToolStripMenuItem.Text = "Online Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
			this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates...";
			this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(152, 6);
			this.skinToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.blueToolStripMenuItem,
				this.grayToolStripMenuItem,
				this.greenToolStripMenuItem,
				this.yellowToolStripMenuItem
			});
			this.skinToolStripMenuItem.Name = "skinToolStripMenuItem";
			this.skinToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.skinToolStripMenuItem.Text = "&Skin";
			this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
			this.blueToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.blueToolStripMenuItem.Text = "Blue";
			this.blueToolStripMenuItem.Click += new System.EventHandler(this.blueToolStripMenuItem_Click);
			this.grayToolStripMenuItem.Name = "grayToolStripMenuItem";
			this.grayToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.grayToolStripMenuItem.Text = "Gray";
			this.grayToolStripMenuItem.Click += new System.EventHandler(this.grayToolStripMenuItem_Click);
			this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
			this.greenToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.greenToolStripMenuItem.Text = "Green";
			this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
			this.yellowToolStripMenuItem.Name = "yellowToolStripMenuItem";
			this.yellowToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.yellowToolStripMenuItem.Text = "Yellow";
			this.yellowToolStripMenuItem.Click += new System.EventHandler(this.yellowToolStripMenuItem_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
			this.purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem";
			this.purchaseToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.purchaseToolStripMenuItem.Text = "Purchase";
			this.purchaseToolStripMenuItem.Click += new System.EventHandler(this.purchaseToolStripMenuItem_Click);
			this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
			this.registerToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.registerToolStripMenuItem.Text = "Register";
			this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(152, 6);
			this.homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
			this.homepageToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.homepageToolStripMenuItem.Text = "Homepage";
			this.homepageToolStripMenuItem.Click += new System.EventHandler(this.homepageToolStripMenuItem_Click);
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			this.lblTrial.BackColor = System.Drawing.Color.Transparent;
			this.lblTrial.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblTrial.Image = ImageLibrary.GetTrial4();
			this.lblTrial.Location = new System.Drawing.Point(8, 38);
			this.lblTrial.Name = "lblTrial";
			this.lblTrial.Size = new System.Drawing.Size(64, 58);
			this.lblTrial.TabIndex = 17;
			this.lblTrial.Click += new System.EventHandler(this.lblTrial_Click);
			this.lnkTrial.AutoSize = true;
			this.lnkTrial.BackColor = System.Drawing.Color.Transparent;
			this.lnkTrial.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lnkTrial.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkTrial.LinkColor = System.Drawing.Color.Black;
			this.lnkTrial.Location = new System.Drawing.Point(12, 245);
			this.lnkTrial.Name = "lnkTrial";
			this.lnkTrial.Size = new System.Drawing.Size(33, 21);
			this.lnkTrial.TabIndex = 19;
			this.lnkTrial.TabStop = true;
			this.lnkTrial.Text = "Trial:";
			this.lnkTrial.UseCompatibleTextRendering = true;
			this.lnkTrial.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTrial_LinkClicked);
			this.toolTip.AutomaticDelay = 10;
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 100;
			this.toolTip.ReshowDelay = 100;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Magenta;
			this.BackgroundImage = ImageLibrary.GetPowerSwitchBlue();
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.CancelButton = this.btnHide;
			base.ClientSize = new System.Drawing.Size(500, 280);
			base.Controls.Add(this.lnkTrial);
			base.Controls.Add(this.lnkOptions);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.tabPowerSwitch);
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.btnHide);
			base.Controls.Add(this.btnExit);
			base.Controls.Add(this.lblTrial);
			base.DoubleBuffered = true;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Form1";
			this.Opacity = 0.0;
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Power Switch";
			base.TopMost = true;
			this.TransparencyKey = System.Drawing.Color.Magenta;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			base.Load += new System.EventHandler(this.Form1_Load);
			base.Shown += new System.EventHandler(this.Form1_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.tabPowerSwitch.ResumeLayout(false);
			this.tabBatteryInfo.ResumeLayout(false);
			this.tabBatteryInfo.PerformLayout();
			this.tabPlans.ResumeLayout(false);
			this.pnlPlans.ResumeLayout(false);
			this.pnlPlans.PerformLayout();
			this.tabQS.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabSetting.ResumeLayout(false);
			this.pnlSetting.ResumeLayout(false);
			this.pnlSetting.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.pnlBatteryMeter.ResumeLayout(false);
			this.ctxHelp.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Parameterless wrapper so the sound can be started through a ThreadStart delegate in
		/// SwitchPlanForPowerLine.
		/// </summary>
		private void PlayAcSound()
		{
			this.PlayPowerSourceSound(true);
		}

		/// <summary>
		/// Battery-side counterpart of PlayAcSound, used the same way.
		/// </summary>
		private void PlayBatterySound()
		{
			this.PlayPowerSourceSound(false);
		}
	}
}
