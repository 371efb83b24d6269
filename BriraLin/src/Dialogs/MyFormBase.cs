using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs
{
    /// <summary>
    /// Base of the add-in's dialogs: a borderless, themed form with a caption (title and ESC
    /// button) above a back panel that holds the dialog's controls. It is the view of the MVP
    /// pattern: the presenters named by the class's PresenterBinding attributes are made on first
    /// need and give the dialog its model. The host container routes keys and mouse messages to
    /// the dialog that is open (IDialogBase) and closes it through PostClose.
    /// </summary>
    public class MyFormBase<TModel> : Form, IDialogBase, IView<TModel>, IEscapeCaptionDialog
    {
        public event ProcessKeyUp_EventHandler OnProcessKeyUp;
        public event ProcessKeyDown_EventHandler OnProcessKeyDown;
        public event ProcessMouseMessage_EventHandler OnProcessMouseMessage;

        private readonly DialogPanel backPanel;
        private readonly DialogCaption caption;
        private HostUIContainer uiContainer = null;
        private IDialogBase previousDialog = null;
        private TModel model = default(TModel);
        private List<object> presenters = null;
        /// <summary>
        /// The theme last applied (ApplyTheme).
        /// </summary>
        protected ThemeInfo theme = null;
        private object windowTag = null;
        private bool showBorder = true;
        private bool mouseStillPressed = false;
        private readonly List<object> itemList = new List<object>();
        private IUIHighlightedElement highlightedControl = null;
        private bool closePosted = false;
        private Color borderColor = SystemColors.ActiveBorder;
        private readonly KeyboardPressedButton pressedButton = new KeyboardPressedButton();

        public MyFormBase()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            KeyPreview = true;
            Padding = new Padding(1);

            backPanel = new DialogPanel();
            backPanel.Name = "BackPanel";
            backPanel.Dock = DockStyle.Fill;

            caption = new DialogCaption();
            caption.Name = "Caption";
            caption.Dock = DockStyle.Top;
            caption.OnEscapeClick += Caption_OnEscapeClick;
            caption.OnCaptionMouseClick += Caption_OnCaptionMouseClick;

            Controls.Add(backPanel);
            Controls.Add(caption);
            ResumeLayout(false);

            if (!DesignMode)
                SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                SystemEvents.DisplaySettingsChanged -= SystemEvents_DisplaySettingsChanged;
            base.Dispose(disposing);
        }

        #region Parts
        /// <summary>
        /// The panel below the caption that holds the dialog's controls.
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
        /// The caption whose ESC button closes the dialog, and with it the ESC key (ProcessKeyDown);
        /// null where the dialog handles ESC itself.
        /// </summary>
        public virtual DialogCaption EscapeCaption
        {
            get { return caption; }
        }

        public string CaptionText
        {
            get { return caption.CaptionText; }
            set
            {
                caption.CaptionText = value;
                Text = value;
            }
        }

        public bool ShowLogo
        {
            get { return caption.ShowLogo; }
            set { caption.ShowLogo = value; }
        }
        #endregion

        #region MVP
        /// <summary>
        /// The model the presenter gave the dialog. Reading it first makes the presenters; a
        /// dialog without presenters gets a new TModel.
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
                Padding = value ? new Padding(1) : new Padding(0);
                Invalidate();
            }
        }

        public bool MouseStillPressed
        {
            get { return mouseStillPressed; }
            set { mouseStillPressed = value; }
        }

        public List<object> ItemList
        {
            get { return itemList; }
        }

        /// <summary>
        /// Connects the dialog to the container it is shown for and makes its presenters.
        /// </summary>
        public virtual void Init(HostUIContainer container)
        {
            uiContainer = container;
            caption.Init(this, null);
            BindPresenters();
        }

        public virtual void ApplyTheme(ThemeInfo theme)
        {
            if (theme == null)
                return;
            this.theme = theme;
            Color back = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            Color fore = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            borderColor = theme.GetColorOf(ThemePartNames.dialogBorderColor);

            BackColor = borderColor;
            backPanel.BackColor = back;
            backPanel.BackColorStart = back;
            backPanel.BackColorEnd = back;
            backPanel.ForeColor = fore;
            caption.ApplyTheme(theme);
            Invalidate(true);
        }

        /// <summary>
        /// Gives a dialog button the look of the current theme, enabled or greyed out.
        /// </summary>
        protected void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            if (button == null)
                return;
            if (font != null)
                button.Font = font;

            if (theme != null)
            {
                button.ForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
                button.BorderColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
                button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;
                button.ColorHoverFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
                button.ColorHoverFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
                button.ColorClickFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
                button.ColorClickFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
                if (enabled)
                {
                    button.ColorFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
                    button.ColorFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
                    button.Left3DBorderColor1 = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
                    button.Left3DBorderColor2 = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
                }
                else
                {
                    button.ColorFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
                    button.ColorFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
                    button.Left3DBorderColor1 = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
                    button.Left3DBorderColor2 = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);
                }
                button.UseDisabledText = false;
            }

            button.Enabled = enabled;
            button.UpdateDimBlends();
            button.Invalidate();
        }

        protected void InitializeButton(SharpButton button, Font font)
        {
            InitializeButton(button, font, true);
        }

        /// <summary>
        /// Closes the dialog once the current message is done: always with force, otherwise when
        /// CanCloseAsync allows it. A dialog still open gets Cancel.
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
            if (!force && !CanCloseAsync(false))
                return;
            if (Modal)
            {
                if (DialogResult == DialogResult.None)
                    DialogResult = DialogResult.Cancel;
            }
            else
                Close();
        }

        /// <summary>
        /// Keys reach the dialog here while it is open. Subscribers of OnProcessKeyDown may claim
        /// a key; otherwise ESC closes the dialog while it has an EscapeCaption (else it is left
        /// to the dialog's own ESC).
        /// </summary>
        public virtual bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            bool handled = false;
            if (OnProcessKeyDown != null)
                OnProcessKeyDown(keyData, stillPressed, ref handled);
            if (handled)
                return true;

            if (keyData == Keys.Escape && !stillPressed && EscapeCaption != null)
            {
                bool escHandled = false;
                OnEscapeClick(ref escHandled);
                if (!escHandled)
                {
                    if (CanClose())
                        PostClose(true);
                    else
                        PostClose(false);
                }
                return true;
            }
            return false;
        }

        public virtual bool ProcessKeyUp(Keys keyData)
        {
            // Releasing Enter runs the action of the button it pressed.
            if (pressedButton.Release(keyData, true))
                return true;
            bool handled = false;
            if (OnProcessKeyUp != null)
                OnProcessKeyUp(keyData, ref handled);
            return handled;
        }

        /// <summary>
        /// Shows the button pressed while Enter is held; releasing Enter runs onRelease (or
        /// clicks the button).
        /// </summary>
        protected void PressEnterButton(BriraLin.Controls.ButtonBase button, Action onRelease)
        {
            pressedButton.Press(button, Keys.Return, onRelease);
        }

        /// <summary>
        /// The button of a key in a row of function-key buttons (F1 to F12 at 0 to 11, ESC at 12),
        /// or null for a missing row, an empty place or any other key.
        /// </summary>
        protected static SharpButton ButtonOfKey(SharpButton[] buttons, Keys key)
        {
            if (buttons == null)
                return null;
            if (key == Keys.Escape)
                return buttons[12];
            if (key >= Keys.F1 && key <= Keys.F12)
                return buttons[key - Keys.F1];
            return null;
        }

        /// <summary>
        /// Null takes the focus out of a text box that still holds it to the dialog, as in Windows,
        /// so the box applies its text: Mono ignores null, so the back panel takes it; it does so
        /// too while no control is active, else Mono focuses the first control. While the focus
        /// moves on (the box applies its text as it leaves), null leaves the move alone.
        /// </summary>
        public new Control ActiveControl
        {
            get { return base.ActiveControl; }
            set
            {
                if (value != null || base.ActiveControl == null || base.ActiveControl is TextBoxBase && base.ActiveControl.Focused)
                    base.ActiveControl = value ?? backPanel;
            }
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
        /// Centres the dialog on the host window and keeps it on the screen.
        /// </summary>
        public virtual void SetWindowPosition()
        {
            Rectangle area = Screen.FromControl(this).WorkingArea;
            Rectangle host = Rectangle.Empty;
            if (uiContainer != null)
            {
                IntPtr mainWindow = uiContainer.GetMainWindowHandle();
                if (mainWindow != IntPtr.Zero)
                {
                    Win32.RECT r;
                    if (Win32.GetWindowRect(mainWindow, out r) != 0)
                        host = Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom);
                }
                if (host.Width <= 0 || host.Height <= 0)
                {
                    Form form = uiContainer.FindForm();
                    if (form != null)
                        host = form.Bounds;
                }
                area = Screen.FromControl(uiContainer).WorkingArea;
            }
            if (host.Width <= 0 || host.Height <= 0)
                host = area;

            int left = host.Left + (host.Width - Width) / 2;
            int top = host.Top + (host.Height - Height) / 2;
            left = Math.Max(area.Left, Math.Min(left, area.Right - Width));
            top = Math.Max(area.Top, Math.Min(top, area.Bottom - Height));
            Location = new Point(left, top);
        }

        /// <summary>
        /// Centres the dialog over the dialog or pane that opened it, kept on that screen.
        /// </summary>
        protected void CentreOver(Control owner)
        {
            Rectangle area = Screen.FromControl(owner).WorkingArea;
            Rectangle bounds = owner.RectangleToScreen(owner.ClientRectangle);
            int left = bounds.Left + (bounds.Width - Width) / 2;
            int top = bounds.Top + (bounds.Height - Height) / 2;
            left = Math.Max(area.Left, Math.Min(left, area.Right - Width));
            top = Math.Max(area.Top, Math.Min(top, area.Bottom - Height));
            SetDesktopLocation(left, top);
        }

        public IUIHighlightedElement GetHighlightedControl()
        {
            return highlightedControl;
        }

        /// <summary>
        /// Moves the highlight to another element; the one before loses it.
        /// </summary>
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

        /// <summary>
        /// Runs an action of the dialog asked for by a menu command; false when the dialog has
        /// no such action.
        /// </summary>
        public virtual bool ExecuteAction(string actionId, object[] args)
        {
            return false;
        }

        public virtual bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Whether a close posted by PostClose(false) may go ahead.
        /// </summary>
        public virtual bool CanCloseAsync(bool keyboard = false)
        {
            return true;
        }

        public virtual bool Modeless()
        {
            return false;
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

        #region Dialog events
        /// <summary>
        /// The ESC button of the caption (or the ESC key) was pressed. Set handled to keep the
        /// dialog open.
        /// </summary>
        protected virtual void OnEscapeClick(ref bool handled)
        {
        }

        protected virtual void OnCaptionMouseClick(MouseEventArgs e)
        {
        }

        /// <summary>
        /// The screen resolution changed: the dialog is placed again.
        /// </summary>
        protected virtual void OnScreenResolutionChanged(int screenWidth, int screenHeight)
        {
            if (Visible)
                SetWindowPosition();
        }

        /// <summary>
        /// Runs after the dialog closed, before it is disposed.
        /// </summary>
        protected virtual void OnDialogClosed()
        {
        }

        protected override void OnShown(EventArgs e)
        {
            if (uiContainer != null)
            {
                previousDialog = uiContainer.ActiveDialog;
                uiContainer.ActiveDialog = this;
            }
            base.OnShown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            pressedButton.Cancel();
            if (uiContainer != null && uiContainer.ActiveDialog == this)
                uiContainer.ActiveDialog = previousDialog;
            previousDialog = null;
            base.OnFormClosed(e);
            OnDialogClosed();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible && !Modal && uiContainer != null)
                SetWindowPosition();
            base.OnVisibleChanged(e);
        }

        protected override void SetVisibleCore(bool value)
        {
            if (value && !Visible && uiContainer != null && !IsDisposed)
                SetWindowPosition();
            base.SetVisibleCore(value);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (showBorder)
            {
                using (Pen pen = new Pen(borderColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        /// <summary>
        /// Without the host's keyboard hook the dialog reads its own keys.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!KeyboardHooked && ProcessKeyDown(e.KeyData, false))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (!KeyboardHooked && ProcessKeyUp(e.KeyData))
            {
                e.Handled = true;
                return;
            }
            base.OnKeyUp(e);
        }

        private static bool KeyboardHooked
        {
            get { return AppRebarManager.Instance != null && AppRebarManager.Instance.IsKeyboardConnected; }
        }

        private void Caption_OnEscapeClick(Control sender, ref bool handled)
        {
            OnEscapeClick(ref handled);
        }

        private void Caption_OnCaptionMouseClick(object sender, MouseEventArgs e)
        {
            OnCaptionMouseClick(e);
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            if (IsDisposed)
                return;
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate { OnScreenResolutionChanged(bounds.Width, bounds.Height); }));
            else
                OnScreenResolutionChanged(bounds.Width, bounds.Height);
        }
        #endregion
    }
}
