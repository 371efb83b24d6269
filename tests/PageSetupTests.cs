// The Page Setup dialog against the Word stand-in: the command the Margins and Size galleries run
// ("BriraLin.Word.PageSetup2Dialog") shows the dialog modally in a WordSession, the user presses its keys as the
// host's keyboard hook hands them over, and the stand-in document's PageSetup is read back after OK. The page size
// picker ("BriraLin.Word.PageSizes") lists the active printer's papers, its keys pressed through IDialogBase. Both
// need an installed printer: the Makefile's test target adds a CUPS queue for it.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.Dialogs.Word;
using BriraLin.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class PageSetupTests
    {
        #region helpers

        /// <summary>
        /// A Word stand-in with one document, the add-in connected to it and the menu pane built; runs the test
        /// and takes the pane away. The page setup reads lengths in the units of the culture's region, so the
        /// test runs in a culture that has one (also on the worker thread the dialog applies on).
        /// </summary>
        private static void WithPane(string text, Action<Word.ApplicationClass, Word.Document, HostUIContainer> test)
        {
            InEnglish(() =>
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
            });
        }

        /// <summary>
        /// Runs the test in a culture with a region (en-US: inches), also on the worker thread the dialog applies on.
        /// </summary>
        private static void InEnglish(Action test)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            CultureInfo defaultCulture = CultureInfo.DefaultThreadCurrentCulture;
            CultureInfo english = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = english;
            CultureInfo.DefaultThreadCurrentCulture = english;
            try
            {
                test();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = defaultCulture;
            }
        }

        /// <summary>
        /// Starts a job (a command run directly or posted to the pane); once the dialog is shown, user(dialog) plays
        /// the user. Fails when no dialog of that type came up.
        /// </summary>
        private static void RunDialog(Action start, string commandId, string dialogType, Action<Form> user)
        {
            Form shown = null;
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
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
                start();
                // A command that posts its dialog's command (ExecuteCommandAsync) shows it once the pane's messages
                // are handled.
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                while (shown == null && watch.Elapsed.TotalSeconds < 10)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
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

        /// <summary>Types over the selection of the edit box that has the focus, as the keyboard would.</summary>
        private static void Type(Form dialog, string text)
        {
            Control focused = dialog;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
                focused = ((ContainerControl)focused).ActiveControl;
            ((TextBoxBase)focused).SelectedText = text;
        }

        #endregion

        [Fact]
        public void PageSetupTakesATypedMarginAndTurnsThePageToLandscape()
        {
            InEnglish(() =>
            {
                using (WordSession s = new WordSession("Page one\rPage two"))
                {
                    Assert.Equal(Word.WdOrientation.wdOrientPortrait, s.Document.PageSetup.Orientation);

                    WordSession.Play(() => s.Run("BriraLin.Word.PageSetup2Dialog"),
                        WordSession.When("PageSetup2Dialog", dialog =>
                        {
                            s.Press(Keys.F12);          // margins: the right side (gutter, orientation, pages)
                            s.Press(Keys.F4);           // orientation: landscape
                            s.Press(Keys.Escape);       // back to the left side
                            s.Press(Keys.F1);           // the top margin box
                            Type(dialog, "2");          // inches, over the value it selected
                            s.Press(Keys.Return);       // ends the edit, the dialog stays open
                            s.Press(Keys.Return);       // OK
                        }));

                    // The dialog's model writes the page setup on a worker thread.
                    WordSession.RunUntil(() => s.Document.PageSetup.Orientation == Word.WdOrientation.wdOrientLandscape && s.Document.PageSetup.TopMargin == 144f);
                    Assert.Equal(Word.WdOrientation.wdOrientLandscape, s.Document.PageSetup.Orientation);
                    Assert.True(s.Document.PageSetup.PageWidth > s.Document.PageSetup.PageHeight);
                    Assert.Equal(144f, s.Document.PageSetup.TopMargin);
                }
            });
        }

        [Fact]
        public void PageSizePickerSetsTheSectionToA4()
        {
            // The printer's A4 paper, in hundredths of an inch, as the picker lists it.
            PaperSize a4 = new PrinterSettings().PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.PaperName == "A4");
            Assert.True(a4 != null, "the default printer has no A4 paper");

            WithPane("Page one\rPage two", (word, document, pane) =>
            {
                Assert.Equal(612f, document.PageSetup.PageWidth);
                Assert.Equal(792f, document.PageSetup.PageHeight);

                // The Size gallery's button, run as the menu runs it (posted to the pane), posts the picker's own command.
                RunDialog(() => pane.Manager.ExecuteCommandAsync("BriraLin.Word.PageSizes"), "BriraLin.Word.PageSizes", "PageSizesDialog", dialog =>
                {
                    FunctionKeysPageDialog picker = (FunctionKeysPageDialog)dialog;
                    List<string> names = picker.ItemList.Cast<PopupFunctionButton>().Select(item => item.ItemText.Text).ToList();
                    // The document's size (8.5" x 11") is the printer's US Letter, selected when the picker opens.
                    Assert.Equal("US Letter", names[picker.SelectedItemIndex]);
                    int index = names.IndexOf("A4");
                    Assert.True(index >= 0, "A4 is not listed: " + string.Join(", ", names));
                    while (picker.SelectedItemIndex < index)
                        Press(dialog, Keys.Down);
                    Press(dialog, Keys.Return);
                });

                // The model sets the section's page size on a worker thread.
                for (int i = 0; i < 50 && document.PageSetup.PageWidth == 612f; i++)
                    Thread.Sleep(100);

                Assert.Equal(a4.Width / 100f * 72f, document.PageSetup.PageWidth, 0.01);
                Assert.Equal(a4.Height / 100f * 72f, document.PageSetup.PageHeight, 0.01);
            });
        }
    }
}
