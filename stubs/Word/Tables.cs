// Stands in for Word's object model (the host program): tables, and the shapes, inline shapes and equations of a
// document. A table is a run of paragraphs in its story, one paragraph per cell, row after row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Tables : IEnumerable
    {
        readonly Story story; readonly List<Table> items;
        internal Tables(Story story, int start, int end)
        {
            this.story = story;
            items = story.Doc == null ? new List<Table>() : story.Doc.TableList.Where(t => t.Story == story && t.Range.start <= Math.Max(start, end - 1) && t.Range.end > start).OrderBy(t => t.Range.start).ToList();
        }
        public int Count { get { return items.Count; } }
        public Table this[int index] { get { return items[index - 1]; } }
        public Table Add(Range Range, int NumRows, int NumColumns, object DefaultTableBehavior = null, object AutoFitBehavior = null)
        {
            var t = story.Doc.InsertTable(Range, NumRows, NumColumns, null);
            if (DefaultTableBehavior != null && !(DefaultTableBehavior is System.Reflection.Missing)) t.Behavior = (WdDefaultTableBehavior)Convert.ToInt32(DefaultTableBehavior);
            if (AutoFitBehavior != null && !(AutoFitBehavior is System.Reflection.Missing)) t.AutoFitBehavior((WdAutoFitBehavior)Convert.ToInt32(AutoFitBehavior));
            return t;
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Table
    {
        internal readonly Story Story;
        internal readonly Range Span;
        internal int RowCount, ColCount;
        readonly List<Bag> cellBags = new List<Bag>();
        readonly Borders borders = new Borders();
        readonly Shading shading = new Shading();
        internal Table(Story story, Range span, int rows, int cols)
        {
            Story = story; Span = span; RowCount = rows; ColCount = cols;
            for (int i = 0; i < rows * cols; i++) cellBags.Add(new Bag());
            var ps = story.Doc == null ? null : story.Doc.SectionsIn(story, span.start, span.start)[1].PageSetup;
            float textWidth = ps == null ? 468f : ps.PageWidth - ps.LeftMargin - ps.RightMargin;
            for (int i = 0; i < cols; i++) ColWidths.Add(textWidth / Math.Max(1, cols));
        }
        internal readonly List<float> ColWidths = new List<float>();
        internal WdDefaultTableBehavior Behavior = WdDefaultTableBehavior.wdWord8TableBehavior;
        public Range Range { get { return new Range(Story, Span.start, Span.end); } }
        public Borders Borders { get { return borders; } set { borders.CopyFrom(value); } }
        public Shading Shading { get { return shading; } }
        public string Title { get; set; } = "";
        public Rows Rows { get { return new Rows(this); } }
        public Columns Columns { get { return new Columns(this); } }
        public Cell Cell(int Row, int Column) { return new Cell(this, Row, Column); }
        internal Bag CellBag(int row, int col) { return cellBags[(row - 1) * ColCount + col - 1]; }
        internal int FirstPara { get { return Story.ParaIndexAt(Span.start); } }
        internal Cell CellAt(int pos)
        {
            int i = Math.Max(0, Math.Min(Story.ParaIndexAt(pos) - FirstPara, RowCount * ColCount - 1));
            return new Cell(this, i / ColCount + 1, i % ColCount + 1);
        }
        internal Cells CellsIn(int start, int end)
        {
            var a = CellAt(start); var b = CellAt(Math.Max(start, end - 1));
            var list = new List<Cell>();
            for (int r = a.RowIndex; r <= b.RowIndex; r++)
                for (int c = 1; c <= ColCount; c++)
                    if (r > a.RowIndex && r < b.RowIndex || (r == a.RowIndex ? c >= a.ColumnIndex : true) && (r == b.RowIndex ? c <= b.ColumnIndex : true)) list.Add(new Cell(this, r, c));
            return new Cells(list);
        }
        public void Select() { Range.Select(); }
        public void AutoFitBehavior(WdAutoFitBehavior Behavior) { AutoFit = Behavior; }
        internal WdAutoFitBehavior AutoFit;
        internal void SortRows(Comparison<string> compare, string sep, bool excludeHeader)
        {
            var rows = new List<KeyValuePair<string[], Bag[]>>();
            for (int r = 1; r <= RowCount; r++)
                rows.Add(new KeyValuePair<string[], Bag[]>(Enumerable.Range(1, ColCount).Select(c => Cell(r, c).Text).ToArray(),
                    Enumerable.Range(1, ColCount).Select(c => CellBag(r, c)).ToArray()));
            var head = rows.Take(excludeHeader ? 1 : 0).ToList();
            var rest = rows.Skip(excludeHeader ? 1 : 0).Select((x, i) => new { x, i }).ToList();
            rest.Sort((a, b) => { int c = compare(string.Join(sep, a.x.Key), string.Join(sep, b.x.Key)); return c != 0 ? c : a.i.CompareTo(b.i); });
            var all = head.Concat(rest.Select(x => x.x)).ToList();
            Story.Replace(Span.start, Span.end, string.Join("\r", all.SelectMany(x => x.Key)) + "\r");
            cellBags.Clear(); cellBags.AddRange(all.SelectMany(x => x.Value));
        }
    }

    public class Rows : IEnumerable
    {
        readonly Table table;
        internal Rows(Table table) { this.table = table; }
        public int Count { get { return table == null ? 0 : table.RowCount; } }
        public Row this[int index] { get { return new Row(table, index); } }
        public IEnumerator GetEnumerator() { for (int i = 1; i <= Count; i++) yield return this[i]; }
    }

    public class Row
    {
        readonly Table table;
        internal Row(Table table, int index) { this.table = table; Index = index; }
        readonly int Index;
        public Cells Cells { get { return new Cells(Enumerable.Range(1, table.ColCount).Select(c => new Cell(table, Index, c)).ToList()); } }
    }

    public class Columns : IEnumerable
    {
        readonly Table table;
        internal Columns(Table table) { this.table = table; }
        public int Count { get { return table == null ? 0 : table.ColCount; } }
        public Column this[int index] { get { return new Column(table, index); } }
        /// <summary>The width of every column in points; wdUndefined when they differ.</summary>
        public float Width
        {
            get { return table == null || table.ColWidths.Distinct().Count() != 1 ? (float)WdConstants.wdUndefined : table.ColWidths[0]; }
            set { if (table != null) for (int i = 0; i < table.ColWidths.Count; i++) table.ColWidths[i] = value; }
        }
        public IEnumerator GetEnumerator() { for (int i = 1; i <= Count; i++) yield return this[i]; }
    }

    public class Column
    {
        readonly Table table;
        internal Column(Table table, int index) { this.table = table; Index = index; }
        readonly int Index;
        public Cells Cells { get { return new Cells(Enumerable.Range(1, table.RowCount).Select(r => new Cell(table, r, Index)).ToList()); } }
    }

    public class Cells : IEnumerable
    {
        readonly List<Cell> items;
        internal Cells(List<Cell> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Cell this[int index] { get { return items[index - 1]; } }
        IList<Bag> Bags() { return items.Select(c => c.Bag).ToList(); }
        public Borders Borders { get { return new Borders(Bags, "Borders."); } set { } }
        public Shading Shading { get { return new Shading(Bags, "Shading."); } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Cell
    {
        readonly Table table;
        internal Cell(Table table, int row, int col) { this.table = table; RowIndex = row; ColumnIndex = col; }
        internal int RowIndex { get; }
        internal int ColumnIndex { get; }
        internal Bag Bag { get { return table.CellBag(RowIndex, ColumnIndex); } }
        int Para { get { return table.FirstPara + (RowIndex - 1) * table.ColCount + ColumnIndex - 1; } }
        public Range Range { get { return new Range(table.Story, table.Story.ParaStart(Para), table.Story.ParaEnd(Para) - 1); } }
        internal string Text { get { return Range.Text; } }
    }

    public class InlineShapes : IEnumerable
    {
        readonly DocumentClass doc; readonly List<InlineShape> items;
        internal InlineShapes(DocumentClass doc, Story story, int start, int end)
        {
            this.doc = doc;
            items = doc.InlineShapeList.Where(s => story == null || s.Range.story == story && s.Range.start < Math.Max(end, start + 1) && s.Range.end > start).ToList();
        }
        public int Count { get { return items.Count; } }
        public InlineShape this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class InlineShape
    {
        internal InlineShape(Range range) { Range = range; }
        public Range Range { get; }
        public Borders Borders { get; } = new Borders();
        public GlowFormat Glow { get; } = new GlowFormat();
    }

    public class GlowFormat
    {
        public float Radius { get; set; }
        public ColorFormat Color { get; } = new ColorFormat();
    }

    public class FillFormat : FormatView
    {
        internal FillFormat(Func<IList<Bag>> bags, string prefix) : base(bags, prefix) { }
        public FillFormat() { }
        public Microsoft.Office.Core.MsoTriState Visible { get { return Get((Microsoft.Office.Core.MsoTriState)0); } set { Set(value); } }
        public ColorFormat ForeColor { get { return new ColorFormat(Bags, Prefix + "Fore"); } }
        public Microsoft.Office.Core.MsoGradientStyle GradientStyle { get { return Get((Microsoft.Office.Core.MsoGradientStyle)0); } private set { Set(value); } }
        public Microsoft.Office.Core.MsoGradientColorType GradientColorType { get { return Get((Microsoft.Office.Core.MsoGradientColorType)0); } private set { Set(value); } }
        public float GradientDegree { get { return Get(0f); } private set { Set(value); } }
        public float GradientAngle { get { return Get(0f); } set { Set(value); } }
        public void Solid() { Visible = Microsoft.Office.Core.MsoTriState.msoTrue; GradientColorType = 0; }
        public void OneColorGradient(Microsoft.Office.Core.MsoGradientStyle Style, int Variant, float Degree)
        {
            Visible = Microsoft.Office.Core.MsoTriState.msoTrue; GradientStyle = Style; GradientDegree = Degree;
            GradientColorType = (Microsoft.Office.Core.MsoGradientColorType)1;
        }
    }

    public class ColorFormat : FormatView
    {
        internal ColorFormat(Func<IList<Bag>> bags, string prefix) : base(bags, prefix) { }
        public ColorFormat() { }
        public int RGB { get { return Get(0xFFFFFF); } set { Set(value); Type = Microsoft.Office.Core.MsoColorType.msoColorTypeRGB; } }
        public Microsoft.Office.Core.MsoColorType Type { get { return Get(Microsoft.Office.Core.MsoColorType.msoColorTypeRGB); } private set { Set(value); } }
        public float TintAndShade { get { return Get(0f); } set { Set(value); } }
        public int ObjectThemeColor { get { return Get(0); } set { Set(value); } }
    }

    public class Shapes : IEnumerable
    {
        readonly List<Shape> items;
        internal Shapes(List<Shape> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Shape this[object index] { get { return index is int i ? items[i - 1] : items.First(s => s.Name == index?.ToString()); } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ShapeRange : IEnumerable
    {
        readonly List<Shape> items;
        internal ShapeRange(List<Shape> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Shape this[object index] { get { return items[Convert.ToInt32(index) - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class GroupShapes : IEnumerable
    {
        readonly List<Shape> items;
        internal GroupShapes(List<Shape> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Shape this[object index] { get { return items[Convert.ToInt32(index) - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Shape
    {
        internal readonly Story Frame;
        public Range Anchor { get; internal set; }
        internal readonly List<Shape> Items = new List<Shape>();
        internal Shape(DocumentClass doc, string name, string text, Range anchor = null)
        {
            Name = name; Anchor = anchor;
            if (text != null) Frame = new Story(doc, WdStoryType.wdTextFrameStory, text);
            TextFrame = new TextFrame(Frame);
        }
        public string Name { get; set; }
        public TextFrame TextFrame { get; }
        public FillFormat Fill { get; } = new FillFormat();
        public GroupShapes GroupItems { get { return new GroupShapes(Items); } }
    }

    public class TextFrame
    {
        readonly Story story;
        internal TextFrame(Story story) { this.story = story; }
        public int HasText { get { return story != null && story.Length > 1 ? -1 : 0; } }
        public Range TextRange { get { return story == null ? null : new Range(story, 0, story.Length); } }
    }

    public class OMaths : IEnumerable
    {
        readonly List<OMath> items;
        internal OMaths(List<OMath> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public OMath this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class OMath
    {
        internal OMath(Range range) { Range = range; }
        public Range Range { get; }
    }
}
