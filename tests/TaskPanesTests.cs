// The add-in's task panes in the Word window, each opened by its command as the menu runs it: the task-pane
// manager made the pane, hidden, when Word's window got its panes; the command shows it docked in the Word window
// and running the command again hides it. Keys go in through the host's keyboard hook (WordSession.Press); a row of
// a list is clicked as the row itself reports a click (WM_ITEMCLICK to its list); text typed into a box is applied
// as Enter applies it, but for the find boxes and the Replace test's replace box, typed key by key. What the panes
// did is read back from the Word stand-in.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class TaskPanesTests
    {
        #region helpers

        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static Form Shown(string type)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == type && f.Visible && !f.IsDisposed);
        }

        /// <summary>Runs the command and waits for its pane to be shown and loaded; the pane lies in the Word window.</summary>
        internal static Form Open(WordSession s, string command, string pane)
        {
            Form form = null;
            Do(() => s.Run(command), () => (form = Shown(pane)) != null && TestHost.Field<bool>(form, "loaded"));
            Assert.True(form != null, pane + " was not shown by " + command);
            Assert.Same(s.Window, form.Parent.FindForm());
            return form;
        }

        /// <summary>Running the command again hides its pane.</summary>
        internal static void Close(WordSession s, string command, Form pane)
        {
            Do(() => s.Run(command), () => !pane.Visible);
            Assert.False(pane.Visible);
        }

        /// <summary>
        /// Does what the user does and runs the messages until the condition holds; a form that comes up unasked
        /// (an error box) fails the test instead of holding it.
        /// </summary>
        private static void Do(Action act, Func<bool> until)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            string unasked = null;
            using (Timer guard = new Timer { Interval = 200 })
            {
                guard.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !before.Contains(f));
                    if (box == null)
                        return;
                    unasked = box.GetType().Name + " " + box.Text;
                    box.Close();
                };
                guard.Start();
                act();
                WordSession.RunUntil(() => until() || unasked != null);
            }
            Assert.True(unasked == null, unasked + " came up");
        }

        /// <summary>The user types text into a box of the pane (over what it held) and presses Enter.</summary>
        private static void Type(Form pane, string box, string text)
        {
            TextBoxEx textBox = TestHost.Field<TextBoxEx>(pane, box);
            TestHost.Field<System.Windows.Forms.TextBox>(textBox, "textBox").Text = string.Empty;
            TestHost.Field<System.Windows.Forms.TextBox>(textBox, "textBox").Text = text;
            typeof(TextBoxEx).GetMethod("Apply", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(textBox, null);
            Application.DoEvents();
        }

        /// <summary>The user clicks a row of a list (a list box or popup): the row posts its index to its list.</summary>
        private static void Click(Control list, int index)
        {
            Win32.PostMessage(list.Handle, PopupWindowBase.WM_ITEMCLICK, (IntPtr)index, IntPtr.Zero);
            Application.DoEvents();
        }

        private static void Click(Control list, string row)
        {
            IList rows = (IList)list.GetType().GetProperty("ItemList").GetValue(list, null);
            int index = rows.Cast<object>().ToList().FindIndex(r => Equals(r.GetType().GetProperty("Tag").GetValue(r, null), row));
            Assert.True(index >= 0, row + " is not in the list");
            Click(list, index);
        }

        private static int Rows(Control list)
        {
            return ((IList)list.GetType().GetProperty("ItemList").GetValue(list, null)).Count;
        }

        private static Word.Paragraph Paragraph(WordSession s, int index)
        {
            return s.Document.Paragraphs[index];
        }

        private static string StyleOf(WordSession s, int paragraph)
        {
            return ((Word.Style)Paragraph(s, paragraph).Range.Style).NameLocal;
        }

        /// <summary>The user moves the selection; Word reports the change to the add-in.</summary>
        private static void Select(WordSession s, int start, int end)
        {
            s.Word.Selection.SetRange(start, end);
            foreach (ObroVik.MSO.ADXWordAppEvents events in s.Addin.GetComponents<ObroVik.MSO.ADXWordAppEvents>())
                events.RaiseWindowSelectionChange(s.Word.Selection);
            Application.DoEvents();
        }

        #endregion

        /// <summary>The Find and Replace settings kept from an earlier run (its find text among them), all in one value.</summary>
        private const string KeptFindSettings = @"Software\BriraLinWordAddIn\TaskPanes\FindAndReplacePane", KeptFindValue = "FindAndReplaceOptions";

        [Fact]
        public void FindCommandOpensThePaneInTheWordWindowFindsTheTextAndClosesIt()
        {
            // A first-time user's: no find text kept from an earlier run (the kept settings are put back after).
            TestHost.KeepingRegistry(KeptFindSettings, new[] { KeptFindValue }, () =>
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(KeptFindSettings, false);
                using (WordSession s = new WordSession("The quick brown fox.\rA lazy dog saw the fox.\r"))
                {
                    Form pane = Open(s, "BriraLin.Word.Find", "FindAndReplacePane");
                    // With the second paragraph selected, find-in is first the Current Selection.
                    Select(s, 21, 45);
                    Assert.Equal("Current Selection", ((BriraLin.Dialogs.Word.FindAndReplaceModel)pane.GetType().GetProperty("Model").GetValue(pane, null)).FindInOptions[0]);
                    // The pane put the focus in its empty find box: "fox" typed there (not applied by Enter), F3 finds the
                    // fox in the selection.
                    TextBoxEx findBox = TestHost.Field<TextBoxEx>(pane, "findText1");
                    Assert.Equal("", findBox.Text);
                    Do(() => { }, () => findBox.ContainsFocus);
                    s.Type("fox");
                    Do(() => s.Press(Keys.F3), () => s.Word.Selection.Start == 40);
                    Assert.Equal("fox", s.Word.Selection.Text);
                    // "zz" typed over it in the find box, then Esc, puts "fox" back; the pane stays.
                    s.TypeInto(findBox, "zz");
                    Assert.Contains("zz", findBox.Text);
                    s.Press(Keys.Escape);
                    Assert.Equal("fox", findBox.Text);
                    Assert.True(pane.Visible);
                    // With none, it finds in the Main Document.
                    Select(s, 0, 0);
                    Do(() => s.Press(Keys.F3), () => s.Word.Selection.Text == "fox");
                    Assert.Equal(16, s.Word.Selection.Start);
                    // F2 switches where to find in, to the selector's next option.
                    Control findIn = TestHost.Field<Control>(pane, "findInOptions");
                    Func<int> findInIndex = () => (int)findIn.GetType().GetProperty("SelectedItemIndex").GetValue(findIn, null);
                    int before = findInIndex();
                    Do(() => s.Press(Keys.F2), () => findInIndex() != before);
                    Assert.Equal(before + 1, findInIndex());
                    // F12 goes to the Replace section, Esc back to Find with the pane still shown; Esc again closes it.
                    Func<string> section = () => TestHost.Field<object>(pane, "currentActiveTabPage") + (TestHost.Field<bool>(pane, "animationStarted") ? " moving" : "");
                    Do(() => s.Press(Keys.F12), () => section() == "Replace");
                    Do(() => s.Press(Keys.Escape), () => section() == "Find");
                    Assert.True(pane.Visible);
                    Do(() => s.Press(Keys.Escape), () => !pane.Visible);

                    // Shown again by Find, the pane opens the Find section, whose find box takes the focus; F12 then goes
                    // to Replace and Esc back to Find.
                    Assert.Same(pane, Open(s, "BriraLin.Word.Find", "FindAndReplacePane"));
                    ExpandCollapsePanel findSection = TestHost.Field<ExpandCollapsePanel>(pane, "findTab");
                    Assert.True(findSection.Height > findSection.HeaderControl.Bottom, "the Find section shows only its heading");
                    Do(() => { }, () => findBox.ContainsFocus);
                    Do(() => s.Press(Keys.F12), () => section() == "Replace");
                    Do(() => s.Press(Keys.Escape), () => section() == "Find");

                    // Closed by Find and at once shown by Replace (within the pane's delay of 0.8 s, which each command
                    // starts), the pane opens the Replace section and its find box takes the focus.
                    Close(s, "BriraLin.Word.Find", pane);
                    Assert.Same(pane, Open(s, "BriraLin.Word.Replace", "FindAndReplacePane"));
                    Assert.True(TestHost.Field<ExpandCollapsePanel>(pane, "replaceTab").IsExpanded);
                    Do(() => { }, () => TestHost.Field<TextBoxEx>(pane, "findText2").ContainsFocus);

                    // Closed by its command, the pane leaves the focus in the document (Word's window), where the user puts
                    // it, also once that delay is over.
                    Close(s, "BriraLin.Word.Replace", pane);
                    s.Window.Focus();
                    DateTime later = DateTime.UtcNow.AddSeconds(1.5);
                    WordSession.RunUntil(() => DateTime.UtcNow > later);
                    Application.DoEvents();
                    Assert.False(pane.ContainsFocus);

                    // Shown again by Replace, F5 finds: Find Next of the Replace section asks for a replace text, typed
                    // here, not the one the last run left in the settings.
                    Assert.Same(pane, Open(s, "BriraLin.Word.Replace", "FindAndReplacePane"));
                    Assert.True(TestHost.Field<ExpandCollapsePanel>(pane, "replaceTab").IsExpanded);
                    Type(pane, "replaceText", "cat");
                    Select(s, 0, 0);
                    Do(() => s.Press(Keys.F5), () => s.Word.Selection.Text == "fox");
                    Assert.Equal(16, s.Word.Selection.Start);
                }
            });
        }

        [Fact]
        public void FindUpInHeadersFootnotesAndEndnotesGoesBackThroughTheMatches()
        {
            TestHost.KeepingRegistry(KeptFindSettings, new[] { KeptFindValue }, () =>
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(KeptFindSettings, false);
                using (WordSession s = new WordSession("Body text.\r"))
                {
                    // The user last searched upward in Word, and the cursor is in the header, after its second "alpha".
                    s.Word.Selection.Find.Forward = false;
                    s.Document.Footnotes.Add(s.Document.Range(4, 4), null, "alpha one alpha");
                    s.Document.Endnotes.Add(s.Document.Range(9, 9), null, "alpha two alpha");
                    Word.Range header = s.Document.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                    header.SetRange(0, 0);
                    header.Text = "alpha beta alpha beta alpha";
                    header.SetRange(16, 16);
                    header.Select();
                    s.Word.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPanePrimaryHeader;
                    Form pane = Open(s, "BriraLin.Word.Find", "FindAndReplacePane");
                    Do(() => { }, () => TestHost.Field<TextBoxEx>(pane, "findText1").ContainsFocus);
                    s.Type("alpha");
                    // F2 chooses Headers and Footers: F3 goes to the "alpha" before the cursor, then to the one before it.
                    Control findIn = TestHost.Field<Control>(pane, "findInOptions");
                    Func<int> findInIndex = () => (int)findIn.GetType().GetProperty("SelectedItemIndex").GetValue(findIn, null);
                    Do(() => s.Press(Keys.F2), () => findInIndex() == 1);
                    Do(() => s.Press(Keys.F3), () => s.Word.Selection.Start != 16);
                    Assert.Equal(11, s.Word.Selection.Start);
                    Do(() => s.Press(Keys.F3), () => s.Word.Selection.Start != 11);
                    Assert.Equal(0, s.Word.Selection.Start);
                    // F2 chooses Footnotes, then Endnotes: F3 goes to the last "alpha" of the note, then to the first.
                    foreach (string notes in new[] { "one", "two" })
                    {
                        Do(() => s.Press(Keys.F2), () => findInIndex() == (notes == "one" ? 2 : 3));
                        Do(() => s.Press(Keys.F3), () => s.Word.Selection.Text == "alpha" && s.Word.Selection.Start == 10);
                        Assert.Equal("alpha " + notes + " alpha\r", s.Word.Selection.Paragraphs[1].Range.Text);
                        Do(() => s.Press(Keys.F3), () => s.Word.Selection.Start != 10);
                        Assert.Equal(0, s.Word.Selection.Start);
                    }
                }
            });
        }

        [Fact]
        public void ReplaceCommandReplacesEveryMatch()
        {
            TestHost.KeepingRegistry(KeptFindSettings, new[] { KeptFindValue }, () =>
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(KeptFindSettings, false);     // an empty find box
                using (WordSession s = new WordSession("The quick brown fox.\rA lazy dog saw the fox.\r"))
                {
                    Form pane = Open(s, "BriraLin.Word.Replace", "FindAndReplacePane");
                    // "fox" typed into the find box (not applied by Enter): F3 Replace, F4 Replace All and F5 Find Next
                    // stay greyed while the replace box is empty, and light up as "cat" is typed there; F4 replaces it.
                    Func<bool[]> lit = () => new[] { "F3ReplaceButton", "F4ReplaceAllButton", "F5FindNextButton" }.Select(button => TestHost.Field<Control>(pane, button).Enabled).ToArray();
                    s.TypeInto(TestHost.Field<TextBoxEx>(pane, "findText2"), "fox");
                    Assert.Equal(new[] { false, false, false }, lit());
                    s.TypeInto(TestHost.Field<TextBoxEx>(pane, "replaceText"), "cat");
                    Assert.Equal(new[] { true, true, true }, lit());
                    // Word's note of how many were replaced is acknowledged.
                    WordSession.Play(() => s.Press(Keys.F4), WordSession.When("MessageBoxForm", box => box.Close()));
                    Assert.Equal("The quick brown cat.\rA lazy dog saw the cat.\r", s.Document.Content.Text);
                    Close(s, "BriraLin.Word.Replace", pane);
                }
            });
        }

        /// <summary>The Go To section: F1 lists what to go to, the user clicks it (Bookmark, Page) and types its name or number.</summary>
        private static Form GoTo(WordSession s, string what, string name)
        {
            Form pane = Shown("FindAndReplacePane") ?? Open(s, "BriraLin.Word.GoTo", "FindAndReplacePane");
            Form list = null;
            Do(() => s.Press(Keys.F1), () => (list = Shown("RollForm")) != null);
            Click(list, what);
            Type(pane, "gotoActionText", name);
            return pane;
        }

        [Fact]
        public void GoToCommandGoesToTheNamedBookmark()
        {
            using (WordSession s = new WordSession("First paragraph\rSecond paragraph\rThird paragraph\r\fPage two\r\fPage three"))
            {
                s.Document.Bookmarks.Add("target", Paragraph(s, 3).Range);
                Form pane = GoTo(s, "Bookmark", "target");
                Do(() => s.Press(Keys.F5), () => s.Word.Selection.Start == Paragraph(s, 3).Range.Start);
                Assert.Equal(Paragraph(s, 3).Range.Start, s.Word.Selection.Start);

                // Closed with the × of its caption, the pane is shown again by Go To in the Word window; page 3, typed as
                // its number.
                AddinHostTests.CloseWithItsX(pane);
                int page3 = s.Document.Content.Text.LastIndexOf('\f') + 1;
                Assert.Same(pane, GoTo(s, "Page", "3"));
                Do(() => s.Press(Keys.F5), () => s.Word.Selection.Start != Paragraph(s, 3).Range.Start);
                Assert.Equal(page3, s.Word.Selection.Start);
            }
        }

        [Fact]
        public void GoToAnUnknownBookmarkSaysSoAndLeavesTheSelection()
        {
            using (WordSession s = new WordSession("First paragraph\rSecond paragraph\rThird paragraph"))
            {
                s.Document.Bookmarks.Add("target", Paragraph(s, 3).Range);
                s.Word.Selection.SetRange(6, 6);
                GoTo(s, "Bookmark", "missing");
                // No GoTo is made, so nothing is thrown: the pane goes on to hand the focus back to the document.
                Func<int> focused = () => s.Word.Recorded.Count(what => what == "SetFocus:Document1");
                int before = focused();
                WordSession.Play(() => s.Press(Keys.F5), WordSession.When("MessageBoxForm", box => box.Close()));
                WordSession.RunUntil(() => focused() > before);
                Assert.Equal(before + 1, focused());
                Assert.Equal(6, s.Word.Selection.Start);
            }
        }

        [Fact]
        public void FindSectionsShowTheirButtonsClearOfHeaderAndFindInList()
        {
            using (WordSession s = new WordSession("Text"))
            {
                Form pane = Open(s, "BriraLin.Word.Find", "FindAndReplacePane");
                ExpandCollapsePanel section = TestHost.Field<ExpandCollapsePanel>(pane, "findTab");
                Control findIn = TestHost.Field<Control>(pane, "findInOptions");
                Assert.True(TestHost.Field<Control>(pane, "findBackPanel").Top >= section.HeaderControl.Bottom);
                foreach (string button in new[] { "F3FindNextButton", "F4SearchOptionsButton", "F5SpecialButton", "findF12Button" })
                    Assert.False(findIn.Bounds.IntersectsWith(TestHost.Field<Control>(pane, button).Bounds), button + " lies under the find-in list");
                Assert.True(findIn.Bottom <= TestHost.Field<Control>(pane, "findBackPanel").Height);
            }
        }

        private static void Headings(WordSession s)
        {
            Paragraph(s, 1).Range.Style = "Heading 1";
            Paragraph(s, 3).Range.Style = "Heading 2";
        }

        private const string SearchText = "Intro\rThe fox ran.\rMethods\rA fox and a dog.\rEnd";

        /// <summary>Opens the search pane and waits until it has listed the document's headings.</summary>
        private static Form OpenSearch(WordSession s)
        {
            Form pane = Open(s, "BriraLin.Word.SearchNavigation", "SearchNavigationPane");
            Control headings = TestHost.Field<Control>(pane, "headingsListBox");
            Do(() => { }, () => Rows(headings) == 2);
            return pane;
        }

        /// <summary>The user types the text and presses F3: the results are listed on the Results tab.</summary>
        private static void Search(WordSession s, Form pane, string text)
        {
            Control results = TestHost.Field<Control>(pane, "resultsListBox");
            Type(pane, "searchText", text);
            Do(() => s.Press(Keys.F3), () => Rows(results) > 0 && results.Visible);
        }

        [Fact]
        public void SearchNavigationGoesToTheChosenHeadingAndSelectsTheChosenResult()
        {
            string text = SearchText.Replace("Intro", "Introduction to the animals that live in the woods of the north") + "\rThe last fox.";
            using (WordSession s = new WordSession(text))
            {
                Headings(s);
                Form pane = OpenSearch(s);
                // The rows, the long heading's too, are as wide as their list.
                RowsAsWideAsTheList(TestHost.Field<BriraLin.Controls.ListBox>(pane, "headingsListBox"));
                Do(() => Click(TestHost.Field<Control>(pane, "headingsListBox"), 1), () => s.Word.Selection.Start == Paragraph(s, 3).Range.Start);
                Assert.Equal(Paragraph(s, 3).Range.Start, s.Word.Selection.Start);

                Search(s, pane, "fox");
                BriraLin.Controls.ListBox results = TestHost.Field<BriraLin.Controls.ListBox>(pane, "resultsListBox");
                Assert.Equal(3, Rows(results));
                RowsAsWideAsTheList(results);
                // F7 steps through the matches, and the counter and the list's row follow; F6 at the first stays there.
                int second = text.IndexOf("fox", text.IndexOf("fox") + 1);
                Do(() => s.Press(Keys.F7), () => s.Word.Selection.Start == text.IndexOf("fox"));
                s.Press(Keys.F6);
                Do(() => s.Press(Keys.F7), () => s.Word.Selection.Start == second);
                Assert.Equal("Result 2 of 3", TestHost.Field<SpinEditControl>(pane, "resultsSelector").LeftLabelText);
                Assert.Equal(1, results.SelectedItemIndex);
                Do(() => Click(results, 2), () => s.Word.Selection.Start == text.LastIndexOf("fox"));
                Assert.Equal(text.LastIndexOf("fox"), s.Word.Selection.Start);
                Assert.Equal("fox", s.Word.Selection.Text);
                Close(s, "BriraLin.Word.SearchNavigation", pane);

                // Reopened at once, the pane lists the headings again: the clear its closing left pending does not
                // empty what the new load lists (the load builds a new menu when it is done).
                object menu = TestHost.Field<object>(pane, "uiManager");
                Open(s, "BriraLin.Word.SearchNavigation", "SearchNavigationPane");
                Do(() => { }, () => TestHost.Field<object>(pane, "uiManager") != menu);
                Assert.Equal(2, Rows(TestHost.Field<Control>(pane, "headingsListBox")));
            }
        }

        private static void RowsAsWideAsTheList(BriraLin.Controls.ListBox list)
        {
            // The rows keep a margin of 2 on either side.
            foreach (Control row in list.ItemList)
                Assert.Equal(list.MainPanel.ClientSize.Width - 4, row.Width);
        }

        [Fact]
        public void SearchNavigationF7GoesThroughTheHeadingsToTheLast()
        {
            using (WordSession s = new WordSession(SearchText))
            {
                Headings(s);
                s.Word.Selection.SetRange(8, 8);
                Form pane = OpenSearch(s);
                Do(() => s.Press(Keys.F7), () => s.Word.Selection.Start == 0);
                Assert.Equal(0, s.Word.Selection.Start);
                Do(() => s.Press(Keys.F7), () => s.Word.Selection.Start == Paragraph(s, 3).Range.Start);
                Assert.Equal(Paragraph(s, 3).Range.Start, s.Word.Selection.Start);
            }
        }

        [Fact]
        public void SearchNavigationListsAreReplacedOnEachSearch()
        {
            using (WordSession s = new WordSession(SearchText))
            {
                Headings(s);
                Form pane = OpenSearch(s);
                Control headings = TestHost.Field<Control>(pane, "headingsListBox"), results = TestHost.Field<Control>(pane, "resultsListBox");
                Search(s, pane, "fox");
                Search(s, pane, "fox");
                Assert.Equal(2, Rows(headings));
                Assert.Equal(2, Rows(results));
                // Typed through the hook and F3 without Enter: the key takes the focus out of the box, which applies
                // the text.
                TextBoxEx box = TestHost.Field<TextBoxEx>(pane, "searchText");
                s.TypeInto(box, "dog");
                Do(() => s.Press(Keys.F3), () => Rows(results) == 1);
            }
        }

        [Fact]
        public void SearchNavigationMoreMenuSearchesTheTablesAndClearTakesTextAgain()
        {
            using (WordSession s = new WordSession(SearchText))
            {
                Headings(s);
                s.Document.Content.Tables.Add(Paragraph(s, 5).Range, 1, 2);
                Form pane = OpenSearch(s);
                TextBoxEx box = TestHost.Field<TextBoxEx>(pane, "searchText");
                Control results = TestHost.Field<Control>(pane, "resultsListBox");
                // F2 opens the More menu; its Tables item (F6) searches the tables, and the search box is greyed until
                // F4 clears.
                Do(() => s.Press(Keys.F2), () => TestHost.Field<bool>(pane, "selectMoreOptionsActive"));
                Do(() => s.Press(Keys.F6), () => Rows(results) == 1);
                Assert.False(box.Enabled);
                Do(() => s.Press(Keys.F4), () => box.Enabled);
                Assert.Equal(0, Rows(results));
            }
        }

        [Fact]
        public void StylesCommandAppliesTheStyleChosenFromItsList()
        {
            using (WordSession s = new WordSession("Title line\rBody"))
            {
                Form pane = Open(s, "BriraLin.Word.FontStyles", "FontStylesPane");
                Control back = (Control)pane.GetType().GetProperty("BackPanel").GetValue(pane, null);
                Do(() => { }, () => back.Enabled);
                Assert.True(back.Enabled);
                BriraLin.Dialogs.ListForm list = null;
                Do(() => s.Press(Keys.F3), () => (list = (BriraLin.Dialogs.ListForm)Shown("ListForm")) != null);
                // Down goes to Heading 2 and Enter picks it; the hook hands over Enter's release after the pick.
                int heading = list.ItemList.FindIndex(row => Equals(row.Tag, "Heading 2"));
                while (list.SelectedItemIndex < heading)
                    s.Press(Keys.Down);
                Do(() => s.Rebars.ProcessKeyDown((int)Keys.Return, Keys.None, false), () => !list.Visible && TestHost.Field<Control>(pane, "StyleValue").Text == "Heading 2");
                s.Rebars.ProcessKeyUp((int)Keys.Return, Keys.None);
                // Opened again, the list closes on Esc and the picked style is not applied.
                Do(() => s.Press(Keys.F3), () => list.Visible);
                Do(() => s.Press(Keys.Escape), () => !list.Visible);
                Application.DoEvents();
                Assert.Equal("Normal", StyleOf(s, 1));
                Do(() => TestHost.Field<BriraLin.Controls.ButtonBase>(pane, "F6ApplyButton").PerformClick(), () => StyleOf(s, 1) == "Heading 2");
                Assert.Equal("Heading 2", StyleOf(s, 1));
                Assert.Equal("Normal", StyleOf(s, 2));
                Close(s, "BriraLin.Word.FontStyles", pane);
            }
        }

        [Fact]
        public void StylesUpdateToMatchSelectionTakesTheSelectionsFont()
        {
            using (WordSession s = new WordSession("Heading line\rBody"))
            {
                Paragraph(s, 1).Range.Style = "Heading 3";
                s.Word.Selection.SetRange(Paragraph(s, 2).Range.Start, Paragraph(s, 2).Range.Start);
                Form pane = Open(s, "BriraLin.Word.FontStyles", "FontStylesPane");
                Control back = (Control)pane.GetType().GetProperty("BackPanel").GetValue(pane, null);
                Do(() => { }, () => back.Enabled);
                Assert.True(back.Enabled);
                // The buttons' labels can be read on the buttons (the style's name is in the same colour).
                SharpButton clear = TestHost.Field<SharpButton>(pane, "F1ClearFormattingButton");
                Assert.True(Math.Abs(clear.ForeColor.GetBrightness() - clear.ColorFillBlend.iColor[0].GetBrightness()) > 0.4f, "labels are " + clear.ForeColor + " on " + clear.ColorFillBlend.iColor[0]);
                // The selection moves, with the pane open, to the heading, whose font the user changes.
                Select(s, Paragraph(s, 1).Range.Start, Paragraph(s, 1).Range.End - 1);
                s.Word.Selection.Font.Size = 20f;
                s.Word.Selection.Font.Italic = 1;
                // Holding F4 opens the style's menu; its F1 updates the style to match the selection.
                Form menu = null;
                Do(() => s.Rebars.ProcessKeyDown((int)Keys.F4, Keys.None, false), () => (menu = Shown("StyleContextMenuDialog")) != null);
                TestHost.Field<BriraLin.Controls.ButtonBase>(menu, "F1UpdateStyleButton").PerformClick();
                Word.Style style = s.Document.Styles["Heading 3"];
                Do(() => s.Rebars.ProcessKeyUp((int)Keys.F4, Keys.None), () => style.Font.Size == 20f);
                Assert.Equal(20f, style.Font.Size);
                Assert.Equal(1, style.Font.Italic);
                Assert.NotEqual(20f, s.Document.Styles["Normal"].Font.Size);
            }
        }

        [Fact]
        public void ApplyStylesPaneOpensFromTheStylesPaneAndAppliesTheTypedStyle()
        {
            using (WordSession s = new WordSession("Title line\rBody"))
            {
                Open(s, "BriraLin.Word.FontStyles", "FontStylesPane");
                Form pane = null;
                Do(() => s.Press(Keys.F2), () => (pane = Shown("ApplyStylesPane")) != null && TestHost.Field<bool>(pane, "loaded"));
                Control back = (Control)pane.GetType().GetProperty("BackPanel").GetValue(pane, null);
                Do(() => { }, () => back.Enabled);
                Assert.True(back.Enabled);
                Type(pane, "StyleName", "heading 1");
                Do(() => s.Press(Keys.F5), () => StyleOf(s, 1) == "Heading 1");
                Assert.Equal("Heading 1", StyleOf(s, 1));
                // The selection moves to the body: the box shows the body's style (F5 reapplies what it shows).
                Select(s, Paragraph(s, 2).Range.Start, Paragraph(s, 2).Range.Start);
                Assert.Equal("Normal", TestHost.Field<TextBoxEx>(pane, "StyleName").Text);
            }
        }

        [Fact]
        public void CrossReferenceCommandInsertsTheChosenHeadingsText()
        {
            using (WordSession s = new WordSession("Scope\rSome text.\rResults\rSee "))
            {
                Paragraph(s, 1).Range.Style = "Heading 1";
                Paragraph(s, 3).Range.Style = "Heading 1";
                int at = Paragraph(s, 4).Range.End - 1;
                s.Word.Selection.SetRange(at, at);
                Form pane = Open(s, "BriraLin.Word.CrossReference", "InsertCrossReferencePane");
                // The user waits while the pane fills its lists (its first load starts them on the first type).
                WordSession.RunUntil(() => !TestHost.Field<Timer>(pane, "loadTimer").Enabled
                    && !(bool)pane.GetType().GetProperty("IsAsyncBusy", Private).GetValue(pane, null));
                Control items = TestHost.Field<Control>(pane, "numberedItemsList");
                // F1 picks the next reference type, Heading; F7 steps to the first heading, then the second; F9
                // inserts it.
                Func<int> chosen = () => (int)items.GetType().GetProperty("SelectedItemIndex").GetValue(items, null);
                Do(() => s.Press(Keys.F1), () => Rows(items) == 2);
                Do(() => s.Press(Keys.F7), () => chosen() == 0);
                Do(() => s.Press(Keys.F7), () => chosen() == 1);
                Do(() => s.Press(Keys.F9), () => s.Document.Content.Fields.Count == 1);
                Assert.Equal("See Results\r", Paragraph(s, 4).Range.Text);
                Close(s, "BriraLin.Word.CrossReference", pane);
            }
        }

        [Fact]
        public void ParagraphQuickFormatPaneIndentsAndCentresTheSelectedParagraphs()
        {
            using (WordSession s = new WordSession("One\rTwo\rThree"))
            {
                s.Word.Selection.SetRange(Paragraph(s, 1).Range.Start, Paragraph(s, 2).Range.End);
                Form pane = Open(s, "BriraLin.Word.SortTextPane", "SortTextPane");
                Do(() => s.Press(Keys.F2), () => Paragraph(s, 2).Format.LeftIndent == 36f);
                Do(() => s.Press(Keys.F4), () => Paragraph(s, 2).Format.Alignment == Word.WdParagraphAlignment.wdAlignParagraphCenter);
                foreach (int i in new[] { 1, 2 })
                {
                    Assert.Equal(36f, Paragraph(s, i).Format.LeftIndent);
                    Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphCenter, Paragraph(s, i).Format.Alignment);
                }
                Assert.Equal(0f, Paragraph(s, 3).Format.LeftIndent);
                Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphLeft, Paragraph(s, 3).Format.Alignment);
                Close(s, "BriraLin.Word.SortTextPane", pane);
            }
        }
    }
}
