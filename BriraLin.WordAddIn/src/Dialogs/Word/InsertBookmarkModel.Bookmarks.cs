using System;
using System.Linq;
using System.Runtime.InteropServices;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    using Word = Microsoft.Office.Interop.Word;

    internal partial class InsertBookmarkModel
    {
        /// <summary>
        /// The document's bookmark with this name, or null when there is none (or no document).
        /// The caller releases it.
        /// </summary>
        private Word.Bookmark FindBookmark(string bookmarkName)
        {
            if (string.IsNullOrEmpty(bookmarkName))
                return null;

            Word.Document document = this.wordApp.ActiveDocument;
            if (document == null)
                return null;

            Word.Bookmarks bookmarks = null;
            try
            {
                bookmarks = document.Bookmarks;
                if (!bookmarks.Exists(bookmarkName))
                    return null;
                object index = bookmarkName;
                return bookmarks[index];
            }
            finally
            {
                if (bookmarks != null)
                    BriraLin.Common.ComObjects.Release(bookmarks);
            }
        }

        /// <summary>
        /// Reads the names and start positions of the document's bookmarks, hidden ones (names
        /// beginning with "_") only when showHidden is set, and orders them by name
        /// (SortByOption 0) or by location (1).
        /// </summary>
        private void LoadBookmarks(bool showHidden)
        {
            this.bookmarks.Clear();

            Word.Document document = this.wordApp.ActiveDocument;
            if (document == null)
                return;

            Word.Bookmarks documentBookmarks = null;
            try
            {
                documentBookmarks = document.Bookmarks;
                // Word lists hidden bookmarks only while ShowHidden is on.
                documentBookmarks.ShowHidden = showHidden;
                for (int i = 1; i <= documentBookmarks.Count; i++)
                {
                    Word.Bookmark bookmark = null;
                    Word.Range range = null;
                    try
                    {
                        bookmark = documentBookmarks[i];
                        range = bookmark.Range;
                        if (!showHidden && bookmark.Name.StartsWith("_"))
                            continue;
                        this.bookmarks.Add(new BookmarkInfo { Name = bookmark.Name, Start = range.Start });
                    }
                    finally
                    {
                        if (range != null)
                            BriraLin.Common.ComObjects.Release(range);
                        if (bookmark != null)
                            BriraLin.Common.ComObjects.Release(bookmark);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            finally
            {
                if (documentBookmarks != null)
                    BriraLin.Common.ComObjects.Release(documentBookmarks);
            }

            if (this.sortByOption == 1)
                this.bookmarks = this.bookmarks.OrderBy(e => e.Start).ThenBy(e => e.Name, StringComparer.OrdinalIgnoreCase).ToList();
            else
                this.bookmarks = this.bookmarks.OrderBy(e => e.Name, StringComparer.OrdinalIgnoreCase).ToList();
        }
    }
}
