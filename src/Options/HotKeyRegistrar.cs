using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Options
{
	/// <summary>
	/// Registers global hot keys with user32 on a hidden window of its own and raises its handler
	/// when one is pressed. A key that can't be registered is left out. (A control, not a bare
	/// NativeWindow: Mono can't destroy the handle of a bare NativeWindow.)
	/// </summary>
	internal sealed class HotKeyRegistrar : Control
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
			this.CreateHandle();
		}

		/// <summary>
		/// Registers key with the modifiers.
		/// </summary>
		public void RegisterKey(SwitchFlags modifiers, Keys key)
		{
			this.lastId++;
			HotKeyRegistrar.RegisterHotKey(this.Handle, this.lastId, (uint)modifiers, (uint)key);
		}

		/// <summary>
		/// Adds the handler raised on a press.
		/// </summary>
		public void AddPressedHandler(EventHandler<HotKeyEventArgs> handler)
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
		/// Releases every key, then the window.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			for (; this.lastId > 0 && this.IsHandleCreated; this.lastId--)
			{
				HotKeyRegistrar.UnregisterHotKey(this.Handle, this.lastId);
			}
			base.Dispose(disposing);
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
		public Keys GetKey()
		{
			return this.key;
		}
	}
}
