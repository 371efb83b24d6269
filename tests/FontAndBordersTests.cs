// The Font and the Borders and Shading dialogs: each test runs the command's DialogImpl (its Execute shows the
// dialog modally, as the licensed add-in does), drives the dialog with its function keys and Enter through
// IDialogBase (the way the host's keyboard hook hands keys to the open dialog), and reads back from the Word
// stand-in what its OK changed in the document.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class FontAndBordersTests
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
                    Press(dialog, Keys.Return);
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
                    Press(dialog, Keys.Return);
                });

                Word.Borders borders = document.Range(0, 5).Borders;
                Assert.Equal(Word.WdLineStyle.wdLineStyleSingle, borders[Word.WdBorderType.wdBorderTop].LineStyle);
                Assert.Equal(Word.WdLineStyle.wdLineStyleSingle, borders[Word.WdBorderType.wdBorderLeft].LineStyle);
            });
        }
    }
}
