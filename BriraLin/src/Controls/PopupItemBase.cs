/*
 * Provides a base popup-list item control: a 50-pixel shadow box docked left and an etched panel
 * filling the rest, themed by ApplyTheme and clicked through mouse messages forwarded by the owner
 * dialog. Init subscribes the private handler to the owner's OnProcessMouseMessage event, and
 * Dispose removes that subscription. A button press inside both the owner's scrollable area and
 * the item's screen bounds sets the owner's MouseStillPressed flag and selects the item. A release
 * in the same region while that flag is set posts WM_ITEMCLICK with the item's list index. Most
 * virtual members here return null or false, or do nothing, and subclasses override them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.AppContainer;

namespace BriraLin.Controls
{
    [ToolboxItem(false)]
    public class PopupItemBase : UserControlBase, IPopupItemBase
    {
        #region Private Members

        /// <summary>
        /// Theme colors for normal, highlighted, inactive and border states; each holds the default
        /// Color until ApplyTheme fills it from the theme parts.
        /// </summary>
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;

        private Color line3DStartColor;
        private Color line3DEndColor;

        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color controlInactiveForeColor;

        private Color borderInactiveOuterColor;
        private Color borderInactiveInnerColor;

        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;

        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;
        private Color controlBorderInactiveOuterColor;
        private Color controlBorderInactiveInnerColor;

        #endregion Private Members

        #region Internal Variables

        /// <summary>
        /// Both are created in InitializeComponent, so they are non-null once the constructor
        /// returns; ShowFButton relies on ShadowBox existing.
        /// </summary>
        public DialogPanel RightPanel;
        public ShadowBox ShadowBox;

        #endregion Internal Variables

        #region Events

        /// <summary>
        /// Raised only by PerformClick, and only while Enabled is true.
        /// </summary>
        [Category("BriraLin")]
        public event EventHandler OnFKeyClicked;

        #endregion Events

        /// <summary>
        /// Last theme passed to ApplyTheme; null until then.
        /// </summary>
        private ThemeInfo _theme = null;
        /// <summary>
        /// Set by Init; it is the source of mouse messages and the target of selection and click
        /// messages.
        /// </summary>
        private IDialogBase ownerForm = null;
        private Control ownerControl = null;
        /// <summary>
        /// When true, button-down and button-up messages are ignored, but WM_MOUSEMOVE still
        /// reaches OnProcessMouseMessage.
        /// </summary>
        private bool mouseLocked = false;
        private bool selected = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the child controls, so ShadowBox and RightPanel exist before Init or ApplyTheme
        /// is called.
        /// </summary>
        public PopupItemBase() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removing the handler drops the owner's event reference to this item, so the owner stops
        /// calling into a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                if (ownerForm != null)
                {
                    ownerForm.OnProcessMouseMessage -= ownerForm_OnProcessMouseMessage;
                    ownerForm = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Public properties

        /// <summary>
        /// Base items have no F-key control; subclasses return one.
        /// </summary>
        [Browsable(false)]
        public virtual Control FKeyControl
        {
            get { return null; }
        }

        [Category("BriraLin")]
        public virtual Font FButtonFont
        {
            get { return null; }
            set {}
        }

        [Category("BriraLin")]
        [DefaultValue("")]
        public virtual string FButtonText
        {
            get { return null; }
            set {}
        }

        /// <summary>
        /// Maps straight to ShadowBox visibility, so hiding the box lets the Fill-docked RightPanel
        /// take the full width.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool ShowFButton
        {
            get { return ShadowBox.Visible; }
            set { ShadowBox.Visible = value; }
        }

        #endregion Public properties

        #region Public members

        /// <summary>
        /// This hides Control.Enabled rather than overriding it, so SetEnabled runs only when the
        /// property is set through a PopupItemBase-typed reference. SetEnabled runs before
        /// base.Enabled changes, so overrides still see the old value.
        /// </summary>
        new public bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                SetEnabled(value);
                base.Enabled = value;
            }
        }

        public IDialogBase OwnerDialog
        {
            get { return ownerForm; }
        }

        #endregion Public members

        #region Overriden properties 

        /// <summary>
        /// Read by the mouse handler to skip press and release processing.
        /// </summary>
        [Browsable(false)]
        public override bool MouseLocked
        {
            get { return mouseLocked; }
            set { mouseLocked = value; }
        }

        [Browsable(false)]
        public virtual bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        #endregion Overriden properties

        #region Overriden methods

        /// <summary>
        /// Base initialization runs first; then the owner is stored and subscribed. A null owner
        /// leaves the item with no mouse handling and no owner dialog.
        /// </summary>
        public override void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            base.Init(ownerForm, ownerControl);

            this.ownerForm = ownerForm;
            if (this.ownerForm != null)
                this.ownerForm.OnProcessMouseMessage += ownerForm_OnProcessMouseMessage;
        }

        public override Size AdjustControlSize(bool resize)
        {
            return base.AdjustControlSize(resize);
        }

        /// <summary>
        /// The theme must be non-null, because every color is read through it. The item's own
        /// BackColor and ForeColor come from the popup item parts, while the stored fields come
        /// from dialog-control and menu-line parts.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            this._theme = theme;

            Color popupItemBackgroundColor = theme.GetColorOf(ThemePartNames.popupItemBackgroundColor);
            Color popupItemForegroundColor = theme.GetColorOf(ThemePartNames.popupItemForegroundColor);

            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);

            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            controlBorderInactiveOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveOuterColor);
            controlBorderInactiveInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveInnerColor);

            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
            borderInactiveOuterColor = theme.GetColorOf(ThemePartNames.popupItemBorderInactiveOuterColor);
            borderInactiveInnerColor = theme.GetColorOf(ThemePartNames.popupItemBorderInactiveInnerColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);

            this.BackColor = popupItemBackgroundColor;
            this.ForeColor = popupItemForegroundColor;
        }

        /// <summary>
        /// Base items never highlight; returns false so callers can tell that nothing changed.
        /// </summary>
        public virtual bool HighlightItem(bool state, EventSource source = EventSource.Keyboard)
        {
            return false;
        }

        public virtual bool HighlightFKeyButton(bool state, EventSource source = EventSource.Keyboard)
        {
            return false;
        }

        /// <summary>
        /// Enabled resolves to the hidden property, which reads base.Enabled. With no subscribers
        /// nothing happens.
        /// </summary>
        public void PerformClick()
        {
            if (!Enabled)
                return;

            if (OnFKeyClicked != null)
                OnFKeyClicked(this, EventArgs.Empty);
        }

        #endregion Overriden methods

        #region Event handling routines

        /// <summary>
        /// Hook called by the Enabled setter before the base control is enabled or disabled.
        /// </summary>
        protected virtual void SetEnabled(bool value)
        {
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Receives only WM_MOUSEMOVE messages; an override may set handled to true to claim the
        /// message.
        /// </summary>
        protected virtual void OnProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
        }

        /// <summary>
        /// handled is reset to false first, so the owner sees false unless a press or release lands
        /// on this item.
        /// </summary>
        private void ownerForm_OnProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            handled = false;

            if (this.OwnerDialog != null)
            {
                if (message == Win32.WM_MOUSEMOVE)
                {
                    OnProcessMouseMessage(message, wParam, lParam, ref handled);
                }
                else if (!this.MouseLocked)
                {
                    // When the owner control exists but is unavailable, its pressed flag is
                    // cleared and the message is dropped without a hit test.
                    if (OwnerControl != null)
                    {
                        if (!OwnerControl.IsControlAvailable)
                        {
                            OwnerControl.MouseStillPressed = false;
                            return;
                        }
                    }

                    if (message == Win32.WM_LBUTTONDOWN || message == Win32.WM_RBUTTONDOWN)
                    {
                        // MousePosition is in screen coordinates, and Location, Right and Bottom
                        // are relative to the parent, so the corners are converted through
                        // Parent.PointToScreen. This requires the item to have a parent.
                        Point screenPos = Control.MousePosition;
                        Point topLeftCorner = this.Parent.PointToScreen(this.Location);
                        Point bottomRightCorner = this.Parent.PointToScreen(new Point(this.Right, this.Bottom));

                        bool isDialogControlArea = true;
                        int currentItemIndex = 0;
                        // The returned item index is ignored. An empty area with an owner control
                        // falls back to that control's screen bounds, and the press is then
                        // recorded on the owner control instead of the dialog. An empty area with
                        // no owner control stays at (0,0) with size zero, so only a cursor exactly
                        // at screen point (0,0) passes the first test.
                        Rectangle scrollableRectangle = OwnerDialog.GetScrollableArea(ref currentItemIndex);
                        if (scrollableRectangle == Rectangle.Empty)
                        {
                            if (this.OwnerControl != null)
                            {
                                isDialogControlArea = false;
                                scrollableRectangle = new Rectangle((this.OwnerControl as Control).Parent.PointToScreen((this.OwnerControl as Control).Location), new Size((this.OwnerControl as Control).Width, (this.OwnerControl as Control).Height));
                            }
                        }

                        Point scrollableRectTopLeft = scrollableRectangle.Location;
                        Point scrollableRectBottomRight = new Point(scrollableRectangle.Right, scrollableRectangle.Bottom);

                        // Both tests include the right and bottom edges. For example, an item at
                        // screen X 100 and 220 pixels wide has Right 320, and a click at X 320 is
                        // accepted.
                        if (screenPos.X >= scrollableRectTopLeft.X && screenPos.X <= scrollableRectBottomRight.X && screenPos.Y >= scrollableRectTopLeft.Y && screenPos.Y <= scrollableRectBottomRight.Y)
                        {
                            // The item test is nested inside the area test, so a click on part of
                            // an item scrolled outside the visible area is ignored.
                            if (screenPos.X >= topLeftCorner.X && screenPos.X <= bottomRightCorner.X && screenPos.Y >= topLeftCorner.Y && screenPos.Y <= bottomRightCorner.Y)
                            {
                                handled = true;

                                if (isDialogControlArea)
                                {
                                    // The pressed flag lives on the owner and pairs this press
                                    // with the later release.
                                    OwnerDialog.MouseStillPressed = true;
                                    OwnerDialog.SelectedItem(this);
                                }
                                else
                                {
                                    OwnerControl.MouseStillPressed = true;
                                    OwnerControl.SelectedItem(this);
                                }
                            }
                        }
                    }
                    else if (message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP)
                    {
                        // The same geometry is recomputed here because the item may have moved or
                        // scrolled between the press and the release.
                        Point screenPos = Control.MousePosition;
                        Point topLeftCorner =this.Parent.PointToScreen(this.Location);
                        Point bottomRightCorner = this.Parent.PointToScreen(new Point(this.Right, this.Bottom));

                        bool isDialogControlArea = true;
                        int currentItemIndex = 0;
                        Rectangle scrollableRectangle = OwnerDialog.GetScrollableArea(ref currentItemIndex);
                        if (scrollableRectangle == Rectangle.Empty)
                        {
                            if (this.OwnerControl != null)
                            {
                                isDialogControlArea = false;
                                scrollableRectangle = new Rectangle((this.OwnerControl as Control).Parent.PointToScreen((this.OwnerControl as Control).Location), new Size((this.OwnerControl as Control).Width, (this.OwnerControl as Control).Height));
                            }
                        }

                        Point scrollableRectTopLeft = scrollableRectangle.Location;
                        Point scrollableRectBottomRight = new Point(scrollableRectangle.Right, scrollableRectangle.Bottom);

                        if (screenPos.X >= scrollableRectTopLeft.X && screenPos.X <= scrollableRectBottomRight.X && screenPos.Y >= scrollableRectTopLeft.Y && screenPos.Y <= scrollableRectBottomRight.Y)
                        {
                            if (screenPos.X >= topLeftCorner.X && screenPos.X <= bottomRightCorner.X && screenPos.Y >= topLeftCorner.Y && screenPos.Y <= bottomRightCorner.Y)
                            {
                                if (isDialogControlArea)
                                {
                                    // The click fires only if a press was recorded first. The flag
                                    // belongs to the owner, not the item, so a press on one item
                                    // and a release on another item of the same owner posts the
                                    // click for the item under the release.
                                    if(OwnerDialog.MouseStillPressed) 
                                    {
                                        handled = true;
                                        OwnerDialog.MouseStillPressed = false;

                                        // PostMessage queues WM_ITEMCLICK, so the click is handled
                                        // after this mouse message finishes. wParam carries the
                                        // item's index in ItemList, which is -1 if the item is not
                                        // in the list.
                                        if (OwnerDialog.ItemList != null)
                                            Win32.PostMessage(OwnerDialog.WindowHandle, PopupWindowBase.WM_ITEMCLICK, new IntPtr(OwnerDialog.ItemList.IndexOf(this)), IntPtr.Zero);
                                    }
                                }
                                else
                                {
                                    if (OwnerControl.MouseStillPressed)
                                    {
                                        handled = true;
                                        OwnerControl.MouseStillPressed = false;

                                        // Same as the dialog path, but the message goes to the
                                        // owner control's window handle and uses its item list.
                                        if (OwnerControl.ItemList != null)
                                            Win32.PostMessage((OwnerControl as Control).Handle, PopupWindowBase.WM_ITEMCLICK, new IntPtr(OwnerControl.ItemList.IndexOf(this)), IntPtr.Zero);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion Event handling routines

        /// <summary>
        /// RightPanel is added before ShadowBox, so the left-docked ShadowBox takes its 50-pixel
        /// strip and RightPanel fills the remaining 170 of the 220-pixel width. The shadow offset
        /// and scale are read from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupItemBase));
            this.ShadowBox = new BriraLin.Controls.ShadowBox();
            RightPanel = new BriraLin.Controls.DialogPanel();
            this.SuspendLayout();
            // ShadowBox
            this.ShadowBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.ShadowBox.Location = new System.Drawing.Point(0, 0);
            this.ShadowBox.Name = "ShadowBox";
            this.ShadowBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ShadowBox.ShadowHeight = 10;
            this.ShadowBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("ShadowBox.ShadowOffset")));
            this.ShadowBox.ShadowOn = true;
            this.ShadowBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("ShadowBox.ShadowScale")));
            this.ShadowBox.Size = new System.Drawing.Size(50, 50);
            this.ShadowBox.TabIndex = 3;
            // 
            // RightPanel
            // 
            RightPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            RightPanel.BackColorStart = System.Drawing.SystemColors.Control;
            RightPanel.BorderAppearance = ((BriraLin.Common.BorderAppearance)((((BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right) 
            | BriraLin.Common.BorderAppearance.Top) 
            | BriraLin.Common.BorderAppearance.Bottom)));
            RightPanel.BorderSize = BriraLin.Common.BorderSize.Etched;
            RightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            RightPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            RightPanel.InnerBorderColor = System.Drawing.Color.Transparent;
            RightPanel.Location = new System.Drawing.Point(50, 0);
            RightPanel.Name = "RightPanel";
            RightPanel.OuterBorderColor = System.Drawing.Color.Transparent;
            RightPanel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            RightPanel.Size = new System.Drawing.Size(170, 50);
            RightPanel.TabIndex = 4;
            RightPanel.Tag = "";
            // 
            // PopupItemBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(RightPanel);
            this.Controls.Add(this.ShadowBox);
            this.Name = "PopupItemBase";
            this.Size = new System.Drawing.Size(220, 50);
            this.ResumeLayout(false);

        }

        #region IPopupItemBase Members


        /// <summary>
        /// The explicit interface property forwards to Control.Tag, so callers using the interface
        /// and the control see the same value.
        /// </summary>
        object IPopupItemBase.Tag
        {
            get
            {
                return this.Tag;
            }
            set
            {
                this.Tag = value;
            }
        }

        #endregion
    }
}
