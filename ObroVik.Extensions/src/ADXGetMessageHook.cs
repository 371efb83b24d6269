/*
 * Tracks IME composition on the parent host hook from messages retrieved from the thread's queue.
 * Messages arrive either through a WH_GETMESSAGE hook installed on the current thread or, after
 * SubscribeToUnmanaged, through CallHook invoked by an unmanaged module. Both paths fill one
 * reused MSG object and pass it to DefaultHandler. Starting composition sets the flag, and ending
 * it clears the flag, as does the private end-composition message posted by the
 * call-window-procedure hook with wParam 192.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

using ObroVik.Extensions;

namespace ObroVik.Extensions
{
	#region ADXGetMessageHook Class

	internal class ADXGetMessageHook
	{
		public delegate bool HookHandler(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam, int time, int x, int y);

		internal ADXCustomHostHook Parent
		{
			get { return fParent; }
		}

		internal readonly WindowsAPI.HookType HookType = WindowsAPI.HookType.WH_GETMESSAGE;
		/// <summary>
		/// Keeping the delegate in a field keeps it referenced while the native hook uses it, so
		/// the garbage collector cannot reclaim it.
		/// </summary>
		protected WindowsAPI.HookProc CallbackDelegate = null;
		protected IntPtr HookHandle = IntPtr.Zero;
		private WindowsAPI.MSGClass msg = new WindowsAPI.MSGClass();
		protected ADXCustomHostHook fParent = null;

		public IntPtr SetHook()
		{
			// prepare the callback function
			this.CallbackDelegate = new WindowsAPI.HookProc(this.CallbackFunction);

			// install the hook

			this.HookHandle = WindowsAPI.SetWindowsHookEx(HookType,
				this.CallbackDelegate, IntPtr.Zero, unchecked((int)(WindowsAPI.GetCurrentThreadId())));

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
		/// Rebuilds the MSG from the separate arguments supplied by the unmanaged module, handles
		/// it like a hooked message and always returns false.
		/// </summary>
		internal bool CallHook(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam, int time, int x, int y)
		{
			msg.hwnd = hwnd;
			msg.message = (uint)message;
			msg.wParam = wParam;
			msg.lParam = lParam;
			msg.time = (uint)time;
			msg.pt = new WindowsAPI.POINT();
			msg.pt.X = x;
			msg.pt.Y = y;
			this.DefaultHandler(ref this.msg);
			return false;
		}

		#region Protected methods

		protected virtual void DefaultHandler(ref WindowsAPI.MSGClass message)
		{
			switch (message.message)
			{
				case (int)WindowsMessagesConstants.WM_IME_STARTCOMPOSITION:
					fParent.IsIMEComposition = true;
					break;
				case (int)WindowsMessagesConstants.WM_IME_ENDCOMPOSITION:
					fParent.IsIMEComposition = false;
					break;
				// The private end-composition message ends composition only when wParam is 192,
				// the marker posted by ADXMessageHook.
				case ADXMessageHook.msgEndComposition:
					if (message.wParam.ToInt64() == 192L) 
						fParent.IsIMEComposition = false;
					break;
			}
		}

		/// <summary>
		/// Only HC_ACTION calls are read into the message object, but every call is passed on with
		/// CallNextHookEx so later hooks in the chain still run.
		/// </summary>
		protected virtual int CallbackFunction(int code, IntPtr wParam, IntPtr lParam)
		{
			// if OK
			if (code == (int)WindowsAPI.HookCode.HC_ACTION)
			{
				Marshal.PtrToStructure(lParam, this.msg);
				this.DefaultHandler(ref this.msg);
			}

			return WindowsAPI.CallNextHookEx(HookHandle, code, wParam, lParam);
		}

		/// <summary>
		/// Calls the module base type's non-public SubscribeToUnmanagedHook with this hook type, a
		/// CallHook delegate and the message ids; a null module, an empty list or a missing method
		/// means no registration.
		/// </summary>
		public void SubscribeToUnmanaged(Object module)
		{
			List<int> messages = GetSubscribeMessages();
			if (module != null && messages != null && messages.Count > 0)
			{
				MethodInfo SubscribeMethod = module.GetType().BaseType.GetMethod("SubscribeToUnmanagedHook", BindingFlags.Instance | BindingFlags.NonPublic);
				if (SubscribeMethod != null)
					SubscribeMethod.Invoke(module, new object[] { this.HookType, new ADXGetMessageHook.HookHandler(CallHook), messages.ToArray() });
			}
		}

		protected virtual List<int> GetSubscribeMessages()
		{
			return new List<int>(new int[] {
				(int)WindowsMessagesConstants.WM_IME_STARTCOMPOSITION,
				(int)WindowsMessagesConstants.WM_IME_ENDCOMPOSITION,
				ADXMessageHook.msgEndComposition,
			});
		}

		#endregion
	}
	#endregion
}
