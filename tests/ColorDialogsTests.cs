// The colour jobs of the add-in on the custom UI it builds for a Word window (licence taken as granted): the colour
// theme editor that saves an edited theme to the custom themes folder, the More Colors and Underline Style
// sub-dialogs as the Font dialog opens them, and the Print Preview dialog. The tests play the user with the dialogs' function keys (and the mouse where a dialog has
// no keys), one dialog after the other as each comes up, and read back what the Word stand-in, the framework
// stand-in, the container, the themes folder or the registry show afterwards.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.WordAddIn;
using Microsoft.Win32;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class ColorDialogsTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private const string SettingsKey = @"Software\BriraLinWordAddIn";

        #region helpers

        /// <summary>
        /// A Word stand-in with one document; the add-in connected to it with its licence granted and its rebar
        /// manager made, as inside Word; the custom UI of the Word window built the way the menu pane's Load builds it.
        /// Runs the test with the menu pane, then takes the custom UI away.
        /// </summary>
        private static void WithCustomUI(string text, Action<Word.ApplicationClass, Word.Document, AddinModule, HostUIContainer> test)
        {
            Word.ApplicationClass word = new Word.ApplicationClass();
            Word.Document document = word.CreateDocument("Document1", text);
            using (AppRebarManager manager = new AppRebarManager())
            using (AddinModule addin = new AddinModule())
            using (Form wordWindow = new Form())
            using (Form paneForm = new Form())
            {
                addin.ConnectHost(word);

                // The licence stand-in always refuses: the answer of a granted licence is set instead.
                FieldInfo state = typeof(AddinModule).GetField("licenseState", Private);
                state.SetValue(addin, Enum.Parse(state.FieldType, "Licensed"));

                // Inside Word the module makes its rebar manager and answers its callbacks (this process is not
                // called winword).
                typeof(AddinModule).GetField("rebarManager", Private).SetValue(addin, manager);
                manager.OnCreateCustomUI += (OnCreateCustomUI_Callback)Delegate.CreateDelegate(typeof(OnCreateCustomUI_Callback), addin,
                    typeof(AddinModule).GetMethod("rebarManager_OnCreateCustomUI", Private));
                manager.OnCreateClientPane += (OnCreateClientPane_Callback)Delegate.CreateDelegate(typeof(OnCreateClientPane_Callback), addin,
                    typeof(AddinModule).GetMethod("rebarManager_OnCreateClientPane", Private));

                paneForm.Size = new Size(1400, 80);
                IntPtr hwnd = wordWindow.Handle;
                manager.CreateCustomUI(paneForm, hwnd, false);
                AppRebar rebar = manager[(long)hwnd];
                Assert.NotNull(rebar);
                Assert.NotNull(rebar.Pane);
                try
                {
                    test(word, document, addin, rebar.Pane);
                    Assert.True(addin.ReportedErrors.Count == 0, string.Join(Environment.NewLine, addin.ReportedErrors));
                }
                finally
                {
                    manager.RemoveCustomUI(hwnd);
                }
            }
        }

        /// <summary>What the user does once a dialog of the given type is up (and has loaded).</summary>
        private sealed class Step
        {
            public string Dialog;
            public Action<Form> Act;
        }

        private static Step When(string dialog, Action<Form> act)
        {
            return new Step { Dialog = dialog, Act = act };
        }

        /// <summary>
        /// Starts a job (start may show a dialog modally and return only when it closes) and plays the steps, each
        /// on the dialog of its type as soon as that dialog is shown, also while another dialog runs modally.
        /// Fails when a dialog did not come up; dialogs the steps leave open are closed so the run goes on.
        /// </summary>
        private static void Play(Action start, params Step[] steps)
        {
            int next = 0;
            Exception failure = null;
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // A job still running after twenty seconds is stuck: a dialog that did not come up, or one (or a
                // message) that stays open.
                if (failure == null && watch.Elapsed.TotalSeconds > 20)
                    failure = new TimeoutException(next < steps.Length ? steps[next].Dialog + " did not come up" : "a dialog stayed open");
                if (failure != null)
                {
                    // Whatever the job left open (a dialog, a message) is closed so the test ends.
                    CloseNewForms(before);
                    return;
                }
                if (next >= steps.Length)
                    return;
                Step step = steps[next];
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == step.Dialog && f.Visible && !f.IsDisposed);
                if (form == null)
                    return;
                // Some dialogs fill themselves once they are shown.
                FieldInfo loaded = form.GetType().GetField("loaded", Private);
                if (loaded != null && loaded.FieldType == typeof(bool) && !(bool)loaded.GetValue(form))
                    return;
                next++;
                // The user's action runs from the dialog's message queue, not inside this tick: a dialog it opens
                // runs modally, and the steps go on in that dialog's message loop (under Mono a timer does not
                // tick again while its own tick handler is still running).
                form.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        step.Act(form);
                    }
                    catch (Exception e)
                    {
                        failure = new Exception("while using " + step.Dialog, e);
                    }
                }));
            };
            timer.Start();
            try
            {
                start();
                RunMessagesUntil(() => (next >= steps.Length && !steps.Any(s => IsOpen(s.Dialog))) || failure != null, 2500);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                CloseNewForms(before);
            }
            if (failure != null)
                throw failure;
            Assert.True(next == steps.Length, steps[Math.Min(next, steps.Length - 1)].Dialog + " was not shown");
        }

        /// <summary>Closes the forms shown since a job started, the last one first.</summary>
        private static void CloseNewForms(HashSet<Form> before)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).Reverse().ToList())
            {
                if (!form.IsDisposed && form.Visible)
                    form.Close();
            }
        }

        private static bool IsOpen(string dialog)
        {
            return Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == dialog && f.Visible && !f.IsDisposed);
        }

        /// <summary>Runs the UI thread's messages until the condition holds (or the rounds of about 10 ms each have passed).</summary>
        private static void RunMessagesUntil(Func<bool> condition, int rounds = 200)
        {
            for (int i = 0; i < rounds && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Presses and releases a key as the host's keyboard hook hands it to the open dialog.</summary>
        private static void Press(Form dialog, Keys key)
        {
            IDialogBase dialogBase = (IDialogBase)dialog;
            dialogBase.ProcessKeyDown(key, false);
            if (!dialog.IsDisposed)
                dialogBase.ProcessKeyUp(key);
        }

        private static object Field(object owner, string name)
        {
            FieldInfo info = owner.GetType().GetField(name, Private);
            Assert.True(info != null, owner.GetType().Name + " has no " + name);
            return info.GetValue(owner);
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
        private static Color PickStandardColor(Form moreColors)
        {
            Color start = Property<Color>(moreColors, "SelectedColor");
            Press(moreColors, Keys.Right);
            Press(moreColors, Keys.Right);
            Color chosen = Property<Color>(Field(moreColors, "standardColorsHexagon"), "SelectedColor");
            Assert.False(chosen.IsEmpty);
            Assert.NotEqual(start.ToArgb(), chosen.ToArgb());
            Assert.Equal(chosen.ToArgb(), Property<Color>(moreColors, "SelectedColor").ToArgb());
            return chosen;
        }

        /// <summary>
        /// A value under HKCU as it was before a test: restored (or removed, with the key the test made) afterwards.
        /// </summary>
        private sealed class RegistryState
        {
            private string path;
            private bool keyExisted;
            private readonly Dictionary<string, object> values = new Dictionary<string, object>();
            private readonly Dictionary<string, RegistryValueKind> kinds = new Dictionary<string, RegistryValueKind>();

            public static RegistryState Save(string path, params string[] names)
            {
                RegistryState state = new RegistryState { path = path };
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
                {
                    state.keyExisted = key != null;
                    if (key != null)
                    {
                        foreach (string name in names)
                        {
                            object value = key.GetValue(name);
                            state.values[name] = value;
                            if (value != null)
                                state.kinds[name] = key.GetValueKind(name);
                        }
                    }
                    else
                    {
                        foreach (string name in names)
                            state.values[name] = null;
                    }
                }
                return state;
            }

            public void Restore()
            {
                if (!keyExisted)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(path, false);
                    return;
                }
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true))
                {
                    foreach (KeyValuePair<string, object> value in values)
                    {
                        if (value.Value != null)
                            key.SetValue(value.Key, value.Value, kinds[value.Key]);
                        else
                            key.DeleteValue(value.Key, false);
                    }
                }
            }
        }

        /// <summary>
        /// The add-in's settings key as the installer leaves it (it exists), the themes folder setting read again
        /// from it; both put back afterwards.
        /// </summary>
        private static void WithSettingsKey(Action test)
        {
            FieldInfo themesFolder = typeof(HostUIContainer).GetField("themesFolder", BindingFlags.Static | BindingFlags.NonPublic);
            RegistryState saved = RegistryState.Save(SettingsKey, "Theme", "ThemesFolder");
            try
            {
                Registry.CurrentUser.CreateSubKey(SettingsKey).Dispose();
                test();
            }
            finally
            {
                saved.Restore();
                themesFolder.SetValue(null, null);
            }
        }

        #endregion

        [Fact]
        public void ThemeEditorSavesTheEditedThemeToTheThemesFolderAndWearsIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BriraLinThemes-" + Guid.NewGuid().ToString("N"));
            WithSettingsKey(() =>
            {
                try
                {
                    WithCustomUI("Themed document", (word, document, addin, pane) =>
                    {
                        pane.SetThemesFolder(folder);
                        string original = pane.CurrentThemeName;
                        Assert.False(string.IsNullOrEmpty(original));

                        // Menu > Edit Color Theme; in the editor F12 changes the selected colour (the menu bar's
                        // top background) in More Colors, where the user picks a standard colour; Enter saves the
                        // edited copy.
                        Color chosen = Color.Empty;
                        Play(() => pane.Manager.ExecuteCommandAsync("BriraLin.EditColorTheme"),
                            When("ColorThemeEditorDialog", editor => Press(editor, Keys.F12)),
                            When("MoreColorsDialog", moreColors =>
                            {
                                chosen = PickStandardColor(moreColors);
                                Press(moreColors, Keys.Return);
                            }),
                            When("ColorThemeEditorDialog", editor => Press(editor, Keys.Return)));

                        string name = original + " copy";
                        string file = Path.Combine(folder, name + ".xml");
                        Assert.True(File.Exists(file), "not written: " + file);
                        Assert.Equal(file, pane.Manager.GetThemeFile(name));
                        Assert.Equal(name, pane.CurrentThemeName);
                        Assert.Equal(chosen.ToArgb(), pane.CurrentTheme.GetColorOf(ThemePartNames.MenuGradBegin).ToArgb());
                        // The add-in keeps the theme chosen for the next start.
                        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
                            Assert.Equal(name, key.GetValue("Theme"));
                    });
                }
                finally
                {
                    if (Directory.Exists(folder))
                        Directory.Delete(folder, true);
                }
            });
        }

        [Fact]
        public void MoreColorsFromTheFontDialogColoursTheSelection()
        {
            WithCustomUI("Coloured words\rPlain words", (word, document, addin, pane) =>
            {
                word.Selection.SetRange(0, 8);
                word.Selection.Font.Color = (Word.WdColor)0x306090;

                // Font > Text Effects: F5 opens the font colours, whose More Colors... button (clicked: the popup
                // has no key for it) opens More Colors, where the user picks a standard colour.
                Color chosen = Color.Empty;
                HostUICommand command = pane.Commands["BriraLin.Word.FontTextEffectsDialog"] as HostUICommand;
                Assert.NotNull(command);
                Play(() => command.Execute(null),
                    When("FontDialog", font => Press(font, Keys.F5)),
                    When("ColorDialog", colors => ((BriraLin.Controls.ButtonBase)Field(colors, "moreColorsButton")).PerformClick()),
                    When("MoreColorsDialog", moreColors =>
                    {
                        chosen = PickStandardColor(moreColors);
                        Press(moreColors, Keys.Return);
                    }),
                    When("FontDialog", font => Press(font, Keys.Return)));

                int expected = chosen.R | (chosen.G << 8) | (chosen.B << 16);
                Assert.Equal(expected, (int)document.Range(0, 8).Font.Color);
                Assert.NotEqual(expected, (int)document.Range(15, 20).Font.Color);
            });
        }

        [Fact]
        public void UnderlineStyleFromTheFontDialogUnderlinesTheSelection()
        {
            WithCustomUI("Underlined words\rPlain words", (word, document, addin, pane) =>
            {
                word.Selection.SetRange(0, 10);

                // Font > Text Effects: F10 opens the underline styles; the user clicks the double line.
                HostUICommand command = pane.Commands["BriraLin.Word.FontTextEffectsDialog"] as HostUICommand;
                Assert.NotNull(command);
                Play(() => command.Execute(null),
                    When("FontDialog", font => Press(font, Keys.F10)),
                    When("UnderlineStyleDialog", styles =>
                    {
                        Control button = (Control)Field(styles, "F4ButtonT");
                        MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, button.Width / 2, button.Height / 2, 0);
                        typeof(Control).GetMethod("OnMouseDown", Private).Invoke(button, new object[] { click });
                        typeof(Control).GetMethod("OnMouseUp", Private).Invoke(button, new object[] { click });
                    }),
                    When("FontDialog", font => Press(font, Keys.Return)));

                Assert.Equal(Word.WdUnderline.wdUnderlineDouble, document.Range(0, 10).Font.Underline);
                Assert.Equal(Word.WdUnderline.wdUnderlineNone, document.Range(17, 22).Font.Underline);
            });
        }

        [Fact]
        public void PrintPreviewShrinksAPageAndShowsTheRulersInWord()
        {
            // The print settings read lengths in the units of the culture's region, so the test runs in a culture
            // that has one (also on worker threads).
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo defaultCulture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
            System.Globalization.CultureInfo english = new System.Globalization.CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = english;
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = english;
            try
            {
                WithCustomUI("First page text.\rSecond paragraph.\r", (word, document, addin, pane) =>
                {
                    bool rulers = word.ActiveWindow.ActivePane.DisplayRulers;

                    // File > Print Preview: F8 shows the rulers, F10 shrinks the document by a page, Escape closes.
                    Play(() => pane.Manager.ExecuteCommandAsync("BriraLin.Word.PrintPreview"),
                        When("PrintPreviewDialog", preview =>
                        {
                            Press(preview, Keys.F8);
                            Press(preview, Keys.F10);
                            Press(preview, Keys.Escape);
                        }));

                    Assert.Contains("PrintPreviewShrinkOnePage", addin.ExecutedRibbonControls);
                    Assert.Equal(!rulers, word.ActiveWindow.ActivePane.DisplayRulers);
                });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = defaultCulture;
            }
        }
    }
}
