/*
 * Keeps an e-mail address and subject in two text boxes in step with the parent dialog's model,
 * and offers a list of recently used addresses to pick from. Init stores the parent and creates
 * the repeat timer. ApplyTheme then caches theme colors and styles the labels, text boxes, list
 * and buttons. On Load, a message the pane posts to itself copies the model's address and subject
 * into the boxes and shows Remove Link when the dialog was opened on an existing link. The key
 * handlers map F4 to F8, Up and Down onto the buttons, and CommonButtonClick dispatches the
 * buttons by Tag, with F6 and F7 repeating through KeyDelay while held. SaveRecentEmail stores
 * "address?subject=text" entries, newest first, and picking an entry in the list splits it back
 * into the two boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
	/// <summary>
	/// Pane of the hyperlink dialog for linking to an e-mail address. Init(parent) must run before
	/// ApplyTheme, key handling or the load message, because all of them use the parent dialog or
	/// the repeat timer it sets up.
	/// </summary>
	internal class EmailAddrLink : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Custom window message number that EmailAddrLink_Load posts to this control and WndProc
        /// handles.
        /// </summary>
        private const int MSG_EMAILADDR_LINK = 21131;
        /// <summary>
        /// Command text carried in that message's wParam, which WndProc compares against the
        /// unmarshaled string.
        /// </summary>
        private const string MSG_CMD_INIT = "INIT";

        /// <summary>
        /// Hover and click gradient and text colors, filled by ApplyTheme. InitializeButton copies
        /// them into every button's hover and click blends.
        /// </summary>
        private Color controlHighlightedBackColorStart = Color.Transparent;
        private Color controlHighlightedBackColorEnd = Color.Transparent;
        private Color controlHighlightedForeColor = Color.Transparent;

        /// <summary>
        /// Gradient and text colors for enabled buttons. InitializeButton applies the gradient only
        /// when enabled is true.
        /// </summary>
        private Color controlBackColorStart = Color.Transparent;
        private Color controlBackColorEnd = Color.Transparent;
        private Color controlForeColor = Color.Transparent;

        /// <summary>
        /// Gradient used as the fill of disabled buttons.
        /// </summary>
        private Color controlInactiveBackColorStart = Color.Transparent;
        private Color controlInactiveBackColorEnd = Color.Transparent;
        private Color controlInactiveForeColor = Color.Transparent;

        private Color activePanelColor = Color.Transparent;
        private Color inactivePanelColor = Color.Transparent;

        /// <summary>
        /// Left 3D border colors. The first pair goes on enabled buttons and the inactive pair on
        /// disabled ones.
        /// </summary>
        private Color line3DStartColor = Color.Transparent;
        private Color line3DEndColor = Color.Transparent;
        private Color line3DInactiveStartColor = Color.Transparent;
        private Color line3DInactiveEndColor = Color.Transparent;

        /// <summary>
        /// The inner color becomes each button's BorderColor in InitializeButton.
        /// </summary>
        private Color controlBorderOuterColor = Color.Transparent;
        private Color controlBorderInnerColor = Color.Transparent;

        /// <summary>
        /// Set by ApplyTheme. UpdateEmailItems, PopulateRecentEmails and the selection handler read
        /// theme.Font without a null check, so they all need ApplyTheme to have run first.
        /// </summary>
        private ThemeInfo theme = null;
        private bool disposed = false;

        /// <summary>
        /// Set by Init. It supplies the Model that the text boxes read and write, the UIContainer
        /// for the list, and the cursor shown during UpdateEmailItems.
        /// </summary>
        private InsertHyperlinkDialog parentDialog = null;
        /// <summary>
        /// While true, emailAddressText_TextChanged neither writes the model nor raises
        /// OnFilePathChanged.
        /// </summary>
        private bool lockEmailAddressChanged = false;
        private bool fileChanging = false;

        /// <summary>
        /// Recently used entries in "address" or "address?subject=text" form, newest first. The
        /// RecentEmails setter and SaveRecentEmail add to it, and PopulateRecentEmails turns it
        /// into list items.
        /// </summary>
        private List<string> recentEmails = new List<string>();
        /// <summary>
        /// Null until Init and null again after Dispose. The key-up and mouse handlers test for
        /// null before use.
        /// </summary>
        private KeyDelay buttonRepeatTimer = null;


        /// <summary>
        /// Raised with the address text and false on each address change that is not locked.
        /// </summary>
        public event FilePathChanged_EventHandler OnFilePathChanged;
        public event TargetFrameChanged_EventHandler OnTargetFrameChanged;
        /// <summary>
        /// Raised by the F8 Remove Link button through CommonButtonClick.
        /// </summary>
        public event EventHandler OnRemoveLink;

		/// <summary>
		/// Builds the child controls only. Init and then ApplyTheme must follow before the pane is
		/// shown.
		/// </summary>
		public EmailAddrLink()
		{
			InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            // The timer is stopped before disposal so no tick reaches a disposed pane. The flag
            // keeps a second Dispose call from repeating this.
            if (disposing)
            {
                if (!disposed)
                {
                    disposed = true;

                    if (buttonRepeatTimer != null)
                    {
                        buttonRepeatTimer.Stop();
                        buttonRepeatTimer.Dispose();
                        buttonRepeatTimer = null;
                    }

                    if (components != null) components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Read by OnFilePathChanged listeners. It is false at any time outside
        /// emailAddressText_TextChanged.
        /// </summary>
        public bool IsFileChanging
        {
            get { return fileChanging; }
        }

        /// <summary>
        /// The setter adds entries without the duplicate check or the 15-entry cap that
        /// SaveRecentEmail applies.
        /// </summary>
        public string[] RecentEmails
        {
            // Callers get a copy, so changing the returned array does not affect the stored list.
            get { return recentEmails.ToArray(); }
            set
            {
                if (value != null)
                {
                    // Values are appended to the existing list, not used to replace it. Null is
                    // ignored.
                    recentEmails.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Must run before ApplyTheme and before the pane loads, because both of them dereference
        /// parentDialog.
        /// </summary>
        public void Init(InsertHyperlinkDialog parent)
        {
            parentDialog = parent;

            // The repeat timer is created here. ProcessKeyDown uses it without a null check, so
            // keys must not be routed here before Init.
            buttonRepeatTimer = new KeyDelay();
            // 500 ms is the delay before the first repeated click. ButtonRepeatTimer_OnClick
            // shortens it for later ticks, and key up or mouse up sets it back.
            buttonRepeatTimer.Interval = 500;
            // KeyDelay raises OnClick with the button given to StartDelay as sender, so
            // ButtonRepeatTimer_OnClick can pass it straight to CommonButtonClick.
            buttonRepeatTimer.OnClick += ButtonRepeatTimer_OnClick;
        }

        /// <summary>
        /// Caches every theme color into the fields before any button is styled, because
        /// InitializeButton reads those fields. The five buttons are styled last. F4, F5 and F8
        /// start enabled, while Previous and Next start disabled until UpdateEmailItems or a
        /// selection change sets them.
        /// </summary>
        public void ApplyTheme(ThemeInfo theme)
        {
            this.theme = theme;

            // The label text color is also used as the ForeColor of both text boxes below.
            Color textForeColor = theme.GetColorOf(ThemePartNames.PaneLabelText);
            Color textDisabledColor = theme.GetColorOf(ThemePartNames.PaneDisabledText);

            activePanelColor = theme.GetColorOf(ThemePartNames.ItemBackgroundColor1);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.ItemBackgroundColor3);

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightedBackColorStart);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightedBackColorEnd);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.ControlHighlightedForeColor);

            controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackColorStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackColorEnd);
            controlForeColor = theme.GetColorOf(ThemePartNames.ControlForeColor);

            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackColorStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackColorEnd);
            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.ControlInactiveForeColor);

            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.ControlBorderOuterColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlBorderInnerColor);

            line3DStartColor = theme.GetColorOf(ThemePartNames.Line3DStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Line3DEndColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Line3DInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Line3DInactiveEndColor);

            // Labels and buttons use the theme size + 1 and text boxes + 2. For example, a 9 pt
            // theme gives 10 pt labels and 11 pt text.
            emailAddressLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            subjectLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            recentlyUsedLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            emailAddressText.ForeColor = textForeColor;
            emailAddressText.Font = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            emailAddressText.TextFont = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);

            subjectText.ForeColor = textForeColor;
            subjectText.Font = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            subjectText.TextFont = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);


            recentlyUsedListBox.BackColor = System.Drawing.Color.White;
            // This needs parentDialog, so Init must have been called before ApplyTheme.
            recentlyUsedListBox.Init(this.parentDialog.UIContainer);
            recentlyUsedListBox.ApplyTheme(theme);
            // Set after the list's own ApplyTheme, so white wins over any panel color the theme
            // applied.
            recentlyUsedListBox.MainPanel.BackColor = System.Drawing.Color.White;

            InitializeButton(F4EmailAddressButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F5SubjectButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F6PreviousButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
            InitializeButton(F7NextButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
            InitializeButton(F8RemoveLinkButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
        }

        /// <summary>
        /// Styles one button from the cached colors. A null font keeps the button's current font,
        /// and enabled chooses between the normal and inactive fill and border colors.
        /// UpdateDimBlends and Invalidate(true) then redraw the whole pane, children included.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            if (font != null)
            {
                button.Font = font;
            }
            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;
            // Each blend is created in InitializeComponent with two colors, so indexes 0 and 1 are
            // the gradient's start and end.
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
                button.UseDisabledText = false;
            }
            else
            {
                // A disabled button loses any highlight left from a key held down, and then gets
                // the inactive colors.
                button.Highlight(false);
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
                button.UseDisabledText = false;
            }
            button.Enabled = enabled;

            button.UpdateDimBlends();
            this.Invalidate(true);
        }

        private void EmailAddrLink_Load(object sender, System.EventArgs e)
        {
            AppLogger.Debug("EmailAddrLink: loaded");
            // Setup is posted rather than run here, so it happens once the load has finished and
            // the handle exists. The command string travels as a pointer in wParam, and WndProc
            // reads it back with PtrToStringUni.
            Win32.PostMessage(this.Handle, MSG_EMAILADDR_LINK, Marshal.StringToCoTaskMemUni(MSG_CMD_INIT), IntPtr.Zero);
        }

        /// <summary>
        /// Returns true for the keys the pane owns, so the caller can treat them as handled. When
        /// stillPressed is true the key is still claimed but nothing is done, so repeated moves
        /// come only from the timer started on the first press.
        /// </summary>
        public bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            bool result = false;

            switch (keyData)
            {
                case Keys.F4:
                    result = true;
                    if (!stillPressed)
                    {
                        // F4 only lights the button on key down. The focus action runs on key up.
                        F4EmailAddressButton.Highlight(true);
                    }
                    break;
                case Keys.F5:
                    result = true;
                    if (!stillPressed)
                    {
                        F5SubjectButton.Highlight(true);
                    }
                    break;
                case Keys.F6:
                case Keys.Up:
                    result = true;
                    if (!stillPressed)
                    {
                        // Focus leaves the text box so the list, not the caret, responds to the
                        // navigation key.
                        if (this.ActiveControl is SimpleTextBox) this.ActiveControl = null;

                        // The button is highlighted only for F6. Up arrow moves the list without
                        // lighting the button.
                        F6PreviousButton.Highlight(keyData == Keys.F6);
                        // Moves once right away. The timer then repeats the click after 500 ms,
                        // and ButtonRepeatTimer_OnClick drops the interval to 50 ms, about 20
                        // moves a second, until key up.
                        F6PreviousButton.PerformClick();
                        buttonRepeatTimer.StartDelay(F6PreviousButton);
                    }
                    break;
                case Keys.F7:
                case Keys.Down:
                    result = true;
                    if (!stillPressed)
                    {
                        // Same steps as the Previous branch, moving forward through the list.
                        if (this.ActiveControl is SimpleTextBox) this.ActiveControl = null;

                        F7NextButton.Highlight(keyData == Keys.F7);
                        F7NextButton.PerformClick();
                        buttonRepeatTimer.StartDelay(F7NextButton);
                    }
                    break;
                case Keys.F8:
                    result = true;
                    if (!stillPressed)
                    {
                        F8RemoveLinkButton.Highlight(true);
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Claims the same keys as ProcessKeyDown and clears each button's highlight.
        /// </summary>
        public bool ProcessKeyUp(Keys keyData)
        {
            bool result = false;

            // Any key up stops auto-repeat and restores the 500 ms first delay, so the next press
            // starts slowly again.
            if (buttonRepeatTimer != null)
            {
                // Reset also clears the stored button, so a tick already queued cannot click it
                // again.
                if (buttonRepeatTimer.Enabled) buttonRepeatTimer.Reset();
                buttonRepeatTimer.Interval = 500;   // Set delay back to default
            }

            switch (keyData)
            {
                case Keys.F4:
                    result = true;
                    // F4, F5 and F8 act on key up, with no repeat. F6 and F7 act on key down and
                    // auto-repeat.
                    F4EmailAddressButton.Highlight(false);
                    F4EmailAddressButton.PerformClick();
                    break;
                case Keys.F5:
                    result = true;
                    F5SubjectButton.Highlight(false);
                    F5SubjectButton.PerformClick();
                    break;
                case Keys.F6:
                case Keys.Up:
                    result = true;
                    F6PreviousButton.Highlight(false);
                    break;
                case Keys.F7:
                case Keys.Down:
                    result = true;
                    F7NextButton.Highlight(false);
                    break;
                case Keys.F8:
                    result = true;
                    F8RemoveLinkButton.Highlight(false);
                    F8RemoveLinkButton.PerformClick();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Only the message number is read. wParam and lParam are ignored.
        /// </summary>
        public bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool result = false;

            // A mouse button release also ends auto-repeat. The method always returns false, so
            // the message still goes on to normal handling.
            if (message == Win32.WM_LBUTTONUP ||
                message == Win32.WM_RBUTTONUP)
            {
                if (buttonRepeatTimer != null)
                {
                    if (buttonRepeatTimer.Enabled) buttonRepeatTimer.Reset();
                    buttonRepeatTimer.Interval = 500;   // Set delay back to default
                }
            }

            return result;
        }

        public void SaveRecentEmail()
        {
            string emailAddress = emailAddressText.Text.Trim();
            if (!string.IsNullOrEmpty(emailAddress))
            {
                string subject = subjectText.Text.Trim();
                if (!string.IsNullOrEmpty(subject))
                {
                    emailAddress += ("?subject=" + subject);
                }

                // The match is exact and case-sensitive. An entry already present is neither added
                // again nor moved to the front.
                if (!recentEmails.Contains(emailAddress))
                {
                    recentEmails.Insert(0, emailAddress);
                    // Newest entries go first, and the list is capped at 15 by dropping the last,
                    // oldest entry.
                    if (recentEmails.Count > 15) recentEmails.RemoveAt(recentEmails.Count - 1);
                }
            }
        }

        /// <summary>
        /// The sender is the button that StartDelay stored. The timer is a Windows Forms timer, so
        /// this runs on the UI thread and may touch controls directly.
        /// </summary>
        private void ButtonRepeatTimer_OnClick(object sender, EventArgs e)
        {
            if (sender is SharpButton)
            {
                // The first tick comes after the initial delay. From then on ticks come every 50
                // ms until Reset.
                if (buttonRepeatTimer.Interval != 50) buttonRepeatTimer.Interval = 50;  // Set repeat delay
                CommonButtonClick(sender, EventArgs.Empty);
            }
            else buttonRepeatTimer.Stop();
        }

        #region Buttons

        /// <summary>
        /// ClickButtonArea handler shared by all five buttons. It sends mouse clicks into the same
        /// Tag dispatch as the repeat ticks.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, e);
        }

        /// <summary>
        /// A sender that is not a SharpButton, or that has no Tag, yields an empty tag that matches
        /// no case, so nothing happens.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            string tag = string.Empty;
            // Dispatch is by the Tag strings set in InitializeComponent. Renaming a Tag there
            // silently disables its action here.
            if (sender is SharpButton) tag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
            switch (tag)
            {
                case "F4EmailAddress":
                    this.emailAddressText.SetFocus();
                    this.emailAddressText.SelectAll();
                    break;
                case "F5Subject":
                    this.subjectText.SetFocus();
                    this.subjectText.SelectAll();
                    break;
                case "F6Previous":
                    // Previous moves only from index 1 upward. With no selection (-1) or the first
                    // item selected, a press does nothing.
                    if(recentlyUsedListBox.ItemList.Count > 0)
                    {
                        if(recentlyUsedListBox.SelectedItemIndex > 0)
                        {
                            recentlyUsedListBox.SelectPreviousItem();
                        }
                    }
                    break;
                case "F7Next":
                    if (recentlyUsedListBox.ItemList.Count > 0)
                    {
                        // Runs for any selection from -1 up to the last index. The list's
                        // SelectNextItem decides what happens at either end.
                        if (recentlyUsedListBox.SelectedItemIndex <= (recentlyUsedListBox.ItemList.Count - 1))
                        {
                            recentlyUsedListBox.SelectNextItem();
                        }
                    }
                    break;
                case "F8RemoveLink":
                    if (OnRemoveLink != null)
                    {
                        OnRemoveLink(this, EventArgs.Empty);
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Handles the pane's own posted message and passes every other message to the base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case MSG_EMAILADDR_LINK:
                    {
                        // The custom message is fully handled here. Returning before base.WndProc
                        // keeps it from reaching default processing.
                        m.Result = (IntPtr)1;
                        // Reads back the string that EmailAddrLink_Load allocated with
                        // StringToCoTaskMemUni.
                        switch (Marshal.PtrToStringUni(m.WParam))
                        {
                            case MSG_CMD_INIT:
                                {
                                    // The model overwrites the fields only when it has a value.
                                    // Setting Text raises TextChanged, which writes the same value
                                    // back into the model.
                                    if (!string.IsNullOrEmpty(this.parentDialog.Model.EmailAddress))
                                    {
                                        this.emailAddressText.Text = this.parentDialog.Model.EmailAddress;
                                    }

                                    if (!string.IsNullOrEmpty(this.parentDialog.Model.EmailSubject))
                                    {
                                        this.subjectText.Text = this.parentDialog.Model.EmailSubject;
                                    }

                                    // Remove Link is offered only when the dialog was opened on an
                                    // existing hyperlink, that is, when HyperlinkName is
                                    // non-empty.
                                    F8RemoveLinkBox.Visible = !string.IsNullOrEmpty(this.parentDialog.Model.HyperlinkName);
                                }
                                break;
                        }
                        // Frees that allocation for every MSG_EMAILADDR_LINK after its text has
                        // been read, whatever the command was.
                        Marshal.FreeCoTaskMem(m.WParam);

                        return;
                    }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs for typing and for text set in code, including the WndProc init and list selection.
        /// Each time it writes the address into the model and notifies listeners.
        /// </summary>
        private void emailAddressText_TextChanged(object sender, EventArgs e)
        {
            if (!lockEmailAddressChanged)
            {
                // The flag is set while the model and OnFilePathChanged listeners are updated, so
                // IsFileChanging lets them see that the change came from this text box.
                fileChanging = true;

                this.parentDialog.Model.EmailAddress = emailAddressText.Text;
                if (OnFilePathChanged != null)
                {
                    OnFilePathChanged(emailAddressText.Text, false);
                }

                fileChanging = false;
            }
        }

        /// <summary>
        /// No lock here, so every subject change, including one made by list selection, is written
        /// into the model.
        /// </summary>
        private void subjectText_TextChanged(object sender, EventArgs e)
        {
            this.parentDialog.Model.EmailSubject = subjectText.Text;
        }

        /// <summary>
        /// Shows the wait cursor while the list is built. The finally block restores the default
        /// cursor even if building an item throws.
        /// </summary>
        public void UpdateEmailItems()
        {
            this.parentDialog.Cursor = Cursors.WaitCursor;
            try
            {
                // The list items are built only while the list is empty. Entries saved afterwards
                // appear only after the list has been emptied.
                if (recentlyUsedListBox.ItemList.Count == 0)
                {
                    PopulateRecentEmails(this.recentEmails);
                }

                // Previous and Next are re-themed with enabled state based on the current
                // selection. For example, with no selection (-1), Previous is disabled.
                InitializeButton(F6PreviousButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), recentlyUsedListBox.SelectedItemIndex > 0);
                InitializeButton(F7NextButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), recentlyUsedListBox.ItemList.Count > 0 && recentlyUsedListBox.SelectedItemIndex < (recentlyUsedListBox.ItemList.Count - 1));
            }
            finally
            {
                this.parentDialog.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds one PopupTextButton per entry, in list order, so the newest entry appears at the
        /// top.
        /// </summary>
        private void PopulateRecentEmails(List<string> items)
        {
            try
            {
                recentlyUsedListBox.BeginLayout();

                Font boldFont = new Font(theme.Font.FontFamily, theme.Font.Size, FontStyle.Bold);
                Font normalFont = new Font(theme.Font.FontFamily, theme.Font.Size, FontStyle.Regular);

                for (int i = 0; i < items.Count; i++)
                {
                    string emailAddress = items[i];
                    PopupTextButton item = new PopupTextButton();
                    item.BorderedSelection = true;
                    item.ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
                    item.ItemText.Text = emailAddress;
                    // The item Tag is 1-based: the first entry has Tag 1.
                    item.Tag = i + 1;
                    item.Height = HostUIContainer.ScaleToDpi(35);
                    // Each item is initialized with the dialog and the list before it is themed,
                    // the same order the pane itself follows.
                    item.Init(this.parentDialog, this.recentlyUsedListBox);
                    item.ApplyTheme(theme);

                    recentlyUsedListBox.AddItem(item);
                }
            }
            finally
            {
                // EndLayout runs in the finally block, so the list leaves layout mode even if
                // building an item throws.
                recentlyUsedListBox.EndLayout(false);
            }
        }

        /// <summary>
        /// The index is the new selection. Previous is enabled above index 0, and the selected
        /// entry is split back into address and subject.
        /// </summary>
        private void recentlyUsedListBox_OnSelectedItemChanged(object sender, int index)
        {
            InitializeButton(F6PreviousButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), index > 0);
            // Next stays enabled only while the selection is before the last item. For example,
            // with 3 items it is disabled at index 2.
            InitializeButton(F7NextButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), index < (recentlyUsedListBox.ItemList.Count - 1));

            if (recentlyUsedListBox.ItemList.Count > 0)
            {
                // Only indexes below the item count are read from ItemList.
                if (index < recentlyUsedListBox.ItemList.Count)
                {
                    PopupTextButton item = recentlyUsedListBox.ItemList[index] as PopupTextButton;

                    string subject = string.Empty;
                    string emailAddress = item.ItemText.Text;

                    // Everything from the first '?' on is dropped from the address. A subject is
                    // recovered only when the "?subject=" form is present.
                    int start = emailAddress.IndexOf("?");
                    if (start >= 0)
                    {
                        emailAddress = emailAddress.Substring(0, start);

                        start = item.ItemText.Text.IndexOf("?subject=");
                        if (start >= 0)
                        {
                            subject = item.ItemText.Text.Substring(start + 9);
                        }
                    }

                    // Setting the address raises emailAddressText_TextChanged, which updates the
                    // model and raises OnFilePathChanged, and setting the subject updates the
                    // model in the same way.
                    this.emailAddressText.Text = emailAddress;
                    this.subjectText.Text = subject;
                }
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// Each F-key button sits inside a ShadowBox, so hiding the box, as WndProc does for F8,
        /// hides the button with it.
        /// </summary>
        private System.Windows.Forms.Label emailAddressLabel;
        private BriraLin.Controls.TextBoxEx emailAddressText;
        private BriraLin.Controls.ShadowBox F4EmailAddressBox;
        private BriraLin.Controls.SharpButton F4EmailAddressButton;

        private System.Windows.Forms.Label subjectLabel;
        private BriraLin.Controls.TextBoxEx subjectText;
        private BriraLin.Controls.ShadowBox F5SubjectBox;
        private BriraLin.Controls.SharpButton F5SubjectButton;

        private System.Windows.Forms.Label recentlyUsedLabel;
        /// <summary>
        /// Docked to fill emailsPanel. Its OnSelectedItemChanged event drives the text boxes and
        /// the enabled state of Previous and Next.
        /// </summary>
        private BriraLin.Controls.ListBox recentlyUsedListBox;
        
        private ShadowBox F8RemoveLinkBox;
        private SharpButton F8RemoveLinkButton;

        private BriraLin.Controls.DialogPanel emailsPanel;

        private ShadowBox F7DownBox;
        private SharpButton F7NextButton;
        private ShadowBox F6UpBox;
        private SharpButton F6PreviousButton;

        /// <summary>
        /// Holds designer components and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lays out the pane and sets the button Tags that CommonButtonClick switches on. It wires
        /// the TextChanged, selection, click and Load handlers, and leaves the Remove Link box
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailAddrLink));
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems3 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems4 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems5 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems6 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems7 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems8 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems9 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems10 = new BriraLin.Controls.cBlendItems();
            this.emailAddressLabel = new System.Windows.Forms.Label();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.recentlyUsedLabel = new System.Windows.Forms.Label();
            this.recentlyUsedListBox = new BriraLin.Controls.ListBox();
            this.subjectText = new BriraLin.Controls.TextBoxEx();
            this.F5SubjectBox = new BriraLin.Controls.ShadowBox();
            this.F5SubjectButton = new BriraLin.Controls.SharpButton();
            this.emailAddressText = new BriraLin.Controls.TextBoxEx();
            this.F4EmailAddressBox = new BriraLin.Controls.ShadowBox();
            this.F4EmailAddressButton = new BriraLin.Controls.SharpButton();
            this.F8RemoveLinkBox = new BriraLin.Controls.ShadowBox();
            this.F8RemoveLinkButton = new BriraLin.Controls.SharpButton();
            this.emailsPanel = new BriraLin.Controls.DialogPanel();
            this.F7DownBox = new BriraLin.Controls.ShadowBox();
            this.F7NextButton = new BriraLin.Controls.SharpButton();
            this.F6UpBox = new BriraLin.Controls.ShadowBox();
            this.F6PreviousButton = new BriraLin.Controls.SharpButton();
            this.F5SubjectBox.SuspendLayout();
            this.F4EmailAddressBox.SuspendLayout();
            this.F8RemoveLinkBox.SuspendLayout();
            this.emailsPanel.SuspendLayout();
            this.F7DownBox.SuspendLayout();
            this.F6UpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // emailAddressLabel
            // 
            this.emailAddressLabel.AutoSize = true;
            this.emailAddressLabel.BackColor = System.Drawing.Color.Transparent;
            this.emailAddressLabel.Location = new System.Drawing.Point(60, 7);
            this.emailAddressLabel.Name = "emailAddressLabel";
            this.emailAddressLabel.Size = new System.Drawing.Size(75, 13);
            this.emailAddressLabel.TabIndex = 198;
            this.emailAddressLabel.Text = "Email address:";
            // 
            // subjectLabel
            // 
            this.subjectLabel.AutoSize = true;
            this.subjectLabel.BackColor = System.Drawing.Color.Transparent;
            this.subjectLabel.Location = new System.Drawing.Point(60, 87);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(46, 13);
            this.subjectLabel.TabIndex = 201;
            this.subjectLabel.Text = "Subject:";
            // 
            // recentlyUsedLabel
            // 
            this.recentlyUsedLabel.AutoSize = true;
            this.recentlyUsedLabel.BackColor = System.Drawing.Color.Transparent;
            this.recentlyUsedLabel.Location = new System.Drawing.Point(3, 173);
            this.recentlyUsedLabel.Name = "recentlyUsedLabel";
            this.recentlyUsedLabel.Size = new System.Drawing.Size(159, 13);
            this.recentlyUsedLabel.TabIndex = 204;
            this.recentlyUsedLabel.Text = "Recently used e-mail addresses:";
            // 
            // recentlyUsedListBox
            // 
            this.recentlyUsedListBox.AllowSmooze = true;
            this.recentlyUsedListBox.BackColor = System.Drawing.SystemColors.Control;
            this.recentlyUsedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentlyUsedListBox.EnableSelectionHover = true;
            this.recentlyUsedListBox.InnerBorderColor = System.Drawing.Color.Black;
            this.recentlyUsedListBox.ItemOnPageCount = 0;
            this.recentlyUsedListBox.KeyboardLocked = false;
            this.recentlyUsedListBox.LastItemIndex = -1;
            this.recentlyUsedListBox.Location = new System.Drawing.Point(2, 2);
            this.recentlyUsedListBox.MouseLocked = false;
            this.recentlyUsedListBox.MouseStillPressed = false;
            this.recentlyUsedListBox.Name = "recentlyUsedListBox";
            this.recentlyUsedListBox.OuterBorderColor = System.Drawing.Color.Black;
            this.recentlyUsedListBox.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.recentlyUsedListBox.SelectedItemIndex = -1;
            this.recentlyUsedListBox.ShowRightLeftPadding = false;
            this.recentlyUsedListBox.Size = new System.Drawing.Size(674, 178);
            this.recentlyUsedListBox.StartItemIndex = 0;
            this.recentlyUsedListBox.TabIndex = 205;
            this.recentlyUsedListBox.OnSelectedItemChanged += new BriraLin.Controls.ListBox.SelectedItem_Changed(this.recentlyUsedListBox_OnSelectedItemChanged);
            // 
            // subjectText
            // 
            this.subjectText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.subjectText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.subjectText.BorderColor = System.Drawing.Color.Black;
            this.subjectText.Location = new System.Drawing.Point(58, 109);
            this.subjectText.Name = "subjectText";
            this.subjectText.NumbersOnly = false;
            this.subjectText.Padding = new System.Windows.Forms.Padding(2);
            this.subjectText.Size = new System.Drawing.Size(410, 40);
            this.subjectText.TabIndex = 199;
            this.subjectText.Tag = "SubjectText";
            this.subjectText.TextBackColor = System.Drawing.SystemColors.Window;
            this.subjectText.TextFont = new System.Drawing.Font("Arial", 9F);
            this.subjectText.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.subjectText.TextMaxLength = 255;
            this.subjectText.TextChanged += new System.EventHandler(this.subjectText_TextChanged);
            // 
            // F5SubjectBox
            // 
            this.F5SubjectBox.Controls.Add(this.F5SubjectButton);
            this.F5SubjectBox.Location = new System.Drawing.Point(2, 107);
            this.F5SubjectBox.Name = "F5SubjectBox";
            this.F5SubjectBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F5SubjectBox.ShadowHeight = 10;
            this.F5SubjectBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5SubjectBox.ShadowOffset")));
            this.F5SubjectBox.ShadowOn = true;
            this.F5SubjectBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5SubjectBox.ShadowScale")));
            this.F5SubjectBox.Size = new System.Drawing.Size(56, 48);
            this.F5SubjectBox.TabIndex = 200;
            // 
            // F5SubjectButton
            // 
            this.F5SubjectButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.F5SubjectButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.F5SubjectButton.ColorHoverFillBlend = cBlendItems2;
            this.F5SubjectButton.DesignerSelected = false;
            this.F5SubjectButton.FillTypeAngle = 0F;
            this.F5SubjectButton.ImageIndex = 0;
            this.F5SubjectButton.Location = new System.Drawing.Point(4, 1);
            this.F5SubjectButton.Name = "F5SubjectButton";
            this.F5SubjectButton.Size = new System.Drawing.Size(45, 40);
            this.F5SubjectButton.TabIndex = 29;
            this.F5SubjectButton.Tag = "F5Subject";
            this.F5SubjectButton.Text = "F5";
            this.F5SubjectButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // emailAddressText
            // 
            this.emailAddressText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.emailAddressText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.emailAddressText.BorderColor = System.Drawing.Color.Black;
            this.emailAddressText.Location = new System.Drawing.Point(58, 28);
            this.emailAddressText.Name = "emailAddressText";
            this.emailAddressText.NumbersOnly = false;
            this.emailAddressText.Padding = new System.Windows.Forms.Padding(2);
            this.emailAddressText.Size = new System.Drawing.Size(410, 40);
            this.emailAddressText.TabIndex = 196;
            this.emailAddressText.Tag = "EmailAddressText";
            this.emailAddressText.TextBackColor = System.Drawing.SystemColors.Window;
            this.emailAddressText.TextFont = new System.Drawing.Font("Arial", 9F);
            this.emailAddressText.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.emailAddressText.TextMaxLength = 255;
            this.emailAddressText.TextChanged += new System.EventHandler(this.emailAddressText_TextChanged);
            // 
            // F4EmailAddressBox
            // 
            this.F4EmailAddressBox.Controls.Add(this.F4EmailAddressButton);
            this.F4EmailAddressBox.Location = new System.Drawing.Point(2, 26);
            this.F4EmailAddressBox.Name = "F4EmailAddressBox";
            this.F4EmailAddressBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F4EmailAddressBox.ShadowHeight = 10;
            this.F4EmailAddressBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4EmailAddressBox.ShadowOffset")));
            this.F4EmailAddressBox.ShadowOn = true;
            this.F4EmailAddressBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4EmailAddressBox.ShadowScale")));
            this.F4EmailAddressBox.Size = new System.Drawing.Size(56, 48);
            this.F4EmailAddressBox.TabIndex = 197;
            // 
            // F4EmailAddressButton
            // 
            this.F4EmailAddressButton.BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {
        0F,
        1F};
            this.F4EmailAddressButton.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {
        0F,
        1F};
            this.F4EmailAddressButton.ColorHoverFillBlend = cBlendItems4;
            this.F4EmailAddressButton.DesignerSelected = false;
            this.F4EmailAddressButton.FillTypeAngle = 0F;
            this.F4EmailAddressButton.ImageIndex = 0;
            this.F4EmailAddressButton.Location = new System.Drawing.Point(4, 1);
            this.F4EmailAddressButton.Name = "F4EmailAddressButton";
            this.F4EmailAddressButton.Size = new System.Drawing.Size(45, 40);
            this.F4EmailAddressButton.TabIndex = 29;
            this.F4EmailAddressButton.Tag = "F4EmailAddress";
            this.F4EmailAddressButton.Text = "F4";
            this.F4EmailAddressButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F8RemoveLinkBox
            // 
            this.F8RemoveLinkBox.Controls.Add(this.F8RemoveLinkButton);
            this.F8RemoveLinkBox.Location = new System.Drawing.Point(686, 303);
            this.F8RemoveLinkBox.Name = "F8RemoveLinkBox";
            this.F8RemoveLinkBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F8RemoveLinkBox.ShadowHeight = 10;
            this.F8RemoveLinkBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8RemoveLinkBox.ShadowOffset")));
            this.F8RemoveLinkBox.ShadowOn = true;
            this.F8RemoveLinkBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8RemoveLinkBox.ShadowScale")));
            this.F8RemoveLinkBox.Size = new System.Drawing.Size(151, 48);
            this.F8RemoveLinkBox.TabIndex = 218;
            this.F8RemoveLinkBox.Visible = false;
            // 
            // F8RemoveLinkButton
            // 
            this.F8RemoveLinkButton.BorderDoubleSize = true;
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {
        0F,
        1F};
            this.F8RemoveLinkButton.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {
        0F,
        1F};
            this.F8RemoveLinkButton.ColorHoverFillBlend = cBlendItems6;
            this.F8RemoveLinkButton.DesignerSelected = false;
            this.F8RemoveLinkButton.FillTypeAngle = 0F;
            this.F8RemoveLinkButton.ImageIndex = 0;
            this.F8RemoveLinkButton.Location = new System.Drawing.Point(4, 1);
            this.F8RemoveLinkButton.Name = "F8RemoveLinkButton";
            this.F8RemoveLinkButton.Size = new System.Drawing.Size(140, 40);
            this.F8RemoveLinkButton.TabIndex = 29;
            this.F8RemoveLinkButton.Tag = "F8RemoveLink";
            this.F8RemoveLinkButton.Text = "F8 Remove Link";
            this.F8RemoveLinkButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F8RemoveLinkButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F8RemoveLinkButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // emailsPanel
            // 
            this.emailsPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.emailsPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.emailsPanel.BorderAppearance = ((BriraLin.Common.BorderAppearance)(((((BriraLin.Common.BorderAppearance.TopLeft | BriraLin.Common.BorderAppearance.Top) 
            | BriraLin.Common.BorderAppearance.Left) 
            | BriraLin.Common.BorderAppearance.Bottom))));
            this.emailsPanel.BorderSize = BriraLin.Common.BorderSize.One;
            this.emailsPanel.Controls.Add(this.recentlyUsedListBox);
            this.emailsPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.emailsPanel.InnerBorderColor = System.Drawing.Color.Black;
            this.emailsPanel.Location = new System.Drawing.Point(2, 195);
            this.emailsPanel.Name = "emailsPanel";
            this.emailsPanel.OuterBorderColor = System.Drawing.Color.Black;
            this.emailsPanel.Padding = new System.Windows.Forms.Padding(0);
            this.emailsPanel.Size = new System.Drawing.Size(678, 182);
            this.emailsPanel.TabIndex = 219;
            // 
            // F7DownBox
            // 
            this.F7DownBox.Controls.Add(this.F7NextButton);
            this.F7DownBox.Location = new System.Drawing.Point(686, 249);
            this.F7DownBox.Name = "F7DownBox";
            this.F7DownBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F7DownBox.ShadowHeight = 10;
            this.F7DownBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7DownBox.ShadowOffset")));
            this.F7DownBox.ShadowOn = true;
            this.F7DownBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7DownBox.ShadowScale")));
            this.F7DownBox.Size = new System.Drawing.Size(150, 48);
            this.F7DownBox.TabIndex = 221;
            // 
            // F7NextButton
            // 
            this.F7NextButton.BackColor = System.Drawing.Color.Transparent;
            this.F7NextButton.BorderDoubleSize = true;
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {
        0F,
        1F};
            this.F7NextButton.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {
        0F,
        1F};
            this.F7NextButton.ColorHoverFillBlend = cBlendItems8;
            this.F7NextButton.DesignerSelected = false;
            this.F7NextButton.FillTypeAngle = 0F;
            this.F7NextButton.ImageIndex = 0;
            this.F7NextButton.Location = new System.Drawing.Point(3, 1);
            this.F7NextButton.Name = "F7NextButton";
            this.F7NextButton.Size = new System.Drawing.Size(140, 40);
            this.F7NextButton.TabIndex = 29;
            this.F7NextButton.Tag = "F7Next";
            this.F7NextButton.Text = "F7 Next";
            this.F7NextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F7NextButton.TextMargin = new System.Windows.Forms.Padding(8, 2, 2, 2);
            this.F7NextButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F6UpBox
            // 
            this.F6UpBox.Controls.Add(this.F6PreviousButton);
            this.F6UpBox.Location = new System.Drawing.Point(686, 195);
            this.F6UpBox.Name = "F6UpBox";
            this.F6UpBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F6UpBox.ShadowHeight = 10;
            this.F6UpBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F6UpBox.ShadowOffset")));
            this.F6UpBox.ShadowOn = true;
            this.F6UpBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F6UpBox.ShadowScale")));
            this.F6UpBox.Size = new System.Drawing.Size(150, 48);
            this.F6UpBox.TabIndex = 220;
            // 
            // F6PreviousButton
            // 
            this.F6PreviousButton.BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {
        0F,
        1F};
            this.F6PreviousButton.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {
        0F,
        1F};
            this.F6PreviousButton.ColorHoverFillBlend = cBlendItems10;
            this.F6PreviousButton.DesignerSelected = false;
            this.F6PreviousButton.FillTypeAngle = 0F;
            this.F6PreviousButton.ImageIndex = 0;
            this.F6PreviousButton.Location = new System.Drawing.Point(3, 1);
            this.F6PreviousButton.Name = "F6PreviousButton";
            this.F6PreviousButton.Size = new System.Drawing.Size(140, 40);
            this.F6PreviousButton.TabIndex = 29;
            this.F6PreviousButton.Tag = "F6Previous";
            this.F6PreviousButton.Text = "F6 Previous";
            this.F6PreviousButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F6PreviousButton.TextMargin = new System.Windows.Forms.Padding(8, 2, 2, 2);
            this.F6PreviousButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // EmailAddrLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.F7DownBox);
            this.Controls.Add(this.F6UpBox);
            this.Controls.Add(this.emailsPanel);
            this.Controls.Add(this.F8RemoveLinkBox);
            this.Controls.Add(this.recentlyUsedLabel);
            this.Controls.Add(this.subjectLabel);
            this.Controls.Add(this.subjectText);
            this.Controls.Add(this.F5SubjectBox);
            this.Controls.Add(this.emailAddressLabel);
            this.Controls.Add(this.emailAddressText);
            this.Controls.Add(this.F4EmailAddressBox);
            this.Name = "EmailAddrLink";
            this.Size = new System.Drawing.Size(850, 420);
            this.Load += new System.EventHandler(this.EmailAddrLink_Load);
            this.F5SubjectBox.ResumeLayout(false);
            this.F4EmailAddressBox.ResumeLayout(false);
            this.F8RemoveLinkBox.ResumeLayout(false);
            this.emailsPanel.ResumeLayout(false);
            this.F7DownBox.ResumeLayout(false);
            this.F6UpBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Timer that remembers which button started the repeat and raises OnClick with that button
        /// as sender on every tick.
        /// </summary>
        private class KeyDelay : Timer
        {
            /// <summary>
            /// Raised on each tick with the stored button as sender, and never while no button is
            /// stored.
            /// </summary>
            public event EventHandler OnClick;
            /// <summary>
            /// The button passed to StartDelay. Reset sets it back to null.
            /// </summary>
            private object source = null;
            public KeyDelay()
            {
                this.Tick += KeyRepeater_Tick;
            }

            private void KeyRepeater_Tick(object sender, EventArgs e)
            {
                // A tick after Reset, when the source has been cleared, raises nothing.
                if (OnClick != null && source != null) OnClick(source, e);
            }

            /// <summary>
            /// Uses whatever Interval the caller has set, so the first tick arrives one interval
            /// after this call.
            /// </summary>
            public void StartDelay(object source)
            {
                this.source = source;
                this.Start();
            }

            /// <summary>
            /// Stops the timer but leaves Interval unchanged. The callers set the 500 ms first
            /// delay back themselves.
            /// </summary>
            public void Reset()
            {
                this.Stop();
                // The source is cleared so that a late tick cannot click the last button.
                this.source = null;
            }
        }
	}
}
