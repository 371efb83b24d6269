using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Borders options of the Borders and Shading dialog: the distance of the border from the
    /// text, F1 top, F2 bottom, F3 left, F4 right (in points), with the borders previewed. OK
    /// (Enter or F12) hands the distances back.
    /// </summary>
    internal partial class BordersOptionsDialog : MyFormBase<EmptyModel>
    {
        #region Fields

        private ThemeInfo theme = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private Form parentDialog = null;
        private bool lockControlsUpdate = false;

        private Color controlBackColorStart, controlBackColorEnd, controlForeColor;
        private Color controlHighlightedBackColorStart, controlHighlightedBackColorEnd;
        private Color controlBorderInnerColor;
        private Color line3DStartColor, line3DEndColor;

        private DialogPanel mainPanel;
        private SharpButton EnterButton;
        private System.ComponentModel.IContainer components = null;
        private int topValue = 0;
        private int bottomValue = 0;
        private int leftValue = 0;
        private int rightValue = 0;

        private SimpleLabel distanceHeader;
        private SharpButton F1TopButton;
        private TextBoxEx F1TopText;
        private SharpButton F2BottomButton;
        private TextBoxEx F2BottomText;
        private SharpButton F3LeftButton;
        private TextBoxEx F3LeftText;
        private SharpButton F4RightButton;
        private TextBoxEx F4RightText;
        private BordersAndShadingDialog.BordersPreviewPanel preview;
        #endregion

        #region Constructor

        public BordersOptionsDialog()
        {
            InitializeComponent();
        }

        public BordersOptionsDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
        }

        #endregion

        #region Values

        public int CurrentTopValue
        {
            get { return topValue; }
        }

        public int CurrentBottomValue
        {
            get { return bottomValue; }
        }

        public int CurrentLeftValue
        {
            get { return leftValue; }
        }

        public int CurrentRightValue
        {
            get { return rightValue; }
        }

        /// <summary>
        /// The four distances, then what the preview shows: the borders of each side (shown,
        /// style, widths), the setting, the colours, the shading and the preview style, as the
        /// Borders and Shading dialog's own preview takes them.
        /// </summary>
        public void SetValues(int top, int left, int right, int bottom, int borderStyleIndex,
                              bool leftBorder, int borderLeftIndex, List<int> borderLeftWidth,
                              bool topBorder, int borderTopIndex, List<int> borderTopWidth,
                              bool rightBorder, int borderRightIndex, List<int> borderRightWidth,
                              bool bottomBorder, int borderBottomIndex, List<int> borderBottomWidth,
                              bool horizontal, int borderHorIndex, List<int> borderHorWidth,
                              bool vertical, int borderVertIndex, List<int> borderVertWidth,
                              int borderSettings,
                              Color borderLeftColor, Color borderTopColor, Color borderRightColor,
                              Color borderBottomColor, Color borderHorColor, Color borderVertColor,
                              Color fillColor, Color patternColor, int shadingStyleIndex,
                              BordersAndShadowPreviewStyle previewStyle)
        {
            topValue = top;
            leftValue = left;
            rightValue = right;
            bottomValue = bottom;
            preview.SetBorders(borderStyleIndex, leftBorder, borderLeftIndex, borderLeftWidth,
                topBorder, borderTopIndex, borderTopWidth, rightBorder, borderRightIndex, borderRightWidth,
                bottomBorder, borderBottomIndex, borderBottomWidth, horizontal, borderHorIndex, borderHorWidth,
                vertical, borderVertIndex, borderVertWidth, string.Empty, Font, borderSettings,
                borderLeftColor, borderTopColor, borderRightColor, borderBottomColor, borderHorColor, borderVertColor,
                fillColor, patternColor, shadingStyleIndex, left, top, right, bottom, previewStyle);
            lockControlsUpdate = true;
            ShowDistances();
            lockControlsUpdate = false;
        }

        /// <summary>
        /// Centres the dialog over the one that opened it, kept on the screen.
        /// </summary>
        public override void SetWindowPosition()
        {
            if (parentDialog == null)
            {
                base.SetWindowPosition();
                return;
            }
            Rectangle area = Screen.FromControl(parentDialog).WorkingArea;
            int left = parentDialog.Left + (parentDialog.Width - this.Width) / 2;
            int top = parentDialog.Top + (parentDialog.Height - this.Height) / 2;
            left = Math.Max(area.Left, Math.Min(left, area.Right - this.Width));
            top = Math.Max(area.Top, Math.Min(top, area.Bottom - this.Height));
            SetDesktopLocation(left, top);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            if (theme == null)
                return;
            this.theme = theme;
            ApplyThemeToControls(theme);
            preview.BackColor = Color.White;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dialogHandle = Handle;
        }

        /// <summary>
        /// Reads the four distances (in points); a value that is not a number keeps the one
        /// before. The preview follows.
        /// </summary>
        private void ReadDistances()
        {
            int value;
            if (int.TryParse(F1TopText.Text.Trim().Replace("pt", string.Empty).Trim(), out value) && value >= 0) topValue = value;
            if (int.TryParse(F2BottomText.Text.Trim().Replace("pt", string.Empty).Trim(), out value) && value >= 0) bottomValue = value;
            if (int.TryParse(F3LeftText.Text.Trim().Replace("pt", string.Empty).Trim(), out value) && value >= 0) leftValue = value;
            if (int.TryParse(F4RightText.Text.Trim().Replace("pt", string.Empty).Trim(), out value) && value >= 0) rightValue = value;
            preview.UpdateMargins(topValue, bottomValue, leftValue, rightValue);
        }

        private void ShowDistances()
        {
            F1TopText.Text = topValue + " pt";
            F2BottomText.Text = bottomValue + " pt";
            F3LeftText.Text = leftValue + " pt";
            F4RightText.Text = rightValue + " pt";
        }

        private void Distance_OnApplyText(object sender, bool textChanged, ref string text)
        {
            if (!lockControlsUpdate)
                ReadDistances();
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            ReadDistances();
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Keys and buttons

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed))
                return true;
            if (stillPressed)
                return false;

            switch (keyData)
            {
                case Keys.F1:
                    FocusText(F1TopText);
                    return true;
                case Keys.F2:
                    FocusText(F2BottomText);
                    return true;
                case Keys.F3:
                    FocusText(F3LeftText);
                    return true;
                case Keys.F4:
                    FocusText(F4RightText);
                    return true;
                case Keys.F12:
                case Keys.Return:
                    EnterButton_ClickButtonArea(EnterButton, null);
                    return true;
            }
            return false;
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            return base.ProcessKeyUp(keyData);
        }

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        private void CommonButtonClick(object sender, MouseEventArgs e)
        {
            if (sender == F1TopButton)
                FocusText(F1TopText);
            else if (sender == F2BottomButton)
                FocusText(F2BottomText);
            else if (sender == F3LeftButton)
                FocusText(F3LeftText);
            else if (sender == F4RightButton)
                FocusText(F4RightText);
        }

        private void CommonControlClick(object sender, EventArgs e)
        {
        }

        #endregion

        #region Theme and layout helpers

        private void ReadThemeColors(ThemeInfo theme)
        {
            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
        }

        /// <summary>
        /// Gives the panel and every control on it the theme's colours and fonts: headers bold and
        /// two points larger, buttons bold and one point larger, the rest one point larger.
        /// </summary>
        private void ApplyThemeToControls(ThemeInfo theme)
        {
            ReadThemeColors(theme);
            mainPanel.BackColor = theme.GetColorOf(ThemePartNames.dialogPanelActiveBackgroundColor);
            Color fore = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Font headerFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            Font textFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            foreach (Control control in mainPanel.Controls)
            {
                if (control is SharpButton)
                    InitializeButton((SharpButton)control, buttonFont);
                else if (control is SimpleLabel)
                {
                    control.Font = "value".Equals(control.Tag) ? textFont : headerFont;
                    control.ForeColor = fore;
                }
                else if (control is TextBoxEx)
                {
                    TextBoxEx text = (TextBoxEx)control;
                    text.Font = textFont;
                    text.TextFont = textFont;
                    text.ForeColor = fore;
                }
                else
                {
                    control.Font = textFont;
                    control.ForeColor = fore;
                }
            }
            Invalidate(true);
        }

        private void InitializeButton(SharpButton button, Font font)
        {
            button.Font = font;
            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.Always;
            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorFillBlend.iColor[0] = controlBackColorStart;
            button.ColorFillBlend.iColor[1] = controlBackColorEnd;
            button.Left3DBorderColor1 = line3DStartColor;
            button.Left3DBorderColor2 = line3DEndColor;
            button.UseDisabledText = false;
            button.UpdateDimBlends();
        }

        private void FocusText(TextBoxEx text)
        {
            if (!text.Enabled)
                return;
            text.SetFocus();
            text.SelectAll();
        }

        private SharpButton NewKeyButton(string text, int left, int top, int width = 44)
        {
            SharpButton button = new SharpButton();
            button.Text = text;
            button.Location = new Point(left, top);
            button.Size = new Size(width, 26);
            button.ClickButtonArea += new ClickButtonArea_EventHandler(CommonButtonClick);
            mainPanel.Controls.Add(button);
            return button;
        }

        private TextBoxEx NewText(string label, int left, int top, int width)
        {
            TextBoxEx text = new TextBoxEx();
            text.LabelText = label;
            text.Location = new Point(left, top);
            text.Size = new Size(width, 26);
            mainPanel.Controls.Add(text);
            return text;
        }

        /// <summary>
        /// The radio button draws only its ring, so its text is a label beside it that clicks it.
        /// </summary>
        private RadioButtonEx NewRadio(string text, int left, int top, int width)
        {
            RadioButtonEx radio = new RadioButtonEx();
            radio.Location = new Point(left, top);
            radio.Size = new Size(22, 26);
            // Each dialog keeps its own groups, so a click only reports itself.
            radio.AutoCheck = false;
            radio.Click += new EventHandler(CommonControlClick);
            mainPanel.Controls.Add(radio);
            if (!string.IsNullOrEmpty(text))
            {
                Label label = new Label();
                label.Text = text;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.BackColor = Color.Transparent;
                label.Location = new Point(left + 24, top);
                label.Size = new Size(Math.Max(0, width - 24), 26);
                label.Click += delegate { CommonControlClick(radio, EventArgs.Empty); };
                mainPanel.Controls.Add(label);
            }
            return radio;
        }

        private CheckBoxEx NewCheck(string text, int left, int top, int width)
        {
            CheckBoxEx check = new CheckBoxEx();
            check.Text = text;
            check.Location = new Point(left, top);
            check.Size = new Size(width, 26);
            check.AutoCheck = false;
            check.Click += new EventHandler(CommonControlClick);
            mainPanel.Controls.Add(check);
            return check;
        }

        /// <summary>
        /// A label that shows a value chosen with its function key.
        /// </summary>
        private SimpleLabel NewValue(string text, int left, int top, int width)
        {
            SimpleLabel label = NewHeader(text, left, top + 2, width);
            label.Tag = "value";
            return label;
        }

        private SimpleLabel NewHeader(string text, int left, int top, int width)
        {
            SimpleLabel label = new SimpleLabel();
            label.Text = text;
            label.Location = new Point(left, top);
            label.Size = new Size(width, 24);
            mainPanel.Controls.Add(label);
            return label;
        }

        private void NewMainPanel()
        {
            mainPanel = new DialogPanel();
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Name = "mainPanel";
            BackPanel.Controls.Add(mainPanel);
        }

        private SharpButton NewEnterButton(string text, int left, int top)
        {
            SharpButton button = new SharpButton();
            button.Text = text;
            button.Location = new Point(left, top);
            button.Size = new Size(100, 28);
            button.ClickButtonArea += new ClickButtonArea_EventHandler(EnterButton_ClickButtonArea);
            mainPanel.Controls.Add(button);
            return button;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            NewMainPanel();
            this.distanceHeader = NewHeader("Distance from text", 10, 8, 300);
            this.F1TopButton = NewKeyButton("F1", 10, 36);
            this.F1TopText = NewText("Top:", 62, 36, 130);
            this.F2BottomButton = NewKeyButton("F2", 10, 68);
            this.F2BottomText = NewText("Bottom:", 62, 68, 130);
            this.F3LeftButton = NewKeyButton("F3", 10, 100);
            this.F3LeftText = NewText("Left:", 62, 100, 130);
            this.F4RightButton = NewKeyButton("F4", 10, 132);
            this.F4RightText = NewText("Right:", 62, 132, 130);
            foreach (TextBoxEx text in new TextBoxEx[] { F1TopText, F2BottomText, F3LeftText, F4RightText })
                text.OnApplyText += new OnApplyText_EventHandler(Distance_OnApplyText);
            this.preview = new BordersAndShadingDialog.BordersPreviewPanel();
            this.preview.Location = new Point(206, 36);
            this.preview.Size = new Size(170, 170);
            this.mainPanel.Controls.Add(this.preview);
            this.EnterButton = NewEnterButton("Enter  OK", 276, 218);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(390, 304);
            this.Name = "BordersOptionsDialog";
            this.Text = "Borders Options";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
