using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    internal partial class SearchNavigationModel
    {
        /// <summary>
        /// Selects the match of a search result: in the text (where notes and comments keep their
        /// reference), or in the header or footer it was found in.
        /// </summary>
        public void SelectResult(int index)
        {
            FoundRangeInfo info = foundRanges[index];
            Document doc = wordApp.ActiveDocument;
            if (doc == null)
                return;
            Range range = null;
            try
            {
                bool inText = info.Type == WdStoryType.wdMainTextStory || info.Type == WdStoryType.wdFootnotesStory
                    || info.Type == WdStoryType.wdEndnotesStory || info.Type == WdStoryType.wdCommentsStory;
                if (inText)
                    SwitchToMainDocView();
                range = inText ? doc.Content : doc.StoryRanges[info.Type];
                range.SetRange(info.Start, info.End);
                range.Select();
            }
            finally
            {
                if (range != null) BriraLin.Common.ComObjects.Release(range);
                BriraLin.Common.ComObjects.Release(doc);
            }
        }

        /// <summary>
        /// Lists the document's headings (the paragraphs with an outline level) in document order
        /// for the Headings tab: each is indented by two spaces per level below 1.
        /// </summary>
        private void SearchHeadings(Document doc)
        {
            headings.Clear();
            foundHeadings.Clear();

            Paragraphs paragraphs = doc.Paragraphs;
            if (paragraphs == null)
                return;
            try
            {
                for (int i = 1; i <= paragraphs.Count; i++)
                {
                    if (exitPending) break;
                    Paragraph paragraph = paragraphs[i];
                    Range range = null;
                    try
                    {
                        WdOutlineLevel level = paragraph.OutlineLevel;
                        if (level == WdOutlineLevel.wdOutlineLevelBodyText)
                            continue;
                        range = paragraph.Range;
                        string text = (range.Text ?? string.Empty).Trim('\r', '\n', '\a', ' ', '\t');
                        if (text.Length == 0)
                            continue;

                        foundHeadings.Add(new FoundHeadingsInfo()
                        {
                            Start = range.Start,
                            End = range.End,
                            Page = (int)range.get_Information(WdInformation.wdActiveEndAdjustedPageNumber),
                            Text = text,
                            Level = level,
                            Highlight = false
                        });
                        headings.Add(GetLevelPrefix((int)level) + text);
                    }
                    finally
                    {
                        if (range != null) BriraLin.Common.ComObjects.Release(range);
                        BriraLin.Common.ComObjects.Release(paragraph);
                    }
                }
            }
            finally
            {
                BriraLin.Common.ComObjects.Release(paragraphs);
            }
        }

        /// <summary>
        /// Finds the tables of the main text and of the text boxes.
        /// </summary>
        private bool FindAllTables(Document doc)
        {
            bool bSuccess = false;
            Range content = doc.Content;
            try
            {
                if (FindTablesInRange(content, 0))
                    bSuccess = true;
            }
            finally
            {
                if (content != null) BriraLin.Common.ComObjects.Release(content);
            }
            if (ForEachShape(doc, (shape, indexes) => SearchTablesInShape(shape, WdStoryType.wdTextFrameStory, indexes)))
                bSuccess = true;
            return bSuccess;
        }

        /// <summary>
        /// Finds the equations of the main text and of the text boxes.
        /// </summary>
        private bool FindAllEquations(Document doc)
        {
            bool bSuccess = false;
            Range content = doc.Content;
            try
            {
                if (FindEquationsInRange(content))
                    bSuccess = true;
            }
            finally
            {
                if (content != null) BriraLin.Common.ComObjects.Release(content);
            }
            if (ForEachShape(doc, (shape, indexes) => SearchEquationsInShape(shape, WdStoryType.wdTextFrameStory, indexes)))
                bSuccess = true;
            return bSuccess;
        }

        /// <summary>
        /// Finds the graphics: the pictures in the text and the floating shapes, each at its
        /// place (the anchor of a floating shape).
        /// </summary>
        private bool FindAllShapes(Document doc)
        {
            bool bSuccess = false;

            InlineShapes inlineShapes = doc.InlineShapes;
            if (inlineShapes != null)
            {
                try
                {
                    for (int i = 1; i <= inlineShapes.Count; i++)
                    {
                        if (exitPending) break;
                        InlineShape inlineShape = inlineShapes[i];
                        Range range = null;
                        try
                        {
                            range = inlineShape.Range;
                            if (AddShapeResult(range, i, "Picture " + i))
                                bSuccess = true;
                        }
                        finally
                        {
                            if (range != null) BriraLin.Common.ComObjects.Release(range);
                            BriraLin.Common.ComObjects.Release(inlineShape);
                        }
                    }
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(inlineShapes);
                }
            }

            Shapes shapes = doc.Shapes;
            if (shapes != null)
            {
                try
                {
                    for (int i = 1; i <= shapes.Count; i++)
                    {
                        if (exitPending) break;
                        object index = i;
                        Shape shape = shapes[index];
                        Range anchor = null;
                        try
                        {
                            anchor = shape.Anchor;
                            string name = string.IsNullOrEmpty(shape.Name) ? "Shape " + i : shape.Name;
                            if (AddShapeResult(anchor, InlineShapesCount(doc) + i, name))
                                bSuccess = true;
                        }
                        finally
                        {
                            if (anchor != null) BriraLin.Common.ComObjects.Release(anchor);
                            BriraLin.Common.ComObjects.Release(shape);
                        }
                    }
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(shapes);
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// The floating shapes are numbered after the pictures in the text.
        /// </summary>
        private static int InlineShapesCount(Document doc)
        {
            InlineShapes inlineShapes = doc.InlineShapes;
            if (inlineShapes == null)
                return 0;
            try
            {
                return inlineShapes.Count;
            }
            finally
            {
                BriraLin.Common.ComObjects.Release(inlineShapes);
            }
        }

        private bool AddShapeResult(Range range, int index, string name)
        {
            if (range == null)
                return false;
            int pageNumber = (int)range.get_Information(WdInformation.wdActiveEndAdjustedPageNumber);
            FoundRangeInfo info = new FoundRangeInfo()
            {
                Start = range.Start,
                End = range.End,
                StartInFrame = -1,
                EndInFrame = -1,
                Type = WdStoryType.wdMainTextStory,
                Page = pageNumber,
                Index = index,
                ShapeIndexes = null,
                Name = name,
                IsShape = true,
                IsTable = false,
                IsEquation = false,
                IsFootnoteEndnote = false,
                IsComment = false,
                HeadingIndex = -1,
                RangeObj = currentHighlightAll ? range.Duplicate : null
            };
            results.Add(ComposeRTFText(name, -1, -1, "Graphic: ", null));
            UpdateFoundPages(pageNumber);
            UpdateFoundHeading(ref info);
            foundRanges.Add(info);
            return true;
        }

        /// <summary>
        /// Runs search on every floating shape of the document with the shape's index; true when
        /// any run found something.
        /// </summary>
        private bool ForEachShape(Document doc, Func<Shape, List<int>, bool> search)
        {
            bool bSuccess = false;
            Shapes shapes = doc.Shapes;
            if (shapes == null)
                return false;
            try
            {
                for (int i = 1; i <= shapes.Count; i++)
                {
                    if (exitPending) break;
                    object index = i;
                    Shape shape = shapes[index];
                    try
                    {
                        if (search(shape, new List<int> { i }))
                            bSuccess = true;
                    }
                    finally
                    {
                        BriraLin.Common.ComObjects.Release(shape);
                    }
                }
            }
            finally
            {
                BriraLin.Common.ComObjects.Release(shapes);
            }
            return bSuccess;
        }
    }
}
