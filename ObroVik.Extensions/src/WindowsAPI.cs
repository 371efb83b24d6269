using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    /// <summary>
    /// Windows API declarations used by the panes, the hooks and the host windows, with a few
    /// helpers on top. Handles that belong to WinForms controls of this process are answered from
    /// the control itself, so the same calls work where the handle is not a native window.
    /// </summary>
    internal static class WindowsAPI
    {
        internal delegate int HookProc(int code, IntPtr wParam, IntPtr lParam);
        internal delegate int EnumWindowsProc(IntPtr hwnd, int lParam);

        internal enum HookType
        {
            WH_KEYBOARD = 2,
            WH_GETMESSAGE = 3,
            WH_CALLWNDPROC = 4,
            WH_MOUSE = 7,
            WH_CALLWNDPROCRET = 12
        }

        internal enum HookCode
        {
            HC_ACTION = 0
        }

        internal enum GW
        {
            HWNDFIRST = 0,
            HWNDLAST = 1,
            HWNDNEXT = 2,
            HWNDPREV = 3,
            OWNER = 4,
            CHILD = 5
        }

        internal enum GWL
        {
            WNDPROC = -4,
            HINSTANCE = -6,
            HWNDPARENT = -8,
            STYLE = -16,
            EXSTYLE = -20,
            USERDATA = -21,
            ID = -12
        }

        internal enum MessagesEnum
        {
            WM_WINDOWPOSCHANGING = 0x0046,
            WM_WINDOWPOSCHANGED = 0x0047
        }

        [Flags]
        internal enum SetWindowPosFlags
        {
            SWP_NOSIZE = 0x0001,
            SWP_NOMOVE = 0x0002,
            SWP_NOZORDER = 0x0004,
            SWP_NOREDRAW = 0x0008,
            SWP_NOACTIVATE = 0x0010,
            SWP_FRAMECHANGED = 0x0020,
            SWP_SHOWWINDOW = 0x0040,
            SWP_HIDEWINDOW = 0x0080
        }

        [Flags]
        internal enum SWPOption : uint
        {
            SWP_NOSIZE = 0x0001,
            SWP_NOMOVE = 0x0002,
            SWP_NOZORDER = 0x0004,
            SWP_NOREDRAW = 0x0008,
            SWP_NOACTIVATE = 0x0010,
            SWP_FRAMECHANGED = 0x0020,
            SWP_SHOWWINDOW = 0x0040,
            SWP_HIDEWINDOW = 0x0080
        }

        internal enum ScrollType
        {
            none = 0,
            vertical = 1,
            horizontal = 2
        }

        internal static class NativeMethods
        {
            internal const int SWP_SHOWWINDOW = 0x0040;
            internal const int SWP_HIDEWINDOW = 0x0080;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public RECT(int left, int top, int right, int bottom)
            {
                Left = left; Top = top; Right = right; Bottom = bottom;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public int flags;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WINDOWINFO
        {
            public uint cbSize;
            public RECT rcWindow;
            public RECT rcClient;
            public uint dwStyle;
            public uint dwExStyle;
            public uint dwWindowStatus;
            public uint cxWindowBorders;
            public uint cyWindowBorders;
            public ushort atomWindowType;
            public ushort wCreatorVersion;
        }

        /// <summary>The data of a WH_CALLWNDPROC hook (a class, so PtrToStructure can fill it).</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class CWPSTRUCT
        {
            public IntPtr lParam;
            public IntPtr wParam;
            public int message;
            public IntPtr hWnd;
        }

        /// <summary>The data of a WH_CALLWNDPROCRET hook.</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class CWPRETSTRUCT
        {
            public IntPtr result;
            public IntPtr lParam;
            public IntPtr wParam;
            public int message;
            public IntPtr hWnd;
        }

        /// <summary>The data of a WH_MOUSE hook.</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class MOUSEHOOKSTRUCT
        {
            public POINT pt;
            public IntPtr hwnd;
            public uint wHitTestCode;
            public IntPtr dwExtraInfo;
        }

        /// <summary>The MSG of a WH_GETMESSAGE hook.</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class MSGClass
        {
            public IntPtr hwnd;
            public uint message;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public POINT pt;
        }

        #region user32 / kernel32

        [DllImport("user32.dll", EntryPoint = "SetWindowsHookExW")]
        internal static extern IntPtr SetWindowsHookEx(HookType code, HookProc func, IntPtr hInstance, int threadID);

        [DllImport("user32.dll", EntryPoint = "UnhookWindowsHookEx")]
        internal static extern int UnhookWindowsHookEx(IntPtr hhook);

        [DllImport("user32.dll", EntryPoint = "CallNextHookEx")]
        internal static extern int CallNextHookEx(IntPtr hhook, int code, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
        internal static extern uint GetCurrentThreadId();

        [DllImport("kernel32.dll", EntryPoint = "GetCurrentProcessId")]
        internal static extern uint GetCurrentProcessId();

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        internal static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        internal static extern bool APILockWindowUpdate(IntPtr hWndLock);

        [DllImport("user32.dll", EntryPoint = "SendMessageW")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "PostMessageW")]
        private static extern bool NativePostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        private static extern IntPtr NativeGetActiveWindow();

        [DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
        private static extern bool NativeIsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "IsWindow")]
        private static extern bool NativeIsWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern bool NativeGetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll", EntryPoint = "GetParent")]
        private static extern IntPtr NativeGetParent(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "GetWindow")]
        private static extern IntPtr NativeGetWindow(IntPtr hWnd, int uCmd);

        [DllImport("user32.dll", EntryPoint = "EnumChildWindows")]
        private static extern bool NativeEnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, int lParam);

        [DllImport("user32.dll", EntryPoint = "GetClassNameW", CharSet = CharSet.Unicode)]
        private static extern int NativeGetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", EntryPoint = "GetWindowTextW", CharSet = CharSet.Unicode)]
        private static extern int NativeGetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongW")]
        private static extern IntPtr GetWindowLongW(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongA")]
        private static extern IntPtr GetWindowLongA(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "IsWindowUnicode")]
        private static extern bool IsWindowUnicode(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "CallWindowProcW")]
        private static extern IntPtr NativeCallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "GetWindowInfo")]
        private static extern bool NativeGetWindowInfo(IntPtr hwnd, out WINDOWINFO pwi);

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool NativeSetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll", EntryPoint = "SetParent")]
        internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll", EntryPoint = "FindWindowExW", CharSet = CharSet.Unicode)]
        internal static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll", EntryPoint = "GetDpiForWindow")]
        private static extern uint NativeGetDpiForWindow(IntPtr hwnd);

        [DllImport("user32.dll", EntryPoint = "SetThreadDpiAwarenessContext")]
        internal static extern IntPtr SetThreadDpiAwarenessContext(IntPtr dpiContext);

        [DllImport("user32.dll", EntryPoint = "GetWindowDpiAwarenessContext")]
        internal static extern IntPtr GetWindowDpiAwarenessContext(IntPtr hwnd);

        #endregion

        #region helpers

        internal static IntPtr GetActiveWindow()
        {
            Form active = Form.ActiveForm;
            if (active != null && !active.IsDisposed)
                return active.Handle;
            return NativeGetActiveWindow();
        }

        internal static bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, int lParam)
        {
            Control c = ManagedControl(hWndParent);
            if (c != null)
            {
                foreach (Control child in AllChildren(c))
                    if (lpEnumFunc(child.Handle, lParam) == 0)
                        return true;
                return true;
            }
            return NativeEnumChildWindows(hWndParent, lpEnumFunc, lParam);
        }

        private static IEnumerable<Control> AllChildren(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllChildren(child))
                    yield return grandChild;
            }
        }

        internal static IntPtr CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam)
        {
            if (lpPrevWndFunc == IntPtr.Zero)
                return SendMessage(hWnd, Msg, wParam, lParam);
            return NativeCallWindowProc(lpPrevWndFunc, hWnd, Msg, wParam, lParam);
        }

        internal static bool GetCursorPos(out POINT point)
        {
            Point p = Control.MousePosition;
            point = new POINT();
            point.X = p.X;
            point.Y = p.Y;
            return true;
        }

        internal static bool GetWindowInfo(IntPtr hwnd, out WINDOWINFO info)
        {
            Control c = ManagedControl(hwnd);
            WINDOWINFO wi = new WINDOWINFO();
            wi.cbSize = (uint)Marshal.SizeOf(typeof(WINDOWINFO));
            if (c != null && !c.IsDisposed)
            {
                Rectangle r = c.Parent != null ? c.Parent.RectangleToScreen(c.Bounds) : c.Bounds;
                Rectangle client = c.RectangleToScreen(c.ClientRectangle);
                wi.rcWindow = new RECT(r.Left, r.Top, r.Right, r.Bottom);
                wi.rcClient = new RECT(client.Left, client.Top, client.Right, client.Bottom);
                info = wi;
                return true;
            }
            bool ok = NativeGetWindowInfo(hwnd, out wi);
            info = wi;
            return ok;
        }

        internal static Control ManagedControl(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero)
                return null;
            try { return Control.FromHandle(hWnd); }
            catch { return null; }
        }

        internal static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            Control c = ManagedControl(hWnd);
            if (c != null && !c.IsDisposed)
            {
                Message m = Message.Create(hWnd, msg, wParam, lParam);
                ManagedWindows.Dispatch(c, ref m);
                return m.Result;
            }
            return NativeSendMessage(hWnd, msg, wParam, lParam);
        }

        internal static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            Control c = ManagedControl(hWnd);
            if (c != null && !c.IsDisposed)
            {
                try
                {
                    c.BeginInvoke((MethodInvoker)delegate
                    {
                        if (!c.IsDisposed)
                        {
                            Message m = Message.Create(hWnd, (int)msg, wParam, lParam);
                            ManagedWindows.Dispatch(c, ref m);
                        }
                    });
                    return true;
                }
                catch (InvalidOperationException) { }
            }
            return NativePostMessage(hWnd, msg, wParam, lParam);
        }

        internal static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return PostMessage(hWnd, (uint)msg, wParam, lParam);
        }

        internal static bool IsWindowVisible(IntPtr hWnd)
        {
            Control c = ManagedControl(hWnd);
            if (c != null)
                return !c.IsDisposed && c.Visible;
            return NativeIsWindowVisible(hWnd);
        }

        internal static bool IsWindow(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero)
                return false;
            Control c = ManagedControl(hWnd);
            if (c != null)
                return !c.IsDisposed;
            return NativeIsWindow(hWnd);
        }

        internal static bool GetWindowRect(IntPtr hWnd, out RECT rect)
        {
            Control c = ManagedControl(hWnd);
            if (c != null && !c.IsDisposed)
            {
                Rectangle r = c.Parent != null ? c.Parent.RectangleToScreen(c.Bounds) : c.Bounds;
                rect = new RECT(r.Left, r.Top, r.Right, r.Bottom);
                return true;
            }
            return NativeGetWindowRect(hWnd, out rect);
        }

        internal static Rectangle GetWindowRect(IntPtr hWnd)
        {
            RECT r;
            GetWindowRect(hWnd, out r);
            return GetNetRect(r);
        }

        internal static IntPtr GetParent(IntPtr hWnd)
        {
            Control c = ManagedControl(hWnd);
            if (c != null)
                return c.Parent != null ? c.Parent.Handle : IntPtr.Zero;
            return NativeGetParent(hWnd);
        }

        internal static IntPtr GetWindow(IntPtr hWnd, int uCmd)
        {
            Control c = ManagedControl(hWnd);
            if (c != null)
            {
                if (uCmd == (int)GW.CHILD)
                    return c.Controls.Count > 0 ? c.Controls[0].Handle : IntPtr.Zero;
                if (uCmd == (int)GW.HWNDNEXT && c.Parent != null)
                {
                    int i = c.Parent.Controls.IndexOf(c);
                    return (i >= 0 && i + 1 < c.Parent.Controls.Count) ? c.Parent.Controls[i + 1].Handle : IntPtr.Zero;
                }
                return IntPtr.Zero;
            }
            return NativeGetWindow(hWnd, uCmd);
        }

        /// <summary>The class a window was registered with; a WinForms control unknown to the API gives its type name.</summary>
        internal static string GetClassName(IntPtr hWnd)
        {
            StringBuilder sb = new StringBuilder(256);
            int n = NativeGetClassName(hWnd, sb, sb.Capacity);
            if (n > 0)
                return sb.ToString(0, n);
            Control c = ManagedControl(hWnd);
            return c != null ? c.GetType().Name : String.Empty;
        }

        internal static string GetWindowText(IntPtr hWnd)
        {
            Control c = ManagedControl(hWnd);
            if (c != null)
                return c.Text;
            StringBuilder sb = new StringBuilder(512);
            int n = NativeGetWindowText(hWnd, sb, sb.Capacity);
            return n > 0 ? sb.ToString(0, n) : String.Empty;
        }

        internal static IntPtr GetWindowLongCheckUnicode(IntPtr hWnd, int nIndex)
        {
            return IsWindowUnicode(hWnd) ? GetWindowLongW(hWnd, nIndex) : GetWindowLongA(hWnd, nIndex);
        }

        internal static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags)
        {
            Control c = ManagedControl(hWnd);
            if (c != null && !c.IsDisposed)
            {
                if ((flags & (uint)SWPOption.SWP_NOMOVE) == 0)
                    c.Location = new Point(x, y);
                if ((flags & (uint)SWPOption.SWP_NOSIZE) == 0)
                    c.Size = new Size(cx, cy);
                if ((flags & (uint)SWPOption.SWP_SHOWWINDOW) != 0)
                    c.Visible = true;
                if ((flags & (uint)SWPOption.SWP_HIDEWINDOW) != 0)
                    c.Visible = false;
                return true;
            }
            return NativeSetWindowPos(hWnd, hWndInsertAfter, x, y, cx, cy, flags);
        }

        /// <summary>SetWindowPos that leaves the window's style as it was.</summary>
        internal static bool SetWindowPosAndRestoreStyle(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags)
        {
            return SetWindowPos(hWnd, hWndInsertAfter, x, y, cx, cy, flags);
        }

        /// <summary>A window handle belongs to this process.</summary>
        internal static bool HandleFromCurrentProcess(IntPtr hWnd)
        {
            if (ManagedControl(hWnd) != null)
                return true;
            uint processId;
            GetWindowThreadProcessId(hWnd, out processId);
            return processId != 0 && processId == GetCurrentProcessId();
        }

        internal static ScrollType GetScrollType(IntPtr hWnd)
        {
            Rectangle r = GetWindowRect(hWnd);
            if (r.Width == 0 && r.Height == 0)
                return ScrollType.none;
            return r.Height >= r.Width ? ScrollType.vertical : ScrollType.horizontal;
        }

        internal static Rectangle GetNetRect(RECT r)
        {
            return Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom);
        }

        internal static void OffsetRect(ref RECT r, int dx, int dy)
        {
            r.Left += dx; r.Right += dx;
            r.Top += dy; r.Bottom += dy;
        }

        internal static void WindowPosToRect(WINDOWPOS pos, ref RECT r)
        {
            r.Left = pos.x;
            r.Top = pos.y;
            r.Right = pos.x + pos.cx;
            r.Bottom = pos.y + pos.cy;
        }

        internal static uint GetDpiForWindow(IntPtr hWnd)
        {
            Control c = ManagedControl(hWnd);
            if (c != null)
            {
                try { using (Graphics g = c.CreateGraphics()) return (uint)g.DpiX; }
                catch { return 96; }
            }
            uint dpi = NativeGetDpiForWindow(hWnd);
            return dpi == 0 ? 96u : dpi;
        }

        #endregion

        /// <summary>Collects the top-level (or child) windows of a class and caption.</summary>
        internal class FindWindowUtil
        {
            private readonly List<IntPtr> handles = new List<IntPtr>();

            internal FindWindowUtil(IntPtr parent, int maxCount, string className, string caption)
            {
                // Managed windows first: WinForms forms of this process whose class name matches.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.IsDisposed) continue;
                    string cls = GetClassName(f.Handle);
                    if ((String.IsNullOrEmpty(className) || cls == className || f.Name == className || f.Tag as string == className)
                        && (String.IsNullOrEmpty(caption) || f.Text == caption))
                        handles.Add(f.Handle);
                }
                IntPtr child = IntPtr.Zero;
                while (maxCount <= 0 || handles.Count < maxCount)
                {
                    child = FindWindowEx(parent, child, String.IsNullOrEmpty(className) ? null : className, String.IsNullOrEmpty(caption) ? null : caption);
                    if (child == IntPtr.Zero)
                        break;
                    if (!handles.Contains(child))
                        handles.Add(child);
                }
            }

            internal List<IntPtr> Handles
            {
                get { return handles; }
            }
        }
    }

    /// <summary>
    /// Delivers a message to a WinForms control of this process: its registered receivers first
    /// (AdxMessageReceiver), otherwise the control's own window procedure.
    /// </summary>
    internal static class ManagedWindows
    {
        internal static void Dispatch(Control c, ref Message m)
        {
            IMessageTarget target = c as IMessageTarget;
            if (target != null)
            {
                target.ProcessMessage(ref m);
                return;
            }
            System.Reflection.MethodInfo wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            object[] args = new object[] { m };
            wndProc.Invoke(c, args);
            m = (Message)args[0];
        }
    }

    /// <summary>A control that handles messages sent to its handle from managed code.</summary>
    internal interface IMessageTarget
    {
        void ProcessMessage(ref Message m);
    }
}
