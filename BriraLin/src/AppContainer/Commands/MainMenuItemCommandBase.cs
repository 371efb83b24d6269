/*
 * Wraps a menu entry as a WinForms ToolStripMenuItem and acts as the abstract base for menu item
 * commands. It builds the item from a MenuItemInfo, either on first read of Control or when Init
 * hands over an existing MyToolStripMenuItem, and RemoveControl detaches and disposes it so that a
 * later read of Control builds a new one. The Text, Enabled and Pressed properties pass through to
 * the control, but they behave differently while the container is in menu edit mode.
 * UpdateColorTheme colours the item from the host theme, and a named inner theme can replace some
 * of those colours. PreviewKeyDown drives keyboard movement inside row-mode popup drop-downs by
 * handing target infos to Manager.OnInfoExecuted with option strings. The Escape handling there
 * sets Manager.LockMenuClose, which PreviewKeyUp clears.
 */
namespace BriraLin.AppContainer.Commands {
    using BriraLin.Menus;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 菜单项命令的基类。
    /// </summary>
    public abstract class MainMenuItemCommandBase : HostUICommand {
        private bool enabled       = true;

        /// <summary>
        /// Value that Pressed returns when in edit mode or when no menu item exists. Outside edit
        /// mode it is written only together with the control's Checked state.
        /// </summary>
        private bool pressed       = false;

        /// <summary>
        /// Null until CreateMenuItem builds the control or Init adopts one, and reset to null by
        /// RemoveControl. Every property and key handler checks it before use.
        /// </summary>
        private ToolStripMenuItem menuItem = null;

        public override object Control {
            get {
                // If ItemInfo is not a MenuItemInfo, CreateMenuItem leaves the field null, so
                // Control returns null.
                if (this.menuItem == null) CreateMenuItem();
                return this.menuItem;
            }
        }

        /// <summary>
        /// 获取控件类型。
        /// </summary>
        public override HostUICommandTypes Type {
            get { return HostUICommandTypes.Command; }
        }

        /// <summary>
        /// 获取菜单项是否可见。
        /// </summary>
        public override bool Visible {
            get {
                // Reports false, not a default of true, when no control has been built yet.
                if (menuItem != null) return menuItem.Visible;
                return false;
            }
        }

        /// <summary>
        /// 获取或设置菜单项标题。
        /// </summary>
        public override string Text {
            get {
                // In menu edit mode the getter returns an empty string and the setter drops the
                // value, even when a control exists.
                if (!Container.IsMenuEditMode) {
                    if (menuItem != null) return menuItem.Text;
                }
                return string.Empty;
            }
            set {
                if (!Container.IsMenuEditMode) {
                    if (menuItem != null) menuItem.Text = value;
                }
            }
        }

