// The Print dialog against the Word stand-in (the Find / Replace pane is tried in TaskPanesTests). The Print
// dialog's model prints with Document.PrintOut, which the stand-in records.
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

        /// <summary>The user presses and releases a function key; the dialog's posted action runs.</summary>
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
