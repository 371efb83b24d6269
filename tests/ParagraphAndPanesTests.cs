// The Paragraph and Sort text dialogs against the Word stand-in. Each test makes the dialog's presenter as the
// view's PresenterBinding does, with a view that raises the events of its view contract as the form does, and reads
// back from the stand-in what the model changed in the document. (The task panes are tried in TaskPanesTests.)
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriraLin.Dialogs.Word;
using BriraLin.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class ParagraphAndPanesTests
    {
        #region helpers

        /// <summary>
        /// A Word stand-in with one document and the add-in connected to it (the models reach Word through the
        /// add-in module).
        /// </summary>
        private static void WithWord(string text, Action<Word.ApplicationClass, Word.Document> test)
        {
            Word.ApplicationClass word = new Word.ApplicationClass();
            Word.Document document = word.CreateDocument("Document1", text);
            using (AddinModule addin = new AddinModule())
            {
                addin.ConnectHost(word);
                test(word, document);
            }
        }

        private static Word.Paragraph Paragraph(Word.Document document, int index)
        {
            return document.Paragraphs[index];
        }

        private static void Select(Word.ApplicationClass word, Word.Paragraph first, Word.Paragraph last)
        {
            word.Selection.SetRange(first.Range.Start, last.Range.End);
        }

        /// <summary>The form a view stands on: presenters take its handle when the view raises OnLoaded.</summary>
        private abstract class ViewForm : Form
        {
            protected ViewForm()
            {
                ShowInTaskbar = false;
                CreateHandle();
            }
        }

        private sealed class ParagraphView : ViewForm, IParagraphView
        {
            public ParagraphModel Model { get; set; }
            public event EventHandler OnLoaded;
            public event EventHandler OnUnloaded;
            public event EventHandler OnApplyParagraph;
            public event AlignmentChanged_EventHandler OnAlignmentChanged;
            public event OutlineLevelChanged_EventHandler OnOutlineLevelChanged;
            public event CollapsedByDefaultStateChanged_EventHandler OnCollapsedByDefaultStateChanged;
            public event MirrorIndentsStateChanged_EventHandler OnMirrorIndentsStateChanged;
            public event ParagraphTextBoxChanged_EventHandler OnTextBoxChanged;
            public event EventHandler OnIncrementLeftIndent;
            public event EventHandler OnDecrementLeftIndent;
            public event EventHandler OnIncrementRightIndent;
            public event EventHandler OnDecrementRightIndent;
            public event SpecialChanged_EventHandler OnSpecialChanged;
            public event EventHandler OnIncrementSpecial;
            public event EventHandler OnDecrementSpecial;
            public event ParagraphsSpaceStateChanged_EventHandler OnParagraphsSpaceStateChanged;
            public event EventHandler OnIncrementSpacingBefore;
            public event EventHandler OnDecrementSpacingBefore;
            public event EventHandler OnIncrementSpacingAfter;
            public event EventHandler OnDecrementSpacingAfter;
            public event LineSpacingChanged_EventHandler OnLineSpacingChanged;
            public event EventHandler OnIncrementLineSpacing;
            public event EventHandler OnDecrementLineSpacing;
            public event LinePageBreaksStateChanged_EventHandler OnLinePageBreaksStateChanged;
            public event TightWrap_EventHandler OnTightWrapChanged;
            public event ShowFormatingStateChanged_EventHandler OnShowFormatingStateChanged;
            public event ThemeColorChanged_EventHandler OnThemeColorChanged;
            public event BulletChanged_EventHandler OnBulletChanged;
            public event NumberingChanged_EventHandler OnNumberingChanged;
            public event BulletLevelChanged_EventHandler OnBulletLevelChanged;
            public event NumberingLevelChanged_EventHandler OnNumberingLevelChanged;
            public event OnNumberingValuesChanged_EventHandler OnNumberingValuesChanged;
            public void UpdateIndentLabels() { }
            public void UpdateIndents(int indentIndex) { }
            public void UpdateSpecial(int spacingIndex, bool applyChanges, bool byIndex) { }
            public void UpdateParagraphSpacing(int spacingIndex) { }
            public void UpdateLineSpacing(int spacingIndex, bool byIndex) { }

            public void Loaded() { OnLoaded(this, EventArgs.Empty); }
            public void Unloaded() { OnUnloaded(this, EventArgs.Empty); }
            public void Alignment(int index) { OnAlignmentChanged(index); }
            public void Type(string box, string text)
            {
                bool handled = false;
                OnTextBoxChanged(box, ref text, ref handled);
            }
            public void Ok() { OnApplyParagraph(this, EventArgs.Empty); }
        }

        private sealed class ParagraphSortView : ViewForm, IParagraphSortView
        {
            public ParagraphSortModel Model { get; set; }
            public event EventHandler OnLoaded;
            public event EventHandler OnUnloaded;
            public event EventHandler OnApplyParagraphSort;
            public event SortDirectionChanged_EventHandler OnSortDirectionChanged;
            public event DropDownItemChanged_EventHandler OnDropDownItemChanged;

            public void Loaded() { OnLoaded(this, EventArgs.Empty); }
            public void Unloaded() { OnUnloaded(this, EventArgs.Empty); }
            public void Direction(int level, int index) { OnSortDirectionChanged(level, index); }
            public void Ok() { OnApplyParagraphSort(this, EventArgs.Empty); }
        }

        #endregion

        [Fact]
        public void ParagraphDialogReadsTheSelectedParagraphAndOkChangesItsAlignmentIndentAndSpacing()
        {
            WithWord("First\rSecond\rThird", (word, document) =>
            {
                Paragraph(document, 2).Format.Alignment = Word.WdParagraphAlignment.wdAlignParagraphRight;
                Paragraph(document, 2).Format.LeftIndent = 18f;
                Select(word, Paragraph(document, 2), Paragraph(document, 2));

                using (ParagraphView view = new ParagraphView())
                {
                    new ParagraphPresenter(view);
                    view.Loaded();
                    Assert.Equal(2, view.Model.CurrentAlignmentIndex);       // right
                    Assert.Equal(18f, view.Model.CurrentLeftIndentValue);

                    view.Alignment(1);                                       // centred
                    view.Type("LeftIndents", "36");
                    view.Type("SpacingBefore", "6");
                    view.Ok();
                    view.Unloaded();
                }

                Word.ParagraphFormat second = Paragraph(document, 2).Format;
                Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphCenter, second.Alignment);
                Assert.Equal(36f, second.LeftIndent);
                Assert.Equal(6f, second.SpaceBefore);
                Word.ParagraphFormat first = Paragraph(document, 1).Format;
                Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphLeft, first.Alignment);
                Assert.Equal(0f, first.LeftIndent);
                Assert.Equal(0f, first.SpaceBefore);
            });
        }

        [Fact]
        public void SortTextDialogSortsTheSelectedParagraphsDescending()
        {
            WithWord("pear\rapple\rfig\rend", (word, document) =>
            {
                Select(word, Paragraph(document, 1), Paragraph(document, 3));

                using (ParagraphSortView view = new ParagraphSortView())
                {
                    new ParagraphSortPresenter(view);
                    view.Loaded();
                    view.Direction(1, 1);                                    // sort by: descending
                    view.Ok();
                    view.Unloaded();
                }

                Assert.Equal("pear\rfig\rapple\rend\r", document.Content.Text);
            });
        }
    }
}