        /// <summary>
        /// The getter reports true when in edit mode or when no control exists. The setter discards
        /// the value when there is no control. In edit mode it forces the control enabled, whatever
        /// value was passed.
        /// </summary>
        public override bool Enabled {
            get {
                if (!Container.IsMenuEditMode) {
                    if (menuItem != null) {
                        return menuItem.Enabled;
                    }
                }
                return true;
            }
            set {
                if (menuItem != null) {
                    if (!Container.IsMenuEditMode) menuItem.Enabled = value;
                    else menuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Outside edit mode the control's Checked flag is the source of truth. In edit mode only
        /// the pressed field is read and written.
        /// </summary>
        public override bool Pressed {
            get {
                if (!Container.IsMenuEditMode) {
                    if (menuItem != null) return menuItem.Checked;
                }
                return pressed;
            }
            set {
                #region 此段代码用来支持QCB和ToolBar中有些需要pressed的菜单项的情况

                // Outside edit mode with no control, the value is lost entirely, because the
                // pressed field is left unchanged too.
                if (!Container.IsMenuEditMode) {
                    if (menuItem != null) {
                        menuItem.Checked = value;
                        pressed = value;
                    }
                }
                else {
                    pressed = value;
                }

                #endregion
            }
        }

        /// <summary>
        /// Because this is false, Execute in this class does nothing unless a subclass overrides it
        /// to true.
        /// </summary>
        public override bool SupportPressedState {
            get {
                return false;
            }
        }

        public override void Init(UIItemInfo parentInfo, object control) {
            base.Init(parentInfo, control);
            // Any other control type is ignored, and the field keeps its previous value, possibly
            // null, until CreateMenuItem runs.
            if (control is MyToolStripMenuItem) {
                this.menuItem = (MyToolStripMenuItem)control;
            }
        }

        public override void UpdateColorTheme() {
            base.UpdateColorTheme();
            if (menuItem != null) {
                // ti starts as the host theme. It is swapped below for an inner theme when a
                // FontId matches, and the font and alignment are then taken from whichever theme
                // ti ends on.
                ThemeInfo ti = Theme;
                // mbsc and mfc become the control's own back and fore colours. They are the only
                // colours that an inner theme can replace.
                Color mbsc = ti.GetColorOf(ThemePartNames.menuBackgroundStartColor);
                Color mfc = ti.GetColorOf(ThemePartNames.menuForegroundColor);

                // These gradient colours always come from the outer theme, before ti may be
                // swapped. They are passed to the base class properties.
                Color mbackc = ti.GetColorOf(ThemePartNames.menuBackgroundStartColor);
                Color mforc = ti.GetColorOf(ThemePartNames.menuBackgroundEndColor);
                Color mbackc1 = ti.GetColorOf(ThemePartNames.menuBackgroundStartColorActive);
                Color mforc1 = ti.GetColorOf(ThemePartNames.menuBackgroundEndColorActive);

                Color mins = ti.GetColorOf(ThemePartNames.menuItemSelectedStartColor);
                Color mine = ti.GetColorOf(ThemePartNames.menuItemSelectedEndColor);

                base.BackgroundStartColor = mbackc;
                base.BackgroundEndColor = mforc;
                base.BackgroundStartColorActive = mbackc1;
                base.BackgroundEndColorActive = mforc1;
                base.BackgroundStartColorSelected = mins;
                base.BackgroundEndColorSelected = mine;

                // MenuItemInfo & PopupInfo
                UIItemInfo info = ItemInfo;
                if (info != null) {
                    bool isThemeOverrided = false;
                    // The item's own FontId wins. The parent's FontId is looked at only when the
                    // item's own is empty. An own FontId with no matching inner theme leaves the
                    // outer theme in place and does not fall back to the parent.
                    if (!string.IsNullOrEmpty(info.FontId)) {
                        if (Theme.InnerThemes.ContainsKey(info.FontId)) {
                            ti = Theme.InnerThemes[info.FontId];
                            isThemeOverrided = true;
                        }
                    }
                    else if (info.ParentInfo != null) {
                        if (!string.IsNullOrEmpty(info.ParentInfo.FontId)) {
                            if (Theme.InnerThemes.ContainsKey(info.ParentInfo.FontId)) {
                                ti = Theme.InnerThemes[info.ParentInfo.FontId];
                                isThemeOverrided = true;
                            }
                        }
                    }
                    if (isThemeOverrided) {
                        // Each colour is replaced only if the inner theme defines that part, so
                        // missing parts keep the outer theme's value.
                        if (ti.ContainsPart(ThemePartNames.menuBackgroundStartColor)) mbsc = ti.GetColorOf(ThemePartNames.menuBackgroundStartColor);
                        if (ti.ContainsPart(ThemePartNames.menuForegroundColor)) mfc = ti.GetColorOf(ThemePartNames.menuForegroundColor);
                    }
                }

                // Font and TextAlign are taken from ti with no ContainsPart check, so an
                // overriding inner theme always supplies them.
                menuItem.Font = ti.Font;
                menuItem.TextAlign = ti.TextAlign;
                menuItem.BackColor = mbsc;
                menuItem.ForeColor = mfc;
            }
        }

        /// <summary>
        /// 创建菜单项控件。该方法为 virtual。
        /// </summary>
        public virtual void CreateMenuItem() {
            // Builds nothing if a control already exists or if ItemInfo is not a MenuItemInfo.
            if (this.menuItem == null) {
                MenuItemInfo info = this.ItemInfo as MenuItemInfo;
                if (info != null) {
                    this.menuItem = new MyToolStripMenuItem();
                    // The label is set first, and the function-key prefix below is built on top of
                    // it.
                    this.menuItem.Text = info.Label;             

                    this.menuItem.Overflow = ToolStripItemOverflow.AsNeeded;
                    this.menuItem.Tag = info.Tag;
                    this.menuItem.Click += new System.EventHandler(this.menuItem_Click);

                    if (info.FunctionKeyInfo != null) {
                        // ESC items keep the plain label. Label-only items get three leading
                        // spaces. Others get the key name and a space, so a key name "F3" and
                        // label "Save" give "F3 Save".
                        if (!info.IsESC) {
                            if (info.IsLabelOnly)
                                this.menuItem.Text = "   " + this.menuItem.Text;
                            else
                                this.menuItem.Text = info.FunctionKeyInfo.FKeyName + " " + this.menuItem.Text;
                        }
                    }

                    // Name is assigned after the prefix is added, so it carries the prefixed text.
                    this.menuItem.Name = this.menuItem.Text;
                    if (!info.ShowLabel)
                        this.menuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;

                    // UpdateColorTheme skips its work while the control is null, so it must run
                    // after the control is assigned.
                    this.UpdateColorTheme();
                }
            }
        }

        private void menuItem_Click(object sender, System.EventArgs e) {

        }

        public override void BeforeExecute(ref bool cancel) {
            // mi comes from the parent when it is a MenuInfo, or else from the parent's owner.
            // SavePrevFocus runs only when the direct parent is a MenuInfo flagged IsQCB or
            // IsKDDMToolbar, in which case mi is that parent, and only if its UICommand is a
            // MainMenuImpl.
            if (SaveFocus) {
                MenuInfo mi = null;
                if (ItemInfo.ParentInfo is MenuInfo) mi = (MenuInfo)ItemInfo.ParentInfo;
                else if (ItemInfo.ParentInfo.OwnerInfo is MenuInfo) mi = (MenuInfo)ItemInfo.ParentInfo.OwnerInfo;

                if ((ItemInfo.ParentInfo is MenuInfo) && (((MenuInfo)ItemInfo.ParentInfo).IsQCB || ((MenuInfo)ItemInfo.ParentInfo).IsKDDMToolbar)) {
                    MainMenuImpl mmi = mi.UICommand as MainMenuImpl;
                    if (mmi != null) {
                        mmi.SavePrevFocus();
                    }
                }
            }
        }

        public override void Execute(string args) {
            // This asks the container to refresh QCB item states asynchronously. It only happens
            // in subclasses that report SupportPressedState as true and have an ItemInfo.
            if (this.SupportPressedState) {
                if (ItemInfo != null) {
                    ItemInfo.UICommand.Container.UpdateQCBItemsStatesAsync();
                }
            }
        }

        public override void UpdateState() {
            base.UpdateState();
        }

        public override void RemoveControl() {
            if (menuItem != null) {
                // The control is removed from its owning ToolStrip before Dispose. Clearing the
                // field lets Control build a fresh item on next access.
                ToolStrip ts = menuItem.Owner;
                if (ts != null) ts.Items.Remove(menuItem);

                this.menuItem.Dispose();
                this.menuItem = null;
            }
            
        }

        public override void Close(DropDownClosedReason reason) {
        }

        public override void Select(bool focus, object options = null) {
            if (this.menuItem != null) {
                {
                    this.menuItem.Select();
                }
            }
        }

        //按键事件
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed) {
            // A true return marks the key as handled. Any path that reaches break ends in the
            // final return false. Nothing is handled unless a control exists, its DropDown is set
            // and ItemInfo is a MenuItemInfo.
            if (menuItem != null && menuItem.DropDown != null) {
                MenuItemInfo mi = this.ItemInfo as MenuItemInfo;
                if (mi != null) {
                    switch (keyData) {
                        case Keys.Return:
                            // Return runs the item through the manager only when the item is
                            // selected.
                            if (menuItem.Selected) {
                                Manager.OnInfoExecuted(ItemInfo, null);
                                return true;
                            }
                            break;
                        case Keys.Escape:
                            // When stillPressed is true, Escape is always reported handled,
                            // whether or not an ESC item is run.
                            if (stillPressed) {
                                if (menuItem.IsOnDropDown) {
                                    if (mi.ParentInfo is PopupInfo) {
                                        if (Manager.IsDropDownRowMode) {
                                            // This flag stays set until PreviewKeyUp sees Escape
                                            // released.
                                            Manager.LockMenuClose = true;

                                            #region ESC in Popup with RowMode

                                            UIItemInfo escInfo = null;

                                            PopupInfo pi = ((PopupInfo)mi.ParentInfo).ParentPopupInfo;
                                            if (pi == null) {
                                                return true;
                                            }

                                            // The sibling ESC item is run only when the
                                            // grandparent popup has Level 1 or more. With no
                                            // grandparent popup, the key is swallowed without
                                            // running anything.
                                            if (pi.Level >= 1) {
                                                foreach (UIItemInfo z in mi.ParentInfo.Items) {
                                                    if (z is MenuItemInfo && ((MenuItemInfo)z).IsESC) {
                                                        escInfo = z;
                                                        break;
                                                    }
                                                }
                                                if (escInfo != null) {
                                                    Manager.OnInfoExecuted(escInfo);
                                                }
                                            }

                                            #endregion
                                        }
                                    }
                                }

                                return true;
                            }
                            break;
                        case Keys.F12:
                            // When stillPressed is true, F12 is always reported handled. In a
                            // row-mode popup it runs the first sibling flagged IsMoreItem, if
                            // there is one.
                            if (stillPressed) {
                                if (menuItem.IsOnDropDown) {
                                    if (mi.ParentInfo is PopupInfo) {
                                        if (Manager.IsDropDownRowMode) {
                                            #region More in Popup with RowMode

                                            UIItemInfo moreItemInfo = null;

                                            foreach (UIItemInfo z in mi.ParentInfo.Items) {
                                                if (z is MenuItemInfo && ((MenuItemInfo)z).IsMoreItem) {
                                                    moreItemInfo = z;
                                                    break;
                                                }
                                            }
                                            if (moreItemInfo != null) {
                                                Manager.OnInfoExecuted(moreItemInfo);
                                            }

                                            #endregion
                                        }
                                    }
                                }

                                return true;
                            }
                            break;
                        case Keys.Up:
                            UIItemInfo parentInfo = mi.ParentInfo;
                            // On a top-level menu, Up is reported unhandled for QCB and KDDM
                            // toolbar menus and handled for other menus.
                            if (parentInfo != null && parentInfo.InfoType == UIItemInfoTypes.Menu) {
                                return !(((MenuInfo)parentInfo).IsQCB || ((MenuInfo)parentInfo).IsKDDMToolbar);
                            }

                            if (menuItem.IsOnDropDown) {
                                // The drop-down being navigated belongs to the parent menu item.
                                // The code casts mi.ParentInfo to PopupInfo on this path.
                                ToolStripDropDown docDropDown = ((ToolStripMenuItem)menuItem.OwnerItem).DropDown;
                                int idx = -1;
                                for (int i = 0; i < docDropDown.Items.Count; i++) {
                                    ToolStripItem tsi = docDropDown.Items[i];
                                    if (tsi.Selected) {
                                        idx = i;
                                        break;
                                    }
                                }

                                // This steps back past separators and disabled items but never
                                // below 0. Items [A, separator, disabled B, C] with C selected go
                                // 3, 2, 1, 0 and select A. The new index is also stored as the
                                // popup's DefaultSelectedItemIndex.
                                if (idx > 0) {
                                    idx--;
                                    while ((idx > 0) && ((docDropDown.Items[idx] is ToolStripSeparator) || (!docDropDown.Items[idx].Enabled))) idx--;

                                    if (idx >= 0 && idx < docDropDown.Items.Count) {
                                        docDropDown.Items[idx].Select();
                                        ((PopupInfo)mi.ParentInfo).DefaultSelectedItemIndex = idx;
                                    }
                                } else {
                                    // With the first item selected, or nothing selected (idx -1),
                                    // the code moves up to an earlier visible row instead.
                                    if (Manager.PopupInRowCount > 0) {
                                        #region 自动转入上一行

                                        PopupInfo popupInfo1 = (PopupInfo)mi.ParentInfo;
                                        int level1 = popupInfo1.Level;
                                        int rowCount = 0;
                                        // Walks levels downward, counting rows whose
                                        // ActiveScrolledInfoList entry at level1 - 2 is visible,
                                        // until PopupInRowCount rows are passed. Reaching level 1
                                        // ends the key as handled. For example, Level 4 with a row
                                        // count of 1 and entry 2 visible stops at level1 3.
                                        do {
                                            if (level1 == 1) {
                                                return true;
                                            }

                                            if (Manager.ActiveScrolledInfoList[level1 - 2].Visible) {
                                                rowCount++;
                                                level1--;
                                            } else {
                                                level1--;
                                            }

                                        } while (rowCount < Manager.PopupInRowCount);

                                        if (level1 != popupInfo1.Level) {
                                            int selIdx = 0;
                                            string ctrlText = string.Empty;
                                            MenuItemInfo upMenuItemInfo = null;
                                            // With level1 3 this picks list entry 1. A level1 of 1
                                            // gives a negative index, which the else branch
                                            // handles.
                                            if ((level1 - 2) >= 0) {
                                                upMenuItemInfo = Manager.ActiveScrolledInfoList[level1 - 2] as MenuItemInfo;
                                            } else {
                                                #region 当上一行是 active chs --> page chs

                                                // Takes entry 0, or the menu item two parents above
                                                // it when that is a MenuItemInfo, and forces focus.
                                                // For example, Level 2 with entry 0 visible ends the
                                                // walk at level1 1 and lands here.
                                                upMenuItemInfo = Manager.ActiveScrolledInfoList[0] as MenuItemInfo;
                                                if (upMenuItemInfo.ParentInfo != null && upMenuItemInfo.ParentInfo.ParentInfo is MenuItemInfo)
                                                    upMenuItemInfo = (MenuItemInfo)upMenuItemInfo.ParentInfo.ParentInfo;

                                                ctrlText = "focus:force;";
                                                #endregion
                                            }

                                            if (upMenuItemInfo != null) {
                                                if (upMenuItemInfo.UICommand.Control is ToolStripMenuItem) {
                                                    ToolStripMenuItem _tsmi = (ToolStripMenuItem)upMenuItemInfo.UICommand.Control;
                                                    ToolStripDropDown _dsd = _tsmi.DropDown;
                                                    // The target row opens on its last item, moved back
                                                    // past separators and disabled items to no lower
                                                    // than 0. The index is sent as "auto-select:N".
                                                    selIdx = _dsd.Items.Count - 1;
                                                    while ((selIdx > 0) && ((_dsd.Items[selIdx] is ToolStripSeparator) || (!_dsd.Items[selIdx].Enabled))) selIdx--;
                                                }
                                                Manager.OnInfoExecuted(upMenuItemInfo, ctrlText + "auto-select:" + selIdx);
                                            }
                                        }

                                        #endregion
                                    }
                                }

                                return true;
                            }
                            break;
                        case Keys.Down:
                            parentInfo = mi.ParentInfo;
                            if (parentInfo != null && parentInfo.InfoType == UIItemInfoTypes.Menu) {
                                return !(((MenuInfo)parentInfo).IsQCB || ((MenuInfo)parentInfo).IsKDDMToolbar);
                            }

                            if (menuItem.IsOnDropDown) {
                                // This mirrors Up. idx -1, meaning nothing selected, becomes 0.
                                // The skip loop may run to Count, and in that case the bounds
                                // check below selects nothing.
                                ToolStripDropDown docDropDown = ((ToolStripMenuItem)menuItem.OwnerItem).DropDown;
                                int idx = -1;
                                for (int i = 0; i < docDropDown.Items.Count; i++) {
                                    ToolStripItem tsi = docDropDown.Items[i];
                                    if (tsi.Selected) {
                                        idx = i;
                                        break;
                                    }
                                }

                                if (idx < docDropDown.Items.Count - 1) {
                                    idx++;
                                    while ((idx < docDropDown.Items.Count) && ((docDropDown.Items[idx] is ToolStripSeparator) || (!docDropDown.Items[idx].Enabled))) idx++;

                                    if (idx >= 0 && idx < docDropDown.Items.Count) {
                                        docDropDown.Items[idx].Select();
                                        ((PopupInfo)mi.ParentInfo).DefaultSelectedItemIndex = idx;
                                    }
                                } else {
                                    // From the last item the code moves to a later visible row.
                                    // Reaching the end of ActiveScrolledInfoList ends the key as
                                    // handled.
                                    if (Manager.PopupInRowCount > 0) {
                                        #region 自动转入下一行

                                        PopupInfo popupInfo1 = (PopupInfo)mi.ParentInfo;
                                        int lastLevel = Manager.ActiveScrolledInfoList.Count + 1;
                                        // The walk starts one level below this popup. For example,
                                        // Level 2 checks entry 1 first, and if that entry is
                                        // visible with a row count of 1, level1 goes 3 to 4.
                                        int level1 = popupInfo1.Level + 1;
                                        int rowCount = 0;
                                        do {
                                            if (level1 - 2 >= Manager.ActiveScrolledInfoList.Count) {
                                                return true;
                                            }

                                            if (Manager.ActiveScrolledInfoList[level1 - 2].Visible) {
                                                rowCount++;
                                                level1++;
                                            } else {
                                                level1++;
                                            }
                                        } while (rowCount < Manager.PopupInRowCount);
                                        // Undoes the loop's last increment. In that example, 4
                                        // drops back to 3, so entry 1 is run with "auto-select:0",
                                        // which opens the next row on its first item.
                                        level1--;

                                        if (level1 != popupInfo1.Level) {
                                            // lastLevel is the list count plus one, so level1 - 2 is kept
                                            // within the list.
                                            if (level1 - 2 >= 0 && level1 <= lastLevel) {
                                                MenuItemInfo upMenuItemInfo = Manager.ActiveScrolledInfoList[level1 - 2] as MenuItemInfo;
                                                if (upMenuItemInfo != null) {
                                                    Manager.OnInfoExecuted(upMenuItemInfo, "auto-select:0");
                                                }
                                            }
                                        }

                                        #endregion
                                    }
                                }
                                return true;
                            }
                            break;
                        case Keys.Right:
                            // Right and Left act only on leaf items inside a drop-down in row
                            // mode. Otherwise they fall through as unhandled.
                            if (menuItem.IsOnDropDown) {
                                if (!menuItem.HasDropDownItems) { //没有子项
                                    if (mi.ParentInfo != null) {
                                        if (Manager.IsDropDownRowMode) {
                                            #region 直接右切下一个 Popup

                                            UIItemInfo moreInfo = null;
                                            foreach (UIItemInfo x in mi.ParentInfo.Items) {
                                                if (x is MenuItemInfo && ((MenuItemInfo)x).IsMoreItem) {
                                                    moreInfo = x;
                                                    break;
                                                }
                                            }

                                            // Without a more item, the key is swallowed. With one,
                                            // the next popup is taken from moreInfo indexed by its
                                            // CommandId, and nothing runs if that is not a
                                            // PopupInfo.
                                            if (moreInfo != null) {
                                                PopupInfo pi = moreInfo[moreInfo.CommandId] as PopupInfo;
                                                if (pi != null) {
                                                    ToolStripDropDown docDropDown = ((ToolStripMenuItem)menuItem.OwnerItem).DropDown;
                                                    // The current row position carries over to the next
                                                    // popup: this item's own index if it is selected,
                                                    // otherwise the first selected index found.
                                                    if (menuItem.Selected) {
                                                        int idx = docDropDown.Items.IndexOf(menuItem);
                                                        if (idx >= 0) pi.DefaultSelectedItemIndex = idx;
                                                    } else {
                                                        for (int i = 0; i < docDropDown.Items.Count; i++) {
                                                            ToolStripItem tsi = docDropDown.Items[i];
                                                            if (tsi.Selected) {
                                                                pi.DefaultSelectedItemIndex = i;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    // The index is clamped to the next popup's last
                                                    // item, then moved back past disabled entries or
                                                    // separators, never below 0. A row 5 carried into a
                                                    // 3-item popup becomes 2. The cast assumes every
                                                    // entry is a MenuItemInfo.
                                                    if (pi.DefaultSelectedItemIndex >= pi.Items.Count) pi.DefaultSelectedItemIndex = pi.Items.Count - 1;
                                                    while ((pi.DefaultSelectedItemIndex > 0) && ((!pi[pi.DefaultSelectedItemIndex].Enabled) || (((MenuItemInfo)pi[pi.DefaultSelectedItemIndex]).IsSeparator))) pi.DefaultSelectedItemIndex--;

                                                    // The option string takes the form
                                                    // "focus:force;auto-select:N;level:L", built from
                                                    // the adjusted index and the popup's Level.
                                                    Manager.OnInfoExecuted(moreInfo, "focus:force;" + "auto-select:" + pi.DefaultSelectedItemIndex + ";" + "level:" + pi.Level);
                                                }
                                                return true;
                                            } else {
                                                return true;
                                            }

                                            #endregion
                                        }
                                    }

                                }
                            }
                            break;
                        case Keys.Left:
                            if (menuItem.IsOnDropDown) {
                                if (!menuItem.HasDropDownItems) { //没有子项
                                    if (mi.ParentInfo != null) {
                                        if (Manager.IsDropDownRowMode) {
                                            #region 直接左切上一个 Popup

                                            UIItemInfo escInfo = null;
                                            // With no parent popup, Left is swallowed. With no
                                            // sibling ESC item, the case breaks and the key is
                                            // reported unhandled.
                                            PopupInfo pi = ((PopupInfo)mi.ParentInfo).ParentPopupInfo;
                                            if (pi == null) return true;

                                            foreach (UIItemInfo z in mi.ParentInfo.Items) {
                                                if (z is MenuItemInfo && ((MenuItemInfo)z).IsESC) {
                                                    escInfo = z;
                                                    break;
                                                }
                                            }
                                            if (escInfo != null) {
                                                ToolStripDropDown docDropDown = ((ToolStripMenuItem)menuItem.OwnerItem).DropDown;
                                                if (menuItem.Selected) {
                                                    int idx = docDropDown.Items.IndexOf(menuItem);
                                                    if (idx >= 0) pi.DefaultSelectedItemIndex = idx;
                                                } else {
                                                    for (int i = 0; i < docDropDown.Items.Count; i++) {
                                                        ToolStripItem tsi = docDropDown.Items[i];
                                                        if (tsi.Selected) {
                                                            pi.DefaultSelectedItemIndex = i;
                                                            break;
                                                        }
                                                    }
                                                }

                                                // The same clamping and walk back as Right, applied
                                                // to the parent popup, before the ESC item is run
                                                // with the same option string.
                                                if (pi.DefaultSelectedItemIndex >= pi.Items.Count) pi.DefaultSelectedItemIndex = pi.Items.Count - 1;
                                                while ((pi.DefaultSelectedItemIndex > 0) && ((!pi[pi.DefaultSelectedItemIndex].Enabled) || (((MenuItemInfo)pi[pi.DefaultSelectedItemIndex]).IsSeparator))) pi.DefaultSelectedItemIndex--;

                                                Manager.OnInfoExecuted(escInfo, "focus:force;" + "auto-select:" + pi.DefaultSelectedItemIndex + ";" + "level:" + pi.Level);
                                                return true;
                                            }
                                            #endregion
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            return false;
        }

        //按键释放
        public override bool PreviewKeyUp(Keys keyData) {
            // Releasing Escape clears the close lock set on key-down and reports the key handled.
            // Other keys go to the base handler.
            if (keyData == Keys.Escape) {
                Manager.LockMenuClose = false;
                return true;
            } else return base.PreviewKeyUp(keyData);
        }
    }

}
