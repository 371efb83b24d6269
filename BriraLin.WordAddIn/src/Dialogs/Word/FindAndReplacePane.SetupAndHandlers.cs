using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(FindAndReplacePresenter))]
    internal partial class FindAndReplacePane
    {
        #region colors
        Color controlHighlightedBackColorStart;
        Color controlHighlightedBackColorEnd;
        Color controlBackColorStart;
        Color controlBackColorEnd;
        Color controlForeColor;
        Color controlInactiveBackColorStart;
        Color controlInactiveBackColorEnd;
        Color controlBorderInnerColor;
        Color line3DStartColor;
        Color line3DEndColor;
        Color line3DInactiveStartColor;
        Color line3DInactiveEndColor;
        #endregion

        private ThemeInfo theme = null;
        private bool loaded = false;
        private bool dirty = true;
        private bool lockControlsUpdate = false;
        private bool fkeyTriggered = false;
        private bool animationEnabled = false;
        private bool animationStarted = false;
        private bool goToListOpened = false;
        private bool paneCreated = false;
        /// <summary>
        /// The handle is stored when the window handle is created. Every button action is posted to
        /// this handle, so nothing can be queued before the handle exists.
        /// </summary>
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private int screenWorkingHeight = 0;

        private KeyDelay buttonDelayTimer = null;
        private KeyRepeater buttonRepeatTimer = null;

        private RollForm rollFormFind = null;
        private RollForm rollFormReplace = null;
        private RollForm rollFormGoto = null;
        private RollForm rollFormGotoDropdown = null;

        // sections
        private ActiveTabPages currentActiveTabPage = ActiveTabPages.Find;
        private int currentActiveTabIndex = -1;
        private ExpandCollapsePanel prevActiveTab = null;
        private ActiveTabPages lastFindTabSection = ActiveTabPages.Find;
        private ActiveTabPages lastReplaceTabSection = ActiveTabPages.Replace;
        private ActiveTabPages lastGotoTabSection = ActiveTabPages.GoTo;
        /// <summary>
        /// The text box of the open section that last had focus; special characters go there.
        /// </summary>
        private TextBoxEx lastActiveTextBox = null;

        public FindAndReplacePane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The timers are stopped before they are disposed, so no tick can fire during teardown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (buttonDelayTimer != null)
                {
                    buttonDelayTimer.Reset();
                    buttonDelayTimer.Dispose();
                    buttonDelayTimer = null;
                }
                if (buttonRepeatTimer != null)
                {
                    buttonRepeatTimer.StopRepeat();
                    buttonRepeatTimer.Dispose();
                    buttonRepeatTimer = null;
                }
                if (rollFormFind != null)
                {
                    rollFormFind.Dispose();
                    rollFormFind = null;
                }
                if (rollFormReplace != null)
                {
                    rollFormReplace.Dispose();
                    rollFormReplace = null;
                }
                if (rollFormGoto != null)
                {
                    rollFormGoto.Dispose();
                    rollFormGoto = null;
                }
                if (rollFormGotoDropdown != null)
                {
                    rollFormGotoDropdown.Dispose();
                    rollFormGotoDropdown = null;
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void Init(HostUIContainer container)
        {
            // The base class Init runs first, so Model exists before its event is subscribed.
            base.Init(container);
            // Find, Replace and Go To each call Init on their command's first opening; the event and
            // the timers are set up once (a new delay timer would leave the one running that the last
            // command started, which then takes the focus to its box again and again).
            if (buttonDelayTimer != null)
                return;
            Model.OnInitialize += new EventHandler(Model_OnInitialize);

            findInOptions.Init(this, null);

            buttonDelayTimer = new KeyDelay();
            // 800 ms delay before a held button press raises OnClick.
            buttonDelayTimer.Interval = 800;
            buttonDelayTimer.OnClick += new EventHandler(ButtonDelayTimer_OnClick);

            buttonRepeatTimer = new KeyRepeater();
            buttonRepeatTimer.Interval = 500;
            buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            // The base class applies its theme first. Colours cached here are read later by
            // InitializeButton2, so this must run before any button is restyled.
            base.ApplyTheme(theme);
            if (theme == null)
                return;
            this.theme = theme;
            // button colors
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightedBackEnd);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightedBackStart);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackEnd);
            controlForeColor = theme.GetColorOf(ThemePartNames.ControlFore);
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackEnd);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlBorderOuter);
            line3DStartColor = theme.GetColorOf(ThemePartNames.Edge3DBorderStart);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Edge3DBorderEnd);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Edge3DInactiveBorderStart);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Edge3DInactiveBorderEnd);

            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold);
            // Find
            InitializeButton2(F1FindButton1, buttonFont, true);
            InitializeButton2(F4SearchOptionsButton, buttonFont, true);
            InitializeButton2(F5SpecialButton, buttonFont, true);
            InitializeButton2(findF12Button, buttonFont, true);
            // Replace
            InitializeButton2(F1FindButton2, buttonFont, true);
            InitializeButton2(F2ReplaceButton, buttonFont, true);
            InitializeButton2(F6SpecialButton, buttonFont, true);
            InitializeButton2(replaceESCButton, buttonFont, true);
            InitializeButton2(replaceF12Button, buttonFont, true);
            // Go To
            InitializeButton2(F1GotoButton, buttonFont, true);
            InitializeButton2(F2GotoButton, buttonFont, true);
            InitializeButton2(F3GotoDropdownButton, buttonFont, Model.CurrentGotoActionsList != null);
            InitializeButton2(F5GotoNextButton, buttonFont, true);
            InitializeButton2(gotoESCButton, buttonFont, true);
            InitializeButton2(F4GotoPreviousButton, buttonFont, string.IsNullOrEmpty(gotoActionText.Text));

            findInOptions.ApplyTheme(theme);
            gotoCommentLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size, FontStyle.Regular);
            // The hint sits on the pane's face, as the Go To box's caption does; ControlFore is the buttons' text.
            gotoCommentLabel.ForeColor = theme.GetColorOf(ThemePartNames.dialogForegroundColor);

            foreach (TextBoxEx textBox in new TextBoxEx[] { findText1, findText2, replaceText, gotoActionText })
            {
                textBox.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);
                textBox.BorderColor = controlBorderInnerColor;
            }

            if (rollFormFind != null) rollFormFind.ApplyTheme(theme);
            if (rollFormReplace != null) rollFormReplace.ApplyTheme(theme);
            if (rollFormGoto != null) rollFormGoto.ApplyTheme(theme);
            if (rollFormGotoDropdown != null) rollFormGotoDropdown.ApplyTheme(theme);

            // The enabled state of the find and replace buttons follows the text boxes; they take the new theme too.
            UpdateFindInButtons(true);
            UpdateReplaceButtons(true);
        }

        /// <summary>
        /// Restyles a button from the theme colours and sets its enabled state. A disabled button
        /// gets the inactive colours and 3D edges.
        /// </summary>
        private void InitializeButton2(SharpButton button, Font font, bool enabled)
        {
            if (font != null)
            {
                button.Font = font;
            }
            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.Both;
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
            }
            else
            {
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
            }
            button.UseDisabledText = false;
            button.Enabled = enabled;
            button.UpdateDimBlends();
            button.Invalidate(true);
        }

        /// <summary>
        /// F3 Find Next (Find section) is enabled while there is text to find. The button is restyled when its
        /// state changes, before the pane has loaded, or on <paramref name="restyle"/> (a theme applied).
        /// </summary>
        private void UpdateFindInButtons(bool restyle = false)
        {
            if (!lockControlsUpdate && theme != null)
            {
                bool enabled = !string.IsNullOrEmpty(findText1.Text);
                if (F3FindNextButton.Enabled != enabled || !loaded || restyle)
                    InitializeButton2(F3FindNextButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), enabled);
            }
        }

        /// <summary>
        /// F3 Replace, F4 Replace All and F5 Find Next (Replace section) are enabled while there is
        /// text to find and text to replace it with.
        /// </summary>
        private void UpdateReplaceButtons(bool restyle = false)
        {
            if (!lockControlsUpdate && theme != null)
            {
                bool enabled = !string.IsNullOrEmpty(findText2.Text) && !string.IsNullOrEmpty(replaceText.Text);
                Font font = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold);
                if (F3ReplaceButton.Enabled != enabled || !loaded || restyle)
                    InitializeButton2(F3ReplaceButton, font, enabled);
                if (F4ReplaceAllButton.Enabled != enabled || !loaded || restyle)
                    InitializeButton2(F4ReplaceAllButton, font, enabled);
                if (F5FindNextButton.Enabled != enabled || !loaded || restyle)
                    InitializeButton2(F5FindNextButton, font, enabled);
            }
        }

        /// <summary>
        /// Fills the go-to action list (Page, Section, Line ...) shown by F1/F2 in the Go To
        /// section, dropping from the F1 button.
        /// </summary>
        private void UpdateGotoPopup(string[] items)
        {
            screenWorkingHeight = UIContainer.GetScreenWorkingHeight(this);
            rollFormGoto.RemoveAll(true);
            try
            {
                rollFormGoto.BeginLayout();
                rollFormGoto.RemoveAll(true);
                PopupTextButton blankItem = null;
                for (int i = 0; i < items.Length; i++)
                {
                    blankItem = new PopupTextButton();
                    blankItem.BorderedSelection = true;
                    blankItem.ItemText.Text = items[i];
                    blankItem.Tag = items[i];
                    blankItem.Init(rollFormGoto, null);
                    blankItem.ApplyTheme(theme);
                    rollFormGoto.AddItem(blankItem);
                }
            }
            finally { rollFormGoto.EndLayout(F1GotoButton, F1GotoButton.Height * -1, -1); }
        }

        /// <summary>
        /// Shows the chosen go-to action in the Go To section: the button caption, the label and
        /// comment the presenter chose, the text and whether the F3 list can open.
        /// </summary>
        private void UpdateGotoSection(string actionName, bool enableDropdown)
        {
            F1GotoButton.Text = "F1 " + actionName;
            gotoActionText.LabelText = Model.CurrentGotoActionLabel;
            gotoActionText.LabelAlignment = TabAlignment.Top;
            gotoCommentLabel.Text = Model.CurrentGotoActionComment;
            lockControlsUpdate = true;
            gotoActionText.Text = Model.CurrentGotoActionText;
            lockControlsUpdate = false;
            if (theme != null)
                InitializeButton2(F3GotoDropdownButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), enableDropdown);
            UpdateGoToButtons(false, false);
        }

        /// <summary>
        /// Clicks the section button that ESC or F12 stands for in the open section (FindF12,
        /// ReplaceESC, ReplaceF12, GoToESC); a section without that button ignores the key.
        /// </summary>
        private void PressSectionButton(string keyName, Keys key)
        {
            SharpButton button = null;
            switch (currentActiveTabPage)
            {
                case ActiveTabPages.Find:
                    if (key == Keys.F12) button = findF12Button;
                    break;
                case ActiveTabPages.Replace:
                    if (key == Keys.F12) button = replaceF12Button;
                    else if (key == Keys.Escape) button = replaceESCButton;
                    break;
                case ActiveTabPages.GoTo:
                    if (key == Keys.Escape) button = gotoESCButton;
                    break;
            }
            if (button != null && (string)button.Tag == currentActiveTabPage.ToString() + keyName)
            {
                button.PerformClick();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Posted commands go to this handle. It is cached here so CommonButtonClick does not
            // read Handle, since reading it could create the handle.
            dialogHandle = this.Handle;
        }

        protected override void OnDialogOpen()
        {
            base.OnDialogOpen();
            if (UIContainer != null)
            {
                UIContainer.WindowSelectionChange += new WindowSelectionChange_Callback(Container_WindowSelectionChange);
            }
        }

        protected override void OnDialogClosed()
        {
            base.OnDialogClosed();
            if (UIContainer != null)
            {
                UIContainer.WindowSelectionChange -= new WindowSelectionChange_Callback(Container_WindowSelectionChange);
            }
            OnUnloaded?.Invoke(this, EventArgs.Empty);
        }

        private void FindAndReplacePane_Load(object sender, EventArgs e)
        {
            AppLogger.Debug("FindAndReplacePane: loaded");
            loaded = true;
            // The presenter fills the model (find-in options, go-to lists) from the document.
            OnLoaded?.Invoke(this, EventArgs.Empty);
            // The section chosen before the pane loaded (SetActiveTab from the pane command) is
            // opened now.
            SetActiveTab(currentActiveTabPage, false, false);
        }

        /// <summary>
        /// Like the add-in's other panes, the pane is made hidden when Word's window gets its panes;
        /// the Find, Replace and Go To commands show it. Shown again, it opens the section its
        /// command chose (the first showing opens it on Load).
        /// </summary>
        private void FindAndReplacePane_ADXBeforeTaskPaneShow(object sender, ObroVik.WD.ADXBeforeTaskPaneShowEventArgs e)
        {
            if (!paneCreated)
            {
                Visible = false;
                paneCreated = true;
            }
            else if (loaded)
            {
                // The index still names the section of the last showing, which the command's
                // SetActiveTab has collapsed with the others and may be the one opened now.
                currentActiveTabIndex = -1;
                SetActiveTab(currentActiveTabPage, false, false);
            }
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            dirty = true;
            OnSelectionUpdated();
            bool enableDropdown = false;
            if (!string.IsNullOrEmpty(Model.CurrentGotoActionName))
            {
                OnGotoActionChanged?.Invoke(Model.CurrentGotoActionName, ref enableDropdown);
                UpdateGotoSection(Model.CurrentGotoActionName, enableDropdown);
            }
            else if (Model.GotoActions.Length > 0)
            {
                OnGotoActionChanged?.Invoke(Model.GotoActions[0], ref enableDropdown);
                UpdateGotoSection(Model.GotoActions[0], enableDropdown);
            }
        }

        /// <summary>
        /// Text typed in a box is passed to the presenter by the box's Tag (FindText1, FindText2,
        /// ReplaceText, GotoAction). The two find boxes show the same search text.
        /// </summary>
        private void TextBox_OnApplyText(object sender, bool textChanged, ref string text)
        {
            if (lockControlsUpdate)
                return;
            string name = (string)((Control)sender).Tag;
            bool handled = false;
            if (OnTextBoxChanged != null) OnTextBoxChanged(name, ref text, ref handled);
            dirty = true;
            switch (name)
            {
                case "FindText1":
                    lockControlsUpdate = true;
                    findText2.Text = text;
                    lockControlsUpdate = false;
                    break;
                case "FindText2":
                    lockControlsUpdate = true;
                    findText1.Text = text;
                    lockControlsUpdate = false;
                    break;
                case "GotoAction":
                    break;
            }
            // The button states are set after the box shows its applied text.
            string applied = text;
            BeginInvoke(new MethodInvoker(delegate
            {
                UpdateFindInButtons();
                UpdateReplaceButtons();
                if (name == "GotoAction") UpdateGoToButtons(false, string.IsNullOrEmpty(applied));
            }));
        }

        /// <summary>
        /// Escape in a box puts back the value the model holds.
        /// </summary>
        private void TextBox_OnResetText(object sender, ref string text)
        {
            switch ((string)((Control)sender).Tag)
            {
                case "FindText1":
                case "FindText2":
                    text = Model.CurrentFindSelection ?? string.Empty;
                    break;
                case "ReplaceText":
                    text = Model.CurrentReplaceSelection ?? string.Empty;
                    break;
                case "GotoAction":
                    text = Model.CurrentGotoActionText ?? string.Empty;
                    break;
            }
        }

        private void FindInOptions_OnSelectedItemChanged(object sender, int index)
        {
            if (OnFindInChanged != null) OnFindInChanged(index);
        }

        /// <summary>
        /// Holding F1 Find, F2 Replace or F3 (go-to list) opens that box's list after the delay;
        /// releasing the button earlier clicks it.
        /// </summary>
        private void SharpButtonAreaDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && buttonDelayTimer != null)
            {
                buttonDelayTimer.Reset();
                buttonDelayTimer.StartDelay(sender);
            }
        }

        #region Sections
        /// <summary>
        /// A section expanded by its header becomes the open section; the one that was open
        /// collapses and hides its panel.
        /// </summary>
        private void ExpandCollapseHandler(object sender, ExpandCollapseEventArgs e)
        {
            ExpandCollapsePanel panel = (ExpandCollapsePanel)sender;
            if (!e.IsExpanded || !(panel.Tag is string))
                return;

            int activeIndex = -1;
            switch ((string)panel.Tag)
            {
                case "Find":
                    activeIndex = 0;
                    currentActiveTabPage = ActiveTabPages.Find;
                    lastActiveTextBox = findText1;
                    break;
                case "Replace":
                    activeIndex = 1;
                    currentActiveTabPage = ActiveTabPages.Replace;
                    lastActiveTextBox = findText2;
                    break;
                case "GoTo":
                    activeIndex = 2;
                    currentActiveTabPage = ActiveTabPages.GoTo;
                    lastActiveTextBox = gotoActionText;
                    break;
            }
            currentActiveTabIndex = activeIndex;

            if (prevActiveTab != null && prevActiveTab != panel && !panel.IsAnimating)
            {
                CollapsePreviousTab();
            }
        }

        private void CollapsePreviousTab()
        {
            if (prevActiveTab == null)
                return;
            prevActiveTab.IsExpanded = false;
            switch ((string)prevActiveTab.Tag)
            {
                case "Find":
                    findBackPanel.Visible = false;
                    break;
                case "Replace":
                    replaceBackPanel.Visible = false;
                    break;
                case "GoTo":
                    gotoPanel.Visible = false;
                    break;
            }
            prevActiveTab = null;
        }

        private void AnimationStartedHandler(object sender, EventArgs e)
        {
            animationStarted = true;
        }

        private void AnimationStoppedHandler(object sender, EventArgs e)
        {
            animationStarted = false;
            if (prevActiveTab != null && prevActiveTab != sender && ((ExpandCollapsePanel)sender).IsExpanded)
            {
                CollapsePreviousTab();
            }
        }
        #endregion Sections

        #region Roll lists
        private void RollFind_OnPopupOpened(object sender, EventArgs e)
        {
        }

        private void RollFind_OnPopupClosed(object sender, EventArgs e)
        {
            dirty = false;
        }

        /// <summary>
        /// A search text picked from the list goes to the find box the list dropped from (the
        /// list's Tag) and to the model.
        /// </summary>
        private void RollFind_OnItemClick(object sender, bool keyboardPressed)
        {
            IPopupItemBase popupItem = sender as IPopupItemBase;
            if (popupItem != null && popupItem.Tag is string)
            {
                string text = (string)popupItem.Tag;
                bool handled = false;
                string name = rollFormFind.Tag as string ?? "FindText1";
                if (OnTextBoxChanged != null) OnTextBoxChanged(name, ref text, ref handled);
                lockControlsUpdate = true;
                findText1.Text = text;
                findText2.Text = text;
                lockControlsUpdate = false;
                UpdateFindInButtons();
                UpdateReplaceButtons();
            }
        }

        private void RollReplace_OnPopupOpened(object sender, EventArgs e)
        {
        }

        private void RollReplace_OnPopupClosed(object sender, EventArgs e)
        {
            dirty = false;
        }

        private void RollReplace_OnItemClick(object sender, bool keyboardPressed)
        {
            IPopupItemBase popupItem = sender as IPopupItemBase;
            if (popupItem != null && popupItem.Tag is string)
            {
                string text = (string)popupItem.Tag;
                bool handled = false;
                if (OnTextBoxChanged != null) OnTextBoxChanged("ReplaceText", ref text, ref handled);
                lockControlsUpdate = true;
                replaceText.Text = text;
                lockControlsUpdate = false;
            }
        }

        private void RollGoto_OnPopupOpened(object sender, EventArgs e)
        {
        }

        private void RollGoto_OnPopupClosed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A go-to action (Page, Bookmark ...) picked from the list: the presenter sets its label,
        /// comment and list, and says whether the F3 list can open.
        /// </summary>
        private void RollGoto_OnItemClick(object sender, bool keyboardPressed)
        {
            IPopupItemBase popupItem = sender as IPopupItemBase;
            if (popupItem != null && popupItem.Tag is string)
            {
                string actionName = (string)popupItem.Tag;
                bool enableDropdown = false;
                if (OnGotoActionChanged != null) OnGotoActionChanged(actionName, ref enableDropdown);
                // The go-to value list belongs to the new action from now on.
                dirty = true;
                UpdateGotoSection(actionName, enableDropdown);
            }
        }

        private void RollGotoDropdown_OnPopupOpened(object sender, EventArgs e)
        {
            goToListOpened = true;
        }

        private void RollGotoDropdown_OnPopupClosed(object sender, EventArgs e)
        {
            goToListOpened = false;
            dirty = false;
        }

        private void RollGotoDropdown_OnItemClick(object sender, bool keyboardPressed)
        {
            IPopupItemBase popupItem = sender as IPopupItemBase;
            if (popupItem != null && popupItem.Tag is string)
            {
                string text = (string)popupItem.Tag;
                bool handled = false;
                if (OnTextBoxChanged != null) OnTextBoxChanged("Goto", ref text, ref handled);
                lockControlsUpdate = true;
                gotoActionText.Text = text;
                lockControlsUpdate = false;
                UpdateGoToButtons(false, false);
            }
        }
        #endregion Roll lists
    }
}
