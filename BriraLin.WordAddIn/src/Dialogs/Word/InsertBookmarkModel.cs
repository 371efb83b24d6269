using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BriraLin.WordAddIn;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    using Word = Microsoft.Office.Interop.Word;

    internal partial class InsertBookmarkModel
    {
        public event EventHandler OnInitialize;

        private Word._Application wordApp;
        private bool dirty = false;
        private AddinModule module = null;
        private List<BookmarkInfo> bookmarks = new List<BookmarkInfo>();
        private int sortByOption = 0;
        private bool hiddenBookmarkState = false;
        Word.UndoRecord undoRecord = null;

        /// <summary>
        /// Pairs a bookmark name with its start position so the list can be ordered by either.
        /// </summary>
        private struct BookmarkInfo
        {
            public string Name;
            public int Start;
        }

        public InsertBookmarkModel()
        {
            this.module = AddinModule.CurrentInstance;
            this.wordApp = this.module.WordApp;
        }

        /// <summary>
        /// A fresh copy of the names in the current load order, so callers cannot reorder the
        /// cached list.
        /// </summary>
        public List<string> Bookmarks
        {
            get
            {
                return this.bookmarks.Select(e => e.Name).ToList();
            }
        }

        public int SortByOption
        {
            get { return this.sortByOption; }
            // Setting this reloads the list at once, so the new order shows without a separate
            // refresh.
            set
            {
                this.sortByOption = value;
                this.LoadBookmarks(this.hiddenBookmarkState);
            }
        }

        public bool HiddenBookmarkState
        {
            get { return this.hiddenBookmarkState; }
            // Reloading here lets the list pick up or drop hidden bookmarks as soon as the option
            // changes.
            set
            {
                this.hiddenBookmarkState = value;
                this.LoadBookmarks(this.hiddenBookmarkState);
            }
        }

        public void InitializeInternalData()
        {
            Word.Bookmarks bookmarks = null;
            // With no active document the hidden flag keeps its current value and the list is
            // still loaded.
            var document = this.wordApp.ActiveDocument;
            if (document != null)
            {
                try
                {
                    bookmarks = document.Bookmarks;
                    // Starts from the document's own ShowHidden setting so the dialog matches what
                    // Word already shows.
                    this.hiddenBookmarkState = bookmarks.ShowHidden;
                }
                finally
                {
                    // Each COM reference taken here is released even if reading ShowHidden throws.
                    if (bookmarks != null)
                        BriraLin.Common.ComObjects.Release(bookmarks);
                    if (document != null)
                        BriraLin.Common.ComObjects.Release(document);
                }
            }

            this.LoadBookmarks(this.hiddenBookmarkState);

            // Raised only after the list is loaded, so handlers see the final names.
            this.OnInitialize?.Invoke(this, EventArgs.Empty);
        }

        public void Unload()
        {
            if(this.undoRecord != null)
                BriraLin.Common.ComObjects.Release(this.undoRecord);
        }

        public void AddBookmark(string bookmarkName)
        {
            Word.Bookmarks bookmarks = null;
            Word.Bookmark bookmark;
            Word.Selection selection = null;
            Word.Document document = this.wordApp.ActiveDocument;
            try
            {
                bookmarks = document.Bookmarks;
                // An existing bookmark with this name is deleted first, so adding acts as a
                // replace.
                bookmark = this.FindBookmark(bookmarkName);
                if (bookmark != null)
                {
                    bookmark.Delete();
                    BriraLin.Common.ComObjects.Release(bookmark);
                }
                selection = this.wordApp.Selection;
                // Interop's Add takes the range by ref as an object, hence the boxed local.
                object range = selection.Range;
                // The new bookmark covers the current selection; an empty selection gives a
                // bookmark at the cursor.
                bookmarks.Add(bookmarkName, ref range);
            }
            finally
            {
                if (selection != null)
                    BriraLin.Common.ComObjects.Release(selection);
                if (bookmarks != null)
                    BriraLin.Common.ComObjects.Release(bookmarks);
            }
        }

        public void RemoveBookmark(string bookmarkName)
        {
            Word.Bookmarks bookmarks = null;
            Word.Bookmark bookmark;
            Word.Document document = this.wordApp.ActiveDocument;
            try
            {
                bookmarks = document.Bookmarks;
                // An unknown name is ignored and nothing is deleted.
                bookmark = this.FindBookmark(bookmarkName);
                if (bookmark != null)
                {
                    bookmark.Delete();
                    BriraLin.Common.ComObjects.Release(bookmark);
                }
            }
            finally
            {
                if (bookmarks != null)
                    BriraLin.Common.ComObjects.Release(bookmarks);
            }

            // Reloads after the COM references are released, so the list drops the deleted name.
            this.LoadBookmarks(this.hiddenBookmarkState);
        }

        public void GoToBookmark(string bookmarkName)
        {
            Word.Bookmarks bookmarks = null;
            Word.Bookmark bookmark;
            Word.Document document = this.wordApp.ActiveDocument;
            try
            {
                bookmarks = document.Bookmarks;
                bookmark = this.FindBookmark(bookmarkName);
                if (bookmark != null)
                {
                    // Selecting moves the document's selection to the bookmark; an unknown name
                    // changes nothing.
                    bookmark.Select();
                    BriraLin.Common.ComObjects.Release(bookmark);
                }
            }
            finally
            {
                if (bookmarks != null)
                    BriraLin.Common.ComObjects.Release(bookmarks);
            }
        }

        public void Apply()
        {
        }

        private void StartUndo()
        {
            try
            {
                // Any failure here is logged and ignored, so the edit still goes ahead without an
                // undo group.
                this.undoRecord = this.module.WordApp.UndoRecord;
                this.undoRecord.StartCustomRecord("Insert Bookmark");
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        private void EndUndo()
        {
            if (this.undoRecord != null)
            {
                try
                {
                    this.undoRecord.EndCustomRecord();
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(this.undoRecord);
                    // Cleared so a second call, or Unload, does not release the same object again.
                    this.undoRecord = null;
                }
            }
        }
    }
}
