/*
 * Backs the Paragraph dialog with state read from, and written back to, Word's current selection.
 * InitializeInternalData copies the selection's ParagraphFormat into index and tri-state fields
 * without marking the model dirty, then raises OnInitialize. ReadBulletsAndNumberings runs the
 * bullet and numbering reads, and ExitPending can cut those reads short. The dialog changes values
 * through setters and Update methods, which set Dirty only on a real change. Apply writes the
 * known, changed values inside one custom undo record. Unload releases the list templates that the
 * document scans kept.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// The Paragraph window's model class.
    /// </summary>
    internal partial class ParagraphModel
    {
        #region Events

        /// <summary>
        /// Occurs after the Paragraph model has been initialized.
        /// </summary>
        public event EventHandler OnInitialize;

        #endregion

        #region Private fields

        // Backing field of the Dirty property.
        private bool dirty = false;

        // The addin module.
        private AddinModule module = null;

        // The Word application object.
        private Microsoft.Office.Interop.Word._Application wordApp;

        // Indentation and spacing tab.
        private int currentAlignmentIndex = -1;
        /// <summary>
        /// Outline level as a dialog index: 0 is Body Text, 1 to 9 are Level 1 to Level 9, and -1
        /// means the selection mixes levels. The read switch and the apply switch both rely on this
        /// mapping.
        /// </summary>
        private int currentOutlineLevelIndex = -1;
        /// <summary>
        /// Display label that InitializeInternalData sets together with the index, such as "Level
        /// 3" for index 3. It stays null until a read happens and is empty for a mixed selection.
        /// </summary>
        private string currentOutlineLevelText = null;
        /// <summary>
        /// Starts true and is cleared when a built-in heading style is found in the selection. It
        /// is set back to true at the start of every read.
        /// </summary>
        private bool currentOutlineLevelEnabled = true;
        /// <summary>
        /// The int State fields share one tri-state convention: 1 checked, 0 unchecked, -1 mixed
        /// across the selected paragraphs. Word's own -1 for true is turned into 1 on read and back
        /// into -1 on apply.
        /// </summary>
        private int currentCollapsedByDefaultState = 0;
        /// <summary>
        /// Left and right indents hold ParagraphFormat's values directly, in the same unit Word
        /// reports them; they are 0 until a read.
        /// </summary>
        private float currentLeftIndentValue = 0.0f;
        private float currentRightIndentValue = 0.0f;
        private int currentMirrorIndentsState = 0;
        /// <summary>
        /// Special indent kind: 0 none, 1 first line, 2 hanging, -1 unknown. The sign of Word's
        /// FirstLineIndent decides the kind, and currentSpecial holds only its size.
        /// </summary>
        private int currentSpecialIndex = -1;
        /// <summary>
        /// Holds int.MinValue until a read stores either the size of the first line indent or -1
        /// for a mixed selection. Apply skips the special indent while this is -1.
        /// </summary>
        private float currentSpecial = int.MinValue;
        /// <summary>
        /// No-space-between-same-style setting taken from the built-in paragraph dialog. It is -1
        /// until the dialog is read and changes only through UpdateParagraphsSpaceState.
        /// </summary>
        private int currentParagraphsSpaceState = -1;
        private float currentParagraphsSpacingBefore = 0.0f;
        /// <summary>
        /// The auto flags are true only when Word reports -1 for SpaceBeforeAuto or SpaceAfterAuto,
        /// so a mixed selection reads as false.
        /// </summary>
        private bool currentParagraphsSpacingBeforeAuto = false;
        private float currentParagraphsSpacingAfter = 0.0f;
        private bool currentParagraphsSpacingAfterAuto = false;
        /// <summary>
        /// Line spacing rule index 0 to 5, in the order single, 1.5 lines, double, at least,
        /// exactly, multiple. It is -1 until a known rule is read.
        /// </summary>
        private int currentLineSpacingIndex = -1;
        /// <summary>
        /// Line spacing amount as ParagraphFormat reports it, or int.MinValue when the selection is
        /// mixed. Apply writes it only when it is zero or more.
        /// </summary>
        private float currentLineSpacing = 0.0f;

        // Line and Page Breaks tab.
        private int currentWidowOrphanState = 0;
        private int currentKeepNextState = 0;
        private int currentKeepTogetherState = 0;
        private int currentPageBreakState = 0;
        private int currentSuppressNumbersState = 0;
        private int currentHyphenateState = 0;
        /// <summary>
        /// Text box tight wrap index 0 to 4, following the read switch; -1 means mixed or not yet
        /// read.
        /// </summary>
        private int currentTightWrapIndex = -1;
        /// <summary>
        /// Starts at -1 and is changed only through the CurrentShowFormatingState setter.
        /// </summary>
        private int currentShowFormatingState = -1;

        // Fonts and other.
        private int currentThemeColor = 0;

        // Bullets and Numbering.
        private List<BulletInfo> bullets = new List<BulletInfo>();
        /// <summary>
        /// bulletLevels and numberingLevels are cleared by Unload without releasing anything their
        /// entries reference.
        /// </summary>
        private List<BulletInfo> bulletLevels = new List<BulletInfo>();
        /// <summary>
        /// Each NumberingInfo kept here owns its ListTemplate COM reference until Unload releases
        /// it. The bullets list works the same way.
        /// </summary>
        private List<NumberingInfo> numberings = new List<NumberingInfo>();
        private List<NumberingInfo> numberingLevels = new List<NumberingInfo>();

        // Bullets.
        private int initialBulletIndex = -1;
        /// <summary>
        /// Each selection pair keeps the index found on load and the index chosen now. The matching
        /// Changed flag is true only while the two differ, and Apply acts on that flag rather than
        /// on Dirty.
        /// </summary>
        private int currentBulletIndex = -1;
        private bool bulletChanged = false;
        private int initialBulletLevelIndex = -1;
        private int currentBulletLevelIndex = -1;
        private bool bulletLevelChanged = false;

        // Numbering.
        private int initialNumberingIndex = -1;
        private int currentNumberingIndex = -1;
        private int initialNumberingLevelIndex = -1;
        private int currentNumberingLevelIndex = -1;
        private bool numberingLevelChanged = false;
        private bool numberingChanged = false;
        /// <summary>
        /// When true, Apply advances the first selected paragraph with ListAdvanceTo using nine
        /// values. When false, it writes StartAt on the chosen numbering level instead.
        /// </summary>
        private bool numberingAdvancedValue = false;
        /// <summary>
        /// One start or advance value per list level; index 0 is Word level 1. SetNumberingValue
        /// never adds entries, and Apply's advance path reads indices 0 to 8.
        /// </summary>
        private List<int> numberingValues = new List<int>();
        /// <summary>
        /// Set by UseNumberingAdvancedValue and SetNumberingValue. Apply runs its numbering value
        /// step only while this is true.
        /// </summary>
        private bool numberingValuesChanged = false;

        // The paragraphs collection.
        private List<ParagraphInfo> paragraphs = new List<ParagraphInfo>();

        // The current undo record.
        private UndoRecord undoRecord = null;

        // Indicates exit was requested.
        private bool exitPending = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ParagraphModel class.
        /// </summary>
        public ParagraphModel()
        {
            // Module.
            module = AddinModule.CurrentInstance;

            // Word application.
            this.wordApp = module.WordApp;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Current model's dirty state.
        /// </summary>
        public bool Dirty
        {
            // Apply does nothing while this is false. InitializeInternalData writes the fields
            // directly, so loading a selection does not set it.
            get { return dirty; }
        }

        /// <summary>
        /// Like the other settable properties, the setter stores the value and marks the model
        /// dirty only when the value differs, so setting the same index again leaves Dirty as it
        /// was. Indices 0 to 3 equal the WdParagraphAlignment values for left, center, right and
        /// justify, which lets Apply cast the index straight back.
        /// </summary>
        public int CurrentAlignmentIndex
        {
            get { return currentAlignmentIndex; }
            set { if (currentAlignmentIndex != value) { currentAlignmentIndex = value; dirty = true; } }
        }

        /// <summary>
        /// Exposes the outline level index, not a WdOutlineLevel value; the field holds the
        /// mapping.
        /// </summary>
        public int CurrentOutlineLevel
        {
            get { return currentOutlineLevelIndex; }
            set { if (currentOutlineLevelIndex != value) { currentOutlineLevelIndex = value; dirty = true; } }
        }

        /// <summary>
        /// Read-only. The text is set only by InitializeInternalData, so setting
        /// CurrentOutlineLevel does not update it.
        /// </summary>
        public string CurrentOutlineLevelText
        {
            get { return currentOutlineLevelText; }
        }

        /// <summary>
        /// False after a read that found a built-in heading paragraph style in the selection; there
        /// is no setter.
        /// </summary>
        public bool CurrentOutlineLevelEnabled
        {
            get { return currentOutlineLevelEnabled; }
        }

        /// <summary>
        /// Read-only here; the dialog changes it through UpdateCollapsedByDefaultState.
        /// </summary>
        public int CurrentCollapsedByDefaultState
        {
            get { return currentCollapsedByDefaultState; }
        }

        /// <summary>
        /// int.MinValue here means the selection mixes left indents. Assigning any other value
        /// replaces that marker, and Apply then writes the value to every selected paragraph.
        /// </summary>
        public float CurrentLeftIndentValue
        {
            get { return currentLeftIndentValue; }
            set { if (currentLeftIndentValue != value) { currentLeftIndentValue = value; dirty = true; } }
        }

        public float CurrentRightIndentValue
        {
            get { return currentRightIndentValue; }
            set { if (currentRightIndentValue != value) { currentRightIndentValue = value; dirty = true; } }
        }

        /// <summary>
        /// Read-only here; changed through UpdateMirrorIndentsState.
        /// </summary>
        public int CurrentMirrorIndentsState
        {
            get { return currentMirrorIndentsState; }
        }

        /// <summary>
        /// Index 0 makes Apply clear the first line indent, whatever CurrentSpecial holds.
        /// </summary>
        public int CurrentSpecialIndex
        {
            get { return currentSpecialIndex; }
            set { if (currentSpecialIndex != value) { currentSpecialIndex = value; dirty = true; } }
        }

        /// <summary>
        /// After a read this is a size of zero or more, or -1 for a mixed selection; the sign comes
        /// from CurrentSpecialIndex. For example, index 2 with 18 makes Apply write -18.
        /// </summary>
        public float CurrentSpecial
        {
            get { return currentSpecial; }
            set { if (currentSpecial != value) { currentSpecial = value; dirty = true; } }
        }

        /// <summary>
        /// Read-only here; changed through UpdateParagraphsSpaceState.
        /// </summary>
        public int CurrentParagraphsSpaceState
        {
            get { return currentParagraphsSpaceState; }
        }

        public float CurrentParagraphsSpacingBefore
        {
            get { return currentParagraphsSpacingBefore; }
            set { if (currentParagraphsSpacingBefore != value) { currentParagraphsSpacingBefore = value; dirty = true; } }
        }

        /// <summary>
        /// Setting this to true makes Apply turn SpaceBeforeAuto on, after which the numeric
        /// SpaceBefore is no longer written.
        /// </summary>
        public bool CurrentParagraphsSpacingBeforeAuto
        {
            get { return currentParagraphsSpacingBeforeAuto; }
            set { if (currentParagraphsSpacingBeforeAuto != value) { currentParagraphsSpacingBeforeAuto = value; dirty = true; } }
        }

        public float CurrentParagraphsSpacingAfter
        {
            get { return currentParagraphsSpacingAfter; }
            set { if (currentParagraphsSpacingAfter != value) { currentParagraphsSpacingAfter = value; dirty = true; } }
        }

        public bool CurrentParagraphsSpacingAfterAuto
        {
            get { return currentParagraphsSpacingAfterAuto; }
            set { if (currentParagraphsSpacingAfterAuto != value) { currentParagraphsSpacingAfterAuto = value; dirty = true; } }
        }

        /// <summary>
        /// Any index other than -1 that is outside 1 to 5 is applied as single spacing, because
        /// Apply's switch starts from single.
        /// </summary>
        public int CurrentLineSpacingIndex
        {
            get { return currentLineSpacingIndex; }
            set { if (currentLineSpacingIndex != value) { currentLineSpacingIndex = value; dirty = true; } }
        }

        /// <summary>
        /// A negative value leaves Word's line spacing untouched on apply.
        /// </summary>
        public float CurrentLineSpacing
        {
            get { return currentLineSpacing; }
            set { if (currentLineSpacing != value) { currentLineSpacing = value; dirty = true; } }
        }

        /// <summary>
        /// Tri-state flags for the Line and Page Breaks tab. Apply writes each one only when it is
        /// not -1.
        /// </summary>
        public int CurrentWidowOrphanState
        {
            get { return currentWidowOrphanState; }
            set { if (currentWidowOrphanState != value) { currentWidowOrphanState = value; dirty = true; } }
        }

        public int CurrentKeepNextState
        {
            get { return currentKeepNextState; }
            set { if (currentKeepNextState != value) { currentKeepNextState = value; dirty = true; } }
        }

        public int CurrentKeepTogetherState
        {
            get { return currentKeepTogetherState; }
            set { if (currentKeepTogetherState != value) { currentKeepTogetherState = value; dirty = true; } }
        }

        public int CurrentPageBreakState
        {
            get { return currentPageBreakState; }
            set { if (currentPageBreakState != value) { currentPageBreakState = value; dirty = true; } }
        }

        public int CurrentSuppressNumbersState
        {
            get { return currentSuppressNumbersState; }
            set { if (currentSuppressNumbersState != value) { currentSuppressNumbersState = value; dirty = true; } }
        }

        /// <summary>
        /// Unlike its neighbours, this state is inverted against Word's Hyphenation value, so 1
        /// writes false.
        /// </summary>
        public int CurrentHyphenateState
        {
            get { return currentHyphenateState; }
            set { if (currentHyphenateState != value) { currentHyphenateState = value; dirty = true; } }
        }

        /// <summary>
        /// Indices 1 to 4 choose a tight wrap mode. Index 0, and any other index except -1, applies
        /// wdTightNone.
        /// </summary>
        public int CurrentTightWrapIndex
        {
            get { return currentTightWrapIndex; }
            set { if (currentTightWrapIndex != value) { currentTightWrapIndex = value; dirty = true; } }
        }

        public int CurrentShowFormatingState
        {
            get { return currentShowFormatingState; }
            set { if (currentShowFormatingState != value) { currentShowFormatingState = value; dirty = true; } }
        }

        /// <summary>
        /// Plain stored value; it marks the model dirty only when it changes.
        /// </summary>
        public int CurrentThemeColor
        {
            get { return currentThemeColor; }
            set { if (currentThemeColor != value) { currentThemeColor = value; dirty = true; } }
        }

        /// <summary>
        /// Returns the live list, so callers see the same entries that CurrentBulletIndex indexes
        /// into.
        /// </summary>
        public List<BulletInfo> Bullets
        {
            get { return bullets; }
        }

        public int CurrentBulletIndex
        {
            get { return currentBulletIndex; }
            set
            {
                if (currentBulletIndex != value)
                {
                    currentBulletIndex = value;

                    // Comparing with the index found on load lets the user undo a choice in the
                    // dialog. With an initial index of 2, setting 5 marks the bullet as changed,
                    // and setting 2 again clears the flag while Dirty stays true.
                    if (currentBulletIndex != initialBulletIndex)
                        bulletChanged = true;
                    else
                        bulletChanged = false;

                    dirty = true;
                }
            }
        }

        /// <summary>
        /// Apply applies or removes a bullet only when this is true.
        /// </summary>
        public bool BulletIndexChanged
        {
            get { return bulletChanged; }
        }

        public List<BulletInfo> BulletLevels
        {
            get { return bulletLevels; }
        }

        public int CurrentBulletLevelIndex
        {
            get { return currentBulletLevelIndex; }
            set
            {
                if (currentBulletLevelIndex != value)
                {
                    currentBulletLevelIndex = value;

                    // Same pattern as the bullet index. The level is 0-based, and Apply adds 1 to
                    // get Word's list level.
                    if (currentBulletLevelIndex != initialBulletLevelIndex)
                        bulletLevelChanged = true;
                    else
                        bulletLevelChanged = false;

                    dirty = true;
                }
            }
        }

        public bool BulletLevelIndexChanged
        {
            get { return bulletLevelChanged; }
        }

        public List<NumberingInfo> Numberings
        {
            get { return numberings; }
        }

        public int CurrentNumberingIndex
        {
            get { return currentNumberingIndex; }
            set
            {
                if (currentNumberingIndex != value)
                {
                    currentNumberingIndex = value;
                    
                    // Mirrors the bullet index logic: the flag tracks whether the chosen numbering
                    // differs from the one found on load.
                    if (currentNumberingIndex != initialNumberingIndex)
                        numberingChanged = true;
                    else
                        numberingChanged = false;

                    dirty = true;
                }
            }
        }

        public bool NumberingIndexChanged
        {
            get { return numberingChanged; }
        }

        public List<NumberingInfo> NumberingLevels
        {
            get { return numberingLevels; }
        }

        public int CurrentNumberingLevelIndex
        {
            get { return currentNumberingLevelIndex; }
            set
            {
                if (currentNumberingLevelIndex != value)
                {
                    currentNumberingLevelIndex = value;

                    // A level index equal to the loaded one clears the changed flag, so Apply
                    // skips SetListLevel for numbering.
                    if (currentNumberingLevelIndex != initialNumberingLevelIndex)
                        numberingLevelChanged = true;
                    else
                        numberingLevelChanged = false;

                    dirty = true;
                }
            }
        }

        public bool NumberingLevelIndexChanged
        {
            get { return numberingLevelChanged; }
        }

        /// <summary>
        /// Any change, even back to an earlier value, sets numberingValuesChanged, which makes
        /// Apply run its numbering value step.
        /// </summary>
        public bool UseNumberingAdvancedValue
        {
            get { return numberingAdvancedValue; }
            set
            {
                if (numberingAdvancedValue != value)
                {
                    numberingAdvancedValue = value; numberingValuesChanged = true; dirty = true;
                }
            }
        }

        /// <summary>
        /// Returns the live list. Writing through it does not set numberingValuesChanged or Dirty,
        /// unlike SetNumberingValue.
        /// </summary>
        public List<int> NumberingValues
        {
            get { return numberingValues; }
        }

        /// <summary>
        /// Gets numbering value by level index.
        /// </summary>
        public int GetNumberingValue(int index)
        {
            // An index outside the list returns 0 rather than throwing; for example, index 9 on a
            // nine-entry list gives 0.
            if (index >= 0 && index < numberingValues.Count)
            {
                return numberingValues[index];
            }
            else
                return 0;
        }

        /// <summary>
        /// Sets numbering value by level index.
        /// </summary>
        public void SetNumberingValue(int index, int value)
        {
            if (index >= 0 && index < numberingValues.Count)
            {
                // Out-of-range indices are ignored, and an equal value changes no flags.
                if (numberingValues[index] != value)
                {
                    numberingValues[index] = value; numberingValuesChanged = true; dirty = true;
                }
            }
        }

        /// <summary>
        /// Plain flag with no dirty tracking. ReadBulletsAndNumberings checks it between steps, and
        /// the document scans check it before each paragraph.
        /// </summary>
        public bool ExitPending
        {
            get { return exitPending; }
            set { exitPending = value; }
        }

        #endregion

        #region Public interface

        /// <summary>
        /// Reads the selection's paragraph format into the fields, writing them directly so the
        /// load does not set Dirty, then raises OnInitialize. Values that differ across several
        /// paragraphs become -1 or int.MinValue markers, which Apply recognises and skips.
        /// </summary>
        public void InitializeInternalData()
        {
            // Get the selection object.
            Microsoft.Office.Interop.Word.Selection sel = wordApp.Selection;
            // With no selection, no field is read, but OnInitialize is still raised below.
            if (sel != null)
            {
                // A dummy style object.
                Microsoft.Office.Interop.Word.Style style = null;
                // The selection's paragraph format object.
                Microsoft.Office.Interop.Word.ParagraphFormat paragraphFormat = null;

                // An exception anywhere in the read is logged and swallowed. Fields read before
                // the failure keep their new values, and the rest keep whatever they held.
                try
                {
                    // Get the paragraph format object for the selection range.
                    paragraphFormat = sel.ParagraphFormat;

                    // Read indents' and spacing tab.
                    switch (paragraphFormat.Alignment)
                    {
                        // The dialog indices equal the enum values. Any other alignment, including
                        // a mixed selection, gives -1 so that Apply leaves alignment alone.
                        case WdParagraphAlignment.wdAlignParagraphLeft:
                            currentAlignmentIndex = 0;
                            break;
                        case WdParagraphAlignment.wdAlignParagraphCenter:
                            currentAlignmentIndex = 1;
                            break;
                        case WdParagraphAlignment.wdAlignParagraphRight:
                            currentAlignmentIndex = 2;
                            break;
                        case WdParagraphAlignment.wdAlignParagraphJustify:
                            currentAlignmentIndex = 3;
                            break;
                        default:
                            currentAlignmentIndex = -1;
                            break;
                    }


                    // Word returns wdUndefined when the selected paragraphs disagree; that maps to
                    // the tri-state -1, otherwise the COM true value -1 maps to checked (1) and
                    // anything else to 0.
                    if (paragraphFormat.CollapsedByDefault == (int)WdConstants.wdUndefined)
                    {
                        currentCollapsedByDefaultState = -1;
                    }
                    else
                    {
                        // Word exposes booleans as ints where true is -1, so only -1 counts as
                        // checked here.
                        currentCollapsedByDefaultState = paragraphFormat.CollapsedByDefault == -1 ? 1 : 0;
                    }

                    // Read the paragraph dialog's space state.
                    currentOutlineLevelEnabled = true;
                    // The format paragraph built-in dialog is read only for
                    // NoSpaceBetweenParagraphsOfSameStyle, which ParagraphFormat does not expose;
                    // the dialog object is released in finally whether or not the read succeeds.
                    dynamic dlgParagraph = null;

                    try
                    {
                        // The dialog is bound dynamically, so the property name is resolved at run
                        // time; a failing lookup throws and is caught by the outer catch.
                        dlgParagraph = this.wordApp.Dialogs[WdWordDialog.wdDialogFormatParagraph];
                        if (dlgParagraph != null)
                        {
                            // The cast turns the dialog's value into the int state that
                            // UpdateParagraphsSpaceState and Apply compare against.
                            currentParagraphsSpaceState = (int)dlgParagraph.NoSpaceBetweenParagraphsOfSameStyle;
                        }
                    }
                    finally
                    {
                        if (dlgParagraph != null)
                            BriraLin.Common.ComObjects.Release(dlgParagraph);
                    }

                    // Outline level editing is disabled as soon as any selected paragraph uses a
                    // built-in paragraph style whose local name contains "heading"; the loop stops
                    // at the first such paragraph.
                    Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;
                    try
                    {
                        // The Paragraphs collection is 1-based, so the loop runs from 1 to Count.
                        paragraphs = sel.Range.Paragraphs;

                        // Loop through all paragraphs in the selection range.
                        for (int i = 1; i <= paragraphs.Count; i++)
                        {
                            // Get style.
                            Microsoft.Office.Interop.Word.Style dummyStyle = null;
                            // Get paragraph.
                            Microsoft.Office.Interop.Word.Paragraph dummyParagraph = null;
                            // Paragraph format.
                            Microsoft.Office.Interop.Word.ParagraphFormat dummyParagraphFormat = null;

                            // Each paragraph's COM objects are released in finally, so a failure
                            // on one paragraph is logged and the scan continues with the next.
                            try
                            {
                                // Get paragraph.
                                dummyParagraph = paragraphs[i];
                                // Get paragraph format.
                                dummyParagraphFormat = dummyParagraph.Range.ParagraphFormat;
                                // Get style.
                                dummyStyle = dummyParagraphFormat.Style as Microsoft.Office.Interop.Word.Style;

                                // If Style comes back as something other than a Style object, the
                                // as cast gives null and the paragraph is skipped.
                                if (dummyStyle != null)
                                {
                                    // All four tests must pass. A custom style whose name contains
                                    // heading, or a character style, does not disable the outline
                                    // level.
                                    if (dummyStyle.BuiltIn
                                        && (dummyStyle.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeParagraph
                                           || dummyStyle.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeParagraphOnly)
                                        && dummyStyle.NameLocal != null
                                        && dummyStyle.NameLocal.ToLower().Contains("heading"))
                                    {
                                        currentOutlineLevelEnabled = false;
                                        // Breaking inside the try still runs the finally block, so
                                        // this paragraph's objects are released before the loop
                                        // ends.
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Warn("Suppressed exception", ex);
                            }
                            finally
                            {
                                if (dummyStyle != null)
                                    BriraLin.Common.ComObjects.Release(dummyStyle);
                                if (dummyParagraphFormat != null)
                                    BriraLin.Common.ComObjects.Release(dummyParagraphFormat);
                                if (dummyParagraph != null)
                                    BriraLin.Common.ComObjects.Release(dummyParagraph);
                            }
                        }
                    }
                    finally
                    {
                        // Released after the loop, whether it ended normally, by break, or through
                        // an exception.
                        if (paragraphs != null)
                            BriraLin.Common.ComObjects.Release(paragraphs);
                    }

                    // Index 0 is Body Text and 1 to 9 are the outline levels; -1 with empty text
                    // means the selection mixes levels. Apply maps these indices back to
                    // WdOutlineLevel, so both switches must stay in step.
                    switch (paragraphFormat.OutlineLevel)
                    {
                        case WdOutlineLevel.wdOutlineLevel1:
                            currentOutlineLevelIndex = 1;
                            currentOutlineLevelText = "Level 1";
                            break;
                        case WdOutlineLevel.wdOutlineLevel2:
                            currentOutlineLevelIndex = 2;
                            currentOutlineLevelText = "Level 2";
                            break;
                        case WdOutlineLevel.wdOutlineLevel3:
                            currentOutlineLevelIndex = 3;
                            currentOutlineLevelText = "Level 3";
                            break;
                        case WdOutlineLevel.wdOutlineLevel4:
                            currentOutlineLevelIndex = 4;
                            currentOutlineLevelText = "Level 4";
                            break;
                        case WdOutlineLevel.wdOutlineLevel5:
                            currentOutlineLevelIndex = 5;
                            currentOutlineLevelText = "Level 5";
                            break;
                        case WdOutlineLevel.wdOutlineLevel6:
                            currentOutlineLevelIndex = 6;
                            currentOutlineLevelText = "Level 6";
                            break;
                        case WdOutlineLevel.wdOutlineLevel7:
                            currentOutlineLevelIndex = 7;
                            currentOutlineLevelText = "Level 7";
                            break;
                        case WdOutlineLevel.wdOutlineLevel8:
                            currentOutlineLevelIndex = 8;
                            currentOutlineLevelText = "Level 8";
                            break;
                        case WdOutlineLevel.wdOutlineLevel9:
                            currentOutlineLevelIndex = 9;
                            currentOutlineLevelText = "Level 9";
                            break;
                        case WdOutlineLevel.wdOutlineLevelBodyText:
                            currentOutlineLevelIndex = 0;
                            currentOutlineLevelText = "Body Text";
                            break;
                        default:
                            currentOutlineLevelIndex = -1;
                            currentOutlineLevelText = string.Empty;
                            break;
                    }

                    // Same tri-state mapping as CollapsedByDefault: wdUndefined gives -1, Word's
                    // -1 gives 1, and anything else gives 0.
                    if (paragraphFormat.MirrorIndents == (int)WdConstants.wdUndefined)
                    {
                        currentMirrorIndentsState = -1;
                    }
                    else
                    {
                        currentMirrorIndentsState = paragraphFormat.MirrorIndents == -1 ? 1 : 0;
                    }
                    // int.MinValue marks a mixed indent across the selection; Apply skips any
                    // field still holding int.MinValue so mixed values are left untouched.
                    currentLeftIndentValue = paragraphFormat.LeftIndent == (int)WdConstants.wdUndefined ? int.MinValue : paragraphFormat.LeftIndent;
                    currentRightIndentValue = paragraphFormat.RightIndent == (int)WdConstants.wdUndefined ? int.MinValue : paragraphFormat.RightIndent;

                    // FirstLineIndent is split into a kind and a positive magnitude: -1 means
                    // mixed, index 0 none, 1 first line, 2 hanging. For example a FirstLineIndent
                    // of -18 becomes currentSpecial 18 with index 2.
                    currentSpecial = paragraphFormat.FirstLineIndent == (int)WdConstants.wdUndefined ? -1 : paragraphFormat.FirstLineIndent;
                    // -1 is the mixed marker set on the previous line, so the index becomes -1 too
                    // and Apply ignores both.
                    if (currentSpecial == -1)
                    {
                        currentSpecialIndex = -1;		// Don't know.
                    }
                    else
                    {
                        // A zero indent stays at index 0, meaning none.
                        currentSpecialIndex = 0;
                        if (currentSpecial < 0)
                        {
                            currentSpecial = currentSpecial * -1;
                            currentSpecialIndex = 2;	// Hanging.
                        }
                        else if (currentSpecial > 0)
                        {
                            currentSpecialIndex = 1;	// First Line.
                        }
                    }

                    // When spacing is automatic the numeric value is shown as 0, since Word's
                    // stored value does not apply while auto is on.
                    currentParagraphsSpacingBeforeAuto = paragraphFormat.SpaceBeforeAuto == -1 ? true : false;
                    currentParagraphsSpacingAfterAuto = paragraphFormat.SpaceAfterAuto == -1 ? true : false;

                    // For example, SpaceBeforeAuto of -1 gives auto true and a shown value of 0.
                    // SpaceBeforeAuto of 0 with SpaceBefore of 6 gives 6. A mixed SpaceBefore
                    // gives int.MinValue.
                    if (currentParagraphsSpacingBeforeAuto)
                        currentParagraphsSpacingBefore = 0;
                    else
                        currentParagraphsSpacingBefore = paragraphFormat.SpaceBefore == (int)WdConstants.wdUndefined ? int.MinValue : paragraphFormat.SpaceBefore;

                    if (currentParagraphsSpacingAfterAuto)
                        currentParagraphsSpacingAfter = 0;
                    else
                        currentParagraphsSpacingAfter = paragraphFormat.SpaceAfter == (int)WdConstants.wdUndefined ? int.MinValue : paragraphFormat.SpaceAfter;

                    // The line spacing indices 0 to 5 follow this order and must match the switch
                    // in Apply; an unlisted rule leaves the previous index unchanged.
                    switch (paragraphFormat.LineSpacingRule)
                    {
                        case WdLineSpacing.wdLineSpaceSingle:
                            currentLineSpacingIndex = 0;
                            break;
                        case WdLineSpacing.wdLineSpace1pt5:
                            currentLineSpacingIndex = 1;
                            break;
                        case WdLineSpacing.wdLineSpaceDouble:
                            currentLineSpacingIndex = 2;
                            break;
                        case WdLineSpacing.wdLineSpaceAtLeast:
                            currentLineSpacingIndex = 3;
                            break;
                        case WdLineSpacing.wdLineSpaceExactly:
                            currentLineSpacingIndex = 4;
                            break;
                        case WdLineSpacing.wdLineSpaceMultiple:
                            currentLineSpacingIndex = 5;
                            break;
                    }

                    // Read without reference to the rule, so the value's meaning follows whatever
                    // rule was read above.
                    currentLineSpacing = paragraphFormat.LineSpacing == (int)WdConstants.wdUndefined ? int.MinValue : paragraphFormat.LineSpacing;


                    // Read the line and pages page.
                    currentWidowOrphanState = paragraphFormat.WidowControl == (int)WdConstants.wdUndefined ? -1 : paragraphFormat.WidowControl == -1 ? 1 : 0;
                    // Every line and page flag uses the same nested test: wdUndefined gives -1,
                    // Word's true (-1) gives 1, and any other value gives 0. For example,
                    // KeepWithNext of 0 gives state 0.
                    currentKeepNextState = paragraphFormat.KeepWithNext == (int)WdConstants.wdUndefined ? -1 : paragraphFormat.KeepWithNext == -1 ? 1 : 0;
                    currentKeepTogetherState = paragraphFormat.KeepTogether == (int)WdConstants.wdUndefined ? -1 : paragraphFormat.KeepTogether == -1 ? 1 : 0;
                    currentPageBreakState = paragraphFormat.PageBreakBefore == (int)WdConstants.wdUndefined ? -1 : paragraphFormat.PageBreakBefore == -1 ? 1 : 0;
                    currentSuppressNumbersState = paragraphFormat.NoLineNumber == (int)WdConstants.wdUndefined ? -1 : paragraphFormat.NoLineNumber == -1 ? 1 : 0;
                    // Hyphenation is inverted on purpose: Word's true (-1) maps to 0 and false to
                    // 1, and Apply reverses the same mapping, so the two must change together.
                    currentHyphenateState = paragraphFormat.Hyphenation == (int)WdConstants.wdUndefined ? -1 : paragraphFormat.Hyphenation == -1 ? 0 : 1;

                    // The indices follow the order of the cases. Apply's switch maps 1 to 4 back
                    // to the same modes, so both switches must change together.
                    switch (paragraphFormat.TextboxTightWrap)
                    {
                        case WdTextboxTightWrap.wdTightNone:
                            currentTightWrapIndex = 0;
                            break;
                        case WdTextboxTightWrap.wdTightAllLines:
                            currentTightWrapIndex = 1;
                            break;
                        case WdTextboxTightWrap.wdTightFirstAndLastLine:
                            currentTightWrapIndex = 2;
                            break;
                        case WdTextboxTightWrap.wdTightFirstLineOnly:
                            currentTightWrapIndex = 3;
                            break;
                        case WdTextboxTightWrap.wdTightLastLineOnly:
                            currentTightWrapIndex = 4;
                            break;
                        default:
                            currentTightWrapIndex = -1;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // This catch covers the whole read, so a failing COM call stops the remaining
                    // reads but not the event below.
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    if (style != null)
                        BriraLin.Common.ComObjects.Release(style);
                    if (paragraphFormat != null)
                        BriraLin.Common.ComObjects.Release(paragraphFormat);
                    // The Selection obtained from wordApp is released here, so each call must
                    // fetch it again.
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }

            // Raised after every call, even when there was no selection or the read failed, so the
            // fields may still hold earlier values when it fires.
            if (OnInitialize != null)
                OnInitialize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads bullets, numberings and numbering values in that order, stopping early when
        /// ExitPending is set between steps.
        /// </summary>
        public void ReadBulletsAndNumberings()
        {
            // Get the selection object.
            Microsoft.Office.Interop.Word.Selection sel = wordApp.Selection;
            // Does nothing when Word returns no selection.
            if (sel != null)
            {
                Microsoft.Office.Interop.Word.Range range = null;

                try
                {
                    // The range is captured before any read so that the starting selection can be
                    // restored afterwards.
                    range = sel.Range;

                    ReadBullets(sel);
                    // An exit request between steps returns at once. The finally block still
                    // releases the range and the selection, but the reselect below is skipped.
                    if (exitPending) return;

                    ReadNumbering(sel);
                    if (exitPending) return;

                    ReadNumberingValues(sel);

                    // The original selection range is reselected afterwards, since the read
                    // helpers may change the selection.
                    range.Select();
                }
                finally
                {
                    // range and sel are released on both the normal path and the early-return
                    // path.
                    if (range != null)
                        BriraLin.Common.ComObjects.Release(range);
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
        }

        /// <summary>
        /// Releases the ListTemplate COM objects held by scanned bullets and numberings. Level
        /// lists are only cleared, not released, because their entries are not released here.
        /// </summary>
        public void Unload()
        {
            // Each template is released under its own try, so a failure on one entry is logged and
            // the rest are still released.
            foreach (BulletInfo bulletInfo in bullets)
            {
                if (bulletInfo.template != null)
                {
                    try
                    {
                        BriraLin.Common.ComObjects.Release(bulletInfo.template);
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Suppressed exception", ex);
                    }
                }
            }
            // The lists are emptied after their templates are released, so a later scan starts
            // from empty lists.
            bullets.Clear();
            bulletLevels.Clear();

            foreach (NumberingInfo numberingInfo in numberings)
            {
                if (numberingInfo.template != null)
                {
                    try
                    {
                        BriraLin.Common.ComObjects.Release(numberingInfo.template);
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Suppressed exception", ex);
                    }
                }
            }
            numberings.Clear();
            numberingLevels.Clear();

            // The undo record is released here only if EndUndo has not already cleared it.
            if (undoRecord != null)
            {
                BriraLin.Common.ComObjects.Release(undoRecord);
            }
        }

        /// <summary>
        /// Writes back only values that are known (not -1 or int.MinValue) and differ from the
        /// current format, so a mixed selection keeps its per-paragraph values. Everything is
        /// wrapped in one custom undo record, and EndUndo runs in finally so the record is closed
        /// even if a step throws.
        /// </summary>
        public void Apply()
        {
            // Nothing is written unless a setter or Update method has stored a different value.
            if (dirty)
            {
                Microsoft.Office.Interop.Word.Selection sel = wordApp.Selection;
                if (sel != null)
                {
                    Microsoft.Office.Interop.Word.ParagraphFormat pf = null;

                    // The undo record is opened before the try, so EndUndo in the finally closes
                    // it on every path.
                    StartUndo("Paragraph Changes");

                    try
                    {
                        // All format writes go through this one ParagraphFormat object, which
                        // covers every paragraph in the selection.
                        pf = sel.ParagraphFormat;

                        // Apply the general tab.
                        if (currentAlignmentIndex != -1 && currentAlignmentIndex != (int)pf.Alignment)
                        {
                            // The cast works because the read maps each alignment to its own enum
                            // value, for example justify to index 3.
                            pf.Alignment = (WdParagraphAlignment)currentAlignmentIndex;
                        }

                        // -1 leaves the outline level alone. Any other index is turned back into a
                        // WdOutlineLevel using the reverse of the read switch.
                        if (currentOutlineLevelIndex != -1)
                        {
                            // Index 0, and any index outside 1 to 9, falls through to Body Text.
                            WdOutlineLevel outlineLevel = WdOutlineLevel.wdOutlineLevelBodyText;

                            switch (currentOutlineLevelIndex)
                            {
                                case 1:
                                    outlineLevel = WdOutlineLevel.wdOutlineLevel1; break;
                                case 2:
                                    outlineLevel = WdOutlineLevel.wdOutlineLevel2; break;
                                case 3:
                                    outlineLevel = WdOutlineLevel.wdOutlineLevel3; break;
                                case 4:
                                    outlineLevel = WdOutlineLevel.wdOutlineLevel4; break;
                                case 5:
                                    outlineLevel = WdOutlineLevel.wdOutlineLevel5; break;
                                case 6:
                                    outlineLevel = WdOutlineLevel.wdOutlineLevel6; break;
                                case 7:
                                    outlineLevel = WdOutlineLevel.wdOutlineLevel7; break;
                                case 8:
                                    outlineLevel = WdOutlineLevel.wdOutlineLevel8; break;
                                case 9:
                                    outlineLevel = WdOutlineLevel.wdOutlineLevel9; break;
                            }

                            if (outlineLevel != pf.OutlineLevel)
                            {
                                pf.OutlineLevel = outlineLevel;
                            }
                        }

                        // Unlike the other tri-states, this one is compared and written even when
                        // the state is -1, and -1 is written as 0.
                        int state = pf.CollapsedByDefault == -1 ? 1 : 0;
                        if (currentCollapsedByDefaultState != state)
                        {
                            pf.CollapsedByDefault = currentCollapsedByDefaultState == 1 ? -1 : 0;
                        }

                        // Mixed mirror indents stay untouched. A known state is converted back to
                        // Word's -1 for true before it is written.
                        if (currentMirrorIndentsState != -1)
                        {
                            state = pf.MirrorIndents == -1 ? 1 : 0;
                            if (currentMirrorIndentsState != state)
                            {
                                pf.MirrorIndents = currentMirrorIndentsState == 1 ? -1 : 0;
                            }
                        }

                        if (currentLeftIndentValue != int.MinValue)
                        {
                            // On a mixed selection Word reports wdUndefined, which differs from
                            // any entered value, so an edited value is written to all selected
                            // paragraphs.
                            if (pf.LeftIndent != currentLeftIndentValue)
                            {
                                pf.LeftIndent = currentLeftIndentValue;
                            }
                        }

                        if (currentRightIndentValue != int.MinValue)
                        {
                            if (pf.RightIndent != currentRightIndentValue)
                            {
                                pf.RightIndent = currentRightIndentValue;
                            }
                        }

                        // A "none" selection (index 0) clears any existing first line or hanging
                        // indent.
                        if (currentSpecial != -1 && currentSpecialIndex != -1)
                        {
                            if (currentSpecialIndex == 0) // None is selected.
                            {
                                if (pf.FirstLineIndent != 0)
                                    pf.FirstLineIndent = 0;
                            }
                            else if (currentSpecialIndex == 1) // First Line is selected.
                            {
                                // For first line, the stored size is written as it is; for
                                // example, 18 writes 18.
                                if (pf.FirstLineIndent != currentSpecial)
                                    pf.FirstLineIndent = currentSpecial;
                            }
                            else if (currentSpecialIndex == 2) // Hanging Line is selected.
                            {
                                // Hanging writes the size negated: currentSpecial 18 writes -18,
                                // matching how the read stored -18 as 18 with index 2.
                                if (pf.FirstLineIndent != (currentSpecial * -1))
                                    pf.FirstLineIndent = currentSpecial * -1;
                            }
                        }

                        // The auto flag is written before the numeric value, and the value is set
                        // only when auto is off afterwards (SpaceBeforeAuto not -1), so turning
                        // auto on is not undone by a later explicit value.
                        bool auto = (pf.SpaceBeforeAuto == -1 ? true : false);
                        // Auto is compared as a bool against Word's -1 test. A mixed
                        // SpaceBeforeAuto therefore reads as not auto and is written whenever the
                        // dialog asks for auto.
                        if (currentParagraphsSpacingBeforeAuto != auto)
                        {
                            pf.SpaceBeforeAuto = currentParagraphsSpacingBeforeAuto ? -1 : 0;
                        }

                        if (currentParagraphsSpacingBefore != int.MinValue && pf.SpaceBefore != currentParagraphsSpacingBefore)
                        {
                            // pf.SpaceBeforeAuto is read again after the write above. For example,
                            // with auto just turned on it is -1 and a value of 12 is not written;
                            // with auto off it is 0 and 12 is written.
                            if (pf.SpaceBeforeAuto >= 0) // User modified SpaceBefore
                                pf.SpaceBefore = currentParagraphsSpacingBefore;
                        }

                        // Spacing after follows the same order: the auto flag first, then the
                        // value only while auto is off.
                        auto = (pf.SpaceAfterAuto == -1 ? true : false);
                        if (currentParagraphsSpacingAfterAuto != auto)
                        {
                            pf.SpaceAfterAuto = currentParagraphsSpacingAfterAuto ? -1 : 0;
                        }

                        if (currentParagraphsSpacingAfter != int.MinValue && pf.SpaceAfter != currentParagraphsSpacingAfter)
                        {
                            if (pf.SpaceAfterAuto >= 0) // User modified SpaceAfter
                                pf.SpaceAfter = currentParagraphsSpacingAfter;
                        }

                        // -1 keeps the current rule. Index 0, and any unlisted index, falls
                        // through to single spacing.
                        if (currentLineSpacingIndex != -1)
                        {
                            WdLineSpacing lineSpacing = WdLineSpacing.wdLineSpaceSingle;

                            switch (currentLineSpacingIndex)
                            {
                                case 1:
                                    lineSpacing = WdLineSpacing.wdLineSpace1pt5; break;
                                case 2:
                                    lineSpacing = WdLineSpacing.wdLineSpaceDouble; break;
                                case 3:
                                    lineSpacing = WdLineSpacing.wdLineSpaceAtLeast; break;
                                case 4:
                                    lineSpacing = WdLineSpacing.wdLineSpaceExactly; break;
                                case 5:
                                    lineSpacing = WdLineSpacing.wdLineSpaceMultiple; break;
                            }

                            // The rule is written before the amount below, so the amount is
                            // written under the new rule.
                            if (lineSpacing != pf.LineSpacingRule)
                            {
                                pf.LineSpacingRule = lineSpacing;
                            }
                        }

                        // A negative value, including the int.MinValue mixed marker, leaves line
                        // spacing untouched.
                        if (currentLineSpacing >= 0 && pf.LineSpacing != currentLineSpacing)
                        {
                            pf.LineSpacing = currentLineSpacing;
                        }

                        // Apply paragraph space
                        dynamic dlgParagraph = null;

                        try
                        {
                            // The built-in paragraph dialog is fetched again because the read
                            // released its earlier instance.
                            dlgParagraph = this.wordApp.Dialogs[WdWordDialog.wdDialogFormatParagraph];
                            if (dlgParagraph != null)
                            {
                                // The dynamic comparison checks against the stored state. On a
                                // mismatch the dialog field is set and Execute applies the
                                // dialog's settings to the selection inside the same undo record.
                                if (dlgParagraph.NoSpaceBetweenParagraphsOfSameStyle != currentParagraphsSpaceState)
                                {
                                    dlgParagraph.NoSpaceBetweenParagraphsOfSameStyle = currentParagraphsSpaceState;
                                    dlgParagraph.Execute();
                                }
                            }
                        }
                        finally
                        {
                            if (dlgParagraph != null)
                                BriraLin.Common.ComObjects.Release(dlgParagraph);
                        }

                        // apply the line and page breaks tab.
                        if (currentWidowOrphanState != -1)
                        {
                            // Each tri-state is turned back into Word's boolean form, 1 to -1 and
                            // 0 to 0, and is written only when it differs.
                            state = currentWidowOrphanState == 1 ? -1 : 0;
                            if (pf.WidowControl != state)
                                pf.WidowControl = state;
                        }

                        if (currentKeepNextState != -1)
                        {
                            state = currentKeepNextState == 1 ? -1 : 0;
                            if (pf.KeepWithNext != state)
                                pf.KeepWithNext = state;
                        }

                        if (currentKeepTogetherState != -1)
                        {
                            state = currentKeepTogetherState == 1 ? -1 : 0;
                            if (pf.KeepTogether != state)
                                pf.KeepTogether = state;
                        }

                        if (currentPageBreakState != -1)
                        {
                            state = currentPageBreakState == 1 ? -1 : 0;
                            if (pf.PageBreakBefore != state)
                                pf.PageBreakBefore = state;
                        }

                        if (currentSuppressNumbersState != -1)
                        {
                            state = currentSuppressNumbersState == 1 ? -1 : 0;
                            if (pf.NoLineNumber != state)
                                pf.NoLineNumber = state;
                        }

                        if (currentHyphenateState != -1)
                        {
                            // The inverse of the read mapping: checked (1) writes false (0) and
                            // unchecked writes true (-1).
                            state = currentHyphenateState == 1 ? 0 : -1;
                            if (pf.Hyphenation != state)
                                pf.Hyphenation = state;
                        }

                        if (currentTightWrapIndex != -1)
                        {
                            // wdTightNone is the result for index 0 and for any index outside 1 to
                            // 4.
                            WdTextboxTightWrap tightWrap = WdTextboxTightWrap.wdTightNone;

                            switch (currentTightWrapIndex)
                            {
                                case 1:
                                    tightWrap = WdTextboxTightWrap.wdTightAllLines;
                                    break;
                                case 2:
                                    tightWrap = WdTextboxTightWrap.wdTightFirstAndLastLine;
                                    break;
                                case 3:
                                    tightWrap = WdTextboxTightWrap.wdTightFirstLineOnly;
                                    break;
                                case 4:
                                    tightWrap = WdTextboxTightWrap.wdTightLastLineOnly;
                                    break;
                            }

                            if (tightWrap != pf.TextboxTightWrap)
                            {
                                pf.TextboxTightWrap = tightWrap;
                            }
                        }

                        // An entry with no template is only acted on at index 0, where it removes
                        // list numbering. The dialog's level index is 0-based, while Word list
                        // levels are 1-based, hence the +1.
                        if (bulletChanged)
                        {
                            // -1 means no bullet entry is chosen, so nothing is applied even
                            // though the flag is set.
                            if (currentBulletIndex != -1)
                            {
                                // The index is used directly on the bullets list, so it must still
                                // point at an entry of that list.
                                BulletInfo bullet = bullets[currentBulletIndex];
                                if (bullet.template == null)
                                {
                                    // Only entry 0 without a template removes the numbers; other
                                    // entries without a template do nothing.
                                    if (currentBulletIndex == 0)
                                    {
                                        object removeNumbers = Microsoft.Office.Interop.Word.WdNumberType.wdNumberParagraph;
                                        // RemoveNumbers with wdNumberParagraph strips list
                                        // numbering from the paragraphs of the selected range.
                                        sel.Range.ListFormat.RemoveNumbers(ref removeNumbers);
                                    }
                                }
                                else
                                {
                                    // These are the ref arguments for ApplyListTemplateWithLevel:
                                    // 0 for not continuing the previous list, apply to the whole
                                    // list, Word 10 list behavior, and the level. The level stays
                                    // Missing unless one is chosen.
                                    object numToTemp = 0;
                                    object applyTo = Microsoft.Office.Interop.Word.WdListApplyTo.wdListApplyToWholeList;
                                    object behInsert = Microsoft.Office.Interop.Word.WdDefaultListBehavior.wdWord10ListBehavior;
                                    object levelIndex = System.Type.Missing;

                                    // The 0-based dialog level becomes the 1-based Word level; for
                                    // example, index 2 becomes level 3.
                                    if (currentBulletLevelIndex != -1)
                                        levelIndex = (currentBulletLevelIndex + 1);

                                    sel.Range.ListFormat.ApplyListTemplateWithLevel(bullet.template, ref numToTemp, ref applyTo, ref behInsert, ref levelIndex);
                                }
                            }
                        }

                        // The level is changed after any template is applied, so it takes effect
                        // on the list that is now active.
                        if (currentBulletLevelIndex != -1 && bulletLevelChanged)
                        {
                            // A new ListFormat is fetched after any template change, so
                            // ListLevelNumber reflects the list now applied.
                            Microsoft.Office.Interop.Word.ListFormat listFormat = sel.Range.ListFormat;

                            try
                            {
                                if (listFormat != null)
                                {
                                    if (listFormat.ListLevelNumber != (currentBulletLevelIndex + 1))
                                    {
                                        // SetListLevel takes a short, so the 1-based level is
                                        // cast; for example, index 0 sets level 1.
                                        sel.Range.SetListLevel((short)(currentBulletLevelIndex + 1));
                                    }
                                }
                            }
                            finally
                            {
                                if (listFormat != null)
                                    BriraLin.Common.ComObjects.Release(listFormat);
                            }
                        }

                        // The numbering choice follows the same rules as the bullet choice above.
                        // When both flags are set, the bullet template is applied first and this
                        // one afterwards.
                        if (numberingChanged)
                        {
                            if (currentNumberingIndex != -1)
                            {
                                NumberingInfo numbering = numberings[currentNumberingIndex];

                                if (numbering.template == null)
                                {
                                    if (currentNumberingIndex == 0)
                                    {
                                        object removeNumbers = Microsoft.Office.Interop.Word.WdNumberType.wdNumberParagraph;
                                        sel.Range.ListFormat.RemoveNumbers(ref removeNumbers);
                                    }
                                }
                                else
                                {
                                    object numToTemp = 0;
                                    object applyTo = Microsoft.Office.Interop.Word.WdListApplyTo.wdListApplyToWholeList;
                                    object behInsert = Microsoft.Office.Interop.Word.WdDefaultListBehavior.wdWord10ListBehavior;
                                    object levelIndex = System.Type.Missing;

                                    if (currentNumberingLevelIndex != -1)
                                        levelIndex = (currentNumberingLevelIndex + 1);

                                    // Same arguments as the bullet call; the chosen numbering
                                    // level, if any, becomes the 1-based ApplyLevel.
                                    sel.Range.ListFormat.ApplyListTemplateWithLevel(numbering.template, ref numToTemp, ref applyTo, ref behInsert, ref levelIndex);
                                }
                            }
                        }

                        // Runs after the numbering template, so the level is set on the list that
                        // is now in place.
                        if (currentNumberingLevelIndex != -1 && numberingLevelChanged)
                        {
                            Microsoft.Office.Interop.Word.ListFormat listFormat = sel.Range.ListFormat;

                            try
                            {
                                if (listFormat != null)
                                {
                                    if (listFormat.ListLevelNumber != (currentNumberingLevelIndex + 1))
                                    {
                                        sel.Range.SetListLevel((short)(currentNumberingLevelIndex + 1));
                                    }
                                }
                            }
                            finally
                            {
                                if (listFormat != null)
                                    BriraLin.Common.ComObjects.Release(listFormat);
                            }
                        }

                        // Runs only after UseNumberingAdvancedValue or SetNumberingValue has
                        // changed something.
                        if (numberingValuesChanged)
                        {
                            Microsoft.Office.Interop.Word.Paragraph paragraph = null;
                            Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;

                            try
                            {
                                paragraphs = sel.Paragraphs;
                                // With no paragraphs there is nothing to advance or restart, so
                                // the step is skipped.
                                if (paragraphs.Count > 0)
                                {
                                    // Only the first selected paragraph is used; Paragraphs is
                                    // 1-based.
                                    paragraph = paragraphs[1];

                                    // ListAdvanceTo needs exactly nine level values, so
                                    // numberingValues must hold at least nine entries here; zero
                                    // or negative values are passed as 0.
                                    if (numberingAdvancedValue)
                                    {
                                        paragraph.ListAdvanceTo(
                                                               (short)(numberingValues[0] > 0 ? numberingValues[0] : 0),
                                                               (short)(numberingValues[1] > 0 ? numberingValues[1] : 0),
                                                               (short)(numberingValues[2] > 0 ? numberingValues[2] : 0),
                                                               (short)(numberingValues[3] > 0 ? numberingValues[3] : 0),
                                                               (short)(numberingValues[4] > 0 ? numberingValues[4] : 0),
                                                               (short)(numberingValues[5] > 0 ? numberingValues[5] : 0),
                                                               (short)(numberingValues[6] > 0 ? numberingValues[6] : 0),
                                                               (short)(numberingValues[7] > 0 ? numberingValues[7] : 0),
                                                               (short)(numberingValues[8] > 0 ? numberingValues[8] : 0)
                                                              );
                                    }
                                    else if (currentNumberingLevelIndex >= 0 && currentNumberingIndex >= 0)
                                    {
                                        // The StartAt path needs both a chosen numbering and a
                                        // chosen level; with either one at -1, nothing is written.
                                        NumberingInfo numbering = numberings[currentNumberingIndex];
                                        if (numbering.template != null)
                                        {
                                            // Clears any manual advance, then sets StartAt on the
                                            // chosen template level and reapplies the template to
                                            // the whole list. When the level index is beyond the
                                            // template's levels, level 1 is used instead.
                                            paragraph.ResetAdvanceTo();

                                            // The ListFormat is only checked for null before the
                                            // template is changed; the apply call below fetches
                                            // its own.
                                            Microsoft.Office.Interop.Word.ListFormat listFormat = sel.Range.ListFormat;

                                            try
                                            {
                                                if (listFormat != null)
                                                {
                                                    Microsoft.Office.Interop.Word.ListLevel listLevel = null;
                                                    Microsoft.Office.Interop.Word.ListLevels listLevels = null;

                                                    try
                                                    {
                                                        listLevels = numbering.template.ListLevels;

                                                        // Level indices are 0-based, while ListLevels is
                                                        // 1-based. For example, index 2 on a nine-level
                                                        // template writes StartAt on ListLevels[3].
                                                        if (currentNumberingLevelIndex >= listLevels.Count)
                                                            listLevel = listLevels[1];
                                                        else
                                                            listLevel = listLevels[currentNumberingLevelIndex + 1];

                                                        // This writes into the shared ListTemplate, so the
                                                        // change affects every list that uses this template.
                                                        listLevel.StartAt = numberingValues[currentNumberingLevelIndex];

                                                        object numToTemp = 0;
                                                        object applyTo = Microsoft.Office.Interop.Word.WdListApplyTo.wdListApplyToWholeList;
                                                        object behInsert = Microsoft.Office.Interop.Word.WdDefaultListBehavior.wdWord10ListBehavior;
                                                        object levelIndex = System.Type.Missing;

                                                        // Applies the modified template to the whole list,
                                                        // with ApplyLevel left as Missing.
                                                        sel.Range.ListFormat.ApplyListTemplateWithLevel(numbering.template, ref numToTemp, ref applyTo, ref behInsert, ref levelIndex);
                                                    }
                                                    finally
                                                    {
                                                        if (listLevel != null)
                                                            BriraLin.Common.ComObjects.Release(listLevel);
                                                        if (listLevels != null)
                                                            BriraLin.Common.ComObjects.Release(listLevels);
                                                    }
                                                }
                                            }
                                            finally
                                            {
                                                if (listFormat != null)
                                                    BriraLin.Common.ComObjects.Release(listFormat);
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (paragraph != null)
                                    BriraLin.Common.ComObjects.Release(paragraph);
                                if (paragraphs != null)
                                    BriraLin.Common.ComObjects.Release(paragraphs);
                            }
                        }
                    }
                    finally
                    {
                        // EndUndo runs before the format and the selection are released, on both
                        // the success path and the failure path.
                        EndUndo();

                        if (pf != null)
                            BriraLin.Common.ComObjects.Release(pf);
                        BriraLin.Common.ComObjects.Release(sel);
                    }
                }
            }
        }

        /// <summary>
        /// Tri-state update from the dialog; it marks the model dirty only when the state really
        /// changes. Apply writes this state even when it is -1.
        /// </summary>
        public void UpdateCollapsedByDefaultState(int state)
        {
            if (this.currentCollapsedByDefaultState != state)
            {
                this.currentCollapsedByDefaultState = state;
                dirty = true;
            }
        }

        /// <summary>
        /// Same as above for mirror indents, except that here a -1 state makes Apply leave Word's
        /// value alone.
        /// </summary>
        public void UpdateMirrorIndentsState(int state)
        {
            if (this.currentMirrorIndentsState != state)
            {
                this.currentMirrorIndentsState = state;
                dirty = true;
            }
        }

        /// <summary>
        /// Stores the no-space state that Apply compares with the built-in paragraph dialog.
        /// </summary>
        public void UpdateParagraphsSpaceState(int state)
        {
            if (this.currentParagraphsSpaceState != state)
            {
                this.currentParagraphsSpaceState = state;
                dirty = true;
            }
        }

        /// <summary>
        /// Only compares the state and never stores it or marks the model dirty, so show-formatting
        /// changes are not applied.
        /// </summary>
        public void UpdateShowFormatingState(int state)
        {
            if (this.currentShowFormatingState != state)
            {
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Takes the Word list level directly, 1-based, and writes ListLevelNumber only when it
        /// differs.
        /// </summary>
        private void SetBulletLevel(Microsoft.Office.Interop.Word.Selection sel, int level)
        {
            Microsoft.Office.Interop.Word.ListFormat listFormat = sel.Range.ListFormat;

            try
            {
                if (listFormat != null)
                {
                    if (listFormat.ListLevelNumber != level)
                    {
                        listFormat.ListLevelNumber = level;
                    }
                }
            }
            finally
            {
                if (listFormat != null)
                    BriraLin.Common.ComObjects.Release(listFormat);
            }
        }

        /// <summary>
        /// Collects the distinct bullet styles used in the active document, keyed by bullet text
        /// plus font name, and stops early when ExitPending is set.
        /// </summary>
        private void ScanBulletsInDocument()
        {
            Microsoft.Office.Interop.Word.Document doc = null;
            Microsoft.Office.Interop.Word.Paragraph paragraph = null;
            Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;

            try
            {
                // The whole active document is scanned, not just the selection, so the list offers
                // every bullet style the document already uses.
                doc = wordApp.ActiveDocument;

                paragraphs = doc.Paragraphs;
                // Paragraphs is 1-based. The exit flag is checked before each paragraph, so a long
                // scan can be abandoned part way.
                for (int i = 1; i <= paragraphs.Count; i++)
                {
                    if (exitPending)
                    {
                        break;
                    }

                    paragraph = paragraphs[i];

                    Microsoft.Office.Interop.Word.ListFormat listFormat = null;
                    Microsoft.Office.Interop.Word.ListTemplate template = null;
                    Microsoft.Office.Interop.Word.ListLevel level = null;

                    try
                    {
                        listFormat = paragraph.Range.ListFormat;
                        if (listFormat != null)
                        {
                            template = listFormat.ListTemplate;
                            try
                            {
                                // Only bullet lists qualify. For numbered lists the template is
                                // released in the finally, and paragraphs with no template add
                                // nothing.
                                if (template != null && listFormat.ListType == WdListType.wdListBullet)
                                {
                                    // ListLevels is indexed by the paragraph's own 1-based list
                                    // level, so the entry shows the bullet used at that level.
                                    level = template.ListLevels[listFormat.ListLevelNumber];

                                    BulletInfo bulletInfo = new BulletInfo();

                                    bulletInfo.image = null;
                                    bulletInfo.text = level.NumberFormat;
                                    // The entry holds the same COM reference that the finally
                                    // below would otherwise release.
                                    bulletInfo.template = template;

                                    Microsoft.Office.Interop.Word.Font font = level.Font;
                                    if (font != null && !String.IsNullOrEmpty(font.Name))
                                    {
                                        // A font size of wdUndefined falls back to 12 points; a
                                        // level with no font name uses Symbol for its glyph.
                                        bulletInfo.font = new System.Drawing.Font(font.Name, font.Size == (int)WdConstants.wdUndefined ? 12 : font.Size, FontStyle.Regular);
                                    }
                                    else
                                    {
                                        bulletInfo.font = new System.Drawing.Font("Symbol", 12, FontStyle.Regular);
                                    }

                                    // An entry counts as a duplicate when its text matches
                                    // ordinally and either the existing entry has no font or the
                                    // font names match. For example, two paragraphs with the same
                                    // bullet character in the same font yield one entry.
                                    if (!bullets.Exists(e => String.CompareOrdinal(e.text, bulletInfo.text) == 0 && (e.font == null || e.font.Name == bulletInfo.font.Name)))
                                    {
                                        bullets.Add(bulletInfo);
                                        // Nulling template hands ownership to the bullets list, so
                                        // the finally block does not release it; Unload releases
                                        // it later. Duplicates are released here instead.
                                        template = null;
                                    }
                                }
                            }
                            finally
                            {
                                // Releases the templates of non-bullet lists and of duplicate
                                // bullets. A kept template was nulled above and is skipped here.
                                if (template != null)
                                    BriraLin.Common.ComObjects.Release(template);
                            }
                        }
                    }
                    finally
                    {
                        if (listFormat != null)
                            BriraLin.Common.ComObjects.Release(listFormat);
                    }
                }
            }
            finally
            {
                // Released after the loop ends or is cut short.
                if (paragraphs != null)
                    BriraLin.Common.ComObjects.Release(paragraphs);
                if (doc != null)
                    BriraLin.Common.ComObjects.Release(doc);
            }
        }

        /// <summary>
        /// Works like the bullet scan but for simple, outline and mixed numbering, skipping level
        /// numbers that are zero or undefined. Entries are labelled with a sample sequence, or with
        /// the list's own string when the style is not known.
        /// </summary>
        private void ScanNumberingsInDocument()
        {
            Microsoft.Office.Interop.Word.Document doc = null;
            Microsoft.Office.Interop.Word.Paragraph paragraph = null;
            Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;
            Microsoft.Office.Interop.Word.ListTemplates listTemplates = null;

            try
            {
                doc = wordApp.ActiveDocument;
                paragraphs = doc.Paragraphs;

                for (int i = 1; i <= paragraphs.Count; i++)
                {
                    if (exitPending)
                    {
                        break;
                    }

                    paragraph = paragraphs[i];

                    Microsoft.Office.Interop.Word.ListFormat listFormat = null;
                    Microsoft.Office.Interop.Word.ListTemplate template = null;
                    Microsoft.Office.Interop.Word.ListLevel listLevel = null;

                    try
                    {
                        listFormat = paragraph.Range.ListFormat;
                        if (listFormat != null)
                        {
                            template = listFormat.ListTemplate;
                            try
                            {
                                // The level number test keeps the ListLevels lookup below within
                                // valid 1-based indices, skipping 0 and wdUndefined.
                                if (template != null && (
                                    listFormat.ListType == WdListType.wdListMixedNumbering ||
                                    listFormat.ListType == WdListType.wdListOutlineNumbering ||
                                    listFormat.ListType == WdListType.wdListSimpleNumbering) &&
                                    listFormat.ListLevelNumber > 0 && listFormat.ListLevelNumber != (int)WdConstants.wdUndefined
                                    )
                                {
                                    NumberingInfo numberingInfo = new NumberingInfo();

                                    numberingInfo.template = template;
                                    listLevel = template.ListLevels[listFormat.ListLevelNumber];
                                    // The long label form is used; for example, an Arabic style
                                    // without a parenthesis gives "1, 2, 3, ...".
                                    numberingInfo.text = GetNumberFormatText(listLevel, false);
                                    // Styles that GetNumberFormatText does not know return empty,
                                    // so the paragraph's rendered list string is shown instead.
                                    if (String.IsNullOrEmpty(numberingInfo.text))
                                        numberingInfo.text = listFormat.ListString;

                                    Microsoft.Office.Interop.Word.Font font = listLevel.Font;

                                    if (font != null && !String.IsNullOrEmpty(font.Name))
                                    {
                                        numberingInfo.font = new System.Drawing.Font(font.Name, font.Size == (int)WdConstants.wdUndefined ? 12 : font.Size, FontStyle.Regular);
                                    }
                                    else
                                    {
                                        // Without a font name the entry falls back to Times New
                                        // Roman at 12 points, unlike the Symbol fallback used for
                                        // bullets.
                                        numberingInfo.font = new System.Drawing.Font("Times New Roman", 12, FontStyle.Regular);
                                    }

                                    // Same duplicate rule as the bullet scan, by label text and
                                    // font name.
                                    if (!numberings.Exists(e => String.CompareOrdinal(e.text, numberingInfo.text) == 0 && (e.font == null || e.font.Name == numberingInfo.font.Name)))
                                    {
                                        numberings.Add(numberingInfo);
                                        // Ownership passes to the numberings list, which Unload
                                        // releases.
                                        template= null;
                                    }
                                }
                            }
                            finally
                            {
                                if (template != null)
                                    BriraLin.Common.ComObjects.Release(template);
                            }
                        }
                    }
                    finally
                    {
                        if (listFormat != null)
                            BriraLin.Common.ComObjects.Release(listFormat);
                    }
                }
            }
            finally
            {
                if (listTemplates != null)
                    BriraLin.Common.ComObjects.Release(listTemplates);
                if (paragraphs != null)
                    BriraLin.Common.ComObjects.Release(paragraphs);
                if (doc != null)
                    BriraLin.Common.ComObjects.Release(doc);
            }
        }

        /// <summary>
        /// Builds a sample label for a number style: the long form lists the first three values,
        /// the short form shows one value. Arabic, lowercase letter and lowercase Russian use the
        /// ")" variant when the level's format contains ")". Unlisted styles return an empty
        /// string.
        /// </summary>
        private string GetNumberFormatText(Microsoft.Office.Interop.Word.ListLevel listLevel, bool shortFormat)
        {
            // Starts empty, so any style not in the switch returns an empty string.
            string text = string.Empty;

            // Each case gives a long sample of three values and a short sample of one value,
            // chosen by shortFormat.
            switch (listLevel.NumberStyle)
            {
                case WdListNumberStyle.wdListNumberStyleArabic:
                    // NumberFormat holds the level's number pattern, and a ")" anywhere in it
                    // chooses the parenthesis sample. For example, "%1)" gives "1), 2), 3), ..."
                    // in long form and "1)" in short form.
                    if (listLevel.NumberFormat.Contains(")")) // Entered manually)
                        text = !shortFormat ? "1), 2), 3), ..." : "1)";
                    else
                        text = !shortFormat ? "1, 2, 3, ..." : "1.";
                    break;

                case WdListNumberStyle.wdListNumberStyleUppercaseRoman:
                    text = !shortFormat ? "I, II, III, ..." : "I.";
                    break;

                case WdListNumberStyle.wdListNumberStyleLowercaseRoman:
                    text = !shortFormat ? "i, ii, iii, ..." : "i.";
                    break;

                case WdListNumberStyle.wdListNumberStyleUppercaseLetter:
                    text = !shortFormat ? "A, B, C, ..." : "A.";
                    break;

                case WdListNumberStyle.wdListNumberStyleLowercaseLetter:
                    if (listLevel.NumberFormat.Contains(")")) // Entered manually)
                        text = !shortFormat ? "a), b), c), ..." : "a)";
                    else
                        text = !shortFormat ? "a, b, c, ..." : "a.";
                    break;

                case WdListNumberStyle.wdListNumberStyleOrdinal:
                    text = !shortFormat ? "1st, 2nd, 3rd, ..." : "1st.";
                    break;

                case WdListNumberStyle.wdListNumberStyleCardinalText:
                    text = !shortFormat ? "One, Two, Three, ..." : "One.";
                    break;

                case WdListNumberStyle.wdListNumberStyleOrdinalText:
                    text = !shortFormat ? "First, Second, Third, ..." : "First.";
                    break;

                case WdListNumberStyle.wdListNumberStyleArabicLZ:
                    text = !shortFormat ? "01, 02, 03, ..." : "01.";
                    break;

                case WdListNumberStyle.wdListNumberStyleArabicLZ2:
                    text = !shortFormat ? "001, 002, 003, ..." : "001.";
                    break;

                case WdListNumberStyle.wdListNumberStyleArabicLZ3:
                    text = !shortFormat ? "0001, 0002, 0003, ..." : "0001.";
                    break;

                case WdListNumberStyle.wdListNumberStyleArabicLZ4:
                    text = !shortFormat ? "00001, 00002, 00003, ..." : "01.";
                    break;

                case WdListNumberStyle.wdListNumberStyleUppercaseRussian:
                    text = !shortFormat ? "А, Б, В, ..." : "А.";
                    break;

                case WdListNumberStyle.wdListNumberStyleLowercaseRussian:
                    if (listLevel.NumberFormat.Contains(")")) // Entered manually)
                        text = !shortFormat ? "а), б), в), ..." : "а)";
                    else
                        text = !shortFormat ? "а, б, в, ..." : "а.";
                    break;

                case WdListNumberStyle.wdListNumberStyleAiueo:
                    text = !shortFormat ? "\uFF71, \uFF72, \uFF73, ..." : "\uFF71.";
                    break;

                case WdListNumberStyle.wdListNumberStyleAiueoHalfWidth:
                    text = !shortFormat ? "\uFF71, \uFF72, \uFF73, ..." : "\uFF71.";
                    break;

                case WdListNumberStyle.wdListNumberStyleArabic1:
                    text = !shortFormat ? "\u0623\u200C, \u0628\u200C, \u062A\u200C, ..." : "\u0623\u200C.";
                    break;

                case WdListNumberStyle.wdListNumberStyleArabic2:
                    text = !shortFormat ? "\u200C\u0623, \u200C\u0628, \u200C\u062C, ..." : "\u200C\u0623.";
                    break;

                case WdListNumberStyle.wdListNumberStyleArabicFullWidth:
                    text = !shortFormat ? "\uFF11, \uFF12, \uFF13, ..." : "\uFF11.";
                    break;

                case WdListNumberStyle.wdListNumberStyleKanji:
                    text = !shortFormat ? "一, 二, 三, ..." : "一.";
                    break;

                case WdListNumberStyle.wdListNumberStyleKanjiDigit:
                    text = !shortFormat ? "一, 二, 三, ..." : "一.";
                    break;

                case WdListNumberStyle.wdListNumberStyleIrohaHalfWidth:
                    text = !shortFormat ? "\uFF72, \uFF9B, \uFF8A, ..." : "\uFF72.";
                    break;

                case WdListNumberStyle.wdListNumberStyleKanjiTraditional:
                    text = !shortFormat ? "\u58F1, \u5F10, \u53C2, ..." : "\u58F1.";
                    break;

                case WdListNumberStyle.wdListNumberStyleKanjiTraditional2:
                    text = !shortFormat ? "一, 二, 三, ..." : "一.";
                    break;

                case WdListNumberStyle.wdListNumberStyleNumberInCircle:
                    text = !shortFormat ? "\u2460, \u2461, \u2462, ..." : "\u2460.";
                    break;

                case WdListNumberStyle.wdListNumberStyleIroha:
                    text = !shortFormat ? "\u30A4, \u30ED, \u30CF, ..." : "\u30A4.";
                    break;

                case WdListNumberStyle.wdListNumberStyleGanada:
                    text = !shortFormat ? "가, 나, 다, ..." : "가.";
                    break;

                case WdListNumberStyle.wdListNumberStyleChosung:
                    text = !shortFormat ? "ㄱ, ㄴ, ㄷ, ..." : "ㄱ.";
                    break;

                case WdListNumberStyle.wdListNumberStyleGBNum1:
                    text = !shortFormat ? "\u2488, \u2489, \u248A, ..." : "\u2488.";
                    break;

                case WdListNumberStyle.wdListNumberStyleGBNum2:
                    text = !shortFormat ? "\u2474, \u2475, \u2476, ..." : "\u2474.";
                    break;

                case WdListNumberStyle.wdListNumberStyleGBNum3:
                    text = !shortFormat ? "\u2460, \u2461, \u2462, ..." : "\u2460.";
                    break;

                case WdListNumberStyle.wdListNumberStyleGBNum4:
                    text = !shortFormat ? "\u3220, \u3221, \u3222, ..." : "\u3220.";
                    break;

                case WdListNumberStyle.wdListNumberStyleZodiac1:
                    text = !shortFormat ? "甲, 乙, 丙, ..." : "甲.";
                    break;

                case WdListNumberStyle.wdListNumberStyleZodiac2:
                    text = !shortFormat ? "子, 丑, 寅, ..." : "子.";
                    break;

                case WdListNumberStyle.wdListNumberStyleZodiac3:
                    text = !shortFormat ? "甲子, 乙丑, 丙寅, ..." : "甲子.";
                    break;

                case WdListNumberStyle.wdListNumberStyleTradChinNum1:
                    text = !shortFormat ? "一, 二, 三, ..." : "一.";
                    break;

                case WdListNumberStyle.wdListNumberStyleTradChinNum2:
                    text = !shortFormat ? "\u58F9, \u8CB3, \u53C3, ..." : "\u58F9.";
                    break;

                case WdListNumberStyle.wdListNumberStyleTradChinNum3:
                    text = !shortFormat ? "一, 二, 三, ..." : "一.";
                    break;

                case WdListNumberStyle.wdListNumberStyleTradChinNum4:
                    text = !shortFormat ? "一, 二, 三, ..." : "一.";
                    break;

                case WdListNumberStyle.wdListNumberStyleSimpChinNum1:
                    text = !shortFormat ? "一, 二, 三, ..." : "一.";
                    break;

                case WdListNumberStyle.wdListNumberStyleSimpChinNum2:
                    text = !shortFormat ? "\u58F9, \u8D30, \u53C1, ..." : "\u58F9.";
                    break;

                case WdListNumberStyle.wdListNumberStyleSimpChinNum3:
                    text = !shortFormat ? "一, 二, 三, ..." : "一.";
                    break;

                case WdListNumberStyle.wdListNumberStyleSimpChinNum4:
                    text = !shortFormat ? "1, 2, 3, ..." : "1.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHanjaRead:
                    text = !shortFormat ? "일, 이, 삼, ..." : "일.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHanjaReadDigit:
                    text = !shortFormat ? "일, 이, 삼, ..." : "일.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHangul:
                    text = !shortFormat ? "하나, 둘, 셋, ..." : "하나.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHanja:
                    text = !shortFormat ? "一, 二, 三, ..." : "一.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHebrew1:
                    text = !shortFormat ? "\u05D0, \u05D1, \u05D2, ..." : "\u05D0.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHebrew2:
                    text = !shortFormat ? "\u200F\u05D0, \u200F\u05D1, \u200F\u05D2, ..." : "\u200F\u05D0.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHindiLetter1:
                    text = !shortFormat ? "\u0915, \u0916, \u0917, ..." : "\u0915.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHindiLetter2:
                    text = !shortFormat ? "\u0905, \u0906, \u0907, ..." : "\u0905.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHindiArabic:
                    text = !shortFormat ? "\u0967, \u0968, \u0969, ..." : "\u0967.";
                    break;

                case WdListNumberStyle.wdListNumberStyleHindiCardinalText:
                    text = !shortFormat ? "\u090F\u0915, \u0926\u094B, \u0924\u0940\u0928, ..." : "\u090F\u0915.";
                    break;

                case WdListNumberStyle.wdListNumberStyleThaiLetter:
                    text = !shortFormat ? "\u0E01, \u0E02, \u0E04, ..." : "\u0E01.";
                    break;

                case WdListNumberStyle.wdListNumberStyleThaiArabic:
                    text = !shortFormat ? "\u0E51, \u0E52, \u0E53, ..." : "\u0E51.";
                    break;

                case WdListNumberStyle.wdListNumberStyleThaiCardinalText:
                    text = !shortFormat ? "\u0E2B\u0E19\u0E36\u0E48\u0E07, \u0E2A\u0E2D\u0E07, \u0E2A\u0E32\u0E21, ..." : "\u0E2B\u0E19\u0E36\u0E48\u0E07.";
                    break;

                case WdListNumberStyle.wdListNumberStyleVietCardinalText:
                    text = !shortFormat ? "m\u00F4\u0323t, hai, ba, ..." : "m\u00F4\u0323t.";
                    break;

                case WdListNumberStyle.wdListNumberStyleLowercaseGreek:
                    text = !shortFormat ? "\u03B1, \u03B2, \u03B3, ..." : "\u03B1.";
                    break;

                case WdListNumberStyle.wdListNumberStyleUppercaseGreek:
                    text = !shortFormat ? "\u0391, \u0392, \u0393, ..." : "\u0391.";
                    break;

                case WdListNumberStyle.wdListNumberStyleLowercaseTurkish:
                    text = !shortFormat ? "a, b, c, ..." : "a.";
                    break;

                case WdListNumberStyle.wdListNumberStyleUppercaseTurkish:
                    text = !shortFormat ? "A, B, C, ..." : "A.";
                    break;

                case WdListNumberStyle.wdListNumberStyleLowercaseBulgarian:
                    text = !shortFormat ? "\u0430, \u0431, \u0432, ..." : "\u0430.";
                    break;

                case WdListNumberStyle.wdListNumberStyleUppercaseBulgarian:
                    text = !shortFormat ? "\u0410, \u0411, \u0412, ..." : "\u0410.";
                    break;

                case WdListNumberStyle.wdListNumberStyleLegal:
                    text = !shortFormat ? "1, 2, 3, ..." : "1.";
                    break;

                case WdListNumberStyle.wdListNumberStyleLegalLZ:
                    text = !shortFormat ? "01, 02, 03, ..." : "01.";
                    break;
            }
            return text;
        }

        /// <summary>
        /// Failures, such as the undo record being unavailable, are logged and the changes are
        /// still made without grouping them.
        /// </summary>
        private void StartUndo(string undoName)
        {
            try
            {
                // The record comes from the module's Word application and is kept in a field so
                // that EndUndo can close it.
                undoRecord = module.WordApp.UndoRecord;
                // Groups the edits that follow into one undo entry named by undoName.
                undoRecord.StartCustomRecord(undoName);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        /// <summary>
        /// The record is always released and cleared, so a second call does nothing and Unload does
        /// not release it again.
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

        #endregion
    }
}
