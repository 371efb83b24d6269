/*
 * Hosts a find box in the top menu strip that searches menu commands by label and lists the
 * matches in a popup, with function-key images for each command's key path. Typing restarts a 500
 * ms timer whose tick runs SearchCommand into the shared commands list and rebuilds the
 * SearchResults popup from it. Pressing F1–F12 while results are shown narrows commands one
 * key-path level at a time through FilterResults, tracked in depthFilterLevel and filterKey.
 * Actions that must wait for focus to settle are parked in actionAfterFocusIndex and run by a 400
 * ms timer. ShowingResults and CloseAllowed decide when the popup may close.
 */
using BriraLin.Dialogs;
using BriraLin.Menus;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static BriraLin.Menus.MyContextMenuStrip;
using System.Drawing.Imaging;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands
{
    /// <summary>
    /// Host UI command that owns the find box item, four WinForms timers and the results popup, and
    /// builds them lazily through CreateMenuItem.
    /// </summary>
    public class TopMenuFindBoxImpl : HostUICommand
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetFocus();

        /// <summary>
        /// Native SetFocus, used to hand keyboard focus to the main window before deferred actions
        /// run.
        /// </summary>
        [DllImport("user32")]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// Guards Dispose so the timers and the popup are released only once, even if Dispose is
        /// called again.
        /// </summary>
        private bool dispose = false;
        /// <summary>
        /// Created on first read of Control; stays null while the top menu is not yet created.
        /// </summary>
        private MyToolStripFindBox menuItem = null;
        /// <summary>
        /// Debounces searching: it is restarted on each unlocked edit, F-key filter step or Down
        /// press, and fires once, 500 ms after the last restart.
        /// </summary>
        private Timer searchDelay = null;
        /// <summary>
        /// Moves focus back into the text box 400 ms after being started, so popup and focus
        /// changes settle first.
        /// </summary>
        private Timer textFocusTimer = null;
        /// <summary>
        /// Runs the pending action in actionAfterFocusIndex 400 ms after being started; each
        /// restart pushes the action back.
        /// </summary>
        private Timer docFocusTimer = null;
        /// <summary>
        /// Second-stage delay of 1000 ms, used after a full key path is matched and before the
        /// Search action is invoked.
        /// </summary>
        private Timer delayExecuteTimer = null;
        private SearchResults searchResultsForm = null;
        /// <summary>
        /// True between the popup's OnPopupOpened and OnPopupClosed events; several places hide the
        /// popup only when it is set.
        /// </summary>
        private bool searchResultsOpened = false;
        /// <summary>
        /// Set once a result has been chosen to run; while it is set, a rebuilt result list gets no
        /// automatic selection. Every text change clears it.
        /// </summary>
        private bool commandExecuted = false;
        /// <summary>
        /// Current matches keyed by command id, so rows appear in key order; a plain search
        /// rebuilds it and the key filter narrows it in place.
        /// </summary>
        private SortedList commands = new SortedList();
        /// <summary>
        /// While true, text box changes made by this class neither reset the key filter nor restart
        /// the search timer.
        /// </summary>
        private bool textChangedLock = false;
        /// <summary>
        /// True when commands already reflects the current text, which lets Invoke("Search") skip a
        /// second search; every text change clears it.
        /// </summary>
        private bool commandSearched = false;
        /// <summary>
        /// -1 means no key filter; otherwise it is the zero-based key-path level matched so far,
        /// e.g. 0 after pressing F2 against paths like "F2 -&gt; F5".
        /// </summary>
        private int depthFilterLevel = -1;
        /// <summary>
        /// Function key that SearchCommand compares at depthFilterLevel; Keys.None together with
        /// level -1 means no filter.
        /// </summary>
        private Keys filterKey = Keys.None;
        /// <summary>
        /// Pending action for DocFocusTimer_Tick: 0 none, 1 invoke Search, 2 run the clicked
        /// result, 3 focus the document only, 4 run the command whose label equals the text, 5
        /// start the delayed Search.
        /// </summary>
        private int actionAfterFocusIndex = 0;

        /// <summary>
        /// Calls base first, then stops and disposes each timer and the popup once. The fields are
        /// nulled so the null checks in SelectFindTextBoxAsync, SelectDocument and the other timer
        /// users skip them afterwards.
        /// </summary>
        public override void Dispose() 
        {
            base.Dispose();

            if (!dispose)
            {
                dispose = true;

                if (searchDelay != null)
                {
                    searchDelay.Stop();
                    searchDelay.Dispose();
                    searchDelay = null;
                }

                if (textFocusTimer != null)
                {
                    textFocusTimer.Stop();
                    textFocusTimer.Dispose();
                    textFocusTimer = null;
                }

                if (docFocusTimer != null)
                {
                    docFocusTimer.Stop();
                    docFocusTimer.Dispose();
                    docFocusTimer = null;
                }

                if (delayExecuteTimer != null)
                {
                    delayExecuteTimer.Stop();
                    delayExecuteTimer.Dispose();
                    delayExecuteTimer = null;
                }

                if (searchResultsForm != null)
                { 
                    searchResultsForm.Dispose();
                    searchResultsForm = null;
                }
            }
        }

        /// <summary>
        /// Creates the find box on first access. Returns null if ItemInfo is not a MenuItemInfo or
        /// the top menu is not yet created; a later read tries again.
        /// </summary>
        public override object Control
        {
            get
            {
                if (menuItem == null) CreateMenuItem();
                return menuItem;
            }
        }

        /// <summary>
        /// Native handle of the hosted control, or IntPtr.Zero until the find box and its control
        /// exist.
        /// </summary>
        public override IntPtr ControlHandle
        {
            get
            {
                if ((menuItem != null) && (menuItem.Control != null)) return menuItem.Control.Handle;                
                else return IntPtr.Zero;
            }
        }

        public override String Id
        {
            get
            {
                return "findBox";
            }
        }

        public override string Alias
        {
            get
            {
                return null;
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.Command;
            }
        }

        public override bool SupportPressedState
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Exposes the live match list itself, so callers see it change with every search.
        /// </summary>
        public SortedList Commands
        {
            get
            {
                return commands;
            }
        }

        /// <summary>
        /// Read by the popup's Escape handling to choose between returning to the text box and
        /// going back to the document.
        /// </summary>
        public int DepthFilterLevel
        {
            get
            {
                return depthFilterLevel;
            }
            set
            {
                depthFilterLevel = value;
            }
        }

        /// <summary>
        /// Takes the colors from the current theme, then lets an inner theme override them: the one
        /// named by the item's FontId or, only when the item has no FontId, the one named by its
        /// parent's. Only color parts the inner theme contains replace the base colors, but font
        /// and alignment come wholly from the chosen theme. Does nothing before the find box
        /// exists; CreateMenuItem calls it once the box is built.
        /// </summary>
        public override void UpdateColorTheme() 
        {
            base.UpdateColorTheme();

            if (menuItem != null)
            {
                ThemeInfo theme = Theme;

                Color cMcBkColor = theme.GetColorOf(ThemePartNames.menuBackgroundStartColor);
                Color cMcFgColor = theme.GetColorOf(ThemePartNames.menuForegroundColor);
                Color cMcSepInner = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor); ;
                Color cMcSepOuter = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);
                Color cFindTextBoxBkColor = theme.GetColorOf(ThemePartNames.findTextBoxBackgroundColor);
                Color cFindTextBoxFgColor = theme.GetColorOf(ThemePartNames.findTextBoxForegroundColor);

                UIItemInfo uii = ItemInfo;
                if (uii != null)
                {
                    bool useInner = false;

                    if (!String.IsNullOrEmpty(uii.FontId))
                    {
                        if (Theme.InnerThemes.ContainsKey(uii.FontId)) 
                        { 
                            theme = Theme.InnerThemes[uii.FontId];
                            useInner = true;
                        }
                    }
                    else if (uii.ParentInfo != null)
                    {
                        if (!String.IsNullOrEmpty(uii.ParentInfo.FontId))
                        {
                            if (Theme.InnerThemes.ContainsKey(uii.ParentInfo.FontId))
                            { 
                                theme = Theme.InnerThemes[uii.ParentInfo.FontId];
                                useInner = true;
                            }
                        }
                    }

                    if (useInner)
                    {
                        if (theme.ContainsPart(ThemePartNames.menuBackgroundStartColor)) cMcBkColor = theme.GetColorOf(ThemePartNames.menuBackgroundStartColor);
                        if (theme.ContainsPart(ThemePartNames.menuForegroundColor)) cMcFgColor = theme.GetColorOf(ThemePartNames.menuForegroundColor);
                        if (theme.ContainsPart(ThemePartNames.menuSeparatorInnerColor)) cMcSepInner = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
                        if (theme.ContainsPart(ThemePartNames.menuSeparatorOuterColor)) cMcSepOuter = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);
                        if (theme.ContainsPart(ThemePartNames.findTextBoxBackgroundColor)) cFindTextBoxBkColor = theme.GetColorOf(ThemePartNames.findTextBoxBackgroundColor);
                        if (theme.ContainsPart(ThemePartNames.findTextBoxForegroundColor)) cFindTextBoxFgColor = theme.GetColorOf(ThemePartNames.findTextBoxForegroundColor);

                    }
                }
                
                menuItem.Font = theme.Font;
                menuItem.TextAlign = theme.TextAlign;
                menuItem.BackColor = cMcBkColor;
                menuItem.ForeColor = cMcFgColor;
                menuItem.InnerSeparatorColor = cMcSepInner;
                menuItem.OuterSeparatorColor = cMcSepOuter;
                // The text box border reuses the menu foreground color; no separate theme part is
                // read for it.
                menuItem.TextBoxBorderColor = cMcFgColor;
                menuItem.TextBoxBackgroundColor = cFindTextBoxBkColor;
                menuItem.TextBoxForegroundColor = cFindTextBoxFgColor;

                // The popup takes only the font here; its colors come from ApplyTheme when it is
                // created.
                if (searchResultsForm != null)
                {
                    searchResultsForm.Font = theme.Font;
                }
            }
        }

        /// <summary>
        /// Builds the find box on the top menu's ToolStrip once, and only when ItemInfo is a
        /// MenuItemInfo and the top menu is created; otherwise menuItem stays null so a later call
        /// can retry. Also creates the four timers and, if it is absent, the results popup, then
        /// applies the theme.
        /// </summary>
        public void CreateMenuItem()
        {
            if (menuItem == null)
            {
                MenuItemInfo mi = ItemInfo as MenuItemInfo;

                if ((mi != null) && (Manager.TopMenuInfo != null))
                {
                    MenuInfo mii = Manager.TopMenuInfo;
                    if (mii.IsCreated)
                    {
                        // Create menu item
                        menuItem = new BriraLin.Menus.MyToolStripFindBox((ToolStrip)mii.UICommand.Control);
                        menuItem.MaxLength = mi.MaxLength;
                        menuItem.SizeString = mi.SizeString;
                        // The label is shown only when the item info asks for it.
                        if (mi.ShowLabel) menuItem.LabelText = mi.Label;

                        menuItem.Overflow = ToolStripItemOverflow.Never;
                        menuItem.Tag = mi.Tag;

                        if (menuItem.InnerControl != null)
                        {
                            // Typing drives searching through this handler; without an inner
                            // control the box never starts a search.
                            menuItem.InnerControl.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        }

                        // The focus events report activation to the manager and decide whether the
                        // popup should close.
                        menuItem.GotFocus += new EventHandler(menuItem_GotFocus);
                        menuItem.LostFocus += new EventHandler(menuItem_LostFocus);

                        // Intervals: a 500 ms typing pause before searching, 400 ms for each focus
                        // hop, and 1000 ms before the Search action after a completed key path.
                        searchDelay = new Timer();
                        searchDelay.Interval = 500;
                        searchDelay.Tick += new EventHandler(SearchDelay_Tick);

                        textFocusTimer = new Timer();
                        textFocusTimer.Interval = 400;
                        textFocusTimer.Tick += new EventHandler(TextFocusTimer_Tick);

                        docFocusTimer = new Timer();
                        docFocusTimer.Interval = 400;
                        docFocusTimer.Tick += new EventHandler(DocFocusTimer_Tick);

                        delayExecuteTimer = new Timer();
                        delayExecuteTimer.Interval = 1000;
                        delayExecuteTimer.Tick += new EventHandler(DelayExecuteTimer_Tick);

                        if (searchResultsForm == null)
                        {
                            // The popup shows five rows per page, with the Up and Down arrow keys
                            // bound to its page buttons.
                            searchResultsForm = new SearchResults(Manager, this);
                            searchResultsForm.ItemOnPageCount = 5;
                            searchResultsForm.EnableSelectionHover = true;
                            searchResultsForm.ScrollBarAlwaysShown = true;
                            searchResultsForm.UpButton.Text = "Arrow Up";
                            searchResultsForm.UpFKey = Keys.Up;
                            searchResultsForm.DownButton.Text = "Arrow Down";
                            searchResultsForm.DownFKey = Keys.Down;
                            // Init receives the host container before the theme is applied; the
                            // handlers below tie the popup's lifecycle and selection back to this
                            // object.
                            searchResultsForm.Init(Container);
                            searchResultsForm.ApplyTheme(Theme);
                            searchResultsForm.OnPopupOpened += new EventHandler(SearchResultsForm_OnPopupOpened);
                            searchResultsForm.OnPopupClosed += new EventHandler(SearchResultsForm_OnPopupClosed);
                            searchResultsForm.OnItemClick += new ItemClick_EventHandler(SearchResultsForm_OnItemClick);
                            searchResultsForm.OnItemSelected += new ItemSelected_EventHandler(SearchResultsForm_OnItemSelected);
                        }

                        UpdateColorTheme();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the parked action once, then resets it to 0 so a stray tick does nothing. Every
        /// action except 5 first moves native focus to the main window, so the find box loses focus
        /// before any command or menu is shown.
        /// </summary>
        private void DocFocusTimer_Tick(object sender, EventArgs e)
        {
            docFocusTimer.Stop();
            
            switch (actionAfterFocusIndex)
            { 
                // Case 1 comes from Enter in the box; it asks the manager to run the Search action
                // for this item's instance id.
                case 1:
                    { 
                        SetFocus(Container.GetMainWindowHandle());
                        Manager.Invoke(ItemInfo.ThroughInstanceId, "Search");
                    }
                    break;

                // Case 2: the clicked result runs only if its label, with "..." removed, equals
                // the box text ignoring case, which the text copied by OnItemSelected normally
                // satisfies. The placeholder row has a null Tag and runs nothing.
                case 2:
                    {
                        SetFocus(Container.GetMainWindowHandle());

                        if (searchResultsForm.SelectedItemIndex > -1)
                        { 
                            BriraLin.Dialogs.ListForm.InternalListBoxItem li = searchResultsForm.ItemList[searchResultsForm.SelectedItemIndex] as BriraLin.Dialogs.ListForm.InternalListBoxItem;
                            if (li != null)
                            { 
                                if (li.Tag != null)
                                { 
                                    MenuItemInfo info = li.Tag as MenuItemInfo;
                                    if (info != null)
                                    {
                                        // Check if item label and text box are equal
                                        string itemLabel = info.Label.Replace("...", String.Empty);
                                        if (itemLabel.Equals(menuItem.InnerControl.TextBox.Text, StringComparison.OrdinalIgnoreCase))
                                        {
                                            commandExecuted = true;
                                            ShowMenu(info.KeyPath, info);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;

                // Case 3 only returns focus to the document, as SelectDocument requests.
                case 3:
                    {
                        SetFocus(Container.GetMainWindowHandle());
                    }
                    break;

                // Case 4 runs the first command, in command-id order, whose label without "..."
                // equals the box text ignoring case; partial matches run nothing. E.g. the text
                // "open file" matches "Open File..." but not "Open File As".
                case 4:
                    {
                        SetFocus(Container.GetMainWindowHandle());

                        foreach (string Key in commands.Keys)
                        {
                            MenuItemInfo info = commands[Key] as MenuItemInfo;
                            if (info != null)
                            {
                                string itemLabel = info.Label.Replace("...", String.Empty);
                                if (itemLabel.Equals(menuItem.InnerControl.TextBox.Text, StringComparison.OrdinalIgnoreCase))
                                {
                                    commandExecuted = true;
                                    ShowMenu(info.KeyPath, info);
                                    break;
                                }
                            }
                        }
                    }
                    break;

                // Case 5 follows a completed key path: it restarts the 1000 ms timer instead of
                // invoking now, and leaves focus where it is.
                case 5:
                    if (delayExecuteTimer != null)
                    {
                        if (delayExecuteTimer.Enabled) delayExecuteTimer.Stop();
                        delayExecuteTimer.Start();
                    }
                    break;
            }

            actionAfterFocusIndex = 0;
        }

        /// <summary>
        /// Second stage of case 5: hides the popup if it has finished opening, returns focus to the
        /// main window and asks the manager to run Search for this item.
        /// </summary>
        private void DelayExecuteTimer_Tick(object sender, EventArgs e)
        {
            delayExecuteTimer.Stop();

            if (searchResultsForm.Visible && searchResultsOpened) 
            {
                searchResultsForm.Visible = false;
            }
            
            SetFocus(Container.GetMainWindowHandle());
            Manager.Invoke(ItemInfo.ThroughInstanceId, "Search");
        }

        /// <summary>
        /// Acts only on a command with a non-empty key path; with an empty one nothing happens. For
        /// an available command (its UICommand reports a true host state) the box is cleared and
        /// the command's menu is shown. Otherwise the popup is forced closed, a message is shown,
        /// the box is cleared and the document is asked to take focus.
        /// </summary>
        private void ShowMenu(string keyPath, MenuItemInfo info)
        {
            if (!String.IsNullOrEmpty(keyPath))
            {
                if (info.UICommand != null && info.UICommand.GetHostCommandState())
                {
                    if ((menuItem != null) && (menuItem.InnerControl != null))
                    {
                        // Clearing under the lock keeps the change from restarting the search
                        // timer; TextChanged still clears commandExecuted and commandSearched.
                        textChangedLock = true;
                        menuItem.InnerControl.TextBox.Text = String.Empty;
                        textChangedLock = false;
                    }

                    info.ShowMenu();
                }
                else
                {
                    // CloseAllowed is set first because the popup's CanClose and CanBeHidden
                    // answer with it.
                    if ((searchResultsForm != null) && searchResultsForm.Visible)
                    {
                        searchResultsForm.CloseAllowed = true;
                        searchResultsForm.Visible = false;
                    }

                    MessageBoxForm.ShowMessageBox(Manager, "This command is not available in the current context.", String.Empty,
                         ContentAlignment.MiddleLeft);

                    if ((menuItem != null) && (menuItem.InnerControl != null))
                    {
                        textChangedLock = true;
                        menuItem.InnerControl.TextBox.Text = String.Empty;
                        textChangedLock = false;
                    }

                    Container.DoHostDocumentFocusRequested();
                }
            }
        }

        /// <summary>
        /// Puts keyboard focus back in the text box and collapses any selection to a caret at the
        /// end of the text, so the next keystroke appends instead of replacing. When the popup is
        /// visible it first sets ShowingResults, a one-shot flag that makes the next LostFocus or
        /// CanClose check keep the popup open.
        /// </summary>
        private void TextFocusTimer_Tick(object sender, EventArgs e)
        {
            textFocusTimer.Stop();
            
            if (menuItem != null && menuItem.InnerControl != null)
            { 
                if (searchResultsForm.Visible)
                {
                    searchResultsForm.ShowingResults = true;
                }

                Win32.SetFocus(menuItem.InnerControl.TextBox.Handle);
                if (menuItem.InnerControl.TextBoxSelectionLength > 0)
                {
                    menuItem.InnerControl.TextBoxSelectionLength = 0;

                    if (menuItem.InnerControl.TextBox != null)
                    {
                        menuItem.InnerControl.TextBoxSelectionStart = menuItem.InnerControl.TextBox.Text.Length;
                    }
                }
            }
        }

        /// <summary>
        /// Parks action 3 and restarts the 400 ms timer, so focus goes to the main window later.
        /// Clearing the text is not done under the lock, so it also restarts the search timer, and
        /// that tick hides the popup because the text is empty.
        /// </summary>
        public void SelectDocument(bool clearSearchText = false)
        {
            actionAfterFocusIndex = 3;

            if (menuItem.InnerControl.TextBox != null)
            {
                if (clearSearchText)
                { 
                    menuItem.InnerControl.TextBox.Text = String.Empty;
                }
            }

            if (docFocusTimer != null)
            {
                if (docFocusTimer.Enabled) docFocusTimer.Stop();
                docFocusTimer.Start();
            }
        }
        
        /// <summary>
        /// Moves focus into the text box at once, unlike SelectFindTextBoxAsync.
        /// </summary>
        public void SelectFindTextBox()
        {
            if ((menuItem != null) && (menuItem.InnerControl != null))
            {
                menuItem.InnerControl.TextBox.Select();
                menuItem.InnerControl.TextBox.Focus();
            }
        }

        /// <summary>
        /// Restarts the 400 ms refocus timer. The popup is hidden first only while a key filter is
        /// active and the caller asks for it, as Escape inside the popup does.
        /// </summary>
        public void SelectFindTextBoxAsync(bool hideSearchWindow = false)
        {
            if (textFocusTimer != null)
            {
                if (textFocusTimer.Enabled) textFocusTimer.Stop();

                if (depthFilterLevel >= 0 & hideSearchWindow)
                { 
                    if ((searchResultsForm != null) && searchResultsForm.Visible)
                    { 
                        searchResultsForm.Visible = false;
                    }
                }

                textFocusTimer.Start();
            }
        }

        #region Search Result Form

        /// <summary>
        /// Once open, the popup may not close by itself; code that means to close it sets
        /// CloseAllowed first.
        /// </summary>
        private void SearchResultsForm_OnPopupOpened(object sender, EventArgs e)
        {
            searchResultsOpened = true;
            searchResultsForm.CloseAllowed = false;
        }

        /// <summary>
        /// After the popup closes, both flags are reset and focus returns to the text box after the
        /// 400 ms delay.
        /// </summary>
        private void SearchResultsForm_OnPopupClosed(object sender, EventArgs e)
        {
            searchResultsOpened = false;
            searchResultsForm.CloseAllowed = true;
            SelectFindTextBoxAsync();
        }

        /// <summary>
        /// A click on a row with a valid index runs nothing directly: it marks a command as
        /// executed, lets the popup close and parks action 2, which runs once focus has moved to
        /// the main window.
        /// </summary>
        private void SearchResultsForm_OnItemClick(object sender, bool keyboardPressed)
        {
            if (searchResultsForm.SelectedItemIndex > -1)
            { 
                BriraLin.Dialogs.ListForm.InternalListBoxItem li = searchResultsForm.ItemList[searchResultsForm.SelectedItemIndex] as BriraLin.Dialogs.ListForm.InternalListBoxItem;
                if (li != null)
                { 
                    commandExecuted = true;
                    searchResultsForm.CloseAllowed = true;
                    
                    actionAfterFocusIndex = 2;
                    if (docFocusTimer != null)
                    { 
                        if (docFocusTimer.Enabled) docFocusTimer.Stop();
                        docFocusTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the highlighted row into the text box, dropping everything from the first '[' and
        /// trimming, e.g. "Save [Ctrl+S]" becomes "Save". The lock keeps this from restarting the
        /// search or resetting the key filter.
        /// </summary>
        private void SearchResultsForm_OnItemSelected(object sender, int selectedIndex)
        {
            if (searchResultsForm.Visible)
            {
                if (selectedIndex > -1)
                {
                    textChangedLock = true;
                    string txt = ((BriraLin.Dialogs.ListForm.InternalListBoxItem)searchResultsForm.ItemList[selectedIndex]).Text;
                    if (txt.Contains("["))
                    {
                        txt = txt.Split(new char[] { '[' })[0].Trim();
                    }

                    menuItem.InnerControl.TextBox.Text = txt;
                    textChangedLock = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Fills or narrows commands and reports through filtered whether narrowing happened. With
        /// no key filter it rebuilds commands from all search-visible menu items whose label
        /// contains the trimmed text. With a filter it keeps only commands whose key path has
        /// filterKey at depthFilterLevel; if none do, commands stays as it was and filtered stays
        /// false. Returns true only when narrowing kept at least one command whose key path ends at
        /// this level.
        /// </summary>
        private bool SearchCommand(string text, ref bool filtered)
        {
            filtered = false;
            if (depthFilterLevel >= 0)
            {
                if (commands.Count > 0 && filterKey != Keys.None)
                {
                    // Set when a kept command's key path ends at this level, e.g. "F2 -> F5" at
                    // level 1.
                    bool finalFilter = false;

                    SortedList newlist = new SortedList();

                    foreach (string Key in commands.Keys)
                    {
                        MenuItemInfo info = commands[Key] as MenuItemInfo;
                        if (info != null)
                        {
                            if (!String.IsNullOrEmpty(info.KeyPath))
                            {
                                // A key path such as "F2 -> F5" splits on spaces, "->" and ">",
                                // with empty entries between separators removed. Index
                                // depthFilterLevel is compared as is, so the levels here must line
                                // up with how FilterResults splits the same string.
                                string[] keyPaths = info.KeyPath.Split(new string[] { " ", "->", ">" }, StringSplitOptions.RemoveEmptyEntries);
                                if ((keyPaths.Length > 0) && (depthFilterLevel < keyPaths.Length))
                                {
                                    if (filterKey.ToString() == keyPaths[depthFilterLevel].Trim())
                                    {
                                        newlist[Key] = info;

                                        if (depthFilterLevel == (keyPaths.Length - 1)) finalFilter = true;
                                    }
                                }
                            }
                        }
                    }

                    // The list is replaced only by a non-empty result, so a key that no command
                    // has at this level cannot empty the results.
                    if (newlist.Count > 0)
                    {
                        commands.Clear();
                        foreach (string key in newlist.Keys)
                        { 
                            commands[key] = newlist[key];
                        }
                        newlist.Clear();
                        
                        commandSearched = true;
                        // A freshly narrowed set has not run anything yet, so automatic selection
                        // is allowed again.
                        commandExecuted = false;
                        filtered = true;

                        if (finalFilter) return true;
                    }
                }
            }
            else
            { 
                // Empty or whitespace text trims to an empty string, which IndexOf finds at 0, so
                // every search-visible command matches.
                commands.Clear();
                foreach (object o in Manager.AllCommands.Values)
                {
                    if (o is MenuItemInfo && ((MenuItemInfo)o).VisibleInSearch)
                    {
                        // Labels are compared with "..." removed, so the text "save" matches "Save
                        // As..." regardless of case.
                        string itemLabel = ((MenuItemInfo)o).Label.Replace("...", String.Empty);
                        string commandId = ((MenuItemInfo)o).CommandId;

                        if (itemLabel.IndexOf(text.Trim(), 0, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            // Keys are command ids; when two items share an id, the first one met
                            // in AllCommands is kept.
                            if (!commands.ContainsKey(commandId))
                            {
                                commands.Add(commandId, o);
                            }
                        }
                    }
                }
                commandSearched = true;
            }

            return false;
        }

        /// <summary>
        /// Runs the debounced search. Empty or whitespace text only hides the popup. Otherwise it
        /// rebuilds the popup rows from SearchCommand's result between BeginLayout and EndLayout,
        /// picks a selection, and then either schedules the completed-key-path action or shows and
        /// positions the popup and returns focus to the text box.
        /// </summary>
        private void SearchDelay_Tick(object sender, EventArgs e)
        {
            searchDelay.Stop();

            if (String.IsNullOrEmpty(menuItem.InnerControl.TextBox.Text.Trim()))
            {
                if (searchResultsForm.Visible) searchResultsForm.Visible = false;
            }
            else
            {
                if ((menuItem != null) && (searchResultsForm != null))
                {
                    if (menuItem.InnerControl != null)
                    {
                        bool finalFilter = false;
                        bool filtered = false;
                        string exactMatchCommand = null;

                        try
                        {
                            searchResultsForm.BeginLayout();

                            searchResultsForm.RemoveAll(true);

                            finalFilter = SearchCommand(menuItem.InnerControl.TextBox.Text, ref filtered);

                            // With no matches the popup still gets one row; its null Tag means
                            // clicking it runs nothing.
                            if (commands.Count == 0)
                            {
                                BriraLin.Dialogs.ListForm.InternalListBoxItem ilbi = new BriraLin.Dialogs.ListForm.InternalListBoxItem();
                                ilbi.Text = "<No matches found>";
                                ilbi.Tag = null;
                                ilbi.Init(searchResultsForm, null);
                                ilbi.ApplyTheme(Theme);
                                searchResultsForm.AddItem(ilbi);
                            }
                            else
                            {
                                foreach (string Key in commands.Keys)
                                {
                                    MenuItemInfo info = commands[Key] as MenuItemInfo;
                                    if (info != null)
                                    {
                                        BriraLin.Dialogs.ListForm.InternalListBoxItem ilbi = new BriraLin.Dialogs.ListForm.InternalListBoxItem();
                                        ilbi.Text = info.Label.Replace("...", String.Empty);

                                        if (!String.IsNullOrEmpty(info.KeyPath))
                                        {
                                            foreach (UIItemInfo key in info.KeyPathInfos)
                                            {
                                                if (key.FunctionKeyInfo != null)
                                                {
                                                    // One image is added per key-path level that has a
                                                    // function key; the resource image is cloned so
                                                    // recoloring leaves the shared bitmap untouched.
                                                    Image keyImage = searchResultsForm.GetImageByFKey(key.FunctionKeyInfo.FKey);
                                                    if (keyImage != null)
                                                    {
                                                        ilbi.Images.Add(DrawKeyPicture((Bitmap)keyImage.Clone(), searchResultsForm.BackColor));
                                                    }
                                                }
                                            }
                                        }

                                        ilbi.Tag = info;
                                        ilbi.Init(searchResultsForm, null);
                                        ilbi.ApplyTheme(Theme);
                                        searchResultsForm.AddItem(ilbi);

                                        // The exact match compares the command id, not the label,
                                        // with the box text.
                                        if (Key.Equals(menuItem.InnerControl.TextBox.Text, StringComparison.OrdinalIgnoreCase))
                                        {
                                            exactMatchCommand = Key;
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Sits in finally so the layout is ended even if building the rows
                            // throws.
                            searchResultsForm.EndLayout(menuItem.InnerControl, 50);
                        }

                        // After a result has been run, the rebuilt list keeps its current
                        // selection.
                        if (!commandExecuted)
                        {
                            if (!String.IsNullOrEmpty(exactMatchCommand))
                            {
                                searchResultsForm.SelectedItem(exactMatchCommand);
                            }
                            else
                            {
                                // After narrowing, the first row is preselected; with no narrowing
                                // and no exact match, the selection is cleared.
                                if (filtered && commands.Count > 0)
                                {
                                    // The lock keeps any text change caused by this selection from
                                    // resetting the filter or restarting the search.
                                    textChangedLock = true;
                                    searchResultsForm.SelectedItemIndex = 0;
                                    textChangedLock = false;

                                    // Highlight the keys already pressed on the first item
                                    if (depthFilterLevel >= 0)
                                    {
                                        // Image i is taken to belong to key-path level i, so
                                        // levels depthFilterLevel down to 0 are redrawn in yellow;
                                        // after F2 and then F5, both images of "F2 -> F5" turn
                                        // yellow. Each old image is disposed before it is
                                        // replaced.
                                        BriraLin.Dialogs.ListForm.InternalListBoxItem li = searchResultsForm.ItemList[0] as BriraLin.Dialogs.ListForm.InternalListBoxItem;
                                        if (li != null)
                                        {
                                            if (li.Tag is MenuItemInfo)
                                            { 
                                                MenuItemInfo mii = (MenuItemInfo)li.Tag;
                                                List<UIItemInfo> keyPaths = mii.KeyPathInfos;
                                                if (depthFilterLevel < keyPaths.Count)
                                                {
                                                    for (int i = depthFilterLevel; i >= 0; i--)
                                                    { 
                                                        FKeyInfo info = keyPaths[i].FunctionKeyInfo;
                                                        if (info != null)
                                                        { 
                                                            Image keyImage = searchResultsForm.GetImageByFKey(info.FKey);
                                                            if (keyImage != null)
                                                            {
                                                                li.Images[i].Dispose();
                                                                li.Images.RemoveAt(i);
                                                                li.Images.Insert(i, DrawKeyPicture((Bitmap)keyImage.Clone(), Color.Yellow));
                                                                searchResultsForm.Invalidate(true);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    searchResultsForm.SelectedItemIndex = -1;
                                }
                            }

                            if (finalFilter)
                            {
                                if (filtered && commands.Count > 0)
                                {
                                    // Show depth menu
                                    actionAfterFocusIndex = 5;
                                }
                                else
                                {
                                    if (searchResultsForm.Visible && searchResultsOpened) 
                                    {
                                        searchResultsForm.Visible = false;
                                    }

                                    // Start search again
                                    actionAfterFocusIndex = 1;
                                }

                                // Restarting instead of only starting resets the 400 ms delay for
                                // whichever action is now parked.
                                if (docFocusTimer != null)
                                {
                                    if (docFocusTimer.Enabled) docFocusTimer.Stop();
                                    docFocusTimer.Start();
                                }

                            }
                            else
                            {
                                // Places the popup right-aligned under the find box, 4 pixels
                                // below its bottom edge. For a box at screen (800, 20) sized
                                // 200×24 and a popup 300 wide, r spans x 800–1000 and y 20–44, so
                                // pt is (700, 48).
                                Rectangle r = new Rectangle(menuItem.Owner.PointToScreen(menuItem.Bounds.Location), menuItem.Size);
                                Point pt = new Point(r.Right - searchResultsForm.Width, r.Y + r.Height - 1 + 5);

                                if (!searchResultsForm.Visible)
                                {
                                    // ShowingResults is set before ShowPopup so that one focus
                                    // loss or close check during opening does not hide the popup.
                                    searchResultsForm.ShowingResults = true;
                                    searchResultsForm.ShowPopup(Container, pt);
                                }
                                else
                                {
                                    searchResultsForm.Location = pt;
                                }

                                // Showing or moving the popup can take focus, so the text box
                                // takes it back after 400 ms.
                                SelectFindTextBoxAsync();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets every pixel that is not exactly opaque black to foreColor and draws a one-pixel
        /// black border, changing the passed bitmap in place and returning it; callers pass clones.
        /// GetPixel and SetPixel run once per pixel, so the cost grows with the image area.
        /// </summary>
        private Bitmap DrawKeyPicture(Bitmap image, Color foreColor)
        {
            using (Graphics g = Graphics.FromImage(image))
            { 
                Color pc;

                for (int x = 0; x < image.Width; x++)
                {
                    for (int y = 0; y < image.Height; y++)
                    {
                        pc = image.GetPixel(x, y);    
                        if (pc.ToArgb() != Color.Black.ToArgb()) 
                        {
                            image.SetPixel(x, y, foreColor);
                        }
                    }
                }

                using (Pen p = new Pen(Color.Black))
                { 
                    g.DrawRectangle(p, 0, 0, image.Width - 1, image.Height - 1);
                }
            }

            return image;
        }

        /// <summary>
        /// Draws text centered on a new bitmap with a one-pixel black border, using the theme font;
        /// the caller owns the returned bitmap.
        /// </summary>
        private Bitmap CreateKeyPicture(int width, int height, string text)
        {
            Bitmap image = new Bitmap(width, height);
            Font f = new Font("Arial", 9, GraphicsUnit.Pixel);

            using (Graphics g = Graphics.FromImage(image))
            {
                using (Pen p = new Pen(Color.Black))
                {
                    g.DrawRectangle(p, 0, 0, image.Width - 1, image.Height - 1);
                }
                StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

                g.SmoothingMode = SmoothingMode.HighQuality;

                g.DrawString(text, Theme.Font, Brushes.Black, new RectangleF(0, 0, width, height), sf);
            }

            return image;
        }

        /// <summary>
        /// Every text change, locked or not, clears commandExecuted and commandSearched. Only
        /// unlocked changes drop the key filter and restart the 500 ms timer: typing "op" quickly
        /// restarts it twice and searches once, 500 ms after the "p".
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            commandExecuted = false;
            commandSearched = false;

            if (!textChangedLock)
            {
                depthFilterLevel = -1;
                filterKey = Keys.None;

                if (searchDelay != null)
                {
                    if (searchDelay.Enabled) 
                    {
                        searchDelay.Stop();
                    }
                    searchDelay.Start();
                }
            }
        }

        /// <summary>
        /// Consumes a function key only while the popup is visible and some current command has
        /// that key at the next key-path level. It then advances depthFilterLevel, stores the key
        /// and restarts the 500 ms timer, whose tick narrows commands through SearchCommand. E.g.
        /// at level -1 with the path "F2 -&gt; F5", F2 moves to level 0, then F5 moves to level 1
        /// and completes that path. Returns false and leaves the filter unchanged when nothing
        /// matches.
        /// </summary>
        public bool FilterResults(Keys keyData)
        {
            if ((searchResultsForm != null) && searchResultsForm.Visible)
            {
                bool exist = false;
                int nextDepthLevel = depthFilterLevel + 1;

                if (commands.Count > 0)
                {
                    foreach (string Key in commands.Keys)
                    {
                        MenuItemInfo info = commands[Key] as MenuItemInfo;
                        if (info != null)
                        {
                            if (!String.IsNullOrEmpty(info.KeyPath))
                            {
                                string[] keyPaths = info.KeyPath.Split(new string[] { " ", "->", ">" }, StringSplitOptions.RemoveEmptyEntries);
                                if ((keyPaths.Length > 0) && (nextDepthLevel < keyPaths.Length))
                                {
                                    if (keyData.ToString() == keyPaths[nextDepthLevel].Trim())
                                    {
                                        exist = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if (exist)
                {
                    depthFilterLevel = nextDepthLevel;

                    if (searchDelay != null)
                    {
                        if (searchDelay.Enabled)
                        {
                            searchDelay.Stop();
                        }
                        // The key is stored only when the timer exists, because that timer's tick
                        // is what applies it.
                        filterKey = keyData;
                        searchDelay.Start();
                    }

                    return true;
                }
            }

            return false;
        }
        #region HostUICommand Members

        public override void BeforeExecute(ref bool cancel)
        {
        }

        /// <summary>
        /// Makes the find box visible and focuses it, focusing the owning menu strip first when it
        /// is a MyMenuStrip. The manager is told the item is active only if focus actually landed
        /// on the box.
        /// </summary>
        public override void Execute(string args)
        {
            MenuItemInfo mi = ItemInfo as MenuItemInfo;
            if (mi != null)
            {
                menuItem.Visible = true;

                if (menuItem.Visible)
                {
                    MyMenuStrip ms = menuItem.Owner as MyMenuStrip;
                    if (ms != null) ms.Focus();
                    menuItem.Focus();
                }

                if (menuItem.Focused)
                {
                    if (Manager != null) Manager.OnInfoActivate(ItemInfo, true);
                }
            }
        }

        /// <summary>
        /// Only "Search" is handled. It drops any key filter, searches the current text unless
        /// commands already matches it, and parks action 4, which after 400 ms runs the command
        /// whose label equals the text.
        /// </summary>
        public override void Invoke(string actionName)
        {
            if (actionName == "Search")
            {
                depthFilterLevel = -1;
                filterKey = Keys.None;

                bool filtered = false;

                if (!commandSearched)
                {
                    SearchCommand(menuItem.InnerControl.TextBox.Text, ref filtered);
                }

                actionAfterFocusIndex = 4;
                
                if (docFocusTimer != null)
                {
                    if (docFocusTimer.Enabled) docFocusTimer.Stop();
                    docFocusTimer.Start();
                }
            }
        }

        /// <summary>
        /// Returning true marks a key as handled here and skips base handling; keys not taken below
        /// fall through to the base at the end.
        /// </summary>
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            if (ItemInfo != null)
            {
                // Held F1 repeats are swallowed; a first F1 press falls through to the
                // function-key handling further down.
                if (keyData == Keys.F1)
                {
                    if (stillPressed) return true;
                }

                // Left with the caret at position 0 of the focused box is consumed, so the key
                // does not reach base handling.
                if (keyData == Keys.Left)
                {
                    if (!Manager.IsPopupInfoActive())
                    {
                        if (menuItem != null && menuItem.InnerControl != null
                            && menuItem.InnerControl.Focused && menuItem.InnerControl.TextBoxSelectionStart == 0)
                        {
                            return true;
                        }
                    }
                }
                else if (keyData == Keys.Return)
                {
                    // Enter on the focused box hides an opened popup and parks action 1: after 400
                    // ms focus goes to the main window and Search is invoked.
                    if (!Manager.IsPopupInfoActive())
                    {
                        if (menuItem != null && menuItem.Focused)
                        {
                            if (searchResultsForm.Visible && searchResultsOpened) 
                            {
                                searchResultsForm.Visible = false;
                            }

                            actionAfterFocusIndex = 1;

                            if (docFocusTimer != null)
                            {
                                if (docFocusTimer.Enabled) docFocusTimer.Stop();
                                docFocusTimer.Start();
                            }

                            return true;
                        }
                    }
                }
                else if (keyData == Keys.Down)
                {
                    // Only a fresh Down press acts. With results open it moves focus into the
                    // popup and selects the first row if none is selected. Otherwise it drops any
                    // key filter and restarts the search timer to show results for the current
                    // text.
                    if (!stillPressed)
                    {
                        if (!Manager.IsPopupInfoActive() && menuItem != null && menuItem.InnerControl != null && menuItem.InnerControl.Focused)
                        {
                            if (searchResultsForm.Visible && searchResultsOpened)
                            {
                                searchResultsForm.ShowingResults = true;
                                Win32.SetFocus(searchResultsForm.Handle);
                                if (searchResultsForm.SelectedItemIndex == -1) searchResultsForm.SelectedItemIndex = 0;
                                return true;
                            }

                            depthFilterLevel = -1;
                            filterKey = Keys.None;
                            commandExecuted = false;

                            if (searchDelay != null)
                            {
                                if (searchDelay.Enabled)
                                {
                                    searchDelay.Stop();
                                }
                                searchDelay.Start();
                            }
                        }
                    }
                }
                else if (keyData == Keys.Escape)
                {
                    // Escape closes a visible popup. In key-filter mode it also returns focus to
                    // the box and is consumed; otherwise base handling runs.
                    if ((searchResultsForm != null) && searchResultsForm.Visible)
                    {
                        searchResultsForm.CloseAllowed = true;
                        searchResultsForm.PostClose();
                    }

                    if (depthFilterLevel >= 0)
                    {
                        SelectFindTextBoxAsync();

                        return true;
                    }

                    return base.PreviewKeyDown(keyData, stillPressed);
                }
                else
                {
                    // Function keys typed in the focused box first try to narrow the results. If
                    // that fails and no popup is showing, the key opens the top-level popup item
                    // with the same function key: focus moves to the main window and the manager
                    // runs the key asynchronously.
                    if (menuItem != null && menuItem.InnerControl != null && menuItem.InnerControl.Focused)
                    {
                        if (Manager != null)
                        {
                            MyMenuStrip mms = menuItem.Owner as MyMenuStrip;
                            if (mms != null)
                            {
                                switch (keyData)
                                {
                                    case Keys.F1:
                                    case Keys.F2:
                                    case Keys.F3:
                                    case Keys.F4:
                                    case Keys.F5:
                                    case Keys.F6:
                                    case Keys.F7:
                                    case Keys.F8:
                                    case Keys.F9:
                                    case Keys.F10:
                                    case Keys.F11:
                                    case Keys.F12:
                                        {
                                            if (FilterResults(keyData))
                                            {
                                                return true;
                                            }
                                            else if (searchResultsForm == null || (searchResultsForm != null && !searchResultsForm.Visible))
                                            {
                                                // Only strip items tagged with TagInfo whose info is
                                                // a Popup are considered, and the first one with a
                                                // matching function key wins.
                                                for (int i = 0; i < mms.Items.Count; i++)
                                                {
                                                    ToolStripItem item = mms.Items[i];
                                                    if (item.Tag is TagInfo)
                                                    {
                                                        UIItemInfo uii = ((TagInfo)item.Tag).ItemInfo;
                                                        if (uii.InfoType == UIItemInfoTypes.Popup &&
                                                            uii.FunctionKeyInfo != null && uii.FunctionKeyInfo.FKey == keyData)
                                                        {
                                                            SetFocus(Container.GetMainWindowHandle());
                                                            Manager.ExecuteKeyDownAsync(uii.FunctionKeyInfo.FKey, Keys.None);
                                                            return true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            return base.PreviewKeyDown(keyData, stillPressed);
        }

        public override bool PreviewKeyUp(Keys keyData)
        {
            return base.PreviewKeyUp(keyData);
        }

        /// <summary>
        /// Closing the menu only reports deactivation to the manager.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (Manager != null) Manager.OnInfoDeactivate(ItemInfo);
        }

        /// <summary>
        /// Activation is reported only when the item really holds focus.
        /// </summary>
        private void menuItem_GotFocus(object sender, EventArgs e)
        {
            if (menuItem.Focused)
            {
                if (Manager != null) Manager.OnInfoActivate(ItemInfo, true);
            }
        }

        /// <summary>
        /// Reports deactivation, then decides about the popup. A set ShowingResults is consumed and
        /// the popup stays. Otherwise an opened popup is hidden, unless the last user activity was
        /// the mouse and the pointer lies inside the popup's bounds, edges included.
        /// </summary>
        private void menuItem_LostFocus(object sender, EventArgs e)
        {
            if (Manager != null) Manager.OnInfoDeactivate(ItemInfo);

            if (searchResultsForm.ShowingResults)
            {
                searchResultsForm.ShowingResults = false;
            }
            else
            {
                if ((searchResultsForm != null) && searchResultsForm.Visible && searchResultsOpened)
                {
                    bool close = true;
                    if (Manager.LastUserActivityType == UserActivityType.Mouse)
                    {
                        Point mousePt = System.Windows.Forms.Control.MousePosition;

                        Point searchFormPos = new Point(searchResultsForm.Location.X, searchResultsForm.Location.Y);
                        Point searchFormMaxPos = new Point(searchResultsForm.Right, searchResultsForm.Bottom);

                        if ((mousePt.X >= searchFormPos.X && mousePt.X <= searchFormMaxPos.X) && mousePt.Y >= searchFormPos.Y && mousePt.Y <= searchFormMaxPos.Y)
                        {
                            close = false;
                        }

                    }

                    if (close)
                    {
                        searchResultsForm.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Selection requests from the host are ignored; focus is managed by Execute and the
        /// timers.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            //NOP
        }
        #endregion

        /// <summary>
        /// Popup list of search results tied to one find box, whose methods it calls for Escape and
        /// function keys. ShowingResults and CloseAllowed are the two flags the find box sets to
        /// keep it open or to let it close.
        /// </summary>
        internal class SearchResults : BriraLin.Dialogs.ListForm
        {
            private XmlUIManager manager;
            private TopMenuFindBoxImpl instanceImpl;

            private bool disposed = false;
            private bool showingResults = false;
            private bool closeAllowed = false;
            /// <summary>
            /// F1 to F12 key images in key order, so an index is the key code minus Keys.F1.
            /// </summary>
            List<Bitmap> fkeyImages = new List<Bitmap>();
            public SearchResults(XmlUIManager manager, TopMenuFindBoxImpl instance)
            {
                this.manager = manager;
                this.instanceImpl = instance;

                fkeyImages.Add(Resources.key_F1);
                fkeyImages.Add(Resources.key_F2);
                fkeyImages.Add(Resources.key_F3);
                fkeyImages.Add(Resources.key_F4);
                fkeyImages.Add(Resources.key_F5);
                fkeyImages.Add(Resources.key_F6);
                fkeyImages.Add(Resources.key_F7);
                fkeyImages.Add(Resources.key_F8);
                fkeyImages.Add(Resources.key_F9);
                fkeyImages.Add(Resources.key_F10);
                fkeyImages.Add(Resources.key_F11);
                fkeyImages.Add(Resources.key_F12);
            }


            /// <summary>
            /// Disposes the key images once and then the base form; the guard keeps a second call
            /// from disposing the images again.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (!disposed)
                {
                    disposed = true;
                    
                    foreach (Bitmap bmp in fkeyImages)
                    {
                        bmp.Dispose();
                    }
                    fkeyImages.Clear();
                }

                base.Dispose(disposing);
            }

            /// <summary>
            /// One-shot keep-open flag: CanClose consumes it, and the find box's LostFocus clears
            /// it.
            /// </summary>
            public bool ShowingResults
            {
                get 
                {
                    return showingResults;
                }

                set
                {
                    showingResults = value;
                }
            }

            /// <summary>
            /// Gate for closing and hiding; it is false while the popup is open until some path
            /// sets it.
            /// </summary>
            public bool CloseAllowed
            {
                get
                {
                    return closeAllowed;
                }

                set
                {
                    closeAllowed = value;
                }
            }

            /// <summary>
            /// Keys.F1 is 112, so F1 maps to index 0 and F12 (123) to 11; F5 (116) gives 4. Any
            /// other key falls outside the range and returns null. The returned bitmap is shared,
            /// so callers clone it before changing it.
            /// </summary>
            public Bitmap GetImageByFKey(Keys key)
            {
                int offset = ((int)key) - 112;
                if (offset >= 0 && offset < fkeyImages.Count)
                    return fkeyImages[offset];
                else
                    return null;
            }

            /// <summary>
            /// A set ShowingResults vetoes one close and is cleared; after that, CloseAllowed
            /// decides.
            /// </summary>
            public override bool CanClose()
            {
                if (ShowingResults)
                {
                    ShowingResults = false;
                    return false;
                }

                return CloseAllowed;
            }

            public override bool CanBeHidden()
            {
                return CloseAllowed;
            }

            /// <summary>
            /// Only fresh presses are examined. Escape, when no popup menu is active, allows
            /// closing and then returns to the text box in key-filter mode (hiding the popup) or
            /// clears the text and goes back to the document. Return is reported unhandled without
            /// reaching base handling. Function keys narrow the results while the popup has focus.
            /// Up and Down are left to an active popup menu.
            /// </summary>
            public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
            {
                if (!stillPressed)
                {
                    switch (keyData)
                    {
                        case Keys.Escape:
                            if (!manager.IsPopupInfoActive())
                            {
                                closeAllowed = true;

                                if (instanceImpl.DepthFilterLevel >= 0)
                                {
                                    instanceImpl.SelectFindTextBoxAsync(true);
                                    return true;
                                }

                                // Not consumed: after SelectDocument, the key still goes on to
                                // base handling.
                                instanceImpl.SelectDocument(true);
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        case Keys.Return:
                            return false;
                        case Keys.F1:
                        case Keys.F2:
                        case Keys.F3:
                        case Keys.F4:
                        case Keys.F5:
                        case Keys.F6:
                        case Keys.F7:
                        case Keys.F8:
                        case Keys.F9:
                        case Keys.F10:
                        case Keys.F11:
                        case Keys.F12:
                            if (Visible)
                            {
                                if (this.Focused)
                                {
                                    instanceImpl.FilterResults(keyData);
                                    return true;
                                }
                            }
                            return false;
                        case Keys.Up:
                        case Keys.Down:
                            if (manager.IsPopupInfoActive())
                            {
                                return false;
                            }
                            break;
                    }

                }

                return base.ProcessKeyDown(keyData, stillPressed);
            }

            /// <summary>
            /// Escape, Up and Down are left unhandled while a popup menu is active; everything else
            /// goes to the base list.
            /// </summary>
            public override bool ProcessKeyUp(Keys keyData)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        if (manager.IsPopupInfoActive())
                        {
                            return false;
                        }
                        break;
                    case Keys.Up:
                    case Keys.Down:
                        if (manager.IsPopupInfoActive())
                        {
                            return false;
                        }
                        break;
                }


                return base.ProcessKeyUp(keyData);
            }

            /// <summary>
            /// While closing is not yet allowed, a mouse-driven focus loss with the pointer outside
            /// the popup's bounds closes the popup and skips base handling. A focus loss by
            /// keyboard, or by mouse inside the bounds, goes through base handling.
            /// </summary>
            protected override void OnBeforeFocusLeave()
            {
                if (!closeAllowed && manager.LastUserActivityType == UserActivityType.Mouse)
                {
                    Point mousePt = MousePosition;

                    Point searchFormPos = new Point(Location.X, Location.Y);
                    Point searchFormMaxPos = new Point(Right, Bottom);

                    if (!((mousePt.X >= searchFormPos.X && mousePt.X <= searchFormMaxPos.X) && mousePt.Y >= searchFormPos.Y && mousePt.Y <= searchFormMaxPos.Y))
                    {
                        closeAllowed = true;
                        PostClose(false);
                        return;
                    }
                }

                base.OnBeforeFocusLeave();
            }

            public override bool Modeless()
            {
                return true;
            }

            /// <summary>
            /// Base handling runs first. Only a left or right button-up it did not handle, made
            /// while the popup is visible and the pointer is outside its bounds, allows closing and
            /// posts a close.
            /// </summary>
            public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
            {
                bool result = base.ProcessMouseMessage(message, wParam, lParam);

                if (!result)
                {
                    if (Visible)
                    {
                        if ((message == Win32.WM_LBUTTONUP) ||
                            (message == Win32.WM_RBUTTONUP))
                        {
                            Point mousePt = MousePosition;

                            Point searchFormPos = new Point(Location.X, Location.Y);
                            Point searchFormMaxPos = new Point(Right, Bottom);

                            if (!((mousePt.X >= searchFormPos.X && mousePt.X <= searchFormMaxPos.X) && mousePt.Y >= searchFormPos.Y && mousePt.Y <= searchFormMaxPos.Y))
                            {
                                closeAllowed = true;
                                PostClose(false);
                            }
                        }
                    }
                }

                return result;
            }
        }
    }
}
