/*
 * Builds a popup submenu of previously opened Word documents each time it drops down.
 * UpdatePreviousFilesList gets the file list from the add-in module and turns it into menu item
 * descriptions with F-key shortcuts and separators, kept in static lists. OnDropDownOpening hands
 * those lists to the manager to create controls, and CreatePopupItems then attaches the controls
 * to this item's drop-down. The rebuild runs only under the main menu or in edit mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Menus;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class OpenPreviousMenuImpl : PopupImpl
    {
        /// <summary>
        /// Static, so this flag and both lists are shared by all instances and are cleared and
        /// refilled on each rebuild.
        /// </summary>
        private static bool updateList = true;
        private static List<string> previousOpenedList = new List<string>();
        private static List<MenuItemInfo> previousOpenedItems = new List<MenuItemInfo>();

        public override string Id { get { return "BriraLin.Word.OpenPreviousMenu"; } }

        /// <summary>
        /// True only when the manager is the main menu and some ancestor is the topMenu node or a
        /// MenuInfo flagged IsQCB; the walk stops at the first match or at the root.
        /// </summary>
        public bool IsMainMenu
        {
            get
            {
                bool result = false;
                if (Manager.IsMainMenu)
                {
                    for (UIItemInfo i = ItemInfo.ParentInfo; i != null; i = i.ParentInfo)
                    {
                        if (i.Id == "topMenu" || i is MenuInfo && ((MenuInfo)i).IsQCB)
                        {
                            result = true;
                            break;
                        }
                    }
                }

                return result;
            }
        }

        public override void Init(UIItemInfo itemInfo, object control)
        {
            base.Init(itemInfo, control);
        }

        public override void Execute(String args)
        {
            base.Execute(args);
        }

        public override void Select(bool focus, object options = null)
        {
            base.Select(focus, options);
        }

        protected override void OnMouseEnter()
        {
            base.OnMouseEnter();
        }

        protected override void OnDropDownOpening()
        {
            // Items are rebuilt before the base handler opens the drop-down, so the list reflects
            // the module's files at that moment.
            if (IsMainMenu || Container.MenuMode == HostUIContainer.MenuModes.Edit)
            {
                // Any exception during the rebuild is swallowed, so base.OnDropDownOpening below
                // still runs.
                try
                {
                    if (UpdatePreviousFilesList(this.Manager, this.ItemInfo))
                    {
                        // Controls are attached only when the manager reports that it created the
                        // popup from previousOpenedItems.
                        if (this.Manager.CreatePopupMenu((MenuItemInfo)this.ItemInfo, previousOpenedItems))
                        {
                            MyToolStripMenuItem parentItem = (MyToolStripMenuItem)this.ItemInfo.UICommand.Control;
                            CreatePopupItems(this.ItemInfo, parentItem);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            base.OnDropDownOpening();
        }

        /// <summary>
        /// Looks up the child info keyed by the parent's CommandId and adds each child's
        /// ToolStripItem control to parentItem in order. Nested popups are filled recursively
        /// before they are added, separators tagged SingleSep are set to single size, and children
        /// without a ToolStripItem control are skipped.
        /// </summary>
        private void CreatePopupItems(UIItemInfo parentInfo, MyToolStripMenuItem parentItem)
        {
            UIItemInfo popupInfo = parentInfo[parentInfo.CommandId];

            if (popupInfo != null && popupInfo.Items.Count > 0)
            {
                ToolStripItem item = null;
                foreach (MenuItemInfo child in popupInfo.Items)
                {
                    item = child.UICommand.Control as ToolStripItem;
                    if (item != null)
                    {
                        if (child.InfoType == UIItemInfoTypes.Popup)
                        {
                            MyToolStripMenuItem pitem = (MyToolStripMenuItem)child.UICommand.Control;
                            CreatePopupItems(child, pitem);
                        }
                        else if (child.IsSeparator)
                        {
                            if ((string)child.Tag.RuntimeTag == "SingleSep")
                                ((MyToolStripSeparator)child.UICommand.Control).DoubleSize = false;
                        }

                        parentItem.DropDownItems.Add(item);
                    }
                }
            }
        }

        protected override void OnDropDownClosed()
        {
            base.OnDropDownClosed();
        }

        protected override void OnDropDownOpened()
        {
            base.OnDropDownOpened();
        }

        /// <summary>
        /// Returns true whenever the parent has a PopupInfo child under its CommandId, even if
        /// there are no files; otherwise it returns false and leaves the lists untouched.
        /// </summary>
        private static bool UpdatePreviousFilesList(XmlUIManager manager, UIItemInfo parentItemInfo)
        {
            bool result = false;
            if (updateList)
            {
                PopupInfo pi = parentItemInfo[parentItemInfo.CommandId] as PopupInfo;
                if (pi != null)
                {
                    previousOpenedList.Clear();
                    previousOpenedItems.Clear();
                    previousOpenedList.AddRange(AddinModule.CurrentInstance.WordGetPreviouslyOpenedFiles());

                    if (previousOpenedList.Count > 0)
                    {
                        // Shortcuts cycle from F1 through F11, j counts the items in the current
                        // section starting at 1, and sectionIndex numbers the section separators.
                        Keys key = Keys.F1;
                        int itemsInSection = pi.ItemsInSection;
                        int j = 1;
                        int sectionIndex = 0;
                        // i advances inside the inner loop, which handles up to 11 files per pass
                        // and then resets j and sectionIndex. With 14 files, the first pass makes
                        // _item1 to _item11 and the second makes _item1 to _item3.
                        for (int i = 0; i < previousOpenedList.Count; )
                        {
                            sectionIndex = 0;
                            j = 1;
                            for (int max = 0; max < 11; max++)
                            {
                                string subDocument = previousOpenedList[i];
                                string subItemId = parentItemInfo.Id + "_item" + (max + 1);
                                // Each item is built from the template with the file path, the
                                // current F-key and the BriraLin.Word.OpenPreviousAsync command
                                // id; no separator follows the last file.
                                MenuItemInfo subItemInfo = manager.GetMenuItemInfoFromTemplate(subItemId, key, UIItemInfoTypes.MenuCommand, subDocument, "BriraLin.Word.OpenPreviousAsync", null);
                                previousOpenedItems.Add(subItemInfo);

                                if (!(i == previousOpenedList.Count - 1))
                                {
                                    // After every itemsInSection items, a numbered full separator
                                    // starts a new section. Example with itemsInSection 3 and five
                                    // files: item1, single separator, item2, single separator,
                                    // item3, _sep1, item4, single separator, item5. With
                                    // itemsInSection 0 or less, j never matches and only single
                                    // separators appear.
                                    if (j == itemsInSection)
                                    {
                                        sectionIndex++;
                                        j = 0;
                                        subItemInfo = manager.GetSeparatorInfoTemplateXml(parentItemInfo.Id + "_sep" + sectionIndex, false);
                                        previousOpenedItems.Add(subItemInfo);
                                    }
                                    else
                                    {
                                        // Items 1 to 10 of a pass get a separator tagged
                                        // SingleSep, which CreatePopupItems later shrinks; the
                                        // separator after the 11th item stays untagged.
                                        if (max < 10)
                                        {
                                            subItemInfo = manager.GetSeparatorInfoTemplateXml(subItemId + "_sep", false);
                                            subItemInfo.Tag.RuntimeTag = "SingleSep";
                                        }
                                        else
                                        {
                                            subItemInfo = manager.GetSeparatorInfoTemplateXml(subItemId + "_sep", false);
                                        }
                                        
                                        previousOpenedItems.Add(subItemInfo);
                                    }
                                }

                                j++;
                                // Keys.F1 to Keys.F11 are consecutive enum values, so the twelfth
                                // file wraps back to F1.
                                key++;
                                if (key > Keys.F11)
                                    key = Keys.F1;

                                i++;
                                if (i >= previousOpenedList.Count)
                                {
                                    break;
                                }
                            }
                        }

                    }

                    result = true;
                }
            }

            return result;
        }
    }
}
