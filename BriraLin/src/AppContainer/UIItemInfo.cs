/*
 * Models one node in a tree of UI items built from an attribute dictionary. The constructor reads
 * the item's id, its command, popup or dialog id, and its tag, and classifies the item from those
 * keys and its runtime subclass. AttachCommand binds the item to a manager and a parent and
 * creates or adopts a HostUICommand; after that, Visible, Enabled and Handle are routed through
 * that command and manager. AddItem files each child under its id, takes a number from the static
 * counter XmlUIManager.ThroughInstanceId, and registers the child with a manager; Remove and
 * RemoveAllChildren undo that registration. Dispose cascades through the children, the command and
 * the tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BriraLin.MVP;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// IWin32Window is satisfied through Handle, which is IntPtr.Zero until a manager is set.
    /// </summary>
    public class UIItemInfo : IDisposable, IWin32Window
    {
        /// <summary>
        /// Guards Dispose so the cascade runs at most once per instance.
        /// </summary>
        bool disposed = false;
        XmlUIManager manager = null;
        Dictionary<string, string> attributes = new Dictionary<string, string>();
        Dictionary<string, UIItemInfo> childInfo = new Dictionary<string, UIItemInfo>();
        string id = string.Empty;
        string commandId = string.Empty;
        UIItemInfo parentInfo = null;
        HostUICommand uiCommand = null;
        UIItemInfoTypes infoType = UIItemInfoTypes.Unknown;
        TagInfo tag = null;
        UIItemInfoActivationWay activationWay = UIItemInfoActivationWay.Unknown;
        bool template = false;
        /// <summary>
        /// Key of this item in Manager.AllInfos; 0 means AddItem never numbered it, and the removal
        /// methods then skip the AllInfos lookup.
        /// </summary>
        long throughInstanceId = 0;
        /// <summary>
        /// The dictionary must contain "id", or the indexer throws KeyNotFoundException. It is
        /// stored by reference, so later writes through Id or Attributes show up in the caller's
        /// dictionary.
        /// </summary>
        public UIItemInfo(Dictionary<string, string> attributes)
        {
            this.attributes = attributes;
            this.id = this.attributes["id"];
            if (id == "qcb_custom_template")
                template = true;
            // commandId takes precedence over popupId and dialogId. For example, {id:"a",
            // commandId:"x", popupId:"p"} gives CommandId "x" and type Command. A PopupInfo
            // carrying commandId takes the id but keeps its default type here.
            if(this.attributes.ContainsKey("commandId"))
            {
                this.commandId = this.attributes["commandId"];
                if(!(this is PopupInfo))
                    this.infoType = UIItemInfoTypes.Command;
            }
            else if(this.attributes.ContainsKey("popupId"))
            {
                this.commandId = this.attributes["popupId"];
                this.infoType = UIItemInfoTypes.Popup;
            }
            else if (this.attributes.ContainsKey("dialogId"))
            {
                this.commandId = this.attributes["dialogId"];
                this.infoType = UIItemInfoTypes.Dialog;
            }
            else if (this is MenuInfo )
            {
                this.infoType = UIItemInfoTypes.Menu;
            }
            // A tag is always created, from an empty string when there is no "tag" attribute, so
            // Tag is non-null until Dispose.
            if(this.attributes.ContainsKey("tag"))
                this.tag = TagInfo.CreateTag(this.attributes["tag"], this);
            else
                this.tag = TagInfo.CreateTag(string.Empty, this);
        }
        /// <summary>
        /// The finalizer runs the same cascade as Dispose, so children, command and tag are
        /// released even without an explicit call.
        /// </summary>
        ~UIItemInfo()
        {
            Dispose();
        }
        #region IDispose
        /// <summary>
        /// Children are disposed before the dictionary is cleared, then the command, then the tag.
        /// A second call skips all of this but still suppresses finalization.
        /// </summary>
        public virtual void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                if(this.childInfo.Count > 0)
                {
                    foreach (UIItemInfo uiInfo in this.childInfo.Values)
                        uiInfo.Dispose();
                }
                this.childInfo.Clear();
                if(this.uiCommand != null)
                {
                    this.uiCommand.Dispose();
                    this.uiCommand = null;
                }
                if(this.tag != null)
                {
                    this.tag.Dispose();
                    this.tag = null;
                }
            }
            GC.SuppressFinalize(this);
        }
        #endregion
        public bool IsTemplate
        {
            get { return this.template; }
        }
        public virtual UIItemInfo Clone(string newId, bool deep)
        {
            return null;
        }
        /// <summary>
        /// Walks the parent chain up to the root. For A→B→C, C.OwnerInfo is A. A root item returns
        /// null rather than itself.
        /// </summary>
        public UIItemInfo OwnerInfo
        {
            get
            {
                UIItemInfo ownerInfo = this.parentInfo;
                while (ownerInfo != null && ownerInfo.ParentInfo != null)
                {
                    ownerInfo = ownerInfo.ParentInfo;
                }
                return ownerInfo;
            }
        }
        public virtual XmlNode XmlNode
        {
            get{ return null; }
        }
        public UIItemInfoActivationWay AcivationWay
        {
            get { return this.activationWay; }
            set { this.activationWay = value; }
        }
        public long ThroughInstanceId
        {
            get { return this.throughInstanceId; }
            set { this.throughInstanceId = value; }
        }
        /// <summary>
        /// Returns an empty string, never null, when the "fontId" attribute is absent.
        /// </summary>
        public string FontId
        {
            get
            {
                if(this.attributes != null)
                {
                    if (this.attributes.ContainsKey("fontId"))
                        return this.attributes["fontId"];
                }
                return string.Empty;
            }
        }
        public Dictionary<string, string> Attributes
        {
            get { return this.attributes; }
        }
        public TagInfo Tag
        { get { return this.tag; } }
        public virtual string CommandId
        {
            get { return this.commandId; }
        }
        public IntPtr Handle
        {
            get
            {
                if (this.manager != null)
                    return this.manager.Handle;
                else
                    return IntPtr.Zero;
            }
        }
        public HostUICommand UICommand
        {
            get
            {
                return this.uiCommand;
            }
        }
        public XmlUIManager Manager
        {
            get
            {
                return manager;
            }
            // Forwards the manager to an attached command so that both refer to the same manager.
            internal set
            {
                this.manager = value;
                if (this.uiCommand != null)
                    this.uiCommand.Manager = manager;
            }
        }
        public string Id
        {
            get
            {
                return this.id;
            }
            // Null or empty values are ignored. Otherwise the id is written to the attributes and
            // to the XML node's id attribute; the attribute is created when missing, provided the
            // node has an owner document. The parent still keys this item by its old id;
            // ReplaceKey is what changes that key.
            set
            {
                if(!string.IsNullOrEmpty(value))
                {
                    this.id = value;
                    this.attributes["id"] = this.id;
                    if( this.XmlNode != null )
                    {
                        XmlAttribute xa = this.XmlNode.Attributes["id"];
                        if(xa != null)
                        {
                            xa.Value = this.id;
                        }
                        else if(this.XmlNode.OwnerDocument != null)
                        {
                            xa = this.XmlNode.OwnerDocument.CreateAttribute("id");
                            xa.Value = this.id;
                            this.XmlNode.Attributes.Append(xa);
                        }
                    }
                }
            }
        }
        public virtual FKeyInfo FunctionKeyInfo
        {
            get { return null; }
            set { }
        }
        public virtual bool Focused
        {
            get { return false; }
        }
        /// <summary>
        /// Becomes true once AttachCommand has created or adopted a command, and false again after
        /// Dispose.
        /// </summary>
        public bool Attached
        {
            get { return this.uiCommand != null; }
        }
        public bool HasChildren
        {
            get { return this.childInfo.Count > 0; }
        }
        public UIItemInfoTypes InfoType
        {
            get { return this.infoType; }
        }
        public UIItemInfo ParentInfo
        {
            get { return this.parentInfo; }
        }
        /// <summary>
        /// Returns the live value collection, so adding or removing children while enumerating it
        /// throws.
        /// </summary>
        public ICollection Items
        { get { return this.childInfo.Values; } }
        public List<string> Keys
        {
            get
            {
                Dictionary<string, UIItemInfo>.KeyCollection keys = this.childInfo.Keys;
                return keys.ToList<string>();
            }
        }
        /// <summary>
        /// Reads false when no command is attached, and writes are dropped in that case; Enabled
        /// behaves the same way.
        /// </summary>
        public virtual bool Visible
        {
            get
            {
                if (this.UICommand != null)
                    return this.UICommand.Visible;
                return false;
            }
            set
            {
                if (this.UICommand != null)
                    this.UICommand.Visible = value;
            }
        }
        public virtual bool Enabled
        {
            get
            {
                if (this.UICommand != null)
                    return this.UICommand.Enabled;
                return false;
            }
            set
            {
                if (this.UICommand != null)
                    this.UICommand.Enabled = value;
            }
        }
        /// <summary>
        /// Returns null when the key is absent instead of throwing.
        /// </summary>
        public UIItemInfo this[string commandName]
        {
            get
            {
                UIItemInfo info = null;
                if(this.HasChildren )
                    this.childInfo.TryGetValue(commandName, out info);
                return info;
            }
        }
        /// <summary>
        /// Copies the values into a new array on each call, so position follows the dictionary's
        /// enumeration order. An out-of-range index returns null.
        /// </summary>
        public UIItemInfo this[int index]
        {
            get
            {
                UIItemInfo info = null;
                if (this.HasChildren)
                {
                    UIItemInfo[] infos = this.childInfo.Values.ToArray<UIItemInfo>();
                    if (index >= 0 && index < infos.Length)
                        info = infos[index];
                }
                return info;
            }
        }


        /// <summary>
        /// A find-box menu item is keyed under the fixed name "findBox" regardless of its id, so
        /// adding a second find box to the same parent throws from Dictionary.Add.
        /// </summary>
        public virtual void AddItem(UIItemInfo info, bool includeUICommand = true)
        {
            if(info is MenuItemInfo)
            {
                MenuItemInfo mii = (MenuItemInfo)info;
                if(mii.IsFind)
                {
                    this.childInfo.Add("findBox", info);
                    // Pre-increment on a static counter: if the counter is 41, this item gets 42.
                    // The numbering is shared by every manager.
                    info.ThroughInstanceId = ++XmlUIManager.ThroughInstanceId;
                    // The parent's manager is preferred and the child's own manager is the
                    // fallback; with neither, the item is numbered but not registered.
                    if (this.Manager != null)
                    {
                        this.Manager.AllInfos.Add(info.ThroughInstanceId, info);
                        if (includeUICommand)
                        { 
                            // Only the first item registered for a given command id is kept in
                            // AllCommands; later ones are skipped.
                            if(info.UICommand != null && !this.Manager.AllCommands.ContainsKey(info.UICommand.Id))
                                this.Manager.AllCommands.Add(info.UICommand.Id, info);
                        }
                    }
                    else
                    {
                        if (info.Manager != null)
                        {
                            info.Manager.AllInfos.Add(info.ThroughInstanceId, info);
                            if (includeUICommand)
                            {
                                if (info.UICommand != null && !info.Manager.AllCommands.ContainsKey(info.UICommand.Id))
                                    info.Manager.AllCommands.Add(info.UICommand.Id, info);
                            }
                        }
                    }
                    return;
                }
            }
            // A duplicate id makes Dictionary.Add throw, and the exception propagates before any
            // number is assigned.
            try
            {
                this.childInfo.Add(info.Id, info);
            }
            catch(Exception ex)
            {
                throw ex;
            }
            info.ThroughInstanceId = ++XmlUIManager.ThroughInstanceId;
            if(this.Manager != null)
            {
                this.Manager.AllInfos.Add(info.ThroughInstanceId, info);
                if (includeUICommand)
                {
                    if(info.UICommand != null && !this.Manager.AllCommands.ContainsKey(info.UICommand.Id))
                        this.Manager.AllCommands.Add(info.UICommand.Id, info);
                }
            }
            else
            {
                if (info.Manager != null)
                {
                    info.Manager.AllInfos.Add(info.ThroughInstanceId, info);
                    if (includeUICommand)
                    {
                        if (info.UICommand != null && !info.Manager.AllCommands.ContainsKey(info.UICommand.Id))
                            info.Manager.AllCommands.Add(info.UICommand.Id, info);
                    }
                }
            }
        }
        /// <summary>
        /// Works depth-first: each child's descendants are removed before the child itself is
        /// unregistered, optionally stripped of its control, and disposed.
        /// </summary>
        public void RemoveAllChildren(bool removeUICommand)
        {
            if( this.childInfo.Count > 0 )
            {
                bool removed = false;
                foreach(UIItemInfo info in this.Items)
                {
                    if (info.HasChildren)
                        info.RemoveAllChildren(removeUICommand);
                    if (info.ThroughInstanceId > 0)
                    {
                        if (this.Manager != null)
                        {
                            this.Manager.AllInfos.Remove(info.ThroughInstanceId);
                        }
                        else
                        {
                            if (info.Manager != null)
                                info.Manager.AllInfos.Remove(info.ThroughInstanceId);
                        }
                    }
                    // Items of Unknown type never have RemoveControl called, even when removal of
                    // commands is requested.
                    if (removeUICommand && info.InfoType != UIItemInfoTypes.Unknown)
                    {
                        if(info.UICommand != null)
                            info.UICommand.RemoveControl();
                    }                        
                    info.Dispose();
                    removed = true;
                }
                // The dictionary is cleared only after the loop, because removing entries while
                // enumerating Items would throw.
                if (removed)
                    this.childInfo.Clear();
            }
        }
        /// <summary>
        /// Removes this item's own control first, then its subtree, and finally detaches it from
        /// its parent or, for a root, from the manager. The item itself is not disposed here.
        /// </summary>
        public void Remove(bool removeUICommand)
        {
            if(removeUICommand)
            {
                if (this.uiCommand != null)
                    this.uiCommand.RemoveControl();
            }
            RemoveAllChildren(removeUICommand);
            if(this.parentInfo != null)
                this.parentInfo.Remove(this);
            else if(this.manager != null)
                this.manager.RemoveInfo(this);
        }
        /// <summary>
        /// Matches the child by its id field. It returns false for a null or id-less argument or
        /// when no such child exists. A removed child is unregistered but not disposed.
        /// </summary>
        public bool Remove(UIItemInfo info)
        {
            bool removed = false;
            if (info != null && !string.IsNullOrEmpty(info.Id))
            {
                removed = childInfo.Remove(info.id);
                if(removed)
                {
                    if (info.ThroughInstanceId > 0)
                    {
                        if(this.Manager != null)
                        {
                            this.Manager.AllInfos.Remove(info.ThroughInstanceId);
                        }
                        else
                        {
                            if (info.Manager != null)
                                info.Manager.AllInfos.Remove(info.ThroughInstanceId);
                        }

                    }
                }
            }
            return removed;
        }

        /// <summary>
        /// Fails when currentKey is missing or newKey is already taken. For keys {a},
        /// ReplaceKey("a","b") returns true and a repeat call returns false. The item's XML id
        /// attribute is updated, but not its Id property or attributes dictionary.
        /// </summary>
        public bool ReplaceKey(string currentKey, string newKey)
        {
            bool replaced = false;
            if(this.childInfo.ContainsKey(currentKey))
            {
                if(!this.childInfo.ContainsKey(newKey))
                {
                    UIItemInfo info = this.childInfo[currentKey];
                    replaced = this.childInfo.Remove(currentKey);
                    if(replaced)
                    {
                        this.childInfo.Add(newKey, info);
                        if (info.XmlNode != null)
                        {
                            XmlAttribute xa = info.XmlNode.Attributes["id"];
                            if (xa != null && xa.Value != null)
                            {
                                xa.Value = newKey;
                            }
                        }
                    }
                }
            }
            return replaced;
        }
        /// <summary>
        /// contextType must be either a HostUICommand-derived Type, which is created through its
        /// parameterless constructor, or an existing HostUICommand instance. An already attached
        /// command is kept on re-attach, but Init runs again with the new control.
        /// </summary>
        public void AttachCommand(XmlUIManager manager, UIItemInfo parentInfo, object contextType, object control = null)
        {
            this.manager = manager;
            this.parentInfo = parentInfo;
            if (this.uiCommand == null)
            {
                if(contextType is Type)
                    this.uiCommand = Activator.CreateInstance((Type)contextType) as HostUICommand;
                else
                    this.uiCommand = contextType as HostUICommand;
            }
            this.uiCommand.Init(this, control);
        }

        /// <summary>
        /// Recurses through the whole subtree, updating each command before its children.
        /// </summary>
        public virtual void UpdateColorTheme()
        {
            if (this.uiCommand != null)
                this.uiCommand.UpdateColorTheme();
            if(this.childInfo.Count > 0)
            {
                foreach (UIItemInfo info in this.Items)
                    info.UpdateColorTheme();
            }
        }

        /// <summary>
        /// Requires Manager to be set. It reports deactivation before resetting the activation way.
        /// </summary>
        public virtual void Close(DropDownClosedReason reason)
        {
            Manager.OnInfoDeactivate(this);
            activationWay = UIItemInfoActivationWay.Unknown;
        }
        public virtual void Execute(string args = null)
        {

        }
        /// <summary>
        /// Requires Manager to be set. Items of Unknown type are not reported as activated. Without
        /// focus, the activation way is left unchanged, and it is also unchanged when the last user
        /// activity was neither keyboard nor mouse.
        /// </summary>
        public virtual void Select(bool focus, object options = null)
        {
            if (this.infoType != UIItemInfoTypes.Unknown)
                Manager.OnInfoActivate(this, true);
            if (focus)
            {
                if (Manager.LastUserActivityType == UserActivityType.Keyboard)
                    this.activationWay = UIItemInfoActivationWay.Keyboard;
                else if (Manager.LastUserActivityType == UserActivityType.Mouse)
                    this.activationWay = UIItemInfoActivationWay.Mouse;
            }

        }
        
        public virtual bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            return false;
        }
        public virtual bool PreviewKeyUp(Keys keyData)
        {
            return false;
        }
        public virtual bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return false;
        }
        public virtual bool ContainsScreenPoint(Point p)
        {
            return false;
        }
        /// <summary>
        /// Returns null for a null command. The new info records only the command's Id and is typed
        /// Command, but the command object is not attached to it. Passing a null or empty id gives
        /// an empty id.
        /// </summary>
        public static UIItemInfo CreateItem(HostUICommand uiCommand, string id = null)
        {
            UIItemInfo info = null;
            if (uiCommand != null)
            {
                Dictionary<string, string> attributes = new Dictionary<string, string>();
                attributes["id"] = string.IsNullOrEmpty(id) ? string.Empty : id;
                attributes["commandId"] = uiCommand.Id;
                info = new UIItemInfo(attributes);
            }               
            return info;
        }
    }
}
