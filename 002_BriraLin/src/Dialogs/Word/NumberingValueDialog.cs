using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Set Numbering Value dialog of the Paragraph dialog: F1 starts the list anew at the value,
    /// F2 advances the value (skips numbers) instead, F3 the value of the paragraph's list level.
    /// OK (Enter or F12) hands the nine level values and the choice back to the dialog.
    /// </summary>
    internal partial class NumberingValueDialog : MyFormBase<EmptyModel>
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
        private int levelIndex = 0;
        private int[] numberingValues = new int[9];
        private bool useAdvancedValue = false;

        private SharpButton F1StartNewButton;
        private RadioButtonEx F1StartNewCheck;
        private SharpButton F2AdvanceButton;
        private RadioButtonEx F2AdvanceCheck;
        private SharpButton F3ValueButton;
        private TextBoxEx F3ValueText;

        #endregion

        #region Constructor

        public NumberingValueDialog()
        {
            InitializeComponent();
        }

        public NumberingValueDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
        }

        #endregion

        #region Values

        /// <summary>
        /// The value of each list level (index 0 is level 1), with the typed value at the
        /// paragraph's level.
        /// </summary>
        public int[] NumberingValues
        {
            get
            {
                ReadValue();
                return (int[])numberingValues.Clone();
            }
        }

        public bool UseNumberingAdvancedValue
        {
            get { return useAdvancedValue; }
        }

        /// <summary>
        /// levelIndex is the paragraph's list level (0 for level 1); values holds the current
        /// value of each level. Nine values are kept, missing ones as 0.
        /// </summary>
        public void SetNumberingValues(int levelIndex, int[] values, bool useAdvancedValue)
        {
            this.levelIndex = Math.Max(0, Math.Min(levelIndex, 8));
            this.numberingValues = new int[Math.Max(9, values == null ? 0 : values.Length)];
            if (values != null)
                Array.Copy(values, this.numberingValues, values.Length);
            this.useAdvancedValue = useAdvancedValue;
            UpdateControls();
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            if (theme == null)
                return;
            this.theme = theme;
            ApplyThemeToControls(theme);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dialogHandle = Handle;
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

        private void UpdateControls()
        {
            lockControlsUpdate = true;
            try
            {
                F1StartNewCheck.Checked = !useAdvancedValue;
                F2AdvanceCheck.Checked = useAdvancedValue;
                F3ValueText.LabelText = "Level " + (levelIndex + 1) + " value:";
                F3ValueText.Text = numberingValues[levelIndex].ToString();
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        /// <summary>
        /// A value that is not a number keeps the one before.
        /// </summary>
        private void ReadValue()
        {
            int value;
            if (int.TryParse(F3ValueText.Text.Trim(), out value) && value >= 0)
                numberingValues[levelIndex] = value;
        }

        private void SetAdvanced(bool advanced)
        {
            ReadValue();
            useAdvancedValue = advanced;
            UpdateControls();
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            ReadValue();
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
                    SetAdvanced(false);
                    return true;
                case Keys.F2:
                    SetAdvanced(true);
                    return true;
                case Keys.F3:
                    FocusText(F3ValueText);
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
            if (sender == F1StartNewButton)
                SetAdvanced(false);
            else if (sender == F2AdvanceButton)
                SetAdvanced(true);
            else if (sender == F3ValueButton)
                FocusText(F3ValueText);
        }

        private void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate)
                return;
            if (sender == F1StartNewCheck)
                SetAdvanced(false);
            else if (sender == F2AdvanceCheck)
                SetAdvanced(true);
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
            this.F1StartNewButton = NewKeyButton("F1", 10, 12);
            this.F1StartNewCheck = NewRadio("Start new list", 62, 12, 260);
            this.F2AdvanceButton = NewKeyButton("F2", 10, 44);
            this.F2AdvanceCheck = NewRadio("Advance value (skip numbers)", 62, 44, 260);
            this.F3ValueButton = NewKeyButton("F3", 10, 84);
            this.F3ValueText = NewText("Set value to:", 62, 84, 260);
            this.F3ValueText.NumbersOnly = true;
            this.EnterButton = NewEnterButton("Enter  OK", 222, 124);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(336, 210);
            this.Name = "NumberingValueDialog";
            this.Text = "Set Numbering Value";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
