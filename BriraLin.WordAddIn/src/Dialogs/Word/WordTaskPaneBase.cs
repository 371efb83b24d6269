using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using ObroVik.WD;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Work a task pane runs on a worker thread (RunAsyncOperation).
    /// </summary>
    internal delegate void AsyncProcessDelegate();

    /// <summary>
    /// Base of the add-in's Word task panes. Like the dialogs (MyFormBase) a pane has a caption
    /// above a back panel, is the view of its presenters (PresenterBinding) and takes keys and
    /// mouse messages from the host container while it is the active dialog. Unlike a dialog it is
    /// docked in Word's window by the task pane manager: OnDialogOpen runs when the pane is shown,
    /// OnDialogClosed when it is hidden, and closing it hides it. Its settings are kept in the
    /// registry (OnLoadSettings, OnSaveSettings), and long Word work runs on a worker thread
    /// (RunAsyncOperation, OnAsyncOperationComplete).
    /// </summary>
    internal class WordTaskPaneBase<TModel> : ADXWordTaskPane, IDialogBase, IView<TModel>
    {
        public event ProcessKeyUp_EventHandler OnProcessKeyUp;
        public event ProcessKeyDown_EventHandler OnProcessKeyDown;
        public event ProcessMouseMessage_EventHandler OnProcessMouseMessage;

        private const string SettingsKeyPath = @"Software\BriraLinWordAddIn\TaskPanes\";

        private readonly DialogPanel backPanel;
        private readonly DialogCaption caption;
        private HostUIContainer uiContainer = null;
        private IDialogBase previousDialog = null;
        private TModel model = default(TModel);
        private List<object> presenters = null;
        private object windowTag = null;
        private bool showBorder = true;
        private bool mouseStillPressed = false;
        private readonly List<object> itemList = new List<object>();
        private IUIHighlightedElement highlightedControl = null;
        private bool closePosted = false;
        private bool settingsLoaded = false;
        private bool dialogOpen = false;
        private bool hourGlass = false;
        private Color borderColor = SystemColors.ActiveBorder;

        private volatile bool asyncBusy = false;
        private object asyncState = null;

        public WordTaskPaneBase()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            KeyPreview = true;

            backPanel = new DialogPanel();
            backPanel.Name = "BackPanel";
            backPanel.Dock = DockStyle.Fill;

            caption = new DialogCaption();
            caption.Name = "Caption";
            caption.Dock = DockStyle.Top;
            caption.OnEscapeClick += Caption_OnEscapeClick;

            Controls.Add(backPanel);
            Controls.Add(caption);
            ResumeLayout(false);
        }

        #region Parts
        /// <summary>
        /// The panel below the caption that holds the pane's controls.
        /// </summary>
        [Browsable(false)]
        public DialogPanel BackPanel
        {
            get { return backPanel; }
        }

        [Browsable(false)]
        public DialogCaption Caption
        {
            get { return caption; }
        }

        /// <summary>
        /// The title of the pane, shown in its caption and in the pane's header.
        /// </summary>
        public override string CaptionText
        {
            get { return caption.CaptionText; }
            set
            {
                caption.CaptionText = value;
                base.CaptionText = value;
            }
        }

        public bool ShowLogo
        {
            get { return caption.ShowLogo; }
            set { caption.ShowLogo = value; }
        }

        /// <summary>
        /// Shows the wait cursor over the pane (and in the add-in's dialogs) while Word works.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HourGlass
        {
            get { return hourGlass; }
            set
            {
                hourGlass = value;
                BriraLin.Dialogs.Word.HourGlass.Enabled = value;
                UseWaitCursor = value;
            }
        }

        /// <summary>
        /// The add-in. It stands in for the task pane's untyped AddinModule, so that the panes
        /// reach the add-in's members (AddinModule.CurrentInstance, WordApp ...) by that name.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new BriraLin.WordAddIn.AddinModule AddinModule
        {
            get { return BriraLin.WordAddIn.AddinModule.CurrentInstance; }
        }
        #endregion

        #region MVP
        /// <summary>
        /// The model the presenter gave the pane. Reading it first makes the presenters; a pane
        /// without presenters gets a new TModel.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TModel Model
        {
            get
            {
                BindPresenters();
                return model;
            }
            set { model = value; }
        }

        private void BindPresenters()
        {
            if (!DesignMode)
                PresenterBinder.BindOnce(this, ref presenters);
        }

        protected override void OnLoad(EventArgs e)
        {
            BindPresenters();
            base.OnLoad(e);
        }
        #endregion

        #region IDialogBase
        public IntPtr WindowHandle
        {
            get { return Handle; }
        }

        public virtual ScrollMode ScrollMode
        {
            get { return ScrollMode.None; }
        }

        public object WindowTag
        {
            get { return windowTag; }
            set { windowTag = value; }
        }

        public HostUIContainer UIContainer
        {
            get { return uiContainer; }
        }

        public bool ShowBorder
        {
            get { return showBorder; }
            set
            {
                showBorder = value;
                Invalidate();
            }
        }

        public virtual bool MouseStillPressed
        {
            get { return mouseStillPressed; }
            set { mouseStillPressed = value; }
        }

        public List<object> ItemList
        {
            get { return itemList; }
        }

        /// <summary>
        /// Connects the pane to the container of its Word window, makes its presenters and, the
        /// first time, reads its settings.
        /// </summary>
        public virtual void Init(HostUIContainer container)
        {
            uiContainer = container;
            caption.Init(this, null);
            BindPresenters();
            if (!settingsLoaded)
            {
                settingsLoaded = true;
                OnLoadSettings();
            }
        }

        public virtual void ApplyTheme(ThemeInfo theme)
        {
            if (theme == null)
                return;
            Color back = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            Color fore = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            borderColor = theme.GetColorOf(ThemePartNames.dialogBorderColor);

            BackColor = back;
            backPanel.BackColor = back;
            backPanel.BackColorStart = back;
            backPanel.BackColorEnd = back;
            backPanel.ForeColor = fore;
            caption.ApplyTheme(theme);
            Invalidate(true);
        }

        /// <summary>
        /// Closing a pane hides it once the current message is done: always with force,
        /// otherwise when CanClose allows it.
        /// </summary>
        public void PostClose(bool force = false)
        {
            if (IsDisposed || closePosted)
                return;
            if (!IsHandleCreated)
            {
                CloseNow(force);
                return;
            }
            closePosted = true;
            BeginInvoke(new MethodInvoker(delegate
            {
                closePosted = false;
                CloseNow(force);
            }));
        }

        private void CloseNow(bool force)
        {
            if (IsDisposed)
                return;
            if (!force && !CanClose())
                return;
            Visible = false;
        }

        /// <summary>
        /// Null takes the focus out of a text box that still holds it to the pane, as in Windows,
        /// so the box applies its text: Mono ignores null, so the back panel takes it. While the
        /// focus moves on (the box applies its text as it leaves), null leaves the move alone.
        /// </summary>
        public new Control ActiveControl
        {
            get { return base.ActiveControl; }
            set
            {
                // A pane that is not shown takes no focus, as in Windows (Mono focuses hidden controls).
                if (!Visible)
                    return;
                if (value != null || base.ActiveControl is TextBoxBase && base.ActiveControl.Focused)
                    base.ActiveControl = value ?? backPanel;
            }
        }

        /// <summary>
        /// Keys reach the pane here while it is the active dialog. Subscribers of
        /// OnProcessKeyDown may claim a key; ESC is left to the pane's own ESC.
        /// </summary>
        public virtual bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            bool handled = false;
            if (OnProcessKeyDown != null)
                OnProcessKeyDown(keyData, stillPressed, ref handled);
            return handled;
        }

        public virtual bool ProcessKeyUp(Keys keyData)
        {
            bool handled = false;
            if (OnProcessKeyUp != null)
                OnProcessKeyUp(keyData, ref handled);
            return handled;
        }

        public virtual bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool handled = false;
            if (OnProcessMouseMessage != null)
                OnProcessMouseMessage(message, wParam, lParam, ref handled);
            switch (message)
            {
                case Win32.WM_LBUTTONDOWN:
                case Win32.WM_RBUTTONDOWN:
                    mouseStillPressed = true;
                    break;
                case Win32.WM_LBUTTONUP:
                case Win32.WM_RBUTTONUP:
                    mouseStillPressed = false;
                    break;
            }
            return handled;
        }

        /// <summary>
        /// The task pane manager places the pane in Word's window.
        /// </summary>
        public virtual void SetWindowPosition()
        {
        }

        public IUIHighlightedElement GetHighlightedControl()
        {
            return highlightedControl;
        }

        public void SetHighlightedControl(IUIHighlightedElement control)
        {
            if (highlightedControl == control)
                return;
            if (highlightedControl != null)
                highlightedControl.HighlightItem(false);
            highlightedControl = control;
            if (highlightedControl != null)
                highlightedControl.HighlightItem(true);
        }

        public virtual bool ExecuteAction(string actionId, object[] args)
        {
            return false;
        }

        public virtual bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// A pane stays open beside the document.
        /// </summary>
        public virtual bool Modeless()
        {
            return true;
        }

        public virtual bool CanSelectionHover()
        {
            return true;
        }

        public virtual void SelectedItem(object item)
        {
        }

        public virtual Rectangle GetScrollableArea(ref int vScrollPosition)
        {
            return backPanel.ClientRectangle;
        }
        #endregion

        #region Pane shown and hidden
        /// <summary>
        /// The pane was shown in its Word window and is the container's active dialog.
        /// </summary>
        protected virtual void OnDialogOpen()
        {
        }

        /// <summary>
        /// The pane was hidden; its settings are saved after this.
        /// </summary>
        protected virtual void OnDialogClosed()
        {
        }

        protected override void OnADXAfterTaskPaneShow(ADXAfterTaskPaneShowEventArgs e)
        {
            base.OnADXAfterTaskPaneShow(e);
            if (dialogOpen)
                return;
            dialogOpen = true;
            if (uiContainer != null)
            {
                previousDialog = uiContainer.ActiveDialog;
                uiContainer.ActiveDialog = this;
            }
            OnDialogOpen();
        }

        protected override void OnADXAfterTaskPaneHide(ADXAfterTaskPaneHideEventArgs e)
        {
            base.OnADXAfterTaskPaneHide(e);
            if (!dialogOpen)
                return;
            dialogOpen = false;
            if (uiContainer != null && uiContainer.ActiveDialog == this)
                uiContainer.ActiveDialog = previousDialog;
            previousDialog = null;
            OnDialogClosed();
            OnSaveSettings();
        }
        #endregion

        #region Settings
        /// <summary>
        /// Fills the values of the keys in settings from the pane's registry key; a key with no
        /// stored value keeps its value.
        /// </summary>
        public virtual void OnLoadSettings(Dictionary<string, object> settings = null)
        {
            if (settings == null || settings.Count == 0)
                return;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKeyPath + GetType().Name))
                {
                    if (key == null)
                        return;
                    foreach (string name in new List<string>(settings.Keys))
                    {
                        object value = key.GetValue(name);
                        if (value != null)
                            settings[name] = value;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Task pane settings could not be read", ex);
            }
        }

        /// <summary>
        /// Writes the values of settings under the pane's registry key; null values are skipped.
        /// </summary>
        public virtual void OnSaveSettings(Dictionary<string, object> settings = null)
        {
            if (settings == null || settings.Count == 0)
                return;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKeyPath + GetType().Name))
                {
                    foreach (KeyValuePair<string, object> pair in settings)
                    {
                        if (pair.Value != null)
                            key.SetValue(pair.Key, pair.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Task pane settings could not be saved", ex);
            }
        }
        #endregion

        #region Asynchronous operations
        /// <summary>
        /// True while work started by RunAsyncOperation has not completed.
        /// </summary>
        protected bool IsAsyncBusy
        {
            get { return asyncBusy; }
        }

        /// <summary>
        /// Runs process on a worker thread with the wait cursor shown; when it has finished,
        /// OnAsyncOperationComplete gets state on the pane's thread.
        /// </summary>
        protected void RunAsyncOperation(AsyncProcessDelegate process, object state)
        {
            if (process == null)
                return;
            asyncBusy = true;
            asyncState = state;
            HourGlass = true;
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    process();
                }
                catch (Exception ex)
                {
                    AppLogger.Error("Task pane background operation failed", ex);
                }
                finally
                {
                    CompleteAsyncOperation();
                }
            });
        }

        /// <summary>
        /// Ends the busy indication while the work still runs; when it has finished,
        /// OnAsyncOperationComplete gets state (e.g. "exit") instead of the state it started with.
        /// </summary>
        protected void EndAsyncIndication(object state)
        {
            asyncState = state;
            HourGlass = false;
        }

        /// <summary>
        /// The work started by RunAsyncOperation has finished; state tells which.
        /// </summary>
        protected virtual void OnAsyncOperationComplete(object state)
        {
        }

        private void CompleteAsyncOperation()
        {
            MethodInvoker complete = delegate
            {
                object state = asyncState;
                asyncState = null;
                asyncBusy = false;
                HourGlass = false;
                OnAsyncOperationComplete(state);
            };
            if (IsHandleCreated && !IsDisposed)
            {
                try
                {
                    BeginInvoke(complete);
                    return;
                }
                catch (InvalidOperationException)
                {
                }
            }
            asyncBusy = false;
            asyncState = null;
        }
        #endregion

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (showBorder)
            {
                using (Pen pen = new Pen(borderColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        private void Caption_OnEscapeClick(Control sender, ref bool handled)
        {
            if (!handled)
            {
                handled = true;
                PostClose(false);
            }
        }
    }
}
