/*
 * WH_CALLWNDPROCRET hook that sees each message after its window procedure has returned, together
 * with the result. It can be installed on the current thread or on a given window's thread, or fed
 * through CallHook by an unmanaged module. Both routes fill one reused CWPRETSTRUCT and pass it
 * with the raw wParam to DefaultHandler, which does nothing here. GetSubscribeMessages returns
 * null, so SubscribeToUnmanaged registers nothing unless a subclass overrides it.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections.Generic;

namespace ObroVik.Extensions
{
	#region ADXMessageRetHook Class

	internal class ADXMessageRetHook
	{
		public delegate bool HookHandler(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam, IntPtr lResult);

		internal readonly WindowsAPI.HookType HookType = WindowsAPI.HookType.WH_CALLWNDPROCRET;
		protected WindowsAPI.HookProc CallbackDelegate = null;
		protected IntPtr HookHandle = IntPtr.Zero;
		protected WindowsAPI.WINDOWPOS wpos = new WindowsAPI.WINDOWPOS();
		private WindowsAPI.CWPRETSTRUCT msg = new WindowsAPI.CWPRETSTRUCT();

		/// <summary>
		/// A positive window handle hooks the thread that owns that window, through
		/// GetWindowThreadProcessId's return value; otherwise the current thread is hooked.
		/// </summary>
		public IntPtr SetHook(long handleWindowOfThread = 0L)
		{
			uint ThreadId;
			uint threadId = (handleWindowOfThread > 0L) ? WindowsAPI.GetWindowThreadProcessId(new IntPtr(handleWindowOfThread), out ThreadId) : WindowsAPI.GetCurrentThreadId();

			// prepare the callback function
			this.CallbackDelegate = new WindowsAPI.HookProc(this.CallbackFunction);

			// install the hook
			

			this.HookHandle = WindowsAPI.SetWindowsHookEx(HookType,
				this.CallbackDelegate, IntPtr.Zero,  unchecked((int)(threadId)));

			return this.HookHandle;
		}

		public void UnsetHook()
		{
			// uninstall hook, if intalled
			if (this.HookHandle != IntPtr.Zero)
				WindowsAPI.UnhookWindowsHookEx(this.HookHandle);
		}

		public void Dispose()
		{
			this.UnsetHook();
		}

		/// <summary>
		/// Copies the arguments, including the window procedure result, into the shared structure,
		/// then handles them as a hooked message; the result is always false.
		/// </summary>
		internal bool CallHook(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam, IntPtr lResult)
		{
			msg.hWnd = hwnd;
			msg.message = message;
			msg.wParam = wParam;
			msg.lParam = lParam;
			msg.result = lResult;
			this.DefaultHandler(wParam, ref this.msg);

			return false;
		}

		#region Protected methods

		protected virtual void DefaultHandler(IntPtr wParam, ref WindowsAPI.CWPRETSTRUCT msg)
		{
		}

		/// <summary>
		/// For this hook type a nonzero wParam marks a message sent by the current thread; it is
		/// passed to DefaultHandler unchanged, and every call is forwarded to the next hook.
		/// </summary>
		protected virtual int CallbackFunction(int code, IntPtr wParam, IntPtr lParam)
		{
			// if OK
			if (code == (int)WindowsAPI.HookCode.HC_ACTION)
			{
				Marshal.PtrToStructure(lParam, this.msg);
				this.DefaultHandler(wParam, ref this.msg);
			}

			return WindowsAPI.CallNextHookEx(HookHandle, code, wParam, lParam);
		}

		public void SubscribeToUnmanaged(Object module)
		{
			List<int> messages = GetSubscribeMessages();
			if (module != null && messages != null && messages.Count > 0)
			{
				MethodInfo SubscribeMethod = module.GetType().BaseType.GetMethod("SubscribeToUnmanagedHook", BindingFlags.Instance | BindingFlags.NonPublic);
				if (SubscribeMethod != null)
					SubscribeMethod.Invoke(module, new object[] { this.HookType, new ADXMessageRetHook.HookHandler(CallHook), messages.ToArray() });
			}
		}

		protected virtual List<int> GetSubscribeMessages()
		{
			return null;
		}

		#endregion
	}
	#endregion
}
