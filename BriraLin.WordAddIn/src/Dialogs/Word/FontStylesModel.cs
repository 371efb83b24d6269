/*
 * Holds the data behind a Word font-styles dialog. It snapshots the active document's styles into
 * a name-keyed dictionary and an ordered name list, tracks the style at the current selection, and
 * writes changes back through Word's COM object model. InitializeInternalData builds the snapshot
 * and raises OnInitialize, and the getters read from that snapshot, so before it runs they see
 * empty collections. UpdateStyleToMatchSelection, ShowStyleInGallery and ClearFormatting act on
 * the live document, releasing the COM objects they obtain through ComObjects.Release in finally
 * blocks. StartUndo and EndUndo share the undoRecord field, which Unload releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    partial class FontStylesModel
    {
        /// <summary>
        /// Word application taken from the add-in module at construction; every Selection, Document
        /// and UndoRecord in this class is read from it.
        /// </summary>
        private _Application wordApp;
        /// <summary>
        /// Raised at the end of InitializeInternalData even when no document is active or the style
        /// scan failed, so listeners are notified either way.
        /// </summary>
        public event EventHandler OnInitialize;

        /// <summary>
        /// Set to true by the CurrentStyleName and ClearFormating setters, only when the new value
        /// differs from the old one.
        /// </summary>
        private bool dirty = false;
        private BriraLin.WordAddIn.AddinModule module = null;

        /// <summary>
        /// Cached facts about one style. Because this is a struct, changing a stored entry means
        /// reading a copy, editing it and writing it back, as ShowStyleInGallery does.
        /// </summary>
        private struct StyleInfo
        {
            public WdStyleType Type;
            public String Name;
            public bool IsQuickStyle;
            /// <summary>
            /// Set to -1 for every style when the snapshot is built; GetInstancesCountByStyleName
            /// returns it as is.
            /// </summary>
            public int instancesCount;
        }

        /// <summary>
        /// Keyed by the localized style name (NameLocal); InitializeInternalData replaces the whole
        /// dictionary rather than editing it.
        /// </summary>
        private Dictionary<String, StyleInfo> styleList = new Dictionary<string, StyleInfo>();
        /// <summary>
        /// Holds the same names as the styleList keys, in the order Word enumerated them, which
        /// gives the positions used by GetStyleNameByIndex.
        /// </summary>
        private List<String> styleNames = new List<string>();
        /// <summary>
        /// InitializeCurrentSelection writes this field directly, so refreshing from the selection
        /// does not set dirty, unlike the property setter.
        /// </summary>
        private String currentStyleName = null;
        private bool clearFormating = false;
        /// <summary>
        /// Held between StartUndo and EndUndo, and released by EndUndo or Unload.
        /// </summary>
        private UndoRecord undoRecord = null;

        /// <summary>
        /// AddinModule.CurrentInstance must already be set when the model is constructed, since its
        /// WordApp is read here.
        /// </summary>
        public FontStylesModel()
        {
            this.module = BriraLin.WordAddIn.AddinModule.CurrentInstance;
            this.wordApp = this.module.WordApp;
        }

        public string[] QuickStyles
        {
            // Filters on the cached IsQuickStyle flags, so it reflects the last snapshot plus
            // toggles made through ShowStyleInGallery. Dictionary enumeration order is
            // unspecified, so this order need not match AllStyles.
            get { return styleList.Values.Where(style => style.IsQuickStyle).Select((style, index) => style.Name).ToArray(); }
        }

        public string[] AllStyles
        {
            // Returns a new array each call, so callers cannot alter the internal list.
            get { return styleNames.ToArray(); }
        }

        public int StyleCount
        {
            get { return styleNames.Count; }
        }

        public String CurrentStyleName
        {
            get { return currentStyleName; }
            set
            {
                // Comparing first means assigning the same name again leaves dirty unchanged.
                if (currentStyleName != value)
                {
                    currentStyleName = value;
                    this.dirty = true;
                }
            }
        }

        public bool ClearFormating
        {
            get { return clearFormating; }
            set
            {
                // Same change-only rule as CurrentStyleName. This flag is separate from the
                // ClearFormatting method, which does not read it.
                if (clearFormating != value)
                {
                    clearFormating = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// Builds the style data into temporary collections and swaps them in only after every
        /// style has been read, so a COM failure partway through leaves the previous snapshot
        /// intact. Any exception is logged and swallowed, and OnInitialize is raised afterwards in
        /// every case.
        /// </summary>
        public void InitializeInternalData()
        {
            Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                Styles docStyles = null;
                try
                {
                    docStyles = doc.Styles;
                    Dictionary<String, StyleInfo> tempStyleList = new Dictionary<string, StyleInfo>();
                    List<String> tempStyleNames = new List<string>();

                    // Each enumerated Style is released in the inner finally, including when it is
                    // skipped as a duplicate.
                    foreach (Style style in docStyles)
                    {
                        try
                        {
                            string styleName = style.NameLocal;
                            // On a repeated local name the first style seen wins and later ones
                            // are skipped, which keeps the dictionary keys and the name list in
                            // step.
                            if (tempStyleList.ContainsKey(styleName))
                            {
                                // You cannot have two styles with the same firendly name in the same document.  This is actually impossible
                                // however Word COM level considers "Footnote" and "Footnote Text" to be the same so there is an exception.
                                continue;
                            }

                            StyleInfo styleInfo = new StyleInfo
                            {
                                Type = style.Type,
                                Name = styleName,
                                IsQuickStyle = style.QuickStyle,
                                instancesCount = -1
                            };

                            // Both collections get the name together, so an index into styleNames
                            // always has a matching styleList entry.
                            tempStyleList.Add(styleName, styleInfo);
                            tempStyleNames.Add(styleName);
                        }
                        finally
                        {
                            BriraLin.Common.ComObjects.Release(style);
                        }
                    }

                    // Reached only if the whole loop completed; an exception inside it jumps to
                    // the catch before these assignments.
                    styleList = tempStyleList;
                    styleNames = tempStyleNames;

                    // Runs inside the same try, so a failure here is logged like a style-scan
                    // failure, but by then the new snapshot is already in place.
                    InitializeCurrentSelection(doc);
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    // docStyles stays null if reading doc.Styles threw, hence the check; the
                    // document itself is released regardless.
                    if (docStyles != null) BriraLin.Common.ComObjects.Release(docStyles);
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }

            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            EventHandler handler = OnInitialize;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Out-of-range indexes, negative ones included, return null rather than throwing; with
        /// three names, index 3 gives null.
        /// </summary>
        public string GetStyleNameByIndex(int index)
        {
            if (index >= 0 && index < styleNames.Count)
            {
                return styleNames[index];
            }

            return null;
        }

        /// <summary>
        /// Releases the held record without ending it; committing a record is done by EndUndo.
        /// </summary>
        public void Unload()
        {
            if (undoRecord != null)
            {
                BriraLin.Common.ComObjects.Release(undoRecord);
            }
        }

        /// <summary>
        /// Copies formatting from the current selection onto the named style inside one custom undo
        /// record, so the change undoes in one step. Paragraph and paragraph-only targets receive
        /// the selection's font plus paragraph formatting, shading, borders, language and proofing
        /// taken from the selection's style; character targets receive only font name, size, color,
        /// shading and one border. Other target types are left unchanged.
        /// </summary>
        public void UpdateStyleToMatchSelection(string styleName)
        {
            Selection sel = wordApp.Selection;
            if (sel != null)
            {
                try
                {
                    // Only the first style in the returned list is used and released.
                    List<Style> Styles = GetStyleByName(styleName, false);
                    if (Styles.Count > 0)
                    {
                        UndoRecord undoRecord = null;
                        // The cast yields null when the selection's Style is not a Style object.
                        Style selStyle = sel.Style as Style;
                        // Without a selection style only a character target can continue, because
                        // the paragraph branch reads selStyle's type, linked style, language and
                        // proofing.
                        if (selStyle == null && Styles[0].Type != WdStyleType.wdStyleTypeCharacter)
                        {
                            BriraLin.Common.ComObjects.Release(Styles[0]);
                            return;
                        }

                        try
                        {
                            // This local variable hides the undoRecord field, so the record opened
                            // here is not seen by EndUndo or Unload.
                            undoRecord = wordApp.UndoRecord;
                            // Caption shown in Word's undo list; for styleName "Heading 1" it
                            // reads "Update Heading 1 Style to Match Selection".
                            undoRecord.StartCustomRecord(String.Format("Update {0} Style to Match Selection", styleName));
                            if ((Styles[0].Type == WdStyleType.wdStyleTypeParagraph) ||
                                (Styles[0].Type == WdStyleType.wdStyleTypeParagraphOnly))
                            {
                                // Copy font formatting
                                Font selFont = sel.Font;
                                Font styleFont = Styles[0].Font;
                                ParagraphFormat styleParaFormat = Styles[0].ParagraphFormat;

                                // Turned off so that Word does not keep redefining the target
                                // style from later formatting of text that uses it.
                                Styles[0].AutomaticallyUpdate = false;
                                // Font values are read from the selection itself, so direct
                                // formatting on the selected text is included; paragraph values
                                // below come from a style instead.
                                styleFont.Name = selFont.Name;
                                styleFont.Size = selFont.Size;
                                styleFont.Bold = selFont.Bold;
                                styleFont.Italic = selFont.Italic;
                                styleFont.Underline = selFont.Underline;
                                styleFont.UnderlineColor = selFont.UnderlineColor;
                                styleFont.StrikeThrough = selFont.StrikeThrough;
                                styleFont.DoubleStrikeThrough = selFont.DoubleStrikeThrough;
                                styleFont.Outline = selFont.Outline;
                                styleFont.Emboss = selFont.Emboss;
                                styleFont.Shadow = selFont.Shadow;
                                styleFont.Hidden = selFont.Hidden;
                                styleFont.SmallCaps = selFont.SmallCaps;
                                styleFont.AllCaps = selFont.AllCaps;
                                styleFont.Color = selFont.Color;
                                styleFont.Engrave = selFont.Engrave;
                                styleFont.Superscript = selFont.Superscript;
                                styleFont.Subscript = selFont.Subscript;
                                styleFont.Spacing = selFont.Spacing;
                                styleFont.Scaling = selFont.Scaling;
                                styleFont.Kerning = selFont.Kerning;
                                styleFont.Animation = selFont.Animation;
                                styleFont.Ligatures = selFont.Ligatures;
                                styleFont.NumberSpacing = selFont.NumberSpacing;
                                styleFont.NumberForm = selFont.NumberForm;
                                styleFont.StylisticSet = selFont.StylisticSet;
                                styleFont.ContextualAlternates = selFont.ContextualAlternates;

                                Style linkedStyle = null;
                                ParagraphFormat selFormat = null;
                                // When the selection's style is not a paragraph kind, its linked
                                // style is tried. selFormat stays null if there is no link or the
                                // link is not a paragraph style, and then paragraph attributes,
                                // shading and borders of the target are left as they were.
                                if ((selStyle.Type != WdStyleType.wdStyleTypeParagraph) &&
                                    (selStyle.Type != WdStyleType.wdStyleTypeParagraphOnly))
                                {
                                    // For character styles, take the paragraph formatting
                                    // from the linked paragraph style
                                    try
                                    {
                                        // A failure reading LinkStyle is logged and treated as
                                        // having no linked style.
                                        linkedStyle = selStyle.LinkStyle as Style;
                                    }
                                    catch (Exception ex)
                                    {
                                        AppLogger.Warn("Suppressed exception", ex);
                                    }

                                    if (linkedStyle != null)
                                    {
                                        if ((linkedStyle.Type == WdStyleType.wdStyleTypeParagraph) ||
                                            (linkedStyle.Type == WdStyleType.wdStyleTypeParagraphOnly))
                                        {
                                            // This style is linked to a paragraph style, the paragraph
                                            // formatting is associated with that style
                                            selFormat = linkedStyle.ParagraphFormat;
                                        }
                                    }
                                }
                                else
                                {
                                    // This is a paragraph style, it carries its own paragraph formatting
                                    selFormat = selStyle.ParagraphFormat;
                                }

                                if (selFormat != null)
                                {
                                    // Copies the indent, spacing, alignment, pagination and
                                    // outline settings one property at a time from the source
                                    // style's paragraph format.
                                    styleParaFormat.LeftIndent = selFormat.LeftIndent;
                                    styleParaFormat.RightIndent = selFormat.RightIndent;
                                    styleParaFormat.SpaceBefore = selFormat.SpaceBefore;
                                    styleParaFormat.SpaceBeforeAuto = selFormat.SpaceBeforeAuto;
                                    styleParaFormat.SpaceAfter = selFormat.SpaceAfter;
                                    styleParaFormat.SpaceAfterAuto = selFormat.SpaceAfterAuto;
                                    styleParaFormat.LineSpacingRule = selFormat.LineSpacingRule;
                                    styleParaFormat.Alignment = selFormat.Alignment;
                                    styleParaFormat.WidowControl = selFormat.WidowControl;
                                    styleParaFormat.KeepWithNext = selFormat.KeepWithNext;
                                    styleParaFormat.KeepTogether = selFormat.KeepTogether;
                                    styleParaFormat.PageBreakBefore = selFormat.PageBreakBefore;
                                    styleParaFormat.NoLineNumber = selFormat.NoLineNumber;
                                    styleParaFormat.Hyphenation = selFormat.Hyphenation;
                                    styleParaFormat.FirstLineIndent = selFormat.FirstLineIndent;
                                    styleParaFormat.OutlineLevel = selFormat.OutlineLevel;
                                    styleParaFormat.CharacterUnitLeftIndent = selFormat.CharacterUnitLeftIndent;
                                    styleParaFormat.CharacterUnitRightIndent = selFormat.CharacterUnitRightIndent;
                                    styleParaFormat.CharacterUnitFirstLineIndent = selFormat.CharacterUnitFirstLineIndent;
                                    styleParaFormat.LineUnitBefore = selFormat.LineUnitBefore;
                                    styleParaFormat.LineUnitAfter = selFormat.LineUnitAfter;
                                    styleParaFormat.MirrorIndents = selFormat.MirrorIndents;
                                    styleParaFormat.TextboxTightWrap = selFormat.TextboxTightWrap;
                                    styleParaFormat.CollapsedByDefault = selFormat.CollapsedByDefault;

                                    // The spacing flag comes from the same style that supplied
                                    // selFormat: the linked style for a character style, or
                                    // selStyle itself for a paragraph style.
                                    if (selStyle != null)
                                    {
                                        if ((selStyle.Type != WdStyleType.wdStyleTypeParagraph) &&
                                            (selStyle.Type != WdStyleType.wdStyleTypeParagraphOnly))
                                        {
                                            if (linkedStyle != null)
                                            {
                                                Styles[0].NoSpaceBetweenParagraphsOfSameStyle = linkedStyle.NoSpaceBetweenParagraphsOfSameStyle;
                                            }
                                        }
                                        else
                                        {
                                            Styles[0].NoSpaceBetweenParagraphsOfSameStyle = selStyle.NoSpaceBetweenParagraphsOfSameStyle;
                                        }
                                    }
                                }

                                // TabStops
                                styleParaFormat.TabStops.ClearAll();

                                // Shading
                                if (selFormat != null)
                                {
                                    // Shading is copied only when a source paragraph format was
                                    // found.
                                    Shading selShading = selFormat.Shading;
                                    Shading styleShading = styleParaFormat.Shading;

                                    styleShading.Texture = selShading.Texture;
                                    styleShading.ForegroundPatternColor = selShading.ForegroundPatternColor;
                                    styleShading.BackgroundPatternColor = selShading.BackgroundPatternColor;

                                    // Borders
                                    Borders selBorders = selFormat.Borders;
                                    // Only the line styles of the four sides, the four distances
                                    // and the shadow flag are copied; other border properties of
                                    // the target stay as they were.
                                    Borders styleBorders = styleParaFormat.Borders;
                                    unchecked
                                    {
                                        styleBorders[WdBorderType.wdBorderLeft].LineStyle =
                                            selBorders[WdBorderType.wdBorderLeft].LineStyle;
                                    }
                                    unchecked
                                    {
                                        styleBorders[WdBorderType.wdBorderRight].LineStyle =
                                            selBorders[WdBorderType.wdBorderRight].LineStyle;
                                    }
                                    unchecked
                                    {
                                        styleBorders[WdBorderType.wdBorderTop].LineStyle =
                                            selBorders[WdBorderType.wdBorderTop].LineStyle;
                                    }
                                    unchecked
                                    {
                                        styleBorders[WdBorderType.wdBorderBottom].LineStyle =
                                            selBorders[WdBorderType.wdBorderBottom].LineStyle;
                                    }
                                    styleBorders.DistanceFromTop = selBorders.DistanceFromTop;
                                    styleBorders.DistanceFromLeft = selBorders.DistanceFromLeft;
                                    styleBorders.DistanceFromBottom = selBorders.DistanceFromBottom;
                                    styleBorders.DistanceFromRight = selBorders.DistanceFromRight;
                                    styleBorders.Shadow = selBorders.Shadow;
                                }

                                // Languages
                                Styles[0].LanguageID = selStyle.LanguageID;
                                // Language and proofing are taken from the selection's style, not
                                // from the selected text.
                                Styles[0].NoProofing = selStyle.NoProofing;

                                // Frame Attributes
                                Styles[0].Frame.Delete();
                            }
                            else if (Styles[0].Type == WdStyleType.wdStyleTypeCharacter)
                            {
                                // Character targets get a smaller set of font attributes than
                                // paragraph targets.
                                Font selFont = sel.Font;
                                Font styleFont = Styles[0].Font;

                                // Basic font attributes only
                                styleFont.Name = selFont.Name;
                                styleFont.Size = selFont.Size;
                                styleFont.Color = selFont.Color;

                                // Shading
                                Shading selShading = selFont.Shading;
                                Shading styleShading = styleFont.Shading;

                                styleShading.Texture = selShading.Texture;
                                styleShading.ForegroundPatternColor = selShading.ForegroundPatternColor;
                                styleShading.BackgroundPatternColor = selShading.BackgroundPatternColor;

                                // Borders
                                Borders selBorders = selFont.Borders;
                                Borders styleBorders = styleFont.Borders;

                                // Only this single border index's line style and the shadow flag
                                // are copied from the selection's font borders.
                                styleBorders[(WdBorderType)1].LineStyle = selBorders[(WdBorderType)1].LineStyle;
                                styleBorders.Shadow = selBorders.Shadow;
                            }
                        }
                        finally
                        {
                            // Ends the custom record even when a copy step throws, so it is not
                            // left open; the exception still reaches the caller after the
                            // releases.
                            undoRecord.EndCustomRecord();
                            if (selStyle != null) BriraLin.Common.ComObjects.Release(selStyle);
                            BriraLin.Common.ComObjects.Release(Styles[0]);
                        }
                    }
                }
                finally
                {
                    // The selection is released here on every path, including the early return
                    // when no selection style exists.
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
        }

        /// <summary>
        /// Clears the current selection's formatting through Word; it neither reads nor changes the
        /// clearFormating field or dirty.
        /// </summary>
        public void ClearFormatting()
        {
            Selection sel = wordApp.Selection;
            if (sel != null)
            {
                try
                {
                    sel.ClearFormatting();
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name not in the snapshot; for known names it returns
        /// the -1 stored at initialization.
        /// </summary>
        public int GetInstancesCountByStyleName(string styleName)
        {
            return styleList[styleName].instancesCount;
        }

        /// <summary>
        /// Reads the cached flag, not Word's current one; an unknown name throws
        /// KeyNotFoundException.
        /// </summary>
        public bool GetQuickStyleState(string styleName)
        {
            return styleList[styleName].IsQuickStyle;
        }

        /// <summary>
        /// Toggles whether the named style appears in Word's quick style gallery and mirrors the
        /// new flag into the cache. Returns true with state set to the new bool, or false with
        /// state null when no style matched. The name must also be in the cached snapshot,
        /// otherwise the dictionary indexer throws after Word's flag has already been toggled.
        /// </summary>
        public bool ShowStyleInGallery(string styleName, out object state)
        {
            state = null;

            List<Style> Styles = GetStyleByName(styleName, false);
            if (Styles.Count > 0)
            {
                Style style = null;
                try
                {
                    style = Styles[0];
                    style.QuickStyle = !style.QuickStyle;
                    // The value is read back from Word after the toggle, and the cache below
                    // stores the same value.
                    state = style.QuickStyle;

                    StyleInfo styleInfo = styleList[styleName];
                    styleInfo.IsQuickStyle = style.QuickStyle;
                    styleList[styleName] = styleInfo;

                    return true;
                }
                finally
                {
                    if (style != null) BriraLin.Common.ComObjects.Release(style);
                }
            }

            return false;
        }

        /// <summary>
        /// Refreshes only currentStyleName from the selection, leaving the style snapshot
        /// untouched; any exception is logged and swallowed.
        /// </summary>
        public void UpdateSelection()
        {
            Document doc = wordApp.ActiveDocument;
            if (doc != null)
            {
                try
                {
                    InitializeCurrentSelection(doc);
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }

        /// <summary>
        /// Sets currentStyleName to the selection's style name. For a character style whose linked
        /// style is a paragraph style marked Linked, it uses that paragraph style's name, so the
        /// dialog shows the paragraph entry. If nothing can be read, the previous name stays.
        /// </summary>
        private void InitializeCurrentSelection(Document doc)
        {
            Selection sel = wordApp.Selection;
            if (sel != null)
            {
                Style selStyle = null;
                try
                {
                    try
                    {
                        selStyle = sel.Style as Style;
                    }
                    catch (System.Runtime.InteropServices.COMException ex) when (ex.HResult == unchecked((int)0x80004005))
                    {
                        // When reading the selection's style fails with this HRESULT, the method
                        // returns with currentStyleName unchanged; the outer finally still
                        // releases the selection.
                        return;
                    }

                    if (selStyle != null)
                    {
                        currentStyleName = selStyle.NameLocal;

                        if (selStyle.Type == WdStyleType.wdStyleTypeCharacter)
                        {
                            Style linkedStyle = null;
                            try
                            {
                                linkedStyle = selStyle.LinkStyle as Style;
                                // Only wdStyleTypeParagraph qualifies here; a linked
                                // paragraph-only style leaves the character style's own name in
                                // place.
                                if (linkedStyle != null && linkedStyle.Type == WdStyleType.wdStyleTypeParagraph)
                                {
                                    bool isLinked = false;
                                    // A failure reading Linked is logged and counted as not
                                    // linked, so the character style's name is kept.
                                    try { isLinked = linkedStyle.Linked; } catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
                                    if (isLinked)
                                    {
                                        // The current style is the character style that is linked to this paragraph,
                                        // and can be treated as the paragraph style in the combobox
                                        currentStyleName = linkedStyle.NameLocal;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Warn("Suppressed exception", ex);
                            }
                            finally
                            {
                                if (linkedStyle != null) BriraLin.Common.ComObjects.Release(linkedStyle);
                            }
                        }
                    }
                }
                finally
                {
                    if (selStyle != null) BriraLin.Common.ComObjects.Release(selStyle);
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
        }

        /// <summary>
        /// Runs a Word Find with every argument passed as Type.Missing over the first paragraph's
        /// range, shows a message box when Execute reports a match, then writes each word of that
        /// range to the console.
        /// </summary>
        private void RangeFind(Style style)
        {
            Object name = "find me";
            Object missing = System.Type.Missing;
            Document doc = wordApp.ActiveDocument;

            // Word collections are 1-based, so index 1 is the document's first paragraph.
            Range rng = doc.Paragraphs[1].Range;
            Find find = rng.Find;
            Object findText = Type.Missing;
            Object matchCase = Type.Missing;
            Object matchWholeWord = Type.Missing;
            Object matchWildCards = Type.Missing;
            Object matchSoundLike = Type.Missing;
            Object matchAllWordForms = Type.Missing;
            Object forward = Type.Missing;
            Object wrap = Type.Missing;
            Object format = Type.Missing;
            Object replaceWith = Type.Missing;
            Object replace = Type.Missing;
            Object matchKashida = Type.Missing;
            Object matchDiacritics = Type.Missing;
            Object matchAlefHamza = Type.Missing;
            Object matchControl = Type.Missing;

            // Execute takes every argument by reference, which is why each one is held in its own
            // object variable.
            bool found = find.Execute(ref findText, ref matchCase, ref matchWholeWord,
                ref matchWildCards, ref matchSoundLike, ref matchAllWordForms,
                ref forward, ref wrap, ref format, ref replaceWith, ref replace,
                ref matchKashida, ref matchDiacritics, ref matchAlefHamza, ref matchControl);

            if (found)
                MessageBox.Show("Text found.");

            foreach (Range wrd in rng.Words)
            {
                Console.WriteLine(wrd.Text);
            }
        }

        /// <summary>
        /// Opens a custom undo record held in the field until EndUndo. A failure is logged and
        /// swallowed; if StartCustomRecord itself failed, undoRecord still holds the record and
        /// EndUndo will still try to end and release it.
        /// </summary>
        private void StartUndo(string undoName)
        {
            // Create a new record so we can start a new undo action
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
        /// Does nothing when no record is held. Otherwise it ends the record, logging any failure,
        /// and always releases it and clears the field, so a second call is a no-op.
        /// </summary>
        private void EndUndo()
        {
            // Commit the custom undo action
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

    }
}
