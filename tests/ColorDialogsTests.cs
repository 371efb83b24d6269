// The colour jobs of the add-in started as Word starts it: the UI themes chosen from the menu and kept for the next
// start, the colour theme editor that saves an edited theme to the custom themes folder, the Font dialog's font
// colours and More Colors, and the colour dialogs that colour the page, the table pen and shading and the selected
// picture. The tests press the dialogs' keys as the host's keyboard hook hands them over, and read back what the Word
// stand-in, the container, the themes folder or the registry show.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.Common.GraphicLib.Controls;
using Microsoft.Win32;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class ColorDialogsTests
    {
        private const string SettingsKey = @"Software\BriraLinWordAddIn";

        /// <summary>
        /// Runs the test on a user profile without the add-in's settings key (no theme, no themes folder chosen) and
        /// puts the key's values back as they were.
        /// </summary>
        private static void OnFreshProfile(Action test)
        {
            FieldInfo themesFolder = typeof(HostUIContainer).GetField("themesFolder", BindingFlags.Static | BindingFlags.NonPublic);
            TestHost.KeepingRegistry(SettingsKey, new[] { "Theme", "ThemesFolder" }, () =>
            {
                Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
                themesFolder.SetValue(null, null);
                try
                {
                    test();
                }
                finally
                {
                    themesFolder.SetValue(null, null);
                }
            });
        }

        private static T Property<T>(object owner, string name)
        {
            return (T)owner.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner, null);
        }

        /// <summary>
        /// In the More Colors dialog the user walks the standard colours hexagon with the arrow keys (the first
        /// press lands on its first colour, the next moves right). Returns the colour then chosen, which differs
        /// from the colour the dialog opened with.
        /// </summary>
        private static Color PickStandardColor(WordSession s, Form moreColors)
        {
            Color start = Property<Color>(moreColors, "SelectedColor");
            s.Press(Keys.Right);
            s.Press(Keys.Right);
            Color chosen = Property<Color>(TestHost.Field<object>(moreColors, "standardColorsHexagon"), "SelectedColor");
            Assert.False(chosen.IsEmpty);
            Assert.NotEqual(start.ToArgb(), chosen.ToArgb());
            Assert.Equal(chosen.ToArgb(), Property<Color>(moreColors, "SelectedColor").ToArgb());
            return chosen;
        }

        private static int Rgb(Color color)
        {
            return color.R | (color.G << 8) | (color.B << 16);
        }

        internal static Bitmap Drawn(Control control)
        {
            Bitmap shown = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(shown, new Rectangle(Point.Empty, control.Size));
            return shown;
        }

        // BriraLin (F1) > More (F12) > Color Themes (F4): the themes, each on its key. The choice goes through the
        // host, recolours the menu and is kept for the next start; choosing the theme already shown asks nothing.
        [Fact]
        public void TheUiThemeChosenOnAFreshProfileRecoloursTheMenuAndIsKeptForTheNextStart()
        {
            OnFreshProfile(() =>
            {
                using (WordSession s = new WordSession("Document"))
                {
                    List<string> asked = new List<string>();
                    s.Pane.OnThemeSelected += (sender, name) => asked.Add(name);
                    int before = s.Pane.BackColor.ToArgb();
                    UIItemInfo themes = s.Pane.Manager.AllInfos.Values.OfType<UIItemInfo>().First(info => info.UICommand is ColorThemesMenuImpl);
                    TaskPanesTests.Close(s, "BriraLin.Word.Find", TaskPanesTests.Open(s, "BriraLin.Word.Find", "FindAndReplacePane"));
                    for (int choice = 0; choice < 2; choice++)
                    {
                        s.Press(Keys.Escape);
                        s.Press(Keys.Escape);
                        s.Press(Keys.F1);
                        s.Press(Keys.F12);
                        s.Press(Keys.F4);
                        WordSession.RunUntil(() => ((ToolStripDropDownItem)themes.UICommand.Control).DropDown.Visible);
                        UIItemInfo darkGray = themes[themes.CommandId].Items.Cast<UIItemInfo>().Single(info => ((MenuItemInfo)info).Label == "Dark Gray");
                        s.Press(darkGray.FunctionKeyInfo.Key);
                        WordSession.RunUntil(() => s.Pane.CurrentThemeName == "Dark Gray");
                    }
                    Assert.Equal(new[] { "Dark Gray" }, asked.ToArray());
                    Assert.Equal("Dark Gray", s.Pane.CurrentThemeName);
                    Assert.Same(s.Pane.Manager.Themes["Dark Gray"], s.Pane.CurrentTheme);
                    Assert.NotEqual(before, s.Pane.BackColor.ToArgb());
                    Assert.Equal(s.Pane.CurrentTheme.GetColorOf(ThemePartNames.backgroundColor).ToArgb(), s.Pane.BackColor.ToArgb());
                    // The Find pane, made before, takes the theme, its greyed F3 Find Next (an empty find box) too.
                    Form find = TaskPanesTests.Open(s, "BriraLin.Word.Find", "FindAndReplacePane");
                    Assert.Equal(s.Pane.CurrentTheme.GetColorOf(ThemePartNames.ControlInactiveBackStart), TestHost.Field<BriraLin.Controls.SharpButton>(find, "F3FindNextButton").ColorFillBlend.iColor[0]);
                }
                using (WordSession s = new WordSession("Document"))
                {
                    Assert.Equal("Dark Gray", s.Pane.CurrentThemeName);
                    // The dialogs' wide buttons wear the theme's faces, on which their text reads.
                    WordSession.Play(() => s.Run("BriraLin.EditColorTheme"), WordSession.When("ColorThemeEditorDialog", editor =>
                    {
                        Control label = TestHost.Field<BriraLin.Controls.WideButton>(editor, "F2GroupButton").LabelButton;
                        using (Bitmap shown = Drawn(label))
                            Assert.True(Math.Abs(shown.GetPixel(label.Width - 4, label.Height / 2).GetBrightness() - label.ForeColor.GetBrightness()) > 0.4f);
                        s.Press(Keys.Escape);
                    }));
                    // So do the Font dialog's Change Case list and the Paragraph dialog's alignment list on the light
                    // face their designers give the rows.
                    Action<Form, string> rowReads = (dialog, name) =>
                    {
                        DialogListsTests.Ready(s, dialog);
                        Control row = TestHost.Field<Control>(dialog, name);
                        WordSession.RunUntil(() => row.Enabled);    // the selection has been read
                        using (Bitmap shown = Drawn(row))
                        {
                            float face = shown.GetPixel(3, row.Height / 2).GetBrightness();
                            Assert.True(Enumerable.Range(0, row.Width).Any(x => Math.Abs(shown.GetPixel(x, row.Height / 2).GetBrightness() - face) > 0.4f));
                        }
                        s.Press(Keys.Escape);
                    };
                    WordSession.Play(() => s.Run("BriraLin.Word.FontStyleDialog"), WordSession.When("FontDialog", font => rowReads(font, "changeCaseLabel1")));
                    WordSession.Play(() => s.Run("BriraLin.Word.ParagraphIndents"), WordSession.When("ParagraphDialog", paragraph => rowReads(paragraph, "alignmentLabel2")));
                }
            });
        }

        [Fact]
        public void ThemeEditorSavesTheEditedThemeToTheThemesFolderAndWearsIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BriraLinThemes-" + Guid.NewGuid().ToString("N"));
            OnFreshProfile(() =>
            {
                using (WordSession s = new WordSession("Themed document"))
                {
                    s.Pane.SetThemesFolder(folder);
                    string original = s.Pane.CurrentThemeName;
                    Assert.False(string.IsNullOrEmpty(original));

                    // Menu > Edit Color Theme; in the editor F12 changes the selected colour (the menu bar's top
                    // background) in More Colors, where the user picks a standard colour, shown in the New box; F12
                    // goes to the custom colour (there ESC in the R box leaves the box, the side stays; the next ESC
                    // goes back to the standard colours, F12 again to the custom colour), the user clicks into its R
                    // box and types 200: Enter ends the edit, the next confirms; Enter in the editor saves the edited
                    // copy.
                    Color chosen = Color.Empty;
                    WordSession.Play(() => s.Run("BriraLin.EditColorTheme"),
                        WordSession.When("ColorThemeEditorDialog", editor =>
                        {
                            TextBox nameBox = TestHost.Field<TextBox>(editor, "NameTextBox");
                            Assert.False(nameBox.Focused, "the editor opens editing its name");
                            Assert.NotEqual(nameBox.BackColor.ToArgb(), nameBox.ForeColor.ToArgb());
                            // The colour list's second row, not selected: its text reads on the list's background.
                            Control list = TestHost.Field<Control>(editor, "ColorList");
                            int row = Property<int>(list, "RowHeight");
                            using (Bitmap shown = Drawn(list))
                            {
                                float back = shown.GetPixel(list.Width - 2, row + 2).GetBrightness();
                                Assert.True(Enumerable.Range(row * 2, list.Width - row * 2).Any(x => Enumerable.Range(row, row).Any(y => Math.Abs(shown.GetPixel(x, y).GetBrightness() - back) > 0.4f)));
                            }
                            // The preview's buttons show their raised top edge in its own colour, as the input pane does.
                            Control sample = TestHost.Field<Control>(editor, "Preview");
                            using (Bitmap shown = Drawn(sample))
                                foreach (Rectangle edge in TestHost.Field<Dictionary<ThemePartNames, List<Rectangle>>>(sample, "marks")[ThemePartNames.ButtonShadowDarker])
                                    Assert.Equal(TestHost.Field<ThemeInfo>(sample, "theme").GetColorOf(ThemePartNames.ButtonShadowDarker).ToArgb(), shown.GetPixel(edge.Left + edge.Width / 2, edge.Top).ToArgb());
                            s.Press(Keys.F12);
                        }),
                        WordSession.When("MoreColorsDialog", moreColors =>
                        {
                            chosen = PickStandardColor(s, moreColors);
                            Control preview = TestHost.Field<Control>(moreColors, "newColorPanelL");
                            using (Bitmap shown = new Bitmap(preview.Width, preview.Height))
                            {
                                preview.DrawToBitmap(shown, new Rectangle(Point.Empty, preview.Size));
                                Assert.Equal(chosen.ToArgb(), shown.GetPixel(preview.Width / 2, preview.Height / 2).ToArgb());
                            }
                            s.Press(Keys.F12);
                            BriraLin.Controls.TextBoxEx red = TestHost.Field<BriraLin.Controls.TextBoxEx>(moreColors, "textBoxRedR");
                            TestHost.Field<TextBox>(red, "textBox").Focus();
                            Func<string> side = () => TestHost.Field<object>(moreColors, "activeSide").ToString();
                            s.Press(Keys.Escape);
                            Assert.Equal("Right", side());
                            s.Press(Keys.Escape);
                            Assert.Equal("Left", side());
                            Assert.True(moreColors.Visible);
                            s.Press(Keys.F12);
                            s.TypeInto(red, "200");
                            s.Press(Keys.Return);
                            chosen = Property<Color>(moreColors, "SelectedColor");
                            Assert.Equal(200, chosen.R);
                            s.Press(Keys.Return);
                        }),
                        WordSession.When("ColorThemeEditorDialog", editor => s.Press(Keys.Return)));

                    string name = original + " copy";
                    string file = Path.Combine(folder, name + ".xml");
                    Assert.True(File.Exists(file), "not written: " + file);
                    Assert.Equal(file, s.Pane.Manager.GetThemeFile(name));
                    Assert.Equal(name, s.Pane.CurrentThemeName);
                    Assert.Equal(chosen.ToArgb(), s.Pane.CurrentTheme.GetColorOf(ThemePartNames.MenuGradBegin).ToArgb());
                    // The add-in keeps the theme chosen for the next start.
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
                        Assert.Equal(name, key.GetValue("Theme"));
                    Assert.Empty(s.Addin.ReportedErrors);
                }
            });
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        // A theme file in the themes folder that carries an XML comment among its parts loads as any other.
        [Fact]
        public void AThemeFileWithACommentAmongItsPartsLoads()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BriraLinThemes-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Mine.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
                "<theme xmlns=\"http://bondinterface.org/customui\" name=\"Mine\" font=\"Segoe UI\">" +
                "<!-- my colours --><part name=\"backgroundColor\" value=\"#383838\" /></theme>\n");
            OnFreshProfile(() =>
            {
                using (WordSession s = new WordSession("Themed document"))
                {
                    s.Pane.SetThemesFolder(folder);
                    Assert.True(s.Pane.Manager.Themes.ContainsKey("Mine"));
                    Assert.Equal(Color.FromArgb(0x38, 0x38, 0x38).ToArgb(), s.Pane.Manager.Themes["Mine"].GetColorOf(ThemePartNames.backgroundColor).ToArgb());
                }
            });
            Directory.Delete(folder, true);
        }

        [Fact]
        public void FontColoursChosenByKeyAndInMoreColorsColourTheSelection()
        {
            using (WordSession s = new WordSession("Coloured words\rPlain words"))
            {
                s.Word.Selection.SetRange(0, 8);
                s.Word.Selection.Font.Color = (Word.WdColor)0x306090;

                // Font > Text Effects: F5 opens the font colours, where F8 chooses the standard colours and F4 the
                // fourth of them.
                WordSession.Play(() => s.Run("BriraLin.Word.FontTextEffectsDialog"),
                    DialogListsTests.Pressing(s, "FontDialog", Keys.F5),
                    DialogListsTests.Pressing(s, "ColorDialog", Keys.F8, Keys.F4),
                    DialogListsTests.Pressing(s, "FontDialog", Keys.Return));
                Assert.Equal(ColorSelector.WordStandardColors[3], (int)s.Document.Range(0, 8).Font.Color);

                // There F9 opens More Colors (run by the Font dialog), where the user picks a standard colour.
                WordSession.Step openMoreColors = WordSession.When("FontDialog", font =>
                {
                    DialogListsTests.Ready(s, font);
                    s.Press(Keys.F5);
                    WordSession.RunUntil(() => s.Pane.ActiveDialog != null && !ReferenceEquals(s.Pane.ActiveDialog, font));
                    s.Press(Keys.F9);
                });
                Color chosen = Color.Empty;
                WordSession.Play(() => s.Run("BriraLin.Word.FontTextEffectsDialog"), openMoreColors,
                    WordSession.When("MoreColorsDialog", moreColors =>
                    {
                        chosen = PickStandardColor(s, moreColors);
                        s.Press(Keys.Return);
                    }),
                    WordSession.When("FontDialog", font => s.Press(Keys.Return)));

                Assert.Equal(Rgb(chosen), (int)s.Document.Range(0, 8).Font.Color);
                Assert.NotEqual(Rgb(chosen), (int)s.Document.Range(15, 20).Font.Color);

                // Black, typed as the custom colour (F12) over the red of a dark red text.
                s.Word.Selection.Font.Color = (Word.WdColor)0x80;
                WordSession.Play(() => s.Run("BriraLin.Word.FontTextEffectsDialog"), openMoreColors,
                    WordSession.When("MoreColorsDialog", moreColors =>
                    {
                        s.Press(Keys.F12);
                        s.TypeInto(TestHost.Field<BriraLin.Controls.TextBoxEx>(moreColors, "textBoxRedR"), "0");
                        s.Press(Keys.Return);
                        Assert.Equal(Color.Black.ToArgb(), Property<Color>(moreColors, "SelectedColor").ToArgb());
                        s.Press(Keys.Return);
                    }),
                    WordSession.When("FontDialog", font => s.Press(Keys.Return)));
                Assert.Equal(Word.WdColor.wdColorBlack, s.Document.Range(0, 8).Font.Color);
                Assert.Empty(s.Addin.ReportedErrors);
            }
        }

        // In each colour dialog F8 chooses the standard colours and the next key one of them (F1 alone the automatic
        // colour); each dialog's model colours its own part of Word: the page, the table pen, the shading, the
        // picture's outline and glow.
        [Fact]
        public void EachColourDialogColoursItsPartOfTheDocument()
        {
            using (WordSession s = new WordSession("Shaded text"))
            {
                Action<string, string, Keys[]> pick = (command, dialog, keys) => WordSession.Play(() => s.Run("BriraLin.Word." + command),
                    WordSession.When(dialog, form => { foreach (Keys key in keys) s.Press(key); }));

                pick("ThemesPageColorDialog", "PageColorDialog", new[] { Keys.F8, Keys.F2 });
                Assert.Equal(Rgb(ColorSelector.StandardColors[1]), s.Document.Background.Fill.ForeColor.RGB);
                Assert.True(s.Word.ActiveWindow.View.DisplayBackgrounds);
                pick("ThemesPageColorDialog", "PageColorDialog", new[] { Keys.F1 });
                Assert.Equal(Microsoft.Office.Core.MsoTriState.msoFalse, s.Document.Background.Fill.Visible);

                pick("TablePenColorsDialog", "TablePenColorsDialog", new[] { Keys.F8, Keys.F3 });
                Assert.Equal(ColorSelector.WordStandardColors[2], (int)s.Word.Options.DefaultBorderColor);

                s.Word.Selection.SetRange(0, 6);
                pick("TableShadingColorsDialog", "TableShadingColorsDialog", new[] { Keys.F8, Keys.F4 });
                Assert.Equal(ColorSelector.WordStandardColors[3], (int)s.Word.Selection.Shading.BackgroundPatternColor);

                // A picture pasted at the start of the document and selected.
                s.Word.Selection.SetRange(0, 0);
                object missing = Type.Missing, dataType = Word.WdPasteDataType.wdPasteBitmap;
                s.Word.Selection.Range.PasteSpecial(ref missing, ref missing, ref missing, ref missing, ref dataType, ref missing, ref missing);
                s.Word.Selection.SetRange(0, 1);
                pick("PictureOutlineColorsDialog", "PictureOutlineColorsDialog", new[] { Keys.F8, Keys.F5 });
                Assert.Equal(ColorSelector.WordStandardColors[4], (int)s.Word.Selection.Range.InlineShapes[1].Borders.OutsideColor);
                pick("PictureEffectsGlowColorsDialog", "PictureEffectsGlowColorsDialog", new[] { Keys.F8, Keys.F6 });
                Assert.Equal(Rgb(ColorSelector.StandardColors[5]), s.Word.Selection.Range.InlineShapes[1].Glow.Color.RGB);
            }
        }
    }
}
