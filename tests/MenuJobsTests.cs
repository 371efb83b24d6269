// The menu's own jobs in the add-in started as Word starts it (wdUI.xml, every command WordCommands.Init registers),
// keys handed over as the host's keyboard hook hands them: the quick command bar (QCB) rows and how many of them
// show, kept for the next start; the keyboard drop-down menu (KDDM) mode; the find box; making, exporting, importing
// and deleting QCBs, the deletion confirmed in the themed message box. The pane keeps the user's customisation
// beside wdUI.xml; each test puts those files back as they were.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.Dialogs;
using BriraLin.WordAddIn;
using Xunit;

namespace BriraLin.Tests
{
    public class MenuJobsTests
    {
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

        /// <summary>The item of a menu whose command is of the given type (Esc, Next QCB ...).</summary>
        private static UIItemInfo ItemOf<T>(UIItemInfo menu)
        {
            return menu.Items.Cast<UIItemInfo>().First(item => item.UICommand is T);
        }

        // The viewport dialog sets how many QCB rows show (and keeps the rows for the next start); Show QCB opens
        // row 1, its Next QCB row 2, and Escape on a row goes back up to the top menu.
        [Fact]
        public void QcbRowsShowAsTheViewportDialogSetsAndAreKeptForTheNextStart()
        {
            KeepingCustomUI(customFile =>
            {
                // The Format QCB is longer than the row: its ordinary items give way, its Next QCB stays.
                List<string> firstTwo = new List<string> { "qcb_format", "qcb_clipboard" };
                List<string> order;
                using (WordSession s = new WordSession("Hello world\rSecond paragraph"))
                {
                    HostUIContainer pane = s.Pane;
                    XmlUIManager manager = pane.Manager;
                    Assert.Equal(customFile, pane.XmlCustomUIFilePath);
                    order = firstTwo.Concat(pane.QCBOrder.Except(firstTwo)).ToList();
                    pane.ArrangeVisibleQCBs(firstTwo, order, null, null, false, false);
                    Assert.False(pane.QCBRow2Visible);

                    // The top menu labels its items with the function key that runs them.
                    ToolStrip top = (ToolStrip)manager.TopMenuInfo.UICommand.Control;
                    Assert.Contains(top.Items.Cast<ToolStripItem>(), item => item.Text.StartsWith("F1 "));

                    List<string> seen = new List<string>();
                    WordSession.Play(() => s.Run("BriraLin.QCBViewportDialog"),
                        WordSession.When("QCBViewPortForm", form =>
                        {
                            seen.Add(pane.ActiveDialog == null ? null : pane.ActiveDialog.GetType().Name);
                            s.Press(Keys.F2);
                            s.Press(Keys.Return);
                        }));
                    Assert.Equal(new[] { "QCBViewPortForm" }, seen.ToArray());
                    Assert.Null(pane.ActiveDialog);
                    Assert.Equal(2, pane.QCBRowVisibleCount);
                    Assert.True(pane.QCBRow2Visible);
                    MenuInfo row1 = manager.QCBRow1MenuInfo, row2 = manager.QCBRow2MenuInfo;
                    Assert.Equal("qcb_format", row1.Id);
                    Assert.Equal("qcb_clipboard", row2.Id);

                    s.Run("BriraLin.QCBShow");
                    WordSession.RunUntil(() => manager.IsInfoActive(row1));
                    Assert.True(manager.IsInfoActive(row1));
                    Assert.False(manager.IsInfoActive(row2));
                    Assert.True(manager.IsQCBRowsActive);

                    // Escape runs the row's Esc item, found by its function key.
                    s.Press(ItemOf<ESCImpl>(row1).FunctionKeyInfo.Key);
                    Assert.False(manager.IsQCBRowsActive);
                    Assert.True(manager.IsMainMenuActive);

                    List<string> notified = new List<string>();
                    pane.OnNotifyModule += (sender, name) => notified.Add(name);
                    s.Run("BriraLin.QCBShow");
                    WordSession.RunUntil(() => manager.IsInfoActive(row1));
                    s.Press(ItemOf<NextQCBImpl>(row1).FunctionKeyInfo.Key);
                    Assert.True(manager.IsInfoActive(row2));
                    Assert.False(manager.IsInfoActive(row1));
                    Assert.Equal(new[] { "top-esc-command", "top-esc-command" }, notified.ToArray());
                }

                using (WordSession s = new WordSession("Hello world"))
                {
                    HostUIContainer pane = s.Pane;
                    Assert.Equal(2, pane.QCBRowVisibleCount);
                    Assert.Equal(order, pane.QCBOrder.ToList());
                    Assert.Equal(firstTwo, pane.QCBSelectedIDs.Keys.ToList());
                    Assert.True(pane.QCBRow2Visible);
                    Assert.Equal("qcb_format", pane.Manager.QCBRow1MenuInfo.Id);
                    Assert.Equal("qcb_clipboard", pane.Manager.QCBRow2MenuInfo.Id);
                }
            });
        }

