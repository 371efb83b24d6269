using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using ObroVik.Extensions;

namespace ObroVik.WD
{
    /// <summary>
    /// Base of a Word task pane: a form that the Word task panes manager docks into a Word window
    /// (one instance per window) as its item says.
    /// </summary>
    [ToolboxItem(false)]
    public class ADXWordTaskPane : ADXForm
    {
        private ADXWordTaskPanesCollectionItem item;
        private IntPtr hostHandle = IntPtr.Zero;
        private object windowObj;
        private IntPtr windowHandle = IntPtr.Zero;
        private bool hiddenByDeveloper = false;
        private bool hostWasDisplayed = false;
        private bool hiddenWhileShowing = false;
        private bool showing = false;
        private bool shownByAddin = false;

        public ADXWordTaskPane()
        {
        }

        #region events

        /// <summary>Occurs before the pane is shown in a Word window.</summary>
        [Category("Add-in Express")]
        public event ADXBeforeTaskPaneShowEventHandler ADXBeforeTaskPaneShow;

        /// <summary>Occurs after the pane was shown.</summary>
        [Category("Add-in Express")]
        public event ADXAfterTaskPaneShowEventHandler ADXAfterTaskPaneShow;

        /// <summary>Occurs after the pane was hidden.</summary>
        [Category("Add-in Express")]
        public event ADXAfterTaskPaneHideEventHandler ADXAfterTaskPaneHide;

        /// <summary>Occurs when the close button of the pane's header is clicked.</summary>
        [Category("Add-in Express")]
        public event ADXCloseButtonClickEventHandler ADXCloseButtonClick;

