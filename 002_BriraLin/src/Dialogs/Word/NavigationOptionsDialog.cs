using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Search options of the navigation pane: F1 to F10 switch the options, F11 Set As Default
    /// (OnSetDefault hands the options as shown to the pane, which keeps them as its defaults).
    /// OK (Enter or F12) hands them back to the pane.
    /// </summary>
    internal partial class NavigationOptionsDialog : MyFormBase<EmptyModel>
    {
        #region Fields

        public delegate void SetDefault_EventHandler(bool matchCaseState, bool findWholeWordsState, bool useWildcardsState, bool soundsLikeState,
            bool findAllWordState, bool highlightAllState, bool matchPrefix, bool matchSuffix, bool ignorePunctuations, bool ignoreWhiteSpaces);

        /// <summary>
        /// Set As Default was chosen: the options as shown, for the pane to keep.
        /// </summary>
        public event SetDefault_EventHandler OnSetDefault;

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
        private SharpButton MatchCaseButton;
        private CheckBoxEx MatchCaseCheck;
        private SharpButton FindWholeWordsButton;
        private CheckBoxEx FindWholeWordsCheck;
        private SharpButton UseWildcardsButton;
        private CheckBoxEx UseWildcardsCheck;
        private SharpButton SoundsLikeButton;
        private CheckBoxEx SoundsLikeCheck;
        private SharpButton FindAllWordButton;
        private CheckBoxEx FindAllWordCheck;
        private SharpButton HighlightAllButton;
        private CheckBoxEx HighlightAllCheck;
        private SharpButton MatchPrefixButton;
        private CheckBoxEx MatchPrefixCheck;
        private SharpButton MatchSuffixButton;
        private CheckBoxEx MatchSuffixCheck;
        private SharpButton IgnorePunctuationsButton;
        private CheckBoxEx IgnorePunctuationsCheck;
        private SharpButton IgnoreWhiteSpacesButton;
        private CheckBoxEx IgnoreWhiteSpacesCheck;
        private SharpButton SetDefaultButton;
        private bool matchCase = false;
        private bool findWholeWords = false;
        private bool useWildcards = false;
        private bool soundsLike = false;
        private bool findAllWord = false;
        private bool highlightAll = false;
        private bool matchPrefix = false;
        private bool matchSuffix = false;
        private bool ignorePunctuations = false;
        private bool ignoreWhiteSpaces = false;
        #endregion

        #region Constructor

        public NavigationOptionsDialog()
        {
            InitializeComponent();
        }

        public NavigationOptionsDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
        }

        #endregion

        #region Options

        public bool MatchCaseState
        {
            get { return matchCase; }
        }

        public bool FindWholeWordsState
        {
            get { return findWholeWords; }
        }

        public bool UseWildcardsState
        {
            get { return useWildcards; }
        }

        public bool SoundsLikeState
        {
            get { return soundsLike; }
        }

        public bool FindAllWordState
        {
            get { return findAllWord; }
        }

        public bool HighlightAllState
        {
            get { return highlightAll; }
        }

        public bool MatchPrefix
        {
            get { return matchPrefix; }
        }

        public bool MatchSuffix
        {
            get { return matchSuffix; }
        }

        public bool IgnorePunctuations
        {
            get { return ignorePunctuations; }
        }

        public bool IgnoreWhiteSpaces
        {
            get { return ignoreWhiteSpaces; }
        }

        public void SetOptions(bool matchCase, bool findWholeWords, bool useWildcards, bool soundsLike, bool findAllWord, bool highlightAll, bool matchPrefix, bool matchSuffix, bool ignorePunctuations, bool ignoreWhiteSpaces)
        {
            this.matchCase = matchCase;
            this.findWholeWords = findWholeWords;
            this.useWildcards = useWildcards;
            this.soundsLike = soundsLike;
            this.findAllWord = findAllWord;
            this.highlightAll = highlightAll;
            this.matchPrefix = matchPrefix;
            this.matchSuffix = matchSuffix;
            this.ignorePunctuations = ignorePunctuations;
            this.ignoreWhiteSpaces = ignoreWhiteSpaces;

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
                MatchCaseCheck.Checked = matchCase;
                FindWholeWordsCheck.Checked = findWholeWords;
                UseWildcardsCheck.Checked = useWildcards;
                SoundsLikeCheck.Checked = soundsLike;
                FindAllWordCheck.Checked = findAllWord;
                HighlightAllCheck.Checked = highlightAll;
                MatchPrefixCheck.Checked = matchPrefix;
                MatchSuffixCheck.Checked = matchSuffix;
                IgnorePunctuationsCheck.Checked = ignorePunctuations;
                IgnoreWhiteSpacesCheck.Checked = ignoreWhiteSpaces;
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        private void RaiseSetDefault()
        {
            OnSetDefault?.Invoke(matchCase, findWholeWords, useWildcards, soundsLike, findAllWord, highlightAll,
                matchPrefix, matchSuffix, ignorePunctuations, ignoreWhiteSpaces);
        }

        private void Toggle(ref bool option)
        {
            option = !option;
            UpdateControls();
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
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
                    Toggle(ref matchCase);
                    return true;
                case Keys.F2:
                    Toggle(ref findWholeWords);
                    return true;
                case Keys.F3:
                    Toggle(ref useWildcards);
                    return true;
                case Keys.F4:
                    Toggle(ref soundsLike);
                    return true;
                case Keys.F5:
                    Toggle(ref findAllWord);
                    return true;
                case Keys.F6:
                    Toggle(ref highlightAll);
                    return true;
                case Keys.F7:
                    Toggle(ref matchPrefix);
                    return true;
                case Keys.F8:
                    Toggle(ref matchSuffix);
                    return true;
                case Keys.F9:
                    Toggle(ref ignorePunctuations);
                    return true;
                case Keys.F10:
                    Toggle(ref ignoreWhiteSpaces);
                    return true;
                case Keys.F11:
                    RaiseSetDefault();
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
            CommonControlClick(sender, e);
        }

        private void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate)
                return;
            if (sender == SetDefaultButton)
                RaiseSetDefault();
            else if (sender == MatchCaseButton || sender == MatchCaseCheck)
                Toggle(ref matchCase);
            else if (sender == FindWholeWordsButton || sender == FindWholeWordsCheck)
                Toggle(ref findWholeWords);
            else if (sender == UseWildcardsButton || sender == UseWildcardsCheck)
                Toggle(ref useWildcards);
            else if (sender == SoundsLikeButton || sender == SoundsLikeCheck)
                Toggle(ref soundsLike);
            else if (sender == FindAllWordButton || sender == FindAllWordCheck)
                Toggle(ref findAllWord);
            else if (sender == HighlightAllButton || sender == HighlightAllCheck)
                Toggle(ref highlightAll);
            else if (sender == MatchPrefixButton || sender == MatchPrefixCheck)
                Toggle(ref matchPrefix);
            else if (sender == MatchSuffixButton || sender == MatchSuffixCheck)
                Toggle(ref matchSuffix);
            else if (sender == IgnorePunctuationsButton || sender == IgnorePunctuationsCheck)
                Toggle(ref ignorePunctuations);
            else if (sender == IgnoreWhiteSpacesButton || sender == IgnoreWhiteSpacesCheck)
                Toggle(ref ignoreWhiteSpaces);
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
            this.MatchCaseButton = NewKeyButton("F1", 10, 8);
            this.MatchCaseCheck = NewCheck("Match case", 62, 8, 260);
            this.FindWholeWordsButton = NewKeyButton("F2", 10, 40);
            this.FindWholeWordsCheck = NewCheck("Find whole words only", 62, 40, 260);
            this.UseWildcardsButton = NewKeyButton("F3", 10, 72);
            this.UseWildcardsCheck = NewCheck("Use wildcards", 62, 72, 260);
            this.SoundsLikeButton = NewKeyButton("F4", 10, 104);
            this.SoundsLikeCheck = NewCheck("Sounds like (English)", 62, 104, 260);
            this.FindAllWordButton = NewKeyButton("F5", 10, 136);
            this.FindAllWordCheck = NewCheck("Find all word forms (English)", 62, 136, 260);
            this.HighlightAllButton = NewKeyButton("F6", 10, 168);
            this.HighlightAllCheck = NewCheck("Highlight all", 62, 168, 260);
            this.MatchPrefixButton = NewKeyButton("F7", 10, 200);
            this.MatchPrefixCheck = NewCheck("Match prefix", 62, 200, 260);
            this.MatchSuffixButton = NewKeyButton("F8", 10, 232);
            this.MatchSuffixCheck = NewCheck("Match suffix", 62, 232, 260);
            this.IgnorePunctuationsButton = NewKeyButton("F9", 10, 264);
            this.IgnorePunctuationsCheck = NewCheck("Ignore punctuation characters", 62, 264, 260);
            this.IgnoreWhiteSpacesButton = NewKeyButton("F10", 10, 296);
            this.IgnoreWhiteSpacesCheck = NewCheck("Ignore white-space characters", 62, 296, 260);

            this.SetDefaultButton = NewKeyButton("F11  Set As Default", 10, 336, 160);
            this.EnterButton = NewEnterButton("Enter  OK", 222, 336);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(336, 336 + 28 + 12 + 46);
            this.Name = "NavigationOptionsDialog";
            this.Text = "Search Options";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