        // BriraLin (F1) > Show KDDM (F3). There a function key opens the drop-down of its toolbar item, also while
        // another is open; Down moves in the drop-down and Return runs the entry chosen.
        [Fact]
        public void InKddmModeFunctionKeysOpenTheDropDownsWhoseKeysRunTheirCommands()
        {
            using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
            {
                XmlUIManager manager = s.Pane.Manager;
                s.Press(Keys.F1);
                s.Press(Keys.F3);
                WordSession.RunUntil(() => s.Pane.MenuMode == HostUIContainer.MenuModes.KDDM);
                Assert.False(s.Pane.KDDMBounds.IsEmpty);

                // F2 is the toolbar's Clipboard item (on the top menu it would open File).
                s.Press(Keys.F2);
                ToolStripDropDown clipboard = (ToolStripDropDown)((HostUICommand)s.Pane.Commands["BriraLin.KDDMDropDownPopup2"]).Control;
                WordSession.RunUntil(() => clipboard.Visible);
                Assert.Equal("kddm_item2", manager.KDDMInfo.ActiveDropDown.Id);
                Assert.Contains("Paste", clipboard.Items.Cast<ToolStripItem>().Select(item => item.Text));

                // F7 goes on to Table, whose fifth entry is Merge Cells.
                s.Press(Keys.F7);
                ToolStripDropDown table = (ToolStripDropDown)((HostUICommand)s.Pane.Commands["BriraLin.KDDMDropDownPopup7"]).Control;
                WordSession.RunUntil(() => table.Visible);
                Assert.False(clipboard.Visible);
                Assert.Equal("kddm_item7", manager.KDDMInfo.ActiveDropDown.Id);
                for (int i = 0; i < 4; i++)
                    s.Press(Keys.Down);
                Assert.Equal("Merge Cells", table.Items.Cast<ToolStripItem>().Single(item => item.Selected).Text);
                s.Press(Keys.Return);
                WordSession.RunUntil(() => s.Addin.ExecutedRibbonControls.Count > 0);
                Assert.Equal(new[] { "MergeCells" }, s.Addin.ExecutedRibbonControls);
                Assert.False(table.Visible);

                s.Run("BriraLin.ShowKDDM");
                WordSession.RunUntil(() => s.Pane.MenuMode == HostUIContainer.MenuModes.Default);
                Assert.True(s.Pane.KDDMBounds.IsEmpty);
            }
        }

