// The Print dialog and Print Preview, run from their commands in the add-in started as Word starts it (the Find /
// Replace pane is tried in TaskPanesTests): the user types in the boxes and presses the function keys as the host's
// keyboard hook hands them over, and the document of the Word stand-in is read back. The Print dialog prints with
// Document.PrintOut, which the stand-in records.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BriraLin.Controls;
using BriraLin.Dialogs;
using BriraLin.Dialogs.Word;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class FindPrintTests
    {
        /// <summary>The popup list that is open, once it is up.</summary>
        private static DropDownForm OpenList()
        {
            DropDownForm list = null;
            WordSession.RunUntil(() => (list = Application.OpenForms.OfType<DropDownForm>().FirstOrDefault(f => f.Visible)) != null);
            Assert.NotNull(list);
            return list;
        }

        /// <summary>Chooses the row of the open list with the given text by its key, paging down (F12) to it first.</summary>
        private static void Choose(WordSession s, DropDownForm list, string text)
        {
            PopupItemBase row = list.ItemList.Cast<PopupItemBase>().First(r => (r is PopupCheckButton ? ((PopupCheckButton)r).ItemText : ((PopupFunctionButton)r).ItemText).Text == text);
            if (row.MouseLocked)
            {
                s.Press(Keys.F12);
                WordSession.RunUntil(() => !row.MouseLocked && !list.IsScrollInProgress);
            }
            s.Press((Keys)System.Enum.Parse(typeof(Keys), row.FKeyControl.Text));
            WordSession.RunUntil(() => !list.Visible);
        }

        [Fact]
        public void PrintDialog_PrintsWithTheTypedCopiesAndTheChoicesOfItsLists()
        {
            // The printer's A4 paper, in hundredths of an inch.
            PaperSize a4 = new PrinterSettings().PaperSizes.Cast<PaperSize>().First(p => p.PaperName == "A4");
            TestHost.InEnglish(() =>
            {
                using (WordSession s = new WordSession("First page.\fSecond page.\rSecond paragraph."))
                {
                    string pages = null;
                    bool pageSetup = false;
                    WordSession.Play(() => s.Run("BriraLin.Word.PrintDialog"),
                        WordSession.When("PrintDialog", dialog =>
                        {
                            pages = TestHost.Field<Control>(dialog, "labelOfPages").Text;
                            // F7 opens the collation list, F1 there chooses its first row, Collated.
                            s.Press(Keys.F7);
                            DropDownForm list = OpenList();
                            s.Press(Keys.F1);
                            WordSession.RunUntil(() => !list.Visible);
                            // F9 chooses the A4 paper, F8 Landscape, F4 Only Print Even Pages.
                            s.Press(Keys.F9);
                            Choose(s, OpenList(), "A4");
                            s.Press(Keys.F8);
                            Choose(s, OpenList(), "Landscape Orientation");
                            s.Press(Keys.F4);
                            Choose(s, OpenList(), "Only Print Even Pages");
                            // F10's Custom Margins opens Page Setup on the margins.
                            s.Press(Keys.F10);
                            Choose(s, OpenList(), "Custom Margins...");
                            WordSession.RunUntil(() => pageSetup);
                            // The user clicks into the Copies box, types 4 over its value: Enter ends the edit, the
                            // next prints.
                            TextBoxEx copies = TestHost.Field<TextBoxEx>(dialog, "textBoxCopies");
                            TestHost.Field<TextBox>(copies, "textBox").Focus();
                            copies.SelectAll();
                            s.Type("4");
                            s.Press(Keys.Return);
                            s.Press(Keys.Return);
                        }),
                        WordSession.When("PageSetup2Dialog", dialog =>
                        {
                            pageSetup = true;
                            s.Press(Keys.Escape);
                        }));
                    Assert.Equal("of 2", pages);
                    string printed = Assert.Single(s.Word.Recorded, r => r.StartsWith("PrintOut:"));
                    Assert.Contains(" copies=4 ", printed);
                    Assert.Contains(" pageType=wdPrintEvenPagesOnly ", printed);
                    Assert.EndsWith(" collate=True", printed);
                    Assert.Equal(Word.WdOrientation.wdOrientLandscape, s.Document.PageSetup.Orientation);
                    Assert.Equal(a4.Height / 100f * 72f, s.Document.PageSetup.PageWidth, 0.01);
                    Assert.Equal(a4.Width / 100f * 72f, s.Document.PageSetup.PageHeight, 0.01);
                }
            });
        }

        /// <summary>The F-key labels of a popup list's rows, in row order.</summary>
        private static string[] FKeysOf(DropDownForm list)
        {
            return list.ItemList.Cast<PopupItemBase>().Select(row => row.FKeyControl.Text).ToArray();
        }

        private static string[] FKeys(int count)
        {
            return Enumerable.Range(0, count).Select(i => ((Keys)(Keys.F1 + i)).ToString()).ToArray();
        }

        // The paper sizes of the printer are more than a page of the list: its rows are paged on F1 to F11, F12 pages
        // down, Escape back up, and a row is chosen by its key.
        [Fact]
        public void PrintDialog_PagesThePaperSizesOnF1ToF11AndChoosesOneByItsKey()
        {
            TestHost.InEnglish(() =>
            {
                using (WordSession s = new WordSession("Hello world"))
                {
                    List<string> chosen = new List<string>();
                    WordSession.Play(() => s.Run("BriraLin.Word.PrintDialog"),
                        WordSession.When("PrintDialog", dialog =>
                        {
                            s.Press(Keys.F9);
                            DropDownForm list = OpenList();
                            list.OnItemClick += (row, keyboard) => chosen.Add(((PopupFunctionButton)row).ItemText.Text);
                            PopupItemBase[] rows = list.ItemList.Cast<PopupItemBase>().ToArray();
                            int n = rows.Length, lastPage = n - 11;
                            Assert.True(n > 11 && n < 20, n + " paper sizes");

                            // The first page: rows 1..11 on F1..F11; the rows off the page take no mouse.
                            Assert.Equal(FKeys(11), FKeysOf(list).Take(11).ToArray());
                            Assert.All(rows.Skip(11), row => Assert.True(row.MouseLocked));

                            // F12 pages down: the last page shows the last eleven rows on F1..F11.
                            s.Press(Keys.F12);
                            WordSession.RunUntil(() => FKeysOf(list)[n - 1] == "F11" && !list.IsScrollInProgress);
                            Assert.Equal(FKeys(11), FKeysOf(list).Skip(lastPage).ToArray());
                            Assert.All(rows.Take(lastPage), row => Assert.True(row.MouseLocked));
                            Assert.False(rows[lastPage].MouseLocked);

                            // Escape pages back up to rows 1..11.
                            s.Press(Keys.Escape);
                            WordSession.RunUntil(() => FKeysOf(list)[0] == "F1" && !list.IsScrollInProgress);
                            Assert.Equal(FKeys(11), FKeysOf(list).Take(11).ToArray());
                            Assert.True(list.Visible);

                            // On the last page F3 chooses its third row; choosing closes the list.
                            s.Press(Keys.F12);
                            WordSession.RunUntil(() => FKeysOf(list)[n - 1] == "F11" && !list.IsScrollInProgress);
                            s.Press(Keys.F3);
                            WordSession.RunUntil(() => chosen.Count > 0);
                            Assert.Equal(new[] { ((PopupFunctionButton)rows[lastPage + 2]).ItemText.Text }, chosen.ToArray());
                            Assert.Equal(lastPage + 2, list.SelectedItemIndex);
                            Assert.False(list.Visible);

                            // Opened again it shows the page of the chosen row (the first); Escape there closes it.
                            s.Press(Keys.F9);
                            WordSession.RunUntil(() => list.Visible);
                            Assert.Equal("F" + (lastPage + 3), rows[lastPage + 2].FKeyControl.Text);
                            s.Press(Keys.Escape);
                            WordSession.RunUntil(() => !list.Visible);
                            Assert.False(list.Visible);
                            Assert.Single(chosen);
                            s.Press(Keys.Escape);
                        }));
                }
            });
        }

        [Fact]
        public void PrintPreview_PagesThroughTheDocumentShrinksItShowsTheRulersTurnsItToLandscapeAndPrints()
        {
            TestHost.InEnglish(() =>
            {
                using (WordSession s = new WordSession("Page one.\fPage two.\fPage three."))
                {
                    List<string> shown = new List<string>();
                    string paper = null;
                    int papers = 0;
                    System.Drawing.Size pageSize = System.Drawing.Size.Empty;
                    bool rulers = s.Word.ActiveWindow.ActivePane.DisplayRulers;
                    WordSession.Play(() => s.Run("BriraLin.Word.PrintPreview"),
                        WordSession.When("PrintPreviewDialog", dialog =>
                        {
                            Control page = TestHost.Field<Control>(dialog, "textBoxPages");
                            shown.Add(page.Text + " " + TestHost.Field<Control>(dialog, "labelOfPages").Text);
                            // F8 shows the rulers in Word, F10 shrinks the document by a page (Word's own command).
                            s.Press(Keys.F8);
                            s.Press(Keys.F10);
                            // PgDn turns to the next page, F6 zooms to 100%; F12 goes to the page side, where
                            // F2 and F1 turn the pages.
                            s.Press(Keys.PageDown);
                            shown.Add(page.Text);
                            s.Press(Keys.F6);
                            shown.Add(TestHost.Field<Control>(dialog, "textBoxScale").Text);
                            s.Press(Keys.F12);
                            s.Press(Keys.F2);
                            shown.Add(page.Text);
                            s.Press(Keys.F1);
                            shown.Add(page.Text);
                            // Back on the page setup side F4 opens the orientation list; F2 chooses Landscape,
                            // and F5 shows the landscape paper and lists the printer's papers.
                            s.Press(Keys.Escape);
                            s.Press(Keys.F4);
                            DropDownForm list = OpenList();
                            s.Press(Keys.F2);
                            WordSession.RunUntil(() => !list.Visible);
                            DropdownButton f5 = TestHost.Field<DropdownButton>(dialog, "ddButtonF5");
                            paper = f5.Label1Text + " " + f5.Label3Text;
                            pageSize = ((BriraLin.Dialogs.Word.PrintPreviewDialog)dialog).Model.DocumentSizeInPixels;
                            s.Press(Keys.F5);
                            list = OpenList();
                            papers = list.ItemList.Count;
                            s.Press(Keys.Escape);
                            WordSession.RunUntil(() => !list.Visible);
                            // The user clicks into the page box and types 1; Enter ends the edit.
                            TestHost.Field<TextBox>(page, "textBox").Focus();
                            ((TextBoxEx)page).SelectAll();
                            s.Type("1");
                            s.Press(Keys.Return);
                            shown.Add(page.Text);
                            // F1 prints: the preview closes and the Print dialog opens.
                            s.Press(Keys.F1);
                        }),
                        WordSession.When("PrintDialog", dialog => s.Press(Keys.Escape)));
                    Assert.Equal(new[] { "1 of 3", "2", "100%", "3", "2", "1" }, shown.ToArray());
                    Assert.Equal("US Letter 11\" x 8.5\"", paper);
                    Assert.True(papers > 1, papers + " rows in the paper list");
                    Assert.True(pageSize.Width > pageSize.Height, "the pages are shown " + pageSize);
                    Assert.Contains("Page.EnhMetaFileBits", s.Word.Recorded);
                    Assert.Contains("PrintPreviewShrinkOnePage", s.Addin.ExecutedRibbonControls);
                    Assert.Equal(!rulers, s.Word.ActiveWindow.ActivePane.DisplayRulers);
                    Assert.Equal(Word.WdOrientation.wdOrientLandscape, s.Document.PageSetup.Orientation);
                }
            });
        }
    }
}
