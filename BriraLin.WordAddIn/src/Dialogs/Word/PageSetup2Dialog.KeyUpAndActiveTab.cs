/*
 * Handles keyboard and mouse input for the page-setup dialog's three expandable tabs and switches
 * which tab is active. On key-up, function keys F1 to F11 are routed by the current tab page: each
 * clears the matching button's highlight, then focuses and selects a text field, clicks a button,
 * or posts a custom window message. Mouse presses on the margins tab pick the left or right side
 * through ActivateSide. Mouse releases stop the auto-repeat timer that SharpButtonDown starts,
 * which lets a held button keep firing CommonButtonClick. SetActiveTab maintains
 * currentActiveTabPage and currentActiveTabIndex, which both input handlers read; before the form
 * is loaded it only records the requested page.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using Word = Microsoft.Office.Interop.Word;
using Keys = System.Windows.Forms.Keys;
using System.Resources;
using System.Runtime.InteropServices;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(PageSetup2Presenter))]
    internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {

        /// <summary>
        /// Returns true when the key is consumed here or by the base form. Function keys are
        /// dispatched on currentActiveTabPage, so the same key does different things on each tab
        /// page. Most keys come in pairs that lead to the same field, such as F1 and F2 both going
        /// to the top margin on the left margins side, while each key clears its own button's
        /// highlight.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            // The base form gets the first chance at the key; if it reports the key as handled,
            // none of the dialog's own mapping runs and its true is returned as is.
            var stopProcessing = base.ProcessKeyUp(keyData);

            if (stopProcessing == false)
            {
                switch (keyData)
                {
                    case Keys.F1:
                        //Left Margins
                        if (currentActiveTabPage == ActiveTabPages.MarginsLeft)
                        {
                            // The highlight shown for this key's button is cleared before its
                            // action runs, so the button looks released when focus moves.
                            F1MarginsLeftButton.Highlight(false);

                            // Focus goes to the field and all its text is selected, so typing
                            // replaces the current value instead of appending to it.
                            topMarginsText.SetFocus();
                            topMarginsText.SelectAll();
                        }
                        //Right Margins
                        else if (currentActiveTabPage == ActiveTabPages.MarginsRight)
                        {
                            F1GutterButton.Highlight(false);
                            gutterText.SetFocus();
                            gutterText.SelectAll();
                        }
                        //Paper
                        else if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F1PaperSizeButton.Highlight(false);
                            // PostMessage only queues the message, so the action named by the
                            // unmanaged Unicode string runs after this key-up handler has
                            // returned. The string is allocated with StringToCoTaskMemUni and only
                            // its pointer travels in wParam.
                            Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F1PaperSize"), IntPtr.Zero);
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F1SectionStartButton.Highlight(false);
                            // PerformClick runs the button's normal click handler, so the key
                            // behaves just like clicking the button with the mouse.
                            F1SectionStartButton.PerformClick();
                        }
                        // F1 and F2 return true directly, so they are consumed even when the
                        // current tab page matches none of the branches above.
                        return true;
                    case Keys.F2:
                        //Left Margins
                        if (currentActiveTabPage == ActiveTabPages.MarginsLeft)
                        {
                            F2MarginsLeftButton.Highlight(false);
                            topMarginsText.SetFocus();
                            topMarginsText.SelectAll();
                        }
                        //Right Margins
                        else if (currentActiveTabPage == ActiveTabPages.MarginsRight)
                        {
                            F2GutterButton.Highlight(false);
                            gutterText.SetFocus();
                            gutterText.SelectAll();
                        }
                        //Paper
                        else if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F2PaperSizeButton.Highlight(false);
                            Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F2PaperSize"), IntPtr.Zero);
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F2DiffOddEvenButton.Highlight(false);
                            F2DiffOddEvenButton.PerformClick();
                        }
                        return true;
                    case Keys.F3:
                        // F3 to F11 set the flag and break instead of returning. The Return/Escape
                        // test after the switch cannot match a function key, so these keys also
                        // end up returning true, even on a tab page that has no branch for them.
                        stopProcessing = true;
                        //Left Margins
                        if (currentActiveTabPage == ActiveTabPages.MarginsLeft)
                        {
                            F3MarginsLeftButton.Highlight(false);
                            leftMarginsText.SetFocus();
                            leftMarginsText.SelectAll();
                        }
                        //Right Margins
                        else if (currentActiveTabPage == ActiveTabPages.MarginsRight)
                        {
                            F3GutterPositionButton.Highlight(false);
                            F3GutterPositionButton.PerformClick();
                        }
                        //Paper
                        else if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F3PaperWidthButton.Highlight(false);
                            paperWidthTextBox.SetFocus();
                            paperWidthTextBox.SelectAll();
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F3DiffFirstPageButton.Highlight(false);
                            F3DiffFirstPageButton.PerformClick();
                        }
                        break;
                    case Keys.F4:
                        stopProcessing = true;
                        //Left Margins
                        if (currentActiveTabPage == ActiveTabPages.MarginsLeft)
                        {
                            F4MarginsLeftButton.Highlight(false);
                            leftMarginsText.SetFocus();
                            leftMarginsText.SelectAll();
                        }
                        //Right Margins
                        else if (currentActiveTabPage == ActiveTabPages.MarginsRight)
                        {
                            F4OrientationButton.Highlight(false);
                            F4OrientationButton.PerformClick();
                        }
                        //Paper
                        else if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F4PaperWidthButton.Highlight(false);
                            paperWidthTextBox.SetFocus();
                            paperWidthTextBox.SelectAll();
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F4HeaderButton.Highlight(false);
                            headerText.SetFocus();
                            headerText.SelectAll();
                        }
                        break;
                    case Keys.F5:
                        stopProcessing = true;
                        //Left Margins
                        if (currentActiveTabPage == ActiveTabPages.MarginsLeft)
                        {
                            F5MarginsLeftButton.Highlight(false);
                            rightMarginsText.SetFocus();
                            rightMarginsText.SelectAll();
                        }
                        //Right Margins
                        else if (currentActiveTabPage == ActiveTabPages.MarginsRight)
                        {
                            F5MultiplePagesButton.Highlight(false);
                            F5MultiplePagesButton.PerformClick();
                        }
                        // Paper
                        else if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F5PaperHeightButton.Highlight(false);
                            paperHeightTextBox.SetFocus();
                            paperHeightTextBox.SelectAll();
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F5HeaderButton.Highlight(false);
                            headerText.SetFocus();
                            headerText.SelectAll();
                        }
                        break;
                    case Keys.F6:
                        stopProcessing = true;
                        //Left Margins
                        if (currentActiveTabPage == ActiveTabPages.MarginsLeft)
                        {
                            F6MarginsLeftButton.Highlight(false);
                            rightMarginsText.SetFocus();
                            rightMarginsText.SelectAll();
                        }
                        //Right Margins
                        else if (currentActiveTabPage == ActiveTabPages.MarginsRight)
                        {
                            F6ApplyToButton1.Highlight(false);
                            F6ApplyToButton1.PerformClick();
                        }
                        // Paper
                        else if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F6PaperHeightButton.Highlight(false);
                            paperHeightTextBox.SetFocus();
                            paperHeightTextBox.SelectAll();
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F6FooterButton.Highlight(false);
                            footerText.SetFocus();
                            footerText.SelectAll();
                        }
                        break;
                    // F7 and F8 have no branch for the right margins side, so on that side they do
                    // nothing but are still consumed.
                    case Keys.F7:
                        stopProcessing = true;
                        //Left Margins
                        if (currentActiveTabPage == ActiveTabPages.MarginsLeft)
                        {
                            F7MarginsLeftButton.Highlight(false);
                            bottomMarginsText.SetFocus();
                            bottomMarginsText.SelectAll();
                        }
                        // Paper
                        else if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F7PaperSourceButton.Highlight(false);
                            F7PaperSourceButton.PerformClick();
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F7FooterButton.Highlight(false);
                            footerText.SetFocus();
                            footerText.SelectAll();
                        }
                        break;
                    case Keys.F8:
                        stopProcessing = true;
                        //Left Margins
                        if (currentActiveTabPage == ActiveTabPages.MarginsLeft)
                        {
                            F8MarginsLeftButton.Highlight(false);
                            bottomMarginsText.SetFocus();
                            bottomMarginsText.SelectAll();
                        }
                        // Paper
                        else if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F8PaperSourceButton.Highlight(false);
                            F8PaperSourceButton.PerformClick();
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F8VerticalAlignButton.Highlight(false);
                            F8VerticalAlignButton.PerformClick();
                        }
                        break;
                    // F9 and F10 act only on the Paper and Layout pages; on either margins side
                    // they are swallowed with no action.
                    case Keys.F9:
                        stopProcessing = true;
                        // Paper Tab
                        if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F9ApplyToButton2.Highlight(false);
                            F9ApplyToButton2.PerformClick();
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F9ApplyToButton3.Highlight(false);
                            F9ApplyToButton3.PerformClick();
                        }
                        break;
                    case Keys.F10:
                        stopProcessing = true;
                        // Paper Tab
                        if (currentActiveTabPage == ActiveTabPages.Paper)
                        {
                            F10PrintOptionsButton.Highlight(false);
                            F10PrintOptionsButton.PerformClick();
                        }
                        // Layout Tab
                        else if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F10LineNumbersButton.Highlight(false);
                            F10LineNumbersButton.PerformClick();
                        }
                        break;
                    // F11 acts only on the Layout page.
                    case Keys.F11:
                        stopProcessing = true;
                        if (currentActiveTabPage == ActiveTabPages.Layout)
                        {
                            F11BordersButton.Highlight(false);
                            F11BordersButton.PerformClick();
                        }
                        break;
                }
                // Return and Escape are consumed by the dialog unless a SimpleTextBox has focus.
                // In that case false is returned so the key continues on to the text box.
                if (keyData == Keys.Return || keyData == Keys.Escape)
                {
                    stopProcessing = true;

                    if (ActiveControl is SimpleTextBox)
                    {
                        stopProcessing = false;
                        return stopProcessing;
                    }
                }
            }

            // Any other key leaves stopProcessing false, as the base form returned it, so the key
            // is passed on.
            return stopProcessing;
        }

        /// <summary>
        /// Stops button auto-repeat when a mouse button is released. On a press or double-click on
        /// the margins tab, it activates whichever side panel lies under the cursor. result is
        /// never changed, so the method returns false on every path.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            var result = false;

            if (message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP)
            {
                // OnRepeat lowers the interval to 50 ms while a button is held. Setting it back to
                // 500 here means the next hold again waits 500 ms before repeating begins.
                if (buttonRepeatTimer.Enabled)
                {
                    buttonRepeatTimer.Interval = 500;
                    buttonRepeatTimer.StopRepeat();
                }
            }

            // Press handling runs only when the base form has not already claimed the message.
            if (base.ProcessMouseMessage(message, wParam, lParam) == false)
            {
                switch (message)
                {
                    case Win32.WM_LBUTTONDOWN:
                    case Win32.WM_RBUTTONDOWN:
                    case Win32.WM_LBUTTONDBLCLK:
                    case Win32.WM_RBUTTONDBLCLK:
                        // While a tab animation is running, presses are ignored, so the active
                        // side cannot change in the middle of a transition.
                        if (animationStarted == false)
                        {
                            Point cpt;
                            var wpt = Control.MousePosition;
                            // Index 0 is the margins tab, the only tab split into left and right
                            // side panels.
                            if (currentActiveTabIndex == 0)
                            {
                                // The cursor is converted into marginsBackPanel client
                                // coordinates, which are the coordinates the side panels'
                                // Left/Right/Top/Bottom use. The bounds tests are inclusive on all
                                // four edges.
                                cpt = marginsBackPanel.PointToClient(Control.MousePosition);
                                if (cpt.X >= marginsLeftPanel.Left && cpt.X <= marginsLeftPanel.Right &&
                                    cpt.Y >= marginsLeftPanel.Top && cpt.Y <= marginsLeftPanel.Bottom)
                                {
                                    var apt = marginsLeftPanel.PointToClient(wpt);
                                    // A press on the F12 box does not switch sides while the F12
                                    // button is visible. When that button is hidden, the box area
                                    // counts like any other part of the panel. The point given to
                                    // ActivateSide is relative to the panel itself.
                                    if (!MarginsLeftF12Box.Bounds.Contains(apt) || !MarginsLeftF12Button.Visible)
                                        ActivateSide(ActiveTabPages.MarginsLeft, true, apt);
                                }
                                else if (cpt.X >= marginsRightPanel.Left && cpt.X <= marginsRightPanel.Right &&
                                         cpt.Y >= marginsRightPanel.Top && cpt.Y <= marginsRightPanel.Bottom)
                                {
                                    var apt = marginsRightPanel.PointToClient(wpt);
                                    // The right panel follows the same rule, with the ESC box and
                                    // the ESC button's visibility taking the place of the F12
                                    // pair.
                                    if (!MarginsRightESCBox.Bounds.Contains(apt) || !MarginsRightESCButton.Visible)
                                        ActivateSide(ActiveTabPages.MarginsRight, true, apt);
                                }
                            }
                            else
                            {
                                cpt = BackPanel.PointToClient(Control.MousePosition);
                            }
                        }
                        break;
                }
            }

            return result;
        }

        #region  Functions/Methods
        /// <summary>
        /// Makes tabPage the active page and expands its tab. With animation false, the previous
        /// tab is collapsed at once and the tabs animate only for this call. Before the form is
        /// loaded, it only records the page and sets the index to -1, so the first call after
        /// loading takes the "no previous tab" path.
        /// </summary>
        public void SetActiveTab(ActiveTabPages tabPage, bool animation = true)
        {
            if (loaded)
            {
                // UseAnimation is set on all three tabs before any IsExpanded change, so every
                // expand or collapse in this call follows the requested mode.
                marginsTab.UseAnimation = animation;
                paperTab.UseAnimation = animation;
                layoutTab.UseAnimation = animation;
                try
                {
                    prevActiveTab = null;
                    // The index maps 0, 1 and 2 to the margins, paper and layout tabs. It is -1
                    // when no tab has been activated yet, and then there is no previous tab to
                    // collapse.
                    if (currentActiveTabIndex != -1)
                    {
                        switch (currentActiveTabIndex)
                        {
                            case 0:
                                prevActiveTab = marginsTab;
                                break;
                            case 1:
                                prevActiveTab = paperTab;
                                break;
                            case 2:
                                prevActiveTab = layoutTab;
                                break;
                        }
                    }
                    else
                    {
                        // On the first activation, default sections are seeded for the tabs not
                        // being opened. For example, opening Paper first sets
                        // lastMarginsTabSection to MarginsRight, and opening Layout first seeds
                        // both the paper and margins defaults.
                        switch (tabPage)
                        {
                            case ActiveTabPages.MarginsLeft:
                            case ActiveTabPages.MarginsRight:
                                lastPaperTabSection = ActiveTabPages.Paper;
                                break;
                            case ActiveTabPages.Paper:
                                lastMarginsTabSection = ActiveTabPages.MarginsRight;
                                break;
                            case ActiveTabPages.Layout:
                                lastPaperTabSection = ActiveTabPages.Paper;
                                lastMarginsTabSection = ActiveTabPages.MarginsRight;
                                break;
                        }
                    }
                    // The index is reset to -1 before the switch. A page value that matches no
                    // case leaves it at -1, with no back panel shown and no tab expanded.
                    currentActiveTabPage = tabPage;
                    currentActiveTabIndex = -1;
                    switch (currentActiveTabPage)
                    {
                        case ActiveTabPages.MarginsLeft:
                        case ActiveTabPages.MarginsRight:
                            // Both margins sides share tab index 0 and the same back panel.
                            // currentActiveTabPage keeps the exact side, which ProcessKeyUp uses
                            // to choose each key's action.
                            currentActiveTabIndex = 0;
                            marginsBackPanel.Visible = true;
                            marginsTab.IsExpanded = true;
                            if (currentActiveTabPage != ActiveTabPages.MarginsLeft &&
                                currentActiveTabPage != ActiveTabPages.MarginsRight)
                                currentActiveTabPage = ActiveTabPages.MarginsLeft;
                            break;
                        case ActiveTabPages.Paper:
                            currentActiveTabIndex = 1;
                            paperBackPanel.Visible = true;
                            paperTab.IsExpanded = true;
                            if (currentActiveTabPage != ActiveTabPages.Paper)
                                currentActiveTabPage = ActiveTabPages.Paper;
                            break;
                        case ActiveTabPages.Layout:
                            currentActiveTabIndex = 2;
                            layoutBackPanel.Visible = true;
                            layoutTab.IsExpanded = true;
                            if (currentActiveTabPage != ActiveTabPages.Layout)
                                currentActiveTabPage = ActiveTabPages.Layout;
                            break;
                    }
                    // Without animation, the previous tab is collapsed here right away. With
                    // animation, prevActiveTab is only recorded, and no collapse happens in this
                    // method.
                    if (prevActiveTab != null && !animation) prevActiveTab.IsExpanded = false;
                }
                finally
                {
                    // The finally block sets UseAnimation back to true even if an expand or
                    // collapse throws. When animation was already true, nothing needs restoring.
                    if (!animation)
                    {
                        paperTab.UseAnimation = true;
                        marginsTab.UseAnimation = true;
                        layoutTab.UseAnimation = true;
                    }
                }
            }
            else
            {
                // Before loading, the tab controls are not touched. Only the requested page is
                // stored, and the index is set to -1 to mark that no tab is expanded yet.
                currentActiveTabPage = tabPage;
                currentActiveTabIndex = -1;
            }
        }
        #endregion  Functions/Methods
        /// <summary>
        /// Each timer tick repeats the held button's action, and repetition stops as soon as no
        /// mouse button is pressed.
        /// </summary>
        private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
        {
            // MouseButtons is polled here as a second stop, besides ProcessMouseMessage, so
            // repetition ends even if the release message never reaches the dialog.
            if (MouseButtons == MouseButtons.None)
            {
                buttonRepeatTimer.StopRepeat();
                return;
            }
            if (sender is SharpButton)
            {
                // The first tick arrives after the longer starting interval; from then on, ticks
                // come every 50 ms. For example, with a 500 ms start, holding a button for 1
                // second gives the first repeat at 500 ms and about ten more by the time it is
                // released.
                if (buttonRepeatTimer.Interval != 50)
                    buttonRepeatTimer.Interval = 50;
                CommonButtonClick(sender, EventArgs.Empty);
            }
            else buttonRepeatTimer.StopRepeat();
        }
        /// <summary>
        /// A click goes through the same CommonButtonClick path as key presses and repeat ticks.
        /// </summary>
        private void SharpButtonClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The action fires once right away on mouse-down. Starting the timer with the button as
        /// its argument then makes a held button keep firing, until the release in
        /// ProcessMouseMessage or the check in OnRepeat stops it.
        /// </summary>
        private void SharpButtonDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
            buttonRepeatTimer.StartRepeat(sender);
        }
    }
}
