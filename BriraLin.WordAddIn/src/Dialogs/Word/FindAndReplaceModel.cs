/*
 * Holds the state behind a find, replace and go-to dialog for Word, and runs those operations
 * through the Word interop API. InitializeInternalData reads the active document and the options
 * held by Word's own Find object. InitializeCurrentSelection then builds the parallel
 * findInOptions and findInMode lists that FindNext dispatches on. Property setters set dirty, and
 * each search or replace resets its run state when it sees dirty, so repeated calls form one run
 * until an option changes or the run ends. lockUpdateSelection lets the model move the selection
 * without its own refresh reacting, and OnSearchCompleted and OnReplaceCompleted report each run's
 * end.
 */
using BriraLin.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;

namespace BriraLin.Dialogs.Word
{
    using BriraLin.WordAddIn;
    using System.Runtime.InteropServices;
    using Word = Microsoft.Office.Interop.Word;

    internal partial class FindAndReplaceModel
    {
        /// <summary>
        /// Raised once at the end of InitializeInternalData. By then the lists, the presence flags,
        /// Word's find options and the find-in options have all been rebuilt, so a handler can read
        /// every property in its new state.
        /// </summary>
        public event EventHandler OnInitialize;

        /// <summary>
        /// Raised when a search run ends with no further match. The first argument is the mode key
        /// from findInMode, or "Selection" from SearchInSelection. The second is 0, except in the
        /// main document search, where it is 1 when lastFindValue is set.
        /// </summary>
        public event SearchReplacementCompleted_EventHandler OnSearchCompleted;
        /// <summary>
        /// Raised when a replace or step run ends. Replace and FindReplaceNext pass "Selection"
        /// when the run was limited to selected text, and "MainDoc" otherwise, always with 0.
        /// ReplaceAll passes "SelectionReplaceAll" or "ReplaceAll" with the number of replacements
        /// it made.
        /// </summary>
        public event SearchReplacementCompleted_EventHandler OnReplaceCompleted;

        /// <summary>
        /// Starts true, so the first search or replace of any mode performs its setup. Each search
        /// and replace method clears it when it resets its run, and the setters below set it again
        /// whenever an option really changes.
        /// </summary>
        private bool dirty = true;

        #region Module objects
        /// <summary>
        /// Taken from AddinModule.CurrentInstance in the constructor. It supplies the Word
        /// application, the registry class names that ScanObjects reads, and the UndoRecord that
        /// StartUndo opens.
        /// </summary>
        private AddinModule module = null;
        /// <summary>
        /// Read once in the constructor and kept for the model's lifetime. Documents, selections,
        /// ranges and finds are fetched from it on each call instead of being kept.
        /// </summary>
        private Word._Application wordApp;
        #endregion

        #region Internal search data
        /// <summary>
        /// Counts selection refreshes that InitializeCurrentSelection should skip because the model
        /// itself moved the selection. Searches set it to 1 or 2, replaces add 2, and the end of
        /// most operations puts it back to 0. While it is above 0, a refresh reports that no text
        /// is selected.
        /// </summary>
        private int lockUpdateSelection = 0;
        /// <summary>
        /// Index into both findInOptions and findInMode. It is reset to 0 whenever those lists are
        /// rebuilt, which makes the first entry the default mode after each rebuild.
        /// </summary>
        private int currentFindInIndex = 0;
        /// <summary>
        /// A find-in index waiting to be applied at the next rebuild of the options, or -1 when
        /// nothing is pending.
        /// </summary>
        private int nextFindInIndex = -1;
        /// <summary>
        /// Whether the last selection refresh found real selected text. Replace, the find step and
        /// replace all read it at the start of a run to save the selection as the bounds of that
        /// run.
        /// </summary>
        private bool textSelected = false;
        /// <summary>
        /// These presence flags are set by the scans in InitializeInternalData, and they decide
        /// which find-in options InitializeCurrentSelection offers.
        /// </summary>
        private bool headerFooterExists = false;
        private bool footnotesExists = false;
        private bool endnotesExists = false;
        #endregion

        #region Search options data
        /// <summary>
        /// Labels shown for the find-in choices, each at the same index as its key in findInMode.
        /// </summary>
        private List<string> findInOptions = new List<string>();

        /// <summary>
        /// Find history, newest first and at most 10 entries, filled by the CurrentFindSelection
        /// setter. replaceList keeps the replacement history the same way through
        /// CurrentReplaceSelection.
        /// </summary>
        private List<string> findList = new List<string>();
        private List<string> replaceList = new List<string>();
        /// <summary>
        /// Go-to item names offered to the dialog, added by InitializeInternalData in display
        /// order.
        /// </summary>
        private List<string> gotoList = new List<string>();

        /// <summary>
        /// The text every search and replace uses. It stays null until the dialog sets it.
        /// SearchInMainDocument, Replace, FindReplaceNext and ReplaceAll do nothing while it is
        /// null or empty.
        /// </summary>
        private string currentFindSelection = null;
        /// <summary>
        /// Replacement text. Replace, FindReplaceNext and ReplaceAll do nothing while it is null or
        /// empty, so text cannot be replaced with nothing through them.
        /// </summary>
        private string currentReplaceSelection = null;

        /// <summary>
        /// Text of the last successful search or replace. The main document search clears it when a
        /// run restarts and reads it at the end of the run to report whether anything was found.
        /// </summary>
        private string lastFindValue = null;
        private string lastReplaceValue = null;

        /// <summary>
        /// 0 searches forward and wraps around the document, 1 searches forward and stops at the
        /// end, and 2 searches backward and stops. FindAndReplace turns the index into Word's
        /// Forward and Wrap arguments, and the collapse steps in each search read it to choose a
        /// side.
        /// </summary>
        private int currentSearchDirectionIndex = 0;
        /// <summary>
        /// These booleans are passed unchanged to Find.Execute2007 by FindAndReplace.
        /// InitializeInternalData loads them from the selection's Find object, so the dialog starts
        /// with Word's own settings.
        /// </summary>
        private bool currentMatchCase = false;
        private bool currentMatchWholeWords = false;
        private bool currentUseWildcards = false;
        private bool currentSoundsLike = false;
        private bool currentFindAllWord = false;
        private bool currentMatchPrefix = false;
        private bool currentMatchSuffix = false;
        private bool currentIgnorePunctuations = false;
        private bool currentIgnoreWhiteSpaces = false;

        /// <summary>
        /// Must equal one of the names added to gotoList, because GotoAction switches on the exact
        /// string. Any other name makes GotoAction do nothing beyond releasing the selection.
        /// </summary>
        private string currentGotoActionName = "Page";
        /// <summary>
        /// Text typed for the go-to target. GotoAction reads it as a relative move, an absolute
        /// number or a name, depending on the item and on its first character.
        /// </summary>
        private string currentGotoActionText = string.Empty;
        /// <summary>
        /// The comment and label values are only stored and returned. Their setters do not mark the
        /// model dirty.
        /// </summary>
        private string currentGotoActionComment = string.Empty;
        private string currentGotoActionLabel = string.Empty;

        /// <summary>
        /// Go-to choices for comments: "Any reviewer" first, then each comment author once, in the
        /// order their comments appear.
        /// </summary>
        private List<string> commentList = new List<string>();
        /// <summary>
        /// Go-to choices for fields: "Any field" first, then the fixed codes from ScanFields.
        /// </summary>
        private List<string> fieldList = new List<string>();
        /// <summary>
        /// Maps each insertable object's display title to the registry key name it was read from.
        /// GotoAction passes the key name to Word when a title is chosen.
        /// </summary>
        private Dictionary<string, string> objectList = new Dictionary<string, string>();
        /// <summary>
        /// Cleared at the start of every InitializeInternalData and exposed through Bookmarks.
        /// </summary>
        private List<string> bookmarkList = new List<string>();

        /// <summary>
        /// A list and position set by the dialog. Only the index setter checks for a change and
        /// marks the model dirty.
        /// </summary>
        private List<string> currentGotoActionsList = null;
        private int currentGotoActionsIndex = -1;

        /// <summary>
        /// The selection state seen at the previous rebuild of the find-in options.
        /// InitializeCurrentSelection compares against it so the options are rebuilt only when the
        /// state flips, or when forced.
        /// </summary>
        private bool lastTextSelectedState = false;
        /// <summary>
        /// Mode keys that FindNext dispatches on, each at the same index as its label in
        /// findInOptions.
        /// </summary>
        private List<string> findInMode = new List<string>();

        /// <summary>
        /// Matches collected by the comment, header and footer, footnote and endnote searches. They
        /// are gathered once per run, while dirty is set, and later calls step through them by
        /// index without searching again.
        /// </summary>
        private List<FoundRangeInfo> foundRanges = new List<FoundRangeInfo>();

        /// <summary>
        /// Their meaning depends on the operation. The main document search keeps the first match
        /// of its run here. The comment and header and footer searches keep the index of their
        /// first selected match. The replace methods keep the bounds of the selection they are
        /// limited to. -1 means unset.
        /// </summary>
        private int startSearchPosition = -1;
        private int endSearchPosition = -1;

        /// <summary>
        /// In the main document search and the find step, the bounds of the selection before the
        /// search. In the list searches, currentSearchPositionStart is the index of the selected
        /// entry in foundRanges, and -1 means no entry has been selected in this run yet.
        /// </summary>
        private int currentSearchPositionStart = -1;
        private int currentSearchPositionEnd = -1;

        /// <summary>
        /// The first match of a run in FindReplaceNext and in wrapping ReplaceAll. Meeting it again
        /// means the search has come full circle.
        /// </summary>
        private int lastFoundRangeStart = -1;
        private int lastFoundRangeEnd = -1;

        /// <summary>
        /// Pane type of the header or footer match selected last.
        /// </summary>
        private HeaderFooterWindowType currentSearchPositionWindowType = HeaderFooterWindowType.None;

        /// <summary>
        /// The selection's Find object from the last main document search or replace. Each of those
        /// calls releases it and takes a new one, and Unload releases the last one.
        /// </summary>
        private Word.Find currentFind = null;
        /// <summary>
        /// In the main document search, whether the previous call left a match selected, which
        /// decides the collapse side on the next call. In the replace methods, whether a match is
        /// selected and waiting to be replaced.
        /// </summary>
        private bool textToReplaceFound = false;
        /// <summary>
        /// Text of the match waiting to be replaced. After the replacement, the selected text is
        /// compared with the replacement followed by this text.
        /// </summary>
        private string textToReplace = null;
        private bool loopFindFound = false;
        #endregion

        #region Replace properties
        /// <summary>
        /// Non-null only between StartUndo and EndUndo, while a custom undo record is open.
        /// </summary>
        private Word.UndoRecord undoRecord = null;
        /// <summary>
        /// Number of replacements in the last ReplaceAll whose original text stood as a whole word.
        /// </summary>
        private int lastReplaceAllWholeWordCount = 0;
        #endregion

