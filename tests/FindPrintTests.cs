// The Find / Replace pane and the Print dialog against the Word stand-in. The pane is built as the Find command
// builds it (Init on the Word window's container, theme, section chosen before it shows), the user types in its
// boxes and presses its function keys through IDialogBase, and the document of the stand-in is read back. The
// Print dialog's model prints with Document.PrintOut, which the stand-in records.
using System;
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

        /// <summary>
        /// Runs the command by id; once its dialog is shown and has loaded, user(dialog) plays the user. Fails when
        /// no dialog of that type came up.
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
                // The dialog fills itself once it is shown (printers, page setup, pages).
                FieldInfo loaded = form.GetType().GetField("loaded", BindingFlags.Instance | BindingFlags.NonPublic);
                if (loaded != null && !(bool)loaded.GetValue(form))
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

        [Fact]
        public void PrintDialog_EnterPrintsTheDocument()
        {
            WithPane("First page text.\rSecond paragraph.\r", (word, document, container) =>
            {
                RunDialog(container, "BriraLin.Word.PrintDialog", "PrintDialog", dialog =>
                {
                    // Enter prints with the settings shown (one copy of the whole document).
                    Press((IDialogBase)dialog, Keys.Return);
                });
                Assert.Contains(word.Recorded, r => r.StartsWith("PrintOut:Document1"));
            });
        }
    }
}