        // A user's customisation that renames a KDDM toolbar item and carries an XML comment among its drop-downs
        // is read at the start and kept, not deleted as a file that failed to merge.
        [Fact]
        public void ACustomKddmWithACommentAmongItsDropDownsIsKept()
        {
            System.Text.StringBuilder xml = new System.Text.StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<customUI xmlns=\"http://bondinterface.org/customui\"><topUI><menus>");
            xml.Append("<kddm id=\"kddMenu\" title=\"KDDM\" showEsc=\"false\">");
            xml.Append("<menuItem id=\"kddm_item1\" label=\"File\" shortLabel=\"File\" commandId=\"BriraLin.KDDMMenuItem1\" fkey=\"F1\" />");
            xml.Append("<menuItem id=\"kddm_item2\" label=\"Paste Board\" shortLabel=\"Paste Board\" commandId=\"BriraLin.KDDMMenuItem2\" fkey=\"F2\" />");
            xml.Append("</kddm></menus><dropdowns><!-- my clipboard entries -->");
            xml.Append("<dropdownMenu id=\"dd_kddm_item2\" kddmId=\"kddm_item2\">");
            xml.Append("<menuItem id=\"dd2_Paste\" label=\"Paste\" shortLabel=\"Paste\" commandId=\"BriraLin.Word.Paste\" />");
            xml.Append("</dropdownMenu></dropdowns></topUI></customUI>\n");
            KeepingCustomUI(customFile =>
            {
                using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
                {
                    Assert.True(File.Exists(customFile));
                    s.Press(Keys.F1);
                    s.Press(Keys.F3);
                    WordSession.RunUntil(() => s.Pane.MenuMode == HostUIContainer.MenuModes.KDDM);
                    ToolStrip kddm = (ToolStrip)s.Pane.Manager.KDDMInfo.UICommand.Control;
                    Assert.Contains("F2 Paste Board", kddm.Items.Cast<ToolStripItem>().Select(item => item.Text));
                }
            }, xml.ToString());
        }

