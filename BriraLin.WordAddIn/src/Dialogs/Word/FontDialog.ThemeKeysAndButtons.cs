using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.Menus;

namespace BriraLin.Dialogs.Word
{
    internal partial class FontDialog
    {
        #region Theme

        /// <summary>
        /// Themes the dialog: the colour fields read later by SetTabState and SetButtonState are
        /// set first, then the tab headers, the option panels and the F-key buttons.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;

            Color forePanelActiveColor = theme.GetColorOf(ThemePartNames.Label3DForeColor);
            Color backPanelActiveColor = theme.GetColorOf(ThemePartNames.MenuItemBack);

            activePanelColor = theme.GetColorOf(ThemePartNames.FormBorderColorOutter);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.FormBorderColorInner);
            mainPanel.BackColor = inactivePanelColor;

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.InputBarSelectedBackColorStart);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.InputBarSelectedBackColorEnd);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.InputBarSelectedForeColor);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.InputBarBackColorStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.InputBarBackColorEnd);
            controlForeColor = theme.GetColorOf(ThemePartNames.InputBarForeColor);
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.InputBarDisabledBackColorStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.InputBarDisabledBackColorEnd);
            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.InputBarDisabledForeColor);
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.InputBarBorderOutter);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.InputBarBorderInner);
            line3DStartColor = theme.GetColorOf(ThemePartNames.Line3DColorStart);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Line3DColorEnd);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Line3DColorInactiveStart);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Line3DColorInactiveEnd);

            // Tab headers: theme size plus 2, regular.
            foreach (ExpandCollapsePanel tab in new ExpandCollapsePanel[] { fontStyleTab, textEffectsTab, characterSpacingTab, openTypeFeaturesTab })
            {
                tab.BackColor = inactivePanelColor;
                tab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
                tab.HeaderControl.ForeColor = controlForeColor;
            }

            // F-key buttons: theme size plus 1, bold; the Enter button theme size plus 2, regular.
            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            foreach (SharpButton button in FunctionKeyButtons())
                InitializeButton(button, buttonFont, button.Enabled);
            InitializeButton(EnterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2), true);

            // Option panels and their labels.
            Font labelFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            foreach (DialogPanel panel in new DialogPanel[] { lastUsedFontPanel, changeCasePanel, scaleLevelsPanel, spacingPanel,
                positionPanel, ligaturesPanel, numberSpacingPanel, numberFormsPanel, underlineStylePanel, selectedFontPanel })
            {
                panel.BackColor = backPanelActiveColor;
                panel.OuterBorderColor = controlBorderOuterColor;
                panel.InnerBorderColor = controlBorderInnerColor;
                foreach (Control child in panel.Controls)
                {
                    DialogPanel optionPanel = child as DialogPanel;
                    if (optionPanel == null)
                        continue;
                    optionPanel.BackColor = backPanelActiveColor;
                    optionPanel.OuterBorderColor = controlBorderOuterColor;
                    optionPanel.InnerBorderColor = controlBorderInnerColor;
                    foreach (Control item in optionPanel.Controls)
                    {
                        SimpleLabel label = item as SimpleLabel;
                        if (label == null)
                            continue;
                        label.ForeColor = forePanelActiveColor;
                        label.Font = labelFont;
                        label.BorderSize = BorderSize.Normal;
                        label.OuterBorderColor = controlBorderOuterColor;
                        label.InnerBorderColor = controlBorderInnerColor;
                    }
                }
            }
            selectedFontLabel.ForeColor = forePanelActiveColor;
            selectedFontLabel.Font = labelFont;

            // Text boxes: Font theme size plus 2, TextFont theme size plus 1.
            foreach (TextBoxEx textBox in new TextBoxEx[] { textBoxFontSize, textBoxSpacing, textBoxPosition, textBoxKerning })
            {
                textBox.ForeColor = forePanelActiveColor;
                textBox.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
                textBox.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            }
            foreach (Label label in new Label[] { bySpacingTextLabel, byPositionTextLabel, kerningTextLabel })
            {
                label.ForeColor = forePanelActiveColor;
                label.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            }
            scaleHeader.ForeColor = forePanelActiveColor;
            scaleHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);

            // Every tab starts inactive; the current one is coloured again once the dialog shows.
            for (int i = 0; i < 4; i++)
                SetTabState(i, ActiveTabPages.None, false);
            if (loaded && currentActiveTabIndex != -1)
                SetTabState(currentActiveTabIndex, currentActiveTabPage, true);
        }

        /// <summary>
        /// The dialog's F-key, ESC and F12 buttons, in tab order.
        /// </summary>
        private SharpButton[] FunctionKeyButtons()
        {
            return new SharpButton[] {
                F2LastUsedFontsButton, F3FontSizeButton, F4FontSizeButton, F5ChangeCaseButton, F6ClearAllFormattingButton,
                F7BoldButton, F8ItalicButton, F9StrikethroughButton, F10DblStrikethroughButton, F11HiddenButton, FontStyleF12Button,
                F1NumberStylesButton, F2LigaturesButton, F3StylisticSetsButton, F4TextHighlightColorButton, F5FontColorsButton,
                F6SubscriptButton, F7SuperscriptButton, F8SmallCapsButton, F9AllCapsButton, F10UnderlineStyleButton,
                F11UnderlineColorButton, TextEffectsESCButton, TextEffectsF12Button,
                F1ScaleButton, F2SpacingButton, F3SpacingButton, F4SpacingButton, F5PositionButton, F6PositionButton,
                F7PositionButton, F8KerningButton, F9KerningButton, F10KerningButton, CharacterSpacingESCButton, CharacterSpacingF12Button,
                F1LigaturesButton, F2NumberSpacingButton, F3NumberFormsButton, F4UnderlineStyleButton, F5UseContextualAltButton,
                OpenTypeFeaturesESCButton };
        }

        #endregion Theme

        #region Load and model initialization

        /// <summary>
        /// Posted commands go to the cached handle. The presenter is told the view is loaded,
        /// and it reads the selection into the model, which then raises OnInitialize.
        /// </summary>
        private void FontDialog_Load(object sender, EventArgs e)
        {
            dialogHandle = Handle;
            loaded = true;

            // A tab asked for before loading was only recorded; it is opened now.
            SetActiveTab(currentActiveTabPage, false);

            OnLoaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The model has read the selection: the controls show it, and the Select Font menu is
        /// built from the menu file the model has just written.
        /// </summary>
        private void Model_OnInitialize(object sender, EventArgs e)
        {
            InitializeSelectFontMenu();
            InitializeControls();
        }

        /// <summary>
        /// Builds the F1 Select Font menu from wdFontsUI.xml into topMenuPanel. A menu file that
        /// cannot be read leaves the dialog without the menu; the last used fonts still work.
        /// </summary>
        private void InitializeSelectFontMenu()
        {
            if (UIContainer == null || uiManager != null)
                return;

            try
            {
                uiManager = new XmlUIManager(UIContainer, "wdFontsUI.xml", "Fonts");
                uiManager.OnItemInfoAfterExecute += uiManager_OnItemInfoAfterExecute;
                uiManager.GenerateUITree();

                if (uiManager.TopMenuInfo != null && uiManager.TopMenuInfo.UICommand != null)
                {
                    topMenu = uiManager.TopMenuInfo.UICommand.Control as MyMenuStrip;

                    if (topMenu != null)
                    {
                        topMenu.Dock = DockStyle.None;
                        topMenuPanel.AutoSize = false;
                        topMenu.Location = new Point(0, 0);
                        topMenu.Dock = DockStyle.Fill;
                        topMenu.Padding = new Padding(2, 2, 0, 0);
                        topMenuPanel.Controls.Add(topMenu);

                        selectFontItem = topMenu.Items.Count > 0 ? topMenu.Items[0] as MyToolStripMenuItem : null;
                        if (selectFontItem != null)
                        {
                            selectFontItem.AutoSize = false;
                            selectFontItem.ShowSelectedItemBorder = false;
                            selectFontItem.TextAlign = ContentAlignment.MiddleCenter;
                            selectFontItem.Size = new Size(topMenuPanel.Width - 6, selectFontItem.Height);
                            selectFontItem.DropDownOpening += Item_DropDownOpening;
                            selectFontItem.DropDownOpened += Item_DropDownOpened;
                            selectFontItem.DropDownClosed += Item_DropDownClosed;
                            selectFontItem.MousePressedChanged += Item_MousePressedChanged;
                        }

                        uiManager.TopMenuInfo.Execute();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("FontDialog: the Select Font menu could not be built", ex);
            }
        }

        /// <summary>
        /// Shows the model's values in the controls. Check boxes are set with lockControlsUpdate
        /// raised and the option highlights are set directly, so nothing is sent back to the
        /// model.
        /// </summary>
        private void InitializeControls()
        {
            bool locked = lockControlsUpdate;
            lockControlsUpdate = true;
            try
            {
                // Font
                selectedFontLabel.Text = Model.CurrentFontName;
                SimpleLabel[] lastUsedLabels = new SimpleLabel[] { lastUsedFontLabel1, lastUsedFontLabel2, lastUsedFontLabel3, lastUsedFontLabel4 };
                DialogPanel[] lastUsedPanels = new DialogPanel[] { lastUsedFontPanel1, lastUsedFontPanel2, lastUsedFontPanel3, lastUsedFontPanel4 };
                for (int i = 0; i < lastUsedLabels.Length; i++)
                {
                    bool used = i < Model.LastFontsCount;
                    lastUsedLabels[i].Text = used ? Model.LastFontNames[i] : string.Empty;
                    lastUsedPanels[i].Enabled = used;
                }
                InitializeButton(F2LastUsedFontsButton, null, Model.LastFontsCount > 0);
                LastUsedFontButton.Enabled = Model.LastFontsCount > 0;
                FontSelectButton.Checked = true;
                LastUsedFontButton.Checked = false;

                if (Model.CurrentFontSize > 0)
                    UpdateFontSize();
                else
                    textBoxFontSize.Text = string.Empty;

                ShowSelectedOption(changeCasePanel, new DialogPanel[] { changeCasePanel1, changeCasePanel2, changeCasePanel3, changeCasePanel4, changeCasePanel5 },
                    new SimpleLabel[] { changeCaseLabel1, changeCaseLabel2, changeCaseLabel3, changeCaseLabel4, changeCaseLabel5 }, Model.CurrentSelectionCaseIndex);

                // Effects
                UpdateFontEffectsStates();

                // Underline style and colour
                ShowUnderlineStyle(Model.CurrentUnderlineStyleIndex);

                // Colours
                if (fontColorImage != null)
                    UpdateBitmap(F5FontColorsButton, (Image)fontColorImage.Clone(), GetFontColorFromWordColor(Model.CurrentFontColor));
                if (textHighlightColorImage != null && Model.CurrentTextHighlightColorIndex >= 0)
                    UpdateBitmap(F4TextHighlightColorButton, (Image)textHighlightColorImage.Clone(), GetHighlightColorFromWordColor(Model.CurrentTextHighlightColorIndex));

                // Character spacing
                currentCharacterScale = ScaleFromPercent(Model.CurrentCharactersScaling);
                ShowSelectedOption(scaleLevelsPanel, new DialogPanel[] { scaleLevel1Panel, scaleLevel2Panel, scaleLevel3Panel, scaleLevel4Panel,
                    scaleLevel5Panel, scaleLevel6Panel, scaleLevel7Panel, scaleLevel8Panel },
                    new SimpleLabel[] { scaleLevel1Label, scaleLevel2Label, scaleLevel3Label, scaleLevel4Label,
                    scaleLevel5Label, scaleLevel6Label, scaleLevel7Label, scaleLevel8Label }, (int)currentCharacterScale - 1);

                ShowSelectedOption(spacingPanel, new DialogPanel[] { spacingPanel1, spacingPanel2, spacingPanel3 },
                    new SimpleLabel[] { spacingLabel1, spacingLabel2, spacingLabel3 }, Model.CurrentCharactersSpacingIndex);
                textBoxSpacing.Text = Model.CurrentCharactersSpacingIndex > 0 && Model.CurrentCharactersSpacing >= 0
                    ? string.Format("{0:f1}", Model.CurrentCharactersSpacing) : string.Empty;

                ShowSelectedOption(positionPanel, new DialogPanel[] { positionPanel1, positionPanel2, positionPanel3 },
                    new SimpleLabel[] { positionLabel1, positionLabel2, positionLabel3 }, Model.CurrentCharactersPositionIndex);
                textBoxPosition.Text = Model.CurrentCharactersPositionIndex > 0 && Model.CurrentCharactersPosition >= 0
                    ? Model.CurrentCharactersPosition.ToString() : string.Empty;

                F8KerningCheck.Checked = Model.CurrentCharactersKerning > 0;
                textBoxKerning.Text = Model.CurrentCharactersKerning > 0 ? Model.CurrentCharactersKerning.ToString() : string.Empty;

                // OpenType features
                ShowSelectedOption(ligaturesPanel, new DialogPanel[] { ligaturesPanel1, ligaturesPanel2, ligaturesPanel3, ligaturesPanel4, ligaturesPanel5 },
                    new SimpleLabel[] { ligaturesLabel1, ligaturesLabel2, ligaturesLabel3, ligaturesLabel4, ligaturesLabel5 }, Model.CurrentLigatureIndex);
                ShowSelectedOption(numberSpacingPanel, new DialogPanel[] { numberSpacingPanel1, numberSpacingPanel2, numberSpacingPanel3 },
                    new SimpleLabel[] { numberSpacingLabel1, numberSpacingLabel2, numberSpacingLabel3 }, Model.CurrentNumberSpacingIndex);
                ShowSelectedOption(numberFormsPanel, new DialogPanel[] { numberFormsPanel1, numberFormsPanel2, numberFormsPanel3 },
                    new SimpleLabel[] { numberFormsLabel1, numberFormsLabel2, numberFormsLabel3 }, Model.CurrentNumberFormsIndex);

                if (Model.CurrentContextualAlternates == 1)
                    F5ContextualAltCheck.CheckState = CheckState.Checked;
                else if (Model.CurrentContextualAlternates == 0)
                    F5ContextualAltCheck.CheckState = CheckState.Unchecked;
                else
                    F5ContextualAltCheck.CheckState = CheckState.Indeterminate;
            }
            finally
            {
                lockControlsUpdate = locked;
            }
        }

        /// <summary>
        /// Highlights option index (0-based) of a row of option panels; any other index clears
        /// every highlight.
        /// </summary>
        private static void ShowSelectedOption(DialogPanel container, DialogPanel[] panels, SimpleLabel[] labels, int index)
        {
            for (int i = 0; i < panels.Length; i++)
            {
                bool selected = i == index;
                panels[i].BackColor = selected ? Color.Yellow : container.BackColor;
                labels[i].ShowBorder = selected;
            }
        }

        /// <summary>
        /// Shows the underline style the same way the Underline Style dialog's result is shown:
        /// 1 is "Words only", above 1 the style image, 0 or less "Default" with the colour
        /// controls disabled.
        /// </summary>
        private void ShowUnderlineStyle(int styleIndex)
        {
            underlineStylePanel1.BackColor = Color.Yellow;
            if (styleIndex > 0)
            {
                F10UnderlineStyleCheck.CheckState = CheckState.Checked;
                if (styleIndex == 1)
                {
                    underlineStyleLabel1.Text = "Words only";
                    underlineStyleLabel1.Image = null;
                }
                else
                {
                    underlineStyleLabel1.Text = "";
                    underlineStyleLabel1.Image = Model.CurrentUnderlineStyleImage;
                }
                InitializeButton(F11UnderlineColorButton, null, true);
                F11UnderlineColorCheck.Enabled = true;
                F11UnderlineColorCheck.Checked = Model.IsUnderlineColorApplied;
                if (Model.IsUnderlineColorApplied && underlineColorImage != null)
                    UpdateBitmap(F11UnderlineColorButton, (Image)underlineColorImage.Clone(), GetFontColorFromWordColor(Model.CurrentUnderlineColor));
            }
            else
            {
                F10UnderlineStyleCheck.CheckState = CheckState.Unchecked;
                underlineStyleLabel1.Image = null;
                underlineStyleLabel1.Text = "Default";
                InitializeButton(F11UnderlineColorButton, null, false);
                F11UnderlineColorCheck.Checked = false;
                F11UnderlineColorCheck.Enabled = false;
            }
        }

        /// <summary>
        /// The scaling preset for a percentage; a value without a preset gives None.
        /// </summary>
        private static CharacterScale ScaleFromPercent(int percent)
        {
            switch (percent)
            {
                case 33: return CharacterScale.Scale33;
                case 50: return CharacterScale.Scale50;
                case 66: return CharacterScale.Scale66;
                case 80: return CharacterScale.Scale80;
                case 90: return CharacterScale.Scale90;
                case 100: return CharacterScale.Scale100;
                case 150: return CharacterScale.Scale150;
                case 200: return CharacterScale.Scale200;
                default: return CharacterScale.None;
            }
        }

        #endregion Load and model initialization

        #region SetActiveTab

        /// <summary>
        /// Expands the section for the given page and records it as current. Before the form is
        /// loaded only the page is stored; the Load handler opens it.
        /// </summary>
        public void SetActiveTab(ActiveTabPages tabPage, bool animation)
        {
            if (loaded)
            {
                fontStyleTab.UseAnimation = animation;
                textEffectsTab.UseAnimation = animation;
                characterSpacingTab.UseAnimation = animation;
                openTypeFeaturesTab.UseAnimation = animation;

                try
                {
                    prevActiveTab = null;

                    if (currentActiveTabIndex != -1)
                    {
                        switch (currentActiveTabIndex)
                        {
                            case 0: { prevActiveTab = fontStyleTab; break; }
                            case 1: { prevActiveTab = textEffectsTab; break; }
                            case 2: { prevActiveTab = characterSpacingTab; break; }
                            case 3: { prevActiveTab = openTypeFeaturesTab; break; }
                        }
                    }

                    currentActiveTabPage = tabPage;
                    currentActiveTabIndex = -1;

                    switch (currentActiveTabPage)
                    {
                        case ActiveTabPages.FontStyle:
                            {
                                currentActiveTabIndex = 0;
                                fontStyleBackPanel.Visible = true;
                                fontStyleTab.IsExpanded = true;
                                break;
                            }
                        case ActiveTabPages.TextEffects:
                            {
                                currentActiveTabIndex = 1;
                                textEffectsBackPanel.Visible = true;
                                textEffectsTab.IsExpanded = true;
                                break;
                            }
                        case ActiveTabPages.CharacterSpacing:
                            {
                                currentActiveTabIndex = 2;
                                characterSpacingBackPanel.Visible = true;
                                characterSpacingTab.IsExpanded = true;
                                break;
                            }
                        case ActiveTabPages.OpenTypeFeatures:
                            {
                                currentActiveTabIndex = 3;
                                openTypeFeaturesBackPanel.Visible = true;
                                openTypeFeaturesTab.IsExpanded = true;
                                break;
                            }
                    }

                    if ((prevActiveTab != null) && (!animation))
                    {
                        if (prevActiveTab != ActiveTab())
                            prevActiveTab.IsExpanded = false;
                    }

                    if (currentActiveTabIndex != -1)
                        SetTabState(currentActiveTabIndex, currentActiveTabPage, true);
                }
                finally
                {
                    if (!animation)
                    {
                        fontStyleTab.UseAnimation = animationEnabled;
                        textEffectsTab.UseAnimation = animationEnabled;
                        characterSpacingTab.UseAnimation = animationEnabled;
                        openTypeFeaturesTab.UseAnimation = animationEnabled;
                    }
                }
            }
            else
            {
                currentActiveTabPage = tabPage;
                currentActiveTabIndex = -1;
            }
        }

        /// <summary>
        /// The section of the current tab index, or null before one is open.
        /// </summary>
        private ExpandCollapsePanel ActiveTab()
        {
            switch (currentActiveTabIndex)
            {
                case 0: return fontStyleTab;
                case 1: return textEffectsTab;
                case 2: return characterSpacingTab;
                case 3: return openTypeFeaturesTab;
                default: return null;
            }
        }

        #endregion SetActiveTab

        #region CommonButtonClick

        /// <summary>
        /// Adapts the buttons' mouse click event to the shared handler.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Sends every button action through its Tag string. Sub-dialogs are opened through a
        /// posted command (see WndProc), so the click returns first.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            string tagValue = string.Empty;

            if (sender is SharpButton)
                tagValue = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();

            switch (tagValue)
            {
                // Section buttons: F12 one section forward, ESC one section back.
                case "FontStyleF12":
                    SetActiveTab(ActiveTabPages.TextEffects, animationEnabled);
                    break;
                case "TextEffectsF12":
                    SetActiveTab(ActiveTabPages.CharacterSpacing, animationEnabled);
                    break;
                case "CharacterSpacingF12":
                    SetActiveTab(ActiveTabPages.OpenTypeFeatures, animationEnabled);
                    break;
                case "TextEffectsESC":
                    SetActiveTab(ActiveTabPages.FontStyle, animationEnabled);
                    break;
                case "CharacterSpacingESC":
                    SetActiveTab(ActiveTabPages.TextEffects, animationEnabled);
                    break;
                case "OpenTypeFeaturesESC":
                    SetActiveTab(ActiveTabPages.CharacterSpacing, animationEnabled);
                    break;

                // Font style
                case "F2LastUsedFonts":
                    if (Model.LastFontsCount > 0)
                    {
                        LastUsedFontButton.Checked = true;
                        FontSelectButton.Checked = false;
                        // Steps to the next recent font; past the last one it starts again at the
                        // first.
                        SelectLastUsedFont(false, currentLastUsedFontIndex + 1);
                    }
                    break;
                case "F5ChangeCase":
                    SelectCharacterCase(Model.CurrentSelectionCaseIndex + 1);
                    break;
                case "F6ClearAllFormatting":
                    // Clearing all formatting replaces every other option, so it is applied at
                    // once, the same way Enter applies.
                    Model.ClearAllFormating = true;
                    Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("ENTER"), IntPtr.Zero);
                    break;
                case "Bold":
                    ToggleCheck(F7BoldCheck);
                    break;
                case "Italic":
                    ToggleCheck(F8ItalicCheck);
                    break;
                case "StrikeThrought":
                    ToggleCheck(F9StrikethroughCheck);
                    break;
                case "DoubleStrikeThrought":
                    ToggleCheck(F10DblStrikethroughCheck);
                    break;
                case "Hidden":
                    ToggleCheck(F11HiddenCheck);
                    break;

                // Text effects
                case "F1NumberStyles":
                    Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("NUMBERSPACING"), IntPtr.Zero);
                    break;
                case "F2Ligatures":
                    Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("LIGATURES"), IntPtr.Zero);
                    break;
                case "F3StylisticSets":
                    Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("STYLISTICSETS"), IntPtr.Zero);
                    break;
                case "F4TextHighlightColor":
                    Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("TEXTHIGHLIGHTCOLOR"), IntPtr.Zero);
                    break;
                case "F5FontColors":
                    Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("FONTCOLOR"), IntPtr.Zero);
                    break;
                case "Subscript":
                    ToggleCheck(F6SubscriptCheck);
                    break;
                case "Superscript":
                    ToggleCheck(F7SuperscriptCheck);
                    break;
                case "Smallcaps":
                    ToggleCheck(F8SmallCapsCheck);
                    break;
                case "Allcaps":
                    ToggleCheck(F9AllCapsCheck);
                    break;
                case "F10UnderlineStyle":
                case "F4UnderlineStyle":
                    // Checking the style box posts the request itself (F10UnderlineStyleCheck_
                    // CheckedChanged); a box already checked opens the style list again.
                    if (!F10UnderlineStyleCheck.Checked)
                        F10UnderlineStyleCheck.Checked = true;
                    else
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("UNDERLINESTYLE"), IntPtr.Zero);
                    break;
                case "F11UnderlineColor":
                    // Without an underline style there is no underline colour to choose.
                    if (F11UnderlineColorCheck.Enabled)
                    {
                        if (!F11UnderlineColorCheck.Checked)
                            F11UnderlineColorCheck.Checked = true;
                        else
                            Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("UNDERLINECOLOR"), IntPtr.Zero);
                    }
                    break;

                // Character spacing
                case "F1Scale":
                    SetCharacterScale(currentCharacterScale == CharacterScale.Scale200 ? CharacterScale.Scale33 : currentCharacterScale + 1);
                    break;
                case "F2Spacing":
                    SelectCharactersSpacing(Model.CurrentCharactersSpacingIndex + 1, false);
                    break;
                case "F5Position":
                    SelectCharactersPosition(Model.CurrentCharactersPositionIndex + 1, false);
                    break;
                case "F8Kerning":
                    F8KerningCheck.Checked = !F8KerningCheck.Checked;
                    break;

                // OpenType features
                case "F1Ligatures":
                    SetLigature(Model.CurrentLigatureIndex + 1);
                    break;
                case "F2NumberSpacing":
                    SetNumberSpacing(Model.CurrentNumberSpacingIndex + 1);
                    break;
                case "F3NumberForms":
                    SetNumberForms(Model.CurrentNumberFormsIndex + 1);
                    break;
                case "F5UseContextualAlt":
                    F5ContextualAltCheck.CheckState = F5ContextualAltCheck.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    break;
            }
        }

        /// <summary>
        /// An effect button toggles its check box; a mixed state becomes checked. The check box
        /// raises the change (FontEffectsStateChanged).
        /// </summary>
        private static void ToggleCheck(CheckBox check)
        {
            check.CheckState = check.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// Each tick of the repeat timer re-runs the held step button. If no mouse button is down
        /// any more the repeat stops. After the first 500 ms the steps come every 50 ms.
        /// </summary>
        private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None)
            {
                buttonRepeatTimer.StopRepeat();
            }
            else if (sender is SharpButton)
            {
                if (buttonRepeatTimer.Interval != 50)
                    buttonRepeatTimer.Interval = 50;

                switch ((string)((SharpButton)sender).Tag)
                {
                    case "F3FontSize":
                    case "F4FontSize":
                        FontSizeButtonDown(sender, null);
                        break;
                    case "F3Spacing":
                    case "F4Spacing":
                        SpacingButtonDown(sender, null);
                        break;
                    case "F6Position":
                    case "F7Position":
                        PositionButtonDown(sender, null);
                        break;
                    case "F9Kerning":
                    case "F10Kerning":
                        KerningButtonDown(sender, null);
                        break;
                    default:
                        buttonRepeatTimer.StopRepeat();
                        break;
                }
            }
            else
                buttonRepeatTimer.StopRepeat();
        }

        /// <summary>
        /// The font settings are applied first, while the form and its model are still alive;
        /// then the dialog closes with OK.
        /// </summary>
        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            OnApplyFont?.Invoke(this, EventArgs.Empty);

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion CommonButtonClick

        #region Keyboard

        /// <summary>
        /// The F-key button of the open section for a key, or null.
        /// </summary>
        private SharpButton GetFunctionKeyButton(Keys key)
        {
            switch (currentActiveTabPage)
            {
                case ActiveTabPages.FontStyle:
                    switch (key)
                    {
                        case Keys.F2: return F2LastUsedFontsButton;
                        case Keys.F3: return F3FontSizeButton;
                        case Keys.F4: return F4FontSizeButton;
                        case Keys.F5: return F5ChangeCaseButton;
                        case Keys.F6: return F6ClearAllFormattingButton;
                        case Keys.F7: return F7BoldButton;
                        case Keys.F8: return F8ItalicButton;
                        case Keys.F9: return F9StrikethroughButton;
                        case Keys.F10: return F10DblStrikethroughButton;
                        case Keys.F11: return F11HiddenButton;
                        case Keys.F12: return FontStyleF12Button;
                    }
                    break;
                case ActiveTabPages.TextEffects:
                    switch (key)
                    {
                        case Keys.F1: return F1NumberStylesButton;
                        case Keys.F2: return F2LigaturesButton;
                        case Keys.F3: return F3StylisticSetsButton;
                        case Keys.F4: return F4TextHighlightColorButton;
                        case Keys.F5: return F5FontColorsButton;
                        case Keys.F6: return F6SubscriptButton;
                        case Keys.F7: return F7SuperscriptButton;
                        case Keys.F8: return F8SmallCapsButton;
                        case Keys.F9: return F9AllCapsButton;
                        case Keys.F10: return F10UnderlineStyleButton;
                        case Keys.F11: return F11UnderlineColorButton;
                        case Keys.F12: return TextEffectsF12Button;
                        case Keys.Escape: return TextEffectsESCButton;
                    }
                    break;
                case ActiveTabPages.CharacterSpacing:
                    switch (key)
                    {
                        case Keys.F1: return F1ScaleButton;
                        case Keys.F2: return F2SpacingButton;
                        case Keys.F3: return F3SpacingButton;
                        case Keys.F4: return F4SpacingButton;
                        case Keys.F5: return F5PositionButton;
                        case Keys.F6: return F6PositionButton;
                        case Keys.F7: return F7PositionButton;
                        case Keys.F8: return F8KerningButton;
                        case Keys.F9: return F9KerningButton;
                        case Keys.F10: return F10KerningButton;
                        case Keys.F12: return CharacterSpacingF12Button;
                        case Keys.Escape: return CharacterSpacingESCButton;
                    }
                    break;
                case ActiveTabPages.OpenTypeFeatures:
                    switch (key)
                    {
                        case Keys.F1: return F1LigaturesButton;
                        case Keys.F2: return F2NumberSpacingButton;
                        case Keys.F3: return F3NumberFormsButton;
                        case Keys.F4: return F4UnderlineStyleButton;
                        case Keys.F5: return F5UseContextualAltButton;
                        case Keys.Escape: return OpenTypeFeaturesESCButton;
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Function keys press the button of the open section; the step buttons (font size,
        /// spacing, position, kerning) step on every key-down, so holding the key repeats. ESC on
        /// the first section closes the dialog (base), elsewhere it goes one section back; ESC in a
        /// text box is the box's. Enter applies through the Enter button.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            // The select-font menu takes keys while it is open.
            if (uiManager != null && selectFontMenuOpen)
            {
                bool found = false;
                uiManager.OnKeyDown(keyData, stillPressed, ref found);
                if (found)
                {
                    lastMenuFontKeyPressed = keyData;
                    return true;
                }
            }

            // A focused text box keeps Escape for itself: it puts its text back.
            if (keyData == Keys.Escape && ActiveControl is SimpleTextBox)
                return false;

            if (keyData == Keys.Escape && currentActiveTabPage == ActiveTabPages.FontStyle)
                return base.ProcessKeyDown(keyData, stillPressed);

            if (keyData == Keys.Enter)
            {
                if (!fkeyTriggered)
                {
                    fkeyTriggered = true;
                    // Enter inside a text box ends the edit only.
                    if (ActiveControl is SimpleTextBox)
                    {
                        ActiveControl = null;
                        return true;
                    }
                    PressEnterButton(EnterButton, () => Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("ENTER"), IntPtr.Zero));
                }
                return true;
            }

            if (keyData == Keys.F1 && currentActiveTabPage == ActiveTabPages.FontStyle)
            {
                if (!stillPressed)
                    PressSelectFontKey();
                return true;
            }

            SharpButton button = GetFunctionKeyButton(keyData);
            if (button == null)
                return base.ProcessKeyDown(keyData, stillPressed) || (keyData >= Keys.F1 && keyData <= Keys.F12) || keyData == Keys.Tab;

            // Focus leaves a text box first so it applies its typed text, and a step starts from it.
            if (this.ActiveControl is SimpleTextBox) this.ActiveControl = null;

            switch ((string)button.Tag)
            {
                case "F3FontSize":
                    OnDecrementFont?.Invoke(this, EventArgs.Empty);
                    break;
                case "F4FontSize":
                    OnIncrementFont?.Invoke(this, EventArgs.Empty);
                    break;
                case "F3Spacing":
                    OnDecrementCharactersSpacing?.Invoke(this, EventArgs.Empty);
                    break;
                case "F4Spacing":
                    OnIncrementCharactersSpacing?.Invoke(this, EventArgs.Empty);
                    break;
                case "F6Position":
                    OnDecrementCharactersPosition?.Invoke(this, EventArgs.Empty);
                    break;
                case "F7Position":
                    OnIncrementCharactersPosition?.Invoke(this, EventArgs.Empty);
                    break;
                case "F9Kerning":
                    OnDecrementCharactersKerning?.Invoke(this, EventArgs.Empty);
                    break;
                case "F10Kerning":
                    OnIncrementCharactersKerning?.Invoke(this, EventArgs.Empty);
                    break;
            }

            if (!stillPressed)
                button.Highlight(true, EventSource.KeyboardKey);
            return true;
        }

        /// <summary>
        /// Function keys act on release: the highlight is dropped and the button clicked (step
        /// buttons already stepped on key-down).
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            fkeyTriggered = false;
            // A key the select-font menu took is released there too.
            if (keyData == lastMenuFontKeyPressed)
            {
                lastMenuFontKeyPressed = Keys.None;
                bool found = false;
                uiManager.OnKeyUp(keyData, ref found);
                return true;
            }
            bool handled = base.ProcessKeyUp(keyData);
            if (handled)
                return true;

            if (keyData == Keys.F1 && currentActiveTabPage == ActiveTabPages.FontStyle)
                return ReleaseSelectFontKey(true) || true;

            if (keyData == Keys.Escape && currentActiveTabPage == ActiveTabPages.FontStyle)
                return false;

            SharpButton button = GetFunctionKeyButton(keyData);
            if (button == null)
                return (keyData >= Keys.F1 && keyData <= Keys.F12) || keyData == Keys.Return;

            // An ESC that the key-down left to a text box (so not highlighted) was the box's.
            if (!button.Highlight(false, EventSource.Keyboard) && keyData == Keys.Escape)
                return false;
            switch ((string)button.Tag)
            {
                case "F3FontSize":
                case "F4FontSize":
                case "F3Spacing":
                case "F4Spacing":
                case "F6Position":
                case "F7Position":
                case "F9Kerning":
                case "F10Kerning":
                    break;
                default:
                    if (!animationStarted)
                        CommonButtonClick(button, EventArgs.Empty);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Releasing a mouse button ends a step repeat; the next press again waits 500 ms before
        /// repeating.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            if ((message == Win32.WM_LBUTTONUP) || (message == Win32.WM_RBUTTONUP))
            {
                if ((buttonRepeatTimer != null) && (buttonRepeatTimer.Enabled))
                {
                    buttonRepeatTimer.Interval = 500;
                    buttonRepeatTimer.StopRepeat();
                }
            }

            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        #endregion Keyboard

        #region UpdateBitmap

        /// <summary>
        /// Paints a filled rectangle, centred, onto the bitmap and returns it. An empty colour
        /// (no colour) leaves the bitmap as it is.
        /// </summary>
        private Bitmap FillBitmap(Bitmap bm, Size sizeRect, Color color)
        {
            if (color.ToArgb() != Color.Empty.ToArgb())
            {
                using (Graphics g = Graphics.FromImage(bm))
                {
                    Rectangle rc = new Rectangle((bm.Width - sizeRect.Width) / 2, (bm.Height - sizeRect.Height) / 2, sizeRect.Width, sizeRect.Height);

                    using (Brush backgroundBrush = new SolidBrush(color))
                    {
                        g.FillRectangle(backgroundBrush, rc);
                    }
                }
            }

            return bm;
        }

        /// <summary>
        /// The button owns the image it shows: the old one is disposed and the given image, which
        /// must be a Bitmap, is painted and kept.
        /// </summary>
        private void UpdateBitmap(SharpButton button, Image image, Color fillColor)
        {
            if (button.Image != null)
            {
                button.Image.Dispose();
                button.Image = null;
            }

            button.Image = FillBitmap((Bitmap)image, new Size(40, 20), fillColor);
        }

        /// <summary>
        /// A Word colour (WdColor value) as a screen colour; falls back to reading the value as an
        /// OLE colour.
        /// </summary>
        private Color GetFontColorFromWordColor(int wordColor)
        {
            Color fontColor = Common.GraphicLib.Controls.ColorSelector.ConvertColor(wordColor);

            if (fontColor.Equals(Color.Empty))
                fontColor = ColorTranslator.FromOle(wordColor);

            return fontColor;
        }

        /// <summary>
        /// The colours of the highlight list, in the order of the Highlighting dialog (and of the
        /// model's highlight index): the last entry, No Color, is empty.
        /// </summary>
        private static readonly Color[] HighlightColors = new Color[] {
            Color.FromArgb(255, 255, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 255), Color.FromArgb(255, 0, 255),
            Color.FromArgb(0, 0, 255), Color.FromArgb(255, 0, 0), Color.FromArgb(0, 0, 128), Color.FromArgb(0, 128, 128),
            Color.FromArgb(0, 128, 0), Color.FromArgb(128, 0, 128), Color.FromArgb(128, 0, 0), Color.FromArgb(128, 128, 0),
            Color.FromArgb(128, 128, 128), Color.FromArgb(192, 192, 192), Color.FromArgb(0, 0, 0), Color.Empty };

        /// <summary>
        /// The screen colour of a highlight index; an index outside the list gives Color.Empty.
        /// </summary>
        private Color GetHighlightColorFromWordColor(int colorIndex)
        {
            if (colorIndex >= 0 && colorIndex < HighlightColors.Length)
                return HighlightColors[colorIndex];
            return Color.Empty;
        }

        #endregion UpdateBitmap

        /// <summary>
        /// Once the dialog has closed, the presenter is told it is unloaded and focus returns to
        /// the document.
        /// </summary>
        protected override void OnDialogClosed()
        {
            OnUnloaded?.Invoke(this, EventArgs.Empty);
            BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
        }
    }
}
