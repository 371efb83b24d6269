// Stands in for Word's object model (the host program): stories of plain text, Range and Selection over them,
// paragraphs, sentences and words. A story is text whose paragraphs each end with '\r'; each paragraph has a
// property bag that holds its font and paragraph formatting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    internal sealed class Story
    {
        internal readonly DocumentClass Doc;
        internal readonly WdStoryType Type;
        internal readonly StringBuilder Text = new StringBuilder("\r");
        internal readonly List<Bag> Paras = new List<Bag> { new Bag() };
        internal Story(DocumentClass doc, WdStoryType type, string text = null)
        {
            Doc = doc; Type = type;
            if (!string.IsNullOrEmpty(text)) Replace(0, 0, text.EndsWith("\r") ? text.Substring(0, text.Length - 1) : text);
        }

        internal int Length { get { return Text.Length; } }
        internal int ParaIndexAt(int pos)
        {
            int n = 0;
            for (int i = 0; i < pos && i < Text.Length; i++) if (Text[i] == '\r') n++;
            return Math.Min(n, Paras.Count - 1);
        }
        internal int ParaStart(int index)
        {
            int n = 0;
            for (int i = 0; i < Text.Length; i++) { if (n == index) return i; if (Text[i] == '\r') n++; }
            return Text.Length;
        }
        internal int ParaEnd(int index) { int s = ParaStart(index); int e = Text.ToString().IndexOf('\r', s); return e < 0 ? Text.Length : e + 1; }

        internal void Replace(int start, int end, string s)
        {
            start = Math.Max(0, Math.Min(start, Text.Length)); end = Math.Max(start, Math.Min(end, Text.Length));
            s = s ?? "";
            int p0 = ParaIndexAt(start);
            int removed = 0;
            for (int i = start; i < end; i++) if (Text[i] == '\r') removed++;
            int added = s.Count(c => c == '\r');
            Text.Remove(start, end - start).Insert(start, s);
            var template = Paras[Math.Min(p0, Paras.Count - 1)];
            for (int i = 0; i < removed && p0 + 1 < Paras.Count; i++) Paras.RemoveAt(p0 + 1);
            for (int i = 0; i < added; i++) Paras.Insert(p0 + 1, template.Clone());
            if (Text.Length == 0 || Text[Text.Length - 1] != '\r') { Text.Append('\r'); if (Paras.Count == 0) Paras.Add(new Bag()); }
            while (Paras.Count > Text.ToString().Count(c => c == '\r')) Paras.RemoveAt(Paras.Count - 1);
            Doc?.Shift(this, start, end, s.Length);
        }

        internal IList<Bag> BagsIn(int start, int end)
        {
            int a = ParaIndexAt(start), b = ParaIndexAt(Math.Max(start, end - (end > start ? 1 : 0)));
            return Paras.GetRange(a, b - a + 1);
        }
    }

    public class Range
    {
        internal Story story;
        internal int start, end;
        internal bool afterFind;
        internal Range(Story story, int start, int end) { this.story = story; SetRange(start, end); }

        public int Start { get { return start; } set { start = Clamp(value); if (end < start) end = start; afterFind = false; } }
        public int End { get { return end; } set { end = Clamp(value); if (start > end) start = end; afterFind = false; } }
        int Clamp(int v) { return Math.Max(0, Math.Min(v, story.Length)); }
        public void SetRange(int Start, int End) { start = Clamp(Math.Min(Start, End)); end = Clamp(Math.Max(Start, End)); afterFind = false; }

        public string Text
        {
            get { int s = Math.Min(start, story.Length), e = Math.Min(end, story.Length); return story.Text.ToString(s, e - s); }
            set { int s0 = Math.Min(start, story.Length); story.Replace(s0, end, value); start = s0; end = s0 + (value ?? "").Length; }
        }
        public Document Document { get { return story.Doc; } }
        public WdStoryType StoryType { get { return story.Type; } }
        public Range Duplicate { get { return new Range(story, start, end); } }
        public Range NextStoryRange { get { return story.Doc?.NextStory(story); } }

        internal IList<Bag> ParaBags() { return story.BagsIn(start, end); }
        public Font Font { get { return new Font(ParaBags, "Font."); } set { new Font(ParaBags, "Font.").CopyFrom(value); } }
        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(ParaBags, "Para.", () => Style, v => Style = v); }
            set { new ParagraphFormat(ParaBags, "Para.").CopyFrom(value); }
        }
        public Borders Borders { get { return new Borders(ParaBags, "Para.Borders."); } set { } }
        public Shading Shading { get { return new Shading(ParaBags, "Para.Shading."); } }
        public ListFormat ListFormat { get { return new ListFormat(ParaBags, "List."); } }
        public void SetListLevel(short Level) { ListFormat.ListLevelNumber = Level; }
        public WdColorIndex HighlightColorIndex
        {
            get { return new Font(ParaBags, "Font.").Highlight; }
            set { new Font(ParaBags, "Font.").Highlight = value; }
        }
        public object Style
        {
            get { var bags = ParaBags(); var names = bags.Select(b => b.TryGetValue("Style", out var s) ? (string)s : "Normal").Distinct().ToList(); return names.Count == 1 ? story.Doc?.StyleNamed(names[0]) : null; }
            set
            {
                var st = value as Style ?? story.Doc?.StyleNamed(value?.ToString());
                if (st == null) return;
                foreach (var b in ParaBags()) { b["Style"] = st.NameLocal; }
                new ParagraphFormat(ParaBags, "Para.").CopyFrom(st.ParagraphFormat);
                new Font(ParaBags, "Font.").CopyFrom(st.Font);
            }
        }
        public WdCharacterCase Case
        {
            get
            {
                string t = Text.Trim('\r');
                if (t.Length == 0) return WdCharacterCase.wdLowerCase;
                if (t == t.ToUpperInvariant()) return WdCharacterCase.wdUpperCase;
                if (t == t.ToLowerInvariant()) return WdCharacterCase.wdLowerCase;
                return (WdCharacterCase)(int)WdConstants.wdUndefined;
            }
            set
            {
                string t = Text; string r = t;
                switch (value)
                {
                    case WdCharacterCase.wdUpperCase: r = t.ToUpperInvariant(); break;
                    case WdCharacterCase.wdLowerCase: r = t.ToLowerInvariant(); break;
                    case WdCharacterCase.wdTitleWord: r = System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(t.ToLowerInvariant()); break;
                    case WdCharacterCase.wdTitleSentence: r = t.Length > 0 ? char.ToUpperInvariant(t[0]) + t.Substring(1).ToLowerInvariant() : t; break;
                    case WdCharacterCase.wdToggleCase: r = new string(t.Select(c => char.IsUpper(c) ? char.ToLowerInvariant(c) : char.ToUpperInvariant(c)).ToArray()); break;
                    case WdCharacterCase.wdNextCase: r = t == t.ToUpperInvariant() ? t.ToLowerInvariant() : t.ToUpperInvariant(); break;
                }
                Text = r;
            }
        }

        public Find Find { get { return find ?? (find = new Find(this)); } }
        Find find;

        public Paragraphs Paragraphs { get { return new Paragraphs(story, start, end); } }
        public Sentences Sentences { get { return new Sentences(this, SplitUnits(@"[^.!?\r]+[.!?]*\s*|\r")); } }
        public Words Words { get { return new Words(this, SplitUnits(@"\w+\s*|[^\w\s]\s*|\s+")); } }
        List<Range> SplitUnits(string pattern)
        {
            var list = new List<Range>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(Text, pattern))
                if (m.Length > 0) list.Add(new Range(story, start + m.Index, start + m.Index + m.Length));
            return list;
        }

        public Sections Sections { get { return story.Doc.SectionsIn(story, start, end); } }
        public PageSetup PageSetup { get { return Sections[1].PageSetup; } set { Sections[1].PageSetup = value; } }
        public Tables Tables { get { return new Tables(story, start, end); } }
        public Cells Cells { get { var t = Tables; return t.Count > 0 ? t[1].CellsIn(start, end) : new Cells(new List<Cell>()); } }
        public Rows Rows { get { var t = Tables; return t.Count > 0 ? t[1].Rows : new Rows(null); } }
        public Columns Columns { get { var t = Tables; return t.Count > 0 ? t[1].Columns : new Columns(null); } }
        public Fields Fields { get { return new Fields(story.Doc.FieldList.Where(f => f.Code.story == story && f.Code.start < end && f.Code.end > start || f.Code.start == start && start == end).ToList()); } }
        public InlineShapes InlineShapes { get { return new InlineShapes(story.Doc, story, start, end); } }
        public Hyperlinks Hyperlinks { get { return new Hyperlinks(story.Doc, story, start, end); } }
        public ShapeRange ShapeRange { get { return new ShapeRange(story.Doc.ShapeList.Where(s => s.Anchor != null && s.Anchor.story == story && s.Anchor.start >= start && s.Anchor.start <= end).ToList()); } }
        public OMaths OMaths { get { return new OMaths(story.Doc.MathList.Where(m => m.Range.story == story && m.Range.start < end && m.Range.end > start).ToList()); } }
        public FootnoteOptions FootnoteOptions { get { return story.Doc.FootnoteOpts; } }
        public EndnoteOptions EndnoteOptions { get { return story.Doc.EndnoteOpts; } }

        public void Select()
        {
            var sel = story.Doc?.App?.SelectionOf(story.Doc);
            if (sel != null) { sel.story = story; sel.SetRange(start, end); }
        }
        public void WholeStory() { start = 0; end = story.Length; }
        public void Collapse(ref object Direction) { Collapse(Direction); }
        public void Collapse(object Direction = null)
        {
            if (Direction != null && !(Direction is System.Reflection.Missing) && Convert.ToInt32(Direction) == (int)WdCollapseDirection.wdCollapseEnd) start = end; else end = start;
        }
        public int MoveEnd(ref object Unit, ref object Count) { return MoveEnd(Unit, Count); }
        public int MoveEnd(object Unit = null, object Count = null)
        {
            int n = Count == null || Count is System.Reflection.Missing ? 1 : Convert.ToInt32(Count);
            int old = end; End = end + n; return end - old;
        }
        internal void InsertAfter(string Text) { int s0 = start, e0 = end; story.Replace(e0, e0, Text); start = s0; end = e0 + Text.Length; }
        public void Delete(object Unit = null, object Count = null) { Text = ""; }
        public void InsertBreak(ref object Type) { InsertBreak(Type); }
        public void InsertBreak(object Type = null)
        {
            int t = Type == null || Type is System.Reflection.Missing ? -1 : Convert.ToInt32(Type);
            if (t == (int)WdBreakType.wdSectionBreakContinuous && story.Type == WdStoryType.wdMainTextStory)
            {
                Text = "\r"; story.Doc.AddSectionAt(end, WdSectionStart.wdSectionContinuous); start = end;
            }
            else { Text = "\f"; start = end; }
        }

        public object get_Information(WdInformation Type) { return story.Doc.Information(this, Type); }

        public Range GoTo(ref object What, ref object Which, ref object Count, ref object Name) { return GoTo(What, Which, Count, Name); }
        public Range GoTo(object What = null, object Which = null, object Count = null, object Name = null)
        {
            return story.Doc.GoTo(this, What, Which, Count, Name);
        }

        public void PasteSpecial(ref object IconIndex, ref object Link, ref object Placement, ref object DisplayAsIcon, ref object DataType, ref object IconFileName, ref object IconLabel)
        { PasteSpecial(IconIndex, Link, Placement, DisplayAsIcon, DataType, IconFileName, IconLabel); }
        public void PasteSpecial(object IconIndex = null, object Link = null, object Placement = null, object DisplayAsIcon = null, object DataType = null, object IconFileName = null, object IconLabel = null)
        {
            var app = story.Doc.App;
            string text = app != null ? app.ClipboardText() : "";
            int dt = DataType == null || DataType is System.Reflection.Missing ? (int)WdPasteDataType.wdPasteText : Convert.ToInt32(DataType);
            app?.Record("PasteSpecial:" + (WdPasteDataType)dt);
            if (dt == (int)WdPasteDataType.wdPasteBitmap || dt == (int)WdPasteDataType.wdPasteDeviceIndependentBitmap
                || dt == (int)WdPasteDataType.wdPasteMetafilePicture || dt == (int)WdPasteDataType.wdPasteEnhancedMetafile)
            {
                Text = "/"; story.Doc.InlineShapeList.Add(new InlineShape(new Range(story, start, start + 1)));
            }
            else Text = text;
            start = end;
        }

        public void ConvertToTable(object Separator = null, object NumRows = null, object NumColumns = null, object InitialColumnWidth = null,
            object Format = null, object ApplyBorders = null, object ApplyShading = null, object ApplyFont = null, object ApplyColor = null,
            object ApplyHeadingRows = null, object ApplyLastRow = null, object ApplyFirstColumn = null, object ApplyLastColumn = null,
            object AutoFit = null, object AutoFitBehavior = null, object DefaultTableBehavior = null)
        {
            var t = ConvertToTableImpl(Separator, NumColumns, AutoFitBehavior);
            Func<object, bool> given = o => o != null && !(o is System.Reflection.Missing);
            if (given(InitialColumnWidth)) for (int i = 0; i < t.ColWidths.Count; i++) t.ColWidths[i] = Convert.ToSingle(InitialColumnWidth);
            if (given(DefaultTableBehavior)) t.Behavior = (WdDefaultTableBehavior)Convert.ToInt32(DefaultTableBehavior);
        }
        internal Table ConvertToTableImpl(object Separator, object NumColumns, object AutoFitBehavior)
        {
            string sep = Separator == null || Separator is System.Reflection.Missing ? "\t" : Separator is string s ? s
                : Convert.ToInt32(Separator) == (int)WdTableFieldSeparator.wdSeparateByCommas ? ","
                : Convert.ToInt32(Separator) == (int)WdTableFieldSeparator.wdSeparateByParagraphs ? "\r" : "\t";
            bool given = NumColumns != null && !(NumColumns is System.Reflection.Missing);
            var lines = Text.TrimEnd('\r').Split('\r');
            List<string[]> rows;
            int cols;
            if (sep == "\r")
            {
                // One paragraph a cell, NumColumns cells a row.
                cols = given ? Math.Max(1, Convert.ToInt32(NumColumns)) : 1;
                rows = Enumerable.Range(0, (lines.Length + cols - 1) / cols).Select(r => lines.Skip(r * cols).Take(cols).ToArray()).ToList();
            }
            else
            {
                rows = lines.Select(l => l.Split(new[] { sep }, StringSplitOptions.None)).ToList();
                cols = given ? Convert.ToInt32(NumColumns) : rows.Max(r => r.Length);
            }
            var t = story.Doc.InsertTable(this, rows.Count, cols, rows);
            if (AutoFitBehavior != null && !(AutoFitBehavior is System.Reflection.Missing)) t.AutoFitBehavior((WdAutoFitBehavior)Convert.ToInt32(AutoFitBehavior));
            return t;
        }

        public void Sort(ref object ExcludeHeader, ref object FieldNumber, ref object SortFieldType, ref object SortOrder, ref object FieldNumber2,
            ref object SortFieldType2, ref object SortOrder2, ref object FieldNumber3, ref object SortFieldType3, ref object SortOrder3,
            ref object SortColumn, ref object Separator, ref object CaseSensitive, ref object BidiSort, ref object IgnoreThe,
            ref object IgnoreKashida, ref object IgnoreDiacritics, ref object IgnoreHe, ref object LanguageID,
            ref object SubFieldNumber, ref object SubFieldNumber2, ref object SubFieldNumber3)
        {
            Sorter.Sort(this, ExcludeHeader, new[] { FieldNumber, FieldNumber2, FieldNumber3 }, new[] { SortFieldType, SortFieldType2, SortFieldType3 },
                new[] { SortOrder, SortOrder2, SortOrder3 }, Separator, CaseSensitive);
        }

        public void InsertCrossReference(ref object ReferenceType, WdReferenceKind ReferenceKind, ref object ReferenceItem, ref object InsertAsHyperlink,
            ref object IncludePosition, ref object SeparateNumbers, ref object SeparatorString)
        {
            story.Doc.InsertCrossReference(this, ReferenceType, ReferenceKind, ReferenceItem, InsertAsHyperlink);
        }

        public override string ToString() { return Text; }
    }

    public class Selection : Range
    {
        internal Selection(Story story) : base(story, 0, 0) { }
        public Range Range { get { return new Range(story, start, end); } }
        public void ClearFormatting()
        {
            foreach (var b in ParaBags()) foreach (var k in b.Keys.Where(k => k.StartsWith("Font.") || k.StartsWith("Para.")).ToList()) b.Remove(k);
        }
        public HeaderFooter HeaderFooter
        {
            get
            {
                if (!DocumentClass.IsHeaderFooter(story.Type)) return null;
                foreach (Section s in story.Doc.SectionList)
                    foreach (HeadersFooters hfs in new[] { s.Headers, s.Footers })
                        foreach (HeaderFooter hf in hfs) if (hf.Story == story) return hf;
                return null;
            }
        }
        public Footnotes Footnotes { get { return new Footnotes(story.Doc, story.Doc.FootnoteList.Where(n => n.Reference.story == story && n.Reference.start >= start && n.Reference.start < Math.Max(end, start + 1)).ToList(), WdStoryType.wdFootnotesStory); } }
        public Endnotes Endnotes { get { return new Endnotes(story.Doc, story.Doc.EndnoteList.Where(n => n.Reference.story == story && n.Reference.start >= start && n.Reference.start < Math.Max(end, start + 1)).ToList(), WdStoryType.wdEndnotesStory); } }
        public Range GoToNext(WdGoToItem What) { return GoTo(What, WdGoToDirection.wdGoToNext); }
        public Range GoToPrevious(WdGoToItem What) { return GoTo(What, WdGoToDirection.wdGoToPrevious); }
    }

    public class Paragraphs : IEnumerable
    {
        readonly Story story; readonly int first, last;
        internal Paragraphs(Story story, int start, int end)
        {
            this.story = story; first = story.ParaIndexAt(start); last = story.ParaIndexAt(Math.Max(start, end - (end > start ? 1 : 0)));
        }
        public int Count { get { return last - first + 1; } }
        public Paragraph this[int index] { get { if (index < 1 || index > Count) throw new ArgumentOutOfRangeException("index"); return new Paragraph(story, first + index - 1); } }
        public Paragraph First { get { return this[1]; } }
        public Paragraph Last { get { return this[Count]; } }
        IList<Bag> Bags() { return story.Paras.GetRange(first, Count); }
        public ParagraphFormat Format { get { return new ParagraphFormat(Bags, "Para."); } set { Format.CopyFrom(value); } }
        public WdParagraphAlignment Alignment { get { return Format.Alignment; } set { Format.Alignment = value; } }
        public float LineSpacing { get { return Format.LineSpacing; } set { Format.LineSpacing = value; } }
        public float SpaceBefore { get { return Format.SpaceBefore; } set { Format.SpaceBefore = value; } }
        public float SpaceAfter { get { return Format.SpaceAfter; } set { Format.SpaceAfter = value; } }
        public void Indent() { foreach (Paragraph p in this) p.Format.LeftIndent += 36f; }
        public void Outdent() { foreach (Paragraph p in this) p.Format.LeftIndent = Math.Max(0f, p.Format.LeftIndent - 36f); }
        public IEnumerator GetEnumerator() { for (int i = 1; i <= Count; i++) yield return this[i]; }
    }

    public class Paragraph
    {
        readonly Story story; readonly int index;
        internal Paragraph(Story story, int index) { this.story = story; this.index = index; }
        public Range Range { get { return new Range(story, story.ParaStart(index), story.ParaEnd(index)); } }
        IList<Bag> Bags() { return new[] { story.Paras[index] }; }
        public ParagraphFormat Format { get { return Range.ParagraphFormat; } set { Range.ParagraphFormat = value; } }
        public WdOutlineLevel OutlineLevel { get { return Format.OutlineLevel; } set { Format.OutlineLevel = value; } }
        public void ListAdvanceTo(short Level1 = 0, short Level2 = 0, short Level3 = 0, short Level4 = 0, short Level5 = 0, short Level6 = 0,
            short Level7 = 0, short Level8 = 0, short Level9 = 0)
        {
            story.Paras[index]["List.AdvanceTo"] = new[] { Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9 };
        }
        public void ResetAdvanceTo() { story.Paras[index].Remove("List.AdvanceTo"); }
    }

    public class Sentences : IEnumerable
    {
        readonly List<Range> items;
        internal Sentences(Range owner, List<Range> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Range this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Words : IEnumerable
    {
        readonly List<Range> items;
        internal Words(Range owner, List<Range> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Range this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>Sorts the paragraphs of a range (or a table's rows) by up to three fields, as Selection.Sort does.</summary>
    internal static class Sorter
    {
        static bool Given(object o) { return o != null && !(o is System.Reflection.Missing); }
        internal static void Sort(Range r, object excludeHeader, object[] fields, object[] types, object[] orders, object separator, object caseSensitive)
        {
            var tables = r.Tables;
            bool inTable = tables.Count > 0;
            string sep = "\t";
            if (Given(separator) && !(separator is string))
            {
                int s = Convert.ToInt32(separator);
                sep = s == (int)WdSortSeparator.wdSortSeparateByCommas ? "," : s == (int)WdSortSeparator.wdSortSeparateByDefaultTableSeparator ? (r.story.Doc.App?.DefaultTableSeparator ?? "-") : "\t";
            }
            bool cs = Given(caseSensitive) && Convert.ToBoolean(caseSensitive);
            var cmp = cs ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
            Func<string, int, string> key = (line, field) =>
            {
                if (field <= 0) return line;
                var parts = line.Split(new[] { sep }, StringSplitOptions.None);
                return field <= parts.Length ? parts[field - 1] : "";
            };
            Func<object, int> fieldOf = o =>
            {
                if (!Given(o)) return -1;
                if (o is string str)
                {
                    if (str.Length == 0 || str.StartsWith("(")) return -1;
                    var digits = new string(str.Where(char.IsDigit).ToArray());
                    return (str.StartsWith("Column") || str.StartsWith("Field")) && digits.Length > 0 ? int.Parse(digits) : 0;
                }
                return Convert.ToInt32(o);
            };
            Comparison<string> compare = (a, b) =>
            {
                for (int i = 0; i < 3; i++)
                {
                    int f = fieldOf(fields[i]);
                    if (f < 0) { if (i == 0) f = 0; else break; }
                    int t = Given(types[i]) ? Convert.ToInt32(types[i]) : (int)WdSortFieldType.wdSortFieldAlphanumeric;
                    string ka = key(a, f), kb = key(b, f);
                    int c;
                    if (t == (int)WdSortFieldType.wdSortFieldNumeric)
                    { double x, y; double.TryParse(ka, out x); double.TryParse(kb, out y); c = x.CompareTo(y); }
                    else if (t == (int)WdSortFieldType.wdSortFieldDate)
                    { DateTime x, y; DateTime.TryParse(ka, out x); DateTime.TryParse(kb, out y); c = x.CompareTo(y); }
                    else c = cmp.Compare(ka, kb);
                    if (Given(orders[i]) && Convert.ToInt32(orders[i]) == (int)WdSortOrder.wdSortOrderDescending) c = -c;
                    if (c != 0) return c;
                }
                return 0;
            };
            if (inTable) { tables[1].SortRows(compare, sep, Given(excludeHeader) && Convert.ToBoolean(excludeHeader)); return; }
            var paras = r.Paragraphs;
            int s0 = paras.First.Range.Start, e0 = paras.Last.Range.End;
            var lines = r.story.Text.ToString(s0, e0 - s0).TrimEnd('\r').Split('\r').ToList();
            var bags = r.story.Paras.GetRange(r.story.ParaIndexAt(s0), lines.Count);
            var pairs = lines.Select((l, i) => new KeyValuePair<string, Bag>(l, bags[i])).ToList();
            int skip = Given(excludeHeader) && Convert.ToBoolean(excludeHeader) ? 1 : 0;
            var head = pairs.Take(skip).ToList();
            var rest = pairs.Skip(skip).ToList();
            var sorted = rest.Select((p, i) => new { p, i }).ToList();
            sorted.Sort((a, b) => { int c = compare(a.p.Key, b.p.Key); return c != 0 ? c : a.i.CompareTo(b.i); });
            var all = head.Concat(sorted.Select(x => x.p)).ToList();
            r.story.Replace(s0, e0, string.Join("\r", all.Select(p => p.Key)) + "\r");
            int p0 = r.story.ParaIndexAt(s0);
            for (int i = 0; i < all.Count; i++) r.story.Paras[p0 + i] = all[i].Value;
        }
    }
}
