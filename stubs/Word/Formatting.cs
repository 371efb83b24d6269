// Stands in for Word's object model (the host program): formatting objects (Font, ParagraphFormat, Borders,
// Shading, lists, tab stops, line numbering). Each keeps what the add-in sets, in property bags: a Range's formatting
// lives in the bags of the paragraphs it touches, so a value set through one range reads back through another;
// where the paragraphs disagree the value reads as wdUndefined (9999999).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.Word
{
    internal sealed class Bag : Dictionary<string, object>
    {
        internal Bag Clone() { var b = new Bag(); foreach (var kv in this) b[kv.Key] = kv.Value; return b; }
    }

    /// <summary>Base of the formatting views: reads and writes named values in one or more bags.</summary>
    public abstract class FormatView
    {
        internal readonly Func<IList<Bag>> Bags;
        internal readonly string Prefix;
        internal FormatView(Func<IList<Bag>> bags, string prefix) { Bags = bags; Prefix = prefix; }
        internal FormatView() : this(Own(), "") { }
        internal static Func<IList<Bag>> Own() { var b = new Bag[] { new Bag() }; return () => b; }

        protected T Get<T>(T def, [CallerMemberName] string name = null)
        {
            object v = null; bool first = true;
            foreach (var b in Bags())
            {
                object x;
                if (!b.TryGetValue(Prefix + name, out x)) x = def;
                if (first) { v = x; first = false; }
                else if (!Equals(v, x)) return Mixed<T>();
            }
            return first ? def : (T)v;
        }

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            foreach (var b in Bags()) b[Prefix + name] = value;
        }

        internal static T Mixed<T>()
        {
            var t = typeof(T);
            if (t == typeof(int)) return (T)(object)(int)WdConstants.wdUndefined;
            if (t == typeof(float)) return (T)(object)(float)WdConstants.wdUndefined;
            if (t.IsEnum)
            {
                var mixed = Enum.GetNames(t).FirstOrDefault(n => n.EndsWith("Mixed", StringComparison.Ordinal));
                return (T)(mixed != null ? Enum.Parse(t, mixed) : Enum.ToObject(t, (int)WdConstants.wdUndefined));
            }
            return default(T);
        }

        internal void CopyFrom(FormatView other)
        {
            var src = other.Bags();
            if (src.Count == 0) return;
            foreach (var kv in src[0])
                if (kv.Key.StartsWith(other.Prefix, StringComparison.Ordinal))
                    foreach (var b in Bags()) b[Prefix + kv.Key.Substring(other.Prefix.Length)] = kv.Value;
        }
    }

    public class Font : FormatView
    {
        internal Font(Func<IList<Bag>> bags, string prefix) : base(bags, prefix) { }
        public Font() { }
        public string Name { get { return Get("Sans Serif"); } set { Set(value); } }
        public float Size { get { return Get(11f); } set { Set(value); } }
        public int Bold { get { return Get(0); } set { Set(value); } }
        public int Italic { get { return Get(0); } set { Set(value); } }
        public WdUnderline Underline { get { return Get(WdUnderline.wdUnderlineNone); } set { Set(value); } }
        public WdColor UnderlineColor { get { return Get(WdColor.wdColorAutomatic); } set { Set(value); } }
        public WdColor Color { get { return Get(WdColor.wdColorAutomatic); } set { Set(value); } }
        public int StrikeThrough { get { return Get(0); } set { Set(value); } }
        public int DoubleStrikeThrough { get { return Get(0); } set { Set(value); } }
        public int Superscript { get { return Get(0); } set { Set(value); } }
        public int Subscript { get { return Get(0); } set { Set(value); } }
        public int Shadow { get { return Get(0); } set { Set(value); } }
        public int Outline { get { return Get(0); } set { Set(value); } }
        public int Emboss { get { return Get(0); } set { Set(value); } }
        public int Engrave { get { return Get(0); } set { Set(value); } }
        public int SmallCaps { get { return Get(0); } set { Set(value); } }
        public int AllCaps { get { return Get(0); } set { Set(value); } }
        public int Hidden { get { return Get(0); } set { Set(value); } }
        public int Scaling { get { return Get(100); } set { Set(value); } }
        public float Spacing { get { return Get(0f); } set { Set(value); } }
        public float Kerning { get { return Get(0f); } set { Set(value); } }
        public int Animation { get { return Get(0); } set { Set(value); } }
        public WdLigatures Ligatures { get { return Get(WdLigatures.wdLigaturesNone); } set { Set(value); } }
        public WdNumberSpacing NumberSpacing { get { return Get(WdNumberSpacing.wdNumberSpacingDefault); } set { Set(value); } }
        public WdNumberForm NumberForm { get { return Get(WdNumberForm.wdNumberFormDefault); } set { Set(value); } }
        public WdStylisticSet StylisticSet { get { return Get(WdStylisticSet.wdStylisticSetDefault); } set { Set(value); } }
        public int ContextualAlternates { get { return Get(0); } set { Set(value); } }
        public int Position { get { return Get(0); } set { Set(value); } }
        public FillFormat Fill { get { return new FillFormat(Bags, Prefix + "Fill."); } }
        public ColorFormat TextColor { get { return new ColorFormat(Bags, Prefix + "Text"); } }
        public Borders Borders { get { return new Borders(Bags, Prefix + "Borders."); } set { } }
        public Shading Shading { get { return new Shading(Bags, Prefix + "Shading."); } }
        internal WdColorIndex Highlight { get { return Get(WdColorIndex.wdNoHighlight); } set { Set(value); } }
    }

    public class ParagraphFormat : FormatView
    {
        internal readonly Func<object> StyleOf;
        internal readonly Action<object> SetStyleOf;
        internal ParagraphFormat(Func<IList<Bag>> bags, string prefix, Func<object> style = null, Action<object> setStyle = null) : base(bags, prefix)
        { StyleOf = style; SetStyleOf = setStyle; }
        public ParagraphFormat() { }
        public WdParagraphAlignment Alignment { get { return Get(WdParagraphAlignment.wdAlignParagraphLeft); } set { Set(value); } }
        public float LeftIndent { get { return Get(0f); } set { Set(value); } }
        public float RightIndent { get { return Get(0f); } set { Set(value); } }
        public float FirstLineIndent { get { return Get(0f); } set { Set(value); } }
        public float CharacterUnitLeftIndent { get { return Get(0f); } set { Set(value); } }
        public float CharacterUnitRightIndent { get { return Get(0f); } set { Set(value); } }
        public float CharacterUnitFirstLineIndent { get { return Get(0f); } set { Set(value); } }
        public int MirrorIndents { get { return Get(0); } set { Set(value); } }
        public float SpaceBefore { get { return Get(0f); } set { Set(value); } }
        public float SpaceAfter { get { return Get(8f); } set { Set(value); } }
        public int SpaceBeforeAuto { get { return Get(0); } set { Set(value); } }
        public int SpaceAfterAuto { get { return Get(0); } set { Set(value); } }
        public float LineUnitBefore { get { return Get(0f); } set { Set(value); } }
        public float LineUnitAfter { get { return Get(0f); } set { Set(value); } }
        public float LineSpacing { get { return Get(12f); } set { Set(value); } }
        public WdLineSpacing LineSpacingRule { get { return Get(WdLineSpacing.wdLineSpaceSingle); } set { Set(value); } }
        public int WidowControl { get { return Get(-1); } set { Set(value); } }
        public int KeepWithNext { get { return Get(0); } set { Set(value); } }
        public int KeepTogether { get { return Get(0); } set { Set(value); } }
        public int PageBreakBefore { get { return Get(0); } set { Set(value); } }
        public int NoLineNumber { get { return Get(0); } set { Set(value); } }
        public int Hyphenation { get { return Get(-1); } set { Set(value); } }
        public WdOutlineLevel OutlineLevel { get { return Get(WdOutlineLevel.wdOutlineLevelBodyText); } set { Set(value); } }
        public int CollapsedByDefault { get { return Get(0); } set { Set(value); } }
        // Word keeps it on the paragraph but shows it only in its Format Paragraph dialog (Dialog).
        internal int NoSpaceBetweenParagraphsOfSameStyle { get { return Get(0); } set { Set(value); } }
        public WdTextboxTightWrap TextboxTightWrap { get { return Get(WdTextboxTightWrap.wdTightNone); } set { Set(value); } }
        public Borders Borders { get { return new Borders(Bags, Prefix + "Borders."); } set { } }
        public Shading Shading { get { return new Shading(Bags, Prefix + "Shading."); } }
        public TabStops TabStops { get { return new TabStops(Bags, Prefix + "TabStops."); } set { } }
        public object Style
        {
            get { return StyleOf != null ? StyleOf() : Get<object>(null); }
            set { if (SetStyleOf != null) SetStyleOf(value); else Set(value); }
        }
    }

    public class TabStops : FormatView
    {
        internal TabStops(Func<IList<Bag>> bags, string prefix) : base(bags, prefix) { }
        public int Count { get { return Get(0); } }
        public void ClearAll() { Set(0, "Count"); }
    }

    public class Borders : FormatView, IEnumerable
    {
        internal Borders(Func<IList<Bag>> bags, string prefix) : base(bags, prefix) { }
        public Borders() { }
        public Border this[WdBorderType index] { get { return new Border(Bags, Prefix + (int)index + "."); } }
        public bool Shadow { get { return Get(false); } set { Set(value); } }
        public bool HasHorizontal { get { return this[WdBorderType.wdBorderHorizontal].LineStyle != WdLineStyle.wdLineStyleNone; } }
        public bool HasVertical { get { return this[WdBorderType.wdBorderVertical].LineStyle != WdLineStyle.wdLineStyleNone; } }
        public int DistanceFromTop { get { return Get(1); } set { Set(value); } }
        public int DistanceFromLeft { get { return Get(4); } set { Set(value); } }
        public int DistanceFromBottom { get { return Get(1); } set { Set(value); } }
        public int DistanceFromRight { get { return Get(4); } set { Set(value); } }
        public WdBorderDistanceFrom DistanceFrom { get { return Get(WdBorderDistanceFrom.wdBorderDistanceFromText); } set { Set(value); } }
        public bool AlwaysInFront { get { return Get(true); } set { Set(value); } }
        public bool JoinBorders { get { return Get(false); } set { Set(value); } }
        public bool SurroundHeader { get { return Get(true); } set { Set(value); } }
        public bool SurroundFooter { get { return Get(true); } set { Set(value); } }
        public bool EnableFirstPageInSection { get { return Get(true); } set { Set(value); } }
        public bool EnableOtherPagesInSection { get { return Get(true); } set { Set(value); } }
        public WdColorIndex OutsideColorIndex { get { return Get(WdColorIndex.wdAuto); } set { Set(value); } }
        public WdColor OutsideColor { get { return Get(WdColor.wdColorAutomatic); } set { Set(value); foreach (WdBorderType t in Sides) this[t].Color = value; } }
        internal Action ApplyToAllSections;
        public void ApplyPageBordersToAllSections() { if (ApplyToAllSections != null) ApplyToAllSections(); }
        static readonly WdBorderType[] Sides = { WdBorderType.wdBorderTop, WdBorderType.wdBorderLeft, WdBorderType.wdBorderBottom, WdBorderType.wdBorderRight };
        public IEnumerator GetEnumerator() { foreach (WdBorderType t in Enum.GetValues(typeof(WdBorderType))) yield return this[t]; }
    }

    public class Border : FormatView
    {
        internal Border(Func<IList<Bag>> bags, string prefix) : base(bags, prefix) { }
        public WdLineStyle LineStyle { get { return Get(WdLineStyle.wdLineStyleNone); } set { Set(value); } }
        public WdLineWidth LineWidth { get { return Get(WdLineWidth.wdLineWidth050pt); } set { Set(value); } }
        public WdColor Color { get { return Get(WdColor.wdColorAutomatic); } set { Set(value); } }
    }

    public class Shading : FormatView
    {
        internal Shading(Func<IList<Bag>> bags, string prefix) : base(bags, prefix) { }
        public Shading() { }
        public WdTextureIndex Texture { get { return Get(WdTextureIndex.wdTextureNone); } set { Set(value); } }
        public WdColor ForegroundPatternColor { get { return Get(WdColor.wdColorAutomatic); } set { Set(value); } }
        public WdColor BackgroundPatternColor { get { return Get(WdColor.wdColorAutomatic); } set { Set(value); } }
    }

    public class ListFormat : FormatView
    {
        internal ListFormat(Func<IList<Bag>> bags, string prefix) : base(bags, prefix) { }
        public int ListLevelNumber { get { return Get(1); } set { Set(value); } }
        public WdListType ListType { get { return ListTemplate == null ? (WdListType)0 : Get(WdListType.wdListSimpleNumbering); } }
        public ListTemplate ListTemplate { get { return Get<ListTemplate>(null); } }
        public string ListString
        {
            get
            {
                var t = ListTemplate;
                if (t == null) return "";
                var level = t.ListLevels[Math.Max(1, Math.Min(ListLevelNumber, t.ListLevels.Count))];
                return level.NumberStyle == WdListNumberStyle.wdListNumberStyleBullet ? level.NumberFormat
                    : level.NumberFormat.Replace("%" + ListLevelNumber, level.StartAt.ToString());
            }
        }
        internal void ApplyListTemplate(ListTemplate ListTemplate, object ContinuePreviousList = null, object ApplyTo = null, object DefaultListBehavior = null)
        {
            Set(ListTemplate, "ListTemplate");
            Set(ListTemplate.ListLevels[1].NumberStyle == WdListNumberStyle.wdListNumberStyleBullet ? WdListType.wdListBullet : WdListType.wdListSimpleNumbering, "ListType");
        }
        internal void ApplyListTemplate(ListTemplate ListTemplate, ref object ContinuePreviousList, ref object ApplyTo, ref object DefaultListBehavior)
        { ApplyListTemplate(ListTemplate); }
        public void ApplyListTemplateWithLevel(ListTemplate ListTemplate, ref object ContinuePreviousList, ref object ApplyTo, ref object DefaultListBehavior, ref object ApplyLevel)
        { ApplyListTemplateWithLevel(ListTemplate, ContinuePreviousList, ApplyTo, DefaultListBehavior, ApplyLevel); }
        public void ApplyListTemplateWithLevel(ListTemplate ListTemplate, object ContinuePreviousList = null, object ApplyTo = null, object DefaultListBehavior = null, object ApplyLevel = null)
        {
            ApplyListTemplate(ListTemplate);
            if (ApplyLevel != null && !(ApplyLevel is System.Reflection.Missing)) ListLevelNumber = Convert.ToInt32(ApplyLevel);
        }
        public void RemoveNumbers(ref object NumberType) { RemoveNumbers(NumberType); }
        public void RemoveNumbers(object NumberType = null) { Set<ListTemplate>(null, "ListTemplate"); }
    }

    public class ListTemplates : IEnumerable
    {
        internal readonly List<ListTemplate> Items = new List<ListTemplate>();
        public int Count { get { return Items.Count; } }
        public ListTemplate this[object index] { get { return Items[Convert.ToInt32(index) - 1]; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class ListTemplate
    {
        readonly ListLevels levels = new ListLevels();
        public ListLevels ListLevels { get { return levels; } }
    }

    public class ListLevels : IEnumerable
    {
        readonly List<ListLevel> items = new List<ListLevel>();
        public ListLevels() { for (int i = 1; i <= 9; i++) items.Add(new ListLevel { NumberFormat = "%" + i + "." }); }
        public int Count { get { return items.Count; } }
        public ListLevel this[int index] { get { return items[index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ListLevel
    {
        readonly Font font = new Font();
        public Font Font { get { return font; } set { font.CopyFrom(value); } }
        public string NumberFormat { get; set; }
        public WdListNumberStyle NumberStyle { get; set; } = WdListNumberStyle.wdListNumberStyleArabic;
        public int StartAt { get; set; } = 1;
    }

    public class TextColumns
    {
        public float Width { get; set; } = 451f;
    }

    public class LineNumbering
    {
        public int Active { get; set; }
        public int StartingNumber { get; set; } = 1;
        public int CountBy { get; set; } = 1;
        public float DistanceFromText { get; set; }
        public WdNumberingRule RestartMode { get; set; }
    }

    public class Frame
    {
        internal bool Deleted;
        public void Delete() { Deleted = true; }
    }
}
