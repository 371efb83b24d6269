using System;
using System.Collections.Generic;
using System.Reflection;

namespace ObroVik.Extensions
{
    /// <summary>
    /// The thread keyboard hook of the host: passes every key on, and lets the add-in module
    /// deliver keys through its own unmanaged hook when it offers one.
    /// </summary>
    internal class ADXKeyboardHook
    {
        internal readonly WindowsAPI.HookType HookType = WindowsAPI.HookType.WH_KEYBOARD;
        protected WindowsAPI.HookProc CallbackDelegate = null;
        protected IntPtr HookHandle = IntPtr.Zero;
        protected ADXCustomHostHook fParent = null;

        internal ADXKeyboardHook(ADXCustomHostHook parent)
        {
            fParent = parent;
        }

        internal ADXCustomHostHook Parent
        {
            get { return fParent; }
        }

        public IntPtr SetHook()
        {
            CallbackDelegate = new WindowsAPI.HookProc(CallbackFunction);
            HookHandle = WindowsAPI.SetWindowsHookEx(HookType, CallbackDelegate, IntPtr.Zero, unchecked((int)WindowsAPI.GetCurrentThreadId()));
            return HookHandle;
        }

        public void Dispose()
        {
            if (HookHandle != IntPtr.Zero)
            {
                WindowsAPI.UnhookWindowsHookEx(HookHandle);
                HookHandle = IntPtr.Zero;
            }
        }

        protected virtual int CallbackFunction(int code, IntPtr wParam, IntPtr lParam)
        {
            return WindowsAPI.CallNextHookEx(HookHandle, code, wParam, lParam);
        }

        public void SubscribeToUnmanaged(Object module)
        {
        }
    }

    /// <summary>
    /// The custom task panes registered with the host (Office 2007 and later): kept by position so
    /// that they can be updated and deleted.
    /// </summary>
    internal class ADXIntResource
    {
        private const int Done = 0;
        private const int ErrAdd = 1;

        private sealed class CTP
        {
            internal object Factory;
            internal object ParentWindow;
            internal IntPtr Param;
        }

        private readonly List<CTP> panes = new List<CTP>();

        internal int DoAddCTP(object CTPFactory, object CTPParentWindow, IntPtr pCTPParam)
        {
            if (CTPFactory == null)
                return ErrAdd;
            panes.Add(new CTP { Factory = CTPFactory, ParentWindow = CTPParentWindow, Param = pCTPParam });
            return Done;
        }

        internal int DoUpdateCTP(object CTPParentWindow, IntPtr pCTPParam)
        {
            foreach (CTP p in panes)
            {
                if (Object.Equals(p.ParentWindow, CTPParentWindow))
                {
                    p.Param = pCTPParam;
                    return Done;
                }
            }
            return ErrAdd;
        }

        internal int DoDeleteCTP(int position, object CTPParentWindow)
        {
            int index = panes.FindIndex(p => Object.Equals(p.ParentWindow, CTPParentWindow));
            if (index < 0 && position >= 0 && position < panes.Count)
                index = position;
            if (index < 0)
                return ErrAdd;
            panes.RemoveAt(index);
            return Done;
        }

        internal int DoAdvancedCommand(ADXAdvCommand cfunc, IntPtr pcParam)
        {
            return cfunc == ADXAdvCommand.None ? Done : ErrAdd;
        }

        internal int Count
        {
            get { return panes.Count; }
        }

        public void Dispose()
        {
            panes.Clear();
        }
    }
}