        [Fact]
        public void QcbSelectAndCreateDialogsMakeANamedBar()
        {
            string[] slots = { "F2 BriraLin.Word.BlankPage", "F3 BriraLin.Word.PasteKeepTextOnly", "F4 BriraLin.Word.PasteKeepSourceFormatting", "F9 BriraLin.Word.SpellingGrammar" };
            KeepingCustomUI(customFile =>
            {
                using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
                {
                    // BriraLin (F1) > QCB Select Item (F6); in the select dialog the key after the bars creates one.
                    // In the create dialog a slot's key edits it, which the dialog's menu fills: F2 Insert (F4) > Blank
                    // Page (F5), F3 Home (F3) > Paste Keep Text Only (F7), F9 Review (F9) > Spelling Grammar (F2); F12
                    // names the bar, and F4 takes Home > Paste Keep Source Formatting (F8). What the first row cannot
                    // hold goes on in the next. The create dialog runs inside the select dialog's key.
                    Form create = null;
                    int rows = 0;
                    WordSession.Play(() => { s.Press(Keys.F1); s.Press(Keys.F6); },
                        WordSession.When("QCBSelectForm", select =>
                        {
                            s.Press(Keys.F1 + s.Pane.QCBList.Count);
                            WordSession.RunUntil(() => create != null && !create.Visible);
                            s.Press(Keys.Return);
                        }),
                        WordSession.When("QCBCreateForm", form =>
                        {
                            // Keys wait while the dialog's menu slides.
                            foreach (Keys key in new[] { Keys.F2, Keys.F4, Keys.F5, Keys.F3, Keys.F3, Keys.F7, Keys.F9, Keys.F9, Keys.F2, Keys.F12 })
                            {
                                s.Press(key);
                                WordSession.RunUntil(() => !TestHost.Field<bool>(form, "menuSliding"));
                            }
                            s.Type("Northern Sales");
                            s.Press(Keys.Return);
                            foreach (Keys key in new[] { Keys.F4, Keys.F3, Keys.F8 })
                            {
                                s.Press(key);
                                WordSession.RunUntil(() => !TestHost.Field<bool>(form, "menuSliding"));
                            }
                            rows = TestHost.Field<int>(form, "rowCount");
                            s.Press(Keys.Return);
                            create = form;
                        }));

                    Assert.Equal(2, rows);
                    string id = s.Pane.QCBList.Keys.Single(key => s.Pane.GetQCBNameByID(key) == "Northern Sales");
                    string[] selected = s.Pane.QCBSelectedIDs.Keys.ToArray();
                    Assert.Contains(id, selected);
                    Assert.Equal(slots, SlotsOf(s.Pane, "Northern Sales"));
                    Assert.Contains("qcb_clipboard", selected);
                    Assert.Contains("id=\"" + id + "\"", File.ReadAllText(customFile));

                    // With two rows the new bar shows on row 2. Opened again (the same form), the select dialog shows
                    // every selected bar checked; the new bar's key held opens it for editing, where the key is let go,
                    // F12 names it anew, Enter saves it; a second bar is made, and Enter keeps both: the row shows the new
                    // name. What the dialogs have let go of is collected before the key, as it is at some time in a session.
                    WordSession.Play(() => s.Run("BriraLin.QCBViewportDialog"), WordSession.When("QCBViewPortForm", form =>
                    {
                        s.Press(Keys.F2);
                        s.Press(Keys.Return);
                    }));
                    string[] shownChecked = null;
                    Form edit = null, made = null;
                    Keys bar = Keys.F1 + s.Pane.QCBOrder.IndexOf(id);
                    // In QCB select the bar's key, held, opens its edit dialog; after it the key after the rows shown
                    // makes a bar (newBar), and Enter leaves the select dialog.
                    Func<Control, int> shown = null;
                    shown = c => c.Controls.Cast<Control>().Sum(row => (row is QCBSelector && row.Visible ? 1 : 0) + shown(row));
                    Func<Action<Form>, WordSession.Step> holdBar = before => WordSession.When("QCBSelectForm", select =>
                    {
                        before(select);
                        s.Rebars.ProcessKeyDown((int)bar, Keys.None, false);
                        s.Rebars.ProcessKeyDown((int)bar, Keys.None, true);
                        WordSession.RunUntil(() => edit != null && !edit.Visible);
                        made = null;
                        s.Press(Keys.F1 + shown(select));
                        WordSession.RunUntil(() => made != null && !made.Visible);
                        s.Press(Keys.Return);
                    });
                    // In the create/edit dialog F12 and a title name the bar, and two Enters save it.
                    Action<string> name = title =>
                    {
                        s.Press(Keys.F12);
                        s.Type(title);
                        s.Press(Keys.Return);
                        s.Press(Keys.Return);
                    };
                    Func<string, WordSession.Step> newBar = title => WordSession.When("QCBCreateForm", form =>
                    {
                        name(title);
                        made = form;
                    });
                    Func<Action, WordSession.Step> inEdit = act => WordSession.When("QCBCreateForm", form =>
                    {
                        s.Rebars.ProcessKeyUp((int)bar, Keys.None);
                        edit = form;
                        act();
                    });
                    WordSession.Play(() => { s.Press(Keys.F1); s.Press(Keys.F6); },
                        holdBar(select =>
                        {
                            shownChecked = TestHost.Field<List<QCBSelector>>(select, "qcbSelectorList")
                                .Where(selector => selector.IsChecked).Select(selector => ((MenuInfo)selector.Tag).Id).ToArray();
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }),
                        inEdit(() => name("Southern Sales")), newBar("Western Sales"));
                    Assert.Equal("Edit Custom Quick Command Bar", ((QCBCreateForm)edit).CaptionText);
                    Assert.Equal(selected.OrderBy(key => key), shownChecked.OrderBy(key => key));
                    Assert.Equal(selected, s.Pane.QCBSelectedIDs.Keys.Take(selected.Length));
                    Assert.Contains("==Southern Sales==", ((ToolStrip)s.Pane.Manager.QCBRow2MenuInfo.UICommand.Control).Items.Cast<ToolStripItem>().Select(item => item.Text));

                    // QCB select opens again with its rows shown; the bar opens for editing again; Del, Enter at "Delete
                    // this QCB?" and Enter delete it, and a bar made after it keeps it deleted.
                    edit = null;
                    WordSession.Play(() => { s.Press(Keys.F1); s.Press(Keys.F6); },
                        holdBar(select => Assert.Equal(s.Pane.QCBList.Count, shown(select))),
                        inEdit(() => s.Press(Keys.Delete)), WordSession.When("MessageBoxForm", box => s.Press(Keys.Return)), newBar("Eastern Sales"));
                    Assert.DoesNotContain(id, s.Pane.QCBList.Keys);
                    // The second bar of the first opening and the bar made after the delete were saved.
                    string[] names = s.Pane.QCBList.Keys.Select(s.Pane.GetQCBNameByID).ToArray();
                    Assert.Contains("Western Sales", names);
                    Assert.Contains("Eastern Sales", names);
                    Assert.DoesNotContain(id, File.ReadAllText(customFile) + File.ReadAllText(Path.ChangeExtension(customFile, ".qcb.xml")));
                }
            });
        }

