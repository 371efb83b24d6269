// The add-in inside Word: the custom UI the module builds for a Word window (the rebar manager asks the module for a
// WordRebar and the rebar asks it for the menu pane, as WordMenuPane's Load does), with the licence taken as granted.
// The tests run the menu's commands through the container's queue, raise Word's events through the framework
// stand-in, and read back what the Word stand-in recorded or what the rebar and its pane show.
using System;
using BriraLin.AppContainer.Commands.Word;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.WordAddIn;
using Microsoft.Win32;
using ObroVik.MSO;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class AddinHostTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        #region helpers

        /// <summary>
        /// A Word stand-in with one document; the add-in connected to it with its licence granted and its rebar
        /// manager made, as inside Word; the custom UI of the Word window built (not yet shown) the way the menu pane's
        /// Load builds it. Runs the test with the pane form and the menu pane, then takes the custom UI away.
        /// </summary>
        private static void WithCustomUI(string text, Action<Word.ApplicationClass, Word.Document, AddinModule, Form, HostUIContainer> test)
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

                paneForm.Size = new System.Drawing.Size(1400, 80);
                IntPtr hwnd = wordWindow.Handle;
                manager.CreateCustomUI(paneForm, hwnd, false);
                AppRebar rebar = manager[(long)hwnd];
                Assert.NotNull(rebar);
                Assert.NotNull(rebar.Pane);
                try
                {
                    test(word, document, addin, paneForm, rebar.Pane);
                    Assert.True(addin.ReportedErrors.Count == 0, string.Join(Environment.NewLine, addin.ReportedErrors));
                }
                finally
                {
                    manager.RemoveCustomUI(hwnd);
                }
            }
        }

        /// <summary>Runs the UI thread's messages until the condition holds (or about two seconds have passed).</summary>
        private static void RunMessagesUntil(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        #endregion

        [Fact]
        public void FocusGoesBackToTheDocumentWindow()
        {
            WithCustomUI("Focused document", (word, document, addin, paneForm, pane) =>
            {
                Func<int> focused = () => word.Recorded.Count(what => what == "SetFocus:Document1");

                // The menu's Empty item only returns the focus to the document.
                pane.Manager.ExecuteCommandAsync("BriraLin.Empty");
                RunMessagesUntil(() => focused() == 1);
                Assert.Equal(1, focused());

                // So does the pane when it hands the focus back (the find box, the dialogs).
                pane.DoHostDocumentFocusRequested();
                RunMessagesUntil(() => focused() == 2);
                Assert.Equal(2, focused());
                Assert.Same(document.ActiveWindow, word.ActiveWindow);
            });
        }

        [Fact]
        public void WordsEventsReachTheMenuPane()
        {
            WithCustomUI("Event document", (word, document, addin, paneForm, pane) =>
            {
                object selection = null;
                bool? cleared = null;
                pane.WindowSelectionChange += (sender, selectionObject) => selection = selectionObject;
                pane.DocumentCompleted += (sender, clear) => cleared = clear;
                ADXWordAppEvents events = addin.GetComponents<ADXWordAppEvents>().Single();
                ADXBackstageView backstage = addin.GetComponents<ADXBackstageView>().Single();

                events.RaiseWindowSelectionChange(word.Selection);
                Assert.Same(word.Selection, selection);

                events.RaiseDocumentBeforeClose(document);
                Assert.Equal(false, cleared);

                // The backstage view covers the document: the menu is disabled while it shows.
                Assert.True(pane.Enabled);
                backstage.RaiseShow();
                Assert.False(pane.Enabled);
                backstage.RaiseHide();
                Assert.True(pane.Enabled);
            });
        }

        [Fact]
        public void TheRebarTakesTheColoursOfWordsUiTheme()
        {
            const string common = @"Software\Microsoft\Office\16.0\Common";
            RegistryState saved = RegistryState.Save(common, "UI Theme");
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(common))
                    key.SetValue("UI Theme", 3, RegistryValueKind.DWord);     // dark gray

                WithCustomUI("Skinned document", (word, document, addin, paneForm, pane) =>
                {
                    Control rebarWindow = pane.Parent;
                    Assert.IsType<AppRebar.RebarWindow>(rebarWindow);
                    Assert.Equal(System.Drawing.Color.FromArgb(69, 69, 69).ToArgb(), rebarWindow.BackColor.ToArgb());
                    Assert.Equal(System.Drawing.Color.FromArgb(240, 240, 240).ToArgb(), rebarWindow.ForeColor.ToArgb());

                    // The user picks the white theme in Word, which tells the add-in.
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(common))
                        key.SetValue("UI Theme", 5, RegistryValueKind.DWord);
                    addin.RaiseOfficeColorSchemeChanged(OfficeColorScheme.msoOfficeColorSchemeWhite);

                    Assert.Equal(System.Drawing.Color.White.ToArgb(), rebarWindow.BackColor.ToArgb());
                    Assert.Equal(System.Drawing.Color.FromArgb(51, 51, 51).ToArgb(), rebarWindow.ForeColor.ToArgb());
                });
            }
            finally
            {
                saved.Restore();
            }
        }

        [Fact]
        public void GoToRibbonShowsTheCustomUI()
        {
            WithCustomUI("Document", (word, document, addin, paneForm, pane) =>
            {
                // The menu pane's Load builds the custom UI without showing it.
                Assert.False(paneForm.Visible);
                Assert.False(pane.Parent.Visible);

                pane.Manager.ExecuteCommandAsync("BriraLin.Word.GoToRibbon");
                RunMessagesUntil(() => paneForm.Visible);

                Assert.True(paneForm.Visible);
                Assert.True(pane.Parent.Visible);
            });
        }

        /// <summary>
        /// A value under HKCU as it was before a test: restored (or removed, with the keys the test made) afterwards.
        /// </summary>
        private sealed class RegistryState
        {
            private string path;
            private string name;
            private object value;
            private RegistryValueKind kind;
            private string firstMadeKey;   // the first key of the path that did not exist, or null

            public static RegistryState Save(string path, string name)
            {
                RegistryState state = new RegistryState { path = path, name = name };
                string[] parts = path.Split('\\');
                for (int i = 1; i <= parts.Length; i++)
                {
                    string sub = string.Join("\\", parts, 0, i);
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sub))
                    {
                        if (key == null)
                        {
                            state.firstMadeKey = sub;
                            return state;
                        }
                        if (i == parts.Length)
                        {
                            state.value = key.GetValue(name);
                            if (state.value != null)
                                state.kind = key.GetValueKind(name);
                        }
                    }
                }
                return state;
            }

            public void Restore()
            {
                if (firstMadeKey != null)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(firstMadeKey, false);
                    return;
                }
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true))
                {
                    if (value != null)
                        key.SetValue(name, value, kind);
                    else
                        key.DeleteValue(name, false);
                }
            }
        }
    
        [Fact]
        public void TheRecentFilesDropDownListsWordsRecentFilesEachTimeItOpensAndReopensOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BriraLinRecent-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "Report.txt");
            File.WriteAllText(path, "Quarterly report");
            try
            {
                using (WordSession s = new WordSession("Open document"))
                {
                    // Word's recent files: one on this machine, one in the cloud (left out of the menu).
                    s.Word.RecentFiles.Add("https://cloud.example/team/Shared.docx");
                    s.Word.RecentFiles.Add(path);
                    UIItemInfo recent = s.Pane.Manager.AllInfos.Values.OfType<UIItemInfo>().First(info => info.UICommand is OpenPreviousMenuImpl);
                    ToolStripDropDownItem item = (ToolStripDropDownItem)recent.UICommand.Control;

                    // File (F2) > Open Previous (F1), twice: the drop-down fills itself with the recent files as it opens.
                    for (int opening = 0; opening < 2; opening++)
                    {
                        s.Press(Keys.Escape);
                        s.Press(Keys.Escape);
                        WordSession.RunUntil(() => !item.DropDown.Visible);
                        s.Press(Keys.F2);
                        s.Press(Keys.F1);
                        WordSession.RunUntil(() => item.DropDown.Visible);
                        UIItemInfo file = recent[recent.CommandId].Items.Cast<UIItemInfo>().Single(info => info.CommandId == "BriraLin.Word.OpenPreviousAsync");
                        Assert.Contains(file.UICommand.Control as ToolStripItem, item.DropDownItems.Cast<ToolStripItem>());
                    }

                    // Its key opens the file in Word.
                    s.Press(Keys.F1);
                    WordSession.RunUntil(() => s.Word.Documents.Count == 2);
                    Assert.Equal(path, s.Word.ActiveDocument.FullName);
                    Assert.Contains("Quarterly report", s.Word.ActiveDocument.Content.Text);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AlignLeftRunsWordsAlignLeftCommand()
        {
            using (WordSession s = new WordSession("Aligned shapes"))
            {
                s.Run("BriraLin.Word.AlignLeft");
                WordSession.RunUntil(() => s.Addin.ExecutedRibbonControls.Count > 0);
                Assert.Equal(new[] { "ObjectsAlignLeftSmart" }, s.Addin.ExecutedRibbonControls);
            }
        }

        /// <summary>
        /// Runs the test on a user profile without the add-in's settings key (no theme, no themes folder chosen) and
        /// puts the key back as it was.
        /// </summary>
        private static void OnFreshProfile(Action test)
        {
            const string settings = @"Software\BriraLinWordAddIn";
            FieldInfo themesFolder = typeof(HostUIContainer).GetField("themesFolder", BindingFlags.Static | BindingFlags.NonPublic);
            RegistryState theme = RegistryState.Save(settings, "Theme"), folder = RegistryState.Save(settings, "ThemesFolder");
            Registry.CurrentUser.DeleteSubKeyTree(settings, false);
            themesFolder.SetValue(null, null);
            try
            {
                test();
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(settings, false);
                Registry.CurrentUser.CreateSubKey(settings).Dispose();
                theme.Restore();
                folder.Restore();
                themesFolder.SetValue(null, null);
            }
        }

        [Fact]
        public void TheUiThemeChosenOnAFreshProfileIsKeptForTheNextStart()
        {
            OnFreshProfile(() =>
            {
                using (WordSession s = new WordSession("Document"))
                {
                    // BriraLin (F1) > More (F12) > Color Themes (F4): the themes, each on its key.
                    s.Press(Keys.F1);
                    s.Press(Keys.F12);
                    s.Press(Keys.F4);
                    UIItemInfo themes = s.Pane.Manager.AllInfos.Values.OfType<UIItemInfo>().First(info => info.UICommand is ColorThemesMenuImpl);
                    WordSession.RunUntil(() => ((ToolStripDropDownItem)themes.UICommand.Control).DropDown.Visible);
                    UIItemInfo darkGray = themes[themes.CommandId].Items.Cast<UIItemInfo>().Single(info => ((MenuItemInfo)info).Label == "Dark Gray");
                    s.Press(darkGray.FunctionKeyInfo.Key);
                    WordSession.RunUntil(() => s.Pane.CurrentThemeName == "Dark Gray");
                    Assert.Equal("Dark Gray", s.Pane.CurrentThemeName);
                }
                using (WordSession s = new WordSession("Document"))
                    Assert.Equal("Dark Gray", s.Pane.CurrentThemeName);
            });
        }

        [Fact]
        public void TheThemeEditorSavesFromItsNameBox()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BriraLinThemes-" + Guid.NewGuid().ToString("N"));
            OnFreshProfile(() =>
            {
                using (WordSession s = new WordSession("Document"))
                {
                    s.Pane.SetThemesFolder(folder);
                    // The editor opens with the focus in the name box: the user types a name, Enter ends it, the
                    // next Enter saves the theme under it.
                    WordSession.Play(() => s.Run("BriraLin.EditColorTheme"),
                        WordSession.When("ColorThemeEditorDialog", editor =>
                        {
                            s.Type("Mine");
                            s.Press(Keys.Return);
                            s.Press(Keys.Return);
                        }));
                    Assert.True(File.Exists(Path.Combine(folder, "Mine.xml")), "not saved: " + string.Join(", ", Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0]));
                    Assert.Equal("Mine", s.Pane.CurrentThemeName);
                }
            });
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }
    }
}
