/*
 * Shows a small themed popup with an ESC button and an F1 Set as default button, and turns keys or
 * clicks into a dialog result. ApplyTheme copies theme colours into fields and then styles both
 * buttons from them through InitializeButton. Escape cancels and closes on key down. F1 highlights
 * its button on key down and clicks it on key up. Clicks go through SharpButtonClick to
 * CommonButtonClick, which dispatches on the button's Tag; the F1 path sets OK, raises OnAction
 * with Keys.F1 and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Linq;

using BriraLin.Common;
using BriraLin.AppContainer;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Navigation context menu popup.
    /// </summary>

    #region Dialog class
    internal class NavigationContextMenuDialog : PopupWindowBase
    {
        #region Controls
        /// <summary>
        /// ESCButton sits inside ESCButtonRBox and F1SetAsDefaultButton inside shadowBox1; each box
        /// draws the shadow around its button.
        /// </summary>
        private BriraLin.Controls.ShadowBox ESCButtonRBox;
        private BriraLin.Controls.SharpButton ESCButton;
        private BriraLin.Controls.ShadowBox shadowBox1;
        private BriraLin.Controls.SharpButton F1SetAsDefaultButton;
        #endregion Controls

        //
        // Variables
        //
        #region Variables
        private Form parentDialog = null;
        /// <summary>
        /// When false, ProcessKeyDown ignores every key, and the next ProcessKeyUp only sets this
        /// back to true instead of handling its key, so that one key release is swallowed.
        /// </summary>
        private bool keyboardEnabled = true;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        /// <summary>
        /// Set by BeginLayout and cleared by EndLayout; an EndLayout without a preceding
        /// BeginLayout returns at once.
        /// </summary>
        private bool layoutStarted = false;
        #endregion Variables

        #region Database SolutionSet methods

        #region SolutionRegistry methods

        #endregion SolutionRegistry methods

        #endregion Database SolutionSet methods

        #region Dialog

        #region Constructors and Destructors
        public NavigationContextMenuDialog()
        {
            InitializeComponent();
        }
        #endregion Constructors and Destructors

        #region Accessors
        /// <summary>
        /// Read by ProcessKeyDown and ProcessKeyUp on each key message, so a change takes effect
        /// with the next key.
        /// </summary>
        public bool KeyboardEnabled
        {
            get { return keyboardEnabled; }
            set { keyboardEnabled = value; }
        }
        #endregion Accessors

        #region Colors
        /// <summary>
        /// Filled by ApplyTheme and read by InitializeButton; until ApplyTheme runs they hold
        /// Color.Empty, the default of the Color struct.
        /// </summary>
        private Color controlForeColor;
        private Color activePanelColor;
        private Color inactivePanelColor;
        private Color line3DStartColor;
        private Color line3DEndColor;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;
        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color controlInactiveForeColor;
        #endregion Colors
        #endregion Dialog

        #region Initializing methods
        #endregion Initializing methods

        #region PuzzleInformationDialog specific methods
        #endregion

        #region Dialog initialization
        public override void Init(HostUIContainer container)
        {
            base.Init(container);
        }

        #region ApplyThemeInfo
        #endregion ApplyThemeInfo

        #region ApplyTheme
        public override void ApplyTheme(ThemeInfo theme)
        {
            // The base runs first, so the colours set below are applied on top of whatever the
            // base sets.
            base.ApplyTheme(theme);

            this.theme = theme;

            Color thickLineColor = theme.GetColorOf(ThemePartNames.PanelAreaBorderColor);
            Color line3DColor = theme.GetColorOf(ThemePartNames.Line3DColor);

            activePanelColor = theme.GetColorOf(ThemePartNames.ActivePanelHighlightColor);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.InactivePanelHighlightColor);

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightedBackColorStart);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightedBackColorEnd);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.ControlHighlightedForeColor);

            controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackColorStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackColorEnd);
            controlForeColor = theme.GetColorOf(ThemePartNames.ControlForeColor);

            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackColorStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackColorEnd);
            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.ControlInactiveForeColor);

            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.ThinBorderOuterColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ThinBorderInnerColor);

            line3DStartColor = theme.GetColorOf(ThemePartNames.Line3DStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Line3DEndColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Line3DInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Line3DInactiveEndColor);

            // The popup's background is this fixed pale yellow whatever the theme says, matching
            // the designer value; BackPanel is given the same colour so no edge shows between
            // them.
            this.BackColor = Color.FromArgb(255, 255, 203);
            BackPanel.BackColor = this.BackColor;

            // Each button gets its own new bold font one point larger than the theme font, for
            // example 10pt from a 9pt theme font; both are styled as enabled.
            InitializeButton(F1SetAsDefaultButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(ESCButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
        }
        #endregion ApplyTheme

        /// <summary>
        /// Styles one button from the colour fields, so ApplyTheme must have filled them first. A
        /// null font keeps the button's current font. Hover and click fills use the highlight
        /// colours whatever the state. Only the normal fill and the left 3D border change between
        /// the enabled and inactive colour pairs.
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
            // Writes indexes 0 and 1 of each blend, which the designer creates with exactly two
            // colours.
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

            button.Enabled = enabled;
            // Called after all blend colours are set so the dimmed blends are rebuilt from the new
            // values; Invalidate(true) then repaints the button and its children.
            button.UpdateDimBlends();

            button.Invalidate(true);
        }
        #endregion Dialog initialization

        #region Show and Close methods
        public override void ShowPopup(IDialogBase ownerDialog)
        {
            base.ShowPopup(ownerDialog);
        }
        #endregion Show and Close methods

        #region Other public methods
        #endregion Other public methods

        #region Local imports
        #endregion

        #region Control updates
        public override void RemoveAll(bool release)
        {
            base.RemoveAll(release);
        }
        #endregion Control updates

        #region Combobox management

        #endregion Combobox automation methods

        #region Layout management
        public override void BeginLayout()
        {
            layoutStarted = true;

            base.BeginLayout();
        }

        /// <summary>
        /// After base.EndLayout, BackPanel is selected so keyboard focus lands inside the popup.
        /// The finally block clears layoutStarted even if Select throws, so the next BeginLayout
        /// and EndLayout pair still works.
        /// </summary>
        public override void EndLayout(Control ownerControl, int overlapping, int itemHeight = -1)
        {
            if (!layoutStarted) return;

            base.EndLayout(ownerControl, overlapping);

            try
            {
                BackPanel.Select();
            }
            finally
            {
                layoutStarted = false;
            }
        }
        #endregion Layout management

        #region Keyboard / Mouse methods

        /// <summary>
        /// Keys the base leaves unhandled are handled here. Escape, Enter and F1 return true, so
        /// they are consumed even while stillPressed is true, but they act only on the first press.
        /// Any other key, or any key while keyboardEnabled is false, returns false.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (keyboardEnabled)
            {
                if (!base.ProcessKeyDown(keyData, stillPressed))
                {
                    switch (keyData)
                    {
                        case Keys.Escape:
                            if (!stillPressed)
                            {
                                DialogResult = DialogResult.Cancel;
                                PostClose();
                            }
                            return true;

                        case Keys.Enter:
                            {
                                return true;
                            }
                        case Keys.F1:
                            if (!stillPressed)
                            {
                                // Key down only highlights the button; the click happens when F1
                                // is released in ProcessKeyUp.
                                F1SetAsDefaultButton.Highlight(true, EventSource.KeyboardInput);
                            }
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Always returns true, so every key release is reported as handled, including one that
        /// arrives while the keyboard is disabled.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            if (keyboardEnabled)
            {
                bool handled = base.ProcessKeyUp(keyData);

                if (!handled)
                {
                    switch (keyData)
                    {
                        case Keys.Escape:
                            break;

                        case Keys.F1:
                            // Removes the highlight set on key down, then clicks the button,
                            // completing the F1 press.
                            F1SetAsDefaultButton.Highlight(false, EventSource.KeyboardInput);
                            F1SetAsDefaultButton.PerformClick();
                            break;
                        case Keys.Return:
                            break;
                    }
                }
            }
            else
            {
                keyboardEnabled = true;
            }

            return true;
        }

        /// <summary>
        /// The base still sees every mouse message, but its result is not passed on: this method
        /// returns false in every case.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool handled = false;

            if (!base.ProcessMouseMessage(message, wParam, lParam))
            {
            }

            return handled;
        }

        protected override void WndProc(ref Message m)
        {
            // This one message is answered with a result of 1 and not passed to the base; every
            // other message goes to base.WndProc.
            const int WM_SUPPRESSED = 0x528B;

            switch (m.Msg)
            {
                case WM_SUPPRESSED:
                    m.Result = new IntPtr(1);
                    return;
            }

            base.WndProc(ref m);
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised by CommonButtonClick with Keys.F1 only, after DialogResult has been set to OK, so
        /// handlers can read that result.
        /// </summary>
        public delegate void OnAction_EventHandler(Keys key);
        public event OnAction_EventHandler OnAction;
        #endregion

        #region Theme
        /// <summary>
        /// Stored by ApplyTheme each time a theme is applied.
        /// </summary>
        private ThemeInfo theme = null;
        #endregion

        #region Support methods
        /// <summary>
        /// Adapts the ClickButtonArea signature, which carries MouseEventArgs, to CommonButtonClick
        /// so that both buttons share one dispatcher.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
          CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Chooses the action by the sender's Tag string; a null Tag or a sender of another type
        /// gives an empty tag and ends in the default case, which returns without closing. For
        /// example, Tag "ESC" sets Cancel and closes at once. Tag "F1SetAsDefault" sets OK, raises
        /// OnAction(Keys.F1) and then closes below.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            String tag = String.Empty;

            if (sender is SharpButton)
                tag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();

            else if (sender is RadioButtonEx)
                tag = (sender as RadioButtonEx).Tag == null ? "" : (sender as RadioButtonEx).Tag.ToString();

            switch (tag)
            {
                case "ESC":
                    {
                        DialogResult = DialogResult.Cancel;
                        PostClose();
                    }
                    return;

                case "F1SetAsDefault":
                    DialogResult = DialogResult.OK;
                    OnAction?.Invoke(Keys.F1);
                    break;

                default:
                    return;
            }

            // Reached only from the F1SetAsDefault case, because every other case returns before
            // this line.
            PostClose();

        }

        #endregion Support methods

        #region Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            // The base dispose runs in both cases and last, after the components owned here are
            // released.
            base.Dispose(disposing);
        }




        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationContextMenuDialog));
            BriraLin.Controls.cBlendItems BriraLin_Controls_ButtonBase_ColorClickFillBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems BriraLin_Controls_ButtonBase_ColorHoverFillBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems BriraLin_Controls_ButtonBase_ColorClickFillBlend1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems BriraLin_Controls_ButtonBase_ColorHoverFillBlend1 = new BriraLin.Controls.cBlendItems();
            this.ESCButtonRBox = new BriraLin.Controls.ShadowBox();
            this.ESCButton = new BriraLin.Controls.SharpButton();
            this.shadowBox1 = new BriraLin.Controls.ShadowBox();
            this.F1SetAsDefaultButton = new BriraLin.Controls.SharpButton();
            this.BackPanel.SuspendLayout();
            this.ESCButtonRBox.SuspendLayout();
            this.shadowBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.BackColor = System.Drawing.Color.Transparent;
            this.BackPanel.Controls.Add(this.ESCButtonRBox);
            this.BackPanel.Controls.Add(this.shadowBox1);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Rectangle;
            this.BackPanel.Size = new System.Drawing.Size(240, 160);
            // 
            // ESCButtonRBox
            // 
            this.ESCButtonRBox.Controls.Add(this.ESCButton);
            this.ESCButtonRBox.Location = new System.Drawing.Point(12, 12);
            this.ESCButtonRBox.Name = "ESCButtonRBox";
            this.ESCButtonRBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ESCButtonRBox.ShadowHeight = 10;
            this.ESCButtonRBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("ESCButtonRBox.ShadowOffset")));
            this.ESCButtonRBox.ShadowOn = true;
            this.ESCButtonRBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("ESCButtonRBox.ShadowScale")));
            this.ESCButtonRBox.Size = new System.Drawing.Size(60, 49);
            this.ESCButtonRBox.TabIndex = 64;
            // 
            // ESCButton
            // 
            this.ESCButton.BackColor = System.Drawing.Color.Transparent;
            this.ESCButton.BorderDoubleSize = true;
            BriraLin_Controls_ButtonBase_ColorClickFillBlend.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            BriraLin_Controls_ButtonBase_ColorClickFillBlend.iPoint = new float[] {
        0F,
        1F};
            this.ESCButton.ColorClickFillBlend = BriraLin_Controls_ButtonBase_ColorClickFillBlend;
            BriraLin_Controls_ButtonBase_ColorHoverFillBlend.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            BriraLin_Controls_ButtonBase_ColorHoverFillBlend.iPoint = new float[] {
        0F,
        1F};
            this.ESCButton.ColorHoverFillBlend = BriraLin_Controls_ButtonBase_ColorHoverFillBlend;
            this.ESCButton.DesignerSelected = false;
            this.ESCButton.FillTypeAngle = 0F;
            this.ESCButton.ImageIndex = 0;
            this.ESCButton.Location = new System.Drawing.Point(1, 1);
            this.ESCButton.Name = "ESCButton";
            this.ESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.FixedRight;
            this.ESCButton.Size = new System.Drawing.Size(50, 40);
            this.ESCButton.TabIndex = 0;
            this.ESCButton.Tag = "ESC";
            this.ESCButton.Text = "ESC";
            this.ESCButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ESCButton.TextMargin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.ESCButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // shadowBox1
            // 
            this.shadowBox1.Controls.Add(this.F1SetAsDefaultButton);
            this.shadowBox1.Location = new System.Drawing.Point(31, 81);
            this.shadowBox1.Name = "shadowBox1";
            this.shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox1.ShadowHeight = 10;
            this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
            this.shadowBox1.ShadowOn = true;
            this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
            this.shadowBox1.Size = new System.Drawing.Size(180, 49);
            this.shadowBox1.TabIndex = 161;
            // 
            // F1SetAsDefaultButton
            // 
            this.F1SetAsDefaultButton.BackColor = System.Drawing.Color.Transparent;
            this.F1SetAsDefaultButton.BorderDoubleSize = true;
            BriraLin_Controls_ButtonBase_ColorClickFillBlend1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            BriraLin_Controls_ButtonBase_ColorClickFillBlend1.iPoint = new float[] {
        0F,
        1F};
            this.F1SetAsDefaultButton.ColorClickFillBlend = BriraLin_Controls_ButtonBase_ColorClickFillBlend1;
            BriraLin_Controls_ButtonBase_ColorHoverFillBlend1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            BriraLin_Controls_ButtonBase_ColorHoverFillBlend1.iPoint = new float[] {
        0F,
        1F};
            this.F1SetAsDefaultButton.ColorHoverFillBlend = BriraLin_Controls_ButtonBase_ColorHoverFillBlend1;
            this.F1SetAsDefaultButton.DesignerSelected = false;
            this.F1SetAsDefaultButton.FillTypeAngle = 0F;
            this.F1SetAsDefaultButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F1SetAsDefaultButton.ImageIndex = 0;
            this.F1SetAsDefaultButton.ImageSize = new System.Drawing.Size(50, 22);
            this.F1SetAsDefaultButton.Location = new System.Drawing.Point(2, 2);
            this.F1SetAsDefaultButton.Margin = new System.Windows.Forms.Padding(6);
            this.F1SetAsDefaultButton.Name = "F1SetAsDefaultButton";
            this.F1SetAsDefaultButton.Size = new System.Drawing.Size(170, 40);
            this.F1SetAsDefaultButton.TabIndex = 151;
            this.F1SetAsDefaultButton.Tag = "F1SetAsDefault";
            this.F1SetAsDefaultButton.Text = "F1 Set as default";
            this.F1SetAsDefaultButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F1SetAsDefaultButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.F1SetAsDefaultButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // NavigationContextMenuDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            this.ClientSize = new System.Drawing.Size(240, 160);
            this.Name = "NavigationContextMenuDialog";
            this.Text = "Colors";
            this.BackPanel.ResumeLayout(false);
            this.ESCButtonRBox.ResumeLayout(false);
            this.shadowBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
    #endregion Dialog
}
