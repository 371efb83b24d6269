/*
 * Wraps a menu separator as a MyToolStripSeparator. The control is built on first read of Control
 * from a MenuItemInfo, and RemoveControl detaches and disposes it. UpdateColorTheme picks popup or
 * menu-bar separator colours based on where the control sits, and an inner theme named by the
 * parent's FontId can override them. BeforeExecute, Execute, Close and Select do nothing.
 */
namespace BriraLin.AppContainer.Commands {
    using System;
    using BriraLin.Menus;
    using System.Drawing;

    /// <summary>
    /// 菜单分隔条的实现。
    /// </summary>
    public class MenuSeparatorImpl : HostUICommand {
        /// <summary>
        /// Stays null while ItemInfo is not a MenuItemInfo, so Control can return null.
        /// </summary>
        private MyToolStripSeparator menuSep = null;

        public override object Control {
            get {
                if (menuSep == null) CreateMenuSep();
                return menuSep;
            }
        }

        /// <summary>
        /// Every separator instance reports this same fixed Id.
        /// </summary>
        public override string Id {
            get { return "menuSeparator"; }
        }

        public override string Alias {
            get { return null; }
        }

        public override HostUICommandTypes Type {
            get { return HostUICommandTypes.MenuSeparator; }
        }

        public override bool SupportPressedState {
            get {
                return false;
            }
        }

        public override void BeforeExecute(ref bool cancel) {

        }

        public override void Execute(string args=null) {

        }

        public override void UpdateColorTheme() {
            base.UpdateColorTheme();
            if (menuSep != null) {
                ThemeInfo ti = Theme;
                Color sbc, sfc;

                Color mbsc = ti.GetColorOf(ThemePartNames.menuBackgroundStartColor);
                Color mfc = ti.GetColorOf(ThemePartNames.menuForegroundColor);
                // When this runs from CreateMenuSep, the new separator is not yet on any
                // ToolStrip, so IsOnDropDown is false and the menu-bar colours apply until the
                // theme is reapplied.
                if (menuSep.IsOnDropDown) {
                    sbc = ti.GetColorOf(ThemePartNames.popupSeparatorInnerColor);
                    sfc = ti.GetColorOf(ThemePartNames.popupSeparatorOuterColor);
                }
                else {
                    sbc = ti.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
                    sfc = ti.GetColorOf(ThemePartNames.menuSeparatorOuterColor);
                }

                MenuItemInfo info = this.ItemInfo as MenuItemInfo;
                if (info != null) {
                    bool isThemeOverrided = false;
                    // Only the parent's FontId is consulted here, never the item's own.
                    if (info.ParentInfo != null) {
                        if (!string.IsNullOrEmpty(info.ParentInfo.FontId)) {
                            if (Theme.InnerThemes.ContainsKey(info.ParentInfo.FontId)) {
                                ti = Theme.InnerThemes[info.ParentInfo.FontId];
                                isThemeOverrided = true;
                            }
                        }
                    }

                    if (isThemeOverrided) {
                        if (ti.ContainsPart(ThemePartNames.menuBackgroundStartColor)) mbsc = ti.GetColorOf(ThemePartNames.menuBackgroundStartColor);
                        if (ti.ContainsPart(ThemePartNames.menuForegroundColor)) mfc = ti.GetColorOf(ThemePartNames.menuForegroundColor);
                        if (menuSep.IsOnDropDown) {
                            if (ti.ContainsPart(ThemePartNames.popupSeparatorInnerColor)) sbc = ti.GetColorOf(ThemePartNames.popupSeparatorInnerColor);
                            if (ti.ContainsPart(ThemePartNames.popupSeparatorOuterColor)) sfc = ti.GetColorOf(ThemePartNames.popupSeparatorOuterColor);
                        }
                        else {
                            if (ti.ContainsPart(ThemePartNames.menuSeparatorInnerColor)) sbc = ti.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
                            if (ti.ContainsPart(ThemePartNames.menuSeparatorOuterColor)) sfc = ti.GetColorOf(ThemePartNames.menuSeparatorOuterColor);
                        }
                    }

                    bool escTagInfo = false, escTitle = false;
                    // Separators tagged "ESC" or "TITLESEP" never get double size, even when the
                    // theme asks for double-size separators.
                    if (menuSep.Tag is TagInfo) {
                        string partname = ((TagInfo)menuSep.Tag).TagName;
                        if (partname == "ESC") escTagInfo = true;
                        else if (partname == "TITLESEP") escTitle = true;
                    }

                    // DoubleSize is updated only when ItemInfo is a MenuItemInfo. Otherwise the
                    // control keeps its earlier value.
                    menuSep.DoubleSize = Theme.DoubleSizeSeparators & !(escTagInfo | escTitle);
                }

                menuSep.BackColor = mbsc;
                menuSep.ForeColor = mfc;
                menuSep.InnerColor = sbc;
                menuSep.OuterColor = sfc;
            }
        }

        public void CreateMenuSep() {
            if (menuSep == null) {
                MenuItemInfo info = this.ItemInfo as MenuItemInfo;
                if (info != null) {
                    menuSep = new MyToolStripSeparator();
                    menuSep.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                    menuSep.Tag = info.Tag;

                    // Runs after the control is assigned, because UpdateColorTheme does nothing
                    // while menuSep is null.
                    this.UpdateColorTheme();
                }
            }
        }

        public override void Close(DropDownClosedReason reason) {

        }

        public override void Select(bool focus, object options=null) {

        }


        public override void RemoveControl() {
            if (menuSep != null) {
                // The control is removed from its owning ToolStrip before Dispose, and the field
                // is cleared so Control can rebuild it.
                System.Windows.Forms.ToolStrip ts = menuSep.Owner;
                if (ts != null) ts.Items.Remove(menuSep);

                this.menuSep.Dispose();
                this.menuSep = null;
            }
        }
    }
}
