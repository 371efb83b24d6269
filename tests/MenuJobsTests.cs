// The menu's own jobs on the pane the add-in builds for a Word window (wdUI.xml, every command WordCommands.Init
// registers): keys handed to the container as the host's keyboard hook hands them, the quick command bar (QCB) rows,
// the keyboard drop-down menu (KDDM) mode, exporting and deleting the QCBs, and the themed message box in confirm
// mode. The pane keeps the user's customisation beside wdUI.xml; each test puts those files back as they were.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.Dialogs;
using BriraLin.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class MenuJobsTests
    {
        #region helpers

        /// <summary>
        /// A Word stand-in with one document, the add-in connected to it and the menu pane built on a Word-wide
        /// window; runs the test, takes the pane away and puts the customisation files back.
        /// </summary>
        private static void WithPane(Action<HostUIContainer> test, string customUI = null)
        {
            KeepingCustomUI(customFile => WithPaneOn(customFile, test), customUI);
        }

        /// <summary>
        /// Runs the test on the customisation file beside wdUI.xml (written first when one is given) and puts that
        /// file and the QCB layout beside it back as they were.
        /// </summary>
        private static void KeepingCustomUI(Action<string> test, string customUI = null)
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(AddinModule).Assembly.CodeBase).LocalPath);
            string customFile = Path.Combine(dir, "Xml", "wdCustomUI.xml");
            string[] kept = { customFile, Path.ChangeExtension(customFile, ".qcb.xml") };
            Dictionary<string, byte[]> saved = kept.Where(File.Exists).ToDictionary(f => f, File.ReadAllBytes);
            if (customUI != null)
                File.WriteAllText(customFile, customUI, System.Text.Encoding.UTF8);
            try
            {
                test(customFile);
            }
            finally
            {
                foreach (string file in kept)
                {
                    if (saved.ContainsKey(file))
                        File.WriteAllBytes(file, saved[file]);
                    else if (File.Exists(file))
                        File.Delete(file);
                }
            }
        }

        private static void WithPaneOn(string customFile, Action<HostUIContainer> test)
        {
            Word.ApplicationClass word = new Word.ApplicationClass();
            word.CreateDocument("Document1", "Hello world\rSecond paragraph");
            // Inside Word the module makes the rebar manager itself (this process is not called winword).
            using (AppRebarManager rebars = new AppRebarManager())
            using (AddinModule addin = new AddinModule())
            using (Form window = new Form { Size = new System.Drawing.Size(1400, 400) })
            {
                addin.ConnectHost(word);
                object[] args = { null, null };
                typeof(AddinModule).GetMethod("rebarManager_OnCreateClientPane", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(addin, args);
                HostUIContainer pane = args[1] as HostUIContainer;
                Assert.NotNull(pane);
                Assert.Equal(customFile, pane.XmlCustomUIFilePath);
                window.Controls.Add(pane);
                // The pane is on screen, as in Word: only items on screen run from their keys.
                window.Show();
                ToolStrip top = (ToolStrip)pane.Manager.TopMenuInfo.UICommand.Control;
                RunUntil(() => top.Items.Cast<ToolStripItem>().Any(item => item.Visible));
                try
                {
                    test(pane);
                }
                finally
                {
                    pane.Dispose();
                }
            }
        }

        /// <summary>Presses and releases a key as the host's keyboard hook hands it to the container.</summary>
        private static void Press(HostUIContainer pane, Keys key)
        {
            bool handled = false;
            pane.OnKeyDown((int)key, Keys.None, false, ref handled);
            handled = false;
            pane.OnKeyUp((int)key, Keys.None, ref handled);
        }

        /// <summary>Runs the messages until done(), bounded far above what a busy machine takes.</summary>
        private static void RunUntil(Func<bool> done)
        {
            WordSession.RunUntil(done);
        }

        /// <summary>The item of a menu whose command is of the given type (Esc, Next QCB ...).</summary>
        private static UIItemInfo ItemOf<T>(UIItemInfo menu)
        {
            return menu.Items.Cast<UIItemInfo>().First(item => item.UICommand is T);
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        #endregion

        [Fact]
        public void EscapeOnAQcbRowGoesBackUpToTheTopMenu()
        {
            WithPane(pane =>
            {
                XmlUIManager manager = pane.Manager;
                MenuInfo row1 = manager.QCBRow1MenuInfo;
                Assert.NotNull(row1);

                // The top menu and the row label their items with the function key that runs them.
                ToolStrip top = (ToolStrip)manager.TopMenuInfo.UICommand.Control;
                Assert.Contains(top.Items.Cast<ToolStripItem>(), item => item.Text.StartsWith("F1 "));

                row1.Execute(null);
                Assert.True(manager.IsInfoActive(row1));
                Assert.True(manager.IsQCBRowsActive);

                // Escape runs the row's Esc item, found by its function key.
                UIItemInfo esc = ItemOf<ESCImpl>(row1);
                Press(pane, esc.FunctionKeyInfo.Key);

                Assert.False(manager.IsQCBRowsActive);
                Assert.True(manager.IsMainMenuActive);
            });
        }

        [Fact]
        public void ShowQcbOpensRowOneAndNextQcbTheRowAfterIt()
        {
            WithPane(pane =>
            {
                // The Format QCB is longer than the row: its ordinary items give way, its Next QCB stays.
                List<string> firstTwo = new List<string> { "qcb_format", "qcb_clipboard" };
                pane.ArrangeVisibleQCBs(firstTwo, firstTwo.Concat(pane.QCBOrder.Except(firstTwo)).ToList(), null, null, false, false);
                pane.SetQCBRowVisibleCount(2, true);
                XmlUIManager manager = pane.Manager;
                MenuInfo row1 = manager.QCBRow1MenuInfo, row2 = manager.QCBRow2MenuInfo;
                Assert.NotNull(row2);
                List<string> notified = new List<string>();
                pane.OnNotifyModule += (sender, name) => notified.Add(name);

                UIItemInfo showItem = manager.AllCommands["BriraLin.QCBShow"] as UIItemInfo;
                Assert.NotNull(showItem);
                showItem.Execute(null);

                Assert.True(manager.IsInfoActive(row1));
                Assert.False(manager.IsInfoActive(row2));

                UIItemInfo next = ItemOf<NextQCBImpl>(row1);
                Press(pane, next.FunctionKeyInfo.Key);

                Assert.True(manager.IsInfoActive(row2));
                Assert.False(manager.IsInfoActive(row1));
                Assert.Equal(new[] { "top-esc-command", "top-esc-command" }, notified.ToArray());
            });
        }

        [Fact]
        public void InKddmModeAFunctionKeyOpensTheDropDownOfItsToolbarItem()
        {
            using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
            {
                XmlUIManager manager = s.Pane.Manager;
                s.Run("BriraLin.ShowKDDM");
                WordSession.RunUntil(() => s.Pane.MenuMode == HostUIContainer.MenuModes.KDDM);
                Assert.False(s.Pane.KDDMBounds.IsEmpty);

                // F2 is the toolbar's Clipboard item (on the top menu it would open File).
                s.Press(Keys.F2);
                ToolStripDropDown clipboard = (ToolStripDropDown)((HostUICommand)s.Pane.Commands["BriraLin.KDDMDropDownPopup2"]).Control;
                WordSession.RunUntil(() => clipboard.Visible);
                Assert.Equal("kddm_item2", manager.KDDMInfo.ActiveDropDown.Id);
                Assert.Contains("Paste", clipboard.Items.Cast<ToolStripItem>().Select(item => item.Text));

                s.Run("BriraLin.ShowKDDM");
                WordSession.RunUntil(() => s.Pane.MenuMode == HostUIContainer.MenuModes.Default);
                Assert.True(s.Pane.KDDMBounds.IsEmpty);
            }
        }

        [Fact]
        public void QcbSelectAndCreateDialogsMakeANamedBar()
        {
            KeepingCustomUI(customFile =>
            {
                using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
                {
                    // BriraLin (F1) > QCB Select Item (F6); in the select dialog the key after the bars creates one,
                    // in the create dialog F12 names it. The create dialog runs inside the select dialog's key.
                    Form create = null;
                    WordSession.Play(() => { s.Press(Keys.F1); s.Press(Keys.F6); },
                        WordSession.When("QCBSelectForm", select =>
                        {
                            s.Press(Keys.F1 + s.Pane.QCBList.Count);
                            WordSession.RunUntil(() => create != null && !create.Visible);
                            s.Press(Keys.Return);
                        }),
                        WordSession.When("QCBCreateForm", form =>
                        {
                            s.Press(Keys.F12);
                            s.Type("Mine");
                            s.Press(Keys.Return);
                            s.Press(Keys.Return);
                            create = form;
                        }));

                    string id = s.Pane.QCBList.Keys.Single(key => s.Pane.GetQCBNameByID(key) == "Mine");
                    Assert.Contains(id, s.Pane.QCBSelectedIDs.Keys);
                    Assert.Contains("qcb_clipboard", s.Pane.QCBSelectedIDs.Keys);
                    Assert.Contains("id=\"" + id + "\"", File.ReadAllText(customFile));
                }
            });
        }

        [Fact]
        public void FindBoxFindsACommandByAWordTypedThroughTheHookAndRunsIt()
        {
            using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
            {
                XmlUIManager manager = s.Pane.Manager;
                TextBox box = ((BriraLin.Menus.MyToolStripFindBox)manager.FindBoxInfo.UICommand.Control).InnerControl.TextBox;
                BriraLin.Common.Win32.PostMessage(box.Handle, BriraLin.Common.Win32.WM_LBUTTONDOWN, (IntPtr)1, IntPtr.Zero);
                BriraLin.Common.Win32.PostMessage(box.Handle, BriraLin.Common.Win32.WM_LBUTTONUP, IntPtr.Zero, IntPtr.Zero);
                WordSession.RunUntil(() => manager.IsInfoActive(manager.FindBoxInfo));

                // The results list shows the command; Enter in the box opens its menu on it, Enter runs it.
                s.Type("word count");
                BriraLin.Dialogs.ListForm results = null;
                WordSession.RunUntil(() => (results = Application.OpenForms.OfType<BriraLin.Dialogs.ListForm>().FirstOrDefault(form => form.Visible)) != null);
                Assert.Contains("Word Count", results.ItemList.Cast<BriraLin.Dialogs.ListForm.InternalListBoxItem>().Select(item => item.Text));
                WordSession.RunUntil(() => box.Focused);
                s.Press(Keys.Return);
                ToolStripMenuItem wordCount = (ToolStripMenuItem)manager.AllInfos.Values.OfType<MenuItemInfo>().First(info => info.Id == "pp_review_WordCount").UICommand.Control;
                WordSession.RunUntil(() => wordCount.Selected);
                s.Press(Keys.Return);
                WordSession.RunUntil(() => s.Addin.ExecutedRibbonControls.Count > 0);
                Assert.Equal(new[] { "WordCount" }, s.Addin.ExecutedRibbonControls);
            }
        }

        /// <summary>The customisation file of a user who made one QCB of their own ("Mine").</summary>
        private static string CustomUIWithOwnQcb()
        {
            System.Text.StringBuilder xml = new System.Text.StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<customUI xmlns=\"http://bondinterface.org/customui\"><topUI><menus>");
            xml.Append("<qcb id=\"qcb_mine\" title=\"Mine\" itemsInSection=\"4\" showEsc=\"true\" escItemLabel=\"Esc\" nextItemLabel=\"Next QCB\" visibleInUI=\"true\">");
            xml.Append("<menuItem id=\"qcb_mine_1\" label=\"Cut\" commandId=\"BriraLin.Word.Cut\" fkey=\"F1\" />");
            xml.Append("<menuItem id=\"qcb_mine_2\" label=\"Copy\" commandId=\"BriraLin.Word.Copy\" fkey=\"F2\" />");
            xml.Append("</qcb></menus><dropdowns /></topUI></customUI>\n");
            return xml.ToString();
        }

        [Fact]
        public void ExportWritesTheQcbsAndDeleteQcbsClearsThemOnceConfirmed()
        {
            string file = Path.Combine(Path.GetTempPath(), "BriraLinQCBs-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                WithPane(pane =>
                {
                    Assert.Contains("qcb_mine", pane.QCBList.Keys);
                    string[] qcbs = pane.QCBList.Keys.ToArray();

                    // Export in the default menu mode writes the QCBs (ExportCustomUIImpl after its save dialog).
                    Assert.True(pane.SaveToXML(file, CustomXMLFileType.QCBsXML));
                    string written = File.ReadAllText(file);
                    foreach (string id in qcbs)
                        Assert.Contains("id=\"" + id + "\"", written);

                    // "Delete QCBs" asks for the confirm phrase, clears the QCBs half a second later and says so.
                    List<string> boxes = new List<string>();
                    Timer user = new Timer { Interval = 100 };
                    user.Tick += delegate
                    {
                        MessageBoxForm box = MessageBoxForm.Instance;
                        if (box == null || !box.Visible || boxes.Count > 2)
                            return;
                        Control confirm = (Control)Field(box, "confirmText");
                        boxes.Add(box.TextLabel.Text);
                        if (confirm.Visible)
                            confirm.Text = "OKAY";
                        ((IDialogBase)box).ProcessKeyDown(Keys.Return, false);
                        ((IDialogBase)box).ProcessKeyUp(Keys.Return);
                    };
                    user.Start();
                    try
                    {
                        UIItemInfo reset = pane.Manager.AllCommands["BriraLin.ResetCustomUI"] as UIItemInfo;
                        Assert.NotNull(reset);
                        reset.Execute(null);
                        RunUntil(() => boxes.Count == 2 && MessageBoxForm.Instance == null);
                    }
                    finally
                    {
                        user.Stop();
                        user.Dispose();
                    }

                    Assert.Equal(2, boxes.Count);
                    Assert.StartsWith("Are you sure you want to delete all QCBs?", boxes[0]);
                    Assert.Equal("QCBs were successfully cleared.", boxes[1]);
                    Assert.Empty(pane.QCBList);
                    Assert.Null(pane.Manager.QCBRow1MenuInfo);
                    Assert.DoesNotContain("qcb_mine", File.ReadAllText(pane.XmlCustomUIFilePath));
                }, CustomUIWithOwnQcb());
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A QCBs file as another user's export writes it: one QCB ("Imported") of three items.</summary>
        private static string ImportedQcbsFile()
        {
            System.Text.StringBuilder xml = new System.Text.StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<customUI xmlns=\"http://bondinterface.org/customui\"><topUI><menus>");
            xml.Append("<qcb id=\"qcb_theirs\" title=\"Imported\" itemsInSection=\"4\" showEsc=\"true\" escItemLabel=\"Esc\" nextItemLabel=\"Next QCB\" visibleInUI=\"true\">");
            xml.Append("<menuItem id=\"_item1\" label=\"Cut\" commandId=\"BriraLin.Word.Cut\" fkey=\"F1\" />");
            xml.Append("<menuItem id=\"_item2\" label=\"Copy\" commandId=\"BriraLin.Word.Copy\" fkey=\"F2\" />");
            xml.Append("<menuItem id=\"_item3\" label=\"Paste\" commandId=\"BriraLin.Word.Paste\" fkey=\"F3\" />");
            xml.Append("</qcb></menus><dropdowns /></topUI></customUI>\n");
            return xml.ToString();
        }

        [Fact]
        public void ImportShowsTheImportedQcbsInPlaceOfTheOldAndKeepsThemForTheNextStart()
        {
            string file = Path.Combine(Path.GetTempPath(), "BriraLinQCBs-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, ImportedQcbsFile(), System.Text.Encoding.UTF8);
            string importedId = null, customUI = null;
            try
            {
                WithPane(pane =>
                {
                    Assert.Contains("qcb_mine", pane.QCBList.Keys);
                    Assert.Contains("qcb_clipboard", pane.QCBList.Keys);

                    // Import in the default menu mode (ImportCustomUIImpl after its open dialog and delay).
                    Assert.True(pane.OpenXML(file, CustomXMLFileType.QCBsXML, true, null));

                    // The imported QCB, under a new id, takes the place of the QCBs shown so far and is checked.
                    MenuInfo imported = Assert.Single(pane.QCBList.Values);
                    Assert.Equal("Imported", imported.Title);
                    Assert.NotEqual("qcb_theirs", imported.Id);
                    importedId = imported.Id;
                    Assert.True(imported.VisibleInUI);
                    Assert.Equal(new[] { importedId }, pane.QCBSelectedIDs.Keys.ToArray());
                    Assert.Equal(new[] { importedId }, pane.QCBOrder.ToArray());
                    Assert.True(pane.Manager.HasCustomQCBs);

                    // It is on row 1 with its items on their keys, and its Esc goes back up to the top menu.
                    XmlUIManager manager = pane.Manager;
                    Assert.Same(imported, manager.QCBRow1MenuInfo);
                    string[] labels = imported.Items.Cast<UIItemInfo>().OfType<MenuItemInfo>()
                        .Where(item => item.UICommand != null && !item.IsSeparator && !item.IsESC && !item.IsNextQCB)
                        .Select(item => item.Label).ToArray();
                    Assert.Equal(new[] { "Cut", "Copy", "Paste" }, labels);
                    Assert.NotNull(ItemOf<NextQCBImpl>(imported));
                    imported.Execute(null);
                    Assert.True(manager.IsInfoActive(imported));
                    Press(pane, ItemOf<ESCImpl>(imported).FunctionKeyInfo.Key);
                    Assert.True(manager.IsMainMenuActive);

                    // The user's customisation file now holds the imported QCB, visible, instead of their own.
                    customUI = File.ReadAllText(pane.XmlCustomUIFilePath);
                    Assert.Contains("id=\"" + importedId + "\"", customUI);
                    Assert.Contains("visibleInUI=\"true\"", customUI);
                    Assert.Contains("BriraLin.Word.Paste", customUI);
                    Assert.DoesNotContain("qcb_mine", customUI);
                }, CustomUIWithOwnQcb());

                // The next start reads the imported QCB from the customisation file.
                WithPane(pane =>
                {
                    Assert.Contains(importedId, pane.QCBList.Keys);
                    Assert.Equal("Imported", pane.QCBList[importedId].Title);
                    Assert.DoesNotContain("qcb_mine", pane.QCBList.Keys);
                }, customUI);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The F-key labels of a popup list's rows, in row order.</summary>
        private static string[] FKeysOf(DropDownForm list)
        {
            return list.ItemList.Cast<BriraLin.Controls.PopupItemBase>().Select(row => row.FKeyControl.Text).ToArray();
        }

        private static string[] FKeys(int count)
        {
            return Enumerable.Range(0, count).Select(i => ((Keys)(Keys.F1 + i)).ToString()).ToArray();
        }

        [Fact]
        public void DropDownRowsArePagedOnF1ToF11AndChosenByTheirKey()
        {
            using (WordSession s = new WordSession("Hello world"))
            {
                HostUIContainer pane = s.Pane;
                using (Form dialog = new Form { Size = new System.Drawing.Size(400, 300) })
                using (DropDownForm list = new DropDownForm())
                {
                    // A dialog's drop-down button (PrintDialog, PrintPreviewDialog) fills the list and opens it under
                    // itself; the open list takes the keys the host's hook hands the container.
                    Button owner = new Button { Text = "F5 Paper size", Width = 160 };
                    dialog.Controls.Add(owner);
                    dialog.Show();
                    list.Init(pane);
                    list.ApplyTheme(pane.CurrentTheme);
                    List<string> chosen = new List<string>();
                    list.OnItemClick += (row, keyboard) => chosen.Add((string)((Control)row).Tag);
                    list.BeginLayout();
                    for (int i = 1; i <= 15; i++)
                    {
                        BriraLin.Controls.PopupImageButton row = new BriraLin.Controls.PopupImageButton { Tag = "Row " + i };
                        row.ItemText.Text = "Row " + i;
                        row.StatusText.Visible = false;
                        row.Init(list, null);
                        row.ApplyTheme(pane.CurrentTheme);
                        list.AddItem(row);
                    }
                    list.EndLayout(owner);
                    list.ShowPopup((IDialogBase)null);
                    Assert.True(list.Visible);
                    BriraLin.Controls.PopupItemBase[] rows = list.ItemList.Cast<BriraLin.Controls.PopupItemBase>().ToArray();

                    // The first page: rows 1..11 on F1..F11; rows 12..15 are off the page and take no mouse.
                    Assert.Equal(FKeys(11), FKeysOf(list).Take(11).ToArray());
                    Assert.All(rows.Skip(11), row => Assert.True(row.MouseLocked));

                    // F12 pages down: the last page shows rows 5..15 on F1..F11.
                    s.Press(Keys.F12);
                    RunUntil(() => FKeysOf(list)[14] == "F11" && !list.IsScrollInProgress);
                    Assert.Equal(FKeys(11), FKeysOf(list).Skip(4).ToArray());
                    Assert.All(rows.Take(4), row => Assert.True(row.MouseLocked));
                    Assert.False(rows[4].MouseLocked);

                    // Escape pages back up to rows 1..11.
                    s.Press(Keys.Escape);
                    RunUntil(() => FKeysOf(list)[0] == "F1" && !list.IsScrollInProgress);
                    Assert.Equal(FKeys(11), FKeysOf(list).Take(11).ToArray());
                    Assert.True(list.Visible);

                    // On the last page F3 chooses its third row, row 7; choosing closes the list.
                    s.Press(Keys.F12);
                    RunUntil(() => FKeysOf(list)[14] == "F11" && !list.IsScrollInProgress);
                    s.Press(Keys.F3);
                    RunUntil(() => chosen.Count > 0);
                    Assert.Equal(new[] { "Row 7" }, chosen.ToArray());
                    Assert.Equal(6, list.SelectedItemIndex);
                    Assert.False(list.Visible);

                    // Opened again it shows the page of the chosen row (the first); Escape there closes it.
                    list.ShowPopup((IDialogBase)null);
                    Assert.True(list.Visible);
                    Assert.Equal("F7", rows[6].FKeyControl.Text);
                    s.Press(Keys.Escape);
                    RunUntil(() => !list.Visible);
                    Assert.False(list.Visible);
                    Assert.Single(chosen);
                }
            }
        }

        [Fact]
        public void ConfirmMessageBoxEntersOnlyOnceThePhraseIsTyped()
        {
            WithPane(pane =>
            {
                List<bool> enterEnabled = new List<bool>();
                Exception failure = null;
                Timer user = new Timer { Interval = 100 };
                user.Tick += delegate
                {
                    MessageBoxForm box = MessageBoxForm.Instance;
                    if (box == null || !box.Visible)
                        return;
                    user.Stop();
                    try
                    {
                        IDialogBase dialog = box;
                        Control enter = (Control)Field(box, "EnterButton");
                        Control confirm = (Control)Field(box, "confirmText");
                        enterEnabled.Add(enter.Enabled);
                        dialog.ProcessKeyDown(Keys.Return, false);
                        dialog.ProcessKeyUp(Keys.Return);
                        Application.DoEvents();
                        Assert.True(box.Visible, "Enter closed the box before the phrase was typed");

                        confirm.Text = "okay";
                        enterEnabled.Add(enter.Enabled);
                        confirm.Text = "OKAY";
                        enterEnabled.Add(enter.Enabled);
                        dialog.ProcessKeyDown(Keys.Return, false);
                        dialog.ProcessKeyUp(Keys.Return);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                        box.Close();
                    }
                };
                user.Start();
                DialogResult result;
                try
                {
                    result = MessageBoxForm.ShowMessageBox(pane.Manager, "Delete all QCBs?", string.Empty, System.Drawing.ContentAlignment.MiddleLeft, true);
                }
                finally
                {
                    user.Stop();
                    user.Dispose();
                }
                if (failure != null)
                    throw new Exception("while using the message box", failure);
                Assert.Equal(new[] { false, false, true }, enterEnabled.ToArray());
                Assert.Equal(DialogResult.OK, result);
            });
        }
    }
}
