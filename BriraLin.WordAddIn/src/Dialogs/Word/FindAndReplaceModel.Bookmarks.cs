namespace BriraLin.Dialogs.Word
{
    using System.Runtime.InteropServices;
    using Word = Microsoft.Office.Interop.Word;

    internal partial class FindAndReplaceModel
    {
        /// <summary>
        /// Adds the names of the active document's bookmarks to the go-to bookmark list, as
        /// ScanComments does for the reviewers.
        /// </summary>
        private void ScanBookmarks()
        {
            Word.Bookmark b = null;
            Word.Bookmarks bookmarks = null;
            Word.Document doc = wordApp.ActiveDocument;
            try
            {
                bookmarks = doc.Bookmarks;
                if (bookmarks != null)
                {
                    for (int idx = 1; idx <= bookmarks.Count; idx++)
                    {
                        b = bookmarks[idx];
                        if (b != null)
                        {
                            if (!bookmarkList.Contains(b.Name))
                            {
                                bookmarkList.Add(b.Name);
                            }
                            BriraLin.Common.ComObjects.Release(b);
                        }
                    }
                }
            }
            finally
            {
                if (bookmarks != null)
                    BriraLin.Common.ComObjects.Release(bookmarks);
                if (doc != null)
                    BriraLin.Common.ComObjects.Release(doc);
            }
        }
    }
}
