using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PowerSwitch.Tests
{
    /// <summary>
    /// Each test run keeps the machine registry (with the three power schemes) and the device folder
    /// in a temporary folder of its own; HKEY_CURRENT_USER and the settings follow HOME, which the
    /// README's test command points at a temporary folder.
    /// </summary>
    internal static class TestEnvironment
    {
        internal static readonly string Folder = Path.Combine(Path.GetTempPath(), "powerswitch-tests-" + Guid.NewGuid().ToString("N"));

        internal static readonly string Devices = Path.Combine(Folder, "devices");

        internal static readonly string Stubs = FindStubs(AppDomain.CurrentDomain.BaseDirectory);

        static TestEnvironment()
        {
            string registry = Path.Combine(Folder, "registry");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            Environment.SetEnvironmentVariable("POWERSWITCH_DEVICES", Devices);
            Directory.CreateDirectory(Path.Combine(Folder, "bin"));
            // espeak-ng writes down what it is asked to say.
            File.WriteAllText(Path.Combine(Folder, "bin", "espeak-ng"), "#!/bin/sh\ncat >> '" + Path.Combine(Folder, "spoken.log") + "'\n");
            Process.Start("chmod", "+x '" + Path.Combine(Folder, "bin", "espeak-ng") + "'").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Folder, "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Process.Start("cp", "-r \"" + Path.Combine(Stubs, "devices") + "\" \"" + Devices + "\"").WaitForExit();
            Process.Start("bash", "\"" + Path.Combine(Stubs, "write-schemes") + "\" \"" + registry + "\"").WaitForExit();
        }

        internal static void Init()
        {
        }

        private static string FindStubs(string folder)
        {
            return Directory.Exists(Path.Combine(folder, "stubs")) ? Path.Combine(folder, "stubs") : FindStubs(Path.GetDirectoryName(folder.TrimEnd('/')));
        }

        internal static void WriteDevice(string file, string value)
        {
            File.WriteAllText(Path.Combine(Devices, file), value + "\n");
        }

        internal static string ReadDevice(string file)
        {
            return File.ReadAllText(Path.Combine(Devices, file)).Trim();
        }

        /// <summary>
        /// Processes the window messages of this thread for the given time.
        /// </summary>
        internal static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        internal static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Runs action, answering the first message box it opens with the given result; returns
        /// that box's text, or null when none opened.
        /// </summary>
        internal static string AnswerMessageBox(Action action, DialogResult answer = DialogResult.OK)
        {
            string text = null;
            WhenOpen("MessageBoxForm", action, box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.DialogResult = answer;
            });
            return text;
        }

        /// <summary>
        /// Runs action; when it opens a form of the named type, answer is given that form.
        /// </summary>
        internal static void WhenOpen(string formType, Action action, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType);
                if (form != null)
                {
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
            action();
            timer.Dispose();
        }
    }
}
