using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Options
{
	/// <summary>
	/// Registers global hot keys with user32 on a window of its own and raises its handler when one
	/// is pressed. A key that can't be registered is left out.
	/// </summary>
	internal sealed class HotKeyRegistrar : NativeWindow, IDisposable
	{
		private const int WM_HOTKEY = 0x0312;

		private int lastId;

		private EventHandler<HotKeyEventArgs> pressed;

		[DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
		private static extern bool RegisterHotKey(IntPtr windowHandle, int id, uint modifiers, uint virtualKey);

		[DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
		private static extern bool UnregisterHotKey(IntPtr windowHandle, int id);

		public HotKeyRegistrar()
		{
			this.CreateHandle(new CreateParams { Caption = string.Empty });
		}

		/// <summary>
		/// Registers key with the modifiers (SwitchFlags: Alt, Control, Shift, Win).
		/// </summary>
		public void method_0(SwitchFlags modifiers, Keys key)
		{
			this.lastId++;
			HotKeyRegistrar.RegisterHotKey(this.Handle, this.lastId, (uint)modifiers, (uint)key);
		}

		/// <summary>
		/// Adds the handler raised on a press.
		/// </summary>
		public void method_1(EventHandler<HotKeyEventArgs> handler)
		{
			this.pressed += handler;
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_HOTKEY && this.pressed != null)
			{
				// lParam holds the modifiers in its low word and the key in its high word.
				this.pressed(this, new HotKeyEventArgs((Keys)(((int)m.LParam >> 16) & 0xFFFF)));
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Releases every key and the window.
		/// </summary>
		public void Dispose()
		{
			for (; this.lastId > 0; this.lastId--)
			{
				HotKeyRegistrar.UnregisterHotKey(this.Handle, this.lastId);
			}
			this.DestroyHandle();
		}
	}

	internal sealed class HotKeyEventArgs : EventArgs
	{
		private readonly Keys key;

		public HotKeyEventArgs(Keys key)
		{
			this.key = key;
		}

		/// <summary>
		/// The pressed key.
		/// </summary>
		public Keys method_0()
		{
			return this.key;
		}
	}
}
