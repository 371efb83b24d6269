using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// Keeps one AppRebar per host main window. The add-in answers OnCreateCustomUI (which rebar
    /// to make) and OnCreateClientPane (the pane it shows). A keyboard hook and a mouse hook on
    /// the host's UI thread pass keys and mouse messages to the add-in and to the pane of the
    /// active window, so the menu works from the keyboard while the document has the focus.
    /// </summary>
    public class AppRebarManager : IDisposable
    {
        #region Hooks
        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        private const int WH_KEYBOARD = 2;
        private const int WH_MOUSE = 7;
        private const int HC_ACTION = 0;

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        private IntPtr keyboardHook = IntPtr.Zero;
        private IntPtr mouseHook = IntPtr.Zero;
        // Kept in fields so the delegates live as long as the hooks.
        private HookProc keyboardProc = null;
        private HookProc mouseProc = null;
        #endregion

        private static AppRebarManager instance = null;

        public event OnKeyDown_Callback OnKeyDown;
        public event OnKeyUp_Callback OnKeyUp;
        public event OnMouseMessage_Callback OnMouseMessage;
        public event OnCreateClientPane_Callback OnCreateClientPane;
        public event OnCreateCustomUI_Callback OnCreateCustomUI;
        public event OnProtectedViewStateChanged_Callback OnProtectedViewStateChanged;

        private readonly Dictionary<long, AppRebar> rebars = new Dictionary<long, AppRebar>();
        private AppRebar activeRebar = null;
        private bool disposed = false;

        public AppRebarManager()
        {
            instance = this;
        }

        /// <summary>
        /// The manager of the add-in (the last one made).
        /// </summary>
        public static AppRebarManager Instance
        {
            get { return instance; }
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                DisconnectKeyboard();
                DisconnectThread();
                foreach (AppRebar rebar in new List<AppRebar>(rebars.Values))
                    rebar.Dispose();
                rebars.Clear();
                activeRebar = null;
                if (instance == this)
                    instance = null;
            }
        }

        #region Rebars
        /// <summary>
        /// The rebar of a host main window, or null.
        /// </summary>
        public AppRebar this[long hwndMainWnd]
        {
            get
            {
                AppRebar rebar;
                rebars.TryGetValue(hwndMainWnd, out rebar);
                return rebar;
            }
        }

        /// <summary>
        /// The rebar of the foreground host window; otherwise the one used last.
        /// </summary>
        public AppRebar ActiveRebar
        {
            get
            {
                IntPtr foreground = Win32.GetForegroundWindow();
                AppRebar rebar = this[(long)foreground];
                if (rebar != null && rebar.IsUIInstalled)
                    activeRebar = rebar;
                if (activeRebar != null && !rebars.ContainsValue(activeRebar))
                    activeRebar = null;
                if (activeRebar == null)
                {
                    foreach (AppRebar r in rebars.Values)
                    {
                        if (r.IsUIInstalled)
                        {
                            activeRebar = r;
                            break;
                        }
                    }
                }
                return activeRebar;
            }
        }

        /// <summary>
        /// The pane of the active rebar, or null.
        /// </summary>
        public HostUIContainer ActiveContainer
        {
            get
            {
                AppRebar rebar = ActiveRebar;
                return rebar != null ? rebar.Pane : null;
            }
        }

        /// <summary>
        /// The rebar made by a given add-in module, or null.
        /// </summary>
        public AppRebar GetRebarByModule(object module)
        {
            AppRebar active = ActiveRebar;
            if (active != null && Equals(active.Module, module))
                return active;
            foreach (AppRebar rebar in rebars.Values)
            {
                if (Equals(rebar.Module, module))
                    return rebar;
            }
            return null;
        }

        /// <summary>
        /// Asks the add-in for the rebar of a host main window and puts it on the pane form.
        /// Nothing happens when the window has one already or the add-in makes none.
        /// </summary>
        public void CreateCustomUI(Form parentForm, IntPtr hwndMainWnd, bool show)
        {
            long key = (long)hwndMainWnd;
            AppRebar rebar = this[key];
            if (rebar == null)
            {
                if (OnCreateCustomUI != null)
                    OnCreateCustomUI(this, hwndMainWnd, out rebar);
                if (rebar == null)
                    return;
                rebars[key] = rebar;
            }

            if (!rebar.IsUIInstalled)
            {
                if (!rebar.Connect(parentForm, hwndMainWnd))
                {
                    rebars.Remove(key);
                    rebar.Dispose();
                    return;
                }
            }

            activeRebar = rebar;
            if (show)
                rebar.Show();
        }

        /// <summary>
        /// Removes the rebar of a host main window.
        /// </summary>
        public void RemoveCustomUI(IntPtr hwndMainWnd)
        {
            long key = (long)hwndMainWnd;
            AppRebar rebar = this[key];
            if (rebar != null)
            {
                rebars.Remove(key);
                if (activeRebar == rebar)
                    activeRebar = null;
                rebar.Dispose();
            }
        }

        public void ShowCustomUI()
        {
            AppRebar rebar = ActiveRebar;
            if (rebar != null)
                rebar.Show();
        }

        public void HideCustomUI()
        {
            AppRebar rebar = ActiveRebar;
            if (rebar != null)
                rebar.Hide();
        }

        /// <summary>
        /// A host main window was activated, in Protected View or not: the add-in is told the state (its handler
        /// enables or disables the pane), and the window's pane that its window has the focus.
        /// </summary>
        public void OnHostWindowActivated(IntPtr hwndMainWnd, bool protectedView)
        {
            if (OnProtectedViewStateChanged != null)
                OnProtectedViewStateChanged(this, hwndMainWnd, protectedView);
            AppRebar rebar = this[(long)hwndMainWnd];
            if (rebar != null && rebar.Pane != null)
                rebar.Pane.OnWindowFocused(this, EventArgs.Empty);
        }

        internal void DoCreateClientPane(AppRebar rebar, ref HostUIContainer pane)
        {
            if (OnCreateClientPane != null)
                OnCreateClientPane(rebar, ref pane);
        }
        #endregion

        #region Themes and colours
        /// <summary>
        /// Shows the named theme on the panes of all windows.
        /// </summary>
        public void ApplyCustomTheme(string themeName)
        {
            foreach (AppRebar rebar in rebars.Values)
            {
                if (rebar.Pane != null)
                    rebar.Pane.OnThemeChanged(themeName);
            }
        }

        /// <summary>
        /// The host's Office colour scheme changed: every rebar reads its colours again.
        /// </summary>
        public void OnColorSchemeChanged()
        {
            foreach (AppRebar rebar in rebars.Values)
                rebar.UpdateOfficeColorTheme();
        }

        /// <summary>
        /// The image at the size of a small (16 px at 96 dpi) or large (32 px) icon.
        /// </summary>
        public Bitmap GetNormalizedImage(Bitmap image, bool large)
        {
            if (image == null)
                return null;
            int size = HostUIContainer.ScaleToDpi(large ? 32 : 16);
            if (image.Width == size && image.Height == size)
                return image;
            Bitmap result = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, size, size));
            }
            return result;
        }
        #endregion

        #region Keyboard and mouse
        /// <summary>
        /// Hooks the keyboard of the current (host UI) thread.
        /// </summary>
        public bool ConnectKeyboard()
        {
            if (keyboardHook != IntPtr.Zero)
                return true;
            try
            {
                keyboardProc = new HookProc(KeyboardHookProc);
                keyboardHook = SetWindowsHookEx(WH_KEYBOARD, keyboardProc, IntPtr.Zero, Win32.GetCurrentThreadId());
            }
            catch (Exception ex)
            {
                AppLogger.Warn("AppRebarManager: the keyboard hook could not be installed", ex);
                keyboardHook = IntPtr.Zero;
            }
            return keyboardHook != IntPtr.Zero;
        }

        /// <summary>
        /// Hooks the mouse messages of the current (host UI) thread.
        /// </summary>
        public bool ConnectThread()
        {
            if (mouseHook != IntPtr.Zero)
                return true;
            try
            {
                mouseProc = new HookProc(MouseHookProc);
                mouseHook = SetWindowsHookEx(WH_MOUSE, mouseProc, IntPtr.Zero, Win32.GetCurrentThreadId());
            }
            catch (Exception ex)
            {
                AppLogger.Warn("AppRebarManager: the mouse hook could not be installed", ex);
                mouseHook = IntPtr.Zero;
            }
            return mouseHook != IntPtr.Zero;
        }

        /// <summary>
        /// True while the keyboard hook is installed; dialogs then get their keys through it.
        /// </summary>
        public bool IsKeyboardConnected
        {
            get { return keyboardHook != IntPtr.Zero; }
        }

        public void DisconnectKeyboard()
        {
            if (keyboardHook != IntPtr.Zero)
            {
                try { UnhookWindowsHookEx(keyboardHook); }
                catch (Exception ex) { AppLogger.Warn("AppRebarManager: unhooking the keyboard failed", ex); }
                keyboardHook = IntPtr.Zero;
            }
        }

        public void DisconnectThread()
        {
            if (mouseHook != IntPtr.Zero)
            {
                try { UnhookWindowsHookEx(mouseHook); }
                catch (Exception ex) { AppLogger.Warn("AppRebarManager: unhooking the mouse failed", ex); }
                mouseHook = IntPtr.Zero;
            }
        }

        /// <summary>
        /// The active rebar while its menu is shown or it has a dialog open: the keys of a menu
        /// pane the user closed are left to the host.
        /// </summary>
        private AppRebar KeyRebar
        {
            get
            {
                AppRebar rebar = ActiveRebar;
                if (rebar != null && rebar.Pane != null && (rebar.Pane.Visible || rebar.Pane.ActiveDialog != null))
                    return rebar;
                return null;
            }
        }

        /// <summary>
        /// Passes a key press to the add-in, then to the pane of the active window. Returns true
        /// when one of them used it.
        /// </summary>
        public bool ProcessKeyDown(int keyCode, Keys modifiers, bool stillPressed)
        {
            bool handled = false;
            AppRebar rebar = KeyRebar;
            if (OnKeyDown != null)
                OnKeyDown(rebar, keyCode, modifiers, stillPressed, ref handled);
            if (!handled && rebar != null && rebar.Pane != null)
                rebar.Pane.OnKeyDown(keyCode, modifiers, stillPressed, ref handled);
            return handled;
        }

        public bool ProcessKeyUp(int keyCode, Keys modifiers)
        {
            bool handled = false;
            AppRebar rebar = KeyRebar;
            if (OnKeyUp != null)
                OnKeyUp(rebar, keyCode, modifiers, ref handled);
            if (!handled && rebar != null && rebar.Pane != null)
                rebar.Pane.OnKeyUp(keyCode, modifiers, ref handled);
            return handled;
        }

        public bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool handled = false;
            AppRebar rebar = ActiveRebar;
            if (OnMouseMessage != null)
                OnMouseMessage(rebar, message, wParam, lParam, ref handled);
            if (!handled && rebar != null && rebar.Pane != null)
                rebar.Pane.OnMouseMessage(message, wParam, lParam, ref handled);
            return handled;
        }

        private IntPtr KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode == HC_ACTION)
            {
                try
                {
                    // lParam bit 31: the key is being released; bit 30: it was down before.
                    long flags = lParam.ToInt64();
                    bool keyUp = (flags & 0x80000000L) != 0;
                    bool stillPressed = (flags & 0x40000000L) != 0;
                    int keyCode = wParam.ToInt32();
                    Keys modifiers = Control.ModifierKeys;

                    bool handled = keyUp ? ProcessKeyUp(keyCode, modifiers) : ProcessKeyDown(keyCode, modifiers, stillPressed);
                    if (handled)
                        return (IntPtr)1;
                }
                catch (Exception ex)
                {
                    AppLogger.Error("AppRebarManager: keyboard hook failed", ex);
                }
            }
            return CallNextHookEx(keyboardHook, nCode, wParam, lParam);
        }

        private IntPtr MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode == HC_ACTION)
            {
                try
                {
                    // wParam is the mouse message, lParam a MOUSEHOOKSTRUCT.
                    if (ProcessMouseMessage(wParam.ToInt32(), wParam, lParam))
                        return (IntPtr)1;
                }
                catch (Exception ex)
                {
                    AppLogger.Error("AppRebarManager: mouse hook failed", ex);
                }
            }
            return CallNextHookEx(mouseHook, nCode, wParam, lParam);
        }
        #endregion
    }
}