        protected virtual void OnADXBeforeTaskPaneShow(ADXBeforeTaskPaneShowEventArgs e)
        {
            ADXBeforeTaskPaneShowEventHandler handler = ADXBeforeTaskPaneShow;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnADXAfterTaskPaneShow(ADXAfterTaskPaneShowEventArgs e)
        {
            ADXAfterTaskPaneShowEventHandler handler = ADXAfterTaskPaneShow;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnADXAfterTaskPaneHide(ADXAfterTaskPaneHideEventArgs e)
        {
            ADXAfterTaskPaneHideEventHandler handler = ADXAfterTaskPaneHide;
            if (handler != null)
                handler(this, e);
        }

        internal void OnADXCloseButtonClick(ADXCloseButtonClickEventArgs e)
        {
            ADXCloseButtonClickEventHandler handler = ADXCloseButtonClick;
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region context

        /// <summary>The item this pane was made for.</summary>
        [Browsable(false)]
        public ADXWordTaskPanesCollectionItem Item
        {
            get { return item; }
            internal set { item = value; }
        }

        internal ADXWordTaskPanesManager Manager
        {
            get { return item != null ? item.Manager : null; }
        }

        /// <summary>The add-in module of the manager.</summary>
        [Browsable(false)]
        public object AddinModule
        {
            get { return Manager != null ? Manager.AddinModule : null; }
        }

        /// <summary>Word's Application object.</summary>
        [Browsable(false)]
        public object WordAppObj
        {
            get { return Manager != null && Manager.WordApplication != null ? Manager.WordApplication.Object : null; }
        }

        /// <summary>Word's Window object of the Word window this pane belongs to.</summary>
        [Browsable(false)]
        public object WindowObj
        {
            get
            {
                if (windowObj == null && WordAppObj != null)
                {
                    var windows = LateBinding.Get(WordAppObj, "Windows") as System.Collections.IEnumerable;
                    if (windows != null)
                        foreach (object window in windows)
                            if (WordContextArgs.HostHandleOf(window) == hostHandle)
                                return windowObj = window;
                }
                return windowObj;
            }
        }

        /// <summary>The main window of the Word window this pane belongs to.</summary>
        [Browsable(false)]
        public IntPtr CurrentWordWindowHandle
        {
            get { return hostHandle; }
        }

        internal IntPtr HostHandle
        {
            get { return hostHandle; }
        }

        /// <summary>The window the pane is docked in (Word's document window, or the main window).</summary>
        internal IntPtr WindowHandle
        {
            get { return windowHandle; }
        }

        internal bool IsHiddenByDeveloper
        {
            get { return hiddenByDeveloper; }
        }

        /// <summary>
        /// Closed with its caption's × after only the manager showed it: no current pane of its
        /// window. A pane the add-in shows itself (kept hidden by its handler when the manager first
        /// showed it) stays its window's pane, for the add-in to show.
        /// </summary>
        internal bool IsClosedByUser
        {
            get { return hiddenByDeveloper && !shownByAddin; }
        }

        /// <summary>The pane's Word window was on screen when the pane was docked into it.</summary>
        internal bool HostWasDisplayed
        {
            get { return hostWasDisplayed; }
        }

        internal void MarkHiddenByDeveloper(bool value)
        {
            hiddenByDeveloper = value;
        }

        internal void SetContext(WordContextArgs context, AppWindowProperty data)
        {
            if (context.Window != null || context.HostHandle != hostHandle)
                windowObj = context.Window;
            hostHandle = context.HostHandle;
            windowHandle = data.WindowHandle != IntPtr.Zero ? data.WindowHandle : context.HostHandle;
        }

        #endregion

        #region show and hide

        /// <summary>
        /// Docks the pane into its Word window (still hidden), then raises ADXBeforeTaskPaneShow:
        /// a handler may keep the pane hidden by setting Visible to false; otherwise it is shown and
        /// ADXAfterTaskPaneShow raised.
        /// </summary>
        internal void AdxWdShow(AppWindowProperty data, bool activate)
        {
            if (item == null || Injected)
                return;
            ADXWordTaskPanesManager manager = Manager;
            int version = manager != null ? (int)manager.WordVersion : (int)ADXWordVersion.v2016;
            Inject(windowHandle, hostHandle, data.Layout, AdxItemType.WDDocument, version, false);
            if (WindowsAPI.IsWindowVisible(hostHandle))
                hostWasDisplayed = true;
            hiddenWhileShowing = false;
            showing = true;
            try
            {
                OnADXBeforeTaskPaneShow(new ADXBeforeTaskPaneShowEventArgs(hostHandle));
            }
            finally
            {
                showing = false;
            }
            if (hiddenWhileShowing || Container == null)
            {
                SetVisibleInternal(false);
                return;
            }
            Container.Visible = true;
            SetVisibleInternal(Container.IsNormalState());
            if (AppWindow != null)
                AppWindow.AdxRefresh();
            if (activate && Visible)
                Activate();
            OnADXAfterTaskPaneShow(new ADXAfterTaskPaneShowEventArgs(hostHandle));
        }

        /// <summary>Takes the pane out of its Word window; notify raises ADXAfterTaskPaneHide.</summary>
        internal void AdxWdHide(bool notify)
        {
            if (!Injected)
                return;
            bool wasVisible = Visible || (Container != null && Container.Visible);
            Eject();
            if (notify && wasVisible)
                OnADXAfterTaskPaneHide(new ADXAfterTaskPaneHideEventArgs(hostHandle));
        }

        /// <summary>
        /// Visible set by the pane's user shows or hides the whole pane in its Word window (header
        /// and splitter too), raising the show and hide events; a pane its caption's × took out of
        /// the window is docked back there.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (showing && !ChangingVisibilityInternally)
            {
                hiddenWhileShowing = !value;
                shownByAddin |= !value;
                base.SetVisibleCore(value);
                return;
            }
            if (value && !ChangingVisibilityInternally)
            {
                if (!Injected && Manager != null)
                {
                    MarkHiddenByDeveloper(false);
                    Manager.TryShow(this);
                    return;
                }
            }
            if (ChangingVisibilityInternally || !Injected || Container == null)
            {
                base.SetVisibleCore(value);
                return;
            }
            bool paneVisible = Container.Visible && base.Visible;
            if (value == paneVisible)
            {
                base.SetVisibleCore(value);
                return;
            }
            if (value)
            {
                OnADXBeforeTaskPaneShow(new ADXBeforeTaskPaneShowEventArgs(hostHandle));
                Container.Visible = true;
                base.SetVisibleCore(Container.IsNormalState());
                if (AppWindow != null)
                    AppWindow.AdxRefresh();
                OnADXAfterTaskPaneShow(new ADXAfterTaskPaneShowEventArgs(hostHandle));
            }
            else
            {
                base.SetVisibleCore(false);
                Container.Visible = false;
                if (AppWindow != null)
                    AppWindow.AdxRefresh();
                OnADXAfterTaskPaneHide(new ADXAfterTaskPaneHideEventArgs(hostHandle));
            }
        }

        /// <summary>The close button: the manager raises ADXCloseButtonClick and hides the pane.</summary>
        internal override void DoCloseButtonClick()
        {
            ADXWordTaskPanesManager manager = Manager;
            if (manager != null)
                manager.OnRegionCloseButtonClick(Handle, IntPtr.Zero);
            else
                AdxWdHide(true);
        }

        /// <summary>The DPI of a Word window changed: the pane in that window is laid out again.</summary>
        internal void PerformDPI(IntPtr hwnd, int dpi)
        {
            if (hwnd != hostHandle && hwnd != windowHandle)
                return;
            if (Container != null && !Container.IsDisposed)
            {
                Container.Initialize((int)AdxItemType.WDDocument, hostHandle);
                UpdateDockLayout(Container.IsNormalState());
            }
        }

        #endregion

        #region chrome from the item

        internal override ADXContainerControl CreateContainer()
        {
            ADXContainerControlWD container = new ADXContainerControlWD(this);
            if (item != null && !item.UseOfficeThemeForBackground)
                container.BackColor = BackColor;
            return container;
        }

        internal override bool IsRegionStateAllowed(AdxInternalRegionState state)
        {
            switch (state)
            {
                case AdxInternalRegionState.ssNormal:
                    return true;
                case AdxInternalRegionState.ssMinimized:
                    return item == null || item.IsMinimizedStateAllowed;
                case AdxInternalRegionState.ssHidden:
                    return item == null || (item.IsHiddenStateAllowed && item.Splitter != ADXWordSplitter.None);
                default:
                    return false;
            }
        }

        internal override bool IsSplitterVisible()
        {
            return item == null || item.Splitter != ADXWordSplitter.None;
        }

        internal override int RegionBorderSize
        {
            get { return item == null || item.RegionBorder == ADXRegionBorderStyle.Single ? 1 : 0; }
        }

        internal override RegistryKey AdxRegistryKey()
        {
            return ADXWordTaskPanesManager.AdxRegistryKey();
        }

        #endregion
    }
}
