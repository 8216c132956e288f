using System;
using System.Drawing;
using System.Windows.Forms;
using Images;

namespace Options
{
	/// <summary>
	/// The popup shown after a plan switch: the text on the skin's Switcher image, closing itself
	/// after about two seconds so that the caller of ShowDialog goes on.
	/// </summary>
	sealed class PlanSwitcher : System.Windows.Forms.Form
	{
		private readonly Timer closeTimer = new Timer { Interval = 2000 };

		public PlanSwitcher(string text)
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.ClientSize = new Size(260, 60);
			this.BackgroundImage = AppState.SkinImage(ImageLibrary.GetSwitcherBlue, ImageLibrary.GetSwitcherGray, ImageLibrary.GetSwitcherGreen, ImageLibrary.GetSwitcherYellow);
			this.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent, Font = new Font("Segoe UI", 10f, FontStyle.Bold) });
			this.closeTimer.Tick += delegate { this.closeTimer.Stop(); this.Close(); };
			this.Shown += delegate { this.closeTimer.Start(); };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.closeTimer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
