using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ObroVik.Extensions
{
    /// <summary>The task-pane hosting log: written to the trace listeners, indented by LogIndent.</summary>
    internal static class Log
    {
        private static int indent = 0;
        private static readonly object sync = new object();

        internal static string AddinName { get; set; }

        /// <summary>Switched on by the add-in's registry settings.</summary>
        internal static bool Forced { get; set; }

        /// <summary>The log is written when switched on.</summary>
        internal static bool Enabled
        {
            get { return Forced; }
        }

        private static void Write(string kind, string text)
        {
            if (!Enabled)
                return;
            lock (sync)
            {
                Trace.WriteLine(String.Format("{0} {1}{2}{3}: {4}", DateTime.Now.ToString("HH:mm:ss.fff"),
                    AddinName != null ? "[" + AddinName + "] " : "", new string(' ', indent * 2), kind, text));
            }
        }

        internal static void AddMessage(string text) { Write("MSG", text); }
        internal static void AddWarning(string text) { Write("WRN", text); }
        internal static void AddSystemInfo(string text) { Write("SYS", text); }
        internal static void AddException(string message, string where) { Write("EXC", where + " " + message); }

        internal static void Indent(string text)
        {
            Write("BEG", text);
            lock (sync) indent++;
        }

        internal static void Unindent(string text)
        {
            lock (sync) if (indent > 0) indent--;
            Write("END", text);
        }
    }

    /// <summary>Indents the log for the lifetime of a using block.</summary>
    internal sealed class LogIndent : IDisposable
    {
        private readonly string text;
        private bool disposed;

        internal LogIndent(string text)
        {
            this.text = text;
            Log.Indent(text);
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                Log.Unindent(text);
            }
        }
    }

    /// <summary>
    /// Routes errors to the current manager's handler (ExceptionManager.Instance); without one,
    /// the error is logged.
    /// </summary>
    internal class ExceptionManager : IDisposable
    {
        internal static ExceptionManager Instance { get; set; }

        internal static void ProcessError(Exception e, object sender, string whereHappened)
        {
            Log.AddException(e != null ? e.Message : String.Empty, whereHappened);
            ExceptionManager instance = Instance;
            if (instance != null)
                instance.DoProcessError(e, sender, whereHappened);
        }

        protected virtual void DoProcessError(Exception e, object sender, string whereHappened)
        {
        }

        public virtual void Dispose()
        {
        }
    }

    /// <summary>Marshalling helpers for the structures passed with window messages.</summary>
    internal static class AdxMarshal
    {
        internal static WindowsAPI.WINDOWPOS PtrToWINDOWPOS(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
                return new WindowsAPI.WINDOWPOS();
            return (WindowsAPI.WINDOWPOS)Marshal.PtrToStructure(ptr, typeof(WindowsAPI.WINDOWPOS));
        }

        /// <summary>Copies a structure to newly allocated unmanaged memory.</summary>
        internal static IntPtr NewPtr(object structure)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structure));
            Marshal.StructureToPtr(structure, ptr, false);
            return ptr;
        }
    }

    /// <summary>Thread DPI awareness for new pane windows.</summary>
    internal static class DPIAwareAPI
    {
        /// <summary>Sets the thread's DPI awareness to that of the host window.</summary>
        internal static IntPtr SetThreadDPIContext(IntPtr hostHandle)
        {
            if (hostHandle == IntPtr.Zero)
                return IntPtr.Zero;
            IntPtr context = WindowsAPI.GetWindowDpiAwarenessContext(hostHandle);
            if (context == IntPtr.Zero)
                return IntPtr.Zero;
            return WindowsAPI.SetThreadDpiAwarenessContext(context);
        }
    }

    /// <summary>Mixed helpers of the pane hosting.</summary>
    internal static class Utils
    {
        private static int appBuild = 0;

        /// <summary>Nothing to adjust at run time; design-time attributes are not used here.</summary>
        internal static void UpdateTypeAttributes(Type type)
        {
        }

        /// <summary>Unmanaged hooks are used when the add-in module offers SubscribeToUnmanagedHook.</summary>
        internal static bool EnableUnmanagedHooks(object addinModule)
        {
            if (addinModule == null)
                return false;
            for (Type t = addinModule.GetType(); t != null; t = t.BaseType)
            {
                if (t.GetMethod("SubscribeToUnmanagedHook", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly) != null)
                    return true;
            }
            return false;
        }

        /// <summary>Reads the build number from the host's Build or Version property.</summary>
        internal static int GetAppBuild(object hostApplication)
        {
            appBuild = 0;
            if (hostApplication == null)
                return 0;
            string text = null;
            foreach (string name in new string[] { "Build", "Version" })
            {
                try
                {
                    object v = hostApplication.GetType().InvokeMember(name, BindingFlags.GetProperty, null, hostApplication, null);
                    if (v != null) { text = v.ToString(); break; }
                }
                catch { }
            }
            if (text != null)
            {
                string[] parts = text.Split('.');
                int build;
                if (parts.Length > 2 && Int32.TryParse(parts[2], out build))
                    appBuild = build;
                else if (parts.Length == 1 && Int32.TryParse(parts[0], out build))
                    appBuild = build;
            }
            return appBuild;
        }

        /// <summary>Office builds from 2406 on (version 16, build 17726+) use the new look.</summary>
        internal static bool IsOffice2406()
        {
            return appBuild >= 17726;
        }

        internal static string GetResourcePath()
        {
            return "ObroVik.Extensions.Resources";
        }

        internal static string GetWindowClassName(IntPtr hwnd)
        {
            return WindowsAPI.GetClassName(hwnd);
        }

        internal static void SetRect(ref Rectangle r, int left, int top, int right, int bottom)
        {
            r = Rectangle.FromLTRB(left, top, right, bottom);
        }

        internal static int ToPixels(int points, int dpi)
        {
            return (int)Math.Round(points * (dpi <= 0 ? 96 : dpi) / 72.0);
        }

        internal static double ToPoints(int pixels, int dpi)
        {
            return pixels * 72.0 / (dpi <= 0 ? 96 : dpi);
        }

        /// <summary>
        /// Finds a child window (at any depth when deep) by caption and class; empty strings match
        /// anything.
        /// </summary>
        internal static IntPtr FindAnyChildWindow(IntPtr parent, string caption, string className, bool deep)
        {
            if (parent == IntPtr.Zero)
                return IntPtr.Zero;
            Control c = WindowsAPI.ManagedControl(parent);
            if (c != null)
            {
                foreach (Control child in c.Controls)
                {
                    if ((String.IsNullOrEmpty(className) || child.Name == className || WindowsAPI.GetClassName(child.Handle) == className)
                        && (String.IsNullOrEmpty(caption) || child.Text == caption))
                        return child.Handle;
                    if (deep)
                    {
                        IntPtr h = FindAnyChildWindow(child.Handle, caption, className, true);
                        if (h != IntPtr.Zero)
                            return h;
                    }
                }
                return IntPtr.Zero;
            }
            IntPtr found = IntPtr.Zero;
            WindowsAPI.EnumWindowsProc proc = delegate (IntPtr hwnd, int lParam)
            {
                if ((String.IsNullOrEmpty(className) || WindowsAPI.GetClassName(hwnd) == className)
                    && (String.IsNullOrEmpty(caption) || WindowsAPI.GetWindowText(hwnd) == caption)
                    && (deep || WindowsAPI.GetParent(hwnd) == parent))
                {
                    found = hwnd;
                    return 0;
                }
                return 1;
            };
            WindowsAPI.EnumChildWindows(parent, proc, 0);
            GC.KeepAlive(proc);
            return found;
        }

        /// <summary>True when hwnd is (inside) a pane form; pForm receives the form's handle.</summary>
        internal static bool IsAdxFormHandle(IntPtr hwnd, ref IntPtr pForm)
        {
            Control c = WindowsAPI.ManagedControl(hwnd);
            while (c != null)
            {
                if (c is ADXForm)
                {
                    pForm = c.Handle;
                    return true;
                }
                c = c.Parent;
            }
            return false;
        }
    }

    /// <summary>The private messages the panes, hooks and receiver windows exchange.</summary>
    public enum SubclassMessages
    {
        msgAdxCommand = 0x8000 + 0x100,
        msgAdxCloseButtonClick,
        msgMayBeWordViewWasChanged,
        msgHostVisibleChanging,
        msgBackStageShow,
        msgExists,
        msgExistsLayout,
        msgGetAppWindowPos,
        msgGetDragLaoyoutParams,
        msgGetFormDefaultSize,
        msgGetRegionParam,
        msgSetRegionParam,
        msgSetDragForm,
        msgSetDragItems
    }

    /// <summary>A handler of a private message: (wParam, lParam) → result.</summary>
    internal delegate IntPtr MessageHandler(IntPtr wParam, IntPtr lParam);

    /// <summary>A message id bound to its handler, as registered with a receiver window.</summary>
    internal sealed class MessageReceiver
    {
        internal readonly int Message;
        internal readonly MessageHandler Handler;

        internal MessageReceiver(int message, MessageHandler handler)
        {
            this.Message = message;
            this.Handler = handler;
        }
    }

    internal static class SubclassMessagesExtensions
    {
        internal static MessageReceiver GetReceiver(this SubclassMessages message, MessageHandler handler)
        {
            return new MessageReceiver((int)message, handler);
        }

        internal static bool PostMessage(this SubclassMessages message, IntPtr hWnd, IntPtr wParam, IntPtr lParam)
        {
            return WindowsAPI.PostMessage(hWnd, (uint)message, wParam, lParam);
        }

        internal static IntPtr SendMessage(this SubclassMessages message, IntPtr hWnd, IntPtr wParam, IntPtr lParam)
        {
            return WindowsAPI.SendMessage(hWnd, (int)message, wParam, lParam);
        }
    }

    /// <summary>What DoShowForm needs to place a pane: the target window, its host and the receiver.</summary>
    internal struct AppWindowProperty
    {
        public IntPtr WindowHandle;
        public IntPtr HostHandle;
        public IntPtr ReceiverHandle;
        public int ItemType;
        public ADXWindowLayout Layout;
    }

    /// <summary>
    /// A hidden top-level window that holds panes while they are not docked to a host window.
    /// </summary>
    internal static class ParkingWindow
    {
        private static Form window;
        private static IntPtr hostHandle = IntPtr.Zero;

        internal static IntPtr HostHandle
        {
            get { return hostHandle; }
        }

        internal static Form Window
        {
            get
            {
                if (window == null || window.IsDisposed)
                {
                    window = new Form();
                    window.ShowInTaskbar = false;
                    window.FormBorderStyle = FormBorderStyle.None;
                    window.StartPosition = FormStartPosition.Manual;
                    window.Location = new Point(-32000, -32000);
                    window.Size = new Size(1, 1);
                    window.Text = "ObdelixParkingWindow";
                }
                return window;
            }
        }

        internal static void Initialize(IntPtr host)
        {
            hostHandle = host;
        }

        internal static void Park(Control pane)
        {
            if (pane == null || pane.IsDisposed)
                return;
            pane.Visible = false;
            if (pane is Form)
                ((Form)pane).TopLevel = false;
            pane.Parent = Window;
        }

        internal static void Dispose()
        {
            if (window != null)
            {
                if (!window.IsDisposed)
                    window.Dispose();
                window = null;
            }
            hostHandle = IntPtr.Zero;
        }
    }

    /// <summary>
    /// The host-specific behaviour of application windows; one per process. Hiding all forms of
    /// a window asks every registered behaviour (one per add-in) to hide its panes there.
    /// </summary>
    internal abstract class AdxAppWindowBehaviour : IDisposable
    {
        private static readonly List<AdxAppWindowBehaviour> all = new List<AdxAppWindowBehaviour>();
        private static AdxAppWindowBehaviour singleton;

        internal static AdxAppWindowBehaviour Singleton
        {
            get { return singleton; }
            set
            {
                if (singleton != null)
                    all.Remove(singleton);
                singleton = value;
                if (value != null && !all.Contains(value))
                    all.Add(value);
            }
        }

        internal static void DisposeSingleton()
        {
            if (singleton != null)
            {
                AdxAppWindowBehaviour s = singleton;
                Singleton = null;
                s.Dispose();
            }
        }

        internal static void HideAllFormsInAllAddins(IntPtr windowHandle)
        {
            foreach (AdxAppWindowBehaviour b in all.ToArray())
                b.HideAllForms(windowHandle);
        }

        protected abstract void HideAllForms(IntPtr windowHandle);

        public virtual void Dispose()
        {
        }
    }

    /// <summary>Marks a component for the toolbox (icon resources); not used at run time.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class ADXToolBoxItemAttribute : Attribute
    {
        internal ADXToolBoxItemAttribute(Type type, string icon, string icon11)
        {
            this.Type = type;
            this.Icon = icon;
            this.Icon11 = icon11;
        }

        public Type Type { get; private set; }
        public string Icon { get; private set; }
        public string Icon11 { get; private set; }
    }

    /// <summary>The current Office theme, read from the user's Office settings.</summary>
    internal static class AdxMSOTheme
    {
        /// <summary>
        /// True when the Office 2016 Fluent look is switched on for the application (HKCU
        /// Software\Microsoft\Office\16.0\Common\ExperimentConfigs or the app's own key).
        /// </summary>
        internal static bool IsFluent2016(string application)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\16.0\" + application + @"\Options"))
                {
                    if (key != null)
                    {
                        object v = key.GetValue("FluentUI");
                        if (v is int)
                            return (int)v != 0;
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>The theme index from Software\Microsoft\Office\16.0\Common UI Theme.</summary>
        internal static ThemeColorIndex GetThemeIndex(int hostVersion)
        {
            if (hostVersion < 16)
                return ThemeColorIndex.Default;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\16.0\Common"))
                {
                    if (key != null)
                    {
                        object v = key.GetValue("UI Theme");
                        if (v is int)
                        {
                            switch ((int)v)
                            {
                                case 3: return ThemeColorIndex.Office2016_DarkGray;
                                case 4: return ThemeColorIndex.Office2016_Black;
                                case 5: return ThemeColorIndex.Office2016_White;
                            }
                        }
                    }
                }
            }
            catch { }
            return ThemeColorIndex.Office2016_Colorful;
        }
    }

    /// <summary>Office 2016 window colours.</summary>
    internal static class OfficeColor
    {
        internal static readonly Color cl2016ColorfulWndBorder = Color.FromArgb(171, 171, 171);
        internal static readonly Color cl2016WhiteWndBorder = Color.FromArgb(212, 212, 212);
        internal static readonly Color cl2016DarkWndBack = Color.FromArgb(106, 106, 106);
        internal static readonly Color cl2016DarkWndBorder = Color.FromArgb(68, 68, 68);
        internal static readonly Color cl2016BlackWndBack = Color.FromArgb(37, 37, 37);
        internal static readonly Color cl2016BlackWndBorder = Color.FromArgb(68, 68, 68);
    }

    /// <summary>Cursors shown while a pane is dragged over the drop targets.</summary>
    internal static class AdxCursors
    {
        internal static Cursor DragValid
        {
            get { return Cursors.SizeAll; }
        }

        internal static Cursor DragInvalid
        {
            get { return Cursors.No; }
        }
    }
}
