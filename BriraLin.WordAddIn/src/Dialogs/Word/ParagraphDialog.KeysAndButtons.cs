/*
 * Handles keyboard and mouse input for a paragraph-formatting dialog. The dialog shows one of four
 * sections at a time: indents, spacing, line and page breaks, and bullets and numbering. The open
 * section is tracked in currentActiveTabPage and currentActiveTabIndex. A function key is mapped
 * to the open section's button through a fixed per-section array; key-down highlights that button
 * and runs the step actions, and key-up clears the highlight and clicks it. Clicks from keys, the
 * mouse and the repeat timer all meet in CommonButtonClick, which dispatches on the button's
 * string Tag to section changes through SetActiveTab, selectors and toggles, step events for the
 * presenter, or named string messages posted to dialogHandle. Holding the mouse on a step button
 * repeats through buttonRepeatTimer until a button-up message arrives or the timer sees no button
 * held; the Enter button's click raises OnApplyParagraph and closes the dialog, after which a
 * ribbon command runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.WordAddIn;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(ParagraphPresenter))]
    internal partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView
    {
        #region Process Special Keys & Messages

        /// <summary>
        /// The F-key, F12 or ESC button of the open section for a key, or null.
        /// </summary>
        private SharpButton GetFunctionKeyButton(Keys key)
        {
            // Going by the buttons' names and positions, each array holds 13 slots in key order:
            // entries 0 to 10 for F1 to F11, entry 11 for F12 and entry 12 for ESC, with null
            // where the section has no button for that key. For example, Spacing is null at
            // entries 8 to 10, so F9 to F11 find nothing there. A section matching no case leaves
            // buttons null, and it is passed on as it is.
            SharpButton[] buttons = null;
            switch (currentActiveTabPage)
            {
                case ActiveTabPages.Indents:
                    // The ESC slot is null here, and key-down never looks ESC up on this section,
                    // since it is sent to the base first.
                    buttons = new SharpButton[] { F1AlignmentButton, F2OutlineLevelButton, F3CollapsedByDefaultButton, F4MirrorIndentsButton,
                        F5LeftIndentButton, F6LeftIndentButton, F7RightIndentButton, F8RightIndentButton, F9SpecialButton, F10SpecialButton,
                        F11SpecialButton, IndentsF12Button, null };
                    break;
                case ActiveTabPages.Spacing:
                    buttons = new SharpButton[] { F1SpacingBeforeButton, F2SpacingBeforeButton, F3SpacingAfterButton, F4SpacingAfterButton,
                        F5ParagraphsSpaceButton, F6LineSpacingButton, F7LineSpacingButton, F8LineSpacingButton, null, null, null,
                        SpacingF12Button, SpacingESCButton };
                    break;
                case ActiveTabPages.LinePageBreaks:
                    buttons = new SharpButton[] { F1WidowOrphanButton, F2KeepNextButton, F3KeepTogetherButton, F4PageBreakButton,
                        F5SuppressNumbersButton, F6DontHyphenateButton, F7TightWrapButton, null, null, null, null,
                        LinePageBreaksF12Button, LinePageBreaksESCButton };
                    break;
                case ActiveTabPages.BulletsNumbering:
                    // This section stops at F10 and has a null F12 slot, so F12 here finds no
                    // button and the key is only swallowed in ProcessKeyDown.
                    buttons = new SharpButton[] { F1BulletsButton, F2BulletsLevelButton, F3NumberingButton, F4NumberingLevelButton,
                        F5NumberingValueButton, F6DefineNewBulletButton, F7DefineNewNumberFormatButton, F8DefineNewMultilevelListButton,
                        F9DefineNewListStyleButton, F10SortTextButton, null, null, BulletsNumberingESCButton };
                    break;
            }
            return ButtonOfKey(buttons, key);
        }

        /// <summary>
        /// Function keys highlight the button of the open section while held; the step buttons
        /// (indents, special, spacing, line spacing) step on every key-down, so holding the key
        /// repeats. ESC on the first section closes the dialog (base), elsewhere it goes one
        /// section back on release; ESC in a text box is the box's. Enter applies through the
        /// Enter button.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            // A focused text box keeps Escape for itself: it puts its text back.
            if (keyData == Keys.Escape && ActiveControl is SimpleTextBox)
                return false;

            // This check comes before any button lookup, so ESC on the first section never depends
            // on the Indents array.
            if (keyData == Keys.Escape && currentActiveTabPage == ActiveTabPages.Indents)
                return base.ProcessKeyDown(keyData, stillPressed);

            // Enter never reaches the function-key lookup below and is reported handled on every
            // key-down, even while it is held.
            if (keyData == Keys.Enter)
            {
                // fkeyTriggered is set by the first Enter key-down and cleared only in
                // ProcessKeyUp, so auto-repeated key-downs from a held Enter act once. For
                // example, holding Enter for a second applies the dialog one time, not once per
                // repeat.
                if (!fkeyTriggered)
                {
                    // The flag is set before the text-box branch too, so an Enter that only ended
                    // an edit cannot go on to apply the dialog while the key is still down.
                    fkeyTriggered = true;
                    // Enter inside a text box ends the edit only.
                    if (ActiveControl is SimpleTextBox)
                    {
                        ActiveControl = null;
                        return true;
                    }
                    // PressEnterButton gets the Enter button and a callback. The callback posts to
                    // dialogHandle the same custom message shape that CommonButtonClick uses, with
                    // wParam pointing to the Unicode string "ENTER" allocated by
                    // Marshal.StringToCoTaskMemUni.
                    PressEnterButton(EnterButton, () => Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("ENTER"), IntPtr.Zero));
                }
                return true;
            }

            // ESC reaches this lookup only outside Indents and outside a text box, where it finds
            // the section's back button; F12 finds the forward button.
            SharpButton button = GetFunctionKeyButton(keyData);
            // With no button in the open section, the base gets the key, and any F1 to F12 is
            // still claimed. For example, F9 on Spacing (a null slot) does nothing and goes no
            // further.
            if (button == null)
                return base.ProcessKeyDown(keyData, stillPressed) || (keyData >= Keys.F1 && keyData <= Keys.F12);

            // Focus leaves a text box first so it applies its typed text, and a step starts from it.
            if (this.ActiveControl is SimpleTextBox) this.ActiveControl = null;

            // Only step buttons act on key-down, and they act on every key-down including
            // auto-repeats (stillPressed true), so a held F6 on Indents raises
            // OnIncrementLeftIndent once per repeat. All other buttons act on key-up, and a null
            // Tag matches no case.
            switch ((string)button.Tag)
            {
                case "F5LeftIndent": OnDecrementLeftIndent?.Invoke(this, EventArgs.Empty); break;
                case "F6LeftIndent": OnIncrementLeftIndent?.Invoke(this, EventArgs.Empty); break;
                case "F7RightIndent": OnDecrementRightIndent?.Invoke(this, EventArgs.Empty); break;
                case "F8RightIndent": OnIncrementRightIndent?.Invoke(this, EventArgs.Empty); break;
                case "F10Special": OnDecrementSpecial?.Invoke(this, EventArgs.Empty); break;
                case "F11Special": OnIncrementSpecial?.Invoke(this, EventArgs.Empty); break;
                case "F1SpacingBefore": OnDecrementSpacingBefore?.Invoke(this, EventArgs.Empty); break;
                case "F2SpacingBefore": OnIncrementSpacingBefore?.Invoke(this, EventArgs.Empty); break;
                case "F3SpacingAfter": OnDecrementSpacingAfter?.Invoke(this, EventArgs.Empty); break;
                case "F4SpacingAfter": OnIncrementSpacingAfter?.Invoke(this, EventArgs.Empty); break;
                case "F7LineSpacing": OnDecrementLineSpacing?.Invoke(this, EventArgs.Empty); break;
                case "F8LineSpacing": OnIncrementLineSpacing?.Invoke(this, EventArgs.Empty); break;
            }

            // The highlight is set only on the first key-down. ProcessKeyUp clears it, and for ESC
            // it uses whether the highlight was set.
            if (!stillPressed)
                button.Highlight(true, EventSource.KeyboardKey);
            return true;
        }

        /// <summary>
        /// Finishes what key-down started. The base gets the key first, and only when the base
        /// declines are Return, ESC, F12 and F1 to F11 handled here: each clears its button's
        /// highlight and, except for step buttons, clicks it. Any other key keeps the base's
        /// result.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            // This is cleared on the release of any key, not only Enter, so the next Enter
            // key-down can act again.
            fkeyTriggered = false;

            // When the base handles the release, the whole switch is skipped, including the
            // function-key clicks.
            bool valid = base.ProcessKeyUp(keyData);

            if (!valid)
            {
                switch (keyData)
                {
                    // Return is marked handled here so it goes no further once released; its
                    // action is tied to the enter button. ESC and F12 press the section's buttons
                    // tagged with "ESC" and "F12", which change the section.
                    case Keys.Return:
                        {
                            valid = true;
                            break;
                        }
                    case Keys.Escape:
                    case Keys.F12:
                        {
                            valid = true;
                            // This returns the forward button for F12 and the back button for ESC.
                            // On Indents the ESC slot is null and on BulletsNumbering the F12 slot
                            // is null, so nothing is clicked there.
                            SharpButton button = GetFunctionKeyButton(keyData);
                            // An ESC that the key-down left to a text box (so not highlighted) was the box's.
                            if (button != null && (button.Highlight(false, EventSource.InternalCall) || keyData != Keys.Escape))
                                button.PerformClick();
                            break;
                        }
                    // Each function-key case picks the button from the open section, matching what
                    // GetFunctionKeyButton found on key-down, then clears its highlight and, for
                    // non-step buttons, clicks it. F1 to F4 have a button in every section.
                    case Keys.F1:
                        {
                            valid = true;
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                F1AlignmentButton.Highlight(false, EventSource.InternalCall);
                                F1AlignmentButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.Spacing)
                            {
                                F1SpacingBeforeButton.Highlight(false, EventSource.InternalCall);
                                F1SpacingBeforeButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.LinePageBreaks)
                            {
                                F1WidowOrphanButton.Highlight(false, EventSource.InternalCall);
                                F1WidowOrphanButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F1BulletsButton.Highlight(false, EventSource.InternalCall);
                                F1BulletsButton.PerformClick();
                            }

                            break;
                        }
                    case Keys.F2:
                        {
                            valid = true;
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                F2OutlineLevelButton.Highlight(false, EventSource.InternalCall);
                                F2OutlineLevelButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.Spacing)
                            {
                                F2SpacingBeforeButton.Highlight(false, EventSource.InternalCall);
                                F2SpacingBeforeButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.LinePageBreaks)
                            {
                                F2KeepNextButton.Highlight(false, EventSource.InternalCall);
                                F2KeepNextButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F2BulletsLevelButton.Highlight(false, EventSource.InternalCall);
                                F2BulletsLevelButton.PerformClick();
                            }

                            break;
                        }
                    case Keys.F3:
                        {
                            valid = true;
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                F3CollapsedByDefaultButton.Highlight(false, EventSource.InternalCall);
                                F3CollapsedByDefaultButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.Spacing)
                            {
                                F3SpacingAfterButton.Highlight(false, EventSource.InternalCall);
                                F3SpacingAfterButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.LinePageBreaks)
                            {
                                F3KeepTogetherButton.Highlight(false, EventSource.InternalCall);
                                F3KeepTogetherButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F3NumberingButton.Highlight(false, EventSource.InternalCall);
                                F3NumberingButton.PerformClick();
                            }

                            break;
                        }
                    case Keys.F4:
                        {
                            valid = true;
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                F4MirrorIndentsButton.Highlight(false, EventSource.InternalCall);
                                F4MirrorIndentsButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.Spacing)
                            {
                                F4SpacingAfterButton.Highlight(false, EventSource.InternalCall);
                                F4SpacingAfterButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.LinePageBreaks)
                            {
                                F4PageBreakButton.Highlight(false, EventSource.InternalCall);
                                F4PageBreakButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F4NumberingLevelButton.Highlight(false, EventSource.InternalCall);
                                F4NumberingLevelButton.PerformClick();
                            }

                            break;
                        }
                    case Keys.F5:
                        {
                            valid = true;
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                // On Indents F5 is a step button: its decrement already ran on
                                // each key-down, so the release only clears the highlight.
                                F5LeftIndentButton.Highlight(false, EventSource.InternalCall);
                            }
                            else if (currentActiveTabPage == ActiveTabPages.Spacing)
                            {
                                F5ParagraphsSpaceButton.Highlight(false, EventSource.InternalCall);
                                F5ParagraphsSpaceButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.LinePageBreaks)
                            {
                                F5SuppressNumbersButton.Highlight(false, EventSource.InternalCall);
                                F5SuppressNumbersButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F5NumberingValueButton.Highlight(false, EventSource.InternalCall);
                                F5NumberingValueButton.PerformClick();
                            }

                            break;
                        }
                    case Keys.F6:
                        {
                            valid = true;
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                F6LeftIndentButton.Highlight(false, EventSource.InternalCall);
                            }
                            else if (currentActiveTabPage == ActiveTabPages.Spacing)
                            {
                                F6LineSpacingButton.Highlight(false, EventSource.InternalCall);
                                F6LineSpacingButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.LinePageBreaks)
                            {
                                F6DontHyphenateButton.Highlight(false, EventSource.InternalCall);
                                F6DontHyphenateButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F6DefineNewBulletButton.Highlight(false, EventSource.InternalCall);
                                F6DefineNewBulletButton.PerformClick();
                            }

                            break;
                        }
                    case Keys.F7:
                        {
                            valid = true;
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                // F7 on Indents and on Spacing are both step buttons, so they only
                                // lose their highlight here.
                                F7RightIndentButton.Highlight(false, EventSource.InternalCall);
                            }
                            else if (currentActiveTabPage == ActiveTabPages.Spacing)
                            {
                                F7LineSpacingButton.Highlight(false, EventSource.InternalCall);
                            }
                            else if (currentActiveTabPage == ActiveTabPages.LinePageBreaks)
                            {
                                F7TightWrapButton.Highlight(false, EventSource.InternalCall);
                                F7TightWrapButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F7DefineNewNumberFormatButton.Highlight(false, EventSource.InternalCall);
                                F7DefineNewNumberFormatButton.PerformClick();
                            }

                            break;
                        }
                    case Keys.F8:
                        {
                            valid = true;
                            // F8 has no LinePageBreaks branch, matching the null slot in that
                            // section's array; the release is still reported handled.
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                F8RightIndentButton.Highlight(false, EventSource.InternalCall);
                            }
                            else if (currentActiveTabPage == ActiveTabPages.Spacing)
                            {
                                F8LineSpacingButton.Highlight(false, EventSource.InternalCall);
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F8DefineNewMultilevelListButton.Highlight(false, EventSource.InternalCall);
                                F8DefineNewMultilevelListButton.PerformClick();
                            }

                            break;
                        }
                    case Keys.F9:
                        {
                            valid = true;
                            // F9 has a button only on Indents and BulletsNumbering; on the other
                            // two sections the release is handled with nothing clicked.
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                F9SpecialButton.Highlight(false, EventSource.InternalCall);
                                F9SpecialButton.PerformClick();
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F9DefineNewListStyleButton.Highlight(false, EventSource.InternalCall);
                                F9DefineNewListStyleButton.PerformClick();
                            }

                            break;
                        }
                    case Keys.F10:
                        {
                            valid = true;
                            // F10 on Indents steps on key-down, so only its highlight is cleared;
                            // on BulletsNumbering it is a plain action and is clicked on release.
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                F10SpecialButton.Highlight(false, EventSource.InternalCall);
                            }
                            else if (currentActiveTabPage == ActiveTabPages.BulletsNumbering)
                            {
                                F10SortTextButton.Highlight(false, EventSource.InternalCall);
                                F10SortTextButton.PerformClick();
                            }                            
                            break;
                        }
                    case Keys.F11:
                        {
                            valid = true;
                            // F11 exists only on Indents, as a step button that already stepped on
                            // key-down.
                            if (currentActiveTabPage == ActiveTabPages.Indents)
                            {
                                F11SpecialButton.Highlight(false, EventSource.InternalCall);
                            }

                            break;
                        }
                }
            }

            // This is true for every key handled above, so the release is not passed any further.
            return valid;
        }

        /// <summary>
        /// Ends a mouse-driven repeat. On left or right button-up, a running buttonRepeatTimer is
        /// stopped and its interval is put back to 500, so the next press again waits the longer
        /// delay before fast repeating. The method returns false in every case, so no message is
        /// reported handled here.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool valid = false;

            if ((message == Win32.WM_LBUTTONUP) || (message == 517)/*WM_RBUTTONUP*/)
            {
                if ((buttonRepeatTimer != null) && (buttonRepeatTimer.Enabled))
                {
                    buttonRepeatTimer.Interval = 500;
                    buttonRepeatTimer.StopRepeat();
                }
            }

            return valid;
        }

        #endregion // Process Special Keys & Messages      


        #region SetActiveTab

        /// <summary>
        /// Opens one section. Before the form is loaded it only records the page and sets
        /// currentActiveTabIndex to -1. Once loaded, it sets the tabs' animation for this switch,
        /// notes the section being left, shows the new section's back panel and expands its tab,
        /// and without animation collapses the old tab at once. Example: going from Spacing (index
        /// 1) to LinePageBreaks without animation, prevActiveTab is spacingTab, the index becomes
        /// 2, linePageBreaksTab expands and spacingTab collapses.
        /// </summary>
        public void SetActiveTab(ActiveTabPages tabPage, bool animation)
        {
            if (loaded)
            {
                // The setting is applied to all four tabs, not just the two involved, so whichever
                // tab expands or collapses below follows this call's choice.
                indentsTab.UseAnimation = animation;
                spacingTab.UseAnimation = animation;
                linePageBreaksTab.UseAnimation = animation;
                bulletsNumberingTab.UseAnimation = animation;

                try
                {
                    // Reset on each call so a tab remembered from an earlier switch is never
                    // collapsed by this one.
                    prevActiveTab = null;

                    // -1 means no section has been opened in the loaded state yet, either at first
                    // show or after a call made before loading.
                    if (currentActiveTabIndex != -1)
                    {
                        // Indexes 0 to 3 follow the section order Indents, Spacing,
                        // LinePageBreaks, BulletsNumbering, the same numbers assigned further
                        // down.
                        switch (currentActiveTabIndex)
                        {
                            case 0: { prevActiveTab = indentsTab; break; }
                            case 1: { prevActiveTab = spacingTab; break; }
                            case 2: { prevActiveTab = linePageBreaksTab; break; }
                            case 3: { prevActiveTab = bulletsNumberingTab; break; }
                        }
                    }
                    else
                    {
                        // init last sections
                        switch (tabPage)
                        {
                            // The seeded fields depend only on the target page: Indents seeds only
                            // lastSpacingTabSection, while BulletsNumbering seeds all three, each
                            // with its own section value.
                            case ActiveTabPages.Indents:
                                {
                                    lastSpacingTabSection = ActiveTabPages.Spacing;
                                    break;
                                }
                            case ActiveTabPages.Spacing:
                                {
                                    lastIndentsTabSection = ActiveTabPages.Indents;
                                    break;
                                }
                            case ActiveTabPages.LinePageBreaks:
                                {
                                    lastIndentsTabSection = ActiveTabPages.Indents;
                                    lastSpacingTabSection = ActiveTabPages.Spacing;
                                    break;
                                }
                            case ActiveTabPages.BulletsNumbering:
                                {
                                    lastIndentsTabSection = ActiveTabPages.Indents;
                                    lastSpacingTabSection = ActiveTabPages.Spacing;
                                    lastLinePageBreaksTabSection = ActiveTabPages.LinePageBreaks;
                                    break;
                                }
                        }
                    }

                    currentActiveTabPage = tabPage;
                    // Set to -1 first so a tabPage matching none of the cases below leaves the
                    // index at -1, as if no section were open.
                    currentActiveTabIndex = -1;

                    switch (currentActiveTabPage)
                    {
                        case ActiveTabPages.Indents:
                            {
                                currentActiveTabIndex = 0;

                                indentBackPanel.Visible = true;
                                indentsTab.IsExpanded = true;

                                if (currentActiveTabPage != ActiveTabPages.Indents)
                                    currentActiveTabPage = ActiveTabPages.Indents;
                                break;
                            }
                        case ActiveTabPages.Spacing:
                            {
                                currentActiveTabIndex = 1;

                                spacingBackPanel.Visible = true;
                                spacingTab.IsExpanded = true;

                                if (currentActiveTabPage != ActiveTabPages.Spacing)
                                    currentActiveTabPage = ActiveTabPages.Spacing;
                                break;
                            }
                        case ActiveTabPages.LinePageBreaks:
                            {
                                currentActiveTabIndex = 2;

                                linePageBreaksBackPanel.Visible = true;
                                linePageBreaksTab.IsExpanded = true;

                                if (currentActiveTabPage != ActiveTabPages.LinePageBreaks)
                                    currentActiveTabPage = ActiveTabPages.LinePageBreaks;
                                break;
                            }
                        case ActiveTabPages.BulletsNumbering:
                            {
                                currentActiveTabIndex = 3;

                                bulletsNumberingBackPanel.Visible = true;
                                bulletsNumberingTab.IsExpanded = true;

                                if (currentActiveTabPage != ActiveTabPages.BulletsNumbering)
                                    currentActiveTabPage = ActiveTabPages.BulletsNumbering;
                                break;

                            }
                    }

                    // With animation the previous tab is not collapsed here; this method leaves it
                    // expanded.
                    if ((prevActiveTab != null) && (!animation))
                    {
                        prevActiveTab.IsExpanded = false;
                    }
                }
                finally
                {
                    // This runs even if a step above throws. Without animation the four tabs go
                    // back to animationEnabled, so a one-off instant switch does not change later
                    // switches; with animation they keep the value set at the start.
                    if (!animation)
                    {
                        spacingTab.UseAnimation = animationEnabled;
                        indentsTab.UseAnimation = animationEnabled;
                        linePageBreaksTab.UseAnimation = animationEnabled;
                        bulletsNumberingTab.UseAnimation = animationEnabled;
                    }
                }
            }
            else
            {
                // Nothing is shown before loading; the page is only remembered. The -1 index makes
                // a later loaded call treat it as a first opening and seed the last-section
                // fields.
                currentActiveTabPage = tabPage;
                currentActiveTabIndex = -1;
            }
        }

        #endregion // SetActiveTab

        #region CommonButtonClick

        /// <summary>
        /// Adapts a mouse-event handler signature to CommonButtonClick, dropping the mouse details.
        /// </summary>
        void SharpButtonClick(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Central dispatcher for button actions, reached from click handlers, SharpButtonClick and
        /// the repeat timer. The action is chosen by the sender's Tag read as a string. A sender
        /// that is neither a DropdownButton nor a SharpButton gives an empty tag, and a null Tag
        /// likewise matches no case, so nothing happens.
        /// </summary>
        void CommonButtonClick(object sender, EventArgs e)
        {
            string tagValue = string.Empty;

            if (sender is DropdownButton)
                tagValue = (string)(sender as DropdownButton).Tag;
            if (sender is SharpButton)
                tagValue = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();

            switch (tagValue)
            {
                // Section navigation: the F12 tags move one section forward (Indents, Spacing,
                // LinePageBreaks, BulletsNumbering) and the ESC tags move one back, all using the
                // animationEnabled setting.
                case "IndentsF12":
                    {
                        SetActiveTab(ActiveTabPages.Spacing, animationEnabled);
                        break;
                    }
                case "SpacingF12":
                    {
                        SetActiveTab(ActiveTabPages.LinePageBreaks, animationEnabled);
                        break;
                    }
                case "LinePageBreaksF12":
                    {
                        SetActiveTab(ActiveTabPages.BulletsNumbering, animationEnabled);
                        break;
                    }
                case "SpacingESC":
                    {
                        SetActiveTab(ActiveTabPages.Indents, animationEnabled);
                        break;
                    }
                case "LinePageBreaksESC":
                    {
                        SetActiveTab(ActiveTabPages.Spacing, animationEnabled);
                        break;
                    }
                case "BulletsNumberingESC":
                    {
                        SetActiveTab(ActiveTabPages.LinePageBreaks, animationEnabled);
                        break;
                    }
                // SortTextESC returns to BulletsNumbering, the last section.
                case "SortTextESC":
                    {
                        SetActiveTab(ActiveTabPages.BulletsNumbering, animationEnabled);
                        break;
                    }

                case "F1Alignment":
                    {
                        // Passes the index after the model's current one; what happens past the
                        // last alignment is decided by SelectAlignment.
                        SelectAlignment(Model.CurrentAlignmentIndex + 1);
                        break;
                    }
                case "F2OutlineLevel":
                    {
                        // Actions run outside this dialog's code are posted as a custom message to
                        // dialogHandle, with the action name as a Unicode string in wParam
                        // allocated by Marshal.StringToCoTaskMemUni. As with Win32 PostMessage,
                        // the call returns at once and the action runs later from the message
                        // queue.
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("OUTLINELEVEL"), IntPtr.Zero);
                        break;
                    }

                case "F3CollapsedByDefault":
                    {
                        // The check box's current CheckState and ThreeState flag are passed in;
                        // Mirror indents and Paragraph space below use the same pattern.
                        SetCollapsedByDefaultState(F3CollapsedByDefaultCheck.CheckState, true, F3CollapsedByDefaultCheck.ThreeState);
                        break;
                    }
                case "F4MirrorIndents":
                    {
                        SetMirrorIndentsState(F4MirrorIndentsCheck.CheckState, true, F4MirrorIndentsCheck.ThreeState);
                        break;
                    }

                case "F5LeftIndent":
                    {
                        // For step buttons, a step runs only while IsButtonPressed is true.
                        // StartRepeat then hands the button to buttonRepeatTimer, whose ticks call
                        // back into this method for more steps while the mouse stays down; the
                        // other step cases below follow the same pattern.
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnDecrementLeftIndent?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }
                case "F6LeftIndent":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnIncrementLeftIndent?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }
                case "F7RightIndent":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnDecrementRightIndent?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }
                case "F8RightIndent":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnIncrementRightIndent?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }

                case "F9Special":
                    {
                        SelectSpecial(Model.CurrentSpecialIndex + 1, false, false);
                        break;
                    }
                case "F10Special":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnDecrementSpecial?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }
                case "F11Special":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnIncrementSpecial?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }

                case "F5ParagraphsSpace":
                    {
                        SetParagraphsSpaceState(F5ParagraphsSpaceCheck.CheckState, true, F5ParagraphsSpaceCheck.ThreeState);
                        break;
                    }

                case "F1SpacingBefore":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnDecrementSpacingBefore?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }
                case "F2SpacingBefore":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnIncrementSpacingBefore?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }
                case "F3SpacingAfter":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnDecrementSpacingAfter?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }
                case "F4SpacingAfter":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnIncrementSpacingAfter?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }

                case "F6LineSpacing":
                    {
                        SelectLineSpacing(Model.CurrentLineSpacingIndex + 1, false, true);
                        // Like F1Alignment, this selector advances the model's current index by
                        // one and leaves the bounds to SelectLineSpacing.
                        break;
                    }
                case "F7LineSpacing":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnDecrementLineSpacing?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }
                case "F8LineSpacing":
                    {
                        SharpButton button = (SharpButton)sender;
                        if (button.IsButtonPressed)
                            OnIncrementLineSpacing?.Invoke(this, EventArgs.Empty);
                        buttonRepeatTimer.StartRepeat(sender);
                        break;
                    }
                                        
                case "F1WidowOrphan":
                    {
                        // SetLinePageBreaksState takes the check box itself rather than its
                        // CheckState, so one method serves all six line and page break options
                        // below.
                        SetLinePageBreaksState(F1WidowOrphanCheck, true, F1WidowOrphanCheck.ThreeState);
                        break;
                    }
                case "F2KeepNext":
                    {
                        SetLinePageBreaksState(F2KeepNextCheck, true, F2KeepNextCheck.ThreeState);
                        break;
                    }
                case "F3KeepTogether":
                    {
                        SetLinePageBreaksState(F3KeepTogetherCheck, true, F3KeepTogetherCheck.ThreeState);
                        break;
                    }
                case "F4PageBreak":
                    {
                        SetLinePageBreaksState(F4PageBreakCheck, true, F4PageBreakCheck.ThreeState);
                        break;
                    }
                case "F5SuppressNumbers":
                    {
                        SetLinePageBreaksState(F5SuppressNumbersCheck, true, F5SuppressNumbersCheck.ThreeState);
                        break;
                    }
                case "F6DontHyphenate":
                    {
                        SetLinePageBreaksState(F6DontHyphenateCheck, true, F6DontHyphenateCheck.ThreeState);
                        break;
                    }
                case "F7TightWrap":
                    {
                        // F7TightWrap is a selector, not a check box: it advances
                        // Model.CurrentTightWrapIndex by one, like F6LineSpacing.
                        SelectTightWrap(Model.CurrentTightWrapIndex + 1, false, true);
                        break;
                    }

                case "F1Bullets":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("BULLETS"), IntPtr.Zero);
                        break;
                    }
                case "F2BulletsLevel":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("BULLETSLEVEL"), IntPtr.Zero);
                        break;
                    }
                case "F3Numbering":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("NUMBERING"), IntPtr.Zero);
                        break;
                    }
                case "F4NumberingLevel":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("NUMBERINGLEVEL"), IntPtr.Zero);
                        break;
                    }
                case "F5NumberingValue":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("NUMBERINGVALUE"), IntPtr.Zero);
                        break;
                    }
                case "F6DefineNewBullet":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("DEFINENEWBULLET"), IntPtr.Zero);
                        break;
                    }
                case "F7DefineNewNumberFormat":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("DEFINENEWNUMBERFORMAT"), IntPtr.Zero);
                        break;
                    }
                case "F8DefineNewMultilevelList":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("DEFINENEWMULTILEVELLIST"), IntPtr.Zero);
                        break;
                    }
                case "F9DefineNewListStyle":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("DEFINENEWLISTSTYLE"), IntPtr.Zero);
                        break;
                    }
                // This tag and F10SortText post the same SORTTEXT action.
                case "F8SortText":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("SORTTEXT"), IntPtr.Zero);
                        break;
                    }
                case "F10SortText":
                    {
                        Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("SORTTEXT"), IntPtr.Zero);
                        break;
                    }
            }
        }

        /// <summary>
        /// Timer tick for a held step button. Checking Control.MouseButtons stops the repeat even
        /// when no button-up message reached ProcessMouseMessage. After the first tick the interval
        /// drops to 50, so when it starts at 500, holding for one second gives the press step, one
        /// step at about 500 and roughly ten more at 50 until release. A sender that is not a
        /// SharpButton stops the repeat.
        /// </summary>
        void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None)
            {
                buttonRepeatTimer.StopRepeat();
            }
            else if (sender is SharpButton)
            {
                if (buttonRepeatTimer.Interval != 50)
                    buttonRepeatTimer.Interval = 50;

                CommonButtonClick(sender, EventArgs.Empty);
            }
            else
                buttonRepeatTimer.StopRepeat();
        }

        #endregion CommonButtonClick


        #region DropdownButton Events

        /// <summary>
        /// The apply event is raised before DialogResult and Close, so its handlers run while the
        /// dialog is still open.
        /// </summary>
        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            OnApplyParagraph?.Invoke(this, EventArgs.Empty);

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion // DropdownButton Events

        #region UpdateBitmap

        /// <summary>
        /// Fills a rectangle of sizeRect centred on bm, drawing into the given bitmap itself and
        /// returning that same instance. Example: a 48 by 24 bitmap with a 40 by 20 rectangle gets
        /// it at x = (48 - 40) / 2 = 4, y = (24 - 20) / 2 = 2. A rectangle larger than the bitmap
        /// gets negative offsets and is clipped at the edges. A colour whose ARGB value equals
        /// Color.Empty's skips drawing, and the bitmap is returned unchanged.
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
        /// The button's old image is disposed before it is replaced. The passed image must be a
        /// Bitmap for the cast, is drawn on directly and becomes the button's image, so the next
        /// call will dispose it. Callers must therefore pass an image that is not used anywhere
        /// else.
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
        /// Tries ColorSelector.ConvertColor first. When that yields Color.Empty, the int is read by
        /// ColorTranslator.FromOle as an OLE colour whose low byte is red, then green, then blue,
        /// so 255 gives pure red.
        /// </summary>
        private Color GetFontColorFromWordColor(int wordColor)
        {
            Color fontColor = Common.GraphicLib.Controls.ColorSelector.ConvertColor(wordColor);

            if (fontColor.Equals(Color.Empty))
                fontColor = ColorTranslator.FromOle(wordColor);

            return fontColor;
        }

        #endregion // UpdateBitmap

        /// <summary>
        /// After the dialog closes, the add-in runs the ribbon command
        /// "BriraLin.Word.ActivateDocument" through AddinModule.CurrentInstance with this dialog's
        /// UIContainer.
        /// </summary>
        protected override void OnDialogClosed()
        {
            AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
        }
    }
}
