/*
 * Runs a Word task pane with three sections, Find, Replace and GoTo, and handles its saved
 * settings, keyboard and mouse input, and section switching. Settings round-trip as one byte array
 * stored under RegistryValueName: the save side writes alternating key and value lines, and the
 * load side reads them back into the text boxes and the Model. Function keys act in two phases:
 * key-down only highlights the button for the active section, and sometimes starts
 * buttonDelayTimer, while key-up removes the highlight and calls PerformClick. SetActiveTab keeps
 * currentActiveTabPage and currentActiveTabIndex (0 Find, 1 Replace, 2 GoTo, -1 none) in step with
 * which tab is expanded and which back panel is visible.
 */
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.WordAddIn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    internal partial class FindAndReplacePane : WordTaskPaneBase<FindAndReplaceModel>, IFindAndReplaceView
    {
        /// <summary>
        /// Ignores any dictionary passed in. It builds its own with a single RegistryValueName
        /// entry set to null, lets the base call work on it, then reads that entry back. Only a
        /// byte array in that entry is parsed. Anything else, including the untouched null,
        /// restores nothing and leaves the controls and Model as they were.
        /// </summary>
        public override void OnLoadSettings(Dictionary<string, object> settings = null)
        {
            object outValue = null;
            settings = new Dictionary<string, object>();
            settings[RegistryValueName] = outValue;
            base.OnLoadSettings(settings);
            outValue = settings[RegistryValueName];

            // The base call is expected to have replaced the null placeholder with the bytes
            // OnSaveSettings produced. Any other type is silently skipped.
            if (outValue is byte[])
            {
                using (MemoryStream stream = new MemoryStream((byte[])outValue))
                {
                    // The default StreamReader encoding matches the default UTF-8 of the
                    // StreamWriter in OnSaveSettings, so text written there decodes the same here.
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        // The stream is a sequence of pairs: a key line, then one value line. A
                        // key that matches no case consumes no value line, so the line after it is
                        // read as the next key.
                        while (!reader.EndOfStream)
                        {
                            var key = reader.ReadLine();

                            // Keys are matched exactly and are case-sensitive. Order does not
                            // matter, and a key that appears twice is applied twice, so the later
                            // value wins.
                            switch (key)
                            {
                                case "LastFindValue":
                                    // "<empty>" is the marker OnSaveSettings writes for a null or
                                    // empty value, and it maps back to "". For example, a saved
                                    // blank find text comes back as "" rather than as the literal
                                    // marker.
                                    var lastFindValue = reader.ReadLine();
                                    // lockControlsUpdate is raised only while the text boxes are
                                    // written. The Model and the button state are then set
                                    // explicitly from findText1.Text. Both find boxes get the same
                                    // text, so the Find and Replace sections start with the same
                                    // search string.
                                    lockControlsUpdate = true;
                                    findText1.Text = lastFindValue == "<empty>" ? "" : lastFindValue;
                                    findText2.Text = lastFindValue == "<empty>" ? "" : lastFindValue;
                                    lockControlsUpdate = false;
                                    // LastFindValue and CurrentFindSelection both receive the
                                    // restored text, so the current selection starts equal to the
                                    // last saved value.
                                    Model.LastFindValue = findText1.Text;
                                    Model.CurrentFindSelection = findText1.Text;
                                    // Called after the Model is updated, so the find buttons
                                    // reflect the restored text.
                                    UpdateFindInButtons();
                                    break;
                                case "LastReplaceValue":
                                    var lastReplaceValue = reader.ReadLine();
                                    lockControlsUpdate = true;
                                    // Same "<empty>" mapping as the find value. Here only the
                                    // single replace box is written.
                                    replaceText.Text = lastReplaceValue == "<empty>" ? "" : lastReplaceValue;
                                    lockControlsUpdate = false;
                                    Model.LastReplaceValue = replaceText.Text;
                                    Model.CurrentReplaceSelection = replaceText.Text;
                                    // Runs after the Model holds the restored replace value, so
                                    // the replace buttons see it.
                                    UpdateReplaceButtons();
                                    break;
                                case "SearchDirection":
                                    // int.Parse throws FormatException on a non-numeric line and
                                    // ArgumentNullException if the stream ends right after this
                                    // key. Nothing in this method catches either.
                                    Model.CurrentSearchDirectionIndex = int.Parse(reader.ReadLine());
                                    break;
                                case "MatchCase":
                                    // Only the exact text "True", as written by bool.ToString,
                                    // restores true. "true", any other text, or a missing line
                                    // (ReadLine returns null) all give false. The same rule holds
                                    // for every flag below.
                                    Model.CurrentMatchCase = reader.ReadLine() == "True" ? true : false;
                                    break;
                                case "MatchWholeWords":
                                    Model.CurrentMatchWholeWords = reader.ReadLine() == "True" ? true : false;
                                    break;
                                case "UseWildcards":
                                    Model.CurrentUseWildcards = reader.ReadLine() == "True" ? true : false;
                                    break;
                                case "SoundsLike":
                                    Model.CurrentSoundsLike = reader.ReadLine() == "True" ? true : false;
                                    break;
                                case "FindAllWordForms":
                                    Model.CurrentFindAllWord = reader.ReadLine() == "True" ? true : false;
                                    break;
                                case "MatchPrefix":
                                    Model.CurrentMatchPrefix = reader.ReadLine() == "True" ? true : false;
                                    break;
                                case "MatchSuffix":
                                    Model.CurrentMatchSuffix = reader.ReadLine() == "True" ? true : false;
                                    break;
                                case "IgnorePunctuation":
                                    Model.CurrentIgnorePunctuations = reader.ReadLine() == "True" ? true : false;
                                    break;
                                case "IgnoreWhitespace":
                                    Model.CurrentIgnoreWhiteSpaces = reader.ReadLine() == "True" ? true : false;
                                    break;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Ignores any dictionary passed in and serialises the Model into line pairs. These are the
        /// same key names OnLoadSettings recognises, always written in the same order. The result
        /// goes to the base under RegistryValueName as a byte array.
        /// </summary>
        public override void OnSaveSettings(Dictionary<string, object> settings = null)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The StreamWriter defaults to UTF-8. It has to be disposed, which flushes its
                // buffer into the MemoryStream, before the bytes are taken below.
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    writer.WriteLine("LastFindValue");
                    // A null or empty value is written as "<empty>" so the value line is never
                    // blank. The loader turns the marker back into "".
                    writer.WriteLine(string.IsNullOrEmpty(Model.LastFindValue) ? "<empty>" : Model.LastFindValue);
                    writer.WriteLine("LastReplaceValue");
                    writer.WriteLine(string.IsNullOrEmpty(Model.LastReplaceValue) ? "<empty>" : Model.LastReplaceValue);

                    writer.WriteLine("SearchDirection");
                    // Uses int.ToString. On load this line goes through int.Parse, so it must stay
                    // a plain number for the round trip to work.
                    writer.WriteLine(Model.CurrentSearchDirectionIndex.ToString());
                    writer.WriteLine("MatchCase");
                    // bool.ToString yields "True" or "False", the only forms the loader compares
                    // against.
                    writer.WriteLine(Model.CurrentMatchCase.ToString());
                    writer.WriteLine("MatchWholeWords");
                    writer.WriteLine(Model.CurrentMatchWholeWords.ToString());
                    writer.WriteLine("UseWildcards");
                    writer.WriteLine(Model.CurrentUseWildcards.ToString());
                    writer.WriteLine("SoundsLike");
                    writer.WriteLine(Model.CurrentSoundsLike.ToString());
                    writer.WriteLine("FindAllWordForms");
                    writer.WriteLine(Model.CurrentFindAllWord.ToString());
                    writer.WriteLine("MatchPrefix");
                    writer.WriteLine(Model.CurrentMatchPrefix.ToString());
                    writer.WriteLine("MatchSuffix");
                    writer.WriteLine(Model.CurrentMatchSuffix.ToString());
                    writer.WriteLine("IgnorePunctuation");
                    writer.WriteLine(Model.CurrentIgnorePunctuations.ToString());
                    writer.WriteLine("IgnoreWhitespace");
                    writer.WriteLine(Model.CurrentIgnoreWhiteSpaces.ToString());
                }

                // Runs after the writer's using block has ended, so every buffered line is already
                // in the stream. MemoryStream.ToArray still returns the contents after the writer
                // has closed the stream.
                settings = new Dictionary<string, object>();
                settings[RegistryValueName] = stream.ToArray();
            }

            base.OnSaveSettings(settings);
        }

        /// <summary>
        /// Rebuilds the find-in list from Model.FindInOptions each time the selection changes. The
        /// theme is applied after the new items are added, and the selected index is set last, so
        /// it refers to the rebuilt list rather than the old one.
        /// </summary>
        public void OnSelectionUpdated()
        {
            findInOptions.ClearOptions();
            findInOptions.AddOptions(Model.FindInOptions);
            findInOptions.ApplyTheme(theme);
            // Model.CurrentFindInIndex must be valid for the list just added. The Model owns both
            // values.
            findInOptions.SelectedItemIndex = Model.CurrentFindInIndex;
        }

        /// <summary>
        /// Reports a ribbon command as enabled unless the add-in's availability check explicitly
        /// returns false for this pane's UIContainer. If the check throws, the exception is logged
        /// as a warning and the result is true, so a failing check never disables a command.
        /// </summary>
        public bool IsCommandEnabled(string id)
        {
            try
            {
                if (!AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(UIContainer, id, null))
                    return false;
            }
            catch (Exception err)
            {
                AppLogger.Warn("Suppressed exception", err);
            }
            return true;
        }

        /// <summary>
        /// Forwards Word's selection change to OnUpdateSelection with an empty EventArgs. When
        /// nothing is subscribed, the change is dropped.
        /// </summary>
        private void Container_WindowSelectionChange(object sender, object selectionObject)
        {
            if (OnUpdateSelection != null)
            {
                OnUpdateSelection(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns true when the key was handled. The base gets the key first, then findInOptions
        /// (only on the Find tab), then the switch below. Function keys only highlight here; the
        /// click is performed on key-up in ProcessKeyUp. While stillPressed is true, most cases
        /// still report the key as handled but do nothing visible.
        /// </summary>
        public override bool ProcessKeyDown(System.Windows.Forms.Keys keyData, bool stillPressed)
        {
            bool retVal = base.ProcessKeyDown(keyData, stillPressed);

            if (currentActiveTabPage == ActiveTabPages.Find)
            {
                // The find-in options only see keys while the Find section is active. Other
                // sections never route keys to them.
                if (!retVal) retVal = findInOptions.ProcessKeyDown(keyData, stillPressed);
            }

            if (!retVal)
            {
                switch (keyData)
                {
                    // Tab is always consumed. Its only action is on the Replace tab, moving focus
                    // from the box whose owner is tagged "FindText2" to replaceText and selecting
                    // its text. Tab in any other box or section does nothing.
                    case Keys.Tab:
                        retVal = true;
                        if (!stillPressed)
                        {
                            if (ActiveControl is SimpleTextBox)
                            {
                                if (currentActiveTabPage == ActiveTabPages.Replace)
                                {
                                    if ((string)((SimpleTextBox)ActiveControl).Owner.Tag == "FindText2")
                                    {
                                        ActiveControl = replaceText;
                                        replaceText.SetFocus();
                                        replaceText.SelectAll();
                                    }
                                }
                            }
                        }
                        break;

                    // LButton (1) | Back (8) is 9, the value of Keys.Tab, so this case is
                    // Shift+Tab. It is the reverse of the Tab case: on the Replace tab it moves
                    // focus from "ReplaceText" back to findText2.
                    case Keys.LButton | Keys.Back | Keys.Shift:
                        retVal = true;
                        if (!stillPressed)
                        {
                            if (ActiveControl is SimpleTextBox)
                            {
                                if (currentActiveTabPage == ActiveTabPages.Replace)
                                {
                                    if ((string)((SimpleTextBox)ActiveControl).Owner.Tag == "ReplaceText")
                                    {
                                        ActiveControl = findText2;
                                        findText2.SetFocus();
                                        findText2.SelectAll();
                                    }
                                }
                            }
                        }
                        break;

                    // F1 is consumed on every section. On Find and Replace, the find button is
                    // highlighted and the delay timer is started for it. On GoTo the button is
                    // only highlighted.
                    case Keys.F1:
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                            if (!stillPressed)
                            {
                                F1FindButton1.Highlight(true, EventSource.Keyboard);
                                // The timer is reset before StartDelay so only this button's delay
                                // runs. ProcessKeyUp resets it again before the click.
                                buttonDelayTimer.Reset();
                                buttonDelayTimer.StartDelay(F1FindButton1);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            if (!stillPressed)
                            {
                                F1FindButton2.Highlight(true, EventSource.Keyboard);
                                buttonDelayTimer.Reset();
                                buttonDelayTimer.StartDelay(F1FindButton2);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            if (!stillPressed)
                            {
                                F1GotoButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        retVal = true;
                        break;

                    // On the Find section F2 has no button, but the key is still consumed so it
                    // goes no further.
                    case Keys.F2:
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            if (!stillPressed)
                            {
                                F2ReplaceButton.Highlight(true, EventSource.Keyboard);
                                buttonDelayTimer.Reset();
                                buttonDelayTimer.StartDelay(F2ReplaceButton);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            if (!stillPressed)
                            {
                                F2GotoButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        retVal = true;
                        break;

                    case Keys.F3:
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                            if (!stillPressed)
                            {
                                F3FindNextButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            if (!stillPressed)
                            {
                                F3ReplaceButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            if (!stillPressed)
                            {
                                F3GotoDropdownButton.Highlight(true, EventSource.Keyboard);
                                buttonDelayTimer.Reset();
                                buttonDelayTimer.StartDelay(F3GotoDropdownButton);
                            }
                        }
                        retVal = true;
                        break;

                    // On the Find section the highlight is set even while stillPressed is true.
                    // The other sections wait for the first, non-repeated press.
                    case Keys.F4:
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                            F4SearchOptionsButton.Highlight(true, EventSource.Keyboard);
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            if (!stillPressed)
                            {
                                F4ReplaceAllButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            if (!stillPressed)
                            {
                                F4GotoPreviousButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        retVal = true;
                        break;

                    case Keys.F5:
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                            if (!stillPressed)
                            {
                                F5SpecialButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            if (!stillPressed)
                            {
                                F5FindNextButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            if (!stillPressed)
                            {
                                F5GotoNextButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        retVal = true;
                        break;

                    // F6 has a button only on the Replace section. Find and GoTo swallow the key
                    // without any action.
                    case Keys.F6:
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            if (!stillPressed)
                            {
                                F6SpecialButton.Highlight(true, EventSource.Keyboard);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                        }
                        retVal = true;
                        break;

                    // fkeyTriggered lets only the first Escape key-down act until a key-up clears
                    // it. Later key-downs leave retVal as the base returned it. The flag is set
                    // before the text-box check, so a press handed to a text box also blocks
                    // repeats.
                    case Keys.Escape:
                        if (!fkeyTriggered)
                        {
                            fkeyTriggered = true;
                            retVal = true;
                            if (!stillPressed)
                            {
                                // A box of a hidden section, which Mono leaves the focus in, is
                                // not the box Escape goes to.
                                if (ActiveControl is SimpleTextBox && ActiveControl.Visible)
                                {
                                    // Returning false passes Escape on to the focused visible text
                                    // box instead of closing or switching sections.
                                    return false;
                                }
                            }

                            if (currentActiveTabPage == ActiveTabPages.Find)
                            {
                                if (!stillPressed)
                                {
                                    // DialogResult is set to Cancel before PostClose(false), so
                                    // the close carries the cancel result.
                                    DialogResult = DialogResult.Cancel;
                                    PostClose(false);
                                }
                            }
                            else
                            {
                                // On Replace or GoTo, Escape goes through the section button for
                                // "ESC" instead of closing, and it is skipped while an animation
                                // is running.
                                if (!animationStarted && !stillPressed) PressSectionButton("ESC", Keys.Escape);
                            }
                        }
                        break;

                    // Like Escape, only the first Return key-down acts. When a text box has focus,
                    // focus is cleared and the key is consumed. Otherwise the key keeps whatever
                    // result the base gave.
                    case Keys.Return:
                        if (!fkeyTriggered)
                        {
                            fkeyTriggered = true;
                            if (ActiveControl is SimpleTextBox)
                            {
                                ActiveControl = null;
                                return true;
                            }
                        }
                        break;

                    // F12 is always consumed. The section button is pressed only on a first press
                    // and when no animation is running, so holding F12 does not trigger it
                    // repeatedly.
                    case Keys.F12:
                        retVal = true;
                        if (!animationStarted && !stillPressed) PressSectionButton("F12", Keys.F12);
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// fkeyTriggered is cleared on every key-up, before the base sees the key. The next Escape
        /// or Return press then acts again, even if the base handles this key-up. The rest mirrors
        /// ProcessKeyDown: each highlighted button is un-highlighted and clicked here.
        /// </summary>
        public override bool ProcessKeyUp(System.Windows.Forms.Keys keyData)
        {
            fkeyTriggered = false;

            bool retVal = base.ProcessKeyUp(keyData);

            if (currentActiveTabPage == ActiveTabPages.Find)
            {
                // Same routing rule as on key-down: findInOptions only sees the key on the Find
                // section.
                if (!retVal) retVal = findInOptions.ProcessKeyUp(keyData);
            }

            if (!retVal)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        retVal = true;
                        // Matches the key-down rule: with a visible text box focused, Escape is
                        // left unhandled so the box receives the release as well.
                        if (ActiveControl is SimpleTextBox && ActiveControl.Visible)
                        {
                            retVal = false;
                        }
                        break;

                    case Keys.Tab:
                        retVal = true;
                        break;

                    // Shift+Tab, as on key-down. Both Tab forms are consumed on release so they go
                    // no further.
                    case Keys.LButton | Keys.Back | Keys.Shift:
                        retVal = true;
                        break;

                    case Keys.Return:
                        // Return is consumed on release only when a text box has focus at that
                        // moment.
                        if (ActiveControl is SimpleTextBox)
                        {
                            retVal = true;
                        }
                        break;

                    case Keys.F1:
                        retVal = true;
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                            // Resets the delay started on key-down before clicking, so the pending
                            // delayed action for F1FindButton1 is dropped and the click is the one
                            // that counts.
                            buttonDelayTimer.Reset();
                            F1FindButton1.Highlight(false, EventSource.Keyboard);
                            // PerformClick runs the button's normal click path. F1 on key-up is
                            // what actually triggers Find.
                            F1FindButton1.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            buttonDelayTimer.Reset();
                            F1FindButton2.Highlight(false, EventSource.Keyboard);
                            F1FindButton2.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            F1GotoButton.Highlight(false, EventSource.Keyboard);
                            F1GotoButton.PerformClick();
                        }
                        break;

                    case Keys.F2:
                        retVal = true;
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            buttonDelayTimer.Reset();
                            F2ReplaceButton.Highlight(false, EventSource.Keyboard);
                            F2ReplaceButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            F2GotoButton.Highlight(false, EventSource.Keyboard);
                            F2GotoButton.PerformClick();
                        }
                        break;

                    case Keys.F3:
                        retVal = true;
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                            F3FindNextButton.Highlight(false, EventSource.Keyboard);
                            F3FindNextButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            F3ReplaceButton.Highlight(false, EventSource.Keyboard);
                            F3ReplaceButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            // F3 uses the delay timer only on GoTo, matching the key-down branch
                            // that started it for F3GotoDropdownButton.
                            buttonDelayTimer.Reset();
                            F3GotoDropdownButton.Highlight(false, EventSource.Keyboard);
                            F3GotoDropdownButton.PerformClick();
                        }
                        break;

                    case Keys.F4:
                        retVal = true;
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                            F4SearchOptionsButton.Highlight(false, EventSource.Keyboard);
                            F4SearchOptionsButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            F4ReplaceAllButton.Highlight(false, EventSource.Keyboard);
                            F4ReplaceAllButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            F4GotoPreviousButton.Highlight(false, EventSource.Keyboard);
                            F4GotoPreviousButton.PerformClick();
                        }
                        break;

                    case Keys.F5:
                        retVal = true;
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                            F5SpecialButton.Highlight(false, EventSource.Keyboard);
                            F5SpecialButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            F5FindNextButton.Highlight(false, EventSource.Keyboard);
                            F5FindNextButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                            F5GotoNextButton.Highlight(false, EventSource.Keyboard);
                            F5GotoNextButton.PerformClick();
                        }
                        break;

                    case Keys.F6:
                        retVal = true;
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Replace)
                        {
                            F6SpecialButton.Highlight(false, EventSource.Keyboard);
                            F6SpecialButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.GoTo)
                        {
                        }
                        break;

                    // F11 has no key-down case, so no highlight was set for it. On the Find
                    // section it clicks the same search-options button as F4. Its release is
                    // consumed on every section.
                    case Keys.F11:
                        retVal = true;
                        if (currentActiveTabPage == ActiveTabPages.Find)
                        {
                            F4SearchOptionsButton.Highlight(false, EventSource.Keyboard);
                            F4SearchOptionsButton.PerformClick();
                        }
                        break;

                    // F12's action happens on key-down. The release is only consumed.
                    case Keys.F12:
                        retVal = true;
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// On a left or right button release, any running repeat timer is stopped with its interval
        /// set back to 500, and the delay timer is reset. This ends press-and-hold behaviour
        /// wherever the mouse is released. retVal is always false when findInOptions is reached, so
        /// it sees every mouse message on every section, unlike keys.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool retVal = false;

            if (message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP)
            {
                if (buttonRepeatTimer != null && buttonRepeatTimer.Enabled)
                {
                    // Setting Interval before StopRepeat means the next repeat starts again from a
                    // 500 ms interval rather than the one it had reached.
                    buttonRepeatTimer.Interval = 500;
                    buttonRepeatTimer.StopRepeat();
                }

                if (buttonDelayTimer != null)
                {
                    buttonDelayTimer.Reset();
                }
            }

            if (!retVal) retVal = findInOptions.ProcessMouseMessage(message, wParam, lParam);

            if (!retVal)
            {
            }
            return retVal;
        }

        /// <summary>
        /// Switches which section is expanded. There are two modes. With setAfterInitialize, all
        /// tabs are collapsed, all panels hidden, and focus is queued to the section's text box
        /// through the delay timer, without touching currentActiveTabIndex. Otherwise the switch
        /// happens only when loaded is true. Before load, only the page is recorded and the index
        /// is set to -1.
        /// </summary>
        public void SetActiveTab(ActiveTabPages tabPage, bool animation, bool setAfterInitialize)
        {
            if (setAfterInitialize)
            {
                findTab.IsExpanded = false;
                replaceTab.IsExpanded = false;
                gotoTab.IsExpanded = false;

                findBackPanel.Visible = false;
                replaceBackPanel.Visible = false;
                gotoPanel.Visible = false;

                // The page is recorded before the timer starts. None matches no case, so after the
                // reset no delay is started and lastActiveTextBox keeps its previous value.
                currentActiveTabPage = tabPage;
                buttonDelayTimer.Reset();

                switch (currentActiveTabPage)
                {
                    case ActiveTabPages.Find:
                        buttonDelayTimer.StartDelay(findText1);
                        lastActiveTextBox = findText1;
                        break;
                    case ActiveTabPages.Replace:
                        buttonDelayTimer.StartDelay(findText2);
                        lastActiveTextBox = findText2;
                        break;
                    case ActiveTabPages.GoTo:
                        buttonDelayTimer.StartDelay(gotoActionText);
                        lastActiveTextBox = gotoActionText;
                        break;
                }
            }
            else
            {
                if (loaded)
                {
                    // Applies the requested animation setting to all three tabs for this switch.
                    // The finally block below restores animationEnabled only when this switch is
                    // not animated.
                    findTab.UseAnimation = animation;
                    replaceTab.UseAnimation = animation;
                    gotoTab.UseAnimation = animation;

                    try
                    {
                        prevActiveTab = null;

                        // currentActiveTabIndex names the tab being left. For example, going from
                        // Replace (1) to GoTo without animation sets prevActiveTab to replaceTab.
                        // GoTo is then expanded and its index set to 2, and replaceTab is
                        // collapsed afterwards.
                        if (currentActiveTabIndex != -1)
                        {
                            switch (currentActiveTabIndex)
                            {
                                case 0:
                                    prevActiveTab = findTab;
                                    break;
                                case 1:
                                    prevActiveTab = replaceTab;
                                    break;
                                case 2:
                                    prevActiveTab = gotoTab;
                                    break;
                            }
                        }
                        else
                        {
                            // An index of -1 means no tab was active, for example after a switch
                            // before load or to None. The remembered section for every section
                            // other than the target is then reset to its default. For example, a
                            // target of Replace resets only lastFindTabSection, and an unlisted
                            // target such as None resets all three.
                            switch (tabPage)
                            {
                                case ActiveTabPages.Find:
                                    lastReplaceTabSection = ActiveTabPages.Replace;
                                    break;
                                case ActiveTabPages.Replace:
                                    lastFindTabSection = ActiveTabPages.Find;
                                    break;
                                case ActiveTabPages.GoTo:
                                    lastFindTabSection = ActiveTabPages.Find;
                                    lastReplaceTabSection = ActiveTabPages.Replace;
                                    break;
                                default:
                                    lastFindTabSection = ActiveTabPages.Find;
                                    lastReplaceTabSection = ActiveTabPages.Replace;
                                    lastGotoTabSection = ActiveTabPages.GoTo;
                                    break;
                            }
                        }

                        currentActiveTabPage = tabPage;
                        // Cleared before the switch so None and any unlisted page leave the index
                        // at -1. Only Find, Replace and GoTo set it to 0, 1 or 2.
                        currentActiveTabIndex = -1;

                        switch (currentActiveTabPage)
                        {
                            case ActiveTabPages.Find:
                                currentActiveTabIndex = 0;
                                findBackPanel.Visible = true;
                                findTab.IsExpanded = true;
                                lastActiveTextBox = findText1;
                                if (currentActiveTabPage != ActiveTabPages.Find) currentActiveTabPage = ActiveTabPages.Find;
                                break;
                            case ActiveTabPages.Replace:
                                currentActiveTabIndex = 1;
                                replaceBackPanel.Visible = true;
                                replaceTab.IsExpanded = true;
                                lastActiveTextBox = findText2;
                                if (currentActiveTabPage != ActiveTabPages.Replace) currentActiveTabPage = ActiveTabPages.Replace;
                                break;
                            case ActiveTabPages.GoTo:
                                currentActiveTabIndex = 2;
                                gotoPanel.Visible = true;
                                gotoTab.IsExpanded = true;
                                lastActiveTextBox = gotoActionText;
                                if (currentActiveTabPage != ActiveTabPages.GoTo) currentActiveTabPage = ActiveTabPages.GoTo;
                                break;
                            // None collapses every tab, hides every panel and clears
                            // lastActiveTextBox, leaving no section active.
                            case ActiveTabPages.None:
                                findTab.IsExpanded = false;
                                replaceTab.IsExpanded = false;
                                gotoTab.IsExpanded = false;
                                lastActiveTextBox = null;
                                findBackPanel.Visible = false;
                                replaceBackPanel.Visible = false;
                                gotoPanel.Visible = false;
                                break;
                        }

                        // Without animation, the previous tab is collapsed at once. With
                        // animation, it is left as it is here.
                        if (prevActiveTab != null && !animation)
                        {
                            prevActiveTab.IsExpanded = false;
                        }
                    }
                    finally
                    {
                        // When animated, the tabs keep UseAnimation set to true after this call.
                        // When not animated, they return to the pane-wide animationEnabled value,
                        // even if an exception left the switch half done.
                        if (!animation)
                        {
                            replaceTab.UseAnimation = animationEnabled;
                            findTab.UseAnimation = animationEnabled;
                            gotoTab.UseAnimation = animationEnabled;
                        }
                    }
                }
                else
                {
                    // Before load, no control is touched. The page is only remembered, and the
                    // index of -1 makes the next loaded switch reset the section memories.
                    currentActiveTabPage = tabPage;
                    currentActiveTabIndex = -1;
                }
            }
        }

        /// <summary>
        /// Adapts a mouse click handler to CommonButtonClick, discarding the mouse details and
        /// passing a fresh empty EventArgs with the same sender.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, new EventArgs());
        }
    }
}
