/*
 * Base class for recent-file entries shown on the top menu's tool strip. The tool strip item is
 * built lazily through Control, and only once the top menu exists. It takes its file name and path
 * from the item's label or attributes, and its colours and font from the current theme.
 * RemoveControl detaches and disposes the item, so the next Control access builds a new one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Menus;
namespace BriraLin.AppContainer.Commands
{

    public abstract class RecentFileItemImpl : HostUICommand
    {
        /// <summary>
        /// Null until CreateMenuItem succeeds, and null again after RemoveControl.
        /// </summary>
        private MyToolStripRecentFile menuItem = null;

        #region Constructors
        public RecentFileItemImpl()
            : base()
        {
        }
        public RecentFileItemImpl(string subId)
            : base(subId)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns null when ItemInfo is not a MenuItemInfo, or when the top menu is missing or not
        /// yet created.
        /// </summary>
        public override object Control
        {
            get {
                if (menuItem == null)
                    CreateMenuItem();
                return menuItem; 
            }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Command; }
        }
        #endregion

        #region Color theme
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            // Nothing is applied until the item exists. CreateMenuItem calls this method once the
            // item is built, so new items pick up the current theme.
            if (menuItem != null)
            {
                // This procedure is called after theme was changed         
                ThemeInfo theme = this.Theme;


                Color mbsc = theme.GetColorOf(ThemePartNames.menuBackgroundStartColor);
                Color mfc = theme.GetColorOf(ThemePartNames.menuForegroundColor);
                Color mbstc = theme.GetColorOf(ThemePartNames.menuBackgroundStartColor);
                Color mbetc = theme.GetColorOf(ThemePartNames.menuBackgroundEndColor);
                Color mbsacc = theme.GetColorOf(ThemePartNames.menuBackgroundStartColorActive);
                Color mbeacc = theme.GetColorOf(ThemePartNames.menuBackgroundEndColorActive);
                Color misc = theme.GetColorOf(ThemePartNames.menuItemSelectedStartColor);
                Color miec = theme.GetColorOf(ThemePartNames.menuItemSelectedEndColor);

                // These gradient colours are stored on the command itself. Font, text alignment,
                // back colour and fore colour go onto the tool strip item below.
                BackgroundStartColor = mbstc;
                BackgroundEndColor = mbetc;
                BackgroundStartColorActive = mbsacc;
                BackgroundEndColorActive = mbeacc;
                BackgroundStartColorSelected = misc;
                BackgroundEndColorSelected = miec;

                menuItem.Font = theme.Font;
                menuItem.TextAlign = theme.TextAlign;
                menuItem.BackColor = mbsc;
                menuItem.ForeColor = mfc;
            }
        }
        #endregion

        public void CreateMenuItem()
        {
            if (menuItem == null)
            {
                MenuItemInfo miInfo = this.ItemInfo as MenuItemInfo;
                if (miInfo != null && Manager.TopMenuInfo != null)
                {
                    MenuInfo tMnInfo = Manager.TopMenuInfo;
                    // The top menu's control is cast to ToolStrip, so the top menu must already be
                    // created. Otherwise no item is built, and a later Control access tries again.
                    if (tMnInfo.IsCreated)
                    {

                        menuItem = new BriraLin.Menus.MyToolStripRecentFile((ToolStrip)tMnInfo.UICommand.Control);

                        menuItem.Tag = ItemInfo.Tag;
                        menuItem.Text = miInfo.Label;
                        if (miInfo.FunctionKeyInfo != null)
                        {
                            menuItem.FunctionKey = miInfo.FunctionKeyInfo.FKeyName;
                        }
                        // A label of exactly two non-empty lines gives the file name and path. For
                        // example, "a.txt\r\nC:\Docs" yields FileName "a.txt" and FilePath
                        // "C:\Docs". Any other line count falls back to the shortLabel and label
                        // attributes when SubId is set, and leaves both unset otherwise.
                        string[] strarr = miInfo.Label.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        if (strarr.Length == 2)
                        {
                            menuItem.FileName = strarr[0];
                            menuItem.FilePath = strarr[1];
                        }
                        else
                            if (!string.IsNullOrEmpty(SubId))
                            {
                                menuItem.FileName = ItemInfo.Attributes["shortLabel"];
                                menuItem.FilePath = ItemInfo.Attributes["label"];
                            }
                        UpdateColorTheme();
                    }
                }
            }
        }


        /// <summary>
        /// Removes the item from its owning tool strip before disposing it, then clears the field
        /// so a new item can be created.
        /// </summary>
        public override void RemoveControl()
        {
            if (menuItem != null)
            {
                ToolStrip tsOwner = menuItem.Owner;
                if (tsOwner != null)
                    tsOwner.Items.Remove(menuItem);
                menuItem.Dispose();
                menuItem = null;
            }
        }
    }
}
