// Stands in for Word's object model (the host program): the parts of a document (sections, page setup, headers and
// footers, page numbers, story ranges, styles, bookmarks, fields, hyperlinks, comments, footnotes and endnotes, revisions).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Sections : IEnumerable
    {
        readonly List<Section> items;
        internal Sections(List<Section> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Section this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Section
    {
        readonly DocumentClass doc;
        internal readonly Range StartMark;
        internal int StartPos { get { return doc.SectionList.IndexOf(this) <= 0 ? 0 : StartMark.start; } }
        readonly Borders borders = new Borders();
        internal Section(DocumentClass doc, Range startMark)
        {
            this.doc = doc; StartMark = startMark;
            Headers = new HeadersFooters(doc, true); Footers = new HeadersFooters(doc, false);
            borders.ApplyToAllSections = () => { foreach (var s in doc.SectionList) if (s != this) s.borders.CopyFrom(borders); };
        }
        internal int EndPos { get { int i = doc.SectionList.IndexOf(this); return i + 1 < doc.SectionList.Count ? doc.SectionList[i + 1].StartPos : doc.Main.Length; } }
        public Range Range { get { return new Range(doc.Main, StartPos, EndPos); } }
        public PageSetup PageSetup { get; set; } = new PageSetup();
        public HeadersFooters Headers { get; }
        public HeadersFooters Footers { get; }
        public Borders Borders { get { return borders; } set { borders.CopyFrom(value); } }
    }

    public class PageSetup
    {
        public float TopMargin { get; set; } = 72f;
        public float BottomMargin { get; set; } = 72f;
        public float LeftMargin { get; set; } = 72f;
        public float RightMargin { get; set; } = 72f;
        public float Gutter { get; set; }
        public WdGutterStyle GutterPos { get; set; } = WdGutterStyle.wdGutterPosLeft;
        public float HeaderDistance { get; set; } = 36f;
        public float FooterDistance { get; set; } = 36f;
        public float PageWidth { get; set; } = 612f;
        public float PageHeight { get; set; } = 792f;
        public WdOrientation Orientation
        {
            get { return orientation; }
            set { if (value != orientation) { float w = PageWidth; PageWidth = PageHeight; PageHeight = w; } orientation = value; }
        }
        WdOrientation orientation = WdOrientation.wdOrientPortrait;
        public int MirrorMargins { get; set; }
        public bool TwoPagesOnOne { get; set; }
        public bool BookFoldPrinting { get; set; }
        public bool BookFoldRevPrinting { get; set; }
        public int BookFoldPrintingSheets { get; set; } = 1;
        public int DifferentFirstPageHeaderFooter { get; set; }
        public int OddAndEvenPagesHeaderFooter { get; set; }
        public WdSectionStart SectionStart { get; set; } = WdSectionStart.wdSectionNewPage;
        public WdVerticalAlignment VerticalAlignment { get; set; } = WdVerticalAlignment.wdAlignVerticalTop;
        public int SuppressEndnotes { get; set; }
        public WdPaperTray FirstPageTray { get; set; } = WdPaperTray.wdPrinterDefaultBin;
        public WdPaperTray OtherPagesTray { get; set; } = WdPaperTray.wdPrinterDefaultBin;
        public LineNumbering LineNumbering { get; set; } = new LineNumbering();
        public TextColumns TextColumns { get; set; } = new TextColumns();
        internal PageSetup Clone()
        {
            var p = (PageSetup)MemberwiseClone();
            p.LineNumbering = (LineNumbering)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(LineNumbering, null);
            p.TextColumns = new TextColumns { Width = TextColumns.Width };
            return p;
        }
    }

    public class HeadersFooters : IEnumerable
    {
        readonly DocumentClass doc; readonly bool header;
        readonly Dictionary<int, HeaderFooter> items = new Dictionary<int, HeaderFooter>();
        internal HeadersFooters(DocumentClass doc, bool header) { this.doc = doc; this.header = header; }
        public int Count { get { return 3; } }
        public HeaderFooter this[WdHeaderFooterIndex index]
        {
            get
            {
                HeaderFooter hf;
                if (!items.TryGetValue((int)index, out hf)) items[(int)index] = hf = new HeaderFooter(doc, header, (int)index);
                return hf;
            }
        }
        internal bool Owns(Story s) { return items.Values.Any(h => h.Story == s); }
        internal IEnumerable<Story> Existing() { return items.Values.Where(h => h.Exists && h.Story.Length > 1).Select(h => h.Story); }
        public IEnumerator GetEnumerator() { for (int i = 1; i <= 3; i++) yield return this[(WdHeaderFooterIndex)i]; }
    }

    public class HeaderFooter
    {
        internal readonly Story Story;
        internal HeaderFooter(DocumentClass doc, bool header, int index)
        {
            WdStoryType t = index == 1 ? (header ? WdStoryType.wdPrimaryHeaderStory : WdStoryType.wdPrimaryFooterStory)
                : index == 2 ? (header ? WdStoryType.wdFirstPageHeaderStory : WdStoryType.wdFirstPageFooterStory)
                : (header ? WdStoryType.wdEvenPagesHeaderStory : WdStoryType.wdEvenPagesFooterStory);
            Story = new Story(doc, t);
            Exists = index == 1;
        }
        public bool Exists { get; set; }
        public Range Range { get { return new Range(Story, 0, Story.Length); } }
        public PageNumbers PageNumbers { get; } = new PageNumbers();
    }

    public class PageNumbers
    {
        public WdPageNumberStyle NumberStyle { get; set; } = WdPageNumberStyle.wdPageNumberStyleArabic;
        public bool IncludeChapterNumber { get; set; }
        public int HeadingLevelForChapter { get; set; }
        public WdSeparatorType ChapterPageSeparator { get; set; } = WdSeparatorType.wdSeparatorHyphen;
        public bool RestartNumberingAtSection { get; set; }
        public int StartingNumber { get; set; } = 1;
    }

    public class StoryRanges : IEnumerable
    {
        readonly DocumentClass doc;
        internal StoryRanges(DocumentClass doc) { this.doc = doc; }
        List<Story> Firsts() { return doc.AllStories().GroupBy(s => s.Type).Select(g => g.First()).ToList(); }
        public int Count { get { return Firsts().Count; } }
        public Range this[WdStoryType index]
        {
            get
            {
                var s = Firsts().FirstOrDefault(x => x.Type == index);
                if (s == null) throw new System.Runtime.InteropServices.COMException("The requested member of the collection does not exist.");
                return new Range(s, 0, s.Length);
            }
        }
        public IEnumerator GetEnumerator() { return Firsts().Select(s => new Range(s, 0, s.Length)).GetEnumerator(); }
    }

    public class Styles : IEnumerable
    {
        readonly DocumentClass doc;
        readonly List<Style> items = new List<Style>();
        internal Styles(DocumentClass doc)
        {
            this.doc = doc;
            Add("Normal", WdStyleType.wdStyleTypeParagraph).BuiltIn = true;
            Add("Default Paragraph Font", WdStyleType.wdStyleTypeCharacter).BuiltIn = true;
            Add("No Spacing", WdStyleType.wdStyleTypeParagraph).BuiltIn = true;
            for (int i = 1; i <= 9; i++)
            {
                var h = Add("Heading " + i, WdStyleType.wdStyleTypeParagraph);
                h.BuiltIn = true; h.ParagraphFormat.OutlineLevel = (WdOutlineLevel)i; h.Font.Size = Math.Max(11f, 18f - i); h.Font.Bold = -1;
            }
            Add("Title", WdStyleType.wdStyleTypeParagraph).BuiltIn = true;
            Add("List Paragraph", WdStyleType.wdStyleTypeParagraph).BuiltIn = true;
            Add("Caption", WdStyleType.wdStyleTypeParagraph).BuiltIn = true;
            foreach (var s in items) s.QuickStyle = true;
        }
        public int Count { get { return items.Count; } }
        public Style this[object index]
        {
            get
            {
                if (index is int i) return items[i - 1];
                var s = doc.StyleNamed(index?.ToString());
                if (s == null) throw new System.Runtime.InteropServices.COMException("The requested style does not exist.");
                return s;
            }
        }
        public Style Add(string Name, object Type = null)
        {
            var t = Type == null || Type is System.Reflection.Missing ? WdStyleType.wdStyleTypeParagraph : (WdStyleType)Convert.ToInt32(Type);
            var s = new Style(doc, Name, t);
            items.Add(s);
            return s;
        }
        internal void Remove(Style s) { items.Remove(s); }
        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
    }

    public class Style
    {
        readonly DocumentClass doc;
        internal Style(DocumentClass doc, string name, WdStyleType type) { this.doc = doc; NameLocal = name; Type = type; }
        public string NameLocal { get; set; }
        public WdStyleType Type { get; }
        public bool BuiltIn { get; set; }
        public bool QuickStyle { get; set; }
        public bool AutomaticallyUpdate { get; set; }
        public bool NoSpaceBetweenParagraphsOfSameStyle { get; set; }
        public int NoProofing { get; set; }
        public WdLanguageID LanguageID { get; set; } = WdLanguageID.wdEnglishUS;
        public bool Linked { get { return LinkStyle != null && LinkStyle != this; } }
        public object LinkStyle { get; set; }
        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public Frame Frame { get; } = new Frame();
        public override string ToString() { return NameLocal; }
    }

    public class Bookmarks : IEnumerable
    {
        readonly DocumentClass doc;
        readonly List<Bookmark> items = new List<Bookmark>();
        internal Bookmarks(DocumentClass doc) { this.doc = doc; }
        public int Count { get { return Visible().Count; } }
        public bool ShowHidden { get; set; }
        List<Bookmark> Visible() { return items.Where(b => ShowHidden || !b.Name.StartsWith("_")).OrderBy(b => b.Name, StringComparer.OrdinalIgnoreCase).ToList(); }
        public Bookmark this[object index]
        {
            get
            {
                if (index is int i) return Visible()[i - 1];
                var b = items.FirstOrDefault(x => string.Equals(x.Name, index?.ToString(), StringComparison.OrdinalIgnoreCase));
                if (b == null) throw new System.Runtime.InteropServices.COMException("The requested member of the collection does not exist.");
                return b;
            }
        }
        public bool Exists(string Name) { return items.Any(x => string.Equals(x.Name, Name, StringComparison.OrdinalIgnoreCase)); }
        public Bookmark Add(string Name, ref object Range) { return Add(Name, Range); }
        public Bookmark Add(string Name, object Range = null)
        {
            var r = Range as Range ?? doc.App?.SelectionOf(doc)?.Range ?? doc.Content;
            items.RemoveAll(x => string.Equals(x.Name, Name, StringComparison.OrdinalIgnoreCase));
            var b = new Bookmark(this, Name, doc.Track(new Range(r.story, r.start, r.end)));
            items.Add(b);
            return b;
        }
        internal void Remove(Bookmark b) { items.Remove(b); doc.Tracked.Remove(b.Range); }
        public IEnumerator GetEnumerator() { return Visible().GetEnumerator(); }
    }

    public class Bookmark
    {
        readonly Bookmarks owner;
        internal Bookmark(Bookmarks owner, string name, Range range) { this.owner = owner; Name = name; Range = range; }
        public string Name { get; }
        public Range Range { get; }
        public void Select() { Range.Select(); }
        public void Delete() { owner.Remove(this); }
    }

    public class Fields : IEnumerable
    {
        readonly List<Field> items;
        internal Fields(List<Field> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Field this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Field
    {
        internal Field(Range code, Range result, WdFieldType type, string codeText)
        {
            Code = code; Result = result; Type = type; CodeText = codeText;
        }
        internal readonly string CodeText;
        public Range Code { get; }
        public Range Result { get; }
        public WdFieldType Type { get; }
    }

    public class Hyperlinks : IEnumerable
    {
        readonly DocumentClass doc; readonly List<Hyperlink> items;
        internal Hyperlinks(DocumentClass doc, Story story, int start, int end)
        {
            this.doc = doc;
            items = doc.HyperlinkList.Where(h => story == null || h.Span.story == story && h.Span.start < Math.Max(end, start + 1) && h.Span.end > start)
                .OrderBy(h => h.Span.start).ToList();
        }
        public int Count { get { return items.Count; } }
        public Hyperlink this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }
        /// <summary>Makes Anchor (a range) a link: TextToDisplay, when given, replaces its text; an empty anchor
        /// shows the address.</summary>
        public Hyperlink Add(object Anchor, object Address = null, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null, object Target = null)
        {
            Func<object, string> s = o => o == null || o is System.Reflection.Missing ? null : o.ToString();
            var a = Anchor as Range ?? doc.App?.SelectionOf(doc)?.Range ?? doc.Content;
            var r = new Range(a.story, a.start, a.end);
            string text = s(TextToDisplay);
            if (text == null && r.start == r.end) text = string.IsNullOrEmpty(s(Address)) ? s(SubAddress) ?? "" : s(Address);
            if (text != null) r.Text = text;
            var h = new Hyperlink(doc, doc.Track(r)) { Address = s(Address) ?? "", SubAddress = s(SubAddress) ?? "", ScreenTip = s(ScreenTip) ?? "", Target = s(Target) ?? "" };
            doc.HyperlinkList.Add(h);
            return h;
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Hyperlink
    {
        readonly DocumentClass doc;
        internal readonly Range Span;
        internal Hyperlink(DocumentClass doc, Range span) { this.doc = doc; Span = span; }
        public string Address { get; set; }
        public string SubAddress { get; set; }
        public string ScreenTip { get; set; }
        public string Target { get; set; }
        public string TextToDisplay { get { return Span.Text; } set { Span.Text = value; } }
        public Range Range { get { return new Range(Span.story, Span.start, Span.end); } }
        /// <summary>Removes the link; its text stays.</summary>
        public void Delete() { doc.HyperlinkList.Remove(this); doc.Tracked.Remove(Span); }
    }

    public class Comments : IEnumerable
    {
        readonly DocumentClass doc;
        internal Comments(DocumentClass doc) { this.doc = doc; }
        public int Count { get { return doc.CommentList.Count; } }
        public Comment this[int index] { get { return doc.CommentList[index - 1]; } }
        public Comment Add(Range Range, object Text = null)
        {
            var c = new Comment(doc, doc.Track(new Range(Range.story, Range.start, Range.end)), Text?.ToString());
            doc.CommentList.Add(c);
            return c;
        }
        public IEnumerator GetEnumerator() { return doc.CommentList.ToList().GetEnumerator(); }
    }

    public class Comment
    {
        internal readonly Story Text;
        readonly DocumentClass doc;
        internal Comment(DocumentClass doc, Range scope, string text)
        {
            this.doc = doc; Scope = scope; Text = new Story(doc, WdStoryType.wdCommentsStory, text);
        }
        public string Author { get; set; } = Environment.UserName;
        public Range Scope { get; }
        public Range Range { get { return new Range(Text, 0, Text.Length); } }
    }

    internal sealed class Note
    {
        internal Range Reference; internal Story Text;
    }

    public class Footnotes : IEnumerable
    {
        readonly DocumentClass doc; readonly List<Note> items; readonly WdStoryType type;
        internal Footnotes(DocumentClass doc, List<Note> items, WdStoryType type) { this.doc = doc; this.items = items; this.type = type; }
        public int Count { get { return items.Count; } }
        public Footnote this[int index] { get { return new Footnote(items, items[index - 1]); } }
        public Footnote Add(Range Range, object Reference = null, object Text = null)
        {
            Range.InsertAfter(Reference is string r && r.Length > 0 ? r : "\u0002");
            var n = new Note { Reference = doc.Track(new Range(Range.story, Range.end - 1, Range.end)), Text = new Story(doc, type, Text?.ToString()) };
            items.Add(n);
            return new Footnote(items, n);
        }
        public IEnumerator GetEnumerator() { for (int i = 1; i <= Count; i++) yield return this[i]; }
    }

    public class Endnotes : IEnumerable
    {
        readonly Footnotes inner; readonly List<Note> items;
        internal Endnotes(DocumentClass doc, List<Note> items, WdStoryType type) { inner = new Footnotes(doc, items, type); this.items = items; }
        public int Count { get { return items.Count; } }
        public Endnote this[int index] { get { return new Endnote(items, items[index - 1]); } }
        public Endnote Add(Range Range, object Reference = null, object Text = null) { inner.Add(Range, Reference, Text); return this[Count]; }
        public IEnumerator GetEnumerator() { for (int i = 1; i <= Count; i++) yield return this[i]; }
    }

    public class Footnote
    {
        readonly List<Note> list; internal readonly Note Note;
        internal Footnote(List<Note> list, Note note) { this.list = list; Note = note; }
        public int Index { get { return list.IndexOf(Note) + 1; } }
        public Range Reference { get { return Note.Reference; } }
        public Range Range { get { return new Range(Note.Text, 0, Note.Text.Length); } }
    }

    public class Endnote
    {
        readonly List<Note> list; internal readonly Note Note;
        internal Endnote(List<Note> list, Note note) { this.list = list; Note = note; }
        public int Index { get { return list.IndexOf(Note) + 1; } }
        public Range Reference { get { return Note.Reference; } }
        public Range Range { get { return new Range(Note.Text, 0, Note.Text.Length); } }
    }

    public class FootnoteOptions
    {
        public WdNoteNumberStyle NumberStyle { get; set; } = WdNoteNumberStyle.wdNoteNumberStyleArabic;
    }

    public class EndnoteOptions
    {
        public WdNoteNumberStyle NumberStyle { get; set; } = WdNoteNumberStyle.wdNoteNumberStyleLowercaseRoman;
    }

    public class Revisions : IEnumerable
    {
        public int Count { get { return 0; } }
        public IEnumerator GetEnumerator() { yield break; }
    }

    public class ListParagraphs : IEnumerable
    {
        readonly List<Paragraph> items;
        internal ListParagraphs(List<Paragraph> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Paragraph this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
