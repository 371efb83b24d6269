// The paragraph quick-format, Styles, search navigation and insert cross-reference panes against the Word
// stand-in. Each test makes the pane's presenter as the view's PresenterBinding does, with a view that raises the
// events of its view contract as the form does (and sets the model where the form sets it), and reads back from
// the stand-in what the model changed in the document.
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

        private sealed class SortTextView : ViewForm, ISortTextView
        {
            public SortTextModel Model { get; set; }
            public event EventHandler OnLoaded;
            public event EventHandler OnUnloaded;
            public event EventHandler OnApplyStyle;
            public event StyleAction_EventHandler OnStyleAction;
            public event UpdateSelection_Callback OnUpdateSelection;
            public event UpdateIndent_Callback OnUpdateIndent;
            public event ParagraphUpdate_Callback OnParagraphUpdate;
            public event UpdateAlignment_Callback OnUpdateAlignment;
            public event UpdateLineSpacing_Callback OnUpdateLineSpacing;
            public event EventHandler OnUpdateShowFormatting;
            public event SortTextThemeColorChanged_EventHandler OnThemeColorChanged;

            public void Loaded() { OnLoaded(this, EventArgs.Empty); }
            public void Unloaded() { OnUnloaded(this, EventArgs.Empty); }
            public void Indent(bool increase) { OnUpdateIndent(increase); }
            public void Align(int alignment, bool pressed) { OnUpdateAlignment(alignment, pressed); }
            public void LineSpacing(int index) { OnUpdateLineSpacing(index); }
        }

        private sealed class FontStylesView : ViewForm, IFontStylesView
        {
            public FontStylesModel Model { get; set; }
            public event EventHandler OnLoaded;
            public event EventHandler OnUnloaded;
            public event EventHandler OnApplyStyle;
            public event EventHandler OnViewShown;
            public event StyleAction_EventHandler OnStyleAction;
            public event UpdateSelection_Callback OnUpdateSelection;

            public void Loaded() { OnLoaded(this, EventArgs.Empty); }
            public void Unloaded() { OnUnloaded(this, EventArgs.Empty); }
            /// <summary>The user picks a style in the list (the pane sets it on the model) and presses Apply.</summary>
            public void Apply(string style)
            {
                Model.CurrentStyleName = style;
                OnApplyStyle(this, EventArgs.Empty);
            }
        }

        private sealed class SearchNavigationView : ViewForm, ISearchNavigationView
        {
            public SearchNavigationModel Model { get; set; }
            public event OnLoadNavigationPane_EventHandler OnLoaded;
            public event EventHandler OnUnloaded;
            public event EventHandler ViewShown;
            public event SearchExecute_EventHandler OnSearch;
            public event SearchExecute2_EventHandler OnSearch2;
            public event EventHandler OnClearSearch;
            public event SearchTabChanged_EventHandler OnSearchTabChanged;
            public event SearchResultSelected_EventHandler OnSearchResultSelected;
            public event SearchResultSelected_EventHandler OnHeadingResultSelected;
            public event SearchResultSelected_EventHandler OnPageResultSelected;
            public event FindTextBoxChanged_EventHandler OnTextBoxChanged;
            public event UpdateSelection_Callback OnUpdateSelection;
            public event DocumentUpdate_EventHandler OnDocumentUpdate;
            public event DocumentComplete_EventHandler OnDocumentComplete;

            public void Loaded() { OnLoaded(this, Font); }
            public void Unloaded() { OnUnloaded(this, EventArgs.Empty); }
            public void HeadingChosen(int index) { OnHeadingResultSelected(index, null); }
            /// <summary>The user types the text in the search box and starts the search (object 0: the text).</summary>
            public void Search(string text)
            {
                bool cancel = false;
                OnTextBoxChanged("SearchText", ref text, ref cancel);
                OnSearch2(0, text);
            }
        }

        private sealed class InsertCrossReferenceView : ViewForm, IInsertCrossReferenceView
        {
            public InsertCrossReferenceModel Model { get; set; }
            public event EventHandler OnLoaded;
            public event EventHandler OnInitModel;
            public event EventHandler OnUnloaded;
            public event EventHandler OnApply;
            public event EventHandler OnViewShown;

            public void Loaded() { OnLoaded(this, EventArgs.Empty); }
            public void Unloaded() { OnUnloaded(this, EventArgs.Empty); }
            /// <summary>
            /// The user chooses the reference type, what to insert and the item in the pane's lists (the pane sets
            /// them on the model) and presses Insert.
            /// </summary>
            public void Insert(int referenceType, int insertRefs, int item)
            {
                Model.ReferenceTypeIndex = referenceType;
                Model.InsertRefsIndex = insertRefs;
                Model.SelectedItemIndex = item;
                OnApply(this, EventArgs.Empty);
            }
        }

        #endregion

        [Fact]
        public void QuickFormatPaneIndentsCentresAndSpacesTheSelectedParagraphs()
        {
            WithWord("One\rTwo\rThree", (word, document) =>
            {
                Select(word, Paragraph(document, 1), Paragraph(document, 2));

                using (SortTextView view = new SortTextView())
                {
                    new SortTextPresenter(view);
                    view.Loaded();
                    view.Indent(true);
                    view.Align(1, false);                                    // Center, not pressed yet
                    view.LineSpacing(2);                                     // 18 pt
                    view.LineSpacing(7);                                     // space before on
                    view.Unloaded();
                    Assert.Equal(1, view.Model.CurrentParagraphAlignment);
                    Assert.Equal(2, view.Model.CurrentLineSpacingIndex);
                    Assert.False(view.Model.CanAddSpacingBefore);
                }

                foreach (int i in new[] { 1, 2 })
                {
                    Word.ParagraphFormat format = Paragraph(document, i).Format;
                    Assert.Equal(36f, format.LeftIndent);
                    Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphCenter, format.Alignment);
                    Assert.Equal(18f, format.LineSpacing);
                    Assert.Equal(12f, format.SpaceBefore);
                }
                Word.ParagraphFormat third = Paragraph(document, 3).Format;
                Assert.Equal(0f, third.LeftIndent);
                Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphLeft, third.Alignment);
                Assert.Equal(12f, third.LineSpacing);
                Assert.Equal(0f, third.SpaceBefore);
            });
        }

        [Fact]
        public void StylesPaneListsTheDocumentsStylesAndAppliesTheChosenOne()
        {
            WithWord("Title line\rBody", (word, document) =>
            {
                Select(word, Paragraph(document, 1), Paragraph(document, 1));

                using (FontStylesView view = new FontStylesView())
                {
                    new FontStylesPresenter(view);
                    view.Loaded();
                    string[] names = document.Styles.Cast<Word.Style>().Select(s => s.NameLocal).ToArray();
                    Assert.Equal(names, view.Model.AllStyles);
                    Assert.Equal("Normal", view.Model.CurrentStyleName);

                    view.Apply("Heading 2");
                    view.Unloaded();
                }

                Word.Style applied = Paragraph(document, 1).Range.Style as Word.Style;
                Assert.NotNull(applied);
                Assert.Equal("Heading 2", applied.NameLocal);
                Assert.Equal(Word.WdOutlineLevel.wdOutlineLevel2, Paragraph(document, 1).OutlineLevel);
                Assert.Equal("Normal", ((Word.Style)Paragraph(document, 2).Range.Style).NameLocal);
            });
        }

        [Fact]
        public void SearchPaneListsTheHeadingsGoesToTheChosenOneAndFindsTheText()
        {
            WithWord("Intro\rThe fox ran.\rMethods\rA fox and a dog.\rEnd", (word, document) =>
            {
                Paragraph(document, 1).Range.Style = "Heading 1";
                Paragraph(document, 3).Range.Style = "Heading 2";

                using (SearchNavigationView view = new SearchNavigationView())
                {
                    new SearchNavigationPresenter(view);
                    view.Loaded();
                    Assert.Equal(2, view.Model.Headings.Count);
                    Assert.EndsWith("Intro", view.Model.Headings[0]);
                    Assert.EndsWith("Methods", view.Model.Headings[1]);

                    view.HeadingChosen(1);
                    Assert.Equal(Paragraph(document, 3).Range.Start, word.Selection.Start);
                    Assert.Equal(word.Selection.Start, word.Selection.End);

                    view.Search("fox");
                    Assert.True(view.Model.Found);
                    Assert.Null(view.Model.SearchError);
                    Assert.Equal(2, view.Model.Results.Count);
                    view.Unloaded();
                }
            });
        }

        [Fact]
        public void CrossReferencePaneInsertsTheChosenHeadingsTextAtTheSelection()
        {
            WithWord("Scope\rSome text.\rResults\rSee ", (word, document) =>
            {
                Paragraph(document, 1).Range.Style = "Heading 1";
                Paragraph(document, 3).Range.Style = "Heading 1";
                int at = Paragraph(document, 4).Range.End - 1;
                word.Selection.SetRange(at, at);

                using (InsertCrossReferenceView view = new InsertCrossReferenceView())
                {
                    new InsertCrossReferencePresenter(view);
                    view.Loaded();
                    view.Insert(1, 0, 1);                                    // Heading, its text, the second heading
                    view.Unloaded();
                }

                Assert.Equal("See Results\r", Paragraph(document, 4).Range.Text);
                Assert.Equal(1, document.Content.Fields.Count);
            });
        }
    }
}
