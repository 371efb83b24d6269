// Stands in for Word's object model (the host program): the application, its documents and windows, views, options,
// recent files, built-in dialogs and the undo record. What only Word itself does (its dialogs, print preview,
// printing, page pictures) is recorded in ApplicationClass.Recorded, not performed; a page's picture is a blank page.
// The application and document events that the add-in's host layer listens to can be raised by an example host
// through the Raise… methods.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public interface Application : _Application
    {
        event DocumentEventHandler DocumentOpen;
        event DocumentEventHandler NewDocument;
        event DocumentCancelEventHandler DocumentBeforeClose;
        event DocumentBeforeSaveEventHandler DocumentBeforeSave;
        event DocumentCancelEventHandler DocumentBeforePrint;
        event Action DocumentChange;
        event WindowEventHandler WindowActivate;
        event WindowEventHandler WindowDeactivate;
        event SelectionEventHandler WindowSelectionChange;
        event Action Quit;
    }

    public delegate void DocumentEventHandler(Document Doc);
    public delegate void DocumentCancelEventHandler(Document Doc, ref bool Cancel);
    public delegate void DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);
    public delegate void WindowEventHandler(Document Doc, Window Wn);
    public delegate void SelectionEventHandler(Selection Sel);

    public partial class ApplicationClass : Application
    {
        internal readonly List<DocumentClass> DocumentList = new List<DocumentClass>();
        internal readonly List<Window> WindowList = new List<Window>();
        Window active;
        string clipboard = "";
        readonly Options options = new Options();
        readonly RecentFiles recentFiles = new RecentFiles();
        readonly UndoRecord undoRecord;

        public ApplicationClass() { undoRecord = new UndoRecord(this); }

        /// <summary>What the stand-in recorded instead of doing (dialogs shown, print-outs, print preview, pastes …).</summary>
        public List<string> Recorded { get; } = new List<string>();
        internal void Record(string what) { Recorded.Add(what); }

        public bool ScreenUpdating { get; set; } = true;
        public string ActivePrinter { get; set; } = "";
        public string DefaultTableSeparator { get; set; } = "-";
        public bool PrintPreview { get { return printPreview; } set { printPreview = value; Record("PrintPreview:" + value); } }
        bool printPreview;
        public Documents Documents { get { return new Documents(this); } }
        public Document ActiveDocument { get { return active?.Document; } }
        public Window ActiveWindow { get { return active; } }
        public Selection Selection { get { return active?.Selection; } }
        public Options Options { get { return options; } }
        public RecentFiles RecentFiles { get { return recentFiles; } }
        public Dialogs Dialogs { get { return new Dialogs(this); } }
        public UndoRecord UndoRecord { get { return undoRecord; } }
        public float CentimetersToPoints(float Centimeters) { return Centimeters * 72f / 2.54f; }
        public float InchesToPoints(float Inches) { return Inches * 72f; }
        public float PointsToCentimeters(float Points) { return Points * 2.54f / 72f; }
        public float PointsToInches(float Points) { return Points / 72f; }
        public float PointsToPixels(float Points, ref object fVertical) { return PointsToPixels(Points, fVertical); }
        public float PointsToPixels(float Points, object fVertical = null) { return Points * 96f / 72f; }

        // ---- the host side: documents with content, raising Word's events, clipboard text ----
        /// <summary>Makes a new document whose paragraphs are the lines of text ('\r' or '\n' separated), as Documents.Add does.</summary>
        public Document CreateDocument(string name, string text)
        {
            var doc = new DocumentClass(name, text?.Replace("\r\n", "\r").Replace('\n', '\r'));
            AddDocument(doc);
            RaiseNewDocument(doc);
            return doc;
        }

        public event DocumentEventHandler DocumentOpen;
        public event DocumentEventHandler NewDocument;
        public event DocumentCancelEventHandler DocumentBeforeClose;
        public event DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event DocumentCancelEventHandler DocumentBeforePrint;
        public event Action DocumentChange;
        public event WindowEventHandler WindowActivate;
        public event WindowEventHandler WindowDeactivate;
        public event SelectionEventHandler WindowSelectionChange;
        public event Action Quit;

        /// <summary>Raised as Word makes a document's window, before the document's events: the host shows the window
        /// and gives it its handle (Window.Hwnd).</summary>
        public event Action<Window> WindowMade;

        public void RaiseDocumentOpen(Document doc) { DocumentOpen?.Invoke(doc); }
        public void RaiseNewDocument(Document doc) { NewDocument?.Invoke(doc); }
        public bool RaiseDocumentBeforeClose(Document doc) { bool c = false; DocumentBeforeClose?.Invoke(doc, ref c); return c; }
        public void RaiseDocumentChange() { DocumentChange?.Invoke(); }
        public void RaiseWindowActivate(Window wn) { WindowActivate?.Invoke(wn?.Document, wn); }
        public void RaiseWindowDeactivate(Window wn) { WindowDeactivate?.Invoke(wn?.Document, wn); }
        public void RaiseWindowSelectionChange() { if (Selection != null) WindowSelectionChange?.Invoke(Selection); }

        /// <summary>Text that PasteSpecial pastes when the system clipboard has none.</summary>
        public string ClipboardTextStandIn { get { return clipboard; } set { clipboard = value ?? ""; } }
        internal string ClipboardText()
        {
            try { if (System.Windows.Forms.Clipboard.ContainsText()) return System.Windows.Forms.Clipboard.GetText(); }
            catch (Exception) { }
            return clipboard;
        }

        internal Document AddDocument(DocumentClass doc)
        {
            doc.App = this;
            DocumentList.Add(doc);
            var w = new Window(this, doc);
            WindowList.Add(w);
            active = w;
            WindowMade?.Invoke(w);
            RaiseDocumentChange();
            return doc;
        }
        internal Window WindowOf(Document doc) { return WindowList.FirstOrDefault(w => w.Document == doc); }
        internal Selection SelectionOf(Document doc) { return WindowOf(doc)?.Selection; }
        internal void ActivateWindow(Window w) { if (active != w) { var old = active; active = w; if (old != null) RaiseWindowDeactivate(old); RaiseWindowActivate(w); RaiseDocumentChange(); } }
        internal void ActivateDocument(DocumentClass doc) { var w = WindowOf(doc); if (w != null) ActivateWindow(w); }
        internal void CloseDocument(DocumentClass doc)
        {
            if (RaiseDocumentBeforeClose(doc)) return;
            DocumentList.Remove(doc);
            WindowList.RemoveAll(w => w.Document == doc);
            if (active != null && active.Document == doc) active = WindowList.LastOrDefault();
            RaiseDocumentChange();
        }
    }

    public class Documents : IEnumerable
    {
        readonly ApplicationClass app;
        internal Documents(ApplicationClass app) { this.app = app; }
        public int Count { get { return app.DocumentList.Count; } }
        public Document this[object index]
        {
            get { return index is int i ? app.DocumentList[i - 1] : app.DocumentList.First(d => d.Name == index?.ToString() || d.FullName == index?.ToString()); }
        }
        /// <summary>Adds a document. A Template string that names no file is taken as the new document's text
        /// (paragraphs separated by '\r'), the stand-in's way for a host to give a document content.</summary>
        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            string t = Template as string;
            string text = t == null ? null : File.Exists(t) ? File.ReadAllText(t) : t;
            return app.CreateDocument("Document" + (app.DocumentList.Count + 1), text);
        }
        public Document Open(object FileName, object ConfirmConversions = null, object ReadOnly = null, object AddToRecentFiles = null,
            object PasswordDocument = null, object PasswordTemplate = null, object Revert = null, object WritePasswordDocument = null,
            object WritePasswordTemplate = null, object Format = null, object Encoding = null, object Visible = null, object OpenAndRepair = null,
            object DocumentDirection = null, object NoEncodingDialog = null, object XMLTransform = null)
        {
            string path = FileName?.ToString() ?? "";
            string text = File.Exists(path) ? File.ReadAllText(path).Replace("\r\n", "\r").Replace('\n', '\r') : "";
            var doc = new DocumentClass(System.IO.Path.GetFileName(path), text) { FullName = path, Path = System.IO.Path.GetDirectoryName(path) ?? "" };
            app.AddDocument(doc);
            app.RecentFiles.Add(doc);
            app.RaiseDocumentOpen(doc);
            return doc;
        }
        public IEnumerator GetEnumerator() { return app.DocumentList.Cast<Document>().ToList().GetEnumerator(); }
    }

    public class Window
    {
        readonly ApplicationClass app;
        readonly Pane pane;
        internal Window(ApplicationClass app, DocumentClass doc)
        {
            this.app = app; Document = doc;
            Selection = new Selection(doc.Main);
            doc.Track(Selection);
            pane = new Pane(this);
        }
        public Document Document { get; }
        /// <summary>The handle of the window on screen, which the host gives it.</summary>
        public int Hwnd { get; set; }
        public Selection Selection { get; }
        public View View { get { return pane.View; } }
        public Pane ActivePane { get { return pane; } }
        public Panes Panes { get { return new Panes(new List<Pane> { pane }); } }
        public void Activate() { app.ActivateWindow(this); }
        public void SetFocus() { app.Record("SetFocus:" + Document.Name); }
    }

    /// <summary>A window showing a document in Protected View (read only, until the user enables editing).</summary>
    public class ProtectedViewWindow
    {
        /// <summary>The handle of the window on screen, which the host gives it.</summary>
        public int Hwnd { get; set; }
    }

    public class Panes : IEnumerable
    {
        readonly List<Pane> items;
        internal Panes(List<Pane> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Pane this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Pane
    {
        readonly Window window;
        internal Pane(Window window) { this.window = window; View = new View(); }
        public View View { get; }
        public bool DisplayRulers { get; set; }
        public Pages Pages
        {
            get
            {
                var doc = (DocumentClass)window.Document;
                return new Pages(doc, doc.PageStarts().Select(p => doc.SectionsIn(doc.Main, p, p)[1].PageSetup).ToList());
            }
        }
    }

    public class Pages : IEnumerable
    {
        readonly List<Page> items;
        internal Pages(DocumentClass doc, List<PageSetup> setups) { items = setups.Select(s => new Page(doc, s)).ToList(); }
        public int Count { get { return items.Count; } }
        public Page this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Page
    {
        readonly DocumentClass doc;
        internal Page(DocumentClass doc, PageSetup setup) { this.doc = doc; Width = (int)setup.PageWidth; Height = (int)setup.PageHeight; }
        public int Width { get; }
        public int Height { get; }
        /// <summary>Word draws the page's picture; the stand-in records the request and gives a blank page of the page's size.</summary>
        public object EnhMetaFileBits
        {
            get
            {
                doc.App?.Record("Page.EnhMetaFileBits");
                using (var image = new System.Drawing.Bitmap(Width, Height))
                using (var stream = new MemoryStream())
                {
                    using (var g = System.Drawing.Graphics.FromImage(image)) g.Clear(System.Drawing.Color.White);
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }
    }

    public class View
    {
        public WdViewType Type { get; set; } = (WdViewType)3;
        public WdSeekView SeekView { get; set; } = WdSeekView.wdSeekMainDocument;
        public WdSpecialPane SplitSpecial { get; set; }
        public bool ShowAll { get; set; }
        public bool ShowFieldCodes { get; set; }
        public bool DisplayBackgrounds { get; set; }
        public bool Magnifier { get; set; }
        public Zoom Zoom { get; } = new Zoom();
    }

    public class Zoom
    {
        public int Percentage { get; set; } = 100;
        public WdPageFit PageFit { get; set; }
        public int PageColumns { get; set; } = 1;
        public int PageRows { get; set; } = 1;
    }

    public class Options
    {
        public WdColorIndex DefaultHighlightColorIndex { get; set; } = WdColorIndex.wdYellow;
        public WdLineWidth DefaultBorderLineWidth { get; set; } = WdLineWidth.wdLineWidth050pt;
        public WdColor DefaultBorderColor { get; set; } = WdColor.wdColorAutomatic;
        public WdColorIndex DefaultBorderColorIndex { get; set; } = WdColorIndex.wdAuto;
    }

    public class RecentFiles : IEnumerable
    {
        readonly List<RecentFile> items = new List<RecentFile>();
        public int Count { get { return items.Count; } }
        public RecentFile this[int index] { get { return items[index - 1]; } }
        public RecentFile Add(object Document, object ReadOnly = null)
        {
            string full = Document is Document d ? d.FullName : Document?.ToString() ?? "";
            items.RemoveAll(f => string.Equals(System.IO.Path.Combine(f.Path, f.Name), full, StringComparison.OrdinalIgnoreCase));
            var r = new RecentFile(this, System.IO.Path.GetFileName(full), System.IO.Path.GetDirectoryName(full) ?? "");
            items.Insert(0, r);
            return r;
        }
        internal void Remove(RecentFile f) { items.Remove(f); }
        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
    }

    public class RecentFile
    {
        readonly RecentFiles owner;
        internal RecentFile(RecentFiles owner, string name, string path) { this.owner = owner; Name = name; Path = path; }
        public string Name { get; }
        public string Path { get; }
    }

    public class Dialogs
    {
        readonly ApplicationClass app;
        internal Dialogs(ApplicationClass app) { this.app = app; }
        public Dialog this[WdWordDialog index] { get { return new Dialog(app, index); } }
    }

    /// <summary>One of Word's built-in dialogs: Show and Display are recorded, not shown.</summary>
    public class Dialog
    {
        readonly ApplicationClass app;
        internal Dialog(ApplicationClass app, WdWordDialog type)
        {
            this.app = app; Type = type;
            if (type == WdWordDialog.wdDialogFormatParagraph && app.Selection != null)
                NoSpaceBetweenParagraphsOfSameStyle = app.Selection.ParagraphFormat.NoSpaceBetweenParagraphsOfSameStyle;
        }
        public WdWordDialog Type { get; }
        public int Show(ref object TimeOut) { return Show(TimeOut); }
        public int Show(object TimeOut = null) { app.Record("Dialog.Show:" + Type); return -1; }
        // The Format Paragraph dialog's "don't add space between paragraphs of the same style", read from the
        // selection's paragraphs; Execute applies it to them without showing the dialog (recorded).
        public int NoSpaceBetweenParagraphsOfSameStyle { get; set; }
        public void Execute()
        {
            app.Record("Dialog.Execute:" + Type);
            if (Type == WdWordDialog.wdDialogFormatParagraph && app.Selection != null)
                app.Selection.ParagraphFormat.NoSpaceBetweenParagraphsOfSameStyle = NoSpaceBetweenParagraphsOfSameStyle;
        }
    }

    public class UndoRecord
    {
        readonly ApplicationClass app;
        internal UndoRecord(ApplicationClass app) { this.app = app; }
        public int CustomRecordLevel { get; private set; }
        string recordName = "";
        public void StartCustomRecord(string Name = "")
        {
            if (CustomRecordLevel++ == 0) { recordName = Name ?? ""; (app.ActiveDocument as DocumentClass)?.Snapshot(); app.Record("UndoRecord.Start:" + Name); }
        }
        public void EndCustomRecord()
        {
            if (CustomRecordLevel > 0 && --CustomRecordLevel == 0) app.Record("UndoRecord.End:" + recordName);
        }
    }
}
