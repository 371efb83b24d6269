/*
 * Backs a paragraph-formatting dialog for Word's current selection. It covers alignment, line
 * spacing, space before and after, shading color, borders and the view's show-all setting.
 * InitializeInternalData calls InitializeCurrentSelection to copy these from Word into private
 * fields, then raises OnInitialize so the dialog can read them through the getters. The Update
 * methods change the selection and refresh the matching field, so the getters follow the document
 * without a reload. Indent, alignment, line spacing and shading changes are each wrapped in a
 * custom undo record by StartUndo and EndUndo, which share the undoRecord field, so Word undoes
 * each change as one named step.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Runtime.InteropServices;
using WordApp = Microsoft.Office.Interop.Word._Application;

namespace BriraLin.Dialogs.Word
{
    class SortTextModel
    {
        #region Public
        /// <summary>
        /// Raised after InitializeCurrentSelection, whether or not a document was open.
        /// </summary>
        public event EventHandler OnInitialize;

        public SortTextModel()
        {
            module = BriraLin.WordAddIn.AddinModule.CurrentInstance;
            wordApp = (WordApp)module.WordApp;
        }

        /// <summary>
        /// Setting a different value marks the model dirty. UpdateAlignment writes through this
        /// setter, while InitializeCurrentSelection sets the field directly and leaves dirty
        /// unchanged.
        /// </summary>
        public int CurrentParagraphAlignment // 0-left; 1-center; 2-right; 3-justify
        {
            get { return currentParagraphAlignment; }
            set
            {
                if (currentParagraphAlignment != value)
                {
                    currentParagraphAlignment = value;
                    dirty = true;
                }
            }
        }
        /// <summary>
        /// Index into the fixed line-spacing list of 12, 13.8, 18, 24, 30 and 36 points. It is -1
        /// when the selection's spacing is none of these.
        /// </summary>
        public int CurrentLineSpacingIndex
        {
            get { return currentLineSpacingIndex; }
        }

        /// <summary>
        /// True when the selected paragraphs have no space before, so adding space is the next step
        /// of the toggle in UpdateLineSpacing.
        /// </summary>
        public bool CanAddSpacingBefore
        {
            get { return canAddSpacingBefore; }
        }

        public bool CanAddSpacingAfter
        {
            get { return canAddSpacingAfter; }
        }

        public bool CurrentShowFormatting
        {
            get { return showFormatting; }
        }

        /// <summary>
        /// Returns the stored shading color, except that Word's automatic color is reported as
        /// white.
        /// </summary>
        public int CurrentThemeColor
        {
            get
            {
                if (currentThemeColor == (int)Microsoft.Office.Interop.Word.WdColor.wdColorAutomatic)
                    return (int)Microsoft.Office.Interop.Word.WdColor.wdColorWhite;
                else
                    return currentThemeColor;
            }
        }

        /// <summary>
        /// Set only by InitializeCurrentSelection; no Update method refreshes it.
        /// </summary>
        public bool HasBorders
        {
            get { return hasBorders; }
        }

        public void InitializeInternalData()
        {
            InitializeCurrentSelection();
            if (OnInitialize != null)
                OnInitialize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns at once when no document is open, leaving every field as it was. Otherwise the
        /// selection block and the window block run independently, so a logged failure in the first
        /// still lets the view setting be read. Fields assigned before a failure keep their new
        /// values, and later ones keep their old values.
        /// </summary>
        public void InitializeCurrentSelection()
        {
            if (!HasOpenDocument()) return;
            Selection selection = wordApp.Selection;
            if (selection != null)
            {
                Microsoft.Office.Interop.Word.Shading oShading = null;
                try
                {
                    // The enum value is stored as an int, so left, center, right and justify map
                    // to 0 through 3 as the field comment lists.
                    currentParagraphAlignment = (int)(selection.Paragraphs.Alignment);
                    // Only exact matches count; a spacing of 15 points falls to the default and
                    // gives -1.
                    switch (selection.Paragraphs.LineSpacing)
                    {
                        case 12:
                            currentLineSpacingIndex = 0;
                            break;
                        case 13.8f:
                            currentLineSpacingIndex = 1; ;
                            break;
                        case 18:
                            currentLineSpacingIndex = 2; ;
                            break;
                        case 24:
                            currentLineSpacingIndex = 3; ;
                            break;
                        case 30:
                            currentLineSpacingIndex = 4;
                            break;
                        case 36:
                            currentLineSpacingIndex = 5;
                            break;
                        default:
                            currentLineSpacingIndex = -1;
                            break;
                    }
                    // A nonzero space before means the toggle will remove it, so adding space is
                    // not offered.
                    if (selection.Paragraphs.SpaceBefore != 0)
                        canAddSpacingBefore = false;
                    else
                        canAddSpacingBefore = true;
                    if (selection.Paragraphs.SpaceAfter != 0)
                        canAddSpacingAfter = false;
                    else
                        canAddSpacingAfter = true;
                    oShading = selection.Shading;
                    if (oShading != null)
                    {
                        // Only the background pattern color is kept; an automatic value is mapped
                        // to white later by CurrentThemeColor.
                        currentThemeColor = (int)oShading.BackgroundPatternColor;
                    }
                    // Runs last, so an exception in an earlier read skips it and hasBorders keeps
                    // its old value.
                    hasBorders = SelectionHasBorders(selection);
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                finally
                {
                    if (oShading != null) BriraLin.Common.ComObjects.Release(oShading);
                    // The selection is released here, so the window block below takes its own COM
                    // objects.
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }

            Microsoft.Office.Interop.Word.Window activeWindow = null;
            try
            {
                // A COMException from ActiveWindow is treated like a null window, and the block
                // below is skipped.
                activeWindow = wordApp.ActiveWindow;
            }
            catch (COMException)
            {
                // No active window: the view setting keeps its current value.
            }
            if (activeWindow != null)
            {
                Microsoft.Office.Interop.Word.Pane activePane = null;
                Microsoft.Office.Interop.Word.View view = null;
                try
                {
                    activePane = activeWindow.ActivePane;
                    view = activePane.View;
                    // ShowAll is the view's setting for showing nonprinting characters.
                    showFormatting = view.ShowAll;
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                finally
                {
                    // Released innermost first: view, then pane, then window.
                    if (view != null) BriraLin.Common.ComObjects.Release(view);
                    if (activePane != null) BriraLin.Common.ComObjects.Release(activePane);
                    if (activeWindow != null) BriraLin.Common.ComObjects.Release(activeWindow);
                }
            }
        }

        /// <summary>
        /// Any COMException while reading Documents counts as no open document.
        /// </summary>
        private bool HasOpenDocument()
        {
            Microsoft.Office.Interop.Word.Documents documents = null;
            try
            {
                documents = wordApp.Documents;
                return documents.Count > 0;
            }
            catch (COMException)
            {
                return false;
            }
            finally
            {
                if (documents != null) BriraLin.Common.ComObjects.Release(documents);
            }
        }

        /// <summary>
        /// Releases undoRecord if a StartUndo has not yet been matched by EndUndo.
        /// </summary>
        public void Unload()
        {
            // Release undo record COM object if still held
            if (undoRecord != null)
            {
                BriraLin.Common.ComObjects.Release(undoRecord);
            }
        }

        public void Apply()
        {
            if (dirty)
            {
            }
        }

        /// <summary>
        /// Clears the selection's formatting without an undo record, and no field is refreshed.
        /// Call InitializeCurrentSelection to read the new state.
        /// </summary>
        public void ClearFormatting()
        {
            Selection selection = wordApp.Selection;
            if (selection != null)
            {
                try
                {
                    selection.ClearFormatting();
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
        }

        /// <summary>
        /// Indents or outdents the selected paragraphs as one undo step named Text Indent; no field
        /// is updated.
        /// </summary>
        public void UpdateIndent(bool increase)
        {
            Selection selection = wordApp.Selection;
            if (selection != null)
            {
                Paragraphs coll = null;
                // Started before the try so the EndUndo in the finally block closes the record
                // even when Indent or Outdent throws.
                StartUndo("Text Indent");
                try
                {
                    coll = selection.Paragraphs;
                    if (coll != null)
                    {
                        if (increase)
                            coll.Indent();
                        else
                            coll.Outdent();
                    }
                }
                finally
                {
                    EndUndo();
                    if (coll != null) { BriraLin.Common.ComObjects.Release(coll); }
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
        }
        /// <summary>
        /// Index 0 to 3 selects left, center, right or justify. Any other index changes nothing but
        /// still opens and closes an empty undo record.
        /// </summary>
        public void UpdateAlignment(int index)
        {
            Selection selection = wordApp.Selection;
            if (selection != null)
            {
                Paragraphs coll = null;
                StartUndo("Text Alignment");
                try
                {
                    coll = selection.Paragraphs;
                    if (coll != null)
                    {
                        switch (index)
                        {
                            case 0:
                                coll.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                                // Reads the alignment back from Word so the field holds what Word
                                // applied, and marks the model dirty through the setter.
                                CurrentParagraphAlignment = (int)(coll.Alignment);
                                break;
                            case 1:
                                coll.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                                CurrentParagraphAlignment = (int)(coll.Alignment);
                                break;
                            case 2:
                                coll.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                                CurrentParagraphAlignment = (int)(coll.Alignment);
                                break;
                            case 3:
                                coll.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                                CurrentParagraphAlignment = (int)(coll.Alignment);
                                break;
                        }
                    }
                }
                finally
                {
                    EndUndo();
                    if (coll != null) { BriraLin.Common.ComObjects.Release(coll); }
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
        }

        /// <summary>
        /// Indexes 0 to 5 set a fixed spacing in points and update currentLineSpacingIndex. Indexes
        /// 7 and 8 toggle space before and space after. Other indexes do nothing inside the undo
        /// record.
        /// </summary>
        public void UpdateLineSpacing(int index)
        {
            Selection selection = wordApp.Selection;
            if (selection != null)
            {
                Paragraphs coll = null;
                StartUndo("Line Spacing");
                try
                {
                    coll = selection.Paragraphs;
                    if (coll != null)
                    {
                        switch (index)
                        {
                            case 0:
                                // Skipped when the spacing is already 12, so nothing is written
                                // and the index field is left as it is.
                                if (selection.Paragraphs.LineSpacing != 12)
                                {
                                    selection.Paragraphs.LineSpacing = 12;
                                    currentLineSpacingIndex = 0;
                                }
                                break;
                            case 1:
                                if (selection.Paragraphs.LineSpacing != 13.8f)
                                {
                                    selection.Paragraphs.LineSpacing = 13.8f;
                                    currentLineSpacingIndex = 1;
                                }
                                break;
                            case 2:
                                if (selection.Paragraphs.LineSpacing != 18)
                                {
                                    selection.Paragraphs.LineSpacing = 18;
                                    currentLineSpacingIndex = 2;
                                }
                                break;
                            case 3:
                                if (selection.Paragraphs.LineSpacing != 24)
                                {
                                    selection.Paragraphs.LineSpacing = 24;
                                    currentLineSpacingIndex = 3;
                                }
                                break;
                            case 4:
                                if (selection.Paragraphs.LineSpacing != 30)
                                {
                                    selection.Paragraphs.LineSpacing = 30;
                                    currentLineSpacingIndex = 4;
                                }
                                break;
                            case 5:
                                if (selection.Paragraphs.LineSpacing != 36)
                                {
                                    selection.Paragraphs.LineSpacing = 36;
                                    currentLineSpacingIndex = 5;
                                }
                                break;
                            case 7:
                                // Toggle: existing space before is removed, otherwise 12 points
                                // are added, and canAddSpacingBefore flips to match.
                                if (selection.Paragraphs.SpaceBefore != 0)
                                {
                                    selection.Paragraphs.SpaceBefore = 0;
                                    canAddSpacingBefore = true;
                                }
                                else
                                {
                                    selection.Paragraphs.SpaceBefore = 12;
                                    canAddSpacingBefore = false;
                                }
                                break;
                            case 8:
                                // The same toggle for space after, which adds 8 points.
                                if (selection.Paragraphs.SpaceAfter != 0)
                                {
                                    selection.Paragraphs.SpaceAfter = 0;
                                    canAddSpacingAfter = true;
                                }
                                else
                                {
                                    selection.Paragraphs.SpaceAfter = 8;
                                    canAddSpacingAfter = false;
                                }
                                break;
                        }
                    }
                }
                finally
                {
                    EndUndo();
                    if (coll != null) { BriraLin.Common.ComObjects.Release(coll); }
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
        }

        /// <summary>
        /// Flips the active view's show-all setting and reads it back into showFormatting. There is
        /// no undo record for this view change. Unlike the read in InitializeCurrentSelection, a
        /// COMException from ActiveWindow is not caught here.
        /// </summary>
        public void UpdateShowFormating()
        {
            Microsoft.Office.Interop.Word.Window activeWindow = wordApp.ActiveWindow;
            if (activeWindow != null)
            {
                Microsoft.Office.Interop.Word.Pane activePane = null;
                Microsoft.Office.Interop.Word.View view = null;
                try
                {
                    activePane = activeWindow.ActivePane;
                    view = activePane.View;
                    view.ShowAll = !view.ShowAll;
                    showFormatting = view.ShowAll;
                }
                finally
                {
                    if (view != null) BriraLin.Common.ComObjects.Release(view);
                    if (activePane != null) BriraLin.Common.ComObjects.Release(activePane);
                    if (activeWindow != null) BriraLin.Common.ComObjects.Release(activeWindow);
                }
            }
        }

        /// <summary>
        /// Sets the selection's shading as one undo step: no texture, an automatic foreground and
        /// the given WdColor as the background. Errors are logged, and the field then keeps its old
        /// value.
        /// </summary>
        public void UpdateThemeColor(int color)
        {
            Selection selection = wordApp.Selection;
            if (selection != null)
            {
                Microsoft.Office.Interop.Word.Shading oShading = null;
                StartUndo("Shading Colors");
                try
                {
                    oShading = selection.Shading;
                    if (oShading != null)
                    {
                        // The texture is cleared and the foreground reset so that the shading
                        // shows only the background color.
                        oShading.Texture = WdTextureIndex.wdTextureNone;
                        oShading.ForegroundPatternColor = WdColor.wdColorAutomatic;
                        oShading.BackgroundPatternColor = (Microsoft.Office.Interop.Word.WdColor)color;
                        // store shading color
                        currentThemeColor = color;
                    }
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                finally
                {
                    EndUndo();
                    if (oShading != null) BriraLin.Common.ComObjects.Release(oShading);
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
        }

        /// <summary>
        /// Reports whether any border of the first table in the selection has a line style other
        /// than none. Returns false when the selection has no table.
        /// </summary>
        private bool SelectionHasTableBorders(Selection selection)
        {
            Microsoft.Office.Interop.Word.Table table = null;
            Microsoft.Office.Interop.Word.Tables tables = null;
            Microsoft.Office.Interop.Word.Borders borders = null;
            try
            {
                tables = selection.Tables;
                if (tables.Count == 0)
                    return false;
                table = tables[1];
                borders = table.Borders;
                // Stops at the first border that has a line; the finally block still releases the
                // collections on that early return.
                foreach (Microsoft.Office.Interop.Word.Border oborder in borders)
                {
                    if (oborder.LineStyle != Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleNone)
                    {
                        return true;
                    }
                }
            }
            finally
            {
                if (borders != null) { BriraLin.Common.ComObjects.Release(borders); }
                if (table != null) { BriraLin.Common.ComObjects.Release(table); }
                if (tables != null) { BriraLin.Common.ComObjects.Release(tables); }
            }
            return false;
        }

        /// <summary>
        /// Checks character borders on the selection's font first, then paragraph borders. Returns
        /// true as soon as any border has a line style other than none.
        /// </summary>
        private bool SelectionHasParagraphBorders(Selection selection)
        {
            Font selectionFont = null;
            Borders oBorders = null;
            try
            {
                selectionFont = selection.Font;
                oBorders = selectionFont.Borders;
                foreach (Microsoft.Office.Interop.Word.Border border in oBorders)
                {
                    if (border.LineStyle != Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleNone)
                    {
                        return true;
                    }
                }
            }
            finally
            {
                if (oBorders != null) { BriraLin.Common.ComObjects.Release(oBorders); }
                if (selectionFont != null) { BriraLin.Common.ComObjects.Release(selectionFont); }
            }
            // Reached only when no font border has a line; oBorders is reused for the paragraph
            // borders.
            Microsoft.Office.Interop.Word.ParagraphFormat paraFormat = null;
            try
            {
                paraFormat = selection.ParagraphFormat;
                oBorders = paraFormat.Borders;
                foreach (Microsoft.Office.Interop.Word.Border border in oBorders)
                {
                    if (border.LineStyle != Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleNone)
                    {
                        return true;
                    }
                }
            }
            finally
            {
                if (oBorders != null) { BriraLin.Common.ComObjects.Release(oBorders); }
                if (paraFormat != null) { BriraLin.Common.ComObjects.Release(paraFormat); }
            }
            return false;
        }

        /// <summary>
        /// Table borders decide the result when the selection contains a table; font and paragraph
        /// borders are checked only otherwise.
        /// </summary>
        private bool SelectionHasBorders(Selection selection)
        {
            if (selection.Tables.Count > 0)
                return SelectionHasTableBorders(selection);
            else
                return SelectionHasParagraphBorders(selection);
        }

        /// <summary>
        /// Shared by StartUndo and EndUndo. It is non-null only while a custom record is open, or
        /// after StartCustomRecord has failed.
        /// </summary>
        private Microsoft.Office.Interop.Word.UndoRecord undoRecord = null;
        /// <summary>
        /// Opens a named custom undo record so the Word edits that follow undo together. Failures
        /// are logged, and the edit then runs without a record.
        /// </summary>
        private void StartUndo(String undoName)
        {
            try
            {
                undoRecord = module.WordApp.UndoRecord;
                undoRecord.StartCustomRecord(undoName);
            }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
        }
        /// <summary>
        /// Closes the record, releases it and clears the field so the next StartUndo fetches a new
        /// one. Does nothing when no record was taken.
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

        #endregion // Public
        
        #region Private

        BriraLin.WordAddIn.AddinModule module = null;
        WordApp wordApp;

        /// <summary>
        /// Set by the CurrentParagraphAlignment setter and read by Apply.
        /// </summary>
        bool dirty = false;

        int currentParagraphAlignment = -1; // 0-left; 1-center; 2-right; 3-justify
        /// <summary>
        /// -1 until a known spacing has been read or applied.
        /// </summary>
        int currentLineSpacingIndex = -1;
        bool canAddSpacingBefore = true;
        bool canAddSpacingAfter = true;

        /// <summary>
        /// Default until the active view is first read.
        /// </summary>
        bool showFormatting = true;

        /// <summary>
        /// Raw WdColor value of the shading background.
        /// </summary>
        int currentThemeColor = 0;
        bool hasBorders = false;

        #endregion // Private
    }
}
