/*
 * Holds the settings for turning the current Word selection into a table and makes first guesses
 * for them from the selection. InitializeInternalData counts the selection's paragraphs and picks
 * one separator flag from the selection text. It then sets rows and columns from that flag and
 * raises OnInitialize so listeners can read the properties. UpdateTableSize recomputes rows and
 * columns for whichever flag is set later, scanning each paragraph for the separator. The COM
 * objects these two methods fetch are released in finally blocks, and the undo helpers and Unload
 * share the undoRecord field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using BriraLin.WordAddIn;
using BriraLin.Controls;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    internal partial class ConvertToTableModel
    {
        #region Private Variables
        /// <summary>
        /// The Fields bound to the form
        /// </summary>
        private AddinModule module = null;
        /// <summary>
        /// Both sizes start at one, and InitializeInternalData and UpdateTableSize reset them to 1
        /// before recomputing them.
        /// </summary>
        private int numberColumns = 1;
        private int numberRows = 1;
        private float fixedColumn = 0.17f;
        private bool fixedColumnAuto = true;
        /// <summary>
        /// Kept as the Word enum but exposed to the form as an int through AutoFitBehavior.
        /// </summary>
        private WdAutoFitBehavior autoFitBehavior = WdAutoFitBehavior.wdAutoFitFixed;
        /// <summary>
        /// Separator flags: InitializeInternalData leaves exactly one of these four true for a
        /// non-null selection, though the setters can change that afterwards.
        /// </summary>
        private bool paragraphsActive = false;
        private bool tabsActive = false;
        private bool commasActive = false;
        private bool otherActive = false;
        /// <summary>
        /// Character code of the other separator; UpdateTableSize casts it to char whenever
        /// paragraphs, tabs and commas are all inactive.
        /// </summary>
        private int otherValue = 4;

        private _Application wordApp;
        private UndoRecord undoRecord = null;
        #endregion

        #region ctor
        /// <summary>
        /// Reads the add-in's current instance and its Word application, so a null CurrentInstance
        /// makes module.WordApp throw a NullReferenceException here.
        /// </summary>
        public ConvertToTableModel()
        {
            module = AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }
        #endregion

        #region Public Fields

        public int NumberColumns
        {
            get { return numberColumns; }
            set { numberColumns = value; }
        }
        public int NumberRows
        {
            get { return numberRows; }
            set { numberRows = value; }
        }
        public float FixedColumn
        {
            get { return fixedColumn; }
            set { fixedColumn = value; }
        }
        public bool FixedColumnAuto
        {
            get { return fixedColumnAuto; }
            set { fixedColumnAuto = value; }
        }

        /// <summary>
        /// The value is cast straight between int and WdAutoFitBehavior so a numeric control can
        /// bind to it; any int is stored as given.
        /// </summary>
        public int AutoFitBehavior
        {
            get { return (int)autoFitBehavior; }
            set { autoFitBehavior = (WdAutoFitBehavior)value; }
        }

        public bool ParagraphsActive
        {
            get { return paragraphsActive; }
            set { paragraphsActive = value; }
        }
        public bool TabsActive
        {
            get { return tabsActive; }
            set { tabsActive = value; }
        }
        public bool CommasActive
        {
            get { return commasActive; }
            set { commasActive = value; }
        }
        public bool OtherActive
        {
            get { return otherActive; }
            set { otherActive = value; }
        }
        public int OtherValue
        {
            get { return otherValue; }
            set { otherValue = value; }
        }
        #endregion

        #region IExtension Members
        /// <summary>
        /// With no selection it skips straight to raising OnInitialize and leaves every property as
        /// it was.
        /// </summary>
        public void InitializeInternalData()
        {
            Microsoft.Office.Interop.Word.Selection selection = wordApp.Selection;
            if (selection != null)
            {
                Microsoft.Office.Interop.Word.Range selectionRange = null;
                try
{
                    // All flags and sizes are reset first, so nothing from an earlier call or from
                    // the setters carries into the new guess.
                    numberColumns = 1;
                    numberRows = 1;
                    paragraphsActive = tabsActive = commasActive = otherActive = false;
                    // New rule set - If 1 paragraphs exist check for each value type, else only offer paragraphs

                    int numberParagraphs = 1;
                    Paragraphs paragraphs = null;
                    try
                    {
                        paragraphs = selection.Paragraphs;
                        if (paragraphs != null)
                        {
                            // numberParagraphs stays 1 unless Word counts more than one, so a
                            // count of 0 or 1 still gives one row.
                            if (paragraphs.Count > 1)
                            {
                                numberParagraphs = paragraphs.Count;
                            }
                        }
                    }
                    finally
                    {
                        // The Paragraphs collection is released right after counting and before
                        // the range is fetched; only the number is kept.
                        if (paragraphs != null)
                            BriraLin.Common.ComObjects.Release(paragraphs);
                    }

                    selectionRange = selection.Range;
                    // Null or empty text selects the Other separator; otherwise exactly one of
                    // commas, tabs or paragraphs is chosen below.
                    if (!string.IsNullOrEmpty(selectionRange.Text))
                    {
                        // if only one Paragraph exists - check for 1. commas 2. tabs 3. paragraphs
                        if (numberParagraphs == 1)
                        {
                            // Check for commas, else tabs, else paragraphs
                            if (selectionRange.Text.Contains(","))
                            {
                                // Commas are tested before tabs, so a single paragraph holding
                                // both, such as a,b followed by a tab and c, is treated as comma
                                // separated.
                                commasActive = true;
                            }
                            else if (selectionRange.Text.Contains("\t"))
                            {
                                tabsActive = true;
                            }
                            else
                            {
                                // If	selectionText contains no commas and no tabs
                                paragraphsActive = true;
                            }
                        }
                        else
                        {
                            // Contains more than one paragraph in selection
                            paragraphsActive = true;
                        }
                    }
                    else
                    {
                        // If the selection contains no text
                        otherActive = true;
                    }

                    // Rows equal the paragraph count for every flag. Tabs and commas are only
                    // chosen for a single paragraph, so their column counts below come from the
                    // whole selection text.
                    numberRows = numberParagraphs;

                    // Paragraph and Other selections keep one column; for example, a single
                    // paragraph a,b,c has two commas and so gives 3 columns by 1 row.
                    if (tabsActive)
                    {
                        // Look at the parsing characters in the selection - defaulting to the Word style #Cols for Tabs = #tabs + 1
                        numberColumns = selectionRange.Text.Count(f => f == '\t') + 1;
                    }
                    else if (commasActive)
                    {
                        // Look at the parsing characters in the selection - defaulting to the Word style #Cols for Commas = #commas + 1
                        numberColumns = selectionRange.Text.Count(f => f == ',') + 1;
                    }

                    else if (otherActive) // Other
                    {
                        // The Other character code returns to its default of 4 whenever the
                        // selection has no text.
                        otherValue = 4;
                    }
                }
                finally
                {
                    // The range and selection are released even if reading the text throws; the
                    // selection is released without a check because it was non-null to get here.
                    if (selectionRange != null)
                        BriraLin.Common.ComObjects.Release(selectionRange);
                    BriraLin.Common.ComObjects.Release(selection);
                }

            }
            // Raised after the COM objects are released and whether or not there was a selection,
            // so handlers see the final property values.
            OnInitialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Releases the undo record only if StartUndo stored one and EndUndo has not already
        /// released it and cleared the field.
        /// </summary>
        public void Unload()
        {
            if (undoRecord != null)
                BriraLin.Common.ComObjects.Release(undoRecord);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Recomputes the size for the separator now chosen. Paragraphs give one row per
        /// paragraph; tabs, commas and the other character give one row per paragraph and one
        /// column more than the most separators in a paragraph.
        /// </summary>
        public void UpdateTableSize()
        {
            Microsoft.Office.Interop.Word.Selection selection = wordApp.Selection;
            if (selection != null)
            {
                Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;
                try
                {
                    // Sizes restart at 1 so the Math.Max below only grows from one column; if
                    // Paragraphs is null the result stays 1 by 1.
                    numberColumns = 1;
                    numberRows = 1;
                    paragraphs = selection.Paragraphs;
                    if (paragraphs != null)
                    {
                        // In paragraph mode a count of 1 or less keeps one row, while the branch
                        // below copies the count as it is.
                        if (paragraphsActive)
                        {
                            if (paragraphs.Count > 1)
                            {
                                numberRows = paragraphs.Count;
                            }
                        }
                        else // Tabs, commas or the other character; could have variable number of columns
                        {
                            // Tabs take precedence over commas, and any other state falls back to
                            // the Other code; for example, an otherValue of 59 gives ';'.
                            char separator = tabsActive ? '\t' : commasActive ? ',' : (char)otherValue;
                            numberRows = paragraphs.Count;
                            // Word collections are 1-based, so i runs from 1 to Count inclusive.
                            for (int i = 1; i <= paragraphs.Count; i++)
                            {
                                Microsoft.Office.Interop.Word.Range range = null;
                                Microsoft.Office.Interop.Word.Paragraph para = null;
                                try
                                {
                                    para   = paragraphs[i];
                                    range  = para.Range;

                                    // Columns are the most separators in one paragraph plus one; for
                                    // example, lines with 2 and 3 tabs give 4.
                                    numberColumns = Math.Max(numberColumns, range.Text.Count(f => f == separator) + 1);
                                }
                                finally
                                {
                                    // Each paragraph's Range and Paragraph are released inside the
                                    // loop, so only one pair is held at a time.
                                    if (range != null)
                                        BriraLin.Common.ComObjects.Release(range);
                                    if (para != null)
                                        BriraLin.Common.ComObjects.Release(para);
                                }

                            }
                        }
                    }
                }
                finally
                {
                    if (paragraphs != null)
                        BriraLin.Common.ComObjects.Release(paragraphs);
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Start the undo record
        /// </summary>
        private void StartUndo()
        {
            try
            {
                // Opens a custom record so later edits undo as one step named Convert to Table. If
                // StartCustomRecord throws, the error is logged and undoRecord stays assigned for
                // EndUndo to end and release.
                undoRecord = module.WordApp.UndoRecord;
                undoRecord.StartCustomRecord("Convert to Table");
            }
            catch (Exception exception)
            {
                AppLogger.Warn("Suppressed exception", exception);
            }
        }

        /// <summary>
        /// Stop the undo record
        /// </summary>
        private void EndUndo()
        {

            // Acts only if StartUndo stored a record; the record is released and the field cleared
            // even if ending it throws, so a second call does nothing.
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
        /// Raised at the end of every InitializeInternalData call.
        /// </summary>
        public event EventHandler OnInitialize;
        #endregion
    }
}
