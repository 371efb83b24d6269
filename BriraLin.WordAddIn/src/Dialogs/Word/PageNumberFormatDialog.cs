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
    internal partial class PageNumberFormatDialog : KeyButtonsDialog<PageNumberFormatModel>, IPageNumberFormatView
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

        private bool lockControlsUpdate = false;

        private SharpButton EnterButton;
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

        #endregion

        #region MVP

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLoaded?.Invoke(this, EventArgs.Empty);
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
                // Word's heading level for chapters is 0-based: 0 is Heading 1, 8 Heading 9.
                F3ChapterStartsText.Text = "Chapter starts with: Heading " + (Model.ChapterStarts + 1);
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
            UpdateControls();
        }

        private void NextChapterStarts()
        {
            if (!Model.IncludeChapterNumberState)
                return;
            Model.ChapterStarts = (Model.ChapterStarts + 1) % 9;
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

        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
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

        protected override void CommonButtonClick(object sender, MouseEventArgs e)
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

        protected override void CommonControlClick(object sender, EventArgs e)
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

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();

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
