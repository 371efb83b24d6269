/*
 * Implements the commands behind a color-theme submenu, a theme-editor launcher, per-theme apply
 * items, a placeholder item, an ESC handler, and reset and import actions for custom QCB or KDDM
 * definitions. Each class overrides Id so the menu manager can bind it to entries. Several of them
 * also call the base Execute after their own work. The theme submenu rebuilds its entries every
 * time it drops down and binds each entry to "BriraLin.ApplyColorTheme", which applies the theme
 * named by the entry and marks the active one as pressed. In default mode, reset and import defer
 * their file work to a 500 ms WinForms timer; in KDDM mode they do it at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Menus;
using BriraLin.Dialogs;

namespace BriraLin.AppContainer.Commands
{
    #region User-defined

    /// <summary>
    /// Color theme picker submenu.  Populated lazily so that disk I/O is deferred
    /// until the user actually opens the menu.
    /// </summary>
    public class ColorThemesMenuImpl : PopupImpl
    {
        public override string Id => "BriraLin.ColorThemes";

        /// <summary>
        /// Runs on every drop-down: it reloads and syncs themes, rebuilds the logical item list,
        /// has the manager build the popup from it, and then attaches the resulting controls. Any
        /// exception is logged and the menu still opens, because the base call sits outside the try
        /// block.
        /// </summary>
        protected override void OnDropDownOpening()
        {
            try
            {
                // Reload themes from disk on each open so newly saved themes appear.
                Manager.LoadThemesFromDirectory(Container.ThemesDirectory, false);
                // Auto-import any saved custom themes not yet in the in-memory collection.
                Container.SyncCustomThemes(false);
                // CreatePopupMenu is skipped when no themes are loaded, so the menu keeps whatever
                // it showed before.
                if (BuildThemeItems())
                {
                    if (Manager.CreatePopupMenu((MenuItemInfo)ItemInfo, themeItems))
                    {
                        // The popup's own control receives the generated children; the cast
                        // assumes the manager created a MyToolStripMenuItem for this popup.
                        var popupItem = (MyToolStripMenuItem)ItemInfo.UICommand.Control;
                        CreatePopupItems(ItemInfo, popupItem);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.AppLogger.Error("ColorThemesMenu: failed to build the theme list", ex);
            }
            base.OnDropDownOpening();
        }

        /// <summary>
        /// Fills <see cref="themeItems"/> from <see cref="HostUIManager.Themes"/>.
        /// Each theme becomes a "BriraLin.ApplyColorTheme" item labelled with the theme
        /// name and carrying a function-key shortcut; separators are inserted after
        /// every full section and after every group of eleven items.
        /// </summary>
        private bool BuildThemeItems()
        {
            // The list is reused across openings, so it must be emptied before rebuilding or old
            // entries would repeat.
            themeItems.Clear();

            if (Manager.Themes.Count == 0)
            {
                Common.AppLogger.Warn("ColorThemesMenu: no themes are loaded");
                return false;
            }

            // The popup definition's ItemsInSection sets the section size; a missing definition or
            // a value of 0 disables section separators, leaving only the eleven-item grouping.
            PopupInfo itemInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;
            int itemsInSection = itemInfo == null ? 0 : itemInfo.ItemsInSection;

            var themeList = new List<ThemeInfo>(Manager.Themes.Values);
            Keys fKey = Keys.F1;
            int itemCount = 0;
            // The section counter starts at 1 because it is compared after the current item has
            // been added, so it counts items including the current one.
            int sectionItemCount = 1;

            // Worked example with ItemsInSection 3: items 1–3 get F1–F3 and a separator follows
            // item 3, then the counter restarts. With no sections, the 11th item gets F11, a
            // separator follows it, and item 12 starts again at F1.
            for (int i = 0; i < themeList.Count; i++)
            {
                // Ids are 1-based and positional, e.g. "<popupId>_item4" for the fourth theme, so
                // they change if theme order changes.
                string id = ItemInfo.Id + "_item" + (i + 1);
                themeItems.Add(Manager.GetMenuItemInfoFromTemplate(
                    id, fKey, UIItemInfoTypes.Command, themeList[i].Name,
                    "BriraLin.ApplyColorTheme", null));

                // No separator is ever appended after the last theme, so the list never ends on a
                // separator.
                if (i != themeList.Count - 1)
                {
                    bool sectionFull = itemsInSection > 0 && sectionItemCount == itemsInSection;
                    // itemCount equals 10 while the 11th item of the current group is being
                    // processed, because it is incremented only at the end of each pass.
                    bool groupFull   = itemCount == 10;
                    if (sectionFull | groupFull)
                    {
                        // Setting the counter to 0 here works with the increment below to make the
                        // next item count as 1 in its new section.
                        if (sectionFull) sectionItemCount = 0;
                        themeItems.Add(
                            Manager.GetSeparatorInfoTemplateXml(ItemInfo.Id + "_sep" + (i + 1), false));
                    }
                }

                sectionItemCount++;
                // Function keys advance with every item and wrap from F11 back to F1. This relies
                // on F1 through F11 being consecutive values in the Keys enum.
                fKey++;
                if (fKey > Keys.F11) fKey = Keys.F1;

                itemCount++;
                // At the end of each group of eleven, both counters restart, so a section in
                // progress is cut off at the group boundary and the next group starts a fresh
                // section.
                if (itemCount > 10)
                {
                    itemCount = 0;
                    sectionItemCount = 1;
                }
            }

            // With at least one theme this is always true, since every theme adds one item.
            return themeItems.Count > 0;
        }

        /// <summary>
        /// Recursively converts the logical item tree into concrete WinForms
        /// ToolStripMenuItems and appends them under the parent popup item.
        /// </summary>
        private void CreatePopupItems(UIItemInfo parentInfo, MyToolStripMenuItem parentItem)
        {
            // Children are read from the entry that the parent returns for its own CommandId.
            // Nothing is added when that entry is missing or empty.
            UIItemInfo clonedItemInfo = parentInfo[parentInfo.CommandId];
            if (clonedItemInfo == null || clonedItemInfo.Items.Count == 0)
                return;

            foreach (MenuItemInfo itemInfo in clonedItemInfo.Items)
            {
                // Entries whose command has no ToolStripItem control are skipped entirely and
                // never appear in the drop-down.
                if (!(itemInfo.UICommand.Control is ToolStripItem item))
                    continue;

                // A nested popup is filled before it is attached, so the whole subtree is complete
                // by the time it reaches its parent.
                if (itemInfo.InfoType == UIItemInfoTypes.Popup)
                {
                    var popupItem = (MyToolStripMenuItem)itemInfo.UICommand.Control;
                    CreatePopupItems(itemInfo, popupItem);
                }

                parentItem.DropDownItems.Add(item);
            }
        }

        // ── State ────────────────────────────────────────────────────────────
        private readonly List<MenuItemInfo> themeItems = new List<MenuItemInfo>();
    }

    /// <summary>
    /// Menu item that opens the Color Theme Editor dialog.
    /// </summary>
    public class EditColorThemeImpl : MainMenuItemCommandBase
    {
        public override string Id    => "BriraLin.EditColorTheme";
        public override string Alias => null;

        public override void Execute(string args)
        {
            // In menu edit mode the dialog is not opened, but the base Execute still runs.
            if (!Container.IsMenuEditMode)
                Manager.ExecuteCommandAsync("BriraLin.ColorThemeEditorDialog", null);
            base.Execute(args);
        }
    }

    /// <summary>
    /// Applies the selected color theme and keeps the <c>Pressed</c> state in sync
    /// with <see cref="HostUIContainer.CurrentThemeName"/>.
    /// </summary>
    public class ApplyColorThemeImpl : MainMenuItemCommandBase
    {
        public override string Id    => "BriraLin.ApplyColorTheme";
        public override string Alias => null;

        /// <summary>The name of the theme this item represents, or <c>null</c> if unset.</summary>
        private string ThemeName =>
            ItemInfo is MenuItemInfo mi ? mi.Label : null;

        public override void UpdateState()
        {
            base.UpdateState();
            string theme = ThemeName;
            // The comparison is ordinal and case-sensitive. When there is no label, Pressed is
            // left as the base set it.
            if (!string.IsNullOrEmpty(theme))
                Pressed = string.Equals(theme, Container.CurrentThemeName, StringComparison.Ordinal);
        }

        public override void Execute(string args)
        {
            // The theme name can come from args or from ItemInfo.Label.
            // If both are empty we have no valid theme to apply — log and bail.
            string name = string.IsNullOrEmpty(args) ? ThemeName : args;
            // For example, args "Dark" applies "Dark" whatever the label is, while null or empty
            // args fall back to the label.
            if (string.IsNullOrEmpty(name))
            {
                Common.AppLogger.Warn("ApplyColorTheme: executed without a theme name — ignored");
            }
            else
            {
                Container.SelectTheme(name, false);
            }
            // The base Execute runs whether or not a theme was applied.
            base.Execute(args);
        }
    }

    /// <summary>
    /// Placeholder item.  Clicking it performs no action.
    /// </summary>
    public class DummyCommandImpl : MainMenuItemCommandBase
    {
        public override string Id    => "dummyCommand";
        public override string Alias => null;
        public override HostUICommandTypes Type => HostUICommandTypes.Command;
        public override void UpdateState() { base.UpdateState(); }
        public override void UpdateColorTheme() { base.UpdateColorTheme(); }
        /// <summary>
        /// The base is not called here, so cancel keeps the value the caller passed in.
        /// </summary>
        public override void BeforeExecute(ref bool cancel) { /* intentional no-op */ }
        public override void Execute(string args) { /* intentional no-op */ }
        public override void Close(DropDownClosedReason reason) { /* intentional no-op */ }
    }

    /// <summary>
    /// Handles ESC keydown for a menu item, stepping focus one level up the submenu
    /// hierarchy or closing the whole menu at the top level.
    /// </summary>
    public class ESCImpl : MainMenuItemCommandBase
    {
        public override string Id    => "escMenuItem";
        public override string Alias => null;
        public override HostUICommandTypes Type => HostUICommandTypes.Command;

        public override void UpdateColorTheme() { base.UpdateColorTheme(); }

        /// <summary>
        /// Reads semicolon-separated options from args, then moves focus depending on the kind of
        /// parent. From a row-mode popup it reselects the parent popup. From a first-level popup on
        /// a QCB it re-executes that menu. From a QCB row it steps to the previous row or to the
        /// top menu.
        /// </summary>
        public override void Execute(string args = null)
        {
            bool force        = false;
            int  autoExecute  = -1;
            int  forceToLevel = -1;

            System.Diagnostics.Debug.WriteLine($"###: ESC execute- {ItemInfo.Id}");
            if (args != null)
            {
                // Example: "focus:force;auto-select:2;level:1" yields force true, autoExecute 2
                // and forceToLevel 1. Options that are absent keep -1, which means "not given"
                // below.
                List<string> param = new List<string>(args.Split(';'));

                int found = param.FindIndex(el => el.Contains("focus:force"));
                // force becomes true only when one token is exactly "focus:force"; a token that
                // merely contains it leaves force false.
                if (found >= 0) force = param.Contains("focus:force");

                found = param.FindIndex(el => el.Contains("auto-select:"));
                // int.Parse throws on a non-numeric value after the colon, and nothing in this
                // method catches it.
                if (found >= 0) autoExecute = int.Parse(param[found].Split(':')[1]);

                found = param.FindIndex(el => el.Contains("level:"));
                if (found >= 0) forceToLevel = int.Parse(param[found].Split(':')[1]);
            }

            if (ItemInfo.ParentInfo is PopupInfo popupInfo)
            {
                // Row-mode popups hand focus back to their parent popup instead of closing. The
                // grandparent is made visible first so the parent popup can be selected.
                if (popupInfo.RowMode)
                {
                    if (popupInfo.ParentPopupInfo != null)
                    {
                        Manager.EnsureVisible(popupInfo.ParentPopupInfo.ParentInfo, false, false);
                        if (args != null)
                        {
                            // The options are passed as alternating name/value pairs;
                            // "auto-select" and "level" are added only when the caller supplied
                            // them.
                            List<object> extra = new List<object>
                                { "focus", force };
                            if (autoExecute >= 0)
                            {
                                extra.Add("auto-select");
                                extra.Add(autoExecute);
                            }
                            if (forceToLevel >= 0)
                            {
                                extra.Add("level");
                                extra.Add(forceToLevel);
                            }
                            popupInfo.ParentPopupInfo.Select(
                                !Manager.IsEnsureVisibleMode, extra.ToArray());
                        }
                        else
                        {
                            // Without args, focus is forced, auto-select 2 is used, and the level
                            // stays that of the parent popup.
                            popupInfo.ParentPopupInfo.Select(
                                !Manager.IsEnsureVisibleMode,
                                new object[] { "focus", true, "auto-select", 2,
                                         "level", popupInfo.ParentPopupInfo.Level });
                        }
                    }
                }

                // A first-level popup opened from an item on a QCB menu: re-executing that menu
                // and notifying the module treats the ESC as leaving to the top.
                if (popupInfo.Level == 1 && popupInfo.ParentInfo is MenuItemInfo menuItemInfo)
                {
                    if (menuItemInfo.UICommand != null &&
                        menuItemInfo.UICommand.Control is ToolStripMenuItem item)
                    {
                        if (item.Owner != null && item.Owner.Tag is TagInfo tagInfo)
                        {
                            if (tagInfo.ItemInfo is MenuInfo menuInfo && menuInfo.IsQCB)
                            {
                                tagInfo.ItemInfo.Execute(null);
                                Manager.NotifyModule("top-esc-command");
                            }
                        }
                    }
                }
                else if (popupInfo.ParentInfo is MenuItemInfo miInfo)
                {
                    if (miInfo.UICommand != null &&
                        miInfo.UICommand.Control is ToolStripMenuItem tsItem)
                    {
                        // For deeper popups the parent's drop-down, including its child controls,
                        // is only invalidated so it repaints.
                        if (tsItem.DropDown != null)
                            tsItem.DropDown.Invalidate(true);
                    }
                }
            }
            else if (ItemInfo.ParentInfo is MenuInfo quickMenuInfo)
            {
                if (quickMenuInfo.IsQCB)
                {
                    // All open drop-downs are closed before the previous row is executed.
                    Manager.Close(null, DropDownClosedReason.ForceDropDownClose);
                    // ESC on row N executes row N-1, and ESC on row 1 executes the top menu with
                    // auto-select -1. A null previous row is skipped by the null-conditional call,
                    // and a row after 12 matches no branch.
                    if (ItemInfo.ParentInfo.Equals(Manager.QCBRow1MenuInfo))
                    {
                        Manager.TopMenuInfo.Execute("auto-select:-1");
                    }
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow2MenuInfo))  Manager.QCBRow1MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow3MenuInfo))  Manager.QCBRow2MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow4MenuInfo))  Manager.QCBRow3MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow5MenuInfo))  Manager.QCBRow4MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow6MenuInfo))  Manager.QCBRow5MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow7MenuInfo))  Manager.QCBRow6MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow8MenuInfo))  Manager.QCBRow7MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow9MenuInfo))  Manager.QCBRow8MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow10MenuInfo)) Manager.QCBRow9MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow11MenuInfo)) Manager.QCBRow10MenuInfo?.Execute(null);
                    else if (ItemInfo.ParentInfo.Equals(Manager.QCBRow12MenuInfo)) Manager.QCBRow11MenuInfo?.Execute(null);
                    Manager.NotifyModule("top-esc-command");
                }
                else
                {
                    // A menu that is not a QCB only closes itself.
                    Manager.Close(ItemInfo.ParentInfo, DropDownClosedReason.ForceDropDownClose);
                }
                // Refreshed after either kind of menu parent; popup parents skip this.
                Container.UpdateQuickCommandBarContent(false, false, false);
            }
        }

        public override void Close(DropDownClosedReason reason) { base.Close(reason); }

        public override void CreateMenuItem()
        {
            base.CreateMenuItem();
            // The ESC item is never moved into the overflow drop-down, so it stays on the strip.
            if (Control is ToolStripMenuItem c)
                c.Overflow = ToolStripItemOverflow.Never;
        }
    }

    /// <summary>
    /// Clears custom QCB definitions (default mode) or KDDM definitions (KDDM mode).
    /// Uses a 500 ms delay so the confirmation dialog can dismiss before the file
    /// operation begins.
    /// </summary>
    public class ResetCustomUIImpl : MainMenuItemCommandBase
    {
        private bool disposed    = false;
        private Timer delayTimer = null;

        /// <summary>
        /// base.Dispose runs on every call, but the flag makes the timer cleanup happen at most
        /// once.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (!disposed)
            {
                disposed = true;
                if (delayTimer != null)
                {
                    delayTimer.Stop();
                    delayTimer.Dispose();
                }
            }
        }

        public override string Id    => "BriraLin.ResetCustomUI";
        public override string Alias => null;
        public override HostUICommandTypes Type => HostUICommandTypes.Command;

        /// <summary>
        /// The label and text depend on the current mode. With FKeyName "F3", for example, the
        /// default-mode text is "F3 Delete QCBs". Enabled follows whether custom definitions of
        /// that kind exist.
        /// </summary>
        public override void UpdateState()
        {
            if (Manager.Container.MenuMode == HostUIContainer.MenuModes.Default)
            {
                Enabled = Manager.HasCustomQCBs;
                ((MenuItemInfo)ItemInfo).Label = "Delete QCBs";
                Text = ItemInfo.FunctionKeyInfo.FKeyName + " Delete QCBs";
            }
            else
            {
                Enabled = Manager.HasCustomKDDM;
                ((MenuItemInfo)ItemInfo).Label = "Reset KDDM";
                Text = Text = ItemInfo.FunctionKeyInfo.FKeyName + " Reset KDDM";
            }
            base.UpdateState();
        }

        public override void UpdateColorTheme() { base.UpdateColorTheme(); }
        public override void BeforeExecute(ref bool cancel) { base.BeforeExecute(ref cancel); }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                try
                {
                    // The dialog must return OK before anything is deleted; any other result does
                    // nothing.
                    if (MessageBoxForm.ShowMessageBox(Manager,
                            "Are you sure you want to delete all QCBs?\r\nThis action cannot be undone.",
                            string.Empty, ContentAlignment.MiddleLeft, true)
                        == DialogResult.OK)
                    {
                        if (Container.MenuMode == HostUIContainer.MenuModes.Default)
                        {
                            // One WinForms timer is created lazily and reused. Its Tick runs on
                            // the UI thread after the confirmation dialog has had time to close.
                            if (delayTimer == null)
                            {
                                delayTimer          = new Timer();
                                delayTimer.Interval = 500;
                                delayTimer.Tick    += DelayTimer_Tick;
                            }
                            delayTimer.Start();
                        }
                        else
                        {
                            // In KDDM mode the work is done at once: the UI file is loaded as
                            // KDDM, then reset. The success message appears only when both calls
                            // return true.
                            if (Container.OpenXML(
                                    Container.XmlUIFilePath,
                                    Common.CustomXMLFileType.KDDMXML, true, null))
                            {
                                if (Container.ResetXML(Common.CustomXMLFileType.KDDMXML, true))
                                {
                                    MessageBoxForm.ShowMessageBox(Manager,
                                        "KDDM was successfully cleared.",
                                        string.Empty, ContentAlignment.MiddleLeft, false);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the dialog or the file calls are logged as warnings and do
                    // not escape; base.Execute below still runs.
                    Common.AppLogger.Warn("Suppressed exception", ex);
                }
                base.Execute(args);
            }
        }

        private void DelayTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot per Execute.
            delayTimer.Stop();
            // The mode is checked again here because it may have changed during the 500 ms wait;
            // if it is no longer default, nothing is reset.
            if (Container.MenuMode == HostUIContainer.MenuModes.Default)
            {
                if (Container.ResetXML(Common.CustomXMLFileType.QCBsXML, true))
                {
                    MessageBoxForm.ShowMessageBox(Manager,
                        "QCBs were successfully cleared.",
                        string.Empty, ContentAlignment.MiddleLeft, false);
                }
            }
        }

        /// <summary>
        /// The base Close is not called.
        /// </summary>
        public override void Close(DropDownClosedReason reason) { /* intentional no-op */ }
    }

    /// <summary>
    /// Opens a file picker and imports custom QCB / KDDM XML from the selected file.
    /// Uses a 500 ms delay so the file dialog can dismiss before the import begins.
    /// </summary>
    public class ImportCustomUIImpl : MainMenuItemCommandBase
    {
        private bool disposed    = false;
        private Timer delayTimer = null;
        /// <summary>
        /// The path chosen in Execute is kept here so the delayed Tick can read it; a second import
        /// before the tick overwrites it.
        /// </summary>
        private string fileName;

        public override void Dispose()
        {
            base.Dispose();
            if (!disposed)
            {
                disposed = true;
                if (delayTimer != null)
                {
                    delayTimer.Stop();
                    delayTimer.Dispose();
                }
            }
        }

        public override string Id    => "BriraLin.ImportCustomUI";
        public override string Alias => null;
        public override HostUICommandTypes Type => HostUICommandTypes.Command;

        public override void UpdateState()
        {
            Enabled = true;
            base.UpdateState();
        }

        public override void UpdateColorTheme() { base.UpdateColorTheme(); }
        public override void BeforeExecute(ref bool cancel) { base.BeforeExecute(ref cancel); }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                try
                {
                    // The dialog is disposed when the using block ends, after the chosen path has
                    // been copied or used.
                    using (OpenFileDialog ofd = new OpenFileDialog())
                    {
                        ofd.Title            = "Open custom UI";
                        ofd.DefaultExt       = "xml";
                        ofd.Filter           = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                        ofd.FilterIndex      = 0;
                        // The dialog itself accepts a typed name of a file that does not exist;
                        // only its folder must exist.
                        ofd.CheckFileExists  = false;
                        ofd.CheckPathExists  = true;

                        if (ofd.ShowDialog(Manager.Container) == DialogResult.OK)
                        {
                            if (Container.MenuMode == HostUIContainer.MenuModes.Default)
                            {
                                if (delayTimer == null)
                                {
                                    delayTimer          = new Timer();
                                    delayTimer.Interval = 500;
                                    delayTimer.Tick    += DelayTimer_Tick;
                                }
                                fileName = ofd.FileName;
                                delayTimer.Start();
                            }
                            else
                            {
                                // In KDDM mode the file is loaded right away. Whether the custom
                                // KDDM is updated from the manager's KDDM menus depends on
                                // OpenXML's result.
                                if (Container.OpenXML(ofd.FileName,
                                        Common.CustomXMLFileType.KDDMXML, true, null))
                                {
                                    Container.UpdateCustomKDDM(Manager.KDDMInfo.Menus, null);
                                    MessageBoxForm.ShowMessageBox(Manager,
                                        "KDDM was successfully imported.",
                                        string.Empty, ContentAlignment.MiddleLeft, false);
                                }
                                else
                                {
                                    // A false result from OpenXML is reported as no KDDM found.
                                    MessageBoxForm.ShowMessageBox(Manager,
                                        "No KDDM was found.",
                                        string.Empty, ContentAlignment.MiddleLeft, false);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Common.AppLogger.Warn("Suppressed exception", ex);
                }
                base.Execute(args);
            }
        }

        private void DelayTimer_Tick(object sender, EventArgs e)
        {
            // One-shot, as in the reset command. The import uses the fileName stored by the latest
            // Execute.
            delayTimer.Stop();
            if (Container.MenuMode == HostUIContainer.MenuModes.Default)
            {
                // As with reset, a mode change during the delay skips the import without any
                // message.
                if (Container.OpenXML(fileName, Common.CustomXMLFileType.QCBsXML, true, null))
                {
                    MessageBoxForm.ShowMessageBox(Manager,
                        "QCBs were successfully imported.",
                        string.Empty, ContentAlignment.MiddleLeft, false);
                }
            }
        }

        /// <summary>
        /// The base Close is not called.
        /// </summary>
        public override void Close(DropDownClosedReason reason) { /* intentional no-op */ }
    }

    #endregion
}
