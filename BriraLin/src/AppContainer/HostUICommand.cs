using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// Base of every command of the menu framework. A command is attached to a UIItemInfo of the
    /// tree that XmlUIManager builds (UIItemInfo.AttachCommand calls Init), owns the control that
    /// shows it (menu item, drop-down, dialog or pane) and is executed through its info.
    /// </summary>
    public class HostUICommand : IDisposable
    {
        private XmlUIManager manager = null;
        private UIItemInfo itemInfo = null;
        private readonly string subId = null;
        private bool visible = true;
        private bool enabled = true;
        private bool pressed = false;
        private string text = string.Empty;
        private Rectangle bounds = Rectangle.Empty;
        private bool layoutSuspended = false;
        private bool disposed = false;

        private Color backgroundStartColor = SystemColors.Control;
        private Color backgroundEndColor = SystemColors.Control;
        private Color backgroundStartColorActive = SystemColors.Control;
        private Color backgroundEndColorActive = SystemColors.Control;
        private Color backgroundStartColorSelected = SystemColors.Highlight;
        private Color backgroundEndColorSelected = SystemColors.Highlight;

        public HostUICommand()
        {
        }

        /// <summary>
        /// Commands created per item (KDDM drop-downs, recent files) carry the id of the item they
        /// were made for.
        /// </summary>
        public HostUICommand(string subId)
        {
            this.subId = subId;
        }

        public virtual void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                manager = null;
                itemInfo = null;
            }
        }

        #region Identity
        public virtual string Id
        {
            get { return GetType().FullName; }
        }

        public virtual string Alias
        {
            get { return null; }
        }

        /// <summary>
        /// Host key sequence or command sent instead of Alias when set.
        /// </summary>
        public virtual string ExecuteCommand
        {
            get { return null; }
        }

        public virtual HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Command; }
        }

        public string SubId
        {
            get { return subId; }
        }
        #endregion

        #region Context
        public XmlUIManager Manager
        {
            get { return manager; }
            set { manager = value; }
        }

        public HostUIContainer Container
        {
            get { return manager != null ? manager.Container : null; }
        }

        public UIItemInfo ItemInfo
        {
            get { return itemInfo; }
        }

        /// <summary>
        /// The theme the container currently shows.
        /// </summary>
        public ThemeInfo Theme
        {
            get
            {
                HostUIContainer container = Container;
                return container != null ? container.CurrentTheme : null;
            }
        }
        #endregion

        #region State
        public virtual object Control
        {
            get { return null; }
        }

        public virtual IntPtr ControlHandle
        {
            get
            {
                Control c = Control as Control;
                return (c != null && c.IsHandleCreated) ? c.Handle : IntPtr.Zero;
            }
        }

        public virtual Rectangle Bounds
        {
            get { return bounds; }
            set { bounds = value; }
        }

        public virtual bool LayoutSuspended
        {
            get { return layoutSuspended; }
            set { layoutSuspended = value; }
        }

        public virtual bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public virtual bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public virtual bool Pressed
        {
            get { return pressed; }
            set { pressed = value; }
        }

        public virtual bool Focused
        {
            get { return false; }
        }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; }
        }

        public virtual bool SupportPressedState
        {
            get { return false; }
        }

        /// <summary>
        /// When true, the command remembers where the focus was before it runs so it can go back
        /// there.
        /// </summary>
        public virtual bool SaveFocus
        {
            get { return true; }
        }

        public virtual bool IsMenuActive
        {
            get { return false; }
        }

        public Color BackgroundStartColor
        {
            get { return backgroundStartColor; }
            set { backgroundStartColor = value; }
        }

        public Color BackgroundEndColor
        {
            get { return backgroundEndColor; }
            set { backgroundEndColor = value; }
        }

        public Color BackgroundStartColorActive
        {
            get { return backgroundStartColorActive; }
            set { backgroundStartColorActive = value; }
        }

        public Color BackgroundEndColorActive
        {
            get { return backgroundEndColorActive; }
            set { backgroundEndColorActive = value; }
        }

        public Color BackgroundStartColorSelected
        {
            get { return backgroundStartColorSelected; }
            set { backgroundStartColorSelected = value; }
        }

        public Color BackgroundEndColorSelected
        {
            get { return backgroundEndColorSelected; }
            set { backgroundEndColorSelected = value; }
        }
        #endregion

        #region Life cycle
        /// <summary>
        /// Called by UIItemInfo.AttachCommand each time the command is attached to an info.
        /// </summary>
        public virtual void Init(UIItemInfo itemInfo, object control)
        {
            this.itemInfo = itemInfo;
            if (itemInfo != null && itemInfo.Manager != null)
                this.manager = itemInfo.Manager;
        }

        /// <summary>
        /// Removes the control the command created; the next Control read builds a new one.
        /// </summary>
        public virtual void RemoveControl()
        {
        }

        public virtual void UpdateColorTheme()
        {
        }

        /// <summary>
        /// Subclasses set Enabled/Pressed from the host first; the base then repaints the control
        /// with the new state.
        /// </summary>
        public virtual void UpdateState()
        {
            ToolStripItem item = Control as ToolStripItem;
            if (item != null)
                item.Invalidate();
            else
            {
                Control c = Control as Control;
                if (c != null && c.IsHandleCreated)
                    c.Invalidate();
            }
        }

        /// <summary>
        /// Whether the host can run the command now.
        /// </summary>
        public virtual bool GetHostCommandState()
        {
            return Enabled;
        }

        public virtual void SuspendLayout(bool calculateSize)
        {
            layoutSuspended = true;
        }

        public virtual void ResumeLayout(bool performLayout)
        {
            layoutSuspended = false;
        }
        #endregion

        #region Execution
        public virtual void BeforeExecute(ref bool cancel)
        {
        }

        public virtual void Execute(string args = null)
        {
        }

        public virtual void Close(DropDownClosedReason reason)
        {
        }

        public virtual void Select(bool focus, object options = null)
        {
        }

        /// <summary>
        /// Runs a named action posted through XmlUIManager.Invoke.
        /// </summary>
        public virtual void Invoke(string actionName)
        {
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
        #endregion
    }
}
