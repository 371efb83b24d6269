using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    partial class InsertCrossReferenceModel
    {
        /// <summary>
        /// Lists the document's headings (the paragraphs with an outline level) in document order,
        /// keyed by their start, as Word numbers them for a "Heading" cross-reference. Each heading
        /// is shown indented by its level.
        /// </summary>
        private void FindHeadings(Microsoft.Office.Interop.Word.Document doc)
        {
            Paragraphs paragraphs = null;
            try
            {
                paragraphs = doc.Paragraphs;
                for ( int index = 1; index <= paragraphs.Count; ++index )
                {
                    if ( exitPending )
                        break;

                    Microsoft.Office.Interop.Word.Paragraph paragraph = null;
                    Microsoft.Office.Interop.Word.Range range = null;
                    try
                    {
                        paragraph = paragraphs[ index ];
                        WdOutlineLevel level = paragraph.OutlineLevel;
                        if ( level == WdOutlineLevel.wdOutlineLevelBodyText )
                            continue;

                        range = paragraph.Range;
                        string text = ( range.Text ?? string.Empty ).TrimEnd('\r', '\n', '\a');
                        if ( text.Trim().Length == 0 )
                            continue;

                        foundHeadings[ range.Start ] = new NumberedItemInfo()
                        {
                            Start = range.Start,
                            End = range.End,
                            Level = level,
                            Text = text
                        };
                        headings[ range.Start ] = new string(' ', ( (int)level - 1 ) * 2) + text;
                    }
                    finally
                    {
                        if ( range != null )
                            BriraLin.Common.ComObjects.Release(range);
                        if ( paragraph != null )
                            BriraLin.Common.ComObjects.Release(paragraph);
                    }
                }
            }
            finally
            {
                if ( paragraphs != null )
                    BriraLin.Common.ComObjects.Release(paragraphs);
            }
        }

        /// <summary>
        /// Lists the names of the document's bookmarks; a "Bookmark" cross-reference refers to a
        /// bookmark by its name.
        /// </summary>
        private void FindBookmarks(Microsoft.Office.Interop.Word.Document doc)
        {
            Bookmarks bookmarkColl = null;
            try
            {
                bookmarkColl = doc.Bookmarks;
                for ( int index = 1; index <= bookmarkColl.Count; ++index )
                {
                    if ( exitPending )
                        break;

                    Bookmark bookmark = null;
                    try
                    {
                        bookmark = bookmarkColl[ index ];
                        if ( bookmark != null && !bookmarks.Contains(bookmark.Name) )
                            bookmarks.Add(bookmark.Name);
                    }
                    finally
                    {
                        if ( bookmark != null )
                            BriraLin.Common.ComObjects.Release(bookmark);
                    }
                }
            }
            finally
            {
                if ( bookmarkColl != null )
                    BriraLin.Common.ComObjects.Release(bookmarkColl);
            }
        }
    }
}
