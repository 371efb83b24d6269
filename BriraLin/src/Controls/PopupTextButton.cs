/*
 * Shows a text label in a popup list and highlights it in response to keyboard selection or mouse
 * hover. The label sits in ItemPanel, which is placed inside the base class's RightPanel.
 * ApplyTheme caches the popup border and text colours that HighlightItem later applies.
 * Highlighting comes from two places: the Selected setter, and mouse moves that the base class's
 * owner-dialog hook forwards to OnProcessMouseMessage. Both of these call HighlightItem, which
 * uses the itemHighlighted flag to apply a style change only once. BorderedSelection chooses
 * whether the item shows this by changing border colours or by inverting its colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.AppContainer;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Resources;

namespace BriraLin.Controls
{
    /// <summary>
    /// Popup item that shows a text label. It is highlighted either by a border change or by
    /// inverted colours, depending on BorderedSelection.
    /// </summary>
    [ToolboxItem(true)]
    public class PopupTextButton : PopupItemBase
    {
        #region Local theme constants

        /// <summary>
        /// These are filled only by ApplyTheme; until then they hold default Color values, and
        /// highlighting would apply those instead.
        /// </summary>
        private Color popupItemSelectedBackgroundColor;
        private Color borderOuterColor;
        private Color borderInnerColor;
        /// <summary>
        /// Read from the popup item foreground part, unlike the base class's private field of the
        /// same name, which reads the dialog control foreground part.
        /// </summary>
        private Color controlForeColor;

        #endregion Local theme constants

        #region Internal variables

        #region Item text

        private DialogPanel ItemPanel;
        public SimpleLabel ItemText;
        #endregion Item text

        #endregion Internal variables

        private ThemeInfo theme = null;
        /// <summary>
        /// The last highlight state HighlightItem applied; a call changes styling only when the
        /// requested state differs from it. A local variable in OnProcessMouseMessage shares this
        /// name and hides it there.
        /// </summary>
        private bool itemHighlighted = false;
        private bool borderedSelection = false;

        /// <summary>
        /// The last hook point seen, starting at 0,0, so a first move exactly at the screen origin
        /// counts as a repeat and is dropped.
        /// </summary>
        private int prevMouseX = 0;
        private int prevMouseY = 0;

        private System.ComponentModel.IContainer components = null;

        public PopupTextButton() : base()
        {
            // The base constructor has already created RightPanel and ShadowBox, which this
            // InitializeComponent then reconfigures.
            InitializeComponent();
        }

        #region Public properties

        [Browsable(false)]
        public override bool Selected 
        {
            get { return base.Selected; }
            set 
            { 
                // Stored before HighlightItem runs, because HighlightItem reads Selected to pick
                // the selected styling. Clearing itemHighlighted on selection forces that styling
                // to be applied even if hover had already highlighted the item.
                base.Selected = value;
                if(value)
                    this.itemHighlighted = false;

                this.HighlightItem(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool BorderedSelection
        {
            // Changing this does not restyle an item that is already highlighted; it takes effect
            // at the next highlight change.
            get { return this.borderedSelection; }
            set { this.borderedSelection = value; }
        }

        #endregion Public properties

        #region Initialization & Finalisation

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            // The base Dispose also unsubscribes from the owner dialog's mouse hook.
            base.Dispose(disposing);
        }

        #endregion Initialization & Finalisation

        #region Overriden methods

        public override void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            base.Init(ownerForm, ownerControl);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            // The base runs first and sets BackColor and ForeColor, so a theme missing one of its
            // parts fails before these lookups.
            base.ApplyTheme(theme);
            this.theme = theme;
            popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.popupItemSelectedBackgroundColor);
            borderOuterColor = theme.GetColorOf(ThemePartNames.popupItemBorderOuterColor);
            borderInnerColor = theme.GetColorOf(ThemePartNames.popupItemBorderInnerColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.popupItemForegroundColor);

            // HighlightItem restores this same colour when an unselected item loses its highlight.
            ItemText.ForeColor = controlForeColor;
        }

        #region Size adjustment

        public override Size AdjustControlSize(bool resize)
        {
            // The 10 pixels start the width count as right padding. For example, text measuring
            // 80.6 wide with no padding and the F button hidden gives a width of 90.
            int textWidth = 10; //10 is right padding
            if (!String.IsNullOrEmpty(ItemText.Text))
            {
                // CreateGraphics measures with this control's own device context, so the result
                // follows its font and DPI.
                using (Graphics g = this.CreateGraphics())
                {
                    SizeF textSize = g.MeasureString(ItemText.Text, ItemText.Font);
                    textWidth += (int)textSize.Width;
                }
            }

            // ShadowBox counts only while the F button is shown; for example, a visible 50-pixel
            // ShadowBox with zero padding and a text width of 90 gives 140.
            int width = this.Padding.Left + this.Padding.Right + (ShowFButton ? this.ShadowBox.Width : 0) + textWidth;

            // Only the width is computed; the current height is kept.
            Size adjustedSize = new Size(width, this.Height);
            
            // When not resizing, the width never drops below what the base computes. When
            // resizing, the text-based width is returned as it is.
            if(!resize) 
            {
                Size temp = base.AdjustControlSize(resize);
                if (temp.Width > adjustedSize.Width)
                    adjustedSize.Width = temp.Width;
            }

            return adjustedSize;
        }

        #endregion Size adjustment

        public override bool HighlightItem(bool state, EventSource source = EventSource.Keyboard)
        {
            // A disabled item neither gains nor loses highlight, so disabling while highlighted
            // leaves the current styling in place.
            if (!this.Enabled)
                return false;

            // Returns true only when the highlight state actually changed. Callers use this to
            // decide whether the mouse message was handled.
            if (this.itemHighlighted != state)
            {
                if (state)
                {
                    this.itemHighlighted = state;

                    //keyboard selection
                    if (this.Selected)
                    {
                        // For a selected item, bordered mode keeps the panel transparent with
                        // black text and marks the item's outer border. Otherwise it inverts to a
                        // black panel with white text.
                        if (this.borderedSelection)
                        {
                            this.ItemText.ForeColor = Color.Black;
                            this.ItemPanel.BackColor = Color.Transparent;

                            this.OuterBorderColor = borderInnerColor;
                        }
                        else
                        {
                            this.ItemPanel.BackColor = Color.Black;
                            this.ItemText.ForeColor = Color.White;
                        }
                    }

                    //mouse hovering or keyboard selection
                    if (this.borderedSelection)
                    {
                        this.InnerBorderColor = borderInnerColor;
                    }
                    else
                    {
                        this.RightPanel.InnerBorderColor = borderInnerColor;
                        this.RightPanel.OuterBorderColor = borderOuterColor;
                    }
                }
                else
                {
                    // A selected item keeps its highlight, so hover leaving it does not clear
                    // keyboard selection. itemHighlighted stays true and the method still reports
                    // a change.
                    if (!this.Selected)
                    {
                        this.itemHighlighted = state;
                        // All four borders and the text colour are reset whatever
                        // BorderedSelection is, so un-highlighting also clears styling applied
                        // under the other mode.
                        this.ItemPanel.BackColor = Color.Transparent;
                        this.ItemText.ForeColor = controlForeColor;

                        this.InnerBorderColor = Color.Transparent;
                        this.OuterBorderColor = Color.Transparent;
                        this.RightPanel.InnerBorderColor = Color.Transparent;
                        this.RightPanel.OuterBorderColor = Color.Transparent;
                    }
                }
                return true;
            }
            return false;
        }

        #endregion Overriden methods

        #region Local methods

        protected override void SetEnabled(bool value)
        {
            // Only forwards the call; the base Enabled setter invokes it before the enabled state
            // changes, and it does not clear any highlight.
            base.SetEnabled(value);
        }

        #endregion Local methods

        #region Mouse message processing logic

        /// <summary>
        /// Handles only mouse moves. Presses and releases are handled by the base class hook.
        /// </summary>
        protected override void OnProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            handled = false;

            // A disabled item ignores moves entirely, so hover neither highlights it nor clears
            // its highlight.
            if(this.OwnerDialog != null && this.Enabled)
            {
                switch (message)
                {
                    case Win32.WM_MOUSEMOVE:
                        // lParam carries the hook's MOUSEHOOKSTRUCT, whose pt field is in screen
                        // coordinates.
                        Win32.MOUSEHOOKSTRUCT mouseHookStruct = (Win32.MOUSEHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(Win32.MOUSEHOOKSTRUCT));
                        // Repeated moves at the same point are dropped, so that the cursor resting
                        // still does not keep re-highlighting and fighting keyboard selection.
                        if (this.prevMouseX == mouseHookStruct.pt.x && this.prevMouseY == mouseHookStruct.pt.y)
                        {
                            return;
                        }

                        this.prevMouseX = mouseHookStruct.pt.x;
                        this.prevMouseY = mouseHookStruct.pt.y;

                        // The item bounds are taken in screen coordinates, because the hook point
                        // is in screen coordinates. The check is inclusive on all edges.
                        Point topLeftCorner = this.Parent.PointToScreen(this.Location);
                        Point bottomRightCorner = this.Parent.PointToScreen(new Point(this.Right, this.Bottom));
                        
                        bool fKeyHighlighted = false;
                        bool itemHighlighted = false;

                        if (mouseHookStruct.pt.x >= topLeftCorner.X && mouseHookStruct.pt.x <= bottomRightCorner.X && mouseHookStruct.pt.y >= topLeftCorner.Y && mouseHookStruct.pt.y <= bottomRightCorner.Y)
                        {
                            // FKeyControl is null unless a subclass overrides it, so this class
                            // alone always takes the else branch.
                            if (this.FKeyControl != null)
                            {
                                // The function-key bounds are converted relative to ShadowBox,
                                // which hosts FKeyControl.
                                topLeftCorner = this.ShadowBox.PointToScreen(this.FKeyControl.Location);
                                bottomRightCorner = this.ShadowBox.PointToScreen(new Point(this.FKeyControl.Right, this.FKeyControl.Bottom));

                                // When hover selection is not allowed, only the function-key
                                // button reacts to the mouse.
                                if(OwnerDialog.CanSelectionHover()) 
                                {
                                    if (mouseHookStruct.pt.x >= topLeftCorner.X && mouseHookStruct.pt.x <= bottomRightCorner.X
                                        && mouseHookStruct.pt.y >= topLeftCorner.Y
                                        && mouseHookStruct.pt.y <= bottomRightCorner.Y)
                                    {
                                        fKeyHighlighted = HighlightFKeyButton(true, EventSource.MouseHover);
                                        itemHighlighted = HighlightItem(true, EventSource.MouseHover);
                                    }
                                    else
                                    {
                                        // Both results are combined with OR when handled is set,
                                        // so which local receives which result does not change the
                                        // outcome.
                                        fKeyHighlighted = HighlightItem(true, EventSource.MouseHover);
                                        itemHighlighted = HighlightFKeyButton(false, EventSource.MouseHover);
                                    }
                                }
                                else {
                                    fKeyHighlighted = HighlightFKeyButton(true, EventSource.MouseHover);
                                }

                                if (OwnerDialog.MouseStillPressed)
                                    OwnerDialog.SelectedItem(this);
                            }
                            else
                            {
                                // With hover selection disallowed, the mouse does not highlight
                                // the item here, though a held button still moves the selection
                                // below.
                                if (OwnerDialog.CanSelectionHover())
                                {
                                    if (mouseHookStruct.pt.x >= topLeftCorner.X && mouseHookStruct.pt.x <= bottomRightCorner.X
                                        && mouseHookStruct.pt.y >= topLeftCorner.Y
                                        && mouseHookStruct.pt.y <= bottomRightCorner.Y)
                                    {
                                        // Highlights only when part of the item is vertically
                                        // visible in its scrolled parent. For example, with
                                        // Parent.Top at -40, Top at 10 and Height at 30, the
                                        // bottom is at 0, so the item is not highlighted.
                                        if ((this.Parent.Top + this.Top) >= 0 || (this.Parent.Top + this.Top + this.Height) > 0)
                                            itemHighlighted = HighlightItem(true, EventSource.MouseHover);
                                    }
                                    else
                                    {
                                        fKeyHighlighted = HighlightItem(true, EventSource.MouseHover);
                                    }
                                }
                            }

                            // While the button is held, dragging over items moves the selection
                            // along. The release later posts the click for whichever item it lands
                            // on.
                            if (OwnerDialog.MouseStillPressed)
                                OwnerDialog.SelectedItem(this);
                        }
                        else
                        {
                            // Leaving the item clears the hover highlight, while HighlightItem
                            // keeps a selected item styled. These results do not feed handled, so
                            // a move that leaves the item reports false.
                            HighlightFKeyButton(false, EventSource.MouseHover);
                            HighlightItem(false, EventSource.MouseHover);
                        }

                        // True only when a highlight state actually changed on this move.
                        handled = fKeyHighlighted || itemHighlighted;
                        break;
                }
            }
        }

        #endregion Mouse message processing logic

        #region Windows Form Designer generated code

        /// <summary>
        /// ItemText fills ItemPanel, which fills RightPanel. Setting ShowFButton to false hides
        /// ShadowBox, so the text area spans the full width.
        /// </summary>
        private void InitializeComponent()
        {
            this.ItemPanel = new BriraLin.Controls.DialogPanel();
            this.ItemText = new BriraLin.Controls.SimpleLabel();
            this.RightPanel.SuspendLayout();
            this.ItemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemText)).BeginInit();
            this.SuspendLayout();
            // RightPanel
            this.RightPanel.Controls.Add(this.ItemPanel);
            this.RightPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.RightPanel.Location = new System.Drawing.Point(2, 2);
            this.RightPanel.Size = new System.Drawing.Size(216, 26);
            // ItemPanel
            this.ItemPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ItemPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.ItemPanel.Controls.Add(this.ItemText);
            this.ItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ItemPanel.Location = new System.Drawing.Point(2, 6);
            this.ItemPanel.Name = "ItemPanel";
            this.ItemPanel.Size = new System.Drawing.Size(212, 14);
            this.ItemPanel.TabIndex = 0;
            this.ItemPanel.Tag = "";
            // ItemText
            this.ItemText.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ItemText.BackColorStart = System.Drawing.SystemColors.Control;
            this.ItemText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemText.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ItemText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ItemText.LayoutLocked = false;
            this.ItemText.Location = new System.Drawing.Point(0, 0);
            this.ItemText.Name = "ItemText";
            this.ItemText.Size = new System.Drawing.Size(212, 14);
            this.ItemText.TabIndex = 1;
            this.ItemText.Text = "text";
            this.ItemText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ItemText.TransparencyLocked = false;
            // PopupTextButton
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.BorderAppearance = ((BriraLin.Common.BorderAppearance)((((BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right) 
            | BriraLin.Common.BorderAppearance.Top) 
            | BriraLin.Common.BorderAppearance.Bottom)));
            this.BorderSize = BriraLin.Common.BorderSize.Etched;
            this.InnerBorderColor = System.Drawing.Color.Transparent;
            this.Name = "PopupTextButton";
            this.OuterBorderColor = System.Drawing.Color.Transparent;
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ShowFButton = false;
            this.Size = new System.Drawing.Size(220, 30);
            this.RightPanel.ResumeLayout(false);
            this.ItemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
