/*
 * End-to-end tests of the main form. Each test starts the form through MainWindow, sets controls
 * or calls private handlers by name, then checks the active power plan, Settings.Default, registry
 * entries, labels or files in the device folder, and closes the form. Tests that change a setting
 * or device value, such as a check box, the battery-full program, a key letter or the battery
 * capacity, put it back before closing. Settings.Default and the device folder outlast each test,
 * so a leftover value would change what later tests see.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Options;
using Power.Control;
using PowerSwitch.Properties;
using Xunit;

namespace PowerSwitch.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Turns a combo box's entries into their display strings for comparison.
        /// </summary>
        private static string[] Items(ComboBox box)
        {
            return box.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        [Fact]
        public void OpensAtTheBottomRightWithItsTitleOrHiddenWithMin()
        {
            Form1 form = MainWindow.Start();
            Rectangle area = System.Windows.Forms.SystemInformation.WorkingArea;
            Assert.Equal("Power Switch v4.5", form.Text);
            // The expected location leaves one pixel between the form and the right and bottom
            // edges of the working area.
            Assert.Equal(new Point(area.Width - (form.Width + 1), area.Height - (form.Height + 1)), form.Location);
            Assert.True(form.Visible);
            MainWindow.Close(form);

            form = MainWindow.Start("/MIN");
            // With /MIN the form stays hidden while the tray icon is still shown.
            Assert.False(form.Visible);
            Assert.True(form.Get<NotifyIcon>("trayNotification").Visible);
            MainWindow.Close(form);
        }

        [Fact]
        public void AfterTheTrialPlansAreDisabledAndHotKeysOfferThePurchase()
        {
            // A first start eleven days ago is past the ten trial days, so the trial has expired.
            Form1 form = MainWindow.StartOn(DateTime.Now.AddDays(-11));
            Assert.False(form.Get<TabPage>("tabPlans").Enabled);
            Assert.Equal("Trial:  Expired", form.Get<LinkLabel>("lnkTrial").Text);
            PowerController.SetActivePowerScheme(MainWindow.Balanced);
            // The handler for Ctrl+Shift+P is called directly. Answering No to the purchase offer
            // must leave Balanced active.
            string offer = TestEnvironment.AnswerMessageBox(() => form.Call("OnHotKeyPressed", null, new HotKeyEventArgs(Keys.P)), DialogResult.No);
            Assert.Contains("trial expired", offer);
            Assert.Equal(MainWindow.Balanced, MainWindow.ActivePlan);
            MainWindow.Close(form);
        }

        [Fact]
        public void PlansAreListedInBothListsAndTheTrayMenu()
        {
            Form1 form = MainWindow.Start();
            string[] plans = { "Balanced", "High Performance", "Power Saver" };
            // OrderBy makes the check independent of the order in which the plans are listed.
            Assert.Equal(plans, Items(form.Get<ComboBox>("cmbOnPower")).OrderBy(name => name));
            Assert.Equal(plans, Items(form.Get<ComboBox>("cmbOnBattery")).OrderBy(name => name));
            // Subset is used because the tray menu holds other items besides the plans.
            Assert.Subset(form.Get<ContextMenuStrip>("contextMenuStrip1").Items.Cast<ToolStripItem>().Select(item => item.Text).ToHashSet(), plans.ToHashSet());
            MainWindow.Close(form);
        }

        [Fact]
        public void ThePluggedInPlanIsAppliedAtOnceAndKeptButTheBatteryPlanWaits()
        {
            Form1 form = MainWindow.Start();
            // Setting the plugged-in list switches the plan at once, while the battery list only
            // records a choice, so Power Saver stays active.
            form.Get<ComboBox>("cmbOnPower").Text = "Power Saver";
            Assert.Equal(MainWindow.PowerSaver, MainWindow.ActivePlan);
            form.Get<ComboBox>("cmbOnBattery").Text = "Balanced";
            Assert.Equal(MainWindow.PowerSaver, MainWindow.ActivePlan);
            // Save, then Reload before the next start, proves the choices come back from storage
            // and not from memory.
            Settings.Default.Save();
            MainWindow.Close(form);

            Settings.Default.Reload();
            form = MainWindow.Start();
            Assert.Equal("Power Saver", form.Get<ComboBox>("cmbOnPower").Text);
            Assert.Equal("Balanced", form.Get<ComboBox>("cmbOnBattery").Text);
            MainWindow.Close(form);
        }

        [Fact]
        public void ThePowerSourceChangeSwitchesPlansOnceAndDimsOnBattery()
        {
            Form1 form = MainWindow.Start();
            form.Get<ComboBox>("cmbOnPower").Text = "High Performance";
            form.Get<ComboBox>("cmbOnBattery").Text = "Power Saver";
            form.Get<CheckBox>("chkBrightness").Checked = true;
            // Brightness starts at 100 so that dimming to 0 can be seen.
            TestEnvironment.WriteDevice("backlight/acpi_video0/brightness", "100");

            // Setting AC/online to 0 makes the device folder report battery power. The 3.5 s pump
            // lets the power event arrive and be handled.
            TestEnvironment.WriteDevice("power_supply/AC/online", "0");
            TestEnvironment.Pump(3500);
            Assert.Equal(MainWindow.PowerSaver, MainWindow.ActivePlan);
            Assert.Equal("0", TestEnvironment.ReadDevice("backlight/acpi_video0/brightness"));
            Assert.Equal("Battery", form.Get<Label>("lblPowerMode").Text);

            TestEnvironment.WriteDevice("power_supply/AC/online", "1");
            TestEnvironment.Pump(3500);
            Assert.Equal(MainWindow.HighPerformance, MainWindow.ActivePlan);

            // A repeated event on the same power line does nothing.
            PowerController.SetActivePowerScheme(MainWindow.Balanced);
            form.Call("OnPowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.StatusChange));
            Assert.Equal(MainWindow.Balanced, MainWindow.ActivePlan);
            // The box is cleared before closing because its setting persists into later tests.
            form.Get<CheckBox>("chkBrightness").Checked = false;
            MainWindow.Close(form);
        }

        [Fact]
        public void TheBatteryTabShowsTheBattery()
        {
            Form1 form = MainWindow.Start();
            // Expected from the device folder's battery: model name, Li-ion technology shown as
            // Lithium-ion, and health. 11100 mV comes from a voltage_min_design of 11100000 µV
            // divided by 1000.
            Assert.Equal("DELL 4X39J", form.Get<Label>("lblBatteryName").Text);
            Assert.Equal("Lithium-ion", form.Get<Label>("lblBatteryType").Text);
            Assert.Equal("Good", form.Get<Label>("lblBatteryStatus").Text);
            Assert.Equal("11100 mV", form.Get<Label>("lblBatteryVolt").Text);
            Assert.Equal("AC Adapter (Plugged in)", form.Get<Label>("lblPowerMode").Text);
            MainWindow.Close(form);
        }

        [Fact]
        public void TheMeterShowsTheChargeAndAFullChargeIsAnnouncedOnce()
        {
            Form1 form = MainWindow.Start();
            // A charge of 57% gives a meter panel 57 pixels tall.
            Assert.Equal("01 hr 30 min (57%)", form.Get<NotifyIcon>("trayNotification").Text);
            Assert.Equal(57, form.Get<Panel>("pnlBatteryMeter").Height);

            string started = Path.Combine(TestEnvironment.Folder, "started.log");
            string program = Path.Combine(TestEnvironment.Folder, "on-full-charge.sh");
            // The script appends one line each time it runs, so a single line proves the program
            // started exactly once.
            File.WriteAllText(program, "#!/bin/sh\necho started >> '" + started + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + program + "'").WaitForExit();
            form.Get<TextBox>("txtProgram").Text = program;
            form.Get<CheckBox>("chkBeep").Checked = true;
            TestEnvironment.WriteDevice("power_supply/BAT0/capacity", "100");
            // Two ticks at 100% must announce the full charge only once: one started line and one
            // spoken message.
            form.Call("refreshTimer_Tick", null, EventArgs.Empty);
            form.Call("refreshTimer_Tick", null, EventArgs.Empty);
            TestEnvironment.Pump(1000);
            Assert.Equal("100%", form.Get<Label>("lblIndicator").Text);
            Assert.Equal(new[] { "started" }, File.ReadAllLines(started));
            Assert.Equal("Battery fully charged!", File.ReadAllText(Path.Combine(TestEnvironment.Folder, "spoken.log")));

            // Capacity, beep and program are put back so later tests see the usual battery.
            TestEnvironment.WriteDevice("power_supply/BAT0/capacity", "57");
            form.Get<CheckBox>("chkBeep").Checked = false;
            form.Get<TextBox>("txtProgram").Text = "";
            MainWindow.Close(form);
        }

        [Fact]
        public void QuickSwitchKeysSwitchPlansAndLettersArePickedOnce()
        {
            Form1 form = MainWindow.Start();
            PowerController.SetActivePowerScheme(MainWindow.Balanced);
            // With the default letters, Ctrl+Shift+P selects Power Saver.
            MainWindow.PressHotKey("ctrl+shift+p");
            Assert.Equal(MainWindow.PowerSaver, MainWindow.ActivePlan);

            // Unchecking High Performance turns off its hot key, so the plan stays Power Saver.
            form.Get<CheckBox>("chkHighPerformance").Checked = false;
            MainWindow.PressHotKey("ctrl+shift+h");
            Assert.Equal(MainWindow.PowerSaver, MainWindow.ActivePlan);
            form.Get<CheckBox>("chkHighPerformance").Checked = true;

            ComboBox power = form.Get<ComboBox>("cmbPow"), high = form.Get<ComboBox>("cmbHigh");
            // Each letter list offers its own plan's letter but not those taken by the other
            // plans. After Power Saver moves to K, K disappears from the High Performance list and
            // P becomes free there. Ctrl+Shift+H still switches.
            Assert.Contains("H", Items(high));
            Assert.DoesNotContain("P", Items(high));
            Assert.DoesNotContain("B", Items(high));
            power.Text = "K";
            Assert.Equal(Keys.K, Settings.Default.KeyPowerSaver);
            Assert.DoesNotContain("K", Items(high));
            Assert.Contains("P", Items(high));
            MainWindow.PressHotKey("ctrl+shift+h");
            Assert.Equal(MainWindow.HighPerformance, MainWindow.ActivePlan);
            // P is put back because the key choice is stored in Settings.Default.
            power.Text = "P";
            MainWindow.Close(form);
        }

        [Fact]
        public void TheTrayMenuTicksTheActivePlanAndSwitches()
        {
            Form1 form = MainWindow.Start();
            ContextMenuStrip menu = form.Get<ContextMenuStrip>("contextMenuStrip1");
            PowerController.SetActivePowerScheme(MainWindow.HighPerformance);
            // A left click on the tray icon refreshes the menu, putting an image only on the
            // active plan's item.
            form.Call("trayNotification_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            ToolStripItem[] items = menu.Items.Cast<ToolStripItem>().ToArray();
            Assert.NotNull(items.Single(item => item.Text == "High Performance").Image);
            Assert.Null(items.Single(item => item.Text == "Balanced").Image);
            menu.Hide();
            form.Call("contextMenuStrip1_ItemClicked", null, new ToolStripItemClickedEventArgs(items.Single(item => item.Text == "Balanced")));
            Assert.Equal(MainWindow.Balanced, MainWindow.ActivePlan);

            // With chkDisplay off, a tray double-click shows the hidden form. With it on, the same
            // double-click leaves the form hidden.
            form.Call("label6_Click", null, EventArgs.Empty);
            form.Call("trayNotification_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(form.Visible);
            form.Call("label6_Click", null, EventArgs.Empty);
            form.Get<CheckBox>("chkDisplay").Checked = true;
            form.Call("trayNotification_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.False(form.Visible);
            form.Get<CheckBox>("chkDisplay").Checked = false;
            MainWindow.Close(form);
        }

        [Fact]
        public void TheSettingsTabKeepsItsChoicesAndTheRunEntry()
        {
            Form1 form = MainWindow.Start();
            CheckBox startUp = form.Get<CheckBox>("chkStartUp");
            // The entry lives under the current user's Run key. Unchecking removes it, and
            // checking writes the quoted executable path followed by /MIN.
            Func<object> runEntry = () => Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").GetValue("PowerSwitch");
            startUp.Checked = false;
            Assert.Null(runEntry());
            startUp.Checked = true;
            Assert.Equal("\"" + Application.ExecutablePath + "\" /MIN", runEntry());

            form.Get<ColorDialog>("colorDialog").Color = Color.Red;
            // The colour dialog is answered with OK. ToArgb compares colours by value, since a
            // named Color and the same colour built from ARGB are not Equal.
            TestEnvironment.WhenOpen("DialogForm", () => form.Call("lnkChangeColor_LinkClicked", null, null), dialog => dialog.DialogResult = DialogResult.OK);
            Assert.Equal(Color.Red.ToArgb(), Settings.Default.TrayColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), form.Get<Label>("lblColor").BackColor.ToArgb());

            form.Get<CheckBox>("chkPowerSource").Checked = true;
            form.Get<CheckBox>("chkDisplay").Checked = true;
            form.Get<TextBox>("txtProgram").Text = "/usr/bin/true";
            // Each control writes its setting immediately, without Save.
            Assert.True(Settings.Default.PowerSourceNotify);
            Assert.True(Settings.Default.Display);
            Assert.Equal("/usr/bin/true", Settings.Default.BatteryFullProgram);
            form.Get<CheckBox>("chkPowerSource").Checked = false;
            form.Get<CheckBox>("chkDisplay").Checked = false;
            form.Get<TextBox>("txtProgram").Text = "";
            MainWindow.Close(form);
        }

        [Fact]
        public void SkinsAreKeptAcrossStarts()
        {
            Form1 form = MainWindow.Start();
            // The green item stores skin 2. AppState.SkinId is cleared before the next start to
            // prove it is read back from the setting.
            form.Call("greenToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(2, Settings.Default.SkinID);
            MainWindow.Close(form);
            AppState.SkinId = 0;
            form = MainWindow.Start();
            Assert.Equal(2, AppState.SkinId);
            // Choosing blue before closing moves the stored skin away from green for the tests
            // that follow.
            form.Call("blueToolStripMenuItem_Click", null, EventArgs.Empty);
            MainWindow.Close(form);
        }

        [Fact]
        public void TheAboutBoxShowsTheVersionAndClosesWithEscape()
        {
            Form1 form = MainWindow.Start();
            string text = null;
            TestEnvironment.WhenOpen("About", () => form.Call("aboutToolStripMenuItem_Click", null, EventArgs.Empty), about =>
            {
                text = string.Join(" ", about.Controls.Cast<Control>().Select(control => control.Text));
                // Escape is imitated by returning the CancelButton's DialogResult.
                about.DialogResult = ((Button)about.CancelButton).DialogResult;
            });
            // The About label shows the four-part ProductVersion, while the form title checked in
            // the first test has two parts.
            Assert.Contains("Power Switch v4.5.0.0", text);
            MainWindow.Close(form);
        }

        [Fact]
        public void PowerOptionsOpensTheSystemsPowerOptions()
        {
            Form1 form = MainWindow.Start();
            string opened = Path.Combine(TestEnvironment.Folder, "power-options.log");
            // A script named powercfg.cpl is written to the test bin folder. One logged line shows
            // the link ran it once.
            string applet = Path.Combine(TestEnvironment.Folder, "bin", "powercfg.cpl");
            File.WriteAllText(applet, "#!/bin/sh\necho opened >> '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + applet + "'").WaitForExit();
            form.Call("lnkPowerOptions_LinkClicked", null, null);
            TestEnvironment.Pump(1000);
            Assert.Equal(new[] { "opened" }, File.ReadAllLines(opened));
            MainWindow.Close(form);
        }

        [Fact]
        public void HideAndCloseGoToTheTrayAndExitReleasesTheHotKeys()
        {
            Form1 form = MainWindow.Start();
            // Both label6_Click and closing the form hide it instead of disposing it.
            form.Call("label6_Click", null, EventArgs.Empty);
            Assert.False(form.Visible);
            form.Show();
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            form.Show();
            // Exit asks first, and the question mentions Minimise. Yes only hides the form to the
            // tray, while No exits and releases the hot keys, so Ctrl+Shift+H then leaves Balanced
            // active.
            Assert.Contains("Minimise", TestEnvironment.AnswerMessageBox(() => form.Call("btnExit_Click", null, EventArgs.Empty), DialogResult.Yes));
            Assert.False(form.Visible);

            PowerController.SetActivePowerScheme(MainWindow.Balanced);
            TestEnvironment.AnswerMessageBox(() => form.Call("btnExit_Click", null, EventArgs.Empty), DialogResult.No);
            MainWindow.PressHotKey("ctrl+shift+h");
            Assert.Equal(MainWindow.Balanced, MainWindow.ActivePlan);
            MainWindow.Close(form);
        }
    }
}
