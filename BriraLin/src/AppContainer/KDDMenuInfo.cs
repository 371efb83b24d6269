using System;
using System.Collections.Generic;
using System.Xml;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// The keyboard drop-down menu (KDDM) toolbar: a menu built from a "kddm" node whose items
    /// each open a drop-down. It remembers which item's drop-down is open.
    /// </summary>
    public class KDDMenuInfo : MenuInfo
    {
        private UIItemInfo activeDropDown = null;
        private HostUICommand dropDownCommand = null;

        public KDDMenuInfo(XmlNode xmlNode, Dictionary<string, string> attributes, bool topMenu, bool qcbMenu, bool kddmToolbar, bool showEsc, string title, bool custom)
            : base(xmlNode, attributes, topMenu, qcbMenu, kddmToolbar, showEsc, title, custom, true)
        {
        }

        /// <summary>
        /// The item whose drop-down is open, or null when none is.
        /// </summary>
        public UIItemInfo ActiveDropDown
        {
            get { return activeDropDown; }
            set { activeDropDown = value; }
        }

        /// <summary>
        /// The command of the drop-down that is open, which takes the keys (XmlUIManager.OnKeyDown),
        /// or null when none is.
        /// </summary>
        public HostUICommand DropDownCommand
        {
            get { return dropDownCommand; }
            set { dropDownCommand = value; }
        }

        /// <summary>
        /// The ids of the toolbar's items, in their order.
        /// </summary>
        public string[] Menus
        {
            get { return Keys.ToArray(); }
        }

        /// <summary>
        /// Returns the direct item with the given id, or null.
        /// </summary>
        public UIItemInfo GetInfoById(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            foreach (UIItemInfo info in Items)
            {
                if (info.Id == id)
                    return info;
            }
            return null;
        }

        public override void Close(DropDownClosedReason reason)
        {
            activeDropDown = null;
            dropDownCommand = null;
            base.Close(reason);
        }
    }
}
