/*
 * Reads the page-number settings of the primary header in the first section the selection touches,
 * turns Word's enum values into list indices for the form, and writes them back. The flow runs
 * InitializeInternalData, then the form's property edits, then Apply, with Unload for teardown.
 * The private fields are the state shared by all three. Loading assigns the fields directly, while
 * the public setters raise the dirty flag that Apply requires before it touches the document.
 * Apply and its helpers share undoRecord, so StartUndo and EndUndo must bracket every write.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using BriraLin.WordAddIn;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Model behind the page-number format dialog: maps Word's page-number settings of the first
    /// selected section to dialog indices and writes them back.
    /// </summary>
    internal class PageNumberFormatModel
    {
        #region Private Variables
        /// <summary>
        /// The Fields bound to the form
        /// </summary>
        private bool dirty = false;
        /// <summary>
        /// Holds the add-in instance, which supplies the Word application and, later, the
        /// UndoRecord object used by StartUndo.
        /// </summary>
        private AddinModule module = null;
        /// <summary>
        /// Index into the number-style list: 0 Arabic, 1 number in dash, 2 lowercase letter, 3
        /// uppercase letter, 4 lowercase Roman, 5 uppercase Roman. A Word style outside these six
        /// leaves the previous index on load, and an index outside 0 to 5 writes no style in Apply.
        /// </summary>
        private int numberFormat = 0;
        private bool includeChapterNumberState = false;
        /// <summary>
        /// Heading level used for chapter numbers; Apply writes it only while
        /// includeChapterNumberState is true.
        /// </summary>
        private int chapterStarts = 0;
        /// <summary>
        /// Index into the separator list: 0 hyphen, 1 period, 2 colon, 3 em dash, 4 en dash; other
        /// values make Apply skip the separator.
        /// </summary>
        private int useSeparator = 0;
        /// <summary>
        /// This flag and startAtState act as a radio pair, and loading always sets them opposite to
        /// each other. Apply tests continueFromState first, so if both are true, continuing wins;
        /// if both are false, numbering is not written at all.
        /// </summary>
        private bool continueFromState = true;
        private bool startAtState = false;
        /// <summary>
        /// Only meaningful while startAtState is true; loading a section that continues numbering
        /// keeps whatever value was here before.
        /// </summary>
        private int startAt = 0;

        private _Application wordApp;
        /// <summary>
        /// Non-null only between StartUndo and EndUndo, or when a record was obtained but ending it
        /// has not run yet.
        /// </summary>
        private UndoRecord undoRecord = null;
        #endregion

        #region ctor
        public PageNumberFormatModel()
        {
            // Requires AddinModule.CurrentInstance to be set before construction, since its
            // WordApp is read immediately.
            module = AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }
        #endregion

        #region Public Fields

        /// <summary>
        /// Each setter raises dirty only when the value really changes, so the form writing back an
        /// unchanged value does not make Apply touch the document.
        /// </summary>
        public int NumberFormat
        {
            get { return numberFormat; }
            set 
            {
                if (numberFormat != value)
                    dirty = true;
                numberFormat = value;
            }
        }
        public bool IncludeChapterNumberState
        {
            get { return includeChapterNumberState; }
            set 
            {
                if (includeChapterNumberState != value)
                    dirty = true;
                includeChapterNumberState = value;
            }
        }

        public int ChapterStarts
        {
            get { return chapterStarts; }
            set 
            {
                if (chapterStarts != value)
                    dirty = true;
                chapterStarts = value;
            }
        }
        public int UseSeparator
        {
            get { return useSeparator; }
            set 
            {
                if (useSeparator != value)
                    dirty = true;
                useSeparator = value;
            }
        }
        public bool ContinueFromState
        {
            get { return continueFromState; }
            set 
            {
                if (continueFromState != value)
                    dirty = true;
                continueFromState = value;
            }
        }

        public bool StartAtState
        {
            get { return startAtState; }
            set 
            {
                if (startAtState != value)
                    dirty = true;
                startAtState = value;
            }
        }

        public int StartAt
        {
            get { return startAt; }
            set 
            {
                if (startAt != value)
                    dirty = true;
                startAt = value;
            }
        }
        #endregion

        #region IExtension Members
        /// <summary>
        /// Reads the primary header's page numbers of the first section in the selection. Assigns
        /// fields directly so that loading does not mark the model dirty.
        /// </summary>
        public void InitializeInternalData()
        {
            // The COM references are declared outside the try so that the finally block can
            // release whichever of them were obtained before a failure.
            Section selectedSection = null;
            Sections docSections = null;
            PageNumbers docPageNumbers = null;
            HeaderFooter docHeader = null;
            HeadersFooters docHeaders = null;

            // With no selection nothing is read, the fields keep their previous values, and
            // OnInitialize is still raised below.
            Microsoft.Office.Interop.Word.Selection selection = wordApp.Selection;
            if (selection != null)
            {
                // There is no catch here, so a COM failure propagates to the caller after the
                // references are released, and OnInitialize is then not raised.
                try
                {
                    docSections = selection.Sections;
                    // Sections is one-based, so index 1 is the first section touched by the
                    // selection.
                    selectedSection = docSections[1];
                    docHeaders = selectedSection.Headers;
                    // Only the primary header is consulted, so first-page or even-page header
                    // settings are not reflected in the dialog.
                    docHeader = docHeaders[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                    docPageNumbers = docHeader.PageNumbers;

                    // Set the current number format
                    switch (docPageNumbers.NumberStyle)
                    {
                        // For example, a section numbered i, ii, iii reports lowercase Roman and
                        // gives index 4 below, while Arabic 1, 2, 3 gives 0.
                        case Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleArabic:
                            this.numberFormat = 0;
                            break;
                        case Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleNumberInDash:
                            this.numberFormat = 1;
                            break;
                        case Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleLowercaseLetter:
                            this.numberFormat = 2;
                            break;
                        case Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleUppercaseLetter:
                            this.numberFormat = 3;
                            break;
                        case Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleLowercaseRoman:
                            this.numberFormat = 4;
                            break;
                        case Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleUppercaseRoman:
                            this.numberFormat = 5;
                            break;
                    }

                    // Set Options
                    this.includeChapterNumberState = docPageNumbers.IncludeChapterNumber;
                    // The chapter level is read only when chapter numbers are included, so
                    // otherwise the previous value is kept.
                    if (this.includeChapterNumberState)
                    {
                        // Example: with chapter numbers based on Heading 1, this stores 1.
                        this.chapterStarts = docPageNumbers.HeadingLevelForChapter;
                    }

                    // Set the current Separator
                    switch (docPageNumbers.ChapterPageSeparator)
                    {
                        // A separator type outside the five listed keeps the previous useSeparator
                        // index.
                        case Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorHyphen:
                            this.useSeparator = 0;
                            break;
                        case Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorPeriod:
                            this.useSeparator = 1;
                            break;
                        case Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorColon:
                            this.useSeparator = 2;
                            break;
                        case Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorEmDash:
                            this.useSeparator = 3;
                            break;
                        case Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorEnDash:
                            this.useSeparator = 4;
                            break;
                    }
                    // Set Page Numbering

                    if (docPageNumbers.RestartNumberingAtSection)
                    {
                        // Start at
                        this.startAtState = true;
                        // Restarting at the section means "start at" in the dialog; for example, a
                        // section restarting at 3 stores startAt = 3.
                        this.continueFromState = false;
                        this.startAt = docPageNumbers.StartingNumber;
                    }
                    else
                    {
                        // Continue from
                        this.startAtState = false;
                        // startAt is not read here, so a later switch to "start at" in the form
                        // begins from the old value.
                        this.continueFromState = true;
                    }
                }
                finally
                {
                    if (selectedSection != null)
                        BriraLin.Common.ComObjects.Release(selectedSection);
                    if (docSections != null)
                        BriraLin.Common.ComObjects.Release(docSections);
                    if (docHeader != null)
                        BriraLin.Common.ComObjects.Release(docHeader);
                    if (docHeaders != null)
                        BriraLin.Common.ComObjects.Release(docHeaders);
                    // The selection is released, so any later use must fetch a fresh one from
                    // wordApp.
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
            // Raised after every COM reference is released, so handlers read only the plain
            // fields.
            OnInitialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Releases a record that is still held when the dialog closes.
        /// </summary>
        public void Unload()
        {
            if (undoRecord != null)
                BriraLin.Common.ComObjects.Release(undoRecord);
        }

        /// <summary>
        /// Writes every setting back as one undo step, and only after a property has changed.
        /// </summary>
        public void Apply()
        {
            // If no setter changed a value, the method returns before any document access and no
            // undo step is created.
            if (!dirty)
                return;

            Section selectedSection = null;
            Sections docSections = null;
            HeadersFooters docHeaders = null;
            PageNumbers docPageNumbers = null;
            HeaderFooter docHeader =  null;

            // A null selection means nothing is written and no undo record is started.
            Microsoft.Office.Interop.Word.Selection selection = wordApp.Selection;
            if (selection != null)
            {
                // The undo record starts before the first write, and EndUndo runs in the finally
                // block, so the step closes even if a write throws.
                StartUndo();
                try
                {
                    // Uses the same section and header lookup as InitializeInternalData, so the
                    // values go back to the header they were read from as long as the selection
                    // has not moved.
                    docSections = selection.Sections;
                    selectedSection = docSections[1];
                    docHeaders = selectedSection.Headers;
                    docHeader = docHeaders[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];                    
                    docPageNumbers = docHeader.PageNumbers;

                    // Set the number format
                    switch (this.numberFormat)
                    {
                        // The indices map back to the same styles used on load, so loading and
                        // then applying an unchanged index writes the style it came from.
                        case 0:
                            docPageNumbers.NumberStyle = Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleArabic;
                            break;
                        case 1:
                            docPageNumbers.NumberStyle = Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleNumberInDash;
                            break;
                        case 2:
                            docPageNumbers.NumberStyle = Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleLowercaseLetter;
                            break;
                        case 3:
                            docPageNumbers.NumberStyle = Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleUppercaseLetter;
                            break;
                        case 4:
                            docPageNumbers.NumberStyle = Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleLowercaseRoman;
                            break;
                        case 5:
                            docPageNumbers.NumberStyle = Microsoft.Office.Interop.Word.WdPageNumberStyle.wdPageNumberStyleUppercaseRoman;
                            break;
                    }

                    // Set Options
                    docPageNumbers.IncludeChapterNumber = this.includeChapterNumberState;
                    // Heading level 0 is written when chapter numbers are off, so a stale level is
                    // not left in place.
                    if (this.includeChapterNumberState)
                    {
                        // Example: chapterStarts = 2 makes page numbers carry the chapter number
                        // from Heading 2 paragraphs.
                        docPageNumbers.HeadingLevelForChapter = this.chapterStarts;
                    }
                    else
                    {
                        docPageNumbers.HeadingLevelForChapter = 0;
                    }

                    // Set the current Separator
                    switch (this.useSeparator)
                    {
                        // Same index order as on load, so index 0 writes a hyphen, giving numbers
                        // like 1-1 when chapter numbers are on.
                        case 0:
                            docPageNumbers.ChapterPageSeparator = Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorHyphen;
                            break;
                        case 1:
                            docPageNumbers.ChapterPageSeparator = Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorPeriod;
                            break;
                        case 2:
                            docPageNumbers.ChapterPageSeparator = Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorColon;
                            break;
                        case 3:
                            docPageNumbers.ChapterPageSeparator = Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorEmDash;
                            break;
                        case 4:
                            docPageNumbers.ChapterPageSeparator = Microsoft.Office.Interop.Word.WdSeparatorType.wdSeparatorEnDash;
                            break;
                    }
                    // Set Page Numbering
                    if (this.continueFromState)
                    {
                        // Continue from
                        docPageNumbers.RestartNumberingAtSection = false;
                        // Continuing writes a starting number of 0 along with turning off the
                        // restart.
                        docPageNumbers.StartingNumber = 0;
                    }
                    else if (this.startAtState)
                    {
                        // Start at
                        docPageNumbers.RestartNumberingAtSection = true;
                        // Example: startAt = 5 makes this section's numbering restart at 5.
                        docPageNumbers.StartingNumber = this.startAt;
                    }
                }
                finally
                {
                    // The undo record is closed before the COM objects are released, which keeps
                    // the grouped step around every write.
                    EndUndo();
                    if (selectedSection != null)
                        BriraLin.Common.ComObjects.Release(selectedSection);
                    if (docSections != null)
                        BriraLin.Common.ComObjects.Release(docSections);
                    if (docHeader != null)
                        BriraLin.Common.ComObjects.Release(docHeader);
                    if (docHeaders != null)
                        BriraLin.Common.ComObjects.Release(docHeaders);
                    // The PageNumbers object is released here along with the other references
                    // obtained for the write.
                    if (docPageNumbers != null)
                        BriraLin.Common.ComObjects.Release(docPageNumbers);
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
        }

        /// <summary>
        /// Failure to start the record is logged and ignored, so the change still goes ahead
        /// without grouped undo.
        /// </summary>
        private void StartUndo()
        {
            // The UndoRecord is fetched fresh from the module on every call, and the field is
            // overwritten.
            try
            {
                undoRecord = module.WordApp.UndoRecord;
                // The custom record groups every write in Apply, so Word's undo list shows them as
                // the single step named here.
                undoRecord.StartCustomRecord("Page Number Format");
            }
            catch (Exception exception)
            {
                AppLogger.Warn("Suppressed exception", exception);
            }

        }

        /// <summary>
        /// The record is released and cleared even if ending it fails, so the next StartUndo begins
        /// from a null field.
        /// </summary>
        private void EndUndo()
        {
            // A null field means StartUndo never obtained a record, and then there is nothing to
            // close.
            if (undoRecord != null)
            {
                try
                {
                    undoRecord.EndCustomRecord();
                }
                catch (Exception exception)
                {
                    AppLogger.Warn("Suppressed exception", exception);
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(undoRecord);
                    undoRecord = null;
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// The form subscribes to this to pull the loaded values into its controls after
        /// InitializeInternalData.
        /// </summary>
        public event EventHandler OnInitialize;
        #endregion
    }
}
