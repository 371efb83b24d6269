using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using System.Runtime.InteropServices;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    partial class FontStylesModel
    {
        /// <summary>
        /// Applies the chosen style to the selection, or clears the selection's formatting when
        /// ClearFormating is set, as one undo step. Both flags are reset afterwards.
        /// </summary>
        public void Apply()
        {
            if (clearFormating)
            {
                ClearFormatting();
                clearFormating = false;
                dirty = false;
                return;
            }

            if (String.IsNullOrEmpty(currentStyleName))
                return;

            List<Style> styles = GetStyleByName(currentStyleName, false);
            if (styles.Count == 0)
                return;

            Selection sel = wordApp.Selection;
            if (sel != null)
            {
                StartUndo(String.Format("Apply {0} Style", currentStyleName));
                try
                {
                    sel.Style = styles[0];
                    dirty = false;
                }
                finally
                {
                    EndUndo();
                    BriraLin.Common.ComObjects.Release(sel);
                    ReleaseStyles(styles);
                }
            }
            else
            {
                ReleaseStyles(styles);
            }
        }

        /// <summary>
        /// Selects the first paragraph of the document that has the style, so that Word can then
        /// select the text with the same formatting. False when no paragraph has it.
        /// </summary>
        public bool SelectFirstInstance(string styleName)
        {
            if (String.IsNullOrEmpty(styleName))
                return false;

            Document doc = wordApp.ActiveDocument;
            if (doc == null)
                return false;

            Paragraphs paragraphs = null;
            try
            {
                paragraphs = doc.Paragraphs;
                for (int i = 1; i <= paragraphs.Count; i++)
                {
                    Paragraph paragraph = paragraphs[i];
                    Style style = null;
                    try
                    {
                        style = paragraph.Range.Style as Style;
                        if (style != null && style.NameLocal == styleName)
                        {
                            paragraph.Range.Select();
                            return true;
                        }
                    }
                    finally
                    {
                        if (style != null) BriraLin.Common.ComObjects.Release(style);
                        BriraLin.Common.ComObjects.Release(paragraph);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            finally
            {
                if (paragraphs != null) BriraLin.Common.ComObjects.Release(paragraphs);
                BriraLin.Common.ComObjects.Release(doc);
            }
            return false;
        }

        /// <summary>
        /// Deletes the selected text (the instances of a style once Word has selected them) as one
        /// undo step.
        /// </summary>
        public void DeleteSelection(string undoName)
        {
            Selection sel = wordApp.Selection;
            if (sel != null)
            {
                StartUndo(undoName);
                try
                {
                    sel.Delete();
                }
                finally
                {
                    EndUndo();
                    BriraLin.Common.ComObjects.Release(sel);
                }
            }
        }

        /// <summary>
        /// Gives the style a new name and reloads the style lists. False when there is no style of
        /// that name or the new name is empty.
        /// </summary>
        public bool RenameStyle(string styleName, string newName)
        {
            if (String.IsNullOrEmpty(newName))
                return false;

            List<Style> styles = GetStyleByName(styleName, false);
            if (styles.Count == 0)
                return false;

            try
            {
                styles[0].NameLocal = newName;
            }
            finally
            {
                ReleaseStyles(styles);
            }

            if (currentStyleName == styleName)
                currentStyleName = newName;
            InitializeInternalData();
            return true;
        }

        /// <summary>
        /// The styles of the active document named styleName; with all false only the first one.
        /// The caller releases them.
        /// </summary>
        private List<Style> GetStyleByName(string styleName, bool all)
        {
            List<Style> result = new List<Style>();
            if (String.IsNullOrEmpty(styleName))
                return result;

            Document doc = wordApp.ActiveDocument;
            if (doc == null)
                return result;

            Styles docStyles = null;
            try
            {
                docStyles = doc.Styles;
                foreach (Style style in docStyles)
                {
                    if (style.NameLocal == styleName && (all || result.Count == 0))
                        result.Add(style);
                    else
                        BriraLin.Common.ComObjects.Release(style);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            finally
            {
                if (docStyles != null) BriraLin.Common.ComObjects.Release(docStyles);
                BriraLin.Common.ComObjects.Release(doc);
            }
            return result;
        }

        private static void ReleaseStyles(List<Style> styles)
        {
            foreach (Style style in styles)
                BriraLin.Common.ComObjects.Release(style);
        }
    }
}
