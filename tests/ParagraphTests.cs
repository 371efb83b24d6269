// The Paragraph and Sort text dialogs, opened by their commands in the add-in started as Word starts it, driven by
// the keys the host's keyboard hook hands over, and the result read back from the Word stand-in.
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Dialogs;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class ParagraphTests
    {
        private static void Select(WordSession s, int first, int last)
        {
            s.Word.Selection.SetRange(s.Document.Paragraphs[first].Range.Start, s.Document.Paragraphs[last].Range.End);
        }

        [Fact]
        public void ParagraphDialogCentresIndentsAndSpacesTheParagraphAndKeepsItsLineSpacing()
        {
            using (WordSession s = new WordSession("First\rSecond\rThird"))
            {
                Word.ParagraphFormat second = s.Document.Paragraphs[2].Format;
                second.LeftIndent = 18f;
                second.SpaceBefore = 6f;
                second.LineSpacingRule = Word.WdLineSpacing.wdLineSpaceDouble;
                Select(s, 2, 2);

                string stepped = null;
                WordSession.Play(() => s.Run("BriraLin.Word.ParagraphIndents"),
                    WordSession.When("ParagraphDialog", dialog =>
                    {
                        DialogListsTests.Ready(s, dialog);
                        WordSession.RunUntil(() => !dialog.UseWaitCursor);  // the selection has been read
                        s.Press(Keys.F1);       // alignment: left -> centred
                        s.Press(Keys.F6);       // left indent one point up, twice
                        s.Press(Keys.F6);
                        BriraLin.Controls.TextBoxEx leftIndent = TestHost.Field<BriraLin.Controls.TextBoxEx>(dialog, "textBoxLeftIndent");
                        stepped = leftIndent.Text;
                        s.TypeInto(leftIndent, "3");
                        s.Press(Keys.F6);       // one point up from the typed 3
                        // a right indent typed, then Esc: the box puts its text back, the dialog stays
                        s.TypeInto(TestHost.Field<BriraLin.Controls.TextBoxEx>(dialog, "textBoxRightIndent"), "6");
                        s.Press(Keys.Escape);
                        Assert.Equal(DialogResult.None, dialog.DialogResult);   // not closed
                        s.Press(Keys.F12);      // the Spacing section
                        s.Press(Keys.F2);       // spacing before 0.1 pt up
                        // no space between paragraphs of the same style, once the section is shown
                        WordSession.RunUntil(() => TestHost.Field<Control>(dialog, "F5ParagraphsSpaceButton").Visible);
                        s.Press(Keys.F5);
                        // a spacing before typed, then Esc: the box puts its text back, the section stays, so F2
                        // steps from 6.1 to 6.2
                        s.TypeInto(TestHost.Field<BriraLin.Controls.TextBoxEx>(dialog, "textBoxSpacingBefore"), "15");
                        s.Press(Keys.Escape);
                        s.Press(Keys.F2);
                        s.Press(Keys.Enter);
                    }));
                // Opened again on the paragraph, the dialog shows the same-style spacing it set.
                CheckState sameStyle = CheckState.Indeterminate;
                WordSession.Play(() => s.Run("BriraLin.Word.ParagraphIndents"),
                    WordSession.When("ParagraphDialog", dialog =>
                    {
                        DialogListsTests.Ready(s, dialog);
                        WordSession.RunUntil(() => !dialog.UseWaitCursor);
                        sameStyle = TestHost.Field<CheckBox>(dialog, "F5ParagraphsSpaceCheck").CheckState;
                        s.Press(Keys.Escape);
                    }));
                Assert.Equal(CheckState.Checked, sameStyle);

                second = s.Document.Paragraphs[2].Format;
                Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphCenter, second.Alignment);
                Assert.Equal("20", stepped);
                Assert.Equal(4f, second.LeftIndent);
                Assert.Equal(0f, second.RightIndent);       // the typed 6 was put back
                Assert.Equal(6.2, second.SpaceBefore, 3);
                Assert.Equal(Word.WdLineSpacing.wdLineSpaceDouble, second.LineSpacingRule);
                Word.ParagraphFormat first = s.Document.Paragraphs[1].Format;
                Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphLeft, first.Alignment);
                Assert.Equal(0f, first.LeftIndent);
            }
        }

        // Opened, the dialog shows the paragraph's special indent chosen with its value; a By value typed under (none)
        // becomes a first-line indent of that value; (none) chosen for a hanging indent clears it.
        [Fact]
        public void ParagraphDialogShowsTheSpecialIndentAndKeepsATypedByValue()
        {
            using (WordSession s = new WordSession("Hanging\rPlain"))
            {
                Word.ParagraphFormat hanging = s.Document.Paragraphs[1].Format;
                hanging.LeftIndent = 27f;
                hanging.FirstLineIndent = -27f;
                string[] shown = new string[2];
                bool[] chosen = new bool[2];
                string defaulted = null;
                for (int paragraph = 1; paragraph <= 2; paragraph++)
                {
                    Select(s, paragraph, paragraph);
                    int i = paragraph - 1;
                    WordSession.Play(() => s.Run("BriraLin.Word.ParagraphIndents"),
                        WordSession.When("ParagraphDialog", dialog =>
                        {
                            DialogListsTests.Ready(s, dialog);
                            WordSession.RunUntil(() => !dialog.UseWaitCursor);
                            // Hanging is the third row, (none) the first
                            chosen[i] = TestHost.Field<Control>(dialog, i == 0 ? "specialPanel3" : "specialPanel1").BackColor == System.Drawing.Color.Yellow;
                            BriraLin.Controls.TextBoxEx by = TestHost.Field<BriraLin.Controls.TextBoxEx>(dialog, "textBoxSpecial");
                            shown[i] = by.Text;
                            if (i == 1)
                            {
                                s.Press(Keys.F9);       // First line, chosen by its key, takes the 36 pt default
                                defaulted = by.Text;
                                s.Press(Keys.F9);       // Hanging, then (none) again
                                s.Press(Keys.F9);
                                s.TypeInto(by, "12");
                                s.Press(Keys.Enter);    // leaves the box
                            }
                            s.Press(Keys.Enter);
                        }));
                }

                Assert.Equal(new[] { true, true }, chosen);
                Assert.Equal(new[] { "27", "" }, shown);
                Assert.Equal("36", defaulted);
                Assert.Equal(-27f, s.Document.Paragraphs[1].Format.FirstLineIndent);
                Assert.Equal(12f, s.Document.Paragraphs[2].Format.FirstLineIndent);

                // (none) chosen for the hanging indent clears it; the lines stay at the left indent.
                Select(s, 1, 1);
                WordSession.Play(() => s.Run("BriraLin.Word.ParagraphIndents"),
                    WordSession.When("ParagraphDialog", dialog =>
                    {
                        DialogListsTests.Ready(s, dialog);
                        WordSession.RunUntil(() => !dialog.UseWaitCursor);
                        s.Press(Keys.F9);       // Hanging -> (none)
                        s.Press(Keys.Enter);
                    }));
                Assert.Equal(0f, s.Document.Paragraphs[1].Format.FirstLineIndent);
                Assert.Equal(27f, s.Document.Paragraphs[1].Format.LeftIndent);
            }
        }

        // The Bullets list offers the bullets used in the document, also one used only in its last paragraph.
        [Fact]
        public void BulletOfTheLastParagraphIsOfferedAndApplied()
        {
            using (WordSession s = new WordSession("First\rSecond\rLast"))
            {
                Word.ListTemplate bullet = new Word.ListTemplate();
                bullet.ListLevels[1].NumberStyle = Word.WdListNumberStyle.wdListNumberStyleBullet;
                bullet.ListLevels[1].NumberFormat = "o";
                s.Document.Paragraphs[3].Range.ListFormat.ApplyListTemplateWithLevel(bullet);
                Select(s, 1, 1);

                WordSession.Play(() => s.Run("BriraLin.Word.ParagraphBulletsNumbering"),
                    WordSession.When("ParagraphDialog", dialog =>
                    {
                        DialogListsTests.Ready(s, dialog);
                        WordSession.RunUntil(() => !dialog.UseWaitCursor);
                        s.Press(Keys.F1);       // the Bullets list: None, then the document's
                    }),
                    DialogListsTests.Pressing(s, "BulletsDialog", Keys.F2),
                    DialogListsTests.Pressing(s, "ParagraphDialog", Keys.Enter));

                Assert.Same(bullet, s.Document.Paragraphs[1].Range.ListFormat.ListTemplate);
                Assert.Null(s.Document.Paragraphs[2].Range.ListFormat.ListTemplate);
            }
        }

        [Fact]
        public void SortTextDialogSortsNumbersDescendingBelowTheHeaderLine()
        {
            using (WordSession s = new WordSession("Amount\r9\r100\r10\rend"))
            {
                Select(s, 1, 4);

                Thread[] workers = null;
                WordSession.Play(() => s.Run("BriraLin.Word.ParagraphSortDialog"),
                    WordSession.When("ParagraphSortDialog", dialog =>
                    {
                        // F1 goes into the sort-by box, where the user types "Headings"; F1 held takes the focus out
                        // of the box, which applies it, and opens the sort-by list.
                        DialogListsTests.Ready(s, dialog);
                        s.Press(Keys.F1);
                        TestHost.Field<BriraLin.Controls.TextBoxEx>(dialog, "F1SortByText").SelectAll();
                        s.Type("Headings");
                        s.Rebars.ProcessKeyDown((int)Keys.F1, Keys.None, false);
                    }),
                    WordSession.When("RollForm", list =>
                    {
                        // The list opens on "Headings"; the user clicks "Paragraphs" again.
                        PopupWindowBase sortBy = (PopupWindowBase)list;
                        Assert.Equal("Headings", ((Control)sortBy.ItemList[sortBy.SelectedItemIndex]).Tag);
                        Win32.PostMessage(list.Handle, PopupWindowBase.WM_ITEMCLICK, (IntPtr)0, IntPtr.Zero);
                    }),
                    WordSession.When("ParagraphSortDialog", dialog =>
                    {
                        s.Rebars.ProcessKeyUp((int)Keys.F1, Keys.None);
                        s.Press(Keys.Enter);    // leaves the sort-by box
                        s.Rebars.ProcessKeyDown((int)Keys.F2, Keys.None, false);    // F2 held: the type list opens
                    }),
                    WordSession.When("RollForm", list =>
                    {
                        // The list opens on the type the box shows; the user clicks "Number".
                        PopupWindowBase types = (PopupWindowBase)list;
                        Assert.Equal("Text", ((Control)types.ItemList[types.SelectedItemIndex]).Tag);
                        Win32.PostMessage(list.Handle, PopupWindowBase.WM_ITEMCLICK, (IntPtr)1, IntPtr.Zero);
                    }),
                    WordSession.When("ParagraphSortDialog", dialog =>
                    {
                        s.Rebars.ProcessKeyUp((int)Keys.F2, Keys.None);
                        workers = TestHost.Workers<RollForm>(dialog);
                        s.Press(Keys.Enter);    // leaves the type box
                        s.Press(Keys.F3);       // descending
                        s.Press(Keys.F10);      // header row
                        s.Press(Keys.Enter);
                    }));

                Assert.Equal("Amount\r100\r10\r9\rend\r", s.Document.Content.Text);
                // The two lists shown have gone with the dialog, and their workers (a scroll and a move each) with them.
                Assert.Equal(4, workers.Count(worker => worker.Join(5000)));
            }
        }
    }
}
