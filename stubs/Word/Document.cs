// Stands in for Word's object model (the host program): the document. A DocumentClass holds its main text story,
// its sections (page setup, headers and footers, page borders), styles, bookmarks, fields, tables, shapes, comments,
// footnotes and endnotes, all in memory. Printing is recorded on the Application, not performed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public interface Document : _Document { }

    public partial class DocumentClass : Document
    {
        internal ApplicationClass App;
        internal readonly Story Main;
        internal readonly List<Section> SectionList = new List<Section>();
        internal readonly List<Range> Tracked = new List<Range>();
        internal readonly List<Field> FieldList = new List<Field>();
        internal readonly List<Hyperlink> HyperlinkList = new List<Hyperlink>();
        internal readonly List<Table> TableList = new List<Table>();
        internal readonly List<Shape> ShapeList = new List<Shape>();
        internal readonly List<InlineShape> InlineShapeList = new List<InlineShape>();
        internal readonly List<OMath> MathList = new List<OMath>();
        internal readonly List<Comment> CommentList = new List<Comment>();
        internal readonly List<Note> FootnoteList = new List<Note>(), EndnoteList = new List<Note>();
        internal readonly FootnoteOptions FootnoteOpts = new FootnoteOptions();
        internal readonly EndnoteOptions EndnoteOpts = new EndnoteOptions();
        readonly Stack<KeyValuePair<string, List<Bag>>> undo = new Stack<KeyValuePair<string, List<Bag>>>();
        readonly Bookmarks bookmarks;
        readonly Styles styles;
        readonly Shape background;

        public DocumentClass(string name = "Document1", string text = null)
        {
            Name = name; FullName = name;
            Main = new Story(this, WdStoryType.wdMainTextStory, text);
            SectionList.Add(new Section(this, Track(new Range(Main, 0, 0))));
            bookmarks = new Bookmarks(this);
            styles = new Styles(this);
            background = new Shape(this, "Background", null);
        }

        internal Range Track(Range r) { Tracked.Add(r); return r; }
        internal void Shift(Story story, int start, int end, int newLen)
        {
            int delta = newLen - (end - start);
            foreach (var r in Tracked)
            {
                if (r.story != story) continue;
                int s = r.start, e = r.end;
                s = s < start ? s : s >= end ? s + delta : start;
                e = e < start ? e : e >= end ? e + delta : start + newLen;
                r.start = Math.Max(0, s); r.end = Math.Max(r.start, e);
            }
            if (story == Main)
                for (int i = SectionList.Count - 1; i > 0; i--)
                    if (SectionList[i].StartPos <= SectionList[i - 1].StartPos) SectionList.RemoveAt(i);
        }

        public string Name { get; set; }
        public string FullName { get; set; }
        public string Path { get; set; } = "";
        public Window ActiveWindow { get { return App?.WindowOf(this); } }
        public Range Content { get { return new Range(Main, 0, Main.Length); } }
        public Range Range(ref object Start, ref object End) { return Range(Start, End); }
        public Range Range(object Start = null, object End = null)
        {
            int s = Start == null || Start is System.Reflection.Missing ? 0 : Convert.ToInt32(Start);
            int e = End == null || End is System.Reflection.Missing ? Main.Length : Convert.ToInt32(End);
            return new Range(Main, s, e);
        }
        public Paragraphs Paragraphs { get { return Content.Paragraphs; } }
        public Sections Sections { get { return new Sections(SectionList); } }
        public PageSetup PageSetup { get { return SectionList[0].PageSetup; } set { foreach (var s in SectionList) s.PageSetup = value; } }
        public Styles Styles { get { return styles; } }
        public Bookmarks Bookmarks { get { return bookmarks; } }
        public Comments Comments { get { return new Comments(this); } }
        public Footnotes Footnotes { get { return new Footnotes(this, FootnoteList, WdStoryType.wdFootnotesStory); } }
        public Endnotes Endnotes { get { return new Endnotes(this, EndnoteList, WdStoryType.wdEndnotesStory); } }
        public Revisions Revisions { get { return new Revisions(); } }
        public ListParagraphs ListParagraphs { get { return new ListParagraphs(Paragraphs.Cast<Paragraph>().Where(p => p.Range.ListFormat.ListTemplate != null).ToList()); } }
        public StoryRanges StoryRanges { get { return new StoryRanges(this); } }
        public Shape Background { get { return background; } set { } }
        public Hyperlinks Hyperlinks { get { return new Hyperlinks(this, null, 0, 0); } }
        public InlineShapes InlineShapes { get { return new InlineShapes(this, null, 0, 0); } }
        public Shapes Shapes { get { return new Shapes(ShapeList); } }

        public void Activate() { App?.ActivateDocument(this); }
        /// <summary>Saves the main text as plain text (one paragraph a line, as Documents.Open reads it back) and takes the file's name.</summary>
        public void SaveAs2(ref object FileName)
        {
            string path = FileName == null || FileName is System.Reflection.Missing ? FullName : FileName.ToString();
            System.IO.File.WriteAllText(path, Main.Text.ToString().TrimEnd('\r').Replace("\r", Environment.NewLine));
            FullName = path; Name = System.IO.Path.GetFileName(path); Path = System.IO.Path.GetDirectoryName(path) ?? "";
            App?.Record("SaveAs2:" + path);
        }
        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            App?.Record("Close:" + Name);
            App?.CloseDocument(this);
        }
        public bool Undo(ref object Times) { return Undo(Times); }
        public bool Undo(object Times = null)
        {
            int n = Times == null || Times is System.Reflection.Missing ? 1 : Convert.ToInt32(Times);
            bool any = false;
            for (int i = 0; i < n && undo.Count > 0; i++)
            {
                var s = undo.Pop();
                Main.Text.Clear().Append(s.Key); Main.Paras.Clear(); Main.Paras.AddRange(s.Value); any = true;
            }
            App?.Record("Undo:" + n);
            return any;
        }
        internal void Snapshot() { undo.Push(new KeyValuePair<string, List<Bag>>(Main.Text.ToString(), Main.Paras.Select(b => b.Clone()).ToList())); }

        public int ComputeStatistics(WdStatistic Statistic, ref object IncludeFootnotesAndEndnotes) { return ComputeStatistics(Statistic, IncludeFootnotesAndEndnotes); }
        public int ComputeStatistics(WdStatistic Statistic, object IncludeFootnotesAndEndnotes = null)
        {
            return Statistic == WdStatistic.wdStatisticPages ? PageStarts().Count : Content.Words.Count;
        }

        public Range GoTo(ref object What, ref object Which, ref object Count, ref object Name) { return GoTo(What, Which, Count, Name); }
        public Range GoTo(object What = null, object Which = null, object Count = null, object Name = null) { return GoTo(Content, What, Which, Count, Name); }

        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From, ref object To,
            ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile, ref object Collate,
            ref object ActivePrinterMacGX, ref object ManualDuplexPrint, ref object PrintZoomColumn, ref object PrintZoomRow,
            ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight)
        { PrintOut(Background, Append, Range, OutputFileName, From, To, Item, Copies, Pages, PageType, PrintToFile, Collate, ActivePrinterMacGX, ManualDuplexPrint); }
        public void PrintOut(object Background = null, object Append = null, object Range = null, object OutputFileName = null, object From = null,
            object To = null, object Item = null, object Copies = null, object Pages = null, object PageType = null, object PrintToFile = null,
            object Collate = null, object ActivePrinterMacGX = null, object ManualDuplexPrint = null, object PrintZoomColumn = null,
            object PrintZoomRow = null, object PrintZoomPaperWidth = null, object PrintZoomPaperHeight = null)
        {
            Func<object, string> v = o => o == null || o is System.Reflection.Missing ? "-" : o.ToString();
            App?.Record("PrintOut:" + Name + " range=" + v(Range) + " from=" + v(From) + " to=" + v(To) + " item=" + v(Item) + " copies=" + v(Copies) + " pages=" + v(Pages) + " pageType=" + v(PageType) + " collate=" + v(Collate));
        }

        // ---- helpers the object model uses ----
        internal Style StyleNamed(string name)
        {
            if (name == null) return null;
            foreach (Style s in styles) if (string.Equals(s.NameLocal, name, StringComparison.OrdinalIgnoreCase)) return s;
            return null;
        }

        internal Sections SectionsIn(Story story, int start, int end)
        {
            if (story != Main) return new Sections(SectionList.Where(s => s.Headers.Owns(story) || s.Footers.Owns(story)).DefaultIfEmpty(SectionList[0]).ToList());
            var list = SectionList.Where(s => s.StartPos <= Math.Max(start, end - 1) && s.EndPos > start || s.StartPos == start).ToList();
            if (list.Count == 0) list.Add(SectionList.Last(s => s.StartPos <= start));
            return new Sections(list);
        }

        internal void AddSectionAt(int pos, WdSectionStart start)
        {
            var prev = SectionList.Last(s => s.StartPos <= pos);
            var sec = new Section(this, Track(new Range(Main, pos, pos)));
            sec.PageSetup = prev.PageSetup.Clone(); sec.PageSetup.SectionStart = start;
            SectionList.Insert(SectionList.IndexOf(prev) + 1, sec);
        }

        internal List<int> PageStarts()
        {
            var list = new List<int> { 0 };
            string t = Main.Text.ToString();
            for (int i = 0; i < t.Length; i++) if (t[i] == '\f' && i + 1 < t.Length) list.Add(i + 1);
            foreach (var s in SectionList.Skip(1))
                if (s.PageSetup.SectionStart != WdSectionStart.wdSectionContinuous && s.PageSetup.SectionStart != WdSectionStart.wdSectionNewColumn) list.Add(s.StartPos);
            return list.Distinct().OrderBy(x => x).ToList();
        }
        internal int PageOf(int pos) { return PageStarts().Count(p => p <= pos); }

        internal IEnumerable<Story> AllStories()
        {
            yield return Main;
            foreach (var n in FootnoteList) yield return n.Text;
            foreach (var n in EndnoteList) yield return n.Text;
            foreach (var c in CommentList) yield return c.Text;
            foreach (var s in ShapeList) if (s.Frame != null) yield return s.Frame;
            foreach (var sec in SectionList) { foreach (var h in sec.Headers.Existing()) yield return h; foreach (var f in sec.Footers.Existing()) yield return f; }
        }

        internal Range NextStory(Story story)
        {
            var all = AllStories().Where(s => s.Type == story.Type).ToList();
            int i = all.IndexOf(story);
            return i >= 0 && i + 1 < all.Count ? new Range(all[i + 1], 0, all[i + 1].Length) : null;
        }

        internal object Information(Range r, WdInformation type)
        {
            var tables = r.story == Main ? r.Tables : new Tables(r.story, 0, 0);
            switch (type)
            {
                case WdInformation.wdActiveEndPageNumber:
                case WdInformation.wdActiveEndAdjustedPageNumber: return r.story == Main ? PageOf(r.end) : 1;
                case WdInformation.wdWithInTable: return tables.Count > 0;
                case WdInformation.wdEndOfRangeRowNumber: return tables.Count > 0 ? tables[1].CellAt(Math.Max(r.start, r.end - 1)).RowIndex : -1;
                case WdInformation.wdEndOfRangeColumnNumber: return tables.Count > 0 ? tables[1].CellAt(Math.Max(r.start, r.end - 1)).ColumnIndex : -1;
                case WdInformation.wdInHeaderFooter: return IsHeaderFooter(r.story.Type);
                case WdInformation.wdInCommentPane: return r.story.Type == WdStoryType.wdCommentsStory;
                case WdInformation.wdHeaderFooterType:
                    switch (r.story.Type)
                    {
                        case WdStoryType.wdEvenPagesHeaderStory: return 0;
                        case WdStoryType.wdPrimaryHeaderStory: return 1;
                        case WdStoryType.wdEvenPagesFooterStory: return 2;
                        case WdStoryType.wdPrimaryFooterStory: return 3;
                        case WdStoryType.wdFirstPageHeaderStory: return 4;
                        case WdStoryType.wdFirstPageFooterStory: return 5;
                        default: return -1;
                    }
            }
            return (int)WdConstants.wdUndefined;
        }

        internal static bool IsHeaderFooter(WdStoryType t)
        {
            return t == WdStoryType.wdPrimaryHeaderStory || t == WdStoryType.wdPrimaryFooterStory || t == WdStoryType.wdEvenPagesHeaderStory
                || t == WdStoryType.wdEvenPagesFooterStory || t == WdStoryType.wdFirstPageHeaderStory || t == WdStoryType.wdFirstPageFooterStory;
        }

        internal Range GoTo(Range from, object what, object which, object count, object name)
        {
            Func<object, bool> given = o => o != null && !(o is System.Reflection.Missing);
            var item = given(what) ? (WdGoToItem)Convert.ToInt32(what) : WdGoToItem.wdGoToPage;
            var dir = given(which) ? (WdGoToDirection)Convert.ToInt32(which) : WdGoToDirection.wdGoToAbsolute;
            int n = given(count) ? Convert.ToInt32(count) : 1;
            // As Word does, a number given as the name of a page, section or line is the one to go to.
            if ((item == WdGoToItem.wdGoToPage || item == WdGoToItem.wdGoToSection || item == WdGoToItem.wdGoToLine) && given(name) && int.TryParse(name.ToString(), out int number))
            { dir = WdGoToDirection.wdGoToAbsolute; n = number; }
            List<Range> targets;
            switch (item)
            {
                case WdGoToItem.wdGoToBookmark:
                    if (given(name) && name.ToString().Length > 0)
                    {
                        // As Word does, a name the document has no bookmark of is an error, and nothing moves.
                        if (!bookmarks.Exists(name.ToString())) throw new System.Runtime.InteropServices.COMException("This bookmark does not exist.");
                        var b = bookmarks[name].Range; return Move(from, b.start, b.end);
                    }
                    targets = bookmarks.Cast<Bookmark>().Select(b => b.Range).ToList(); break;
                case WdGoToItem.wdGoToSection: targets = SectionList.Select(s => new Range(Main, s.StartPos, s.StartPos)).ToList(); break;
                case WdGoToItem.wdGoToTable: targets = TableList.Select(t => t.Range).ToList(); break;
                case WdGoToItem.wdGoToComment: targets = CommentList.Select(c => c.Scope).ToList(); break;
                case WdGoToItem.wdGoToFootnote: targets = FootnoteList.Select(c => c.Reference).ToList(); break;
                case WdGoToItem.wdGoToEndnote: targets = EndnoteList.Select(c => c.Reference).ToList(); break;
                case WdGoToItem.wdGoToField: targets = FieldList.Select(f => f.Code).ToList(); break;
                case WdGoToItem.wdGoToGraphic:
                case WdGoToItem.wdGoToObject: targets = InlineShapeList.Select(s => s.Range).ToList(); break;
                case WdGoToItem.wdGoToEquation: targets = MathList.Select(m => m.Range).ToList(); break;
                case WdGoToItem.wdGoToHeading: targets = Paragraphs.Cast<Paragraph>().Where(p => p.OutlineLevel != WdOutlineLevel.wdOutlineLevelBodyText).Select(p => p.Range).ToList(); break;
                case WdGoToItem.wdGoToLine: targets = Paragraphs.Cast<Paragraph>().Select(p => p.Range).ToList(); break;
                default: targets = PageStarts().Select(p => new Range(Main, p, p)).ToList(); break;
            }
            targets = targets.Where(t => t.story == Main).OrderBy(t => t.start).ToList();
            if (targets.Count == 0) return Move(from, from.start, from.start);
            Range hit;
            switch (dir)
            {
                case WdGoToDirection.wdGoToFirst: hit = targets[0]; break;
                case WdGoToDirection.wdGoToNext: { var next = targets.Where(t => t.start > from.start).ToList(); hit = next.Count == 0 ? targets.Last() : next[Math.Min(n, next.Count) - 1]; break; }
                case WdGoToDirection.wdGoToPrevious: { var prev = targets.Where(t => t.start < from.start).ToList(); hit = prev.Count == 0 ? targets[0] : prev[Math.Max(0, prev.Count - n)]; break; }
                default: hit = targets[Math.Max(0, Math.Min(n, targets.Count) - 1)]; break;
            }
            return Move(from, hit.start, item == WdGoToItem.wdGoToPage || item == WdGoToItem.wdGoToSection || item == WdGoToItem.wdGoToLine ? hit.start : hit.end);
        }

        Range Move(Range from, int s, int e)
        {
            if (from is Selection sel) { sel.story = Main; sel.SetRange(s, s); return sel.Range; }
            return new Range(Main, s, e);
        }

        internal Table InsertTable(Range at, int rows, int cols, List<string[]> data)
        {
            var cells = new List<string>();
            for (int r = 0; r < rows; r++) for (int c = 0; c < cols; c++) cells.Add(data != null && r < data.Count && c < data[r].Length ? data[r][c] : "");
            string text = string.Join("\r", cells) + "\r";
            int s = at.start;
            if (s > 0 && at.story.Text[s - 1] != '\r') { at.story.Replace(s, s, "\r"); s++; at.start = s; at.end = Math.Max(at.end, s); }
            at.story.Replace(s, at.end, text);
            var t = new Table(at.story, Track(new Range(at.story, s, s + text.Length)), rows, cols);
            TableList.Add(t);
            at.SetRange(s, s + text.Length);
            return t;
        }

        internal void InsertCrossReference(Range at, object type, WdReferenceKind kind, object item, object hyperlink)
        {
            string text;
            string t = type?.ToString() ?? "";
            Range target = null;
            if (item is string nm && bookmarks.Exists(nm)) target = bookmarks[nm].Range;
            else if (item != null && !(item is System.Reflection.Missing))
            {
                int idx = Convert.ToInt32(item);
                var candidates = t.IndexOf("Heading", StringComparison.OrdinalIgnoreCase) >= 0
                    ? Paragraphs.Cast<Paragraph>().Where(p => p.OutlineLevel != WdOutlineLevel.wdOutlineLevelBodyText).Select(p => p.Range).ToList()
                    : t.IndexOf("Footnote", StringComparison.OrdinalIgnoreCase) >= 0 ? FootnoteList.Select(f => f.Reference).ToList()
                    : t.IndexOf("Endnote", StringComparison.OrdinalIgnoreCase) >= 0 ? EndnoteList.Select(f => f.Reference).ToList()
                    : t.IndexOf("Bookmark", StringComparison.OrdinalIgnoreCase) >= 0 ? bookmarks.Cast<Bookmark>().Select(b => b.Range).ToList()
                    : ListParagraphs.Cast<Paragraph>().Select(p => p.Range).ToList();
                if (idx >= 1 && idx <= candidates.Count) target = candidates[idx - 1];
            }
            switch (kind)
            {
                case WdReferenceKind.wdPageNumber: text = target == null ? "1" : PageOf(target.start).ToString(); break;
                case WdReferenceKind.wdPosition: text = target != null && target.start < at.start ? "above" : "below"; break;
                default: text = target == null ? "" : target.Text.TrimEnd('\r'); break;
            }
            at.Text = text;
            FieldList.Add(new Field(Track(new Range(at.story, at.start, at.start)), Track(new Range(at.story, at.start, at.end)), 0, "REF " + item));
            at.start = at.end;
            App?.Record("InsertCrossReference:" + t + "/" + kind + "/" + item);
        }
    }
}
