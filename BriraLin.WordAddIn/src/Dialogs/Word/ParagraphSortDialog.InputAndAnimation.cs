/*
 * Handles keyboard, mouse and animation input for the paragraph sort dialog, which has two
 * collapsible sections, Sort by and Options. Function keys released in ProcessKeyUp press the
 * matching button of the current section, and button handlers route into CommonButtonClick, which
 * dispatches on the button's Tag. Drop-down lists are not opened directly:
 * ButtonDelayTimer_OnClick posts a private window message carrying a command string in unmanaged
 * memory, and WndProc reads and frees that string before showing the list. Section switches go
 * through SetActiveTab and the expand/collapse panel events, which share currentActiveTabPage,
 * currentActiveTabIndex, prevActiveTab and animationStarted. During a switch animation the live
 * back panels are replaced by bitmap snapshots and restored when it stops.
 */
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.Dialogs;
using BriraLin.MVP;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(ParagraphSortPresenter))]
    internal partial class ParagraphSortDialog : MyFormBase<ParagraphSortModel>, IParagraphSortView
    {
        /// <summary>
        /// Standard Windows mouse-button-release message ids, matched in ProcessMouseMessage to end
        /// a running auto-repeat.
        /// </summary>
        private const int WmLButtonUp = 0x0202;
        private const int WmRButtonUp = 0x0205;
        /// <summary>
        /// Private message id this dialog posts to itself; WndProc treats its WParam as a pointer
        /// to a Unicode command string that it must free.
        /// </summary>
        private const int WmCustomUser = 21131;

        /// <summary>
        /// Acts on a released key only when the base class has not already handled it; flag is the
        /// value returned as handled. Most branches set it true, but moving focus out of a text box
        /// with Escape sets it back to false.
        /// </summary>
        public override bool ProcessKeyUp(System.Windows.Forms.Keys keyData)
        {
            // Cleared on every key release, whatever the key, before the base class sees the key.
            this.fkeyTriggered = false;
            bool flag = base.ProcessKeyUp(keyData);
            // A box's text is edited in the SimpleTextBox inside it, whose owner is the box.
            Control activeBox = this.ActiveControl is SimpleTextBox ? ((SimpleTextBox)this.ActiveControl).Owner : this.ActiveControl;
            if(!flag)
            {
                switch(keyData)
                {
                    // Escape has two effects: on Options outside a text box it presses the Esc
                    // button, and inside one of the listed text boxes it moves focus to that box's
                    // own button and reports the key as unhandled. Example: Escape in F5TypeText
                    // on Sort by focuses F5TypeButton and returns false.
                    case Keys.Escape:
                    /*
                     * Escape
                     */
                        flag = true;
                        // On the Options section ESC goes back to the first section (outside a
                        // text box).
                        if(this.currentActiveTabPage == ActiveTabPages.Options && !(this.ActiveControl is SimpleTextBox))
                        {
                            // Clears the button's highlight before the programmatic click, the
                            // same pair every function-key branch below uses.
                            OptionsESCButton.Highlight(false, EventSource.Dialog);
                            OptionsESCButton.PerformClick();
                        }
                        // Only the boxes listed below are mapped back to a button; any other text
                        // box keeps focus while flag stays true.
                        if(this.ActiveControl is SimpleTextBox)
                            if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                            {
                                // Compares the owner box rather than the inner SimpleTextBox that
                                // actually has focus.
                                if(activeBox.Equals(F1SortByText))
                                {
                                    ActiveControl = F1SortByButton;
                                    // Returning false leaves the key reported as unhandled after
                                    // focus has moved to the button.
                                    flag = false;
                                }
                                else if(activeBox.Equals(F2TypeText))
                                {
                                    ActiveControl = F2TypeButton;
                                    flag = false;
                                }
                                else if(activeBox.Equals(F4SortByText))
                                {
                                    ActiveControl = F4SortByButton;
                                    flag = false;
                                }
                                else if(activeBox.Equals(F5TypeText))
                                {
                                    ActiveControl = F5TypeButton;
                                    flag = false;
                                }
                                else if(activeBox.Equals(F7SortByText))
                                {
                                    ActiveControl = F7SortByButton;
                                    flag = false;
                                }
                                else if(activeBox.Equals(F8TypeText))
                                {
                                    ActiveControl = F8TypeButton;
                                    flag = false;
                                }
                            }
                            else if(this.currentActiveTabPage == ActiveTabPages.Options)
                            {
                                if(activeBox.Equals(this.textBoxOther))
                                {
                                    this.ActiveControl = this.F3OtherButton;
                                    flag = false;
                                }
                                else if(activeBox.Equals(this.F6SortingLanguageText))
                                {
                                    this.ActiveControl = this.F6SortingLanguageButton;
                                    flag = false;
                                }
                            }
                        break;
                    // Enter in a listed text box moves focus to its button just like Escape, but
                    // here the key stays reported as handled; outside a text box Enter is only
                    // marked handled.
                    case Keys.Return:
                    /*
                     * Enter
                     */
                        flag = true;
                        if(this.ActiveControl is SimpleTextBox)
                            if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                            {
                                if(activeBox.Equals(this.F1SortByText))
                                    this.ActiveControl = F1SortByButton;
                                else if(activeBox.Equals(this.F2TypeText))
                                    this.ActiveControl = this.F2TypeButton;
                                else if(activeBox.Equals(this.F4SortByText))
                                    this.ActiveControl = this.F4SortByButton;
                                else if(activeBox.Equals(this.F5TypeText))
                                    this.ActiveControl = this.F5TypeButton;
                                else if(activeBox.Equals(this.F7SortByText))
                                    this.ActiveControl = this.F7SortByButton;
                                else if(activeBox.Equals(this.F8TypeText))
                                    this.ActiveControl = this.F8TypeButton;
                            }
                            else if(this.currentActiveTabPage == ActiveTabPages.Options)
                            {
                                if(activeBox.Equals(this.textBoxOther))
                                    this.ActiveControl = this.F3OtherButton;
                                else if(activeBox.Equals(this.F6SortingLanguageText))
                                    this.ActiveControl = this.F6SortingLanguageButton;
                            }
                        break;
                    // F12 presses the section's F12 button, which opens the Options section.
                    case Keys.F12:
                        // Marked handled on both sections, but only the Sort by section acts on
                        // F12.
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            SortByF12Button.Highlight(false, EventSource.Dialog);
                            SortByF12Button.PerformClick();
                        }
                        break;
                    /*
                     * F1
                     */
                    case Keys.F1:
                        // F1 to F6 have a meaning on both sections, F7 to F11 only on Sort by; on
                        // the other section the key is still marked handled and nothing is
                        // pressed.
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            // Buttons that open a drop-down list reset the delay timer before the
                            // click, when the timer exists; toggle-style buttons such as F3 or F10
                            // do not.
                            if(this.buttonDelayTimer != null) this.buttonDelayTimer.Reset();
                            F1SortByButton.Highlight(false, EventSource.Dialog);
                            F1SortByButton.PerformClick();
                        }
                        else if(currentActiveTabPage == ActiveTabPages.Options)
                        {
                            F1TabsButton.Highlight(false, EventSource.Dialog);
                            F1TabsButton.PerformClick();
                        }
                        break;
                    /*
                     * F2
                     */
                    case Keys.F2:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            if(buttonDelayTimer != null) buttonDelayTimer.Reset();
                            F2TypeButton.Highlight(false, EventSource.Dialog);
                            F2TypeButton.PerformClick();
                        }
                        else if(currentActiveTabPage == ActiveTabPages.Options)
                        {
                            F2CommasButton.Highlight(false, EventSource.Dialog);
                            F2CommasButton.PerformClick();
                        }
                        break;
                    /*
                     * F3
                     */
                    case Keys.F3:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            // F3, F6 and F9 on Sort by press the three sort-direction buttons.
                            this.F3SortDirectionButton.Highlight(false, EventSource.Dialog);
                            this.F3SortDirectionButton.PerformClick();
                        }
                        else if(currentActiveTabPage == ActiveTabPages.Options)
                        {
                            F3OtherButton.Highlight(false, EventSource.Dialog);
                            F3OtherButton.PerformClick();
                        }
                        break;
                    /*
                     * F4
                     */
                    case Keys.F4:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            if(buttonDelayTimer != null) buttonDelayTimer.Reset();
                            F4SortByButton.Highlight(false, EventSource.Dialog);
                            F4SortByButton.PerformClick();
                        }
                        else if(currentActiveTabPage == ActiveTabPages.Options)
                        {
                            F4SortColumnButton.Highlight(false, EventSource.Dialog);
                            F4SortColumnButton.PerformClick();
                        }
                        break;
                    /*
                     * F5
                     */
                    case Keys.F5:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            if(buttonDelayTimer != null) buttonDelayTimer.Reset();
                            F5TypeButton.Highlight(false, EventSource.Dialog);
                            F5TypeButton.PerformClick();
                        }
                        else if(currentActiveTabPage == ActiveTabPages.Options)
                        {
                            F5CaseSensitiveButton.Highlight(false, EventSource.Dialog);
                            F5CaseSensitiveButton.PerformClick();
                        }
                        break;
                    /*
                     * F6
                     */
                    case Keys.F6:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            this.F6SortDirectionButton.Highlight(false, EventSource.Dialog);
                            this.F6SortDirectionButton.PerformClick();
                        }
                        else if(currentActiveTabPage == ActiveTabPages.Options)
                        {
                            // On Options only F6 leads to a list, so it is the only Options key
                            // that resets the delay timer.
                            if(buttonDelayTimer != null) buttonDelayTimer.Reset();
                            F6SortingLanguageButton.Highlight(false, EventSource.Dialog);
                            F6SortingLanguageButton.PerformClick();
                        }
                        break;
                    /*
                     * F7
                     */
                    case Keys.F7:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            if(buttonDelayTimer != null) buttonDelayTimer.Reset();
                            F7SortByButton.Highlight(false, EventSource.Dialog);
                            F7SortByButton.PerformClick();
                        }
                        break;
                    /*
                     * F8
                     */
                    case Keys.F8:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            if(buttonDelayTimer != null) buttonDelayTimer.Reset();
                            F8TypeButton.Highlight(false, EventSource.Dialog);
                            F8TypeButton.PerformClick();
                        }
                        break;
                    /*
                     * F9
                     */
                    case Keys.F9:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            this.F9SortDirectionButton.Highlight(false, EventSource.Dialog);
                            this.F9SortDirectionButton.PerformClick();
                        }
                        break;
                    /*
                     * F10
                     */
                    case Keys.F10:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            F10HeaderRowButton.Highlight(false, EventSource.Dialog);
                            F10HeaderRowButton.PerformClick();
                        }
                        break;
                    /*
                     * F11
                     */
                    case Keys.F11:
                        flag = true;
                        if(this.currentActiveTabPage == ActiveTabPages.SortBy)
                        {
                            F11NoHeaderRowButton.Highlight(false, EventSource.Dialog);
                            F11NoHeaderRowButton.PerformClick();
                        }
                        break;
                }
            }

            return flag;
        }

        /// <summary>
        /// Always returns false, so no mouse message is reported as handled here; releasing either
        /// mouse button only ends an auto-repeat that is running.
        /// </summary>
        public override bool ProcessMouseMessage(Int32 message, IntPtr wParam, IntPtr lParam)
        {
            bool flag = false;

            if(message == WmLButtonUp || message == WmRButtonUp)
            {
                if(this.buttonRepeatTimer != null && this.buttonRepeatTimer.Enabled)
                {
                    // Puts the interval back to 500 ms before stopping, undoing the 50 ms that
                    // ButtonRepeatTimer_OnRepeat sets, so the timer starts its next run from 500.
                    // Example: hold a button and repeats come every 50 ms; release it and the
                    // interval returns to 500.
                    this.buttonRepeatTimer.Interval = 500;
                    this.buttonRepeatTimer.StopRepeat();
                }
            }

            return flag;
        }

        /// <summary>
        /// Section that currently owns the keyboard. SetActiveTab maps SortBy to tab index 0 and
        /// Options to 1, and None is passed to SetTabState for a section that is being left.
        /// </summary>
        public enum ActiveTabPages
        {
            None,
            SortBy,
            Options
        }

        /// <summary>
        /// Switches the visible section. Before the form is loaded it only records the requested
        /// page and leaves the index at -1, without touching any panel. After loading it records
        /// the section being left in prevActiveTab, sets the new index, shows and expands the new
        /// section's panel, and with animation off collapses the old panel at once.
        /// </summary>
        public void SetActiveTab(ActiveTabPages tabPage, bool animation)
        {
            if(loaded)
            {
                // The requested animation setting applies to both panels for this switch; the
                // finally block restores animationEnabled only when animation is false, so a true
                // argument leaves UseAnimation set to true.
                this.sortByTab.UseAnimation = animation;
                this.optionsTab.UseAnimation = animation;

                try
                {
                    // Cleared first so only the tab named by currentActiveTabIndex can become the
                    // previous one.
                    this.prevActiveTab = null;

                    if (this.currentActiveTabIndex != -1)
                    {
                        switch(this.currentActiveTabIndex)
                        {
                            case 0:
                                this.prevActiveTab = this.sortByTab;
                                break;
                            case 1:
                                this.prevActiveTab = this.optionsTab;
                                break;
                        }
                    }
                    else if(tabPage == ActiveTabPages.Options)
                    {
                        // No section was active yet; opening Options first records Sort by as the
                        // page to restore when the Sort by section is expanded later.
                        lastSortByTabSection = ActiveTabPages.SortBy;
                    }

                    currentActiveTabPage = tabPage;

                    // Reset so that ActiveTabPages.None, which matches no case below, leaves no
                    // active index.
                    currentActiveTabIndex = -1;

                    switch(currentActiveTabPage)
                    {
                        case ActiveTabPages.SortBy:

                            currentActiveTabIndex = 0;
                            // The back panel is made visible before expanding;
                            // AnimationStartedHandler later draws it into a snapshot.
                            this.sortByBackPanel.Visible = true;
                            this.sortByTab.IsExpanded = true;

                            if(currentActiveTabPage != ActiveTabPages.SortBy) currentActiveTabPage = ActiveTabPages.SortBy;

                            break;

                        case ActiveTabPages.Options:

                            currentActiveTabIndex = 1;
                            this.optionsBackPanel.Visible = true;
                            this.optionsTab.IsExpanded = true;

                            if(currentActiveTabPage != ActiveTabPages.Options) currentActiveTabPage = ActiveTabPages.Options;

                            break;
                    }

                    // With animation on, the previous panel is not collapsed here, and
                    // prevActiveTab stays set for AnimationStartedHandler and
                    // AnimationStoppedHandler.
                    if(this.prevActiveTab != null && !animation)
                    {
                        this.prevActiveTab.IsExpanded = false;
                    }
                }
                finally
                {
                    if(!animation)
                    {
                        this.sortByTab.UseAnimation = this.animationEnabled;
                        this.optionsTab.UseAnimation = this.animationEnabled;
                    }
                }
            }
            else
            {
                currentActiveTabPage = tabPage;
                currentActiveTabIndex = -1;
            }
        }
        #region Control handler methods
        /// <summary>
        /// Runs when the delay timer fires for a drop-down button. It clears the highlight and, for
        /// a known Tag, posts the matching upper-case command to this dialog instead of opening the
        /// list directly; WndProc handles it when the message is taken from the queue.
        /// </summary>
        private void ButtonDelayTimer_OnClick(object sender, EventArgs e)
        {
            this.buttonDelayTimer.Reset();
            if(sender is SharpButton)
            {
                ((SharpButton)sender).Highlight(false, EventSource.Dialog);
                // A null Tag becomes the empty string, which matches no case.
                string tag = ((sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString());

                switch(tag)
                {
                    case "F1SortBy":
                        // The string is allocated in COM task memory and ownership passes with the
                        // message, because WndProc frees it after reading. A disabled button posts
                        // nothing.
                        if(this.F1SortByButton.Enabled) Win32.PostMessage(this.dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F1SORTBY") , IntPtr.Zero);
                        break;
                    case "F2Type":
                        if(this.F2TypeButton.Enabled) Win32.PostMessage(this.dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F2TYPE"), IntPtr.Zero);
                        break;
                    case "F4SortBy":
                        if(this.F4SortByButton.Enabled) Win32.PostMessage(this.dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F4SORTBY"), IntPtr.Zero);
                        break;
                    case "F5Type":
                        if(this.F5TypeButton.Enabled) Win32.PostMessage(this.dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F5TYPE"), IntPtr.Zero);
                        break;
                    case "F7SortBy":
                        if(this.F7SortByButton.Enabled) Win32.PostMessage(this.dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F7SORTBY"), IntPtr.Zero);
                        break;
                    case "F8Type":
                        if(this.F8TypeButton.Enabled) Win32.PostMessage(this.dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F8TYPE"), IntPtr.Zero);
                        break;
                    case "F6SortingLanguage":
                        // Posted without an Enabled check, unlike the six Sort by list buttons
                        // above.
                        Win32.PostMessage(this.dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F6SORTINGLANGUAGE"), IntPtr.Zero);
                        break;
                }
            }
        }

        /// <summary>
        /// Mouse-click adapter that forwards to the shared dispatcher with empty event args.
        /// </summary>
        private void SharpButtonClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
        }


        /// <summary>
        /// Dispatches a routed button by its Tag text. Section buttons call SetActiveTab with the
        /// current animation setting, list buttons focus their text box, direction buttons advance
        /// a sort direction, and check buttons pass their check state to the matching setter with
        /// true as the second argument. An unknown Tag or sender type leaves tag empty and does
        /// nothing.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            string tag = string.Empty;

            if(sender is DropdownButton)
                tag = (String)(sender as DropdownButton).Tag;

            // Checked after the DropdownButton case, so for a sender of both types this value
            // wins.
            if(sender is SharpButton)
                tag = ((sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString());

            switch(tag)
            {
                // SortTextF12 and OptionsESC both return to Sort by; SortByF12 opens Options.
                case "SortTextF12":
                    SetActiveTab(ActiveTabPages.SortBy, this.animationEnabled);
                    break;
                case "SortByF12":
                    SetActiveTab(ActiveTabPages.Options, this.animationEnabled);
                    break;
                case "OptionsESC":
                    SetActiveTab(ActiveTabPages.SortBy, this.animationEnabled);
                    break;
                case "F1SortBy":
                    this.F1SortByText.SetFocus();
                    break;
                case "F2Type":
                    this.F2TypeText.SetFocus();
                    break;
                case "F3SortDirection":
                    // Passes one more than the model's current direction for key 1, for example
                    // current 0 passes 1; keys 2 and 3 below use CurrentSortDirection2 and
                    // CurrentSortDirection3 the same way.
                    SelectSortDirection(1, base.Model.CurrentSortDirection1 + 1);
                    break;
                case "F4SortBy":
                    this.F4SortByText.SetFocus();
                    break;
                case "F5Type":
                    this.F5TypeText.SetFocus();
                    break;
                case "F6SortDirection":
                    SelectSortDirection(2, base.Model.CurrentSortDirection2 + 1);
                    break;
                case "F7SortBy":
                    this.F7SortByText.SetFocus();
                    break;
                case "F8Type":
                    this.F8TypeText.SetFocus();
                    break;
                case "F9SortDirection":
                    SelectSortDirection(3, base.Model.CurrentSortDirection3 + 1);
                    break;
                case "F10HeaderRow":
                    // Each state setter receives the check's current value; the check itself is
                    // not toggled here.
                    SetHeaderRowState(this.F10HeaderRowCheck.Checked, true);
                    break;
                case "F11NoHeaderRow":
                    SetNoHeaderRowState(this.F11NoHeaderRowCheck.Checked, true);
                    break;
                case "F1Tabs":
                    SetTabsState(this.F1TabsCheck.Checked, true);
                    break;
                case "F2Commas":
                    SetCommasState(this.F2CommasCheck.Checked, true);
                    break;
                case "F3Other":
                    SetOtherState(this.F3OtherCheck.Checked, true);
                    break;
                case "F4SortColumn":
                    // Passes F1SortColumnsCheck itself rather than its Checked value, with true
                    // and false as the flags; F5CaseSensitive follows the same pattern.
                    SetSortColumnsState(this.F1SortColumnsCheck, true, false);
                    break;
                case "F5CaseSensitive":
                    SetCaseSensitiveState(this.F5CaseSensitiveCheck, true, false);
                    break;
                case "F6SortingLanguage":
                    this.F6SortingLanguageText.SetFocus();
                    break;
            }
        }

        /// <summary>
        /// Fires repeatedly while a button is held. If no mouse button is down any more the repeat
        /// stops; otherwise a SharpButton sender is clicked again through CommonButtonClick at a 50
        /// ms interval, so holding a direction button keeps advancing it. Any other sender stops
        /// the repeat.
        /// </summary>
        private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
        {
            // Control.MouseButtons reads the live button state, so a release the dialog did not
            // receive as a message still stops the repeat.
            if(Control.MouseButtons == MouseButtons.None)
            {
                this.buttonRepeatTimer.StopRepeat();
            }
            else if(sender is SharpButton)
            {
                if(this.buttonRepeatTimer.Interval != 50) this.buttonRepeatTimer.Interval = 50;

                CommonButtonClick(sender, EventArgs.Empty);
            }
            else
                this.buttonRepeatTimer.StopRepeat();
        }

        /// <summary>
        /// Applies the sort and closes: listeners of OnApplyParagraphSort run while the dialog is
        /// still open, and only after they return is the result set to OK and the form closed.
        /// </summary>
        private void EnterButton_ClickButtonArea(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Copied to a local so the null check and the call use the same delegate.
            EventHandler washHand = this.OnApplyParagraphSort;
            washHand?.Invoke(this, EventArgs.Empty);

            this.DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        protected override void OnDialogClosed()
        {

        }

        /// <summary>
        /// Handles the private command message itself and passes every other message to the base
        /// window procedure.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch(m.Msg)
            {
                case WmCustomUser:

                    // The text is copied into a managed string before the unmanaged block is
                    // freed, so every poster of this message must pass memory from
                    // StringToCoTaskMemUni, as ButtonDelayTimer_OnClick does. A zero WParam yields
                    // null text, which matches no command.
                    string text = Marshal.PtrToStringUni(m.WParam);
                    Marshal.FreeCoTaskMem(m.WParam);

                    switch(text)
                    {
                        case "ENTER":
                            this.EnterButton.PerformClick();
                            break;
                        // Builds the controls and then applies table defaults: in table mode the
                        // header-row state (only for a table with header) and the commas state are
                        // applied, and sort-columns stays available only when part of a table is
                        // selected.
                        case "INITIALIZECONTROLS":
                            InitializeControls();
                            if(base.Model.SortTableMode)
                            {
                                if(base.Model.TableWithHeader)
                                    SetHeaderRowState(this.F10HeaderRowCheck.Checked, true);

                                SetCommasState(this.F2CommasCheck.Checked, true);

                                // When the table is not partially selected, or outside table mode,
                                // the sort-columns check is disabled, its F4 button is
                                // reinitialised bold at one point above the theme font size with
                                // false as the last argument, and the check is forced off.
                                if(!base.Model.PartiallyTableSelected)
                                {
                                    this.F1SortColumnsCheck.Enabled = false;
                                    InitializeButton(F4SortColumnButton, new Font(this.theme.Font.FontFamily, this.theme.Font.Size + 1, System.Drawing.FontStyle.Bold), false);
                                    // lockControlsUpdate is raised only for the duration of the
                                    // programmatic uncheck.
                                    this.lockControlsUpdate = true;
                                    this.F1SortColumnsCheck.Checked = false;
                                    this.lockControlsUpdate = false;
                                }
                            }
                            else
                            {
                                this.F1SortColumnsCheck.Enabled = false;
                                InitializeButton(F4SortColumnButton, new Font(this.theme.Font.FontFamily, this.theme.Font.Size + 1, System.Drawing.FontStyle.Bold), false);
                                this.lockControlsUpdate = true;
                                this.F1SortColumnsCheck.Checked = false;
                                this.lockControlsUpdate = false;
                            }

                            break;
                        case "F1SORTBY":
                            // The Sort by lists clear the active control first; the type lists
                            // below keep it.
                            this.ActiveControl = null;
                            // Each list gets its form field by reference, header texts naming the
                            // next two keys, those keys, the items, the text box to fill and the
                            // model index of the current item. Sort by items come from
                            // GetSortByItems for key 1, 2 or 3, and every type list uses the same
                            // TypeItems.
                            ShowDropDownList(ref this.rollFormF1SortBy, 5, "F1SortBy", "F2 Sort by:", "F3 Sort by:", Keys.F2, Keys.F3, GetSortByItems(1).ToArray(), this.F1SortByText, base.Model.CurrentSortByIndex);
                            break;
                        case "F2TYPE":
                            ShowDropDownList(ref this.rollFormF2Type, 5, "F2Type", "F3 Type:", "F4 Type:", Keys.F3, Keys.F4, base.Model.TypeItems.ToArray(), this.F2TypeText, base.Model.CurrentTypeIndex1);
                            break;
                        case "F4SORTBY":
                            this.ActiveControl = null;
                            ShowDropDownList(ref this.rollFormF4SortBy, 5, "F4SortBy", "F5 Sort by:", "F6 Sort by:", Keys.F5, Keys.F6, GetSortByItems(2).ToArray(), this.F4SortByText, base.Model.CurrentThenByIndex1);
                            break;
                        case "F5TYPE":
                            ShowDropDownList(ref this.rollFormF5Type, 5, "F5Type", "F6 Type:", "F7 Type:", Keys.F6, Keys.F7, base.Model.TypeItems.ToArray(), this.F5TypeText, base.Model.CurrentTypeIndex2);
                            break;
                        case "F7SORTBY":
                            this.ActiveControl = null;
                            ShowDropDownList(ref this.rollFormF7SortBy, 5, "F7SortBy", "F8 Sort by:", "F9 Sort by:", Keys.F8, Keys.F9, GetSortByItems(3).ToArray(), this.F7SortByText, base.Model.CurrentThenByIndex2);
                            break;
                        case "F8TYPE":
                            ShowDropDownList(ref this.rollFormF8Type, 5, "F8Type", "F9 Type:", "F10 Type:", Keys.F9, Keys.F10, base.Model.TypeItems.ToArray(), this.F8TypeText, base.Model.CurrentTypeIndex3);
                            break;
                        case "F6SORTINGLANGUAGE":
                            // Language names are the dictionary keys copied in the dictionary's
                            // enumeration order, so CurrentLanguageIndex is taken as a position in
                            // that order.
                            String[] keys = new string[base.Model.LanguageList.Count];
                            base.Model.LanguageList.Keys.CopyTo(keys, 0);
                            ShowDropDownList(ref this.rollFormF6Languages, 10, "F6SortingLanguage", "F7 Language:", "F8 Language:", Keys.F7, Keys.F8, keys, this.F6SortingLanguageText, base.Model.CurrentLanguageIndex);
                            break;
                    }
                    // Every command text, known or not, is answered with 1 and never reaches the
                    // base procedure.
                    m.Result = (IntPtr)1;
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Guards panel expansion: any request during an animation is cancelled, and so is one on a
        /// panel that is already expanded, so an open section cannot be collapsed through this
        /// event. For a closed panel it shows that panel's back panel and records whichever section
        /// is expanded now, Sort by checked first, as prevActiveTab for AnimationStartedHandler.
        /// </summary>
        private void BeforeExpandCollapseHandler(Object sender, BeforeExpandCollapseEventArgs e)
        {
            if(this.animationStarted)
            {
                e.Cancel = true;
            }
            else
            {
                ExpandCollapsePanel ecob = (ExpandCollapsePanel)sender;

                if(ecob.IsExpanded)
                {
                    e.Cancel = true;
                }
                else
                {
                    if(ecob.Tag != null && ecob.Tag is string)
                    {
                        switch((string)ecob.Tag)
                        {
                            case "SortBy":
                                this.sortByBackPanel.Visible = true;
                                break;
            
                            case "Options":
                                optionsBackPanel.Visible = true;
                                break;
                        }
                    }

                    if(this.sortByTab.IsExpanded)
                    {
                        this.prevActiveTab = this.sortByTab;
                    }
                    else if(optionsTab.IsExpanded)
                    {
                        this.prevActiveTab = optionsTab;
                    }
                }
            }
        }

        /// <summary>
        /// After a panel expands, records its index, restores the page last used in that section
        /// when the current page differs, and calls SetTabState with true. Collapse events and
        /// untagged panels leave activeIndex at -1 and change nothing.
        /// </summary>
        private void ExpandCollapseHandler(object sender, ExpandCollapseEventArgs e)
        {
            int activeIndex = -1;

            ExpandCollapsePanel ecob = (ExpandCollapsePanel)sender;

            if(ecob.Tag != null && ecob.Tag is string)
            {
                switch((string)ecob.Tag)
                {
                    case "SortBy":

                        if(e.IsExpanded)
                        {
                            activeIndex = 0;
                            // Example: the current page is Options and Sort by expands, so
                            // currentActiveTabPage becomes lastSortByTabSection.
                            if(currentActiveTabPage != ActiveTabPages.SortBy) currentActiveTabPage = this.lastSortByTabSection;
                        }
                        break;

                    case "Options":

                        if(e.IsExpanded)
                        {
                            activeIndex = 1;
                            if(currentActiveTabPage != ActiveTabPages.Options) currentActiveTabPage = this.lastOptionsTabSection;
                        }

                        break;
                }

                if(activeIndex > -1)
                {
                    currentActiveTabIndex = activeIndex;
                    SetTabState(currentActiveTabIndex, currentActiveTabPage, true);
                }
            }
        }

        /// <summary>
        /// Ends a switch animation: the previous section's snapshot is hidden while its back panel
        /// stays hidden as AnimationStartedHandler left it, the animated panel's live back panel
        /// replaces its snapshot, and the shared state is reset.
        /// </summary>
        private void AnimationStoppedHandler(Object sender, EventArgs e)
        {
            if(this.prevActiveTab != null)
            {
                // A prevActiveTab with a null or unknown Tag matches no case.
                switch((string)prevActiveTab.Tag)
                {
                    case "SortBy":
                        this.sortByTabImage.Visible = false;
                        break;
                    case "Options":
                        this.optionsTabImage.Visible = false;
                        break;
                }
            }

            ExpandCollapsePanel ecob = (ExpandCollapsePanel)sender;

            if(ecob.Tag != null && ecob.Tag is string)
            {
                switch((string)ecob.Tag)
                {
                    case "SortBy":
                        this.sortByBackPanel.Visible = true;
                        this.sortByTabImage.Visible = false;
                        break;
                    case "Options":
                        this.optionsBackPanel.Visible = true;
                        this.optionsTabImage.Visible = false;
                        break;
                }
            }

            // Clearing these lets BeforeExpandCollapseHandler accept the next switch and the next
            // animation start from a fresh previous tab.
            this.prevActiveTab = null;

            this.sortByTab.LayoutLocked = false;

            this.optionsTab.LayoutLocked = false;

            this.animationStarted = false;

            // Repaints the flow panel once the panels are back to live controls.
            this.flowPanel.Invalidate();
        }

        /// <summary>
        /// Supplies the flow panel's layout engine when the panel asks for one through this event.
        /// </summary>
        private void flowPanel_LayoutCreate(object sender, BriraLin.Common.LayoutCreateEventArgs e)
        {
            e.LayoutEngine = new BriraLin.Controls.FlowCommonLayoutLayout();
        }

        /// <summary>
        /// Starts a switch animation by swapping live back panels for bitmap pictures. The outgoing
        /// section is set to page None, drawn into inactiveAnimationImage and hidden behind its
        /// picture; then the incoming section is set to its last page, drawn into
        /// activeAnimationImage and hidden the same way. AnimationStoppedHandler reverses the swap.
        /// </summary>
        private void AnimationStartedHandler(Object sender, EventArgs e)
        {
            // Set first so BeforeExpandCollapseHandler cancels further switches until the
            // animation stops.
            this.animationStarted = true;

            if(this.prevActiveTab != null)
            {
                if(this.prevActiveTab.Tag != null && this.prevActiveTab.Tag is string)
                {
                    switch((string)prevActiveTab.Tag)
                    {
                        case "SortBy":
                            // The outgoing section is put in its None state before the snapshot,
                            // so its picture shows it deactivated.
                            SetTabState(0, ActiveTabPages.None, false);
                            this.inactiveAnimationImage = new Bitmap(this.sortByBackPanel.Width, this.sortByBackPanel.Height);
                            sortByBackPanel.DrawToBitmap(this.inactiveAnimationImage, new Rectangle(0, 0, this.sortByBackPanel.Width, this.sortByBackPanel.Height));
                            sortByTabImage.Image = this.inactiveAnimationImage;
                            this.sortByTabImage.Visible = true;
                            this.sortByBackPanel.Visible = false;
                            break;
                        case "Options":
                            SetTabState(1, ActiveTabPages.None, false);
                            this.inactiveAnimationImage = new Bitmap(this.optionsBackPanel.Width, this.optionsBackPanel.Height);
                            optionsBackPanel.DrawToBitmap(this.inactiveAnimationImage, new Rectangle(0, 0, this.optionsBackPanel.Width, this.optionsBackPanel.Height));
                            optionsTabImage.Image = this.inactiveAnimationImage;
                            this.optionsTabImage.Visible = true;
                            this.optionsBackPanel.Visible = false;
                            break;
                    }
                }
            }


            ExpandCollapsePanel ecob = (ExpandCollapsePanel)sender;

            if(ecob.Tag != null && ecob.Tag is string)
            {
                switch((string)ecob.Tag)
                {
                    case "SortBy":

                        // Set to the remembered page before drawing, so the picture matches the
                        // section as it will look once live again.
                        SetTabState(0, lastSortByTabSection, true);

                        // Only the incoming branches check the picture box for null before
                        // drawing.
                        if(this.sortByTabImage != null)
                        {
                            this.activeAnimationImage = new Bitmap(this.sortByBackPanel.Width, this.sortByBackPanel.Height);
                            sortByBackPanel.DrawToBitmap(this.activeAnimationImage, new Rectangle(0, 0, this.sortByBackPanel.Width, this.sortByBackPanel.Height));
                            sortByTabImage.Image = this.activeAnimationImage;
                            this.sortByTabImage.Visible = true;
                            this.sortByBackPanel.Visible = false;
                        }

                        break;

                    case "Options":

                        SetTabState(1, lastOptionsTabSection, true);

                        if(this.optionsTabImage != null)
                        {
                            this.activeAnimationImage = new Bitmap(this.optionsBackPanel.Width, this.optionsBackPanel.Height);
                            optionsBackPanel.DrawToBitmap(this.activeAnimationImage, new Rectangle(0, 0, this.optionsBackPanel.Width, this.optionsBackPanel.Height));
                            optionsTabImage.Image = this.activeAnimationImage;
                            this.optionsTabImage.Visible = true;
                            this.optionsBackPanel.Visible = false;
                        }

                        break;
                }
            }
        }
    }
}
