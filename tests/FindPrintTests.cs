// The Print dialog and Print Preview, run from their commands in the add-in started as Word starts it (the Find /
// Replace pane is tried in TaskPanesTests): the user types in the boxes and presses the function keys as the host's
// keyboard hook hands them over, and the document of the Word stand-in is read back. The Print dialog prints with
// Document.PrintOut, which the stand-in records.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BriraLin.Common;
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
            PopupItemBase row = list.ItemList.Cast<PopupItemBase>().First(r => (r is PopupCheckButton ? ((PopupCheckButton)r).ItemText
                : r is PopupImageButton ? ((PopupImageButton)r).ItemText : ((PopupFunctionButton)r).ItemText).Text == text);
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
                    string pages = null, paper = null, zoom = null, steppedZoom = null;
                    System.Drawing.Size pageSize = System.Drawing.Size.Empty;
                    float topMargin = 0;
                    bool pageSetup = false;
                    Thread[] workers = null;
                    WordSession.Play(() => s.Run("BriraLin.Word.PrintDialog"),
                        WordSession.When("PrintDialog", dialog =>
                        {
                            pages = TestHost.Field<Control>(dialog, "labelOfPages").Text;
                            // F7 opens the collation list, F1 there chooses its first row, Collated.
                            s.Press(Keys.F7);
                            DropDownForm list = OpenList();
                            s.Press(Keys.F1);
                            WordSession.RunUntil(() => !list.Visible);
                            // F12 goes to the preview, where F4 zooms in and F2 turns the page at that zoom; Escape
                            // goes back.
                            Control scale = TestHost.Field<Control>(dialog, "textBoxScale");
                            s.Press(Keys.F12);
                            string unzoomed = scale.Text;
                            s.Press(Keys.F4);
                            zoom = scale.Text;
                            Assert.NotEqual(unzoomed, zoom);
                            s.Press(Keys.F2);
                            steppedZoom = scale.Text;
                            s.Press(Keys.Escape);
                            // F8 chooses Landscape, then F9 the A4 paper, which the dialog shows in its place; F4
                            // Print Markup, then Only Print Even Pages.
                            s.Press(Keys.F8);
                            Choose(s, OpenList(), "Landscape Orientation");
                            s.Press(Keys.F9);
                            Choose(s, OpenList(), "A4");
                            paper = TestHost.Field<DropdownButton>(dialog, "ddButtonF9").Label1Text;
                            pageSize = ((BriraLin.Dialogs.Word.PrintDialog)dialog).Model.DocumentSizeInPixels;
                            s.Press(Keys.F4);
                            Choose(s, OpenList(), "Print Markup");
                            s.Press(Keys.F4);
                            Choose(s, OpenList(), "Only Print Even Pages");
                            // F10's Custom Margins opens Page Setup on the margins, whose OK applies them at once.
                            s.Press(Keys.F10);
                            Choose(s, OpenList(), "Custom Margins...");
                            WordSession.RunUntil(() => pageSetup);
                            topMargin = s.Document.PageSetup.TopMargin;
                            workers = TestHost.Workers<DropDownForm>(dialog);
                            // F5 opens the pages box: 2-3 typed, then Escape, keeps the whole document.
                            s.Press(Keys.F5);
                            s.Type("2-3");
                            s.Press(Keys.Escape);
                            // The user clicks into the Copies box, types 4 over its value: Enter ends the edit. 9
                            // typed over it, then Escape, keeps 4; the next Enter prints.
                            TextBoxEx copies = TestHost.Field<TextBoxEx>(dialog, "textBoxCopies");
                            s.TypeInto(copies, "4");
                            s.Press(Keys.Return);
                            s.TypeInto(copies, "9");
                            s.Press(Keys.Escape);
                            s.Press(Keys.Return);
                        }),
                        TopMarginOfTwo(s, () => pageSetup = true));
                    Assert.Equal("of 2", pages);
                    Assert.Equal(zoom, steppedZoom);
                    Assert.Equal("A4", paper);
                    Assert.True(pageSize.Width > pageSize.Height, "the pages are shown " + pageSize);
                    Assert.Equal(144f, topMargin);
                    string printed = Assert.Single(s.Word.Recorded, r => r.StartsWith("PrintOut:"));
                    Assert.Contains(" range=wdPrintAllDocument ", printed);
                    Assert.Contains(" item=wdPrintDocumentWithMarkup ", printed);
                    Assert.Contains(" copies=4 pages= ", printed);
                    Assert.Contains(" pageType=wdPrintEvenPagesOnly ", printed);
                    Assert.EndsWith(" collate=True", printed);
                    Assert.Equal(Word.WdOrientation.wdOrientLandscape, s.Document.PageSetup.Orientation);
                    Assert.Equal(a4.Height / 100f * 72f, s.Document.PageSetup.PageWidth, 0.01);
                    Assert.Equal(a4.Width / 100f * 72f, s.Document.PageSetup.PageHeight, 0.01);
                    // The five lists used have gone with the dialog, and their workers (a scroll and a move each) with them.
                    Assert.Equal(10, workers.Count(worker => worker.Join(5000)));
                }
            });
        }

        /// <summary>Page Setup, opened from Print or Print Preview: a top margin of 2, then OK.</summary>
        private static WordSession.Step TopMarginOfTwo(WordSession s, System.Action opened)
        {
            return WordSession.When("PageSetup2Dialog", dialog =>
            {
                opened();
                s.Press(Keys.F1);           // the top margin box
                s.Type("2");
                s.Press(Keys.Return);       // ends the edit
                s.Press(Keys.Return);       // OK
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
                    PageSetup2Dialog.ActiveTabPages tab = PageSetup2Dialog.ActiveTabPages.None;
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

                            // Opened again it shows the page of the chosen row (the first); F12 pages it down again,
                            // where F11 chooses the last row, More Paper Sizes, which opens Page Setup on the paper.
                            s.Press(Keys.F9);
                            WordSession.RunUntil(() => list.Visible);
                            Assert.Equal("F" + (lastPage + 3), rows[lastPage + 2].FKeyControl.Text);
                            s.Press(Keys.F12);
                            WordSession.RunUntil(() => FKeysOf(list)[n - 1] == "F11" && !list.IsScrollInProgress);
                            Assert.Equal(FKeys(11), FKeysOf(list).Skip(lastPage).ToArray());
                            s.Press(Keys.F11);
                            WordSession.RunUntil(() => tab != PageSetup2Dialog.ActiveTabPages.None);
                            Assert.Equal(new[] { ((PopupFunctionButton)rows[lastPage + 2]).ItemText.Text, "More Paper Sizes..." }, chosen.ToArray());
                            Assert.False(list.Visible);
                            s.Press(Keys.Escape);
                        }),
                        WordSession.When("PageSetup2Dialog", dialog =>
                        {
                            tab = TestHost.Field<PageSetup2Dialog.ActiveTabPages>(dialog, "currentActiveTabPage");
                            s.Press(Keys.Return);
                        }));
                    Assert.Equal(PageSetup2Dialog.ActiveTabPages.Paper, tab);
                }
            });
        }

        [Fact]
        public void PrintPreview_PagesThroughTheDocumentShrinksItShowsTheRulersTurnsItToLandscapeAndPrints()
        {
            PaperSize a4 = new PrinterSettings().PaperSizes.Cast<PaperSize>().First(p => p.PaperName == "A4");
            TestHost.InEnglish(() =>
            {
                using (WordSession s = new WordSession("Page one.\fPage two.\fPage three."))
                {
                    List<string> shown = new List<string>();
                    string paper = null, a4Paper = null, legalRow = null;
                    float topMargin = 0;
                    bool pageSetup = false, legal = false;
                    System.Drawing.Size pageSize = System.Drawing.Size.Empty;
                    bool rulers = s.Word.ActiveWindow.ActivePane.DisplayRulers;
                    WordSession.Play(() => s.Run("BriraLin.Word.PrintPreview"),
                        WordSession.When("PrintPreviewDialog", dialog =>
                        {
                            Control page = TestHost.Field<Control>(dialog, "textBoxPages");
                            TextBoxEx scale = TestHost.Field<TextBoxEx>(dialog, "textBoxScale");
                            shown.Add(page.Text + " " + TestHost.Field<Control>(dialog, "labelOfPages").Text);
                            // F8 shows the rulers in Word, F10 shrinks the document by a page (Word's own command).
                            s.Press(Keys.F8);
                            s.Press(Keys.F10);
                            // PgDn turns to the next page, F6 zooms to 100%; F12 goes to the page side, where
                            // F2 and F1 turn the pages at that zoom.
                            s.Press(Keys.PageDown);
                            shown.Add(page.Text);
                            s.Press(Keys.F6);
                            shown.Add(scale.Text);
                            s.Press(Keys.F12);
                            s.Press(Keys.F2);
                            shown.Add(page.Text);
                            s.Press(Keys.F1);
                            shown.Add(page.Text + " " + scale.Text);
                            // Back on the page setup side F4 opens the orientation list; F2 chooses Landscape,
                            // and F5 shows the landscape paper; its list then chooses A4, kept landscape.
                            s.Press(Keys.Escape);
                            s.Press(Keys.F4);
                            DropDownForm list = OpenList();
                            s.Press(Keys.F2);
                            WordSession.RunUntil(() => !list.Visible);
                            DropdownButton f5 = TestHost.Field<DropdownButton>(dialog, "ddButtonF5");
                            paper = f5.Label1Text + " " + f5.Label3Text;
                            // Its More Paper Sizes opens Page Setup on the paper, where US Legal is chosen: the list
                            // opened again stands on US Legal.
                            s.Press(Keys.F5);
                            Choose(s, OpenList(), "More Paper Sizes...");
                            WordSession.RunUntil(() => legal);
                            s.Press(Keys.F5);
                            list = OpenList();
                            legalRow = ((PopupImageButton)list.ItemList[list.SelectedItemIndex]).ItemText.Text;
                            Choose(s, list, "A4");
                            a4Paper = f5.Label1Text;
                            pageSize = ((BriraLin.Dialogs.Word.PrintPreviewDialog)dialog).Model.DocumentSizeInPixels;
                            // F3's Custom Margins opens Page Setup on the margins, whose OK applies them.
                            s.Press(Keys.F3);
                            Choose(s, OpenList(), "Custom Margins...");
                            WordSession.RunUntil(() => pageSetup);
                            topMargin = s.Document.PageSetup.TopMargin;
                            // The user clicks into the page box and types 1; Enter ends the edit.
                            s.TypeInto((TextBoxEx)page, "1");
                            s.Press(Keys.Return);
                            shown.Add(page.Text);
                            // F1 prints: the preview closes and the Print dialog opens.
                            s.Press(Keys.F1);
                        }),
                        WordSession.When("PageSetup2Dialog", dialog =>
                        {
                            legal = true;
                            // F1 opens the paper sizes, where the user clicks US Legal; then OK.
                            s.Press(Keys.F1);
                            RollForm sizes = null;
                            WordSession.RunUntil(() => (sizes = Application.OpenForms.OfType<RollForm>().FirstOrDefault(f => f.Visible)) != null);
                            int row = sizes.ItemList.Cast<PopupTextButton>().ToList().FindIndex(r => r.ItemText.Text == "US Legal");
                            Win32.PostMessage(sizes.Handle, PopupWindowBase.WM_ITEMCLICK, (System.IntPtr)row, System.IntPtr.Zero);
                            WordSession.RunUntil(() => !sizes.Visible);
                            s.Press(Keys.Return);
                        }),
                        TopMarginOfTwo(s, () => pageSetup = true),
                        WordSession.When("PrintDialog", dialog => s.Press(Keys.Escape)));
                    Assert.Equal(new[] { "1 of 3", "2", "100%", "3", "2 100%", "1" }, shown.ToArray());
                    Assert.Equal("US Letter 11\" x 8.5\"", paper);
                    Assert.Equal("US Legal", legalRow);
                    Assert.Equal("A4", a4Paper);
                    Assert.True(pageSize.Width > pageSize.Height, "the pages are shown " + pageSize);
                    Assert.Equal(a4.Height / 100f * 72f, s.Document.PageSetup.PageWidth, 0.01);
                    Assert.Equal(a4.Width / 100f * 72f, s.Document.PageSetup.PageHeight, 0.01);
                    Assert.Equal(144f, topMargin);
                    Assert.Contains("Page.EnhMetaFileBits", s.Word.Recorded);
                    Assert.Contains("PrintPreviewShrinkOnePage", s.Addin.ExecutedRibbonControls);
                    Assert.Equal(!rulers, s.Word.ActiveWindow.ActivePane.DisplayRulers);
                    Assert.Equal(Word.WdOrientation.wdOrientLandscape, s.Document.PageSetup.Orientation);
                }
            });
        }
    }
}
