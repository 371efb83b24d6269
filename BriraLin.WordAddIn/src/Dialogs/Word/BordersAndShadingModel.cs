/*
 * Reads the border, shading and page border formatting of Word's current selection into fields for
 * a dialog, and writes edited values back as one undo step. InitializeInternalData works out
 * whether the selection is a table, a range of cells, several paragraphs, selected text or a plain
 * paragraph. It fetches the matching Borders and Shading COM objects, passes them to
 * InitializeBorders, InitializeShading and InitializePageBorders, releases what it took, and then
 * raises OnInitialize. A view reads and changes the fields through properties whose setters mark
 * the model dirty only when a value really changes. Apply must come after InitializeInternalData,
 * because it reuses the mode flags found there; when the model is dirty it fetches the target
 * objects again and runs ApplyBorders, ApplyShading and ApplyPageBorders between StartUndo and
 * EndUndo. The remaining methods translate between the dialog's list indexes and Word's line
 * style, line width and texture values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriraLin.Common;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Holds the Borders and Shading dialog state between reading the Word selection
    /// (InitializeInternalData) and writing it back (Apply). A new instance is expected per use,
    /// because several flags are only ever set and never cleared.
    /// </summary>
    class BordersAndShadingModel
    {
        #region Members
        /// <summary>
        /// Raised at the end of InitializeInternalData, with this model as sender and
        /// EventArgs.Empty, so a view can fill its controls from the properties only after every
        /// read has finished. The raise is guarded by a null check, so the method also runs with no
        /// subscriber. A failure while the selected text is being measured leaves
        /// InitializeInternalData before this point, and the event is then not raised.
        /// </summary>
        public event EventHandler OnInitialize;

        /// <summary>
        /// The Word application object, taken from the add-in module when the model is constructed.
        /// Every read and write goes through its Selection, and GetLineWidth also reads its Options
        /// for the default border width. Each method therefore works on whatever selection is
        /// current when it runs, not on the one that was current at construction.
        /// </summary>
        private _Application wordApp;
        /// <summary>
        /// Set by any setter whose value changes. Apply does nothing while it is false. It is never
        /// cleared, so a second Apply on the same instance writes again.
        /// </summary>
        private bool dirty = false;

        /// <summary>
        /// The add-in module that supplied wordApp. StartUndo goes through it again to reach the
        /// application's UndoRecord object.
        /// </summary>
        private WordAddIn.AddinModule module = null;
        /// <summary>
        /// Holds the custom undo record between StartUndo and EndUndo inside Apply. EndUndo
        /// releases it and sets it back to null, so outside Apply it is normally null; Unload
        /// releases it if it is still held.
        /// </summary>
        private UndoRecord undoRecord = null;

        /// <summary>
        /// Whether the inner horizontal border can be edited. It starts true, is set back to true
        /// at the start of each classification in InitializeInternalData, and is then narrowed by
        /// the kind of selection. Apply reads it in the cell case to decide whether to fetch the
        /// inner horizontal border at all.
        /// </summary>
        private bool horBorderEnabled = true;
        /// <summary>
        /// Vertical counterpart of horBorderEnabled, with the same lifecycle. In a table it ends up
        /// true only when more than one column is selected, and for a multi-paragraph selection it
        /// is set to false.
        /// </summary>
        private bool vertBorderEnabled = true;

        /// <summary>
        /// True only when the selection contains a table and its Cells collection could be read. It
        /// chooses between the table branch and the paragraph or text branch in both
        /// InitializeInternalData and Apply, and between the table and non-table preset rules in
        /// InitializeBorders. Each classification overwrites it, and a failure during
        /// classification forces it to false.
        /// </summary>
        private bool tableMode = false;

        // Borders
        private int currentBordersSettingsIndex = -1; // -1 is default value
        /// <summary>
        /// Per-side on/off flags for the selection's borders. InitializeBorders only ever turns
        /// them on, when a side reports a defined line style. ApplyBorders writes line style none
        /// for a side whose flag is false, and the stored style, width and color for a side whose
        /// flag is true.
        /// </summary>
        private bool currentBordersLeft = false;
        private bool currentBordersTop = false;
        private bool currentBordersRight = false;
        private bool currentBordersBottom = false;
        private bool currentBordersHor = false;
        private bool currentBordersVert = false;

        /// <summary>
        /// Style indexes hold Word's WdLineStyle value minus one. -1 stands for no line, a side
        /// that was not read, or a side that was mixed across the selection, and ApplyBorders adds
        /// the one back when writing.
        /// </summary>
        private int currentBordersStyleIndex = -1;
        private int currentBordersLeftStyleIndex = -1;
        private int currentBordersTopStyleIndex = -1;
        private int currentBordersRightStyleIndex = -1;
        private int currentBordersBottomStyleIndex = -1;
        private int currentBordersHorStyleIndex = -1;
        private int currentBordersVertStyleIndex = -1;

        /// <summary>
        /// Width indexes run from 0 (0.25 pt) to 8 (6 pt), as mapped by GetLineWidthIndex and
        /// GetLineWidth, and -1 means not read. A per-side width is read only for sides that are on
        /// at initialization, so the width of every side that is off stays -1.
        /// </summary>
        private int currentBordersWidthIndex = -1;
        private int currentBordersLeftWidthIndex = -1;
        private int currentBordersTopWidthIndex = -1;
        private int currentBordersRightWidthIndex = -1;
        private int currentBordersBottomWidthIndex = -1;
        private int currentBordersHorWidthIndex = -1;
        private int currentBordersVertWidthIndex = -1;

        /// <summary>
        /// Per-side colors as raw WdColor integers, with -1 meaning not read. InitializeBorders
        /// replaces all six, storing AutomaticColor for missing, automatic or mixed sides, and
        /// ApplyBorders writes a remaining -1 as automatic.
        /// </summary>
        private int currentBordersLeftColor = -1;
        private int currentBordersTopColor = -1;
        private int currentBordersRightColor = -1;
        private int currentBordersBottomColor = -1;
        private int currentBordersHorColor = -1;
        private int currentBordersVertColor = -1;
        /// <summary>
        /// The shared color shown for the whole border box. InitializeBorders fills it from the
        /// left side first and lets a later side change it only while it is still -1.
        /// </summary>
        private int currentBordersColor = -1;

        /// <summary>
        /// The target that border writes go to. It stays None until InitializeInternalData
        /// classifies the selection; Apply uses it to pick the Word object that receives borders
        /// and shading in table mode and when text is selected.
        /// </summary>
        private BordersApplyTo currentBordersApplyTo = BordersApplyTo.None;

        /// <summary>
        /// Paragraph border distances. The starting values 1, 4, 1 and 4 are replaced by the
        /// paragraph format's distances after initialization, unless that read fails. Apply writes
        /// them back only for paragraph targets, and each only when Word's value differs.
        /// </summary>
        private int currentBordersDistanceFromTop = 1;
        private int currentBordersDistanceFromLeft = 4;
        private int currentBordersDistanceFromBottom = 1;
        private int currentBordersDistanceFromRight = 4;
        /// <summary>
        /// Shadow flag for the selection's border box. InitializeBorders reads it from whichever
        /// Borders collection it was given, and outside tables a true value alone makes a full box
        /// preset 2.
        /// </summary>
        private bool currentBordersShadow = false;

        /// <summary>
        /// Stays null unless InitializeInternalData finds selected text. It is exposed read-only
        /// through CurrentSelectedText.
        /// </summary>
        private string currentSelectedText = null;
        /// <summary>
        /// A System.Drawing.Font built from the selected range's font name and size. It stays null
        /// when no text is selected or when reading the Word font throws.
        /// </summary>
        private System.Drawing.Font currentSelectedFont = null;

        // Page borders
        private int currentPageBordersSettingsIndex = -1;
        /// <summary>
        /// Page border side flags. InitializePageBorders turns a flag on when that side of the
        /// first section has a line style other than none, and ApplyPageBorders writes none for
        /// each side whose flag is false.
        /// </summary>
        private bool currentPageBordersLeft = false;
        private bool currentPageBordersTop = false;
        private bool currentPageBordersRight = false;
        private bool currentPageBordersBottom = false;

        /// <summary>
        /// Page style indexes use the same WdLineStyle-minus-one scheme as the selection fields; -1
        /// means no line.
        /// </summary>
        private int currentPageBordersStyleIndex = -1;
        private int currentPageBordersLeftStyleIndex = -1;
        private int currentPageBordersTopStyleIndex = -1;
        private int currentPageBordersRightStyleIndex = -1;
        private int currentPageBordersBottomStyleIndex = -1;

        /// <summary>
        /// The page width starts at 0, not -1, unlike the other width fields. The fill from the
        /// first side therefore only applies when a caller resets it to -1.
        /// </summary>
        private int currentPageBordersWidthIndex = 0;
        /// <summary>
        /// Page side widths, read only for sides that are on, in the 0 to 8 scheme of
        /// GetLineWidthIndex.
        /// </summary>
        private int currentPageBordersLeftWidthIndex = -1;
        private int currentPageBordersTopWidthIndex = -1;
        private int currentPageBordersRightWidthIndex = -1;
        private int currentPageBordersBottomWidthIndex = -1;

        /// <summary>
        /// Page colors as raw WdColor integers. -1 means not read, and ApplyPageBorders writes -1
        /// as automatic.
        /// </summary>
        private int currentPageBordersLeftColor = -1;
        private int currentPageBordersTopColor = -1;
        private int currentPageBordersRightColor = -1;
        private int currentPageBordersBottomColor = -1;
        private int currentPageBordersColor = -1;

        /// <summary>
        /// Index into the page apply-to list. InitializePageBorders sets it to 0 after every read
        /// of the page borders.
        /// </summary>
        private int currentPageBordersApplyToIndex = -1;

        /// <summary>
        /// Page border distances. They start at 24 and are replaced by the first section's
        /// DistanceFromLeft, Top, Right and Bottom when page borders are read. ApplyPageBorders
        /// writes each one back only when it differs from the section's value.
        /// </summary>
        private int currentPageBordersDistanceFromTop = 24;
        private int currentPageBordersDistanceFromLeft = 24;
        private int currentPageBordersDistanceFromBottom = 24;
        private int currentPageBordersDistanceFromRight = 24;
        private bool currentPageBordersShadow = false;

        /// <summary>
        /// The section's DistanceFrom setting, stored as its integer enum value and -1 until read.
        /// ApplyPageBorders compares with it and writes it back through a cast, without checking
        /// the value first.
        /// </summary>
        private int currentPageBordersDistanceFrom = -1;
        /// <summary>
        /// Section-wide page border options. They start with these defaults, are overwritten by
        /// InitializePageBorders, and are written back by ApplyPageBorders only where the section's
        /// current value differs.
        /// </summary>
        private bool currentPageBordersJoinBorders = false;
        private bool currentPageBordersAlwaysInFront = true;
        private bool currentPageBordersSurroundHeader = true;
        private bool currentPageBordersSurroundFooter = true;

        // Shading
        private int currentShadingFillColor = -1;
        /// <summary>
        /// Foreground pattern color as a raw WdColor integer. InitializeShading stores Word's value
        /// directly, while the property setter maps -1 to AutomaticColor.
        /// </summary>
        private int currentShadingColor = -1;
        /// <summary>
        /// Texture position 0 to 36 in the dialog's texture list, and -1 until InitializeShading
        /// finds a listed texture. ApplyShading compares it with the target's current texture
        /// before writing anything.
        /// </summary>
        private int currentShadingStyleIndex = -1;

        /// <summary>
        /// Set alongside currentBordersApplyTo during classification. Apply takes the shading
        /// object from the branch chosen by currentBordersApplyTo, not from this field.
        /// </summary>
        private BordersApplyTo currentShadingApplyTo = BordersApplyTo.None;

        /// <summary>
        /// True when the measuring step of InitializeInternalData moved over at least one
        /// character. It decides cell mode, whether font borders and font shading are considered,
        /// and which branch Apply takes outside tables.
        /// </summary>
        private bool textSelected = false;
        /// <summary>
        /// True when one table is involved, real text is selected, and the selected cells do not
        /// cover the whole table. It decides between reading cell and table objects in
        /// InitializeInternalData.
        /// </summary>
        private bool cellsSelected = false;
        /// <summary>
        /// Set only when more than one paragraph is selected outside table mode. Apply reads it
        /// through IsParagraphsSelected to decide whether to write the inner horizontal border
        /// between paragraphs.
        /// </summary>
        private bool paragraphsSelected = false;

        /// <summary>
        /// Mixed-side markers, one for each outer side and each inner line. InitializeBorders
        /// clears all six at its start and sets one when Word reports wdUndefined as that side's
        /// line style. Any one of them set forces preset 4.
        /// </summary>
        private bool unknownLeftSelection = false;
        private bool unknownRightSelection = false;
        private bool unknownTopSelection = false;
        private bool unknownBottomSelection = false;
        private bool unknownHorSelection = false;
        private bool unknownVertSelection = false;

        #endregion

        #region Constructor
        /// <summary>
        /// Requires the add-in module's CurrentInstance to be set, because the constructor reads
        /// its WordApp at once. Nothing is read from the document here; InitializeInternalData does
        /// that.
        /// </summary>
        public BordersAndShadingModel()
        {
            this.module = WordAddIn.AddinModule.CurrentInstance;
            this.wordApp = module.WordApp;
        }
        #endregion

        #region Apply parameters properties
        public int AutomaticColor
        {
            // Matches WdColor.wdColorAutomatic. Color fields use -1 for "not read yet" and this
            // value for automatic.
            get { return -16777216; }
        }

        /// <summary>
        /// There is no setter, so only InitializeInternalData changes this value.
        /// </summary>
        public bool IsTextSelected
        {
            get { return textSelected; }
        }

        /// <summary>
        /// True when borders and shading were read from the selected cells rather than from the
        /// whole table.
        /// </summary>
        public bool IsCellsSelected
        {
            get { return cellsSelected; }
        }

        public bool IsTableMode
        {
            get { return tableMode; }
        }

        /// <summary>
        /// True only for a multi-paragraph selection outside table mode. Apply uses it to decide
        /// whether to fetch the inner horizontal paragraph border.
        /// </summary>
        public bool IsParagraphsSelected
        {
            get { return paragraphsSelected; }
        }

        /// <summary>
        /// Combines the six mixed-side markers. InitializeBorders checks it before any other preset
        /// rule, so one mixed side is enough for preset 4. Example: a table whose left side reads
        /// as wdUndefined gives true here and preset 4, whatever the other sides hold.
        /// </summary>
        public bool HasUnknownSelection
        {
            get { return unknownLeftSelection || unknownTopSelection || unknownRightSelection || unknownBottomSelection || unknownHorSelection || unknownVertSelection; }
        }

        /// <summary>
        /// These six getters expose each marker on its own, so a view can tell which side was
        /// mixed. They change only when InitializeBorders runs.
        /// </summary>
        public bool UnknownLeftSelection
        {
            get { return unknownLeftSelection; }
        }

        public bool UnknownTopSelection
        {
            get { return unknownTopSelection; }
        }

        public bool UnknownRightSelection
        {
            get { return unknownRightSelection; }
        }

        public bool UnknownBottomSelection
        {
            get { return unknownBottomSelection; }
        }

        public bool UnknownHorSelection
        {
            get { return unknownHorSelection; }
        }

        public bool UnknownVertSelection
        {
            get { return unknownVertSelection; }
        }

        // Borders
        public int CurrentBordersSettingsIndex
        {
            // Preset number 0 to 4 as worked out by InitializeBorders. 0 is the default, 4 covers
            // mixed or irregular combinations, and 1 to 3 stand for the recognized box, shadow and
            // 3D patterns described there.
            get { return currentBordersSettingsIndex; }
            // Each Current* setter follows this pattern of compare, store, then mark dirty.
            // Writing back the value that was read leaves dirty unchanged, so copying every
            // property into a control and back does not by itself make Apply write.
            set
            {
                if (currentBordersSettingsIndex != value)
                {
                    currentBordersSettingsIndex = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentBordersLeft
        {
            // Turning this on makes ApplyBorders write the left style, width and color fields, so
            // those have to hold usable values too. A style index still at -1 is written as
            // (WdLineStyle)0, which is wdLineStyleNone, so the side would stay without a line.
            get { return currentBordersLeft; }
            set
            {
                if (currentBordersLeft != value)
                {
                    currentBordersLeft = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentBordersTop
        {
            get { return currentBordersTop; }
            set
            {
                if (currentBordersTop != value)
                {
                    currentBordersTop = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentBordersRight
        {
            get { return currentBordersRight; }
            set
            {
                if (currentBordersRight != value)
                {
                    currentBordersRight = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentBordersBottom
        {
            get { return currentBordersBottom; }
            set
            {
                if (currentBordersBottom != value)
                {
                    currentBordersBottom = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentBordersHor
        {
            // Only has an effect where Apply fetched an inner horizontal border: for a table
            // target, for cells when HorBorderEnabled is true, and for a paragraph target outside
            // tables with several paragraphs selected. Elsewhere the value is kept but not
            // written.
            get { return currentBordersHor; }
            set
            {
                if (currentBordersHor != value)
                {
                    currentBordersHor = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentBordersVert
        {
            // Only has an effect for a table target, or for cells when VertBorderEnabled is true.
            // Paragraph and text targets never fetch a vertical inner border.
            get { return currentBordersVert; }
            set
            {
                if (currentBordersVert != value)
                {
                    currentBordersVert = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersStyleIndex
        {
            // The style shown for the whole box. ApplyBorders reads only the per-side style
            // fields, so a view that changes this must also copy it into each side that should
            // change.
            get { return currentBordersStyleIndex; }
            set
            {
                if (currentBordersStyleIndex != value)
                {
                    currentBordersStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersLeftStyleIndex
        {
            // Stored as WdLineStyle minus one. Example: a value of 2 is written by ApplyBorders as
            // (WdLineStyle)3.
            get { return currentBordersLeftStyleIndex; }
            set
            {
                if (currentBordersLeftStyleIndex != value)
                {
                    currentBordersLeftStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersTopStyleIndex
        {
            get { return currentBordersTopStyleIndex; }
            set
            {
                if (currentBordersTopStyleIndex != value)
                {
                    currentBordersTopStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersRightStyleIndex
        {
            get { return currentBordersRightStyleIndex; }
            set
            {
                if (currentBordersRightStyleIndex != value)
                {
                    currentBordersRightStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersBottomStyleIndex
        {
            get { return currentBordersBottomStyleIndex; }
            set
            {
                if (currentBordersBottomStyleIndex != value)
                {
                    currentBordersBottomStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersHorStyleIndex
        {
            // Also feeds the table presets: a value of 0 here, together with a vertical style of 0
            // and both inner widths at index 2, is what turns table preset 2 into preset 3.
            get { return currentBordersHorStyleIndex; }
            set
            {
                if (currentBordersHorStyleIndex != value)
                {
                    currentBordersHorStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersVertStyleIndex
        {
            // Outside tables this stays -1 after initialization, because no vertical inner border
            // is read there.
            get { return currentBordersVertStyleIndex; }
            set
            {
                if (currentBordersVertStyleIndex != value)
                {
                    currentBordersVertStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersWidthIndex
        {
            // Shared width index for the box in the 0 to 8 scheme. Like the shared style it is not
            // written by ApplyBorders; GetBordersWidthIndexes and GetDefaultWidthIndex give the
            // widths that suit a style.
            get { return currentBordersWidthIndex; }
            set
            {
                if (currentBordersWidthIndex != value)
                {
                    currentBordersWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersLeftWidthIndex
        {
            // Written through GetLineWidth. Example: 4 becomes wdLineWidth150pt, while -1 or any
            // value outside 0 to 8 becomes the application's default border width.
            get { return currentBordersLeftWidthIndex; }
            set
            {
                if (currentBordersLeftWidthIndex != value)
                {
                    currentBordersLeftWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersTopWidthIndex
        {
            get { return currentBordersTopWidthIndex; }
            set
            {
                if (currentBordersTopWidthIndex != value)
                {
                    currentBordersTopWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersRightWidthIndex
        {
            get { return currentBordersRightWidthIndex; }
            set
            {
                if (currentBordersRightWidthIndex != value)
                {
                    currentBordersRightWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersBottomWidthIndex
        {
            get { return currentBordersBottomWidthIndex; }
            set
            {
                if (currentBordersBottomWidthIndex != value)
                {
                    currentBordersBottomWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersHorWidthIndex
        {
            // Read from Word only when the inner horizontal line is on. Table preset 3 needs it to
            // be 2, which is 0.75 pt.
            get { return currentBordersHorWidthIndex; }
            set
            {
                if (currentBordersHorWidthIndex != value)
                {
                    currentBordersHorWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersVertWidthIndex
        {
            get { return currentBordersVertWidthIndex; }
            set
            {
                if (currentBordersVertWidthIndex != value)
                {
                    currentBordersVertWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersLeftColor
        {
            // Raw WdColor integer. ApplyBorders writes -1 as AutomaticColor and casts every other
            // value to WdColor unchanged.
            get { return currentBordersLeftColor; }
            set
            {
                if (currentBordersLeftColor != value)
                {
                    currentBordersLeftColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersTopColor
        {
            get { return currentBordersTopColor; }
            set
            {
                if (currentBordersTopColor != value)
                {
                    currentBordersTopColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersRightColor
        {
            get { return currentBordersRightColor; }
            set
            {
                if (currentBordersRightColor != value)
                {
                    currentBordersRightColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersBottomColor
        {
            get { return currentBordersBottomColor; }
            set
            {
                if (currentBordersBottomColor != value)
                {
                    currentBordersBottomColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersHorColor
        {
            get { return currentBordersHorColor; }
            set
            {
                if (currentBordersHorColor != value)
                {
                    currentBordersHorColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersVertColor
        {
            get { return currentBordersVertColor; }
            set
            {
                if (currentBordersVertColor != value)
                {
                    currentBordersVertColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersColor
        {
            // Shared color for the box. As with the shared style and width, ApplyBorders does not
            // read it; only the per-side colors are written.
            get { return currentBordersColor; }
            set
            {
                if (currentBordersColor != value)
                {
                    currentBordersColor = value;
                    dirty = true;
                }
            }
        }

        public BordersApplyTo CurrentBordersApplyTo
        {
            // Chooses the Word object in Apply. In table mode Paragraph, Table, Cell and Text each
            // have a branch; outside tables with text selected only Paragraph and Text do, and
            // without selected text this value is not consulted.
            get { return currentBordersApplyTo; }
            set
            {
                if (currentBordersApplyTo != value)
                {
                    currentBordersApplyTo = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersDistanceFromTop
        {
            // Distances are written only for paragraph targets, and each only when Word's current
            // value differs. They are integers, matching the Borders distance properties they are
            // read from and written to.
            get { return currentBordersDistanceFromTop; }
            set
            {
                if (currentBordersDistanceFromTop != value)
                {
                    currentBordersDistanceFromTop = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersDistanceFromLeft
        {
            get { return currentBordersDistanceFromLeft; }
            set
            {
                if (currentBordersDistanceFromLeft != value)
                {
                    currentBordersDistanceFromLeft = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersDistanceFromBottom
        {
            get { return currentBordersDistanceFromBottom; }
            set
            {
                if (currentBordersDistanceFromBottom != value)
                {
                    currentBordersDistanceFromBottom = value;
                    dirty = true;
                }
            }
        }

        public int CurrentBordersDistanceFromRight
        {
            get { return currentBordersDistanceFromRight; }
            set
            {
                if (currentBordersDistanceFromRight != value)
                {
                    currentBordersDistanceFromRight = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentBordersShadow
        {
            // Written without comparing for paragraph and text targets; table and cell targets do
            // not write the shadow.
            get { return currentBordersShadow; }
            set
            {
                if (currentBordersShadow != value)
                {
                    currentBordersShadow = value;
                    dirty = true;
                }
            }
        }

        // Page borders
        public int CurrentPageBordersSettingsIndex
        {
            // Page preset as worked out by InitializePageBorders. A page with only some sides on
            // keeps 0, while the selection presets give 4 for a partial box.
            get { return currentPageBordersSettingsIndex; }
            set
            {
                if (currentPageBordersSettingsIndex != value)
                {
                    currentPageBordersSettingsIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersStyleIndex
        {
            // Shared page style. Like the shared selection fields, it is not read by
            // ApplyPageBorders, which writes only the per-side page fields.
            get { return currentPageBordersStyleIndex; }
            set
            {
                if (currentPageBordersStyleIndex != value)
                {
                    currentPageBordersStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersLeftStyleIndex
        {
            get { return currentPageBordersLeftStyleIndex; }
            set
            {
                if (currentPageBordersLeftStyleIndex != value)
                {
                    currentPageBordersLeftStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersTopStyleIndex
        {
            get { return currentPageBordersTopStyleIndex; }
            set
            {
                if (currentPageBordersTopStyleIndex != value)
                {
                    currentPageBordersTopStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersRightStyleIndex
        {
            get { return currentPageBordersRightStyleIndex; }
            set
            {
                if (currentPageBordersRightStyleIndex != value)
                {
                    currentPageBordersRightStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersBottomStyleIndex
        {
            get { return currentPageBordersBottomStyleIndex; }
            set
            {
                if (currentPageBordersBottomStyleIndex != value)
                {
                    currentPageBordersBottomStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersLeftColor
        {
            // ApplyPageBorders writes -1 as automatic and any other value as the WdColor it holds.
            get { return currentPageBordersLeftColor; }
            set
            {
                if (currentPageBordersLeftColor != value)
                {
                    currentPageBordersLeftColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersTopColor
        {
            get { return currentPageBordersTopColor; }
            set
            {
                if (currentPageBordersTopColor != value)
                {
                    currentPageBordersTopColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersRightColor
        {
            get { return currentPageBordersRightColor; }
            set
            {
                if (currentPageBordersRightColor != value)
                {
                    currentPageBordersRightColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersBottomColor
        {
            get { return currentPageBordersBottomColor; }
            set
            {
                if (currentPageBordersBottomColor != value)
                {
                    currentPageBordersBottomColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersColor
        {
            // Shared page color, filled from the left side first when page borders are read.
            // ApplyPageBorders writes only the per-side page colors.
            get { return currentPageBordersColor; }
            set
            {
                if (currentPageBordersColor != value)
                {
                    currentPageBordersColor = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersWidthIndex
        {
            get { return currentPageBordersWidthIndex; }
            set
            {
                if (currentPageBordersWidthIndex != value)
                {
                    currentPageBordersWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersLeftWidthIndex
        {
            get { return currentPageBordersLeftWidthIndex; }
            set
            {
                if (currentPageBordersLeftWidthIndex != value)
                {
                    currentPageBordersLeftWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersTopWidthIndex
        {
            get { return currentPageBordersTopWidthIndex; }
            set
            {
                if (currentPageBordersTopWidthIndex != value)
                {
                    currentPageBordersTopWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersRightWidthIndex
        {
            get { return currentPageBordersRightWidthIndex; }
            set
            {
                if (currentPageBordersRightWidthIndex != value)
                {
                    currentPageBordersRightWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersBottomWidthIndex
        {
            get { return currentPageBordersBottomWidthIndex; }
            set
            {
                if (currentPageBordersBottomWidthIndex != value)
                {
                    currentPageBordersBottomWidthIndex = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentPageBordersLeft
        {
            // When false, ApplyPageBorders sets the left page border to none; when true, it writes
            // the left page style, width and color.
            get { return currentPageBordersLeft; }
            set
            {
                if (currentPageBordersLeft != value)
                {
                    currentPageBordersLeft = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentPageBordersTop
        {
            get { return currentPageBordersTop; }
            set
            {
                if (currentPageBordersTop != value)
                {
                    currentPageBordersTop = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentPageBordersRight
        {
            get { return currentPageBordersRight; }
            set
            {
                if (currentPageBordersRight != value)
                {
                    currentPageBordersRight = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentPageBordersBottom
        {
            get { return currentPageBordersBottom; }
            set
            {
                if (currentPageBordersBottom != value)
                {
                    currentPageBordersBottom = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersApplyToIndex
        {
            // Changing this marks the model dirty, and a dirty model makes Apply write both the
            // selection borders and the page borders.
            get { return currentPageBordersApplyToIndex; }
            set
            {
                if (currentPageBordersApplyToIndex != value)
                {
                    currentPageBordersApplyToIndex = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersDistanceFromTop
        {
            // Written to the first section's Borders only when it differs from the value there.
            get { return currentPageBordersDistanceFromTop; }
            set
            {
                if (currentPageBordersDistanceFromTop != value)
                {
                    currentPageBordersDistanceFromTop = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersDistanceFromLeft
        {
            get { return currentPageBordersDistanceFromLeft; }
            set
            {
                if (currentPageBordersDistanceFromLeft != value)
                {
                    currentPageBordersDistanceFromLeft = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersDistanceFromBottom
        {
            get { return currentPageBordersDistanceFromBottom; }
            set
            {
                if (currentPageBordersDistanceFromBottom != value)
                {
                    currentPageBordersDistanceFromBottom = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersDistanceFromRight
        {
            get { return currentPageBordersDistanceFromRight; }
            set
            {
                if (currentPageBordersDistanceFromRight != value)
                {
                    currentPageBordersDistanceFromRight = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentPageBordersShadow
        {
            // Written on each Apply that reaches page borders, without comparing first. When page
            // borders are read, a true value makes a full box preset 2.
            get { return currentPageBordersShadow; }
            set
            {
                if (currentPageBordersShadow != value)
                {
                    currentPageBordersShadow = value;
                    dirty = true;
                }
            }
        }

        public int CurrentPageBordersDistanceFrom
        {
            // Integer form of the section's WdBorderDistanceFrom value. ApplyPageBorders compares
            // with it and casts it back without checking.
            get { return currentPageBordersDistanceFrom; }
            set
            {
                if (currentPageBordersDistanceFrom != value)
                {
                    currentPageBordersDistanceFrom = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentPageBordersJoinBorders
        {
            // This option and the next three are each compared with the section's current value
            // before ApplyPageBorders writes them.
            get { return currentPageBordersJoinBorders; }
            set
            {
                if (currentPageBordersJoinBorders != value)
                {
                    currentPageBordersJoinBorders = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentPageBordersAlwaysInFront
        {
            get { return currentPageBordersAlwaysInFront; }
            set
            {
                if (currentPageBordersAlwaysInFront != value)
                {
                    currentPageBordersAlwaysInFront = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentPageBordersSurroundHeader
        {
            get { return currentPageBordersSurroundHeader; }
            set
            {
                if (currentPageBordersSurroundHeader != value)
                {
                    currentPageBordersSurroundHeader = value;
                    dirty = true;
                }
            }
        }

        public bool CurrentPageBordersSurroundFooter
        {
            get { return currentPageBordersSurroundFooter; }
            set
            {
                if (currentPageBordersSurroundFooter != value)
                {
                    currentPageBordersSurroundFooter = value;
                    dirty = true;
                }
            }
        }

        // Shading
        public int CurrentShadingFillColor
        {
            // Background pattern color as a raw WdColor integer. Unlike CurrentShadingColor, this
            // setter does not translate -1.
            get { return currentShadingFillColor; }
            set
            {
                if (currentShadingFillColor != value)
                {
                    currentShadingFillColor = value;
                    dirty = true;
                }
            }
        }

        /// <summary>
        /// -1 coming from the UI means automatic and is stored as AutomaticColor. Comparing with
        /// the raw value means setting -1 twice still marks the model dirty.
        /// </summary>
        public int CurrentShadingColor
        {
            get { return currentShadingColor; }
            set
            {
                if (currentShadingColor != value)
                {
                    if (value == -1)
                        currentShadingColor = AutomaticColor;
                    else
                        currentShadingColor = value;

                    dirty = true;
                }
            }
        }

        public int CurrentShadingStyleIndex
        {
            // Position in the 37-entry texture list, 0 for no texture and 1 for solid.
            // ApplyShading compares it with the target's current texture index before writing.
            get { return currentShadingStyleIndex; }
            set
            {
                if (currentShadingStyleIndex != value)
                {
                    currentShadingStyleIndex = value;
                    dirty = true;
                }
            }
        }

        public BordersApplyTo CurrentShadingApplyTo
        {
            get { return currentShadingApplyTo; }
            set
            {
                if (currentShadingApplyTo != value)
                {
                    currentShadingApplyTo = value;
                    dirty = true;
                }
            }
        }

        /// <summary>
        /// These setters bypass the dirty flag, because they describe what the selection allows
        /// rather than a user edit.
        /// </summary>
        public bool HorBorderEnabled
        {
            get { return horBorderEnabled; }
            set { horBorderEnabled = value; }
        }

        public bool VertBorderEnabled
        {
            get { return vertBorderEnabled; }
            set { vertBorderEnabled = value; }
        }

        public string CurrentSelectedText
        {
            // Null until InitializeInternalData finds selected text.
            get { return currentSelectedText; }
        }

        public System.Drawing.Font CurrentSelectedFont
        {
            // Null when no text was selected or the Word font could not be read.
            get { return currentSelectedFont; }
        }

        #endregion

        #region Main functions

        // Borders
        public void InitializeInternalData()
        {
            // Borders and shading for selection or for text selection
            Selection selection = wordApp.Selection;
            // The method runs in four phases, each with its own COM objects: measuring the
            // selected text, classifying the selection and reading borders and shading, reading
            // paragraph border distances, and reading page borders. The second and fourth wrap
            // their work in a catch that logs, and the third catches failures of its distance
            // reads, so one failed phase does not stop the phases after it.
            if (selection != null)
            {
                // The range keeps the original start and end before the selection itself is
                // collapsed, and it later supplies the font for CurrentSelectedFont.
                Range selectionRange = selection.Range;
                if (selectionRange != null)
                {
                    // Screen updating is turned off while the selection is collapsed and
                    // re-extended, so the temporary change is not drawn. The finally block turns
                    // it back on even if a COM call throws.
                    wordApp.ScreenUpdating = false;
                    // This try has a finally but no catch. A COM failure while measuring therefore
                    // leaves the method before classification and before OnInitialize is raised,
                    // with screen updating already turned back on.
                    try
                    {
                        // Character positions of the selection in the document; their difference
                        // is the count handed to MoveEnd below. Example: a selection from 10 to 25
                        // asks MoveEnd for 15 characters.
                        int start = selectionRange.Start;
                        int end = selectionRange.End;

                        // The selection is collapsed to its start and then extended by the
                        // original character count. MoveEnd writes the number of units it actually
                        // moved back into count. That number, not end - start, decides whether any
                        // text counts as selected. A caret-only selection leaves count at zero, so
                        // textSelected stays false.
                        object what = WdCollapseDirection.wdCollapseStart;
                        selection.Collapse(ref what);
                        object unit = WdUnits.wdCharacter;
                        object count = end - start;
                        selection.MoveEnd(ref unit, ref count);

                        // textSelected is set only in this branch and is never reset in this
                        // method. A model instance keeps the flag from an earlier call, so each
                        // dialog session is expected to create a new model.
                        if ((int)count > 0)
                        {
                            textSelected = true;
                            currentSelectedText = "";

                            if (currentSelectedText.Length > 15) currentSelectedText = currentSelectedText.Substring(0, 15);

                            // Held outside the try so the catch can release it if building the
                            // System.Drawing.Font throws.
                            Font selectionFont = null;
                            try
                            {
                                // The font comes from the saved range, which covers the original
                                // selection, not from the selection object that was just collapsed
                                // and extended.
                                selectionFont = selectionRange.Font;

                                // Font.Size returns wdUndefined when the range mixes sizes. In
                                // that case a 10-point size is used, because a System.Drawing.Font
                                // cannot be built from the undefined marker.
                                currentSelectedFont = new System.Drawing.Font(
                                    selectionFont.Name,
                                    selectionFont.Size == (int)WdConstants.wdUndefined ? 10 : selectionFont.Size);
                            }
                            catch
                            {
                                if (selectionFont != null) BriraLin.Common.ComObjects.Release(selectionFont);
                            }
                        }
                    }
                    finally
                    {
                        wordApp.ScreenUpdating = true;

                        // selectionRange is released here. The selection object itself stays alive
                        // for the reads below and is released only at the end of the page-border
                        // block.
                        BriraLin.Common.ComObjects.Release(selectionRange);
                    }
                }

                // textMode records that the selection touches a table at all, even if table mode
                // is not reached. paragraphsMode records a multi-paragraph selection outside table
                // mode. Both live only inside this method.
                bool textMode = false, paragraphsMode = false;
                // Every COM reference starts as null so that the finally block below releases only
                // those fetched on the path taken.
                Borders borders = null;
                Border borderLeft = null, borderTop = null, borderRight = null, borderBottom = null, borderHor = null, borderVert = null;

                ParagraphFormat parFormat = null;
                Shading shading = null;
                Font font = null;

                Tables tables = null;
                Table table = null;
                Cells cells = null;
                Rows rows = null;
                Columns columns = null;
                Paragraphs paragraphs = null;

                try
                {
                    // Reset on each call, so narrowing from an earlier classification does not
                    // carry over to this one.
                    horBorderEnabled = true;
                    vertBorderEnabled = true;

                    try
                    {
                        // The paragraph collection is fetched before the tables, so its count is
                        // ready for the non-table branch below.
                        paragraphs = selection.Paragraphs;

                        // Selection.Tables lists the tables the selection touches. Its count
                        // decides both textMode and tableMode.
                        tables = selection.Tables;
                        // A table anywhere in the selection switches to table handling. The cell
                        // read below is wrapped on its own, because Selection.Cells can throw for
                        // selections that only partly cover a table. A failure there leaves cells
                        // null, and tableMode then stays false.
                        textMode = tables.Count > 0;

                        // Cells is read only when some table is involved, so selections outside
                        // tables never touch Selection.Cells.
                        if (textMode)
                        {
                            try
                            {
                                cells = selection.Cells;
                            }
                            catch (Exception ex)
                            {
                                // The failure is only logged; cells stays null, which is what
                                // keeps tableMode false below.
                                AppLogger.Warn("Suppressed exception", ex);
                            }
                        }

                        // tableMode needs both a table and a readable Cells collection. A
                        // selection that touches a table but has no cells falls through to
                        // paragraph handling.
                        tableMode = tables.Count > 0 && cells != null;

                        if (tableMode)
                        {
                            // Only the first table of the selection is used. COM collections here
                            // are 1-based.
                            table = tables[1];

                            // Cell-level editing is offered only when real text is selected and
                            // exactly one table is involved. Otherwise the whole table is the
                            // target.
                            cellsSelected = cells.Count > 0 && textSelected
                                && tables.Count == 1;

                            // Rows and columns are taken from the selection, not from the whole
                            // table, so the inner-line flags depend on how many rows and columns
                            // are selected.
                            rows = selection.Rows;
                            columns = selection.Columns;

                            horBorderEnabled = rows.Count > 1 | paragraphsMode;
                            // Inner vertical borders only make sense with more than one column
                            // selected. Inner horizontal ones likewise need more than one row.
                            vertBorderEnabled = columns.Count > 1;

                            // If the selected cells cover every cell of the table, the selection
                            // is treated as the whole table, and table borders are read instead of
                            // cell borders. Example: a 3 x 4 table with 12 selected cells gives
                            // cellsSelected = false.
                            if (cellsSelected && table.Rows.Count * table.Columns.Count == cells.Count)
                                cellsSelected = false;
                        }
                        else
                        {
                            // Selected several paragraphs
                            paragraphsMode = paragraphs.Count > 1;
                            // With several paragraphs selected, the inner horizontal border
                            // between them becomes editable. There is no vertical inner border for
                            // paragraphs, so that option is disabled.
                            if (paragraphsMode)
                            {
                                horBorderEnabled = true;
                                vertBorderEnabled = false;

                                paragraphsSelected = true;
                            }
                        }
                    }
                    catch
                    {
                        // Any COM failure while classifying the selection drops back to plain
                        // paragraph mode. Inner borders are disabled, so the dialog does not offer
                        // settings it cannot read.
                        tableMode = false;
                        cellsSelected = false;

                        horBorderEnabled = false;
                        vertBorderEnabled = false;
                    }

                    // Get borders and shading
                    if (tableMode)
                    {
                        // Cell mode reads the formatting of the selected cells; table mode reads
                        // the formatting of the first table.
                        if (cellsSelected)
                        {
                            borders = cells.Borders;
                            shading = cells.Shading;
                        }
                        else
                        {
                            borders = table.Borders;
                            shading = table.Shading;
                        }

                        // The four outer sides always come from the collection chosen just above.
                        borderTop = borders[WdBorderType.wdBorderTop];
                        borderBottom = borders[WdBorderType.wdBorderBottom];
                        borderLeft = borders[WdBorderType.wdBorderLeft];
                        borderRight = borders[WdBorderType.wdBorderRight];

                        try
                        {
                            // Inner horizontal and vertical borders are always read from the
                            // table, even in cell mode. Each read is guarded, because Word throws
                            // for a one-row or one-column table.
                            borderHor = table.Borders[WdBorderType.wdBorderHorizontal];
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Warn("Suppressed exception", ex);
                        }

                        try
                        {
                            borderVert = table.Borders[WdBorderType.wdBorderVertical];
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Warn("Suppressed exception", ex);
                        }

                        // The apply-to values mirror the objects that were read, so an Apply that
                        // leaves them unchanged writes back to the same kind of target.
                        if (cellsSelected)
                        {
                            currentBordersApplyTo = BordersApplyTo.Cell;
                            currentShadingApplyTo = BordersApplyTo.Cell;
                        }
                        else
                        {
                            currentBordersApplyTo = BordersApplyTo.Table;
                            currentShadingApplyTo = BordersApplyTo.Table;
                        }
                    }
                    else
                    {
                        parFormat = selection.ParagraphFormat;
                        // Paragraph shading is fetched first as the fallback. When text is
                        // selected, it is replaced by the font shading. The first Shading object
                        // is not kept in a variable, so only the last one assigned is released in
                        // the finally block.
                        shading = parFormat.Shading;

                        if (textSelected)
                        {
                            // The font is kept in a variable because the single-paragraph branch
                            // below also reads its Borders; the finally block releases it.
                            font = selection.Font;
                            shading = font.Shading;

                            // Branch order matters. A multi-paragraph selection takes paragraph
                            // borders, including the inner horizontal one. A selection inside a
                            // table that did not qualify for table mode takes paragraph borders
                            // without side borders. Only a selection within one paragraph looks at
                            // character borders.
                            if (paragraphsMode)
                            {
                                // A multi-paragraph selection reads the paragraph format's outer
                                // sides and the inner horizontal line between paragraphs. The
                                // inner read is guarded on its own, so a failure there still keeps
                                // the outer sides.
                                borders = parFormat.Borders;

                                currentBordersApplyTo = BordersApplyTo.Paragraph;
                                currentShadingApplyTo = BordersApplyTo.Paragraph;

                                borderTop = borders[WdBorderType.wdBorderTop];
                                borderBottom = borders[WdBorderType.wdBorderBottom];
                                borderLeft = borders[WdBorderType.wdBorderLeft];
                                borderRight = borders[WdBorderType.wdBorderRight];

                                try
                                {
                                    borderHor = borders[WdBorderType.wdBorderHorizontal];
                                }
                                catch (Exception ex)
                                {
                                    AppLogger.Warn("Suppressed exception", ex);
                                }
                            }
                            else if (textMode)
                            {
                                // In this branch no single sides are fetched, so InitializeBorders
                                // gets only the collection. On a fresh model every side then reads
                                // as off, every color as automatic, the shadow comes from Word,
                                // and the preset stays 0.
                                borders = parFormat.Borders;

                                currentBordersApplyTo = BordersApplyTo.Paragraph;
                                currentShadingApplyTo = BordersApplyTo.Paragraph;
                            }
                            else
                            {
                                // fontTopBorderFound becomes true as soon as any border in the
                                // font's collection has a line style other than none.
                                bool fontTopBorderFound = false;
                                Borders fontBorders = font.Borders;
                                // Any font border with a line style means the text carries
                                // character borders, and those win over paragraph borders.
                                // Character borders are one box, so the same item is used for all
                                // four sides below.
                                foreach (Border fontBorder in fontBorders)
                                {
                                    // The enum values are compared as integers. The first border
                                    // found with a style ends the loop early.
                                    if ((int)fontBorder.LineStyle != (int)WdLineStyle.wdLineStyleNone)
                                    {
                                        fontTopBorderFound = true;
                                        break;
                                    }
                                }

                                if (fontTopBorderFound)
                                {
                                    // The font collection becomes the borders passed on, so the
                                    // shadow and the preset also come from character formatting.
                                    borders = fontBorders;

                                    borderTop = borders[(WdBorderType)1];
                                    borderBottom = borders[(WdBorderType)1];
                                    borderLeft = borders[(WdBorderType)1];
                                    borderRight = borders[(WdBorderType)1];

                                    currentBordersApplyTo = BordersApplyTo.Text;
                                    currentShadingApplyTo = BordersApplyTo.Text;
                                }
                                else
                                {
                                    // The unused font borders are released before being replaced,
                                    // because their reference would otherwise be lost when borders
                                    // is reassigned.
                                    BriraLin.Common.ComObjects.Release(fontBorders);

                                    // Paragraph borders of the selection, used when the text
                                    // carries no character borders.
                                    borders = parFormat.Borders;

                                    // Paragraph borders are used only if they report inner
                                    // borders. Otherwise the selection's own Borders collection is
                                    // read instead, and the paragraph one is released first for
                                    // the same reason as above.
                                    if (borders.HasHorizontal || borders.HasVertical)
                                    {
                                        // Only the four outer sides are read in this branch. The
                                        // inner lines are not fetched, even though the collection
                                        // reports having them.
                                        borderTop = borders[WdBorderType.wdBorderTop];
                                        borderBottom = borders[WdBorderType.wdBorderBottom];
                                        borderLeft = borders[WdBorderType.wdBorderLeft];
                                        borderRight = borders[WdBorderType.wdBorderRight];
                                    }
                                    else
                                    {
                                        BriraLin.Common.ComObjects.Release(borders);

                                        // The selection's own Borders collection is the fallback
                                        // when the paragraph reports neither inner line. The same
                                        // item is taken for all four sides, as with font borders.
                                        borders = selection.Borders;

                                        borderTop = borders[(WdBorderType)1];
                                        borderBottom = borders[(WdBorderType)1];
                                        borderLeft = borders[(WdBorderType)1];
                                        borderRight = borders[(WdBorderType)1];
                                    }

                                    currentBordersApplyTo = BordersApplyTo.Paragraph;
                                    currentShadingApplyTo = BordersApplyTo.Paragraph;
                                }
                            }
                        }
                        else
                        {
                            // With no text selected, only paragraph borders are considered. The
                            // inner horizontal line is not fetched on this path, so borderHor
                            // stays null and the inner line reads as off.
                            borders = parFormat.Borders;

                            currentBordersApplyTo = BordersApplyTo.Paragraph;
                            currentShadingApplyTo = BordersApplyTo.Paragraph;

                            borderTop = borders[WdBorderType.wdBorderTop];
                            borderBottom = borders[WdBorderType.wdBorderBottom];
                            borderLeft = borders[WdBorderType.wdBorderLeft];
                            borderRight = borders[WdBorderType.wdBorderRight];
                        }
                    }

                    // The classification above decides which COM objects reach these initializers.
                    // Any exception inside them is logged and swallowed, so the dialog opens with
                    // whatever values were read before the failure.
                    InitializeBorders(selection, borders, borderLeft, borderTop, borderRight, borderBottom, borderHor, borderVert);
                    // InitializeShading gets whichever Shading object the classification kept:
                    // cells, table, paragraph format or font.
                    InitializeShading(shading);
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    // Every COM object taken in this block is released here, in any order, whether
                    // or not reading succeeded. The null checks cover branches that never fetched
                    // a given object.
                    if (paragraphs != null) BriraLin.Common.ComObjects.Release(paragraphs);
                    if (columns != null) BriraLin.Common.ComObjects.Release(columns);
                    if (rows != null) BriraLin.Common.ComObjects.Release(rows);
                    if (cells != null) BriraLin.Common.ComObjects.Release(cells);
                    if (table != null) BriraLin.Common.ComObjects.Release(table);
                    if (tables != null) BriraLin.Common.ComObjects.Release(tables);

                    if (font != null) BriraLin.Common.ComObjects.Release(font);
                    if (shading != null) BriraLin.Common.ComObjects.Release(shading);

                    if (borderTop != null) BriraLin.Common.ComObjects.Release(borderTop);
                    if (borderBottom != null) BriraLin.Common.ComObjects.Release(borderBottom);
                    if (borderLeft != null) BriraLin.Common.ComObjects.Release(borderLeft);
                    if (borderRight != null) BriraLin.Common.ComObjects.Release(borderRight);
                    if (borderHor != null) BriraLin.Common.ComObjects.Release(borderHor);
                    if (borderVert != null) BriraLin.Common.ComObjects.Release(borderVert);
                    if (borders != null) BriraLin.Common.ComObjects.Release(borders);

                    if (parFormat != null) BriraLin.Common.ComObjects.Release(parFormat);
                }

                // Retrieve current settings of borders
                parFormat = selection.ParagraphFormat;
                // Border distances are always read from the paragraph format, even in table or
                // text mode. The distance fields therefore reflect the paragraph around the
                // selection.
                borders = parFormat.Borders;
                // The paragraph format and its Borders are fetched again just above, because the
                // previous finally released the earlier references. Those two fetches sit outside
                // this try, so a failure in them is not caught here.
                try
                {
                    // The distances are read left, top, right, then bottom. If one read throws,
                    // the fields already read keep their new values and the rest keep their
                    // previous ones.
                    currentBordersDistanceFromLeft = borders.DistanceFromLeft;
                    currentBordersDistanceFromTop = borders.DistanceFromTop;
                    currentBordersDistanceFromRight = borders.DistanceFromRight;
                    currentBordersDistanceFromBottom = borders.DistanceFromBottom;
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    // Both references from this phase are released even when a distance read
                    // failed.
                    if (borders != null) BriraLin.Common.ComObjects.Release(borders);
                    if (parFormat != null) BriraLin.Common.ComObjects.Release(parFormat);
                }

                // Page borders
                Sections sections = null;
                Section section = null;

                try
                {
                    // Selection.Sections lists the sections the selection spans. An empty
                    // collection skips page borders and leaves the page fields as they were.
                    sections = selection.Sections;
                    if (sections.Count > 0)
                    {
                        // Page borders come from the first section of the selection only. A
                        // selection spanning sections shows the first section's settings.
                        section = sections[1];

                        // The borders and side variables are reused for the section's page borders
                        // after the previous finally released their earlier contents.
                        borders = section.Borders;

                        borderTop = borders[WdBorderType.wdBorderTop];
                        borderBottom = borders[WdBorderType.wdBorderBottom];
                        borderLeft = borders[WdBorderType.wdBorderLeft];
                        borderRight = borders[WdBorderType.wdBorderRight];

                        // The collection is passed along with the sides because the section-wide
                        // options, such as DistanceFrom and JoinBorders, are read from it.
                        InitializePageBorders(borders, borderLeft, borderTop, borderRight, borderBottom);
                    }
                }
                catch (Exception ex)
                {
                    // A page border failure is logged, and the page fields read before it keep
                    // their new values.
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    if (section != null) BriraLin.Common.ComObjects.Release(section);
                    if (sections != null) BriraLin.Common.ComObjects.Release(sections);

                    // These are new Border references taken for the page borders. The earlier ones
                    // were already released in the previous finally block, so each reference is
                    // released exactly once.
                    if (borderTop != null) BriraLin.Common.ComObjects.Release(borderTop);
                    if (borderBottom != null) BriraLin.Common.ComObjects.Release(borderBottom);
                    if (borderLeft != null) BriraLin.Common.ComObjects.Release(borderLeft);
                    if (borderRight != null) BriraLin.Common.ComObjects.Release(borderRight);
                    if (borders != null) BriraLin.Common.ComObjects.Release(borders);

                    // The selection is released last, because every block above reads from it.
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }

            // Listeners are raised after all reads, including when the selection was null. In that
            // case the fields keep their defaults.
            if (OnInitialize != null) OnInitialize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the width indexes the UI should offer for a style index. A style index is
        /// WdLineStyle minus one, and width indexes follow GetLineWidthIndex (0 = 0.25 pt ... 8 = 6
        /// pt). Example: style 17 offers only widths 2 and 4. An unknown style returns an empty
        /// list.
        /// </summary>
        public List<int> GetBordersWidthIndexes(int bordersStyleIndex)
        {
            // A new list is built on each call, so a caller may change it freely.
            List<int> list = new List<int>();

            switch (bordersStyleIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 11:
                case 12:
                case 14:
                case 15:
                case 16:
                case 22:
                case 23:
                    // These styles offer all nine widths, from 0.25 pt to 6 pt.
                    list.AddRange(new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 });
                    break;
                case 6:
                case 7:
                    // Width index 3 (1 pt) and the two widest sizes, 4.5 pt and 6 pt, are left out
                    // for these two styles.
                    list.AddRange(new int[] { 0, 1, 2, 4, 5, 6 });
                    break;
                case 8:
                case 9:
                case 10:
                    // Only 1.5 pt (index 4) and wider are offered for these styles.
                    list.AddRange(new int[] { 4, 5, 6, 7, 8 });
                    break;
                case 13:
                    // Every width except 6 pt (index 8).
                    list.AddRange(new int[] { 0, 1, 2, 3, 4, 5, 6, 7 });
                    break;
                case 17:
                    list.AddRange(new int[] { 2, 4 });
                    break;
                case 18:
                    // A single choice, 0.75 pt.
                    list.AddRange(new int[] { 2 });
                    break;
                case 19:
                    // A single choice, 3 pt.
                    list.AddRange(new int[] { 6 });
                    break;
                case 20:
                case 21:
                    // 0.75 pt and then 1.5 pt to 6 pt; indexes 0, 1 and 3 (0.25, 0.5 and 1 pt) are
                    // left out.
                    list.AddRange(new int[] { 2, 4, 5, 6, 7, 8 });
                    break;
            }

            return list;
        }

        /// <summary>
        /// Width index to preselect when the user picks a style. Each value is a member of that
        /// style's list from GetBordersWidthIndexes. Example: style 8 returns 6, which is in {4, 5,
        /// 6, 7, 8}. Any other style returns 0.
        /// </summary>
        public int GetDefaultWidthIndex(int styleIndex)
        {
            switch (styleIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    // Index 1 is 0.5 pt in the GetLineWidthIndex scheme.
                    return 1;
                case 8:
                case 9:
                case 10:
                    // Index 6 is 3 pt, which lies within the 1.5 pt to 6 pt range these styles
                    // offer.
                    return 6;
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    // These styles also default to 3 pt.
                    return 6;
                case 17:
                case 18:
                    // 0.75 pt, which is in both the {2, 4} list and the {2} list.
                    return 2;
                case 19:
                case 20:
                case 21:
                    // 3 pt; for style 19 it is the only width offered.
                    return 6;
                case 22:
                case 23:
                    // 0.75 pt for both styles.
                    return 2;
                default:
                    return 0;

            }
        }

        /// <summary>
        /// Returns a list of integers for a style and width index. The first number is the largest,
        /// and the remaining numbers give the pieces of a compound line. The mirrored pairs (8/9,
        /// 11/12, 14/15) swap the order of those pieces when borderStyleIndex is the opposite
        /// style. Example: style 8 with width 5 gives {5, 3, 1, 1}, but with borderStyleIndex 9 it
        /// gives {5, 1, 1, 3}. Combinations that are not listed fall through to {1}.
        /// </summary>
        public List<int> GetWidthByIndex(int borderStyleIndex, int styleIndex, int widthIndex)
        {
            // borderStyleIndex matters only for the mirrored pairs; every other style ignores it.
            // For the compound styles 8 to 15, 20 and 21 the first number equals the sum of the
            // pieces after it. Example: in {5, 3, 1, 1}, 3 + 1 + 1 = 5.
            switch (styleIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    switch (widthIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            // Width indexes 0 to 3 all collapse to the same single unit. Only 1.5
                            // pt and above grow: 4 gives 2, and 8 gives 6.
                            return new List<int> { 1 };
                        case 4:
                            return new List<int> { 2 };
                        case 5:
                            return new List<int> { 3 };
                        case 6:
                            return new List<int> { 4 };
                        case 7:
                            return new List<int> { 5 };
                        case 8:
                            return new List<int> { 6 };
                    }
                    break;
                // Style 6 gives one number that grows in steps of three: 3, 6, 9 and 12 for width
                // indexes 0 to 2, 4, 5 and 6.
                case 6:
                    switch (widthIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // Width index 3 is not handled for styles 6 and 7, matching their
                            // lists in GetBordersWidthIndexes. It therefore falls through to the
                            // {1} default.
                            return new List<int> { 3 };
                        case 4:
                            return new List<int> { 6 };
                        case 5:
                            return new List<int> { 9 };
                        case 6:
                            return new List<int> { 12 };
                    }
                    break;
                // Style 7 works the same way in steps of five: 5, 10, 15 and 20.
                case 7:
                    switch (widthIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                            return new List<int> { 5 };
                        case 4:
                            return new List<int> { 10 };
                        case 5:
                            return new List<int> { 15 };
                        case 6:
                            return new List<int> { 20 };
                    }
                    break;
                // Styles 8 and 9 are mirror images of each other. Width indexes below 4 are not
                // listed and give {1}, in line with their lists from GetBordersWidthIndexes, which
                // start at 4.
                case 8:
                    // When the other style of the pair is 9, style 8 returns the piece order that
                    // style 9 returns by default. Style 9 with partner 8 does the reverse below.
                    if (borderStyleIndex == 9)
                    {
                        switch (widthIndex)
                        {
                            case 4:
                                return new List<int> { 4, 1, 1, 2 };
                            case 5:
                                return new List<int> { 5, 1, 1, 3 };
                            case 6:
                                return new List<int> { 6, 1, 1, 4 };
                            case 7:
                                return new List<int> { 7, 1, 1, 5 };
                            case 8:
                                return new List<int> { 8, 1, 1, 6 };
                        }
                    }
                    else
                    {
                        switch (widthIndex)
                        {
                            case 4:
                                return new List<int> { 4, 2, 1, 1 };
                            case 5:
                                return new List<int> { 5, 3, 1, 1 };
                            case 6:
                                return new List<int> { 6, 4, 1, 1 };
                            case 7:
                                return new List<int> { 7, 5, 1, 1 };
                            case 8:
                                return new List<int> { 8, 6, 1, 1 };
                        }
                    }
                    break;
                case 9:
                    if (borderStyleIndex == 8)
                    {
                        switch (widthIndex)
                        {
                            case 4:
                                return new List<int> { 4, 2, 1, 1 };
                            case 5:
                                return new List<int> { 5, 3, 1, 1 };
                            case 6:
                                return new List<int> { 6, 4, 1, 1 };
                            case 7:
                                return new List<int> { 7, 5, 1, 1 };
                            case 8:
                                return new List<int> { 8, 6, 1, 1 };
                        }
                    }
                    else
                    {
                        switch (widthIndex)
                        {
                            case 4:
                                return new List<int> { 4, 1, 1, 2 };
                            case 5:
                                return new List<int> { 5, 1, 1, 3 };
                            case 6:
                                return new List<int> { 6, 1, 1, 4 };
                            case 7:
                                return new List<int> { 7, 1, 1, 5 };
                            case 8:
                                return new List<int> { 8, 1, 1, 6 };
                        }
                    }
                    break;
                // Style 10 returns six numbers, the total and five pieces. Only the middle piece
                // grows, by one per width step from 2 to 6, and the total grows with it.
                case 10:
                    switch (widthIndex)
                    {
                        case 4:
                            return new List<int> { 6, 1, 1, 2, 1, 1 };
                        case 5:
                            return new List<int> { 7, 1, 1, 3, 1, 1 };
                        case 6:
                            return new List<int> { 8, 1, 1, 4, 1, 1 };
                        case 7:
                            return new List<int> { 9, 1, 1, 5, 1, 1 };
                        case 8:
                            return new List<int> { 10, 1, 1, 6, 1, 1 };
                    }
                    break;
                case 11:
                    // With partner 12, style 11 takes the piece order of style 12's default
                    // branch, as in the 8 and 9 pair. Widths below index 4 share one entry in both
                    // branches.
                    if (borderStyleIndex == 12)
                    {
                        switch (widthIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                return new List<int> { 3, 1, 1, 1 };
                            case 4:
                                return new List<int> { 4, 1, 1, 2 };
                            case 5:
                                return new List<int> { 5, 1, 1, 3 };
                            case 6:
                                // From width index 6 up, every part scales together. Indexes 6, 7
                                // and 8 are the base {4, 1, 1, 2} times 2, 3 and 4 ({8, 2, 2, 4},
                                // {12, 3, 3, 6}, {16, 4, 4, 8}).
                                return new List<int> { 8, 2, 2, 4 };
                            case 7:
                                return new List<int> { 12, 3, 3, 6 };
                            case 8:
                                return new List<int> { 16, 4, 4, 8 };
                        }
                    }
                    else
                    {
                        switch (widthIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                return new List<int> { 3, 1, 1, 1 };
                            case 4:
                                return new List<int> { 4, 2, 1, 1 };
                            case 5:
                                return new List<int> { 5, 3, 1, 1 };
                            case 6:
                                return new List<int> { 8, 4, 2, 2 };
                            case 7:
                                return new List<int> { 12, 6, 3, 3 };
                            case 8:
                                return new List<int> { 16, 8, 4, 4 };
                        }
                    }
                    break;
                case 12:
                    if (borderStyleIndex == 11)
                    {
                        switch (widthIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                return new List<int> { 3, 1, 1, 1 };
                            case 4:
                                return new List<int> { 4, 2, 1, 1 };
                            case 5:
                                return new List<int> { 5, 3, 1, 1 };
                            case 6:
                                return new List<int> { 8, 4, 2, 2 };
                            case 7:
                                return new List<int> { 12, 6, 3, 3 };
                            case 8:
                                return new List<int> { 16, 8, 4, 4 };
                        }
                    }
                    else
                    {
                        switch (widthIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                return new List<int> { 3, 1, 1, 1 };
                            case 4:
                                return new List<int> { 4, 1, 1, 2 };
                            case 5:
                                return new List<int> { 5, 1, 1, 3 };
                            case 6:
                                return new List<int> { 8, 2, 2, 4 };
                            case 7:
                                return new List<int> { 12, 3, 3, 6 };
                            case 8:
                                return new List<int> { 16, 4, 4, 8 };
                        }
                    }
                    break;
                // Style 13 has no entry for width index 8, in line with its list in
                // GetBordersWidthIndexes, so index 8 falls through to {1}.
                case 13:
                    switch (widthIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            return new List<int> { 5, 1, 1, 1, 1, 1 };
                        case 4:
                            return new List<int> { 6, 1, 1, 2, 1, 1 };
                        case 5:
                            return new List<int> { 7, 1, 1, 3, 1, 1 };
                        case 6:
                            return new List<int> { 12, 2, 2, 4, 2, 2 };
                        case 7:
                            return new List<int> { 18, 3, 3, 6, 3, 3 };
                    }
                    break;
                case 14:
                    // With partner 15, style 14 takes the piece order of style 15's default
                    // branch. Here the middle piece grows by one per width step, and the total
                    // grows with it.
                    if (borderStyleIndex == 15)
                    {
                        switch (widthIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                return new List<int> { 4, 1, 1, 2 };
                            case 4:
                                return new List<int> { 5, 1, 2, 2 };
                            case 5:
                                return new List<int> { 6, 1, 3, 2 };
                            case 6:
                                return new List<int> { 7, 1, 4, 2 };
                            case 7:
                                return new List<int> { 8, 1, 5, 2 };
                            case 8:
                                return new List<int> { 9, 1, 6, 2 };
                        }
                    }
                    else
                    {
                        switch (widthIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                return new List<int> { 4, 2, 1, 1 };
                            case 4:
                                return new List<int> { 5, 2, 2, 1 };
                            case 5:
                                return new List<int> { 6, 2, 3, 1 };
                            case 6:
                                return new List<int> { 7, 2, 4, 1 };
                            case 7:
                                return new List<int> { 8, 2, 5, 1 };
                            case 8:
                                return new List<int> { 9, 2, 6, 1 };
                        }
                    }
                    break;
                case 15:
                    if (borderStyleIndex == 14)
                    {
                        switch (widthIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                return new List<int> { 4, 2, 1, 1 };
                            case 4:
                                return new List<int> { 5, 2, 2, 1 };
                            case 5:
                                return new List<int> { 6, 2, 3, 1 };
                            case 6:
                                return new List<int> { 7, 2, 4, 1 };
                            case 7:
                                return new List<int> { 8, 2, 5, 1 };
                            case 8:
                                return new List<int> { 9, 2, 6, 1 };
                        }
                    }
                    else
                    {
                        switch (widthIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                return new List<int> { 4, 1, 1, 2 };
                            case 4:
                                return new List<int> { 5, 1, 2, 2 };
                            case 5:
                                return new List<int> { 6, 1, 3, 2 };
                            case 6:
                                return new List<int> { 7, 1, 4, 2 };
                            case 7:
                                return new List<int> { 8, 1, 5, 2 };
                            case 8:
                                return new List<int> { 9, 1, 6, 2 };
                        }
                    }
                    break;
                case 16:
                    // Style 16 returns six numbers. Its second and fourth pieces grow together
                    // from 1 to 6, while the outer pieces stay 1 and the middle piece stays 2.
                    // Width indexes 7 and 8 share a first number of 18.
                    switch (widthIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            return new List<int> { 5, 1, 1, 2, 1, 1 };
                        case 4:
                            return new List<int> { 6, 1, 2, 2, 2, 1 };
                        case 5:
                            return new List<int> { 7, 1, 3, 2, 3, 1 };
                        case 6:
                            return new List<int> { 12, 1, 4, 2, 4, 1 };
                        case 7:
                            return new List<int> { 18, 1, 5, 2, 5, 1 };
                        case 8:
                            return new List<int> { 18, 1, 6, 2, 6, 1 };
                    }
                    break;
                case 17:
                    switch (widthIndex)
                    {
                        case 2:
                            // Style 17 has a second value of 0 at width index 2 and 1 at width
                            // index 4. Callers must not treat a zero part as a missing entry.
                            return new List<int> { 6, 0 };
                        case 4:
                            return new List<int> { 10, 1 };
                    }
                    break;
                case 18:
                    // Style 18 answers only for width index 2, the only width it offers.
                    switch (widthIndex)
                    {
                        case 2:
                            return new List<int> { 12, 0 };
                    }
                    break;
                case 19:
                    // Style 19 answers only for width index 6, the only width it offers.
                    switch (widthIndex)
                    {
                        case 6:
                            return new List<int> { 6 };
                    }
                    break;
                case 20:
                    // Styles 20 and 21 return identical lists for each width index.
                    switch (widthIndex)
                    {
                        case 2:
                            return new List<int> { 3, 1, 1, 1 };
                        case 4:
                            return new List<int> { 4, 1, 2, 1 };
                        case 5:
                            return new List<int> { 5, 1, 3, 1 };
                        case 6:
                            return new List<int> { 9, 2, 5, 2 };
                        case 7:
                            return new List<int> { 10, 2, 6, 2 };
                        case 8:
                            return new List<int> { 11, 2, 7, 2 };
                    }
                    break;
                case 21:
                    switch (widthIndex)
                    {
                        case 2:
                            return new List<int> { 3, 1, 1, 1 };
                        case 4:
                            return new List<int> { 4, 1, 2, 1 };
                        case 5:
                            return new List<int> { 5, 1, 3, 1 };
                        case 6:
                            return new List<int> { 9, 2, 5, 2 };
                        case 7:
                            return new List<int> { 10, 2, 6, 2 };
                        case 8:
                            return new List<int> { 11, 2, 7, 2 };
                    }
                    break;
                case 22:
                    // Styles 22 and 23 use the same single-number table as styles 0 to 5.
                    switch (widthIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            return new List<int> { 1 };
                        case 4:
                            return new List<int> { 2 };
                        case 5:
                            return new List<int> { 3 };
                        case 6:
                            return new List<int> { 4 };
                        case 7:
                            return new List<int> { 5 };
                        case 8:
                            return new List<int> { 6 };
                    }
                    break;
                case 23:
                    switch (widthIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            return new List<int> { 1 };
                        case 4:
                            return new List<int> { 2 };
                        case 5:
                            return new List<int> { 3 };
                        case 6:
                            return new List<int> { 4 };
                        case 7:
                            return new List<int> { 5 };
                        case 8:
                            return new List<int> { 6 };
                    }
                    break;
            }

            return new List<int> { 1 };
        }

        /// <summary>
        /// Writes the dialog state back to the current selection. It relies on tableMode,
        /// textSelected, IsParagraphsSelected and the enabled flags left by the last
        /// InitializeInternalData call. The border and shading block has a finally but no catch, so
        /// a COM error there leaves Apply, after EndUndo and the selection release, without
        /// reaching page borders. A page border error, in contrast, is logged and swallowed.
        /// </summary>
        public void Apply()
        {
            // Nothing is written unless a property setter saw a changed value. Opening and closing
            // the dialog without edits leaves the document and the undo stack untouched.
            if (dirty)
            {
                // The selection is fetched anew here, because InitializeInternalData released its
                // own reference.
                Selection selection = wordApp.Selection;
                if (selection != null)
                {
                    // Locals start as null so each finally block releases only what its branch
                    // fetched.
                    Borders borders = null;
                    Border borderLeft = null, borderTop = null, borderRight = null, borderBottom = null;
                    Border borderHor = null, borderVert = null;

                    ParagraphFormat parFormat = null;
                    Shading shading = null;
                    Font font = null;

                    Tables tables = null;
                    Table table = null;

                    // Everything written below goes into one custom undo record, so the user can
                    // undo the whole dialog in one step. EndUndo in the outer finally closes it
                    // even when a write throws.
                    StartUndo();

                    try
                    {
                        bool borderDistancesNeeded = false;
                        bool borderShadowNeeded = false;

                        // Apply to borders
                        try
                        {
                            // The target is chosen from the mode found at initialization plus the
                            // apply-to choice. The selection is not re-examined, so Apply assumes
                            // it has not changed since InitializeInternalData.
                            if (tableMode)
                            {
                                switch (currentBordersApplyTo)
                                {
                                    // A paragraph target inside a table uses the selection's
                                    // paragraph format. No inner line is fetched, so
                                    // CurrentBordersHor and CurrentBordersVert have no effect
                                    // here.
                                    case BordersApplyTo.Paragraph:
                                        parFormat = selection.ParagraphFormat;
                                        shading = parFormat.Shading;

                                        borders = parFormat.Borders;

                                        borderTop = borders[WdBorderType.wdBorderTop];
                                        borderBottom = borders[WdBorderType.wdBorderBottom];
                                        borderLeft = borders[WdBorderType.wdBorderLeft];
                                        borderRight = borders[WdBorderType.wdBorderRight];

                                        // Distances and shadow exist only on paragraph borders.
                                        // Text borders get the shadow only, and table and cell
                                        // borders get neither. The two flags record which of these
                                        // the chosen target supports.
                                        borderDistancesNeeded = true;
                                        borderShadowNeeded = true;

                                        break;
                                    case BordersApplyTo.Table:
                                        // selection.Tables and selection.Cells are read here as
                                        // temporaries. They are not kept in the local variables
                                        // the finally block releases.
                                        borders = selection.Tables[1].Borders;
                                        shading = selection.Tables[1].Shading;

                                        borderTop = borders[WdBorderType.wdBorderTop];
                                        borderBottom = borders[WdBorderType.wdBorderBottom];
                                        borderLeft = borders[WdBorderType.wdBorderLeft];
                                        borderRight = borders[WdBorderType.wdBorderRight];
                                        // Both inner lines are fetched for a table target
                                        // regardless of the enabled flags, and ApplyBorders guards
                                        // each inner write on its own.
                                        borderHor = borders[WdBorderType.wdBorderHorizontal];
                                        borderVert = borders[WdBorderType.wdBorderVertical];

                                        break;
                                    case BordersApplyTo.Cell:
                                        borders = selection.Cells.Borders;
                                        shading = selection.Cells.Shading;

                                        borderTop = borders[WdBorderType.wdBorderTop];
                                        borderBottom = borders[WdBorderType.wdBorderBottom];
                                        borderLeft = borders[WdBorderType.wdBorderLeft];
                                        borderRight = borders[WdBorderType.wdBorderRight];

                                        // Inner cell borders are written only when the matching
                                        // direction was enabled at initialization. This keeps Word
                                        // from being asked for an inner border in a single row or
                                        // column.
                                        if (horBorderEnabled)
                                        {
                                            borderHor = borders[WdBorderType.wdBorderHorizontal];
                                        }

                                        if (vertBorderEnabled)
                                        {
                                            borderVert = borders[WdBorderType.wdBorderVertical];
                                        }
                                        break;
                                    case BordersApplyTo.Text:
                                        // Text in table mode writes the character borders and
                                        // shading of the selection, the same way as the Text case
                                        // outside tables.
                                        font = selection.Font;
                                        shading = font.Shading;
                                        borders = font.Borders;

                                        // Character borders act as one box, so a single Border is
                                        // used for them. ApplyBorders then applies the left-side
                                        // settings to the whole box.
                                        borderLeft = borders[(WdBorderType)1];

                                        borderShadowNeeded = true;
                                        break;
                                }
                            }
                            else
                            {
                                // Outside table mode, the branch depends on whether text was
                                // selected when the model was initialized.
                                if (textSelected)
                                {
                                    // Only Paragraph and Text have cases here. Any other apply-to
                                    // value fetches nothing, so borders and shading stay null.
                                    switch (currentBordersApplyTo)
                                    {
                                        case BordersApplyTo.Paragraph:
                                            parFormat = selection.ParagraphFormat;
                                            shading = parFormat.Shading;

                                            borders = parFormat.Borders;

                                            borderTop = borders[WdBorderType.wdBorderTop];
                                            borderBottom = borders[WdBorderType.wdBorderBottom];
                                            borderLeft = borders[WdBorderType.wdBorderLeft];
                                            borderRight = borders[WdBorderType.wdBorderRight];

                                            // The inner horizontal border is touched only for a
                                            // multi-paragraph selection. A single paragraph has no
                                            // line between paragraphs to set.
                                            if (IsParagraphsSelected)
                                            {
                                                borderHor = borders[WdBorderType.wdBorderHorizontal];
                                            }

                                            borderDistancesNeeded = true;
                                            borderShadowNeeded = true;

                                            break;
                                        case BordersApplyTo.Text:
                                            font = selection.Font;
                                            shading = font.Shading;

                                            borders = font.Borders;

                                            borderLeft = borders[(WdBorderType)1];

                                            borderShadowNeeded = true;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Without selected text the paragraph format is the target,
                                    // whatever currentBordersApplyTo holds, and the inner
                                    // horizontal line is not fetched.
                                    parFormat = selection.ParagraphFormat;
                                    shading = parFormat.Shading;

                                    borders = parFormat.Borders;

                                    borderTop = borders[WdBorderType.wdBorderTop];
                                    borderBottom = borders[WdBorderType.wdBorderBottom];
                                    borderLeft = borders[WdBorderType.wdBorderLeft];
                                    borderRight = borders[WdBorderType.wdBorderRight];

                                    borderDistancesNeeded = true;
                                    borderShadowNeeded = true;
                                }
                            }

                            // ApplyBorders skips each null side, so the sides each branch fetched
                            // decide which sides are written.
                            ApplyBorders(borders, borderLeft, borderTop, borderRight, borderBottom, borderHor, borderVert);

                            // borders is null only when the apply-to switch matched no case;
                            // distances and shadow are then skipped.
                            if (borders != null)
                            {
                                if (borderDistancesNeeded)
                                {
                                    // Each distance is written only when it differs. This avoids
                                    // needless document changes inside the undo record.
                                    if (borders.DistanceFromLeft != currentBordersDistanceFromLeft)
                                        borders.DistanceFromLeft = currentBordersDistanceFromLeft;

                                    if (borders.DistanceFromTop != currentBordersDistanceFromTop)
                                        borders.DistanceFromTop = currentBordersDistanceFromTop;

                                    if (borders.DistanceFromRight != currentBordersDistanceFromRight)
                                        borders.DistanceFromRight = currentBordersDistanceFromRight;

                                    if (borders.DistanceFromBottom != currentBordersDistanceFromBottom)
                                        borders.DistanceFromBottom = currentBordersDistanceFromBottom;
                                }

                                if (borderShadowNeeded)
                                {
                                    // The shadow is written without comparing, whenever the target
                                    // supports it.
                                    borders.Shadow = currentBordersShadow;
                                }
                            }

                            // Shading is applied after borders on the same target object picked
                            // above. The shading variable is never null for the paragraph, table,
                            // cell and text cases.
                            ApplyShading(shading);
                        }
                        finally
                        {
                            // These releases run whether or not the writes above succeeded.
                            if (table != null) BriraLin.Common.ComObjects.Release(table);
                            if (tables != null) BriraLin.Common.ComObjects.Release(tables);

                            if (font != null) BriraLin.Common.ComObjects.Release(font);
                            if (shading != null) BriraLin.Common.ComObjects.Release(shading);

                            if (borderTop != null) BriraLin.Common.ComObjects.Release(borderTop);
                            if (borderBottom != null) BriraLin.Common.ComObjects.Release(borderBottom);
                            if (borderLeft != null) BriraLin.Common.ComObjects.Release(borderLeft);
                            if (borderRight != null) BriraLin.Common.ComObjects.Release(borderRight);
                            if (borders != null) BriraLin.Common.ComObjects.Release(borders);

                            if (parFormat != null) BriraLin.Common.ComObjects.Release(parFormat);
                        }

                        // Apply to page borders
                        Sections sections = null;
                        Section section = null;
                        try
                        {
                            // Page borders are always written when anything changed, even if the
                            // user only edited paragraph borders. The same object references are
                            // reused after the previous finally released them, so they are
                            // reassigned before use.
                            sections = selection.Sections;
                            // An empty Sections collection skips page borders completely.
                            if (sections.Count > 0)
                            {
                                section = sections[1];

                                borders = section.Borders;

                                borderTop = borders[WdBorderType.wdBorderTop];
                                borderBottom = borders[WdBorderType.wdBorderBottom];
                                borderLeft = borders[WdBorderType.wdBorderLeft];
                                borderRight = borders[WdBorderType.wdBorderRight];

                                // Any failure in page borders is logged and skipped. Paragraph,
                                // table and cell changes already made stay in the undo record.
                                ApplyPageBorders(borders, borderLeft, borderTop, borderRight, borderBottom);
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Warn("Suppressed exception", ex);
                        }
                        finally
                        {
                            if (section != null) BriraLin.Common.ComObjects.Release(section);
                            if (sections != null) BriraLin.Common.ComObjects.Release(sections);

                            if (borderTop != null) BriraLin.Common.ComObjects.Release(borderTop);
                            if (borderBottom != null) BriraLin.Common.ComObjects.Release(borderBottom);
                            if (borderLeft != null) BriraLin.Common.ComObjects.Release(borderLeft);
                            if (borderRight != null) BriraLin.Common.ComObjects.Release(borderRight);
                            if (borders != null) BriraLin.Common.ComObjects.Release(borders);
                        }
                    }
                    finally
                    {
                        // The undo record is closed before the selection is released, and this
                        // step always runs after the writes.
                        EndUndo();

                        BriraLin.Common.ComObjects.Release(selection);
                    }
                }
            }
        }

        public void Unload()
        {
            // Releases an undo record still held if Apply was never completed. EndUndo already
            // releases it and sets it to null after a normal Apply.
            if (undoRecord != null) BriraLin.Common.ComObjects.Release(undoRecord);
        }
        #endregion

        #region Support methods
        /// <summary>
        /// Maps Word line widths to width indexes 0 (0.25 pt) through 8 (6 pt). Any other value,
        /// such as wdUndefined on a mixed selection, is shown as index 1 (0.5 pt).
        /// </summary>
        private int GetLineWidthIndex(WdLineWidth width)
        {
            // Only InitializeBorders and InitializePageBorders call this, and only for sides that
            // are on. Each listed width is the inverse of one case in GetLineWidth, so the nine
            // standard widths come back unchanged after a read and a write.
            switch (width)
            {
                case WdLineWidth.wdLineWidth025pt:
                    return 0;
                case WdLineWidth.wdLineWidth050pt:
                    return 1;
                case WdLineWidth.wdLineWidth075pt:
                    return 2;
                case WdLineWidth.wdLineWidth100pt:
                    return 3;
                case WdLineWidth.wdLineWidth150pt:
                    return 4;
                case WdLineWidth.wdLineWidth225pt:
                    return 5;
                case WdLineWidth.wdLineWidth300pt:
                    return 6;
                case WdLineWidth.wdLineWidth450pt:
                    return 7;
                case WdLineWidth.wdLineWidth600pt:
                    return 8;
            }

            return 1;
        }

        /// <summary>
        /// This is the reverse of GetLineWidthIndex. Index -1 and anything out of range use Word's
        /// default border width. Example: an unset side
        /// with width index -1 is written with the application default.
        /// </summary>
        private WdLineWidth GetLineWidth(int index)
        {
            switch (index)
            {
                case 0:
                    return WdLineWidth.wdLineWidth025pt;
                case 1:
                    return WdLineWidth.wdLineWidth050pt;
                case 2:
                    return WdLineWidth.wdLineWidth075pt;
                case 3:
                    return WdLineWidth.wdLineWidth100pt;
                case 4:
                    return WdLineWidth.wdLineWidth150pt;
                case 5:
                    return WdLineWidth.wdLineWidth225pt;
                case 6:
                    return WdLineWidth.wdLineWidth300pt;
                case 7:
                    return WdLineWidth.wdLineWidth450pt;
                case 8:
                    return WdLineWidth.wdLineWidth600pt;
                default:
                    // The default is read from the application options at the time of the call, so
                    // it follows Word's setting as it is then.
                    return wordApp.Options.DefaultBorderLineWidth;
            }
        }

        /// <summary>
        /// Reads one border set into the per-side style, width and color fields. It then guesses
        /// the preset (settings index 0 to 4) the dialog should highlight.
        /// </summary>
        private void InitializeBorders(Selection sel, Borders borders, Border borderLeft, Border borderTop,
            Border borderRight, Border borderBottom, Border borderHor, Border borderVert)
        {
            // The unknown flags are reset on every call. The currentBorders* on/off flags are not
            // reset, so they only ever turn on here. A fresh model starts with them off.
            unknownLeftSelection = false;
            unknownRightSelection = false;
            unknownTopSelection = false;
            unknownBottomSelection = false;
            unknownHorSelection = false;
            unknownVertSelection = false;

            // A null side, or one with line style none, only resets the style index. The on/off
            // flag is left as it was, so on a fresh model the side shows as off.
            if (borderLeft == null || borderLeft.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentBordersLeftStyleIndex = -1;
            }
            else
            {
                // wdUndefined means the sides differ across the selection. The side is then shown
                // with no style but marked unknown, which later forces the custom preset.
                if ((int)borderLeft.LineStyle == (int)WdConstants.wdUndefined)
                {
                    currentBordersLeftStyleIndex = -1;
                    unknownLeftSelection = true;
                }
                else
                {
                    // The style index is the Word line style minus one. Example: wdLineStyleSingle
                    // (1) becomes index 0. ApplyBorders adds the one back.
                    currentBordersLeftStyleIndex = (int)borderLeft.LineStyle - 1;
                    currentBordersLeft = true;
                }
            }

            if (borderTop == null || borderTop.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentBordersTopStyleIndex = -1;
            }
            else
            {
                if ((int)borderTop.LineStyle == (int)WdConstants.wdUndefined)
                {
                    currentBordersTopStyleIndex = -1;
                    unknownTopSelection = true;
                }
                else
                {
                    currentBordersTopStyleIndex = (int)borderTop.LineStyle - 1;
                    currentBordersTop = true;
                }
            }


            if (borderRight == null || borderRight.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentBordersRightStyleIndex = -1;
            }
            else
            {
                if ((int)borderRight.LineStyle == (int)WdConstants.wdUndefined)
                {
                    currentBordersRightStyleIndex = -1;
                    unknownRightSelection = true;
                }
                else
                {
                    currentBordersRightStyleIndex = (int)borderRight.LineStyle - 1;
                    currentBordersRight = true;
                }
            }

            if (borderBottom == null || borderBottom.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentBordersBottomStyleIndex = -1;
            }
            else
            {
                if ((int)borderBottom.LineStyle == (int)WdConstants.wdUndefined)
                {
                    currentBordersBottomStyleIndex = -1;
                    unknownBottomSelection = true;
                }
                else
                {
                    currentBordersBottomStyleIndex = (int)borderBottom.LineStyle - 1;
                    currentBordersBottom = true;
                }
            }

            // borderHor is null for text targets, single paragraphs, and inner reads that failed,
            // so the inner horizontal line then reads as off.
            if (borderHor == null || borderHor.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentBordersHorStyleIndex = -1;
            }
            else
            {
                if ((int)borderHor.LineStyle == (int)WdConstants.wdUndefined)
                {
                    currentBordersHorStyleIndex = -1;
                    unknownHorSelection = true;
                }
                else
                {
                    currentBordersHorStyleIndex = (int)borderHor.LineStyle - 1;
                    currentBordersHor = true;
                }
            }

            // borderVert is fetched only in table mode, so outside tables the inner vertical line
            // reads as off.
            if (borderVert == null || borderVert.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentBordersVertStyleIndex = -1;
            }
            else
            {
                if ((int)borderVert.LineStyle == (int)WdConstants.wdUndefined)
                {
                    currentBordersVertStyleIndex = -1;
                    unknownVertSelection = true;
                }
                else
                {
                    currentBordersVertStyleIndex = (int)borderVert.LineStyle - 1;
                    currentBordersVert = true;
                }
            }

            // With no side on, single style 0 and its default width are preselected, so turning a
            // side on in the dialog gives a visible line.
            if (!currentBordersLeft && !currentBordersTop && !currentBordersRight && !currentBordersBottom
                && !currentBordersHor && !currentBordersVert)
            {
                currentBordersStyleIndex = 0;
                currentBordersWidthIndex = GetDefaultWidthIndex(0);
            }
            else
            {
                if (currentBordersLeft)
                {
                    // The shared style and width come from the first side that is on, in the order
                    // left, top, right, bottom, inner horizontal, inner vertical. They are set
                    // only while still -1, so a value left from an earlier call is kept.
                    if (currentBordersStyleIndex == -1) currentBordersStyleIndex = currentBordersLeftStyleIndex;

                    // The width is read only for sides that are on. Example on a fresh model: left
                    // off and top on at 1.5 pt give a shared style from the top side and a shared
                    // width index of 4.
                    currentBordersLeftWidthIndex = GetLineWidthIndex(borderLeft.LineWidth);
                    if (currentBordersWidthIndex == -1) currentBordersWidthIndex = currentBordersLeftWidthIndex;
                }

                if (currentBordersTop)
                {
                    if (currentBordersStyleIndex == -1) currentBordersStyleIndex = currentBordersTopStyleIndex;

                    currentBordersTopWidthIndex = GetLineWidthIndex(borderTop.LineWidth);
                    if (currentBordersWidthIndex == -1) currentBordersWidthIndex = currentBordersTopWidthIndex;
                }

                if (currentBordersRight)
                {
                    if (currentBordersStyleIndex == -1) currentBordersStyleIndex = currentBordersRightStyleIndex;

                    currentBordersRightWidthIndex = GetLineWidthIndex(borderRight.LineWidth);
                    if (currentBordersWidthIndex == -1) currentBordersWidthIndex = currentBordersRightWidthIndex;
                }

                if (currentBordersBottom)
                {
                    if (currentBordersStyleIndex == -1) currentBordersStyleIndex = currentBordersBottomStyleIndex;

                    currentBordersBottomWidthIndex = GetLineWidthIndex(borderBottom.LineWidth);
                    if (currentBordersWidthIndex == -1) currentBordersWidthIndex = currentBordersBottomWidthIndex;
                }

                if (currentBordersHor)
                {
                    if (currentBordersStyleIndex == -1) currentBordersStyleIndex = currentBordersHorStyleIndex;

                    currentBordersHorWidthIndex = GetLineWidthIndex(borderHor.LineWidth);
                    if (currentBordersWidthIndex == -1) currentBordersWidthIndex = currentBordersHorWidthIndex;
                }

                if (currentBordersVert)
                {
                    if (currentBordersStyleIndex == -1) currentBordersStyleIndex = currentBordersVertStyleIndex;

                    currentBordersVertWidthIndex = GetLineWidthIndex(borderVert.LineWidth);
                    if (currentBordersWidthIndex == -1) currentBordersWidthIndex = currentBordersVertWidthIndex;
                }
            }

            // Automatic, mixed (wdUndefined) and missing borders are all shown as the automatic
            // color. A left side like this also overwrites the shared color with automatic, while
            // later sides only fill the shared color if it is still -1.
            if (borderLeft == null || (int)borderLeft.Color == AutomaticColor || (int)borderLeft.Color == (int)WdConstants.wdUndefined)
            {
                currentBordersLeftColor = AutomaticColor;
                currentBordersColor = AutomaticColor;
            }
            else
            {
                currentBordersLeftColor = (int)borderLeft.Color;
                if (currentBordersColor == -1) currentBordersColor = currentBordersLeftColor;
            }

            // From here on, the shared color is filled only while it is still -1. The left block
            // above sets it on both of its paths unless the left color itself reads as -1, so
            // normally the left side decides it. Example: left red and top blue give a shared red.
            if (borderTop == null || (int)borderTop.Color == AutomaticColor || (int)borderTop.Color == (int)WdConstants.wdUndefined)
            {
                currentBordersTopColor = AutomaticColor;
                if (currentBordersColor == -1) currentBordersColor = AutomaticColor;
            }
            else
            {
                currentBordersTopColor = (int)borderTop.Color;
                if (currentBordersColor == -1) currentBordersColor = (int)borderTop.Color;
            }

            if (borderRight == null || (int)borderRight.Color == AutomaticColor || (int)borderRight.Color == (int)WdConstants.wdUndefined)
            {
                currentBordersRightColor = AutomaticColor;
                if (currentBordersColor == -1) currentBordersColor = AutomaticColor;
            }
            else
            {
                currentBordersRightColor = (int)borderRight.Color;
                if (currentBordersColor == -1) currentBordersColor = (int)borderRight.Color;
            }

            if (borderBottom == null || (int)borderBottom.Color == AutomaticColor || (int)borderBottom.Color == (int)WdConstants.wdUndefined)
            {
                currentBordersBottomColor = AutomaticColor;
                if (currentBordersColor == -1) currentBordersColor = AutomaticColor;
            }
            else
            {
                currentBordersBottomColor = (int)borderBottom.Color;
                if (currentBordersColor == -1) currentBordersColor = (int)borderBottom.Color;
            }

            if (borderHor == null || (int)borderHor.Color == AutomaticColor || (int)borderHor.Color == (int)WdConstants.wdUndefined)
            {
                currentBordersHorColor = AutomaticColor;
                if (currentBordersColor == -1) currentBordersColor = AutomaticColor;
            }
            else
            {
                currentBordersHorColor = (int)borderHor.Color;
                if (currentBordersColor == -1) currentBordersColor = (int)borderHor.Color;
            }

            if (borderVert == null || (int)borderVert.Color == AutomaticColor || (int)borderVert.Color == (int)WdConstants.wdUndefined)
            {
                currentBordersVertColor = AutomaticColor;
                if (currentBordersColor == -1) currentBordersColor = AutomaticColor;
            }
            else
            {
                currentBordersVertColor = (int)borderVert.Color;
                if (currentBordersColor == -1) currentBordersColor = (int)borderVert.Color;
            }

            // borders must not be null here, even though single sides may be. The shadow is read
            // straight from the collection.
            currentBordersShadow = borders.Shadow;

            // Settings index 0 is the default. Example: no side, no inner line and nothing unknown
            // keeps 0.
            currentBordersSettingsIndex = 0;

            if (tableMode)
            {
                // Any mixed side forces preset 4, because none of the fixed presets describes a
                // mixed selection.
                if (HasUnknownSelection)
                {
                    currentBordersSettingsIndex = 4;
                }
                else
                {
                    // In a table, four outer sides with one shared style count as preset 2. If the
                    // inner horizontal and vertical lines are also style 0 at width index 2 (0.75
                    // pt), it becomes preset 3. Example: all single lines at 0.75 pt inside and
                    // out gives 3.
                    if (currentBordersLeftStyleIndex >= 0 && currentBordersTopStyleIndex >= 0 &&
                        currentBordersRightStyleIndex >= 0 && currentBordersBottomStyleIndex >= 0 &&
                        currentBordersLeftStyleIndex == currentBordersTopStyleIndex &&
                        currentBordersLeftStyleIndex == currentBordersRightStyleIndex &&
                        currentBordersLeftStyleIndex == currentBordersBottomStyleIndex)
                    {
                        if (currentBordersHorStyleIndex == 0 && currentBordersVertStyleIndex == 0 &&
                            currentBordersHorWidthIndex == 2 && currentBordersVertWidthIndex == 2)
                        {
                            currentBordersSettingsIndex = 3;
                        }
                        else
                        {
                            currentBordersSettingsIndex = 2;
                        }
                    }
                    else if (!(currentBordersLeftStyleIndex < 0 && currentBordersTopStyleIndex < 0 &&
                        currentBordersRightStyleIndex < 0 && currentBordersBottomStyleIndex < 0) ||
                        currentBordersHorStyleIndex >= 0)
                    {
                        // A partial box, or an inner horizontal line, gives preset 4 in a table.
                        // Example: left and top single with right and bottom off fails the
                        // four-side test above and lands here. An inner vertical line alone does
                        // not match, so a table that shows only inner vertical lines keeps preset
                        // 0.
                        currentBordersSettingsIndex = 4;
                    }
                }
            }
            else
            {
                if (HasUnknownSelection)
                {
                    currentBordersSettingsIndex = 4;
                }
                else
                {
                    // Outside tables, only a full box of four styled sides can reach presets 1 to
                    // 3.
                    if (currentBordersLeftStyleIndex >= 0 && currentBordersTopStyleIndex >= 0 &&
                        currentBordersRightStyleIndex >= 0 && currentBordersBottomStyleIndex >= 0)
                    {
                        // Outside tables, a full box with the shadow flag is preset 2, whatever
                        // its line styles.
                        if (currentBordersShadow)
                        {
                            currentBordersSettingsIndex = 2;
                        }
                        else
                        {
                            // lighting is true when every side is either emboss 3D or engrave 3D.
                            bool lighting = (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEmboss3D || currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEngrave3D) &&
                            (currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEmboss3D || currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEngrave3D) &&
                            (currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEmboss3D || currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEngrave3D) &&
                            (currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEmboss3D || currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEngrave3D);

                            if (lighting)
                            {
                                // Four identical emboss or engrave sides give preset 3. A mix of
                                // the two gives 1 if an inner horizontal line exists, and 4
                                // otherwise.
                                if (currentBordersLeftStyleIndex == currentBordersTopStyleIndex
                                    && currentBordersLeftStyleIndex == currentBordersRightStyleIndex
                                    && currentBordersLeftStyleIndex == currentBordersBottomStyleIndex)
                                {
                                    currentBordersSettingsIndex = 3;
                                }
                                else
                                {
                                    if (currentBordersHorStyleIndex == -1)
                                        currentBordersSettingsIndex = 4;
                                    else
                                        currentBordersSettingsIndex = 1;
                                }
                            }
                            else
                            {
                                // An inner horizontal line between paragraphs rules out the simple
                                // box presets and gives 4.
                                if (currentBordersHorStyleIndex >= 0)
                                {
                                    currentBordersSettingsIndex = 4;
                                }
                                else
                                {
                                    // Recognizing of 3D-kinds of borders
                                    bool selection3D =
                                        (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap
                                            && currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap
                                            && (currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap
                                                && currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap)
                                        );

                                    // selectionInv3D reverses selection3D above: thick-thin on
                                    // left and top, and thin-thick on right and bottom. The four
                                    // flags after it test the same pairing for the medium and
                                    // large gaps.
                                    bool selectionInv3D =
                                        (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap
                                            && currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap
                                            && (currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap
                                                && currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap)
                                        );

                                    bool shadow1 =
                                        (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap
                                            && currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap
                                            && (currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap
                                                && currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap)
                                        );

                                    bool shadowInv1 =
                                        (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap
                                            && currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap
                                            && (currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap
                                                && currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap)
                                        );

                                    bool shadow2 =
                                        (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap
                                            && currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap
                                            && (currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap
                                                && currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap)
                                        );

                                    bool shadowInv2 =
                                        (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap
                                            && currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap
                                            && (currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap
                                                && currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap)
                                        );

                                    // outset3D pairs outset on left and top with inset on right
                                    // and bottom, and inset3D the reverse. These two patterns are
                                    // not checked for page borders.
                                    bool outset3D =
                                        (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleOutset
                                            && currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleInset
                                            && (currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleOutset
                                                && currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleInset)
                                        );

                                    bool inset3D =
                                        (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleInset
                                            && currentBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleOutset
                                            && (currentBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleInset
                                                && currentBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleOutset)
                                        );

                                    // A uniform box or any mirrored pair gives preset 1.
                                    // Everything else with four sides gives 4.
                                    if ((currentBordersLeftStyleIndex == currentBordersTopStyleIndex
                                            && currentBordersLeftStyleIndex == currentBordersRightStyleIndex
                                            && currentBordersLeftStyleIndex == currentBordersBottomStyleIndex)
                                        || selection3D || selectionInv3D
                                        || shadow1 || shadowInv1
                                        || shadow2 || shadowInv2
                                        || outset3D || inset3D)
                                    {
                                        currentBordersSettingsIndex = 1;

                                        if (selection3D || selectionInv3D
                                            || shadow1 || shadowInv1
                                            || shadow2 || shadowInv2
                                            || outset3D || inset3D)
                                        {
                                            // For a mirrored pair the left side's style is shown
                                            // as the box style, because it is the one written
                                            // first when the preset is applied back.
                                            currentBordersStyleIndex = currentBordersLeftStyleIndex;
                                        }
                                        else
                                        {
                                            // Four identical sides that use one of the thin-thick,
                                            // thick-thin, inset or outset styles are moved from
                                            // preset 1 to preset 3.
                                            if (currentBordersLeftStyleIndex == currentBordersTopStyleIndex
                                                && currentBordersLeftStyleIndex == currentBordersRightStyleIndex
                                                && currentBordersLeftStyleIndex == currentBordersBottomStyleIndex
                                                && (currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap
                                                    || currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap
                                                    || currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap
                                                    || currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap
                                                    || currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap
                                                    || currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap
                                                    || currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleOutset
                                                    || currentBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleInset)
                                                    )
                                            {
                                                currentBordersSettingsIndex = 3;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A full box that is neither uniform nor one of the
                                        // pairings gives preset 4. Example: top and bottom share
                                        // one style while left and right share another.
                                        currentBordersSettingsIndex = 4;
                                    }
                                }
                            }
                        }
                    }
                    else if (!(currentBordersLeftStyleIndex < 0 && currentBordersTopStyleIndex < 0 &&
                        currentBordersRightStyleIndex < 0 && currentBordersBottomStyleIndex < 0) ||
                        currentBordersHorStyleIndex >= 0)
                    {
                        // Outside tables a partial box, or an inner horizontal line without a full
                        // box, gives preset 4, as in the table rules.
                        currentBordersSettingsIndex = 4;
                    }
                }
            }
        }

        /// <summary>
        /// Same reading as InitializeBorders, for the section's page borders. There is no unknown
        /// state and no inner line here, because the first section alone is read.
        /// </summary>
        private void InitializePageBorders(Borders borders, Border borderLeft, Border borderTop,
            Border borderRight, Border borderBottom)
        {
            // A null side, or one with line style none, only resets the style index. As in
            // InitializeBorders, the page side flags are never turned off here.
            if (borderLeft == null || borderLeft.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentPageBordersLeftStyleIndex = -1;
            }
            else
            {
                // Page borders are not checked for wdUndefined, since the section is read as a
                // single object.
                currentPageBordersLeftStyleIndex = (int)borderLeft.LineStyle - 1;
                currentPageBordersLeft = true;
            }

            if (borderTop == null || borderTop.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentPageBordersTopStyleIndex = -1;
            }
            else
            {
                currentPageBordersTopStyleIndex = (int)borderTop.LineStyle - 1;
                currentPageBordersTop = true;
            }

            if (borderRight == null || borderRight.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentPageBordersRightStyleIndex = -1;
            }
            else
            {
                currentPageBordersRightStyleIndex = (int)borderRight.LineStyle - 1;
                currentPageBordersRight = true;
            }

            if (borderBottom == null || borderBottom.LineStyle == WdLineStyle.wdLineStyleNone)
            {
                currentPageBordersBottomStyleIndex = -1;
            }
            else
            {
                currentPageBordersBottomStyleIndex = (int)borderBottom.LineStyle - 1;
                currentPageBordersBottom = true;
            }

            // With no page border on, style 0 and its default width are preselected. The page
            // width index starts at 0, not -1, so with sides present it keeps 0 unless a side
            // fills it.
            if (!currentPageBordersLeft && !currentPageBordersTop && !currentPageBordersRight && !currentPageBordersBottom)
            {
                currentPageBordersStyleIndex = 0;
                currentPageBordersWidthIndex = GetDefaultWidthIndex(0);
            }
            else
            {
                // The shared page style and width come from the first side that is on, in the
                // order left, top, right, bottom, while they still hold -1.
                if (currentPageBordersLeft)
                {
                    if (currentPageBordersStyleIndex == -1) currentPageBordersStyleIndex = currentPageBordersLeftStyleIndex;

                    currentPageBordersLeftWidthIndex = GetLineWidthIndex(borderLeft.LineWidth);
                    if (currentPageBordersWidthIndex == -1) currentPageBordersWidthIndex = currentPageBordersLeftWidthIndex;
                }

                if (currentPageBordersTop)
                {
                    if (currentPageBordersStyleIndex == -1) currentPageBordersStyleIndex = currentPageBordersTopStyleIndex;

                    currentPageBordersTopWidthIndex = GetLineWidthIndex(borderTop.LineWidth);
                    if (currentPageBordersWidthIndex == -1) currentPageBordersWidthIndex = currentPageBordersTopWidthIndex;
                }

                if (currentPageBordersRight)
                {
                    if (currentPageBordersStyleIndex == -1) currentPageBordersStyleIndex = currentPageBordersRightStyleIndex;

                    currentPageBordersRightWidthIndex = GetLineWidthIndex(borderRight.LineWidth);
                    if (currentPageBordersWidthIndex == -1) currentPageBordersWidthIndex = currentPageBordersRightWidthIndex;
                }

                if (currentPageBordersBottom)
                {
                    if (currentPageBordersStyleIndex == -1) currentPageBordersStyleIndex = currentPageBordersBottomStyleIndex;

                    currentPageBordersBottomWidthIndex = GetLineWidthIndex(borderBottom.LineWidth);
                    if (currentPageBordersWidthIndex == -1) currentPageBordersWidthIndex = currentPageBordersBottomWidthIndex;
                }
            }

            // Page border colors treat only automatic as automatic. Unlike paragraph borders,
            // there is no wdUndefined case.
            if (borderLeft == null || (int)borderLeft.Color == AutomaticColor)
            {
                currentPageBordersLeftColor = AutomaticColor;
                currentPageBordersColor = AutomaticColor;
            }
            else
            {
                currentPageBordersLeftColor = (int)borderLeft.Color;
                if (currentPageBordersColor == -1) currentPageBordersColor = currentPageBordersLeftColor;
            }

            if (borderTop == null || (int)borderTop.Color == AutomaticColor)
            {
                currentPageBordersTopColor = AutomaticColor;
                if (currentPageBordersColor == -1) currentPageBordersColor = AutomaticColor;
            }
            else
            {
                currentPageBordersTopColor = (int)borderTop.Color;
                if (currentPageBordersColor == -1) currentPageBordersColor = (int)borderTop.Color;
            }

            if (borderRight == null || (int)borderRight.Color == AutomaticColor)
            {
                currentPageBordersRightColor = AutomaticColor;
                if (currentPageBordersColor == -1) currentPageBordersColor = AutomaticColor;
            }
            else
            {
                currentPageBordersRightColor = (int)borderRight.Color;
                if (currentPageBordersColor == -1) currentPageBordersColor = (int)borderRight.Color;
            }

            if (borderBottom == null || (int)borderBottom.Color == AutomaticColor)
            {
                currentPageBordersBottomColor = AutomaticColor;
                if (currentPageBordersColor == -1) currentPageBordersColor = AutomaticColor;
            }
            else
            {
                currentPageBordersBottomColor = (int)borderBottom.Color;
                if (currentPageBordersColor == -1) currentPageBordersColor = (int)borderBottom.Color;
            }

            // DistanceFrom is stored as the raw enum number and cast back unchanged in
            // ApplyPageBorders.
            currentPageBordersDistanceFrom = (int)borders.DistanceFrom;
            // The remaining section options are copied as Word reports them, each replacing its
            // field default.
            currentPageBordersJoinBorders = borders.JoinBorders;

            currentPageBordersAlwaysInFront = borders.AlwaysInFront;
            currentPageBordersSurroundHeader = borders.SurroundHeader;
            currentPageBordersSurroundFooter = borders.SurroundFooter;

            // The distances replace the field defaults of 24.
            currentPageBordersDistanceFromLeft = borders.DistanceFromLeft;
            currentPageBordersDistanceFromTop = borders.DistanceFromTop;
            currentPageBordersDistanceFromRight = borders.DistanceFromRight;
            currentPageBordersDistanceFromBottom = borders.DistanceFromBottom;

            // The shadow flag read here decides preset 2 below.
            currentPageBordersShadow = borders.Shadow;

            // Preset 0 stays for any page where not all four sides have a style, such as top and
            // bottom only. Selection borders give 4 for such a partial box.
            currentPageBordersSettingsIndex = 0;

            if (currentPageBordersLeftStyleIndex >= 0 && currentPageBordersTopStyleIndex >= 0 &&
                currentPageBordersRightStyleIndex >= 0 && currentPageBordersBottomStyleIndex >= 0)
            {
                // The preset rules match InitializeBorders outside tables, without the inset and
                // outset patterns and without the inner-line checks. Mixed emboss and engrave
                // sides always give preset 1 here.
                if (currentPageBordersShadow)
                {
                    currentPageBordersSettingsIndex = 2;
                }
                else
                {
                    bool lighting = (currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEmboss3D || currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEngrave3D) &&
                        (currentPageBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEmboss3D || currentPageBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEngrave3D) &&
                        (currentPageBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEmboss3D || currentPageBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEngrave3D) &&
                        (currentPageBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEmboss3D || currentPageBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleEngrave3D);

                    if (lighting)
                    {
                        if (currentPageBordersLeftStyleIndex == currentPageBordersTopStyleIndex
                            && currentPageBordersLeftStyleIndex == currentPageBordersRightStyleIndex
                            && currentPageBordersLeftStyleIndex == currentPageBordersBottomStyleIndex)
                            currentPageBordersSettingsIndex = 3;
                        else
                            currentPageBordersSettingsIndex = 1;
                    }
                    else
                    {
                        // Recognizing of 3D-kinds of borders
                        bool selection3D =
                            (currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap
                                && currentPageBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap
                                && (currentPageBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap
                                    && currentPageBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap)
                            );

                        // These flags mirror the pairing tests in InitializeBorders: thin-thick on
                        // left and top with thick-thin on right and bottom, or the reverse, for
                        // the small, medium and large gaps.
                        bool selectionInv3D =
                            (currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap
                                && currentPageBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap
                                && (currentPageBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap
                                    && currentPageBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap)
                            );

                        bool shadow1 =
                            (currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap
                                && currentPageBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap
                                && (currentPageBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap
                                    && currentPageBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap)
                            );

                        bool shadowInv1 =
                            (currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap
                                && currentPageBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap
                                && (currentPageBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap
                                    && currentPageBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap)
                            );

                        bool shadow2 =
                            (currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap
                                && currentPageBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap
                                && (currentPageBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap
                                    && currentPageBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap)
                            );

                        bool shadowInv2 =
                            (currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap
                                && currentPageBordersRightStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap
                                && (currentPageBordersTopStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap
                                    && currentPageBordersBottomStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap)
                            );

                        // A uniform box or any of the six pairings gives preset 1. Any other full
                        // box gives preset 4.
                        if ((currentPageBordersLeftStyleIndex == currentPageBordersTopStyleIndex
                                && currentPageBordersLeftStyleIndex == currentPageBordersRightStyleIndex
                                && currentPageBordersLeftStyleIndex == currentPageBordersBottomStyleIndex)
                            || selection3D || selectionInv3D
                            || shadow1 || shadowInv1
                            || shadow2 || shadowInv2)
                        {
                            currentPageBordersSettingsIndex = 1;

                            if (selection3D || selectionInv3D
                                || shadow1 || shadowInv1
                                || shadow2 || shadowInv2)
                            {
                                currentPageBordersStyleIndex = currentPageBordersLeftStyleIndex;
                            }
                            else
                            {
                                if (currentPageBordersLeftStyleIndex == currentPageBordersTopStyleIndex
                                    && currentPageBordersLeftStyleIndex == currentPageBordersRightStyleIndex
                                    && currentPageBordersLeftStyleIndex == currentPageBordersBottomStyleIndex
                                    && (currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickSmallGap
                                        || currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinSmallGap
                                        || currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickMedGap
                                        || currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinMedGap
                                        || currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThinThickLargeGap
                                        || currentPageBordersLeftStyleIndex + 1 == (int)WdLineStyle.wdLineStyleThickThinLargeGap)
                                    )
                                {
                                    currentPageBordersSettingsIndex = 3;
                                }
                            }
                        }
                        else
                        {
                            currentPageBordersSettingsIndex = 4;
                        }
                    }
                }
            }

            // Apply-to always resets to the first entry after reading.
            currentPageBordersApplyToIndex = 0;
        }

        /// <summary>
        /// Copies the texture and both pattern colors from whichever Shading object the caller
        /// chose. A null argument throws at the first read, and InitializeInternalData's catch logs
        /// it.
        /// </summary>
        private void InitializeShading(Shading shading)
        {
            // Texture maps to style indexes 0 to 36 in the order of the dialog list. This must
            // stay in step with the switches in ApplyShading and GetShadingTextureIndex. A texture
            // missing from the list leaves the previous index unchanged.
            switch (shading.Texture)
            {
                case WdTextureIndex.wdTextureNone:
                    currentShadingStyleIndex = 0;
                    break;
                case WdTextureIndex.wdTextureSolid:
                    currentShadingStyleIndex = 1;
                    break;
                case WdTextureIndex.wdTexture5Percent:
                    currentShadingStyleIndex = 2;
                    break;
                case WdTextureIndex.wdTexture10Percent:
                    currentShadingStyleIndex = 3;
                    break;
                case WdTextureIndex.wdTexture12Pt5Percent:
                    currentShadingStyleIndex = 4;
                    break;
                case WdTextureIndex.wdTexture15Percent:
                    currentShadingStyleIndex = 5;
                    break;
                case WdTextureIndex.wdTexture20Percent:
                    currentShadingStyleIndex = 6;
                    break;
                case WdTextureIndex.wdTexture25Percent:
                    currentShadingStyleIndex = 7;
                    break;
                case WdTextureIndex.wdTexture30Percent:
                    currentShadingStyleIndex = 8;
                    break;
                case WdTextureIndex.wdTexture35Percent:
                    currentShadingStyleIndex = 9;
                    break;
                case WdTextureIndex.wdTexture37Pt5Percent:
                    currentShadingStyleIndex = 10;
                    break;
                case WdTextureIndex.wdTexture40Percent:
                    currentShadingStyleIndex = 11;
                    break;
                case WdTextureIndex.wdTexture45Percent:
                    currentShadingStyleIndex = 12;
                    break;
                case WdTextureIndex.wdTexture50Percent:
                    currentShadingStyleIndex = 13;
                    break;
                case WdTextureIndex.wdTexture55Percent:
                    currentShadingStyleIndex = 14;
                    break;
                case WdTextureIndex.wdTexture60Percent:
                    currentShadingStyleIndex = 15;
                    break;
                case WdTextureIndex.wdTexture62Pt5Percent:
                    currentShadingStyleIndex = 16;
                    break;
                case WdTextureIndex.wdTexture65Percent:
                    currentShadingStyleIndex = 17;
                    break;
                case WdTextureIndex.wdTexture70Percent:
                    currentShadingStyleIndex = 18;
                    break;
                case WdTextureIndex.wdTexture75Percent:
                    currentShadingStyleIndex = 19;
                    break;
                case WdTextureIndex.wdTexture80Percent:
                    currentShadingStyleIndex = 20;
                    break;
                case WdTextureIndex.wdTexture85Percent:
                    currentShadingStyleIndex = 21;
                    break;
                case WdTextureIndex.wdTexture87Pt5Percent:
                    currentShadingStyleIndex = 22;
                    break;
                case WdTextureIndex.wdTexture90Percent:
                    currentShadingStyleIndex = 23;
                    break;
                case WdTextureIndex.wdTexture95Percent:
                    currentShadingStyleIndex = 24;
                    break;
                case WdTextureIndex.wdTextureDarkHorizontal:
                    currentShadingStyleIndex = 25;
                    break;
                case WdTextureIndex.wdTextureDarkVertical:
                    currentShadingStyleIndex = 26;
                    break;
                case WdTextureIndex.wdTextureDarkDiagonalDown:
                    currentShadingStyleIndex = 27;
                    break;
                case WdTextureIndex.wdTextureDarkDiagonalUp:
                    currentShadingStyleIndex = 28;
                    break;
                case WdTextureIndex.wdTextureDarkCross:
                    currentShadingStyleIndex = 29;
                    break;
                case WdTextureIndex.wdTextureDarkDiagonalCross:
                    currentShadingStyleIndex = 30;
                    break;
                case WdTextureIndex.wdTextureHorizontal:
                    currentShadingStyleIndex = 31;
                    break;
                case WdTextureIndex.wdTextureVertical:
                    currentShadingStyleIndex = 32;
                    break;
                case WdTextureIndex.wdTextureDiagonalDown:
                    currentShadingStyleIndex = 33;
                    break;
                case WdTextureIndex.wdTextureDiagonalUp:
                    currentShadingStyleIndex = 34;
                    break;
                case WdTextureIndex.wdTextureCross:
                    currentShadingStyleIndex = 35;
                    break;
                case WdTextureIndex.wdTextureDiagonalCross:
                    currentShadingStyleIndex = 36;
                    break;
            }

            // Colors are stored as raw WdColor integers, so automatic arrives as AutomaticColor.
            // The foreground goes into the field directly and skips the -1 conversion done in the
            // CurrentShadingColor setter.
            currentShadingFillColor = (int)shading.BackgroundPatternColor;
            currentShadingColor = (int)shading.ForegroundPatternColor;
        }

        /// <summary>
        /// Writes the per-side fields to the Border objects the caller fetched. The shared style,
        /// width and color fields are not read here.
        /// </summary>
        private void ApplyBorders(Borders borders, Border borderLeft, Border borderTop,
            Border borderRight, Border borderBottom, Border borderHor, Border borderVert)
        {
            // A null side is skipped entirely, which is how character borders get only the left
            // item written. A side that is off gets line style none, and its width and color are
            // left as they are.
            if (borderLeft != null)
            {
                if (!currentBordersLeft)
                {
                    borderLeft.LineStyle = WdLineStyle.wdLineStyleNone;
                }
                else
                {
                    // The style is written before the width, and the width before the color. Word
                    // may reset the width when the style changes, so the width has to come after
                    // it.
                    borderLeft.LineStyle = (WdLineStyle)(currentBordersLeftStyleIndex + 1);
                    borderLeft.LineWidth = GetLineWidth(currentBordersLeftWidthIndex);
                    // An unset color (-1) is written as automatic rather than passed through as
                    // -1.
                    borderLeft.Color = (WdColor)(currentBordersLeftColor == -1 ? AutomaticColor : currentBordersLeftColor);
                }
            }

            // Top, right and bottom follow the same order and rules as the left side. Their writes
            // have no guard of their own, so a failure stops the remaining sides and passes up to
            // Apply.
            if (borderTop != null)
            {
                if (!currentBordersTop)
                {
                    borderTop.LineStyle = WdLineStyle.wdLineStyleNone;
                }
                else
                {
                    borderTop.LineStyle = (WdLineStyle)(currentBordersTopStyleIndex + 1);
                    borderTop.LineWidth = GetLineWidth(currentBordersTopWidthIndex);
                    borderTop.Color = (WdColor)(currentBordersTopColor == -1 ? AutomaticColor : currentBordersTopColor);
                }
            }

            if (borderRight != null)
            {
                if (!currentBordersRight)
                {
                    borderRight.LineStyle = WdLineStyle.wdLineStyleNone;
                }
                else
                {
                    borderRight.LineStyle = (WdLineStyle)(currentBordersRightStyleIndex + 1);
                    borderRight.LineWidth = GetLineWidth(currentBordersRightWidthIndex);
                    borderRight.Color = (WdColor)(currentBordersRightColor == -1 ? AutomaticColor : currentBordersRightColor);
                }
            }

            if (borderBottom != null)
            {
                if (!currentBordersBottom)
                {
                    borderBottom.LineStyle = WdLineStyle.wdLineStyleNone;
                }
                else
                {
                    borderBottom.LineStyle = (WdLineStyle)(currentBordersBottomStyleIndex + 1);
                    borderBottom.LineWidth = GetLineWidth(currentBordersBottomWidthIndex);
                    borderBottom.Color = (WdColor)(currentBordersBottomColor == -1 ? AutomaticColor : currentBordersBottomColor);
                }
            }

            if (borderHor != null)
            {
                // Inner lines are guarded separately, so a table or paragraph range that rejects
                // them does not stop the rest of Apply.
                try
                {
                    if (!currentBordersHor)
                    {
                        borderHor.LineStyle = WdLineStyle.wdLineStyleNone;
                    }
                    else
                    {
                        borderHor.LineStyle = (WdLineStyle)(currentBordersHorStyleIndex + 1);
                        borderHor.LineWidth = GetLineWidth(currentBordersHorWidthIndex);
                        borderHor.Color = (WdColor)(currentBordersHorColor == -1 ? AutomaticColor : currentBordersHorColor);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
            }

            // The inner vertical line gets the same separate guard as the horizontal one, and a
            // failure is only logged.
            if (borderVert != null)
            {
                try
                {
                    if (!currentBordersVert)
                    {
                        borderVert.LineStyle = WdLineStyle.wdLineStyleNone;
                    }
                    else
                    {
                        borderVert.LineStyle = (WdLineStyle)(currentBordersVertStyleIndex + 1);
                        borderVert.LineWidth = GetLineWidth(currentBordersVertWidthIndex);
                        borderVert.Color = (WdColor)(currentBordersVertColor == -1 ? AutomaticColor : currentBordersVertColor);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
            }
        }

        /// <summary>
        /// Writes the page fields to the first section's borders and then spreads them across the
        /// document. The side writes have no guard of their own, so a failure stops here and is
        /// logged by Apply's page border catch.
        /// </summary>
        private void ApplyPageBorders(
            Borders borders, Border borderLeft, Border borderTop,
            Border borderRight, Border borderBottom)
        {
            if (borderLeft != null)
            {
                if (!currentPageBordersLeft)
                {
                    borderLeft.LineStyle = WdLineStyle.wdLineStyleNone;
                }
                else
                {
                    borderLeft.LineStyle = (WdLineStyle)(currentPageBordersLeftStyleIndex + 1);
                    borderLeft.LineWidth = GetLineWidth(currentPageBordersLeftWidthIndex);
                    borderLeft.Color = (WdColor)(currentPageBordersLeftColor == -1 ? AutomaticColor : currentPageBordersLeftColor);
                }
            }

            if (borderTop != null)
            {
                if (!currentPageBordersTop)
                {
                    borderTop.LineStyle = WdLineStyle.wdLineStyleNone;
                }
                else
                {
                    borderTop.LineStyle = (WdLineStyle)(currentPageBordersTopStyleIndex + 1);
                    borderTop.LineWidth = GetLineWidth(currentPageBordersTopWidthIndex);
                    borderTop.Color = (WdColor)(currentPageBordersTopColor == -1 ? AutomaticColor : currentPageBordersTopColor);
                }
            }

            if (borderRight != null)
            {
                if (!currentPageBordersRight)
                {
                    borderRight.LineStyle = WdLineStyle.wdLineStyleNone;
                }
                else
                {
                    borderRight.LineStyle = (WdLineStyle)(currentPageBordersRightStyleIndex + 1);
                    borderRight.LineWidth = GetLineWidth(currentPageBordersRightWidthIndex);
                    borderRight.Color = (WdColor)(currentPageBordersRightColor == -1 ? AutomaticColor : currentPageBordersRightColor);
                }
            }

            if (borderBottom != null)
            {
                if (!currentPageBordersBottom)
                {
                    borderBottom.LineStyle = WdLineStyle.wdLineStyleNone;
                }
                else
                {
                    borderBottom.LineStyle = (WdLineStyle)(currentPageBordersBottomStyleIndex + 1);
                    borderBottom.LineWidth = GetLineWidth(currentPageBordersBottomWidthIndex);
                    borderBottom.Color = (WdColor)(currentPageBordersBottomColor == -1 ? AutomaticColor : currentPageBordersBottomColor);
                }
            }

            // Each section-wide option is written only when it differs, which keeps unchanged
            // values out of the undo record.
            if ((int)borders.DistanceFrom != currentPageBordersDistanceFrom)
                borders.DistanceFrom = (WdBorderDistanceFrom)currentPageBordersDistanceFrom;
            if (borders.AlwaysInFront != currentPageBordersAlwaysInFront)
                borders.AlwaysInFront = currentPageBordersAlwaysInFront;
            if (borders.SurroundHeader != currentPageBordersSurroundHeader)
                borders.SurroundHeader = currentPageBordersSurroundHeader;
            if (borders.SurroundFooter != currentPageBordersSurroundFooter)
                borders.SurroundFooter = currentPageBordersSurroundFooter;
            if (borders.JoinBorders != currentPageBordersJoinBorders)
                borders.JoinBorders = currentPageBordersJoinBorders;

            if (borders.DistanceFromLeft != currentPageBordersDistanceFromLeft)
                borders.DistanceFromLeft = currentPageBordersDistanceFromLeft;
            if (borders.DistanceFromTop != currentPageBordersDistanceFromTop)
                borders.DistanceFromTop = currentPageBordersDistanceFromTop;
            if (borders.DistanceFromRight != currentPageBordersDistanceFromRight)
                borders.DistanceFromRight = currentPageBordersDistanceFromRight;
            if (borders.DistanceFromBottom != currentPageBordersDistanceFromBottom)
                borders.DistanceFromBottom = currentPageBordersDistanceFromBottom;

            // The page shadow is written without comparing, like the paragraph shadow.
            borders.Shadow = currentPageBordersShadow;

            // The borders are turned on for the first page and for later pages. Then they are
            // copied to every section, so the settings read from the first section become
            // document-wide.
            borders.EnableFirstPageInSection = true;
            borders.EnableOtherPagesInSection = true;

            borders.ApplyPageBordersToAllSections();
        }

        /// <summary>
        /// Writes the texture and both colors to the Shading object that Apply chose. The caller
        /// releases that object afterwards.
        /// </summary>
        private void ApplyShading(Shading shading)
        {
            // Texture is written only when the chosen index differs from the current one. An index
            // outside 0 to 36 matches no case and changes nothing.
            int styleIndex = GetShadingTextureIndex(shading);

            // Example: the target shows 10 percent (index 3) and the dialog holds 13, so the
            // switch below writes wdTexture50Percent. Had both been 3, nothing would be written.
            if (styleIndex != currentShadingStyleIndex)
            {
                switch (currentShadingStyleIndex)
                {
                    case 0:
                        shading.Texture = WdTextureIndex.wdTextureNone;
                        break;
                    case 1:
                        shading.Texture = WdTextureIndex.wdTextureSolid;
                        break;
                    case 2:
                        shading.Texture = WdTextureIndex.wdTexture5Percent;
                        break;
                    case 3:
                        shading.Texture = WdTextureIndex.wdTexture10Percent;
                        break;
                    case 4:
                        shading.Texture = WdTextureIndex.wdTexture12Pt5Percent;
                        break;
                    case 5:
                        shading.Texture = WdTextureIndex.wdTexture15Percent;
                        break;
                    case 6:
                        shading.Texture = WdTextureIndex.wdTexture20Percent;
                        break;
                    case 7:
                        shading.Texture = WdTextureIndex.wdTexture25Percent;
                        break;
                    case 8:
                        shading.Texture = WdTextureIndex.wdTexture30Percent;
                        break;
                    case 9:
                        shading.Texture = WdTextureIndex.wdTexture35Percent;
                        break;
                    case 10:
                        shading.Texture = WdTextureIndex.wdTexture37Pt5Percent;
                        break;
                    case 11:
                        shading.Texture = WdTextureIndex.wdTexture40Percent;
                        break;
                    case 12:
                        shading.Texture = WdTextureIndex.wdTexture45Percent;
                        break;
                    case 13:
                        shading.Texture = WdTextureIndex.wdTexture50Percent;
                        break;
                    case 14:
                        shading.Texture = WdTextureIndex.wdTexture55Percent;
                        break;
                    case 15:
                        shading.Texture = WdTextureIndex.wdTexture60Percent;
                        break;
                    case 16:
                        shading.Texture = WdTextureIndex.wdTexture62Pt5Percent;
                        break;
                    case 17:
                        shading.Texture = WdTextureIndex.wdTexture65Percent;
                        break;
                    case 18:
                        shading.Texture = WdTextureIndex.wdTexture70Percent;
                        break;
                    case 19:
                        shading.Texture = WdTextureIndex.wdTexture75Percent;
                        break;
                    case 20:
                        shading.Texture = WdTextureIndex.wdTexture80Percent;
                        break;
                    case 21:
                        shading.Texture = WdTextureIndex.wdTexture85Percent;
                        break;
                    case 22:
                        shading.Texture = WdTextureIndex.wdTexture87Pt5Percent;
                        break;
                    case 23:
                        shading.Texture = WdTextureIndex.wdTexture90Percent;
                        break;
                    case 24:
                        shading.Texture = WdTextureIndex.wdTexture95Percent;
                        break;
                    case 25:
                        shading.Texture = WdTextureIndex.wdTextureDarkHorizontal;
                        break;
                    case 26:
                        shading.Texture = WdTextureIndex.wdTextureDarkVertical;
                        break;
                    case 27:
                        shading.Texture = WdTextureIndex.wdTextureDarkDiagonalDown;
                        break;
                    case 28:
                        shading.Texture = WdTextureIndex.wdTextureDarkDiagonalUp;
                        break;
                    case 29:
                        shading.Texture = WdTextureIndex.wdTextureDarkCross;
                        break;
                    case 30:
                        shading.Texture = WdTextureIndex.wdTextureDarkDiagonalCross;
                        break;
                    case 31:
                        shading.Texture = WdTextureIndex.wdTextureHorizontal;
                        break;
                    case 32:
                        shading.Texture = WdTextureIndex.wdTextureVertical;
                        break;
                    case 33:
                        shading.Texture = WdTextureIndex.wdTextureDiagonalDown;
                        break;
                    case 34:
                        shading.Texture = WdTextureIndex.wdTextureDiagonalUp;
                        break;
                    case 35:
                        shading.Texture = WdTextureIndex.wdTextureCross;
                        break;
                    case 36:
                        shading.Texture = WdTextureIndex.wdTextureDiagonalCross;
                        break;
                }
            }

            // Fill and pattern colors are compared as raw integers and written only on a
            // difference. Automatic is carried as AutomaticColor, not as -1.
            if (!((int)shading.BackgroundPatternColor == currentShadingFillColor))
                shading.BackgroundPatternColor = (WdColor)currentShadingFillColor;

            // The foreground color is compared the same way. Because automatic is stored as
            // AutomaticColor, an automatic color that did not change is not written again.
            if ((int)shading.ForegroundPatternColor != currentShadingColor)
                shading.ForegroundPatternColor = (WdColor)currentShadingColor;
        }

        /// <summary>
        /// This is the reverse of the texture switch in ApplyShading. A null shading or an unlisted
        /// texture returns 0, the index for no texture.
        /// </summary>
        private int GetShadingTextureIndex(Shading shading)
        {
            // Called from ApplyShading to learn what the target currently holds before anything is
            // written.
            if (shading != null)
                switch (shading.Texture)
                {
                    case WdTextureIndex.wdTextureNone:
                        return 0;
                    case WdTextureIndex.wdTextureSolid:
                        return 1;
                    case WdTextureIndex.wdTexture5Percent:
                        return 2;
                    case WdTextureIndex.wdTexture10Percent:
                        return 3;
                    case WdTextureIndex.wdTexture12Pt5Percent:
                        return 4;
                    case WdTextureIndex.wdTexture15Percent:
                        return 5;
                    case WdTextureIndex.wdTexture20Percent:
                        return 6;
                    case WdTextureIndex.wdTexture25Percent:
                        return 7;
                    case WdTextureIndex.wdTexture30Percent:
                        return 8;
                    case WdTextureIndex.wdTexture35Percent:
                        return 9;
                    case WdTextureIndex.wdTexture37Pt5Percent:
                        return 10;
                    case WdTextureIndex.wdTexture40Percent:
                        return 11;
                    case WdTextureIndex.wdTexture45Percent:
                        return 12;
                    case WdTextureIndex.wdTexture50Percent:
                        return 13;
                    case WdTextureIndex.wdTexture55Percent:
                        return 14;
                    case WdTextureIndex.wdTexture60Percent:
                        return 15;
                    case WdTextureIndex.wdTexture62Pt5Percent:
                        return 16;
                    case WdTextureIndex.wdTexture65Percent:
                        return 17;
                    case WdTextureIndex.wdTexture70Percent:
                        return 18;
                    case WdTextureIndex.wdTexture75Percent:
                        return 19;
                    case WdTextureIndex.wdTexture80Percent:
                        return 20;
                    case WdTextureIndex.wdTexture85Percent:
                        return 21;
                    case WdTextureIndex.wdTexture87Pt5Percent:
                        return 22;
                    case WdTextureIndex.wdTexture90Percent:
                        return 23;
                    case WdTextureIndex.wdTexture95Percent:
                        return 24;
                    case WdTextureIndex.wdTextureDarkHorizontal:
                        return 25;
                    case WdTextureIndex.wdTextureDarkVertical:
                        return 26;
                    case WdTextureIndex.wdTextureDarkDiagonalDown:
                        return 27;
                    case WdTextureIndex.wdTextureDarkDiagonalUp:
                        return 28;
                    case WdTextureIndex.wdTextureDarkCross:
                        return 29;
                    case WdTextureIndex.wdTextureDarkDiagonalCross:
                        return 30;
                    case WdTextureIndex.wdTextureHorizontal:
                        return 31;
                    case WdTextureIndex.wdTextureVertical:
                        return 32;
                    case WdTextureIndex.wdTextureDiagonalDown:
                        return 33;
                    case WdTextureIndex.wdTextureDiagonalUp:
                        return 34;
                    case WdTextureIndex.wdTextureCross:
                        return 35;
                    case WdTextureIndex.wdTextureDiagonalCross:
                        return 36;
                }

            return 0;
        }
        #endregion
        #region Support classes
        /// <summary>
        /// The numeric values are the indexes of the apply-to list. None (-1) means the selection
        /// has not been classified yet.
        /// </summary>
        public enum BordersApplyTo
        {
            None = -1,
            /// <summary>
            /// Paragraph, Table, Cell and Text each select one branch of the apply-to switches in
            /// Apply. Table and Cell are set only by the table-mode classification.
            /// </summary>
            Paragraph = 0,
            Table = 1,
            Cell = 2,
            Text = 3

        }
        #endregion
        #region Undo utilities
        /// <summary>
        /// Called at the start of each Apply that finds a dirty model and a selection, before any
        /// write.
        /// </summary>
        private void StartUndo()
        {
            try
            {
                // The undo record is fetched fresh for each Apply. If this throws, undoRecord
                // stays null, EndUndo does nothing, and the edits are still made, just without
                // grouping.
                undoRecord = module.WordApp.UndoRecord;
                // The name passed here labels the grouped entry in Word's undo list.
                undoRecord.StartCustomRecord("Borders and Shading Changes");
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        /// <summary>
        /// Called from Apply's outer finally, so it runs after the writes whether they succeeded or
        /// not.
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
                    // The record is released and cleared even if ending it failed, so Unload does
                    // not release it a second time.
                    BriraLin.Common.ComObjects.Release(undoRecord);
                    undoRecord = null;
                }
            }
        }
        #endregion
    }
}
