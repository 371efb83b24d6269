/*
 * Drives a Word search and navigation pane: it runs a text search over several document stories,
 * or lists graphics, tables, equations, note references or comments, and stores each hit as a
 * FoundRangeInfo with an RTF line for the results list. Search first clears the previous run,
 * undoing its highlighting inside an undo record, then refreshes headings and reviewers and
 * dispatches on the requested kind. When nothing is found it lists every page with a zero count.
 * SearchInRange and the table, equation, note and comment finders add one results line per
 * FoundRangeInfo, so one index addresses both lists. The Get and Select methods map between
 * results, pages and headings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using Microsoft.Office.Interop.Word;
using System.Drawing;
using System.Runtime.InteropServices;
using BriraLin.RTF;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    internal partial class SearchNavigationModel
    {
        #region Private Variables
        /// <summary>
        /// Set once in the constructor from the add-in module. The Document, Range and Window
        /// objects read through it are released with ComObjects.Release in finally blocks, so each
        /// method that reads one has to keep that pattern.
        /// </summary>
        private Microsoft.Office.Interop.Word._Application wordApp = null;    // Word Application
        private Microsoft.Office.Interop.Word.Window wordWnd = null;
        /// <summary>
        /// found is set only by Search and is exposed through Found; it stays true only when the
        /// last Search recorded at least one hit.
        /// </summary>
        private bool dirty = false;
        private bool found = false;
        private string searchError = null;

        private BriraLin.WordAddIn.AddinModule module = null;
        /// <summary>
        /// Held only between StartUndo and EndUndo, which releases it and sets it back to null;
        /// Unload also releases it if a search left it set.
        /// </summary>
        private Microsoft.Office.Interop.Word.UndoRecord undoRecord = null;
        /// <summary>
        /// -1 means no custom undo level is saved; StartUndo stores the level only when called with
        /// saveLevel true, as Search does for the text search.
        /// </summary>
        private int customUndoRecordLevel = -1;

        private int currentSearchTabIndex = 0;
        private bool currentMatchCase = false;
        private bool currentFindWholeWords = false;
        private bool currentUseWildcards = false;        // the Selection search options
        private bool currentSoundsLike = false;
        private bool currentFindAllWord = false;
        private bool currentHighlightAll = false;
        private bool currentMatchPrefix = false;
        private bool currentMatchSuffix = false;
        private bool currentIgnorePunctuations = false;
        private bool currentIgnoreWhiteSpaces = false;

        private string lastFindValue = null;
        private string currentFindValue = null;

        /// <summary>
        /// One entry per recorded hit, in the order the hits were found. The text search stops
        /// adding when the count reaches maxFoundItems, and UpdateComments, UpdateFootnotes and
        /// UpdateEndnotes replace entries in place, so the index of each entry never shifts.
        /// </summary>
        private List<FoundRangeInfo> foundRanges = new List<FoundRangeInfo>();
        /// <summary>
        /// Indexes here match the headings list of display strings: UpdateFoundHeading changes an
        /// entry and its display text at the same index.
        /// </summary>
        private List<FoundHeadingsInfo> foundHeadings = new List<FoundHeadingsInfo>();
        /// <summary>
        /// Keyed by page number, so Pages returns the page lines in ascending page order and a
        /// position in this list is what SelectPage takes.
        /// </summary>
        private SortedList<int, FoundPagesInfo> foundPages = new SortedList<int, FoundPagesInfo>();
        private List<int> foundPageNumbers = new List<int>();           // the internal data

        private List<string> headings = new List<string>();             // the Headings listview items texts
        private List<string> results = new List<string>();              // the Search Results listview items texts
        private List<string> reviewers = new List<string>();            // the reviewers combobox items

        private int lastSearchOptionIndex = -1;
        private string lastSearchOptionName = null;                     // the last search mode (index and the name)
        private string lastSearchOptionValue = null;                    // the last search option value (the text of combobox item)

        /// <summary>
        /// SearchInRange and FindAnywhere compare with ==, which works because hits are added one
        /// at a time and the check runs after each add. The table, equation, note and comment
        /// finders do not check this limit.
        /// </summary>
        private int maxFoundItems = 100;                                // max number of search results
        /// <summary>
        /// The Stopwatch and the time fields below only feed the timing line that Search writes to
        /// the debug log; the per-match fields are accumulated inside SearchInRange.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch timingWatch = new System.Diagnostics.Stopwatch();
        private long timeFind = 0;
        private long timeTable = 0;
        private long timePage = 0;
        private long timeContext = 0;
        private long timeHighlight = 0;
        private long timeRecord = 0;
        private long timeRtf = 0;
        private int timingMatches = 0;
        /// <summary>
        /// Raw Stopwatch ticks, not milliseconds; TimingMs converts them.
        /// </summary>
        private long TimingNow {
            get { return timingWatch.ElapsedTicks; }
        }
        /// <summary>
        /// Multiplies before dividing to keep precision: with a Frequency of 10,000,000 ticks per
        /// second, 25,000,000 ticks give 25,000,000,000 / 10,000,000 = 2500 ms.
        /// </summary>
        private static long TimingMs(long ticks) {
            return ticks * 1000 / System.Diagnostics.Stopwatch.Frequency;
        }

        private bool lastSearchViaMenu = false;
        //---------------------------------------------------------------
        private float defaultFontSize = 10.0f;
        private System.Windows.Forms.Timer clearAllTimer = null;
        private bool exitPending = false;
        #endregion

        #region Private Constants
        /// <summary>
        /// With 60 characters before and 120 after, a match at positions 200..205 gets a context
        /// window of 140..325; near the story start the window start is clamped to 0.
        /// </summary>
        private const int ContextCharsBefore = 60;                      // context chars taken before the match
        private const int ContextCharsAfter = 120;                      // context chars taken after the match
        #endregion

        #region Public Constructors
        /// <summary>
        /// AddinModule.CurrentInstance must already be set when the model is built, because the
        /// Word application is read from it here.
        /// </summary>
        public SearchNavigationModel()
        {
            module = AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }
        #endregion

        #region Public Properties
        public bool Found { get { return found; } }
        public string SearchError { get { return searchError; } }

        public int CurrentSearchTabIndex { get { return currentSearchTabIndex; } set { if (currentSearchTabIndex != value) currentSearchTabIndex = value; } }
        public bool CurrentMatchCase { get { return currentMatchCase; } set { if (currentMatchCase != value) currentMatchCase = value; } }
        public bool CurrentFindWholeWords { get { return currentFindWholeWords; } set { if (currentFindWholeWords != value) currentFindWholeWords = value; } }
        public bool CurrentUseWildcards { get { return currentUseWildcards; } set { if (currentUseWildcards != value) currentUseWildcards = value; } }
        public bool CurrentSoundsLike { get { return currentSoundsLike; } set { if (currentSoundsLike != value) currentSoundsLike = value; } }
        public bool CurrentFindAllWord { get { return currentFindAllWord; } set { if (currentFindAllWord != value) currentFindAllWord = value; } }
        public bool CurrentHighlightAll { get { return currentHighlightAll; } set { if (currentHighlightAll != value) currentHighlightAll = value; } }
        public bool CurrentMatchPrefix { get { return currentMatchPrefix; } set { if (currentMatchPrefix != value) currentMatchPrefix = value; } }
        public bool CurrentMatchSuffix { get { return currentMatchSuffix; } set { if (currentMatchSuffix != value) currentMatchSuffix = value; } }
        public bool CurrentIgnorePunctuations { get { return currentIgnorePunctuations; } set { if (currentIgnorePunctuations != value) currentIgnorePunctuations = value; } }
        public bool CurrentIgnoreWhiteSpaces { get { return currentIgnoreWhiteSpaces; } set { if (currentIgnoreWhiteSpaces != value) currentIgnoreWhiteSpaces = value; } }

        public string CurrentFindValue { get { return currentFindValue; } set { if (currentFindValue != value) currentFindValue = value; } }
        public string LastFindValue { get { return lastFindValue; } set { lastFindValue = value; } }

        public List<string> Headings { get { return headings; } }
        /// <summary>
        /// Built on each read from the SortedList values, so the array is in ascending page order
        /// and is a new array each time.
        /// </summary>
        public string[] Pages { get { return foundPages.Values.Select(e => e.Text).ToArray(); } }
        public List<string> Results { get { return results; } }
        public List<string> Reviewers { get { return reviewers; } }

        public int LastSearchOptionIndex { get { return lastSearchOptionIndex; } }
        public string LastSearchOptionName { get { return lastSearchOptionName; } }
        public string LastSearchOptionValue { get { return lastSearchOptionValue; } }
        /// <summary>
        /// Index 0 is the plain text search, 1 to 5 are the object searches chosen by name in
        /// Search, and -1 means no search has run since the last clear.
        /// </summary>
        public bool LastSearchViaMenu { get { return (lastSearchOptionIndex >= 1) && (lastSearchOptionIndex <= 5); } }
        public bool ExitPending { get { return exitPending; } set { exitPending = value; } }

        private bool resultsHighlighted = false;
        private int lastUndoLevel = -1;
        private int currentRevisionsCount = 0;
        #endregion

        #region Public Events
        public event System.EventHandler OnInitialize;
        #endregion

        #region Public Methods
        /// <summary>
        /// Stores the RTF font size used by ComposeRTFText, replaces the delayed-clear timer and
        /// fills headings, reviewers and pages from the active document.
        /// </summary>
        public void InitializeInternalData(float defaultFontSize)
        {
            this.defaultFontSize = defaultFontSize;

            // The timer is created here but started only by Unload; a clear still pending from the
            // last Unload is done now, before the lists are filled again.
            if (clearAllTimer != null && clearAllTimer.Enabled)
                ClearAllTimer_Tick(clearAllTimer, EventArgs.Empty);
            // A new timer is made on every initialization because the tick handler disposes the
            // timer and sets the field to null after one use.
            clearAllTimer = new System.Windows.Forms.Timer();
            clearAllTimer.Interval = 500;
            clearAllTimer.Tick += ClearAllTimer_Tick;

            InitializeCurrentSelection(force: true);
        }

        /// <summary>
        /// Refreshes headings, reviewers and the page list from whichever document is active now.
        /// Errors in any step are logged, the remaining steps in that try are skipped, and the
        /// document reference is still released.
        /// </summary>
        public bool InitializeCurrentSelection(bool force)
        {
            exitPending = false;
            Document doc = wordApp.ActiveDocument;
            if (doc != null) {
                try {
                    // should be called not only from Initialization procedure but from TabOption and SelectOption as well:
                    // may be user changed documents (active) in Word while the dialog was opened...

                    SearchHeadings(doc);
                    SearchReviewers(doc);

                    SearchAllPages(doc);    // what about a table at the second page which is started at the first page?
                } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); } finally { BriraLin.Common.ComObjects.Release(doc); }
            }

            return true;
        }

        /// <summary>
        /// Does not clear the lists at once: starting the timer defers ClearAll by 500 ms. If
        /// InitializeInternalData has not created the timer, nothing is cleared here.
        /// </summary>
        public void Unload()
        {
            if (clearAllTimer != null)
                clearAllTimer.Start();
            
            // Releases an undo record only if an earlier StartUndo left one open; EndUndo normally
            // releases it and sets the field to null.
            if (undoRecord != null)
                BriraLin.Common.ComObjects.Release(undoRecord);
        }

        /// <summary>
        /// objectName empty or null runs the text search for currentFindValue; otherwise it names
        /// an object kind. Returns the same value as Found. Exceptions from the search steps are
        /// caught and their message is kept in SearchError.
        /// </summary>
        public bool Search(string objectName, string value)
        {
            // value: for the comments search, the reviewer's index (1 = all reviewers)
            timingWatch.Restart();
            // Resets every timing accumulator so the log line describes only this call.
            timeFind = timeTable = timePage = timeContext = timeHighlight = timeRecord = timeRtf = 0;
            timingMatches = 0;
            long timingHeadings = 0, timingReviewers = 0, timingFindAnywhere = 0, timingFoundPages = 0;

            found = false;
            searchError = null;

            // ClearAll removes the previous highlighting in its own undo record and empties all
            // lists before the new run; the selection is then moved back to the main document so
            // the new search does not start in a header or footer view.
            ClearAll();
            SwitchToMainDocView();

            Document doc = wordApp.ActiveDocument;
            // These reset values hold if the active document is null, so the properties then
            // report that no search ran.
            lastSearchOptionIndex = -1;
            lastSearchOptionName = string.Empty;
            lastSearchOptionValue = string.Empty;
            resultsHighlighted = false;
            customUndoRecordLevel = -1;
            currentRevisionsCount = 0;
            //--------------------------
            if (doc != null)
            {
                long tStart;
                // Before searching
                tStart = TimingNow; SearchHeadings(doc); timingHeadings = TimingNow - tStart;
                // Headings must be listed before any finder runs, because UpdateFoundHeading maps
                // each new hit to an entry of that list; reviewers must be listed before the
                // Comments case reads them by index.
                tStart = TimingNow; SearchReviewers(doc); timingReviewers = TimingNow - tStart;
                try
                {
                    if (objectName == null || objectName.Length == 0)
                    {
                        lastSearchOptionIndex = 0;
                        lastSearchOptionName = "Main document";

                        // The highlighting done while searching is grouped into one undo record
                        // named here, and its level is saved in customUndoRecordLevel.
                        StartUndo("Highlight search results", true);
                        try
                        {
                            tStart = TimingNow;
                            bool bFoundAnywhere = FindAnywhere(doc, currentFindValue);
                            timingFindAnywhere = TimingNow - tStart;
                            // Both conditions are required: SearchInRange reports success even for
                            // matches inside tables, which it does not record, so a search with
                            // only such matches leaves found false.
                            if (bFoundAnywhere && foundRanges.Count > 0)
                            {
                                lastFindValue = currentFindValue;
                                found = true;
                                // resultsHighlighted lets ClearAll remove the highlighting later
                                // even if currentHighlightAll has been switched off in the
                                // meantime.
                                if (currentHighlightAll)
                                    resultsHighlighted = true;
                            }
                        }
                        finally
                        {
                            EndUndo();
                        }
                    }
                    else
                    {
                        // Only the Comments case sets a value; the other object kinds keep it
                        // empty.
                        lastSearchOptionValue = string.Empty;

                        switch (objectName)
                        {
                            // Textual search options
                            case "Graphics":
                                {
                                    // search graphics (shapes)
                                    lastSearchOptionIndex = 1;
                                    lastSearchOptionName = "Graphics";
                                    if (FindAllShapes(doc))
                                        found = true;
                                    break;
                                }
                            case "Tables":
                                {
                                    // search tables
                                    lastSearchOptionIndex = 2;
                                    lastSearchOptionName = "Tables";
                                    if (FindAllTables(doc))
                                        found = true;
                                    break;
                                }
                            case "Equations":
                                {
                                    // search equations
                                    lastSearchOptionIndex = 3;
                                    lastSearchOptionName = "Equations";
                                    if (FindAllEquations(doc))
                                        found = true;
                                    break;
                                }
                            case "FootnotesEndnotes":
                                {
                                    // search footnotes and endnotes
                                    lastSearchOptionIndex = 4;
                                    lastSearchOptionName = "Footnotes/Endnotes";
                                    if (FindAllFootnotesEndnotes(doc))
                                        found = true;
                                    break;
                                }
                            case "Comments":
                                {
                                    // search comments
                                    lastSearchOptionIndex = 5;
                                    lastSearchOptionName = "Comments";
                                    int authorIndex;
                                    // A value that is not an integer searches nothing and leaves
                                    // found false.
                                    if (int.TryParse(value, out authorIndex))
                                    {
                                        // search comments of the selected author (or of all authors)
                                        if (authorIndex > 1 && authorIndex <= reviewers.Count)
                                            lastSearchOptionValue = reviewers[authorIndex - 1];
                                        else
                                            lastSearchOptionValue = string.Empty;
                                        if (FindAllCommentsByAuthor(doc, authorIndex))
                                            found = true;
                                    }

                                    break;
                                }
                        }
                    }

                    // When nothing was found the page list is filled with every page and a count
                    // of zero, so the pages view still has entries; after a successful search it
                    // only holds pages with hits.
                    if (!found)
                    {
                        tStart = TimingNow; SearchAllPages(doc); timingFoundPages = TimingNow - tStart;
                    }
                }
                catch (Exception exception)
                {
                    // Only the message is kept; the caller reads it through SearchError.
                    searchError = exception.Message;
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
            // Written on every call, including failed ones, with the total time, the number of
            // results kept, the number of matches recorded and the cost of each stage.
            string threadId = Thread.CurrentThread.ManagedThreadId.ToString();
            BriraLin.Common.AppLogger.Debug("SEARCH TIMING: model: '" + currentFindValue + "' (" + (objectName ?? "text") + ") on thread " + threadId + ": " +
                $"{TimingMs(timingWatch.ElapsedTicks)} ms, {foundRanges.Count} results from {timingMatches} matches (max {maxFoundItems}) - " +
                $"headings {TimingMs(timingHeadings)}, reviewers {TimingMs(timingReviewers)}, find anywhere {TimingMs(timingFindAnywhere)}, all pages {TimingMs(timingFoundPages)} ms; " +
                $"in the matches: Find {TimingMs(timeFind)}, in-table {TimingMs(timeTable)}, page number {TimingMs(timePage)}, " +
                $"context {TimingMs(timeContext)}, highlight {TimingMs(timeHighlight)}, record {TimingMs(timeRecord)}, RTF {TimingMs(timeRtf)} ms");
            return found;
        }

        /// <summary>
        /// Empties every list and refills headings, reviewers and pages from the active document,
        /// the same state as after initialization.
        /// </summary>
        public void ClearSearch()
        {
            ClearAll();
            InitializeCurrentSelection(force: true);
        }

        public bool IsDocumentPaneActive()
        {
            Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                Window activeWindow = null;
                try
                {
                    activeWindow = doc.ActiveWindow;
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); } finally { if (activeWindow != null) BriraLin.Common.ComObjects.Release(activeWindow); ; BriraLin.Common.ComObjects.Release(doc); }
            }
            return false;
        }
        #endregion

        #region Public Navigation Methods
        /// <summary>
        /// The range starts and ends at the heading start, so selecting it puts a collapsed caret
        /// at the start of the heading. An index outside foundHeadings throws from the list
        /// indexer; the finally block still releases the range and the document.
        /// </summary>
        public void SelectHeading(int index)
        {
            Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                Range selectionRange = null;
                //---------------------------
                try
                {
                    SwitchToMainDocView();

                    FoundHeadingsInfo info = foundHeadings[index];
                    object stObj = info.Start;
                    object endObj = info.Start;
                    selectionRange = doc.Range(ref stObj, ref endObj);
                    if (selectionRange != null)
                    {
                        selectionRange.Select();
                    }
                }
                finally
                {
                    if (selectionRange != null) BriraLin.Common.ComObjects.Release(selectionRange); ;
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// index is a position in foundPages, not a page number; the page number stored there is
        /// passed to GoTo as an absolute page.
        /// </summary>
        public void SelectPage(int index)
        {
            Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                Range selectionRange = null;
                //-----------------------------------
                try
                {
                    SwitchToMainDocView();

                    // GoTo returns the start of that page, and selecting that range moves Word's
                    // insertion point there.
                    object what = WdGoToItem.wdGoToPage; object which = WdGoToDirection.wdGoToAbsolute; object count = foundPages.Values[index].Number; object name = Type.Missing;
                    selectionRange = doc.GoTo(ref what, ref which, ref count, ref name);
                    if (selectionRange != null)
                    {
                        selectionRange.Select();
                    }
                }
                finally
                {
                    if (selectionRange != null) BriraLin.Common.ComObjects.Release(selectionRange); ;
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Returns the page number of the active end of the current selection, or 0 when there is
        /// no selection or no range.
        /// </summary>
        public int GetCurrentPageNumber()
        {
            BriraLin.Common.AppLogger.Debug("PageDetection: GetCurrentPageNumber — enter");
            Selection sel = null; Range selRange = null;
            try
            {
                sel = wordApp.Selection;
                if (sel != null)
                {
                    selRange = sel.Range;
                    if (selRange != null)
                        return (int)selRange.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);
                }
            }
            finally
            {
                if (selRange != null) BriraLin.Common.ComObjects.Release(selRange);
                if (sel != null) BriraLin.Common.ComObjects.Release(sel);
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 for an index outside the results, so the caller can tell a missing result
        /// from page numbers, which start at 1.
        /// </summary>
        public int GetPageByResultIndex(int index)
        {
            if (index >= 0 && index < foundRanges.Count)
            {
                return foundRanges[index].Page;
            }
            return -1;
        }

        /// <summary>
        /// Maps a page number to its position in the page list. Example: with keys 2, 5 and 9,
        /// number 5 gives 1 and number 6 gives -1.
        /// </summary>
        public int GetPageIndex(int number)
        {
            if (foundPages.Count > 0)
            {
                return foundPages.IndexOfKey(number);
            }
            return -1;
        }

        /// <summary>
        /// HeadingIndex is -1 when no heading starts at or before the hit, so the caller gets -1 in
        /// that case as well as for a bad index.
        /// </summary>
        public int GetHeadingByResultIndex(int index)
        {
            if (index >= 0 && index < foundRanges.Count)
            {
                return foundRanges[index].HeadingIndex;
            }
            return -1;
        }

        public int GetPageByHeadingIndex(int index)
        {
            if (index >= 0 && index < foundHeadings.Count)
            {
                return foundHeadings[index].Page;
            }
            return -1;
        }
        #endregion

        #region Private Internal Methods
        /// <summary>
        /// The timer is stopped first so the tick runs once; then the lists are cleared and the
        /// timer is disposed and dropped, which is why InitializeInternalData has to create a new
        /// one.
        /// </summary>
        private void ClearAllTimer_Tick(object sender, EventArgs e)
        {
            if (clearAllTimer != null)
            {
                clearAllTimer.Stop();
                try
                {
                    ClearAll();
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                finally
                {
                    clearAllTimer.Dispose();
                    clearAllTimer = null;
                }
            }
        }

        /// <summary>
        /// Counts the revisions of the document in wordWnd; returns 0 when wordWnd is null, the
        /// document is null or reading the revisions fails.
        /// </summary>
        private int GetCurrentRevisionsCount()
        {
            if (wordWnd != null)
            {
                Document doc = wordWnd.Document;
                if (doc != null)
                {
                    Revisions revisions = null;
                    try
                    {
                        revisions = doc.Revisions;
                        if (revisions != null)
                        {
                            return revisions.Count;
                        }
                    }
                    catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); } finally { if (revisions != null) BriraLin.Common.ComObjects.Release(revisions);  BriraLin.Common.ComObjects.Release(doc); }
                }
            }
            return 0;
        }

        /// <summary>
        /// Removes highlighting left by the last search, then empties all lists and resets the
        /// last-search fields. The highlight removal is grouped under the undo name "Clear
        /// highlighting" without saving the undo level.
        /// </summary>
        private void ClearAll()
        {
            // Clear found elements highlighting
            if (foundRanges.Count > 0)
            {
                StartUndo("Clear highlighting", false);
                try
                {
                    foreach (FoundRangeInfo info in foundRanges)
                    {
                        if (info.RangeObj != null)
                        {
                            // only when the results could have been highlighted
                            if (currentHighlightAll || resultsHighlighted)
                            {
                                try
                                {
                                    // The color is read first so that ranges already without
                                    // highlight are not written to again.
                                    if ((int)info.RangeObj.HighlightColorIndex != (int)WdColorIndex.wdNoHighlight) info.RangeObj.HighlightColorIndex = WdColorIndex.wdNoHighlight;
                                }
                                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                            }
                        }
                    }
                }
                finally
                {
                    EndUndo();
                }
            }

            // Clear whole lists we've made
            foundRanges.Clear();
            results.Clear();
            foundHeadings.Clear();
            headings.Clear();
            //---------
            foreach (FoundPagesInfo pageInfo in foundPages.Values)
            {
                if (pageInfo.Thumbnail != null)
                {
                    pageInfo.Thumbnail.Dispose();
                }
            }
            foundPages.Clear();
            //-------------
            foundPageNumbers.Clear();
            // Cleared to empty strings rather than null, so the properties never return null after
            // a clear.
            lastFindValue = string.Empty;
            lastSearchOptionIndex = -1;
            lastSearchOptionName = string.Empty;
            lastSearchOptionValue = string.Empty;
            customUndoRecordLevel = -1;
            currentRevisionsCount = 0;
        }

        /// <summary>
        /// Sets the active pane's view back to the main document when a header, footer or other
        /// story view is open, so that selecting main-document ranges shows them in the body.
        /// Failures are logged and ignored.
        /// </summary>
        private void SwitchToMainDocView()
        {
            Pane pane = null;
            View view = null;
            Window window = wordApp.ActiveWindow;
            if (window != null)
            {
                try
                {
                    pane = window.ActivePane;
                    if (pane != null)
                    {
                        view = pane.View;
                        if (view != null)
                        {
                            if (view.SeekView != WdSeekView.wdSeekMainDocument)
                                view.SeekView = WdSeekView.wdSeekMainDocument;
                        }
                    }
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); } finally { if (view != null) BriraLin.Common.ComObjects.Release(view); if (pane != null) BriraLin.Common.ComObjects.Release(pane); BriraLin.Common.ComObjects.Release(window); }
            }
        }

        /// <summary>
        /// Runs a single forward find through Execute2007 with the current options passed as
        /// arguments. With stopIfnotFound false, wdFindContinue wraps to the start and keeps going;
        /// with true, wdFindStop stops at the end of the range.
        /// </summary>
        private bool Find(Find find, string findText, bool stopIfnotFound = false)
        {
            const bool bForward = true;
            WdFindWrap findWrap = (stopIfnotFound ? WdFindWrap.wdFindStop : WdFindWrap.wdFindContinue);

            object text = findText;
            object matchCase = currentMatchCase;
            object findWholeWords = currentFindWholeWords;
            object useWildcards = currentUseWildcards;
            object soundsLike = currentSoundsLike;
            object findAllWords = currentFindAllWord;
            object forward = bForward;
            object wrap = findWrap;
            object format = System.Type.Missing;
            object replaceWith = System.Type.Missing;
            object replace = System.Type.Missing;
            object findMatchKashida = System.Type.Missing;
            object findMatchDiacritics = System.Type.Missing;
            object findMatchAlefHamza = System.Type.Missing;
            object findMatchControl = System.Type.Missing;
            object findMatchPrefix = currentMatchPrefix;
            object findMatchSuffix = currentMatchSuffix;
            object findMatchPhrase = System.Type.Missing;
            object findIgnoreWhiteSpaces = currentIgnoreWhiteSpaces;
            object findIgnorePunctuations = currentIgnorePunctuations;
            //--------------------
            object highlightColor = Color.Yellow;
            object matchAll = System.Type.Missing;
            object preserveCase = System.Type.Missing;

            // Execute2007 takes every option by reference, which is why each value is boxed into
            // an object local first; Type.Missing leaves an option at Word's default.
            return find.Execute2007(ref text, ref matchCase, ref findWholeWords,
                                    ref useWildcards, ref soundsLike, ref findAllWords,
                                    ref forward, ref wrap, ref format, ref replaceWith,
                                    ref replace, ref findMatchKashida, ref findMatchDiacritics,
                                    ref findMatchAlefHamza, ref findMatchControl,
                                    ref findMatchPrefix, ref findMatchSuffix, ref findMatchPhrase,
                                    ref findIgnoreWhiteSpaces, ref findIgnorePunctuations);
        }

        // The story types present in the document; null when they cannot be listed.
        private static HashSet<WdStoryType> PresentStories(StoryRanges stories)
        {
            try
            {
                // Each range yielded by enumerating StoryRanges adds its story type; the set keeps
                // each type once. On failure the caller receives null and then tries each story
                // type directly.
                HashSet<WdStoryType> present = new HashSet<WdStoryType>();
                foreach (Range s in stories) present.Add(s.StoryType);
                return present;
            }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("The document's story types could not be listed", ex); return null;  }
        }

        /// <summary>
        /// Searches the main text, footnotes, endnotes, comments, text frames and primary header
        /// and footer stories in that order until maxFoundItems is reached. Screen updating is off
        /// during the walk and is turned back on in the finally block. findText is not read here:
        /// SearchInRange takes the text from currentFindValue through PrepareFind.
        /// </summary>
        private bool FindAnywhere(Document doc, string findText)
        {
            bool success = false;
            StoryRanges stories = doc.StoryRanges;
            // only the stories present in the document are taken: a missing story throws
            HashSet<WdStoryType> present = PresentStories(stories);
            WdStoryType[] kinds = { WdStoryType.wdMainTextStory, WdStoryType.wdFootnotesStory, WdStoryType.wdEndnotesStory, WdStoryType.wdCommentsStory, WdStoryType.wdTextFrameStory, WdStoryType.wdPrimaryHeaderStory, WdStoryType.wdPrimaryFooterStory };
            try
            {
                // disable the screen updating while searching: otherwise it starts blinking
                wordApp.ScreenUpdating = false;

                // find for all possible story types (if wanted number of results is still not reached)
                for (int i = 0; i < kinds.Length; i++)
                {
                    // Checked before each story kind so that a full result list skips the
                    // remaining kinds.
                    if (foundRanges.Count == maxFoundItems)         // break the search if max number reached
                        break;

                    Range rangeStory = null;
                    try
                    {
                        try {
                              // Indexing StoryRanges with a type that the document lacks throws;
                              // when the present set is known such types are skipped, and
                              // otherwise the exception is logged and rangeStory stays null.
                              if (present == null || present.Contains(kinds[i]))
                                rangeStory = stories[kinds[i]];
                        } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                        if (rangeStory != null) {
                          try {
                              // Walks the chain of stories of one kind through NextStoryRange. A
                              // failure inside the chain is logged and ends that kind only; the
                              // outer loop goes on with the next kind.
                              do
                              {
                                // After a hit, notes and comments get their results rewritten to
                                // point at the main document, and header and footer stories also
                                // get the text boxes of their shapes searched, but only while the
                                // result limit has not been reached.
                                if (SearchInRange(rangeStory, rangeStory.StoryType))       // found here
                                  {
                                    success = true;

                                    // update the found elements' info for notes and comments, search the shapes in headers and footers
                                    if (foundRanges.Count < maxFoundItems)
                                    {
                                        // comments, footnotes, endnotes
                                        switch (rangeStory.StoryType)
                                        {
                                            case WdStoryType.wdCommentsStory:
                                                UpdateComments(doc);
                                                break;

                                            case WdStoryType.wdFootnotesStory:
                                                UpdateFootnotes(doc);
                                                break;

                                            // footnote separators and continuation notices
                                            case WdStoryType.wdFootnoteSeparatorStory:
                                            case WdStoryType.wdFootnoteContinuationSeparatorStory:
                                            case WdStoryType.wdFootnoteContinuationNoticeStory:
                                                break;

                                            case WdStoryType.wdEndnotesStory:
                                                UpdateEndnotes(doc);
                                                break;

                                            // endnote separators and continuation notices
                                            case WdStoryType.wdEndnoteSeparatorStory:
                                            case WdStoryType.wdEndnoteContinuationSeparatorStory:
                                            case WdStoryType.wdEndnoteContinuationNoticeStory:
                                                break;

                                            // story ranges in headers and footers
                                            case WdStoryType.wdEvenPagesHeaderStory:
                                            case WdStoryType.wdPrimaryHeaderStory:
                                            case WdStoryType.wdEvenPagesFooterStory:
                                            case WdStoryType.wdPrimaryFooterStory:
                                            case WdStoryType.wdFirstPageHeaderStory:
                                            case WdStoryType.wdFirstPageFooterStory:
                                                SearchInHeadersFooters(rangeStory);
                                                break;
                                        }
                                    }
                                }

                                // proceed to a next story
                                Range rangeTmp = rangeStory.NextStoryRange;
                                // The next story is read before the current range is released,
                                // because NextStoryRange is read from the current object; if the
                                // loop breaks here, rangeStory holds the next story and the
                                // finally block releases it.
                                BriraLin.Common.ComObjects.Release(rangeStory);
                                rangeStory = rangeTmp;
                                if (foundRanges.Count == maxFoundItems)     // break the search if max number of the results reached
                                    break;
                              }
                              while (rangeStory != null);
                          }
                          catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                        }
                    }
                    finally
                    {
                        if (rangeStory != null) BriraLin.Common.ComObjects.Release(rangeStory);
                    }
                }
            }
            finally
            {
                // Screen updating is restored even when a story throws, so Word does not stay
                // frozen.
                wordApp.ScreenUpdating = true;
                if (stories != null) BriraLin.Common.ComObjects.Release(stories);
            }
            return success;
        }

        // update the results found inside comments, footnotes and endnotes
        // with the ranges they refer to in the document

        private void UpdateComments(Document doc)
        {
            // Rewrites results found inside comment text so they point at the commented text in
            // the document. Comments are numbered from 1, as Word collections are.
            Comments coms = doc.Comments;
            if (coms.Count > 0)
            {
                try
                {
                    for (int i = 1; i <= coms.Count; i++)
                    {
                        Comment curCom = coms[i];
                        if (curCom != null)
                        {
                            Range comRange = null;
                            Range comScopeRange = null;
                            try
                            {
                                comRange = curCom.Range;

                                // find a result stored with this comment index
                                int pos = foundRanges.FindIndex(delegate (FoundRangeInfo r)
                                {
                                    // The result's position must lie inside this comment's text
                                    // and come from the comments story. FindIndex returns the
                                    // first stored result that meets this, so one result is
                                    // rewritten for each comment on each call.
                                    return (r.Start >= comRange.Start) && (r.End <= comRange.End) &&
                                                 (r.Type == WdStoryType.wdCommentsStory);
                                });
                                if (pos >= 0)
                                {
                                    // found - update the scope range of the comment and a page
                                    comScopeRange = curCom.Scope;
                                    // Start and End become the commented scope in the main
                                    // document so navigation lands there, while StartInFrame and
                                    // EndInFrame keep the position inside the comment text. The
                                    // page is taken from the scope and Index is the 1-based
                                    // comment number.
                                    FoundRangeInfo info = new FoundRangeInfo()
                                    {
                                        Start = comScopeRange.Start,
                                        End = comScopeRange.End,
                                        StartInFrame = comRange.Start,
                                        EndInFrame = comRange.End,
                                        Type = WdStoryType.wdCommentsStory,
                                        Page = (int)comScopeRange.get_Information(WdInformation.wdActiveEndAdjustedPageNumber),
                                        Index = i,
                                        Name = null,
                                        IsShape = false,
                                        IsTable = false,
                                        IsEquation = false,
                                        IsFootnoteEndnote = false,
                                        IsComment = true,
                                        HeadingIndex = -1,
                                        RangeObj = currentHighlightAll ? comRange.Duplicate : null
                                    };
                                    // FoundRangeInfo is a struct, so the rewritten value has to be
                                    // stored back into the list; changing a copy would leave the
                                    // list as it was.
                                    foundRanges[pos] = info;
                                }
                            }
                            finally
                            {
                                if (comScopeRange != null) BriraLin.Common.ComObjects.Release(comScopeRange); ;
                                if (comRange != null) BriraLin.Common.ComObjects.Release(comRange); ;
                                BriraLin.Common.ComObjects.Release(curCom);
                            }
                        }
                    }
                }
                finally
                {
                    if (coms != null) BriraLin.Common.ComObjects.Release(coms);
                }
            }
        }

        private void UpdateFootnotes(Document doc)
        {
            // Same rewrite as for comments, but the target is the footnote reference mark in the
            // text, while the page and match offsets of the original result are kept.
            Footnotes fns = doc.Footnotes;
            if (fns.Count > 0)
            {
                try
                {
                    for (int i = 1; i <= fns.Count; i++)
                    {
                        Footnote fn = fns[i];
                        if (fn != null)
                        {
                            Range fnRangeRefer = null;
                            Range fnReferRange = null;
                            try
                            {
                                fnRangeRefer = fn.Range;

                                // find a result stored with this footnote: so update its index and a refer range
                                int pos = foundRanges.FindIndex(delegate (FoundRangeInfo r)
                                {
                                    return (r.Start >= fnRangeRefer.Start) && (r.End <= fnRangeRefer.End) &&
                                                 (r.Type == WdStoryType.wdFootnotesStory);
                                });
                                if (pos >= 0)
                                {
                                    // found - update it: store the reference's range instead of the footnote text one
                                    fnReferRange = fn.Reference;
                                    // Start and End move to the reference mark; StartInFrame and
                                    // EndInFrame hold the bounds of the whole footnote text, not
                                    // of the match.
                                    FoundRangeInfo info = new FoundRangeInfo()
                                    {
                                        Start = fnReferRange.Start,
                                        End = fnReferRange.End,
                                        StartInFrame = fnRangeRefer.Start,
                                        EndInFrame = fnRangeRefer.End,
                                        Type = WdStoryType.wdFootnotesStory,
                                        Page = foundRanges[pos].Page,
                                        Index = i,
                                        StartTextPos = foundRanges[pos].StartTextPos,
                                        EndTextPos = foundRanges[pos].EndTextPos,
                                        Name = null,
                                        IsShape = false,
                                        IsTable = false,
                                        IsEquation = false,
                                        IsFootnoteEndnote = false,
                                        IsComment = false,
                                        HeadingIndex = -1,
                                        RangeObj = currentHighlightAll ? fnRangeRefer.Duplicate : null
                                    };
                                    foundRanges[pos] = info;
                                }
                            }
                            finally
                            {
                                if (fnReferRange != null) BriraLin.Common.ComObjects.Release(fnReferRange); ;
                                if (fnRangeRefer != null) BriraLin.Common.ComObjects.Release(fnRangeRefer); ;
                                BriraLin.Common.ComObjects.Release(fn);
                            }
                        }
                    }
                }
                finally
                {
                    if (fns != null) BriraLin.Common.ComObjects.Release(fns);
                }
            }
        }

        private void UpdateEndnotes(Document doc)
        {
            // Same rewrite as for footnotes, for endnotes: the stored result moves to the endnote
            // reference mark and keeps its page and match offsets.
            Endnotes ens = doc.Endnotes;
            if (ens.Count > 0)
            {
                try
                {
                    for (int i = 1; i <= ens.Count; i++)
                    {
                        Endnote en = ens[i];
                        if (en != null)
                        {
                            Range enRangeRefer = null;
                            Range enReferRange = null;
                            try
                            {
                                enRangeRefer = en.Range;

                                // find a result stored with this endnote: so update its index and a refer range
                                int pos = foundRanges.FindIndex(delegate (FoundRangeInfo r)
                                {
                                    return (r.Start >= enRangeRefer.Start) && (r.End <= enRangeRefer.End) &&
                                                 (r.Type == WdStoryType.wdEndnotesStory);
                                });
                                if (pos >= 0)
                                {
                                    // found - update it: store the reference's range instead of the endnote text one
                                    enReferRange = en.Reference;
                                    // Index becomes the 1-based endnote number, which lets the
                                    // caller refer to the note by position.
                                    FoundRangeInfo info = new FoundRangeInfo()
                                    {
                                        Start = enReferRange.Start,
                                        End = enReferRange.End,
                                        StartInFrame = enRangeRefer.Start,
                                        EndInFrame = enRangeRefer.End,
                                        Type = WdStoryType.wdEndnotesStory,
                                        Page = foundRanges[pos].Page,
                                        Index = i,
                                        StartTextPos = foundRanges[pos].StartTextPos,
                                        EndTextPos = foundRanges[pos].EndTextPos,
                                        Name = null,
                                        IsShape = false,
                                        IsTable = false,
                                        IsEquation = false,
                                        IsFootnoteEndnote = false,
                                        IsComment = false,
                                        HeadingIndex = -1,
                                        RangeObj = currentHighlightAll ? enRangeRefer.Duplicate : null
                                    };
                                    foundRanges[pos] = info;
                                }
                            }
                            finally
                            {
                                if (enReferRange != null) BriraLin.Common.ComObjects.Release(enReferRange); ;
                                if (enRangeRefer != null) BriraLin.Common.ComObjects.Release(enRangeRefer); ;
                                BriraLin.Common.ComObjects.Release(en);
                            }
                        }
                    }
                }
                finally
                {
                    if (ens != null) BriraLin.Common.ComObjects.Release(ens);
                }
            }
        }

        // search the text frames of the shapes in a header or footer story
        private void SearchInHeadersFooters(Range rangeStory)
        {
            // WholeStory widens the range to the whole header or footer, so ShapeRange covers
            // every shape anchored in it.
            rangeStory.WholeStory();
            if (rangeStory.ShapeRange.Count > 0)
            {
                // Iterate through the shapes in the story for the text frame
                foreach (Shape shape in rangeStory.ShapeRange)
                {
                    Range textRange = null;
                    TextFrame textFrame = null;
                    try
                    {
                        textFrame = shape.TextFrame;

                        // HasText is an Office tri-state value, so any non-zero value is treated
                        // as true; shapes without text are skipped.
                        if (textFrame.HasText != 0)
                        {
                            // work with the text range
                            textRange = textFrame.TextRange;
                            // Passing the shape name is what makes SearchInRange label these hits
                            // "Textbox:" rather than "Header:" or "Footer:", since they keep the
                            // story type of the header or footer.
                            SearchInRange(textRange, rangeStory.StoryType, shape.Name);
                        }
                    }
                    finally
                    {
                        if (textRange != null) BriraLin.Common.ComObjects.Release(textRange); ;
                        if (textFrame != null) BriraLin.Common.ComObjects.Release(textFrame); ;
                    }
                }
            }
        }

        // Locate the matched text inside the context window, preferring the
        // expected position and otherwise the occurrence closest to it.
        // Returns the match position within the string, or -1 when absent.
        private static int LocateMatch(string around, string match, int expected)
        {
            // The first check accepts the expected position as is. Example: in "a cat, the cat"
            // with match "cat" and expected 10, position 10 holds " ca", so the loop looks at
            // occurrences 2 and 11 and returns 11, which is 1 away instead of 8.
            if (expected >= 0 && expected + match.Length <= around.Length &&
                string.CompareOrdinal(around, expected, match, 0, match.Length) == 0)
                return expected;
            int best = -1;
            // Each search resumes one character after the last occurrence, so overlapping
            // occurrences are also considered.
            for (int found = around.IndexOf(match, StringComparison.Ordinal); found >= 0; found = around.IndexOf(match, found + 1, StringComparison.Ordinal))
            {
                // The comparison is strict, so on a tie the earlier occurrence is kept.
                if (best < 0 || Math.Abs(found - expected) < Math.Abs(best - expected))
                    best = found;
            }
            return best;
        }

        // Story/paragraph marks, note and comment markers, cell ends, line and
        // page breaks: the context stops at these.
        private static bool IsContextStop(char c)
        {
            return c == '\u0005' || c == '\u0002' || c == '\r' || c == '\u0007' || c == '\u000b' || c == '\f';
        }

        // Up to 'words' whole words before the matched text, stopping at a
        // context stop. When the window was clipped at its start and the walk
        // reaches it, the partial first word is dropped.
        private static int ContextStart(string s, int pos, int words, bool clipped)
        {
            int start = pos;
            for (int n = 0; n < words; n++)
            {
                int walked = start;
                while (walked > 0 && char.IsWhiteSpace(s[walked - 1]) && !IsContextStop(s[walked - 1])) walked--;
                while (walked > 0 && !char.IsWhiteSpace(s[walked - 1]) && !IsContextStop(s[walked - 1])) walked--;
                // When no character could be passed, because of a stop mark or the start of the
                // string, the walk ends early with fewer words.
                if (walked == start) break;
                start = walked;
            }
            // A window that begins mid-text may start inside a word. Example: window "ree MATCH",
            // clipped, pos 4: the walk reaches 0, so "ree" and the following space are skipped and
            // the context starts at MATCH.
            if (start == 0 && clipped)
            {
                while (start < pos && !char.IsWhiteSpace(s[start])) start++;
                while (start < pos && char.IsWhiteSpace(s[start])) start++;
            }
            return start;
        }

        // Up to 'words' whole words from the match end, stopping at a context stop.
        private static int ContextEnd(string s, int pos, int words)
        {
            // Whitespace right after the match is passed first, then each word and the whitespace
            // after it. Example: "MATCH a b" from 5 with 6 words ends at 9, after "b". The result
            // can include trailing whitespace after the last word.
            int end = pos;
            while (end < s.Length && char.IsWhiteSpace(s[end]) && !IsContextStop(s[end])) end++;
            for (int n = 0; n < words; n++)
            {
                int walked = end;
                while (walked < s.Length && !char.IsWhiteSpace(s[walked]) && !IsContextStop(s[walked])) walked++;
                while (walked < s.Length && char.IsWhiteSpace(s[walked]) && !IsContextStop(s[walked])) walked++;
                if (walked == end) break;
                end = walked;
            }
            return end;
        }

        /// <summary>
        /// Sets the text and every option from the current option fields on the Find object itself,
        /// so a following Execute with no arguments uses them. The text comes from
        /// currentFindValue, not from a parameter.
        /// </summary>
        private void PrepareFind(Find find)
        {
            find.Text = currentFindValue;
            find.Replacement.ClearFormatting();
            find.Format = false;

            find.Forward = true;
            // wdFindStop makes the search end at the end of the range instead of wrapping, which
            // is what lets the match loop in SearchInRange finish.
            find.Wrap = WdFindWrap.wdFindStop;

            find.MatchCase = currentMatchCase;
            find.MatchWholeWord = currentFindWholeWords;
            find.MatchWildcards = currentUseWildcards;
            find.MatchSoundsLike = currentSoundsLike;
            find.MatchAllWordForms = currentFindAllWord;
            find.MatchPrefix = currentMatchPrefix;
            find.MatchSuffix = currentMatchSuffix;
            find.IgnoreSpace = currentIgnoreWhiteSpaces;
            find.IgnorePunct = currentIgnorePunctuations;
        }

        /// <summary>
        /// Finds each match in the range and records the ones outside tables with a context
        /// snippet, page, heading and RTF line. Returns true once any match is found, recorded or
        /// not. name is a shape name for text boxes and changes the label only.
        /// </summary>
        private bool SearchInRange(Range range, WdStoryType type, string name = null)
        {
            bool success = false;
            Find find = null;
            try
            {
                // Executing a Range's Find moves the range itself onto each match, so range.Start
                // and range.End give the current match after every Execute.
                find = range.Find;
                find.ClearFormatting();
                PrepareFind(find);

                // Subtracting the current time before a call and adding it after accumulates only
                // the time spent inside the call.
                timeFind -= TimingNow;
                bool fnd = find.Execute();
                timeFind += TimingNow;
                while (fnd)
                {
                    success = true;
                    int matchStart = range.Start, matchEnd = range.End;
                    // If Find returns the same match again, the range did not advance; ending the
                    // loop here prevents an endless search.
                    if (foundRanges.Exists(r => r.Start == matchStart && r.End == matchEnd && r.Type == type))
                        break;   // duplicate: range did not advance - stop
                    long t0 = TimingNow;
                    // Matches inside tables are not recorded, but they still count for the
                    // returned success and the search goes on to the next match.
                    bool inTable = (bool)range.get_Information(WdInformation.wdWithInTable);
                    timeTable += TimingNow - t0;
                    if (!inTable)
                    {
                        if (currentHighlightAll)
                        {
                            long th = TimingNow;
                            // The highlight is applied to the match range, so the later ClearAll
                            // needs the duplicated RangeObj to remove it.
                            range.HighlightColorIndex = WdColorIndex.wdYellow;
                            timeHighlight += TimingNow - th;
                        }
                        BriraLin.Common.AppLogger.Debug("PageDetection: new match found on 'type' at page " + range.get_Information(WdInformation.wdActiveEndAdjustedPageNumber));
                        long tp = TimingNow;
                        int pageNumber = (int)range.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);  // used throughout this iteration
                        timePage += TimingNow - tp;

                        // get context text (the found text with the words around it)
                        long tc0 = TimingNow;
                        // strContextText keeps the matched text alone, while strFoundText starts
                        // as that text and becomes the snippet with words around it. If building
                        // the snippet fails, the match text alone is shown with no offsets.
                        string strContextText = range.Text, strFoundText = strContextText;
                        int matchTextStart = -1, matchTextEnd = -1;
                        Range tmpRange = null;
                        try {
                            tmpRange = range.Duplicate;
                            // Window = text before the match + the match itself + text after it
                            tmpRange.SetRange(Math.Max(0, matchStart - ContextCharsBefore), matchEnd + ContextCharsAfter);

                            // Find the match inside the window text and cut around it
                            string around = tmpRange.Text;
                            int aroundStart = tmpRange.Start;
                            if (!string.IsNullOrEmpty(around) && !string.IsNullOrEmpty(strContextText))
                            {
                                // matchStart - aroundStart is where the match should sit in the
                                // window text; LocateMatch falls back to the nearest occurrence
                                // when it is not there.
                                int found = LocateMatch(around, strContextText, matchStart - aroundStart);
                                if (found >= 0)
                                {
                                    // Two words before and six after, cut at paragraph, cell, note
                                    // and break marks. The clipped flag is true only when the
                                    // window does not start at the story start.
                                    int ctxStart = ContextStart(around, found, 2, aroundStart > 0);
                                    int ctxEnd = ContextEnd(around, found + strContextText.Length, 6);
                                    // Offsets of the match inside the snippet. Example: snippet
                                    // "two three MATCH a" from a window cut at 4, with the match
                                    // at 14, gives a start of 10 and an end of 15.
                                    matchTextStart = found - ctxStart;
                                    matchTextEnd = matchTextStart + strContextText.Length;
                                    strFoundText = around.Substring(ctxStart, ctxEnd - ctxStart);
                                }
                            }
                        }
                        catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                        finally { if (tmpRange != null) BriraLin.Common.ComObjects.Release(tmpRange); ; }
                        timeContext += TimingNow - tc0;

                        // add new info and result
                        long tr0 = TimingNow;
                        // The entry uses the match bounds saved right after Find, because the
                        // range object goes on to the next match.
                        FoundRangeInfo info = new FoundRangeInfo()
                        {
                            // the match bounds taken right after Find
                            Start = matchStart,
                            End = matchEnd,
                            Type = type,
                            Page = pageNumber,
                            Text = strFoundText,
                            StartTextPos = matchTextStart,
                            EndTextPos = matchTextEnd,
                            Index = -1,
                            Name = name,
                            IsShape = false,
                            IsTable = false,
                            IsEquation = false,
                            IsFootnoteEndnote = false,
                            IsComment = false,
                            HeadingIndex = -1,
                            RangeObj = currentHighlightAll ? range.Duplicate : null
                        };
                        // The page count, then the heading, then the entry are updated;
                        // UpdateFoundHeading changes info through its ref parameter, so the add
                        // has to come after it.
                        UpdateFoundPages(pageNumber);
                        UpdateFoundHeading(ref info);
                        foundRanges.Add(info);

                        timeRecord += TimingNow - tr0;
                        long tt0 = TimingNow;
                        // Comments, notes, headers, footers and text boxes get a bold label and
                        // pass the match text as the text to underline; main-text results have no
                        // label.
                        switch (type)
                        {
                            case WdStoryType.wdCommentsStory: results.Add(ComposeRTFText(strFoundText, matchTextStart, matchTextEnd, "Comment: ", strContextText)); break;
                            case WdStoryType.wdFootnotesStory: results.Add(ComposeRTFText(strFoundText, matchTextStart, matchTextEnd, "Footnote: ", strContextText)); break;
                            case WdStoryType.wdEndnotesStory: results.Add(ComposeRTFText(strFoundText, matchTextStart, matchTextEnd, "Endnote: ", strContextText)); break;
                            case WdStoryType.wdEvenPagesFooterStory:
                            case WdStoryType.wdPrimaryFooterStory:
                            case WdStoryType.wdFirstPageFooterStory:
                                // text boxes inside footers keep the footer's story type: they are told apart by the shape name
                                if (string.IsNullOrEmpty(name)) results.Add(ComposeRTFText(strFoundText, matchTextStart, matchTextEnd, "Footer: ", strContextText));
                                else results.Add(ComposeRTFText(strFoundText, matchTextStart, matchTextEnd, "Textbox: ", strContextText));
                                break;
                            case WdStoryType.wdEvenPagesHeaderStory:
                            case WdStoryType.wdPrimaryHeaderStory:
                            case WdStoryType.wdFirstPageHeaderStory:
                                // text boxes inside headers keep the header's story type: they are told apart by the shape name
                                if (string.IsNullOrEmpty(name)) results.Add(ComposeRTFText(strFoundText, matchTextStart, matchTextEnd, "Header: ", strContextText));
                                else results.Add(ComposeRTFText(strFoundText, matchTextStart, matchTextEnd, "Textbox: ", strContextText));
                                break;
                            // With no selected text given, ComposeRTFText underlines the snippet
                            // span from the computed offsets as they are; -1 offsets give plain
                            // text.
                            default: results.Add(ComposeRTFText(strFoundText, matchTextStart, matchTextEnd, null, null)); break;
                        }
                        timeRtf += TimingNow - tt0;
                        timingMatches++;
                    }

                    // break the search if the maximum number of the found objects reached
                    if (foundRanges.Count == maxFoundItems)
                        break;

                    // go to a next range of the found text
                    timeFind -= TimingNow;
                    // Execute with every argument missing repeats the last search with the options
                    // already set, starting after the current match.
                    fnd = find.Execute(Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing, Type.Missing);
                    timeFind += TimingNow;
                }
            }
            finally
            {
                if (find != null) BriraLin.Common.ComObjects.Release(find);
            }

            return success;
        }

        /// <summary>
        /// Page numbers below 1 are ignored. Example: first hit on page 3 adds "Page 3: Found 1"; a
        /// second hit there changes it to "Page 3: Found 2".
        /// </summary>
        private void UpdateFoundPages(int numberOfPage)
        {
            if (numberOfPage >= 1)
            {
                if (foundPages.ContainsKey(numberOfPage))
                {
                    // FoundPagesInfo is a struct: the copy is changed and then written back with
                    // the indexer, or the count in the list would not change.
                    FoundPagesInfo pageInfo = foundPages[numberOfPage];
                    pageInfo.Text = string.Format("Page {0}: Found {1}", numberOfPage, ++pageInfo.Count);
                    foundPages[numberOfPage] = pageInfo;
                }
                else
                {
                    foundPages.Add(numberOfPage, new FoundPagesInfo() { Count = 1, Number = numberOfPage, Text = string.Format("Page {0}: Found {1}", numberOfPage, 1), Thumbnail = null });
                }
            }
        }

        /// <summary>
        /// Maps a hit to the last heading starting at or before it, then walks back marking that
        /// heading and each enclosing heading of lower outline level. Example: headings A (level
        /// 1), B (2), C (3), D (2), hit after D: D is marked, C and B are passed because their
        /// level is not below 2, A is marked and the walk stops.
        /// </summary>
        private void UpdateFoundHeading(ref FoundRangeInfo info)
        {
            if (foundHeadings.Count > 0)
            {
                // C# does not allow a lambda to capture a ref parameter, so the predicate reads a
                // local copy.
                FoundRangeInfo _info = info;    // ByRef broken in lambda
                // FindLastIndex returns the last heading whose start is at or before the hit,
                // which depends on foundHeadings being in document order.
                int headIndex = foundHeadings.FindLastIndex(e => _info.Start >= e.Start);
                if (headIndex >= 0)
                {
                    info.HeadingIndex = headIndex;
                    int level = 10; // a heading in the found headings structure
                    // The walk ends at the first heading, or at a heading whose level is below 1.
                    while (headIndex >= 0 && (int)foundHeadings[headIndex].Level >= 1)
                    {
                        // A heading already marked was reached by an earlier hit, and the headings
                        // above it were marked then, so the walk stops.
                        if (foundHeadings[headIndex].Highlight)      // level already detected: check another one
                            break;

                        if ((int)foundHeadings[headIndex].Level < level)
                        {
                            FoundHeadingsInfo headInfo = foundHeadings[headIndex];
                            headInfo.Highlight = true;
                            foundHeadings[headIndex] = headInfo;
                            // The display text becomes the heading text followed by the padding
                            // from GetLevelPrefix, two spaces per level beyond the first.
                            headings[headIndex] = headInfo.Text + GetLevelPrefix((int)headInfo.Level);
                            if (headInfo.Level == WdOutlineLevel.wdOutlineLevel1)      // the root heading reached: it has to be the last step
                                break;
                            level = (int)foundHeadings[headIndex].Level;
                        }
                        headIndex--;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one results line: an optional bold prefix, then the text, with the span from
        /// start to end in bold and underline. Example: "see the cat here", start 8, end 11 gives
        /// "see the " plain, "cat" bold and underlined and " here" plain. Empty text throws before
        /// building; later errors are logged and whatever was built is returned.
        /// </summary>
        private string ComposeRTFText(string text, int start, int end, string prefix = null, string selectedText = null, bool bold = false)
        {
            if (string.IsNullOrEmpty(text))
                throw new ArgumentException("'text' cannot be null or empty.", "text");

            RTFBuilderbase builder = new RTFBuilder(defaultFontSize);
            try
            {
                if (!string.IsNullOrEmpty(prefix))
                {
                    builder.FontStyle(System.Drawing.FontStyle.Bold).Append(prefix);
                }

                // nothing to highlight
                if (start < 0 || end < 0)
                {
                    if (bold)
                        builder.FontStyle(System.Drawing.FontStyle.Bold).Append(text);
                    else
                        builder.Append(text);
                }
                else
                {
                    // When the span at the given offsets differs from the expected selected text,
                    // the first occurrence of that text in the line is underlined instead; if it
                    // does not occur, the original offsets are kept.
                    string ignoreText = text.Substring(start, end - start);
                    if (!string.IsNullOrEmpty(selectedText))
                    {
                        if (string.Compare(ignoreText, selectedText) != 0)
                        {
                            int sel_start = text.IndexOf(selectedText);
                            if (sel_start >= 0)
                            {
                                start = sel_start;
                                end = start + selectedText.Length;
                            }
                        }
                    }

                    // The line is split into three pieces around the span; only the middle piece
                    // gets the bold and underline style.
                    builder.Append(text.Substring(0, start));
                    builder.FontStyle(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline).Append(text.Substring(start, end - start));
                    builder.Append(text.Substring(start + (end - start)));
                }
            }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }

            return builder.ToString();
        }

        /// <summary>
        /// Two spaces for each level above 1: level 1 gives an empty string and level 3 gives four
        /// spaces.
        /// </summary>
        private string GetLevelPrefix(int level)
        {
            string prefix = string.Empty;
            for (int i = 1; i < level; i++)
            {
                prefix += "  ";
            }
            return prefix;
        }

        /// <summary>
        /// Records every table in the range. pageNumber 0 means each table's page is read from its
        /// own range; any other value is used for all tables, as SearchTablesInShape does with the
        /// page of the text frame. The name is the table title or its 1-based position.
        /// </summary>
        private bool FindTablesInRange(Range range, int pageNumber, WdStoryType type = WdStoryType.wdMainTextStory, List<int> shapeIndexes = null)
        {
            bool bSuccess = false;
            Tables tables = range.Tables;
            try
            {
                for (int i = 1; i <= tables.Count; i++)
                {
                    if (exitPending) break;
                    Range tableRange = null;
                    Table table = tables[i];
                    try
                    {
                        tableRange = table.Range;
                        if (tableRange != null)
                        {
                            // Example: an untitled second table gives name "2" and, for the main
                            // text, the line "Table (document): 2".
                            string name = string.IsNullOrEmpty(table.Title) ? i.ToString() : table.Title;
                            //----------
                            int pageNum = pageNumber;
                            if (pageNumber == 0)
                            {
                                pageNum = (int)tableRange.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);
                            }
                            FoundRangeInfo info = new FoundRangeInfo()
                            {
                                Start = tableRange.Start,
                                End = tableRange.End,
                                StartInFrame = -1,
                                EndInFrame = -1,
                                Type = type,
                                Page = pageNum,
                                Index = i,
                                ShapeIndexes = shapeIndexes != null ? shapeIndexes.ToArray() : null,
                                Name = name,
                                IsShape = false,
                                IsTable = true,
                                IsEquation = false,
                                IsFootnoteEndnote = false,
                                IsComment = false,
                                HeadingIndex = -1,
                                RangeObj = currentHighlightAll ? tableRange.Duplicate : null
                            };
                            // The label part comes from RangeTypeToText, which is empty for story
                            // types it does not list.
                            results.Add(ComposeRTFText(name, -1, -1, "Table " + $"({RangeTypeToText(type)})" + ": ", null, false));
                            UpdateFoundPages(pageNum);
                            UpdateFoundHeading(ref info);
                            foundRanges.Add(info);
                            bSuccess = true;
                        }
                    }
                    finally
                    {
                        if (tableRange != null) BriraLin.Common.ComObjects.Release(tableRange);
                        if (table != null) BriraLin.Common.ComObjects.Release(table);
                    }
                }
            }
            finally
            {
                if (tables != null) BriraLin.Common.ComObjects.Release(tables);
            }
            return bSuccess;
        }

        /// <summary>
        /// Records tables inside a shape's text frame, then calls itself for each shape of a group.
        /// Shapes without a text frame or without group items throw on access; those exceptions are
        /// logged and that part is skipped.
        /// </summary>
        private bool SearchTablesInShape(Shape shape, WdStoryType type = WdStoryType.wdMainTextStory, List<int> shapeIndexes = null)
        {
            bool bSuccess = false;
            Range textRange = null;
            TextFrame textFrame = null;
            try
            {
                textFrame = shape.TextFrame;
            }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
            if (textFrame != null)
            {
                try
                {
                    if (textFrame.HasText != 0)
                    {
                        textRange = textFrame.TextRange;
                        int pageNum = (int)textRange.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);
                        if (FindTablesInRange(textRange, pageNum, type, shapeIndexes))
                        {
                            bSuccess = true;
                        }
                    }
                }
                finally
                {
                    if (textRange != null) BriraLin.Common.ComObjects.Release(textRange); ;
                    BriraLin.Common.ComObjects.Release(textFrame);
                }
            }
            GroupShapes gshapes = null;
            try
            {
                try
                {
                    gshapes = shape.GroupItems;
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                if (gshapes != null)
                {
                    int j = 1;
                    foreach (Shape shapeInGroup in gshapes)
                    {
                        if (exitPending) break;
                        try
                        {
                            // The path of 1-based positions grows by one level per group. Example:
                            // path [3] and the second member of its group give [3, 2], stored in
                            // ShapeIndexes of each table found there.
                            List<int> shapeIndexes2 = new List<int>(shapeIndexes.ToArray());
                            shapeIndexes2.Add(j++);
                            if (SearchTablesInShape(shapeInGroup, type, shapeIndexes2))
                            {
                                bSuccess = true;
                            }
                        }
                        finally
                        {
                            if (shapeInGroup != null) BriraLin.Common.ComObjects.Release(shapeInGroup);
                        }
                    }
                }
            }
            finally
            {
                if (gshapes != null) BriraLin.Common.ComObjects.Release(gshapes);
            }
            return bSuccess;
        }

        /// <summary>
        /// Records every equation in the range with its own page and its 1-based position as name;
        /// the results line has the form "Equation (document): 1".
        /// </summary>
        private bool FindEquationsInRange(Range range, WdStoryType type = WdStoryType.wdMainTextStory, List<int> shapeIndexes = null)
        {
            bool bSuccess = false;
            OMaths equations = range.OMaths;
            try
            {
                for (int i = 1; i <= equations.Count; i++)
                {
                    if (exitPending) break;
                    Range equationRange = null;
                    OMath equation = equations[i];
                    try
                    {
                        equationRange = equation.Range;
                        if (equationRange != null)
                        {
                            string name = i.ToString();
                            int pageNum = (int)equationRange.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);
                            //----------
                            FoundRangeInfo info = new FoundRangeInfo()
                            {
                                Start = equationRange.Start,
                                End = equationRange.End,
                                StartInFrame = -1,
                                EndInFrame = -1,
                                Type = type,
                                Page = pageNum,
                                Index = i,
                                ShapeIndexes = shapeIndexes != null ? shapeIndexes.ToArray() : null,
                                Name = name,
                                IsShape = false,
                                IsTable = false,
                                IsEquation = true,
                                IsFootnoteEndnote = false,
                                IsComment = false,
                                HeadingIndex = -1,
                                RangeObj = currentHighlightAll ? equationRange.Duplicate : null
                            };
                            results.Add(ComposeRTFText(name, -1, -1, "Equation " + $"({RangeTypeToText(type)})" + ": ", null, false));
                            UpdateFoundPages(pageNum);
                            UpdateFoundHeading(ref info);
                            foundRanges.Add(info);
                            bSuccess = true;
                        }
                    }
                    finally
                    {
                        if (equationRange != null) BriraLin.Common.ComObjects.Release(equationRange);
                        if (equation != null) BriraLin.Common.ComObjects.Release(equation);
                    }
                }
            }
            finally
            {
                if (equations != null) BriraLin.Common.ComObjects.Release(equations);
            }
            return bSuccess;
        }

        /// <summary>
        /// Same walk as SearchTablesInShape, for equations: the text frame of the shape first, then
        /// each grouped shape with its position added to the path.
        /// </summary>
        private bool SearchEquationsInShape(Shape shape, WdStoryType type = WdStoryType.wdMainTextStory, List<int> shapeIndexes = null)
        {
            bool bSuccess = false;
            Range textRange = null;
            TextFrame textFrame = null;
            try
            {
                textFrame = shape.TextFrame;
            }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
            if (textFrame != null)
            {
                try
                {
                    if (textFrame.HasText != 0)
                    {
                        textRange = textFrame.TextRange;
                        if (FindEquationsInRange(textRange, type, shapeIndexes))
                        {
                            bSuccess = true;
                        }
                    }
                }
                finally
                {
                    if (textRange != null) BriraLin.Common.ComObjects.Release(textRange); ;
                    BriraLin.Common.ComObjects.Release(textFrame);
                }
            }
            GroupShapes gshapes = null;
            try
            {
                try
                {
                    gshapes = shape.GroupItems;
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                if (gshapes != null)
                {
                    int j = 1;
                    foreach (Shape shapeInGroup in gshapes)
                    {
                        if (exitPending) break;
                        try
                        {
                            List<int> shapeIndexes2 = new List<int>(shapeIndexes.ToArray());
                            shapeIndexes2.Add(j++);
                            if (SearchEquationsInShape(shapeInGroup, type, shapeIndexes2))
                            {
                                bSuccess = true;
                            }
                        }
                        finally
                        {
                            if (shapeInGroup != null) BriraLin.Common.ComObjects.Release(shapeInGroup);
                        }
                    }
                }
            }
            finally
            {
                if (gshapes != null) BriraLin.Common.ComObjects.Release(gshapes);
            }
            return bSuccess;
        }

        /// <summary>
        /// Lists every footnote, then every endnote, as results pointing at the reference mark in
        /// the text, so the page is where the mark sits. The loops end early when exitPending is
        /// set.
        /// </summary>
        private bool FindAllFootnotesEndnotes(Document doc)
        {
            bool bSuccess = false;

            // collect footnote notes references
            Footnotes fns = doc.Footnotes;
            if (fns != null)
            {
                try
                {
                    for (int i = 1; i <= fns.Count; i++)
                    {
                        if (exitPending) break;
                        Footnote fn = fns[i];
                        if (fn != null)
                        {
                            // Reference is the mark in the document text, not the note text, so
                            // navigating to the result selects the mark.
                            Range rangeFn = fn.Reference;
                            try
                            {
                                string name = i.ToString();
                                int pageNumber = (int)rangeFn.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);
                                FoundRangeInfo info = new FoundRangeInfo()
                                {
                                    Start = rangeFn.Start,
                                    End = rangeFn.End,
                                    StartInFrame = -1,
                                    EndInFrame = -1,
                                    Type = WdStoryType.wdFootnotesStory,
                                    Page = pageNumber,
                                    Index = i,
                                    ShapeIndexes = null,
                                    Name = name,
                                    IsShape = false,
                                    IsTable = false,
                                    IsEquation = false,
                                    IsFootnoteEndnote = true,
                                    IsComment = false,
                                    HeadingIndex = -1,
                                    RangeObj = currentHighlightAll ? rangeFn.Duplicate : null
                                };
                                results.Add(ComposeRTFText(name, -1, -1, "Footnote: ", null));
                                UpdateFoundPages(pageNumber);
                                UpdateFoundHeading(ref info);
                                foundRanges.Add(info);
                                bSuccess = true;
                            }
                            finally
                            {
                                if (rangeFn != null) BriraLin.Common.ComObjects.Release(rangeFn);
                                BriraLin.Common.ComObjects.Release(fn);
                            }
                        }
                    }
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(fns);
                }
            }
            // collect endnote notes references
            Endnotes ens = doc.Endnotes;
            if (ens != null)
            {
                try
                {
                    for (int i = 1; i <= ens.Count; i++)
                    {
                        if (exitPending) break;
                        Endnote en = ens[i];
                        if (en != null)
                        {
                            Range rangeEn = en.Reference;
                            try
                            {
                                string name = i.ToString();
                                int pageNumber = (int)rangeEn.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);
                                FoundRangeInfo info = new FoundRangeInfo()
                                {
                                    Start = rangeEn.Start,
                                    End = rangeEn.End,
                                    StartInFrame = -1,
                                    EndInFrame = -1,
                                    Type = WdStoryType.wdEndnotesStory,
                                    Page = pageNumber,
                                    Index = i,
                                    ShapeIndexes = null,
                                    Name = name,
                                    IsShape = false,
                                    IsTable = false,
                                    IsEquation = false,
                                    IsFootnoteEndnote = true,
                                    IsComment = false,
                                    HeadingIndex = -1,
                                    RangeObj = currentHighlightAll ? rangeEn.Duplicate : null
                                };
                                results.Add(ComposeRTFText(name, -1, -1, "Endnote: ", null));
                                UpdateFoundPages(pageNumber);
                                UpdateFoundHeading(ref info);
                                foundRanges.Add(info);
                                bSuccess = true;
                            }
                            finally
                            {
                                if (rangeEn != null) BriraLin.Common.ComObjects.Release(rangeEn);
                                BriraLin.Common.ComObjects.Release(en);
                            }
                        }
                    }
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(ens);
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Rebuilds the reviewer list from the comment authors, keeping the first spelling of each
        /// name and comparing without case.
        /// </summary>
        private void SearchReviewers(Document doc)
        {
            Comments coms = doc.Comments;
            reviewers.Clear();
            // "All reviewers" stays first, so a 1-based index of 1 means all authors in the
            // Comments search and index n reads reviewers[n - 1].
            reviewers.Add("All reviewers");
            if (coms != null && coms.Count > 0)
            {
                try
                {
                    for (int i = 1; i <= coms.Count; i++)
                    {
                        if (exitPending) break;
                        Comment comment = coms[i];
                        if (comment != null)
                        {
                            try
                            {
                                // Matching a name already in the list, ignoring case, leaves pos
                                // at its index and the author is not added again.
                                int pos = reviewers.FindIndex(delegate (string r)
                                {
                                    return !string.IsNullOrEmpty(comment.Author) &&
                                                 (string.Compare(r, comment.Author, true) == 0);
                                });
                                if (pos == -1)
                                {
                                    reviewers.Add(comment.Author);
                                }
                            }
                            finally
                            {
                                BriraLin.Common.ComObjects.Release(comment);
                            }
                        }
                    }
                }
                finally
                {
                    if (coms != null) BriraLin.Common.ComObjects.Release(coms);
                }
            }
        }

        /// <summary>
        /// authorIndex is 1-based over reviewers; values outside 1..reviewers.Count list nothing
        /// and return false.
        /// </summary>
        private bool FindAllCommentsByAuthor(Document doc, int authorIndex)
        {
            bool bSuccess = false;

            // if authorIndex == 1, then search by all authors
            if (authorIndex >= 1 && authorIndex <= reviewers.Count)
            {
                // Example: index 1 lists every comment; index 2 lists only the comments whose
                // author matches reviewers[1] without regard to case.
                bool bSearchByAll = (authorIndex == 1);
                string sAuthorName = reviewers[authorIndex - 1];

                // collect comments with appropriate authors
                Comments coms = doc.Comments;
                if (coms != null)
                {
                    try
                    {
                        for (int i = 1; i <= coms.Count; i++)
                        {
                            if (exitPending) break;
                            Comment comment = coms[i];
                            if (comment != null)
                            {
                                // Scope is the commented text in the document, so the stored
                                // positions and the page point there rather than into the comment
                                // text.
                                Range comScopeRange = comment.Scope;
                                try
                                {
                                    if (bSearchByAll || string.Compare(comment.Author, sAuthorName, true) == 0)
                                    {
                                        string name = i.ToString();
                                        int pageNumber = (int)comScopeRange.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);
                                        FoundRangeInfo info = new FoundRangeInfo()
                                        {
                                            Start = comScopeRange.Start,
                                            End = comScopeRange.End,
                                            StartInFrame = -1,
                                            EndInFrame = -1,
                                            Type = WdStoryType.wdCommentsStory,
                                            Page = pageNumber,
                                            Index = i,
                                            ShapeIndexes = null,
                                            Name = name,
                                            IsShape = false,
                                            IsTable = false,
                                            IsEquation = false,
                                            IsFootnoteEndnote = false,
                                            IsComment = true,
                                            HeadingIndex = -1,
                                            RangeObj = currentHighlightAll ? comScopeRange.Duplicate : null
                                        };
                                        // The line shows the comment's 1-based number with its
                                        // author in the label.
                                        results.Add(ComposeRTFText(name, -1, -1, "Comment (" + comment.Author + "): ", null));
                                        UpdateFoundPages(pageNumber);
                                        UpdateFoundHeading(ref info);
                                        foundRanges.Add(info);
                                        bSuccess = true;
                                    }
                                }
                                finally
                                {
                                    if (comScopeRange != null) BriraLin.Common.ComObjects.Release(comScopeRange); ;
                                    BriraLin.Common.ComObjects.Release(comment);
                                }
                            }
                        }
                    }
                    finally
                    {
                        BriraLin.Common.ComObjects.Release(coms);
                    }
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Turns a story type into the word shown in table and equation labels; other types give an
        /// empty word.
        /// </summary>
        private string RangeTypeToText(WdStoryType type)
        {
            switch (type)
            {
                case WdStoryType.wdMainTextStory: return "document";
                case WdStoryType.wdFootnotesStory: return "footnote";
                case WdStoryType.wdEndnotesStory: return "endnote";
                case WdStoryType.wdTextFrameStory: return "frame";
                case WdStoryType.wdPrimaryHeaderStory: return "header";
                case WdStoryType.wdPrimaryFooterStory: return "footer";
                case WdStoryType.wdCommentsStory: return "comment";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// With an empty array, TrimEnd and TrimStart remove white space, so len is the count of
        /// leading white space. Example: four leading spaces give 4 / 2 + 1 = 3.
        /// </summary>
        private int GetHeadingLevel(string strItem)
        {
            string trimmedEnd = strItem.TrimEnd(new char[] { });
            string trimmed = trimmedEnd.TrimStart(new char[] { });
            int len = trimmedEnd.Length - trimmed.Length;
            return (len / 2) + 1;
        }

        /// <summary>
        /// The page number of the end of the whole content gives the page count; an entry with a
        /// zero count is added for each page from 1 up to it, unless exitPending stops the loop.
        /// </summary>
        private void SearchAllPages(Document doc)
        {
            int iNumPages = 0;
            Range rangeTemp = null;
            try
            {
                rangeTemp = doc.Content;
                if (rangeTemp != null)
                {
                    iNumPages = (int)rangeTemp.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);
                }
            }
            finally
            {
                if (rangeTemp != null) BriraLin.Common.ComObjects.Release(rangeTemp); ;
            }

            for (int i = 1; i <= iNumPages; i++)
            {
                if (exitPending) return;
                foundPages.Add(i, new FoundPagesInfo() { Count = 0, Number = i, Text = string.Format("Page {0}: Found {1}", i, 0), Thumbnail = null });
            }
        }

        private List<System.Drawing.Image> WordDocumentToImages(List<int> pageNumbers, out List<System.Drawing.Size> pageSizes)
        {
            Document doc = null;
            List<System.Drawing.Image> pageImages = new List<System.Drawing.Image>();
            pageSizes = new List<Size>();
            try
            {
                doc = wordApp.ActiveDocument;
                if (doc != null)
                {
                    Pane panelDocument = null;
                    Panes panes = null;
                    Page page = null;
                    Pages pages = null;
                    object missingValue = Type.Missing;
                    Image.GetThumbnailImageAbort imgCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                    Window windowCurrent = doc.ActiveWindow;
                    try
                    {
                        panes = windowCurrent.Panes;
                        if (panes.Count > 0)
                        {
                            panelDocument = panes[1];
                            try
                            {
                                pages = panelDocument.Pages;
                                foreach (int numPage in pageNumbers)
                                {
                                    // Pages of the first pane are indexed by the given page
                                    // numbers; each page's size is converted from points to pixels
                                    // with the application's PointsToPixels.
                                    page = pages[numPage];
                                    try
                                    {
                                        // page Width and Height in pixels
                                        pageSizes.Add(new Size((int)BriraLin.WordAddIn.AddinModule.CurrentInstance.WordApp.PointsToPixels(page.Width, ref missingValue), (int)BriraLin.WordAddIn.AddinModule.CurrentInstance.WordApp.PointsToPixels(page.Height, ref missingValue)));
                                        //-------------------
                                        pageImages.Add(new Bitmap(50, 70));
                                    }
                                    finally
                                    {
                                        if (page != null) BriraLin.Common.ComObjects.Release(page); ;
                                    }
                                }
                            }
                            finally
                            {
                                if (pages != null) BriraLin.Common.ComObjects.Release(pages); ;
                                if (panelDocument != null) BriraLin.Common.ComObjects.Release(panelDocument); ;
                            }
                        }
                    }
                    finally
                    {
                        if (panes != null) BriraLin.Common.ComObjects.Release(panes); ;
                        if (windowCurrent != null) BriraLin.Common.ComObjects.Release(windowCurrent);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (doc != null) BriraLin.Common.ComObjects.Release(doc);
            }

            return pageImages;
        }

        /// <summary>
        /// Matches the Image.GetThumbnailImageAbort delegate that WordDocumentToImages creates.
        /// </summary>
        private bool ThumbnailCallback()
        {
            return true;
        }

        /// <summary>
        /// Does nothing unless highlighting is on, since only then does the search change the
        /// document. Errors starting the record are logged and the search goes on without one.
        /// </summary>
        private void StartUndo(string actionName, bool saveLevel)
        {
            if (currentHighlightAll)
            {
                try
                {
                    undoRecord = module.WordApp.UndoRecord;
                    undoRecord.StartCustomRecord(actionName);
                    if (saveLevel)
                        customUndoRecordLevel = undoRecord.CustomRecordLevel;
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
            }
        }

        /// <summary>
        /// Ends the custom record only if StartUndo opened one, and always releases and clears the
        /// reference so the next StartUndo starts fresh.
        /// </summary>
        private void EndUndo()
        {
            if (undoRecord != null)
            {
                try
                {
                    undoRecord.EndCustomRecord();
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                finally
                {
                    BriraLin.Common.ComObjects.Release(undoRecord);
                    undoRecord = null;
                }
            }
        }

        /// <summary>
        /// Calls Undo on the active document with Times missing, so Word uses its default count;
        /// errors are logged.
        /// </summary>
        private void UndoAll()
        {
            Document doc = null;
            try
            {
                doc = wordApp.ActiveDocument;
                if (doc != null)
                {
                    object times = Type.Missing;
                    doc.Undo(ref times);
                }
            }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
            finally
            {
                if (doc != null) BriraLin.Common.ComObjects.Release(doc);
            }
        }
        #endregion

        #region Private Types
        /// <summary>
        /// One heading of the document; a position in foundHeadings is also the position of its
        /// display line in headings.
        /// </summary>
        private struct FoundHeadingsInfo
        {
            public int Start;
            public int End;
            public int Page;
            public string Text;
            /// <summary>
            /// Compared as an int: the walk in UpdateFoundHeading treats lower numbers as enclosing
            /// headings and stops at level 1.
            /// </summary>
            public WdOutlineLevel Level;
            /// <summary>
            /// Set once a hit has been mapped under this heading, so later hits stop their walk
            /// here.
            /// </summary>
            public bool Highlight;
        }

        /// <summary>
        /// Per-page entry of foundPages; Text is the display line and is rebuilt from Count on
        /// every update.
        /// </summary>
        private struct FoundPagesInfo
        {
            public string Text;
            public int Count;
            public System.Drawing.Image Thumbnail;
            public int Number;
        }

        /// <summary>
        /// One recorded hit. The struct is copied on each read from a list, so changes must be
        /// stored back by index.
        /// </summary>
        private struct FoundRangeInfo
        {
            /// <summary>
            /// Positions in the story where the hit was made; for rewritten comments and notes they
            /// are the scope or reference mark in the document.
            /// </summary>
            public int Start;
            public int End;
            /// <summary>
            /// Bounds of the comment or note text for rewritten results; -1 for tables, equations
            /// and listed notes.
            /// </summary>
            public int StartInFrame;
            public int EndInFrame;
            public WdStoryType Type;
            public int Page;
            public string Text;
            public int Level;
            /// <summary>
            /// Offsets of the match inside Text, or -1 when no snippet could be cut.
            /// </summary>
            public int StartTextPos;
            public int EndTextPos;
            /// <summary>
            /// 1-based position of the table, equation, note or comment, or -1 for text matches.
            /// </summary>
            public int Index;
            /// <summary>
            /// 1-based positions through nested shape groups to the shape holding a table or
            /// equation; null for hits outside shapes.
            /// </summary>
            public int[] ShapeIndexes;
            public string Name;
            public bool IsShape;
            public bool IsTable;
            public bool IsEquation;
            public bool IsFootnoteEndnote;
            public bool IsComment;
            /// <summary>
            /// Index into foundHeadings set by UpdateFoundHeading, or -1 when no heading starts at
            /// or before the hit.
            /// </summary>
            public int HeadingIndex;
            /// <summary>
            /// A duplicate of the hit range, kept only when highlighting was on, so ClearAll can
            /// remove the highlight later.
            /// </summary>
            public Range RangeObj;
        }
        #endregion
    }
}
