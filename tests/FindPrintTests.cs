// The Find / Replace pane, the Print dialog and Print Preview against the Word stand-in. The pane is built as the Find
// command builds it (Init on the Word window's container, theme, section chosen before it shows), the user types in
// its boxes and presses its function keys through IDialogBase, and the document of the stand-in is read back. Print
// and Print Preview run from their commands in a WordSession, keys through the host's hook; the Print dialog prints
// with Document.PrintOut, which the stand-in records.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.Dialogs;
using BriraLin.Dialogs.Word;
using BriraLin.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class FindPrintTests
    {
        #region helpers

        /// <summary>
        /// A Word stand-in with one document, the add-in connected to it and the menu pane of its window built.
        /// </summary>
        private static void WithPane(string text, Action<Word.ApplicationClass, Word.Document, HostUIContainer> test)
        {
            // The print settings read lengths in the units of the culture's region, so the test runs in a culture
            // that has one (also on worker threads).
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo defaultCulture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
            System.Globalization.CultureInfo english = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = english;
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = english;
            try
            {
                Word.ApplicationClass word = new Word.ApplicationClass();
                Word.Document document = word.CreateDocument("Document1", text);
                using (AddinModule addin = new AddinModule())
                {
                    addin.ConnectHost(word);
                    // Word's window: the add-in's rebar manager and the rebar of the window, whose rebar window holds
                    // the menu pane (outside Word's process the add-in makes no rebar manager itself).
                    AppRebarManager manager = AppRebarManager.Instance ?? new AppRebarManager();
                    typeof(AddinModule).GetField("rebarManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(addin, manager);
                    Form window = new Form();
                    AppRebar rebar = new AppRebar(manager, window.Handle);
                    AppRebar.RebarWindow rebarWindow = new AppRebar.RebarWindow(rebar);
                    window.Controls.Add(rebarWindow);
                    object[] args = { rebar, null };
                    typeof(AddinModule).GetMethod("rebarManager_OnCreateClientPane", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(addin, args);
                    HostUIContainer pane = args[1] as HostUIContainer;
                    Assert.NotNull(pane);
                    if (pane.Parent == null)
                        rebarWindow.Controls.Add(pane);
                    try
                    {
                        test(word, document, pane);
                    }
                    finally
                    {
                        pane.Dispose();
                        window.Dispose();
                    }
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = defaultCulture;
            }
        }

        /// <summary>The user types text in one of the pane's boxes and presses Enter.</summary>
        private static void Type(Form pane, string box, string text)
        {
            TextBoxEx textBox = (TextBoxEx)pane.GetType().GetField(box, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pane);
            System.Windows.Forms.TextBox inner = (System.Windows.Forms.TextBox)typeof(TextBoxEx).GetField("textBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(textBox);
            inner.Text = text;
            typeof(TextBoxEx).GetMethod("Apply", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(textBox, null);
            Application.DoEvents();
        }

        /// <summary>The user presses and releases a function key; the pane's posted action runs.</summary>
        private static void Press(IDialogBase pane, Keys key)
        {
            pane.ProcessKeyDown(key, false);
            pane.ProcessKeyUp(key);
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        #endregion

        [Fact]
        public void FindAndReplacePane_FindsAndReplacesTextInTheDocument()
        {
            WithPane("The quick brown fox.\rA lazy dog saw the fox.\r", (word, document, container) =>
            {
                // The messages the pane shows when a search ends are acknowledged.
                Timer closer = new Timer();
                closer.Interval = 100;
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is MessageBoxForm && f.Visible).ToList())
                        form.Close();
                };
                closer.Start();
                using (FindAndReplacePane pane = new FindAndReplacePane())
                {
                    pane.Init(container);
                    pane.ApplyTheme(container.CurrentTheme);
                    pane.SetActiveTab(FindAndReplacePane.ActiveTabPages.Find, false, true);
                    pane.Show();
                    Application.DoEvents();

                    // Find: F3 Find Next selects the next "fox" in the document.
                    Type(pane, "findText1", "fox");
                    Press(pane, Keys.F3);
                    Assert.Equal("fox", word.Selection.Text);
                    Assert.Equal(16, word.Selection.Start);

                    // Replace: F12 opens the Replace section, F4 Replace All changes every "fox" to "cat".
                    Press(pane, Keys.F12);
                    Type(pane, "replaceText", "cat");
                    Press(pane, Keys.F4);
                    string text = document.Content.Text;
                    Assert.DoesNotContain("fox", text);
                    Assert.Contains("brown cat.", text);
                    Assert.Contains("saw the cat.", text);
                    pane.Close();
                }
                closer.Stop();
            });
        }

        /// <summary>Runs the test in a culture that has a region: the print settings read lengths in its units.</summary>
        private static void InRegionCulture(Action test)
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                test();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>The popup list that is open, once it is up.</summary>
        private static DropDownForm OpenList()
        {
            DropDownForm list = null;
            WordSession.RunUntil(() => (list = Application.OpenForms.OfType<DropDownForm>().FirstOrDefault(f => f.Visible)) != null);
            Assert.NotNull(list);
            return list;
        }

        [Fact]
        public void PrintDialog_PrintsTheTypedCopiesAndTheCollationChosenFromItsList()
        {
            InRegionCulture(() =>
            {
                using (WordSession s = new WordSession("First page.\fSecond page.\rSecond paragraph."))
                {
                    string pages = null;
                    WordSession.Play(() => s.Run("BriraLin.Word.PrintDialog"),
                        WordSession.When("PrintDialog", dialog =>
                        {
                            pages = Field<Control>(dialog, "labelOfPages").Text;
                            // The user clicks into the Copies box and types 4.
                            TextBox copies = Field<TextBox>(Field<TextBoxEx>(dialog, "textBoxCopies"), "textBox");
                            dialog.ActiveControl = copies;
                            copies.Text = "4";
                            // F7 opens the collation list, F1 there chooses its first row, Collated.
                            s.Press(Keys.F7);
                            DropDownForm list = OpenList();
                            s.Press(Keys.F1);
                            WordSession.RunUntil(() => !list.Visible);
                            s.Press(Keys.Return);
                        }));
                    Assert.Equal("of 2", pages);
                    string printed = Assert.Single(s.Word.Recorded, r => r.StartsWith("PrintOut:"));
                    Assert.Contains(" copies=4 ", printed);
                    Assert.EndsWith(" collate=True", printed);
                }
            });
        }

        [Fact]
        public void PrintPreview_PagesThroughTheDocumentAndTurnsItToLandscape()
        {
            InRegionCulture(() =>
            {
                using (WordSession s = new WordSession("Page one.\fPage two.\fPage three."))
                {
                    List<string> shown = new List<string>();
                    WordSession.Play(() => s.Run("BriraLin.Word.PrintPreview"),
                        WordSession.When("PrintPreviewDialog", dialog =>
                        {
                            Control page = Field<Control>(dialog, "textBoxPages");
                            shown.Add(page.Text + " " + Field<Control>(dialog, "labelOfPages").Text);
                            // PgDn turns to the next page, F6 zooms to 100%; F12 goes to the page side, where
                            // F2 and F1 turn the pages.
                            s.Press(Keys.PageDown);
                            shown.Add(page.Text);
                            s.Press(Keys.F6);
                            shown.Add(Field<Control>(dialog, "textBoxScale").Text);
                            s.Press(Keys.F12);
                            s.Press(Keys.F2);
                            shown.Add(page.Text);
                            s.Press(Keys.F1);
                            shown.Add(page.Text);
                            // Back on the page setup side F4 opens the orientation list; F2 chooses Landscape.
                            s.Press(Keys.Escape);
                            s.Press(Keys.F4);
                            DropDownForm list = OpenList();
                            s.Press(Keys.F2);
                            WordSession.RunUntil(() => !list.Visible);
                            s.Press(Keys.Escape);
                        }));
                    Assert.Equal(new[] { "1 of 3", "2", "100%", "3", "2" }, shown.ToArray());
                    Assert.Contains("Page.EnhMetaFileBits", s.Word.Recorded);
                    Assert.Equal(Word.WdOrientation.wdOrientLandscape, s.Document.PageSetup.Orientation);
                }
            });
        }
    }
}
