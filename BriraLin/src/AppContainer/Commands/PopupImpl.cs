/*
 * Drives one popup menu in the host's menu system by wrapping a menu item whose drop-down lists
 * the child commands' controls. Drop-down events are routed to the Manager, which may veto opening
 * and closing, receives activation and deactivation, and executes clicked items. Bounds and
 * Visible write to live fields or to cached copies, depending on the suspend flag, and
 * ResumeLayout applies the cached values to the drop-down. In row mode, OnDropDownOpening places a
 * chain of "more" popups side by side and shows only the stages that fit the work area. Which
 * drop-down is the active one is read and changed through the private WinForms modal menu filter
 * when it exists, and through a static list otherwise. Most members do nothing until the menu item
 * exists, either passed to Init or built lazily by CreateMenuItem through Control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BriraLin.Common;
using BriraLin.Menus;
using System.Diagnostics;
using System.Reflection;
using System.Linq;

namespace BriraLin.AppContainer.Commands
{
    /// <summary>
    /// One instance per popup command; its menuItem stays null until Init supplies one or
    /// CreateMenuItem builds one, and RemoveControl sets it back to null.
    /// </summary>
    public class PopupImpl : HostUICommand
	{
		/// <summary>
		/// Live bounds; while suspendLayout is set, Bounds reads and writes go to boundsCached
		/// instead, and ResumeLayout(true) copies the cached value back here.
		/// </summary>
		private Rectangle bounds = Rectangle.Empty;
		private Rectangle boundsCached = Rectangle.Empty;

        private Color foreColor;
        private Color menuItemSelectedStartColor;
        private Color menuItemSelectedEndColor;

		private MyToolStripMenuItem menuItem = null;
		
		/// <summary>
		/// visible and visibleCached follow the same switch on suspendLayout as the two bounds
		/// fields; SuspendLayout copies visible into visibleCached so that reads during suspension
		/// start from the current value.
		/// </summary>
		private bool visible = true;
		private bool visibleCached = true;
		private bool suspendLayout = false;

        /// <summary>
        /// Mono's WinForms has no ModalMenuFilter. There the drop-downs stand here in the filter's order: one goes on
        /// top when it opens and when SetActiveToolStrip makes it active, and the last shown one is the active strip.
        /// </summary>
        private static readonly bool modalMenuFilterAbsent = typeof(MenuStrip).Assembly.GetType("System.Windows.Forms.ToolStripManager+ModalMenuFilter", false) == null;
        /// <summary>
        /// Static, so one list is shared by every popup in the process; PushActiveToolStrip keeps
        /// each strip in it at most once and drops disposed strips whenever it runs.
        /// </summary>
        private static readonly List<ToolStrip> activeToolStrips = new List<ToolStrip>();

        #region Properties

        /// <summary>
        /// Creates the menu item on first access; it can still return null when ItemInfo is not a
        /// MenuItemInfo, because CreateMenuItem then builds nothing.
        /// </summary>
        public override object Control
        {
            get
            {
                if (menuItem == null)
                    CreateMenuItem();
                return menuItem;
            }
        }

        /// <summary>
        /// Reading Handle makes WinForms create the drop-down's native window if it does not exist
        /// yet; IntPtr.Zero means there is no menu item or drop-down.
        /// </summary>
        public override IntPtr ControlHandle
        {
            get
            {
                if ((menuItem != null) && (menuItem.DropDown != null))
                    return menuItem.DropDown.Handle;
                return IntPtr.Zero;
            }
        }

        public override string Id
        {
            get { return "popupMenu"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.PopupMenu;
            }
        }

        /// <summary>
        /// The same property switches between the live and cached rectangle, so code that runs
        /// while layout is suspended can never move the drop-down directly.
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                if (suspendLayout)
                {
                    return boundsCached;
                }
                else
                    return bounds;
            }
            set
            {
                if (suspendLayout)
                    boundsCached = value;
                else
                    bounds = value;
            }
        }

        /// <summary>
        /// Unlike SuspendLayout and ResumeLayout, this setter only flips the flag: it neither
        /// snapshots visible nor applies cached values.
        /// </summary>
        public override bool LayoutSuspended
        {
            get
            {
                return suspendLayout;
            }
            set
            {
                suspendLayout = value;
            }
        }

        /// <summary>
        /// Only stores the flag; the drop-down itself is shown or hidden by ResumeLayout(true) or
        /// by the WinForms calls made elsewhere.
        /// </summary>
        public override bool Visible
        {
            get
            {
                if (suspendLayout)
                    return visibleCached;
                else
                    return visible;
            }
            set
            {
                if (suspendLayout)
                    visibleCached = value;
                else
                    visible = value;
            }
        }

        /// <summary>
        /// True only when IsToolStripActive reports this drop-down as the active strip, which
        /// depends on the modal menu filter or on activeToolStrips, not on keyboard focus.
        /// </summary>
        public override bool Focused
        {
            get
            {
                if ((menuItem != null) && (menuItem.DropDown != null))
                {
                    bool b = this.IsToolStripActive(menuItem.DropDown);
                    return IsToolStripActive(menuItem.DropDown);
                }

                return false;
            }
        }

        /// <summary>
        /// Filled from the theme by UpdateColorTheme; a value set here lasts until the next
        /// UpdateColorTheme call overwrites it.
        /// </summary>
        public Color MenuItemSelectedStartColor
        {
            get { return menuItemSelectedStartColor; }
            set { menuItemSelectedStartColor = value; }
        }

        public Color MenuItemSelectedEndColor
        {
            get { return menuItemSelectedEndColor; }
            set { menuItemSelectedEndColor = value; }
        }

        /// <summary>
        /// Read-only from outside; UpdateColorTheme sets it from the theme's menu foreground color,
        /// or from an inner theme when that theme has the part.
        /// </summary>
        public Color ForegroundColor
        {
            get { return foreColor; }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The control is adopted only when it is a MyToolStripMenuItem; any other object leaves
        /// menuItem null, so Control later builds one. The activity subscription lets
        /// UserActivityTypeChanged react when the user switches to the mouse.
        /// </summary>
        public override void Init(UIItemInfo itemInfo, object control)
        {
            base.Init(itemInfo, control);

            if (control is MyToolStripMenuItem)
                menuItem = (MyToolStripMenuItem)control;

            Manager.OnUserActivityTypeChanged += new EventHandler(UserActivityTypeChanged);
        }

        /// <summary>
        /// With calculateSize and a menu item, boundsCached becomes the drop-down's suggested size
        /// at (0,0); otherwise boundsCached keeps whatever it held, and Bounds writes during
        /// suspension replace it.
        /// </summary>
        public override void SuspendLayout(bool calculateSize)
        {
            suspendLayout = true;

            visibleCached = visible;

            if ((menuItem != null) && calculateSize)
                boundsCached = new Rectangle(Point.Empty, this.GetSuggestedSize(menuItem.DropDown));
        }

        /// <summary>
        /// The flag is cleared first so that the Bounds and Visible setters below write the live
        /// fields. With performLayout the method dereferences menuItem.DropDown, so a menu item
        /// must exist by then.
        /// </summary>
        public override void ResumeLayout(bool performLayout)
        {
            suspendLayout = false;

            if (performLayout)
            {
                // Captured before Visible is overwritten, so the branch below can tell a drop-down
                // that stays shown from one that is being shown now.
                bool oldVisibleState = this.visible;

				this.Bounds = boundsCached;
                this.Visible = visibleCached;

                if (this.Visible)
                {
                    if (oldVisibleState)
                    {
                        // Already shown before and still shown: moving it is enough.
                        menuItem.DropDown.Location = this.Bounds.Location;
                    }
                    else
                    {
                        // While the flag is set, any Bounds or Visible writes made by handlers
                        // during the hide and show land in the cached fields, leaving the live
                        // values that were just applied untouched.
                        suspendLayout = true;

                        // The drop-down is hidden, moved while hidden, and then shown, so it
                        // appears directly at the new location.
                        menuItem.DropDown.Visible = false;
                        menuItem.DropDown.Location = this.Bounds.Location;
                        menuItem.DropDown.Visible = true;

                        suspendLayout = false;
                    }
                }
                else
                {
                    // Hidden case: the drop-down is closed and moved, so a later show starts from
                    // these bounds; the flag is set for the same reason as above.
                    suspendLayout = true;

                    menuItem.DropDown.Visible = false;
                    menuItem.DropDown.Location = this.Bounds.Location;

                    suspendLayout = false;
                }
            }
        }

        /// <summary>
        /// Measures the drop-down as though it sat at the origin. OnDropDownOpening uses only the
        /// Size of the result; the result is Rectangle.Empty when there is no menu item or
        /// drop-down.
        /// </summary>
        public Rectangle CalculateBounds()
        {
            Rectangle rect = Rectangle.Empty;

            if ((menuItem != null) && (menuItem.DropDown != null))
            {
                menuItem.DropDown.Location = Point.Empty;

                // GetWindowRect reads the native window's rectangle, and reading Handle creates
                // the window first if needed; a width above zero triggers the size reset.
                Win32.RECT r;
                Win32.GetWindowRect(menuItem.DropDown.Handle, out r);
                if ((r.Right - r.Left) > 0)
                    menuItem.DropDown.Size = new Size(0, 0);

                // Measured after the reset, so GetSuggestedSize works from the items' laid-out
                // rows.
                Size dropDownSize = GetSuggestedSize(menuItem.DropDown);

                rect = new Rectangle(menuItem.DropDown.Location, dropDownSize);
            }

            return rect;
        }

        /// <summary>
        /// Does nothing when a menu item already exists or ItemInfo is not a MenuItemInfo.
        /// Otherwise it sets text and tag, wires events, styles the drop-down, applies the theme
        /// and, for popup infos, fills the drop-down with the child commands' controls.
        /// </summary>
        public void CreateMenuItem()
        {
            if (menuItem == null)
            {
                MenuItemInfo itemInfo = ItemInfo as MenuItemInfo;

                if (itemInfo != null)
                {
                    menuItem = new MyToolStripMenuItem();
                    menuItem.Text = itemInfo.Label;
                    menuItem.Tag = itemInfo.Tag;

                    menuItem.Overflow = ToolStripItemOverflow.AsNeeded;

                    if (itemInfo.FunctionKeyInfo != null)
                        menuItem.Text = itemInfo.FunctionKeyInfo.FKeyName + " " + menuItem.Text;

                    menuItem.Name = menuItem.Text;

                    menuItem.DropDownOpening += new EventHandler(menuItem_DropDownOpening);
                    menuItem.MouseEnter += new EventHandler(menuItem_MouseEnter);

                    // The drop-down handlers let the Manager veto opening and closing, execute
                    // clicked items, and update selection and painting on mouse and focus changes;
                    // the casts assume the drop-down is a ToolStripDropDownMenu.
                    if (menuItem.DropDown != null)
                    {
                        menuItem.DropDown.Tag = itemInfo.Tag;

                        ((ToolStripDropDownMenu)menuItem.DropDown).DropShadowEnabled = false;
                        ((ToolStripDropDownMenu)menuItem.DropDown).ShowImageMargin = false;

                        ((ToolStripDropDownMenu)menuItem.DropDown).Opening += new CancelEventHandler(PopupImpl_Opening);
                        ((ToolStripDropDownMenu)menuItem.DropDown).Opened += new EventHandler(PopupImpl_Opened);
                        ((ToolStripDropDownMenu)menuItem.DropDown).Closing += new ToolStripDropDownClosingEventHandler(PopupImpl_Closing);
                        ((ToolStripDropDownMenu)menuItem.DropDown).ItemClicked += new ToolStripItemClickedEventHandler(PopupImpl_ItemClicked);
                        ((ToolStripDropDownMenu)menuItem.DropDown).MouseEnter += new EventHandler(PopupImpl_MouseEnter);
                        ((ToolStripDropDownMenu)menuItem.DropDown).MouseLeave += new EventHandler(PopupImpl_MouseLeave);
                        ((ToolStripDropDownMenu)menuItem.DropDown).GotFocus += new EventHandler(PopupImpl_GotFocus);
                        ((ToolStripDropDownMenu)menuItem.DropDown).LostFocus += new EventHandler(PopupImpl_LostFocus);

                        // Opened and closed are handled on the menu item and forwarded to the
                        // virtual OnDropDownOpened and OnDropDownClosed.
                        menuItem.DropDownOpened += new EventHandler(menuItem_DropDownOpened);
                        menuItem.DropDownClosed += new EventHandler(menuItem_DropDownClosed);
                    }

                    if (!itemInfo.ShowLabel)
                        menuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;

                    // Called only after menuItem is assigned, because UpdateColorTheme does
                    // nothing while it is null.
                    UpdateColorTheme();

                    if (itemInfo.InfoType == UIItemInfoTypes.Popup)
                    {
                        // The CommandId indexer yields the popup's command info; each child whose
                        // command control is a ToolStripItem is added, and any other child is
                        // skipped.
                        UIItemInfo commandInfo = itemInfo[itemInfo.CommandId];

                        if (commandInfo != null)
                        {
                            foreach (UIItemInfo info in commandInfo.Items)
                            {
                                ToolStripItem item = info.UICommand.Control as ToolStripItem;

                                if (item != null)
                                {
                                    menuItem.DropDownItems.Add(item);
                                }
                            }
                        }
                        else
                        {
                            // Without command info the item is disabled, and Execute then returns
                            // without doing anything because it checks Enabled.
                            menuItem.Enabled = false;
                        }

                        var parentMenuInfo = ItemInfo.ParentInfo as MenuInfo;

                        // Items under an IsQCB menu are aligned left, both their text and their
                        // position in the strip.
                        if (parentMenuInfo != null && parentMenuInfo.IsQCB)
                        {
                            this.menuItem.TextAlign = ContentAlignment.MiddleLeft;
                            this.menuItem.Alignment = ToolStripItemAlignment.Left;
                        }
                    }
                }
            }
        }

        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

            if (popupInfo != null && popupInfo.Level == 1)
            {
                if (!menuItem.DropDown.Visible)
                { 
                }
            }
        }

		/// <summary>
		/// Leaves cancel untouched, so execution is never vetoed here.
		/// </summary>
		public override void BeforeExecute(ref bool cancel)
		{
		}

        /// <summary>
        /// Does nothing unless the menu item exists and is enabled. args is a list of tokens
        /// separated by ';', such as "focus:force;auto-select:5". A closed drop-down is opened; an
        /// open one is reselected only in row mode or when focus is forced.
        /// </summary>
        public override void Execute(string args)
        {
            if (menuItem != null && menuItem.Enabled)
            {
                bool forceFocus = false;

                PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

                if (popupInfo != null)
                {
                    if (args != null)
                    {
                        List<string> al = new List<string>(args.Split(';'));

                        // FindIndex matches any token containing the text, but forceFocus is set
                        // only when one token equals "focus:force" exactly.
                        int idx = al.FindIndex(e => e.Contains("focus:force"));

                        if (idx >= 0)
                        {
                            forceFocus = al.Contains("focus:force");
                        }


                        idx = al.FindIndex(e => e.Contains("auto-select:"));

                        if (idx >= 0)
                        {
                            // The number after the first ':' is parsed, so "auto-select:5" gives
                            // 5; non-numeric text makes int.Parse throw.
                            int selectionIndex = int.Parse(al[idx].Split(':')[1]);

                            // Negative indexes and empty popups are ignored. Out of range falls
                            // back to 0: with 3 items, index 5 becomes 0, while index 2 is kept.
                            if (selectionIndex >= 0 && popupInfo.Items.Count > 0)
                            {
                                if (!(popupInfo.Items.Count > selectionIndex))
                                    selectionIndex = 0;
                                popupInfo.DefaultSelectedItemIndex = selectionIndex;
                            }
                        }
                    }


                    // The drop-down is assumed to exist here. Outside row mode the item itself is
                    // also selected in its owner strip after opening.
                    if (!menuItem.DropDown.Visible)
                    {
                        if (popupInfo.RowMode)
                        {
                            menuItem.ShowDropDown();
                        }
                        else
                        {
                            menuItem.ShowDropDown();
                            menuItem.Select();
                        }  
                    }
                    else
                    {
                        // An open drop-down is re-selected only in row mode or with forced focus;
                        // popupInfo.Select gets focus set when the Manager is not in
                        // ensure-visible mode, and the "focus" option only when forced.
                        if (popupInfo.RowMode || forceFocus)
                        {
                            Manager.EnsureVisible(ItemInfo, true, false);
                            popupInfo.Select(!Manager.IsEnsureVisibleMode,
                                forceFocus ? new object[] { "focus", true } : null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// options is a flat array of key/value pairs, for example {"focus", true, "auto-select",
        /// 2, "level", 1}, which gives forceFocus true, autoSelectItemIndex 2 and level 1. Values
        /// are cast directly, so a value of the wrong type throws; a key with no value after it is
        /// ignored.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            bool forceFocus = false;
            int autoSelectItemIndex = -1;
            int level = -1;

            if (options != null && options is object[])
            {
                List<object> opts = new List<object>((object[])options);

                int idx = opts.IndexOf("focus");

                if (idx >= 0 && opts.Count > idx + 1)
                {
                    forceFocus = (bool)opts[idx + 1];
                }

                idx = opts.IndexOf("auto-select");

                if (idx >= 0 && opts.Count > idx + 1)
                {
                    autoSelectItemIndex = (int)opts[idx + 1];
                }

                idx = opts.IndexOf("level");

                if (idx >= 0 && opts.Count > idx + 1)
                {
                    level = (int)opts[idx + 1];
                }
            }


            if ((menuItem != null) && (menuItem.DropDown != null))
            {
                PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

                // Nothing happens unless the popup is in row mode or focus is forced.
                if ((popupInfo != null) && (popupInfo.RowMode || forceFocus))
                {
                    // With focus the drop-down becomes the active strip before it is shown or
                    // repainted, so the following item selection happens on the active strip.
                    if (focus)
                    {
                        SetActiveToolStrip(menuItem.DropDown);

                        if (!menuItem.DropDown.Visible)
                        {
                            menuItem.DropDown.Show();
                        }
                        else
                        {
                            menuItem.DropDown.Invalidate(true);
                        }

                        // Auto-select wins only when the index is in range and level is at least 1
                        // and equals the popup's level; the index is also stored as the popup's
                        // default. Example: index 2 with 5 items at matching level 1 selects item
                        // 2.
                        if (autoSelectItemIndex >= 0 && autoSelectItemIndex < menuItem.DropDownItems.Count &&
                            level >= 1 && popupInfo.Level == level)
                        {
                            popupInfo.DefaultSelectedItemIndex = autoSelectItemIndex;
                            SelectDropDownItem(popupInfo.DefaultSelectedItemIndex);
                        }
                        else
                        {
                            // After keyboard use the stored default item is highlighted when it is
                            // in range; after mouse use the selection is cleared, so only the item
                            // under the pointer gets highlighted.
                            if (Manager.LastUserActivityType == UserActivityType.Keyboard)
                            {
                                if (popupInfo.DefaultSelectedItemIndex >= 0 &&
                                    popupInfo.DefaultSelectedItemIndex < menuItem.DropDownItems.Count)
                                {
                                    SelectDropDownItem(popupInfo.DefaultSelectedItemIndex);
                                }
                                else
                                {
                                    ClearSelection(menuItem.DropDown);
                                }
                            }
                            else
                            {
                                ClearSelection(menuItem.DropDown);
                            }
                        }
                    }
                    else
                    {
                        // Without focus the drop-down is only appended to the filter queue when
                        // missing, so it does not become the top strip; when already visible,
                        // native focus is moved to its window and it is repainted.
                        AddActiveToolStrip(menuItem.DropDown);

                        menuItem.DropDown.Show();

                        if (!menuItem.DropDown.Visible)
                        {
                            menuItem.DropDown.Show();
                        }
                        else
                        {
                            Win32.SetFocus(menuItem.DropDown.Handle);
                            menuItem.DropDown.Invalidate(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callers pass an index inside DropDownItems. A disabled item makes it fall back to the
        /// first enabled one, but if that is item 0 the selection is cleared instead. Example:
        /// [disabled, enabled] with index 0 selects item 1; [enabled, disabled] with index 1 clears
        /// the selection. With no enabled item nothing changes.
        /// </summary>
        private void SelectDropDownItem(int itemIndex)
        {
            if (menuItem.DropDownItems[itemIndex].Enabled)
            {
                menuItem.DropDownItems[itemIndex].Select();
            }
            else
            {
                ToolStripItem item;

                for (int i = 0; i < menuItem.DropDownItems.Count; i++)
                {
                    item = menuItem.DropDownItems[i];

                    if (item.Enabled)
                    {
                        if (i == 0)
                            ClearSelection(menuItem.DropDown);
                        else
                            item.Select();
                        break;
                    }
                }
            }
        }

		/// <summary>
		/// The item is removed from its owner before it is disposed; menuItem is reset to null so a
		/// later Control read builds a new one.
		/// </summary>
		public override void RemoveControl()
		{
			if (menuItem != null)
			{
				ToolStrip parent = menuItem.Owner;

				if (parent != null)
					parent.Items.Remove(menuItem);

				menuItem.Dispose();
				menuItem = null;
			}
		}
        
        /// <summary>
        /// Popup background and selection colors always come from the item's theme. The menu
        /// background and foreground parts of an inner theme override them only when that inner
        /// theme has the part. Font and text alignment come from the inner theme when one is found,
        /// and from the item's theme otherwise.
        /// </summary>
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            if (this.menuItem != null)
            {
                UIItemInfo itemInfo = this.ItemInfo;

                if (itemInfo != null)
                {
                    ThemeInfo theme = this.Theme;

                    bool innerThemeFound = false;

                    Color backgroundStartColor = theme.GetColorOf(ThemePartNames.popupBackgroundStartColor);
                    Color backgroundEndColor = theme.GetColorOf(ThemePartNames.popupBackgroundEndColor);
                    Color backgroundActiveStartColor = theme.GetColorOf(ThemePartNames.popupBackgroundStartColorActive);
                    Color backgroundActiveEndColor = theme.GetColorOf(ThemePartNames.popupBackgroundEndColorActive);
                    Color itemSelectedStartColor = Theme.GetColorOf(ThemePartNames.menuItemSelectedStartColor);
                    Color itemSelectedEndColor = Theme.GetColorOf(ThemePartNames.menuItemSelectedEndColor);
                    Color foreColor = theme.GetColorOf(ThemePartNames.menuForegroundColor);

                    this.BackgroundStartColor = backgroundStartColor;
                    this.BackgroundEndColor = backgroundEndColor;
                    this.BackgroundStartColorActive = backgroundActiveStartColor;
                    this.BackgroundEndColorActive = backgroundActiveEndColor;
                    this.menuItemSelectedStartColor = itemSelectedStartColor;
                    this.menuItemSelectedEndColor = itemSelectedEndColor;
                    this.foreColor = foreColor;
                    
                    // The item's own FontId decides first; the parent's FontId is checked only
                    // when the item's FontId is null or empty, even if the item's FontId names no
                    // inner theme.
                    if (!string.IsNullOrEmpty(itemInfo.FontId))
                    {
                        if (Theme.InnerThemes.ContainsKey(itemInfo.FontId))
                        {
                            theme = Theme.InnerThemes[itemInfo.FontId];
                            innerThemeFound = true;
                        }
                    }
                    else if (itemInfo.ParentInfo != null)
                    {
                        if (!string.IsNullOrEmpty(itemInfo.ParentInfo.FontId))
                        {
                            if (Theme.InnerThemes.ContainsKey(itemInfo.ParentInfo.FontId))
                            {
                                theme = Theme.InnerThemes[itemInfo.ParentInfo.FontId];
                                innerThemeFound = true;
                            }
                        }
                    }

                    if (innerThemeFound)
                    {
                        if (theme.ContainsPart(ThemePartNames.menuBackgroundStartColor))
                            this.BackgroundStartColor = theme.GetColorOf(ThemePartNames.menuBackgroundStartColor);

                        if (theme.ContainsPart(ThemePartNames.menuBackgroundEndColor))
                            this.BackgroundEndColor = theme.GetColorOf(ThemePartNames.menuBackgroundEndColor);

                        if (theme.ContainsPart(ThemePartNames.menuForegroundColor))
                            this.foreColor = theme.GetColorOf(ThemePartNames.menuForegroundColor);
                    }
                    
                    // theme is the inner theme at this point when one was found, so its font
                    // replaces the outer one.
                    menuItem.Font = theme.Font;
                    menuItem.TextAlign = theme.TextAlign;
                    menuItem.ForeColor = this.foreColor;

                    if (menuItem.DropDown != null)
                    {
                        ((MyToolStripDropDownMenu)menuItem.DropDown).Font = theme.Font;
                        ((MyToolStripDropDownMenu)menuItem.DropDown).DefaultDropDownDirection = ToolStripDropDownDirection.Right;
                    }
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns true when the key was handled. Return executes a selected "more" item. Right
        /// executes a selected "more" item of a row-mode popup, with that popup's default index set
        /// to this item's position for the call. Left, on a drop-down item under a row-mode popup,
        /// executes the parent's ESC item.
        /// </summary>
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            if (menuItem != null && menuItem.DropDown != null)
            {
                MenuItemInfo itemInfo = this.ItemInfo as MenuItemInfo;

                if (itemInfo != null)
                {
                    switch (keyData)
                    {
                        case Keys.Return:
                            if (menuItem.Selected && itemInfo.IsMoreItem)
                            {
                                Manager.OnInfoExecuted(ItemInfo, null);
                                return true;
                            }
                            break;
                        case Keys.Right:
                            if (menuItem.Selected && itemInfo.IsMoreItem)
                            {
                                PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

                                if (popupInfo != null && popupInfo.RowMode)
                                {
                                    int lastSelectedIndex = popupInfo.DefaultSelectedItemIndex;

                                    // The position of this item in its owner item's drop-down; the
                                    // cast assumes the owner item is a ToolStripMenuItem. A result
                                    // of -1 leaves the default unchanged.
                                    int selectedIndex = (menuItem.OwnerItem as ToolStripMenuItem).DropDown.Items.IndexOf(menuItem);

                                    if (selectedIndex >= 0)
                                    {
                                        popupInfo.DefaultSelectedItemIndex = selectedIndex;
                                    }

                                    Manager.OnInfoExecuted(ItemInfo, null);
                                    // Restored right after execution, so the temporary index
                                    // affects only this call.
                                    popupInfo.DefaultSelectedItemIndex = lastSelectedIndex;

                                    return true;
                                }
                            }
                            break;
                        case Keys.Left:
                            if (menuItem.Selected && menuItem.IsOnDropDown)
                            {
                                if (itemInfo.ParentInfo is PopupInfo)
                                {
                                    if (((PopupInfo)itemInfo.ParentInfo).RowMode)
                                    {
                                        UIItemInfo escItemInfo = null;
                                        PopupInfo p = ((PopupInfo)itemInfo.ParentInfo).ParentPopupInfo;
                                        // When stillPressed is set and the grandparent popup is
                                        // not in row mode, the key is reported handled without any
                                        // action.
                                        if (stillPressed && (p != null) && !p.RowMode)
                                            return true;

                                        // The first ESC item among the parent's items is the one
                                        // executed; when there is none, the key is not handled.
                                        foreach (UIItemInfo info in itemInfo.ParentInfo.Items)
                                        {
                                            if ((info is MenuItemInfo) && ((MenuItemInfo)info).IsESC)
                                            {
                                                escItemInfo = info;
                                                break;
                                            }
                                        }

                                        if (escItemInfo != null)
                                        {
                                            Manager.OnInfoExecuted(escItemInfo, null);
                                            return true;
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

        /// <summary>
        /// Escape clears LockMenuClose, so the next close is no longer cancelled by
        /// PopupImpl_Closing; the key is reported handled.
        /// </summary>
        public override bool PreviewKeyUp(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Manager.LockMenuClose = false;
                return true;
            }
            else
                return base.PreviewKeyUp(keyData);
        }

        /// <summary>
        /// Previous focus is restored, for IsQCB owners and others alike, only when the Manager
        /// reports no popup info as active. The close reason is cast by its numeric value.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (menuItem != null && menuItem.DropDown != null)
            {
                if (ItemInfo.OwnerInfo is MenuInfo && ((MenuInfo)ItemInfo.OwnerInfo).IsQCB)
                {
                    if (!this.Manager.IsPopupInfoActive())
                    {
                        ((MyToolStripDropDownMenu)menuItem.DropDown).RestorePreviousFocus();
                    }
                }
                else
                {
                    if (!this.Manager.IsPopupInfoActive())
                    {
                        ((MyToolStripDropDownMenu)menuItem.DropDown).RestorePreviousFocus();
                    }
                }

                menuItem.DropDown.Close((ToolStripDropDownCloseReason)reason);
            }
        }

        /// <summary>
        /// Leaving the drop-down with the pointer removes any highlighted item.
        /// </summary>
        private void PopupImpl_MouseLeave(object sender, EventArgs e)
        {
            if (menuItem != null && menuItem.DropDown != null)
            {
                ClearSelection(menuItem.DropDown);
            }
        }

        /// <summary>
        /// Focus changes only repaint the drop-down and its children.
        /// </summary>
        private void PopupImpl_GotFocus(object sender, EventArgs e)
        {
            if (menuItem != null && menuItem.DropDown != null)
            {
                menuItem.DropDown.Invalidate(true);
            }
        }

        private void PopupImpl_LostFocus(object sender, EventArgs e)
        {
            if (menuItem != null && menuItem.DropDown != null)
            {
                menuItem.DropDown.Invalidate(true);
            }
        }

        /// <summary>
        /// Reacts only when the latest input came from the mouse. In row mode, either the popup's
        /// own or the Manager's, an inactive drop-down becomes the active strip and the item under
        /// the pointer is selected, after converting the screen cursor position to client
        /// coordinates.
        /// </summary>
        private void PopupImpl_MouseEnter(object sender, EventArgs e)
        {
            if (Manager.LastUserActivityType == UserActivityType.Mouse)
            {
                if (menuItem != null && menuItem.DropDown != null)
                {
                    PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;
                    
                    if (popupInfo != null)
                    {
                        if (popupInfo.RowMode || Manager.IsDropDownRowMode)
                        {
                            if (!IsToolStripActive(menuItem.DropDown))
                            {
                                SetActiveToolStrip(menuItem.DropDown);

                                menuItem.DropDown.Show();

                                ToolStripItem item = menuItem.DropDown.GetItemAt(menuItem.DropDown.PointToClient(Cursor.Position));

                                if (item != null && !item.Selected)
                                {
                                    item.Select();
                                }
                            }

                            menuItem.DropDown.Invalidate(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only items tagged with TagInfo are handled. In scroll mode, a "more" item of a row-mode
        /// popup sends an F12 keystroke and an ESC item sends an ESC keystroke, and both return
        /// without executing the item.
        /// </summary>
        private void PopupImpl_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (Manager != null)
            {
                if (e.ClickedItem.Tag is TagInfo)
                {
                    TagInfo tagInfo = (TagInfo)e.ClickedItem.Tag;

                    if (Manager.IsDropDownScrollMode)
                    {
                        if (tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Popup)
                        {
                            PopupInfo popupInfo = tagInfo.ItemInfo[tagInfo.ItemInfo.CommandId] as PopupInfo;

                            if (popupInfo != null && popupInfo.RowMode)
                            {
                                MenuItemInfo menuItemInfo = tagInfo.ItemInfo as MenuItemInfo;

                                if (menuItemInfo != null && menuItemInfo.IsMoreItem)
                                {
                                    System.Windows.Forms.SendKeys.Send("{F12}");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            MenuItemInfo menuItemInfo = tagInfo.ItemInfo as MenuItemInfo;

                            if (menuItemInfo != null && menuItemInfo.IsESC)
                            {
                                System.Windows.Forms.SendKeys.Send("{ESC}");
                                return;
                            }
                        }
                    }

                    // Every other tagged click is executed by the Manager; a plain command also
                    // resets the Manager's last settings.
                    Manager.OnInfoExecuted(tagInfo.ItemInfo, null);

                    if (tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Command)
                        Manager.ResetLastSettings();
                }
            }
        }

        /// <summary>
        /// While LockMenuClose is set, every close is cancelled; otherwise the Manager decides
        /// through allow, which starts as true.
        /// </summary>
        private void PopupImpl_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (Manager != null)
            {
                if (Manager.LockMenuClose)
                {
                    e.Cancel = true;
                    Debug.WriteLine("###: Lock close popup: " + ItemInfo.Id);
                }
                else
                {
                    bool allow = true;

                    Debug.WriteLine("###: Before OnInfoDeactivate: " + ItemInfo.Id + ", reason: " + e.CloseReason.ToString());

                    Manager.OnInfoDeactivating(ItemInfo, (DropDownClosedReason)e.CloseReason, ref allow);

                    Debug.WriteLine("###: After OnInfoDeactivate: " + ItemInfo.Id + ", result - " + allow.ToString());

                    if (allow)
                    {
                        Debug.WriteLine("###: Allow close popup: " + ItemInfo.Id);
                    }

                    e.Cancel = !allow;
                }
            }
        }

        /// <summary>
        /// LockPopupOpen cancels one open and is then cleared. Otherwise the Manager may veto; when
        /// allowed, each child command's state is refreshed before the drop-down shows, and a level
        /// 1 popup focuses its owning MyMenuStrip.
        /// </summary>
        private void PopupImpl_Opening(object sender, CancelEventArgs e)
        {
            if (Manager != null)
            {
                if (Manager.LockPopupOpen)
                {
                    Manager.LockPopupOpen = false;
                    e.Cancel = true;
                }
                else
                {
                    bool allow = true;

                    Manager.OnInfoActivating(ItemInfo, ref allow);

                    if (allow)
                    {
                        PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

                        if (popupInfo != null)
                        {
                            foreach (UIItemInfo info in popupInfo.Items)
                            {
                                if (info.UICommand != null)
                                    info.UICommand.UpdateState();
                            }

                            if (popupInfo.Level == 1)
                            {
                                MyMenuStrip parent = menuItem.Owner as MyMenuStrip;

                                if (parent != null)
                                    parent.Focus();
                            }
                        }
                    }

                    e.Cancel = !allow;
                }
            }
        }

        /// <summary>
        /// Runs only for Managers whose ManagerName is not "Main". A level 1 popup whose last child
        /// is a popup item, whose own first child is a row-mode popup, opens that item's drop-down
        /// and then selects this popup with forced focus, auto-select index 2 and level 1.
        /// </summary>
        private void PopupImpl_Opened(object sender, EventArgs e)
        {
            if (Manager != null && Manager.ManagerName != "Main")
            {
                PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

                if (popupInfo != null)
                {
                    if (popupInfo.Level == 1)
                    {
                        if (popupInfo.HasChildren)
                        {
                            // The last child of the popup is the candidate "more" item.
                            MenuItemInfo moreItemInfo = popupInfo[popupInfo.Items.Count - 1] as MenuItemInfo;

                            if (moreItemInfo != null && moreItemInfo.InfoType == UIItemInfoTypes.Popup)
                            {
                                if (moreItemInfo.HasChildren && moreItemInfo[0] is PopupInfo &&
                                        ((PopupInfo)(moreItemInfo[0])).RowMode)
                                {
                                    var moreMenuItem = (MyToolStripMenuItem)moreItemInfo.UICommand.Control;

                                    moreMenuItem.ShowDropDown();
                                    Debug.WriteLine("###: PopupImpl_Opened: ");
                                    Select(true, new object[] { "focus", true, "auto-select", 2, "level", 1});
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        protected virtual void OnMouseEnter()
        {
        }

        /// <summary>
        /// Only drop-downs with items take part. A row-mode popup whose parent is not in row mode
        /// starts a chain: row mode is switched on, this item and each later "more" item that has a
        /// PopupImpl are collected, and the stages are placed from left to right.
        /// </summary>
        protected virtual void OnDropDownOpening()
        {
            if (menuItem != null && menuItem.DropDown != null && menuItem.DropDown.Items.Count > 0)
            {
                PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

                if (popupInfo != null && popupInfo.RowMode)
                {
                    if (popupInfo.ParentPopupInfo != null && !popupInfo.ParentPopupInfo.RowMode)
                    {
                        Manager.SetDropDownRowMode(true, null, 0);

                        List<UIItemInfo> moreMenus = new List<UIItemInfo>();

                        moreMenus.Add(ItemInfo);

                        MenuItemInfo moreItemInfo = popupInfo.MoreItemInfo;

                        // The walk follows MoreItemInfo through each popup and stops at an item
                        // without children or without a PopupInfo.
                        while (moreItemInfo != null && moreItemInfo.HasChildren)
                        {
                            if (moreItemInfo.UICommand is PopupImpl)
                            {
                                moreMenus.Add(moreItemInfo);
                            }

                            popupInfo = moreItemInfo[moreItemInfo.CommandId] as PopupInfo;

                            if (popupInfo == null)
                                break;

                            moreItemInfo = popupInfo.MoreItemInfo;
                        }

                        ToolStrip parentToolStrip = menuItem.Owner;

                        Rectangle parentToolstripBounds = parentToolStrip.Bounds;

                        bool visibleMenusCountChanged = false;

                        Rectangle itemBounds = parentToolstripBounds;

                        // Starts at 0, then adds one for each stage that fits, the stage already
                        // open included.
                        int visibleRowMenuCount = 0;

                        Rectangle workArea = XmlUIManager.PopupWorkArea(Container, parentToolstripBounds);
                        
                        for (int i = 0; i < moreMenus.Count; i++)
                        {
                            // Each stage starts one pixel left of the previous right edge, at the
                            // owner strip's top. Example: owner strip X=100, Width=200 puts the
                            // first stage at X=299; if that stage is 150 wide, the next one starts
                            // at X=448.
                            itemBounds = new Rectangle(new Point(itemBounds.X + itemBounds.Width - 1,
                                itemBounds.Y), ((PopupImpl)(moreMenus[i].UICommand)).CalculateBounds().Size);
                            
                            // A stage counts only when its whole rectangle lies inside the work
                            // area; a stage that does not fit gets empty bounds and is hidden, and
                            // later stages still move further right.
                            if (workArea.Contains(itemBounds))
                            {
                                visibleRowMenuCount++;

                                moreMenus[i].UICommand.Bounds = itemBounds;
                                moreMenus[i].UICommand.Visible = true;
                            }
                            else
                            {
                                visibleMenusCountChanged = true;
                                moreMenus[i].UICommand.Bounds = Rectangle.Empty;
                                moreMenus[i].UICommand.Visible = false;
                            }
                        }

                        // The Manager gets the collected list and the visible count only when at
                        // least one stage did not fit.
                        if (visibleMenusCountChanged)
                            Manager.SetDropDownRowMode(true, moreMenus, visibleRowMenuCount);
                    }
                }
                else
                {
                    // For popups outside this chain only the live visible flag is set.
                    visible = true;
                }
            }
        }

        /// <summary>
        /// The Manager is told first, then ForceClose is cleared. A level 1 popup returns focus
        /// through its MyMenuStrip owner, and the first stage of a row-mode chain switches row mode
        /// off again.
        /// </summary>
        protected virtual void OnDropDownClosed()
        {
            if (Manager != null)
            {
                Manager.OnInfoDeactivate(ItemInfo);

                if (menuItem != null && menuItem.DropDown != null)
                {
                    PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

                    if (popupInfo != null)
                    {
                        popupInfo.ForceClose = false;

                        if (popupInfo.Level == 1)
                        {
                            MyMenuStrip parent = menuItem.Owner as MyMenuStrip;

                            if (parent != null)
                            {
                                parent.RestorePreviousFocus();
                            }
                        }

                        if (popupInfo.RowMode &&
                            popupInfo.ParentPopupInfo != null && !popupInfo.ParentPopupInfo.RowMode)
                        {
                            Manager.SetDropDownRowMode(false, null, 0);
                        }
                    }
                }

                menuItem.Owner.Invalidate(false);
            }
        }

        /// <summary>
        /// Without the modal menu filter the opened drop-down is pushed onto activeToolStrips, so
        /// IsToolStripActive treats it as active. A visible level 1 drop-down is brought to the
        /// front, and the owner strip is repainted at once.
        /// </summary>
        protected virtual void OnDropDownOpened()
        {
            if (modalMenuFilterAbsent)
                PushActiveToolStrip(menuItem.DropDown);

            if (Manager != null)
            {
               Manager.OnInfoActivate(ItemInfo, true);

                PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

                if (popupInfo != null && popupInfo.Level == 1)
                {
                    if (menuItem.DropDown.Visible)
                    {
                        menuItem.DropDown.BringToFront();
                    }
                }

                menuItem.Owner.Refresh();
            }
        }

        /// <summary>
        /// These handlers only forward to the virtual methods, so subclasses change behavior by
        /// overriding those.
        /// </summary>
        private void menuItem_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter();
        }

        private void menuItem_DropDownOpening(object sender, EventArgs e)
        {
            OnDropDownOpening();
        }

        private void menuItem_DropDownClosed(object sender, EventArgs e)
        {
            OnDropDownClosed();
        }
        
        private void menuItem_DropDownOpened(object sender, EventArgs e)
        {
            OnDropDownOpened();
        }

        /// <summary>
        /// Calls the non-public ToolStrip.ClearAllSelections; if the method is not found nothing
        /// happens, and any exception from the call is swallowed.
        /// </summary>
        private void ClearSelection(ToolStrip toolstrip)
        {
            try
            {
                MethodInfo clearAllSelections = typeof(ToolStrip).GetMethod("ClearAllSelections",
                     BindingFlags.NonPublic | BindingFlags.Instance);
                if (clearAllSelections != null)
                    clearAllSelections.Invoke(toolstrip, null);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Makes the given drop-down the active strip of the Windows Forms modal menu filter by
        /// moving it to the end of the filter's private _inputFilterQueue list, which the filter
        /// treats as the top. Returns true only when the strip was already in the queue and not on
        /// top. In every other case the top strip only has its selection cleared and is repainted,
        /// and the result is false. Without the filter (Mono) the top strip of activeToolStrips has its
        /// selection cleared and is repainted the same way, and the strip goes on top.
        /// </summary>
        private bool SetActiveToolStrip(ToolStrip toolstrip)
        {
            try
            {
                Type modalMenuFilter = typeof(MenuStrip).Assembly.GetType("System.Windows.Forms.ToolStripManager+ModalMenuFilter", false);

                if (modalMenuFilter != null)
                {
                    PropertyInfo instance = modalMenuFilter.GetProperty("Instance",
                        BindingFlags.Static | BindingFlags.NonPublic);
                    
                    if (instance != null)
                    {
                        object targetInstance = instance.GetValue(null, null);

                        if (targetInstance != null)
                        {
                            FieldInfo inputFilterQueue = targetInstance.GetType().GetField("_inputFilterQueue",
                                BindingFlags.NonPublic | BindingFlags.Instance);

                            if (inputFilterQueue != null)
                            {
                                List<ToolStrip> stack = inputFilterQueue.GetValue(targetInstance)
                                    as List<ToolStrip>;
                                
                                if (stack != null)
                                {
                                    // The last element of the filter's list is its top, the strip
                                    // it treats as active.
                                    ToolStrip current = stack[stack.Count - 1];

                                    // A strip already queued below the top is moved to the end, so
                                    // it becomes the top; the old top loses its selection and is
                                    // repainted.
                                    if (stack.Contains(toolstrip) && current != toolstrip)
                                    {
                                        MethodInfo clearAllSelections = typeof(ToolStrip).GetMethod("ClearAllSelections",
                                            BindingFlags.Instance | BindingFlags.NonPublic);

                                        if (clearAllSelections != null)
                                            clearAllSelections.Invoke(current, null);

                                        stack.Remove(toolstrip);
                                        stack.Add(toolstrip);

                                        current.Invalidate(true);

                                        return true;
                                    }

                                    // A strip not yet queued, or already on top, only clears and
                                    // repaints the current top, which is the strip itself in the
                                    // second case.
                                    MethodInfo clearAllSelections2 = typeof(ToolStrip).GetMethod("ClearAllSelections",
                                           BindingFlags.Instance | BindingFlags.NonPublic);

                                    if (clearAllSelections2 != null)
                                        clearAllSelections2.Invoke(current, null);

                                    current.Invalidate(true);

                                }
                            }
                        }
                    }
                }
                else
                {
                    // As with the filter, the strip that was on top has its selection cleared (Mono keeps
                    // it in ToolStripItem.is_selected) and is repainted.
                    ToolStrip current = activeToolStrips.LastOrDefault(strip => strip.Visible);

                    // The strip is pushed even when no visible strip was on top before.
                    PushActiveToolStrip(toolstrip);

                    if (current != null)
                    {
                        // Every item of the former top strip has its is_selected field set to
                        // false before the repaint.
                        FieldInfo isSelected = typeof(ToolStripItem).GetField("is_selected", BindingFlags.NonPublic | BindingFlags.Instance);
                        foreach (ToolStripItem item in current.Items)
                            isSelected.SetValue(item, false);

                        current.Invalidate(true);
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Example: with [A, B, C], pushing A gives [B, C, A]; pushing a new D gives [A, B, C, D],
        /// minus any disposed entries.
        /// </summary>
        private static void PushActiveToolStrip(ToolStrip toolstrip)
        {
            activeToolStrips.RemoveAll(strip => strip == toolstrip || strip.IsDisposed);
            activeToolStrips.Add(toolstrip);
        }

        /// <summary>
        /// Appends the strip to the filter's list only when it is not already there, so an existing
        /// position is not changed. True means it was added; without the filter the result is false
        /// and activeToolStrips stays as it was.
        /// </summary>
        private bool AddActiveToolStrip(ToolStrip toolstrip)
        {
            try
            {
                Type modalMenuFilter = typeof(MenuStrip).Assembly.GetType("System.Windows.Forms.ToolStripManager+ModalMenuFilter", false);

                if (modalMenuFilter != null)
                {
                    PropertyInfo instance = modalMenuFilter.GetProperty("Instance",
                        BindingFlags.Static | BindingFlags.NonPublic);

                    if (instance != null)
                    {
                        object targetInstance = instance.GetValue(null, null);

                        if (targetInstance != null)
                        {
                            FieldInfo inputFilterQueue = targetInstance.GetType().GetField("_inputFilterQueue",
                                BindingFlags.NonPublic | BindingFlags.Instance);

                            if (inputFilterQueue != null)
                            {
                                List<ToolStrip> stack = inputFilterQueue.GetValue(targetInstance)
                                    as List<ToolStrip>;

                                if (stack != null)
                                {
                                    if (!stack.Contains(toolstrip))
                                    {
                                        stack.Add(toolstrip);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Reports whether the modal menu filter's internal active strip is this drop-down. Any
        /// reflection failure or a missing filter instance counts as not active. Without the filter
        /// (Mono) activeToolStrips answers.
        /// </summary>
        public bool IsToolStripActive(ToolStrip toostrip)
        {
            try
            {
                Type modalMenuFilter = typeof(MenuStrip).Assembly.GetType("System.Windows.Forms.ToolStripManager+ModalMenuFilter", false);

                // Without the filter, the last visible entry of activeToolStrips is the active
                // strip, so hidden strips left in the list are skipped.
                if (modalMenuFilter == null)
                    return toostrip == activeToolStrips.LastOrDefault(strip => strip.Visible);

                if (modalMenuFilter != null)
                {
                    PropertyInfo instance = modalMenuFilter.GetProperty("Instance", 
                        BindingFlags.Static | BindingFlags.NonPublic);

                    if (instance != null)
                    {
                        object targetInstance = instance.GetValue(null, null);

                        if (targetInstance != null)
                        {
                            // The filter's non-public GetActiveToolStripInternal names the strip
                            // it considers active; a null result counts as not active.
                            ToolStrip result = targetInstance.GetType().InvokeMember("GetActiveToolStripInternal",
                                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                                null, targetInstance, null) as ToolStrip;

                            if (result != null)
                                return result.Equals(toostrip);
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// An auto-sized drop-down may not have laid itself out yet, so its preferred size is asked
        /// for instead of reading Size, which could still be out of date. The drop-down is as tall as
        /// its laid-out rows, which the preferred size measures smaller under Mono.
        /// </summary>
        private Size GetSuggestedSize(ToolStripDropDown dropDown)
        {
            // Example: preferred height 100, and the lowest available item ends at 110 with a
            // bottom margin of 2 and bottom padding of 2: the height becomes 114 and the width
            // stays the preferred one. Items that are not available are skipped.
            if (dropDown.AutoSize)
            {
                Size size = dropDown.GetPreferredSize(Size.Empty);
                foreach (ToolStripItem item in dropDown.Items)
                    if (item.Available)
                        size.Height = Math.Max(size.Height, item.Bounds.Bottom + item.Margin.Bottom + dropDown.Padding.Bottom);
                return size;
            }
            else
                return dropDown.Size;
        }

        /// <summary>
        /// Calls the non-public WinForms DropDownDirectionToDropDownBounds; for an item of exact
        /// type ToolStripMenuItem the method is looked up on its base type. On any failure the
        /// result is Rectangle.Empty.
        /// </summary>
        private Rectangle DropDownDirectionToDropDownBounds(ToolStripDropDownItem item, ToolStripDropDownDirection direction, Rectangle bounds)
        {
            Rectangle dropDownBounds = Rectangle.Empty;

            Type itemType = item.GetType();

            if (itemType.Equals(typeof(ToolStripMenuItem)))
                itemType = itemType.BaseType;

            try
            {
                MethodInfo methodInfo = itemType.GetMethod("DropDownDirectionToDropDownBounds",
                    BindingFlags.NonPublic | BindingFlags.Instance);

                if (methodInfo != null)
                {
                    dropDownBounds = (Rectangle)methodInfo.Invoke(item, new object[] { direction, bounds });
                }
            }
            catch (Exception ex)
            {
            }

            return dropDownBounds;
        }

        /// <summary>
        /// Passed to the non-public TranslatePoint as their int values.
        /// </summary>
        public enum ToolStripPointType
        {
            ToolStripCoords = 0x00,
            ScreenCoords = 0x01,
            ToolStripItemCoords = 0x02
        }

        /// <summary>
        /// Converts a point between the coordinate spaces through the non-public TranslatePoint,
        /// with the same base-type lookup; Point.Empty is returned on failure.
        /// </summary>
        private Point TranslatePoint(ToolStripDropDownItem item, Point fromPoint, ToolStripPointType fromPointType, ToolStripPointType toPointType)
        {
            Point point = Point.Empty;

            Type itemType = item.GetType();

            if (itemType.Equals(typeof(ToolStripMenuItem)))
                itemType = itemType.BaseType;

            try
            {
                MethodInfo methodInfo = itemType.GetMethod("TranslatePoint",
                    BindingFlags.NonPublic | BindingFlags.Instance);

                if (methodInfo != null)
                {
                    point = (Point)methodInfo.Invoke(item, new object[] { fromPoint, (int)fromPointType, (int)toPointType });
                }
            }
            catch (Exception ex)
            {
            }

            return point;
        }

        /// <summary>
        /// Starts from the suggested size at the origin and places it in the item's drop-down
        /// direction. If the result overlaps the item's screen rectangle by more than one pixel in
        /// both height and width, it tries the reading-order side (Right, or Left for
        /// right-to-left), and then the other side if the overlap remains.
        /// </summary>
        private Rectangle GetDropDownBounds(ToolStripDropDownItem dropDownItem)
        {
            Rectangle bounds = new Rectangle(Point.Empty, GetSuggestedSize(dropDownItem.DropDown));

            bounds = DropDownDirectionToDropDownBounds(dropDownItem, dropDownItem.DropDownDirection, bounds);

            Rectangle parentBounds = new Rectangle(TranslatePoint(dropDownItem, Point.Empty,
                ToolStripPointType.ToolStripItemCoords, ToolStripPointType.ScreenCoords), dropDownItem.Size);

            if (Rectangle.Intersect(bounds, parentBounds).Height > 1)
            {
                bool rtl = (dropDownItem.RightToLeft == RightToLeft.Yes);

                if (Rectangle.Intersect(bounds, parentBounds).Width > 1)
                {
                    bounds = DropDownDirectionToDropDownBounds(dropDownItem,
                        (rtl ? ToolStripDropDownDirection.Left : ToolStripDropDownDirection.Right), bounds);
                }

                if (Rectangle.Intersect(bounds, parentBounds).Width > 1)
                {
                    bounds = DropDownDirectionToDropDownBounds(dropDownItem,
                        (rtl ? ToolStripDropDownDirection.Right : ToolStripDropDownDirection.Left), bounds);
                }
            }

            return bounds;
        }

        /// <summary>
        /// Runs when the latest input type changes. After a switch to the mouse, a visible row-mode
        /// drop-down that contains the cursor becomes active and the item under the cursor is
        /// selected, as in PopupImpl_MouseEnter but without waiting for a mouse-enter event.
        /// </summary>
        private void UserActivityTypeChanged(object sender, EventArgs e)
        {
            if (Manager.LastUserActivityType == UserActivityType.Mouse)
            {
                if (menuItem != null && menuItem.DropDown != null)
                {
                    PopupInfo popupInfo = ItemInfo[ItemInfo.CommandId] as PopupInfo;

                    if (popupInfo != null && popupInfo.RowMode)
                    {
                        if (menuItem.DropDown.Visible)
                        {
                            if (menuItem.DropDown.Bounds.Contains(Cursor.Position))
                            {
                                if (!IsToolStripActive(menuItem.DropDown))
                                {
                                    SetActiveToolStrip(menuItem.DropDown);

                                    menuItem.DropDown.Show();

                                    ToolStripItem item = menuItem.DropDown.GetItemAt(menuItem.DropDown.PointToClient(Cursor.Position));

                                    if (item != null && !item.Selected)
                                    {
                                        item.Select();
                                    }
                                }

                                menuItem.DropDown.Invalidate(true);
                            }
                        }
                    }
                }
            }
        }
    }
}
