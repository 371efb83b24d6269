/*
 * Shows a themed modal message dialog with a single Enter button, and can require the user to type
 * a confirmation word before that button becomes enabled. The static ShowMessageBox overloads
 * build a new form, fill in its caption and text, set the confirm flag, and call Init and then
 * ApplyTheme. They then run ShowDialog and dispose the form afterwards. ApplyTheme caches theme
 * colors in fields that InitializeButton reads each time the button's enabled state changes, so
 * ApplyTheme must run before any text change in confirm mode. Escape closes the dialog with
 * Cancel, and Return closes it with OK only while the button is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs
{
    /// <summary>
    /// Summary description for MessageBoxForm.
    /// </summary>
    public class MessageBoxForm : MyFormBase<QCBMessageBoxModel>, IQCBMessageBoxView
    {
        #region Private Variables
        /// <summary>
        /// Button gradient colors cached by ApplyTheme for InitializeButton; in each Start/End
        /// pair, Start goes to blend stop 0 and End to blend stop 1.
        /// </summary>
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;

        /// <summary>
        /// Left 3D border colors for the button, taken from the theme's menu active-line parts;
        /// InitializeButton uses the inactive pair while the button is disabled.
        /// </summary>
        private Color line3DStartColor;
        private Color line3DEndColor;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;

        private Color controlBorderInnerColor;

        /// <summary>
        /// Stays null until ApplyTheme runs, and both InitializeButton callers read its font, so
        /// they depend on ApplyTheme having been called first.
        /// </summary>
        private ThemeInfo theme = null;

        /// <summary>
        /// Confirm mode flag, false by default; ApplyTheme reads it once to set the confirm
        /// controls' visibility and the button's starting state.
        /// </summary>
        private bool enableConfirmBox = false;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Static Fields
        /// <summary>
        /// Points at the most recently constructed form; ShowMessageBox sets it to null before
        /// building a new form and again after the dialog ends.
        /// </summary>
        public static MessageBoxForm Instance;
        #endregion

        public System.Windows.Forms.Label TextLabel;
        private BriraLin.Controls.ShadowBox okButtonBox;
        private BriraLin.Controls.SharpButton EnterButton;
        private Label confirmLabel;
        private TextBoxEx confirmText;
        #region Init
        public MessageBoxForm()
        {
            Instance = this;
            InitializeComponent();
        }

        /// <summary>
        /// Set this before ApplyTheme, because the confirm controls' visibility and the button's
        /// starting state are applied only there; key handling and text-change handling read the
        /// flag live.
        /// </summary>
        [Category("Advanced Appearance")]
        public bool EnableConfirmBox
        {
            set
            {
                enableConfirmBox = value;
            }
            get
            {
                return enableConfirmBox;
            }
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;
            Color dialogForeColor = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Color dialogBackColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            Color formBorderColor = theme.GetColorOf(ThemePartNames.popupWindowBorderColor);

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);

            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);

            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);

            confirmText.ForeColor = dialogForeColor;
            // The control font and the inner text font are both the theme font two points larger,
            // so a 10-point theme gives 12-point text, the same size the button uses.
            confirmText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2,FontStyle.Regular);
            confirmText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2,FontStyle.Regular);
            confirmText.Visible = enableConfirmBox;
            confirmLabel.Visible = enableConfirmBox;
            // In confirm mode the button starts disabled, with inactive colors, until
            // ConfirmText_TextChanged sees the confirmation word; otherwise it starts enabled.
            InitializeButton(EnterButton, new Font(this.theme.Font.FontFamily, theme.Font.Size + 2), !enableConfirmBox);

        }


        /// <summary>
        /// Restyles the button from the cached theme colors for the given state; the hover and
        /// click gradients always use the highlighted pair, while the normal fill and the left 3D
        /// border switch between the active and inactive pairs. A null font leaves the current font
        /// in place.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            if (font != null)
            {
                button.Font = font;
            }
            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;
            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;

            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;

            if (enabled)
            {
                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;

                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;


                button.UseDisabledText = false;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
                button.UseDisabledText = false;
            }
            // UpdateDimBlends runs only after both the colors and Enabled are set, and
            // Invalidate(true) repaints the form together with its child controls.
            button.Enabled = enabled;
            button.UpdateDimBlends();

            this.Invalidate(true);
        }



        private void MessageBoxForm_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Keyboard Functions

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        /// <summary>
        /// Reports Escape, Return and Tab key-ups as handled when the base did not handle them; the
        /// actions for these keys run in ProcessKeyDown.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            bool ret = base.ProcessKeyUp(keyData);
            if (!ret)
            {
                if (keyData == Keys.Escape)
                {
                    ret = true;
                }
                else if (keyData == Keys.Return)
                {
                    ret = true;
                }
                else if (keyData == Keys.Tab)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns true when the key counts as handled. Escape and Return act only when
        /// stillPressed is false, so an auto-repeating key cannot trigger the close twice.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (!base.ProcessKeyDown(keyData, stillPressed))
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        if (!stillPressed)
                        {
                            DialogResult = DialogResult.Cancel;
                            PostClose(false);
                        }
                        return true;
                    case Keys.Return:
                        if (!stillPressed)
                        {
                            if (EnterButton.Enabled)
                            {
                                // Return presses the button only while it is enabled, so in
                                // confirm mode Enter does nothing until the word is typed; the
                                // callback then sets OK and posts the close.
                                PressEnterButton(EnterButton, () =>
                                {
                                    DialogResult = DialogResult.OK;
                                    PostClose(false);
                                });
                            }
                        }
                        return true;
                    // Tab is reported as handled and does nothing here.
                    case Keys.Tab:
                        return true;
                    // Other keys are reported as handled unless confirm mode is on; in that mode
                    // this returns false and leaves them unhandled, as typing into the confirm box
                    // requires.
                    default:
                        if (!enableConfirmBox)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                }
            }
            return true;
        }
        #endregion

        #region Mouse Functions

        /// <summary>
        /// The mouse path sets OK and closes the form directly, while the keyboard path goes
        /// through PressEnterButton and PostClose.
        /// </summary>
        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Public Static Functions to Show Message Box
        /// <summary>
        /// Returns Cancel without showing anything when parentForm is null; otherwise it returns
        /// what ShowDialog reports. parentForm is cast to IWin32Window to own the dialog, so it
        /// must implement that interface as well.
        /// </summary>
        public static DialogResult ShowMessageBox(IDialogBase parentForm, string text, string caption, ContentAlignment textAlign = ContentAlignment.MiddleCenter, bool useConfirmFrase = false)
        {
            if (parentForm == null) return DialogResult.Cancel;
            DialogResult ret = DialogResult.Cancel;
            try
            {
                Instance = null;

                // Construction, Init and ApplyTheme all happen inside the DPI awareness scope, and
                // ShowDialog runs only after that scope has been disposed.
                using (DpiAwarenessContext.Activate())
                {
                    Instance = new MessageBoxForm();

                    Instance.CaptionText = caption;
                    Instance.TextLabel.Text = text;
                    Instance.TextLabel.TextAlign = textAlign;
                    // Must come before ApplyTheme, which reads this flag to set up the confirm
                    // controls and the button.
                    Instance.EnableConfirmBox = useConfirmFrase;
                    Instance.Init(parentForm.UIContainer);
                    Instance.ApplyTheme(parentForm.UIContainer.CurrentTheme);
                }

                // The inner finally disposes the form even if ShowDialog throws, and the outer
                // finally clears Instance even if construction or theming throws.
                try
                {
                    ret = Instance.ShowDialog((IWin32Window)parentForm);
                }
                finally
                {
                    if (Instance != null) Instance.Dispose();
                }
            }
            finally
            {
                Instance = null;
            }
            return ret;
        }

        /// <summary>
        /// Follows the same flow as the IDialogBase overload, but the container and the owner
        /// window come from the manager, and the caption logo is explicitly hidden.
        /// </summary>
        public static DialogResult ShowMessageBox(XmlUIManager manager, string text, string caption, ContentAlignment textAlign = ContentAlignment.MiddleCenter, bool useConfirmFrase = false)
        {
            if (manager == null) return DialogResult.Cancel;
            DialogResult ret = DialogResult.Cancel;
            try
            {
                Instance = null;
                using (DpiAwarenessContext.Activate())
                {
                    Instance = new MessageBoxForm();
                    Instance.Caption.ShowLogo = false;
                    Instance.CaptionText = caption;
                    Instance.TextLabel.Text = text;
                    Instance.TextLabel.TextAlign = textAlign;
                    Instance.EnableConfirmBox = useConfirmFrase;
                    Instance.Init(manager.Container);
                    Instance.ApplyTheme(manager.Container.CurrentTheme);
                }

                try
                {
                    ret = Instance.ShowDialog((IWin32Window)manager);
                }
                finally
                {
                    if (Instance != null) Instance.Dispose();
                }
            }
            finally
            {
                Instance = null;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// In confirm mode focus moves to the text box when the form is first shown, so the user
        /// can start typing straight away.
        /// </summary>
        private void MessageBoxForm_Shown(object sender, EventArgs e)
        {
            if (enableConfirmBox)
            {
                confirmText.SetFocus();
            }
        }

        /// <summary>
        /// Restyles the button on every text change: only the exact, case-sensitive text OKAY
        /// enables it, while anything else, such as okay or OKAY followed by a space, disables it.
        /// </summary>
        private void ConfirmText_TextChanged(object sender, EventArgs e)
        {
            if (enableConfirmBox)
            {
                if (string.Compare(confirmText.Text, "OKAY", false) == 0)
                {
                    InitializeButton(EnterButton, new Font(this.theme.Font.FontFamily, theme.Font.Size + 2), true);
                }
                else
                {
                    InitializeButton(EnterButton, new Font(this.theme.Font.FontFamily, theme.Font.Size + 2), false);
                }
            }
        }

        #region Private Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, but the base disposal
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxForm));
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            this.TextLabel = new System.Windows.Forms.Label();
            this.okButtonBox = new BriraLin.Controls.ShadowBox();
            this.EnterButton = new BriraLin.Controls.SharpButton();
            this.confirmText = new BriraLin.Controls.TextBoxEx();
            this.confirmLabel = new System.Windows.Forms.Label();
            this.BackPanel.SuspendLayout();
            this.okButtonBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Controls.Add(this.confirmLabel);
            this.BackPanel.Controls.Add(this.confirmText);
            this.BackPanel.Controls.Add(this.okButtonBox);
            this.BackPanel.Controls.Add(this.TextLabel);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(376, 191);
            // 
            // Caption
            // 
            this.Caption.Fill.Style = BriraLin.Common.FillStyle.None;
            this.Caption.ShowLogo = false;
            this.Caption.Size = new System.Drawing.Size(376, 45);
            // 
            // TextLabel
            // 
            this.TextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TextLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextLabel.Location = new System.Drawing.Point(0, 0);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.TextLabel.Size = new System.Drawing.Size(376, 93);
            this.TextLabel.TabIndex = 0;
            this.TextLabel.Text = "label1";
            this.TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okButtonBox
            // 
            this.okButtonBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButtonBox.Controls.Add(this.EnterButton);
            this.okButtonBox.Location = new System.Drawing.Point(257, 120);
            this.okButtonBox.Name = "okButtonBox";
            this.okButtonBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.okButtonBox.ShadowHeight = 10;
            this.okButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("okButtonBox.ShadowOffset")));
            this.okButtonBox.ShadowOn = true;
            this.okButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("okButtonBox.ShadowScale")));
            this.okButtonBox.Size = new System.Drawing.Size(107, 58);
            this.okButtonBox.TabIndex = 52;
            // 
            // EnterButton
            // 
            this.EnterButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.EnterButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.EnterButton.ColorHoverFillBlend = cBlendItems2;
            this.EnterButton.DesignerSelected = false;
            this.EnterButton.FillTypeAngle = 0F;
            this.EnterButton.ImageIndex = 0;
            this.EnterButton.Location = new System.Drawing.Point(4, 1);
            this.EnterButton.Name = "EnterButton";
            this.EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.SharpButtonRight;
            this.EnterButton.Size = new System.Drawing.Size(100, 45);
            this.EnterButton.TabIndex = 2;
            this.EnterButton.Text = "Enter";
            this.EnterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EnterButton.TextMargin = new System.Windows.Forms.Padding(22, 2, 2, 2);
            this.EnterButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.EnterButton_ClickButtonArea);
            // 
            // confirmText
            // 
            this.confirmText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.confirmText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.confirmText.BorderColor = System.Drawing.Color.Black;
            this.confirmText.Location = new System.Drawing.Point(24, 143);
            this.confirmText.Name = "confirmText";
            this.confirmText.NumbersOnly = false;
            this.confirmText.Padding = new System.Windows.Forms.Padding(2);
            this.confirmText.Size = new System.Drawing.Size(85, 35);
            this.confirmText.TabIndex = 1;
            this.confirmText.Tag = "";
            this.confirmText.TextBackColor = System.Drawing.SystemColors.Window;
            this.confirmText.TextFont = new System.Drawing.Font("Arial", 9F);
            this.confirmText.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.confirmText.TextMaxLength = 255;
            this.confirmText.TextChanged += new System.EventHandler(this.ConfirmText_TextChanged);
            // 
            // confirmLabel
            // 
            this.confirmLabel.AutoSize = true;
            this.confirmLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.confirmLabel.Location = new System.Drawing.Point(21, 120);
            this.confirmLabel.Name = "confirmLabel";
            this.confirmLabel.Size = new System.Drawing.Size(165, 18);
            this.confirmLabel.TabIndex = 0;
            this.confirmLabel.Text = "Type \'OKAY\' to confirm";
            // 
            // MessageBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(380, 240);
            this.Name = "MessageBoxForm";
            this.ShowLogo = false;
            this.Load += new System.EventHandler(this.MessageBoxForm_Load);
            this.Shown += new System.EventHandler(this.MessageBoxForm_Shown);
            this.BackPanel.ResumeLayout(false);
            this.BackPanel.PerformLayout();
            this.okButtonBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
