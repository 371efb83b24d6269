// The dialogs that the add-in's commands open, in the add-in started as Word starts it: each test runs the command by
// its id, presses the dialog's function keys and Enter as the host's keyboard hook hands them over, and reads back
// from the Word stand-in what its OK changed in the document.
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class DialogFormsTests
    {
        /// <summary>The user types text into one of the dialog's boxes (a private field of the form).</summary>
        private static void TypeInto(Form dialog, string field, string text)
        {
            TestHost.Field<Control>(dialog, field).Text = text;
        }

        [Fact]
        public void FontStyleMakesTheSelectionBoldAndOnePointLarger()
        {
            using (WordSession s = new WordSession("Hello world\rSecond paragraph"))
            {
                s.Word.Selection.SetRange(0, 5);
                float size = s.Word.Selection.Font.Size;
                WordSession.Play(() => s.Run("BriraLin.Word.FontStyleDialog"),
                    WordSession.When("FontDialog", dialog =>
                    {
                        // In the Default theme the text of a section's header reads on its black face while it is not shown.
                        Assert.Equal("Default", s.Pane.CurrentThemeName);
                        Control header = TestHost.Field<BriraLin.Controls.ExpandCollapsePanel>(dialog, "openTypeFeaturesTab").HeaderControl.Controls[0].Controls[0];
                        using (Bitmap shown = ColorDialogsTests.Drawn(header))
                            Assert.True(Math.Abs(shown.GetPixel(header.Width - 4, header.Height / 2).GetBrightness() - header.ForeColor.GetBrightness()) > 0.4f);
                        s.Press(Keys.F7);           // Bold
                        s.Press(Keys.F4);           // size up
                        // Character spacing: ESC puts the position typed into its box back, the section stays.
                        Func<bool> still = () => !TestHost.Field<bool>(dialog, "animationStarted");
                        s.Press(Keys.F12);
                        WordSession.RunUntil(still);
                        s.Press(Keys.F12);
                        WordSession.RunUntil(still);
                        s.TypeInto(TestHost.Field<BriraLin.Controls.TextBoxEx>(dialog, "textBoxPosition"), "5");
                        s.Press(Keys.Escape);
                        WordSession.RunUntil(still);
                        s.Press(Keys.F7);           // position up, from the old 0
                        s.Press(Keys.Return);
                    }));

                Assert.Equal(-1, s.Document.Range(0, 5).Font.Bold);
                Assert.Equal(size + 1, s.Document.Range(0, 5).Font.Size);
                Assert.Equal(1, s.Document.Range(0, 5).Font.Position);

                // At 72 pt, the largest size the dialog takes, F4 keeps the size.
                s.Word.Selection.Font.Size = 72;
                WordSession.Play(() => s.Run("BriraLin.Word.FontStyleDialog"),
                    DialogListsTests.Pressing(s, "FontDialog", Keys.F4, Keys.Return));
                Assert.Equal(72, s.Document.Range(0, 5).Font.Size);
            }
        }

        // F3 opens the border colours, where F8 chooses the standard colours and F3 the third of them.
        [Fact]
        public void BordersBoxPutsASingleBorderOfTheColourChosenAroundTheParagraph()
        {
            using (WordSession s = new WordSession("Boxed paragraph\rPlain paragraph"))
            {
                s.Word.Selection.SetRange(0, 5);
                WordSession.Play(() => s.Run("BriraLin.Word.BordersAndShading1Dialog"),
                    DialogListsTests.Pressing(s, "BordersAndShadingDialog", Keys.F1, Keys.F3),    // None -> Box; colours
                    DialogListsTests.Pressing(s, "ColorDialog", Keys.F8, Keys.F3),
                    DialogListsTests.Pressing(s, "BordersAndShadingDialog", Keys.F4),             // widths: F1 the thinnest
                    DialogListsTests.Pressing(s, "BordersWidthDialog", Keys.F1),
                    WordSession.When("BordersAndShadingDialog", dialog =>
                    {
                        // F12 goes on to the Page Border tab, where ESC goes back (it closes only on the Borders tab).
                        Func<string> tab = () => TestHost.Field<object>(dialog, "currentActiveTabPage").ToString();
                        Func<bool> still = () => !TestHost.Field<bool>(dialog, "animationStarted");
                        DialogListsTests.Ready(s, dialog);
                        s.Press(Keys.F12);
                        WordSession.RunUntil(() => tab() == "PageBorder" && still());
                        s.Press(Keys.Escape);
                        WordSession.RunUntil(() => tab() == "Borders" && still());
                        s.Press(Keys.Return);
                    }));

                Word.Borders borders = s.Document.Range(0, 5).Borders;
                Assert.NotEqual(Word.WdLineStyle.wdLineStyleNone, borders[Word.WdBorderType.wdBorderTop].LineStyle);
                Assert.NotEqual(Word.WdLineStyle.wdLineStyleNone, borders[Word.WdBorderType.wdBorderLeft].LineStyle);
                Assert.Equal(BriraLin.Common.GraphicLib.Controls.ColorSelector.WordStandardColors[2], (int)borders[Word.WdBorderType.wdBorderTop].Color);
                Assert.Equal(Word.WdLineWidth.wdLineWidth025pt, borders[Word.WdBorderType.wdBorderTop].LineWidth);
                Assert.Equal(Word.WdLineStyle.wdLineStyleNone, s.Document.Range(17, 20).Borders[Word.WdBorderType.wdBorderTop].LineStyle);
            }
        }

        [Fact]
        public void InsertTableInsertsATableOfTheSizeTyped()
        {
            using (WordSession s = new WordSession("First\rSecond"))
            {
                WordSession.Play(() => s.Run("BriraLin.Word.InsertTableDialog"),
                    WordSession.When("InsertTableDialog", dialog =>
                    {
                        TypeInto(dialog, "F1ColumnsText", "3");
                        TypeInto(dialog, "F2RowsText", "4");
                        s.Press(Keys.Return);
                    }));

                Assert.Equal(1, s.Document.Content.Tables.Count);
                Assert.Equal(4, s.Document.Content.Tables[1].Rows.Count);
                Assert.Equal(3, s.Document.Content.Tables[1].Columns.Count);
            }
        }

        [Fact]
        public void ConvertTextToTableMakesAColumnPerSeparatorAndARowPerParagraph()
        {
            using (WordSession s = new WordSession("a\tb\tc\rd\te\tf\rafter"))
            {
                s.Word.Selection.SetRange(0, "a\tb\tc\rd\te\tf\r".Length);
                string rows = null;
                WordSession.Play(() => s.Run("BriraLin.Word.ConvertTextTableDialog"),
                    WordSession.When("ConvertToTableDialog", form =>
                    {
                        s.Press(Keys.F8);           // tabs
                        rows = TestHost.Field<Control>(form, "F2RowsText").Text;
                        s.Press(Keys.Return);
                    }));

                Assert.Equal("2", rows);
                Word.Table table = s.Document.Content.Tables[1];
                Assert.Equal(3, table.Columns.Count);
                Assert.Equal("f", table.Cell(2, 3).Range.Text);
            }
            // Another separator: F9 Other, where the user types ";".
            using (WordSession s = new WordSession("ab;cd;ef\rgh;ij;kl\rafter"))
            {
                s.Word.Selection.SetRange(0, "ab;cd;ef\rgh;ij;kl\r".Length);
                WordSession.Play(() => s.Run("BriraLin.Word.ConvertTextTableDialog"),
                    WordSession.When("ConvertToTableDialog", form =>
                    {
                        s.Press(Keys.F9);
                        s.Type(";");
                        s.Press(Keys.Return);
                    }));

                Word.Table table = s.Document.Content.Tables[1];
                Assert.Equal(3, table.Columns.Count);
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("kl", table.Cell(2, 3).Range.Text);
            }
        }

        [Fact]
        public void BookmarkAddsTheNamedBookmarkAtTheSelection()
        {
            using (WordSession s = new WordSession("Chapter one\rChapter two"))
            {
                s.Word.Selection.SetRange(0, 7);
                WordSession.Play(() => s.Run("BriraLin.Word.BookmarkDialog"),
                    WordSession.When("InsertBookmarkDialog", dialog =>
                    {
                        TypeInto(dialog, "F1NameText", "Start");
                        s.Press(Keys.F6);           // Add
                    }));

                Assert.True(s.Document.Bookmarks.Exists("Start"));
                object name = "Start";
                Assert.Equal(0, s.Document.Bookmarks[name].Range.Start);
            }
        }

        [Fact]
        public void PageNumberFormatWritesTheChosenStyleAndChapterHeading()
        {
            using (WordSession s = new WordSession("Page text"))
            {
                WordSession.Play(() => s.Run("BriraLin.Word.FormatPageNumbersDialog"),
                    WordSession.When("PageNumberFormatDialog", form =>
                    {
                        s.Press(Keys.F1);           // - 1 -
                        s.Press(Keys.F1);           // a, b, c
                        s.Press(Keys.F2);           // include the chapter number, Heading 1
                        s.Press(Keys.F3);           // Heading 2
                        s.Press(Keys.F6);           // start at
                        TypeInto(form, "F6StartAtText", "5");
                        s.Press(Keys.Return);
                    }));

                Word.PageNumbers numbers = s.Word.Selection.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers;
                Assert.Equal(Word.WdPageNumberStyle.wdPageNumberStyleLowercaseLetter, numbers.NumberStyle);
                Assert.True(numbers.IncludeChapterNumber);
                // Word counts heading levels for chapters from 0 (Heading 1).
                Assert.Equal(1, numbers.HeadingLevelForChapter);
                Assert.True(numbers.RestartNumberingAtSection);
                Assert.Equal(5, numbers.StartingNumber);
            }
        }

        [Fact]
        public void PasteSpecialPastesTheClipboardText()
        {
            using (WordSession s = new WordSession("Before"))
            {
                s.Word.ClipboardTextStandIn = "Pasted words";
                Clipboard.SetText("Pasted words");
                s.Word.Selection.SetRange(s.Document.Content.End - 1, s.Document.Content.End - 1);
                WordSession.Play(() => s.Run("BriraLin.Word.PasteSpecialDialog"),
                    WordSession.When("PasteSpecialDialog", dialog => s.Press(Keys.Return)));

                Assert.Contains("Pasted words", s.Document.Content.Text);
            }
        }

        [Fact]
        public void HyperlinkLinksTheSelectionToTheAddressTyped()
        {
            using (WordSession s = new WordSession("Visit the site"))
            {
                s.Word.Selection.SetRange(10, 14);
                WordSession.Play(() => s.Run("BriraLin.Word.HyperlinkDialog"),
                    WordSession.When("InsertHyperlinkDialog", dialog =>
                    {
                        TypeInto(dialog, "F4AddressText", "http://example.org/");
                        s.Press(Keys.Return);
                    }));

                Word.Hyperlinks links = s.Document.Hyperlinks;
                Assert.Equal(1, links.Count);
                Assert.Equal("http://example.org/", links[1].Address);
                Assert.Equal("site", links[1].TextToDisplay);
            }
        }
    }
}
