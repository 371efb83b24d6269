/*
 * Gives the pane a flat look on top of SkinPainterXL. InitThemeColor sets a single hover (Focused)
 * color and a single pressed (Selected) color, and the drawing overrides fill with them or draw
 * nothing, so header frames, separators, borders and minimized headers are dropped. The background
 * is the pane's BackColor plus thin WndColor.Border lines on the edges chosen by FormLayout; these
 * lines are skipped under the DarkGray theme. Menu items are drawn by hand from ContainerForm
 * entries, and pane text uses one fixed dark gray.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ObroVik.Extensions
{
    //**********************************************************************
    // Purpose: Represents the Painter class for Excel 2013
    //**********************************************************************
    internal class SkinPainterXL2013 : SkinPainterXL
    {
        internal SkinPainterXL2013(ADXContainerControl owner) : base(owner) { }

        #region Color of UI  (Hover\Pressed)
        internal override void InitThemeColor(ThemeColorIndex index)
        {
            // Base colors come first. Only the button colors change, with Begin equal to End so
            // any gradient drawn from them is flat.
            base.InitThemeColor(index);

            BtnColor.FocusedBegin = Color.FromArgb(211, 240, 224);
            BtnColor.FocusedEnd = BtnColor.FocusedBegin;

            BtnColor.SelectedBegin = Color.FromArgb(159, 213, 183);
            BtnColor.SelectedEnd = BtnColor.SelectedBegin;
        }
        #endregion

        #region Drawing

        internal override void DrawHeaderBorder(Graphics dc, Rectangle rect, int width) { }

        internal override void DrawMenuItem(Graphics dc, MenuItem menuItem, Rectangle rect,
            Font font, DrawItemState state, AdxTaskPanePreset preset)
        {
            // The icon column is 1.2 times the item height, rounded. An item height of 25 gives
            // 30, so a 16-pixel-wide icon starts (30 - 16) / 2 = 7 pixels in.
            int ItemHeight = (int)Math.Round((double)pane.TaskMenuItemHeight * 1.2);
            bool selected = pane.IsItemHighlight(menuItem.Index);

            Graphics d2 = dc;
            SolidBrush sb = new SolidBrush(Color.Black);

            // Either the system Selected flag or the pane's own highlight gives the hover fill;
            // all other items are white.
            if ((state & DrawItemState.Selected) == DrawItemState.Selected || selected)
                FillColor(dc, rect, BtnColor.FocusedBegin);
            else
               FillColor(dc, rect, Color.White);

            int index = menuItem.Index;
            // Index is -1 for an item outside any menu, and then only the background is painted.
            if (index >= 0)
            {
                ADXContainerItem item = pane.ContainerForm[index];
                // A zero AppHandle also means background only.
                if (item.Param.AppHandle != IntPtr.Zero)
                {
                    if (item.Icon != null)
                    {
                        int iw = pane.TaskIconWidth;
                        int ih = pane.TaskIconHeight;

                        // The icon is centered vertically in TaskMenuItemHeight rather than in
                        // rect's height. Integer division rounds an odd difference down.
                        Rectangle rm = new Rectangle(rect.Left + (ItemHeight - iw) / 2,
                                              rect.Top + (pane.TaskMenuItemHeight - ih) / 2, iw, ih);
                        d2.DrawImage(item.Icon, rm);
                    }
                    string itemText = item.Param.Caption;
                    // The default item is bold, and the font copy is always disposed once the
                    // caption is drawn.
                    Font newFont = (menuItem.DefaultItem) ? new Font(font, FontStyle.Bold) : new Font(font, font.Style);
                    SizeF ssz = dc.MeasureString(itemText, font);
                    sb.Color = Color.FromArgb(59, 59, 59);
                    // The caption's x lies TaskButtonOffset past the icon column, and its y
                    // centers the measured height in rect.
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
            // Focused gets the hover color, and Selected or Down gets the pressed color. Other
            // states fill only while the pane highlights the item.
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
            // Separators are not special-cased here and are drawn like any other button image.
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

                // The image goes on top of the state fill, and Disabled halves its alpha to 0.5.
                Rectangle rSkin = GetSkinRect(btnImage, state);

                if (state == ADXDrawControlState.Disabled)
                    DrawImage(dc, GetImageRect(btnRect, rSkin), rSkin, 0.5f);
                else
                    DrawImage(dc, GetImageRect(btnRect, rSkin), rSkin);
            }
        }

        internal override void DrawSeparator(Graphics dc, Rectangle rect) { }

        internal override void DrawHeader(Graphics dc, Rectangle rect, int BorderSize)
        {
            // Fills only while highlighted; otherwise the header keeps the background beneath it.
            if (pane.IsHeaderHighlight())
               FillColor(dc, rect, BtnColor.FocusedBegin);
        }

        protected internal override void DrawBackGround(Graphics dc, Rectangle rect)
        {
            FillColor(dc, rect, pane.BackColor);
            // Under DarkGray only the fill is drawn, with no edge lines.
            if (pane.ThemeIndex != ThemeColorIndex.Office2016_DarkGray)
            {
                ADXWindowLayout wl = pane.FormLayout;
                Pen p = new Pen(WndColor.Border);

                // For a 200x100 rect at 0,0 docked Left, the vertical line runs at x = 199 from y
                // 0 to 100, plus the top line. Right draws at x = 0 plus the top line, Top draws
                // at y = 99 plus the top line, and Bottom draws only the top line. Undocked or any
                // other layout draws no lines.
                switch (wl)
                {
                    case ADXWindowLayout.Left:
                        dc.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Top);
                        break;
                    case ADXWindowLayout.Right:
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Left, rect.Bottom);
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Top);
                        break;
                    case ADXWindowLayout.Top:
                        dc.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Top);
                        break;
                    case ADXWindowLayout.Bottom:
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Top);
                        break;
                    case ADXWindowLayout.Undocked:
                        break;
                }

                // The pen is created on each call and disposed here.
                p.Dispose();
            }
        }

        internal override void DrawBorder(Graphics dc, Rectangle rect, int depth) { }

        internal override Color GetPaneTextColor(ADXDrawControlState state)
        {
            // The same text color is used for every theme and state.
            return Color.FromArgb(64, 64, 64);
        }
        #endregion
    }
}
