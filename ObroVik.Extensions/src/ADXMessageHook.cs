/*
 * WH_CALLWNDPROC hook that sees messages as they are sent to window procedures, on the current
 * thread, on the thread owning a given window, or through CallHook from an unmanaged module.
 * Composition start sets the parent's IME flag at once. Composition end is not applied here;
 * instead msgEndComposition with wParam 192 is posted to the same window, so the get-message hook
 * clears the flag when that message is taken from the queue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ObroVik.Extensions
{
	#region ADXMessageHook Class

	internal class ADXMessageHook
	{
		public delegate bool HookHandler(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Shared with ADXGetMessageHook, which subscribes to this id and clears composition only
		/// when it carries wParam 192.
		/// </summary>
		internal const int msgEndComposition = 1073;

		internal ADXCustomHostHook Parent
		{
			get { return fParent; }
		}

		internal readonly WindowsAPI.HookType HookType = WindowsAPI.HookType.WH_CALLWNDPROC;

		protected WindowsAPI.HookProc CallbackDelegate = null;
		protected IntPtr HookHandle = IntPtr.Zero;
		private WindowsAPI.CWPSTRUCT msg = new WindowsAPI.CWPSTRUCT();
		protected ADXCustomHostHook fParent = null;

		/// <summary>
		/// A positive window handle hooks the thread that owns that window, using the thread id
		/// returned by GetWindowThreadProcessId; zero or a negative value hooks the current thread.
		/// </summary>
		public IntPtr SetHook(long handleWindowOfThread = 0L)
		{
			uint ThreadId;
			uint threadId = (handleWindowOfThread > 0L) ? WindowsAPI.GetWindowThreadProcessId(new IntPtr(handleWindowOfThread), out ThreadId) : WindowsAPI.GetCurrentThreadId();

			// prepare the callback function
			this.CallbackDelegate = new WindowsAPI.HookProc(this.CallbackFunction);

			// install the hook

			this.HookHandle = WindowsAPI.SetWindowsHookEx(HookType,
				this.CallbackDelegate, IntPtr.Zero, unchecked((int)(threadId)));

			return this.HookHandle;
		}

		public void UnsetHook()
		{
			// uninstall hook, if intalled
			if (this.HookHandle != IntPtr.Zero)
				WindowsAPI.UnhookWindowsHookEx(this.HookHandle);
		}

		public virtual void Dispose()
		{
			this.UnsetHook();
		}

		/// <summary>
		/// A nonzero wParam is passed as the current-thread flag, matching the WH_CALLWNDPROC rule
		/// that a nonzero wParam marks a message sent by the current thread; the result is always
		/// false.
		/// </summary>
		internal bool CallHook(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam)
		{
			msg.hWnd = hwnd;
			msg.message = message;
			msg.wParam = wParam;
			msg.lParam = lParam;
			this.DefaultHandler(wParam != IntPtr.Zero, ref this.msg);
			return false;
		}

		#region Protected methods

		protected virtual void DefaultHandler(bool currentThread, ref WindowsAPI.CWPSTRUCT msg)
		{
			switch (msg.message)
			{
				case (int)WindowsMessagesConstants.WM_IME_STARTCOMPOSITION:
					fParent.IsIMEComposition = true;
					break;
				case (int)WindowsMessagesConstants.WM_IME_ENDCOMPOSITION:
					// Posting rather than handling defers the end of composition until the window
					// retrieves the message from its queue.
					WindowsAPI.PostMessage(msg.hWnd, (uint)msgEndComposition, new IntPtr(192), IntPtr.Zero);
					break;
			}
		}

		/// <summary>
		/// Only HC_ACTION calls are copied into the reused CWPSTRUCT, but every call is forwarded
		/// with CallNextHookEx.
		/// </summary>
		protected virtual int CallbackFunction(int code, IntPtr wParam, IntPtr lParam)
		{
			// if OK
			if (code == (int)WindowsAPI.HookCode.HC_ACTION)
			{
				Marshal.PtrToStructure(lParam, this.msg);
				this.DefaultHandler(wParam != IntPtr.Zero, ref this.msg);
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
					SubscribeMethod.Invoke(module, new object[] { this.HookType, new ADXMessageHook.HookHandler(CallHook), messages.ToArray() });
			}
		}

		protected virtual List<int> GetSubscribeMessages()
		{
			return new List<int>(new int[] {
				(int)WindowsMessagesConstants.WM_IME_STARTCOMPOSITION,
				(int)WindowsMessagesConstants.WM_IME_ENDCOMPOSITION
			});
		}

		#endregion
	}
	#endregion
}
