/*
 * Provides two document-host skin painters built on SkinPainterWD, paralleling the presentation
 * painters: SkinPainterWD2013 gives a flat look with solid state fills and several parts left
 * undrawn, and SkinPainterWD2016 adds per-theme colors and the optional fluent style.
 * InitThemeColor fills BtnColor, WndColor and isFluent, which the draw methods then read. Each
 * method paints onto the Graphics it is passed, using layout, theme and highlight data from the
 * pane.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    /// <summary>
    /// Overrides header border, minimize glyph, separator and outer border with empty bodies, so
    /// those parts are not painted.
    /// </summary>
    internal class SkinPainterWD2013 : SkinPainterWD
    {

        #region SkinPainterWD2013
        internal SkinPainterWD2013(ADXContainerControl owner) : base (owner)
        {
        }

        /// <summary>
        /// After the base setup, only the four button colors are replaced, each Begin and End pair
        /// with a single color.
        /// </summary>
        internal override void InitThemeColor(ThemeColorIndex index)
        {
            base.InitThemeColor(index);
            BtnColor.FocusedBegin = Color.FromArgb(211, 240, 224);
            BtnColor.FocusedEnd = Color.FromArgb(211, 240, 224);

            BtnColor.SelectedBegin = Color.FromArgb(159, 213, 183);
            BtnColor.SelectedEnd = Color.FromArgb(159, 213, 183);
        }

        internal override void DrawHeaderBorder(Graphics dc, Rectangle rect, int width)
        {
        }

        /// <summary>
        /// Draws a menu row: a fill, then the icon centered in a column 1.2 times the row height,
        /// then the caption after TaskButtonOffset. The fill is drawn even when the index is
        /// negative or the item has no AppHandle; those rows stop before the icon and text.
        /// </summary>
        internal override void DrawMenuItem(Graphics dc, MenuItem menuItem, Rectangle rect, Font font, DrawItemState state, AdxTaskPanePreset preset)
        {
            int iconRect = (int)Math.Round((double)pane.TaskMenuItemHeight * 1.2);
            bool highLight = pane.IsItemHighlight(menuItem.Index);

            // HotkeyPrefix.Show makes an ampersand in the caption underline the character after it
            // instead of printing the ampersand.
            StringFormat stringFormat = StringFormat.GenericTypographic;
            stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

            Graphics dcBuf = dc;
            SolidBrush textBrush = new SolidBrush(Color.Black);

            // Selected or highlighted rows use the menu icon-area color; all others use the menu
            // item background color. The bitwise test finds Selected among any other state flags.
            Color itemColor = ((((int)state) & (int)DrawItemState.Selected) == (int)DrawItemState.Selected) | highLight ? MenuColor.ItemIconArea : MenuColor.ItemBackground;
            FillColor(dc, rect, itemColor);

            int index = menuItem.Index;
            if (index < 0) { textBrush.Dispose(); return; }
            ADXContainerItem item = pane.ContainerForm[index];
            if (item.Param.AppHandle == IntPtr.Zero) { textBrush.Dispose(); return; }

            if (item.Icon != null)
            {
                int cx = pane.TaskIconWidth;
                int cy = pane.TaskIconHeight;

                Rectangle iconRc = new Rectangle(rect.Left + (iconRect - cx) / 2, rect.Top + (pane.TaskMenuItemHeight - cy) / 2, cx, cy);

                dcBuf.DrawImage(item.Icon, iconRc);
            }

            string text = item.Param.Caption;
            // A non-default item is drawn in Regular style, so any italic or underline in the
            // incoming font is dropped. The new Font is always disposed below.
            Font boldFont = menuItem.DefaultItem ? new Font(font, FontStyle.Bold) : new Font(font, FontStyle.Regular);
            SizeF textSize = dc.MeasureString(text, font);

            textBrush.Color = Color.FromArgb(59, 59, 59);
            // The text rendering hint stays set on dc after the method returns.
            dcBuf.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            dcBuf.DrawString(text, boldFont, textBrush, new PointF((float)(pane.TaskButtonOffset + rect.Left + iconRect), rect.Top + (rect.Height - textSize.ToSize().Height) / 2), stringFormat);

            boldFont.Dispose();
            if (textBrush != null) textBrush.Dispose();
        }

        internal override void DrawHeaderMinimize(Graphics dc, Rectangle rect, int BorderSize)
        {
        }

        /// <summary>
        /// Fills only for Focused, Down or Selected states, or for a highlighted item in any other
        /// state; otherwise the item area is left untouched.
        /// </summary>
        internal override void DrawGalleryItem(Graphics dc, Rectangle rect, ADXContainerItem item, ADXDrawControlState state, float alpha)
        {
            switch (state)
            {
                case ADXDrawControlState.Focused:
                    FillColor(dc, rect, BtnColor.FocusedBegin);
                    break;
                case ADXDrawControlState.Down:
                case ADXDrawControlState.Selected:
                    FillColor(dc, rect, BtnColor.SelectedBegin);
                    break;
                default:
                    if (pane.IsItemHighlight(item)) FillColor(dc, rect, BtnColor.FocusedBegin);
                    break;
            }
        }

        /// <summary>
        /// The splitter is delegated; other buttons get a fill only when Focused, Down or Selected,
        /// and their glyph is then drawn from the skin bitmap. Disabled glyphs use the DrawImage
        /// overload with an extra 0.5f argument.
        /// </summary>
        internal override void DrawPaneButton(Graphics dc, Rectangle btnRect, ADXDrawControlType btnImage, ADXDrawControlState state, float alpha)
        {
            if (btnImage == ADXDrawControlType.Splitter)
            {
                DrawSplitterButton(dc, btnRect, state);
                return;
            }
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
            Rectangle rectImg = GetSkinRect(btnImage, state);
            if (state == ADXDrawControlState.Disabled)
                DrawImage(dc, GetImageRect(btnRect, rectImg), rectImg, 0.5f);
            else
                DrawImage(dc, GetImageRect(btnRect, rectImg), rectImg);
        }

        internal override void DrawSeparator(Graphics dc, Rectangle rect)
        {
        }

        /// <summary>
        /// Fills the header only while the pane reports it highlighted.
        /// </summary>
        internal override void DrawHeader(Graphics dc, Rectangle rect, int BorderSize)
        {
            if (pane.IsHeaderHighlight()) FillColor(dc, rect, BtnColor.FocusedBegin);
        }

        protected internal override void DrawBackGround(Graphics dc, Rectangle rect)
        {
            // Unlike the presentation painter, every layout tries the host gradient, with the same
            // theme-derived offset (a theme value of 29 gives 10, 28 gives 5). pane.BackColor is
            // used only if DrawHostGradient returns false.
            bool rslt = DrawHostGradient(dc, rect, 10 - (29 - (int)pane.ThemeIndex) * 5);
            if (!rslt)
                FillColor(dc, rect, pane.BackColor);
        }

        internal override void DrawBorder(Graphics dc, Rectangle rect, int depth)
        {
        }

        #endregion
    };

    /// <summary>
    /// Adds per-theme button and window colors and the fluent style, which applies only when
    /// isFluent and pane.IsSupportFluent() are both true.
    /// </summary>
    internal class SkinPainterWD2016 : SkinPainterWD2013
    {

        #region SkinPainterWD2016
        internal SkinPainterWD2016(ADXContainerControl owner) : base(owner)
        {
        }

        /// <summary>
        /// All four BtnColor values are set in every branch, so the 2013 values from the base call
        /// never survive. isFluent is recomputed on each call.
        /// </summary>
        internal override void InitThemeColor(ThemeColorIndex index)
        {
            base.InitThemeColor(index);
            switch (pane.ThemeIndex)
            {
                //Office 2016
                case ThemeColorIndex.Office2016_DarkGray:

                    isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("word");

                    BtnColor.FocusedBegin = Color.FromArgb(43, 87, 154);
                    BtnColor.FocusedEnd = Color.FromArgb(43, 87, 154);

                    BtnColor.SelectedBegin = Color.FromArgb(34, 70, 123);
                    BtnColor.SelectedEnd = Color.FromArgb(34, 70, 123);

                    WndColor.FluentBack = Color.FromArgb(82, 82, 82);
                    WndColor.FluentFront = Color.FromArgb(77, 77, 77);
                    WndColor.Background = isFluent ? Color.FromArgb(46, 46, 46) : OfficeColor.cl2016DarkWndBack;
                    WndColor.Border = OfficeColor.cl2016DarkWndBorder;
                    break;
                case ThemeColorIndex.Office2016_Black:
                    isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("word");

                    BtnColor.FocusedBegin = Color.FromArgb(43, 87, 154);
                    BtnColor.FocusedEnd = Color.FromArgb(43, 87, 154);

                    BtnColor.SelectedBegin = Color.FromArgb(34, 70, 123);
                    BtnColor.SelectedEnd = Color.FromArgb(34, 70, 123);

                    WndColor.FluentBack = Color.FromArgb(8, 8, 8);
                    WndColor.FluentFront = Color.FromArgb(41, 41, 41);
                    WndColor.Background = isFluent ? Color.FromArgb(10, 10, 10) : OfficeColor.cl2016BlackWndBack;
                    WndColor.Border = OfficeColor.cl2016BlackWndBorder;
                    break;
                // The White and default branches keep the base WndColor.Background; only the
                // fluent override below can change it.
                case ThemeColorIndex.Office2016_White:
                    isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("word");

                    BtnColor.FocusedBegin = Color.FromArgb(213, 225, 242);
                    BtnColor.FocusedEnd = Color.FromArgb(213, 225, 242);

                    BtnColor.SelectedBegin = Color.FromArgb(163, 189, 227);
                    BtnColor.SelectedEnd = Color.FromArgb(163, 189, 227);

                    WndColor.FluentBack = Color.FromArgb(240, 240, 240);
                    WndColor.FluentFront = Color.White;
                    WndColor.Border = OfficeColor.cl2016WhiteWndBorder;
                    break;
                default:
                    isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("word");
                    BtnColor.FocusedBegin = Color.FromArgb(213, 225, 242);
                    BtnColor.FocusedEnd = Color.FromArgb(213, 225, 242);

                    BtnColor.SelectedBegin = Color.FromArgb(163, 189, 227);
                    BtnColor.SelectedEnd = Color.FromArgb(163, 189, 227);

                    WndColor.FluentBack = Color.FromArgb(240, 240, 240);
                    WndColor.FluentFront = Color.White;
                    WndColor.Border = OfficeColor.cl2016ColorfulWndBorder;
                    break;
            }
            // The background becomes FluentFront only when the theme check and the pane both allow
            // fluent drawing.
            if (isFluent && pane.IsSupportFluent())
                WndColor.Background = WndColor.FluentFront;
        }

        /// <summary>
        /// In fluent mode the area is filled with FluentBack. Otherwise the area is filled with
        /// pane.BackColor and border lines are drawn on the sides set by the layout, with right and
        /// bottom lines placed at Right - 1 and Bottom - 1.
        /// </summary>
        protected internal override void DrawBackGround(Graphics dc, Rectangle rect)
        {
            if (isFluent && pane.IsSupportFluent())
                FillColor(dc, rect, WndColor.FluentBack);
            else
            {
                FillColor(dc, rect, pane.BackColor);
                ADXWindowLayout layout = pane.FormLayout;
                Pen p = new Pen(WndColor.Border);
                switch (layout)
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
                    case ADXWindowLayout.LeftRight:
                        break;
                }
                p.Dispose();
            }
        }
        /// <summary>
        /// The state argument is ignored. Light themes get dark gray text, DarkGray and Black get
        /// white, and other themes get black.
        /// </summary>
        internal override Color GetPaneTextColor(ADXDrawControlState state)
        {
            Color clr = Color.Black;
            switch (pane.ThemeIndex)
            {
                case ThemeColorIndex.Office2016_Colorful:
                case ThemeColorIndex.Office2016_MediumGray:
                case ThemeColorIndex.Office2016_White:
                    clr = Color.FromArgb(59, 59, 59);
                    break;
                case ThemeColorIndex.Office2016_DarkGray:
                case ThemeColorIndex.Office2016_Black:
                    clr = Color.White;
                    break;
            }
            return clr;
        }
        /// <summary>
        /// In fluent mode a rounded FluentFront panel with a WndColor.Border outline is drawn over
        /// the base output, with its corner size from pane.GetDPISize(6).
        /// </summary>
        internal override void DrawMainArea(Graphics dc, Rectangle rect)
        {
            base.DrawMainArea(dc, rect);
            if (isFluent && pane.IsSupportFluent())
            {
                // Shrinking the local copy by one pixel keeps the outline's right and bottom edges
                // inside the area; the caller's rectangle is not changed.
                rect.Width--;
                rect.Height--;
                // High-quality smoothing remains set on dc after this call.
                dc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                int dist = pane.GetDPISize(6);

                DrawRoundedRect(dc, rect, dist, WndColor.Border, WndColor.FluentFront);
            }
        }
        #endregion
    }
}
