/*
 * Wraps one menu XML element as a UI item: the static factories read a fixed set of XML attributes
 * into a dictionary, keep a childless copy of the element, and attach any function key built from
 * that element. Container elements (popupMenu, menu, qcb) produce a synthetic Esc item rather than
 * a normal entry. Clone rebuilds an item from the stored element, so the Label and FunctionKeyInfo
 * setters write changes back to that element as well as to the attribute dictionary. Execute
 * decides whether the surrounding menus close and runs the command, then in a finally block
 * re-selects a QCB or KDDM toolbar menu that was flagged as executing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace BriraLin.AppContainer
{
    public class MenuItemInfo : UIItemInfo
    {
        #region Private Variables

        /// <summary>
        /// Set by the first Dispose so that the function key is disposed and the node dropped only
        /// once; base.Dispose still runs on every call.
        /// </summary>
        bool disposed = false;
        /// <summary>
        /// True when the source element was named "find"; exposed through IsFind.
        /// </summary>
        bool findControl = false;
        /// <summary>
        /// Marks separator items; this flag alone tells IsMoreItem from IsMoreSeparator when both
        /// carry the MORE tag.
        /// </summary>
        bool separator = false;

        /// <summary>
        /// Owned by this item: it is disposed here and when FunctionKeyInfo is replaced, and Clone
        /// gives the copy its own clone.
        /// </summary>
        FKeyInfo fkeyInfo = null;
        /// <summary>
        /// Childless copy of the source element, made with CloneNode(false); Clone uses it to
        /// rebuild the item, and once it is null Clone returns null.
        /// </summary>
        XmlNode xmlNode = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so items are only built by CreateMenuItem, CreateMenuSeparator and
        /// CreateESCSeparator, which decide the flags and the attribute set.
        /// </summary>
        private MenuItemInfo(XmlNode xmlNode, Dictionary<string, string> attributes, FKeyInfo fkey, bool findControl, bool separator)
            : base(attributes)
        {
            this.xmlNode = xmlNode;
            this.findControl = findControl;
            this.separator = separator;

            fkeyInfo = fkey;
        }

        #endregion

        #region Overridden Methods

        #region Public Methods

        public override void Dispose()
        {
            if (!disposed)
            {
                disposed = true;

                if (fkeyInfo != null)
                {
                    fkeyInfo.Dispose();
                    fkeyInfo = null;
                }

                xmlNode = null;
            }

            base.Dispose();
        }

        /// <summary>
        /// Rather than copying fields, this re-runs the matching factory on the stored node, so
        /// only what the node and factory carry is reproduced; EditMode, for example, starts false
        /// on the copy. Because the stored node keeps the source element's name, an Esc item built
        /// from a popupMenu, menu or qcb element is rebuilt as an Esc item again by CreateMenuItem.
        /// </summary>
        public override UIItemInfo Clone(string newId, bool deep)
        {
            MenuItemInfo item = null;

            if (xmlNode != null)
            {
                // Separators are rebuilt by tag: an ESC-tagged one goes through
                // CreateESCSeparator, which forces the ESC tag, and any other goes through
                // CreateMenuSeparator.
                if (separator)
                {
                    if (IsESC)
                        item = CreateESCSeparator(xmlNode);
                    else
                        item = CreateMenuSeparator(xmlNode);
                }
                else
                {
                    item = CreateMenuItem(xmlNode);
                }

                // A null or empty newId keeps the id the factory derived from the node; deep child
                // copies are made this way, with null.
                if (!string.IsNullOrEmpty(newId))
                    item.Id = newId;

                // The factory's function key is replaced by a clone of this item's key, so the two
                // items never share or dispose the same FKeyInfo.
                if (fkeyInfo != null)
                    item.fkeyInfo = fkeyInfo.Clone();


                // Children are not in the stored node, since it was cloned without them, so a deep
                // copy clones each entry of Items recursively and adds it to the new item.
                if (deep && HasChildren)
                {
                    foreach (UIItemInfo subItem in Items)
                        item.AddItem(subItem.Clone(null, true), true);
                }
            }

            return item;
        }

        #endregion Public Methods

        #region Public Properties

        public override XmlNode XmlNode
        {
            get { return xmlNode; }
        }

        #endregion Public Properties

        #endregion Overridden Methods

        #region Public Properties

        bool editMode = false;
        public bool EditMode
        {
            get { return editMode; }
            set { editMode = value; }
        }

        public bool IsFind
        {
            get { return findControl; }
        }

        public bool IsESC
        {
            get { return (Tag != null ? Tag.TagName == "ESC" : false); }
        }

        public bool IsNextQCB
        {
            get { return (Tag != null ? Tag.TagName == "NEXT" : false); }
        }

        public bool IsMoreItem
        {
            get { return (!separator && Tag != null && Tag.TagName == "MORE"); }
        }

        public bool IsMoreSeparator
        {
            get { return (separator && Tag != null && Tag.TagName == "MORE"); }
        }

        public bool IsSeparator
        {
            get { return separator; }
        }

        public bool IsLabelOnly
        {
            get { return (Tag != null ? Tag.TagName == "LABELONLY" : false); }
        }

        public string Label
        {
            // Returns an empty string, not null, when the attribute dictionary is missing or has
            // no label.
            get { if (Attributes != null && Attributes.ContainsKey("label")) return Attributes["label"]; return string.Empty; }
            // Only an existing label is changed; if the dictionary has no label key the assignment
            // does nothing. The XML attribute is also updated so that Clone, which rebuilds from
            // the node, keeps the new text.
            set {
                if (Attributes != null && Attributes.ContainsKey("label"))
                {
                    Attributes["label"] = value;

                    if (XmlNode != null)
                    {
                        XmlAttribute att = XmlNode.Attributes["label"];
                        if (att != null)
                        {
                            att.Value = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins the function key names from the outermost ancestor down to this item, separated by
        /// spaces, skipping ancestors without a key. For example, a grandparent keyed F1, a parent
        /// with no key and this item keyed F3 give "F1 F3". If this item has no key the result is
        /// null, whatever the ancestors have.
        /// </summary>
        public string KeyPath
        {
            get
            {
                string keyPath = null;

                if (fkeyInfo != null)
                {
                    keyPath = fkeyInfo.FKeyName;

                    UIItemInfo parentInfo = ParentInfo;
                    while (parentInfo != null)
                    {
                        if (parentInfo.FunctionKeyInfo != null)
                        {
                            // Prepending keeps the outermost key first as the walk moves up the
                            // parent chain.
                            keyPath = parentInfo.FunctionKeyInfo.FKeyName + " " + keyPath;
                        }

                        parentInfo = parentInfo.ParentInfo;
                    }
                }

                return keyPath;

            }
        }
        /// <summary>
        /// Same walk as KeyPath, but returns the items themselves in the same outermost-first
        /// order; the list is empty, never null, when this item has no function key.
        /// </summary>
        public List<UIItemInfo> KeyPathInfos
        {
            get
            {
                List<UIItemInfo> infos = new List<UIItemInfo>();

                if (fkeyInfo != null)
                {
                    infos.Add(this);

                    UIItemInfo parentInfo = ParentInfo;
                    while (parentInfo != null)
                    {
                        if (parentInfo.FunctionKeyInfo != null)
                        {
                            infos.Insert(0, parentInfo);
                        }

                        parentInfo = parentInfo.ParentInfo;
                    }
                }

                return infos;
            }
        }

        /// <summary>
        /// Opens the chain of menus leading to this item by walking the same outermost-first path
        /// as KeyPathInfos, so it does nothing unless this item has a function key.
        /// </summary>
        public void ShowMenu()
        {
            if (!string.IsNullOrEmpty(KeyPath))
            {
                List<UIItemInfo> infos = new List<UIItemInfo>();

                if (fkeyInfo != null)
                {
                    infos.Add(this);

                    UIItemInfo parentInfo = ParentInfo;
                    while (parentInfo != null)
                    {
                        if (parentInfo.FunctionKeyInfo != null)
                        {
                            infos.Insert(0, parentInfo);
                        }

                        parentInfo = parentInfo.ParentInfo;
                    }

                    // Stops at the first item in the path that has no UICommand, leaving deeper
                    // levels unopened. Popups in the path are executed so that they open, and any
                    // other item is selected with focus.
                    for (int i = 0; i < infos.Count; i++)
                    {
                        if (infos[i].UICommand == null)
                            break;

                        if (infos[i].InfoType == UIItemInfoTypes.Popup)
                            infos[i].Execute();
                        else
                            infos[i].Select(true);
                    }
                }
            }
        }

        public override FKeyInfo FunctionKeyInfo
        {
            get { return fkeyInfo; }
            // The previous key is disposed before the new one is stored, because this item owns
            // it. A null value removes the fkey entry.
            set
            {
                if (fkeyInfo != null)
                    fkeyInfo.Dispose();
                fkeyInfo = value;

                // The dictionary is only touched when it already has an fkey entry; a newly
                // assigned key with no prior entry is recorded only in the XML node.
                if (Attributes != null && Attributes.ContainsKey("fkey"))
                {
                    if (fkeyInfo == null)
                        Attributes.Remove("fkey");
                    else
                        Attributes["fkey"] = fkeyInfo.FKeyName;
                }
                // Keeps the stored node in step so Clone sees the current key: an existing
                // attribute is updated or removed, and a missing one is created only when a key is
                // set and the node belongs to a document that can create it.
                if (XmlNode != null)
                {
                    XmlAttribute att = XmlNode.Attributes["fkey"];
                    if (att != null)
                    {
                        if (fkeyInfo == null)
                            XmlNode.Attributes.Remove(att);
                        else
                            att.Value = fkeyInfo.FKeyName;
                    }
                    else if (fkeyInfo != null && XmlNode.OwnerDocument != null)
                    {
                        att = XmlNode.OwnerDocument.CreateAttribute("fkey");
                        att.Value = fkeyInfo.FKeyName;
                        XmlNode.Attributes.Append(att);
                    }
                }
            }
        }

        public bool ShowLabel
        {
            // Defaults to true when the attribute is absent; when present, only the exact
            // lowercase string "true" counts, so "True" or "1" hide the label.
            get { if (Attributes != null && Attributes.ContainsKey("showLabel")) return (Attributes["showLabel"] == "true"); return true; }
        }

        public bool VisibleInSearch
        {
            // Defaults to false; as with ShowLabel, only the exact string "true" makes it true.
            get { if (Attributes != null && Attributes.ContainsKey("visibleInSearch")) return Attributes["visibleInSearch"] == "true"; return false; }
        }

        /// <summary>
        /// Falls back to 32768 both when the attribute is absent and when it does not parse as an
        /// int, so "abc" and a missing value give the same result.
        /// </summary>
        public int MaxLength
        {
            get
            {
                if (Attributes != null && Attributes.ContainsKey("maxLength"))
                {
                    int n;
                    string maxLenStr = Attributes["maxLength"];
                    if (int.TryParse(maxLenStr, out n))
                        return n;
                }

                return 32768;
            }
        }

        public string SizeString
        {
            get { if (Attributes != null && Attributes.ContainsKey("sizeString")) return Attributes["sizeString"]; return string.Empty; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns null when the element has no attributes at all. Only the attribute names listed
        /// below are copied; any others on the element are ignored.
        /// </summary>
        public static MenuItemInfo CreateMenuItem(XmlNode node)
        {
            MenuItemInfo info = null;

            if (node.Attributes.Count > 0)
            {
                XmlAttribute att;
                Dictionary<string, string> atts = new Dictionary<string, string>();

                // A container element does not become a normal entry but the synthetic Esc item
                // for that container. For example, a menu with id "main" and no escItemLabel
                // yields id "main_escItem", label "Esc", commandId escMenuItem and tag ESC.
                if (node.Name == "popupMenu" || node.Name == "menu" || node.Name == "qcb")
                {
                    string escId = "escItem";
                    att = node.Attributes["id"];
                    if (att != null)
                        atts.Add("id", att.Value + "_" + escId);
                    att = node.Attributes["escItemLabel"];
                    if (att != null)
                        atts.Add("label", att.Value);
                    else
                        atts.Add("label", "Esc");
                    atts.Add("commandId", "escMenuItem");
                    atts.Add("tag", "ESC");
                    att = node.Attributes["escItemFontId"];
                    if (att != null)
                        atts.Add("fontId", att.Value);

                    // The find and separator flags are always false for the Esc item, whatever the
                    // element is.
                    info = new MenuItemInfo(node.CloneNode(false), atts, FKeyInfo.CreateFunctionKey(node), false, false);
                }
                else
                {
                    att = node.Attributes["id"];
                    if (att != null)
                        atts.Add("id", att.Value);
                    att = node.Attributes["label"];
                    if (att != null)
                        atts.Add("label", att.Value);
                    att = node.Attributes["shortLabel"];
                    if (att != null)
                        atts.Add("shortLabel", att.Value);
                    att = node.Attributes["commandId"];
                    if (att != null)
                        atts.Add("commandId", att.Value);
                    att = node.Attributes["popupId"];
                    if (att != null)
                        atts.Add("popupId", att.Value);
                    att = node.Attributes["dialogId"];
                    if (att != null)
                        atts.Add("dialogId", att.Value);
                    att = node.Attributes["fontId"];
                    if (att != null)
                        atts.Add("fontId", att.Value);
                    att = node.Attributes["showLabel"];
                    if (att != null)
                        atts.Add("showLabel", att.Value);
                    att = node.Attributes["tag"];
                    if (att != null)
                        atts.Add("tag", att.Value);
                    att = node.Attributes["maxLength"];
                    if (att != null)
                        atts.Add("maxLength", att.Value);
                    att = node.Attributes["sizeString"];
                    if (att != null)
                        atts.Add("sizeString", att.Value);
                    att = node.Attributes["fkey"];
                    if (att != null)
                        atts.Add("fkey", att.Value);
                    att = node.Attributes["fkeyDelay"];
                    if (att != null)
                        atts.Add("fkeyDelay", att.Value);
                    att = node.Attributes["visibleInSearch"];
                    if (att != null)
                        atts.Add("visibleInSearch", att.Value);

                    // The element name sets the flags: "find" marks a find control and
                    // "menuSeparator" marks a separator built through this path rather than
                    // through CreateMenuSeparator.
                    info = new MenuItemInfo(node.CloneNode(false), atts, FKeyInfo.CreateFunctionKey(node), (node.Name == "find"), (node.Name == "menuSeparator"));
                }
            }

            return info;
        }

        /// <summary>
        /// Like CreateMenuItem, returns null for an element with no attributes. No function key is
        /// attached to a separator.
        /// </summary>
        public static MenuItemInfo CreateMenuSeparator(XmlNode node)
        {
            MenuItemInfo info = null;

            if (node.Attributes.Count > 0)
            {
                XmlAttribute att;
                Dictionary<string, string> atts = new Dictionary<string, string>();

                // The suffix is empty for anything other than popupMenu or menu, so a
                // menuSeparator with id "s1" becomes "s1_" while a menu with id "main" becomes
                // "main_escSepItem".
                string escId = string.Empty;

                if (node.Name == "popupMenu" || node.Name == "menu")
                    escId = "escSepItem";

                att = node.Attributes["id"];
                if (att != null)
                    atts.Add("id", att.Value + "_" + escId);
                atts.Add("commandId", "menuSeparator");
                att = node.Attributes["tag"];
                if (att != null)
                {
                    atts.Add("tag", att.Value);
                }
                else
                {
                    // SEP is only a default; a tag on the element, such as MORE, is kept, which is
                    // how IsMoreSeparator can become true.
                    atts.Add("tag", "SEP");
                }

                info = new MenuItemInfo(node.CloneNode(false), atts, null, false, true);
            }

            return info;
        }

        /// <summary>
        /// Identical to CreateMenuSeparator except that the tag is always ESC, ignoring any tag on
        /// the element, so IsESC is true on the result.
        /// </summary>
        public static MenuItemInfo CreateESCSeparator(XmlNode node)
        {
            MenuItemInfo info = null;

            if (node.Attributes.Count > 0)
            {
                XmlAttribute att;
                Dictionary<string, string> atts = new Dictionary<string, string>();

                string escId = string.Empty;

                if (node.Name == "popupMenu" || node.Name == "menu")
                    escId = "escSepItem";

                att = node.Attributes["id"];
                if (att != null)
                    atts.Add("id", att.Value + "_" + escId);
                atts.Add("commandId", "menuSeparator");
                atts.Add("tag", "ESC");

                info = new MenuItemInfo(node.CloneNode(false), atts, null, false, true);
            }

            return info;
        }

        /// <summary>
        /// The base implementation runs first, before any menus are closed or the command runs. The
        /// work sits in try/finally so that a QCB or KDDM executing flag set below is cleared and
        /// its menu re-selected even if the command throws.
        /// </summary>
        public override void Execute(string args = null)
        {
            base.Execute(args);
            try
            {
                // Close all menus on the menu chain
                if (InfoType == UIItemInfoTypes.Popup)
                {
                    // Row Tech : Always open row tech items in a row
                    if (IsMoreItem && HasChildren && ((PopupInfo)(this[0])).RowMode)
                    {
                        // Adds the row-mode options to args without duplicating ones already
                        // given, joining entries with ';'. For example, null args become
                        // "focus:force;auto-select:2" and "x" becomes
                        // "x;focus:force;auto-select:2"; an args already holding an auto-select:
                        // entry keeps its own value.
                        if (args == null) args = string.Empty;
                        if (!args.Contains("focus:force"))
                        {
                            if (!string.IsNullOrEmpty(args))
                                args += ";";
                            args += "focus:force";
                        }
                        if (!args.Contains("auto-select:"))
                        {
                            if (!string.IsNullOrEmpty(args))
                                args += ";";
                            args += "auto-select:2";
                        }
                    }
                }
                else
                {
                    // Non-popup items close the menus by default; the branches below only clear
                    // the flag or set executing flags on the owning menu.
                    bool closeMenu = true;
                    int level = 0;

                    if (ParentInfo is PopupInfo)
                    {
                        PopupInfo popup = (PopupInfo)ParentInfo;
                        // The parent's level is kept for the Close call below: an Esc item whose
                        // parent is at level 1 closes everything rather than just its parent.
                        level = popup.Level;

                        if (IsESC)
                        {
                            // In more row tech, pressing ESC on the parent popup container will keep the top menu open
                            if (popup.ParentPopupInfo != null)
                            {
                                // popup here is the container holding all rows
                                // we want to exit ALL rows also in this popup
                                closeMenu = !popup.ParentPopupInfo.RowMode;
                                // don't close last popup for a few cases to allow Focus to move properly
                                // e.g.
                                // Editing Label then Esc off label will take us back to main row tech menu!
                                if (closeMenu)
                                {
                                    // proceed to close the menu if the row count is less or equal to 1
                                    closeMenu = popup.Level <= 1 || !popup.RowMode;
                                }

                                // The condition above is specifically caters for Primary Menu
                            }
                        }
                        else if (!IsNextQCB)
                        {
                            // For a normal item inside a popup owned by an active QCB menu, the
                            // menu still closes, but the owner is marked as executing so that the
                            // finally block re-selects it after the command.
                            if (ParentInfo.OwnerInfo is MenuInfo)
                            {
                                MenuInfo owner = (MenuInfo)ParentInfo.OwnerInfo;
                                if (owner.IsQCB && Manager.IsInfoActive(owner))
                                {
                                    closeMenu = true;
                                    owner.IsQCBCommandExecuting = true;
                                    Manager.ResetLastSettings();
                                }
                            }
                        }
                    }
                    else if (ParentInfo is MenuInfo)
                    {
                        MenuInfo menu = (MenuInfo)ParentInfo;

                        if (Manager.IsInfoActive(menu))
                        {
                            // Items placed directly on an active QCB or KDDM toolbar leave it open
                            // and mark it as executing; ESC and NEXT items are excluded and close
                            // it as usual.
                            if (menu.IsQCB)
                            {
                                if (!IsESC && !IsNextQCB)
                                {
                                    closeMenu = false;
                                    menu.IsQCBCommandExecuting = true;
                                }
                            }
                            else if (menu.IsKDDMToolbar)
                            {
                                if (!IsESC && !IsNextQCB)
                                {
                                    closeMenu = false;
                                    menu.IsKDDMCommandExecuting = true;
                                }
                            }
                        }
                    }


                    if (closeMenu)
                    {
                        // ESC closes from the parent popup upward unless that popup is at level 1;
                        // all other items pass null to Close.
                        if (IsESC)
                            Manager.Close((level == 1 ? null : ParentInfo), DropDownClosedReason.ForceDropDownClose);
                        else
                            Manager.Close(null, DropDownClosedReason.ForceDropDownClose);
                    }
                }

                if (UICommand != null)
                {
                    // BeforeExecute can set cancel to stop the command; menus have already been
                    // closed above by then.
                    bool cancel = false;
                    UICommand.BeforeExecute(ref cancel);
                    if (!cancel)
                    {
                        System.Diagnostics.Debug.WriteLine("### Execute: " + Id);
                        UICommand.Execute(args);
                    }
                }
            }
            finally
            {
                // We want to exit QCB selection Here
                if (InfoType != UIItemInfoTypes.Popup)
                {
                    // The menu to re-select is the direct parent if it is a MenuInfo, otherwise
                    // the owner of the parent popup, matching the two places where the executing
                    // flags are set.
                    MenuInfo menu = null;
                    if (ParentInfo is MenuInfo)
                        menu = (MenuInfo)ParentInfo;
                    else if (ParentInfo != null && ParentInfo.OwnerInfo is MenuInfo)
                        menu = (MenuInfo)ParentInfo.OwnerInfo;

                    if (menu != null)
                    {
                        if (menu.IsQCB)
                        {
                            if (!IsESC && !IsNextQCB)
                            {
                                // The flag is cleared before re-selection, so a menu is
                                // re-selected at most once per flagged execution; when no flag was
                                // set nothing happens.
                                if (menu.IsQCBCommandExecuting)
                                {
                                    menu.IsQCBCommandExecuting = false;
                                    Manager.SelectCommandAsync(menu.Id, true);
                                }
                            }
                        }
                        else if (menu.IsKDDMToolbar)
                        {
                            if (!IsESC && !IsNextQCB)
                            {
                                if (menu.IsKDDMCommandExecuting)
                                {
                                    menu.IsKDDMCommandExecuting = false;
                                    Manager.SelectCommandAsync(menu.Id, true);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Key and mouse previews are forwarded to the command; without a command the message is
        /// reported as not handled.
        /// </summary>
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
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

        public override bool PreviewMouseMessage(int message, System.IntPtr wParam, System.IntPtr lParam)
        {
            if (UICommand != null)
                return UICommand.PreviewMouseMessage(message, wParam, lParam);
            else
                return false;
        }

        /// <summary>
        /// The command is closed before the base item, so it receives the reason while the item is
        /// still open.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (UICommand != null)
                UICommand.Close(reason);

            base.Close(reason);
        }

        public override bool Focused
        {
            get
            {
                if (UICommand != null)
                    return UICommand.Focused;
                else
                    return false;
            }
        }

        /// <summary>
        /// The base item is selected first and is not given the options; only the command receives
        /// them, and only if it exists.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            base.Select(focus);

            if (UICommand != null)
                UICommand.Select(focus, options);
        }

        #endregion Public Methods
    }
}
