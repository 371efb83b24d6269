/*
 * WH_MOUSE hook installed during construction, on the current thread or on the thread owning a
 * given window; it passes every event straight to the next hook and registers nothing with an
 * unmanaged module.
 */
using System;

namespace ObroVik.Extensions
{
	#region ADXMouseHook Class

	internal class ADXMouseHook
	{
		internal static readonly WindowsAPI.HookType HookType = WindowsAPI.HookType.WH_MOUSE;
		protected WindowsAPI.HookProc CallbackDelegate = null;
		protected IntPtr HookHandle = IntPtr.Zero;
		protected WindowsAPI.MOUSEHOOKSTRUCT msg = new WindowsAPI.MOUSEHOOKSTRUCT();

		public ADXMouseHook()
		{
			CallbackDelegate = new WindowsAPI.HookProc(this.CallbackFunction);
			HookHandle = WindowsAPI.SetWindowsHookEx(HookType,
				CallbackDelegate, IntPtr.Zero, unchecked((int)(WindowsAPI.GetCurrentThreadId())));
		}

		/// <summary>
		/// The value given to SetWindowsHookEx is GetWindowThreadProcessId's return value, the id
		/// of the thread that owns the window.
		/// </summary>
		public ADXMouseHook(IntPtr HandleWindowOfThread)
		{
			uint ThreadId;
			int processId = (int)WindowsAPI.GetWindowThreadProcessId(HandleWindowOfThread, out ThreadId);
			CallbackDelegate = new WindowsAPI.HookProc(this.CallbackFunction);
			HookHandle = WindowsAPI.SetWindowsHookEx(HookType, CallbackDelegate, IntPtr.Zero, processId);
		}

		/// <summary>
		/// Unhooks only when installation returned a nonzero handle.
		/// </summary>
		public void Dispose()
		{
			if (HookHandle != IntPtr.Zero)
				WindowsAPI.UnhookWindowsHookEx(HookHandle);
		}

		protected virtual int CallbackFunction(int code, IntPtr wParam, IntPtr lParam)
		{
			return WindowsAPI.CallNextHookEx(HookHandle, code, wParam, lParam);
		}

		public virtual void SubscribeToUnmanaged(Object module)
		{
		}
	}
	#endregion
}
