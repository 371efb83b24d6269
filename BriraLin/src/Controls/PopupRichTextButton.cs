/*
 * Provides a popup menu item that shows rich text and recolours itself when it is highlighted by
 * the keyboard, by mouse hover or by selection. The designer code builds a RightPanel that holds
 * an ItemPanel, which in turn holds the read-only ItemText label. ApplyTheme loads the theme
 * colours that HighlightItem later paints with, so it should run before any highlighting. The
 * Selected setter and OnProcessMouseMessage both feed HighlightItem. The mouse handler compares
 * hook coordinates against this item's screen rectangle and can also tell the owner dialog to
 * select the item while the button is held.
 */
using BriraLin.AppContainer;
using BriraLin.Common;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BriraLin.Controls
{

    /// <summary>
    /// Rich Text popup item
    /// </summary>
    [ToolboxItem(true)]
    public class PopupRichTextButton : PopupItemBase
    {
        /// <summary>
        /// Button color when selected
        /// </summary>
        private Color popupItemSelectedBackgroundColor;

        /// <summary>
        /// Button border color
        /// </summary>
        private Color borderOuterColor;

        /// <summary>
        /// Button border color
        /// </summary>
        private Color borderInnerColor;

        /// <summary>
        /// Button Foreground color
        /// </summary>
        private Color controlForeColor;

        /// <summary>
        /// Kept from the last ApplyTheme call; until that call the four colour fields above hold
        /// default Color values.
        /// </summary>
        private BriraLin.AppContainer.ThemeInfo theme = null;
        /// <summary>
        /// Docked inside RightPanel and hosts ItemText; its BackColor is the fill that turns black
        /// for a non-bordered selection.
        /// </summary>
        private DialogPanel ItemPanel;
        public RichTextLabel ItemText;

        /// <summary>
        /// Tracks the painted highlight so that HighlightItem only repaints on a change of state.
        /// </summary>
        private bool itemHighlighted = false;
        private bool borderedSelection = false;

        /// <summary>
        /// Last mouse position seen by the hook, in screen coordinates; starting at 0,0 means a
        /// first move to the screen origin counts as unchanged.
        /// </summary>
        private int prevMouseX = 0;
        private int prevMouseY = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="PopupRichTextButton"/> class.
        /// </summary>
        public PopupRichTextButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the selected state.
        /// </summary>
        [Browsable(false)]
        public override bool Selected
        {
            get
            {
                return base.Selected;
            }
            set
            {
                base.Selected = value;
                // Clearing the flag lets the HighlightItem(true) call below pass its change check
                // and repaint in the selected colours, even if the item was already
                // hover-highlighted.
                if (value)
                    itemHighlighted = false;
                // On deselect this clears the highlight only if one is painted; HighlightItem
                // leaves a still-selected item's look untouched.
                HighlightItem(value, EventSource.Keyboard);
            }
        }

        /// <summary>
        /// Gets or sets the selection border.
        /// </summary>
        /// <value>The selection border.</value>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool BorderedSelection
        {
            get
            {
                return borderedSelection;
            }
            set
            {
                borderedSelection = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Apply the dialog theme
        /// </summary>
        /// <param name="theme">The theme.</param>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            this.theme = theme;

            // Reads the four theme colours that HighlightItem uses; controlForeColor is also the
            // colour that un-highlighting restores to the text.
            popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.popupItemSelectedBackgroundColor);
            borderOuterColor = theme.GetColorOf(ThemePartNames.popupItemBorderOuterColor);
            borderInnerColor = theme.GetColorOf(ThemePartNames.popupItemBorderInnerColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.popupItemForegroundColor);

            // Applies the themed text colour straight away so an idle item matches the theme.
            ItemText.ForeColor = controlForeColor;
        }

        /// <summary>
        /// Initialize the dialog
        /// </summary>
        /// <param name="ownerForm">The owner form.</param>
        /// <param name="ownerControl">The owner control.</param>
        public override void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            base.Init(ownerForm, ownerControl);
        }

        /// <summary>
        /// Adjust the control size.
        /// </summary>
        /// <param name="resize">if set to <c>true</c> [resize].</param>
        /// <returns>System.Drawing.Size.</returns>
        public override Size AdjustControlSize(bool resize)
        {
            // Base width of 10 pixels; empty or null text keeps the label at this width with no
            // measuring.
            int labelWidth = 10;

            if (!string.IsNullOrEmpty(ItemText.Text))
            {
                using (Graphics g = CreateGraphics())
                {
                    // Example: text measuring 100.7 pixels is truncated to 100, so labelWidth
                    // becomes 110.
                    SizeF sf = g.MeasureString(ItemText.Text, ItemText.Font);
                    labelWidth += (int)sf.Width;
                }
            }

            // With zero padding and ShowFButton false, the 110-pixel label gives a width of 110;
            // the height is always the current Height.
            int width = Padding.Left + Padding.Right +
                (ShowFButton ? ShadowBox.Width : 0) +
                labelWidth;

            Size adjSize = new Size(width, Height);

            if (!resize)
            {
                // When not resizing, the base class's width wins if it is wider, so the item never
                // reports less than the base layout needs.
                Size adjSize2 = base.AdjustControlSize(resize);
                if (adjSize2.Width > adjSize.Width)
                    adjSize.Width = adjSize2.Width;
            }

            return adjSize;
        }

        /// <summary>
        /// Highlights the item.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        /// <param name="source">The source.</param>
        /// <returns>System.Boolean.</returns>
        public override bool HighlightItem(bool state, EventSource source = EventSource.Keyboard)
        {
            // A disabled item never changes its look and reports no change.
            if (!Enabled)
                return false;

            // The method returns true whenever the requested state differs from itemHighlighted,
            // including when a selected item refuses to be un-highlighted.
            if (itemHighlighted != state)
            {
                if (state)
                {
                    itemHighlighted = state;

                    // Only a selected item gets the strong look: black text with an outer border
                    // when bordered, or white text on a black panel otherwise.
                    if (Selected)
                    {
                        if (borderedSelection)
                        {
                            ItemText.ForeColor = Color.Black;
                            ItemPanel.BackColor = Color.Transparent;
                            OuterBorderColor = borderInnerColor;
                        }
                        else
                        {
                            ItemPanel.BackColor = Color.Black;
                            ItemText.ForeColor = Color.White;
                        }
                    }

                    // Every highlight, selected or not, also colours a border: the item's own
                    // inner border in bordered mode, or both RightPanel borders otherwise.
                    if (borderedSelection)
                    {
                        InnerBorderColor = borderInnerColor;
                    }
                    else
                    {
                        RightPanel.InnerBorderColor = borderInnerColor;
                        RightPanel.OuterBorderColor = borderOuterColor;
                    }
                }
                else
                {
                    // A selected item keeps its highlight and flag, so hover leaving does not wipe
                    // the selection colours.
                    if (!Selected)
                    {
                        itemHighlighted = state;

                        // Restores the idle look: transparent fills and borders, with the themed
                        // text colour.
                        ItemPanel.BackColor = Color.Transparent;
                        ItemText.ForeColor = controlForeColor;

                        InnerBorderColor = Color.Transparent;
                        OuterBorderColor = Color.Transparent;
                        RightPanel.InnerBorderColor = Color.Transparent;
                        RightPanel.OuterBorderColor = Color.Transparent;
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the enabled state.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        protected override void SetEnabled(bool value)
        {
            base.SetEnabled(value);
        }

        /// <summary>
        /// Called when [process mouse message].
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="wParam">The w parameter.</param>
        /// <param name="lParam">The l parameter.</param>
        /// <param name="handled">if set to <c>true</c> [handled].</param>
        protected override void OnProcessMouseMessage(int message, System.IntPtr wParam, System.IntPtr lParam, ref bool handled)
        {
            // Starts out unhandled; it stays false for every message other than a mouse move, and
            // for repeated positions.
            handled = false;

            if (OwnerDialog != null && Enabled)
            {
                switch (message)
                {
                    case (int)Win32.WM.MOUSEMOVE:

                        {
                            // lParam carries a mouse hook structure whose pt is in screen
                            // coordinates, so every comparison below is made in screen space.
                            Win32.MOUSEHOOKSTRUCT MyMouseHookStruct = (Win32.MOUSEHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(Win32.MOUSEHOOKSTRUCT));

                            // Repeated moves to the same point are ignored, which stops repeated
                            // highlighting while the mouse sits still.
                            if ((prevMouseX == MyMouseHookStruct.pt.x) && (prevMouseY == MyMouseHookStruct.pt.y))
                            {
                                return;
                            }
                            prevMouseX = MyMouseHookStruct.pt.x;
                            prevMouseY = MyMouseHookStruct.pt.y;

                            // The item's corners in screen coordinates; the bounds checks below
                            // include the edges.
                            Point rectPt = this.Parent.PointToScreen(Location);
                            Point rectPt2 = this.Parent.PointToScreen(new Point(Right, Bottom));

                            bool bItem = false;
                            bool bFKey = false;

                            if (MyMouseHookStruct.pt.x >= rectPt.X && MyMouseHookStruct.pt.x <= rectPt2.X &&
                                MyMouseHookStruct.pt.y >= rectPt.Y && MyMouseHookStruct.pt.y <= rectPt2.Y)
                            {
                                //  Inside parent rectangle

                                if (FKeyControl != null)
                                {
                                    // The rectangle is narrowed to the F-key control, converted
                                    // through ShadowBox, its container.
                                    rectPt = ShadowBox.PointToScreen(FKeyControl.Location);
                                    rectPt2 = ShadowBox.PointToScreen(new Point(FKeyControl.Right, FKeyControl.Bottom));

                                    //  If in shadow box screen region
                                    if (OwnerDialog.CanSelectionHover())
                                    {
                                        if (MyMouseHookStruct.pt.x >= rectPt.X && MyMouseHookStruct.pt.x <= rectPt2.X &&
                                            MyMouseHookStruct.pt.y >= rectPt.Y && MyMouseHookStruct.pt.y <= rectPt2.Y)
                                        {
                                            // Over the F-key area both parts highlight; elsewhere
                                            // on the item the item highlights and the F-key
                                            // highlight is cleared.
                                            bFKey = HighlightFKeyButton(true, EventSource.MouseHover);
                                            bItem = HighlightItem(true, EventSource.MouseHover);
                                        }
                                        else
                                        {
                                            bItem = HighlightItem(true, EventSource.MouseHover);
                                            bFKey = HighlightFKeyButton(false, EventSource.MouseHover);
                                        }
                                    }
                                    else
                                    {
                                        // When the dialog does not allow hover selection, only the
                                        // F-key button highlights.
                                        bFKey = HighlightFKeyButton(true, EventSource.MouseHover);
                                    }

                                    // Holding the button down while moving over the item selects
                                    // it through the owner dialog.
                                    if (OwnerDialog.MouseStillPressed)
                                        OwnerDialog.SelectedItem(this);
                                }
                                else
                                {
                                    //  If in item screen region
                                    if (OwnerDialog.CanSelectionHover())
                                    {
                                        if (MyMouseHookStruct.pt.x >= rectPt.X && MyMouseHookStruct.pt.x <= rectPt2.X &&
                                            MyMouseHookStruct.pt.y >= rectPt.Y && MyMouseHookStruct.pt.y <= rectPt2.Y)
                                        {
                                            // The item highlights only when its top or bottom edge
                                            // lies at or below the parent's top, judged from
                                            // Parent.Top plus this item's Y offset.
                                            if (Parent.Top + Location.Y >= 0 ||
                                                Parent.Top + Location.Y + Height > 0)
                                            {
                                                bItem = HighlightItem(true, EventSource.MouseHover);
                                            }
                                        }
                                        else
                                        {
                                            bFKey = HighlightItem(true, EventSource.MouseHover);
                                        }
                                    }
                                }

                                if (OwnerDialog.MouseStillPressed)
                                    OwnerDialog.SelectedItem(this);
                            }
                            else
                            {
                                // Outside the item both highlights are cleared; handled stays
                                // false because neither result is captured.
                                HighlightFKeyButton(false, EventSource.MouseHover);
                                HighlightItem(false, EventSource.MouseHover);
                            }

                            // The message counts as handled if either highlight call reported a
                            // change.
                            handled = bFKey || bItem;

                            break;
                        }
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ItemPanel = new DialogPanel();
            ItemText = new RichTextLabel();
            RightPanel.SuspendLayout();
            ItemPanel.SuspendLayout();
            SuspendLayout();
            // 
            // RightPanel
            // 
            RightPanel.Controls.Add(ItemPanel);
            RightPanel.Fill.Style = FillStyle.None;
            RightPanel.Location = new System.Drawing.Point(2, 2);
            RightPanel.Size = new System.Drawing.Size(216, 26);
            // 
            // ItemPanel
            // 
            ItemPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            ItemPanel.BackColorStart = System.Drawing.SystemColors.Control;
            ItemPanel.Controls.Add(ItemText);
            ItemPanel.Dock = DockStyle.Fill;
            ItemPanel.Fill.Style = FillStyle.None;
            ItemPanel.Location = new System.Drawing.Point(2, 6);
            ItemPanel.Name = "ItemPanel";
            ItemPanel.Size = new System.Drawing.Size(212, 14);
            ItemPanel.TabIndex = 0;
            ItemPanel.Tag = "";
            // 
            // ItemText
            // 
            ItemText.BackColor = Color.Transparent;
            ItemText.BorderStyle = BorderStyle.None;
            ItemText.DetectUrls = false;
            ItemText.Dock = DockStyle.Fill;
            ItemText.Location = new System.Drawing.Point(0, 0);
            ItemText.Name = "ItemText";
            ItemText.ReadOnly = true;
            ItemText.ScrollBars = RichTextBoxScrollBars.None;
            ItemText.ShortcutsEnabled = false;
            ItemText.Size = new System.Drawing.Size(212, 14);
            ItemText.TabIndex = 3;
            ItemText.TabStop = false;
            ItemText.Text = "";
            // 
            // PopupRichTextButton
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            BorderSize = BriraLin.Common.BorderSize.Etched;
            InnerBorderColor = Color.Transparent;
            Name = "PopupRichTextButton";
            OuterBorderColor = Color.Transparent;
            Padding = new Padding(0, 0, 0, 0);
            ShowFButton = false;
            Size = new System.Drawing.Size(220, 30);
            RightPanel.ResumeLayout(false);
            ItemPanel.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
