/*
 * Renders a popup menu entry made of an image, a caption, an optional status line and a
 * function-key button, and repaints it for theme, enable and hover changes. ApplyTheme copies the
 * theme palette into fields and styles the labels and the key button. HighlightItem,
 * SetButtonState and the border logic later reuse those cached colors, so ApplyTheme has to run
 * before highlighting or enabling paints the intended colors. Hooked mouse-move messages are
 * hit-tested in screen coordinates, first against the whole control and then against the key
 * button, and the result drives HighlightFKeyButton and HighlightItem. AdjustControlSize measures
 * the caption and status text to compute a preferred width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.AppContainer;
using System.Runtime.InteropServices;

namespace BriraLin.Controls
{
    /// <summary>
    /// Child layout comes from InitializeComponent: ItemPanel fills RightPanel and holds ItemText
    /// (fill), StatusText (docked bottom) and ImagePanel (docked left, wrapping ImagePictureBox),
    /// while FKeyButton sits inside ShadowBox.
    /// </summary>
    [ToolboxItem(true)]
    public class PopupImageButton : PopupItemBase
    {
        /// <summary>
        /// Set by ApplyTheme to the last theme applied.
        /// </summary>
        ThemeInfo theme = null;

        /// <summary>
        /// Last highlight state painted on the item; HighlightItem compares against it, so a
        /// repeated request with the same state does nothing and returns false.
        /// </summary>
        bool itemHighlighted = false;
        /// <summary>
        /// Last highlight state passed to FKeyButton, used the same way by HighlightFKeyButton.
        /// </summary>
        bool fkeyButtonHighlighted = false;

        /// <summary>
        /// Palette filled by ApplyTheme; before that call every entry is the default empty Color,
        /// and that is what highlighting or enabling would paint.
        /// </summary>
        Color popupItemSelectedBackgroundColor;
        Color borderOuterColor;
        Color borderInnerColor;
        Color controlForeColor;
        Color controlFKeyForeColor;
        Color controlBackColorStart;
        Color controlBackColorEnd;
        Color controlBorderOuterColor;
        Color controlBorderInnerColor;
        Color controlHighlightedBackColorStart;
        Color controlHighlightedBackColorEnd;
        Color controlHighlightedForeColor;
        Color line3DStartColor;
        Color line3DEndColor;
        Color controlInactiveBackColorStart;
        Color controlInactiveBackColorEnd;
        Color line3DInactiveStartColor;
        Color line3DInactiveEndColor;
        Color controlBorderInactiveInnerColor;
        Color controlBorderInactiveOuterColor;

        /// <summary>
        /// Read only in ApplyTheme and HighlightItem, so a change made after ApplyTheme shows at
        /// the next highlight change or theme application.
        /// </summary>
        bool selectImageOnly = false;
        bool showSingleBorder = false;
        /// <summary>
        /// Transparent means no custom item background; any other value is painted on ItemPanel
        /// whenever the selection color is not shown.
        /// </summary>
        Color itemBackColor = Color.Transparent;

        /// <summary>
        /// Lets HighlightItem run on a disabled control; HighlightFKeyButton ignores this flag.
        /// </summary>
        bool allowHighlightWhenDisabled = false;

        /// <summary>
        /// Amount added to each RGB channel by UpdateDimColors while useDimming is true.
        /// </summary>
        int _DimFactorHover = 20;
        bool useDimming = true;

        /// <summary>
        /// Disposed by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SimpleLabel ItemText;
        public SimpleLabel StatusText;
        public System.Windows.Forms.PictureBox ImagePictureBox;
        public SharpButton FKeyButton;

        public DialogPanel ImagePanel;

        public DialogPanel ItemPanel;

        /// <summary>
        /// Base construction runs first, so RightPanel and ShadowBox already exist when
        /// InitializeComponent adds children to them.
        /// </summary>
        public PopupImageButton() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes FKeyButton so the hit test in OnProcessMouseMessage can read its bounds.
        /// </summary>
        [Browsable(false)]
        public override System.Windows.Forms.Control FKeyControl
        {
            get { return FKeyButton; }
        }

        /// <summary>
        /// Forwards to FKeyButton; ApplyTheme replaces this font whenever ShowFButton is true,
        /// overwriting a value set earlier.
        /// </summary>
        public override System.Drawing.Font FButtonFont
        {
            get
            {
                return FKeyButton.Font;
            }
            set
            {
                FKeyButton.Font = value;
            }
        }

        [Category("BriraLin")]
        [DefaultValue("")]
        public override string FButtonText
        {
            get
            {
                return FKeyButton.Text;
            }
            set
            {
                FKeyButton.Text = value;
            }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool SelectImageOnly
        {
            get { return selectImageOnly; }
            set
            {
                selectImageOnly = value;
            }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool ShowSingleBorder
        {
            get { return showSingleBorder; }
            set
            {
                showSingleBorder = value;
            }
        }

        [Category("BriraLin")]
        [DefaultValue(typeof(Color), "Transparent")]
        public Color ItemBackColor
        {
            get { return itemBackColor; }
            set
            {
                itemBackColor = value;
            }
        }

        /// <summary>
        /// Setting true clears itemHighlighted so the following HighlightItem(true) sees a change
        /// and paints the selection color. Setting false lets HighlightItem(false) get past its
        /// Selected guard, because base.Selected is already false by then.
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
                // Must come before HighlightItem, which reads Selected to pick the colors.
                base.Selected = value;
                if (value) itemHighlighted = false;
                HighlightItem(value);
            }
        }

        [Browsable(false)]
        public bool AllowHighlightWhenDisabled
        {
            get
            {
                return allowHighlightWhenDisabled;
            }
            set
            {
                allowHighlightWhenDisabled = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            base.Init(ownerForm, ownerControl);
        }

        /// <summary>
        /// Base theming runs first, then this control caches its colors and styles its children.
        /// The border steps at the end run in order, so a later step overrides an earlier one.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            {
                this.theme = theme;

                popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.popupItemSelectedBackgroundColor);
                borderOuterColor = theme.GetColorOf(ThemePartNames.popupItemBorderOuterColor);
                borderInnerColor = theme.GetColorOf(ThemePartNames.popupItemBorderInnerColor);
                controlForeColor = theme.GetColorOf(ThemePartNames.popupItemForegroundColor);

                controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
                controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
                controlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
                controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
                
                controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
                controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
                controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);

                line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
                line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

                controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
                controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);

                line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
                line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);

                controlBorderInactiveInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveInnerColor);
                controlBorderInactiveOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveOuterColor);

                controlFKeyForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);


                // Caption is bold only while the status line is visible; every font here is one
                // point larger than the theme font, and each call creates new Font objects.
                if (StatusText.Visible)
                    ItemText.Font = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, System.Drawing.FontStyle.Bold);
                else
                    ItemText.Font = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, System.Drawing.FontStyle.Regular);
                ItemText.ForeColor = controlForeColor;

                StatusText.Font = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, System.Drawing.FontStyle.Regular);
                StatusText.ForeColor = controlForeColor;

                // With the key button hidden, its designer colors and font stay untouched.
                if (ShowFButton)
                {
                    FKeyButton.Font = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, System.Drawing.FontStyle.Regular);

                    // Index 0 is the start color and index 1 the end color of the two-stop blends
                    // that the designer creates with points 0 and 1.
                    FKeyButton.ColorFillBlend.iColor[0] = controlBackColorStart;
                    FKeyButton.ColorFillBlend.iColor[1] = controlBackColorEnd;

                    FKeyButton.ForeColor = controlFKeyForeColor;

                    FKeyButton.BorderColor = controlBorderInnerColor;
                    FKeyButton.ShowFocus = ButtonBase.eFocus.None;

                    FKeyButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
                    FKeyButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;

                    FKeyButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
                    FKeyButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;

                    FKeyButton.Left3DBorderColor1 = line3DStartColor;
                    FKeyButton.Left3DBorderColor2 = line3DEndColor;

                    FKeyButton.UseDisabledText = false;

                    // Runs after every blend and border color is in place.
                    FKeyButton.UpdateDimBlends();
                }
            }

            // Moves the outline from RightPanel to ImagePanel: all four sides, outer color only,
            // inner edge transparent.
            if (selectImageOnly)
            {
                RightPanel.InnerBorderColor = Color.Transparent;
                RightPanel.OuterBorderColor = Color.Transparent;
                ImagePanel.BorderAppearance = Common.BorderAppearance.Left | Common.BorderAppearance.Right | Common.BorderAppearance.Top | Common.BorderAppearance.Bottom;
                ImagePanel.OuterBorderColor = borderOuterColor;
                ImagePanel.InnerBorderColor = Color.Transparent;
            }

            // Applied after the selectImageOnly step, so with both flags RightPanel ends with only
            // its inner border, drawn in the outer border color.
            if (showSingleBorder)
            {
                RightPanel.InnerBorderColor = borderOuterColor;
                RightPanel.OuterBorderColor = Color.Transparent;
            }

            // The default Transparent leaves ItemPanel's current background as it is.
            if (itemBackColor != Color.Transparent)
            {
                ItemPanel.BackColor = itemBackColor;
            }
        }

        /// <summary>
        /// Returns true only when the button's highlight actually changes; a disabled control or a
        /// hidden key button always returns false, whatever AllowHighlightWhenDisabled says.
        /// </summary>
        public override bool HighlightFKeyButton(bool state, EventSource source)
        {
            if (!Enabled || !ShowFButton)
                return false;

            if (fkeyButtonHighlighted != state)
            {
                fkeyButtonHighlighted = state;
                FKeyButton.Highlight(fkeyButtonHighlighted, source);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Caption and status widths are truncated float measurements plus the 10-pixel margin, and
        /// the wider of the two is used. The caption is measured even when only the status text is
        /// non-empty.
        /// </summary>
        public override System.Drawing.Size AdjustControlSize(bool resize)
        {
            // Both widths start at 10 as a margin. They are measured when the caption or the
            // status text is non-empty; otherwise both stay 10.
            int textWidth = 10;
            int statusWidth = 10;

            if (!string.IsNullOrEmpty(ItemText.Text) || !string.IsNullOrEmpty(StatusText.Text))
            {
                using (System.Drawing.Graphics g = CreateGraphics())
                {
                    SizeF textsize;
                    textsize = g.MeasureString(ItemText.Text, ItemText.Font);
                    textWidth += (int)textsize.Width;

                    if (StatusText.Visible)
                    {
                        textsize = g.MeasureString(StatusText.Text, StatusText.Font);
                        statusWidth += (int)textsize.Width;
                    }
                }
            }

            // Example: Padding 2+2, ShadowBox 50, picture 42, caption measuring 80.6 (90 with
            // margin), hidden status (10): width = 4 + 50 + 42 + max(90, 10) = 186.
            int width = Padding.Left + Padding.Right + ShadowBox.Width + ImagePictureBox.Width + Math.Max(textWidth, statusWidth);

            // Only the width is computed; the height stays the control's current height.
            Size newSize = new Size(width, this.Height);

            if (!resize)
            {
                //if we can resize, dont do base calculation.
                Size baseNewSize = base.AdjustControlSize(resize);
                if (baseNewSize.Width > newSize.Width)
                    newSize.Width = baseNewSize.Width;
            }

            return newSize;
        }

        /// <summary>
        /// Returns true when the painted state changes, and also when an un-highlight is refused
        /// because the item is Selected. Returns false when the state is unchanged, or when the
        /// control is disabled and AllowHighlightWhenDisabled is false.
        /// </summary>
        public override bool HighlightItem(bool state, EventSource source = EventSource.Keyboard)
        {
            if (!Enabled && !AllowHighlightWhenDisabled)
            {
                return false;
            }

            if (itemHighlighted != state)
            {
                if (state)
                {
                    itemHighlighted = state;

                    // A selected item gets the selection background on ItemPanel, except in
                    // image-only mode, where only the image frame marks it.
                    if (Selected)
                    {
                        if (selectImageOnly)
                            ItemPanel.BackColor = Color.Transparent;
                        else
                            ItemPanel.BackColor = popupItemSelectedBackgroundColor;
                    }
                    else
                    {
                        // A non-selected item keeps its custom background while highlighted.
                        if (itemBackColor != Color.Transparent) //default is transparent so there is no need to check further
                        {
                            ItemPanel.BackColor = itemBackColor;
                        }
                    }

                    // Image-only mode highlights by filling both ImagePanel border rings;
                    // otherwise both RightPanel rings take the themed border colors.
                    if (selectImageOnly)
                    {
                        ImagePanel.OuterBorderColor = borderOuterColor;
                        ImagePanel.InnerBorderColor = borderOuterColor;
                    }
                    else
                    {
                        RightPanel.InnerBorderColor = borderInnerColor;
                        RightPanel.OuterBorderColor = borderOuterColor;
                    }
                    // Repaints at once so the border change is visible without waiting for a later
                    // invalidation.
                    RightPanel.Refresh();
                }
                else
                {
                    //dont hide non-highlighted state if this is selected
                    if (Selected)
                    {
                        // itemHighlighted stays true here; the Selected setter clears the
                        // highlight later by calling HighlightItem(false) after deselecting.
                        return true;
                    }

                    itemHighlighted = state;

                    // Cleared first, then the custom background is reapplied below, so a
                    // non-transparent ItemBackColor wins.
                    ItemPanel.BackColor = Color.Transparent;
                    
                    if (selectImageOnly)
                    {
                        ImagePanel.OuterBorderColor = borderOuterColor;
                        ImagePanel.InnerBorderColor = Color.Transparent;
                    }
                    else
                    {
                        // Restores the same resting border that ApplyTheme sets for
                        // showSingleBorder.
                        if (showSingleBorder)
                            RightPanel.InnerBorderColor = borderOuterColor;
                        else
                            RightPanel.InnerBorderColor = Color.Transparent;
                        RightPanel.OuterBorderColor = Color.Transparent;
                    }
                   
                    if (itemBackColor != Color.Transparent) //default is transparent so there is no need to check further
                    {
                        ItemPanel.BackColor = itemBackColor;
                    }

                    RightPanel.Refresh();
                    
                }
               
                return true;
            }

            return false;
        }

        /// <summary>
        /// Base state is set first; the key button's colors come from the cached palette, so
        /// ApplyTheme must have run for them to be right.
        /// </summary>
        protected override void SetEnabled(bool value)
        {
            base.SetEnabled(value);
            SetButtonState(FKeyButton, value);
            ImagePictureBox.Enabled = value;
            ItemText.Enabled = value;
            StatusText.Enabled = value;
        }

        /// <summary>
        /// Both branches set the fill, border and 3D edge colors before Enabled, and call
        /// UpdateDimBlends last.
        /// </summary>
        void SetButtonState(SharpButton button, bool state)
        {
            if (state)
            {
                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;

                button.BorderColor = controlBorderInnerColor;
                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;

                button.Enabled = true;
                button.UpdateDimBlends();
            }
            else
            {
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;

                button.BorderColor = controlBorderInactiveInnerColor;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
                button.Enabled = false;
                button.UpdateDimBlends();
            }
        }

        /// <summary>
        /// lParam points to a MOUSEHOOKSTRUCT whose pt is in screen coordinates, so every bound is
        /// converted to screen coordinates before comparing. handled starts false and becomes true
        /// only if a highlight changed.
        /// </summary>
        protected override void OnProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            handled = false;
            if (OwnerDialog != null && Enabled)
            {
                switch (message)
                {
                    case Win32.WM_MOUSEMOVE:

                        if (this.Parent != null)
                        {
                            Win32.MOUSEHOOKSTRUCT mhs = (Win32.MOUSEHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(Win32.MOUSEHOOKSTRUCT));

                            // Location is relative to the parent, so the parent does the
                            // conversion; comparisons include the Right and Bottom edges.
                            System.Drawing.Point topLeft = this.Parent.PointToScreen(Location);
                            System.Drawing.Point bottomRight = this.Parent.PointToScreen(new System.Drawing.Point(Right, Bottom));

                            bool fkeyBIsHighlighted = false;
                            bool itemIsHighlighted = false;

                            if (mhs.pt.x >= topLeft.X && mhs.pt.x <= bottomRight.X && mhs.pt.y >= topLeft.Y && mhs.pt.y <= bottomRight.Y)
                            {
                                // FKeyButton is a child of ShadowBox, so ShadowBox converts its
                                // bounds.
                                topLeft = ShadowBox.PointToScreen(FKeyControl.Location);
                                bottomRight = ShadowBox.PointToScreen(new System.Drawing.Point(FKeyControl.Right, FKeyControl.Bottom));

                                // When selection hover is not allowed, only the key button is
                                // highlighted and the item highlight is left as it is.
                                if (OwnerDialog.CanSelectionHover())
                                {

                                    if (mhs.pt.x >= topLeft.X && mhs.pt.x <= bottomRight.X && mhs.pt.y >= topLeft.Y && mhs.pt.y <= bottomRight.Y)
                                    {
                                        fkeyBIsHighlighted = HighlightFKeyButton(true, EventSource.MouseHover);
                                        itemIsHighlighted = HighlightItem(true, EventSource.MouseHover);
                                    }
                                    else
                                    {
                                        fkeyBIsHighlighted = HighlightItem(true, EventSource.MouseHover);
                                        itemIsHighlighted = HighlightFKeyButton(false, EventSource.MouseHover);
                                    }
                                }
                                else
                                {
                                    fkeyBIsHighlighted = HighlightFKeyButton(true, EventSource.MouseHover);
                                }

                                // Dragging over the item with the button still held selects it in
                                // the owner dialog.
                                if (OwnerDialog.MouseStillPressed)
                                    OwnerDialog.SelectedItem(this);
                            }
                            else
                            {
                                // Leaving the control clears both highlights; their return values
                                // do not count toward handled.
                                HighlightFKeyButton(false, EventSource.MouseHover);
                                HighlightItem(false, EventSource.MouseHover);
                            }

                            handled = (fkeyBIsHighlighted || itemIsHighlighted);
                        }
                        break;
                    // Button messages are not handled here, so handled stays false for them.
                    case Win32.WM_LBUTTONDOWN:
                    case Win32.WM_RBUTTONDOWN:

                        break;
                    case Win32.WM_LBUTTONUP:

                        break;
                    case Win32.WM_RBUTTONUP:

                        break;
                }
            }
        }

        /// <summary>
        /// Returns a lighter color when useDimming is true (with the default factor, each channel
        /// +20), and the input unchanged otherwise.
        /// </summary>
        Color UpdateDimColors(Color inputColor)
        {
            if (useDimming)
            {
                return DimTheColor(inputColor, _DimFactorHover);
            }
            else
                return inputColor;
        }

        /// <summary>
        /// Adds DimDegree to each channel and clamps it to 0..255. Example: (250, 10, 128) with 20
        /// gives (255, 30, 148); with -20 it gives (230, 0, 108). The result is opaque, and
        /// Transparent or a zero degree is returned as is.
        /// </summary>
        private static Color DimTheColor(Color DimColor, int DimDegree)
        {
            if (DimColor == Color.Transparent || DimDegree == 0)
                return DimColor;
            int NewRed = DimColor.R + DimDegree;
            int NewGreen = DimColor.G + DimDegree;
            int NewBlue = DimColor.B + DimDegree;
            if (NewRed > 255) NewRed = 255;
            if (NewGreen > 255) NewGreen = 255;
            if (NewBlue > 255) NewBlue = 255;
            if (NewRed < 0) NewRed = 0;
            if (NewGreen < 0) NewGreen = 0;
            if (NewBlue < 0) NewBlue = 0;
            return System.Drawing.Color.FromArgb(NewRed, NewGreen, NewBlue);
        }

        #region Component Designer generated code
        /// <summary>
        /// Creates the child controls, sets their docking and default colors, and nests them into
        /// RightPanel and ShadowBox between SuspendLayout and ResumeLayout, so layout runs once at
        /// the end instead of after each change.
        /// </summary>
        private void InitializeComponent()
        {
            BriraLin.Controls.cBlendItems clickFillBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems hoverFillBlend = new BriraLin.Controls.cBlendItems();
            this.ItemPanel = new BriraLin.Controls.DialogPanel();
            this.ItemText = new BriraLin.Controls.SimpleLabel();
            this.StatusText = new BriraLin.Controls.SimpleLabel();
            this.ImagePanel = new BriraLin.Controls.DialogPanel();
            this.ImagePictureBox = new System.Windows.Forms.PictureBox();
            this.FKeyButton = new BriraLin.Controls.SharpButton();
            this.RightPanel.SuspendLayout();
            this.ShadowBox.SuspendLayout();
            this.ItemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusText)).BeginInit();
            this.ImagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImagePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // RightPanel
            // 
            this.RightPanel.Controls.Add(this.ItemPanel);
            this.RightPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.RightPanel.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            // 
            // ShadowBox
            // 
            this.ShadowBox.Controls.Add(this.FKeyButton);
            // 
            // ItemPanel
            // 
            this.ItemPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ItemPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.ItemPanel.Controls.Add(this.ItemText);
            this.ItemPanel.Controls.Add(this.StatusText);
            this.ItemPanel.Controls.Add(this.ImagePanel);
            this.ItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ItemPanel.Location = new System.Drawing.Point(2, 6);
            this.ItemPanel.Name = "ItemPanel";
            this.ItemPanel.Size = new System.Drawing.Size(162, 38);
            this.ItemPanel.TabIndex = 0;
            this.ItemPanel.Tag = "";
            // 
            // ItemText
            // 
            this.ItemText.AutoEllipsis = true;
            this.ItemText.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ItemText.BackColorStart = System.Drawing.SystemColors.Control;
            this.ItemText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemText.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ItemText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ItemText.LayoutLocked = false;
            this.ItemText.Location = new System.Drawing.Point(42, 0);
            this.ItemText.Name = "ItemText";
            this.ItemText.Size = new System.Drawing.Size(120, 18);
            this.ItemText.TabIndex = 1;
            this.ItemText.Text = "text";
            this.ItemText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ItemText.TransparencyLocked = false;
            // 
            // StatusText
            // 
            this.StatusText.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.StatusText.BackColorStart = System.Drawing.SystemColors.Control;
            this.StatusText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusText.Fill.Style = BriraLin.Common.FillStyle.None;
            this.StatusText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.StatusText.LayoutLocked = false;
            this.StatusText.Location = new System.Drawing.Point(42, 18);
            this.StatusText.Name = "StatusText";
            this.StatusText.Size = new System.Drawing.Size(120, 20);
            this.StatusText.TabIndex = 2;
            this.StatusText.Text = "status";
            this.StatusText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.StatusText.TransparencyLocked = false;
            // 
            // ImagePanel
            // 
            this.ImagePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ImagePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.ImagePanel.BorderSize = BriraLin.Common.BorderSize.Etched;
            this.ImagePanel.Controls.Add(this.ImagePictureBox);
            this.ImagePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ImagePanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ImagePanel.InnerBorderColor = System.Drawing.Color.Transparent;
            this.ImagePanel.Location = new System.Drawing.Point(0, 0);
            this.ImagePanel.Name = "ImagePanel";
            this.ImagePanel.OuterBorderColor = System.Drawing.Color.Transparent;
            this.ImagePanel.Size = new System.Drawing.Size(42, 38);
            this.ImagePanel.TabIndex = 3;
            // 
            // ImagePictureBox
            // 
            this.ImagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImagePictureBox.Location = new System.Drawing.Point(0, 0);
            this.ImagePictureBox.Name = "ImagePictureBox";
            this.ImagePictureBox.Size = new System.Drawing.Size(42, 38);
            this.ImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImagePictureBox.TabIndex = 0;
            this.ImagePictureBox.TabStop = false;
            // 
            // FKeyButton
            // 
            this.FKeyButton.BorderDoubleSize = true;
            clickFillBlend.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            clickFillBlend.iPoint = new float[] {
            0F,
            1F};
            this.FKeyButton.ColorClickFillBlend = clickFillBlend;
            hoverFillBlend.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            hoverFillBlend.iPoint = new float[] {
            0F,
            1F};
            this.FKeyButton.ColorHoverFillBlend = hoverFillBlend;
            this.FKeyButton.DesignerSelected = false;
            this.FKeyButton.FillTypeAngle = 0F;
            this.FKeyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.FKeyButton.ImageIndex = 0;
            this.FKeyButton.ImageSize = new System.Drawing.Size(20, 20);
            this.FKeyButton.Location = new System.Drawing.Point(5, 6);
            this.FKeyButton.Name = "FKeyButton";
            this.FKeyButton.Size = new System.Drawing.Size(40, 38);
            this.FKeyButton.TabIndex = 2;
            this.FKeyButton.Tag = "";
            this.FKeyButton.Text = "F";
            // 
            // PopupImageButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "PopupImageButton";
            this.RightPanel.ResumeLayout(false);
            this.ShadowBox.ResumeLayout(false);
            this.ItemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusText)).EndInit();
            this.ImagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImagePictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
