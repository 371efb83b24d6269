using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace BriraLin.Common
{
	/// <summary>
	/// Windows API declarations used by the UI library and the add-in: window messages, the mouse
	/// hook structure, window rectangles, focus, message posting and the printer DEVMODE calls.
	/// </summary>
	public static class Win32
	{
		private static readonly Type monoMsgType;
		private static readonly MethodInfo monoPostMessage;

		static Win32()
		{
			if (Type.GetType("Mono.Runtime") == null)
				return;
			Assembly forms = typeof(System.Windows.Forms.Control).Assembly;
			Type xplat = forms.GetType("System.Windows.Forms.XplatUI");
			monoMsgType = forms.GetType("System.Windows.Forms.Msg");
			if (xplat != null && monoMsgType != null)
				monoPostMessage = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
												  null, new Type[] { typeof(IntPtr), monoMsgType, typeof(IntPtr), typeof(IntPtr) }, null);
		}

		#region Constants

		public const int WM_MOUSEACTIVATE = 0x0021;
		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;
		public const int WM_RBUTTONDOWN = 0x0204;
		public const int WM_RBUTTONUP = 0x0205;
		public const int WM_RBUTTONDBLCLK = 0x0206;

		public const int WS_VSCROLL = 0x00200000;

		/// <summary>
		/// Mouse window messages (long and short names).
		/// </summary>
		public enum WM
		{
			MOUSEMOVE = WM_MOUSEMOVE,
			WM_MOUSEMOVE = Win32.WM_MOUSEMOVE,
			WM_LBUTTONDOWN = Win32.WM_LBUTTONDOWN,
			WM_LBUTTONUP = Win32.WM_LBUTTONUP,
			WM_LBUTTONDBLCLK = Win32.WM_LBUTTONDBLCLK,
			WM_RBUTTONDOWN = Win32.WM_RBUTTONDOWN,
			WM_RBUTTONUP = Win32.WM_RBUTTONUP,
			WM_RBUTTONDBLCLK = Win32.WM_RBUTTONDBLCLK
		}

		/// <summary>
		/// Mouse window messages as seen by the mouse hook.
		/// </summary>
		public enum uMsg
		{
			WM_MOUSEMOVE = Win32.WM_MOUSEMOVE,
			WM_LBUTTONDOWN = Win32.WM_LBUTTONDOWN,
			WM_LBUTTONUP = Win32.WM_LBUTTONUP,
			WM_RBUTTONDOWN = Win32.WM_RBUTTONDOWN,
			WM_RBUTTONUP = Win32.WM_RBUTTONUP
		}

		#endregion

		#region Structures

		[StructLayout(LayoutKind.Sequential)]
		public struct POINT
		{
			public int x;
			public int y;

			public POINT(int x, int y)
			{
				this.x = x;
				this.y = y;
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;

			public int Width { get { return Right - Left; } }
			public int Height { get { return Bottom - Top; } }

			public System.Drawing.Rectangle ToRectangle() { return System.Drawing.Rectangle.FromLTRB(Left, Top, Right, Bottom); }
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct MOUSEHOOKSTRUCT
		{
			public POINT pt;
			public IntPtr hwnd;
			public uint wHitTestCode;
			public IntPtr dwExtraInfo;
		}

		public delegate bool EnumThreadWindowsProc(IntPtr hWnd, IntPtr lParam);

		#endregion

		#region user32

		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll", EntryPoint = "SetFocus")]
		private static extern IntPtr NativeSetFocus(IntPtr hWnd);

		/// <summary>
		/// Gives a window the keyboard focus. Under Mono a control inside one of WinForms' own windows takes it
		/// through WinForms (as PostMessage goes through its queue); top-level windows, the host's among them,
		/// through user32.
		/// </summary>
		public static IntPtr SetFocus(IntPtr hWnd)
		{
			System.Windows.Forms.Control control = monoPostMessage != null ? System.Windows.Forms.Control.FromHandle(hWnd) : null;
			if (control == null || control.Parent == null)
				return NativeSetFocus(hWnd);
			control.Focus();
			return IntPtr.Zero;
		}

		[DllImport("user32.dll")]
		public static extern short GetKeyState(int nVirtKey);

		[DllImport("user32.dll")]
		public static extern int GetWindowRect(IntPtr hWnd, out RECT lpRect);

		[DllImport("user32.dll")]
		public static extern bool LockWindowUpdate(IntPtr hWndLock);

		[DllImport("user32.dll", EntryPoint = "PostMessageW")]
		private static extern bool NativePostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Puts a message in the queue of a window's thread; the window procedure gets it later.
		/// Under Mono the windows are Mono's own, so the message goes through Mono's WinForms
		/// message queue (the same queue its window procedures read); elsewhere through user32.
		/// </summary>
		public static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			if (monoPostMessage != null)
			{
				try
				{
					return (bool)monoPostMessage.Invoke(null, new object[] { hWnd, Enum.ToObject(monoMsgType, msg), wParam, lParam });
				}
				catch (Exception)
				{
					return false;
				}
			}
			return NativePostMessage(hWnd, msg, wParam, lParam);
		}

		public static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
		{
			return PostMessage(hWnd, unchecked((int)msg), wParam, lParam);
		}

		[DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "FindWindowW")]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetClassNameW")]
		public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

		[DllImport("user32.dll")]
		public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

		[DllImport("user32.dll")]
		public static extern int IsWindowVisible(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern bool EnumThreadWindows(uint dwThreadId, EnumThreadWindowsProc lpfn, IntPtr lParam);

		#endregion

		#region kernel32

		[DllImport("kernel32.dll")]
		public static extern uint GetCurrentThreadId();

		[DllImport("kernel32.dll")]
		public static extern uint GetCurrentProcessId();

		[DllImport("kernel32.dll")]
		public static extern IntPtr GlobalLock(IntPtr hMem);

		[DllImport("kernel32.dll")]
		public static extern bool GlobalUnlock(IntPtr hMem);

		[DllImport("kernel32.dll")]
		public static extern IntPtr GlobalFree(IntPtr hMem);

		#endregion

		#region winspool

		[DllImport("winspool.drv", CharSet = CharSet.Unicode, EntryPoint = "DocumentPropertiesW")]
		public static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter, string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, uint fMode);

		#endregion
	}
}
