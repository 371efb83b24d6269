// The lists and menus that the Font and Borders and Shading dialogs open, from their commands in the add-in started
// as Word starts it, driven by the keys the host's keyboard hook hands over, and the result read back from the Word
// stand-in.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using BriraLin.Common;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class DialogListsTests
    {
        /// <summary>The user waits until the container hands the dialog the keys, then presses them.</summary>
        internal static WordSession.Step Pressing(WordSession s, string form, params Keys[] keys)
        {
            return WordSession.When(form, dialog =>
            {
                Ready(s, dialog);
                foreach (Keys key in keys)
                    s.Press(key);
            });
        }

        internal static void Ready(WordSession s, Form dialog)
        {
            WordSession.RunUntil(() => ReferenceEquals(s.Pane.ActiveDialog, dialog));
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Controls(child))
                    yield return grandchild;
            }
        }

        /// <summary>The rows of a menu page drawn in another colour than most of its rows are.</summary>
        private static string[] Highlighted(ToolStripDropDown page, Bitmap shown)
        {
            ToolStripItem[] rows = page.Items.OfType<ToolStripMenuItem>().ToArray();
            Color[] colours = rows.Select(row => shown.GetPixel(page.Width - 5, row.Bounds.Top + row.Height / 2)).ToArray();
            Color plain = colours.GroupBy(colour => colour).OrderByDescending(same => same.Count()).First().Key;
            return rows.Where((row, i) => colours[i] != plain).Select(row => row.Text).ToArray();
        }

        /// <summary>The rows of a menu page drawn highlighted on the screen, once the page's pending paint is done.</summary>
        private static string[] HighlightedOnScreen(ToolStripDropDown page)
        {
            page.Update();
            using (Bitmap shown = new Bitmap(page.Width, page.Height))
            {
                using (Graphics screen = Graphics.FromImage(shown))
                    screen.CopyFromScreen(page.Location, Point.Empty, page.Size);
                return Highlighted(page, shown);
            }
        }

        /// <summary>How wide a row is inked, from its first dark column to its last.</summary>
        private static int InkWidth(ToolStripItem row, Bitmap shown)
        {
            int[] inked = Enumerable.Range(1, shown.Width - 2)
                .Where(x => Enumerable.Range(row.Bounds.Top, row.Height).Any(y => shown.GetPixel(x, y).GetBrightness() < 0.5f)).ToArray();
            return inked.Last() - inked.First() + 1;
        }

        // F1 opens the Select Font menu, built from the fonts installed: more than its first row holds, so F1-F11
        // list the first eleven and F12 leads on to the others, on a second page shown whole beside it. Its Esc row
        // shows its arrow and "Esc" whole; the arrow keys pick a row, drawn highlighted (as F12 is, whose page is
        // open). Esc closes it; a key picks its font, also on the next page (F12, then F2: the thirteenth; after F12
        // the first page no longer shows its row picked, only F12 whose page is open, beside the next page's). On the
        // other sections F1 is their own key (Character Spacing's scale, 100 % to 150 %), and Enter sets the font and
        // scale.
        [Fact]
        public void SelectFontMenuListsTheInstalledFontsAndPicksOneByKey()
        {
            using (WordSession s = new WordSession("Hello world\rSecond paragraph"))
            {
                string[] fonts = new InstalledFontCollection().Families.Select(f => f.Name).Where(n => n.Length > 0).Distinct().ToArray();
                Assert.True(fonts.Length > 13, "fewer than fourteen fonts are installed");
                s.Word.Selection.SetRange(0, 5);
                string[] rows = null, highlighted = null, shownAfterF12 = null;
                string picked = null;
                int lastRowCut = 0, escInk = 0, escText = 0;
                bool closedByEsc = false, openOnCharacterSpacing = true;

                WordSession.Play(() => s.Run("BriraLin.Word.FontStyleDialog"),
                    WordSession.When("FontDialog", dialog =>
                    {
                        Ready(s, dialog);
                        ToolStripMenuItem selectFont = (ToolStripMenuItem)Controls(dialog).OfType<MenuStrip>().Single().Items[0];
                        s.Press(Keys.F1);
                        if (selectFont.DropDown.Visible)
                            rows = selectFont.DropDownItems.OfType<ToolStripMenuItem>().Select(item => item.Text).ToArray();
                        s.Press(Keys.Down);
                        using (Bitmap shown = new Bitmap(selectFont.DropDown.Width, selectFont.DropDown.Height))
                        {
                            selectFont.DropDown.DrawToBitmap(shown, new Rectangle(Point.Empty, selectFont.DropDown.Size));
                            highlighted = Highlighted(selectFont.DropDown, shown);
                            escInk = InkWidth(selectFont.DropDownItems[0], shown);
                            escText = TextRenderer.MeasureText("Esc", selectFont.DropDownItems[0].Font).Width;
                        }
                        ToolStripDropDown secondPage = ((ToolStripMenuItem)selectFont.DropDownItems[selectFont.DropDownItems.Count - 1]).DropDown;
                        lastRowCut = secondPage.Items.Cast<ToolStripItem>().Last(item => item.Available).Bounds.Bottom - secondPage.ClientSize.Height;
                        s.Press(Keys.Escape);
                        closedByEsc = !selectFont.DropDown.Visible;
                        s.Press(Keys.F1);
                        s.Press(Keys.F3);
                        picked = TestHost.Field<Control>(dialog, "selectedFontLabel").Text;
                        foreach (Keys key in new[] { Keys.F1, Keys.F12, Keys.F2, Keys.F12, Keys.F12 })
                        {
                            s.Press(key);
                            WordSession.RunUntil(() => !TestHost.Field<bool>(dialog, "animationStarted"));
                            if (key == Keys.F12 && shownAfterF12 == null)
                                shownAfterF12 = new[] { selectFont.DropDown, secondPage }.SelectMany(HighlightedOnScreen).ToArray();
                        }
                        s.Press(Keys.F1);
                        openOnCharacterSpacing = selectFont.DropDown.Visible;
                        s.Press(Keys.Return);
                    }));

                Assert.NotNull(rows);
                Assert.Equal(new[] { "Esc" }.Concat(fonts.Take(11).Select((f, i) => "F" + (i + 1) + " " + f)).Concat(new[] { "F12 More" }), rows);
                Assert.Equal(new[] { "F2 " + fonts[1], "F12 More" }, highlighted);
                Assert.True(escInk >= escText, "the Esc row's arrow and text take " + escInk + " px, less than its text alone (" + escText + " px)");
                Assert.True(lastRowCut <= 0, "the second page cuts its last row by " + lastRowCut + " px");
                Assert.True(closedByEsc);
                Assert.Equal(fonts[2], picked);
                Assert.Equal(new[] { "F12 More", "F1 " + fonts[11] }, shownAfterF12);
                Assert.False(openOnCharacterSpacing);
                Assert.Equal(fonts[12], s.Document.Range(0, 5).Font.Name);
                Assert.Equal(150, s.Document.Range(0, 5).Font.Scaling);
                Assert.NotEqual(fonts[12], s.Document.Range(12, 18).Font.Name);
            }
        }

        // The highlight list shows a page of its colours, the first for a yellow selection: an F-key past the page
        // picks nothing, F2 the page's second colour.
        [Fact]
        public void HighlightListTakesOnlyTheFunctionKeysOfItsPage()
        {
            using (WordSession s = new WordSession("Marked words\rPlain words"))
            {
                s.Document.Range(0, 6).HighlightColorIndex = Word.WdColorIndex.wdYellow;
                s.Word.Selection.SetRange(0, 6);

                WordSession.Play(() => s.Run("BriraLin.Word.FontTextEffectsDialog"),
                    Pressing(s, "FontDialog", Keys.F4),
                    WordSession.When("HighlightColorDialog", list =>
                    {
                        Ready(s, list);
                        int onPage = ((IDialogBase)list).ItemList.OfType<Control>().Count(c => c.Visible);
                        Assert.InRange(onPage, 1, 10);
                        s.Press(Keys.F1 + onPage);
                        s.Press(Keys.F2);
                    }),
                    Pressing(s, "FontDialog", Keys.Enter));

                Assert.Equal(Word.WdColorIndex.wdBrightGreen, s.Document.Range(0, 6).HighlightColorIndex);
            }
        }

        // F10 on Text Effects opens the underline styles: F12 goes to their lower half, where F5 is the wavy line.
        [Fact]
        public void UnderlineStyleKeysPickAStyleOfTheLowerHalf()
        {
            using (WordSession s = new WordSession("Underlined words\rPlain words"))
            {
                s.Word.Selection.SetRange(0, 10);

                WordSession.Play(() => s.Run("BriraLin.Word.FontTextEffectsDialog"),
                    Pressing(s, "FontDialog", Keys.F10),
                    Pressing(s, "UnderlineStyleDialog", Keys.F12, Keys.F5),
                    Pressing(s, "FontDialog", Keys.Enter));

                Assert.Equal(Word.WdUnderline.wdUnderlineWavy, s.Document.Range(0, 10).Font.Underline);
                Assert.Equal(Word.WdUnderline.wdUnderlineNone, s.Document.Range(17, 22).Font.Underline);
            }
        }

        // F2 opens the border line styles (drawn on their placeholder image), each row as wide as the list; F2 there is
        // the dotted line.
        [Fact]
        public void BorderLineStyleListSetsTheStyleOfItsKey()
        {
            using (WordSession s = new WordSession("Boxed paragraph\rPlain paragraph"))
            {
                s.Word.Selection.SetRange(0, 5);

                WordSession.Play(() => s.Run("BriraLin.Word.BordersAndShading1Dialog"),
                    Pressing(s, "BordersAndShadingDialog", Keys.F2),
                    WordSession.When("BordersStyleDialog", list =>
                    {
                        Ready(s, list);
                        Control rows = list.Controls.Find("MainPanel", true).Single();
                        Assert.All(((IDialogBase)list).ItemList.OfType<Control>().Where(row => row.Visible), row => Assert.Equal(rows.ClientSize.Width, row.Width));
                        s.Press(Keys.F2);
                    }),
                    Pressing(s, "BordersAndShadingDialog", Keys.Enter));

                Assert.Equal(2, (int)s.Document.Range(0, 5).Borders[Word.WdBorderType.wdBorderTop].LineStyle);   // dotted
            }
        }
    }
}
