/*
 * Provides three skin painters stacked by inheritance, each overriding only the drawing steps it
 * changes: SkinPainterPP adjusts its base's header frame and splitter, SkinPainterPP2013 leaves
 * several parts undrawn and marks items, buttons and the header with flat fills, and
 * SkinPainterPP2016 adds per-theme colors and an optional fluent style with rounded corners. The
 * draw methods read the BtnColor, WndColor and isFluent values that InitThemeColor sets, so colors
 * follow its most recent call. Every method paints onto the Graphics it is given and takes layout,
 * theme and highlight state from the shared pane.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    /// <summary>
    /// Changes only the header border and the splitter; every other part is painted by SkinPainter.
    /// </summary>
    internal class SkinPainterPP : SkinPainter
    {

        #region SkinPainterPP
        internal SkinPainterPP(ADXContainerControl owner) : base(owner)
        {
        }

        /// <summary>
        /// Draws nothing when newDesign is set or width is zero or negative. With the default
        /// preset it draws a raised 3D frame on all four sides. Otherwise it draws a flat
        /// WndColor.Border frame, except under v2003, where nothing is drawn.
        /// </summary>
        internal override void DrawHeaderBorder(Graphics dc, Rectangle rect, int width)
        {
            if (!newDesign && width > 0)
            {
                // The rectangle is one pixel narrower than rect, so the right edge of the frame
                // falls inside the area instead of on the column just past it.
                Rectangle rcRect = new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height);
                if (pane.Preset == AdxTaskPanePreset.tpsDefault)
                {
                    this.DrawFrame3D(dc, rcRect, width, Border3DStyle.RaisedInner,
                        Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
                }
                else if (appVersion != ADXHostVersion.v2003)
                    DrawFrame(dc, rcRect, width, WndColor.Border);
            }
        }

        internal override void DrawSplitter(Graphics dc, Rectangle rect)
        {
            // Only v2007 replaces the splitter with a gradient; every other host version keeps the
            // base drawing.
            switch (appVersion)
            {
                case ADXHostVersion.v2007:
                    DrawGradient(dc, rect);
                    break;
                default:
                    base.DrawSplitter(dc, rect);
                    break;
            }
        }
        #endregion
    }

    /// <summary>
    /// Gives a flat look: header border, minimize glyph, separators and the outer border are
    /// overridden with empty bodies, so nothing is drawn for them, and state is shown by solid
    /// fills in the BtnColor values.
    /// </summary>
    internal class SkinPainterPP2013 : SkinPainterPP
    {

        #region SkinPainterPP2013
        internal SkinPainterPP2013(ADXContainerControl owner) : base (owner)
        {
        }

        /// <summary>
        /// Runs the base setup first and then overwrites only the four button colors. Begin and End
        /// get the same value, so any code that blends from Begin to End produces one solid color.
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
        /// Paints one row of the task menu: a fill, then an optional icon in a left column, then
        /// the caption. The fill comes before the index and handle checks, so a row with a negative
        /// index or a zero AppHandle still gets its fill but shows no icon or text.
        /// </summary>
        internal override void DrawMenuItem(Graphics dc, MenuItem menuItem, Rectangle rect, Font font, DrawItemState state, AdxTaskPanePreset preset)
        {
            // Width of the icon column, 1.2 times the row height, rounded. For example, a row
            // height of 20 gives a 24-pixel column.
            int iconRect = (int)Math.Round((double)pane.TaskMenuItemHeight * 1.2);
            bool highLight = pane.IsItemHighlight(menuItem.Index);

            Graphics dcBuf = dc;
            SolidBrush textBrush = new SolidBrush(Color.Black);

            // The bitwise test picks out the Selected flag even when other DrawItemState flags are
            // set. A row highlighted by the pane gets the same focus fill as a selected row.
            if ((((int)state) & (int)DrawItemState.Selected) == (int)DrawItemState.Selected | highLight)
                FillColor(dc, rect, BtnColor.FocusedBegin);
            else
                FillColor(dc, rect, WndColor.Background);

            int index = menuItem.Index;
            // The brush is disposed on each early return because it was created before these
            // checks.
            if (index < 0) { textBrush.Dispose(); return; }
            ADXContainerItem item = pane.ContainerForm[index];
            if (item.Param.AppHandle == IntPtr.Zero) { textBrush.Dispose(); return; }

            if (item.Icon != null)
            {
                int cx = pane.TaskIconWidth;
                int cy = pane.TaskIconHeight;

                // Centers the icon in the column with integer division. With a column of 24, a row
                // height of 20 and a 16x16 icon, the icon sits 4 pixels from the left and 2 from
                // the top.
                Rectangle iconRc = new Rectangle(rect.Left + (iconRect - cx) / 2, rect.Top + (pane.TaskMenuItemHeight - cy) / 2, cx, cy);

                dcBuf.DrawImage(item.Icon, iconRc);
            }

            string text = item.Param.Caption;
            // A new Font is built in both branches, so disposing it after drawing never disposes
            // the caller's font.
            Font boldFont = menuItem.DefaultItem ? new Font(font, FontStyle.Bold) : new Font(font, font.Style);
            SizeF textSize = dc.MeasureString(text, font);

            textBrush.Color = Color.FromArgb(59, 59, 59);
            // Text begins TaskButtonOffset pixels past the icon column. It is centered vertically
            // using the height measured with the regular font.
            dcBuf.DrawString(text, boldFont, textBrush, new PointF((float)(pane.TaskButtonOffset + rect.Left + iconRect), rect.Top + (rect.Height - textSize.ToSize().Height) / 2));

            boldFont.Dispose();
            if (textBrush != null) textBrush.Dispose();
        }

        internal override void DrawHeaderMinimize(Graphics dc, Rectangle rect, int BorderSize)
        {
        }

        /// <summary>
        /// Focused items get the focus fill and Down or Selected items get the selection fill. In
        /// any other state the item is filled only when the pane reports it as highlighted;
        /// otherwise nothing is painted and the existing background shows.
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
        /// The splitter button is handed whole to DrawSplitterButton. Other buttons get a state
        /// fill and then their glyph, cut from the skin bitmap at the rectangle GetSkinRect returns
        /// and placed by GetImageRect.
        /// </summary>
        internal override void DrawPaneButton(Graphics dc, Rectangle btnRect, ADXDrawControlType btnImage, ADXDrawControlState state, float alpha)
        {
            if (btnImage == ADXDrawControlType.Splitter)
            {
                DrawSplitterButton(dc, btnRect, state);
                return;
            }
            // States without a case, such as Up or Disabled, get no fill, so the glyph is drawn
            // over whatever is already there.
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
            // Disabled glyphs use the DrawImage overload with an extra 0.5f argument; all other
            // states use the overload without it.
            if (state == ADXDrawControlState.Disabled)
                DrawImage(dc, GetImageRect(btnRect, rectImg), rectImg, 0.5f);
            else
                DrawImage(dc, GetImageRect(btnRect, rectImg), rectImg);
        }

        internal override void DrawSeparator(Graphics dc, Rectangle rect)
        {
        }

        /// <summary>
        /// The header is painted only while highlighted; otherwise it keeps the background already
        /// drawn.
        /// </summary>
        internal override void DrawHeader(Graphics dc, Rectangle rect, int BorderSize)
        {
            if (pane.IsHeaderHighlight()) FillColor(dc, rect, BtnColor.FocusedBegin);
        }

        protected internal override void DrawBackGround(Graphics dc, Rectangle rect)
        {
            // Offset into the background part of the skin bitmap, derived from the theme's integer
            // value. For example, a value of 29 gives 10, 28 gives 5, and 27 gives 0.
            int dist = 10 - (29 - (int)pane.ThemeIndex) * 5;
            bool rslt = false;
            Color clr = pane.BackColor;

            Rectangle resRect = GetSkinRect(AdxSkinPartKind.BackGround, ADXDrawControlState.Up);
            // Top and Bottom layouts take a single pixel from the top or bottom row of the
            // background part, at that offset. Every other layout tries the host gradient instead.
            switch (pane.FormLayout)
            {
                case ADXWindowLayout.Top:
                    clr = SkinResourceBitmap.GetPixel(resRect.X + dist, resRect.Y);
                    break;
                case ADXWindowLayout.Bottom:
                    clr = SkinResourceBitmap.GetPixel(resRect.X + dist, resRect.Bottom - 1);
                    break;
                default:
                    rslt = DrawHostGradient(dc, rect, dist);
                    break;
            }
            // Top and Bottom always reach this fill with the sampled color, because rslt stays
            // false for them. Other layouts fall back to pane.BackColor only when DrawHostGradient
            // returns false.
            if (!rslt)
                FillColor(dc, rect, clr);
        }

        internal override void DrawBorder(Graphics dc, Rectangle rect, int depth)
        {
        }

        #endregion
    };

    /// <summary>
    /// Adds theme-specific colors, and, when isFluent and pane.IsSupportFluent() both hold, a
    /// fluent style: a FluentBack fill behind a rounded FluentFront panel.
    /// </summary>
    internal class SkinPainterPP2016 : SkinPainterPP2013
    {

        #region SkinPainterPP2016
        internal SkinPainterPP2016(ADXContainerControl owner) : base(owner)
        {
        }

        /// <summary>
        /// The base call sets the 2013 button colors, but every branch below sets all four BtnColor
        /// values again, so for this painter they always come from the switch. isFluent is also
        /// reassigned in every branch.
        /// </summary>
        internal override void InitThemeColor(ThemeColorIndex index)
        {
            base.InitThemeColor(index);
            switch (pane.ThemeIndex)
            {
                //Office 2016
                case ThemeColorIndex.Office2016_DarkGray:
                    // isFluent is true when either check passes. The string argument selects the
                    // host that AdxMSOTheme.IsFluent2016 checks.
                    isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("powerpoint");
                    BtnColor.FocusedBegin = Color.FromArgb(210, 71, 38);
                    BtnColor.FocusedEnd = Color.FromArgb(210, 71, 38);

                    BtnColor.SelectedBegin = Color.FromArgb(184, 59, 29);
                    BtnColor.SelectedEnd = Color.FromArgb(184, 59, 29);

                    WndColor.FluentBack = Color.FromArgb(82, 82, 82);
                    WndColor.FluentFront = Color.FromArgb(77, 77, 77);
                    WndColor.Background = isFluent ? Color.FromArgb(46, 46, 46) : OfficeColor.cl2016DarkWndBack;
                    WndColor.Border = OfficeColor.cl2016DarkWndBorder;
                    break;
                case ThemeColorIndex.Office2016_Black:
                    isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("powerpoint");
                    BtnColor.FocusedBegin = Color.FromArgb(210, 71, 38);
                    BtnColor.FocusedEnd = Color.FromArgb(210, 71, 38);

                    BtnColor.SelectedBegin = Color.FromArgb(184, 59, 29);
                    BtnColor.SelectedEnd = Color.FromArgb(184, 59, 29);

                    WndColor.FluentBack = Color.FromArgb(8, 8, 8);
                    WndColor.FluentFront = Color.FromArgb(41, 41, 41);
                    WndColor.Background = isFluent ? Color.FromArgb(10, 10, 10) : OfficeColor.cl2016BlackWndBack;
                    WndColor.Border = OfficeColor.cl2016BlackWndBorder;
                    break;
                // Unlike the dark cases, the White and default branches leave WndColor.Background
                // as the base set it, unless the fluent override below replaces it.
                case ThemeColorIndex.Office2016_White:
                    isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("powerpoint");
                    BtnColor.FocusedBegin = Color.FromArgb(252, 228, 220);
                    BtnColor.FocusedEnd = Color.FromArgb(252, 228, 220);

                    BtnColor.SelectedBegin = Color.FromArgb(245, 186, 157);
                    BtnColor.SelectedEnd = Color.FromArgb(245, 186, 157);

                    WndColor.FluentBack = Color.FromArgb(240, 240, 240);
                    WndColor.FluentFront = Color.White;
                    WndColor.Border = OfficeColor.cl2016WhiteWndBorder;
                    break;
                default:
                    isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("powerpoint");
                    BtnColor.FocusedBegin = Color.FromArgb(252, 228, 220);
                    BtnColor.FocusedEnd = Color.FromArgb(252, 228, 220);

                    BtnColor.SelectedBegin = Color.FromArgb(245, 186, 157);
                    BtnColor.SelectedEnd = Color.FromArgb(245, 186, 157);

                    WndColor.FluentBack = Color.FromArgb(240, 240, 240);
                    WndColor.FluentFront = Color.White;
                    WndColor.Border = OfficeColor.cl2016ColorfulWndBorder;
                    break;
            }
            // Fluent mode needs both the flag from the theme check and the pane's own support.
            // Only then does the window background take the FluentFront color.
            if (isFluent && pane.IsSupportFluent())
                WndColor.Background = WndColor.FluentFront;
        }

        /// <summary>
        /// In fluent mode the whole area is filled with FluentBack, and DrawMainArea later draws
        /// the lighter panel on top. Otherwise the area gets pane.BackColor and a one-pixel
        /// WndColor.Border line on the edges the layout calls for.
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
                // Left draws the right edge and the top, Right draws the left edge and the top,
                // Top draws the bottom and the top, and Bottom draws only the top. LeftRight, and
                // any layout without a case, draws no line. Lines on the right or bottom use Right
                // - 1 or Bottom - 1 so they stay inside rect.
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
        /// The state argument is not read; the color depends only on the theme. Colorful,
        /// MediumGray and White get dark gray, DarkGray and Black get white, and any other theme
        /// gets black.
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
        /// The base draws the main area first. In fluent mode a rounded panel is then drawn over
        /// it, with WndColor.Border for its outline and FluentFront for its fill, and
        /// pane.GetDPISize(6) supplies the corner size.
        /// </summary>
        internal override void DrawMainArea(Graphics dc, Rectangle rect)
        {
            base.DrawMainArea(dc, rect);
            if (isFluent && pane.IsSupportFluent())
            {
                // The right and bottom edges are pulled in by one pixel so the outline stays
                // inside the original area. Rectangle is a struct, so the caller's value is
                // unchanged.
                rect.Width--;
                rect.Height--;
                // The smoothing mode stays set on dc after this method returns.
                dc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                int dist = pane.GetDPISize(6);

                DrawRoundedRect(dc, rect, dist, WndColor.Border, WndColor.FluentFront);
            }
        }
        #endregion
    }
}
