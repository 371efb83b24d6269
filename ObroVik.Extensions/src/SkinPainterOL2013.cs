/*
 * Gives the pane a flat look. InitThemeColor replaces the button colors with a single hover
 * (Focused) color and a single pressed (Selected) color, each with Begin equal to End. The drawing
 * overrides fill rectangles with these colors or draw nothing, so frames, separators, borders,
 * shadows and minimized headers disappear. Every override of SkinPainterOL is replaced here
 * without calling it, so none of its version checks run for this painter. Menu items are drawn by
 * hand from the pane's ContainerForm entries, with an icon column and a caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace ObroVik.Extensions
{
    //**********************************************************************
    // Purpose: Represents the Painter class for Outlook 2013
    //**********************************************************************
    internal class SkinPainterOL2013 : SkinPainterOL
    {
        internal SkinPainterOL2013(ADXContainerControl owner) : base(owner) { }

        #region Color of UI  (Hover\Pressed)
        /// <summary>
        /// The base call sets all other theme colors first; only the four button colors are
        /// overwritten afterwards.
        /// </summary>
        internal override void InitThemeColor(ThemeColorIndex index)
        {
            base.InitThemeColor(index);

            BtnColor.FocusedBegin = Color.FromArgb(205, 230, 247);
            BtnColor.FocusedEnd = BtnColor.FocusedBegin;

            BtnColor.SelectedBegin = Color.FromArgb(176, 213, 239);
            BtnColor.SelectedEnd = BtnColor.SelectedBegin;
        }
        #endregion

        #region Drawing

        internal override void DrawHeaderBorder(Graphics dc, Rectangle rect, int width) { }

        internal override void DrawMenuItem(Graphics dc, MenuItem menuItem, Rectangle rect,
            Font font, DrawItemState state, AdxTaskPanePreset preset)
        {
            // The icon column is the item height times 1.2, rounded. A TaskMenuItemHeight of 20
            // gives 24, and a 16-pixel icon then sits (24 - 16) / 2 = 4 pixels from the left.
            int ItemHeight = (int)Math.Round((double)pane.TaskMenuItemHeight * 1.2);
            // An item counts as highlighted when the pane says so, even without the system
            // Selected flag.
            bool selected = pane.IsItemHighlight(menuItem.Index);

            Graphics d2 = dc;
            SolidBrush sb = new SolidBrush(Color.Black);

            if ((state & DrawItemState.Selected) == DrawItemState.Selected || selected)
                FillColor(dc, rect, BtnColor.FocusedBegin);
            else
                FillColor(dc, rect, Color.White);

            int index = menuItem.Index;
            // A MenuItem outside any menu has Index -1, and such an item gets only its background.
            if (index >= 0)
            {
                ADXContainerItem item = pane.ContainerForm[index];
                // Items with a zero AppHandle also get only the background, with no icon or text.
                if (item.Param.AppHandle != IntPtr.Zero)
                {
                    if (item.Icon != null)
                    {
                        int iw = pane.TaskIconWidth;
                        int ih = pane.TaskIconHeight;

                        // Vertical centering uses TaskMenuItemHeight, not rect.Height.
                        Rectangle rm = new Rectangle(rect.Left + (ItemHeight - iw) / 2,
                                              rect.Top + (pane.TaskMenuItemHeight - ih) / 2, iw, ih);
                        d2.DrawImage(item.Icon, rm);
                    }
                    string itemText = item.Param.Caption;
                    // The default item is drawn bold. A copy of the font is made either way and
                    // disposed after drawing.
                    Font newFont = (menuItem.DefaultItem) ? new Font(font, FontStyle.Bold) : new Font(font, font.Style);
                    SizeF ssz = dc.MeasureString(itemText, font);
                    sb.Color = Color.FromArgb(59, 59, 59);
                    // The text starts after TaskButtonOffset plus the icon column and is centered
                    // in rect's height using the measured size.
                    d2.DrawString(itemText, newFont, sb, new PointF(pane.TaskButtonOffset + rect.Left + ItemHeight,
                            (float)(rect.Top + (rect.Height - ssz.ToSize().Height) / 2)));
                    newFont.Dispose();
                }
            }
            if (sb != null) sb.Dispose();
        }

        internal override void DrawHeaderMinimize(Graphics dc, Rectangle rect, int BorderSize) { }

        internal override void DrawGalleryItem(Graphics dc, Rectangle rect, ADXContainerItem item, ADXDrawControlState state, float alpha)
        {
            // Hover fills with the Focused color, and pressed or selected fills with the Selected
            // color. Any other state fills only if the pane highlights the item; otherwise the
            // background shows through.
            switch (state)
            {
                case ADXDrawControlState.Focused:
                    FillColor(dc, rect, BtnColor.FocusedBegin);
                    break;
                case ADXDrawControlState.Selected:
                case ADXDrawControlState.Down:
                    FillColor(dc, rect, BtnColor.SelectedBegin);
                    break;
                default:
                    if (pane.IsItemHighlight(item))
                        FillColor(dc, rect, BtnColor.FocusedBegin);
                    break;
            }
        }

        internal override void DrawPaneButton(System.Drawing.Graphics dc, System.Drawing.Rectangle btnRect,
            ADXDrawControlType btnImage, ADXDrawControlState state, float alpha)
        {
            // Only the splitter has its own helper; separators take the fill-and-image path below
            // like any other button.
            if (btnImage == ADXDrawControlType.Splitter)
                DrawSplitterButton(dc, btnRect, state);
            else
            {
                switch (state)
                {
                    case ADXDrawControlState.Focused:
                        FillColor(dc, btnRect, BtnColor.FocusedBegin);
                        break;
                    case ADXDrawControlState.Down:
                    case ADXDrawControlState.Selected:
                        FillColor(dc, btnRect, BtnColor.SelectedBegin);
                        break;
                }

                // The skin image is drawn over the state fill. A disabled button's image is drawn
                // at 0.5 alpha, and all others at full alpha.
                Rectangle rSkin = GetSkinRect(btnImage, state);

                if (state == ADXDrawControlState.Disabled)
                    DrawImage(dc, GetImageRect(btnRect, rSkin), rSkin, 0.5f);
                else
                    DrawImage(dc, GetImageRect(btnRect, rSkin), rSkin);
            }
        }

        internal override void DrawSeparator(Graphics dc, Rectangle rect) { }

        /// <summary>
        /// Left empty, so the parent's shadow around docked panes is not drawn.
        /// </summary>
        internal override void DrawMainArea(Graphics dc, Rectangle rect) { }

        internal override void DrawHeader(Graphics dc, Rectangle rect, int BorderSize)
        {
            // The header is filled only while the pane reports it highlighted; otherwise it is
            // left untouched.
            if (pane.IsHeaderHighlight())
                FillColor(dc, rect, BtnColor.FocusedBegin);
        }

        protected internal override void DrawBackGround(Graphics dc, Rectangle rect)
        {
            // Fills with the pane's own BackColor whatever the host version.
            FillColor(dc, rect, pane.BackColor);
        }

        internal override void DrawBorder(Graphics dc, Rectangle rect, int depth) { }

        #endregion
    }
}
