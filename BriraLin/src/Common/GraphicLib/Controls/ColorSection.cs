/*
 * Builds a row of one key button and up to eight color swatches, and turns clicks on them into
 * section-level events. Each swatch is a SharpButton inside a ShadowBox, found by the name
 * "FColor{n}SelectorBox" with n = color index + 1. Init maps a color list onto the swatches,
 * ApplyTheme caches theme colors and styles the key button, and SetSectionState restyles
 * everything and records which boxes OnPaint outlines with a dotted border. Every event carries
 * the section index parsed from this control's own Tag. ApplyTheme must run before SetSectionState
 * because the font is rebuilt from the stored theme, and Init must run before any method that
 * reads the color list.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Controls;
#endregion

namespace BriraLin.Common.GraphicLib.Controls
{
    public partial class ColorSection : UserControl
    {
        /// <summary>
        /// sectionIndex is this control's Tag parsed as an int; colorIndex is zero-based and comes
        /// from the swatch button's Tag, "0" for FColor1Selector up to "7" for FColor8Selector.
        /// </summary>
        public delegate void ColorSelected_EventHandler(int sectionIndex, int colorIndex);
        /// <summary>
        /// Raised when the key button is clicked, carrying only the section index.
        /// </summary>
        public delegate void ColorSelectorClicked_EventHandler(int sectionIndex);

        public event ColorSelected_EventHandler OnColorSelected;
        public event ColorSelectorClicked_EventHandler OnColorSelectorClicked;


        #region private controls

        /// <summary>
        /// Kept so SetSectionState can rebuild the key button font from theme.Font.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// These stay Color.Empty until ApplyTheme runs, so swatches styled by Init before
        /// ApplyTheme get Empty hover and click colors.
        /// </summary>
        private Color controlBackColorStart = Color.Empty;
        private Color controlBackColorEnd = Color.Empty;
        private Color controlForeColor = Color.Empty;
        private Color controlBorderOuterColor = Color.Empty;
        private Color controlBorderInnerColor = Color.Empty;
        private Color controlHighlightedBackColorStart = Color.Empty;
        private Color controlHighlightedBackColorEnd = Color.Empty;
        private Color controlHighlightedForeColor = Color.Empty;
        private Color line3DStartColor = Color.Empty;
        private Color line3DEndColor = Color.Empty;
        private Color line3DInactiveStartColor = Color.Empty;
        private Color line3DInactiveEndColor = Color.Empty;
        private Color controlInactiveBackColorStart = Color.Empty;
        private Color controlInactiveBackColorEnd = Color.Empty;
        private Color controlInactiveForeColor = Color.Empty;


        /// <summary>
        /// Assigned by reference in Init, so later changes by the caller are seen here; entry x
        /// drives box FColor{x+1}SelectorBox, and Color.Empty entries hide their box.
        /// </summary>
        private List<Color> colors;

        /// <summary>
        /// When set, OnPaint outlines only this box and ignores the firstColor/lastColor range.
        /// </summary>
        private Control selectedColor = null;
        /// <summary>
        /// firstColor and lastColor bound the run of non-empty swatches that OnPaint outlines as
        /// one rectangle when no single swatch is selected.
        /// </summary>
        private Control firstColor = null;
        private Control lastColor = null;
        #endregion

        public ColorSection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mirrors the Enabled value that InitializeButton last gave the key button.
        /// </summary>
        public bool IsSectionEnabled
        { get { return FKeySelector.Enabled; } }

        /// <summary>
        /// Swatches are styled disabled here; SetSectionState is what enables them. Entries past
        /// the eighth find no box and are skipped, and the cleared markers are not repainted until
        /// something invalidates.
        /// </summary>
        public void Init(List<Color> colors, string buttonText)
        {
            this.colors = colors;
            selectedColor = null;
            firstColor = null;
            lastColor = null;
            FKeySelector.Text = buttonText;
            for (int x = 0; x < this.colors.Count; x++)
            {
                // The search covers all descendants, and the name is 1-based while x is 0-based.
                Control[] cs = this.Controls.Find("FColor" + (x + 1).ToString() + "SelectorBox", true);
                if (cs.Length > 0)
                {
                    if (this.colors[x] != Color.Empty)
                        cs[0].Visible = true;
                    else
                        cs[0].Visible = false;

                    // The box's first child is the swatch button; the `as` cast yields null if
                    // that child is some other control type.
                    this.InitializeColorButton(cs[0].Controls[0] as SharpButton, colors[x], false);
                }
            }
        }

        public void ApplyTheme(ThemeInfo theme)
        {
            this.theme = theme;

            this.controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            this.controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            this.controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            this.controlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            this.controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);

            this.controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            this.controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            this.controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            this.line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            this.line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
            this.line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
            this.line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);
            this.controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            this.controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
            this.controlInactiveForeColor = theme.GetColorOf(ThemePartNames.dialogControlInactiveForegroundColor);

            this.controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            this.controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            this.controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);

            // The key button is drawn 2 points larger than the theme font and starts disabled
            // until SetSectionState runs.
            this.InitializeButton(FKeySelector, new Font(theme.Font.FontFamily, theme.Font.Size + 2), false);
        }

        public void SetSectionState(bool enabled, bool selected, int colorIndex = -1)
        {
            // Throws if ApplyTheme has not stored a theme yet.
            this.InitializeButton(FKeySelector, new Font(theme.Font.FontFamily, theme.Font.Size + 2), enabled);
            
            // With -1, any single-swatch border is cleared; with another index, selectedColor
            // keeps its old value unless that swatch is non-empty and selected is false.
            if (colorIndex == -1)
            {
                selectedColor = null;
                if (selected)
                    this.FKeySelector.Highlight(true, EventSource.Keyboard);
                else
                    this.FKeySelector.Highlight(false, EventSource.Keyboard);
                this.Invalidate();
            }

            // The range is rebuilt on every call and stays null when selected is false.
            firstColor = null;
            lastColor = null;
            for (int x = 0; x < this.colors.Count; x++)
            {
                if (colors[x] != Color.Empty)
                {
                    Control[] cs = this.Controls.Find("FColor" + (x + 1).ToString() + "SelectorBox", true);
                    if (cs.Length>0)
                    {
                        // For colors {Red, Empty, Blue} with selected true, firstColor becomes
                        // FColor1SelectorBox and lastColor becomes FColor3SelectorBox.
                        if (selected)
                        {
                            // paint a first and last color selector border
                            if (firstColor == null)
                            {
                                firstColor = cs[0];
                                lastColor = cs[0];
                            }
                            else
                            {
                                lastColor = cs[0];
                            }
                        }

                        this.InitializeColorButton(cs[0].Controls[0] as SharpButton, colors[x], enabled);

                        // A single-swatch border is taken only for an unselected section; a
                        // selected section is shown by the range border instead.
                        if (colorIndex == x && !selected)
                        {
                            // paint a highlight border around selected color
                            selectedColor = cs[0];
                            this.Invalidate();
                        }
                    }
                }
            }

            if (selected)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Removes the key highlight and, for a non-negative colorIndex, raises OnColorSelected as
        /// a swatch click would.
        /// </summary>
        public void ResetHightlight(int colorIndex)
        {
            FKeySelector.Highlight(false, EventSource.Keyboard);

            if (colorIndex >= 0)
            {
                int index;
                int outIndex = -1;
                // Tag must be null or a string: a null Tag fails to parse and no event is raised,
                // while a non-string Tag makes the cast throw.
                if (int.TryParse((string)this.Tag, out index)) outIndex = index;
                if (outIndex >= 0)
                {
                    OnColorSelected?.Invoke(outIndex, colorIndex);
                }
            }
        }

        /// <summary>
        /// selectedColor is cleared only when a range exists; a lone single-swatch border set while
        /// firstColor is null survives this call.
        /// </summary>
        public void ResetSelection()
        {
            if (firstColor != null)
            {
                firstColor = null;
                lastColor = null;
                selectedColor = null;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Hiding clears selectedColor even when it pointed at a different swatch; a negative or
        /// out-of-range index is ignored.
        /// </summary>
        public void ShowColorSelection(int colorIndex, bool show)
        {
            if (colorIndex >= 0)
            {
                var cs = GetColorButtonByIndex(colorIndex);
                if (cs != null)
                {
                    if (show)
                        selectedColor = cs;
                    else
                        selectedColor = null;
                    this.Invalidate();
                }
            }
        }

        private Control GetColorButtonByIndex(int colorIndex)
        {
            // Bounds are checked against the list length, not the eight boxes; a larger index
            // finds no box, and null is returned.
            if (colorIndex < 0 || colorIndex>=this.colors.Count)
                return null;

            Control[] cs = this.Controls.Find("FColor" + (colorIndex + 1).ToString() + "SelectorBox", true);
            if (cs.Length > 0)
                return cs[0];
            else
                return null;
        }

        /// <summary>
        /// The borders are drawn on this control's own surface around the child boxes' bounds, so
        /// they appear in the margins between and around the boxes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (selectedColor != null)
            {
                // draw selected color a border
                Rectangle rect = selectedColor.Bounds;
                rect.Inflate(2, 2);
                ControlPaint.DrawBorder(e.Graphics, rect, Color.Black, 3, ButtonBorderStyle.Dotted, Color.Black, 3, ButtonBorderStyle.Dotted, Color.Black, 3, ButtonBorderStyle.Dotted, Color.Black, 3, ButtonBorderStyle.Dotted);
            }
            else if(firstColor != null && lastColor != null)
            {
                // draw first and last color a border
                Rectangle rect = firstColor.Bounds;
                // Stretches the first box's rectangle to the last box's right edge: with
                // FColor1SelectorBox at Left 85 (Right 138) and FColor8SelectorBox at Right 537,
                // the width grows from 53 to 452.
                rect.Width += (lastColor.Right - rect.Right);
                // This grows the rectangle 2 pixels on every side, e.g. x 85..537 becomes 83..539
                // and y 4..53 becomes 2..55, so the 3-pixel dotted line sits outside the boxes.
                rect.Inflate(2, 2);
                ControlPaint.DrawBorder(e.Graphics, rect, Color.Black, 3, ButtonBorderStyle.Dotted, Color.Black, 3, ButtonBorderStyle.Dotted, Color.Black, 3, ButtonBorderStyle.Dotted, Color.Black, 3, ButtonBorderStyle.Dotted);
            }
        }

        /// <summary>
        /// Writes colors into indexes 0 and 1 of the button's existing blend arrays rather than
        /// replacing them; the hover and click arrays have two entries from the designer.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            button.Font = font;
            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;
            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

            if (enabled)
            {
                button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;
                button.Left3DBorderColor1 = this.line3DStartColor;
                button.Left3DBorderColor2 = this.line3DEndColor;
                button.UseDisabledText = false;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = this.controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = this.line3DInactiveStartColor;
                button.Left3DBorderColor2 = this.line3DInactiveEndColor;
                button.UseDisabledText = false;
            }
            // Called after the fill colors change and before Enabled is set.
            button.UpdateDimBlends();
            button.Enabled = enabled;
        }

        /// <summary>
        /// The fill runs from a darkened copy of the swatch color to the color itself, and dimming
        /// is on only when the swatch is enabled.
        /// </summary>
        private void InitializeColorButton(SharpButton button, Color color, bool enabled)
        {
            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

            button.UseDimming = enabled;
            // Example: (200,150,50) gives a start color of (100,50,0).
            button.ColorFillBlend.iColor[0] = DimTheColor(color, -100);
            button.ColorFillBlend.iColor[1] = color;

            button.Enabled = enabled;

            button.UpdateDimBlends();
        }


        /// <summary>
        /// Adds DimDegree to each channel and clamps to 0..255; the result is built from RGB alone,
        /// so it is fully opaque whatever the input alpha.
        /// </summary>
        private Color DimTheColor(Color DimColor, int DimDegree)
        {
            // Transparent and a zero degree pass through unchanged.
            if (DimColor == Color.Transparent || DimDegree == 0)
                return DimColor;
            else
            {
                int r = DimColor.R + DimDegree;
                int g = DimColor.G + DimDegree;
                int b = DimColor.B + DimDegree;
                if (r > 255) r = 255;
                if (g > 255) g = 255;
                if (b > 255) b = 255;
                if (r < 0) r = 0;
                if (g < 0) g = 0;
                if (b < 0) b = 0;
                return Color.FromArgb(r, g, b);
            }
        }

        /// <summary>
        /// Shared click handler for all eight swatches; the swatch button's Tag gives the color
        /// index.
        /// </summary>
        private void ColorButtonClick(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            int index = -1;
            if(sender is SharpButton)
            {
                string strIndex = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();

                // TryParse writes 0 when parsing fails, so an empty Tag on a SharpButton yields
                // color index 0; only a sender that is not a SharpButton keeps -1.
                int.TryParse(strIndex, out index);
            }

            if (index >= 0)
            {
                int tmpIndex;
                int outIndex = -1;
                // Parsed the same way as in ResetHightlight; no event is raised without a
                // non-negative section index.
                if (int.TryParse((string)this.Tag, out tmpIndex)) outIndex = tmpIndex;
                if (outIndex >= 0)
                {
                    OnColorSelected?.Invoke(outIndex, index);
                }
            }
        }

        /// <summary>
        /// Forwards a key button click as OnColorSelectorClicked with this control's section index.
        /// </summary>
        private void FKeySelector_ClickButtonArea(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            int index;
            int outIndex = -1;
            if (int.TryParse((string)this.Tag, out index)) outIndex = index;
            if (outIndex >= 0)
            {
                OnColorSelectorClicked?.Invoke(outIndex);
            }
        }
    }
}
