using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Search options of the Find and Replace pane: F1 steps through the search direction (All,
    /// Down, Up; the find model's direction index 0 to 2), F2 to F10 switch the options. OK
    /// (Enter or F12) hands them back to the pane.
    /// </summary>
    internal partial class SearchOptionsDialog : KeyButtonsDialog<EmptyModel>
    {
        #region Fields

        private bool lockControlsUpdate = false;

        private SharpButton EnterButton;
        private SharpButton MatchCaseButton;
        private CheckBoxEx MatchCaseCheck;
        private SharpButton MatchWholeWordsButton;
        private CheckBoxEx MatchWholeWordsCheck;
        private SharpButton UseWildcardsButton;
        private CheckBoxEx UseWildcardsCheck;
        private SharpButton SoundsLikeButton;
        private CheckBoxEx SoundsLikeCheck;
        private SharpButton FindAllWordButton;
        private CheckBoxEx FindAllWordCheck;
        private SharpButton MatchPrefixButton;
        private CheckBoxEx MatchPrefixCheck;
        private SharpButton MatchSuffixButton;
        private CheckBoxEx MatchSuffixCheck;
        private SharpButton IgnorePunctuationsButton;
        private CheckBoxEx IgnorePunctuationsCheck;
        private SharpButton IgnoreWhiteSpacesButton;
        private CheckBoxEx IgnoreWhiteSpacesCheck;
        private int searchDirectionIndex = 0;
        private SharpButton SearchDirectionButton;
        private SimpleLabel SearchDirectionText;
        private static readonly string[] SearchDirections = new string[] { "All", "Down", "Up" };
        private bool matchCase = false;
        private bool matchWholeWords = false;
        private bool useWildcards = false;
        private bool soundsLike = false;
        private bool findAllWord = false;
        private bool matchPrefix = false;
        private bool matchSuffix = false;
        private bool ignorePunctuations = false;
        private bool ignoreWhiteSpaces = false;
        #endregion

        #region Constructor

        public SearchOptionsDialog(Form parentDialog) : base(parentDialog)
        {
            InitializeComponent();
        }

        #endregion

        #region Options

        public bool MatchCaseState
        {
            get { return matchCase; }
        }

        public bool MatchWholeWordsState
        {
            get { return matchWholeWords; }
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

        /// <summary>
        /// 0 forward to the end and on from the start (All), 1 forward asking at the end (Down),
        /// 2 backward (Up).
        /// </summary>
        public int SearchDirectionIndex
        {
            get { return searchDirectionIndex; }
        }

        public void SetOptions(int searchDirectionIndex, bool matchCase, bool matchWholeWords, bool useWildcards, bool soundsLike, bool findAllWord, bool matchPrefix, bool matchSuffix, bool ignorePunctuations, bool ignoreWhiteSpaces)
        {
            this.searchDirectionIndex = Math.Max(0, Math.Min(searchDirectionIndex, SearchDirections.Length - 1));
            this.matchCase = matchCase;
            this.matchWholeWords = matchWholeWords;
            this.useWildcards = useWildcards;
            this.soundsLike = soundsLike;
            this.findAllWord = findAllWord;
            this.matchPrefix = matchPrefix;
            this.matchSuffix = matchSuffix;
            this.ignorePunctuations = ignorePunctuations;
            this.ignoreWhiteSpaces = ignoreWhiteSpaces;

            UpdateControls();
        }

        private void UpdateControls()
        {
            lockControlsUpdate = true;
            try
            {
                MatchCaseCheck.Checked = matchCase;
                MatchWholeWordsCheck.Checked = matchWholeWords;
                UseWildcardsCheck.Checked = useWildcards;
                SoundsLikeCheck.Checked = soundsLike;
                FindAllWordCheck.Checked = findAllWord;
                MatchPrefixCheck.Checked = matchPrefix;
                MatchSuffixCheck.Checked = matchSuffix;
                IgnorePunctuationsCheck.Checked = ignorePunctuations;
                IgnoreWhiteSpacesCheck.Checked = ignoreWhiteSpaces;
                SearchDirectionText.Text = "Search: " + SearchDirections[searchDirectionIndex];
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        private void NextSearchDirection()
        {
            searchDirectionIndex = (searchDirectionIndex + 1) % SearchDirections.Length;
            UpdateControls();
        }

        private void Toggle(ref bool option)
        {
            option = !option;
            UpdateControls();
        }

        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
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
                    NextSearchDirection();
                    return true;
                case Keys.F2:
                    Toggle(ref matchCase);
                    return true;
                case Keys.F3:
                    Toggle(ref matchWholeWords);
                    return true;
                case Keys.F4:
                    Toggle(ref useWildcards);
                    return true;
                case Keys.F5:
                    Toggle(ref soundsLike);
                    return true;
                case Keys.F6:
                    Toggle(ref findAllWord);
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
                case Keys.F12:
                case Keys.Return:
                    EnterButton_ClickButtonArea(EnterButton, null);
                    return true;
            }
            return false;
        }

        protected override void CommonButtonClick(object sender, MouseEventArgs e)
        {
            CommonControlClick(sender, e);
        }

        protected override void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate)
                return;
            if (sender == SearchDirectionButton)
                NextSearchDirection();
            else if (sender == MatchCaseButton || sender == MatchCaseCheck)
                Toggle(ref matchCase);
            else if (sender == MatchWholeWordsButton || sender == MatchWholeWordsCheck)
                Toggle(ref matchWholeWords);
            else if (sender == UseWildcardsButton || sender == UseWildcardsCheck)
                Toggle(ref useWildcards);
            else if (sender == SoundsLikeButton || sender == SoundsLikeCheck)
                Toggle(ref soundsLike);
            else if (sender == FindAllWordButton || sender == FindAllWordCheck)
                Toggle(ref findAllWord);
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

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.SearchDirectionButton = NewKeyButton("F1", 10, 8);
            this.SearchDirectionText = NewValue(string.Empty, 62, 8, 260);
            this.MatchCaseButton = NewKeyButton("F2", 10, 48);
            this.MatchCaseCheck = NewCheck("Match case", 62, 48, 260);
            this.MatchWholeWordsButton = NewKeyButton("F3", 10, 80);
            this.MatchWholeWordsCheck = NewCheck("Find whole words only", 62, 80, 260);
            this.UseWildcardsButton = NewKeyButton("F4", 10, 112);
            this.UseWildcardsCheck = NewCheck("Use wildcards", 62, 112, 260);
            this.SoundsLikeButton = NewKeyButton("F5", 10, 144);
            this.SoundsLikeCheck = NewCheck("Sounds like (English)", 62, 144, 260);
            this.FindAllWordButton = NewKeyButton("F6", 10, 176);
            this.FindAllWordCheck = NewCheck("Find all word forms (English)", 62, 176, 260);
            this.MatchPrefixButton = NewKeyButton("F7", 10, 208);
            this.MatchPrefixCheck = NewCheck("Match prefix", 62, 208, 260);
            this.MatchSuffixButton = NewKeyButton("F8", 10, 240);
            this.MatchSuffixCheck = NewCheck("Match suffix", 62, 240, 260);
            this.IgnorePunctuationsButton = NewKeyButton("F9", 10, 272);
            this.IgnorePunctuationsCheck = NewCheck("Ignore punctuation characters", 62, 272, 260);
            this.IgnoreWhiteSpacesButton = NewKeyButton("F10", 10, 304);
            this.IgnoreWhiteSpacesCheck = NewCheck("Ignore white-space characters", 62, 304, 260);

            this.EnterButton = NewEnterButton("Enter  OK", 222, 344);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(336, 344 + 28 + 12 + 46);
            this.Name = "SearchOptionsDialog";
            this.Text = "Search Options";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