        #region Constructor
        /// <summary>
        /// Needs AddinModule.CurrentInstance to be set before construction. The lists and flags
        /// stay empty until InitializeInternalData runs.
        /// </summary>
        public FindAndReplaceModel()
        {
            module = AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Reflects the last selection refresh, not a live query of Word.
        /// </summary>
        public bool IsTextSelected { get { return textSelected; } }

        public bool HeaderFooterExists { get { return headerFooterExists; } }
        public bool FootnotesExists { get { return footnotesExists; } }
        public bool EndnotesExists { get { return endnotesExists; } }

        /// <summary>
        /// ToArray returns a new array on each call, so callers cannot change the model's lists
        /// through these properties.
        /// </summary>
        public string[] FindInOptions { get { return findInOptions.ToArray(); } }

        public string[] FindItems { get { return findList.ToArray(); } }
        public string[] ReplaceItems { get { return replaceList.ToArray(); } }
        public string[] GotoActions { get { return gotoList.ToArray(); } }

        /// <summary>
        /// Comments, Fields and Bookmarks return the model's own lists, so a caller that changes
        /// them changes what InitializeCurrentSelection and GotoAction see. Objects builds a new
        /// list of the titles on each call.
        /// </summary>
        public List<string> Comments { get { return commentList; } }
        public List<string> Fields { get { return fieldList; } }
        public List<string> Objects { get { return objectList.Keys.ToList(); } }
        public List<string> Bookmarks { get { return bookmarkList; } }

        /// <summary>
        /// Setting the same value again does nothing, so the current run continues. For example,
        /// with the ten entries A to J, A newest, setting K drops J and the history becomes K, A, B
        /// and so on up to I. Setting B instead leaves the order as it was.
        /// </summary>
        public string CurrentFindSelection
        {
            get { return currentFindSelection; }
            set
            {
                if (currentFindSelection != value)
                {
                    currentFindSelection = value;
                    // Any change to the search settings sets dirty, so the next search restarts
                    // its run instead of continuing the old one.
                    dirty = true;

                    if (!findList.Contains(value))
                    {
                        // The history keeps at most 10 entries, newest first. An entry already in
                        // the list is not moved to the front.
                        if (findList.Count == 10)
                        {
                            findList.RemoveAt(9);
                        }
                        findList.Insert(0, value);
                    }
                }
            }
        }

        /// <summary>
        /// Works like CurrentFindSelection, with its own ten-entry history in replaceList.
        /// </summary>
        public string CurrentReplaceSelection
        {
            get { return currentReplaceSelection; }
            set
            {
                if (currentReplaceSelection != value)
                {
                    currentReplaceSelection = value;
                    dirty = true;

                    if (!replaceList.Contains(value))
                    {
                        // The history keeps at most 10 entries, newest first. An entry already in
                        // the list is not moved to the front.
                        if (replaceList.Count == 10)
                        {
                            replaceList.RemoveAt(9);
                        }
                        replaceList.Insert(0, value);
                    }
                }
            }
        }

        /// <summary>
        /// Must be a valid index into the current findInMode list. FindNext reads findInMode at
        /// this index inside its try, so an index out of range is logged and no search runs.
        /// </summary>
        public int CurrentFindInIndex
        {
            get { return currentFindInIndex; }
            set
            {
                if (currentFindInIndex != value)
                {
                    currentFindInIndex = value;
                    dirty = true;
                }
            }
        }

        /// <summary>
        /// A change marks the run dirty, because the collapse side, the wrap mode and the starting
        /// match of the list searches all depend on the direction.
        /// </summary>
        public int CurrentSearchDirectionIndex
        {
            get { return currentSearchDirectionIndex; }
            set
            {
                if (currentSearchDirectionIndex != value)
                {
                    currentSearchDirectionIndex = value;
                    dirty = true;
                }
            }
        }

        /// <summary>
        /// This and the option setters that follow share one pattern: only a real change stores the
        /// value and sets dirty, so reapplying the same options keeps the current run going.
        /// </summary>
        public bool CurrentMatchCase
        {
            get { return currentMatchCase; }
            set
            {
                if (currentMatchCase != value)
                {
                    currentMatchCase = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentMatchWholeWords
        {
            get { return currentMatchWholeWords; }
            set
            {
                if (currentMatchWholeWords != value)
                {
                    currentMatchWholeWords = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentUseWildcards
        {
            get { return currentUseWildcards; }
            set
            {
                if (currentUseWildcards != value)
                {
                    currentUseWildcards = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentSoundsLike
        {
            get { return currentSoundsLike; }
            set
            {
                if (currentSoundsLike != value)
                {
                    currentSoundsLike = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentFindAllWord
        {
            get { return currentFindAllWord; }
            set
            {
                if (currentFindAllWord != value)
                {
                    currentFindAllWord = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentMatchPrefix
        {
            get { return currentMatchPrefix; }
            set
            {
                if (currentMatchPrefix != value)
                {
                    currentMatchPrefix = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentMatchSuffix
        {
            get { return currentMatchSuffix; }
            set
            {
                if (currentMatchSuffix != value)
                {
                    currentMatchSuffix = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentIgnorePunctuations
        {
            get { return currentIgnorePunctuations; }
            set
            {
                if (currentIgnorePunctuations != value)
                {
                    currentIgnorePunctuations = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentIgnoreWhiteSpaces
        {
            get { return currentIgnoreWhiteSpaces; }
            set
            {
                if (currentIgnoreWhiteSpaces != value)
                {
                    currentIgnoreWhiteSpaces = value;
                    dirty = true;
                }
            }
        }

        /// <summary>
        /// Setting new go-to text or a new go-to item marks the model dirty, like the search
        /// options do.
        /// </summary>
        public string CurrentGotoActionText
        {
            get { return currentGotoActionText; }
            set
            {
                if (currentGotoActionText != value)
                {
                    currentGotoActionText = value;
                    dirty = true;
                }
            }
        }

        public string CurrentGotoActionName
        {
            get { return currentGotoActionName; }
            set
            {
                if (currentGotoActionName != value)
                {
                    currentGotoActionName = value;
                    dirty = true;
                }
            }
        }

        /// <summary>
        /// The comment and label setters assign directly, without the change check or dirty flag
        /// the other setters use.
        /// </summary>
        public string CurrentGotoActionComment
        {
            get { return currentGotoActionComment; }
            set { currentGotoActionComment = value; }
        }

        public string CurrentGotoActionLabel
        {
            get { return currentGotoActionLabel; }
            set { currentGotoActionLabel = value; }
        }

        public int CurrentGotoActionsIndex
        {
            get { return currentGotoActionsIndex; }
            set
            {
                if (currentGotoActionsIndex != value)
                {
                    currentGotoActionsIndex = value;
                    dirty = true;
                }
            }
        }

        public List<string> CurrentGotoActionsList
        {
            get { return currentGotoActionsList; }
            set { currentGotoActionsList = value; }
        }

        /// <summary>
        /// LastFindValue and LastReplaceValue can also be set from outside. SearchInMainDocument
        /// reads LastFindValue to choose the count it reports on completion.
        /// </summary>
        public string LastFindValue
        {
            get { return lastFindValue; }
            set { lastFindValue = value; }
        }

        public string LastReplaceValue
        {
            get { return lastReplaceValue; }
            set { lastReplaceValue = value; }
        }

        /// <summary>
        /// Set by ReplaceAll just before it raises OnReplaceCompleted, so handlers of that event
        /// already see the new value.
        /// </summary>
        public int LastReplaceAllWholeWordCount { get { return lastReplaceAllWholeWordCount; } }
        #endregion

        #region Initialize internal data
        /// <summary>
        /// This rebuilds the per-document lists and flags from the active document. gotoList is not
        /// cleared, so each call appends its entries again.
        /// </summary>
        public void InitializeInternalData()
        {
            // textSelected is cleared before the document is read. InitializeCurrentSelection sets
            // it again near the end of this method.
            textSelected = false;

            headerFooterExists = false;
            footnotesExists = false;
            endnotesExists = false;

            // Bookmarks, comments, fields and objects are all rebuilt from scratch on each call.
            bookmarkList.Clear();
            commentList.Clear();
            fieldList.Clear();
            objectList.Clear();

            // The presence flags are read by InitializeCurrentSelection, so these scans must run
            // before the find-in options are built below.
            ScanHeadersFooters();
            ScanFootnotes();
            ScanEndnotes();

            // The order of this list is the order the dialog shows. GotoAction matches on these
            // exact strings.
            gotoList.Add("Page");
            gotoList.Add("Section");
            gotoList.Add("Line");
            gotoList.Add("Bookmark");
            gotoList.Add("Comment");
            gotoList.Add("Footnote");
            gotoList.Add("Endnote");
            gotoList.Add("Field");
            gotoList.Add("Table");
            gotoList.Add("Graphic");
            gotoList.Add("Equation");
            gotoList.Add("Object");
            gotoList.Add("Heading");

            // The "Any ..." entries come first in their lists. GotoAction compares the typed text
            // to them, ignoring case, and treats a match as an unnamed search.
            commentList.Add("Any reviewer");
            fieldList.Add("Any field");
            // A null value marks "Any object" as having no class name to look for.
            objectList.Add("Any object", null);

            ScanBookmarks();
            ScanComments();
            ScanFields();
            ScanObjects();

            // The dialog's search options start from the selection's Find object, so they show the
            // options that object holds.
            Word.Selection sel = wordApp.Selection;
            if (sel != null)
            {
                Word.Find find = null;
                try
                {
                    find = sel.Find;

                    // This maps Word's current find state onto the dialog's direction index. 2
                    // means backward. 1 means forward, asking at the end. 0 means forward,
                    // continuing.
                    if (!find.Forward)
                        currentSearchDirectionIndex = 2;
                    else
                    {
                        if (find.Forward && find.Wrap == Word.WdFindWrap.wdFindAsk)
                            currentSearchDirectionIndex = 1;
                        else
                            currentSearchDirectionIndex = 0;
                    }

                    // The fields are set directly, not through the setters, so loading Word's
                    // options neither adds to the histories nor sets dirty.
                    currentMatchCase = find.MatchCase;
                    currentMatchWholeWords = find.MatchWholeWord;
                    currentUseWildcards = find.MatchWildcards;
                    currentSoundsLike = find.MatchSoundsLike;
                    currentFindAllWord = find.MatchAllWordForms;
                    currentMatchPrefix = find.MatchPrefix;
                    currentMatchSuffix = find.MatchSuffix;
                    currentIgnorePunctuations = find.IgnorePunct;
                    currentIgnoreWhiteSpaces = find.IgnoreSpace;
                }
                finally
                {
                    // Release COM objects
                    if (find != null)
                        BriraLin.Common.ComObjects.Release(find);
                    // There is no catch here, so a failure while reading Word's options reaches
                    // the caller after the objects are released.
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }

            // Forcing the rebuild fills the find-in options even when the selection state has not
            // changed.
            InitializeCurrentSelection(true);

            if (OnInitialize != null)
                OnInitialize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Refreshes textSelected and, when it changed or force is true, rebuilds the find-in
        /// options. Returns true only when the options were rebuilt, which tells the caller the
        /// option list has new contents.
        /// </summary>
        public bool InitializeCurrentSelection(bool force)
        {
            bool ret = false;

            // The lock counter makes refreshes skip the check while this model itself moves the
            // selection. Each refresh skipped with screen updating on lowers the counter by one,
            // but never below 0.
            if (lockUpdateSelection <= 0 && wordApp.ScreenUpdating)
            {
                var sel = wordApp.Selection;
                if (sel != null)
                {
                    // TextSelected collapses and moves the selection, which is why the refresh is
                    // skipped while the lock is held.
                    textSelected = TextSelected(sel);
                    // dirty is set whenever the check runs, even when the state is unchanged, so
                    // each refresh of the selection restarts any run in progress.
                    dirty = true;
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
            else
            {
                // Skip updating the selection status
                textSelected = false;
                // While ScreenUpdating is off, the counter is left as it is. For example, a lock
                // of 2 skips two refreshes made with screen updating on, lowering it to 1 and then
                // 0, and the third refresh checks the selection again.
                if (wordApp.ScreenUpdating)
                {
                    lockUpdateSelection = Math.Max(lockUpdateSelection - 1, 0);
                }
            }

            // The options and modes are rebuilt only when the selection state changes, or when
            // forced, because rebuilding resets currentFindInIndex to 0.
            if (lastTextSelectedState != textSelected || force)
            {
                // Only update if the state of the selection changed
                // or when forced
                lastTextSelectedState = textSelected;

                // findInOptions holds the labels and findInMode holds the matching keys, at the
                // same index. FindNext dispatches on findInMode[currentFindInIndex], so every
                // insertion has to be made to both lists.
                findInOptions.Clear();
                // For example, with text selected, headers or footers present, no notes and
                // comments listed, the labels end as Current Selection, Main Document, Headers and
                // Footers and Comments, with the keys Selection, MainDoc, HeadersFooters and
                // Comments. Without selected text, Main Document is at 0 and Headers and Footers
                // at 1.
                findInOptions.Add("Main Document");
                findInMode.Clear();
                findInMode.Add("MainDoc");
                currentFindInIndex = 0;

                if (IsTextSelected)
                {
                    // "Selection" is inserted at index 0 when text is selected, which moves every
                    // later mode by one.
                    findInOptions.Insert(0, "Current Selection");
                    findInMode.Insert(0, "Selection");
                }

                if (HeaderFooterExists)
                {
                    findInOptions.Add("Headers and Footers");
                    findInMode.Add("HeadersFooters");

                    // The pending index from SearchInSelection is used only when headers and
                    // footers exist, and it is used only once.
                    if (nextFindInIndex != -1)
                    {
                        currentFindInIndex = nextFindInIndex;
                        nextFindInIndex = -1;
                        dirty = true;
                    }
                }

                if (FootnotesExists)
                {
                    findInOptions.Add("Footnotes");
                    findInMode.Add("Footnotes");
                }

                if (EndnotesExists)
                {
                    findInOptions.Add("Endnotes");
                    findInMode.Add("Endnotes");
                }

                // Comments includes the "Any reviewer" entry added in InitializeInternalData, so
                // Count is never 0 after initialization.
                if (Comments.Count > 0)
                {
                    findInOptions.Add("Comments");
                    findInMode.Add("Comments");
                }

                ret = true;
            }

            return ret;
        }

        public void Apply()
        {
            if (dirty)
            {
            }
        }

        /// <summary>
        /// Bookmarks always need text. Comments, fields and objects accept an empty or non-numeric
        /// entry, with forceAllow set so the caller can tell it apart from a number.
        /// </summary>
        public bool IsAllowedEmptyGoToAction(string text, out bool forceAllow)
        {
            // For example, Comment with "3" returns true and leaves forceAllow false. Field with
            // "Any field" or with empty text returns true with forceAllow true. Page returns true
            // with forceAllow false for any text, empty or not.
            forceAllow = false;

            if (CurrentGotoActionName == "Bookmark")
            {
                return false;
            }

            if (CurrentGotoActionName == "Comment" ||
                CurrentGotoActionName == "Field" ||
                CurrentGotoActionName == "Object")
            {
                if (!string.IsNullOrEmpty(text))
                {
                    int val;
                    if (int.TryParse(text, out val))
                        return true;
                }

                forceAllow = true;
            }

            return true;
        }

        /// <summary>
        /// Releases the COM objects the model keeps between calls.
        /// </summary>
        public void Unload()
        {
            // undoRecord is non-null only while a record is open, so this releases a record that
            // was left open by an interrupted replace.
            if (undoRecord != null)
            {
                BriraLin.Common.ComObjects.Release(undoRecord);
            }
            try
            {
                // A failed release of the Find is logged and not thrown, so that failure does not
                // reach the caller.
                if (currentFind != null)
                {
                    BriraLin.Common.ComObjects.Release(currentFind);
                    currentFind = null;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }
        #endregion

        #region Utility functions
        #region Find & Replace functions
        /// <summary>
        /// Dispatches on the mode key at the current find-in index. Errors are logged and
        /// suppressed so a failed search does not reach the dialog.
        /// </summary>
        public void FindNext()
        {
            try
            {
                CheckSelectionInPanes();

                // The key is looked up at currentFindInIndex, so the options must have been built
                // by InitializeCurrentSelection before the first call.
                switch (findInMode[currentFindInIndex])
                {
                    case "Selection":
                        SearchInSelection();
                        break;

                    case "MainDoc":
                        SearchInMainDocument();
                        break;

                    case "HeadersFooters":
                        SearchInHeadersFooters();
                        break;

                    case "Footnotes":
                        SearchInFootnotes();
                        break;

                    case "Endnotes":
                        SearchInEndnotes();
                        break;

                    case "Comments":
                        SearchInComments();
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        /// <summary>
        /// Steps to the next match without replacing it. See FindReplaceNextInternal.
        /// </summary>
        public void FindReplaceNext()
        {
            FindReplaceNextInternal();
        }

        /// <summary>
        /// Each pair of calls first finds and selects one match, then replaces it. See
        /// ReplaceInternal.
        /// </summary>
        public void Replace()
        {
            ReplaceInternal();
        }

        /// <summary>
        /// Replaces every match in one undo step. See ReplaceAllInternal.
        /// </summary>
        public void ReplaceAll()
        {
            ReplaceAllInternal();
        }

        /// <summary>
        /// The forward flag only matters when the go-to text is empty, or, for comments, fields and
        /// objects, when it is not a number. Bookmarks ignore it.
        /// </summary>
        public void GotoPrevious()
        {
            GotoAction(false);
        }

        public void GotoNext()
        {
            GotoAction(true);
        }
        #endregion

        #region Support functions
        private void CheckSelectionInPanes()
        {
        }

        /// <summary>
        /// Searches from the current selection with wrap stop and selects the next match. When
        /// nothing is found, it collapses the selection to its start and reports completion for
        /// "Selection". When the selection lies in a header or footer, it also asks the next option
        /// rebuild to change the find-in index.
        /// </summary>
        private void SearchInSelection()
        {
            var sel = wordApp.Selection;
            if (sel != null)
            {
                Word.Find find = null;
                Word.Range range = null;

                try
                {
                    find = sel.Find;
                    // Format criteria left on Word's Find would otherwise limit the matches.
                    find.ClearFormatting();

                    try
                    {
                        range = sel.Range;

                        // wdHeaderFooterType returns -1 outside headers and footers. When the
                        // selection is inside one, nextFindInIndex asks the next option rebuild to
                        // choose index 1.
                        dynamic headerFooterType = range.get_Information(Word.WdInformation.wdHeaderFooterType);
                        if (headerFooterType != -1)
                        {
                            nextFindInIndex = 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Suppressed exception", ex);
                    }
                    finally
                    {
                        if (range != null)
                            BriraLin.Common.ComObjects.Release(range);
                    }

                    // The replacement text may be handed to Word here, but wdReplaceNone means
                    // nothing is replaced.
                    if (FindAndReplace(find, currentFindSelection, currentReplaceSelection, Word.WdReplace.wdReplaceNone, true))
                    {
                        // A value of 1 skips one selection refresh, the one caused by selecting
                        // the match. The finally sets it back to 0.
                        lockUpdateSelection = 1;
                        lastFindValue = currentFindSelection;
                        range = sel.Range;
                        range.Select();
                    }
                    else
                    {
                        // When nothing more is found, the selection collapses to its start and the
                        // search ends for this mode.
                        nextFindInIndex = -1;
                        object dir = Word.WdCollapseDirection.wdCollapseStart;
                        sel.Collapse(ref dir);
                        if (OnSearchCompleted != null)
                            OnSearchCompleted("Selection", 0);
                    }
                }
                finally
                {
                    // Runs even when the search throws, so a failed search does not leave the
                    // refresh blocked.
                    lockUpdateSelection = 0;

                    // Release COM objects
                    if (range != null)
                        BriraLin.Common.ComObjects.Release(range);
                    if (find != null)
                        BriraLin.Common.ComObjects.Release(find);
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
        }

        /// <summary>
        /// Finds the next match from the selection and selects it, wrapping according to the
        /// direction. A run keeps its first match in startSearchPosition and endSearchPosition and
        /// ends when the search returns to it, or returns only the text that was already selected.
        /// At the end, the selection goes back to where the last search began and OnSearchCompleted
        /// is raised. With no find text, nothing happens and no event is raised.
        /// </summary>
        private void SearchInMainDocument()
        {
            Word.Document doc = wordApp.ActiveDocument;
            if (doc != null && !string.IsNullOrEmpty(currentFindSelection))
            {
                try
                {
                    var sel = wordApp.Selection;
                    try
                    {
                        if (sel != null)
                        {
                            // The previous Find is released before a new one is taken, so each
                            // call works with a Find from the current selection.
                            if (currentFind != null)
                            {
                                BriraLin.Common.ComObjects.Release(currentFind);
                                currentFind = null;
                            }
                            currentFind = sel.Find;

                            // Changing any option sets dirty, and that resets the run state here.
                            // The find formatting is cleared so leftover format criteria in Word
                            // do not filter the search.
                            if (dirty)
                            {
                                dirty = false;
                                lockUpdateSelection = 0;

                                startSearchPosition = -1;
                                endSearchPosition = -1;
                                lastFindValue = null;

                                if (currentFind != null)
                                    currentFind.ClearFormatting();
                            }

                            if (currentFind != null)
                            {
                                // Disable updateSelection until ended the find operation

                                lockUpdateSelection = 1;

                                // r is taken before the collapse below and does not follow it, so
                                // its bounds are those of the selection as this call found it.
                                Word.Range r = sel.Range;
                                try
                                {
                                    currentFind = sel.Find;

                                    int start = r.Start;
                                    int end = r.End;

                                    // An insertion point is not collapsed, so the search starts
                                    // right at the cursor.
                                    if (end - start > 0)
                                    {
                                        // Avoid getting the current found where the selection is
                                        object dir;
                                        if (currentSearchDirectionIndex == 0 || currentSearchDirectionIndex == 1)
                                        {
                                            // When a match was selected by the previous call, the
                                            // selection is collapsed past it in the search
                                            // direction. Otherwise it is collapsed to the side the
                                            // search starts from, so a match under the cursor is
                                            // still found.
                                            dir = textToReplaceFound ? Word.WdCollapseDirection.wdCollapseEnd : Word.WdCollapseDirection.wdCollapseStart;
                                        }
                                        else
                                        {
                                            // Backward searches mirror this: after a found match
                                            // the selection is collapsed to its start, otherwise
                                            // to its end.
                                            dir = textToReplaceFound ? Word.WdCollapseDirection.wdCollapseStart : Word.WdCollapseDirection.wdCollapseEnd;
                                        }
                                        sel.Collapse(ref dir);
                                    }

                                    // These are the pre-collapse bounds. If the match found equals
                                    // them, the search only returned the text that was already
                                    // selected, and the run ends.
                                    currentSearchPositionStart = r.Start;
                                    currentSearchPositionEnd = r.End;

                                    // The search runs against the selection's Find with an empty
                                    // replacement and wdReplaceNone, so it only moves the
                                    // selection onto the match.
                                    textToReplaceFound = FindAndReplace(currentFind, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone, false);

                                    if (textToReplaceFound)
                                    {
                                        Word.Range selrange = sel.Range;
                                        try
                                        {
                                            // The first match of a run is saved. When the search
                                            // comes back to it, or lands where it started,
                                            // wrapping has covered the whole document and the run
                                            // ends.
                                            if (startSearchPosition == -1 && endSearchPosition == -1)
                                            {
                                                startSearchPosition = selrange.Start;
                                                endSearchPosition = selrange.End;
                                            }
                                            else if (selrange.Start == startSearchPosition && selrange.End == endSearchPosition)
                                            {
                                                // Cancel search completion
                                                textToReplaceFound = false;
                                            }
                                            else if (currentSearchPositionStart == selrange.Start && currentSearchPositionEnd == selrange.End)
                                            {
                                                // Cancel search completion
                                                textToReplaceFound = false;
                                            }
                                            else
                                            {
                                                loopFindFound = false;
                                            }
                                        }
                                        finally
                                        {
                                            if (selrange != null)
                                                BriraLin.Common.ComObjects.Release(selrange);
                                        }
                                    }
                                    else
                                    {
                                        loopFindFound = false;
                                    }
                                }
                                finally
                                {
                                    if (r != null)
                                        BriraLin.Common.ComObjects.Release(r);
                                }

                                // lastFindValue stays set from the first match of the run onward,
                                // and the completion count below reads it.
                                if (textToReplaceFound)
                                {
                                    lastFindValue = currentFindSelection;
                                }
                                else
                                {
                                    Word.Range endRange = null;
                                    try
                                    {
                                        // At the end, the selection is put back at the position
                                        // where this last search began.
                                        if (startSearchPosition > -1 && endSearchPosition > -1)
                                        {
                                            object start = currentSearchPositionStart;
                                            object end = currentSearchPositionEnd;
                                            endRange = doc.Range(ref start, ref end);
                                            if (endRange != null)
                                                endRange.Select();
                                        }

                                        // The count is 1 when lastFindValue is set, which within a
                                        // run means some call found a match, and 0 when nothing
                                        // was found at all.
                                        if (OnSearchCompleted != null)
                                            OnSearchCompleted(findInMode[currentFindInIndex], lastFindValue != null ? 1 : 0);
                                    }
                                    finally
                                    {
                                        // The positions are cleared so the next FindNext starts a
                                        // new run.
                                        startSearchPosition = -1;
                                        endSearchPosition = -1;
                                        currentSearchPositionStart = -1;
                                        currentSearchPositionEnd = -1;

                                        if (endRange != null)
                                            BriraLin.Common.ComObjects.Release(endRange);
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Release COM objects
                        if (sel != null)
                            BriraLin.Common.ComObjects.Release(sel);
                    }
                }
                finally
                {
                    // Release COM objects
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Comments are searched by collecting every match once, when the options change, and then
        /// stepping through the stored list on each call.
        /// </summary>
        private void SearchInComments()
        {
            Word.Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                try
                {
                    // Collecting happens only at the start of a run. While dirty stays false, each
                    // call only moves to the next stored match.
                    if (dirty)
                    {
                        dirty = false;

                        foundRanges.Clear();
                        currentSearchPositionStart = -1;
                        startSearchPosition = -1;

                        Word.StoryRanges storyRanges = doc.StoryRanges;
                        try
                        {
                            if (storyRanges != null)
                            {
                                Word.Range internalRangeStory = null;
                                try
                                {
                                    // If this lookup throws, the failure is logged and no matches
                                    // are collected, so SelectNextResult raises the completion
                                    // event with 0.
                                    internalRangeStory = storyRanges[Word.WdStoryType.wdCommentsStory];
                                }
                                catch (Exception ex)
                                {
                                    AppLogger.Warn("Suppressed exception", ex);
                                }
                                if (internalRangeStory != null)
                                {
                                    do
                                    {
                                        Word.Find find = null;

                                        try
                                        {
                                            // A successful Execute on a range's Find moves that
                                            // range onto the match, so internalRangeStory holds
                                            // each match's bounds in turn and the next Execute
                                            // continues from there.
                                            find = internalRangeStory.Find;

                                            find.ClearFormatting();

                                            // No selection bound is passed, so in direction 0 the
                                            // search wraps and would cycle through the story
                                            // without end. The duplicate check below is what stops
                                            // the loop.
                                            bool found = FindAndReplace(find, currentFindSelection, currentReplaceSelection, Word.WdReplace.wdReplaceNone, false);

                                            while (found)
                                            {
                                                // Check for duplicated positions - Happens when the selection is in the middle where is the first match
                                                object inCommentPane = internalRangeStory.get_Information(Word.WdInformation.wdInCommentPane);
                                                // Collecting stops at the first match that repeats a
                                                // stored range, whether it was reached through
                                                // wrapping or started mid-document.
                                                if (foundRanges.Exists(r => r.Start == internalRangeStory.Start && r.End == internalRangeStory.End && r.InCommentPane == (bool)inCommentPane))
                                                    break;

                                                foundRanges.Add(new FoundRangeInfo
                                                {
                                                    Start = internalRangeStory.Start,
                                                    End = internalRangeStory.End,
                                                    InCommentPane = (bool)inCommentPane
                                                });

                                                found = FindAndReplace(find, currentFindSelection, currentReplaceSelection, Word.WdReplace.wdReplaceNone, false);
                                            }
                                        }
                                        finally
                                        {
                                            if (find != null)
                                                BriraLin.Common.ComObjects.Release(find);
                                        }

                                        // Linked stories of the same type are reached through
                                        // NextStoryRange, and the loop ends when it returns null.
                                        Word.Range nextInternalRangeStory = internalRangeStory.NextStoryRange;

                                        BriraLin.Common.ComObjects.Release(internalRangeStory);

                                        internalRangeStory = nextInternalRangeStory;
                                    }
                                    while (internalRangeStory != null);
                                }
                            }
                        }
                        finally
                        {
                            if (storyRanges != null)
                                BriraLin.Common.ComObjects.Release(storyRanges);
                        }

                        // Matches in the comment pane are mapped to the commented text's scope, so
                        // selecting them moves to the anchor in the document. The comment-relative
                        // bounds are kept for comparison with a cursor inside the pane.
                        if (foundRanges.Count > 0)
                        {
                            // Comments are indexed from 1, so the loop runs from 1 to Count.
                            Word.Comments comments = doc.Comments;
                            try
                            {
                                for (int idx = 1; idx <= comments.Count; idx++)
                                {
                                    var comment = doc.Comments[idx];
                                    if (comment != null)
                                    {
                                        Word.Range range = null;
                                        Word.Range commentRange = comment.Range;

                                        try
                                        {
                                            // Locates ranges inside this comment
                                            for (int foundIdx = 0; foundIdx < foundRanges.Count; foundIdx++)
                                            {
                                                // EndInComment is 0 only for entries not yet
                                                // remapped, so each match is mapped to the first
                                                // comment whose text range contains it.
                                                if (foundRanges[foundIdx].InCommentPane && foundRanges[foundIdx].EndInComment == 0 &&
                                                    foundRanges[foundIdx].Start >= commentRange.Start && foundRanges[foundIdx].End <= commentRange.End)
                                                {
                                                    // The scope is fetched once per comment and shared
                                                    // by all of that comment's matches.
                                                    if (range == null)
                                                        range = comment.Scope;

                                                    // FoundRangeInfo is a struct, so the list entry is
                                                    // replaced as a whole. For example, a match at 20 to
                                                    // 25 in a comment whose text spans 15 to 40 and
                                                    // whose scope spans 300 to 310 becomes Start 300,
                                                    // End 310, StartInComment 15 and EndInComment 40.
                                                    // Every match in the same comment gets the same
                                                    // Start and End.
                                                    foundRanges[foundIdx] = new FoundRangeInfo
                                                    {
                                                        Start = range.Start,
                                                        End = range.End,
                                                        StartInComment = commentRange.Start,
                                                        EndInComment = commentRange.End,
                                                        InCommentPane = true
                                                    };
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            if (range != null)
                                                BriraLin.Common.ComObjects.Release(range);

                                            if (commentRange != null)
                                                BriraLin.Common.ComObjects.Release(commentRange);

                                            BriraLin.Common.ComObjects.Release(comment);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (comments != null)
                                    BriraLin.Common.ComObjects.Release(comments);
                            }
                        }
                    }

                    // Runs on every call, whether or not the list was just collected.
                    SelectNextResult(doc);
                }
                finally
                {
                    // The selection lock is released even if selecting the result fails.
                    lockUpdateSelection = 0;

                    // Release COM objects
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Only the primary header and footer stories are scanned, with every linked story reached
        /// through NextStoryRange. Other header variants are not searched.
        /// </summary>
        private void SearchInHeadersFooters()
        {
            Word.Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                try
                {
                    if (dirty)
                    {
                        // Collecting starts over only when a run begins. A
                        // currentSearchPositionStart of -1 makes the next step choose its first
                        // match from the cursor.
                        dirty = false;

                        foundRanges.Clear();
                        currentSearchPositionStart = -1;
                        currentSearchPositionWindowType = HeaderFooterWindowType.None;
                        startSearchPosition = -1;

                        Word.StoryRanges storyRanges = doc.StoryRanges;
                        // Only these two story types are searched, so each match is tagged as a
                        // header match or a footer match.
                        Word.WdStoryType[] storyTypes = new Word.WdStoryType[] {
                            Word.WdStoryType.wdPrimaryHeaderStory,
                            Word.WdStoryType.wdPrimaryFooterStory
                        };
                        try
                        {
                            if (storyRanges != null)
                            {
                                for (int idxSt = 0; idxSt < storyTypes.Length; idxSt++)
                                {
                                    Word.Range internalRangeStory = null;
                                    try
                                    {
                                        // If this lookup throws, the failure is logged and that
                                        // story type is skipped.
                                        internalRangeStory = storyRanges[storyTypes[idxSt]];
                                    }
                                    catch (Exception ex)
                                    {
                                        AppLogger.Warn("Suppressed exception", ex);
                                    }
                                    if (internalRangeStory != null)
                                    {
                                        do
                                        {
                                            Word.Find find = null;

                                            try
                                            {
                                                find = internalRangeStory.Find;

                                                find.ClearFormatting();

                                                // An empty replacement is passed, so only the search
                                                // options reach Word.
                                                bool found = FindAndReplace(find, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone, false);

                                                while (found)
                                                {
                                                    // Check for duplicated positions - Happens when the selection is in the middle where is the first match
                                                    if (foundRanges.Exists(r => r.Start == internalRangeStory.Start && r.End == internalRangeStory.End && !r.InCommentPane))
                                                        break;

                                                    foundRanges.Add(new FoundRangeInfo
                                                    {
                                                        Start = internalRangeStory.Start,
                                                        End = internalRangeStory.End,
                                                        InCommentPane = false,
                                                        HeaderFooterType =
                                                            storyTypes[idxSt] == Word.WdStoryType.wdPrimaryHeaderStory ? HeaderFooterWindowType.Header :
                                                            storyTypes[idxSt] == Word.WdStoryType.wdPrimaryFooterStory ? HeaderFooterWindowType.Footer :
                                                            HeaderFooterWindowType.None
                                                    });

                                                    found = FindAndReplace(find, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone, false);
                                                }
                                            }
                                            finally
                                            {
                                                if (find != null)
                                                    BriraLin.Common.ComObjects.Release(find);
                                            }

                                            Word.Range nextInternalRangeStory = internalRangeStory.NextStoryRange;

                                            BriraLin.Common.ComObjects.Release(internalRangeStory);

                                            internalRangeStory = nextInternalRangeStory;
                                        }
                                        while (internalRangeStory != null);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (storyRanges != null)
                                BriraLin.Common.ComObjects.Release(storyRanges);
                        }
                    }

                    // With matches stored, the first call of a run picks a starting match and
                    // later calls step through the list.
                    if (foundRanges.Count > 0)
                    {
                        object start;
                        object end;

                        // An index of -1 means no match has been selected yet in this run. The
                        // first match is chosen relative to the cursor and the open header or
                        // footer pane. Later calls step through the list by index.
                        if (currentSearchPositionStart == -1)
                        {
                            var sel = wordApp.Selection;
                            if (sel != null)
                            {
                                // The pane the cursor is in decides which stored matches count as
                                // before or after it.
                                HeaderFooterWindowType windowType = GetHeaderFooterWindowType();
                                // If the cursor is not in a header or footer, the primary header
                                // or footer view is opened first, so that SetRange can select in
                                // that pane.
                                if (windowType == HeaderFooterWindowType.None)
                                    windowType = OpenHeaderFooterView();

                                // When no pane is open and none could be opened, the call selects
                                // nothing and raises no event, and the next call tries again from
                                // the start of the run.
                                if (windowType != HeaderFooterWindowType.None)
                                {
                                    Word.Range currentPosition = sel.Range;
                                    try
                                    {
                                        // Find first result
                                        int foundIdx;
                                        // A selection is first collapsed in the search direction,
                                        // so its own text is not taken as the starting match.
                                        if (currentPosition.Start != currentPosition.End)
                                        {
                                            if (currentSearchDirectionIndex == 0 || currentSearchDirectionIndex == 1)
                                            {
                                                object direction = Word.WdCollapseDirection.wdCollapseEnd;
                                                sel.Collapse(ref direction);
                                            }
                                            else
                                            {
                                                object direction = Word.WdCollapseDirection.wdCollapseStart;
                                                sel.Collapse(ref direction);
                                            }
                                            BriraLin.Common.ComObjects.Release(currentPosition);
                                            currentPosition = sel.Range;
                                        }

                                        // Forward picks the first stored match in this pane at or
                                        // after the cursor. Backward picks the first stored match
                                        // in this pane that starts before the cursor, which is the
                                        // earliest such match in the list.
                                        if (currentSearchDirectionIndex == 0 || currentSearchDirectionIndex == 1)
                                        {
                                            foundIdx = foundRanges.FindIndex(r => r.Start >= currentPosition.Start && r.HeaderFooterType == windowType);
                                        }
                                        else
                                        {
                                            foundIdx = foundRanges.FindIndex(r => r.Start < currentPosition.Start && r.HeaderFooterType == windowType);
                                        }

                                        // In wrapping mode with no match left in the current pane,
                                        // the search moves to the first match of the other kind,
                                        // switching the view to its pane.
                                        if (foundIdx == -1 && currentSearchDirectionIndex == 0)
                                        {
                                            HeaderFooterWindowType nextWindowType;

                                            if (windowType == HeaderFooterWindowType.Header)
                                                nextWindowType = HeaderFooterWindowType.Footer;
                                            else
                                                nextWindowType = HeaderFooterWindowType.Header;

                                            if (currentSearchDirectionIndex == 0 || currentSearchDirectionIndex == 1)
                                                foundIdx = foundRanges.FindIndex(r => r.HeaderFooterType == nextWindowType);
                                            else
                                                foundIdx = foundRanges.FindLastIndex(r => r.HeaderFooterType == nextWindowType);

                                            // The other pane is opened only when a match of that
                                            // kind exists.
                                            if (foundIdx >= 0)
                                            {
                                                if (windowType != nextWindowType)
                                                {
                                                    switch (nextWindowType)
                                                    {
                                                        case HeaderFooterWindowType.Header: windowType = OpenHeaderView(); break;
                                                        case HeaderFooterWindowType.Footer: windowType = OpenFooterView(); break;
                                                    }
                                                }
                                            }
                                        }

                                        // Direction 0 rotates the list and begins at index 0.
                                        // Directions 1 and 2 begin at the found index and keep the
                                        // list in its collected order.
                                        if (foundIdx >= 0)
                                        {
                                            if (currentSearchDirectionIndex == 0)
                                            {
                                                if (foundIdx > 0)
                                                {
                                                    // The list is rotated so the chosen match sits at
                                                    // index 0. Forward stepping from 0 then covers every
                                                    // match once and wraps in order. For example, with
                                                    // matches [A,B,C] and a chosen index of 2, the list
                                                    // becomes [C,A,B].
                                                    while (foundIdx > 0 && foundRanges[0].Start != foundRanges[foundIdx].Start)
                                                    {
                                                        // Reorder the list starting the lower position - When the search direction is forward
                                                        foundRanges.Add(new FoundRangeInfo
                                                        {
                                                            Start = foundRanges[0].Start,
                                                            End = foundRanges[0].End,
                                                            StartInComment = foundRanges[0].StartInComment,
                                                            EndInComment = foundRanges[0].EndInComment,
                                                            InCommentPane = foundRanges[0].InCommentPane,
                                                            HeaderFooterType = foundRanges[0].HeaderFooterType
                                                        });

                                                        foundRanges.RemoveAt(0);

                                                        foundIdx--;
                                                    }
                                                }

                                                // After the rotation the chosen match is at index 0,
                                                // which becomes the run's first entry.
                                                start = foundRanges[0].Start;
                                                end = foundRanges[0].End;
                                                currentSearchPositionStart = 0;
                                                currentSearchPositionWindowType = foundRanges[0].HeaderFooterType;

                                                lockUpdateSelection = 1;
                                                // SetRange moves the selection in the pane that is
                                                // now open. The lock skips the refresh this causes.
                                                sel.SetRange((int)start, (int)end);

                                                // If the selection did not land on the target, the
                                                // view change failed, so the first-match lookup is
                                                // retried on the next call.
                                                if (sel.Start != (int)start)
                                                {
                                                    // The selection could not be placed on the found result
                                                    currentSearchPositionStart = -1;
                                                }
                                            }
                                            else
                                            {
                                                start = foundRanges[foundIdx].Start;
                                                end = foundRanges[foundIdx].End;
                                                currentSearchPositionStart = foundIdx;
                                                currentSearchPositionWindowType = foundRanges[foundIdx].HeaderFooterType;

                                                lockUpdateSelection = 1;
                                                sel.SetRange((int)start, (int)end);
                                            }

                                            // The starting index is kept as the reference point of
                                            // the run.
                                            startSearchPosition = currentSearchPositionStart;
                                        }
                                        else
                                        {
                                            // No match from the cursor onward: the run ends, dirty
                                            // is set so the next call collects again, and the
                                            // completion event is raised with 0.
                                            dirty = true;
                                            currentSearchPositionStart = -1;
                                            if (OnSearchCompleted != null)
                                                OnSearchCompleted(findInMode[currentFindInIndex], 0);
                                        }
                                    }
                                    finally
                                    {
                                        if (currentPosition != null)
                                            BriraLin.Common.ComObjects.Release(currentPosition);

                                        BriraLin.Common.ComObjects.Release(sel);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Each later call moves one entry on. For example, with three matches
                            // starting at index 0, the next calls select index 1 and 2, and the
                            // call after that ends the run.
                            currentSearchPositionStart++;

                            // The list is collected in the search direction, so every direction
                            // steps forward through it. Stepping beyond its end ends the run and
                            // sets dirty, so the next call collects the matches again.
                            if (currentSearchPositionStart >= 0 && currentSearchPositionStart < foundRanges.Count)
                            {
                                // The pane shown now is compared with the pane of the next match.
                                var windowType = GetHeaderFooterWindowType();

                                start = foundRanges[currentSearchPositionStart].Start;
                                end = foundRanges[currentSearchPositionStart].End;

                                // The view is switched to the pane that holds the next match
                                // before selecting it.
                                if (windowType != foundRanges[currentSearchPositionStart].HeaderFooterType)
                                {
                                    switch (foundRanges[currentSearchPositionStart].HeaderFooterType)
                                    {
                                        case HeaderFooterWindowType.Header: windowType = OpenHeaderView(); break;
                                        case HeaderFooterWindowType.Footer: windowType = OpenFooterView(); break;
                                    }
                                }

                                // If the needed pane could not be opened, nothing is selected, but
                                // the index has still moved on.
                                if (windowType != HeaderFooterWindowType.None)
                                {

                                    var sel = wordApp.Selection;
                                    if (sel != null)
                                    {
                                        try
                                        {
                                            lockUpdateSelection = 1;
                                            sel.SetRange((int)start, (int)end);
                                        }
                                        finally
                                        {
                                            BriraLin.Common.ComObjects.Release(sel);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                dirty = true;
                                currentSearchPositionStart = -1;
                                if (OnSearchCompleted != null)
                                    OnSearchCompleted(findInMode[currentFindInIndex], 0);
                            }
                        }
                    }
                    else
                    {
                        // No matches at all: dirty is set so the next call collects again.
                        dirty = true;
                        if (OnSearchCompleted != null)
                            OnSearchCompleted(findInMode[currentFindInIndex], 0);
                    }
                }
                finally
                {
                    // Release COM objects
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// These work like the header and footer search, but within the footnotes story. The list
        /// is collected once, in the search direction, and each call moves one match further on it.
        /// </summary>
        private void SearchInFootnotes()
        {
            Word.Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                try
                {
                    // As in the header and footer search, the list is collected once at the start
                    // of a run.
                    if (dirty)
                    {
                        dirty = false;

                        foundRanges.Clear();
                        currentSearchPositionStart = -1;

                        Word.StoryRanges storyRanges = doc.StoryRanges;
                        try
                        {
                            Word.Range internalRangeStory = null;
                            try
                            {
                                // If this lookup throws, it is logged and the list stays empty,
                                // which ends the call with the completion event.
                                internalRangeStory = storyRanges[Word.WdStoryType.wdFootnotesStory];
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Warn("Suppressed exception", ex);
                            }
                            if (internalRangeStory != null)
                            {
                                do
                                {
                                    Word.Find find = null;

                                    try
                                    {
                                        find = internalRangeStory.Find;

                                        find.ClearFormatting();

                                        // The find in the footnotes story uses wrap stop, so it
                                        // ends at the end of the story.
                                        bool found = FindAndReplace(find, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone, true);

                                        while (found)
                                        {
                                            // Check for duplicated positions - Happens when the selection is in the middle where is the first match
                                            if (foundRanges.Exists(r => r.Start == internalRangeStory.Start && r.End == internalRangeStory.End && !r.InCommentPane))
                                                break;

                                            // Footnote matches carry no pane type. IsFootnote
                                            // marks which story they came from.
                                            foundRanges.Add(new FoundRangeInfo
                                            {
                                                Start = internalRangeStory.Start,
                                                End = internalRangeStory.End,
                                                IsFootnote = true,
                                                IsEndnote = false
                                            });

                                            found = FindAndReplace(find, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone, true);
                                        }
                                    }
                                    finally
                                    {
                                        if (find != null)
                                            BriraLin.Common.ComObjects.Release(find);
                                    }

                                    Word.Range nextInternalRangeStory = internalRangeStory.NextStoryRange;

                                    BriraLin.Common.ComObjects.Release(internalRangeStory);

                                    internalRangeStory = nextInternalRangeStory;
                                }
                                while (internalRangeStory != null);
                            }
                        }
                        finally
                        {
                            if (storyRanges != null)
                                BriraLin.Common.ComObjects.Release(storyRanges);
                        }
                    }

                    if (foundRanges.Count > 0)
                    {
                        object start;
                        object end;

                        // The story is fetched again so the stored match can be selected in it.
                        Word.StoryRanges storyRanges = doc.StoryRanges;

                        // There is no cursor-based start here. A new run starts at -1, so its
                        // first call selects the first match in story order, wherever the cursor
                        // is.
                        currentSearchPositionStart++;

                        if (currentSearchPositionStart >= 0 && currentSearchPositionStart < foundRanges.Count)
                        {
                            Word.Range internalRangeStory = null;
                            try
                            {
                                internalRangeStory = storyRanges[Word.WdStoryType.wdFootnotesStory];
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Warn("Suppressed exception", ex);
                            }

                            if (internalRangeStory != null)
                            {
                                start = foundRanges[currentSearchPositionStart].Start;
                                end = foundRanges[currentSearchPositionStart].End;

                                try
                                {
                                    // A value of 2 skips the two selection refreshes caused by
                                    // SetRange and Select.
                                    lockUpdateSelection = 2;
                                    // SetRange moves the story range onto the stored bounds, and
                                    // Select makes it the selection. The lock of 2 covers both
                                    // steps.
                                    internalRangeStory.SetRange((int)start, (int)end);
                                    internalRangeStory.Select();
                                }
                                finally
                                {
                                    if (storyRanges != null)
                                        BriraLin.Common.ComObjects.Release(storyRanges);
                                }
                            }
                        }
                        else
                        {
                            // Past the last match, the run ends and dirty is set so the next call
                            // collects the list again.
                            dirty = true;
                            currentSearchPositionStart = -1;
                            if (OnSearchCompleted != null)
                                OnSearchCompleted(findInMode[currentFindInIndex], 0);
                        }
                    }
                    else
                    {
                        // No matches: dirty is set so the next call searches again.
                        dirty = true;
                        if (OnSearchCompleted != null)
                            OnSearchCompleted(findInMode[currentFindInIndex], 0);
                    }
                }
                finally
                {
                    // Release COM objects
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// These work like the footnote search, but within the endnotes story.
        /// </summary>
        private void SearchInEndnotes()
        {
            Word.Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                try
                {
                    // Collects endnote matches once per run, like the footnote search.
                    if (dirty)
                    {
                        dirty = false;

                        foundRanges.Clear();
                        currentSearchPositionStart = -1;

                        Word.StoryRanges storyRanges = doc.StoryRanges;
                        try
                        {
                            Word.Range internalRangeStory = null;
                            try
                            {
                                // If this lookup throws, it is logged and the list stays empty.
                                internalRangeStory = storyRanges[Word.WdStoryType.wdEndnotesStory];
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Warn("Suppressed exception", ex);
                            }
                            if (internalRangeStory != null)
                            {
                                do
                                {
                                    Word.Find find = null;

                                    try
                                    {
                                        find = internalRangeStory.Find;

                                        find.ClearFormatting();

                                        bool found = FindAndReplace(find, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone, true);

                                        while (found)
                                        {
                                            // Check for duplicated positions - Happens when the selection is in the middle where is the first match
                                            if (foundRanges.Exists(r => r.Start == internalRangeStory.Start && r.End == internalRangeStory.End && !r.InCommentPane))
                                                break;

                                            foundRanges.Add(new FoundRangeInfo
                                            {
                                                Start = internalRangeStory.Start,
                                                End = internalRangeStory.End,
                                                IsFootnote = false,
                                                IsEndnote = true
                                            });

                                            found = FindAndReplace(find, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone, true);
                                        }
                                    }
                                    finally
                                    {
                                        if (find != null)
                                            BriraLin.Common.ComObjects.Release(find);
                                    }

                                    Word.Range nextInternalRangeStory = internalRangeStory.NextStoryRange;

                                    BriraLin.Common.ComObjects.Release(internalRangeStory);

                                    internalRangeStory = nextInternalRangeStory;
                                }
                                while (internalRangeStory != null);
                            }
                        }
                        finally
                        {
                            if (storyRanges != null)
                                BriraLin.Common.ComObjects.Release(storyRanges);
                        }
                    }

                    if (foundRanges.Count > 0)
                    {
                        object start;
                        object end;

                        Word.StoryRanges storyRanges = doc.StoryRanges;

                        // Steps one entry on each call, starting from the first match in story
                        // order.
                        currentSearchPositionStart++;

                        if (currentSearchPositionStart >= 0 && currentSearchPositionStart < foundRanges.Count)
                        {
                            Word.Range internalRangeStory = null;
                            try
                            {
                                internalRangeStory = storyRanges[Word.WdStoryType.wdEndnotesStory];
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Warn("Suppressed exception", ex);
                            }

                            if (internalRangeStory != null)
                            {
                                start = foundRanges[currentSearchPositionStart].Start;
                                end = foundRanges[currentSearchPositionStart].End;

                                try
                                {
                                    // A value of 2 skips the two selection refreshes caused by
                                    // SetRange and Select.
                                    lockUpdateSelection = 2;
                                    // The story range is moved onto the stored match and then
                                    // selected.
                                    internalRangeStory.SetRange((int)start, (int)end);
                                    internalRangeStory.Select();
                                }
                                finally
                                {
                                    if (storyRanges != null)
                                        BriraLin.Common.ComObjects.Release(storyRanges);
                                }
                            }
                        }
                        else
                        {
                            // The run ends past the last match, and dirty is set for a new
                            // collection.
                            dirty = true;
                            currentSearchPositionStart = -1;
                            if (OnSearchCompleted != null)
                                OnSearchCompleted(findInMode[currentFindInIndex], 0);
                        }
                    }
                    else
                    {
                        dirty = true;
                        if (OnSearchCompleted != null)
                            OnSearchCompleted(findInMode[currentFindInIndex], 0);
                    }
                }
                finally
                {
                    // Release COM objects
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Selects the next stored comment match. On the first call of a run, the match is chosen
        /// relative to the cursor, using the comment-relative bounds when the cursor is in the
        /// comment pane. Later calls always advance by one, whatever the direction.
        /// </summary>
        private void SelectNextResult(Word.Document doc)
        {
            if (foundRanges.Count > 0)
            {
                lockUpdateSelection = 1;

                object start;
                object end;

                // -1 means this is the first call of the run.
                if (currentSearchPositionStart == -1)
                {
                    var sel = wordApp.Selection;
                    if (sel != null)
                    {
                        Word.Range currentPosition = sel.Range;
                        try
                        {
                            // Find first result
                            int foundIdx;
                            // When the cursor is in the comment pane, it is compared with each
                            // entry's comment-relative start. In the document, it is compared with
                            // the stored start, which for remapped matches is the anchor's start.
                            if ((bool)currentPosition.get_Information(Word.WdInformation.wdInCommentPane))
                            {
                                if (currentSearchDirectionIndex == 0 || currentSearchDirectionIndex == 1)
                                    foundIdx = foundRanges.FindIndex(r => r.StartInComment >= currentPosition.Start);
                                else
                                    foundIdx = foundRanges.FindIndex(r => r.StartInComment <= currentPosition.Start);
                            }
                            else
                            {
                                if (currentSearchDirectionIndex == 0 || currentSearchDirectionIndex == 1)
                                    foundIdx = foundRanges.FindIndex(r => r.Start >= currentPosition.Start);
                                else
                                    foundIdx = foundRanges.FindIndex(r => r.Start <= currentPosition.Start);
                            }

                            // In direction 0 with no match after the cursor, foundIdx is -1, the
                            // list is left as it is, and index 0, the first match in story order,
                            // is selected. That is the wrap back to the beginning.
                            if (currentSearchDirectionIndex == 0)
                            {
                                if (foundIdx > 0)
                                {
                                    // The list is rotated so the chosen match sits at index 0 and
                                    // forward stepping wraps in order. For example, [A,B,C] with a
                                    // chosen index of 1 becomes [B,C,A].
                                    while (foundIdx > 0 && foundRanges[0].Start != foundRanges[foundIdx].Start)
                                    {
                                        // Reorder the list starting the lower position - When the search direction is forward
                                        foundRanges.Add(new FoundRangeInfo
                                        {
                                            Start = foundRanges[0].Start,
                                            End = foundRanges[0].End,
                                            StartInComment = foundRanges[0].StartInComment,
                                            EndInComment = foundRanges[0].EndInComment,
                                            InCommentPane = foundRanges[0].InCommentPane
                                        });

                                        foundRanges.RemoveAt(0);

                                        foundIdx--;
                                    }
                                }

                                start = foundRanges[0].Start;
                                end = foundRanges[0].End;
                                currentSearchPositionStart = 0;
                            }
                            else
                            {
                                // For directions other than 0, the found index is used as is.
                                start = foundRanges[foundIdx].Start;
                                end = foundRanges[foundIdx].End;
                                currentSearchPositionStart = foundIdx;
                            }

                            // Remapped comment matches hold their anchor bounds, so this selects
                            // the commented text in the document.
                            Word.Range r = doc.Range(ref start, ref end);
                            if (r != null)
                            {
                                // Selects the found
                                lockUpdateSelection = 1;
                                r.Select();
                            }

                            // Keeps the run's starting index.
                            startSearchPosition = currentSearchPositionStart;
                        }
                        finally
                        {
                            if (currentPosition != null)
                                BriraLin.Common.ComObjects.Release(currentPosition);

                            BriraLin.Common.ComObjects.Release(sel);
                        }
                    }
                }
                else
                {
                    currentSearchPositionStart++;

                    if (currentSearchPositionStart >= 0 && currentSearchPositionStart < foundRanges.Count)
                    {
                        start = foundRanges[currentSearchPositionStart].Start;
                        end = foundRanges[currentSearchPositionStart].End;

                        Word.Range r = doc.Range(ref start, ref end);
                        if (r != null)
                        {
                            // Selects the found
                            lockUpdateSelection = 1;
                            r.Select();
                        }
                    }
                    else
                    {
                        // Past the last match, the run ends. The next call picks the first match
                        // again from the cursor.
                        currentSearchPositionStart = -1;
                        if (OnSearchCompleted != null)
                            OnSearchCompleted(findInMode[currentFindInIndex], 0);
                    }
                }
            }
            else
            {
                // No matches were collected, so the event reports 0.
                if (OnSearchCompleted != null)
                    OnSearchCompleted(findInMode[currentFindInIndex], 0);
            }
        }

        /// <summary>
        /// Replaces matches one at a time over pairs of calls. The first call of a pair finds and
        /// selects the next match, the second replaces it. When text was selected at the start of a
        /// run, the replace is limited to it. The run ends with OnReplaceCompleted when no match
        /// remains, the match lies beyond the selection, or the replacement contains the searched
        /// text.
        /// </summary>
        private void ReplaceInternal()
        {
            Word.Document doc = wordApp.ActiveDocument;
            if (doc != null && !string.IsNullOrEmpty(currentFindSelection) && !string.IsNullOrEmpty(currentReplaceSelection))
            {
                // A single replace is also wrapped in a custom undo record, so it undoes as one
                // step.
                StartUndo("Replace Text");
                try
                {
                    var sel = wordApp.Selection;
                    if (sel != null)
                    {
                        // As in the main document search, a new Find is taken from the selection
                        // on each call.
                        if (currentFind != null)
                        {
                            BriraLin.Common.ComObjects.Release(currentFind);
                            currentFind = null;
                        }
                        currentFind = sel.Find;

                        // A changed option starts a new run: the pending match, the lock and the
                        // bounds are all reset.
                        if (dirty)
                        {
                            dirty = false;
                            textToReplace = null;
                            textToReplaceFound = false;
                            lockUpdateSelection = 0;
                            startSearchPosition = -1;
                            endSearchPosition = -1;
                            // The original selection bounds the replace. Its range is saved first,
                            // and then the selection is collapsed so the search starts at its
                            // beginning.
                            if (textSelected)
                            {
                                Word.Range r = sel.Range;
                                try
                                {
                                    startSearchPosition = r.Start;
                                    endSearchPosition = r.End;
                                    // This repeats the outer test. It is always true here.
                                    if (textSelected)
                                    {
                                        object dir = Word.WdCollapseDirection.wdCollapseStart;
                                        sel.Collapse(ref dir);
                                    }
                                }
                                finally
                                {
                                    if (r != null)
                                        BriraLin.Common.ComObjects.Release(r);
                                }
                            }
                            if (currentFind != null)
                            {
                                // Both the search and the replacement formatting are cleared, so
                                // earlier format settings are neither required nor applied.
                                currentFind.ClearFormatting();
                                currentFind.Replacement.ClearFormatting();
                            }
                        }

                        if (currentFind != null)
                        {
                            // Disable updateSelection until ended the replace operation
                            lockUpdateSelection += 2;

                            // found holds the result of this call's step and decides below whether
                            // the run ends.
                            bool found = false;
                            int replaceCount = 0;

                            // This is the two-click protocol. The first call only finds and
                            // selects the match and remembers its text. The next call replaces it.
                            // textToReplaceFound marks which step comes next.
                            if (!textToReplaceFound)
                            {
                                Word.Range selRange = null;
                                try
                                {
                                    selRange = sel.Range;
                                    // The selection is collapsed to its end before searching, so
                                    // the text already selected is not found again.
                                    if (selRange.End - selRange.Start > 0)
                                    {
                                        object dir = Word.WdCollapseDirection.wdCollapseEnd;
                                        sel.Collapse(ref dir);
                                    }
                                }
                                finally
                                {
                                    if (selRange != null)
                                        BriraLin.Common.ComObjects.Release(selRange);
                                }

                                // Wrap stop is requested, so the search ends at the document end
                                // instead of wrapping.
                                found = FindAndReplace(currentFind, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone, true);
                                textToReplaceFound = found;
                                if (found)
                                {
                                    Word.Range selRange2 = sel.Range;
                                    try
                                    {
                                        // The match text is saved for the comparison made after
                                        // the replacement.
                                        textToReplace = selRange2.Text;

                                        if (startSearchPosition >= 0 && endSearchPosition >= 0)
                                        {
                                            // A match beyond the end of the original selection
                                            // counts as not found, so a replace limited to a
                                            // selection stops at the selection's edge.
                                            if (selRange2.Start > endSearchPosition)
                                            {
                                                found = false;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (selRange2 != null)
                                            BriraLin.Common.ComObjects.Release(selRange2);
                                    }
                                }
                            }
                            else
                            {
                                // Proceed until the condition of found is met
                                textToReplaceFound = false;

                                // The selection is collapsed to its start so that Execute with
                                // wdReplaceOne finds the pending match itself and replaces it.
                                object dir = Word.WdCollapseDirection.wdCollapseStart;
                                sel.Collapse(ref dir);

                                // Wrap stop applies here too, so a replace near the end does not
                                // continue at the start.
                                found = FindAndReplace(currentFind, currentFindSelection, currentReplaceSelection, Word.WdReplace.wdReplaceOne, true);
                                if (found)
                                {
                                    replaceCount++;

                                    Word.Range selrange = sel.Range;
                                    try
                                    {
                                        // The text now selected is compared, ignoring case, with
                                        // the replacement followed by the original match. If they
                                        // are equal, the replacement contains the searched text,
                                        // and a further step would match the same text again, so
                                        // the replace stops here.
                                        if (string.Compare(selrange.Text, currentReplaceSelection + textToReplace, true) == 0)
                                        {
                                            found = false;
                                        }
                                    }
                                    finally
                                    {
                                        if (selrange != null)
                                            BriraLin.Common.ComObjects.Release(selrange);
                                    }
                                }
                            }

                            // A continuing run records its find and replace text.
                            if (found)
                            {
                                lastFindValue = currentFindSelection;
                                lastReplaceValue = currentReplaceSelection;
                            }
                            else
                            {
                                Word.Range endRange = null;
                                try
                                {
                                    // Select the end of the searched segment once the last replacement was done
                                    if (startSearchPosition >= 0 && endSearchPosition >= 0)
                                    {
                                        // For a run limited to a selection, the cursor ends at
                                        // endSearchPosition, the selection end saved at the start
                                        // of the run.
                                        object start = endSearchPosition;
                                        object end = endSearchPosition;
                                        endRange = doc.Range(ref start, ref end);
                                        if (endRange != null)
                                            endRange.Select();

                                        if (OnReplaceCompleted != null)
                                            OnReplaceCompleted("Selection", 0);
                                    }
                                    else
                                    {
                                        // Replacing has finished
                                        if (OnReplaceCompleted != null)
                                            OnReplaceCompleted("MainDoc", 0);
                                    }
                                }
                                finally
                                {
                                    // Any finish clears the pending match and the bounds, so the
                                    // following call is not limited to the old selection.
                                    lockUpdateSelection = 0;
                                    textToReplaceFound = false;
                                    startSearchPosition = -1;
                                    endSearchPosition = -1;

                                    if (endRange != null)
                                        BriraLin.Common.ComObjects.Release(endRange);
                                }
                            }
                        }
                        BriraLin.Common.ComObjects.Release(sel);
                    }
                }
                finally
                {
                    // The undo record is closed even when the replace throws.
                    EndUndo();
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Finds and selects the next match without replacing, one match per call. When text was
        /// selected at the start of a run, the first step is limited to it. The run ends when
        /// nothing is found, the match lies outside the saved bounds, or, in direction 0, the first
        /// match of the run comes up again. The end resets all state and raises OnReplaceCompleted.
        /// </summary>
        private void FindReplaceNextInternal()
        {
            Word.Document doc = wordApp.ActiveDocument;
            if (doc != null && !string.IsNullOrEmpty(currentFindSelection) && !string.IsNullOrEmpty(currentReplaceSelection))
            {
                try
                {
                    var sel = wordApp.Selection;
                    if (sel != null)
                    {
                        if (currentFind != null)
                        {
                            BriraLin.Common.ComObjects.Release(currentFind);
                            currentFind = null;
                        }
                        currentFind = sel.Find;

                        if (dirty)
                        {
                            dirty = false;
                            textToReplace = null;
                            textToReplaceFound = false;
                            lockUpdateSelection = 0;
                            startSearchPosition = -1;
                            endSearchPosition = -1;
                            lastFoundRangeStart = -1;
                            lastFoundRangeEnd = -1;

                            // The selection is saved as bounds but, unlike in Replace, not
                            // collapsed.
                            if (textSelected)
                            {
                                Word.Range r = sel.Range;
                                try
                                {
                                    startSearchPosition = r.Start;
                                    endSearchPosition = r.End;
                                }
                                finally
                                {
                                    if (r != null)
                                        BriraLin.Common.ComObjects.Release(r);
                                }
                            }
                            if (currentFind != null)
                            {
                                currentFind.ClearFormatting();
                                currentFind.Replacement.ClearFormatting();
                            }
                        }

                        if (currentFind != null)
                        {
                            // Disable updateSelection until ended the replace operation
                            lockUpdateSelection += 2;

                            bool found = false;

                            // selRange is taken before the collapse, so the bounds recorded below
                            // are those of the selection before this call.
                            Word.Range selRange = sel.Range;

                            if (textToReplaceFound)
                            {
                                // After a match has been selected, the selection is collapsed past
                                // it in the search direction, so the next search does not return
                                // the same text. Direction 2 searches backward, so it collapses to
                                // the start.
                                if (selRange.End - selRange.Start > 0)
                                {
                                    // Avoid an unknown state before the next search
                                    object dir;
                                    if (currentSearchDirectionIndex != 2)
                                        dir = Word.WdCollapseDirection.wdCollapseEnd;
                                    else
                                        dir = Word.WdCollapseDirection.wdCollapseStart;
                                    sel.Collapse(ref dir);
                                }
                            }

                            // Screen updating is turned off around the search.
                            // InitializeCurrentSelection only checks the selection while
                            // ScreenUpdating is true, so changes made during the search are
                            // ignored.
                            wordApp.ScreenUpdating = false;
                            try
                            {
                                currentSearchPositionStart = selRange.Start;
                                currentSearchPositionEnd = selRange.End;

                                // Wrap is stopped when the direction is not 0 or when text is
                                // selected. Otherwise the search continues past the document end.
                                found = FindAndReplace(currentFind, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone,
                                    currentSearchDirectionIndex > 0 || textSelected);
                            }
                            finally
                            {
                                wordApp.ScreenUpdating = true;

                                if (selRange != null)
                                    BriraLin.Common.ComObjects.Release(selRange);
                            }

                            // textToReplaceFound follows the raw search result, before the bounds
                            // and wrap checks below can clear found.
                            textToReplaceFound = found;

                            if (found)
                            {
                                Word.Range selRange2 = sel.Range;
                                try
                                {
                                    textToReplace = selRange2.Text;

                                    // Only the first step of a run can use the bounds, since they
                                    // are cleared at the end of every step.
                                    if (startSearchPosition >= 0 && endSearchPosition >= 0)
                                    {
                                        // A match outside the original selection bounds counts as
                                        // not found.
                                        if (selRange2.Start > endSearchPosition || selRange2.Start < startSearchPosition)
                                        {
                                            found = false;
                                        }
                                    }

                                    // In wrapping mode, meeting the first match found again means
                                    // the whole document has been covered.
                                    if (found && currentSearchDirectionIndex == 0)
                                    {
                                        // For example, a run whose first match was 50 to 54 ends
                                        // when a later step lands on 50 to 54 again.
                                        if (lastFoundRangeStart == selRange2.Start && lastFoundRangeEnd == selRange2.End)
                                        {
                                            lastFoundRangeStart = currentSearchPositionStart;
                                            lastFoundRangeStart = currentSearchPositionEnd;
                                            found = false;
                                        }
                                    }

                                    if (found)
                                    {
                                        selRange2.Select();
                                    }
                                }
                                finally
                                {
                                    // Only the first match of a run is recorded, as the wrap
                                    // reference used above. The search bounds are cleared after
                                    // the first step, so later steps are not limited to the
                                    // selection.
                                    if (lastFoundRangeStart == -1)
                                        lastFoundRangeStart = selRange2.Start;
                                    if (lastFoundRangeEnd == -1)
                                        lastFoundRangeEnd = selRange2.End;

                                    startSearchPosition = -1;
                                    endSearchPosition = -1;

                                    if (selRange2 != null)
                                        BriraLin.Common.ComObjects.Release(selRange2);
                                }
                            }

                            if (found)
                            {
                                lastFindValue = currentFindSelection;
                            }
                            else
                            {
                                Word.Range endRange = null;
                                try
                                {
                                    // Select the end of the searched segment once the last match was reached
                                    if (startSearchPosition >= 0 && endSearchPosition >= 0)
                                    {
                                        object start = endSearchPosition;
                                        object end = endSearchPosition;
                                        endRange = doc.Range(ref start, ref end);
                                        if (endRange != null)
                                            endRange.Select();

                                        if (OnReplaceCompleted != null)
                                            OnReplaceCompleted("Selection", 0);
                                    }
                                    else
                                    {
                                        // Without bounds, where the cursor ends depends on the
                                        // direction.
                                        Word.Range endRange2 = sel.Range;
                                        try
                                        {
                                            // At the end of a wrapping run, the cursor is placed
                                            // at the start of the first match found.
                                            if (currentSearchDirectionIndex == 0)
                                            {
                                                // startSearch and endSearch are both the first
                                                // match's start, so the cursor sits just before that
                                                // match.
                                                if (lastFoundRangeStart >= 0 && lastFoundRangeEnd >= 0)
                                                {
                                                    object startSearch = lastFoundRangeStart;
                                                    object endSearch = lastFoundRangeStart;

                                                    endRange = doc.Range(ref startSearch, ref endSearch);
                                                    if (endRange != null)
                                                        endRange.Select();
                                                }
                                            }
                                            else
                                            {
                                                // In directions 1 and 2, a selection left in place
                                                // is collapsed past it in the search direction.
                                                if (endRange2.End - endRange2.Start > 0)
                                                {
                                                    object dir;
                                                    if (currentSearchDirectionIndex != 2)
                                                        dir = Word.WdCollapseDirection.wdCollapseEnd;
                                                    else
                                                        dir = Word.WdCollapseDirection.wdCollapseStart;
                                                    sel.Collapse(ref dir);
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            if (endRange2 != null)
                                                BriraLin.Common.ComObjects.Release(endRange2);
                                        }

                                        // Search has finished
                                        if (OnReplaceCompleted != null)
                                            OnReplaceCompleted("MainDoc", 0);
                                    }
                                }
                                finally
                                {
                                    // The finish always resets state, so the next click starts a
                                    // new run.
                                    dirty = true;
                                    lockUpdateSelection = 0;
                                    textToReplaceFound = false;
                                    startSearchPosition = -1;
                                    endSearchPosition = -1;
                                    lastFoundRangeStart = -1;
                                    lastFoundRangeEnd = -1;

                                    if (endRange != null)
                                        BriraLin.Common.ComObjects.Release(endRange);
                                }
                            }
                        }
                        BriraLin.Common.ComObjects.Release(sel);
                    }
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Replaces every match in one loop, grouped as a single undo step. Each match takes two
        /// passes, one to find and check it and one to replace it. Direction 0 wraps around the
        /// document and stops when it reaches the first text it replaced. Other directions stop at
        /// the document edge, or at the edge of the selected text. OnReplaceCompleted reports the
        /// number of replacements.
        /// </summary>
        private void ReplaceAllInternal()
        {
            Word.Document doc = wordApp.ActiveDocument;
            if (doc != null && !string.IsNullOrEmpty(currentFindSelection) && !string.IsNullOrEmpty(currentReplaceSelection))
            {
                // Every replacement made inside this method falls between StartUndo and EndUndo,
                // so one undo reverts them all. EndUndo runs in finally so the custom record is
                // always closed.
                StartUndo("Replace All Text");
                try
                {
                    var sel = wordApp.Selection;
                    if (sel != null)
                    {
                        if (currentFind != null)
                        {
                            BriraLin.Common.ComObjects.Release(currentFind);
                            currentFind = null;
                        }
                        currentFind = sel.Find;

                        // A new run resets the pending match, the bounds and the first-match
                        // reference.
                        if (dirty)
                        {
                            dirty = false;
                            textToReplace = null;
                            textToReplaceFound = false;
                            lockUpdateSelection = 0;
                            startSearchPosition = -1;
                            endSearchPosition = -1;
                            lastFoundRangeStart = -1;
                            lastFoundRangeEnd = -1;

                            // For direction 0, the selection does not bound the search, so no
                            // bounds are saved and the whole document is searched. In the other
                            // modes, the selection is collapsed toward the side the search begins
                            // from.
                            if (textSelected && currentSearchDirectionIndex != 0)
                            {
                                Word.Range r = sel.Range;
                                try
                                {
                                    startSearchPosition = r.Start;
                                    endSearchPosition = r.End;

                                    object dir;
                                    // Direction 2 collapses to the end because the backward search
                                    // starts from there.
                                    if (currentSearchDirectionIndex == 2)
                                        dir = Word.WdCollapseDirection.wdCollapseEnd;
                                    else
                                        dir = Word.WdCollapseDirection.wdCollapseStart;
                                    sel.Collapse(ref dir);
                                }
                                finally
                                {
                                    if (r != null)
                                        BriraLin.Common.ComObjects.Release(r);
                                }
                            }
                            if (currentFind != null)
                            {
                                currentFind.ClearFormatting();
                                currentFind.Replacement.ClearFormatting();
                            }
                        }

                        if (currentFind != null)
                        {
                            // Disable updateSelection until ended the replace operation
                            lockUpdateSelection += 2;

                            bool found = false;
                            int replaceCount = 0;

                            // placedWholeWords counts replacements whose match stood alone as a
                            // word before it was replaced, and currentIsWholeWords carries that
                            // test from the find pass to the replace pass.
                            int placedWholeWords = 0;
                            bool currentIsWholeWords = false;
                            // Direction index 0 wraps around the document, so replaced text can be
                            // met again after the wrap. The word-position bookkeeping below is
                            // only kept for that mode, and it is what lets the loop stop once the
                            // search comes back to where it started.
                            bool currentSearchByWords = (currentSearchDirectionIndex == 0);
                            bool searchWordPositions = false;
                            // currentWordStart is the first replaced text's start and
                            // currentWordEnd the end of the last replaced text, both in positions
                            // after the replacements so far. -1 means nothing has been replaced
                            // yet.
                            int currentWordStart = -1;
                            int currentWordEnd = -1;
                            // The document end is sampled once before any replacement, so the
                            // first offset is measured from the untouched document.
                            int previousDocEnd = FindAndReplaceModel.DocumentEnd(doc);

                            // The loop runs while found is true. Any check that clears found ends
                            // it at the bottom of that pass, after the completion event.
                            do
                            {
                                // Each pass of the loop takes two steps. A pass with no pending
                                // match only finds and records the next match. The following pass
                                // collapses to that match and replaces it with wdReplaceOne.
                                // textToReplaceFound carries the state between the two steps.
                                if (!textToReplaceFound)
                                {
                                    Word.Range selRange = null;
                                    try
                                    {
                                        selRange = sel.Range;
                                        // A selected match is collapsed past in the search
                                        // direction, so it is not found again.
                                        if (selRange.End - selRange.Start > 0)
                                        {
                                            object dir;
                                            if (currentSearchDirectionIndex == 2)
                                                dir = Word.WdCollapseDirection.wdCollapseStart;
                                            else
                                                dir = Word.WdCollapseDirection.wdCollapseEnd;
                                            sel.Collapse(ref dir);
                                        }
                                    }
                                    finally
                                    {
                                        if (selRange != null)
                                            BriraLin.Common.ComObjects.Release(selRange);
                                    }

                                    // Direction 0 passes no selection bound, so the search wraps
                                    // past the document end.
                                    found = FindAndReplace(currentFind, currentFindSelection, string.Empty, Word.WdReplace.wdReplaceNone, false);
                                    textToReplaceFound = found;
                                    if (found)
                                    {
                                        Word.Range selRange2 = sel.Range;
                                        try
                                        {
                                            textToReplace = selRange2.Text;

                                            // The whole-word test is made before the replace, on
                                            // the original text, so that placedWholeWords counts
                                            // matches that stood alone in the text before they
                                            // were changed.
                                            currentIsWholeWords = FindAndReplaceModel.IsWholeWordsMatch(doc, selRange2.Start, selRange2.End, textToReplace);

                                            // For example, the first replacement covers 100 to 104
                                            // and grows the text by 3, so currentWordStart is 100
                                            // and currentWordEnd 107. Later matches lie after the
                                            // last replaced end. A match at 10 then shows the
                                            // wrap. After the wrap, a replacement at 10 moves
                                            // currentWordStart to 103, and a match at 103 or
                                            // beyond ends the loop.
                                            if (currentSearchByWords && currentWordStart != -1)
                                            {
                                                int selStart = selRange2.Start;

                                                // The first match that starts before the end of the
                                                // last replaced word means the search has wrapped.
                                                // From then on, any match at or beyond the first
                                                // replaced word's start, or before the last word's
                                                // end, ends the loop.
                                                if (!searchWordPositions)
                                                {
                                                    if (selStart < currentWordEnd)
                                                        searchWordPositions = true;
                                                }
                                                else
                                                {
                                                    if (selStart < currentWordEnd)
                                                        found = false;
                                                }

                                                if (found && searchWordPositions && selStart >= currentWordStart)
                                                    found = false;
                                            }

                                            // When a selection bounded the search, any match that
                                            // starts outside the saved bounds ends the loop.
                                            // endSearchPosition is moved after each replacement to
                                            // keep those bounds accurate.
                                            if (startSearchPosition != -1 && endSearchPosition != -1)
                                            {
                                                // A match starting beyond the end or before the
                                                // start of the selected text ends the loop.
                                                if (selRange2.Start > endSearchPosition || selRange2.Start < startSearchPosition)
                                                {
                                                    found = false;
                                                }
                                            }
                                            else if (currentSearchDirectionIndex != 0 && lastFoundRangeStart != -1 && lastFoundRangeEnd != -1)
                                            {
                                                if (selRange2.Start == lastFoundRangeStart && selRange2.End == lastFoundRangeEnd)
                                                {
                                                    found = false;
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            // In wrapping mode, only the first match found is kept
                                            // in lastFoundRange, as the reference point for the
                                            // loop.
                                            if (currentSearchDirectionIndex == 0)
                                            {
                                                if (lastFoundRangeStart == -1)
                                                    lastFoundRangeStart = selRange2.Start;
                                                if (lastFoundRangeEnd == -1)
                                                    lastFoundRangeEnd = selRange2.End;
                                            }

                                            if (selRange2 != null)
                                                BriraLin.Common.ComObjects.Release(selRange2);
                                        }
                                    }
                                }
                                else
                                {
                                    // Proceed until the condition of found is met
                                    textToReplaceFound = false;

                                    // The bounds of the pending match are read before collapsing,
                                    // for the position bookkeeping after the replacement.
                                    int currentWordRangeStart = -1;
                                    int currentWordLength = 0;
                                    Word.Range selRange = sel.Range;
                                    try
                                    {
                                        currentWordRangeStart = selRange.Start;
                                        currentWordLength = selRange.End - selRange.Start;
                                    }
                                    finally
                                    {
                                        if (selRange != null)
                                            BriraLin.Common.ComObjects.Release(selRange);
                                    }

                                    object dir;
                                    if (currentSearchDirectionIndex == 2)
                                        dir = Word.WdCollapseDirection.wdCollapseEnd;
                                    else
                                        dir = Word.WdCollapseDirection.wdCollapseStart;
                                    sel.Collapse(ref dir);

                                    // Word finds the pending match from the collapsed point and
                                    // replaces only that one.
                                    found = FindAndReplace(currentFind, currentFindSelection, currentReplaceSelection, Word.WdReplace.wdReplaceOne, false);
                                    if (found)
                                    {
                                        replaceCount++;

                                        // The whole-word count uses the test made when the match
                                        // was found, before the text changed.
                                        if (currentIsWholeWords)
                                            placedWholeWords++;

                                        // The end is sampled again after each replacement.
                                        int docEnd = FindAndReplaceModel.DocumentEnd(doc);
                                        // Replacing shifts every later position by the length
                                        // difference. For example, a document end of 500 that
                                        // becomes 503 after one replacement gives an offset of 3.
                                        // The offset is added to the saved word end and to the
                                        // selection bound so they keep pointing at the same text.
                                        int offsetSecuenceReplaced = docEnd - previousDocEnd;
                                        // previousDocEnd moves on, so each offset covers exactly
                                        // one replacement.
                                        previousDocEnd = docEnd;

                                        if (currentWordRangeStart >= 0)
                                        { 
                                            // This is the end of the text just replaced, measured
                                            // in positions after the replacement. For example, a
                                            // 4-character match at 100 with an offset of 3 ends at
                                            // 107.
                                            currentWordEnd = currentWordRangeStart + currentWordLength + offsetSecuenceReplaced;
                                            if (currentWordStart == -1)
                                                currentWordStart = currentWordRangeStart;
                                            else
                                            {
                                                // After the wrap, replacements made before the first
                                                // replaced word push that word to the right, so its
                                                // saved start has to move by the same offset.
                                                if (searchWordPositions && currentWordRangeStart < currentWordStart)
                                                    currentWordStart = currentWordStart + offsetSecuenceReplaced;
                                            }
                                        }

                                        // For example, a selection end of 200 becomes 203 after a
                                        // replacement that adds 3 characters.
                                        if (startSearchPosition >= 0 && endSearchPosition >= 0)
                                            endSearchPosition = endSearchPosition + offsetSecuenceReplaced;

                                        Word.Range selrange = sel.Range;
                                        try
                                        {
                                            // The text now selected is compared, ignoring case,
                                            // with the replacement followed by the original match.
                                            // If they are equal, the replacement contains the
                                            // searched text, and continuing would replace it again
                                            // without end, so the loop stops.
                                            if (string.Compare(selrange.Text, currentReplaceSelection + textToReplace, true) == 0)
                                            {
                                                found = false;
                                            }
                                        }
                                        finally
                                        {
                                            if (selrange != null)
                                                BriraLin.Common.ComObjects.Release(selrange);
                                        }
                                    }
                                }

                                // A pass that continues records the find and replace text.
                                if (found)
                                {
                                    lastFindValue = currentFindSelection;
                                    lastReplaceValue = currentReplaceSelection;
                                }
                                else
                                {
                                    Word.Range endRange = null;
                                    try
                                    {
                                        // Select to the end of the replacement segment - Proceed to perform the general search
                                        if (startSearchPosition >= 0 && endSearchPosition >= 0)
                                        {
                                            object start = endSearchPosition;
                                            object end = endSearchPosition;
                                            endRange = doc.Range(ref start, ref end);
                                            if (endRange != null)
                                                endRange.Select();

                                            // The whole-word count is published before the event
                                            // is raised, so a handler can read
                                            // LastReplaceAllWholeWordCount.
                                            lastReplaceAllWholeWordCount = placedWholeWords;
                                            if (OnReplaceCompleted != null)
                                                OnReplaceCompleted("SelectionReplaceAll", replaceCount);
                                        }
                                        else
                                        {
                                            // It has finished replacing
                                            lastReplaceAllWholeWordCount = placedWholeWords;
                                            if (OnReplaceCompleted != null)
                                                OnReplaceCompleted("ReplaceAll", replaceCount);
                                        }
                                    }
                                    finally
                                    {
                                        // Setting dirty forces the next operation to reset every
                                        // search state field instead of continuing this run.
                                        dirty = true;
                                        lockUpdateSelection = 0;
                                        textToReplaceFound = false;
                                        startSearchPosition = -1;
                                        endSearchPosition = -1;

                                        if (endRange != null)
                                            BriraLin.Common.ComObjects.Release(endRange);
                                    }
                                }
                            }
                            while (found);
                        }
                        BriraLin.Common.ComObjects.Release(sel);
                    }
                }
                finally
                {
                    // The custom undo record is closed even if the loop throws.
                    EndUndo();
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Reports which kind of header or footer pane holds the cursor. Returns None when the
        /// cursor is outside a header or footer, or when the view is not split into a special pane.
        /// </summary>
        private HeaderFooterWindowType GetHeaderFooterWindowType()
        {
            Word.Window win = wordApp.ActiveWindow;
            var sel = win.Selection;
            if (sel != null)
            {
                Word.Range selRange = sel.Range;
                try
                {
                    // wdInHeaderFooter is tested first. Only then is the view's special pane read,
                    // and any pane of the header group or the footer group maps to Header or
                    // Footer.
                    object header = selRange.get_Information(Word.WdInformation.wdInHeaderFooter);
                    if ((bool)header)
                    {
                        Word.View view = win.View;
                        if (view != null)
                        {
                            try
                            {
                                switch (view.SplitSpecial)
                                {
                                    case Word.WdSpecialPane.wdPanePrimaryHeader:
                                    case Word.WdSpecialPane.wdPaneFirstPageHeader:
                                    case Word.WdSpecialPane.wdPaneEvenPagesHeader:
                                        return HeaderFooterWindowType.Header;

                                    case Word.WdSpecialPane.wdPanePrimaryFooter:
                                    case Word.WdSpecialPane.wdPaneFirstPageFooter:
                                    case Word.WdSpecialPane.wdPaneEvenPagesFooter:
                                        return HeaderFooterWindowType.Footer;
                                }
                            }
                            finally
                            {
                                BriraLin.Common.ComObjects.Release(view);
                            }
                        }
                    }
                }
                finally
                {
                    if (selRange != null)
                        BriraLin.Common.ComObjects.Release(selRange);
                    if (win != null)
                        BriraLin.Common.ComObjects.Release(win);
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }

            return HeaderFooterWindowType.None;
        }

        /// <summary>
        /// Opens the primary header pane of the first section whose primary header has text. If
        /// there is none, it opens the first such primary footer. Returns None when no pane was
        /// switched, including when the cursor is already in that pane.
        /// </summary>
        private HeaderFooterWindowType OpenHeaderFooterView()
        {
            Word.Section section = null;
            Word.Sections sections = null;
            Word.HeaderFooter headerFooter = null;

            Word.Range hfRange = null;
            Word.HeadersFooters headersFooters = null;

            Word.Document doc = wordApp.ActiveDocument;

            Word.Window win = wordApp.ActiveWindow;
            Word.Selection selection = win.Selection;
            if (selection != null)
            {
                Word.Range selRange = selection.Range;
                try
                {
                    sections = doc.Sections;
                    // Sections are tried in order, header before footer in each, and the first
                    // section whose primary header or footer has text decides the pane.
                    for (int sectionIdx = 1; sectionIdx <= sections.Count; sectionIdx++)
                    {
                        section = sections[sectionIdx];
                        try
                        {
                            headersFooters = section.Headers;
                            try
                            {
                                if (headersFooters != null && headersFooters.Count > 0)
                                {
                                    if (!IsHeaderFooterEmpty(headersFooters, Word.WdHeaderFooterIndex.wdHeaderFooterPrimary))
                                    {
                                        try
                                        {
                                            headerFooter = headersFooters[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                                        }
                                        catch (Exception ex)
                                        {
                                            AppLogger.Warn("Suppressed exception", ex);
                                        }

                                        if (headerFooter != null)
                                        {
                                            hfRange = headerFooter.Range;
                                            // A header holding only paragraph marks is treated as
                                            // empty.
                                            if (!string.IsNullOrEmpty(hfRange.Text) &&
                                                !string.IsNullOrEmpty(hfRange.Text.Replace("\r", string.Empty)))
                                            {
                                                Word.View view = win.View;
                                                if (view != null)
                                                {
                                                    try
                                                    {
                                                        // wdHeaderFooterType is -1 when the cursor is
                                                        // outside any header or footer, which makes the pane
                                                        // switch even if the view already shows it.
                                                        dynamic headerFooterType = selRange.get_Information(Word.WdInformation.wdHeaderFooterType);
                                                        bool notInPrimaryPane = view.SplitSpecial != Word.WdSpecialPane.wdPanePrimaryHeader;
                                                        // The pane is switched only when the cursor is not
                                                        // already in it, so an open pane is not reset.
                                                        if (notInPrimaryPane || headerFooterType == -1)
                                                        {
                                                            view.SplitSpecial = Word.WdSpecialPane.wdPanePrimaryHeader;
                                                            return HeaderFooterWindowType.Header;
                                                        }
                                                    }
                                                    finally
                                                    {
                                                        BriraLin.Common.ComObjects.Release(view);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (hfRange != null)
                                    BriraLin.Common.ComObjects.Release(hfRange);
                                if (headerFooter != null)
                                    BriraLin.Common.ComObjects.Release(headerFooter);
                                if (headersFooters != null)
                                    BriraLin.Common.ComObjects.Release(headersFooters);
                            }

                            // The footer is tried only when this section's header did not switch
                            // the pane.
                            headersFooters = section.Footers;
                            try
                            {
                                if (headersFooters != null && headersFooters.Count > 0)
                                {
                                    if (!IsHeaderFooterEmpty(headersFooters, Word.WdHeaderFooterIndex.wdHeaderFooterPrimary))
                                    {
                                        try
                                        {
                                            headerFooter = headersFooters[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                                        }
                                        catch (Exception ex)
                                        {
                                            AppLogger.Warn("Suppressed exception", ex);
                                        }

                                        if (headerFooter != null)
                                        {
                                            hfRange = headerFooter.Range;
                                            if (!string.IsNullOrEmpty(hfRange.Text) &&
                                                !string.IsNullOrEmpty(hfRange.Text.Replace("\r", string.Empty)))
                                            {
                                                Word.View view = win.View;
                                                if (view != null)
                                                {
                                                    try
                                                    {
                                                        dynamic headerFooterType = selRange.get_Information(Word.WdInformation.wdHeaderFooterType);
                                                        bool notInPrimaryPane = view.SplitSpecial != Word.WdSpecialPane.wdPanePrimaryFooter;
                                                        if (notInPrimaryPane || headerFooterType == -1)
                                                        {
                                                            view.SplitSpecial = Word.WdSpecialPane.wdPanePrimaryFooter;
                                                            return HeaderFooterWindowType.Footer;
                                                        }
                                                    }
                                                    finally
                                                    {
                                                        BriraLin.Common.ComObjects.Release(view);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (hfRange != null)
                                    BriraLin.Common.ComObjects.Release(hfRange);
                                if (headerFooter != null)
                                    BriraLin.Common.ComObjects.Release(headerFooter);
                                if (headersFooters != null)
                                    BriraLin.Common.ComObjects.Release(headersFooters);
                            }
                        }
                        finally
                        {
                            if (section != null)
                                BriraLin.Common.ComObjects.Release(section);
                        }
                    }
                }
                finally
                {
                    if (selRange != null)
                        BriraLin.Common.ComObjects.Release(selRange);
                    if (sections != null)
                        BriraLin.Common.ComObjects.Release(sections);
                    if (win != null)
                        BriraLin.Common.ComObjects.Release(win);
                    if (doc != null)
                        BriraLin.Common.ComObjects.Release(doc);
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }

            return HeaderFooterWindowType.None;
        }

        /// <summary>
        /// Opens the primary header pane of the first section that has header text. Returns None
        /// when nothing was switched.
        /// </summary>
        private HeaderFooterWindowType OpenHeaderView()
        {
            Word.Section section = null;
            Word.Sections sections = null;
            Word.HeaderFooter headerFooter = null;

            Word.Range hfRange = null;
            Word.HeadersFooters headersFooters = null;

            Word.Document doc = wordApp.ActiveDocument;

            Word.Window win = wordApp.ActiveWindow;
            Word.Selection selection = win.Selection;
            if (selection != null)
            {
                Word.Range selRange = selection.Range;
                try
                {
                    sections = doc.Sections;
                    // Only primary headers are tried, section by section.
                    for (int sectionIdx = 1; sectionIdx <= sections.Count; sectionIdx++)
                    {
                        section = sections[sectionIdx];
                        try
                        {
                            headersFooters = section.Headers;
                            try
                            {
                                if (headersFooters != null && headersFooters.Count > 0)
                                {
                                    if (!IsHeaderFooterEmpty(headersFooters, Word.WdHeaderFooterIndex.wdHeaderFooterPrimary))
                                    {
                                        try
                                        {
                                            headerFooter = headersFooters[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                                        }
                                        catch (Exception ex)
                                        {
                                            AppLogger.Warn("Suppressed exception", ex);
                                        }

                                        if (headerFooter != null)
                                        {
                                            hfRange = headerFooter.Range;
                                            if (!string.IsNullOrEmpty(hfRange.Text) &&
                                                !string.IsNullOrEmpty(hfRange.Text.Replace("\r", string.Empty)))
                                            {
                                                Word.View view = win.View;
                                                if (view != null)
                                                {
                                                    try
                                                    {
                                                        dynamic headerFooterType = selRange.get_Information(Word.WdInformation.wdHeaderFooterType);
                                                        bool notInPrimaryPane = view.SplitSpecial != Word.WdSpecialPane.wdPanePrimaryHeader;
                                                        if (notInPrimaryPane || headerFooterType == -1)
                                                        {
                                                            view.SplitSpecial = Word.WdSpecialPane.wdPanePrimaryHeader;
                                                            return HeaderFooterWindowType.Header;
                                                        }
                                                    }
                                                    finally
                                                    {
                                                        BriraLin.Common.ComObjects.Release(view);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (hfRange != null)
                                    BriraLin.Common.ComObjects.Release(hfRange);
                                if (headerFooter != null)
                                    BriraLin.Common.ComObjects.Release(headerFooter);
                                if (headersFooters != null)
                                    BriraLin.Common.ComObjects.Release(headersFooters);
                            }
                        }
                        finally
                        {
                            if (section != null)
                                BriraLin.Common.ComObjects.Release(section);
                        }
                    }
                }
                finally
                {
                    if (selRange != null)
                        BriraLin.Common.ComObjects.Release(selRange);
                    if (sections != null)
                        BriraLin.Common.ComObjects.Release(sections);
                    if (win != null)
                        BriraLin.Common.ComObjects.Release(win);
                    if (doc != null)
                        BriraLin.Common.ComObjects.Release(doc);
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }

            return HeaderFooterWindowType.None;
        }

        /// <summary>
        /// Opens the primary footer pane of the first section that has footer text. Returns None
        /// when nothing was switched.
        /// </summary>
        private HeaderFooterWindowType OpenFooterView()
        {
            Word.Section section = null;
            Word.Sections sections = null;
            Word.HeaderFooter headerFooter = null;

            Word.Range hfRange = null;
            Word.HeadersFooters headersFooters = null;

            Word.Document doc = wordApp.ActiveDocument;

            Word.Window win = wordApp.ActiveWindow;
            Word.Selection selection = win.Selection;
            if (selection != null)
            {
                Word.Range selRange = selection.Range;
                try
                {
                    sections = doc.Sections;
                    // Only primary footers are tried, section by section.
                    for (int sectionIdx = 1; sectionIdx <= sections.Count; sectionIdx++)
                    {
                        section = sections[sectionIdx];
                        try
                        {
                            headersFooters = section.Footers;
                            try
                            {
                                if (headersFooters != null && headersFooters.Count > 0)
                                {
                                    if (!IsHeaderFooterEmpty(headersFooters, Word.WdHeaderFooterIndex.wdHeaderFooterPrimary))
                                    {
                                        try
                                        {
                                            headerFooter = headersFooters[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                                        }
                                        catch (Exception ex)
                                        {
                                            AppLogger.Warn("Suppressed exception", ex);
                                        }

                                        if (headerFooter != null)
                                        {
                                            hfRange = headerFooter.Range;
                                            if (!string.IsNullOrEmpty(hfRange.Text) &&
                                                !string.IsNullOrEmpty(hfRange.Text.Replace("\r", string.Empty)))
                                            {
                                                Word.View view = win.View;
                                                if (view != null)
                                                {
                                                    try
                                                    {
                                                        dynamic headerFooterType = selRange.get_Information(Word.WdInformation.wdHeaderFooterType);
                                                        bool notInPrimaryPane = view.SplitSpecial != Word.WdSpecialPane.wdPanePrimaryFooter;
                                                        if (notInPrimaryPane || headerFooterType == -1)
                                                        {
                                                            view.SplitSpecial = Word.WdSpecialPane.wdPanePrimaryFooter;
                                                            return HeaderFooterWindowType.Footer;
                                                        }
                                                    }
                                                    finally
                                                    {
                                                        BriraLin.Common.ComObjects.Release(view);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (hfRange != null)
                                    BriraLin.Common.ComObjects.Release(hfRange);
                                if (headerFooter != null)
                                    BriraLin.Common.ComObjects.Release(headerFooter);
                                if (headersFooters != null)
                                    BriraLin.Common.ComObjects.Release(headersFooters);
                            }
                        }
                        finally
                        {
                            if (section != null)
                                BriraLin.Common.ComObjects.Release(section);
                        }
                    }
                }
                finally
                {
                    if (selRange != null)
                        BriraLin.Common.ComObjects.Release(selRange);
                    if (sections != null)
                        BriraLin.Common.ComObjects.Release(sections);
                    if (win != null)
                        BriraLin.Common.ComObjects.Release(win);
                    if (doc != null)
                        BriraLin.Common.ComObjects.Release(doc);
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }

            return HeaderFooterWindowType.None;
        }

        /// <summary>
        /// Detects a real selection by collapsing to its start and moving the end forward by the
        /// original length. MoveEnd returns through count how far it actually moved. A value above
        /// 0 means text was selected. The selection is changed as a side effect, which is why
        /// callers lock the refresh around it.
        /// </summary>
        private bool TextSelected(Word.Selection sel)
        {
            Word.Range range = sel.Range;
            if (range != null)
            {
                try
                {
                    try
                    {
                        // Screen updating is turned off while the selection is changed, and it is
                        // turned back on in finally.
                        wordApp.ScreenUpdating = false;
                        int start = range.Start;
                        int end = range.End;

                        object collapse = Word.WdCollapseDirection.wdCollapseStart;
                        // For example, a selection from 40 to 45 is collapsed to 40 and extended
                        // by 5, and MoveEnd sets count to 5, so the result is true with the
                        // selection back at 40 to 45. An insertion point at 40 gives a count of 0
                        // and false.
                        sel.Collapse(ref collapse);

                        object unit = Word.WdUnits.wdCharacter;
                        object count = end - start;
                        sel.MoveEnd(ref unit, ref count);
                        if ((int)count > 0)
                        {
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Suppressed exception", ex);
                    }
                }
                finally
                {
                    // Screen updating is turned back on even if moving the selection throws.
                    wordApp.ScreenUpdating = true;
                    BriraLin.Common.ComObjects.Release(range);
                }
            }

            return false;
        }

        /// <summary>
        /// When the cursor's own header or footer is available, its Exists flag is used. Otherwise
        /// the sections are scanned until a primary footer or header that is not empty is found.
        /// </summary>
        private void ScanHeadersFooters()
        {
            var sel = wordApp.Selection;
            if (sel != null)
            {
                Word.HeaderFooter hf = null;

                try
                {
                    try
                    {
                        // If reading the selection's header or footer throws, it is logged and hf
                        // stays null, which leads to the section scan below.
                        hf = sel.HeaderFooter;
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Suppressed exception", ex);
                    }
                    if (hf != null)
                    {
                        // Exists here describes only the header or footer that holds the cursor.
                        headerFooterExists = hf.Exists;
                    }
                    else
                    {
                        Word.Section section = null;
                        Word.Sections sections = null;
                        Word.HeadersFooters headersFooters = null;

                        Word.Document doc = wordApp.ActiveDocument;
                        try
                        {
                            sections = doc.Sections;
                            // Each section's primary footer is checked before its primary header.
                            // The loop stops at the first one that is not empty, and otherwise the
                            // flag holds the last result.
                            for (int sectionIdx = 1; sectionIdx <= sections.Count; sectionIdx++)
                            {
                                section = sections[sectionIdx];
                                try
                                {
                                    headersFooters = section.Footers;
                                    try
                                    {
                                        if (headersFooters != null && headersFooters.Count > 0)
                                        {
                                            headerFooterExists = !IsHeaderFooterEmpty(headersFooters, Word.WdHeaderFooterIndex.wdHeaderFooterPrimary);
                                            if (headerFooterExists)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (headersFooters != null)
                                            BriraLin.Common.ComObjects.Release(headersFooters);
                                    }

                                    headersFooters = section.Headers;
                                    try
                                    {
                                        if (headersFooters != null && headersFooters.Count > 0)
                                        {
                                            headerFooterExists = !IsHeaderFooterEmpty(headersFooters, Word.WdHeaderFooterIndex.wdHeaderFooterPrimary);
                                            if (headerFooterExists)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (headersFooters != null)
                                            BriraLin.Common.ComObjects.Release(headersFooters);
                                    }
                                }
                                finally
                                {
                                    if (section != null)
                                        BriraLin.Common.ComObjects.Release(section);
                                }
                            }
                        }
                        finally
                        {
                            if (sections != null)
                                BriraLin.Common.ComObjects.Release(sections);
                            if (doc != null)
                                BriraLin.Common.ComObjects.Release(doc);
                        }
                    }
                }
                finally
                {
                    if (hf != null)
                        BriraLin.Common.ComObjects.Release(hf);
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
        }

        /// <summary>
        /// The footnotes in the selection are checked first. When there are none, the whole
        /// document is checked.
        /// </summary>
        private void ScanFootnotes()
        {
            var sel = wordApp.Selection;
            if (sel != null)
            {
                Word.Footnotes fn = null;
                Word.Document doc = wordApp.ActiveDocument;
                try
                {
                    try
                    {
                        // If this throws, it is logged and the whole document is checked instead.
                        fn = sel.Footnotes;
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Suppressed exception", ex);
                    }
                    if (fn != null)
                    {
                        footnotesExists = fn.Count > 0;
                        BriraLin.Common.ComObjects.Release(fn);
                    }
                    if (!footnotesExists)
                    {
                        if (doc != null)
                        {
                            fn = null;
                            try
                            {
                                fn = doc.Footnotes;
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Warn("Suppressed exception", ex);
                            }
                            if (fn != null)
                            {
                                footnotesExists = fn.Count > 0;
                                BriraLin.Common.ComObjects.Release(fn);
                            }
                        }
                    }
                }
                finally
                {
                    // Release COM objects
                    if (doc != null)
                        BriraLin.Common.ComObjects.Release(doc);
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
        }

        /// <summary>
        /// The endnotes in the selection are checked first. When there are none, the whole document
        /// is checked.
        /// </summary>
        private void ScanEndnotes()
        {
            var sel = wordApp.Selection;
            if (sel != null)
            {
                Word.Endnotes en = null;
                Word.Document doc = wordApp.ActiveDocument;
                try
                {
                    try
                    {
                        // Works like the footnote check: the selection first, then the whole
                        // document.
                        en = sel.Endnotes;
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Suppressed exception", ex);
                    }
                    if (en != null)
                    {
                        endnotesExists = en.Count > 0;
                        BriraLin.Common.ComObjects.Release(en);
                    }
                    if (!endnotesExists)
                    {
                        if (doc != null)
                        {
                            en = null;
                            try
                            {
                                en = doc.Endnotes;
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Warn("Suppressed exception", ex);
                            }
                            if (en != null)
                            {
                                endnotesExists = en.Count > 0;
                                BriraLin.Common.ComObjects.Release(en);
                            }
                        }
                    }
                }
                finally
                {
                    // Release COM objects
                    if (doc != null)
                        BriraLin.Common.ComObjects.Release(doc);
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
        }

        /// <summary>
        /// Adds each comment author once, after the "Any reviewer" entry.
        /// </summary>
        private void ScanComments()
        {
            Word.Comment c = null;
            Word.Comments comments = null;
            Word.Document doc = wordApp.ActiveDocument;
            try
            {
                comments = doc.Comments;
                if (comments != null)
                {
                    // Authors are compared by exact string, so the same name written in different
                    // case is added twice.
                    for (int idx = 1; idx <= comments.Count; idx++)
                    {
                        c = comments[idx];
                        if (c != null)
                        {
                            if (!commentList.Contains(c.Author))
                            {
                                commentList.Add(c.Author);
                            }
                            BriraLin.Common.ComObjects.Release(c);
                        }
                    }
                }
            }
            finally
            {
                if (comments != null)
                    BriraLin.Common.ComObjects.Release(comments);
                // Release COM objects
                if (doc != null)
                    BriraLin.Common.ComObjects.Release(doc);
            }
        }

        /// <summary>
        /// This is a fixed list of field codes offered for go-to by field. It is not read from the
        /// document.
        /// </summary>
        private void ScanFields()
        {
            // The codes follow "Any field" in the order listed here.
            fieldList.AddRange(new string[]{
                "=",
                "ADDRESSBLOCK",
                "ADVANCE",
                "ASK",
                "AUTHOR",
                "AUTONUM",
                "AUTONUMLGL",
                "AUTONUMOUT",
                "AUTOTEXT",
                "AUTOTEXTLIST",
                "BARCODE",
                "BIBLIOGRAPHY",
                "BIDIOUTLINE",
                "CITATION",
                "COMMENTS",
                "COMPARE",
                "CREATEDATE",
                "DATABASE",
                "DATE",
                "DOCPROPERTY",
                "DOCVARIABLE",
                "EDITTIME",
                "EQ",
                "FILENAME",
                "FILESIZE",
                "FILLIN",
                "GOTOBUTTON",
                "GREETINGLINE",
                "HYPERLINK",
                "IF",
                "INCLUDEPICTURE",
                "INCLUDETEXT",
                "INDEX",
                "INFO",
                "KEYWORDS",
                "LASTSAVEDBY",
                "LINK",
                "LISTNUM",
                "MACROBUTTON",
                "MERGEFIELD",
                "MERGEREC",
                "MERGESEQ",
                "NEXT",
                "NEXTIF",
                "NOTEREF",
                "NUMCHARS",
                "NUMPAGES",
                "NUMWORDS",
                "PAGE",
                "PAGEREF",
                "PRINT",
                "PRINTDATE",
                "PRIVATE",
                "QUOTE",
                "RD",
                "REF",
                "REVNUM",
                "SAVEDATE",
                "SECTION",
                "SECTIONPAGES",
                "SEQ",
                "SET",
                "SKIPIF",
                "STYLEREF",
                "SUBJECT",
                "SYMBOL",
                "TA",
                "TC",
                "TEMPLATE",
                "TIME",
                "TITLE",
                "TOA",
                "TOC",
                "USERADDRESS",
                "USERINITIALS",
                "USERNAME",
                "XE"
            });
        }

        /// <summary>
        /// Builds the object list from class registry keys that have an Insertable subkey. The
        /// key's default value is used as the display title and the key name as the value.
        /// Duplicate titles keep their first key, and each failing key is skipped on its own.
        /// </summary>
        private void ScanObjects()
        {
            try
            {
                // The key names come from the module. With none, the object list keeps only "Any
                // object".
                if (module.ClassesRootSubkeys.Length > 0)
                {
                    // Iterates accumulated subkeys
                    foreach (string subKeyName in module.ClassesRootSubkeys)
                    {
                        try
                        {
                            // Opens subkey in read mode
                            using (RegistryKey subKey = Registry.ClassesRoot.OpenSubKey(subKeyName, false))
                            {
                                if (subKey != null)
                                {
                                    // Insertable value
                                    string title = null;

                                    // Gets the Insertable subkey
                                    using (RegistryKey insertable = subKey.OpenSubKey("Insertable"))
                                    {
                                        // Insertable subkey should exist
                                        if (insertable != null)
                                        {
                                            // Gets the subkey's title
                                            title = (string)subKey.GetValue(string.Empty);
                                        }
                                    }

                                    // If insertable value exists
                                    if (!string.IsNullOrEmpty(title) && !objectList.ContainsKey(title))
                                    {
                                        // Adds it to items
                                        objectList.Add(title, subKeyName);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Warn("Suppressed exception", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        #region Support functions
        /// <summary>
        /// Returns true when the header or footer does not exist or when reading it fails, so
        /// callers treat unreadable entries as empty.
        /// </summary>
        private bool IsHeaderFooterEmpty(Word.HeadersFooters headersFooters, Word.WdHeaderFooterIndex index)
        {
            dynamic hf = headersFooters[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
            try
            {
                try
                {
                    if (hf != null && hf.Exists)
                    {
                        return (bool)hf.IsEmpty;
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
            }
            finally
            {
                // The header or footer is released whether the check returns, fails or falls
                // through.
                BriraLin.Common.ComObjects.Release(hf);
            }

            // Assume empty header/footer
            return true;
        }
        #endregion

        /// <summary>
        /// This runs one Find.Execute2007 call with the dialog's current options. Returns true when
        /// Word found, and possibly replaced, a match. The range or selection that owns the Find
        /// moves onto the match.
        /// </summary>
        private bool FindAndReplace(Word.Find find, string findText, string replaceWith, Word.WdReplace replaceMode, bool searchInSelection)
        {
            bool FindForward = true;
            // Searches limited to a selection stop at its end. Otherwise they wrap. Directions 1
            // and 2 always stop, and direction 2 also searches backward.
            Word.WdFindWrap Wrap = searchInSelection ? Word.WdFindWrap.wdFindStop : Word.WdFindWrap.wdFindContinue;

            // For example, direction 0 with searchInSelection false searches forward and wraps,
            // and with searchInSelection true it stops at the end. Direction 1 searches forward
            // and stops, and direction 2 searches backward and stops, whatever searchInSelection
            // is.
            switch (currentSearchDirectionIndex)
            {
                case 1:
                    Wrap = Word.WdFindWrap.wdFindStop;
                    break;
                case 2:
                    Wrap = Word.WdFindWrap.wdFindStop;
                    FindForward = false;
                    break;
            }

            // Execute2007 takes every argument by reference as object, so each value is boxed into
            // its own variable.
            object findTextObj = findText;
            object MatchCase = CurrentMatchCase;
            object MatchWholeWords = CurrentMatchWholeWords;
            object MatchWildcards = CurrentUseWildcards;
            object MatchSoundsLike = CurrentSoundsLike;
            object MatchAllWordForms = CurrentFindAllWord;
            object forward = FindForward;
            object wrap = Wrap;
            object format = System.Type.Missing;
            // An empty replacement is passed as Missing, so a plain find does not set
            // Replacement.Text. As a result, a replace cannot substitute empty text.
            object replaceWithWrd = string.IsNullOrEmpty(replaceWith) ? System.Type.Missing : replaceWith;
            object replace = replaceMode;
            // Options the dialog does not offer are passed as Missing, so they are left
            // unspecified in the call.
            object matchKashida = System.Type.Missing;
            object matchDiacritics = System.Type.Missing;
            object matchAlefHamza = System.Type.Missing;
            object matchControl = System.Type.Missing;
            object matchPrefix = CurrentMatchPrefix;
            object matchSuffix = CurrentMatchSuffix;
            object matchPhrase = System.Type.Missing;
            object ignoreSpace = CurrentIgnoreWhiteSpaces;
            object ignorePunct = CurrentIgnorePunctuations;

            bool res = find.Execute2007(
                ref findTextObj,
                ref MatchCase,
                ref MatchWholeWords,
                ref MatchWildcards,
                ref MatchSoundsLike,
                ref MatchAllWordForms,
                ref forward,
                ref wrap,
                ref format,
                ref replaceWithWrd,
                ref replace,
                ref matchKashida,
                ref matchDiacritics,
                ref matchAlefHamza,
                ref matchControl,
                ref matchPrefix,
                ref matchSuffix,
                ref matchPhrase,
                ref ignoreSpace,
                ref ignorePunct);

            return res;
        }

        private void SearchInWholeDocument()
        {
            Word.Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                try
                {
                    Word.StoryRanges storyRanges = doc.StoryRanges;
                    for (int storyIdx = 1; storyIdx <= storyRanges.Count; storyIdx++)
                    {
                        Word.Range r = storyRanges[(Word.WdStoryType)storyIdx];
                        while (r != null)
                        {
                            Debug.WriteLine(r.Text);
                            r = r.NextStoryRange;
                        }
                    }
                }
                finally
                {
                    // Release COM objects
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Empty text steps to the next or previous item. Text starting with + or - moves by that
        /// many items relative to the current one. A plain number goes to that item. For example,
        /// "-3" goes back 3 items and "3" goes to item 3. Text that is not a number is ignored,
        /// except for bookmarks, comments, fields and objects, which use it as a name.
        /// </summary>
        private void GotoAction(bool forward)
        {
            var sel = wordApp.Selection;
            if (sel != null)
            {
                switch (currentGotoActionName)
                {
                    // Empty text steps one page in the chosen direction.
                    case "Page":
                        if (string.IsNullOrEmpty(currentGotoActionText))
                        {
                            if (forward)
                                sel.GoToNext(Word.WdGoToItem.wdGoToPage);
                            else
                                sel.GoToPrevious(Word.WdGoToItem.wdGoToPage);
                        }
                        else
                        {
                            int num;
                            // For example, "+2" goes 2 pages forward, "-2" goes 2 pages back and
                            // "12" goes to page 12.
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                object what = Word.WdGoToItem.wdGoToPage;
                                object which;
                                object count;
                                object name;
                                // A leading sign makes the move relative. The count is the
                                // absolute value, for example "-2" becomes previous with a count
                                // of 2.
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToNext;
                                    count = System.Type.Missing;
                                    // A plain page number is passed as the name, and Word reads it
                                    // as the page to go to.
                                    name = currentGotoActionText;
                                }
                                sel.GoTo(ref what, ref which, ref count, ref name);
                            }
                        }
                        break;

                    // Sections, lines, footnotes and endnotes below follow the same rules as
                    // pages.
                    case "Section":
                        if (string.IsNullOrEmpty(currentGotoActionText))
                        {
                            if (forward)
                                sel.GoToNext(Word.WdGoToItem.wdGoToSection);
                            else
                                sel.GoToPrevious(Word.WdGoToItem.wdGoToSection);
                        }
                        else
                        {
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                object what = Word.WdGoToItem.wdGoToSection;
                                object which;
                                object count;
                                object name;
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToNext;
                                    count = System.Type.Missing;
                                    name = currentGotoActionText;
                                }
                                sel.GoTo(ref what, ref which, ref count, ref name);
                            }
                        }
                        break;

                    case "Line":
                        if (string.IsNullOrEmpty(currentGotoActionText))
                        {
                            if (forward)
                                sel.GoToNext(Word.WdGoToItem.wdGoToLine);
                            else
                                sel.GoToPrevious(Word.WdGoToItem.wdGoToLine);
                        }
                        else
                        {
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                object what = Word.WdGoToItem.wdGoToLine;
                                object which;
                                object count;
                                object name;
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToNext;
                                    count = System.Type.Missing;
                                    name = currentGotoActionText;
                                }
                                sel.GoTo(ref what, ref which, ref count, ref name);
                            }
                        }
                        break;

                    // Bookmarks are only found by name, so the direction and any number are
                    // ignored.
                    case "Bookmark":
                        {
                            object what = Word.WdGoToItem.wdGoToBookmark;
                            object which = System.Type.Missing;
                            object count = System.Type.Missing;
                            object name = currentGotoActionText;
                            sel.GoTo(ref what, ref which, ref count, ref name);
                        }
                        break;

                    case "Comment":
                        {
                            object what = Word.WdGoToItem.wdGoToComment;
                            object which;
                            object count;
                            object name;
                            int num;
                            // A number is either relative or absolute. For example, "+1" moves to
                            // the next comment and "3" goes to comment 3 counted from the start.
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToAbsolute;
                                    count = num;
                                    name = System.Type.Missing;
                                }
                            }
                            else
                            {
                                // Any other text, including empty text, is a reviewer name
                                // searched in the chosen direction.
                                which = forward ? Word.WdGoToDirection.wdGoToNext : Word.WdGoToDirection.wdGoToPrevious;
                                count = 1;
                                // The "Any reviewer" entry means any comment, so an empty name is
                                // passed.
                                name = (!string.IsNullOrEmpty(currentGotoActionText) && currentGotoActionText.ToLower() != "any reviewer") ?
                                    currentGotoActionText : string.Empty;
                            }
                            sel.GoTo(ref what, ref which, ref count, ref name);
                        }
                        break;

                    case "Footnote":
                        if (string.IsNullOrEmpty(currentGotoActionText))
                        {
                            if (forward)
                                sel.GoToNext(Word.WdGoToItem.wdGoToFootnote);
                            else
                                sel.GoToPrevious(Word.WdGoToItem.wdGoToFootnote);
                        }
                        else
                        {
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                object what = Word.WdGoToItem.wdGoToFootnote;
                                object which;
                                object count;
                                object name;
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToNext;
                                    count = System.Type.Missing;
                                    name = currentGotoActionText;
                                }
                                sel.GoTo(ref what, ref which, ref count, ref name);
                            }
                        }
                        break;

                    case "Endnote":
                        if (string.IsNullOrEmpty(currentGotoActionText))
                        {
                            if (forward)
                                sel.GoToNext(Word.WdGoToItem.wdGoToEndnote);
                            else
                                sel.GoToPrevious(Word.WdGoToItem.wdGoToEndnote);
                        }
                        else
                        {
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                object what = Word.WdGoToItem.wdGoToEndnote;
                                object which;
                                object count;
                                object name;
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToNext;
                                    count = System.Type.Missing;
                                    name = currentGotoActionText;
                                }
                                sel.GoTo(ref what, ref which, ref count, ref name);
                            }
                        }
                        break;

                    // Fields follow the comment rules, with a field code as the name.
                    case "Field":
                        {
                            object what = Word.WdGoToItem.wdGoToField;
                            object which;
                            object count;
                            object name;
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToAbsolute;
                                    count = num;
                                    name = System.Type.Missing;
                                }
                            }
                            else
                            {
                                which = forward ? Word.WdGoToDirection.wdGoToNext : Word.WdGoToDirection.wdGoToPrevious;
                                count = 1;
                                // The "Any field" entry means any field, so an empty name is
                                // passed.
                                name = (!string.IsNullOrEmpty(currentGotoActionText) && currentGotoActionText.ToLower() != "any field") ?
                                    currentGotoActionText : string.Empty;
                            }
                            sel.GoTo(ref what, ref which, ref count, ref name);
                        }
                        break;

                    // Tables, graphics, equations and headings take a plain number as an absolute
                    // position, not as a name.
                    case "Table":
                        if (string.IsNullOrEmpty(currentGotoActionText))
                        {
                            if (forward)
                                sel.GoToNext(Word.WdGoToItem.wdGoToTable);
                            else
                                sel.GoToPrevious(Word.WdGoToItem.wdGoToTable);
                        }
                        else
                        {
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                object what = Word.WdGoToItem.wdGoToTable;
                                object which;
                                object count;
                                object name;
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToAbsolute;
                                    count = num;
                                    name = string.Empty;
                                }
                                sel.GoTo(ref what, ref which, ref count, ref name);
                            }
                        }
                        break;

                    case "Graphic":
                        if (string.IsNullOrEmpty(currentGotoActionText))
                        {
                            if (forward)
                                sel.GoToNext(Word.WdGoToItem.wdGoToGraphic);
                            else
                                sel.GoToPrevious(Word.WdGoToItem.wdGoToGraphic);
                        }
                        else
                        {
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                object what = Word.WdGoToItem.wdGoToGraphic;
                                object which;
                                object count;
                                object name;
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToAbsolute;
                                    count = num;
                                    name = string.Empty;
                                }
                                sel.GoTo(ref what, ref which, ref count, ref name);
                            }
                        }
                        break;

                    case "Equation":
                        if (string.IsNullOrEmpty(currentGotoActionText))
                        {
                            if (forward)
                                sel.GoToNext(Word.WdGoToItem.wdGoToEquation);
                            else
                                sel.GoToPrevious(Word.WdGoToItem.wdGoToEquation);
                        }
                        else
                        {
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                object what = Word.WdGoToItem.wdGoToEquation;
                                object which;
                                object count;
                                object name;
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToAbsolute;
                                    count = num;
                                    name = string.Empty;
                                }
                                sel.GoTo(ref what, ref which, ref count, ref name);
                            }
                        }
                        break;

                    // Objects follow the comment rules, with an object title or class name as the
                    // name.
                    case "Object":
                        {
                            object what = Word.WdGoToItem.wdGoToObject;
                            object which;
                            object count;
                            object name;
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToAbsolute;
                                    count = num;
                                    name = System.Type.Missing;
                                }
                            }
                            else
                            {
                                which = forward ? Word.WdGoToDirection.wdGoToNext : Word.WdGoToDirection.wdGoToPrevious;
                                count = 1;
                                name = (!string.IsNullOrEmpty(currentGotoActionText) && currentGotoActionText.ToLower() != "any object") ?
                                    currentGotoActionText : string.Empty;
                                // A chosen object title is replaced with the registry class name
                                // saved for it in ScanObjects.
                                if (objectList != null && objectList.ContainsKey(currentGotoActionText))
                                {
                                    // Only a non-empty name is replaced, so "Any object" still
                                    // goes by no name.
                                    if (!string.IsNullOrEmpty((string)name))
                                        name = objectList[currentGotoActionText];
                                }
                            }
                            sel.GoTo(ref what, ref which, ref count, ref name);
                        }
                        break;

                    case "Heading":
                        if (string.IsNullOrEmpty(currentGotoActionText))
                        {
                            if (forward)
                                sel.GoToNext(Word.WdGoToItem.wdGoToHeading);
                            else
                                sel.GoToPrevious(Word.WdGoToItem.wdGoToHeading);
                        }
                        else
                        {
                            int num;
                            if (int.TryParse(currentGotoActionText, out num))
                            {
                                object what = Word.WdGoToItem.wdGoToHeading;
                                object which;
                                object count;
                                object name;
                                if (currentGotoActionText.Trim().StartsWith("+") || currentGotoActionText.Trim().StartsWith("-"))
                                {
                                    which = num < 0 ? Word.WdGoToDirection.wdGoToPrevious : Word.WdGoToDirection.wdGoToNext;
                                    count = num < 0 ? num * -1 : num;
                                    name = string.Empty;
                                }
                                else
                                {
                                    which = Word.WdGoToDirection.wdGoToAbsolute;
                                    count = num;
                                    name = string.Empty;
                                }
                                sel.GoTo(ref what, ref which, ref count, ref name);
                            }
                        }
                        break;
                }

                // The selection is released after any of the go-to moves.
                BriraLin.Common.ComObjects.Release(sel);
            }
        }
        #endregion

        #region Support functions
        /// <summary>
        /// Opens a custom undo record so every edit until EndUndo undoes as one step. If it fails,
        /// it is logged and the edits are left ungrouped.
        /// </summary>
        private void StartUndo(string undoName)
        {
            // The UndoRecord is kept in undoRecord so EndUndo can close and release it.
            try
            {
                undoRecord = module.WordApp.UndoRecord;
                undoRecord.StartCustomRecord(undoName);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        /// <summary>
        /// Does nothing when StartUndo failed before it took the record.
        /// </summary>
        private void EndUndo()
        {
            if (undoRecord != null)
            {
                try
                {
                    undoRecord.EndCustomRecord();
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(undoRecord);
                    undoRecord = null;
                }
            }
        }

        /// <summary>
        /// Checks that the match does not continue a word on either side. For example, "cat" at 10
        /// to 13 fails if position 9 or 13 holds a letter or digit. The check only applies when the
        /// match itself starts or ends with a letter or digit.
        /// </summary>
        private static bool IsWholeWordsMatch(Word.Document doc, int start, int end, string text)
        {
            // Short circuit empty matches (heuristic to avoid consideration of the empty match at the end-o-doc).
            if (string.IsNullOrEmpty(text))
                return true;

            // start > 0 skips the left check at the document start. For example, "cat" at 0 is
            // only checked on its right.
            if (char.IsLetterOrDigit(text[0]) && start > 0 && char.IsLetterOrDigit(CharAt(doc, start - 1)))
                return false;

            // Past the document end CharAt returns '\0', which is not a letter or digit, so a
            // match at the end passes this check.
            if (char.IsLetterOrDigit(text[text.Length - 1]) && char.IsLetterOrDigit(CharAt(doc, end)))
                return false;

            return true;
        }

        /// <summary>
        /// Returns the end position of the main story. Replace all compares it before and after
        /// each replacement to measure the length change.
        /// </summary>
        private static int DocumentEnd(Word.Document doc)
        {
            Word.Range r = null;
            try
            {
                // Content spans the main story, so only changes to the main text move this value.
                r = doc.Content;
                return r.End;
            }
            finally
            {
                // Release only the Range ... No disposable objects in the chain
                if (r != null)
                    BriraLin.Common.ComObjects.Release(r);
            }
        }

        /// <summary>
        /// Returns '\0' when the position is out of range or has no text, so a check at the
        /// document edge counts as a word boundary.
        /// </summary>
        private static char CharAt(Word.Document doc, int position)
        {
            Word.Range r = null;
            try
            {
                // Moderately / relatively expensive operation (creates a new Range object each time).
                object start = position;
                // The range covers one character. Reading past the end returns '\0', through the
                // empty-text check or the catch.
                object end = position + 1;
                r = doc.Range(ref start, ref end);

                string t = r.Text;
                return string.IsNullOrEmpty(t) ? '\0' : t[0];
            }
            catch (Exception)
            {
                return '\0';
            }
            finally
            {
                // Release only the Range ... No other disposable objects in the chain
                if (r != null)
                    BriraLin.Common.ComObjects.Release(r);
            }
        }
        #endregion

        /// <summary>
        /// Tags both the pane shown in the window and the pane a stored match belongs to. None
        /// means neither a header nor a footer.
        /// </summary>
        private enum HeaderFooterWindowType
        {
            None,
            Header,
            Footer
        }
        #endregion

        #region Private internal class
        /// <summary>
        /// One stored match. Start and End are document positions. StartInComment and EndInComment
        /// are set only for comment matches that were remapped to their anchor. HeaderFooterType
        /// tells which pane a header or footer match belongs to.
        /// </summary>
        private struct FoundRangeInfo
        {
            /// <summary>
            /// As a struct, each entry in foundRanges is a copy, so changing one means writing a
            /// new value at its index.
            /// </summary>
            public int Start;
            public int End;
            /// <summary>
            /// Stays 0 for entries that were not remapped. SearchInComments uses an EndInComment of
            /// 0 to tell those entries apart.
            /// </summary>
            public int StartInComment;
            public int EndInComment;
            public bool InCommentPane;
            public HeaderFooterWindowType HeaderFooterType;
            public bool IsFootnote;
            public bool IsEndnote;
        }
        #endregion
    }
}
