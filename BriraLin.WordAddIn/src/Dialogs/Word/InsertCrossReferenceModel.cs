using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Office.Interop.Word;


namespace BriraLin.Dialogs.Word
{
    partial class InsertCrossReferenceModel
    {
        private struct NumberedItemInfo
        {
            public int Start, End;
            public string Text;
            public WdOutlineLevel Level;
        }

        private Microsoft.Office.Interop.Word._Application wordApp;
        private Microsoft.Office.Interop.Word.Window wordWnd = null;

        private Dictionary<int, string> numberRomanDictionary;

        private BriraLin.WordAddIn.AddinModule module = null;

        //--- Cache contents
        private bool numberedItemsLoaded = false;
        private List<string> numberedItems = new List<string>();
        private List<NumberedItemInfo> foundNumberedItems = new List<NumberedItemInfo>();

        private bool headingsLoaded = false;
        private SortedList<int, string> headings = new SortedList<int, string>();
        private SortedList<int, NumberedItemInfo> foundHeadings = new SortedList<int, NumberedItemInfo>();

        private bool bookmarksLoaded = false;
        private List<string> bookmarks = new List<string>();
        private List<NumberedItemInfo> foundBookmarks = new List<NumberedItemInfo>();

        private bool footnotesLoaded = false;
        private List<string> footnotes = new List<string>();
        private List<NumberedItemInfo> foundFootnotes = new List<NumberedItemInfo>();

        private bool endnotesLoaded = false;
        private List<string> endnotes = new List<string>();
        private List<NumberedItemInfo> foundEndnotes = new List<NumberedItemInfo>();

        private bool equationsLoaded = false;
        private List<string> equations = new List<string>();
        private List<NumberedItemInfo> foundEquations = new List<NumberedItemInfo>();

        private bool figuresLoaded = false;
        private List<string> figures = new List<string>();
        private List<NumberedItemInfo> foundFigures = new List<NumberedItemInfo>();

        private bool tablesLoaded = false;
        private List<string> tables = new List<string>();
        private List<NumberedItemInfo> foundTables = new List<NumberedItemInfo>();

        private bool insertHyperlinkState = true;
        private bool includeAboveBelowState = false;
        private bool separateNumbersState = false;
        private int refTypeIndex = 0;
        private int insertRefsIndex = 0;
        private int selectedItemIndex = -1;
        private string separatorString = null;

        private UndoRecord undoRecord = null;

        private bool exitPending = false;

        public event EventHandler OnInitialize;

        public InsertCrossReferenceModel()
        {
            module = (BriraLin.WordAddIn.AddinModule)BriraLin.WordAddIn.AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }
        /// <summary>
        /// Any value that is not a Word Window is stored as null.
        /// </summary>
        public object Window
        {
            get => wordWnd;
            set => wordWnd = value as Microsoft.Office.Interop.Word.Window;
        }

        /// <summary>
        /// Changing the type loads that type's targets once. Lists loaded earlier stay cached until
        /// Refresh or Unload clears them.
        /// </summary>
        public int ReferenceTypeIndex
        {
            get => refTypeIndex;
            set
            {
                if ( refTypeIndex != value )
                {
                    refTypeIndex = value;
                    LoadData();
                }
            }
        }

        public int InsertRefsIndex
        {
            get => insertRefsIndex;
            set => insertRefsIndex = value;
        }

        public int SelectedItemIndex
        {
            get => selectedItemIndex;
            set => selectedItemIndex = value;
        }
                
        public bool InsertHyperlinkState
        {
            get => insertHyperlinkState;
            set => insertHyperlinkState = value;
        }

        public bool IncludeAboveBelowState
        {
            get => includeAboveBelowState;
            set => includeAboveBelowState = value;
        }

        public bool SeparateNumbersState
        {
            get => separateNumbersState;
            set => separateNumbersState = value;
        }

        public string SeparatorString
        {
            get => separatorString;
            set => separatorString = value;
        }

        public bool ExitPending
        {
            get => exitPending;
            set => exitPending = value;
        }
               
        /// <summary>
        /// Resets the dialog state and caches, builds the Roman numeral table, then loads the
        /// targets for type 0. It must run before anything that formats note numbers.
        /// </summary>
        public void InitializeInternalData()
        {
            refTypeIndex = 0;
            insertRefsIndex = 0;
            selectedItemIndex = -1;
            exitPending = false;

            ClearData();
            // The keys go from largest to smallest, and ToRomanText depends on that order.
            // Dictionary keeps it here only because entries are added and never removed.
            numberRomanDictionary = new Dictionary<int, string>
            {
                { 1000, "M" }, { 900, "CM" }, { 500, "D" }, { 400, "CD" }, { 100, "C" },
                { 90, "XC" }, { 50, "L" }, { 40, "XL" }, { 10, "X" }, { 9, "IX" },
                { 5, "V" }, { 4, "IV" }, { 1, "I" }
            };

            LoadData();
        }

        /// <summary>
        /// Drops every cached list so that only the current type is reloaded from the document.
        /// </summary>
        public void Refresh()
        {
            ClearData();
            LoadData();
        }

        /// <summary>
        /// The index parameter is not used. The current refTypeIndex picks the list. Apart from
        /// headings, the returned list is the cache itself, so changing it changes the cached data.
        /// </summary>
        public List<string> GetNumberedItems(int index)
        {
            switch ( refTypeIndex )
            {
            case 1:
                // Headings are kept in a SortedList keyed by int, so the items come out in key
                // order. A new list is built on each call.
                return new List<string>(headings.Values);
            case 2:
                return bookmarks;
            case 3:
                return footnotes;
            case 4:
                return endnotes;
            case 5:
                return equations;
            case 6:
                return figures;
            case 7:
                return tables;
            default:
                return numberedItems;
            }
        }

