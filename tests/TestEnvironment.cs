using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PowerSwitch.Tests
{
    /// <summary>
    /// Each test run keeps the machine registry in a temporary folder of its own (HKEY_CURRENT_USER
    /// follows HOME, which the README's test command points at a temporary folder).
    /// </summary>
    internal static class TestEnvironment
    {
        internal static readonly string Folder = Path.Combine(Path.GetTempPath(), "powerswitch-tests-" + Guid.NewGuid().ToString("N"));

        static TestEnvironment()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
        }

        internal static void Init()
        {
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
        /// Runs action, answering the first message box it opens with OK; returns that box's text,
        /// or null when none opened.
        /// </summary>
        internal static string AnswerMessageBox(Action action)
        {
            string text = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Stop();
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return text;
        }
    }
}
