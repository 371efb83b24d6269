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
    internal partial class NavigationOptionsDialog : KeyButtonsDialog<EmptyModel>
    {
        #region Fields

        public delegate void SetDefault_EventHandler(bool matchCaseState, bool findWholeWordsState, bool useWildcardsState, bool soundsLikeState,
            bool findAllWordState, bool highlightAllState, bool matchPrefix, bool matchSuffix, bool ignorePunctuations, bool ignoreWhiteSpaces);

        /// <summary>
        /// Set As Default was chosen: the options as shown, for the pane to keep.
        /// </summary>
        public event SetDefault_EventHandler OnSetDefault;

        private bool lockControlsUpdate = false;

        private SharpButton EnterButton;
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

        public NavigationOptionsDialog(Form parentDialog) : base(parentDialog)
        {
            InitializeComponent();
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

        protected override void CommonButtonClick(object sender, MouseEventArgs e)
        {
            CommonControlClick(sender, e);
        }

        protected override void CommonControlClick(object sender, EventArgs e)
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

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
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
