// The Print dialog and Print Preview against the Word stand-in (the Find / Replace pane is tried in TaskPanesTests).
// Both run from their commands in a WordSession, keys through the host's hook; the Print dialog prints with
// Document.PrintOut, which the stand-in records.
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
