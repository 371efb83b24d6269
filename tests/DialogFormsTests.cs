// The dialogs that the add-in's commands open: each test runs the command's DialogImpl (its Execute shows the
// dialog modally, as the licensed add-in does), drives the dialog with its function keys and Enter through
// IDialogBase (the way the host's keyboard hook hands keys to the open dialog), and reads back from the Word
// stand-in what its OK changed in the document.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class DialogFormsTests
    {
        #region helpers

        /// <summary>
        /// A Word stand-in with one document, the add-in connected to it and the menu pane built; runs the test
        /// and takes the pane away.
        /// </summary>
        private static void WithPane(string text, Action<Word.ApplicationClass, Word.Document, HostUIContainer> test)
        {
            Word.ApplicationClass word = new Word.ApplicationClass();
            Word.Document document = word.CreateDocument("Document1", text);
            // Inside Word the module makes the rebar manager itself (this process is not called winword).
            using (AppRebarManager rebars = new AppRebarManager())
            using (AddinModule addin = new AddinModule())
            {
                addin.ConnectHost(word);
                object[] args = { null, null };
                typeof(AddinModule).GetMethod("rebarManager_OnCreateClientPane", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(addin, args);
                HostUIContainer pane = args[1] as HostUIContainer;
                Assert.NotNull(pane);
                try
                {
                    test(word, document, pane);
                }
                finally
                {
                    pane.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the command by id; once its dialog is shown, user(dialog) plays the user. Fails when no dialog of
        /// that type came up.
        /// </summary>
        private static void RunDialog(HostUIContainer pane, string commandId, string dialogType, Action<Form> user)
        {
            HostUICommand command = pane.Commands[commandId] as HostUICommand;
            Assert.NotNull(command);

            Form shown = null;
            Exception failure = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == dialogType && f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                shown = form;
                try
                {
                    user(form);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                // A dialog the user left open is closed so the test goes on.
                if (!form.IsDisposed && form.Visible)
                    form.Close();
            };
            timer.Start();
            try
            {
                command.Execute(null);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.True(shown != null, dialogType + " was not shown by " + commandId);
            if (failure != null)
                throw new Exception("while using " + dialogType, failure);
        }

        /// <summary>
        /// Presses and releases a key as the host's keyboard hook hands it to the open dialog.
        /// </summary>
        private static void Press(Form dialog, Keys key)
        {
            IDialogBase dialogBase = (IDialogBase)dialog;
            dialogBase.ProcessKeyDown(key, false);
            if (!dialog.IsDisposed)
                dialogBase.ProcessKeyUp(key);
        }

        /// <summary>
        /// Types text into one of the dialog's text boxes (a private field of the form).
        /// </summary>
        private static void TypeInto(Form dialog, string field, string text)
        {
            FieldInfo info = dialog.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.NotNull(info);
            ((Control)info.GetValue(dialog)).Text = text;
        }

        /// <summary>
        /// Enter is pressed through the Enter button, whose release posts ENTER to the dialog window; the
        /// messages are run until the dialog has handled it and closed.
        /// </summary>
        private static void PressEnter(Form dialog)
        {
            Press(dialog, Keys.Return);
            for (int i = 0; i < 100 && !dialog.IsDisposed && dialog.Visible; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        #endregion

        [Fact]
        public void FontStyleMakesTheSelectionBoldAndOnePointLarger()
        {
            WithPane("Hello world\rSecond paragraph", (word, document, pane) =>
            {
                word.Selection.SetRange(0, 5);
                float size = word.Selection.Font.Size;
                RunDialog(pane, "BriraLin.Word.FontStyleDialog", "FontDialog", dialog =>
                {
                    Press(dialog, Keys.F7);         // Bold
                    Press(dialog, Keys.F4);         // size up
                    PressEnter(dialog);
                });

                Assert.Equal(-1, document.Range(0, 5).Font.Bold);
                Assert.Equal(size + 1, document.Range(0, 5).Font.Size);
            });
        }

        [Fact]
        public void BordersBoxPutsASingleBorderAroundTheParagraph()
        {
            WithPane("Boxed paragraph\rPlain paragraph", (word, document, pane) =>
            {
                word.Selection.SetRange(0, 5);
                RunDialog(pane, "BriraLin.Word.BordersAndShading1Dialog", "BordersAndShadingDialog", dialog =>
                {
                    Press(dialog, Keys.F1);         // None -> Box
                    PressEnter(dialog);
                });

                Word.Borders borders = document.Range(0, 5).Borders;
                Assert.NotEqual(Word.WdLineStyle.wdLineStyleNone, borders[Word.WdBorderType.wdBorderTop].LineStyle);
                Assert.NotEqual(Word.WdLineStyle.wdLineStyleNone, borders[Word.WdBorderType.wdBorderLeft].LineStyle);
                Assert.Equal(Word.WdLineStyle.wdLineStyleNone, document.Range(17, 20).Borders[Word.WdBorderType.wdBorderTop].LineStyle);
            });
        }

        [Fact]
        public void InsertTableInsertsATableOfTheSizeTyped()
        {
            WithPane("First\rSecond", (word, document, pane) =>
            {
                RunDialog(pane, "BriraLin.Word.InsertTableDialog", "InsertTableDialog", dialog =>
                {
                    TypeInto(dialog, "F1ColumnsText", "3");
                    TypeInto(dialog, "F2RowsText", "4");
                    Press(dialog, Keys.Return);
                });

                Assert.Equal(1, document.Content.Tables.Count);
                Assert.Equal(4, document.Content.Tables[1].Rows.Count);
                Assert.Equal(3, document.Content.Tables[1].Columns.Count);
            });
        }

        [Fact]
        public void ConvertTextToTableMakesAColumnPerTabAndARowPerParagraph()
        {
            using (WordSession s = new WordSession("a\tb\tc\rd\te\tf\rafter"))
            {
                s.Word.Selection.SetRange(0, "a\tb\tc\rd\te\tf\r".Length);
                string rows = null;
                WordSession.Play(() => s.Run("BriraLin.Word.ConvertTextTableDialog"),
                    WordSession.When("ConvertToTableDialog", form =>
                    {
                        s.Press(Keys.F8);           // tabs
                        rows = ((Control)form.GetType().GetField("F2RowsText", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text;
                        s.Press(Keys.Return);
                    }));

                Assert.Equal("2", rows);
                Word.Table table = s.Document.Content.Tables[1];
                Assert.Equal(3, table.Columns.Count);
                Assert.Equal("f", table.Cell(2, 3).Range.Text);
            }
        }

        [Fact]
        public void BookmarkAddsTheNamedBookmarkAtTheSelection()
        {
            WithPane("Chapter one\rChapter two", (word, document, pane) =>
            {
                word.Selection.SetRange(0, 7);
                RunDialog(pane, "BriraLin.Word.BookmarkDialog", "InsertBookmarkDialog", dialog =>
                {
                    TypeInto(dialog, "F1NameText", "Start");
                    Press(dialog, Keys.F6);         // Add
                });

                Assert.True(document.Bookmarks.Exists("Start"));
                object name = "Start";
                Assert.Equal(0, document.Bookmarks[name].Range.Start);
            });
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
        public void PageColorSetsTheDocumentBackground()
        {
            WithPane("Coloured page", (word, document, pane) =>
            {
                RunDialog(pane, "BriraLin.Word.ThemesPageColorDialog", "PageColorDialog", dialog =>
                {
                    Press(dialog, Keys.F8);         // the standard colours
                    Press(dialog, Keys.F2);         // the second of them
                });

                System.Drawing.Color expected = BriraLin.Common.GraphicLib.Controls.ColorSelector.StandardColors[1];
                int rgb = document.Background.Fill.ForeColor.RGB;
                Assert.Equal(expected.R | (expected.G << 8) | (expected.B << 16), rgb);
                Assert.True(word.ActiveWindow.View.DisplayBackgrounds);
            });
        }

        [Fact]
        public void PageColorAutomaticTakesThePageColourAway()
        {
            using (WordSession s = new WordSession("Coloured page"))
            {
                s.Document.Background.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                s.Document.Background.Fill.ForeColor.RGB = 0x00FFFF;
                WordSession.Play(() => s.Run("BriraLin.Word.ThemesPageColorDialog"),
                    WordSession.When("PageColorDialog", form => s.Press(Keys.F1)));

                Assert.Equal(Microsoft.Office.Core.MsoTriState.msoFalse, s.Document.Background.Fill.Visible);
            }
        }

        [Fact]
        public void PasteSpecialPastesTheClipboardText()
        {
            WithPane("Before", (word, document, pane) =>
            {
                word.ClipboardTextStandIn = "Pasted words";
                Clipboard.SetText("Pasted words");
                word.Selection.SetRange(document.Content.End - 1, document.Content.End - 1);
                RunDialog(pane, "BriraLin.Word.PasteSpecialDialog", "PasteSpecialDialog", dialog =>
                {
                    Press(dialog, Keys.Return);
                });

                Assert.Contains("Pasted words", document.Content.Text);
            });
        }

        [Fact]
        public void TablePenColorSetsTheDefaultBorderColor()
        {
            WithPane("Table text", (word, document, pane) =>
            {
                RunDialog(pane, "BriraLin.Word.TablePenColorsDialog", "TablePenColorsDialog", dialog =>
                {
                    Press(dialog, Keys.F8);
                    Press(dialog, Keys.F3);
                });

                int expected = BriraLin.Common.GraphicLib.Controls.ColorSelector.WordStandardColors[2];
                Assert.Equal(expected, (int)word.Options.DefaultBorderColor);
            });
        }

        [Fact]
        public void TableShadingColorShadesTheSelection()
        {
            WithPane("Shaded text", (word, document, pane) =>
            {
                word.Selection.SetRange(0, 6);
                RunDialog(pane, "BriraLin.Word.TableShadingColorsDialog", "TableShadingColorsDialog", dialog =>
                {
                    Press(dialog, Keys.F8);
                    Press(dialog, Keys.F4);
                });

                int expected = BriraLin.Common.GraphicLib.Controls.ColorSelector.WordStandardColors[3];
                Assert.Equal(expected, (int)word.Selection.Shading.BackgroundPatternColor);
            });
        }

        [Fact]
        public void HyperlinkLinksTheSelectionToTheAddressTyped()
        {
            WithPane("Visit the site", (word, document, pane) =>
            {
                word.Selection.SetRange(10, 14);
                RunDialog(pane, "BriraLin.Word.HyperlinkDialog", "InsertHyperlinkDialog", dialog =>
                {
                    TypeInto(dialog, "F4AddressText", "http://example.org/");
                    Press(dialog, Keys.Return);
                });

                // Read through reflection, so the other tests build while the stand-in has no hyperlinks yet.
                object links = document.GetType().GetProperty("Hyperlinks").GetValue(document, null);
                Assert.Equal(1, (int)links.GetType().GetProperty("Count").GetValue(links, null));
                object link = links.GetType().GetProperty("Item").GetValue(links, new object[] { 1 });
                Assert.Equal("http://example.org/", (string)link.GetType().GetProperty("Address").GetValue(link, null));
                Assert.Equal("site", (string)link.GetType().GetProperty("TextToDisplay").GetValue(link, null));
            });
        }

        [Fact]
        public void PictureOutlineColorSetsTheBorderOfTheSelectedPicture()
        {
            WithPane("Picture here", (word, document, pane) =>
            {
                InsertPicture(word);
                RunDialog(pane, "BriraLin.Word.PictureOutlineColorsDialog", "PictureOutlineColorsDialog", dialog =>
                {
                    Press(dialog, Keys.F8);
                    Press(dialog, Keys.F5);
                });

                int expected = BriraLin.Common.GraphicLib.Controls.ColorSelector.WordStandardColors[4];
                Assert.Equal(expected, (int)word.Selection.Range.InlineShapes[1].Borders.OutsideColor);
            });
        }

        [Fact]
        public void PictureGlowColorSetsTheGlowOfTheSelectedPicture()
        {
            WithPane("Picture here", (word, document, pane) =>
            {
                InsertPicture(word);
                RunDialog(pane, "BriraLin.Word.PictureEffectsGlowColorsDialog", "PictureEffectsGlowColorsDialog", dialog =>
                {
                    Press(dialog, Keys.F8);
                    Press(dialog, Keys.F6);
                });

                System.Drawing.Color expected = BriraLin.Common.GraphicLib.Controls.ColorSelector.StandardColors[5];
                Assert.Equal(expected.R | (expected.G << 8) | (expected.B << 16), word.Selection.Range.InlineShapes[1].Glow.Color.RGB);
            });
        }

        /// <summary>
        /// Pastes a picture at the start of the document and selects it.
        /// </summary>
        private static void InsertPicture(Word.ApplicationClass word)
        {
            word.Selection.SetRange(0, 0);
            object missing = Type.Missing, dataType = Word.WdPasteDataType.wdPasteBitmap;
            word.Selection.Range.PasteSpecial(ref missing, ref missing, ref missing, ref missing, ref dataType, ref missing, ref missing);
            word.Selection.SetRange(0, 1);
        }
    }
}
