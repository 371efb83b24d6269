/*
 * Backs a Word font dialog by keeping a pending copy of the selection's character formatting.
 * InitializeInternalData fills the fields from the current selection. It then recovers the recent
 * font names from the previously saved menu file, builds a fresh XML menu of installed font
 * families, validates it against a schema and saves it beside the assembly. The dialog then
 * changes values through the setters, SelectFont and UpdateFontEffects, each of which sets a
 * shared dirty flag. Apply writes the changed values to the selection inside one custom undo
 * record and may call UpdateLastUsedFonts. That method edits the same in-memory menu document and
 * saves it again, so InitializeInternalData has to run first for the recent list and namespace
 * manager to exist.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using BriraLin.Common;
using BriraLin.WordAddIn;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Most fields start at sentinel values such as -1, an empty name or Unchecked, and are
    /// replaced by what the selection reports. A field still at its sentinel is skipped by Apply,
    /// so a setting that Word reported as unknown or mixed is left as it is in the document unless
    /// the dialog sets it explicitly.
    /// </summary>
    class FontsModel
    {
        #region Public events

        /// <summary>
        /// Raised at the end of InitializeInternalData, and only after the new menu document was
        /// validated and saved. A subscriber can then read the fields and LastFontNames.
        /// </summary>
        public event EventHandler OnInitialize;
        /// <summary>
        /// Raised by UpdateFontEffects after every call, even when the stored values did not
        /// change.
        /// </summary>
        public event EventHandler OnSyncFontEffects;

        #endregion

        #region Public enums and constants

        /// <summary>
        /// Sets both the number of recent fonts kept and the fixed number of items in the
        /// recent-fonts popup.
        /// </summary>
        public static int LAST_USED_FONTS_MAX = 4;

        /// <summary>
        /// Selects which field UpdateFontEffects changes. Six of the nine values form three
        /// exclusive pairs that are updated together, while Bold, Italic and Hidden stand alone.
        /// </summary>
        public enum FontEffectTypes
        {
            StrikeThrought,
            DoubleStrikeThrought,
            Bold,
            Italic,
            Hidden,
            Superscript,
            Subscript,
            Smallcaps,
            Allcaps
        }

        /// <summary>
        /// The numeric values mirror Word's own: -1 is true, 0 is false and 9999999 means undefined
        /// or mixed. Values can therefore be cast to and from the Word font properties without
        /// translation.
        /// </summary>
        public enum ThreeStatesCheck
        {
            Checked = -1, 
            Unchecked = 0,
            Intermediate = 9999999
        }
        #endregion

        #region Private variables

        /// <summary>
        /// Set by each setter on a real change, and by SelectFont and UpdateFontEffects on every
        /// call. While it is false, Apply returns at once without touching the selection or the
        /// undo stack.
        /// </summary>
        private bool dirty = false;
        /// <summary>
        /// The running add-in instance. It supplies the Word application, the undo record through
        /// WordApp and the ribbon invalidation that Apply calls at the end.
        /// </summary>
        private AddinModule module = null;
        /// <summary>
        /// Captured once in the constructor. Selection and Options are fetched from it at the start
        /// of each operation, and the wrappers obtained are released in finally blocks.
        /// </summary>
        private Microsoft.Office.Interop.Word._Application wordApp;
        /// <summary>
        /// Created in InitializeInternalData and reused by UpdateLastUsedFonts for the same bondns
        /// XPath. It stays null until initialisation, so the recent-fonts lookup depends on that
        /// order.
        /// </summary>
        private XmlNamespaceManager xmlFontsNS = null;
        /// <summary>
        /// The menu document that gets built and saved. It is kept in memory after saving so
        /// UpdateLastUsedFonts can replace the recent-fonts popup and save again without rebuilding
        /// the font lists.
        /// </summary>
        private XmlDocument xmlFontsDoc = new XmlDocument();
        /// <summary>
        /// Holds the previously saved menu file. It is loaded only to recover recent font names
        /// before the file at the same path is overwritten.
        /// </summary>
        private XmlDocument xmlLastFontsDoc = new XmlDocument();

        private string[] xsdSchemaFiles = null;
        /// <summary>
        /// Folder of the add-in assembly. Both the Xml output folder and the schema folder are
        /// resolved relative to it.
        /// </summary>
        private string currentDirPath;

        /// <summary>
        /// Apply skips the name while this is null or empty, so an empty value means the font name
        /// is left alone.
        /// </summary>
        private string currentFontName = string.Empty;
        /// <summary>
        /// Size in points. Apply treats -1 as no size to write.
        /// </summary>
        private float currentFontSize = -1;

        /// <summary>
        /// Spacing and position hold magnitudes only, and the sign is kept in the matching index
        /// field. All three stay at -1 when Word reported a mixed value.
        /// </summary>
        private float currentCharactersSpacing = -1f;
        private int currentCharactersPosition = -1;
        private int currentCharactersKerning = -1;
        /// <summary>
        /// The existence of this file gates both reading recent fonts during initialisation and
        /// recording a new one in UpdateLastUsedFonts.
        /// </summary>
        private string uiFontsPath;

        /// <summary>
        /// Ordered most recent first. LastFontNames returns this same list object, so a change made
        /// through it also changes what the next rewrite of the recent-fonts popup contains.
        /// </summary>
        private List<string> lastUsedFontNames = new List<string>();
        /// <summary>
        /// The installed families are used in two places: to build the font popups and, in Apply,
        /// to check a chosen name before it is written.
        /// </summary>
        private InstalledFontCollection installedFonts = new InstalledFontCollection();

        /// <summary>
        /// Holds 0 for sentence case, 1 lower, 2 upper, 3 title word or 4 toggle, matching both the
        /// read switch and the write switch. It is -1 when Word reported wdNextCase.
        /// </summary>
        private int currentSelectionCaseIndex = -1;
        /// <summary>
        /// When true, Apply only clears the formatting and ignores every other field, even values
        /// changed by other setters.
        /// </summary>
        private bool clearAllFormating = false;
        /// <summary>
        /// Each effect holds Word's own value, so Apply can cast it to int, compare it and write it
        /// directly. Intermediate values are never written.
        /// </summary>
        private ThreeStatesCheck fontStrikeThrought = ThreeStatesCheck.Unchecked;
        private ThreeStatesCheck fontDoubleStrikeThrought = ThreeStatesCheck.Unchecked;
        private ThreeStatesCheck fontBold = ThreeStatesCheck.Unchecked;
        private ThreeStatesCheck fontItalic = ThreeStatesCheck.Unchecked;
        private ThreeStatesCheck fontHidden = ThreeStatesCheck.Unchecked;
        private ThreeStatesCheck fontSubscript = ThreeStatesCheck.Unchecked;
        private ThreeStatesCheck fontSuperscript = ThreeStatesCheck.Unchecked;
        private ThreeStatesCheck fontSmallcaps = ThreeStatesCheck.Unchecked;
        private ThreeStatesCheck fontAllcaps = ThreeStatesCheck.Unchecked;
        /// <summary>
        /// Combo-box indices. -1 means nothing usable was read from the selection, and Apply skips
        /// any index below 0.
        /// </summary>
        private int currentNumberSpacingIndex = -1;
        private int currentNumberFormsIndex = -1;
        private int currentLigatureIndex = -1;
        private int currentStylisticSetIndex = -1;
        private int currentUnderlineStyleIndex = -1;
        private int currentCharactersSpacingIndex = -1;
        private int currentCharactersPositionIndex = -1;
        private int currentCharactersScaling = -1;
        private int currentContextualAlternates = -1;
        /// <summary>
        /// A Word colour value as an int. Because 0 is both the starting value and a real colour,
        /// fontColorSet records whether the dialog changed it.
        /// </summary>
        private int currentFontColor = 0;
        /// <summary>
        /// Set only by the CurrentFontColor setter when the value changes, so a change to 0 is
        /// still written by Apply.
        /// </summary>
        private bool fontColorSet = false;
        /// <summary>
        /// Word colour value. Apply writes it only when it is non-zero and an underline style index
        /// of 0 or more was chosen.
        /// </summary>
        private int currentUnderlineColor = 0;
        /// <summary>
        /// Index 0..15 into the highlight colours in Apply's switch. At -1 both the highlight and
        /// the gradient fill are left alone.
        /// </summary>
        private int currentTextHighlightColorIndex = -1; 
        /// <summary>
        /// Index 0 means a solid fill and 1..13 are gradient presets. Apply uses it only inside the
        /// highlight branch.
        /// </summary>
        private int currentGradientColorIndex = -1;
        /// <summary>
        /// Chooses the high-degree variant (0.9 or 0.8) of each gradient preset instead of the low
        /// one (0.2 or 0.1), and for most presets a different angle too.
        /// </summary>
        private bool dimGradient = false;
        /// <summary>
        /// Non-null only between StartUndo and EndUndo, or when an exception left a record in
        /// place.
        /// </summary>
        private UndoRecord undoRecord = null;
        #endregion

        #region Constructor

        /// <summary>
        /// The menu file lives in an Xml folder beside the add-in assembly. CodeBase is a file URI,
        /// so it is turned into a local path first.
        /// </summary>
        public FontsModel()
        {
            // The constructor only resolves references and paths. No selection is read and no file
            // is touched until InitializeInternalData.
            this.module = AddinModule.CurrentInstance;
            this.wordApp = module.WordApp;
            this.currentDirPath = Path.GetDirectoryName(
                new Uri(this.module.GetType().Assembly.CodeBase).LocalPath);
            // Reading the old recent list, deleting an invalid file and saving the new menu all
            // use this single path.
            this.uiFontsPath = Path.Combine(currentDirPath, "Xml", "wdFontsUI.xml");
        }

        #endregion

        #region Public properties
        
        /// <summary>
        /// There is no setter. The name is changed through SelectFont, which marks the model dirty
        /// on every call.
        /// </summary>
        public string CurrentFontName
        {
            get
            {
                return currentFontName;
            }
        }

        public float CurrentFontSize
        {
            get
            {
                return currentFontSize;
            }
            set
            {
                // Like every setter here, this marks the model dirty only on a real change, so
                // reassigning the same value alone never triggers Apply.
                if (currentFontSize != value) {
                    currentFontSize = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// Counts real font names only, because the empty placeholders written to the menu are
        /// never added to the list.
        /// </summary>
        public int LastFontsCount
        {
            get
            {
                return lastUsedFontNames.Count;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy.
        /// </summary>
        public List<string> LastFontNames
        {
            get
            {
                return lastUsedFontNames;
            }
        }

        /// <summary>
        /// A value outside 0..4 still marks the model dirty, but Apply then maps it to wdNextCase
        /// and leaves the text case unchanged.
        /// </summary>
        public int CurrentSelectionCaseIndex
        {
            get
            {
                return currentSelectionCaseIndex;
            }
            set
            {
                if (currentSelectionCaseIndex != value)
                {
                    currentSelectionCaseIndex = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// Once true, Apply calls ClearFormatting on the selection and writes none of the other
        /// settings.
        /// </summary>
        public bool ClearAllFormating
        {
            get
            {
                return clearAllFormating;
            }
            set
            {
                if (clearAllFormating != value)
                {
                    clearAllFormating = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// The effect getters translate the stored Word values into checkbox states. Effects have
        /// no setters because they change only through UpdateFontEffects, which also keeps the
        /// exclusive pairs consistent.
        /// </summary>
        public CheckState FontStrikeThrought
        {
            get
            {
                return FontEffectToCheckedState(fontStrikeThrought);
            }
        }

        public CheckState FontDoubleStrikeThrought
        {
            get
            {
                return FontEffectToCheckedState(fontDoubleStrikeThrought);
            }
        }

        public CheckState FontBold
        {
            get
            {
                return FontEffectToCheckedState(fontBold);
            }
        }

        public CheckState FontItalic
        {
            get
            {
                return FontEffectToCheckedState(fontItalic);
            }
        }

        public CheckState FontHidden
        {
            get
            {
                return FontEffectToCheckedState(fontHidden);
            }
        }

        public CheckState FontSubscript
        {
            get
            {
                return FontEffectToCheckedState(fontSubscript);
            }
        }

        public CheckState FontSuperscript
        {
            get
            {
                return FontEffectToCheckedState(fontSuperscript);
            }
        }

        public CheckState FontSmallcaps
        {
            get
            {
                return FontEffectToCheckedState(fontSmallcaps);
            }
        }

        public CheckState FontAllcaps
        {
            get
            {
                return FontEffectToCheckedState(fontAllcaps);
            }
        }

        /// <summary>
        /// 0 default, 1 proportional, 2 tabular, as read in InitializeCurrentSelection.
        /// </summary>
        public int CurrentNumberSpacingIndex
        {
            get
            {
                return currentNumberSpacingIndex;
            }
            set
            {
                if (currentNumberSpacingIndex != value)
                {
                    currentNumberSpacingIndex = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// 0 default, 1 lining, 2 old-style.
        /// </summary>
        public int CurrentNumberFormsIndex
        {
            get
            {
                return currentNumberFormsIndex;
            }
            set
            {
                if (currentNumberFormsIndex != value)
                {
                    currentNumberFormsIndex = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// 0 none, 1 standard, 2 standard contextual, 3 historical discretionary, 4 all.
        /// </summary>
        public int CurrentLigatureIndex
        {
            get
            {
                return currentLigatureIndex;
            }
            set
            {
                if (currentLigatureIndex != value)
                {
                    currentLigatureIndex = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// 0 default, then 1..4 for stylistic sets 01..04.
        /// </summary>
        public int CurrentStylisticSetIndex
        {
            get
            {
                return currentStylisticSetIndex;
            }
            set
            {
                if (currentStylisticSetIndex != value)
                {
                    currentStylisticSetIndex = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// 0..17 in the single order shared by Apply, InitializeCurrentSelection and
        /// CurrentUnderlineStyleImage.
        /// </summary>
        public int CurrentUnderlineStyleIndex
        {
            get
            {
                return currentUnderlineStyleIndex;
            }
            set
            {
                if (currentUnderlineStyleIndex != value)
                {
                    currentUnderlineStyleIndex = value;
                    this.dirty = true;
                }
            }
        }

        public Image CurrentUnderlineStyleImage
        {
            get
            {
                // Underline index n uses resource underline_(n+1), for example index 2 (single)
                // uses underline_3. Indices 0 (none) and 1 (words only) have no image and return
                // null.
                switch (currentUnderlineStyleIndex)
                {
                    case 2:
                        return BriraLin.WordAddIn.Properties.Resources.underline_3;
                    case 3:
                        return BriraLin.WordAddIn.Properties.Resources.underline_4;
                    case 4:
                        return BriraLin.WordAddIn.Properties.Resources.underline_5;
                    case 5:
                        return BriraLin.WordAddIn.Properties.Resources.underline_6;
                    case 6:
                        return BriraLin.WordAddIn.Properties.Resources.underline_7;
                    case 7:
                        return BriraLin.WordAddIn.Properties.Resources.underline_8;
                    case 8:
                        return BriraLin.WordAddIn.Properties.Resources.underline_9;
                    case 9:
                        return BriraLin.WordAddIn.Properties.Resources.underline_10;
                    case 10:
                        return BriraLin.WordAddIn.Properties.Resources.underline_11;
                    case 11:
                        return BriraLin.WordAddIn.Properties.Resources.underline_12;
                    case 12:
                        return BriraLin.WordAddIn.Properties.Resources.underline_13;
                    case 13:
                        return BriraLin.WordAddIn.Properties.Resources.underline_14;
                    case 14:
                        return BriraLin.WordAddIn.Properties.Resources.underline_15;
                    case 15:
                        return BriraLin.WordAddIn.Properties.Resources.underline_16;
                    case 16:
                        return BriraLin.WordAddIn.Properties.Resources.underline_17;
                    case 17:
                        return BriraLin.WordAddIn.Properties.Resources.underline_18;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Index 0 makes Apply write a spacing of 0 whatever magnitude CurrentCharactersSpacing
        /// holds, so only indices 1 and 2 use the magnitude.
        /// </summary>
        public int CurrentCharactersSpacingIndex
        {
            get
            {
                return currentCharactersSpacingIndex;
            }
            set
            {
                if (currentCharactersSpacingIndex != value)
                {
                    currentCharactersSpacingIndex = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// A magnitude in points. The sign is taken from CurrentCharactersSpacingIndex when Apply
        /// runs.
        /// </summary>
        public float CurrentCharactersSpacing
        {
            get
            {
                return currentCharactersSpacing;
            }
            set
            {
                if (currentCharactersSpacing != value)
                {
                    currentCharactersSpacing = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// As with spacing, index 0 writes a position of 0 whatever magnitude
        /// CurrentCharactersPosition holds.
        /// </summary>
        public int CurrentCharactersPositionIndex
        {
            get
            {
                return currentCharactersPositionIndex;
            }
            set
            {
                if (currentCharactersPositionIndex != value)
                {
                    currentCharactersPositionIndex = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// A magnitude in points, paired with CurrentCharactersPositionIndex for the direction.
        /// </summary>
        public int CurrentCharactersPosition
        {
            get
            {
                return currentCharactersPosition;
            }
            set
            {
                if (currentCharactersPosition != value)
                {
                    currentCharactersPosition = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// Word's kerning threshold, as whole points. -1 means mixed or unknown, and Apply writes
        /// any value of 0 or more.
        /// </summary>
        public int CurrentCharactersKerning
        {
            get
            {
                return currentCharactersKerning;
            }
            set
            {
                if (currentCharactersKerning != value)
                {
                    currentCharactersKerning = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// Percentage width. Apply writes it only when it is above 0, so 0 and -1 both leave
        /// scaling alone.
        /// </summary>
        public int CurrentCharactersScaling
        {
            get
            {
                return currentCharactersScaling;
            }
            set
            {
                if (currentCharactersScaling != value)
                {
                    currentCharactersScaling = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// UI index 0 for off and 1 for on. Apply turns it into Word's 0 or -1.
        /// </summary>
        public int CurrentContextualAlternates
        {
            get
            {
                return currentContextualAlternates;
            }
            set
            {
                if (currentContextualAlternates != value)
                {
                    currentContextualAlternates = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// Changing the value also sets fontColorSet, so the new colour is written even when it is
        /// 0.
        /// </summary>
        public int CurrentFontColor
        {
            get
            {
                return currentFontColor;
            }
            set
            {
                if (currentFontColor != value)
                {
                    currentFontColor = value;
                    fontColorSet = true;
                    this.dirty = true;
                }
            }
        }

        public int CurrentUnderlineColor
        {
            get
            {
                return currentUnderlineColor;
            }
            set
            {
                int val = value;
                // A colour picker value of -1 is normalised to Word's automatic colour before
                // comparing, so picking "automatic" twice does not mark the model dirty.
                if (val == -1) val = (int)WdColor.wdColorAutomatic;
                if (currentUnderlineColor != val)
                {
                    currentUnderlineColor = val;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// Black and automatic both count as no explicit underline colour.
        /// </summary>
        public bool IsUnderlineColorApplied
        {
            get
            {
                return currentUnderlineColor != (int)WdColor.wdColorBlack
                    && currentUnderlineColor != (int)WdColor.wdColorAutomatic;
            }
        }

        /// <summary>
        /// Also decides whether gradients are applied, since Apply handles the gradient preset only
        /// inside the highlight branch.
        /// </summary>
        public int CurrentTextHighlightColorIndex
        {
            get
            {
                return currentTextHighlightColorIndex;
            }
            set
            {
                if (currentTextHighlightColorIndex != value)
                {
                    currentTextHighlightColorIndex = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// Ignored by Apply while CurrentTextHighlightColorIndex is below 0.
        /// </summary>
        public int CurrentGradientColorIndex
        {
            get
            {
                return currentGradientColorIndex;
            }
            set
            {
                if (currentGradientColorIndex != value)
                {
                    currentGradientColorIndex = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// It has no effect when the gradient index is 0 or below, because solid fill and a skipped
        /// gradient ignore it.
        /// </summary>
        public bool DimGradient
        {
            get
            {
                return dimGradient;
            }
            set
            {
                if (dimGradient != value)
                {
                    dimGradient = value;
                    this.dirty = true;
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Meant to run once per instance before the dialog is shown. It reads the selection,
        /// recovers recent fonts from the last saved file, builds a new menu document, validates
        /// and saves it, and then raises OnInitialize. Load, validation and Save can throw to the
        /// caller; only the deletion of the old file is wrapped.
        /// </summary>
        public void InitializeInternalData()
        {
            // Reads the selection before the menu file is rebuilt. The recent fonts must be loaded
            // from the previous file before it is overwritten below.
            InitializeCurrentSelection();

            if (File.Exists(uiFontsPath))
            {

                // A file that is not well-formed XML makes Load throw. The exception leaves the
                // method before the new menu is built or saved.
                xmlLastFontsDoc.Load(uiFontsPath);
                // Passing null as the namespace makes the schema set take the target namespace
                // from the schema file itself.
                xmlLastFontsDoc.Schemas.Add(null, Path.Combine(currentDirPath, "schema", "BriraLin.xsd"));
                // Maps the bondns prefix in the XPath below to the namespace URI of the generated
                // elements. Only the URI has to match the file, not the prefix written in it.
                var xmlLastFontsNS = new XmlNamespaceManager(xmlLastFontsDoc.NameTable);
                xmlLastFontsNS.AddNamespace("bondns", "http://bondinterface.org/customui");
                xmlLastFontsNS.AddNamespace("bondwdns", "http://bondinterface.org/customui/wordui");
                bool isValid = false;
                try
                {
                    // Validate with a null handler throws on the first schema error instead of
                    // reporting it through an event.
                    xmlLastFontsDoc.Validate(null);
                }
                catch
                {
                    isValid = true;
                }

                // The flag is true only when Validate threw. In that case the file is deleted and
                // the recent list stays empty; otherwise the recent names are read from the file.
                if (isValid)
                {
                    try
                    {
                        File.Delete(uiFontsPath);
                    }
                    catch (Exception e)
                    {
                        // A failed delete is logged and ignored, and the file is replaced later
                        // when the new document is saved.
                        AppLogger.Warn("Suppressed exception", e);
                    }
                }
                else
                {
                    // This XPath and the one in UpdateLastUsedFonts depend on the id
                    // popup_F_LastFonts, which is produced by CreatePopupMenu("F", "LastFonts",
                    // false).
                    XmlNode node = xmlLastFontsDoc.SelectSingleNode(
                        "//bondns:popups/bondns:popupMenu[@id='popup_F_LastFonts']", xmlLastFontsNS);
                    if (node != null && node.HasChildNodes)
                    {
                        // Children are visited in document order, so the list keeps the
                        // most-recent-first order in which UpdateLastUsedFonts or CreatePopups
                        // wrote them.
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            // A non-element child such as a comment ends the scan instead of being
                            // skipped.
                            if (childNode.NodeType != XmlNodeType.Element) break;
                            // Reading stops at the first placeholder. CreateMenuItem prefixes ids
                            // with "_", so a placeholder named "empty_N" has an id beginning
                            // "_empty_", and only real font labels reach the list.
                            if (childNode.Attributes["id"].Value.StartsWith("_empty_")) break;
                            // The label attribute is read because it holds the family name with
                            // its spaces, while the id has them removed.
                            lastUsedFontNames.Add(childNode.Attributes["label"].Value);
                        }
                    }
                }
            }

            // The new document gets the same schema and prefix mappings as the loaded one, so
            // UpdateLastUsedFonts can run the same XPath on it and validate it again later.
            xmlFontsDoc.Schemas.Add(null, Path.Combine(currentDirPath, "schema", "BriraLin.xsd"));
            xmlFontsNS = new XmlNamespaceManager(xmlFontsDoc.NameTable);
            xmlFontsNS.AddNamespace("bondns", "http://bondinterface.org/customui");
            xmlFontsNS.AddNamespace("bondwdns", "http://bondinterface.org/customui/wordui");

            // An XmlDocument accepts only one document element. This method therefore builds the
            // menu document once per instance, and a second call would fail here.
            XmlElement root = xmlFontsDoc.CreateElement("customUI", "http://bondinterface.org/customui");
            // customUI holds a single topUI element, which collects the menus, popups and
            // dropdowns sections in that order.
            xmlFontsDoc.AppendChild(root);
            XmlElement ribbon = xmlFontsDoc.CreateElement("topUI", "http://bondinterface.org/customui");
            root.AppendChild(ribbon);

            //Create tab menu
            XmlElement menus = xmlFontsDoc.CreateElement("menus", "http://bondinterface.org/customui");
            ribbon.AppendChild(menus);

            // With no installed families, the file gets an empty menus element and no popups or
            // dropdowns.
            if (installedFonts.Families.Length > 0)
            {
                //Fonts popups
                List<XmlElement> popups = CreatePopups(installedFonts.Families);
                // CreatePopups returns the main popup, any overflow popup and the recent-fonts
                // popup, in that order, and they are appended in the same order.
                if (popups.Count > 0)
                {
                    XmlElement xmlPopups = xmlFontsDoc.CreateElement("popups", "http://bondinterface.org/customui");
                    ribbon.AppendChild(xmlPopups);
                    foreach (XmlElement popup in popups) xmlPopups.AppendChild(popup);
                    // The top menu goes into the menus element created earlier, so in the saved
                    // file the menus section still comes before the popups, even though it gets
                    // its child last.
                    menus.AppendChild(CreateTopMenu("F1", "Select Font"));
                }

                //Create dropdowns
                XmlElement xmlDropdowns = xmlFontsDoc.CreateElement("dropdowns", "http://bondinterface.org/customui");
                // The dropdowns element is written empty, and nothing in this class adds children
                // to it.
                ribbon.AppendChild(xmlDropdowns);
            }
            // The generated document is checked against the schema before it overwrites the file.
            // A schema error throws, leaving the old file in place and skipping OnInitialize.
            xmlFontsDoc.Validate(null);
            // If the add-in folder cannot be written, Save throws to the caller and OnInitialize
            // is not raised.
            xmlFontsDoc.Save(uiFontsPath);
            OnInitialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Releases an undo record left open by an earlier failure. In the normal path EndUndo has
        /// already nulled the field.
        /// </summary>
        public void Unload()
        {
            if (undoRecord != null)
            {
                BriraLin.Common.ComObjects.Release(undoRecord);
            }
        }

        /// <summary>
        /// Always marks the model dirty, even when the same name is selected again. Apply still
        /// compares against the selection before writing.
        /// </summary>
        public void SelectFont(string fontName)
        {
            dirty = true;
            // The name is stored as given, including null or empty, and Apply treats either as no
            // name change.
            currentFontName = fontName;
        }

        /// <summary>
        /// Strikethrough and double strikethrough, subscript and superscript, and small caps and
        /// all caps are mutually exclusive pairs. Checking one clears its partner. Setting one to
        /// Intermediate or Unchecked sets both members of the pair to the same state. Hidden has no
        /// partner and takes the value as given.
        /// </summary>
        public void UpdateFontEffects(FontEffectTypes effectType, ThreeStatesCheck value)
        {
            // Each case sets dirty before it looks at the value. A value not defined in
            // FontEffectTypes changes nothing but still raises OnSyncFontEffects below.
            switch (effectType)
            {
                case FontEffectTypes.StrikeThrought:
                    {
                        dirty = true;
                        switch (value)
                        {
                            // Example: checking strikethrough while double strikethrough is
                            // checked leaves strike at -1 and double at 0, so Apply writes both if
                            // they differ from the selection.
                            case ThreeStatesCheck.Checked:
                                fontStrikeThrought = ThreeStatesCheck.Checked;
                                fontDoubleStrikeThrought = ThreeStatesCheck.Unchecked;
                                break;
                            case ThreeStatesCheck.Intermediate:
                                fontStrikeThrought = ThreeStatesCheck.Intermediate;
                                fontDoubleStrikeThrought = ThreeStatesCheck.Intermediate;
                                break;
                            default:
                                fontStrikeThrought = ThreeStatesCheck.Unchecked;
                                fontDoubleStrikeThrought = ThreeStatesCheck.Unchecked;
                                break;
                        }
                        break;
                    }

                case FontEffectTypes.DoubleStrikeThrought:
                    {
                        dirty = true;
                        switch (value)
                        {
                            case ThreeStatesCheck.Checked:
                                fontDoubleStrikeThrought = ThreeStatesCheck.Checked;
                                fontStrikeThrought = ThreeStatesCheck.Unchecked;
                                break;
                            case ThreeStatesCheck.Intermediate:
                                fontDoubleStrikeThrought = ThreeStatesCheck.Intermediate;
                                fontStrikeThrought = ThreeStatesCheck.Intermediate;
                                break;
                            default:
                                fontDoubleStrikeThrought = ThreeStatesCheck.Unchecked;
                                fontStrikeThrought = ThreeStatesCheck.Unchecked;
                                break;
                        }
                        break;
                    }

                case FontEffectTypes.Bold:
                    {
                        dirty = true;
                        switch (value)
                        {
                            case ThreeStatesCheck.Checked:
                                fontBold = ThreeStatesCheck.Checked;
                                break;
                            case ThreeStatesCheck.Intermediate:
                                fontBold = ThreeStatesCheck.Intermediate;
                                break;
                            default:
                                fontBold = ThreeStatesCheck.Unchecked;
                                break;
                        }
                        break;
                    }

                case FontEffectTypes.Italic:
                    {
                        dirty = true;
                        switch (value)
                        {
                            case ThreeStatesCheck.Checked:
                                fontItalic = ThreeStatesCheck.Checked;
                                break;
                            case ThreeStatesCheck.Intermediate:
                                fontItalic = ThreeStatesCheck.Intermediate;
                                break;
                            default:
                                fontItalic = ThreeStatesCheck.Unchecked;
                                break;
                        }
                        break;
                    }

                case FontEffectTypes.Hidden:
                    {
                        dirty = true;
                        // The value is stored unchanged, so any value other than -1 or 0 is later
                        // shown as Indeterminate and skipped by Apply.
                        fontHidden = value;
                        break;
                    }

                case FontEffectTypes.Subscript:
                    {
                        dirty = true;
                        switch (value)
                        {
                            case ThreeStatesCheck.Checked:
                                fontSubscript = ThreeStatesCheck.Checked;
                                fontSuperscript = ThreeStatesCheck.Unchecked;
                                break;
                            case ThreeStatesCheck.Intermediate:
                                fontSubscript = ThreeStatesCheck.Intermediate;
                                fontSuperscript = ThreeStatesCheck.Intermediate;
                                break;
                            default:
                                fontSubscript = ThreeStatesCheck.Unchecked;
                                fontSuperscript = ThreeStatesCheck.Unchecked;
                                break;
                        }
                        break;
                    }

                case FontEffectTypes.Superscript:
                    {
                        dirty = true;
                        switch (value)
                        {
                            case ThreeStatesCheck.Checked:
                                fontSuperscript = ThreeStatesCheck.Checked;
                                fontSubscript = ThreeStatesCheck.Unchecked;
                                break;
                            case ThreeStatesCheck.Intermediate:
                                fontSuperscript = ThreeStatesCheck.Intermediate;
                                fontSubscript = ThreeStatesCheck.Intermediate;
                                break;
                            default:
                                fontSuperscript = ThreeStatesCheck.Unchecked;
                                fontSubscript = ThreeStatesCheck.Unchecked;
                                break;
                        }
                        break;
                    }

                case FontEffectTypes.Smallcaps:
                    {
                        dirty = true;
                        switch (value)
                        {
                            case ThreeStatesCheck.Checked:
                                fontSmallcaps = ThreeStatesCheck.Checked;
                                fontAllcaps = ThreeStatesCheck.Unchecked;
                                break;
                            case ThreeStatesCheck.Intermediate:
                                fontSmallcaps = ThreeStatesCheck.Intermediate;
                                fontAllcaps = ThreeStatesCheck.Intermediate;
                                break;
                            default:
                                fontSmallcaps = ThreeStatesCheck.Unchecked;
                                fontAllcaps = ThreeStatesCheck.Unchecked;
                                break;
                        }
                        break;
                    }

                case FontEffectTypes.Allcaps:
                    {
                        dirty = true;
                        switch (value)
                        {
                            case ThreeStatesCheck.Checked:
                                fontAllcaps = ThreeStatesCheck.Checked;
                                fontSmallcaps = ThreeStatesCheck.Unchecked;
                                break;
                            case ThreeStatesCheck.Intermediate:
                                fontAllcaps = ThreeStatesCheck.Intermediate;
                                fontSmallcaps = ThreeStatesCheck.Intermediate;
                                break;
                            default:
                                fontAllcaps = ThreeStatesCheck.Unchecked;
                                fontSmallcaps = ThreeStatesCheck.Unchecked;
                                break;
                        }
                        break;
                    }
            }

            // Raised after every call so the dialog can refresh both members of a pair, not just
            // the checkbox the user touched.
            OnSyncFontEffects?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Nothing is written unless some setter changed a value. Every write happens inside one
        /// custom undo record, so the whole dialog change undoes as one step. The lastUsedFontIndex
        /// argument is not read here.
        /// </summary>
        public void Apply(int lastUsedFontIndex)
        {
            // A model whose setters only reassigned existing values returns here, adding nothing
            // to Word's undo stack.
            if (!dirty)
                return; //nothing to apply

            // The Selection wrapper obtained here is released in the finally block below, together
            // with options.
            Microsoft.Office.Interop.Word.Selection selection = wordApp.Selection;
            if (selection != null)
            {

                // Options is read before any change so the highlight branch can update Word's
                // default highlight colour.
                Microsoft.Office.Interop.Word.Options options = wordApp.Options;

                // If the undo record cannot be started, the failure is only logged and the changes
                // are still applied, without grouping.
                StartUndo("Fonts");

                // There is no catch. The finally block ends the undo record, refreshes the ribbon
                // and releases the wrappers even when a Word call throws partway, and the
                // exception still reaches the caller.
                try 
                {
                    // Clearing all formatting replaces every other option. None of the individual
                    // settings are applied in that case.
                    if (clearAllFormating)
                    {
                        // ClearFormatting removes the character and paragraph formatting from the
                        // selection, so the other fields would have nothing consistent to compare
                        // against.
                        selection.ClearFormatting();
                    }
                    else
                    {

                        //Name
                        if (selection.Font.Name != currentFontName && !string.IsNullOrEmpty(currentFontName))
                        {
                            // The name is applied only if it exactly matches an installed family.
                            // Any other name is silently ignored and not added to the recent list.
                            FontFamily fontFamily = installedFonts.Families.FirstOrDefault(e => e.Name == currentFontName);
                            if (fontFamily != null)
                            {
                                selection.Font.Name = currentFontName;
                                // Runs after the name is set, so only fonts actually applied reach
                                // the recent-fonts menu.
                                UpdateLastUsedFonts();
                            }
                        }

                        // -1 means the size was unknown or above 72 when the dialog opened, and is
                        // never written.
                        if (selection.Font.Size != currentFontSize && currentFontSize != -1)
                        {
                            selection.Font.Size = currentFontSize;
                        }

                        Microsoft.Office.Interop.Word.Range selectionRange = selection.Range;

                        //Case
                        if (selectionRange != null)
                        {
                            // wdNextCase acts as a "no change" marker. Only case indices 0..4
                            // produce a real case, and anything else leaves the text case alone.
                            WdCharacterCase characterCase = WdCharacterCase.wdNextCase;
                            // These indices match the ones InitializeCurrentSelection assigns when
                            // it reads the case, so an unchanged dialog writes back the case it
                            // read, and the comparison below then skips it.
                            switch (currentSelectionCaseIndex)
                            {
                                case 0:
                                    characterCase = WdCharacterCase.wdTitleSentence;
                                    break;
                                case 1:
                                    characterCase = WdCharacterCase.wdLowerCase;
                                    break;
                                case 2:
                                    characterCase = WdCharacterCase.wdUpperCase;
                                    break;
                                case 3:
                                    characterCase = WdCharacterCase.wdTitleWord;
                                    break;
                                case 4:
                                    characterCase = WdCharacterCase.wdToggleCase;
                                    break;
                            }

                            if (characterCase != WdCharacterCase.wdNextCase)
                            {
                                // The case is compared before writing, so an unchanged case adds
                                // no entry to the undo record.
                                if (characterCase != selectionRange.Case)
                                {
                                    selectionRange.Case = characterCase;
                                }
                            }
                        }

                        //Effects
                        if (fontStrikeThrought != ThreeStatesCheck.Intermediate)
                            if ((int)fontStrikeThrought != selection.Font.StrikeThrough)
                                selection.Font.StrikeThrough = (int)fontStrikeThrought;
                        // Each effect is written only when it is not Intermediate and differs from
                        // what Word reports. The int cast yields -1 or 0 directly. For example,
                        // fontBold Checked (-1) against a selection that reports 9999999 because
                        // it is partly bold writes -1 and makes the whole selection bold.
                        if (fontDoubleStrikeThrought != ThreeStatesCheck.Intermediate)
                            if ((int)fontDoubleStrikeThrought != selection.Font.DoubleStrikeThrough)
                                selection.Font.DoubleStrikeThrough = (int)fontDoubleStrikeThrought;
                        if (fontBold != ThreeStatesCheck.Intermediate)
                            if ((int)fontBold != selection.Font.Bold)
                                selection.Font.Bold = (int)fontBold;
                        if (fontItalic != ThreeStatesCheck.Intermediate)
                            if ((int)fontItalic != selection.Font.Italic)
                                selection.Font.Italic = (int)fontItalic;
                        if (fontHidden != ThreeStatesCheck.Intermediate)
                            if ((int)fontHidden != selection.Font.Hidden)
                                selection.Font.Hidden = (int)fontHidden;
                        if (fontSubscript != ThreeStatesCheck.Intermediate)
                            if ((int)fontSubscript != selection.Font.Subscript)
                                selection.Font.Subscript = (int)fontSubscript;
                        if (fontSuperscript != ThreeStatesCheck.Intermediate)
                            if ((int)fontSuperscript != selection.Font.Superscript)
                                selection.Font.Superscript = (int)fontSuperscript;
                        if (fontSmallcaps != ThreeStatesCheck.Intermediate)
                            if ((int)fontSmallcaps != selection.Font.SmallCaps)
                                selection.Font.SmallCaps = (int)fontSmallcaps;
                        if (fontAllcaps != ThreeStatesCheck.Intermediate)
                            if ((int)fontAllcaps != selection.Font.AllCaps)
                                selection.Font.AllCaps = (int)fontAllcaps;

                        //Advanced
                        if (currentNumberSpacingIndex >= 0)
                        {
                            // Index 0, and any index above 2, writes the default number spacing.
                            WdNumberSpacing wdNumberSpacing = WdNumberSpacing.wdNumberSpacingDefault;
                            if (currentNumberSpacingIndex == 1) wdNumberSpacing = WdNumberSpacing.wdNumberSpacingProportional;
                            else if (currentNumberSpacingIndex == 2) wdNumberSpacing = WdNumberSpacing.wdNumberSpacingTabular;

                            // Each advanced setting is compared with the selection first, so an
                            // unchanged value is not written.
                            if (selection.Font.NumberSpacing != wdNumberSpacing)
                                selection.Font.NumberSpacing = wdNumberSpacing;
                        }

                        if (currentNumberFormsIndex >= 0)
                        {
                            WdNumberForm wdNumberForm = WdNumberForm.wdNumberFormDefault;
                            // Index 0, and any index above 2, writes the default number form.
                            if (currentNumberFormsIndex == 1) wdNumberForm = WdNumberForm.wdNumberFormLining;
                            else if (currentNumberFormsIndex == 2) wdNumberForm = WdNumberForm.wdNumberFormOldstyle;

                            if (selection.Font.NumberForm != wdNumberForm)
                                selection.Font.NumberForm = wdNumberForm;
                        }

                        // Index 0, and any index above 4, writes wdLigaturesNone. On the read
                        // side, a Word value outside the five mapped ones leaves the index at -1
                        // instead.
                        if (currentLigatureIndex >= 0)
                        {
                            WdLigatures wdLigature = WdLigatures.wdLigaturesNone;
                            switch (currentLigatureIndex)
                            {
                                case 1: wdLigature = WdLigatures.wdLigaturesStandard; break;
                                case 2: wdLigature = WdLigatures.wdLigaturesStandardContextual; break;
                                case 3: wdLigature = WdLigatures.wdLigaturesHistoricalDiscretional; break;
                                case 4: wdLigature = WdLigatures.wdLigaturesAll; break;
                            }

                            if (selection.Font.Ligatures != wdLigature)
                                selection.Font.Ligatures = wdLigature;
                        }

                        if (currentStylisticSetIndex >= 0)
                        {
                            // Only the default and the first four stylistic sets can be chosen,
                            // and an index above 4 writes the default.
                            WdStylisticSet wdStylisticSet = WdStylisticSet.wdStylisticSetDefault;
                            switch (currentStylisticSetIndex)
                            {
                                case 1: wdStylisticSet = WdStylisticSet.wdStylisticSet01; break;
                                case 2: wdStylisticSet = WdStylisticSet.wdStylisticSet02; break;
                                case 3: wdStylisticSet = WdStylisticSet.wdStylisticSet03; break;
                                case 4: wdStylisticSet = WdStylisticSet.wdStylisticSet04; break;
                            }
                            if (selection.Font.StylisticSet != wdStylisticSet)
                                selection.Font.StylisticSet = wdStylisticSet;
                        }

                        //Underline styles
                        WdUnderline wdUnderlineStyle = WdUnderline.wdUnderlineNone;
                        // Index 0 maps to no underline. Indices 1..17 must keep the same order as
                        // the read switch in InitializeCurrentSelection and the images in
                        // CurrentUnderlineStyleImage.
                        if (currentUnderlineStyleIndex >= 0)
                        {
                            // The resulting style is also read by the underline colour step below.
                            // With the index at -1 the style stays none, so no underline colour is
                            // written either.
                            switch (currentUnderlineStyleIndex)
                            {
                                case 1: wdUnderlineStyle = WdUnderline.wdUnderlineWords; break;
                                case 2: wdUnderlineStyle = WdUnderline.wdUnderlineSingle; break;
                                case 3: wdUnderlineStyle = WdUnderline.wdUnderlineDouble; break;
                                case 4: wdUnderlineStyle = WdUnderline.wdUnderlineThick; break;
                                case 5: wdUnderlineStyle = WdUnderline.wdUnderlineDotted; break;
                                case 6: wdUnderlineStyle = WdUnderline.wdUnderlineDottedHeavy; break;
                                case 7: wdUnderlineStyle = WdUnderline.wdUnderlineDash; break;
                                case 8: wdUnderlineStyle = WdUnderline.wdUnderlineDashHeavy; break;
                                case 9: wdUnderlineStyle = WdUnderline.wdUnderlineDashLong; break;
                                case 10: wdUnderlineStyle = WdUnderline.wdUnderlineDashLongHeavy; break;
                                case 11: wdUnderlineStyle = WdUnderline.wdUnderlineDotDash; break;
                                case 12: wdUnderlineStyle = WdUnderline.wdUnderlineDotDashHeavy; break;
                                case 13: wdUnderlineStyle = WdUnderline.wdUnderlineDotDotDash; break;
                                case 14: wdUnderlineStyle = WdUnderline.wdUnderlineDotDotDashHeavy; break;
                                case 15: wdUnderlineStyle = WdUnderline.wdUnderlineWavy; break;
                                case 16: wdUnderlineStyle = WdUnderline.wdUnderlineWavyHeavy; break;
                                case 17: wdUnderlineStyle = WdUnderline.wdUnderlineWavyDouble; break;
                            }
                            if (selection.Font.Underline != wdUnderlineStyle)
                                selection.Font.Underline = wdUnderlineStyle;
                        }

                        // Any positive percentage is passed to Word as it is, with no range check
                        // in this class.
                        if (currentCharactersScaling > 0)
                        {
                            if (selection.Font.Scaling != currentCharactersScaling)
                                selection.Font.Scaling = currentCharactersScaling;
                        }

                        if (currentCharactersSpacingIndex >= 0)
                        {
                            // Example: index 1 with a magnitude of 3 writes 3 points, and index 0
                            // writes 0 even if the magnitude is 3.
                            float wdSpace;
                            // Index 0 means normal, 1 means expanded and 2 means condensed. The UI
                            // keeps the magnitude only. For example, index 2 with a spacing of 1.5
                            // writes -1.5 points.
                            if (currentCharactersSpacingIndex == 0) wdSpace = 0;
                            else if (currentCharactersSpacingIndex == 1) wdSpace = currentCharactersSpacing;
                            else wdSpace = currentCharactersSpacing * -1;

                            if (selection.Font.Spacing != wdSpace)
                                selection.Font.Spacing = wdSpace;
                        }

                        if (currentCharactersPositionIndex >= 0)
                        {
                            // Example: a position read as -3 was stored as index 2 with magnitude
                            // 3, and is written back here as -3 only if Word now reports something
                            // else.
                            int wdPosition;
                            // Index 0 means no offset, 1 means raised and 2 means lowered. The
                            // stored position is a magnitude and is negated for index 2.
                            if (currentCharactersPositionIndex == 0) wdPosition = 0;
                            else if (currentCharactersPositionIndex == 1) wdPosition = currentCharactersPosition;
                            else wdPosition = currentCharactersPosition * -1;

                            if (selection.Font.Position != wdPosition)
                                selection.Font.Position = wdPosition;
                        }

                        // The int is written to Word's float Kerning property. Unlike scaling, a
                        // kerning of 0 is written.
                        if (currentCharactersKerning >= 0)
                        {
                            if ((int)selection.Font.Kerning != currentCharactersKerning)
                                selection.Font.Kerning = currentCharactersKerning;
                        }

                        if (currentContextualAlternates >= 0)
                        {
                            // Word reports and accepts -1 for true and 0 for false. UI index 1
                            // means on, so 1 maps to -1 and any other non-negative index maps to
                            // 0.
                            int wdContextualAlternates = currentContextualAlternates == 1 ? -1 : 0;
                            // Example: UI index 1 gives -1, and Word is set only if it does not
                            // already report -1.
                            if (selection.Font.ContextualAlternates != wdContextualAlternates)
                                selection.Font.ContextualAlternates = wdContextualAlternates;
                        }

                        //Colors
                        if(currentFontColor != 0 || fontColorSet)
                        {
                            // Unlike most settings, the colour is written without first comparing
                            // it to the selection. A non-zero colour read at initialisation is
                            // written back even if the dialog never changed it, and when Color was
                            // mixed and TextColor.RGB was used instead, that one value goes to the
                            // whole selection.
                            selection.Font.Color = (WdColor)currentFontColor;
                        }

                        //Underline color
                        if (wdUnderlineStyle != WdUnderline.wdUnderlineNone)
                        {
                            // A value of 0 is skipped. The automatic value stored for a -1 pick is
                            // non-zero and is written.
                            if (currentUnderlineColor != 0)
                            {
                                selection.Font.UnderlineColor = (WdColor)currentUnderlineColor;
                            }
                        }

                        if (currentTextHighlightColorIndex >= 0)
                        {
                            // Any index outside 0..15 leaves the highlight untouched and stores
                            // wdAuto as the default highlight colour.
                            WdColorIndex wdColorIndex = WdColorIndex.wdAuto;
                            // Each case sets the range highlight and records the same colour for
                            // the default-colour update below. Index 15 removes the highlight and
                            // also makes no-highlight the default.
                            switch (currentTextHighlightColorIndex)
                            {
                                case 0:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdYellow;
                                    wdColorIndex = WdColorIndex.wdYellow;
                                    break;
                                case 1:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdBrightGreen;
                                    wdColorIndex = WdColorIndex.wdBrightGreen;
                                    break;
                                case 2:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdTurquoise;
                                    wdColorIndex = WdColorIndex.wdTurquoise;
                                    break;
                                case 3:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdPink;
                                    wdColorIndex = WdColorIndex.wdPink;
                                    break;
                                case 4:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdBlue;
                                    wdColorIndex = WdColorIndex.wdBlue;
                                    break;
                                case 5:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdRed;
                                    wdColorIndex = WdColorIndex.wdRed;
                                    break;
                                case 6:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdDarkBlue;
                                    wdColorIndex = WdColorIndex.wdDarkBlue;
                                    break;
                                case 7:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdTeal;
                                    wdColorIndex = WdColorIndex.wdTeal;
                                    break;
                                case 8:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdGreen;
                                    wdColorIndex = WdColorIndex.wdGreen;
                                    break;
                                case 9:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdViolet;
                                    wdColorIndex = WdColorIndex.wdViolet;
                                    break;
                                case 10:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdDarkRed;
                                    wdColorIndex = WdColorIndex.wdDarkRed;
                                    break;
                                case 11:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdDarkYellow;
                                    wdColorIndex = WdColorIndex.wdDarkYellow;
                                    break;
                                case 12:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdGray50;
                                    wdColorIndex = WdColorIndex.wdGray50;
                                    break;
                                case 13:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdGray25;
                                    wdColorIndex = WdColorIndex.wdGray25;
                                    break;
                                case 14:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdBlack;
                                    wdColorIndex = WdColorIndex.wdBlack;
                                    break;
                                case 15:
                                    selection.Range.HighlightColorIndex = WdColorIndex.wdNoHighlight;
                                    wdColorIndex = WdColorIndex.wdNoHighlight;
                                    break;
                            }

                            // The chosen highlight also becomes Word's default highlight colour,
                            // so it persists beyond this selection.
                            if (options != null)
                            {
                                if (options.DefaultHighlightColorIndex != wdColorIndex)
                                {
                                    options.DefaultHighlightColorIndex = wdColorIndex;
                                }
                            }

                            // Gradients sit inside the highlight block. They are applied only when
                            // a highlight index (0 or more) has also been chosen.
                            if (currentGradientColorIndex >= 0)
                            {
                                // Each preset fixes a style, a variant and a degree, plus an angle
                                // for every style except from-center. Dim presets 1..8 and 12 use
                                // degree 0.9, and 9..11 and 13 use 0.8. Non-dim presets use 0.2
                                // and 0.1 in the same split. InitializeCurrentSelection maps these
                                // same combinations back to indices, so a change here needs the
                                // matching change there.
                                switch (currentGradientColorIndex)
                                {
                                    // Solid replaces any gradient on the text fill. An index above
                                    // 13 matches no case and leaves the fill unchanged.
                                    case 0: selection.Range.Font.Fill.Solid(); break;
                                    case 1:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalUp,
                                                1, 0.9f);
                                            selection.Range.Font.Fill.GradientAngle = 45;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalUp,
                                                1, 0.2f);
                                            selection.Range.Font.Fill.GradientAngle = 225;
                                        }
                                        break;
                                    case 2:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientHorizontal,
                                                1, 0.9f);
                                            selection.Range.Font.Fill.GradientAngle = 90;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientHorizontal,
                                                1, 0.2f);
                                            selection.Range.Font.Fill.GradientAngle = 270;
                                        }
                                        break;
                                    case 3:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalDown,
                                                1, 0.9f);
                                            selection.Range.Font.Fill.GradientAngle = 135;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalDown,
                                                1, 0.2f);
                                            selection.Range.Font.Fill.GradientAngle = 315;
                                        }
                                        break;
                                    // Example: index 4 with DimGradient true writes DiagonalUp,
                                    // variant 1, degree 0.9 and angle 225. Reading that back
                                    // matches the 225° and exact 0.9 test and gives index 4 again.
                                    case 4:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalUp,
                                                1, 0.9f);
                                            selection.Range.Font.Fill.GradientAngle = 225;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalUp,
                                                1, 0.2f);
                                            selection.Range.Font.Fill.GradientAngle = 45;
                                        }
                                        break;
                                    case 5:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalDown,
                                                1, 0.9f);
                                            selection.Range.Font.Fill.GradientAngle = 315;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalDown,
                                                1, 0.2f);
                                            selection.Range.Font.Fill.GradientAngle = 135;
                                        }
                                        break;
                                    // Indices 6 and 8 use the same vertical style with opposite
                                    // angles. Dim 6 writes 0° and dim 8 writes 180°, while the
                                    // non-dim forms swap them, which is how the read side keeps
                                    // them apart.
                                    case 6:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientVertical,
                                                1, 0.9f);
                                            selection.Range.Font.Fill.GradientAngle = 0;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientVertical,
                                                1, 0.2f);
                                            selection.Range.Font.Fill.GradientAngle = 180;
                                        }
                                        break;
                                    case 7:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientFromCenter,
                                                1, 0.9f);
                                        }
                                        else
                                        {
                                            // Unlike every other case, the non-dim from-center
                                            // variant passes 2 as the variant argument. It also
                                            // sets no GradientAngle, matching the read side, which
                                            // ignores the angle for this style.
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientFromCenter,
                                                2, 0.2f);
                                        }
                                        break;
                                    case 8:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientVertical,
                                                1, 0.9f);
                                            selection.Range.Font.Fill.GradientAngle = 180;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientVertical,
                                                1, 0.2f);
                                            selection.Range.Font.Fill.GradientAngle = 0;
                                        }
                                        break;
                                    // Presets 9 to 11 and 13 use degrees 0.8 and 0.1 instead of
                                    // 0.9 and 0.2. That is the only thing that lets the read side
                                    // tell 9 from 3, 10 from 1, 11 from 5 and 13 from 4, since
                                    // each pair shares style and angles.
                                    case 9:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalDown,
                                                1, 0.8f);
                                            selection.Range.Font.Fill.GradientAngle = 135;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalDown,
                                                1, 0.1f);
                                            selection.Range.Font.Fill.GradientAngle = 315;
                                        }
                                        break;
                                    case 10:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalUp,
                                                1, 0.8f);
                                            selection.Range.Font.Fill.GradientAngle = 45;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalUp,
                                                1, 0.1f);
                                            selection.Range.Font.Fill.GradientAngle = 225;
                                        }
                                        break;
                                    case 11:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalDown,
                                                1, 0.8f);
                                            selection.Range.Font.Fill.GradientAngle = 315;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalDown,
                                                1, 0.1f);
                                            selection.Range.Font.Fill.GradientAngle = 135;
                                        }
                                        break;
                                    // Index 12 is a horizontal preset like index 2 with the angles
                                    // swapped: dim 12 writes 270° where dim 2 writes 90°.
                                    case 12:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientHorizontal,
                                                1, 0.9f);
                                            selection.Range.Font.Fill.GradientAngle = 270;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientHorizontal,
                                                1, 0.2f);
                                            selection.Range.Font.Fill.GradientAngle = 90;
                                        }
                                        break;
                                    // Index 13 relates to index 10 the way index 4 relates to
                                    // index 1: same diagonal-up style and degree, with the angles
                                    // swapped.
                                    case 13:
                                        if (DimGradient)
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalUp,
                                                   1, 0.8f);
                                            selection.Range.Font.Fill.GradientAngle = 225;
                                        }
                                        else
                                        {
                                            selection.Range.Font.Fill.OneColorGradient(MsoGradientStyle.msoGradientDiagonalUp,
                                                1, 0.1f);
                                            selection.Range.Font.Fill.GradientAngle = 45;
                                        }
                                        break;
                                }
                            }
                        }
                    }

                }
                finally
                {
                    // EndUndo runs even when a Word call threw partway, so the writes made before
                    // the failure are still grouped into the custom record.
                    EndUndo();
                    // Asks the host to refresh the ribbon so controls reflect the new formatting.
                    module.InvalidateRibbon();
                    // Releases the Selection wrapper obtained at the start. Options is released
                    // only if Word returned one.
                    BriraLin.Common.ComObjects.Release(selection);
                    if (options != null) BriraLin.Common.ComObjects.Release(options);
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Builds, in menu order, the main font popup, an overflow popup when there are more than
        /// eleven usable names, and the recent-fonts popup. Fonts keep the order of the array
        /// passed in.
        /// </summary>
        private List<XmlElement> CreatePopups(FontFamily[] fonts)
        {
            bool isMoreItem = false;
            List<XmlElement> popups = new List<XmlElement>();

            //Fonts main popup
            XmlElement popup = CreatePopupMenu("F1", "SelectFont", false);
            // The id becomes popup_F1_SelectFont. The top menu item created with "Select Font"
            // strips the space and points to this same id.
            popups.Add(popup);

            // The first popup holds at most 11 fonts on keys F1..F11, with a separator after every
            // 4th (ids _ms1 and _ms2). The 12th font adds a "More" item on F12 and opens an
            // overflow popup that receives every remaining font. For example, with 30 named
            // families the first popup gets 11 fonts and the overflow gets 19, keyed F1..F11 and
            // then F1..F8.
            int fkey = 1, counter = 1;
            // A family name can be listed more than once (fontconfig lists a family under each of
            // its style groups); menu item ids are made from the name, so each name goes in once.
            HashSet<string> addedNames = new HashSet<string>();
            foreach (FontFamily font in fonts)
            {
                // Skipped names do not advance counter or fkey, so the keys of the fonts that are
                // listed stay consecutive.
                if (string.IsNullOrEmpty(font.Name) || !addedNames.Add(font.Name))
                    continue;

                if (!isMoreItem)
                {
                    if (counter < 12)
                    {
                        popup.AppendChild(CreateMenuItem("F" + fkey.ToString(), font.Name, false));
                        if (counter % 4 == 0)
                            popup.AppendChild(CreateMenuSeparator(counter / 4));
                    }
                    else
                    {
                        //Add more item
                        isMoreItem = true;

                        popup.AppendChild(CreateMoreItem("SelectFont"));
                        // Produces the id popup_F12_SelectFont, which must equal the popupId that
                        // CreateMoreItem("SelectFont") writes.
                        popup = CreatePopupMenu("F12", "SelectFont", true);
                        popups.Add(popup);

                        // After the switch, counter is no longer consulted because isMoreItem
                        // stays true. Every later font goes to the overflow popup.
                        fkey = 1; counter = 1;
                        // The font that triggers the switch becomes the first entry of the
                        // overflow popup, on F1, so no font is dropped at the switch.
                        popup.AppendChild(CreateMenuItem("F" + fkey.ToString(), font.Name, false));
                    }
                }
                else
                {
                    // The overflow popup gets no separator elements. Its grouping comes only from
                    // the attributes that CreatePopupMenu adds when autoWrap is true.
                    popup.AppendChild(CreateMenuItem("F" + fkey.ToString(), font.Name, false));
                }

                // Example: in the main popup, font 11 takes F11 and resets fkey to 1 just before
                // the next font triggers the overflow. In the overflow popup the cycle repeats, so
                // overflow fonts 1 and 12 both get F1.
                counter++;
                // Keys cycle F1..F11 so that F12 stays free for the "More" item.
                if (fkey == 11) fkey = 1;
                else fkey++;
            }

            //Last fonts popup
            popup = CreatePopupMenu("F", "LastFonts", false);
            // The recent-fonts popup always has exactly LAST_USED_FONTS_MAX items. Missing entries
            // are padded with placeholders labelled empty_1..empty_4, whose ids begin "_empty_".
            for (int i = 0; i < LAST_USED_FONTS_MAX; i++)
            {
                // The names come from lastUsedFontNames as recovered from the old file earlier in
                // InitializeInternalData, so the recent entries survive the rebuild.
                if (i < lastUsedFontNames.Count)
                    popup.AppendChild(CreateMenuItem("F" + (i + 1).ToString(), lastUsedFontNames[i], false));
                else
                    popup.AppendChild(CreateMenuItem("F" + (i + 1).ToString(), "empty_" + (i + 1).ToString(), false));
            }
            popups.Add(popup);

            return popups;
        }

        /// <summary>
        /// Produces a menu element with fixed id, fontId and showEsc attributes around a single
        /// item. The item is created with createPopup true, so it opens a popup rather than running
        /// a command.
        /// </summary>
        private XmlElement CreateTopMenu(string functionKey, string name)
        {
            XmlElement idButton = xmlFontsDoc.CreateElement("menu", "http://bondinterface.org/customui");
            XmlAttribute attr = xmlFontsDoc.CreateAttribute("id");
            attr.Value = "fontsMenu";
            idButton.Attributes.Append(attr);
            attr = xmlFontsDoc.CreateAttribute("fontId");
            attr.Value = "ButtonMenu";
            idButton.Attributes.Append(attr);
            attr = xmlFontsDoc.CreateAttribute("showEsc");
            attr.Value = "false";
            idButton.Attributes.Append(attr);

            idButton.AppendChild(CreateMenuItem(functionKey, name, true));
            return idButton;
        }

        /// <summary>
        /// The id joins the key and name with underscores and keeps name exactly as given, while
        /// CreateMenuItem strips spaces when it builds a popupId. Callers therefore pass names
        /// without spaces so that both sides match.
        /// </summary>
        private XmlElement CreatePopupMenu(string functionKey, string name, bool autoWrap)
        {
            XmlElement idButton = xmlFontsDoc.CreateElement("popupMenu", "http://bondinterface.org/customui");
            XmlAttribute attr = xmlFontsDoc.CreateAttribute("id");
            attr.Value = "popup_" + functionKey + "_" + name;
            idButton.Attributes.Append(attr);
            // In this class only the overflow popup is created with autoWrap. The values 4 items
            // per section and 12 items are written as fixed strings.
            if (autoWrap)
            {
                attr = xmlFontsDoc.CreateAttribute("itemsInSection");
                attr.Value = "4";
                idButton.Attributes.Append(attr);
                attr = xmlFontsDoc.CreateAttribute("itemsCount");
                attr.Value = "12";
                idButton.Attributes.Append(attr);
                attr = xmlFontsDoc.CreateAttribute("alignment");
                attr.Value = "rowWrap";
                idButton.Attributes.Append(attr);
            }
            return idButton;
        }

        /// <summary>
        /// Builds a menuItem whose label and tag are the raw name. With createPopup false the item
        /// carries the fixed command BriraLin.Word.SelectFont, so every font entry, including
        /// recent entries and placeholders, uses the same command id.
        /// </summary>
        private XmlElement CreateMenuItem(string functionKey, string name, bool createPopup)
        {
            XmlElement idButton = xmlFontsDoc.CreateElement("menuItem", "http://bondinterface.org/customui");
            XmlAttribute attr = xmlFontsDoc.CreateAttribute("id");
            // The id drops spaces and the label keeps them. For example, "Times New Roman" gets id
            // _TimesNewRoman and label "Times New Roman".
            attr.Value = "_" + name.Replace(" ", string.Empty);
            idButton.Attributes.Append(attr);
            attr = xmlFontsDoc.CreateAttribute("fkey");
            attr.Value = functionKey;
            idButton.Attributes.Append(attr);
            attr = xmlFontsDoc.CreateAttribute("label");
            attr.Value = name;
            idButton.Attributes.Append(attr);
            attr = xmlFontsDoc.CreateAttribute("tag");
            attr.Value = name;
            idButton.Attributes.Append(attr);
            if (createPopup)
            {
                attr = xmlFontsDoc.CreateAttribute("popupId");
                // Built with the same pattern as CreatePopupMenu ids. "F1" with "Select Font"
                // gives popup_F1_SelectFont, so the menu opens that popup.
                attr.Value = "popup_" + functionKey + "_" + name.Replace(" ", string.Empty);
            }
            else
            {
                attr = xmlFontsDoc.CreateAttribute("commandId");
                attr.Value = "BriraLin.Word.SelectFont";
            }
            idButton.Attributes.Append(attr);
            return idButton;
        }

        /// <summary>
        /// Every attribute except popupId is a fixed string. CreatePopups adds this item once, as
        /// the last child of the main popup after the eleven fonts and two separators.
        /// </summary>
        private XmlElement CreateMoreItem(string name)
        {
            XmlElement idButton = xmlFontsDoc.CreateElement("menuItem", "http://bondinterface.org/customui");
            XmlAttribute attr = xmlFontsDoc.CreateAttribute("id");
            attr.Value = "_itemMore";
            idButton.Attributes.Append(attr);
            attr = xmlFontsDoc.CreateAttribute("fkey");
            attr.Value = "F12";
            idButton.Attributes.Append(attr);
            attr = xmlFontsDoc.CreateAttribute("label");
            attr.Value = "More";
            idButton.Attributes.Append(attr);
            attr = xmlFontsDoc.CreateAttribute("tag");
            attr.Value = "MORE";
            idButton.Attributes.Append(attr);
            attr = xmlFontsDoc.CreateAttribute("popupId");
            attr.Value = "popup_F12_" + name;
            idButton.Attributes.Append(attr);
            return idButton;
        }

        /// <summary>
        /// The id is _ms followed by the number passed in. CreatePopups passes counter / 4, which
        /// gives 1 and 2.
        /// </summary>
        private XmlElement CreateMenuSeparator(int id)
        {
            XmlElement idButton = xmlFontsDoc.CreateElement("menuSeparator", "http://bondinterface.org/customui");
            XmlAttribute attr = xmlFontsDoc.CreateAttribute("id");
            attr.Value = "_ms" + id.ToString();
            idButton.Attributes.Append(attr);
            return idButton;
        }

        /// <summary>
        /// Copies the selection's font state into the fields. An exception from Word is logged and
        /// swallowed, so fields read before the failure keep their new values and the rest keep
        /// their defaults. The selection wrapper is released either way.
        /// </summary>
        private void InitializeCurrentSelection()
        {
            Microsoft.Office.Interop.Word.Selection selection = wordApp.Selection;
            if (selection != null)
            {
                try
                {
                    currentFontName = selection.Font.Name;
                    // Sizes above 72, including the mixed value 9999999, are stored as -1. Apply
                    // treats -1 as leaving the size unchanged.
                    currentFontSize = selection.Font.Size > 72f ? -1f : selection.Font.Size;

                    // The range is read once and reused below for the case, the highlight and the
                    // gradient reads.
                    Microsoft.Office.Interop.Word.Range selectionRange = selection.Range;
                    // Reading the case on a mixed range reports wdNextCase, which leaves the case
                    // index at -1.
                    if (selectionRange != null && selectionRange.Case != WdCharacterCase.wdNextCase)
                    {
                        // The switch is on the int value. A case outside these five leaves the
                        // index at -1, which Apply treats as no case change.
                        switch ((int)selectionRange.Case)
                        {
                            case (int)WdCharacterCase.wdTitleSentence:
                                currentSelectionCaseIndex = 0;
                                break;
                            case (int)WdCharacterCase.wdLowerCase:
                                currentSelectionCaseIndex = 1;
                                break;
                            case (int)WdCharacterCase.wdUpperCase:
                                currentSelectionCaseIndex = 2;
                                break;
                            case (int)WdCharacterCase.wdTitleWord:
                                currentSelectionCaseIndex = 3;
                                break;
                            case (int)WdCharacterCase.wdToggleCase:
                                currentSelectionCaseIndex = 4;
                                break;
                        }
                    }

                    // Word returns -1, 0 or 9999999 for these properties, and these map one-to-one
                    // onto ThreeStatesCheck. The last value means the selection is mixed.
                    fontStrikeThrought = (ThreeStatesCheck)selection.Font.StrikeThrough;
                    fontDoubleStrikeThrought = (ThreeStatesCheck)selection.Font.DoubleStrikeThrough;
                    fontBold = (ThreeStatesCheck)selection.Font.Bold;
                    fontItalic = (ThreeStatesCheck)selection.Font.Italic;
                    fontHidden = (ThreeStatesCheck)selection.Font.Hidden;
                    fontSubscript = (ThreeStatesCheck)selection.Font.Subscript;
                    fontSuperscript = (ThreeStatesCheck)selection.Font.Superscript;
                    fontSmallcaps = (ThreeStatesCheck)selection.Font.SmallCaps;
                    fontAllcaps = (ThreeStatesCheck)selection.Font.AllCaps;

                    // In these switches, a Word value outside the mapped members leaves the index
                    // at -1, so Apply skips that setting.
                    switch (selection.Font.NumberSpacing)
                    {
                        case WdNumberSpacing.wdNumberSpacingDefault: currentNumberSpacingIndex = 0; break;
                        case WdNumberSpacing.wdNumberSpacingProportional: currentNumberSpacingIndex = 1; break;
                        case WdNumberSpacing.wdNumberSpacingTabular: currentNumberSpacingIndex = 2; break;
                    }
                    switch (selection.Font.NumberForm)
                    {
                        case WdNumberForm.wdNumberFormDefault: currentNumberFormsIndex = 0; break;
                        case WdNumberForm.wdNumberFormLining: currentNumberFormsIndex = 1; break;
                        case WdNumberForm.wdNumberFormOldstyle: currentNumberFormsIndex = 2; break;
                    }
                    switch (selection.Font.Ligatures)
                    {
                        case WdLigatures.wdLigaturesNone: currentLigatureIndex = 0; break;
                        case WdLigatures.wdLigaturesStandard: currentLigatureIndex = 1; break;
                        case WdLigatures.wdLigaturesStandardContextual: currentLigatureIndex = 2; break;
                        case WdLigatures.wdLigaturesHistoricalDiscretional: currentLigatureIndex = 3; break;
                        case WdLigatures.wdLigaturesAll: currentLigatureIndex = 4; break;
                    }

                    switch (selection.Font.StylisticSet)
                    {
                        case WdStylisticSet.wdStylisticSetDefault: currentStylisticSetIndex = 0; break;
                        case WdStylisticSet.wdStylisticSet01: currentStylisticSetIndex = 1; break;
                        case WdStylisticSet.wdStylisticSet02: currentStylisticSetIndex = 2; break;
                        case WdStylisticSet.wdStylisticSet03: currentStylisticSetIndex = 3; break;
                        case WdStylisticSet.wdStylisticSet04: currentStylisticSetIndex = 4; break;
                    }
                    // Example: a double underline gives index 3, which CurrentUnderlineStyleImage
                    // shows as underline_4 and Apply writes back as wdUnderlineDouble.
                    switch (selection.Font.Underline)
                    {
                        case WdUnderline.wdUnderlineNone: currentUnderlineStyleIndex = 0; break;
                        case WdUnderline.wdUnderlineWords: currentUnderlineStyleIndex = 1; break;
                        case WdUnderline.wdUnderlineSingle: currentUnderlineStyleIndex = 2; break;
                        case WdUnderline.wdUnderlineDouble: currentUnderlineStyleIndex = 3; break;
                        case WdUnderline.wdUnderlineThick: currentUnderlineStyleIndex = 4; break;
                        case WdUnderline.wdUnderlineDotted: currentUnderlineStyleIndex = 5; break;
                        case WdUnderline.wdUnderlineDottedHeavy: currentUnderlineStyleIndex = 6; break;
                        case WdUnderline.wdUnderlineDash: currentUnderlineStyleIndex = 7; break;
                        case WdUnderline.wdUnderlineDashHeavy: currentUnderlineStyleIndex = 8; break;
                        case WdUnderline.wdUnderlineDashLong: currentUnderlineStyleIndex = 9; break;
                        case WdUnderline.wdUnderlineDashLongHeavy: currentUnderlineStyleIndex = 10; break;
                        case WdUnderline.wdUnderlineDotDash: currentUnderlineStyleIndex = 11; break;
                        case WdUnderline.wdUnderlineDotDashHeavy: currentUnderlineStyleIndex = 12; break;
                        case WdUnderline.wdUnderlineDotDotDash: currentUnderlineStyleIndex = 13; break;
                        case WdUnderline.wdUnderlineDotDotDashHeavy: currentUnderlineStyleIndex = 14; break;
                        case WdUnderline.wdUnderlineWavy: currentUnderlineStyleIndex = 15; break;
                        case WdUnderline.wdUnderlineWavyHeavy: currentUnderlineStyleIndex = 16; break;
                        case WdUnderline.wdUnderlineWavyDouble: currentUnderlineStyleIndex = 17; break;
                    }

                    // Scaling stays at -1 for mixed selections, and Apply writes scaling only when
                    // the value is above 0.
                    if (selection.Font.Scaling != 9999999)
                    {
                        currentCharactersScaling = selection.Font.Scaling;
                    }

                    // 9999999 is Word's value for a selection with mixed settings. In that case
                    // the spacing fields keep their -1 defaults, and Apply then skips spacing.
                    if (selection.Font.Spacing != 9999999)
                    {
                        // Example: a spacing of 1.5 gives index 1 with magnitude 1.5, and a
                        // spacing of 0 gives index 0, which Apply writes back as 0.
                        float spacing = selection.Font.Spacing;
                        if (spacing == 0)
                        {
                            currentCharactersSpacingIndex = 0;
                            currentCharactersSpacing = spacing;
                        }
                        else if (spacing > 0)
                        {
                            currentCharactersSpacingIndex = 1;
                            currentCharactersSpacing = spacing;
                        }
                        else
                        {
                            // Negative spacing is stored as a positive magnitude with index 2. For
                            // example, -2 becomes index 2 and spacing 2, which Apply negates back.
                            currentCharactersSpacingIndex = 2;
                            currentCharactersSpacing = spacing * -1;
                        }
                    }

                    if (selection.Font.Position != 9999999)
                    {
                        int position = selection.Font.Position;
                        if (position == 0)
                        {
                            currentCharactersPositionIndex = 0;
                            currentCharactersPosition = position;
                        }
                        else if (position > 0)
                        {
                            currentCharactersPositionIndex = 1;
                            currentCharactersPosition = position;
                        }
                        else
                        {
                            currentCharactersPositionIndex = 2;
                            // Same sign split as spacing: a position of -3 becomes index 2 and
                            // position 3.
                            currentCharactersPosition = position * -1;
                        }
                    }

                    if (selection.Font.Kerning != 9999999)
                    {
                        // Kerning is read as a float and truncated to whole points. Apply writes
                        // it only when the value is 0 or more.
                        currentCharactersKerning = (int)selection.Font.Kerning;
                    }

                    // Word's -1 becomes UI index 1 and 0 becomes 0. Apply performs the reverse
                    // conversion.
                    if (selection.Font.ContextualAlternates != 9999999)
                    {
                        if (selection.Font.ContextualAlternates == -1)
                            currentContextualAlternates = 1;
                        else
                            currentContextualAlternates = 0;
                    }

                    // When the selection reports a mixed colour, the RGB of TextColor is tried
                    // next. The colour stays 0 only if that is mixed too.
                    if ((int)selection.Font.Color != 9999999)
                    {
                        currentFontColor = (int)selection.Font.Color;
                    }
                    else
                    {
                        if (selection.Font.TextColor.RGB != 9999999)
                            currentFontColor = selection.Font.TextColor.RGB;
                    }

                    // A mixed underline colour keeps the field at 0, which Apply does not write.
                    if ((int)selection.Font.UnderlineColor != 9999999)
                    {
                        currentUnderlineColor = (int)selection.Font.UnderlineColor;
                    }

                    // A mixed highlight (9999999) leaves the index at -1, so Apply leaves the
                    // highlight alone and skips gradients too.
                    if (selectionRange != null && (int)selectionRange.HighlightColorIndex != 9999999)
                    {
                        // Same 0..15 order as Apply's highlight switch. A highlight outside the
                        // mapped colours leaves the index at -1.
                        switch (selectionRange.HighlightColorIndex)
                        {
                            case WdColorIndex.wdYellow: currentTextHighlightColorIndex = 0; break;
                            case WdColorIndex.wdBrightGreen: currentTextHighlightColorIndex = 1; break;
                            case WdColorIndex.wdTurquoise: currentTextHighlightColorIndex = 2; break;
                            case WdColorIndex.wdPink: currentTextHighlightColorIndex = 3; break;
                            case WdColorIndex.wdBlue: currentTextHighlightColorIndex = 4; break;
                            case WdColorIndex.wdRed: currentTextHighlightColorIndex = 5; break;
                            case WdColorIndex.wdDarkBlue: currentTextHighlightColorIndex = 6; break;
                            case WdColorIndex.wdTeal: currentTextHighlightColorIndex = 7; break;
                            case WdColorIndex.wdGreen: currentTextHighlightColorIndex = 8; break;
                            case WdColorIndex.wdViolet: currentTextHighlightColorIndex = 9; break;
                            case WdColorIndex.wdDarkRed: currentTextHighlightColorIndex = 10; break;
                            case WdColorIndex.wdDarkYellow: currentTextHighlightColorIndex = 11; break;
                            case WdColorIndex.wdGray50: currentTextHighlightColorIndex = 12; break;
                            case WdColorIndex.wdGray25: currentTextHighlightColorIndex = 13; break;
                            case WdColorIndex.wdBlack: currentTextHighlightColorIndex = 14; break;
                            case WdColorIndex.wdNoHighlight: currentTextHighlightColorIndex = 15; break;
                        }
                    }

                    // A mixed gradient colour type is shown as index 0, which Apply turns into a
                    // solid fill.
                    if (selectionRange.Font.Fill.GradientColorType == MsoGradientColorType.msoGradientColorMixed)
                    {
                        currentGradientColorIndex = 0; //solid
                    }
                    else
                    {
                        // The angle stays 0 for from-center, which is why the from-center case
                        // below tests only the degree.
                        float gradientAngle = 0;
                        float gradientDegree = selectionRange.Font.Fill.GradientDegree;
                        MsoGradientStyle gradientStyle = selectionRange.Font.Fill.GradientStyle;
                        // From-center gradients have no meaningful angle, so the angle is read
                        // only for the other styles. For from-center, only the degree decides the
                        // index.
                        if (gradientStyle != MsoGradientStyle.msoGradientFromCenter)
                            gradientAngle = selectionRange.Font.Fill.GradientAngle;

                        switch (gradientStyle)
                        {
                            case MsoGradientStyle.msoGradientDiagonalUp: //diagonal up
                                // Maps a read-back gradient to the index that Apply writes. Dim
                                // variants use degree 0.9 or 0.8 and are compared exactly. Non-dim
                                // variants use 0.2 or 0.1 and are compared after rounding to one
                                // decimal. For example, index 1 is written as DiagonalUp at 45°
                                // with 0.9 when dim, and at 225° with 0.2 when not dim, so both
                                // pairs map back to 1. The angle and degree pairs here must stay
                                // in step with the Apply switch.
                                if (gradientAngle == 45f && gradientDegree == 0.9f) currentGradientColorIndex = 1;
                                else if (gradientAngle == 225f && gradientDegree == 0.9f) currentGradientColorIndex = 4;
                                else if (gradientAngle == 45f && gradientDegree == 0.8f) currentGradientColorIndex = 10;
                                else if (gradientAngle == 225f && gradientDegree == 0.8f) currentGradientColorIndex = 13;
                                else if (gradientAngle == 225f && Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 1;
                                else if (gradientAngle == 45f && Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 4;
                                else if (gradientAngle == 225f && Math.Round(gradientDegree, 1) == 0.1) currentGradientColorIndex = 10;
                                else if (gradientAngle == 45f && Math.Round(gradientDegree, 1) == 0.1) currentGradientColorIndex = 13;

                                break;
                            // Degree 0.9 is compared exactly at 90° but after rounding at 270°.
                            // Both are combinations Apply writes: dim index 2 uses 90° and dim
                            // index 12 uses 270°.
                            case MsoGradientStyle.msoGradientHorizontal: //horizontal
                                if (gradientAngle == 90f && gradientDegree == 0.9f) currentGradientColorIndex = 2;
                                else if (gradientAngle == 270f && Math.Round(gradientDegree, 1) == 0.9) currentGradientColorIndex = 12;
                                else if (gradientAngle == 270f && Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 2;
                                else if (gradientAngle == 0f && Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 8;
                                else if (gradientAngle == 90f && Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 12;
                                break;
                            case MsoGradientStyle.msoGradientDiagonalDown: //diagonal down
                                // Same scheme as diagonal up: an exact 0.9 or 0.8 for dim presets
                                // 3, 5, 9 and 11, and a rounded 0.2 or 0.1 at the opposite angles
                                // for the non-dim forms of the same presets.
                                if (gradientAngle == 135f && gradientDegree == 0.9f) currentGradientColorIndex = 3;
                                else if (gradientAngle == 315f && gradientDegree == 0.9f) currentGradientColorIndex = 5;
                                else if (gradientAngle == 135f && gradientDegree == 0.8f) currentGradientColorIndex = 9;
                                else if (gradientAngle == 315f && gradientDegree == 0.8f) currentGradientColorIndex = 11;
                                else if (gradientAngle == 315f && Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 3;
                                else if (gradientAngle == 135f && Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 5;
                                else if (gradientAngle == 315f && Math.Round(gradientDegree, 1) == 0.1) currentGradientColorIndex = 9;
                                else if (gradientAngle == 135f && Math.Round(gradientDegree, 1) == 0.1) currentGradientColorIndex = 11;
                                break;
                            case MsoGradientStyle.msoGradientVertical: //vertical
                                // Dim 6 and 8 are matched exactly at 0° and 180° with 0.9. The
                                // non-dim forms, at the swapped angles with 0.2, map to the same
                                // indices.
                                if (gradientAngle == 0f && gradientDegree == 0.9f) currentGradientColorIndex = 6;
                                else if (gradientAngle == 180f && gradientDegree == 0.9f) currentGradientColorIndex = 8;
                                else if (gradientAngle == 180f && Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 6;
                                else if (gradientAngle == 0f && Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 8;
                                break;
                            case MsoGradientStyle.msoGradientFromCenter: //from center
                                // Both the dim and non-dim from-center writes map to index 7. A
                                // degree that matches neither leaves the index at -1, so Apply
                                // skips the gradient.
                                if (gradientDegree == 0.9f) currentGradientColorIndex = 7;
                                else if (Math.Round(gradientDegree, 1) == 0.2) currentGradientColorIndex = 7;
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // After this, InitializeInternalData continues and builds the menu with
                    // whatever was read before the failure.
                    AppLogger.Warn("Suppressed exception", e);
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
        }

        private Color ConvertFromWordColor(Microsoft.Office.Interop.Word.WdColor value)
        {
            byte alpha = 0xFF;
            int ic = value.GetHashCode();
            string hex = ic.ToString("X").PadLeft(6, '0');
            string blueStr = hex.Substring(0, 2);
            string greenStr = hex.Substring(2, 2);
            string redStr = hex.Substring(4, 2);
            byte blue = byte.Parse(blueStr, System.Globalization.NumberStyles.AllowHexSpecifier);
            byte green = byte.Parse(greenStr, System.Globalization.NumberStyles.AllowHexSpecifier);
            byte red = byte.Parse(redStr, System.Globalization.NumberStyles.AllowHexSpecifier);

            if (hex.Length == 8)
            {
                string alphaStr = hex.Substring(6, 2);
                alpha = byte.Parse(alphaStr, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            return Color.FromArgb(alpha, red, green, blue);
        }

        /// <summary>
        /// Called from Apply right after a new font name is written. It updates the in-memory list,
        /// rebuilds the recent-fonts popup in the menu document and saves the file, so the menu
        /// shows the new name without rerunning InitializeInternalData.
        /// </summary>
        private void UpdateLastUsedFonts()
        {
            // A font already in the list is neither moved to the front nor rewritten to the file.
            if (lastUsedFontNames.Contains(currentFontName))
                return;

            // The list and menu change only when the menu file already exists. Otherwise the font
            // is not recorded at all.
            if (File.Exists(uiFontsPath))
            {
                // Keeps most-recent-first ordering capped at LAST_USED_FONTS_MAX. With four
                // entries the oldest is dropped before the new name goes to index 0.
                if (lastUsedFontNames.Count >= LAST_USED_FONTS_MAX)
                    lastUsedFontNames.RemoveAt(LAST_USED_FONTS_MAX - 1);
                // Example: with [A, B, C, D] and the new font E, D is removed and E is inserted
                // first, giving [E, A, B, C].
                lastUsedFontNames.Insert(0, currentFontName);

                // The lookup runs on the document built during initialisation, not on the previous
                // file. The node is null only if the recent popup was never built, and then only
                // the in-memory list changes.
                XmlNode node = xmlFontsDoc.SelectSingleNode(
                    "//bondns:popups/bondns:popupMenu[@id='popup_F_LastFonts']", xmlFontsNS);
                if (node != null)
                {
                    // RemoveAll drops attributes as well as children, so the id must be re-added.
                    // Without it the XPath lookup would not find this popup on the next update.
                    node.RemoveAll();
                    XmlAttribute attr = xmlFontsDoc.CreateAttribute("id");
                    attr.Value = "popup_F_LastFonts";
                    node.Attributes.Append(attr);

                    for (int i = 0; i < LAST_USED_FONTS_MAX; i++)
                    {
                        if (i < lastUsedFontNames.Count)
                            node.AppendChild(CreateMenuItem("F" + (i + 1).ToString(), lastUsedFontNames[i], false));
                        else
                            node.AppendChild(CreateMenuItem("F" + (i + 1).ToString(), "empty_" + (i + 1).ToString(), false));
                    }

                    // The whole menu file is rewritten on each new font, after the schema check
                    // passes.
                    xmlFontsDoc.Validate(null);
                    // A schema error here throws out of Apply after the name was already written.
                    // Apply's finally block still closes the undo record and releases the
                    // selection.
                    xmlFontsDoc.Save(uiFontsPath);
                }
            }
        }

        /// <summary>
        /// Maps Word's three states onto the checkbox states. Any value other than -1 or 0 is shown
        /// as Indeterminate.
        /// </summary>
        private CheckState FontEffectToCheckedState(ThreeStatesCheck effect)
        {
            if (effect == ThreeStatesCheck.Checked) return System.Windows.Forms.CheckState.Checked;
            else if (effect == ThreeStatesCheck.Unchecked) return System.Windows.Forms.CheckState.Unchecked;
            else return System.Windows.Forms.CheckState.Indeterminate;
        }

        /// <summary>
        /// The record is kept in a field so that EndUndo, or Unload if EndUndo never ran, can
        /// release it.
        /// </summary>
        private void StartUndo(string undoName)
        {
            try
            {
                // If StartCustomRecord throws, the field already holds the record, so EndUndo
                // still calls EndCustomRecord on it and releases it.
                undoRecord = module.WordApp.UndoRecord;
                undoRecord.StartCustomRecord(undoName);
            }
            catch (Exception e)
            {
                AppLogger.Warn("Suppressed exception", e);
            }
        }

        private void EndUndo()
        {
            if (undoRecord != null)
            {
                try
                {
                    // Closes the group opened in StartUndo. Errors are logged rather than thrown,
                    // so Apply's finally block goes on to the ribbon refresh and the releases.
                    undoRecord.EndCustomRecord();
                }
                catch (Exception e)
                {
                    AppLogger.Warn("Suppressed exception", e);
                }
                finally
                {
                    // Released and cleared even if ending the record fails, so a later StartUndo
                    // never reuses a stale wrapper.
                    BriraLin.Common.ComObjects.Release(undoRecord);
                    undoRecord = null;
                }
            }
        }
        #endregion
    }
}