        /// <summary>
        /// Any index outside 1 to 7, including 0, reports the numbered-items flag.
        /// </summary>
        public bool IsLoaded(int index)
        {
            switch ( index )
            {
            case 1:
                return headingsLoaded;
            case 2:
                return bookmarksLoaded;
            case 3:
                return footnotesLoaded;
            case 4:
                return endnotesLoaded;
            case 5:
                return equationsLoaded;
            case 6:
                return figuresLoaded;
            case 7:
                return tablesLoaded;
            default:
                return numberedItemsLoaded;
            }
        }

        /// <summary>
        /// Releases any undo record still held from a StartUndo whose EndUndo did not run.
        /// </summary>
        public void Unload()
        {
            if ( undoRecord != null )
                BriraLin.Common.ComObjects.Release(undoRecord);

            ClearData();
        }

        public void Apply()
        {
            // -1 means nothing is selected. ClearData resets the index to -1 whenever the cached
            // lists are emptied.
            if ( selectedItemIndex == -1 )
                return;

            Microsoft.Office.Interop.Word.Document doc = wordApp.ActiveDocument;
            if ( doc != null )
            {
                Microsoft.Office.Interop.Word.Selection selection = null;

                // The insert is wrapped in one custom undo record, so a single Undo removes it.
                // EndUndo runs in finally, so the record is closed even when the insert throws.
                StartUndo();

                try
                {
                    selection = wordApp.Selection;
                    if ( selection != null )
                    {
                        object hyperlinkState = insertHyperlinkState;
                        object indicateAboveBelowState = includeAboveBelowState;
                        object separateNumState = separateNumbersState;
                        // Missing.Value makes Word use its default separator when numbers are not
                        // separated or no separator was given.
                        object sep = ( separateNumbersState ) ? ( string.IsNullOrEmpty(separatorString) ? Missing.Value : separatorString ) : Missing.Value;

                        switch ( refTypeIndex )
                        {
                        case 0:
                            if ( numberedItems.Count > 0 )
                            {
                                object refType = "Numbered item";
                                // Word's reference item for every type except bookmarks is the
                                // 1-based position in its own list of that kind. This matches the
                                // dialog's 0-based index only while the cached list holds the same
                                // items, in the same order, as Word's list.
                                object refItem = ( selectedItemIndex + 1 ).ToString();
                                // Each reference type maps insertRefsIndex to a reference kind in
                                // its own order. For example, 0 means page number for numbered
                                // items but content text for headings, so the order of the
                                // dialog's option lists must match these switches.
                                switch ( insertRefsIndex )
                                {
                                case 0:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPageNumber, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 1:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdNumberRelativeContext, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 2:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdNumberNoContext, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 3:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdNumberFullContext, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 4:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdContentText, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 5:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPosition, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                }
                            }
                            break;
                        case 1:
                            if ( this.headings.Count > 0 )
                            {
                                object refType = "Heading";
                                object refItem = ( selectedItemIndex + 1 ).ToString();
                                switch ( insertRefsIndex )
                                {
                                case 0:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdContentText, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 1:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPageNumber, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 2:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdNumberRelativeContext, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 3:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdNumberNoContext, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 4:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdNumberFullContext, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 5:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPosition, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                }
                            }
                            break;
                        case 2:
                            if ( bookmarks.Count > 0 )
                            {
                                object refType = "Bookmark";
                                // Bookmarks are referred to by name, not by position, so the
                                // stored name itself is passed.
                                object refItem = bookmarks[ selectedItemIndex ];
                                switch ( insertRefsIndex )
                                {
                                case 0:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdContentText, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 1:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPageNumber, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 2:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdNumberRelativeContext, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 3:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdNumberNoContext, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 4:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdNumberFullContext, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 5:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPosition, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                }
                            }
                            break;
                        case 3:
                            if ( footnotes.Count > 0 )
                            {
                                object refType = "Footnote";
                                object refItem = ( selectedItemIndex + 1 ).ToString();
                                switch ( insertRefsIndex )
                                {
                                // Footnotes and endnotes take only four options (0 to 3). Any
                                // other index inserts nothing.
                                case 0:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdFootnoteNumber, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 1:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPageNumber, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 2:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPosition, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 3:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdFootnoteNumberFormatted, ref refItem,
                                                                ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                }
                            }
                            break;
                        case 4:
                            if ( endnotes.Count > 0 )
                            {
                                object refType = "Endnote";
                                object refItem = ( selectedItemIndex + 1 ).ToString();
                                switch ( insertRefsIndex )
                                {
                                case 0:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdEndnoteNumber, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 1:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPageNumber, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 2:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPosition, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 3:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdEndnoteNumberFormatted, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                }
                            }
                            break;
                        case 5:
                            if ( equations.Count > 0 )
                            {
                                object refType = "Equation";
                                object refItem = ( selectedItemIndex + 1 ).ToString();
                                switch ( insertRefsIndex )
                                {
                                case 0:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdEntireCaption, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 1:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdOnlyLabelAndNumber, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 2:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdOnlyCaptionText, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 3:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPageNumber, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 4:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPosition, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                }
                            }
                            break;
                        case 6:
                            if ( figures.Count > 0 )
                            {
                                object refType = "Figure";
                                object refItem = ( selectedItemIndex + 1 ).ToString();
                                switch ( insertRefsIndex )
                                {
                                case 0:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdEntireCaption, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 1:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdOnlyLabelAndNumber, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 2:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdOnlyCaptionText, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 3:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPageNumber, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 4:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPosition, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                }
                            }
                            break;
                        case 7:
                            if ( tables.Count > 0 )
                            {
                                object refType = "Table";
                                object refItem = ( selectedItemIndex + 1 ).ToString();

                                switch ( insertRefsIndex )
                                {
                                case 0:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdEntireCaption, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 1:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdOnlyLabelAndNumber, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 2:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdOnlyCaptionText, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 3:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPageNumber, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                case 4:
                                    selection.InsertCrossReference(ref refType, WdReferenceKind.wdPosition, ref refItem,
                                                                    ref hyperlinkState, ref indicateAboveBelowState, ref separateNumState, ref sep);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
                finally
                {
                    EndUndo();

                    if ( selection != null )
                        BriraLin.Common.ComObjects.Release(selection);

                    if ( doc != null )
                        BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Fills the cache only for the current reference type and only once, until ClearData
        /// resets the flags. If no document is open, nothing is loaded and the flag stays false.
        /// </summary>
        private void LoadData()
        {
            Microsoft.Office.Interop.Word.Document document = wordApp.ActiveDocument;
            if ( document != null )
            {
                try
                {
                    switch ( refTypeIndex )
                    {
                    case 0:
                        // The loaded flag is set only after the search finishes. If the search
                        // throws, the type is searched again on the next load.
                        if ( !IsLoaded(0) )
                        {
                            FindNumberedItems(document);
                            numberedItemsLoaded = true;
                        }
                        break;
                    case 1:
                        if ( !IsLoaded(1) )
                        {
                            FindHeadings(document);
                            headingsLoaded = true;
                        }
                        break;
                    case 2:
                        if ( !IsLoaded(2) )
                        {
                            FindBookmarks(document);
                            bookmarksLoaded = true;
                        }
                        break;
                    case 3:
                        if ( !IsLoaded(3) )
                        {
                            FindFootnotes(document);
                            footnotesLoaded = true;
                        }
                        break;
                    case 4:
                        if ( !IsLoaded(4) )
                        {
                            FindEndnotes(document);
                            endnotesLoaded = true;
                        }
                        break;
                    case 5:
                        if ( !IsLoaded(5) )
                        {
                            FindEquations(document);
                            equationsLoaded = true;
                        }
                        break;
                    case 6:
                        if ( !IsLoaded(6) )
                        {
                            FindFigures(document);
                            figuresLoaded = true;
                        }
                        break;
                    case 7:
                        if ( !IsLoaded(7) )
                        {
                            FindTables(document);
                            tablesLoaded = true;
                        }
                        break;
                    }
                }
                finally
                {
                    if ( document != null )
                        BriraLin.Common.ComObjects.Release(document);
                }
            }
        }

        /// <summary>
        /// Clearing the lists also resets the selected index, because an old index could point into
        /// a list that has been rebuilt.
        /// </summary>
        private void ClearData()
        {
            numberedItems.Clear();
            headings.Clear();
            footnotes.Clear();
            bookmarks.Clear();
            endnotes.Clear();
            equations.Clear();
            figures.Clear();
            tables.Clear();

            foundNumberedItems.Clear();
            foundHeadings.Clear();
            foundFootnotes.Clear();
            foundBookmarks.Clear();
            foundEndnotes.Clear();
            foundEquations.Clear();
            foundFigures.Clear();
            foundTables.Clear();

            selectedItemIndex = -1;

            numberedItemsLoaded = false;
            headingsLoaded = false;
            bookmarksLoaded = false;
            footnotesLoaded = false;
            endnotesLoaded = false;
            equationsLoaded = false;
            figuresLoaded = false;
            tablesLoaded = false;
        }

        private void FindNumberedItems(Microsoft.Office.Interop.Word.Document document)
        {
            ListParagraphs paragraphs = document.ListParagraphs;

            try
            {
                // Only the numbered-items type (0) does any work here. LoadData calls this method
                // only when refTypeIndex is 0.
                switch ( refTypeIndex )
                {
                case 0:
                    {
                        if ( paragraphs != null )
                        {
                            Microsoft.Office.Interop.Word.Range range = null;
                            ListFormat listFormat = null;
                            ListTemplate listTemplate = null;
                            Microsoft.Office.Interop.Word.Paragraph currentPara = null;

                            try
                            {
                                for ( int index = 1; index <= paragraphs.Count; ++index )
                                {
                                    if ( exitPending )
                                        break;

                                    // Each loop pass overwrites these COM references without
                                    // releasing the earlier ones. Only the references from the
                                    // last item are released in the finally block.
                                    currentPara = paragraphs[ index ];
                                    range = currentPara.Range;
                                    listFormat = range.ListFormat;
                                    listTemplate = listFormat.ListTemplate;

                                    // Only lists with numbering qualify, and only when Word gives
                                    // a non-empty list string. Bullet lists and unnumbered
                                    // paragraphs are left out.
                                    if ( listFormat != null &&
                                         ( listFormat.ListType == WdListType.wdListSimpleNumbering ||
                                           listFormat.ListType == WdListType.wdListOutlineNumbering ||
                                           listFormat.ListType == WdListType.wdListMixedNumbering ) &&
                                         !string.IsNullOrEmpty(listFormat.ListString) )
                                    {
                                        ListLevel listLevel = null;
                                        ListLevels listLevels = null;
                                        try
                                        {
                                            listLevels = listTemplate.ListLevels;
                                            listLevel = listLevels[ listFormat.ListLevelNumber ];
                                            // Levels styled as bullets are left out even inside a
                                            // numbered list type. The second comparison leaves out
                                            // one more style value by its raw number.
                                            if ( listLevel.NumberStyle != WdListNumberStyle.wdListNumberStyleBullet &&
                                                 ( int ) listLevel.NumberStyle != 249 )
                                            {

                                                foundNumberedItems.Add(new NumberedItemInfo()
                                                {
                                                    Start = range.Start,
                                                    End = range.End,
                                                    Level = currentPara.OutlineLevel,
                                                    Text = ( ( string.IsNullOrEmpty(range.Text) ) ? string.Empty : range.Text.Trim() )
                                                });
                                                // The display text is the list string followed by
                                                // the first sentence. Example: "2.1 Scope of work."
                                                // is shown for a paragraph numbered 2.1.
                                                numberedItems.Add(listFormat.ListString + " " + GetSentenceFromRange(range));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure on one item is logged and that item is
                                            // skipped, so the lists can have fewer entries than
                                            // ListParagraphs.
                                            BriraLin.Common.AppLogger.Warn("Suppressed exception", ex);
                                        }
                                        finally
                                        {
                                            if ( listLevel != null )
                                                BriraLin.Common.ComObjects.Release(listLevel);

                                            if ( listLevels != null )
                                                BriraLin.Common.ComObjects.Release(listLevels);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if ( listTemplate != null )
                                    BriraLin.Common.ComObjects.Release(listTemplate);

                                if ( listFormat != null )
                                    BriraLin.Common.ComObjects.Release(listFormat);

                                if ( range != null )
                                    BriraLin.Common.ComObjects.Release(range);

                                if ( currentPara != null )
                                    BriraLin.Common.ComObjects.Release(currentPara);
                            }
                        }
                        break;
                    }
                }
            }
            finally
            {
                if ( paragraphs != null )
                    BriraLin.Common.ComObjects.Release(paragraphs);
            }
        }

        private void FindFootnotes(Microsoft.Office.Interop.Word.Document doc)
        {
            Footnotes footnoteColls = null;

            try
            {
                footnoteColls = doc.Footnotes;

                for ( int index = 1; index <= footnoteColls.Count; ++index )
                {
                    if ( exitPending )
                        break;

                    Microsoft.Office.Interop.Word.Range note = null;
                    Microsoft.Office.Interop.Word.Range fntRef = null;
                    Microsoft.Office.Interop.Word.Footnote footnote = null;
                    FootnoteOptions footnoteOptions = null;

                    try
                    {
                        footnote = footnoteColls[ index ];
                        fntRef = footnote.Reference;
                        note = footnote.Range;

                        // The note numbering style comes from the note's own range, so the label
                        // matches how Word shows that note.
                        footnoteOptions = note.FootnoteOptions;

                        foundFootnotes.Add(new NumberedItemInfo()
                        {
                            Start = note.Start,
                            End = note.End,
                            Level = WdOutlineLevel.wdOutlineLevelBodyText,
                            Text = note.Text
                        });
                        // Example: with lowercase Roman style, footnote 4 is listed as "iv "
                        // followed by the note text.
                        footnotes.Add(GetTextFromNumberStyle(footnoteOptions.NumberStyle, footnote.Index) + " " + note.Text);
                    }
                    finally
                    {
                        if ( footnoteOptions != null )
                            BriraLin.Common.ComObjects.Release(footnoteOptions);

                        if ( note != null )
                            BriraLin.Common.ComObjects.Release(note);

                        if ( fntRef != null )
                            BriraLin.Common.ComObjects.Release(fntRef);

                        if ( footnote != null )
                            BriraLin.Common.ComObjects.Release(footnote);
                    }
                }
            }
            finally
            {
                if ( footnoteColls != null )
                    BriraLin.Common.ComObjects.Release(footnoteColls);
            }
        }

        private void FindEndnotes(Microsoft.Office.Interop.Word.Document doc)
        {
            Endnotes endnoteColls = null;

            try
            {
                endnoteColls = doc.Endnotes;

                for ( int index = 1; index <= endnoteColls.Count; ++index )
                {
                    if ( exitPending )
                        break;

                    Microsoft.Office.Interop.Word.Range note = null;
                    Microsoft.Office.Interop.Word.Range endRef = null;
                    Endnote endnote = null;
                    EndnoteOptions endnoteOptions = null;

                    try
                    {
                        endnote = endnoteColls[ index ];
                        endRef = endnote.Reference;
                        note = endnote.Range;

                        endnoteOptions = note.EndnoteOptions;

                        foundEndnotes.Add(new NumberedItemInfo()
                        {
                            Start = note.Start,
                            End = note.End,
                            Level = WdOutlineLevel.wdOutlineLevelBodyText,
                            Text = note.Text
                        });
                        // Example: with uppercase letter style, endnote 3 is listed as "C "
                        // followed by the note text.
                        endnotes.Add(GetTextFromNumberStyle(endnoteOptions.NumberStyle, endnote.Index) + " " + note.Text);
                    }
                    finally
                    {
                        if ( endnoteOptions != null )
                            BriraLin.Common.ComObjects.Release(endnoteOptions);

                        if ( note != null )
                            BriraLin.Common.ComObjects.Release(note);

                        if ( endRef != null )
                            BriraLin.Common.ComObjects.Release(endRef);

                        if ( endnote != null )
                            BriraLin.Common.ComObjects.Release(endnote);
                    }
                }
            }
            finally
            {
                if ( endnoteColls != null )
                    BriraLin.Common.ComObjects.Release(endnoteColls);
            }
        }

        private void FindEquations(Microsoft.Office.Interop.Word.Document doc)
        {
            StoryRanges storyRanges = doc.StoryRanges;
            // Only the main text story is searched. The loop below also stops after the main
            // story, because NextStoryRange is followed only for other story types.
            WdStoryType[] storyType = new WdStoryType[] { WdStoryType.wdMainTextStory };

            try
            {
                for ( int index = 0; index < storyType.Length; index++ )
                {
                    if ( exitPending )
                        break;

                    Microsoft.Office.Interop.Word.Range storyRange = null;

                    try
                    {
                        try
                        {
                            // If the story cannot be read, storyRange stays null and the while
                            // loop is skipped.
                            storyRange = storyRanges[ storyType[ index ] ];
                        }
                        catch (Exception ex)
                        {
                            BriraLin.Common.AppLogger.Warn("Suppressed exception", ex);
                        }

                        while ( storyRange != null )
                        {
                            if ( exitPending )
                                break;

                            storyRange.WholeStory();
                            FindEquationsInRange(storyRange, storyType[ index ]);

                            // For story types other than the main one, linked ranges such as later
                            // sections' headers are walked through NextStoryRange until it returns
                            // null.
                            if ( storyRange.StoryType != WdStoryType.wdMainTextStory )
                            {
                                Microsoft.Office.Interop.Word.Range nextStoryRange = storyRange.NextStoryRange;
                                BriraLin.Common.ComObjects.Release(storyRange);
                                storyRange = nextStoryRange;
                            }
                            else
                            {
                                BriraLin.Common.ComObjects.Release(storyRange);
                                storyRange = null;
                            }
                        }
                    }
                    finally
                    {
                        if ( storyRange != null )
                            BriraLin.Common.ComObjects.Release(storyRange);
                    }
                }
            }
            finally
            {
                if ( storyRanges != null )
                    BriraLin.Common.ComObjects.Release(storyRanges);
            }
        }

        /// <summary>
        /// The type and shapeIndexes parameters are not read in this method.
        /// </summary>
        private void FindEquationsInRange(Microsoft.Office.Interop.Word.Range range,
                                          WdStoryType type = WdStoryType.wdMainTextStory,
                                          List<int> shapeIndexes = null)
        {
            // An equation that yields no text is skipped, so positions in the equations list can
            // differ from positions in maths.
            OMaths maths = range.OMaths;
            try
            {
                for ( int i = 1; i <= maths.Count; i++ )
                {
                    if ( exitPending )
                        break;

                    Tables tables = null;
                    Microsoft.Office.Interop.Word.Range mathRange = null;
                    Microsoft.Office.Interop.Word.Range currParagraphRange = null;
                    Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;
                    OMath math = maths[ i ];

                    try
                    {
                        mathRange = math.Range;
                        if ( mathRange != null )
                        {
                            try
                            {
                                tables = mathRange.Tables;
                            }
                            catch (Exception ex)
                            {
                                BriraLin.Common.AppLogger.Warn("Suppressed exception", ex);
                            }
                            string text = null;
                            if ( tables != null && tables.Count > 0 )
                            {
                                Microsoft.Office.Interop.Word.Table table = null;
                                Microsoft.Office.Interop.Word.Rows rows = null;
                                try
                                {
                                    table = tables[ 1 ];
                                    rows = mathRange.Rows;
                                    if ( rows.Count > 0 )
                                    {
                                        Microsoft.Office.Interop.Word.Row row = null;
                                        Microsoft.Office.Interop.Word.Cells cells = null;
                                        try
                                        {
                                            row = rows[ 1 ];
                                            cells = row.Cells;
                                            for ( int j = 1; j <= cells.Count; j++ )
                                            {
                                                Microsoft.Office.Interop.Word.Cell cell = null;
                                                Microsoft.Office.Interop.Word.Range cellRange = null;
                                                Microsoft.Office.Interop.Word.Fields fields = null;
                                                try
                                                {
                                                    cell = cells[ j ];
                                                    cellRange = cell.Range;
                                                    try
                                                    {
                                                        fields = cellRange.Fields;
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        BriraLin.Common.AppLogger.Warn("Suppressed exception", ex);
                                                    }
                                                    if ( fields != null )
                                                    {
                                                        for ( int k = 1; k <= fields.Count; k++ )
                                                        {
                                                            Microsoft.Office.Interop.Word.Field field = null;
                                                            try
                                                            {
                                                                field = fields[ k ];
                                                                if ( field.Type == WdFieldType.wdFieldSequence )
                                                                {
                                                                    Microsoft.Office.Interop.Word.Range codeRange = null;
                                                                    try
                                                                    {
                                                                        codeRange = field.Code;
                                                                        if ( codeRange != null && !string.IsNullOrEmpty(codeRange.Text) &&
                                                                             codeRange.Text.Trim().StartsWith("SEQ Equation") )
                                                                        {
                                                                            // When an equation sits in a table whose first row
                                                                            // holds a SEQ Equation field, the text of that cell,
                                                                            // such as its number in brackets, becomes the label.
                                                                            // The cell end mark \x7 and paragraph marks are
                                                                            // removed from it.
                                                                            text = cellRange.Text.Replace("\r", string.Empty).Replace("\x7", string.Empty);
                                                                            break;
                                                                        }
                                                                    }
                                                                    finally
                                                                    {
                                                                        if ( codeRange != null )
                                                                            BriraLin.Common.ComObjects.Release(codeRange);
                                                                    }
                                                                }
                                                            }
                                                            finally
                                                            {
                                                                if ( field != null )
                                                                    BriraLin.Common.ComObjects.Release(field);
                                                            }
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                    if ( fields != null )
                                                        BriraLin.Common.ComObjects.Release(fields);
                                                    if ( cellRange != null )
                                                        BriraLin.Common.ComObjects.Release(cellRange);
                                                    if ( cell != null )
                                                        BriraLin.Common.ComObjects.Release(cell);
                                                }
                                                // The loop stops at the first cell whose field gave
                                                // a label, so any later cells are not read.
                                                if ( !string.IsNullOrEmpty(text) )
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            if ( row != null )
                                                BriraLin.Common.ComObjects.Release(row);

                                            if ( cells != null )
                                                BriraLin.Common.ComObjects.Release(cells);
                                        }
                                    }
                                }
                                finally
                                {
                                    if ( rows != null )
                                        BriraLin.Common.ComObjects.Release(rows);

                                    if ( table != null )
                                        BriraLin.Common.ComObjects.Release(table);
                                }
                            }

                            // This is the fallback when the equation is not in a table or no SEQ
                            // Equation field was found. The first paragraph of the equation is
                            // then used, without its trailing paragraph mark.
                            if ( string.IsNullOrEmpty(text) )
                            {
                                paragraphs = mathRange.Paragraphs;
                                if ( paragraphs.Count > 0 )
                                {
                                    // The Paragraph object returned by paragraphs[1] is never
                                    // stored, so it is not released here. Only its Range is
                                    // released.
                                    currParagraphRange = paragraphs[ 1 ].Range;
                                    text = currParagraphRange.Text;
                                    if ( text.EndsWith("\r") )
                                        text = text.Substring(0, text.Length - 1);
                                }
                            }

                            if ( !string.IsNullOrEmpty(text) )
                            {
                                // Start and End come from the searched story range, not the
                                // equation, so every entry from one story shares the same bounds.
                                foundEquations.Add(new NumberedItemInfo()
                                {
                                    Start = range.Start,
                                    End = range.End,
                                    Level = WdOutlineLevel.wdOutlineLevelBodyText,
                                    Text = text
                                });
                                equations.Add(text.Replace("\r", ","));
                            }
                        }
                    }
                    finally
                    {
                        if ( math != null )
                            BriraLin.Common.ComObjects.Release(math);
                    }
                }
            }
            finally
            {
                if ( maths != null )
                    BriraLin.Common.ComObjects.Release(maths);
            }
        }

        private void FindFigures(Microsoft.Office.Interop.Word.Document doc)
        {
            Microsoft.Office.Interop.Word.View wordView = null;
            Window wordWindow = null;

            try
            {
                wordWindow = wordApp.ActiveWindow;
                wordView = wordWindow.View;

                // Clearing here makes each call rebuild the list from scratch. LoadData only calls
                // this method while figuresLoaded is false.
                figures.Clear();
                foundFigures.Clear();
                // Turn off View flicker on screen
                wordApp.ScreenUpdating = false;

                // Display field codes
                wordView.ShowFieldCodes = true;

                Microsoft.Office.Interop.Word.Find find = null;
                Microsoft.Office.Interop.Word.Range range = null;

                try
                {
                    range = doc.Range();
                    find = range.Find;

                    find.ClearFormatting();
                    find.Text = "SEQ Figure";
                    find.Replacement.Text = "";
                    find.Forward = true;
                    find.Wrap = WdFindWrap.wdFindStop;
                    find.Format = true;
                    find.MatchCase = false;
                    find.MatchWildcards = false;
                    find.MatchSoundsLike = false;
                    find.MatchAllWordForms = false;
                    find.MatchWholeWord = false;
                    find.Execute();

                    // With Wrap set to wdFindStop, Found turns false once the end of the document
                    // is reached, and that ends the loop.
                    while ( find.Found )
                    {
                        Microsoft.Office.Interop.Word.Paragraph para = null;
                        Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;
                        Microsoft.Office.Interop.Word.Range paraRange = null;
                        try
                        {
                            paragraphs = range.Paragraphs;
                            para = paragraphs.First;
                            paraRange = para.Range;
                            // Field codes are shown while scanning, so the caption paragraph text
                            // holds the raw SEQ field between the \x13 start and \x15 end marks.
                            // The code between the marks is cut out below and the field's result
                            // text is appended afterwards in its place.
                            string figStr = paraRange.Text.Replace("\r", string.Empty).Replace("\x7", string.Empty);
                            int ind = figStr.IndexOf("\x13");
                            if ( ind >= 0 ) // \u0013 .. \u0015
                            {
                                string addStr = string.Empty;
                                string fStr = figStr.Substring(0, ind);
                                ind = figStr.IndexOf("\x15");
                                // When no end mark follows, only the text before the start mark is
                                // kept. Example: "Figure \x13SEQ Figure \* ARABIC\x15: Plan"
                                // becomes "Figure : Plan", and GetCodeResult then adds the number
                                // at the end.
                                if ( ind > 0 )
                                {
                                    addStr = figStr.Substring(ind + 1);
                                }
                                figStr = fStr + addStr;
                            }
                            figStr += GetCodeResult(paraRange);

                            foundFigures.Add(new NumberedItemInfo()
                            {
                                Start = paraRange.Start,
                                End = paraRange.End,
                                Level = WdOutlineLevel.wdOutlineLevelBodyText,
                                Text = figStr
                            });

                            figures.Add(figStr.Replace("\r", ","));
                            // The search range is moved past this caption paragraph before
                            // searching again. Without this step the next Execute would find the
                            // same SEQ field and the loop would never end.
                            paraRange.End = paraRange.End - 1;
                            range.Start = paraRange.End + 1;
                            find.Execute();
                        }
                        finally
                        {
                            if ( para != null )
                                BriraLin.Common.ComObjects.Release(para);

                            if ( paraRange != null )
                                BriraLin.Common.ComObjects.Release(paraRange);

                            if ( paragraphs != null )
                                BriraLin.Common.ComObjects.Release(paragraphs);
                        }
                    }
                }
                finally
                {
                    if ( range != null )
                        BriraLin.Common.ComObjects.Release(range);

                    if ( find != null )
                        BriraLin.Common.ComObjects.Release(find);
                }
            }
            finally
            {
                // Reset field codes
                wordView.ShowFieldCodes = false;

                // Turn on View flicker on screen
                wordApp.ScreenUpdating = true;

                if ( wordView != null )
                    BriraLin.Common.ComObjects.Release(wordView);

                if ( wordWindow != null )
                    BriraLin.Common.ComObjects.Release(wordWindow);
            }
        }

        /// <summary>
        /// Returns the result text of the first SEQ field in the range with paragraph and cell
        /// marks removed, or an empty string when there is no such field or Fields cannot be read.
        /// </summary>
        private string GetCodeResult(Microsoft.Office.Interop.Word.Range range)
        {
            string text = string.Empty;

            Microsoft.Office.Interop.Word.Fields fields = null;
            try
            {
                fields = range.Fields;
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("Suppressed exception", ex);
            }
            if ( fields != null )
            {
                for ( int fIdx = 1; fIdx <= fields.Count; fIdx++ )
                {
                    Microsoft.Office.Interop.Word.Field field = null;
                    try
                    {
                        field = fields[ fIdx ];
                        if ( field.Type == WdFieldType.wdFieldSequence )
                        {
                            Microsoft.Office.Interop.Word.Range codeRange = null;
                            try
                            {
                                // Result is the shown number, not the code. Example: for a field
                                // whose code is SEQ Figure, this gives "3" for the third figure.
                                codeRange = field.Result;
                                text = codeRange.Text.Replace("\r", string.Empty).Replace("\x7", string.Empty);
                                break;
                            }
                            finally
                            {
                                if ( codeRange != null )
                                    BriraLin.Common.ComObjects.Release(codeRange);
                            }
                        }
                    }
                    finally
                    {
                        if ( field != null )
                            BriraLin.Common.ComObjects.Release(field);
                    }
                }
                BriraLin.Common.ComObjects.Release(fields);
            }
            return text;
        }

        private void FindTables(Microsoft.Office.Interop.Word.Document doc)
        {
            Microsoft.Office.Interop.Word.View wordView = null;
            Window wordWindow = null;
            try
            {
                wordWindow = wordApp.ActiveWindow;
                wordView = wordWindow.View;

                // Clearing here makes each call rebuild the list from scratch. LoadData only calls
                // this method while tablesLoaded is false.
                tables.Clear();
                foundTables.Clear();

                // Turn off View flicker on screen
                wordApp.ScreenUpdating = false;

                // Display field codes
                wordView.ShowFieldCodes = true;

                Microsoft.Office.Interop.Word.Find find = null;
                Microsoft.Office.Interop.Word.Range range = null;
                try
                {
                    range = doc.Range();
                    find = range.Find;

                    find.ClearFormatting();
                    find.Text = "SEQ Table";
                    find.Replacement.Text = "";
                    find.Forward = true;
                    find.Wrap = WdFindWrap.wdFindStop;
                    find.Format = true;
                    find.MatchCase = false;
                    find.MatchWildcards = false;
                    find.MatchSoundsLike = false;
                    find.MatchAllWordForms = false;
                    find.MatchWholeWord = false;

                    find.Execute();

                    while ( find.Found )
                    {
                        Microsoft.Office.Interop.Word.Paragraph para = null;
                        Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;
                        Microsoft.Office.Interop.Word.Range paraRange = null;
                        try
                        {
                            paragraphs = range.Paragraphs;
                            para = paragraphs.First;
                            paraRange = para.Range;
                            string tabStr = paraRange.Text.Replace("\r", string.Empty).Replace("\x7", string.Empty);
                            int ind = tabStr.IndexOf("\x13");
                            if ( ind >= 0 )
                            {
                                string addStr = string.Empty;
                                string fStr = tabStr.Substring(0, ind);
                                ind = tabStr.IndexOf("\x15");
                                if ( ind > 0 )
                                {
                                    addStr = tabStr.Substring(ind + 1);
                                }
                                tabStr = fStr + addStr;
                            }

                            tabStr += GetCodeResult(paraRange);

                            foundTables.Add(new NumberedItemInfo()
                            {
                                Start = paraRange.Start,
                                End = paraRange.End,
                                Level = WdOutlineLevel.wdOutlineLevelBodyText,
                                Text = tabStr
                            });

                            // The display entry is trimmed here but the figures list is not, so
                            // the two lists show captions in slightly different forms.
                            tables.Add(tabStr.Replace("\r", ",").Trim());
                            // The search range is moved past this caption paragraph so that the
                            // next Execute does not find the same field again.
                            paraRange.End = paraRange.End - 1;
                            range.Start = paraRange.End + 1;
                            find.Execute();
                        }
                        finally
                        {
                            if ( para != null )
                                BriraLin.Common.ComObjects.Release(para);

                            if ( paraRange != null )
                                BriraLin.Common.ComObjects.Release(paraRange);

                            if ( paragraphs != null )
                                BriraLin.Common.ComObjects.Release(paragraphs);
                        }
                    }
                }
                finally
                {
                    if ( range != null )
                        BriraLin.Common.ComObjects.Release(range);

                    if ( find != null )
                        BriraLin.Common.ComObjects.Release(find);
                }
            }
            finally
            {
                // Reset field codes
                wordView.ShowFieldCodes = false;

                // Turn on View flicker on screen
                wordApp.ScreenUpdating = true;

                if ( wordView != null )
                    BriraLin.Common.ComObjects.Release(wordView);

                if ( wordWindow != null )
                    BriraLin.Common.ComObjects.Release(wordWindow);
            }
        }

        /// <summary>
        /// Turns a 1-based note number into its label text. Symbol style gives a single space, and
        /// any style not listed gives an empty string.
        /// </summary>
        private string GetTextFromNumberStyle(WdNoteNumberStyle numberStyle, int value)
        {
            string retVal = string.Empty;
            switch ( numberStyle )
            {
            case WdNoteNumberStyle.wdNoteNumberStyleArabic:
                retVal = value.ToString();
                break;
            case WdNoteNumberStyle.wdNoteNumberStyleLowercaseLetter:
                // The letter helper takes a 0-based index, so 1 maps to "A" and 27 maps to "AA".
                retVal = GetAlphabetTextFromIndex(value - 1).ToLower();
                break;
            case WdNoteNumberStyle.wdNoteNumberStyleUppercaseLetter:
                retVal = GetAlphabetTextFromIndex(value - 1);
                break;
            case WdNoteNumberStyle.wdNoteNumberStyleLowercaseRoman:
                retVal = ToRomanText(value).ToLower();
                break;
            case WdNoteNumberStyle.wdNoteNumberStyleUppercaseRoman:
                retVal = ToRomanText(value);
                break;
            case WdNoteNumberStyle.wdNoteNumberStyleSymbol:
                retVal = " ";
                break;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the first sentence of the range, or the whole range text when sentences cannot
        /// be read.
        /// </summary>
        private string GetSentenceFromRange(Microsoft.Office.Interop.Word.Range range)
        {
            string retVal = range.Text;
            Microsoft.Office.Interop.Word.Range currSentenceRange = null;
            Sentences sentences = null;

            try
            {
                try
                {
                    sentences = range.Sentences;
                    if ( sentences != null )
                    {
                        if ( sentences.Count > 0 )
                        {
                            currSentenceRange = sentences[ 1 ]; // First
                            retVal = currSentenceRange.Text;
                        }
                    }
                }
                catch (Exception ex)
                {
                    BriraLin.Common.AppLogger.Warn("Suppressed exception", ex);
                }
            }
            finally
            {
                if ( currSentenceRange != null )
                    BriraLin.Common.ComObjects.Release(currSentenceRange);

                if ( sentences != null )
                    BriraLin.Common.ComObjects.Release(sentences);
            }

            return retVal;
        }

        /// <summary>
        /// Example: level 3 gives four spaces, two for each level above 1. Levels of 1 or less give
        /// an empty string.
        /// </summary>
        private string GetLevelSpace(int level)
        {
            string val = string.Empty;
            for ( int i = 1; i < level; ++i )
            {
                val += "  ";
            }
            return val;
        }

        private string ComposeRTFText(string text)
        {
            BriraLin.RTF.RTFBuilderbase rtfFontHeader = new BriraLin.RTF.RTFBuilder();
            rtfFontHeader.Append(text);
            return rtfFontHeader.ToString();
        }
        /// <summary>
        /// Builds a letter label from a 0-based index, repeating letters once the alphabet runs
        /// out. Example: 0 gives "A", 25 gives "Z", 26 gives "AA", and 27 gives "BB".
        /// </summary>
        private string GetAlphabetTextFromIndex(int index)
        {
            string letter = "";
            int count = 0;
            int outer = index / "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length;
            while ( outer > 0 )
            {
                count = index - ( outer * "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length );
                outer--;
                letter += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[ count ];
                index -= "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length;
            }
            letter += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[ index % "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length ];
            return letter;
        }

        /// <summary>
        /// Takes the largest values first. Example: 14 is built as X + IV, giving "XIV". Zero or a
        /// negative number gives an empty string.
        /// </summary>
        private string ToRomanText(int number)
        {
            StringBuilder result = new StringBuilder();

            foreach ( KeyValuePair<int, string> item in numberRomanDictionary )
            {
                // Loop
                while ( number >= item.Key )
                {
                    result.Append(item.Value);
                    number -= item.Key;
                }
            }
            return result.ToString();
        }

        void StartUndo()
        {
            try
            {
                // If the undo record cannot be started, the error is logged and the insert still
                // runs without grouping.
                undoRecord = module.WordApp.UndoRecord;
                undoRecord.StartCustomRecord("Insert Cross-Ref");
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("Suppressed exception", ex);
            }
        }
        void EndUndo()
        {
            if ( undoRecord != null )
            {
                try
                {
                    undoRecord.EndCustomRecord();
                }
                catch (Exception ex)
                {
                    BriraLin.Common.AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    // The record is released and set to null, so a later EndUndo or Unload will
                    // not release it a second time.
                    BriraLin.Common.ComObjects.Release(undoRecord);
                    undoRecord = null;
                }
            }
        }
    }
}
