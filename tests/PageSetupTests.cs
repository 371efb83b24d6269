// The Page Setup dialog and the page size picker, run from their commands in the add-in started as Word starts it:
// the command the Margins and Size galleries run ("BriraLin.Word.PageSetup2Dialog") and the picker's own
// ("BriraLin.Word.PageSizes"), which lists the active printer's papers. The user presses their keys as the host's
// keyboard hook hands them over, and the stand-in document's PageSetup is read back. Both need an installed printer:
// the Makefile's test target adds a CUPS queue for it.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BriraLin.Controls;
using BriraLin.Dialogs.Word;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class PageSetupTests
    {
        [Fact]
        public void PageSetupTakesTypedMarginsAndTurnsThePageToLandscape()
        {
            TestHost.InEnglish(() =>
            {
                using (WordSession s = new WordSession("Page one\rPage two"))
                {
                    Assert.Equal(Word.WdOrientation.wdOrientPortrait, s.Document.PageSetup.Orientation);

                    WordSession.Play(() => s.Run("BriraLin.Word.PageSetup2Dialog"),
                        WordSession.When("PageSetup2Dialog", dialog =>
                        {
                            // The paper source rows follow the printer's trays: its driver trays (raw kinds Word does
                            // not name) under their own names, so its manual feed keeps its row.
                            PaperSource[] trays = new PrinterSettings().PaperSources.Cast<PaperSource>().ToArray();
                            Assert.Equal(trays[0].SourceName, TestHost.Field<Control>(dialog, "paperSource1Label2").Text);
                            int manual = System.Array.FindIndex(trays, tray => tray.Kind == PaperSourceKind.Manual);
                            Assert.Equal("Manual feed", TestHost.Field<Control>(dialog, "paperSource1Label" + (manual + 2)).Text);
                            s.Press(Keys.F12);          // margins: the right side (gutter, orientation, pages)
                            s.Press(Keys.F4);           // orientation: landscape
                            s.Press(Keys.F1);           // the gutter box
                            s.Type("0.25");
                            s.Press(Keys.Escape);       // puts the box's text back
                            s.Press(Keys.Escape);       // back to the left side
                            s.Press(Keys.F1);           // the top margin box
                            s.Type("2");                // inches, over the value it selected
                            s.Press(Keys.F3);           // the left margin box takes the focus; the top one applies its value
                            s.Type("0.75");             // into the left box
                            s.Press(Keys.Return);       // ends the edit, the dialog stays open
                            s.Press(Keys.Return);       // OK
                        }));

                    // The dialog's model writes the page setup on a worker thread.
                    WordSession.RunUntil(() => s.Document.PageSetup.Orientation == Word.WdOrientation.wdOrientLandscape && s.Document.PageSetup.TopMargin == 144f && s.Document.PageSetup.LeftMargin == 54f);
                    Assert.Equal(Word.WdOrientation.wdOrientLandscape, s.Document.PageSetup.Orientation);
                    Assert.True(s.Document.PageSetup.PageWidth > s.Document.PageSetup.PageHeight);
                    Assert.Equal(144f, s.Document.PageSetup.TopMargin);
                    Assert.Equal(54f, s.Document.PageSetup.LeftMargin);
                    Assert.Equal(0f, s.Document.PageSetup.Gutter);
                }
            });
        }

        [Fact]
        public void PageSizePickerSetsTheSectionToA4AndKeepsALandscapePageLandscape()
        {
            // The printer's A4 paper, in hundredths of an inch, as the picker lists it.
            PaperSize a4 = new PrinterSettings().PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.PaperName == "A4");
            Assert.True(a4 != null, "the default printer has no A4 paper");

            TestHost.InEnglish(() =>
            {
                using (WordSession s = new WordSession("Page one\rPage two"))
                {
                    Assert.Equal(612f, s.Document.PageSetup.PageWidth);
                    Assert.Equal(792f, s.Document.PageSetup.PageHeight);

                    // The Size gallery's button, run as the menu runs it, posts the picker's own command. The picker
                    // opens on the document's size; the arrows go to the size chosen and Enter sets it.
                    void Pick(string shown, string chosen) =>
                        WordSession.Play(() => s.Run("BriraLin.Word.PageSizes"),
                            WordSession.When("PageSizesDialog", dialog =>
                            {
                                FunctionKeysPageDialog picker = (FunctionKeysPageDialog)dialog;
                                List<string> names = picker.ItemList.Cast<PopupFunctionButton>().Select(item => item.ItemText.Text).ToList();
                                Assert.Equal(shown, names[picker.SelectedItemIndex]);
                                int index = names.IndexOf(chosen);
                                Assert.True(index >= 0, chosen + " is not listed: " + string.Join(", ", names));
                                while (picker.SelectedItemIndex != index)
                                    s.Press(picker.SelectedItemIndex < index ? Keys.Down : Keys.Up);
                                s.Press(Keys.Return);
                            }));

                    // The document's size (8.5" x 11") is the printer's US Letter.
                    Pick("US Letter", "A4");

                    // The model sets the section's page size on a worker thread.
                    WordSession.RunUntil(() => s.Document.PageSetup.PageWidth != 612f);
                    Assert.Equal(a4.Width / 100f * 72f, s.Document.PageSetup.PageWidth, 0.01);
                    Assert.Equal(a4.Height / 100f * 72f, s.Document.PageSetup.PageHeight, 0.01);

                    // On a landscape page the picker selects A4 again, and US Letter is set landscape (11" x 8.5").
                    s.Document.PageSetup.Orientation = Word.WdOrientation.wdOrientLandscape;
                    Pick("A4", "US Letter");
                    WordSession.RunUntil(() => s.Document.PageSetup.PageWidth != a4.Height / 100f * 72f);
                    Assert.Equal(792f, s.Document.PageSetup.PageWidth);
                    Assert.Equal(612f, s.Document.PageSetup.PageHeight);
                    Assert.Equal(Word.WdOrientation.wdOrientLandscape, s.Document.PageSetup.Orientation);
                }
            });
        }
    }
}
