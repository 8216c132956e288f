/*
 * Checks that the Register dialog refuses an empty name, a blank key and a wrong key, each with
 * its own message. The dialog must stay open, leave AppState.bool_1 false and write no Key value.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Options;
using Xunit;

namespace PowerSwitch.Tests
{
    public class RegisterTests
    {
        private static string Submit(Register register, string userName, string key)
        {
            TestEnvironment.Field<TextBox>(register, "txtUserName").Text = userName;
            TestEnvironment.Field<TextBox>(register, "txtKey").Text = key;
            // AnswerMessageBox returns the text of the box the click opens, so each refusal is
            // recognised by its message.
            return TestEnvironment.AnswerMessageBox(() => TestEnvironment.Call(register, "btnRegister_Click", null, System.EventArgs.Empty));
        }

        [Fact]
        public void EmptyBoxesAndWrongKeysAreRefused()
        {
            TestEnvironment.Init();
            AppState.bool_1 = false;
            Registry.CurrentUser.CreateSubKey(AppState.RegistryKeyName).DeleteValue("Key", false);
            using (Register register = new Register())
            {
                register.Show();
                Assert.Contains("user name", Submit(register, "", "ABC"));
                // A single space counts as an empty key because the handler trims it.
                Assert.Contains("key", Submit(register, "Jane", " "));
                Assert.Contains("not valid", Submit(register, "Jane", "0123456789ABCDEF0123456789ABCDEF01234567"));
                Assert.True(register.Visible);
            }
            Assert.False(AppState.bool_1);
            Assert.Null(Registry.CurrentUser.OpenSubKey(AppState.RegistryKeyName).GetValue("Key"));
        }
    }
}
