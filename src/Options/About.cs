/*
 * Builds a fixed-size dialog, centred on screen, with one of four background images picked by
 * AppState.SkinImage, the program icon, a bold name-and-version label and a single button.
 */
using System.Drawing;
using System.Windows.Forms;
using Images;

namespace Options
{
	/// <summary>
	/// Product name and version on the skin's About image; OK or Escape closes it.
	/// </summary>
	sealed class About : System.Windows.Forms.Form
	{
		public About()
		{
			// The button carries DialogResult.OK, so clicking it ends a dialog opened with
			// ShowDialog without any Click handler.
			Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(232, 120), Size = new Size(88, 27) };
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(332, 160);
			this.Text = "About " + Application.ProductName;
			this.BackgroundImage = AppState.SkinImage(ImageLibrary.GetAboutBlue, ImageLibrary.GetAboutGray, ImageLibrary.GetAboutGreen, ImageLibrary.GetAboutYellow);
			this.Controls.Add(new PictureBox { Image = ImageLibrary.GetPsIcon(), Location = new Point(12, 12), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Transparent });
			this.Controls.Add(new Label { Text = Application.ProductName + " v" + Application.ProductVersion, Location = new Point(72, 20), AutoSize = true, BackColor = Color.Transparent, Font = new Font("Segoe UI", 10f, FontStyle.Bold) });
			this.Controls.Add(btnOk);
			// One button is both AcceptButton and CancelButton, so Enter as well as Escape closes
			// the dialog, and both give DialogResult.OK.
			this.AcceptButton = btnOk;
			this.CancelButton = btnOk;
		}
	}
}
