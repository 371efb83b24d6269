// The Page Setup dialog against the Word stand-in: the command the Margins and Size galleries run
// ("BriraLin.Word.PageSetup2Dialog") shows the dialog modally, the user presses its keys through IDialogBase as the
// host's keyboard hook hands them over, and the stand-in document's PageSetup is read back after OK.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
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
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            CultureInfo defaultCulture = CultureInfo.DefaultThreadCurrentCulture;
            CultureInfo english = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = english;
            CultureInfo.DefaultThreadCurrentCulture = english;
            try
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
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = defaultCulture;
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

        #endregion

        [Fact(Skip = "Needs an installed printer: PrintSetup lists printers through System.Printing, which Mono does not have, so the active printer stays null here.")]
        public void PageSetupTurnsThePageToLandscape()
        {
            WithPane("Page one\rPage two", (word, document, pane) =>
            {
                Assert.Equal(Word.WdOrientation.wdOrientPortrait, document.PageSetup.Orientation);

                RunDialog(pane, "BriraLin.Word.PageSetup2Dialog", "PageSetup2Dialog", dialog =>
                {
                    Press(dialog, Keys.F12);        // margins: the right side (gutter, orientation, pages)
                    Press(dialog, Keys.F4);         // orientation: landscape
                    Press(dialog, Keys.Return);
                });

                // The dialog's model writes the page setup on a worker thread.
                for (int i = 0; i < 50 && document.PageSetup.Orientation != Word.WdOrientation.wdOrientLandscape; i++)
                    Thread.Sleep(100);

                Assert.Equal(Word.WdOrientation.wdOrientLandscape, document.PageSetup.Orientation);
                Assert.True(document.PageSetup.PageWidth > document.PageSetup.PageHeight);
            });
        }
    }
}
