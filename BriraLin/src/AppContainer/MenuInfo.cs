/*
 * Represents a menu (a top menu, a "qcb" menu or a "kddm" toolbar) described by an XML element,
 * keeping its display flags and its own copy of that element so that changes to Title and
 * VisibleInUI are written back into the element's attributes. CreateMenu turns an element's
 * attributes into an id/font/tag dictionary plus constructor flags, and Clone rebuilds a menu from
 * the stored element and optionally clones the children recursively. Execute, Select, Close and
 * the key and mouse preview calls are passed on to UICommand when one is attached; otherwise the
 * preview calls report false.
 */
using BriraLin.MVP;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace BriraLin.AppContainer
{
    public class MenuInfo : UIItemInfo
    {
        private bool topMenu = false;
        private bool qcbMenu = false;
        private bool kddmToolbar = false;
        private bool showEsc = true;
        private string title = string.Empty;
        private bool qcbCommandExecuting = false;
        private bool kddmCommandExecuting = false;
        private bool visibleInMenu = false;
        private int qcbRow = 0;
        private int qcbRowPosition = 0;
        private bool custom = false;
        private bool visibleInUI = true;
        /// <summary>
        /// When built by CreateMenu this is a shallow copy of the source element, without children;
        /// it may be null, in which case the setters change only the fields.
        /// </summary>
        private XmlNode xmlNode = null;

        public MenuInfo(XmlNode xmlNode, Dictionary<string, string> attributes, bool topMenu, bool qcbMenu, bool kddmToolbar, bool showEsc, string title, bool custom, bool visibleInUI) : base(attributes)
        {
            this.xmlNode = xmlNode; this.topMenu = topMenu; this.qcbMenu = qcbMenu; this.kddmToolbar = kddmToolbar; this.showEsc = showEsc; this.title = title; this.custom = custom; this.visibleInUI = visibleInUI;
        }
        /// <summary>
        /// Returns null when no element is stored. Because the copy is rebuilt from the element's
        /// attributes, it sees any Title or VisibleInUI values already written back, but runtime
        /// fields such as VisibleInMenu, QCBRow and the executing flags start at their defaults.
        /// Children are cloned with a null id, so they keep their own ids.
        /// </summary>
        public override UIItemInfo Clone(string newId, bool deep)
        {
            MenuInfo menu = null;
            if (xmlNode != null)
            {
                menu = CreateMenu(xmlNode);
                if (!string.IsNullOrEmpty(newId)) menu.Id = newId;
                if (deep && this.HasChildren)
                {
                    foreach (UIItemInfo info in this.Items) menu.AddItem(info.Clone(null, true), true);
                }
            }
            return menu;
        }
        public override XmlNode XmlNode
        {
            get { return this.xmlNode; }
        }
        public bool IsTopMenu
        {
            get { return topMenu; }
        }
        public bool IsQCB
        {
            get { return qcbMenu; }
        }
        public bool IsCustomMenu
        {
            get { return custom; }
        }
        public bool VisibleInUI
        {
            get { return visibleInUI; }
            // The attribute is updated only if the element already has it; it is never created. So
            // a menu whose element lacks "visibleInUI" loses this change when cloned, because
            // CreateMenu then falls back to true.
            set
            {
                visibleInUI = value;
                if (xmlNode != null)
                {
                    XmlAttribute attrib = xmlNode.Attributes["visibleInUI"];
                    if (attrib != null) attrib.Value = value ? "true" : "false";
                }
            }
        }
        public bool VisibleInMenu
        {
            get { return visibleInMenu; }
            set { visibleInMenu = value; }
        }
        public int QCBRow
        {
            get { return qcbRow; }
            set { qcbRow = value; }
        }
        public int QCBRowPosition
        {
            get { return qcbRowPosition; }
            set { qcbRowPosition = value; }
        }
        public bool IsKDDMToolbar
        {
            get { return kddmToolbar; }
        }
        public string Title
        {
            get { return title; }
            set
            {
                // An unchanged value skips the write-back; like VisibleInUI, only an existing
                // "title" attribute is updated, and a null title is stored as an empty string.
                if (this.title != value)
                {
                    this.title = value;
                    if (xmlNode != null)
                    {
                        XmlAttribute attrib = xmlNode.Attributes["title"];
                        if (attrib != null) attrib.Value = string.IsNullOrEmpty(this.title) ? string.Empty : this.title;
                    }
                }
            }
        }
        public bool ShowEsc
        {
            get { return showEsc; }
        }
        public bool IsQCBCommandExecuting
        {
            get { return qcbCommandExecuting; }
            set { qcbCommandExecuting = value; }
        }
        public bool IsKDDMCommandExecuting
        {
            get { return kddmCommandExecuting; }
            set { kddmCommandExecuting = value; }
        }
        public bool IsCreated
        {
            // True only after a command and its control are both attached.
            get { return UICommand != null && UICommand.Control != null; }
        }
        public int ItemsInSection
        {
            // Gives -1 unless this is a QCB menu whose "itemsInSection" attribute parses as an
            // integer; for example "4" yields 4, while "abc" or a missing attribute yields -1.
            get
            {
                if (this.IsQCB)
                {
                    if (this.Attributes.ContainsKey("itemsInSection"))
                    {
                        int k;
                        if (int.TryParse(this.Attributes["itemsInSection"], out k)) return k;
                    }
                }
                return -1;
            }
        }

        public override bool Focused
        {
            get
            {
                if (this.UICommand != null)
                    return this.UICommand.Focused;
                return false;
            }
        }
        public override void Execute(string args = null)
        {
            // The base runs first. BeforeExecute may then set handled to true, which stops
            // UICommand.Execute from running.
            base.Execute(args);
            if (UICommand != null)
            {
                bool handled = false;
                UICommand.BeforeExecute(ref handled);
                if(!handled) UICommand.Execute(args);
            }
        }
        public override void Select(bool focus, object options = null)
        {
            // The base always receives null options; the caller's options reach only UICommand.
            base.Select(focus, null);
            if (UICommand != null) UICommand.Select(focus, options);
        }
        public override void Close(DropDownClosedReason reason)
        {
            // The base close runs only for a forced drop-down close, whereas UICommand is closed
            // for every reason.
            if (reason == DropDownClosedReason.ForceDropDownClose) base.Close(reason);
            if (UICommand != null) UICommand.Close(reason);
        }
        /// <summary>
        /// Returns null for an element with no attributes. Only id, fontId, tag and itemsInSection
        /// go into the attribute dictionary; showEsc, title, custom and visibleInUI become
        /// constructor arguments. Convert.ToBoolean accepts "true" or "false" in any letter case
        /// and throws FormatException on any other text.
        /// </summary>
        public static MenuInfo CreateMenu(XmlNode node)
        {
            MenuInfo info = null;

            if (node.Attributes.Count > 0)
            {
                XmlAttribute attrib;
                bool boolshowesc = true;
                bool booliscustom = false;
                bool boolvisibleui = true;
                string titlevalue = string.Empty;
                Dictionary<string, string> attribs = new Dictionary<string, string>();
                attrib = node.Attributes["id"]; if (attrib != null) attribs.Add("id", attrib.Value);
                attrib = node.Attributes["fontId"]; if (attrib != null) attribs.Add("fontId", attrib.Value);
                attrib = node.Attributes["tag"]; if (attrib != null) attribs.Add("tag", attrib.Value);
                attrib = node.Attributes["itemsInSection"]; if (attrib != null) attribs.Add("itemsInSection", attrib.Value);
                attrib = node.Attributes["showEsc"]; if (attrib != null) boolshowesc = Convert.ToBoolean(attrib.Value);
                attrib = node.Attributes["title"]; if (attrib != null) titlevalue = attrib.Value;
                attrib = node.Attributes["custom"]; if (attrib != null) booliscustom = Convert.ToBoolean(attrib.Value);
                attrib = node.Attributes["visibleInUI"]; if (attrib != null) boolvisibleui = Convert.ToBoolean(attrib.Value);
                // The element name picks the flags: "menu" sets IsTopMenu and "qcb" sets IsQCB.
                // For "kddm" both of these are false and the toolbar flag is true, and the parsed
                // visibleInUI value is not passed to KDDMenuInfo.
                if (node.Name == "kddm") info = new KDDMenuInfo(node.CloneNode(false), attribs, node.Name == "menu", node.Name == "qcb", true, boolshowesc, titlevalue, booliscustom);
                else info = new MenuInfo(node.CloneNode(false), attribs, node.Name == "menu", node.Name == "qcb", false, boolshowesc, titlevalue, booliscustom, boolvisibleui);
            }
            return info; 
        }

        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            // Without an attached command, the key is reported as not handled.
            if (UICommand != null) return UICommand.PreviewKeyDown(keyData, stillPressed);
            return false;
        }
        public override bool PreviewKeyUp(Keys keyData)
        {
            if (UICommand != null) return UICommand.PreviewKeyUp(keyData);
            return false;
        }
        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            if (UICommand != null) return UICommand.PreviewMouseMessage(message, wParam, lParam);
            return false;
        }
    }
}
