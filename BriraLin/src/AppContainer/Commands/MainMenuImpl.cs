/*
 * Wraps a custom menu strip as a menu-type host command: reading Control builds the strip on
 * demand through CreateMenu, which styles it with UpdateColorTheme and fills it from
 * ItemInfo.Items with a find box, item controls, an optional title and an optional logo. Execute
 * parses a semicolon-separated argument string and passes the options on through ItemInfo.Select,
 * while Select takes focus and may preselect an item. Losing focus and Close both go through
 * Manager to deactivate the menu, and closeMode keeps the two from running into each other.
 * Several steps call non-public ToolStrip members by reflection and ignore any failure. A window
 * handle saved by SavePrevFocus is carried in a field until SetPrevFocus writes it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Menus;
using System.Reflection;

namespace BriraLin.AppContainer.Commands
{
    public class MainMenuImpl : HostUICommand
    {
        /// <summary>
        /// Raised by IsMenuActive only when the strip itself lacks focus; a handler can set the
        /// active flag and mark foundInLinkList to stop the fallback to Manager.IsInfoActive.
        /// </summary>
        public event CheckMenuActive_EventHandled OnCheckMenuActive;

        /// <summary>
        /// Strip built by CreateMenu or handed in through Init; it is null before that and again
        /// after RemoveControl, so most members check it first.
        /// </summary>
        private MyMenuStrip menu = null;

        /// <summary>
        /// Created only for a QCB menu with a non-empty Title; UpdateColorTheme restyles it only
        /// while it exists.
        /// </summary>
        private MyToolStripTitle titleItem = null;

        private Color foreColor;

        /// <summary>
        /// Set only in main-menu mode, when the find item's command is a TopMenuFindBoxImpl.
        /// </summary>
        private TopMenuFindBoxImpl findImpl = null;

        /// <summary>
        /// True while Close runs RestoreFocus, so that a LostFocus raised during the restore skips
        /// the deactivation path in menu_LostFocus.
        /// </summary>
        private bool closeMode = false;

        /// <summary>
        /// Font copy from the last UpdateColorTheme; this instance owns it and Dispose releases it.
        /// </summary>
        private Font font = null;
        /// <summary>
        /// Value of ToolStrip's private hwndThatLostFocus, read by SavePrevFocus and written back
        /// by SetPrevFocus; IntPtr.Zero means nothing is saved.
        /// </summary>
        private IntPtr hwndThatLostFocus = IntPtr.Zero;
        /// <summary>
        /// Gradient ends for the active line, filled by UpdateColorTheme and only exposed through
        /// properties here.
        /// </summary>
        private Color activeLineStartColor;
        private Color activeLineEndColor;


        /// <summary>
        /// Releases only the font copy; the strip itself is disposed by RemoveControl.
        /// </summary>
        public override void Dispose()
        {
            if (font != null)
            {
                font.Dispose();
                font = null;
            }
            base.Dispose();
        }

        #region IHostUICommand Members

        /// <summary>
        /// Gets unique and valid id.
        /// </summary>
        public override string Id
        {
            get { return "topMenu"; }
        }

        /// <summary>
        /// Gets alias.
        /// </summary>
        public override string Alias
        {
            get { return null; }
        }

        /// <summary>
        /// Gets type of command.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Menu; }
        }

        /// <summary>
        /// Gets control.
        /// </summary>
        public override object Control
        {
            // Builds the strip on first read; CreateMenu does nothing while ItemInfo is null, so
            // this can still return null.
            get
            {
                if (menu == null)
                    CreateMenu();

                return menu;
            }
        }

        /// <summary>
        /// Gets control handle.
        /// </summary>
        public override IntPtr ControlHandle
        {
            // Returns IntPtr.Zero while no strip exists, so the getter never creates the strip.
            get 
            {
                if (menu != null)
                    return menu.Handle;
                else
                    return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Gets bounds.
        /// For example: Control.Bounds
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                if (menu != null)
                    return menu.Bounds;
                else
                    return Rectangle.Empty;
            }
            // Assigned bounds are ignored; the getter always reports the strip's own bounds.
            set
            {
            }
        }


        public Color ActiveLineStartColor
        {
            get { return activeLineStartColor; }
            set { activeLineStartColor = value; }
        }


        public Color ActiveLineEndColor
        {
            get { return activeLineEndColor; }
            set { activeLineEndColor = value; }
        }
        

        /// <summary>
        /// Gets control foreground color.
        /// </summary>
        public Color ForegroundColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }


        /// <summary>
        /// Gets control font.
        /// </summary>
        public Font Font
        {
            // Returns a clone, so the caller owns and disposes it while the stored copy stays
            // valid for Dispose; null before the first UpdateColorTheme.
            get 
            {
                if (font != null)
                    return (Font)font.Clone();
                else
                    return null; 
            }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }


        /// <summary>
        /// Inits instance.
        /// </summary>
        public override void Init(UIItemInfo parentInfo, object control)
        {
            // A prebuilt control is kept only if it is a MyMenuStrip; otherwise the field is
            // untouched and Control builds a strip later.
            base.Init(parentInfo, control);

            if (control is MyMenuStrip)
                menu = (MyMenuStrip)control;
        }


        /// <summary>
        /// Change control`s color according the theme.
        /// </summary>
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            ThemeInfo theme = Theme;

            // Every color is read from the main theme first, so an inner theme below only
            // overrides the parts it defines.
            Color backStart = theme.GetColorOf(ThemePartNames.menuBackgroundStartColor);
            Color backEnd = theme.GetColorOf(ThemePartNames.menuBackgroundEndColor);
            Color backStartActive = theme.GetColorOf(ThemePartNames.menuBackgroundStartColorActive);
            Color backEndActive = theme.GetColorOf(ThemePartNames.menuBackgroundEndColorActive);
            Color fore = theme.GetColorOf(ThemePartNames.menuForegroundColor);

            Color borderColor = theme.GetColorOf(ThemePartNames.popupBorderColor);
            Color menuItemBorderColor = theme.GetColorOf(ThemePartNames.menuItemBorder);
            Color innerSeparatorColor = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
            Color outerSeparatorColor = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);

            // These locals shadow the fields of the same name, which is why the fields are
            // assigned through this below.
            Color activeLineStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            Color activeLineEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            BackgroundStartColor = backStart;
            BackgroundEndColor = backEnd;
            BackgroundStartColorActive = backStartActive;
            BackgroundEndColorActive = backEndActive;

            this.activeLineStartColor = activeLineStartColor;
            this.activeLineEndColor = activeLineEndColor;

            foreColor = fore;

            //if existing font inside of application themes
            if (!string.IsNullOrEmpty(ItemInfo.FontId))
            {
                // FontId names an inner theme; when one is found the theme variable switches to
                // it, so its background and foreground parts override the main ones and the font
                // below comes from it. For example, an inner theme with only menuForegroundColor
                // changes foreColor and leaves both backgrounds as read from the main theme.
                if (Theme.InnerThemes.ContainsKey(ItemInfo.FontId))
                {
                    theme = Theme.InnerThemes[ItemInfo.FontId];

                    if (theme.ContainsPart(ThemePartNames.menuBackgroundStartColor))
                        BackgroundStartColor = theme.GetColorOf(ThemePartNames.menuBackgroundStartColor);

                    if (theme.ContainsPart(ThemePartNames.menuBackgroundEndColor))
                        BackgroundEndColor = theme.GetColorOf(ThemePartNames.menuBackgroundEndColor);

                    if (theme.ContainsPart(ThemePartNames.menuForegroundColor))
                        foreColor = theme.GetColorOf(ThemePartNames.menuForegroundColor);
                }
            }

            // ThemeInfo.Font makes a new Font on each read, so this menu keeps its own copy, which
            // Dispose releases.
            font = theme.Font;

            // Applied only if a strip exists; CreateMenu calls this right after creating the
            // strip, so a new strip is styled at once.
            if (menu != null)
            {
                menu.Font = theme.Font;

                menu.BackColorEnd = BackgroundEndColor;
                menu.ForeColor = foreColor;

                // The color table background takes the popup border color, while the end color of
                // the background gradient goes to BackColorEnd.
                menu.ColorTable.SetBackground(borderColor);
                menu.ColorTable.SetForeground(foreColor);
                menu.ColorTable.SetMenuBorderColor(borderColor);

                menu.ColorTable.SetMenuItemBorderColor(menuItemBorderColor);
            }


            // Border and separator colors always come from the main theme, even when an inner
            // theme was chosen above.
            if (titleItem != null)
            {
                titleItem.Font = theme.Font;
                titleItem.ForeColor = foreColor;
                titleItem.BackColor = BackgroundStartColor;
                titleItem.InnerSeparatorColor = innerSeparatorColor;
                titleItem.OuterSeparatorColor = outerSeparatorColor;
            }
        }//public override void UpdateColorTheme()


        /// <summary>
        /// Gets value indicating whether this instance has focus.
        /// </summary>
        public override bool Focused
        {
            get
            {
                if (menu != null)
                    return menu.Focused;
                else
                    return false;
            }
        }
        

        /// <summary>
        /// Invokes before Execute method and giving chance to cancell command.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
        }


        /// <summary>
        /// Executes command, when args are changed.
        /// </summary>
        public override void Execute(string args = null)
        {
            // Does nothing before the strip exists or while it has no items.
            if (menu != null &&  menu.Items.Count > 0)
            {
                bool disableFocus = false;
                bool forceFocus = false;
                int autoSelect = -1;

                // For args "focus:disable;auto-select:2": the focus token is found, "focus:force"
                // is absent so forceFocus becomes true, disableFocus becomes true, and autoSelect
                // is 2; then the check at the focus step fails and nothing is selected.
                if (args != null)
                {
                    List<string> argsArray = new List<string>(args.Split(';'));

                    // FindIndex matches a substring, while the Contains calls below need the exact
                    // token.
                    int index = argsArray.FindIndex(e => e.Contains("focus:"));
                    if (index >= 0)
                    {
                        forceFocus = !argsArray.Contains("focus:force");
                        disableFocus = argsArray.Contains("focus:disable");
                    }

                    index = argsArray.FindIndex(e => e.Contains("auto-select:"));
                    if (index >= 0)
                    {
                        // Takes the text after the first colon; a non-numeric value makes
                        // int.Parse throw out of Execute.
                        autoSelect = int.Parse(argsArray[index].Split(':')[1]);
                    }
                }

                // Acts only when the strip lacks focus and disabling was not requested.
                if (!Focused && !disableFocus)
                {
                    // Options go on as an object array of alternating key and value entries.
                    ItemInfo.Select(true, new object[] { "focus:force", forceFocus, "auto-select", autoSelect });

                    // Checked again because the select call may not have given the strip focus.
                    if (Focused)
                    {
                        try
                        {
                            // Sets the non-public KeyboardActive property of MenuStrip so the
                            // strip behaves as keyboard-activated; if the property is missing the
                            // null reference is caught and ignored.
                            PropertyInfo propertyInfo = typeof(MenuStrip).GetProperty("KeyboardActive", BindingFlags.NonPublic | BindingFlags.Instance);
                            propertyInfo.SetValue(menu, true, null);
                        }
                        catch (Exception)
                        {
                        }

                        // Manager learns of the activation only after focus was really taken.
                        if (Manager != null)
                            Manager.OnInfoActivate(ItemInfo, true);
                    }
                }
            }
        }//public override void Execute()


        /// <summary>
        /// Closes instance.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (menu != null)
            {
                // Runs only while the strip has focus and no close is already in progress;
                // closeMode is held around RestoreFocus.
                if (Focused && !closeMode)
                {
                    closeMode = true;

                    RestoreFocus();

                    closeMode = false;

                    // In main-menu mode the quick command bar content is refreshed after the
                    // restore.
                    if (Manager.IsMainMenu)
                    {
                        Container.UpdateQuickCommandBarContent(false, false, false);
                    }
                }
            }
        }//public override void Close()


        /// <summary>
        /// Selects command inside of Container by hostSelectSupport.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            if (menu != null)
            {
                bool disableFocus = false;
                int autoSelect = -1;

                // Options are read as key followed by value: new object[] { "auto-select", 3 }
                // gives autoSelect 3; a value of the wrong type makes the cast throw.
                if (options != null && options is object[])
                {
                    List<object> args = new List<object>((object[])options);

                    // IndexOf compares with Equals, so the key must be exactly "focus", and the
                    // bounds check makes sure a value follows it.
                    int index = args.IndexOf("focus");

                    if (index >= 0 && args.Count > index + 1)
                    {
                        disableFocus = (bool)args[index + 1];
                    }

                    index = args.IndexOf("auto-select");

                    if (index >= 0 && args.Count > index +1)
                    {
                        autoSelect = (int)args[index + 1];
                    }
                }

                // Focus is taken when focus is true or the value after the "focus" key is true.
                if (focus || disableFocus)
                {
                    menu.Focus();

                    MenuInfo menuInfo = ItemInfo as MenuInfo;
                    if (menuInfo != null)
                    {
                        // QCB and KDDM toolbars write back the saved window handle and, after
                        // keyboard activity, clear the highlighted item.
                        if (menuInfo.IsQCB || menuInfo.IsKDDMToolbar)
                        {
                            SetPrevFocus();

                            if (Manager.LastUserActivityType == UserActivityType.Keyboard)
                            {
                                ClearSelection(menu);
                            }
                        }

                        else
                        {
                            // Other menus preselect only on keyboard activation: with ShowEsc the
                            // item at index 2 if there are at least three items, otherwise
                            // autoSelect when in range; autoSelect 5 on a four-item strip selects
                            // nothing.
                            if (ItemInfo.AcivationWay == UIItemInfoActivationWay.Keyboard)
                            {
                                if (menuInfo.ShowEsc)
                                {
                                    if (menu.Items.Count > 2)
                                        menu.Items[2].Select();
                                }
                                else
                                {

                                    if (autoSelect >= 0 && autoSelect < menu.Items.Count)
                                    {
                                        menu.Items[autoSelect].Select();
                                    }
                                }
                            }
                        }
                    }

                    // In main-menu mode the quick command bar content is refreshed after focusing.
                    if (Manager.IsMainMenu)
                    {
                        Container.UpdateQuickCommandBarContent(false, false, false);
                    }
                }
            }
        }//public override void Select()

        #endregion


        #region IMenuImplement Members


        /// <summary>
        /// Creates menu.
        /// </summary>
        public virtual void CreateMenu()
        {
            // Builds the strip once; later calls do nothing, as does a call while ItemInfo is
            // null.
            if (menu == null && ItemInfo != null)
            {
                menu = new MyMenuStrip();
                menu.CanOverflow = false;
                // The overflow drop-down is never shown. Mono moves the items that do not fit onto it all
                // the same, and laying it out would measure items that have left the strip.
                menu.OverflowButton.DropDown.SuspendLayout();
                // AutoSize is off so the fixed height below holds; the width starts at the strip
                // default.
                menu.AutoSize = false;
                menu.Tag = ItemInfo.Tag;
                menu.OverflowButton.Tag = ItemInfo.Tag;

                // Height comes from the container: KDDMToolbarHeight for a KDDM command type,
                // ToolbarHeight otherwise.
                menu.Size = new Size(menu.Width, ItemInfo.UICommand.Type == HostUICommandTypes.KDDM ? Container.KDDMToolbarHeight : Container.ToolbarHeight);

                // Activation, focus, click and mouse-leave handlers are wired before any items are
                // added.
                menu.MenuActivate += new EventHandler(menu_MenuActivate);
                menu.MenuDeactivate += new EventHandler(menu_MenuDeactivate);
                menu.GotFocus += new EventHandler(menu_GotFocus);
                menu.LostFocus += new EventHandler(menu_LostFocus);

                menu.ItemClicked += new ToolStripItemClickedEventHandler(menu_ItemClicked);
                menu.MouseLeave += new EventHandler(menu_MouseLeave);

                //create color 
                UpdateColorTheme();

                MenuInfo menuInfo;
                ToolStripItem ctrl;
                bool titleProceed = false;
                bool isEsc = false;

                // Each entry is cast to MenuItemInfo by the loop; entries without a UICommand are
                // skipped.
                foreach (MenuItemInfo itemInfo in ItemInfo.Items)
                {
                    if (itemInfo.UICommand != null)
                    {
                        // The find item never takes the generic path: it is added only in
                        // main-menu mode and only when its command is a TopMenuFindBoxImpl.
                        if (itemInfo.IsFind)
                        {
                            if (Manager.IsMainMenu)
                            {
                                findImpl = itemInfo.UICommand as TopMenuFindBoxImpl;
                                if (findImpl != null)
                                {
                                    MyToolStripFindBox findCtrl = (MyToolStripFindBox)findImpl.Control;
                                    findCtrl.Allow3DText = true;
                                    menu.Items.Add(findCtrl);
                                }
                            }

                            continue;
                        }


                        // Every other command's Control must be a ToolStripItem, or this cast
                        // throws.
                        ctrl = (ToolStripItem)itemInfo.UICommand.Control;

                        // A next-QCB item is enabled only when the following row exists, chaining
                        // rows 1 to 2, 2 to 3, 3 to 4, 5 to 6, 7 to 8, 9 to 10 and 11 to 12; other
                        // rows keep the item's current state. Under a "kddMenu" parent it is
                        // hidden and disabled.
                        if (itemInfo.IsNextQCB)
                        {
                            ctrl.TextAlign = ContentAlignment.MiddleLeft;

                            if (itemInfo.ParentInfo != null)
                            {
                                switch (itemInfo.ParentInfo.Id)
                                {
                                    case "qcb":
                                        if (ItemInfo.Equals(Manager.QCBRow1MenuInfo))
                                            ctrl.Enabled = Manager.QCBRow2MenuInfo != null;

                                        else if (ItemInfo.Equals(Manager.QCBRow2MenuInfo))
                                            ctrl.Enabled = Manager.QCBRow3MenuInfo != null;

                                        else if (ItemInfo.Equals(Manager.QCBRow3MenuInfo))
                                            ctrl.Enabled = Manager.QCBRow4MenuInfo != null;

                                        else if (ItemInfo.Equals(Manager.QCBRow5MenuInfo))
                                            ctrl.Enabled = Manager.QCBRow6MenuInfo != null;

                                        else if (ItemInfo.Equals(Manager.QCBRow7MenuInfo))
                                            ctrl.Enabled = Manager.QCBRow8MenuInfo != null;

                                        else if (ItemInfo.Equals(Manager.QCBRow9MenuInfo))
                                            ctrl.Enabled = Manager.QCBRow10MenuInfo != null;

                                        else if (ItemInfo.Equals(Manager.QCBRow11MenuInfo))
                                            ctrl.Enabled = Manager.QCBRow12MenuInfo != null;

                                        break;

                                    case "kddMenu":
                                        ctrl.Enabled = false;
                                        ctrl.Visible = false;

                                        break;
                                }
                            }

                        }


                        menu.Items.Add(ctrl);

                        //title
                        if (!titleProceed && (itemInfo.IsESC || (itemInfo.IsSeparator && isEsc)))
                        {
                            menuInfo = ItemInfo as MenuInfo;
                            if (menuInfo != null && menuInfo.IsQCB)
                            {
                                if (isEsc)
                                {
                                    titleProceed = true;

                                    if (!string.IsNullOrEmpty(menuInfo.Title))
                                    {
                                        titleItem = new MyToolStripTitle(menu);
                                        titleItem.Title = menuInfo.Title;
                                        titleItem.Alignment = ToolStripItemAlignment.Left;
                                        titleItem.TextAlign = ContentAlignment.MiddleCenter;

                                        // The title is never moved to the overflow.
                                        titleItem.Overflow = ToolStripItemOverflow.Never;
                                        titleItem.Tag = menuInfo.Tag;
                                        menu.Items.Add(titleItem);
                                    }
                                }
                                else
                                {
                                    isEsc = true;
                                }

                            }
                        }

                    }
                }


                // The logo is added only to the top menu in main-menu mode: right-aligned, as wide
                // as the bitmap, kept on the strip, and drawn as a background image at the label's
                // default height.
                menuInfo = ItemInfo as MenuInfo;
                if (menuInfo != null)
                {
                    if (menuInfo.IsTopMenu && Manager.IsMainMenu)
                    {
                        Bitmap logoImage = BriraLin.Resources.Bond_full_logo_white_100;
                        if (logoImage != null)
                        {
                            ToolStripLabel logo = new ToolStripLabel();
                            logo.AutoSize = false;
                            logo.Size = new Size(logoImage.Width, logo.Height);
                            logo.ImageAlign = ContentAlignment.MiddleCenter;
                            logo.Alignment = ToolStripItemAlignment.Right;
                            logo.Overflow = ToolStripItemOverflow.Never;

                            logo.BackgroundImage = logoImage;

                            menu.Items.Add(logo);
                        }
                    }
                }
            }
        }//public virtual void CreateMenu()


        /// <summary>
        /// Event of menu item was clicked.
        /// </summary>
        private void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // For QCB and KDDM menus a click is reported to Manager with the TagInfo item from the
            // clicked item's tag, and a command item also resets the last settings; items without
            // a TagInfo tag and other menus do nothing here.
            MenuInfo menuInfo = ItemInfo as MenuInfo;
            if (menuInfo != null)
            {
                //in QCB or in KDDM menu item clicked event not fire command instantly.
                //QCB and KDDM menu send Execute event manually
                if (menuInfo.IsQCB || menuInfo.IsKDDMToolbar)
                {
                    if (e.ClickedItem.Tag is TagInfo)
                    {
                        TagInfo tagInfo = (TagInfo)e.ClickedItem.Tag;
                        Manager.OnInfoExecuted(tagInfo.ItemInfo, null);

                        if (tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Command)
                            Manager.ResetLastSettings();
                    }
                }
            }

        }//private void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)


        /// <summary>
        /// Remove obj from container 
        /// </summary>
        public override void RemoveControl()
        {
            // The strip is detached from its parent before disposal, and the field is cleared so a
            // later read of Control builds a new one.
            if (menu != null)
            {
                if (menu.Parent != null)
                    menu.Parent.Controls.Remove(menu);
                menu.Dispose();
                menu = null;
            }
        }//public void RemoveControl()


        /// <summary>
        /// Gets value indicating whether menu is active(opened)
        /// </summary>
        public override bool IsMenuActive
        {
            get 
            {
                // Focus alone makes the menu active; otherwise listeners may decide, and if none
                // reports the item as found, Manager's record decides even if a listener set
                // active.
                bool active = Focused;

                if (!active)
                {
                    bool foundInLinkList = false;

                    if (OnCheckMenuActive != null)
                        OnCheckMenuActive(ref active, ref foundInLinkList);

                    if (!foundInLinkList)
                        active = Manager.IsInfoActive(ItemInfo);
                }

                return active;
            }
        }//public bool IsMenuActive


        /// <summary>
        /// Preview key up.
        /// </summary>
        public override bool PreviewKeyUp(Keys keyData)
        {
            // No key is handled here, so false is always returned.
            return false;
        }


        /// <summary>
        /// Restore previous focus.
        /// </summary>
        public virtual void RestoreFocus()
        {
            if (menu != null)
            {
                try
                {
                    // Invokes ToolStrip's non-public parameterless RestoreFocusInternal; a missing
                    // method or a failing call is caught and ignored.
                    MethodInfo methodInfo = typeof(ToolStrip).GetMethod("RestoreFocusInternal", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null);
                    methodInfo.Invoke(menu, null);
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Saves previous focus.
        /// </summary>
        public virtual void SavePrevFocus()
        {
            if (menu != null)
            {
                try
                {
                    // Copies the strip's private hwndThatLostFocus into the field for
                    // SetPrevFocus; if the field is missing, the stored value stays unchanged.
                    FieldInfo info = typeof(ToolStrip).GetField("hwndThatLostFocus", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (info != null)
                        hwndThatLostFocus = (IntPtr)info.GetValue(menu);
                }
                catch (Exception)
                {
                }
            }   
        }


        /// <summary>
        /// Clears selection.
        /// </summary>
        public virtual void ClearSelection()
        {
            // Does nothing without a strip.
            if (menu != null)
                ClearSelection(menu);
        }


        /// <summary>
        /// Event of mouse leaving the menu.
        /// </summary>
        void menu_MouseLeave(object sender, EventArgs e)
        {
            // The highlighted item is cleared whenever the mouse leaves the strip.
            if (menu != null)
                ClearSelection(menu);
        }


        /// <summary>
        /// Event of menu got focus
        /// </summary>
        private void menu_GotFocus(object sender, EventArgs e)
        {
            // In main-menu mode QCB and KDDM menus refresh the state of their real command items,
            // skipping ESC, next-QCB and separator items, so the states are current on focus; then
            // the container and its children are repainted.
            if (Manager.IsMainMenu)
            {
                MenuInfo menInf = ItemInfo as MenuInfo;
                if (menInf != null && (menInf.IsQCB || menInf.IsKDDMToolbar))
                {
                    foreach (UIItemInfo info in menInf.Items)
                    {
                        if (info is MenuItemInfo && info.UICommand != null)
                        {
                            MenuItemInfo item = (MenuItemInfo)info;
                            if (!item.IsESC && !item.IsNextQCB && !item.IsSeparator)
                            {
                                info.UICommand.UpdateState();
                            }
                        }
                    }
                }

                Container.Invalidate(true);
            }
        }//private void menu_GetFocus(object sender, EventArgs e)


        /// <summary>
        /// Event of menu lost focus.
        /// </summary>
        private void menu_LostFocus(object sender, EventArgs e)
        {
            // In main-menu mode the container and its children are repainted when focus leaves.
            if (Manager.IsMainMenu)
            {
                Container.Invalidate(true);
            }

            // Unless Close is running, Manager is asked whether the menu may deactivate as if the
            // app were clicked; a QCB or KDDM menu with a command still executing stays open
            // whatever the answer.
            if (!closeMode)
            {
                if (Manager != null)
                {
                    bool canClose = true;

                    Manager.OnInfoDeactivating(ItemInfo, DropDownClosedReason.AppClicked, ref canClose);

                    MenuInfo menInf = ItemInfo as MenuInfo;
                    if (menInf != null && ((menInf.IsQCB && menInf.IsQCBCommandExecuting) || (menInf.IsKDDMToolbar && menInf.IsKDDMCommandExecuting)))
                        canClose = false;

                    if (canClose)
                    {
                        Manager.Close(ItemInfo, DropDownClosedReason.AppClicked);
                    }
                }
            }
        }//private void menu_LostFocus(object sender, EventArgs e)


        /// <summary>
        /// Event of menu was deactivated(closed).
        /// </summary>
        private void menu_MenuDeactivate(object sender, EventArgs e)
        {
            // The container is repainted only in main-menu mode.
            if(Manager.IsMainMenu)
                Container.Invalidate(true);
        }


        /// <summary>
        /// Event of menu was activated(opened).
        /// </summary>
        private void menu_MenuActivate(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Clears selection.
        /// </summary>
        private void ClearSelection(ToolStrip toolstrip)
        {
            try
            {
                // Calls ToolStrip's non-public ClearAllSelections when it can be found; any
                // failure is ignored.
                MethodInfo info = typeof(ToolStrip).GetMethod("ClearAllSelections", BindingFlags.NonPublic | BindingFlags.Instance);
                if (info != null)
                    info.Invoke(toolstrip, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets prev focus.
        /// </summary>
        private void SetPrevFocus()
        {
            // Acts only when a handle was saved, and finally resets it to IntPtr.Zero, so a saved
            // handle is used at most once, whether writing it back worked or not.
            if (menu != null && hwndThatLostFocus != IntPtr.Zero)
            {
                try
                {
                    FieldInfo info = typeof(ToolStrip).GetField("hwndThatLostFocus", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (info != null)
                        info.SetValue(menu, hwndThatLostFocus);
                }
                catch (Exception)
                {
                }
                finally
                {
                    hwndThatLostFocus = IntPtr.Zero;
                }
            }
        }

        #endregion

    }
}
