using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Page Number Format dialog. F1 steps through the number formats, F2 includes the chapter
    /// number, F3 steps through the heading level a chapter starts with, F4 through the
    /// separators, F5 continues from the previous section, F6 starts at the number typed. OK
    /// (Enter or F12) writes the model's values back to Word through the presenter.
    /// </summary>
    [PresenterBinding(typeof(PageNumberFormatPresenter))]
    internal partial class PageNumberFormatDialog : MyFormBase<PageNumberFormatModel>, IPageNumberFormatView
    {
        #region Fields

        public event EventHandler OnLoaded;
        public event EventHandler OnUnloaded;
        public event EventHandler OnApply;

        /// <summary>
        /// In the order of the model's NumberFormat index.
        /// </summary>
        private static readonly string[] NumberFormats = new string[] { "1, 2, 3, ...", "- 1 -, - 2 -, - 3 -, ...", "a, b, c, ...", "A, B, C, ...", "i, ii, iii, ...", "I, II, III, ..." };

        /// <summary>
        /// In the order of the model's UseSeparator index.
        /// </summary>
        private static readonly string[] Separators = new string[] { "- (hyphen)", ". (period)", ": (colon)", "\u2014 (em dash)", "\u2013 (en dash)" };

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
        private SimpleLabel numberFormatHeader;
        private SimpleLabel pageNumberingHeader;
        private SharpButton F1FormatButton;
        private SimpleLabel F1FormatText;
        private SharpButton F2ChapterButton;
        private CheckBoxEx F2ChapterCheck;
        private SharpButton F3ChapterStartsButton;
        private SimpleLabel F3ChapterStartsText;
        private SharpButton F4SeparatorButton;
        private SimpleLabel F4SeparatorText;
        private SharpButton F5ContinueButton;
        private RadioButtonEx F5ContinueCheck;
        private SharpButton F6StartAtButton;
        private RadioButtonEx F6StartAtCheck;
        private TextBoxEx F6StartAtText;

        #endregion

        #region Constructor

        public PageNumberFormatDialog()
        {
            InitializeComponent();
        }

        public PageNumberFormatDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
        }

        #endregion

        #region MVP

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            if (theme == null)
                return;
            this.theme = theme;
            ApplyThemeToControls(theme);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLoaded?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dialogHandle = Handle;
        }

        protected override void OnDialogClosed()
        {
            OnUnloaded?.Invoke(this, EventArgs.Empty);
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void UpdateControls()
        {
            lockControlsUpdate = true;
            try
            {
                F1FormatText.Text = NumberFormats[Math.Max(0, Math.Min(Model.NumberFormat, NumberFormats.Length - 1))];
                F2ChapterCheck.Checked = Model.IncludeChapterNumberState;
                // Heading levels run from 1 to 9; 0 (no level read) shows as Heading 1.
                F3ChapterStartsText.Text = "Chapter starts with: Heading " + Math.Max(1, Model.ChapterStarts);
                F4SeparatorText.Text = "Use separator: " + Separators[Math.Max(0, Math.Min(Model.UseSeparator, Separators.Length - 1))];
                F3ChapterStartsButton.Enabled = Model.IncludeChapterNumberState;
                F4SeparatorButton.Enabled = Model.IncludeChapterNumberState;
                F3ChapterStartsText.Enabled = Model.IncludeChapterNumberState;
                F4SeparatorText.Enabled = Model.IncludeChapterNumberState;
                F5ContinueCheck.Checked = Model.ContinueFromState;
                F6StartAtCheck.Checked = Model.StartAtState;
                F6StartAtText.Text = Model.StartAt.ToString();
                F6StartAtText.Enabled = Model.StartAtState;
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        #endregion

        #region Actions

        private void ReadControls()
        {
            int value;
            if (Model.StartAtState && int.TryParse(F6StartAtText.Text.Trim(), out value) && value >= 0)
                Model.StartAt = value;
        }

        private void NextNumberFormat()
        {
            Model.NumberFormat = (Model.NumberFormat + 1) % NumberFormats.Length;
            UpdateControls();
        }

        private void ToggleChapterNumber()
        {
            Model.IncludeChapterNumberState = !Model.IncludeChapterNumberState;
            if (Model.IncludeChapterNumberState && Model.ChapterStarts < 1)
                Model.ChapterStarts = 1;
            UpdateControls();
        }

        private void NextChapterStarts()
        {
            if (!Model.IncludeChapterNumberState)
                return;
            Model.ChapterStarts = Model.ChapterStarts % 9 + 1;
            UpdateControls();
        }

        private void NextSeparator()
        {
            if (!Model.IncludeChapterNumberState)
                return;
            Model.UseSeparator = (Model.UseSeparator + 1) % Separators.Length;
            UpdateControls();
        }

        private void SetContinueFrom(bool continueFrom)
        {
            ReadControls();
            Model.ContinueFromState = continueFrom;
            Model.StartAtState = !continueFrom;
            UpdateControls();
            if (!continueFrom)
                FocusText(F6StartAtText);
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            ReadControls();
            OnApply?.Invoke(this, EventArgs.Empty);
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
                    NextNumberFormat();
                    return true;
                case Keys.F2:
                    ToggleChapterNumber();
                    return true;
                case Keys.F3:
                    NextChapterStarts();
                    return true;
                case Keys.F4:
                    NextSeparator();
                    return true;
                case Keys.F5:
                    SetContinueFrom(true);
                    return true;
                case Keys.F6:
                    SetContinueFrom(false);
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
            if (sender == F1FormatButton)
                NextNumberFormat();
            else if (sender == F2ChapterButton)
                ToggleChapterNumber();
            else if (sender == F3ChapterStartsButton)
                NextChapterStarts();
            else if (sender == F4SeparatorButton)
                NextSeparator();
            else if (sender == F5ContinueButton)
                SetContinueFrom(true);
            else if (sender == F6StartAtButton)
                SetContinueFrom(false);
        }

        private void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate)
                return;
            if (sender == F2ChapterCheck)
                ToggleChapterNumber();
            else if (sender == F5ContinueCheck)
                SetContinueFrom(true);
            else if (sender == F6StartAtCheck)
                SetContinueFrom(false);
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

            this.numberFormatHeader = NewHeader("Number format", 10, 8, 292);
            this.F1FormatButton = NewKeyButton("F1", 10, 36);
            this.F1FormatText = NewValue(string.Empty, 62, 36, 240);
            this.F2ChapterButton = NewKeyButton("F2", 10, 68);
            this.F2ChapterCheck = NewCheck("Include chapter number", 62, 68, 240);
            this.F3ChapterStartsButton = NewKeyButton("F3", 10, 100);
            this.F3ChapterStartsText = NewValue(string.Empty, 62, 100, 240);
            this.F4SeparatorButton = NewKeyButton("F4", 10, 132);
            this.F4SeparatorText = NewValue(string.Empty, 62, 132, 240);

            this.pageNumberingHeader = NewHeader("Page numbering", 10, 168, 292);
            this.F5ContinueButton = NewKeyButton("F5", 10, 196);
            this.F5ContinueCheck = NewRadio("Continue from previous section", 62, 196, 240);
            this.F6StartAtButton = NewKeyButton("F6", 10, 228);
            this.F6StartAtCheck = NewRadio("Start at:", 62, 228, 90);
            this.F6StartAtText = NewText(string.Empty, 156, 228, 146);
            this.F6StartAtText.NumbersOnly = true;

            this.EnterButton = NewEnterButton("Enter  OK", 202, 268);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(316, 352);
            this.Name = "PageNumberFormatDialog";
            this.Text = "Page Number Format";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
