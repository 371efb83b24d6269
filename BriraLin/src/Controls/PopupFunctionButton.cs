/*
 * A popup menu item that shows an image, a caption and an optional status line beside a key button
 * (labelled "F" by default) inside a shadow box. ApplyTheme reads the theme's colors into private
 * fields, and HighlightItem and SetButtonState later repaint from those fields, so ApplyTheme must
 * run first; until then the fields hold default (empty) colors. A mouse hook feeds
 * OnProcessMouseMessage, which hit-tests the pointer in screen coordinates against the whole item
 * and the key button and switches both highlights. AdjustControlSize sizes the item's width from
 * its measured texts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BriraLin.AppContainer;

namespace BriraLin.Controls
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class PopupFunctionButton : PopupItemBase
    {
        private ThemeInfo theme = null;

        /// <summary>
        /// Last highlight state applied to the item and to the key button; the highlight methods
        /// compare against these to skip repeat calls and to report whether anything changed.
        /// </summary>
        private bool itemHighlighted = false;
        private bool fkeyButtonHighlighted = false;

        /// <summary>
        /// Colors below are filled only by ApplyTheme and read when highlighting, enabling or
        /// disabling.
        /// </summary>
        private Color popupItemSelectedBackgroundColor;

        private Color borderOuterColor;
        private Color borderInnerColor;

        private Color controlForeColor;
        private Color controlFKeyForeColor;

        private Color controlBackColorStart;
        private Color controlBackColorEnd;

        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;

        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;

        private Color controlHighlightedForeColor;

        private Color line3DStartColor;
        private Color line3DEndColor;

        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;

        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;

        private Color controlBorderInactiveInnerColor;
        private Color controlBorderInactiveOuterColor;

        /// <summary>
        /// Amount added to each RGB channel by DimTheColor when dimming is on; with 20, (100, 100,
        /// 100) becomes (120, 120, 120).
        /// </summary>
        private int _DimFactorHover = 20;

        /// <summary>
        /// When false, UpdateDimColors returns its input unchanged.
        /// </summary>
        private bool useDimming = true;

        public PopupFunctionButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OnProcessMouseMessage reads this control's Location, Right and Bottom, which are
        /// relative to ShadowBox, to hit-test the key button.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Control FKeyControl
        {
            get { return this.FKeyButton; }
        }

        /// <summary>
        /// ApplyTheme replaces this font whenever ShowFButton is set, so a value set here lasts
        /// only until the next theme is applied.
        /// </summary>
        public override Font FButtonFont
        {
            get
            {
                return this.FKeyButton.Font;
            }
            set
            {
                this.FKeyButton.Font = value;
            }
        }

        [System.ComponentModel.Category("BriraLin")]
        [System.ComponentModel.DefaultValue("")]
        public override string FButtonText
        {
            get
            {
                return this.FKeyButton.Text;
            }
            set
            {
                this.FKeyButton.Text = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override bool Selected
        {
            get { return base.Selected; }
            // Clearing itemHighlighted before HighlightItem(true) makes it repaint even if the
            // item already looked highlighted, because HighlightItem does nothing when the state
            // is unchanged. For false, HighlightItem resets the look only if Selected, read after
            // the base setter, is false.
            set
            {
                base.Selected = value;
                if (value)
                    this.itemHighlighted = false;
                this.HighlightItem(value);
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

        public override void Init(BriraLin.Common.IDialogBase ownerForm, BriraLin.Common.ITargetControl ownerControl = null)
        {
            base.Init(ownerForm, ownerControl);
        }

        /// <summary>
        /// Every color is read from the theme before any child control is touched. The caption,
        /// status and key button fonts are all one point larger than the theme font.
        /// </summary>
        public override void ApplyTheme(BriraLin.AppContainer.ThemeInfo theme)
        {
            base.ApplyTheme(theme);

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

            // The caption is bold only while the status line is visible; a single-line item gets a
            // regular caption.
            if (StatusText.Visible)
                this.ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold);
            else
                this.ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Regular);
            this.ItemText.ForeColor = controlForeColor;

            this.StatusText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Regular);
            this.StatusText.ForeColor = controlForeColor;

            // Key button colors are themed only when the button is shown; otherwise it keeps its
            // designer colors.
            if (this.ShowFButton)
            {
                this.FKeyButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold);

                // Writes into the button's existing blend arrays, index 0 for the start color and
                // 1 for the end, so each array needs at least two entries; the designer gives the
                // hover and click blends exactly two.
                this.FKeyButton.ColorFillBlend.iColor[0] = controlBackColorStart;
                this.FKeyButton.ColorFillBlend.iColor[1] = controlBackColorEnd;

                this.FKeyButton.ForeColor = controlFKeyForeColor;
                this.FKeyButton.BorderColor = controlBorderInnerColor;
                this.FKeyButton.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;

                this.FKeyButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
                this.FKeyButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
                this.FKeyButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
                this.FKeyButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;

                this.FKeyButton.Left3DBorderColor1 = line3DStartColor;
                this.FKeyButton.Left3DBorderColor2 = line3DEndColor;
                this.FKeyButton.UseDisabledText = false;

                // Runs last, after every blend and border color above has been set.
                this.FKeyButton.UpdateDimBlends();
            }
        }

        /// <summary>
        /// Returns true only when the highlight actually changed. A disabled item or a hidden
        /// button never highlights and returns false.
        /// </summary>
        public override bool HighlightFKeyButton(bool state, BriraLin.Common.EventSource source)
        {
            if (!Enabled || !ShowFButton)
                return false;
            else if (this.fkeyButtonHighlighted != state)
            {
                this.fkeyButtonHighlighted = state;
                this.FKeyButton.Highlight(this.fkeyButtonHighlighted, source);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Width is both paddings, the shadow box, the image and the wider of the two text widths,
        /// each text width being a 10 px margin plus its measured size. For example, with padding 2
        /// + 2, a 50 px shadow box, a 42 px image, a 100 px caption and an 80 px status: max(110,
        /// 90) = 110, so the width is 2 + 2 + 50 + 42 + 110 = 206. Height stays the same.
        /// </summary>
        public override System.Drawing.Size AdjustControlSize(bool resize)
        {
            int textWidth = 10;
            int statusWidth = 10;

            // Texts are measured when the caption or the status is non-empty; otherwise both
            // widths stay at the 10 px margin. The status width counts only while the status line
            // is visible.
            if (!string.IsNullOrEmpty(ItemText.Text) || !string.IsNullOrEmpty(StatusText.Text))
            {
                using (Graphics g = this.CreateGraphics())
                {
                    SizeF size = g.MeasureString(this.ItemText.Text, this.ItemText.Font);
                    // The cast drops fractional pixels, so 99.7 px counts as 99.
                    textWidth += (int)size.Width;

                    if (StatusText.Visible)
                    {
                        size = g.MeasureString(this.StatusText.Text, this.StatusText.Font);
                        statusWidth += (int)size.Width;
                    }
                }
            }

            int allWidth = this.Padding.Left + this.Padding.Right + this.ShadowBox.Width + ImagePictureBox.Width + Math.Max(textWidth, statusWidth);

            Size newSize = new Size(allWidth, this.Height);

            // Without resizing, the item is never narrower than the base class's size; with
            // resizing, the measured width is returned even if it is smaller.
            if (!resize)
            {
                Size superSize = base.AdjustControlSize(resize);
                if (superSize.Width > newSize.Width)
                    newSize.Width = superSize.Width;
            }

            return newSize;
        }

        /// <summary>
        /// Turning on moves the border from ItemPanel to RightPanel and, for a selected item, sets
        /// the selected background. Turning off is undone only for an unselected item; a selected
        /// one keeps its highlight and itemHighlighted stays true, yet true is still returned
        /// whenever the requested state differed.
        /// </summary>
        public override bool HighlightItem(bool state, BriraLin.Common.EventSource source = BriraLin.Common.EventSource.Keyboard)
        {
            if (!Enabled)
                return false;
            else if (this.itemHighlighted != state)
            {
                if (state == true)
                {
                    this.itemHighlighted = state;
                    if (Selected)
                    {
                        this.ItemPanel.BackColor = popupItemSelectedBackgroundColor;
                    }
                    this.ItemPanel.InnerBorderColor = Color.Transparent;
                    this.ItemPanel.OuterBorderColor = Color.Transparent;
                    this.RightPanel.InnerBorderColor = borderInnerColor;
                    this.RightPanel.OuterBorderColor = borderOuterColor;
                    // Refresh repaints RightPanel at once so the border change shows immediately.
                    this.RightPanel.Refresh();
                }
                else if (!Selected)
                {
                    this.itemHighlighted = state;
                    // Restores the white background and black ItemPanel borders that the highlight
                    // replaced.
                    this.ItemPanel.BackColor = Color.White;
                    this.ItemPanel.InnerBorderColor = Color.Black;
                    this.ItemPanel.OuterBorderColor = Color.Black;
                    this.RightPanel.InnerBorderColor = Color.Transparent;
                    this.RightPanel.OuterBorderColor = Color.Transparent;
                    this.RightPanel.Refresh();
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The key button is recolored only while it is shown; the picture box's Enabled always
        /// follows the value.
        /// </summary>
        protected override void SetEnabled(bool value)
        {
            base.SetEnabled(value);

            if (this.ShowFButton)
            {
                SetButtonState(this.FKeyButton, value);
            }

            if (value == true)
            {
                ImagePictureBox.Enabled = true;
            }
            else
            {
                ImagePictureBox.Enabled = false;
            }
        }

        /// <summary>
        /// overrides default implementation
        /// </summary>
        /// <param name="message"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        protected override void OnProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only mouse moves are acted on; the button messages below fall through with handled
            // left false, as do all messages when there is no owner dialog or the item is
            // disabled.
            handled = false;
            if ((OwnerDialog != null) && this.Enabled)
            {
                switch (message)
                {
                    case BriraLin.Common.Win32.WM_MOUSEMOVE:
                        // lParam is read as the hook structure, whose pt is in screen coordinates.
                        BriraLin.Common.Win32.MOUSEHOOKSTRUCT MyMouseHookStruct = (BriraLin.Common.Win32.MOUSEHOOKSTRUCT)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, typeof(BriraLin.Common.Win32.MOUSEHOOKSTRUCT));

                        // The item's corners are mapped through Parent to screen coordinates. The
                        // test below includes the edges, so a pointer on the right or bottom edge
                        // pixel still counts as inside.
                        Point mpos = this.Parent.PointToScreen(this.Location);
                        Point npos = this.Parent.PointToScreen(new Point(this.Right, this.Bottom));

                        bool fState = false;
                        bool itemState = false;

                        if (MyMouseHookStruct.pt.x >= mpos.X && MyMouseHookStruct.pt.x <= npos.X && MyMouseHookStruct.pt.y >= mpos.Y && MyMouseHookStruct.pt.y <= npos.Y)
                        {
                            // The key button is a child of ShadowBox, so its rectangle is mapped
                            // through ShadowBox rather than Parent.
                            mpos = this.ShadowBox.PointToScreen(this.FKeyControl.Location);
                            npos = this.ShadowBox.PointToScreen(new Point(this.FKeyControl.Right,
                                this.FKeyControl.Bottom));

                            // In hover mode, a pointer over the button highlights both the button
                            // and the item; anywhere else in the item, the item is highlighted and
                            // the button is cleared. handled is the OR of the two results, so it
                            // does not matter which variable holds which result.
                            if (OwnerDialog.CanSelectionHover())
                            {
                                // handles fkeyButton highlight & itemPanel highlight, when the selection hover mode is ON
                                if (MyMouseHookStruct.pt.x >= mpos.X && MyMouseHookStruct.pt.x <= npos.X && MyMouseHookStruct.pt.y >= mpos.Y && MyMouseHookStruct.pt.y <= npos.Y)
                                {
                                    fState = this.HighlightFKeyButton(true, BriraLin.Common.EventSource.MouseHover);
                                    itemState = this.HighlightItem(true, BriraLin.Common.EventSource.MouseHover);
                                }
                                else
                                {
                                    fState = this.HighlightItem(true, BriraLin.Common.EventSource.MouseHover);
                                    itemState = this.HighlightFKeyButton(false, BriraLin.Common.EventSource.MouseHover);
                                }
                            }
                            else
                            {
                                // handles fkeyButton highlight on, when the selection hover mode is off
                                fState = this.HighlightFKeyButton(true, BriraLin.Common.EventSource.MouseHover);
                            }

                            // Simulates "F" key press while holding left mouse button pressed,
                            // this is an extra feature for better usage, it is intended to make
                            // the pressing the "F" button with mouse pointer faster, meanwhile,
                            // holding the left mouse button pressed
                            if (OwnerDialog.MouseStillPressed)
                                OwnerDialog.SelectedItem(this);
                        }
                        else
                        {
                            // Leaving the item clears both highlights, but their results are not
                            // kept, so handled stays false here.
                            this.HighlightFKeyButton(false, BriraLin.Common.EventSource.MouseHover);
                            this.HighlightItem(false, BriraLin.Common.EventSource.MouseHover);
                        }

                        handled = fState || itemState;
                        break;

                    case BriraLin.Common.Win32.WM_LBUTTONDOWN:
                        break;

                    case BriraLin.Common.Win32.WM_LBUTTONUP:
                        break;

                    case BriraLin.Common.Win32.WM_RBUTTONDOWN:
                        break;
                }
            }
        }

        /// <summary>
        /// Enabled buttons get the active fill and left 3D border colors, disabled ones get the
        /// inactive pair; both branches then refresh the dim blends after setting the colors.
        /// </summary>
        private void SetButtonState(SharpButton button, bool state)
        {
            if (state)
            {
                button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;

                button.Left3DBorderColor1 = this.line3DStartColor;
                button.Left3DBorderColor2 = this.line3DEndColor;

                button.Enabled = true;

                button.UpdateDimBlends();
            }
            else
            {
                button.ColorFillBlend.iColor[0] = this.controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlInactiveBackColorEnd;

                button.Left3DBorderColor1 = this.line3DInactiveStartColor;
                button.Left3DBorderColor2 = this.line3DInactiveEndColor;

                button.Enabled = false;

                button.UpdateDimBlends();
            }
        }

        private Color UpdateDimColors(Color inputColor)
        {
            if (useDimming)
            {
                return DimTheColor(inputColor, _DimFactorHover);
            }
            else
                return inputColor;
        }

        /// <summary>
        /// Adds DimDegree to each RGB channel and clamps the result to 0..255, so a negative degree
        /// darkens the color. For example, (250, 10, 128) with 20 gives (255, 30, 148). The result
        /// is built from R, G and B only, so it is fully opaque. Transparent input or a zero degree
        /// is returned as is.
        /// </summary>
        private static Color DimTheColor(Color DimColor, int DimDegree)
        {
            if (DimColor == Color.Transparent || DimDegree == 0)
                return DimColor;
            else
            {
                int plusR = DimColor.R + DimDegree;
                int plusG = DimColor.G + DimDegree;
                int plusB = DimColor.B + DimDegree;

                if (plusR > 255)
                    plusR = 255;

                if (plusG > 255)
                    plusG = 255;

                if (plusB > 255)
                    plusB = 255;

                if (plusR < 0)
                    plusR = 0;

                if (plusG < 0)
                    plusG = 0;

                if (plusB < 0)
                    plusB = 0;

                return System.Drawing.Color.FromArgb(plusR, plusG, plusB);
            }
        }
    }
}
