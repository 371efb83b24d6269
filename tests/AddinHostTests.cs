// The add-in inside Word, started as the example host starts it: the menu's commands run by id, Word's events raised
// through the framework stand-in, and what the Word stand-in recorded or what the rebar and its pane show read back.
using System;
using BriraLin.AppContainer.Commands.Word;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.Menus;
using Microsoft.Win32;
using ObroVik.MSO;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class AddinHostTests
    {
        [Fact]
        public void FocusGoesBackToTheDocumentWindow()
        {
            using (WordSession s = new WordSession("Focused document"))
            {
                Func<int> focused = () => s.Word.Recorded.Count(what => what == "SetFocus:Document1");
                int before = focused();

                // The menu's Empty item only returns the focus to the document.
                s.Run("BriraLin.Empty");
                WordSession.RunUntil(() => focused() == before + 1);
                Assert.Equal(before + 1, focused());

                // So does the pane when it hands the focus back (the find box, the dialogs).
                s.Pane.DoHostDocumentFocusRequested();
                WordSession.RunUntil(() => focused() == before + 2);
                Assert.Equal(before + 2, focused());
                Assert.Same(s.Document.ActiveWindow, s.Word.ActiveWindow);
                Assert.Empty(s.Addin.ReportedErrors);
            }
        }

        [Fact]
        public void WordsEventsReachTheMenuPane()
        {
            using (WordSession s = new WordSession("Event document"))
            {
                HostUIContainer pane = s.Pane;
                object selection = null;
                bool? cleared = null;
                pane.WindowSelectionChange += (sender, selectionObject) => selection = selectionObject;
                pane.DocumentCompleted += (sender, clear) => cleared = clear;
                ADXWordAppEvents events = s.Addin.GetComponents<ADXWordAppEvents>().Single();
                ADXBackstageView backstage = s.Addin.GetComponents<ADXBackstageView>().Single();

                events.RaiseWindowSelectionChange(s.Word.Selection);
                Assert.Same(s.Word.Selection, selection);

                events.RaiseDocumentBeforeClose(s.Document);
                Assert.Equal(false, cleared);

                // The backstage view covers the document: the menu is disabled while it shows.
                Assert.True(pane.Enabled);
                backstage.RaiseShow();
                Assert.False(pane.Enabled);
                backstage.RaiseHide();
                Assert.True(pane.Enabled);

                // So it is while the window shows a document in Protected View, until a document window is activated
                // in its place; the pane learns then that its Word window has the focus.
                int focused = 0;
                pane.WindowFocused += (sender, e) => focused++;
                events.RaiseProtectedViewWindowActivate(new Word.ProtectedViewWindow { Hwnd = s.Document.ActiveWindow.Hwnd });
                Assert.False(pane.Enabled);
                events.RaiseWindowActivate(s.Document, s.Document.ActiveWindow);
                Assert.True(pane.Enabled);
                Assert.Equal(2, focused);

                // The user closes the menu pane with the × of its caption, Go To Ribbon shows it again, and the user closes
                // it again: the hidden menu leaves a key to Word, and the window activated again shows the pane in it.
                Form menu = pane.FindForm();
                CloseWithItsX(menu);
                s.Run("BriraLin.Word.GoToRibbon");
                WordSession.RunUntil(() => menu.Visible);
                CloseWithItsX(menu);
                Assert.False(s.Rebars.ProcessKeyDown((int)Keys.F2, Keys.None, false));
                s.Rebars.ProcessKeyUp((int)Keys.F2, Keys.None);
                events.RaiseWindowActivate(s.Document, s.Document.ActiveWindow);
                Assert.True(menu.Visible);
                Assert.Same(s.Window, menu.TopLevelControl);
                Assert.Empty(s.Addin.ReportedErrors);
            }
        }

        /// <summary>The user clicks the × of the task pane's caption: the pane is closed.</summary>
        internal static void CloseWithItsX(Form pane)
        {
            Control frame = pane.Parent;
            Rectangle close = CloseButton(TestHost.Field<object>(frame, "fMainParts"));
            IntPtr at = (IntPtr)((close.Y + close.Height / 2) << 16 | (close.X + close.Width / 2));
            BriraLin.Common.Win32.PostMessage(frame.Handle, 0x0201 /* WM_LBUTTONDOWN */, (IntPtr)1, at);
            BriraLin.Common.Win32.PostMessage(frame.Handle, 0x0202 /* WM_LBUTTONUP */, IntPtr.Zero, at);
            WordSession.RunUntil(() => !pane.Visible);
        }

        /// <summary>Where the × of a task pane's caption lies in the pane's frame.</summary>
        private static Rectangle CloseButton(object part)
        {
            if (part.GetType().Name == "AdxPanePartCloseButton")
                return TestHost.Field<Rectangle>(part, "fBounds");
            foreach (object child in TestHost.Field<System.Collections.IList>(part, "fParts"))
            {
                Rectangle close = CloseButton(child);
                if (!close.IsEmpty)
                    return close;
            }
            return Rectangle.Empty;
        }

        [Fact]
        public void TheRebarTakesTheColoursOfWordsUiTheme()
        {
            const string common = @"Software\Microsoft\Office\16.0\Common";
            TestHost.KeepingRegistry(common, new[] { "UI Theme" }, () =>
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(common))
                    key.SetValue("UI Theme", 3, RegistryValueKind.DWord);     // dark gray

                using (WordSession s = new WordSession("Skinned document"))
                {
                    Control rebarWindow = s.Pane.Parent;
                    Assert.IsType<AppRebar.RebarWindow>(rebarWindow);
                    Assert.Equal(System.Drawing.Color.FromArgb(69, 69, 69).ToArgb(), rebarWindow.BackColor.ToArgb());
                    Assert.Equal(System.Drawing.Color.FromArgb(240, 240, 240).ToArgb(), rebarWindow.ForeColor.ToArgb());

                    // The user picks the white theme in Word, which tells the add-in.
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(common))
                        key.SetValue("UI Theme", 5, RegistryValueKind.DWord);
                    s.Addin.RaiseOfficeColorSchemeChanged(OfficeColorScheme.msoOfficeColorSchemeWhite);

                    Assert.Equal(System.Drawing.Color.White.ToArgb(), rebarWindow.BackColor.ToArgb());
                    Assert.Equal(System.Drawing.Color.FromArgb(51, 51, 51).ToArgb(), rebarWindow.ForeColor.ToArgb());
                    Assert.Empty(s.Addin.ReportedErrors);
                }
            });
        }

        [Fact]
        public void GoToRibbonShowsTheCustomUI()
        {
            using (WordSession s = new WordSession("Document"))
            {
                s.Rebars.HideCustomUI();
                Assert.False(s.Pane.Parent.Visible);

                s.Run("BriraLin.Word.GoToRibbon");
                WordSession.RunUntil(() => s.Pane.Parent.Visible);

                Assert.True(s.Pane.Parent.Visible);
                Assert.True(s.Pane.Parent.Parent.Visible);
                Assert.Empty(s.Addin.ReportedErrors);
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

                    // The entry is drawn whole, the path on its lower line.
                    MyToolStripRecentFile entry = item.DropDownItems.OfType<MyToolStripRecentFile>().Single();
                    using (Bitmap shown = new Bitmap(item.DropDown.Width, item.DropDown.Height))
                    {
                        item.DropDown.DrawToBitmap(shown, new Rectangle(Point.Empty, item.DropDown.Size));
                        Assert.Contains(Enumerable.Range(entry.Bounds.Top + entry.Height / 2 + 2, entry.Height / 2 - 2), y =>
                            Enumerable.Range(entry.Bounds.Left, entry.Width).Any(x => shown.GetPixel(x, y).GetBrightness() < 0.5f));
                    }

                    // Its key opens the file in Word.
                    s.Press(Keys.F1);
                    WordSession.RunUntil(() => s.Word.Documents.Count == 2);
                    Assert.Equal(path, s.Word.ActiveDocument.FullName);
                    Assert.Contains("Quarterly report", s.Word.ActiveDocument.Content.Text);

                    // Word shows it in a window of its own, and the add-in gives that window its own menu.
                    int opened = s.Word.ActiveWindow.Hwnd;
                    WordSession.RunUntil(() => s.Rebars[opened] != null && s.Rebars[opened].Pane != null);
                    HostUIContainer pane = s.Rebars[opened].Pane;
                    Assert.NotNull(pane);
                    Assert.NotSame(s.Rebars[(long)s.Window.Handle].Pane, pane);
                    Assert.Equal(opened, (int)pane.TopLevelControl.Handle);
                    Assert.NotNull(pane.Manager.TopMenuInfo);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AlignLeftAndLastRecordRunWordsOwnCommands()
        {
            using (WordSession s = new WordSession("Aligned shapes"))
            {
                s.Run("BriraLin.Word.AlignLeft");
                WordSession.RunUntil(() => s.Addin.ExecutedRibbonControls.Count > 0);
                Assert.Equal(new[] { "ObjectsAlignLeftSmart" }, s.Addin.ExecutedRibbonControls);
                s.Run("BriraLin.Word.LastRecord");
                WordSession.RunUntil(() => s.Addin.ExecutedRibbonControls.Count > 1);
                Assert.Equal(new[] { "ObjectsAlignLeftSmart", "MailMergeGoToLastRecord" }, s.Addin.ExecutedRibbonControls);
            }
        }
    }
}
