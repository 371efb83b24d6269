/*
 * Describes a popup menu built from the attributes of an XML element: the CreatePopup overloads
 * read the id, font, command, tag, section size, item count and alignment attributes, then call
 * the private constructor with an attribute-only copy of the node. Clone later rebuilds from that
 * stored copy and then copies the runtime state that the XML does not hold. Child items are added
 * through AddItem, which remembers the child tagged "MORE". Close and Select pass events up
 * through ParentInfo, and key previews go to UICommand.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace BriraLin.AppContainer
{
    public class PopupInfo : UIItemInfo
    {
        #region Fields

        /// <summary>
        /// -1 when built by the one-argument CreatePopup; Clone then overwrites it with the
        /// source's level.
        /// </summary>
        private int level = 1;
        /// <summary>
        /// Both counts stay -1 when the XML attribute is absent.
        /// </summary>
        private int itemsInMenu = -1;
        private int itemsInSection = -1;
        private MenuItemInfo moreItemInfo = null;
        private bool forceClose = false;
        private DropDownDirection direction = DropDownDirection.Default;
        private int defaultSelectedItemIndex = 0;
        /// <summary>
        /// Attribute-only copy of the source element; Clone needs it, and without it Clone returns
        /// null.
        /// </summary>
        private XmlNode xmlNode = null;
        private string commandId = string.Empty;

        #endregion

        #region Constructor

        private PopupInfo(XmlNode xmlNode, Dictionary<string, string> attributes, int level, int itemsInMenu, int itemsInSection, DropDownDirection direction) :
            base(attributes)
        {
            this.xmlNode = xmlNode;
            this.level = level;
            this.itemsInMenu = itemsInMenu;
            this.itemsInSection = itemsInSection;
            this.direction = direction;

            // Without the attribute, commandId stays string.Empty, so CommandId never returns null
            // from this path.
            if (attributes.ContainsKey("commandId"))
                commandId = attributes["commandId"];
        }
        #endregion

        #region Clone

        public override UIItemInfo Clone(string newId, bool deep)
        {
            PopupInfo pi = null;
            if (xmlNode != null)
            {
                // Rebuilding from the stored node restores the id, fonts, tag, counts and
                // alignment. Level, Direction (which can be set after creation), the default index
                // and the MORE item are copied by hand below, because the XML does not carry them.
                pi = CreatePopup(xmlNode);
                if (!string.IsNullOrEmpty(newId))
                    pi.Id = newId;
                pi.level = this.level;
                pi.direction = this.direction;
                pi.defaultSelectedItemIndex = this.defaultSelectedItemIndex;
                pi.moreItemInfo = (moreItemInfo != null ? moreItemInfo.Clone(null, deep) : null) as MenuItemInfo;
                // A shallow clone has no children; a deep clone clones each child deeply and adds
                // it through AddItem, so a MORE child is picked up again there.
                if ((deep) && (HasChildren))
                {
                    foreach (UIItemInfo info in Items)
                        pi.AddItem(info.Clone(null, true), true);
                }
            }
            return pi;
        }
        #endregion
        public override System.Xml.XmlNode XmlNode
        {
            get
            {
                return xmlNode;
            }
        }

        public override string CommandId
        {
            get
            {
                return commandId;
            }
        }

        public int Level
        {
            get
            {
                return level;
            }
        }

        public int ItemsInMenu
        {
            get
            {
                return itemsInMenu;
            }
        }

        public int ItemsInSection
        {
            get
            {
                return itemsInSection;
            }
        }

        public DropDownDirection Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

        public string SelectedPopupFontId
        {
            get
            {
                if ((Attributes != null) && (Attributes.ContainsKey("selectedPopupFontId")))
                    return Attributes["selectedPopupFontId"];
                else
                    return string.Empty;
            }
        }

        public bool RowMode
        {
            get
            {
                return (direction == DropDownDirection.Row || direction == DropDownDirection.RowWrap);
            }
        }

        public MenuItemInfo MoreItemInfo
        {
            get
            {
                return moreItemInfo;
            }
        }

        public int DefaultSelectedItemIndex
        {
            get
            {
                return defaultSelectedItemIndex;
            }
            set
            {
                defaultSelectedItemIndex = value;
            }
        }

        public bool ForceClose
        {
            get
            {
                return forceClose;
            }
            set
            {
                forceClose = value;
            }
        }

        public PopupInfo ParentPopupInfo
        {
            get
            {
                PopupInfo pi = null;
                MenuItemInfo itemInfo = ParentInfo as MenuItemInfo;
                // A popup hangs under a menu item, which hangs under its own popup, so this
                // returns the grandparent when it is a PopupInfo and null otherwise.
                if ((itemInfo != null) && (itemInfo.ParentInfo != null) && (itemInfo.ParentInfo is PopupInfo))
                    pi = (PopupInfo)itemInfo.ParentInfo;
                return pi;
            }
        }

        public override void AddItem(UIItemInfo info, bool includeUICommand = true)
        {
            base.AddItem(info, true);

            // Any child tagged "MORE" replaces the remembered MoreItemInfo, so with several such
            // children the last one added wins.
            if ((info.Tag != null) && (info.Tag.TagName == "MORE"))
                moreItemInfo = info as MenuItemInfo;
        }

        public void DoParentPopupClosed(PopupInfo info)
        {
            if (Manager != null)
                Manager.Close(ParentInfo, DropDownClosedReason.ForceDropDownClose);
        }

        public static PopupInfo CreatePopup(XmlNode node)
        {
            PopupInfo pi = null;
            // An element with no attributes at all gives null rather than a popup.
            if (node.Attributes.Count > 0)
            {
                XmlAttribute attr;
                DropDownDirection direction = DropDownDirection.Default;
                int itemsInSection = -1;
                int itemsCount = -1;

                Dictionary<string, string> attributes = new Dictionary<string, string>();

                attr = node.Attributes["id"];
                if (attr != null)
                    attributes.Add("id", attr.Value);

                attr = node.Attributes["fontId"];
                if (attr != null)
                    attributes.Add("fontId", attr.Value);

                attr = node.Attributes["commandId"];
                if (attr != null)
                    attributes.Add("commandId", attr.Value);

                attr = node.Attributes["selectedPopupFontId"];
                if (attr != null)
                    attributes.Add("selectedPopupFontId", attr.Value);

                attr = node.Attributes["tag"];
                if (attr != null)
                    attributes.Add("tag", attr.Value);

                attr = node.Attributes["itemsInSection"];
                // int.Parse throws FormatException on a non-numeric value, so a bad itemsInSection
                // or itemsCount aborts the whole creation.
                if (attr != null)
                    itemsInSection = int.Parse(attr.Value);

                attr = node.Attributes["itemsCount"];
                if (attr != null)
                    itemsCount = int.Parse(attr.Value);

                attr = node.Attributes["alignment"];
                if (attr != null)
                {
                    // Matching is case-sensitive, and any other value, such as "Above", leaves
                    // DropDownDirection.Default.
                    switch (attr.Value)
                    {
                        case "aboveLeft":
                            direction = DropDownDirection.AboveLeft;
                            break;
                        case "aboveRight":
                            direction = DropDownDirection.AboveRight;
                            break;
                        case "belowLeft":
                            direction = DropDownDirection.BelowLeft;
                            break;
                        case "belowRight":
                            direction = DropDownDirection.BelowRight;
                            break;
                        case "left":
                            direction = DropDownDirection.Left;
                            break;
                        case "right":
                            direction = DropDownDirection.Right;
                            break;
                        case "row":
                            direction = DropDownDirection.Row;
                            break;
                        case "rowWrap":
                            direction = DropDownDirection.RowWrap;
                            break;
                    }
                }

                // CloneNode(false) copies the element and its attributes but not its child nodes,
                // so the stored node cannot be used to rebuild children.
                pi = new PopupInfo(node.CloneNode(false), attributes, -1, itemsCount, itemsInSection, direction);
            }
            return pi;
        }

        /// <summary>
        /// Same parsing as the one-argument overload, but it keeps the given level and can also
        /// build an escape entry. escItemInfo is null when the node has no attributes or when the
        /// escape entry is turned off.
        /// </summary>
        public static PopupInfo CreatePopup(XmlNode node, int level, out MenuItemInfo[] escItemInfo)
        {
            escItemInfo = null;
            PopupInfo pi = null;
            if (node.Attributes.Count > 0)
            {
                XmlAttribute attr;
                DropDownDirection direction = DropDownDirection.Default;
                int itemsInSection = -1;
                int itemsCount = -1;

                Dictionary<string, string> attributes = new Dictionary<string, string>();

                attr = node.Attributes["id"];
                if (attr != null)
                    attributes.Add("id", attr.Value);

                attr = node.Attributes["fontId"];
                if (attr != null)
                    attributes.Add("fontId", attr.Value);

                attr = node.Attributes["commandId"];
                if (attr != null)
                    attributes.Add("commandId", attr.Value);

                attr = node.Attributes["selectedPopupFontId"];
                if (attr != null)
                    attributes.Add("selectedPopupFontId", attr.Value);

                attr = node.Attributes["tag"];
                if (attr != null)
                    attributes.Add("tag", attr.Value);

                attr = node.Attributes["itemsInSection"];
                if (attr != null)
                    itemsInSection = int.Parse(attr.Value);

                attr = node.Attributes["itemsCount"];
                if (attr != null)
                    itemsCount = int.Parse(attr.Value);

                attr = node.Attributes["alignment"];
                if (attr != null)
                {
                    switch (attr.Value)
                    {
                        case "aboveLeft":
                            direction = DropDownDirection.AboveLeft;
                            break;
                        case "aboveRight":
                            direction = DropDownDirection.AboveRight;
                            break;
                        case "belowLeft":
                            direction = DropDownDirection.BelowLeft;
                            break;
                        case "belowRight":
                            direction = DropDownDirection.BelowRight;
                            break;
                        case "left":
                            direction = DropDownDirection.Left;
                            break;
                        case "right":
                            direction = DropDownDirection.Right;
                            break;
                        case "row":
                            direction = DropDownDirection.Row;
                            break;
                        case "rowWrap":
                            direction = DropDownDirection.RowWrap;
                            break;
                    }
                }

                pi = new PopupInfo(node.CloneNode(false), attributes, level, itemsCount, itemsInSection, direction);

                bool showESC = true;
                attr = node.Attributes["showEscItem"];
                // Only the exact text "false" hides the escape entry; "False" or "0" leave it
                // shown.
                if (attr != null)
                    showESC = (attr.Value == "false") ? false : true;

                if (showESC)
                {
                    // The two entries are a menu item and a separator, both built from this
                    // popup's own node, for the caller to place into the menu.
                    escItemInfo = new MenuItemInfo[2];
                    escItemInfo[0] = MenuItemInfo.CreateMenuItem(node);
                    escItemInfo[1] = MenuItemInfo.CreateESCSeparator(node);
                }
            }
            return pi;
        }

        public override void Close(DropDownClosedReason reason)
        {
            // The flag is set before the parent is closed, so it is already true when the close
            // travels up. Nothing in this class clears it apart from the ForceClose setter.
            if (reason == DropDownClosedReason.ForceDropDownClose)
                forceClose = true;
            // The parent is closed before this popup's own base close runs.
            if (ParentInfo != null)
                ParentInfo.Close(reason);

            base.Close(reason);
        }

        public override void Select(bool focus, object options = null)
        {
            // The base call gets null options, while the parent gets the caller's options, so
            // selecting a popup also selects the item above it.
            base.Select(focus, null);
            if (ParentInfo != null)
                ParentInfo.Select(focus, options);
        }

        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            // Without a UICommand the key is reported as not handled.
            if (UICommand != null)
                return UICommand.PreviewKeyDown(keyData, stillPressed);
            else
                return false;
        }

        public override bool PreviewKeyUp(Keys keyData)
        {
            if (UICommand != null)
                return UICommand.PreviewKeyUp(keyData);
            else
                return false;
        }
    }
}
