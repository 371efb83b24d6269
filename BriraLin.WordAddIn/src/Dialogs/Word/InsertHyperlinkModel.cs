using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.WordAddIn;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    using Word = Microsoft.Office.Interop.Word;

    /// <summary>
    /// Model behind the insert-hyperlink dialog: reads the selection (and the hyperlink in it, if
    /// any), lists the files, headings and bookmarks the link can point to, and inserts or
    /// replaces the hyperlink. Apply takes the dialog's tab: 0 existing file or web page, 1 place
    /// in this document, 2 new document, 3 e-mail address.
    /// </summary>
    internal class InsertHyperlinkModel
    {
        #region Private Variables
        private AddinModule module = null;
        private Word._Application wordApp;
        private Word.UndoRecord undoRecord = null;

        private string textToDisplay = string.Empty;
        private bool textToDisplayEnabled = true;
        private string address = string.Empty;
        private string subAddress = string.Empty;
        private string screenTip = string.Empty;
        private string targetFrame = string.Empty;
        private string hyperlinkName = string.Empty;
        private string emailAddress = string.Empty;
        private string emailSubject = string.Empty;
        private string newDocumentName = string.Empty;
        private bool editNewDocumentNow = true;
        private string currentFolder = string.Empty;

        private List<string> files = new List<string>();
        private List<string> headings = new List<string>();
        private List<int> headingStarts = new List<int>();
        private List<string> bookmarks = new List<string>();
        #endregion

        #region ctor
        public InsertHyperlinkModel()
        {
            module = AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }
        #endregion

        #region Public Fields

        public string TextToDisplay
        {
            get { return textToDisplay; }
            set { textToDisplay = value ?? string.Empty; }
        }

        /// <summary>
        /// False when the selection holds more than text (a picture, a table …), which the link
        /// text must not replace.
        /// </summary>
        public bool TextToDisplayEnabled
        {
            get { return textToDisplayEnabled; }
        }

        public string Address
        {
            get { return address; }
            set { address = value ?? string.Empty; }
        }

        public string SubAddress
        {
            get { return subAddress; }
            set { subAddress = value ?? string.Empty; }
        }

        public string ScreenTip
        {
            get { return screenTip; }
            set { screenTip = value ?? string.Empty; }
        }

        public string TargetFrame
        {
            get { return targetFrame; }
            set { targetFrame = value ?? string.Empty; }
        }

        /// <summary>
        /// The address of the hyperlink the selection is in, empty when it is in none.
        /// </summary>
        public string HyperlinkName
        {
            get { return hyperlinkName; }
        }

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value ?? string.Empty; }
        }

        public string EmailSubject
        {
            get { return emailSubject; }
            set { emailSubject = value ?? string.Empty; }
        }

        public string NewDocumentName
        {
            get { return newDocumentName; }
            set { newDocumentName = value ?? string.Empty; }
        }

        public bool EditNewDocumentNow
        {
            get { return editNewDocumentNow; }
            set { editNewDocumentNow = value; }
        }

        /// <summary>
        /// The folder FindFiles lists and a new document is saved in: the active document's
        /// folder, or the user's documents folder for a document never saved.
        /// </summary>
        public string CurrentFolder
        {
            get { return currentFolder; }
        }

        public List<string> Files
        {
            get { return new List<string>(files); }
        }

        /// <summary>
        /// "Top of the Document", then the headings, then the bookmarks: the list of tab 1, whose
        /// index Apply takes.
        /// </summary>
        public List<string> Places
        {
            get
            {
                List<string> places = new List<string>();
                places.Add("Top of the Document");
                places.AddRange(headings);
                places.AddRange(bookmarks);
                return places;
            }
        }
        #endregion

        #region IExtension Members
        /// <summary>
        /// Reads the selection's text and the hyperlink it is in, if any, then raises
        /// OnInitialize.
        /// </summary>
        public void InitializeInternalData()
        {
            Word.Document document = wordApp.ActiveDocument;
            Word.Selection selection = wordApp.Selection;
            Word.Hyperlinks links = null;
            try
            {
                if (document != null)
                {
                    currentFolder = string.IsNullOrEmpty(document.Path)
                        ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
                        : document.Path;
                }

                if (selection != null)
                {
                    string text = selection.Text ?? string.Empty;
                    // Only plain text of one paragraph can be shown as the link text.
                    textToDisplayEnabled = selection.InlineShapes.Count == 0 && selection.Tables.Count == 0;
                    textToDisplay = textToDisplayEnabled ? text.TrimEnd('\r') : "<<Selection in Document>>";

                    links = selection.Hyperlinks;
                    if (links != null && links.Count > 0)
                    {
                        Word.Hyperlink link = links[1];
                        address = link.Address ?? string.Empty;
                        subAddress = link.SubAddress ?? string.Empty;
                        screenTip = link.ScreenTip ?? string.Empty;
                        targetFrame = link.Target ?? string.Empty;
                        if (textToDisplayEnabled)
                            textToDisplay = link.TextToDisplay ?? string.Empty;
                        hyperlinkName = address.Length > 0 ? address : subAddress;

                        if (address.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                        {
                            string mail = address.Substring("mailto:".Length);
                            int subject = mail.IndexOf("?subject=", StringComparison.OrdinalIgnoreCase);
                            emailAddress = subject >= 0 ? mail.Substring(0, subject) : mail;
                            emailSubject = subject >= 0 ? mail.Substring(subject + "?subject=".Length) : string.Empty;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogger.Warn("Suppressed exception", exception);
            }
            finally
            {
                if (links != null)
                    BriraLin.Common.ComObjects.Release(links);
                if (selection != null)
                    BriraLin.Common.ComObjects.Release(selection);
                if (document != null)
                    BriraLin.Common.ComObjects.Release(document);
            }

            OnInitialize?.Invoke(this, EventArgs.Empty);
        }

        public void Unload(Form form)
        {
            if (undoRecord != null)
                BriraLin.Common.ComObjects.Release(undoRecord);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Lists the files of CurrentFolder, folders first.
        /// </summary>
        public void FindFiles()
        {
            files.Clear();
            try
            {
                if (Directory.Exists(currentFolder))
                {
                    foreach (string folder in Directory.GetDirectories(currentFolder))
                        files.Add(folder);
                    foreach (string file in Directory.GetFiles(currentFolder))
                        files.Add(file);
                }
            }
            catch (Exception exception)
            {
                AppLogger.Warn("Suppressed exception", exception);
            }
        }

        /// <summary>
        /// Lists the document's headings (paragraphs with an outline level); false when there are
        /// none.
        /// </summary>
        public bool FindHeadings()
        {
            headings.Clear();
            headingStarts.Clear();
            Word.Document document = wordApp.ActiveDocument;
            if (document == null)
                return false;

            Word.Paragraphs paragraphs = null;
            try
            {
                paragraphs = document.Paragraphs;
                for (int i = 1; i <= paragraphs.Count; i++)
                {
                    Word.Paragraph paragraph = paragraphs[i];
                    Word.Range range = null;
                    try
                    {
                        if (paragraph.OutlineLevel == Word.WdOutlineLevel.wdOutlineLevelBodyText)
                            continue;
                        range = paragraph.Range;
                        string text = (range.Text ?? string.Empty).Trim();
                        if (text.Length == 0)
                            continue;
                        headings.Add(text);
                        headingStarts.Add(range.Start);
                    }
                    finally
                    {
                        if (range != null)
                            BriraLin.Common.ComObjects.Release(range);
                        BriraLin.Common.ComObjects.Release(paragraph);
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogger.Warn("Suppressed exception", exception);
            }
            finally
            {
                if (paragraphs != null)
                    BriraLin.Common.ComObjects.Release(paragraphs);
                BriraLin.Common.ComObjects.Release(document);
            }
            return headings.Count > 0;
        }

        /// <summary>
        /// Lists the document's bookmarks (hidden ones left out); false when there are none.
        /// </summary>
        public bool FindBookmarks()
        {
            bookmarks.Clear();
            Word.Document document = wordApp.ActiveDocument;
            if (document == null)
                return false;

            Word.Bookmarks documentBookmarks = null;
            try
            {
                documentBookmarks = document.Bookmarks;
                for (int i = 1; i <= documentBookmarks.Count; i++)
                {
                    Word.Bookmark bookmark = documentBookmarks[i];
                    try
                    {
                        if (!bookmark.Name.StartsWith("_"))
                            bookmarks.Add(bookmark.Name);
                    }
                    finally
                    {
                        BriraLin.Common.ComObjects.Release(bookmark);
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogger.Warn("Suppressed exception", exception);
            }
            finally
            {
                if (documentBookmarks != null)
                    BriraLin.Common.ComObjects.Release(documentBookmarks);
                BriraLin.Common.ComObjects.Release(document);
            }
            return bookmarks.Count > 0;
        }

        /// <summary>
        /// Inserts the hyperlink of the given tab at the selection as one undo step, replacing
        /// the hyperlink the selection is in. selectedIndex is the Places index on tab 1 and is
        /// not used by the other tabs.
        /// </summary>
        public void Apply(int tabIndex, int selectedIndex)
        {
            Word.Document document = wordApp.ActiveDocument;
            if (document == null)
                return;

            Word.Selection selection = wordApp.Selection;
            Word.Hyperlinks links = null;
            Word.Range range = null;
            StartUndo();
            try
            {
                string linkAddress = string.Empty;
                string linkSubAddress = string.Empty;
                switch (tabIndex)
                {
                    case 0:
                        linkAddress = address.Trim();
                        linkSubAddress = subAddress.Trim();
                        break;
                    case 1:
                        linkSubAddress = PlaceSubAddress(document, selectedIndex);
                        break;
                    case 2:
                        linkAddress = CreateNewDocument();
                        break;
                    case 3:
                        linkAddress = "mailto:" + emailAddress.Trim();
                        if (emailSubject.Trim().Length > 0)
                            linkAddress += "?subject=" + emailSubject.Trim();
                        break;
                }
                if (linkAddress.Length == 0 && linkSubAddress.Length == 0)
                    return;

                // The hyperlink the selection is in is replaced by the new one.
                links = selection.Hyperlinks;
                if (links.Count > 0)
                {
                    Word.Hyperlink old = links[1];
                    range = old.Range;
                    old.Delete();
                    BriraLin.Common.ComObjects.Release(old);
                }
                else
                    range = selection.Range;

                string text = textToDisplayEnabled ? textToDisplay : null;
                if (textToDisplayEnabled && string.IsNullOrEmpty(text))
                    text = linkAddress.Length > 0 ? linkAddress : linkSubAddress;

                object anchor = range;
                document.Hyperlinks.Add(anchor, linkAddress, linkSubAddress,
                    screenTip.Length > 0 ? (object)screenTip : Type.Missing,
                    text != null ? (object)text : Type.Missing,
                    targetFrame.Length > 0 ? (object)targetFrame : Type.Missing);
            }
            finally
            {
                EndUndo();
                if (range != null)
                    BriraLin.Common.ComObjects.Release(range);
                if (links != null)
                    BriraLin.Common.ComObjects.Release(links);
                if (selection != null)
                    BriraLin.Common.ComObjects.Release(selection);
                BriraLin.Common.ComObjects.Release(document);
            }
        }

        /// <summary>
        /// Removes the hyperlink the selection is in and keeps its text.
        /// </summary>
        public void RemoveHyperlink()
        {
            Word.Selection selection = wordApp.Selection;
            if (selection == null)
                return;
            Word.Hyperlinks links = null;
            StartUndo();
            try
            {
                links = selection.Hyperlinks;
                if (links.Count > 0)
                {
                    Word.Hyperlink link = links[1];
                    link.Delete();
                    BriraLin.Common.ComObjects.Release(link);
                }
            }
            finally
            {
                EndUndo();
                if (links != null)
                    BriraLin.Common.ComObjects.Release(links);
                BriraLin.Common.ComObjects.Release(selection);
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The sub-address of a place of tab 1: "_top" for the top of the document, a hidden
        /// bookmark put on the heading for a heading, or the bookmark's name.
        /// </summary>
        private string PlaceSubAddress(Word.Document document, int index)
        {
            if (index <= 0)
                return "_top";
            if (index <= headings.Count)
            {
                int start = headingStarts[index - 1];
                string name = "_Heading" + start.ToString();
                object range = document.Range(start, start);
                document.Bookmarks.Add(name, ref range);
                return name;
            }
            index -= headings.Count + 1;
            return index < bookmarks.Count ? bookmarks[index] : string.Empty;
        }

        /// <summary>
        /// Makes the new document and saves it under NewDocumentName (in CurrentFolder when the
        /// name has no folder); it stays open for editing or is closed again. Returns its path.
        /// </summary>
        private string CreateNewDocument()
        {
            string path = newDocumentName.Trim();
            if (path.Length == 0)
                return string.Empty;
            if (!Path.IsPathRooted(path))
                path = Path.Combine(currentFolder, path);
            if (Path.GetExtension(path).Length == 0)
                path += ".docx";

            Word.Documents documents = wordApp.Documents;
            Word.Document newDocument = null;
            Word.Document activeDocument = wordApp.ActiveDocument;
            try
            {
                newDocument = documents.Add();
                object fileName = path;
                newDocument.SaveAs2(ref fileName);
                if (!editNewDocumentNow)
                {
                    newDocument.Close();
                    activeDocument.Activate();
                }
            }
            finally
            {
                if (newDocument != null)
                    BriraLin.Common.ComObjects.Release(newDocument);
                if (activeDocument != null)
                    BriraLin.Common.ComObjects.Release(activeDocument);
                BriraLin.Common.ComObjects.Release(documents);
            }
            return path;
        }

        private void StartUndo()
        {
            try
            {
                undoRecord = module.WordApp.UndoRecord;
                undoRecord.StartCustomRecord("Insert Hyperlink");
            }
            catch (Exception exception)
            {
                AppLogger.Warn("Suppressed exception", exception);
            }
        }

        private void EndUndo()
        {
            if (undoRecord != null)
            {
                try
                {
                    undoRecord.EndCustomRecord();
                }
                catch (Exception exception)
                {
                    AppLogger.Warn("Suppressed exception", exception);
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(undoRecord);
                    undoRecord = null;
                }
            }
        }
        #endregion

        #region Events
        public event EventHandler OnInitialize;
        #endregion
    }
}