        [Fact]
        public void TheCreateDialogLeftWhileASlotFlashesClosesAtOnce()
        {
            KeepingCustomUI(customFile =>
            {
                using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
                {
                    // In the create dialog F2 opens a slot, which flashes; Escape lets the slot go and a second Escape
                    // leaves the dialog while it still flashes. Enter leaves the select dialog.
                    Form create = null;
                    bool flashing = false;
                    WordSession.Play(() => { s.Press(Keys.F1); s.Press(Keys.F6); },
                        WordSession.When("QCBSelectForm", select =>
                        {
                            s.Press(Keys.F1 + s.Pane.QCBList.Count);
                            WordSession.RunUntil(() => create != null && create.IsDisposed);
                            s.Press(Keys.Return);
                        }),
                        WordSession.When("QCBCreateForm", form =>
                        {
                            s.Press(Keys.F2);
                            s.Press(Keys.Escape);
                            s.Press(Keys.Escape);
                            flashing = TestHost.Field<System.ComponentModel.BackgroundWorker>(form, "toolStripItemFlasher").IsBusy;
                            create = form;
                        }));
                    Assert.True(flashing);
                }
            });
        }

        [Fact]
        public void TheFrameOfASelectedBarStaysOnItAsTheDialogMoves()
        {
            KeepingCustomUI(customFile =>
            {
                bool framed = false;
                using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
                {
                    // In QCB select F1 selects the first bar, whose frame stays on it as the user drags the dialog;
                    // Enter leaves.
                    WordSession.Play(() => { s.Press(Keys.F1); s.Press(Keys.F6); },
                        WordSession.When("QCBSelectForm", select =>
                        {
                            BriraLin.Controls.ScrollListManager list = TestHost.Field<BriraLin.Controls.ScrollListManager>(select, "scrollableList");
                            s.Press(Keys.F1);
                            select.Location = new System.Drawing.Point(select.Left + 40, select.Top + 30);
                            Application.DoEvents();
                            framed = list.MoveControl.Location == list.BackgroundControl.PointToClient(list.GetItemByIndex(0).PointToScreen(System.Drawing.Point.Empty));
                            s.Press(Keys.Return);
                        }));
                }
                Assert.True(framed);
            });
        }

