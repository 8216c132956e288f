/*
 * Collects a user name and a key and checks them in order: name not blank, key not blank, key
 * equal to PowerController.ComputeSignature of the trimmed name. Each failure shows its own
 * message box and leaves the dialog open. Only a key that passes writes both trimmed values under
 * AppState.RegistryKeyName in the current user's registry, sets AppState.bool_1 and bool_2 and
 * closes the form. Cancel or Escape closes it without storing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Images;
using Microsoft.Win32;
using Power.Control;

namespace Options
{
	/// <summary>
	/// Asks for the user name and registration key; a key that passes IsValidKey is stored and
	/// registers the program.
	/// </summary>
	sealed class Register : System.Windows.Forms.Form
	{
		private readonly TextBox txtUserName = new TextBox { Location = new Point(100, 20), Size = new Size(220, 22) };

		private readonly TextBox txtKey = new TextBox { Location = new Point(100, 52), Size = new Size(220, 22) };

		public Register()
		{
			Button btnRegister = new Button { Text = "&Register", Location = new Point(136, 90), Size = new Size(88, 27) };
			Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(232, 90), Size = new Size(88, 27) };
			// Register has no DialogResult, so the form stays open unless the handler itself calls
			// Close after a successful check.
			btnRegister.Click += this.btnRegister_Click;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(332, 130);
			this.Text = "Register " + Application.ProductName;
			this.BackgroundImage = AppState.SkinImage(ImageLibrary.GetRegisterBlue, ImageLibrary.GetRegisterGray, ImageLibrary.GetRegisterGreen, ImageLibrary.GetRegisterYellow);
			this.Controls.Add(new Label { Text = "User name:", Location = new Point(12, 23), AutoSize = true, BackColor = Color.Transparent });
			this.Controls.Add(new Label { Text = "Key:", Location = new Point(12, 55), AutoSize = true, BackColor = Color.Transparent });
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.txtKey);
			this.Controls.Add(btnRegister);
			this.Controls.Add(btnCancel);
			this.AcceptButton = btnRegister;
			this.CancelButton = btnCancel;
		}

		/// <summary>
		/// A key is valid only when it equals the signature of the user name.
		/// </summary>
		internal static bool IsValidKey(string userName, string key)
		{
			// A null or empty value on either side fails before any signature is computed.
			if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(key))
			{
				return false;
			}
			// An exception from ComputeSignature counts as an invalid key and never reaches the
			// click handler. The == comparison is ordinal and case-sensitive.
			try
			{
				return key == PowerController.ComputeSignature(userName);
			}
			catch
			{
				return false;
			}
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			// Trim makes a whitespace-only box count as empty, so it is refused here rather than
			// by IsValidKey.
			if (this.txtUserName.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter your user name.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (this.txtKey.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter your registration key.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The trimmed values are both checked and stored, so surrounding spaces are never
			// saved.
			if (!Register.IsValidKey(this.txtUserName.Text.Trim(), this.txtKey.Text.Trim()))
			{
				MessageBox.Show("The registration key is not valid for this user name.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// CreateSubKey opens the key when it already exists, so a new registration overwrites
			// any earlier UserName and Key values.
			RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(AppState.RegistryKeyName);
			registryKey.SetValue("UserName", this.txtUserName.Text.Trim());
			registryKey.SetValue("Key", this.txtKey.Text.Trim());
			registryKey.Close();
			// Both flags are set only after the registry values are written.
			AppState.bool_1 = AppState.bool_2 = true;
			this.Close();
		}
	}
}
