// Stands in for Word's object model (the host program): Find and Replacement. Execute searches the plain text of
// the range's story (match case, whole word, simple wildcards, ^p/^t codes), moves the range (or the selection)
// to what it found, and replaces it when asked.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public class Replacement
    {
        public string Text { get; set; } = "";
        public void ClearFormatting() { }
    }

    public class Find
    {
        readonly Range owner;
        internal Find(Range owner) { this.owner = owner; }

        public string Text { get; set; } = "";
        public bool Forward { get; set; } = true;
        public WdFindWrap Wrap { get; set; } = WdFindWrap.wdFindStop;
        public bool Format { get; set; }
        public bool MatchCase { get; set; }
        public bool MatchWholeWord { get; set; }
        public bool MatchWildcards { get; set; }
        public bool MatchSoundsLike { get; set; }
        public bool MatchAllWordForms { get; set; }
        public bool MatchPrefix { get; set; }
        public bool MatchSuffix { get; set; }
        public bool IgnoreSpace { get; set; }
        public bool IgnorePunct { get; set; }
        public bool Found { get; private set; }
        public Replacement Replacement { get; } = new Replacement();
        public void ClearFormatting() { Format = false; }

        static bool Given(object o) { return o != null && !(o is System.Reflection.Missing); }

        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike,
            ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace,
            ref object MatchKashida, ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl)
        {
            return Execute(FindText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward, Wrap, Format, ReplaceWith, Replace);
        }

        public bool Execute(object FindText = null, object MatchCase = null, object MatchWholeWord = null, object MatchWildcards = null,
            object MatchSoundsLike = null, object MatchAllWordForms = null, object Forward = null, object Wrap = null, object Format = null,
            object ReplaceWith = null, object Replace = null, object MatchKashida = null, object MatchDiacritics = null, object MatchAlefHamza = null,
            object MatchControl = null)
        {
            if (Given(FindText)) Text = FindText.ToString();
            if (Given(MatchCase)) this.MatchCase = Convert.ToBoolean(MatchCase);
            if (Given(MatchWholeWord)) this.MatchWholeWord = Convert.ToBoolean(MatchWholeWord);
            if (Given(MatchWildcards)) this.MatchWildcards = Convert.ToBoolean(MatchWildcards);
            if (Given(MatchSoundsLike)) this.MatchSoundsLike = Convert.ToBoolean(MatchSoundsLike);
            if (Given(MatchAllWordForms)) this.MatchAllWordForms = Convert.ToBoolean(MatchAllWordForms);
            if (Given(Forward)) this.Forward = Convert.ToBoolean(Forward);
            if (Given(Wrap)) this.Wrap = (WdFindWrap)Convert.ToInt32(Wrap);
            if (Given(Format)) this.Format = Convert.ToBoolean(Format);
            if (Given(ReplaceWith)) Replacement.Text = ReplaceWith.ToString();
            int replace = Given(Replace) ? Convert.ToInt32(Replace) : (int)WdReplace.wdReplaceNone;
            return Run(replace);
        }

        public bool Execute2007(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike,
            ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace,
            ref object MatchKashida, ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl, ref object MatchPrefix,
            ref object MatchSuffix, ref object MatchPhrase, ref object IgnoreSpace, ref object IgnorePunct)
        {
            if (Given(MatchPrefix)) this.MatchPrefix = Convert.ToBoolean(MatchPrefix);
            if (Given(MatchSuffix)) this.MatchSuffix = Convert.ToBoolean(MatchSuffix);
            if (Given(IgnoreSpace)) this.IgnoreSpace = Convert.ToBoolean(IgnoreSpace);
            if (Given(IgnorePunct)) this.IgnorePunct = Convert.ToBoolean(IgnorePunct);
            return Execute(FindText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward, Wrap, Format, ReplaceWith, Replace);
        }

        Regex Pattern()
        {
            string t = Text ?? "";
            var sb = new StringBuilder();
            for (int i = 0; i < t.Length; i++)
            {
                char c = t[i];
                if (c == '^' && i + 1 < t.Length)
                {
                    char n = t[++i];
                    sb.Append(n == 'p' ? "\\r" : n == 't' ? "\\t" : n == '?' ? "." : n == '#' ? "\\d" : n == '$' ? "[A-Za-z]" : n == 'w' ? "\\s+" : Regex.Escape(n.ToString()));
                }
                else if (MatchWildcards && c == '?') sb.Append('.');
                else if (MatchWildcards && c == '*') sb.Append(".*?");
                else if (MatchWildcards && (c == '[' || c == ']' || c == '-' && sb.ToString().LastIndexOf('[') > sb.ToString().LastIndexOf(']'))) sb.Append(c);
                else if (MatchWildcards && c == '<') sb.Append("\\b(?=\\w)");
                else if (MatchWildcards && c == '>') sb.Append("\\b(?<=\\w)");
                else if (IgnoreSpace && char.IsWhiteSpace(c)) sb.Append("\\s*");
                else sb.Append(Regex.Escape(c.ToString()));
            }
            string p = sb.ToString();
            if (MatchWholeWord) p = "(?<!\\w)" + p + "(?!\\w)";
            else { if (MatchPrefix) p = "(?<!\\w)" + p; if (MatchSuffix) p += "(?!\\w)"; }
            return new Regex(p, MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        bool Run(int replace)
        {
            Found = false;
            var story = owner.story;
            string all = story.Text.ToString();
            if (string.IsNullOrEmpty(Text)) return false;
            var rx = Pattern();
            int lo, hi;
            if (!owner.afterFind && owner.start != owner.end) { lo = owner.start; hi = owner.end; }
            else if (Forward) { lo = owner.end; hi = all.Length; }
            else { lo = 0; hi = owner.start; }

            if (replace == 2 || replace > 2)
            {
                int count = 0;
                string part = all.Substring(lo, hi - lo);
                string repl = (Replacement.Text ?? "").Replace("^p", "\r").Replace("^t", "\t");
                string done = rx.Replace(part, m => { count++; return repl; });
                if (Wrap == WdFindWrap.wdFindContinue && (lo > 0 || hi < all.Length))
                {
                    done = rx.Replace(all.Substring(0, lo), m => { count++; return repl; }) + done + rx.Replace(all.Substring(hi), m => { count++; return repl; });
                    lo = 0; hi = all.Length;
                }
                if (count > 0) { story.Replace(lo, hi, done); Found = true; story.Doc?.App?.Record("Find.ReplaceAll:" + count); }
                return Found;
            }

            Match found = Search(rx, all, lo, hi);
            if (found == null && Wrap == WdFindWrap.wdFindContinue) found = Search(rx, all, 0, all.Length);
            if (found == null) return false;
            Found = true;
            owner.SetRange(found.Index, found.Index + found.Length);
            owner.afterFind = true;
            if (replace == (int)WdReplace.wdReplaceOne) owner.Text = (Replacement.Text ?? "").Replace("^p", "\r").Replace("^t", "\t");
            return true;
        }

        Match Search(Regex rx, string all, int lo, int hi)
        {
            if (hi < lo) return null;
            Match best = null;
            foreach (Match m in rx.Matches(all.Substring(0, hi)))
            {
                if (m.Index < lo || m.Length == 0) continue;
                if (Forward) return m;
                best = m;
            }
            return best;
        }
    }
}
