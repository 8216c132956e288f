/*
 * Helpers for starting the main form and driving it from tests. Starting resets the environment,
 * writes FirstStart and loads AppState from the arguments before the form is shown. Start puts
 * FirstStart at now for a fresh trial, while StartOn takes an earlier date to test expiry. The
 * helpers reach private fields and methods through TestEnvironment, press global hot keys with
 * xdotool and read the active plan from PowerController. Close detaches the form's static power
 * handler and hot keys before disposing it, so a later test's form is the only one reacting.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using Options;
using Power.Control;

namespace PowerSwitch.Tests
{
    /// <summary>
    /// Starts Form1 as Program does (AppState from the arguments, then the form shown) with the
    /// trial started today.
    /// </summary>
    internal static class MainWindow
    {
        /// <summary>
        /// The three plan IDs are compared with PowerController.GetActivePowerScheme in the tests.
        /// </summary>
        internal static readonly Guid Balanced = new Guid("381b4222-f694-41f0-9685-ff5bb260df2e");

        internal static readonly Guid HighPerformance = new Guid("8c5e7fda-e8bf-4a96-9a85-c6e4a2ec7e2c");

        internal static readonly Guid PowerSaver = new Guid("a1841308-3541-4fab-bc81-f71556f20b4a");

        internal static Form1 Start(params string[] args)
        {
            return StartOn(DateTime.Now, args);
        }

        internal static Form1 StartOn(DateTime firstStart, params string[] args)
        {
            TestEnvironment.Init();
            Registry.CurrentUser.CreateSubKey(AppState.RegistryKeyName).SetValue("FirstStart", firstStart.ToString("o"));
            AppState.Load(args, DateTime.Now);
            Form1 form = new Form1();
            form.Show();
            // Pumping messages for 300 ms lets the form finish loading before the caller asserts
            // anything.
            TestEnvironment.Pump(300);
            return form;
        }

        /// <summary>
        /// Closes the form for good, with its hot keys and power events.
        /// </summary>
        internal static void Close(Form1 form)
        {
            // CreateDelegate with the same target and method gives a delegate equal to the
            // subscribed one, which -= needs in order to remove it.
            SystemEvents.PowerModeChanged -= (Microsoft.Win32.PowerModeChangedEventHandler)Delegate.CreateDelegate(typeof(Microsoft.Win32.PowerModeChangedEventHandler), form, "OnPowerModeChanged");
            TestEnvironment.Field<IDisposable>(form, "hotKeyRegistrar").Dispose();
            form.Dispose();
        }

        internal static T Get<T>(this Form1 form, string name)
        {
            return TestEnvironment.Field<T>(form, name);
        }

        internal static void Call(this Form1 form, string name, params object[] args)
        {
            TestEnvironment.Call(form, name, args);
        }

        internal static void PressHotKey(string keys)
        {
            Process.Start("xdotool", "key " + keys).WaitForExit();
            // The long pump gives the global key press time to reach the form and change the plan
            // before the caller checks it.
            TestEnvironment.Pump(2800);
        }

        internal static Guid ActivePlan
        {
            get { return PowerController.GetActivePowerScheme(); }
        }
    }
}