        /// <summary>The Word commands of the named QCB, each after its function key.</summary>
        private static string[] SlotsOf(HostUIContainer pane, string title)
        {
            return pane.QCBList.Values.Single(qcb => pane.GetQCBNameByID(qcb.Id) == title).Items.OfType<MenuItemInfo>()
                .Where(item => item.CommandId.StartsWith("BriraLin.Word.")).OrderBy(item => item.FunctionKeyInfo.Key)
                .Select(item => item.FunctionKeyInfo.Key + " " + item.CommandId).ToArray();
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

        // A QCB command, then Esc twice: a function key opens its menu again (where the find box holds the focus, it
        // gives the focus to the Word window and hands the key on).
        [Fact]
        public void AFunctionKeyAfterAQcbCommandOpensItsMenu()
        {
            using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
            {
                XmlUIManager manager = s.Pane.Manager;
                s.Run("BriraLin.QCBShow");
                WordSession.RunUntil(() => manager.IsInfoActive(manager.QCBRow1MenuInfo));
                s.Press(Keys.F2);   // Copy
                s.Press(Keys.Escape);
                s.Press(Keys.Escape);

                ToolStrip top = (ToolStrip)manager.TopMenuInfo.UICommand.Control;
                ToolStripDropDownItem briraLin = (ToolStripDropDownItem)top.Items.Cast<ToolStripItem>().First(item => item.Text.StartsWith("F1 "));
                s.Press(Keys.F1);
                WordSession.RunUntil(() => briraLin.DropDown.Visible);
                Assert.True(briraLin.DropDown.Visible);
                s.Press(Keys.Escape);
                WordSession.RunUntil(() => !briraLin.DropDown.Visible);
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

        // Export writes the QCBs; "Delete QCBs" asks for the confirm phrase (Enter does nothing until it is typed),
        // clears the QCBs half a second later and says so.
        [Fact]
        public void ExportWritesTheQcbsAndDeleteQcbsClearsThemOnceConfirmed()
        {
            string file = Path.Combine(Path.GetTempPath(), "BriraLinQCBs-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                KeepingCustomUI(customFile =>
                {
                    using (WordSession s = new WordSession("Hello world"))
                    {
                        HostUIContainer pane = s.Pane;
                        Assert.Contains("qcb_mine", pane.QCBList.Keys);
                        string[] qcbs = pane.QCBList.Keys.ToArray();

                        // Export in the default menu mode writes the QCBs (ExportCustomUIImpl after its save dialog).
                        Assert.True(pane.SaveToXML(file, CustomXMLFileType.QCBsXML));
                        string written = File.ReadAllText(file);
                        foreach (string id in qcbs)
                            Assert.Contains("id=\"" + id + "\"", written);

                        List<string> boxes = new List<string>();
                        List<bool> enterEnabled = new List<bool>();
                        WordSession.Play(() => s.Run("BriraLin.ResetCustomUI"),
                            WordSession.When("MessageBoxForm", form =>
                            {
                                MessageBoxForm box = (MessageBoxForm)form;
                                Control enter = TestHost.Field<Control>(box, "EnterButton");
                                Control confirm = TestHost.Field<Control>(box, "confirmText");
                                boxes.Add(box.TextLabel.Text);
                                enterEnabled.Add(enter.Enabled);
                                s.Press(Keys.Return);
                                Assert.True(box.Visible, "Enter closed the box before the phrase was typed");
                                confirm.Text = "okay";
                                enterEnabled.Add(enter.Enabled);
                                confirm.Text = "OKAY";
                                enterEnabled.Add(enter.Enabled);
                                s.Press(Keys.Return);
                            }));
                        WordSession.Play(() => { }, WordSession.When("MessageBoxForm", box =>
                        {
                            boxes.Add(((MessageBoxForm)box).TextLabel.Text);
                            s.Press(Keys.Return);
                        }));

                        Assert.Equal(new[] { false, false, true }, enterEnabled.ToArray());
                        Assert.Equal(2, boxes.Count);
                        Assert.StartsWith("Are you sure you want to delete all QCBs?", boxes[0]);
                        Assert.Equal("QCBs were successfully cleared.", boxes[1]);
                        Assert.Empty(pane.QCBList);
                        Assert.Null(pane.Manager.QCBRow1MenuInfo);
                        Assert.DoesNotContain("qcb_mine", File.ReadAllText(customFile));
                    }
                }, CustomUIWithOwnQcb());
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The QCBs of ImportedQcbsFile, in the file's order.</summary>
        private static readonly string[] ImportedTitles = { "Imported", "Second", "Third", "Fourth", "Fifth" };

        /// <summary>
        /// A QCBs file as another user's export writes it: one QCB ("Imported") of three items, then four of one item.
        /// </summary>
        private static string ImportedQcbsFile()
        {
            System.Text.StringBuilder xml = new System.Text.StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<customUI xmlns=\"http://bondinterface.org/customui\"><topUI><menus>");
            xml.Append("<qcb id=\"qcb_theirs\" title=\"Imported\" itemsInSection=\"4\" showEsc=\"true\" escItemLabel=\"Esc\" nextItemLabel=\"Next QCB\" visibleInUI=\"true\">");
            xml.Append("<menuItem id=\"_item1\" label=\"Cut\" commandId=\"BriraLin.Word.Cut\" fkey=\"F1\" />");
            xml.Append("<menuItem id=\"_item2\" label=\"Copy\" commandId=\"BriraLin.Word.Copy\" fkey=\"F2\" />");
            xml.Append("<menuItem id=\"_item3\" label=\"Paste\" commandId=\"BriraLin.Word.Paste\" fkey=\"F3\" />");
            xml.Append("</qcb>");
            foreach (string title in ImportedTitles.Skip(1))
            {
                xml.Append("<qcb id=\"qcb_" + title + "\" title=\"" + title + "\" itemsInSection=\"4\" showEsc=\"true\" escItemLabel=\"Esc\" nextItemLabel=\"Next QCB\" visibleInUI=\"true\">");
                xml.Append("<menuItem id=\"_" + title + "1\" label=\"Cut\" commandId=\"BriraLin.Word.Cut\" fkey=\"F1\" /></qcb>");
            }
            xml.Append("</menus><dropdowns /></topUI></customUI>\n");
            return xml.ToString();
        }

        [Fact]
        public void ImportShowsTheImportedQcbsInPlaceOfTheOldAndKeepsThemForTheNextStart()
        {
            string file = Path.Combine(Path.GetTempPath(), "BriraLinQCBs-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, ImportedQcbsFile(), System.Text.Encoding.UTF8);
            try
            {
                KeepingCustomUI(customFile =>
                {
                    string importedId;
                    string[] ids;
                    using (WordSession s = new WordSession("Hello world"))
                    {
                        HostUIContainer pane = s.Pane;
                        Assert.Contains("qcb_mine", pane.QCBList.Keys);
                        Assert.Contains("qcb_clipboard", pane.QCBList.Keys);

                        // Import in the default menu mode (ImportCustomUIImpl after its open dialog and delay).
                        Assert.True(pane.OpenXML(file, CustomXMLFileType.QCBsXML, true, null));

                        // The imported QCBs, under new ids, take the place of the QCBs shown so far and are checked, in
                        // the file's order.
                        ids = pane.QCBSelectedIDs.Keys.ToArray();
                        Assert.Equal(ImportedTitles, ids.Select(key => pane.QCBList[key].Title));
                        Assert.Equal(ids, pane.QCBOrder);
                        Assert.Equal(ids.Length, pane.QCBList.Count);
                        MenuInfo imported = pane.QCBList[ids[0]];
                        Assert.NotEqual("qcb_theirs", imported.Id);
                        importedId = imported.Id;
                        Assert.True(imported.VisibleInUI);
                        Assert.True(pane.Manager.HasCustomQCBs);

                        // It is on row 1 with its items on their keys, and its Esc goes back up to the top menu.
                        XmlUIManager manager = pane.Manager;
                        Assert.Same(imported, manager.QCBRow1MenuInfo);
                        string[] labels = imported.Items.Cast<UIItemInfo>().OfType<MenuItemInfo>()
                            .Where(item => item.UICommand != null && !item.IsSeparator && !item.IsESC && !item.IsNextQCB)
                            .Select(item => item.Label).ToArray();
                        Assert.Equal(new[] { "Cut", "Copy", "Paste" }, labels);
                        Assert.NotNull(ItemOf<NextQCBImpl>(imported));
                        s.Run("BriraLin.QCBShow");
                        WordSession.RunUntil(() => manager.IsInfoActive(imported));
                        Assert.True(manager.IsInfoActive(imported));
                        s.Press(ItemOf<ESCImpl>(imported).FunctionKeyInfo.Key);
                        Assert.True(manager.IsMainMenuActive);

                        // The user's customisation file now holds the imported QCB, visible, instead of their own.
                        string customUI = File.ReadAllText(customFile);
                        Assert.Contains("id=\"" + importedId + "\"", customUI);
                        Assert.Contains("visibleInUI=\"true\"", customUI);
                        Assert.Contains("BriraLin.Word.Paste", customUI);
                        Assert.DoesNotContain("qcb_mine", customUI);
                    }

                    // The next start reads the imported QCBs from the customisation file, checked and listed in the
                    // file's order, the first on row 1.
                    using (WordSession s = new WordSession("Hello world"))
                    {
                        Assert.Equal(ids, s.Pane.QCBSelectedIDs.Keys);
                        Assert.Equal(ids, s.Pane.QCBOrder.Take(ids.Length));
                        Assert.Equal("Imported", s.Pane.QCBList[importedId].Title);
                        Assert.Same(s.Pane.QCBList[importedId], s.Pane.Manager.QCBRow1MenuInfo);
                        Assert.DoesNotContain("qcb_mine", s.Pane.QCBList.Keys);
                    }
                }, CustomUIWithOwnQcb());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
