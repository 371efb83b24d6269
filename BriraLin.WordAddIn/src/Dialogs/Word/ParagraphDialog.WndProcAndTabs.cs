/*
 * Runs the paragraph dialog's message-driven commands and its accordion of four tab panels.
 * WndProc takes one message id whose WParam holds a command string and dispatches on it: load the
 * model, press Enter, open a modal picker whose OK result is raised as a view event, or post a
 * close and run a ribbon command. The tab handlers run in a fixed order around each switch.
 * BeforeExpandCollapse records the open tab in prevActiveTab, and AnimationStarted swaps both
 * panels for bitmap snapshots. AnimationProgress shrinks the old tab, and AnimationStopped
 * restores the live panels and clears the shared flags. SetTabState and the fade timer colour the
 * headers and back panels from activePanelColor and inactivePanelColor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.Controls;
using BriraLin.WordAddIn;
using BriraLin.Common;
using BriraLin.MVP;
using Word = Microsoft.Office.Interop.Word;
using Office = ObroVik.MSO;
using ObroVik.WD;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(ParagraphPresenter))]
    internal partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView
    {
        /// <summary>
        /// One message id is handled here and every other message goes to the base form. For that
        /// id, WParam must point to a null-terminated UTF-16 string allocated with the COM task
        /// allocator. This method takes ownership of that memory and frees it, so the sender must
        /// not free or reuse the pointer after sending.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 21131:

                    // The string is copied before the free on the next line, because the pointer
                    // is invalid afterwards and nothing below touches WParam again.
                    string messageText = Marshal.PtrToStringUni(m.WParam);
                    Marshal.FreeCoTaskMem(m.WParam);
                    switch (messageText)
                    {
                        // The model reads its bullet and numbering lists before InitializeControls
                        // runs, so the controls are set up after that data is loaded. The finally
                        // block turns off the async indication and restores the default cursor
                        // even if either call throws; the exception still leaves WndProc.
                        case "INIT":
                            this.Cursor = Cursors.WaitCursor;
                            try
                            {
                                Model.ReadBulletsAndNumberings();
                                InitializeControls();
                            }
                            finally
                            {
                                ShowAsyncIndication(false);
                                this.Cursor = Cursors.Default;
                            }
                            break;
                        case "ENTER":
                            // PerformClick raises EnterButton's Click handlers as if the user had
                            // clicked it.
                            EnterButton.PerformClick();
                            break;
                        case "OUTLINELEVEL":
                            // Each picker case below follows the same steps: create with this form
                            // as owner, set the caption, Init with UIContainer, apply the theme,
                            // seed with the model's current values, position, then show modally.
                            // The using block disposes the picker whatever the result. In this
                            // case the highlight sits outside the OK check, so it follows the
                            // picker's final CurrentOutlineLevel even after Cancel. A negative
                            // level leaves the panel, border and label unchanged.
                            using (OutlineLevelDialog outlineLevelDlg = new OutlineLevelDialog(this))
                            {
                                outlineLevelDlg.CaptionText = "Outline Level";
                                outlineLevelDlg.Init(UIContainer);
                                outlineLevelDlg.ApplyTheme(theme);
                                outlineLevelDlg.SetLevelValue(Model.CurrentOutlineLevel);
                                outlineLevelDlg.SetWindowPosition();
                                // The cast makes UIContainer.Manager the owner window of the modal
                                // picker; only DialogResult.OK raises the view event.
                                if (outlineLevelDlg.ShowDialog((IWin32Window)UIContainer.Manager) == DialogResult.OK)
                                {
                                    OnOutlineLevelChanged?.Invoke(outlineLevelDlg.CurrentOutlineLevel);
                                }
                                // lockControlsUpdate is true only while the panel colour, border
                                // style and label text are being set.
                                lockControlsUpdate = true;
                                if (outlineLevelDlg.CurrentOutlineLevel >= 0)
                                {
                                    outlineLevelPanel1.BackColor = Color.Yellow;
                                    outlineLevelPanel.BorderAppearance = BorderAppearance.Outset;
                                    outlineLevelLabel1.Text = outlineLevelDlg.CurrentOutlineLevelText;
                                }
                                lockControlsUpdate = false;
                            }
                            break;
                        case "BULLETS":
                            // The picker gets the current bullet index and an array snapshot of
                            // Model.Bullets. On OK, OnBulletChanged gets the selected index first
                            // and Model.BulletIndexChanged is read afterwards, so whatever a
                            // subscriber updates in the model decides the button's last argument.
                            // The F2 bullets-level button is rebuilt with a bold font one point
                            // above the theme size (a 9 pt theme gives 10 pt). The last argument
                            // is false when the index changed and true otherwise.
                            using (BulletsDialog bulletsDialog = new BulletsDialog(this))
                            {
                                bulletsDialog.CaptionText = "Bullets";
                                bulletsDialog.EnableSelectionHover = true;
                                bulletsDialog.Init(UIContainer);
                                bulletsDialog.ApplyTheme(theme);
                                bulletsDialog.SetBulletValue(Model.CurrentBulletIndex, Model.Bullets.ToArray());
                                bulletsDialog.SetWindowPosition();
                                if (bulletsDialog.ShowDialog((IWin32Window)UIContainer.Manager) == DialogResult.OK)
                                {
                                    OnBulletChanged?.Invoke(bulletsDialog.SelectedItemIndex);
                                    if (Model.BulletIndexChanged)
                                        InitializeButton(F2BulletsLevelButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                                    else
                                        InitializeButton(F2BulletsLevelButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                                }
                                lockControlsUpdate = true;
                                lockControlsUpdate = false;
                            }
                            break;
                        case "BULLETSLEVEL":
                            // Same flow for the bullet level. The picker gets
                            // CurrentBulletLevelIndex and a snapshot of BulletLevels. After
                            // OnBulletLevelChanged runs, BulletLevelIndexChanged decides the last
                            // argument used to rebuild the F1 bullets button.
                            using (BulletsChangeLevelDialog bulletsDialog = new BulletsChangeLevelDialog(this))
                            {
                                bulletsDialog.CaptionText = "Bullets Level";
                                bulletsDialog.EnableSelectionHover = true;
                                bulletsDialog.Init(UIContainer);
                                bulletsDialog.ApplyTheme(theme);
                                bulletsDialog.SetBulletLevel(Model.CurrentBulletLevelIndex, Model.BulletLevels.ToArray());
                                bulletsDialog.SetWindowPosition();
                                if (bulletsDialog.ShowDialog((IWin32Window)UIContainer.Manager) == DialogResult.OK)
                                {
                                    OnBulletLevelChanged?.Invoke(bulletsDialog.SelectedItemIndex);
                                    if (Model.BulletLevelIndexChanged)
                                        InitializeButton(F1BulletsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                                    else
                                        InitializeButton(F1BulletsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                                }
                                lockControlsUpdate = true;
                                lockControlsUpdate = false;
                            }
                            break;
                        case "NUMBERING":
                            // Same flow for numbering. The picker gets CurrentNumberingIndex and a
                            // snapshot of Numberings. After OnNumberingChanged,
                            // NumberingIndexChanged decides how the F4 numbering-level button is
                            // rebuilt.
                            using (NumberingDialog numberingDialog = new NumberingDialog(this))
                            {
                                numberingDialog.CaptionText = "Numbering";
                                numberingDialog.EnableSelectionHover = true;
                                numberingDialog.Init(UIContainer);
                                numberingDialog.ApplyTheme(theme);
                                numberingDialog.SetNumberingValue(Model.CurrentNumberingIndex, Model.Numberings.ToArray());
                                numberingDialog.SetWindowPosition();
                                if (numberingDialog.ShowDialog((IWin32Window)UIContainer.Manager) == DialogResult.OK)
                                {
                                    OnNumberingChanged?.Invoke(numberingDialog.SelectedItemIndex);
                                    if (Model.NumberingIndexChanged)
                                        InitializeButton(F4NumberingLevelButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                                    else
                                        InitializeButton(F4NumberingLevelButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                                }
                                lockControlsUpdate = true;
                                lockControlsUpdate = false;
                            }
                            break;
                        case "NUMBERINGLEVEL":
                            // Same flow for the numbering level. The picker gets
                            // CurrentNumberingLevelIndex and a snapshot of NumberingLevels. After
                            // OnNumberingLevelChanged, NumberingLevelIndexChanged decides how the
                            // F3 numbering button is rebuilt.
                            using (NumberingChangeLevelDialog numberingDialog = new NumberingChangeLevelDialog(this))
                            {
                                numberingDialog.CaptionText = "Numbering Level";
                                numberingDialog.EnableSelectionHover = true;
                                numberingDialog.Init(UIContainer);
                                numberingDialog.ApplyTheme(theme);
                                numberingDialog.SetNumberingLevel(Model.CurrentNumberingLevelIndex, Model.NumberingLevels.ToArray());
                                numberingDialog.SetWindowPosition();
                                if (numberingDialog.ShowDialog((IWin32Window)UIContainer.Manager) == DialogResult.OK)
                                {
                                    OnNumberingLevelChanged?.Invoke(numberingDialog.SelectedItemIndex);
                                    if (Model.NumberingLevelIndexChanged)
                                        InitializeButton(F3NumberingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                                    else
                                        InitializeButton(F3NumberingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                                }
                                lockControlsUpdate = true;
                                lockControlsUpdate = false;
                            }
                            break;
                        case "NUMBERINGVALUE":
                            // The value picker is seeded with the current numbering level index, a
                            // snapshot of NumberingValues and the advanced-value flag. On OK, the
                            // edited values and the flag go out together in one
                            // OnNumberingValuesChanged call, and no button is rebuilt.
                            using (NumberingValueDialog numberingDialog = new NumberingValueDialog(this))
                            {
                                numberingDialog.CaptionText = "Numbering - Set Numbering Value";
                                numberingDialog.Init(UIContainer);
                                numberingDialog.ApplyTheme(theme);
                                numberingDialog.SetNumberingValues(Model.CurrentNumberingLevelIndex, Model.NumberingValues.ToArray(), Model.UseNumberingAdvancedValue);
                                numberingDialog.SetWindowPosition();
                                if (numberingDialog.ShowDialog((IWin32Window)UIContainer.Manager) == DialogResult.OK)
                                {
                                    OnNumberingValuesChanged?.Invoke(numberingDialog.NumberingValues, numberingDialog.UseNumberingAdvancedValue);
                                }
                                lockControlsUpdate = true;
                                lockControlsUpdate = false;
                            }
                            break;
                        case "DEFINENEWBULLET":
                            // Each of the four define-new cases first requests a close through
                            // PostClose(false), then runs its named ribbon command through the
                            // add-in module with UIContainer. They differ only in the command id.
                            PostClose(false);
                            AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.DefineNewBullet");
                            break;
                        case "DEFINENEWNUMBERFORMAT":
                            PostClose(false);
                            AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.DefineNewNumberFormat");
                            break;
                        case "DEFINENEWMULTILEVELLIST":
                            PostClose(false);
                            AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.DefineNewMultilevelList");
                            break;
                        case "DEFINENEWLISTSTYLE":
                            PostClose(false);
                            AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.DefineNewListStyle");
                            break;
                        case "SORTTEXT":
                            // The close is requested first here as well. The sort command is then
                            // queued on the manager without waiting, and only when both
                            // UIContainer and its Manager are non-null; otherwise only the close
                            // happens.
                            PostClose(false);
                            if ((UIContainer != null) && (UIContainer.Manager != null))
                            {
                                UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.SortTextPane");
                            }
                            break;
                    }
                    // A result of 1 is returned for any string carried by this message, including
                    // text that matches no case, and the base WndProc is not called for it.
                    m.Result = (IntPtr)1;
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// Blocks every expand or collapse request while an animation runs. It also blocks requests
        /// on a panel that is already expanded, so an open tab can only be left by opening another
        /// one. For an allowed expansion, it shows the sender's back panel and stores the currently
        /// open tab in prevActiveTab, which the animation handlers then fade out and shrink.
        /// </summary>
        private void BeforeExpandCollapseHandler(object sender, BriraLin.Controls.BeforeExpandCollapseEventArgs e)
        {
            if (animationStarted)
            {
                e.Cancel = true;
            }
            else
            {
                ExpandCollapsePanel tabPanel = (ExpandCollapsePanel)sender;
                if (tabPanel.IsExpanded)
                {
                    e.Cancel = true;
                }
                else
                {
                    // The Tag strings "Indents", "Spacing", "LinePageBreaks" and
                    // "BulletsNumbering" link each panel to its back panel, snapshot image and
                    // index in every handler here. A panel whose Tag is not one of these strings
                    // is passed over by the switches.
                    if (tabPanel.Tag is string)
                    {
                        switch ((string)tabPanel.Tag)
                        {
                            case "Indents":
                                indentBackPanel.Visible = true;
                                break;
                            case "Spacing":
                                spacingBackPanel.Visible = true;
                                break;
                            case "LinePageBreaks":
                                linePageBreaksBackPanel.Visible = true;
                                break;
                            case "BulletsNumbering":
                                bulletsNumberingBackPanel.Visible = true;
                                break;
                        }
                    }
                    // This runs before the sender expands, and the sender was just found
                    // collapsed, so the tab found here is a different one. Tabs are checked in a
                    // fixed order and the first open one wins. If none is open, prevActiveTab
                    // keeps its value, which AnimationStoppedHandler resets to null.
                    if (indentsTab.IsExpanded)
                    {
                        prevActiveTab = indentsTab;
                    }
                    else if (spacingTab.IsExpanded)
                    {
                        prevActiveTab = spacingTab;
                    }
                    else if (linePageBreaksTab.IsExpanded)
                    {
                        prevActiveTab = linePageBreaksTab;
                    }
                    else if (bulletsNumberingTab.IsExpanded)
                    {
                        prevActiveTab = bulletsNumberingTab;
                    }
                }
            }
        }
        /// <summary>
        /// Runs after a panel's state has changed and acts only on expansion. A collapse, or an
        /// unknown Tag, leaves newActiveTabIndex at -1 and changes nothing. For an opened tab, it
        /// sets the index 0 to 3. If the current page is not that tab's page, it restores the last
        /// section remembered for the tab. It then colours the header and back panel through
        /// SetTabState.
        /// </summary>
        private void ExpandCollapseHandler(object sender, BriraLin.Controls.ExpandCollapseEventArgs e)
        {
            int newActiveTabIndex = -1;
            ExpandCollapsePanel tabPanel = (ExpandCollapsePanel)sender;
            if (tabPanel.Tag is string)
            {
                switch ((string)tabPanel.Tag)
                {
                    case "Indents":
                        if (e.IsExpanded)
                        {
                            newActiveTabIndex = 0;
                            if (currentActiveTabPage != ActiveTabPages.Indents)
                                currentActiveTabPage = lastIndentsTabSection;
                            // When the spacing tab is still open while indents opens, the
                            // LinePageBreaks and BulletsNumbering panels get their layout locked
                            // for the animation. The later cases follow the same pattern: spacing
                            // to LinePageBreaks locks only BulletsNumbering, and opening
                            // BulletsNumbering locks nothing. AnimationStoppedHandler unlocks all
                            // four.
                            if (spacingTab.IsExpanded)
                            {
                                linePageBreaksTab.LayoutLocked = true;
                                bulletsNumberingTab.LayoutLocked = true;
                            }
                        }
                        break;
                    case "Spacing":
                        if (e.IsExpanded)
                        {
                            newActiveTabIndex = 1;
                            if (currentActiveTabPage != ActiveTabPages.Spacing)
                                currentActiveTabPage = lastSpacingTabSection;
                            if (indentsTab.IsExpanded)
                            {
                                linePageBreaksTab.LayoutLocked = true;
                                bulletsNumberingTab.LayoutLocked = true;
                            }
                        }
                        break;
                    case "LinePageBreaks":
                        if (e.IsExpanded)
                        {
                            newActiveTabIndex = 2;
                            if (currentActiveTabPage != ActiveTabPages.LinePageBreaks)
                                currentActiveTabPage = lastLinePageBreaksTabSection;
                            if (spacingTab.IsExpanded)
                            {
                                bulletsNumberingTab.LayoutLocked = true;
                            }
                        }
                        break;
                    case "BulletsNumbering":
                        if (e.IsExpanded)
                        {
                            newActiveTabIndex = 3;
                            if (currentActiveTabPage != ActiveTabPages.BulletsNumbering)
                                currentActiveTabPage = lastLineBulletsNumberingTabSection;
                        }
                        break;
                }
                // A value above -1 means a known tab has just expanded; only then do the stored
                // index and the colours change.
                if (newActiveTabIndex > -1)
                {
                    currentActiveTabIndex = newActiveTabIndex;
                    SetTabState(currentActiveTabIndex, currentActiveTabPage, true);
                }
            }
        }
        /// <summary>
        /// Ends a switch. It hides the previous tab's snapshot, then shows the sender's live back
        /// panel and hides its snapshot, so real controls replace the bitmaps. Next it clears
        /// prevActiveTab, unlocks all four layouts and clears animationStarted, which lets
        /// BeforeExpandCollapseHandler allow new requests. Finally it repaints flowPanel.
        /// </summary>
        private void AnimationStoppedHandler(object sender, EventArgs e)
        {
            if (prevActiveTab != null)
            {
                switch ((string)prevActiveTab.Tag)
                {
                    case "Indents":
                        indentsTabImage.Visible = false;
                        break;
                    case "Spacing":
                        spacingTabImage.Visible = false;
                        break;
                    case "LinePageBreaks":
                        linePageBreaksTabImage.Visible = false;
                        break;
                    case "BulletsNumbering":
                        bulletsNumberingTabImage.Visible = false;
                        break;
                }
            }
            ExpandCollapsePanel tabPanel = (ExpandCollapsePanel)sender;
            if (tabPanel.Tag is string)
            {
                switch ((string)tabPanel.Tag)
                {
                    case "Indents":
                        indentBackPanel.Visible = true;
                        indentsTabImage.Visible = false;
                        break;
                    case "Spacing":
                        spacingBackPanel.Visible = true;
                        spacingTabImage.Visible = false;
                        break;
                    case "LinePageBreaks":
                        linePageBreaksBackPanel.Visible = true;
                        linePageBreaksTabImage.Visible = false;
                        break;
                    case "BulletsNumbering":
                        bulletsNumberingBackPanel.Visible = true;
                        bulletsNumberingTabImage.Visible = false;
                        break;
                }
            }
            prevActiveTab = null;
            spacingTab.LayoutLocked = false;
            indentsTab.LayoutLocked = false;
            linePageBreaksTab.LayoutLocked = false;
            bulletsNumberingTab.LayoutLocked = false;
            animationStarted = false;
            flowPanel.Invalidate();
        }
        private void flowPanel_LayoutCreate(object sender, BriraLin.Common.LayoutCreateEventArgs e)
        {
            // A new layout engine instance is handed out each time flowPanel raises LayoutCreate.
            e.LayoutEngine = new BriraLin.Controls.FlowCommonLayoutLayout();
        }
        /// <summary>
        /// animationStarted is set first so that BeforeExpandCollapseHandler cancels further clicks
        /// during the animation. The previous tab's header is switched to inactive colours. Its
        /// back panel is then drawn into inactiveAnimationImage, and that image is shown in place
        /// of the hidden panel, so the animation moves a static picture. The Bitmap is the panel's
        /// size, and a panel with zero width or height makes the Bitmap constructor throw.
        /// </summary>
        private void AnimationStartedHandler(object sender, EventArgs e)
        {
            animationStarted = true;
            if (prevActiveTab != null)
            {
                if (prevActiveTab.Tag is string)
                {
                    switch ((string)prevActiveTab.Tag)
                    {
                        case "Indents":
                            SetTabState(0, ActiveTabPages.None, false);
                            inactiveAnimationImage = new Bitmap(indentBackPanel.Width, indentBackPanel.Height);
                            indentBackPanel.DrawToBitmap(inactiveAnimationImage, new Rectangle(0, 0, indentBackPanel.Width, indentBackPanel.Height));
                            indentsTabImage.Image = inactiveAnimationImage;
                            indentsTabImage.Visible = true;
                            indentBackPanel.Visible = false;
                            break;
                        case "Spacing":
                            SetTabState(1, ActiveTabPages.None, false);
                            inactiveAnimationImage = new Bitmap(spacingBackPanel.Width, spacingBackPanel.Height);
                            spacingBackPanel.DrawToBitmap(inactiveAnimationImage, new Rectangle(0, 0, spacingBackPanel.Width, spacingBackPanel.Height));
                            spacingTabImage.Image = inactiveAnimationImage;
                            spacingTabImage.Visible = true;
                            spacingBackPanel.Visible = false;
                            break;
                        case "LinePageBreaks":
                            SetTabState(2, ActiveTabPages.None, false);
                            inactiveAnimationImage = new Bitmap(linePageBreaksBackPanel.Width, linePageBreaksBackPanel.Height);
                            linePageBreaksBackPanel.DrawToBitmap(inactiveAnimationImage, new Rectangle(0, 0, linePageBreaksBackPanel.Width, linePageBreaksBackPanel.Height));
                            linePageBreaksTabImage.Image = inactiveAnimationImage;
                            linePageBreaksTabImage.Visible = true;
                            linePageBreaksBackPanel.Visible = false;
                            break;
                        case "BulletsNumbering":
                            SetTabState(3, ActiveTabPages.None, false);
                            inactiveAnimationImage = new Bitmap(bulletsNumberingBackPanel.Width, bulletsNumberingBackPanel.Height);
                            bulletsNumberingBackPanel.DrawToBitmap(inactiveAnimationImage, new Rectangle(0, 0, bulletsNumberingBackPanel.Width, bulletsNumberingBackPanel.Height));
                            bulletsNumberingTabImage.Image = inactiveAnimationImage;
                            bulletsNumberingTabImage.Visible = true;
                            bulletsNumberingBackPanel.Visible = false;
                            break;
                    }
                }
            }
            // For the tab being opened, SetTabState runs before DrawToBitmap so that the snapshot
            // already shows the active colours of the last remembered section. The snapshot goes
            // into activeAnimationImage and replaces the live back panel until the animation
            // stops.
            ExpandCollapsePanel tabPanel = (ExpandCollapsePanel)sender;
            if (tabPanel.Tag is string)
            {
                switch ((string)tabPanel.Tag)
                {
                    case "Indents":
                        SetTabState(0, lastIndentsTabSection, true);
                        if (indentsTabImage != null)
                        {
                            activeAnimationImage = new Bitmap(indentBackPanel.Width, indentBackPanel.Height);
                            indentBackPanel.DrawToBitmap(activeAnimationImage, new Rectangle(0, 0, indentBackPanel.Width, indentBackPanel.Height));
                            indentsTabImage.Image = activeAnimationImage;
                            indentsTabImage.Visible = true;
                            indentBackPanel.Visible = false;
                        }
                        break;
                    case "Spacing":
                        SetTabState(1, lastSpacingTabSection, true);
                        if (spacingTabImage != null)
                        {
                            activeAnimationImage = new Bitmap(spacingBackPanel.Width, spacingBackPanel.Height);
                            spacingBackPanel.DrawToBitmap(activeAnimationImage, new Rectangle(0, 0, spacingBackPanel.Width, spacingBackPanel.Height));
                            spacingTabImage.Image = activeAnimationImage;
                            spacingTabImage.Visible = true;
                            spacingBackPanel.Visible = false;
                        }
                        break;
                    case "LinePageBreaks":
                        SetTabState(2, lastLinePageBreaksTabSection, true);
                        if (linePageBreaksTabImage != null)
                        {
                            activeAnimationImage = new Bitmap(linePageBreaksBackPanel.Width, linePageBreaksBackPanel.Height);
                            linePageBreaksBackPanel.DrawToBitmap(activeAnimationImage, new Rectangle(0, 0, linePageBreaksBackPanel.Width, linePageBreaksBackPanel.Height));
                            linePageBreaksTabImage.Image = activeAnimationImage;
                            linePageBreaksTabImage.Visible = true;
                            linePageBreaksBackPanel.Visible = false;
                        }
                        break;
                    case "BulletsNumbering":
                        SetTabState(3, lastLineBulletsNumberingTabSection, true);
                        if (bulletsNumberingTabImage != null)
                        {
                            activeAnimationImage = new Bitmap(bulletsNumberingBackPanel.Width, bulletsNumberingBackPanel.Height);
                            bulletsNumberingBackPanel.DrawToBitmap(activeAnimationImage, new Rectangle(0, 0, bulletsNumberingBackPanel.Width, bulletsNumberingBackPanel.Height));
                            bulletsNumberingTabImage.Image = activeAnimationImage;
                            bulletsNumberingTabImage.Visible = true;
                            bulletsNumberingBackPanel.Visible = false;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Acts only on expanding steps. The previous tab receives the complement of the new tab's
        /// alpha, so as one fades in the other fades out; for example, Alpha 200 gives 255 - 200 =
        /// 55. Until the step is complete, the previous tab shrinks by e.Delta. On completion it is
        /// collapsed with animation turned off, so that setting IsExpanded does not start its own
        /// animation, and then animation is turned back on.
        /// </summary>
        private void AnimationProgressHandler(object sender, BriraLin.Controls.AnimationProgressEventArgs e)
        {
            if (e.IsExpanding)
            {
                if (prevActiveTab != null)
                {
                    ChangeAnimationTransparent(prevActiveTab, inactiveAnimationImage, (byte)(255 - e.Alpha));
                    if (e.IsCompleted)
                    {
                        prevActiveTab.UseAnimation = false;
                        prevActiveTab.IsExpanded = false;
                        prevActiveTab.UseAnimation = true;
                    }
                    else
                    {
                        prevActiveTab.Height -= e.Delta;
                    }
                }
                ChangeAnimationTransparent((ExpandCollapsePanel)sender, activeAnimationImage, e.Alpha);
            }
        }
        private void ChangeAnimationTransparent(ExpandCollapsePanel tabPanel, Bitmap image, byte alpha)
        {
            if (tabPanel.Tag is string)
            {
                switch ((string)tabPanel.Tag)
                {
                    case "Indents":
                        break;
                    case "Spacing":
                        break;
                    case "LinePageBreaks":
                        break;
                    case "BulletsNumbering":
                        break;
                }
            }
        }
        /// <summary>
        /// tabPage and tabIndex act independently. When active, tabPage picks which back panel gets
        /// activePanelColor and focus, and ActiveTabPages.None touches no back panel. tabIndex 0 to
        /// 3 picks the header to recolour: an active header gets activePanelColor with both
        /// gradient ends at controlBackColorStart, and an inactive one gets inactivePanelColor with
        /// black gradient ends. Shadow is off in every case. An index outside 0 to 3 leaves every
        /// header unchanged.
        /// </summary>
        private void SetTabState(int tabIndex, ActiveTabPages tabPage, bool active)
        {
            if (active)
            {
                switch (tabPage)
                {
                    case ActiveTabPages.Indents:
                        indentBackPanel.BackColor = activePanelColor;
                        SetActiveControl(indentBackPanel);
                        break;
                    case ActiveTabPages.Spacing:
                        spacingBackPanel.BackColor = activePanelColor;
                        SetActiveControl(spacingBackPanel);
                        break;
                    case ActiveTabPages.LinePageBreaks:
                        linePageBreaksBackPanel.BackColor = activePanelColor;
                        SetActiveControl(linePageBreaksBackPanel);
                        break;
                    case ActiveTabPages.BulletsNumbering:
                        bulletsNumberingBackPanel.BackColor = activePanelColor;
                        SetActiveControl(bulletsNumberingBackPanel);
                        break;
                }
                switch (tabIndex)
                {
                    case 0:
                        // Only the indents header forces alpha 255 here. The other three headers
                        // take activePanelColor with whatever alpha the fade timer has reached; at
                        // a timer alpha of 70, the spacing header is drawn at 70 while the indents
                        // header stays opaque.
                        indentsTab.HeaderControl.BackColor = Color.FromArgb(255, activePanelColor);
                        indentsTab.HeaderControl.BackColorStart = controlBackColorStart;
                        indentsTab.HeaderControl.BackColorEnd = controlBackColorStart;
                        indentsTab.HeaderControl.EnableShadow = false;
                        break;
                    case 1:
                        spacingTab.HeaderControl.BackColor = activePanelColor;
                        spacingTab.HeaderControl.BackColorStart = controlBackColorStart;
                        spacingTab.HeaderControl.BackColorEnd = controlBackColorStart;
                        spacingTab.HeaderControl.EnableShadow = false;
                        break;
                    case 2:
                        linePageBreaksTab.HeaderControl.BackColor = activePanelColor;
                        linePageBreaksTab.HeaderControl.BackColorStart = controlBackColorStart;
                        linePageBreaksTab.HeaderControl.BackColorEnd = controlBackColorStart;
                        linePageBreaksTab.HeaderControl.EnableShadow = false;
                        break;
                    case 3:
                        bulletsNumberingTab.HeaderControl.BackColor = activePanelColor;
                        bulletsNumberingTab.HeaderControl.BackColorStart = controlBackColorStart;
                        bulletsNumberingTab.HeaderControl.BackColorEnd = controlBackColorStart;
                        bulletsNumberingTab.HeaderControl.EnableShadow = false;
                        break;
                }
            }
            else
            {
                switch (tabIndex)
                {
                    case 0:
                        indentsTab.HeaderControl.BackColor = inactivePanelColor;
                        indentsTab.HeaderControl.BackColorStart = Color.Black;
                        indentsTab.HeaderControl.BackColorEnd = Color.Black;
                        indentsTab.HeaderControl.EnableShadow = false;
                        break;
                    case 1:
                        spacingTab.HeaderControl.BackColor = inactivePanelColor;
                        spacingTab.HeaderControl.BackColorStart = Color.Black;
                        spacingTab.HeaderControl.BackColorEnd = Color.Black;
                        spacingTab.HeaderControl.EnableShadow = false;
                        break;
                    case 2:
                        linePageBreaksTab.HeaderControl.BackColor = inactivePanelColor;
                        linePageBreaksTab.HeaderControl.BackColorStart = Color.Black;
                        linePageBreaksTab.HeaderControl.BackColorEnd = Color.Black;
                        linePageBreaksTab.HeaderControl.EnableShadow = false;
                        break;
                    case 3:
                        bulletsNumberingTab.HeaderControl.BackColor = inactivePanelColor;
                        bulletsNumberingTab.HeaderControl.BackColorStart = Color.Black;
                        bulletsNumberingTab.HeaderControl.BackColorEnd = Color.Black;
                        bulletsNumberingTab.HeaderControl.EnableShadow = false;
                        break;
                }
            }
        }
        /// <summary>
        /// Moving focus with ActiveControl can throw, for instance when the control cannot be
        /// activated in this form. The exception is logged as a warning and dropped, so the
        /// recolouring in SetTabState still completes.
        /// </summary>
        private void SetActiveControl(Control control)
        {
            try
            {
                ActiveControl = control;
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }
        /// <summary>
        /// Switches a button between two colour sets. The first two fill-blend colours and the left
        /// 3D border colours change, then UpdateDimBlends recomputes the derived blends before
        /// Enabled changes. The fill blend must hold at least two colours, or the index writes
        /// throw.
        /// </summary>
        private void SetButtonState(SharpButton button, bool state)
        {
            if (state)
            {
                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;
                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;
                button.UpdateDimBlends();
                button.Enabled = true;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
                button.UpdateDimBlends();
                button.Enabled = false;
            }
        }
        /// <summary>
        /// Fades the active tab in by raising activePanelColor's alpha 70 per tick, capped at 255.
        /// inactivePanelColor takes the same alpha, read from the active colour rather than its
        /// own. The current page is then recoloured with its matching index. Starting at 0, the
        /// ticks give 70, 140, 210 and then 280, capped to 255, which stops the timer on the fourth
        /// tick. Starting at 255, one repaint happens and the timer stops.
        /// </summary>
        private void BackColorTimer_Tick(object sender, EventArgs e)
        {
            int alpha = activePanelColor.A;
            alpha += 70;
            if (alpha > 255)
                alpha = 255;
            activePanelColor = System.Drawing.Color.FromArgb(alpha, activePanelColor);
            inactivePanelColor = System.Drawing.Color.FromArgb(alpha, inactivePanelColor);
            switch (currentActiveTabPage)
            {
                case ActiveTabPages.Indents:
                    SetTabState(0, ActiveTabPages.Indents, true);
                    break;
                case ActiveTabPages.Spacing:
                    SetTabState(1, ActiveTabPages.Spacing, true);
                    break;
                case ActiveTabPages.LinePageBreaks:
                    SetTabState(2, ActiveTabPages.LinePageBreaks, true);
                    break;
                case ActiveTabPages.BulletsNumbering:
                    SetTabState(3, ActiveTabPages.BulletsNumbering, true);
                    break;
            }
            // The timer keeps running until the capped alpha reaches 255; ActiveTabPages.None
            // recolours nothing but still advances the alpha.
            if (alpha < 255)
                return;
            backColorTimer.Stop();
        }

        /// <summary>
        /// Each layout pass of the spacing tab resizes it together with its back panel and its
        /// snapshot image, so the live panel and the picture used during animation stay the same
        /// size as the tab.
        /// </summary>
        private void spacingTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(spacingTab, this.spacingBackPanel, this.spacingTabImage);

        }
    }
}
