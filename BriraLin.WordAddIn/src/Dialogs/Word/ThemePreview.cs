/*
 * Paints a fixed sample screen from the colors of a ThemeInfo, with a toolbar, an acquisition
 * panel, a drop-down menu, a dialog with fields and buttons, a popup list and two scrollbars. It
 * can also outline every area that uses one chosen theme part. ShowTheme stores the theme and a
 * derived font and requests a repaint. OnPaint clears the marks dictionary, draws each element
 * from top to bottom, and after each drawing step records through Mark which parts that area
 * shows. DrawMarks then outlines the rectangles recorded for HighlightPart. Marks exist only as a
 * side effect of painting, so a highlight change has to repaint the whole sample.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    internal class ThemePreview : Control
    {
        // Sample-only magnification, applied before the DPI scaling of
        // HostUIContainer.
        private const float Zoom = 1.55f;

        /// <summary>
        /// Converts a length given at 96 DPI into device pixels. It first applies the sample zoom
        /// and rounds, then hands the result to HostUIContainer.ScaleToDpi. For example, S(4)
        /// becomes 4 × 1.55 = 6.2, which rounds to 6, and S(20) becomes exactly 31 before DPI
        /// scaling.
        /// </summary>
        private static int S(int value96)
        {
            return HostUIContainer.ScaleToDpi((int)Math.Round(value96 * Zoom));
        }

        /// <summary>
        /// Null until ShowTheme gets a theme; OnPaint tests it before any C call, because C reads
        /// the theme without a check.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// Owned by this control. ShowTheme and Dispose release it; when it is null, painting falls
        /// back to the control's own Font.
        /// </summary>
        private Font previewFont = null;
        // Areas painted in each part's color; a part may accumulate several
        // rectangles.
        private readonly Dictionary<ThemePartNames, List<Rectangle>> marks
          = new Dictionary<ThemePartNames, List<Rectangle>>();

        /// <summary>
        /// Null means no outlines are drawn; otherwise DrawMarks outlines the rectangles that the
        /// last paint recorded for this part.
        /// </summary>
        private ThemePartNames? highlightPart = null;
        public ThemePartNames? HighlightPart
        {
            get { return highlightPart; }
            set
            {
                // Assigning the same value again skips Invalidate, so repeated sets cause no extra
                // repaints.
                if (highlightPart != value)
                {
                    highlightPart = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Records an area for a part. Empty or negative rectangles are dropped, so text that
        /// measured to nothing never gets an outline. Duplicates are kept, and each one is
        /// outlined.
        /// </summary>
        private void Mark(ThemePartNames part, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (!marks.TryGetValue(part, out var list))
            {
                list = new List<Rectangle>();
                marks[part] = list;
            }
            list.Add(r);
        }

        /// <summary>
        /// Records the same rectangle once for each listed part; an empty params array records
        /// nothing.
        /// </summary>
        private void Mark(Rectangle r, params ThemePartNames[] parts)
        {
            foreach (var part in parts) Mark(part, r);
        }

        /// <summary>
        /// Outlines each recorded area of the highlighted part with a solid white pen overdrawn by
        /// a dashed black pen, so the outline shows on both dark and light colors. Areas that are
        /// at most stub pixels thick in either direction, such as one-pixel lines and separators,
        /// also get a small triangle pointing at them. It returns at once when no part is
        /// highlighted or the part has no areas in the last paint.
        /// </summary>
        private void DrawMarks(Graphics g)
        {
            if (!highlightPart.HasValue || !marks.TryGetValue(highlightPart.Value, out var areas)) return;
            // Pen width is at least 2 pixels even when the scaled value is smaller.
            int w = Math.Max(2, S(2));
            int stub = S(7), arm = S(10);
            var old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var white = new Pen(Color.White, w))
            using (var black = new Pen(Color.Black, w) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                foreach (var area in areas)
                {
                    // Grows the outline past the area by the pen width plus one, so the stroke
                    // surrounds the colored pixels instead of covering them.
                    var rect = Rectangle.Inflate(area, w + 1, w + 1);
                    // Clamps the outline to the client area shrunk by half the pen width plus one,
                    // so a frame around a full-width area such as the toolbar stays entirely
                    // visible; an outline clamped to nothing is skipped.
                    rect = Rectangle.Intersect(rect, Rectangle.Inflate(ClientRectangle, -(w / 2 + 1), -(w / 2 + 1)));
                    if (rect.Width <= 0 || rect.Height <= 0) continue;
                    g.DrawRectangle(white, rect);
                    g.DrawRectangle(black, rect);
                    // Areas larger than stub in both directions are visible enough from the frame
                    // alone; only thin areas go on to get an arrow.
                    if (area.Width > stub && area.Height > stub) continue;
                    // The arrow sits left of the outline if there is room for its arm and the pen
                    // width, otherwise right of it. Its apex touches the outline and its base
                    // points away from the area.
                    bool left = rect.Left - arm - w >= 0;
                    int tipX = left ? rect.Left - w : rect.Right + w, dir = left ? -1 : 1;
                    // Centers the arrow on the unclamped area, not on the outline rectangle.
                    int yCenter = area.Top + area.Height / 2;
                    var tip = new[] { new Point(tipX, yCenter), new Point(tipX + dir * arm, yCenter - arm / 2), new Point(tipX + dir * arm, yCenter + arm / 2) };
                    using (var pb = new SolidBrush(Color.White)) g.FillPolygon(pb, tip);
                    using (var pp = new Pen(Color.Black, 1f)) g.DrawPolygon(pp, tip);
                }
            }
            // Restores the caller's smoothing mode so later drawing on the same Graphics is
            // unaffected.
            g.SmoothingMode = old;
        }

        public ThemePreview()
        {
            // The control paints itself fully in OnPaint, double-buffered to avoid flicker, and a
            // resize repaints it because the whole layout depends on Width and Height.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
              ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Passing null clears the preview. The previous font is disposed before it is replaced.
        /// The preview font uses the theme font's family at one unit larger and always regular
        /// style.
        /// </summary>
        public void ShowTheme(ThemeInfo previewTheme)
        {
            theme = previewTheme;
            if (previewFont != null) previewFont.Dispose();
            previewFont = previewTheme == null ? null :
              new Font(previewTheme.Font.FontFamily, previewTheme.Font.Size + 1, FontStyle.Regular);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the font; it is nulled so a later ShowTheme does not
            // dispose it twice.
            if (disposing && previewFont != null)
            {
                previewFont.Dispose();
                previewFont = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Needs a non-null theme; every caller runs inside OnPaint after its null test.
        /// </summary>
        private Color C(ThemePartNames part)
        {
            return theme.GetColorOf(part);
        }

        private static void FillGradient(Graphics g, Rectangle r, Color top, Color bottom)
        {
            // Empty rectangles are skipped because LinearGradientBrush throws for a zero width or
            // height.
            if (r.Width <= 0 || r.Height <= 0) return;
            using (var brush = new LinearGradientBrush(r, top, bottom,
              System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, r);
            }
        }

        /// <summary>
        /// Subtracts one from width and height because DrawRectangle covers one pixel more than the
        /// size passed, so the frame lies inside r.
        /// </summary>
        private static void Frame(Graphics g, Rectangle r, Color color)
        {
            using (var pen = new Pen(color))
            {
                g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
        }

        /// <summary>
        /// Draws one ellipsized, vertically centered line and returns the bounds of the drawn text,
        /// not of r. Callers pass this result to Mark so only the glyphs get outlined. The measured
        /// size is clamped to r, and x follows the alignment flags. For example, in a
        /// 100-pixel-wide r with text measuring 40, centered text starts at r.Left + 30 and
        /// right-aligned text at r.Left + 60.
        /// </summary>
        private static Rectangle Text(Graphics g, string text, Font font, Rectangle r, Color color,
          TextFormatFlags align = TextFormatFlags.Default)
        {
            var flags = align | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
              TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(g, text, font, r, color, flags);
            Size measured = TextRenderer.MeasureText(g, text, font, r.Size, flags);
            measured.Width = Math.Min(measured.Width, r.Width);
            measured.Height = Math.Min(measured.Height, r.Height);
            int x = r.Left;
            if ((align & TextFormatFlags.HorizontalCenter) != 0)
                x = r.Left + (r.Width - measured.Width) / 2;
            else if ((align & TextFormatFlags.Right) != 0)
                x = r.Right - measured.Width;
            return new Rectangle(x, r.Top + (r.Height - measured.Height) / 2, measured.Width, measured.Height);
        }

        /// <summary>
        /// Draws a two-pixel bevel on the top and left sides only: the outer color on the edge row
        /// and column, and the inner color one pixel in. The bottom and right sides are left
        /// untouched.
        /// </summary>
        private void Edge3D(Graphics g, Rectangle r, Color outer, Color inner)
        {
            using (var po = new Pen(outer))
            {
                g.DrawLine(po, r.Left, r.Top, r.Right - 1, r.Top);
                g.DrawLine(po, r.Left, r.Top, r.Left, r.Bottom - 1);
            }
            using (var pi = new Pen(inner))
            {
                g.DrawLine(pi, r.Left + 1, r.Top + 1, r.Right - 2, r.Top + 1);
                g.DrawLine(pi, r.Left + 1, r.Top + 1, r.Left + 1, r.Bottom - 2);
            }
        }

        /// <summary>
        /// Draws a dark line and a light line one pixel after it. When vertical is false, x is used
        /// as the y coordinate and top and bottom as the horizontal start and end, so callers pass
        /// the row first.
        /// </summary>
        private static void Separator(Graphics g, int x, int top, int bottom, Color dark, Color light, bool vertical = true)
        {
            using (var pd = new Pen(dark))
            using (var pl = new Pen(light))
            {
                if (vertical)
                {
                    g.DrawLine(pd, x, top, x, bottom);
                    g.DrawLine(pl, x + 1, top, x + 1, bottom);
                }
                else
                {
                    g.DrawLine(pd, top, x, bottom, x);
                    g.DrawLine(pl, top, x + 1, bottom, x + 1);
                }
            }
        }

        /// <summary>
        /// Adds 20 to each channel, clamped at 255, and keeps alpha; for example 250 becomes 255
        /// and 100 becomes 120.
        /// </summary>
        private static Color Lighten(Color color)
        {
            return Color.FromArgb(color.A,
              Math.Min(255, color.R + 20), Math.Min(255, color.G + 20), Math.Min(255, color.B + 20));
        }

        /// <summary>
        /// Paints a button in one of three states, and inactive takes precedence over highlighted.
        /// Drawing order matters. The gradient comes first, then the divider frame on the outer
        /// edge and the border frame inside it, then the 3D edges over their top and left sides.
        /// After that come the shortcut pane text, the separator and the caption. Every colored
        /// area is recorded with Mark as it is drawn.
        /// </summary>
        private void Button(Graphics g, Rectangle r, string fkey, string label, Font font,
          bool highlighted, bool inactive)
        {
            Color top, bottom, text, border, divider;
            if (inactive)
            {
                top = C(ThemePartNames.ButtonInactiveTop);
                bottom = C(ThemePartNames.ButtonInactiveBottom);
                text = C(ThemePartNames.ButtonInactive);
                border = C(ThemePartNames.ButtonBorder);
                divider = C(ThemePartNames.ButtonDivider);
            }
            else if (highlighted)
            {
                top = Lighten(C(ThemePartNames.ButtonHighlightedTop));
                bottom = Lighten(C(ThemePartNames.ButtonHighlightedBottom));
                text = C(ThemePartNames.ButtonHighlighted);
                border = C(ThemePartNames.ButtonHighlightedBorder);
                divider = C(ThemePartNames.ButtonHighlightedDivider);
            }
            else
            {
                top = C(ThemePartNames.ButtonTop);
                bottom = C(ThemePartNames.ButtonBottom);
                text = C(ThemePartNames.Button);
                border = C(ThemePartNames.ButtonHighlightedBorder);
                divider = C(ThemePartNames.ButtonHighlightedDivider);
            }
            FillGradient(g, r, top, bottom);
            Mark(r, inactive ? new[] { ThemePartNames.ButtonInactiveTop, ThemePartNames.ButtonInactiveBottom, ThemePartNames.ButtonDivider }
              : highlighted ? new[] { ThemePartNames.ButtonHighlightedTop, ThemePartNames.ButtonHighlightedBottom, ThemePartNames.ButtonHighlightedDivider }
              : new[] { ThemePartNames.ButtonTop, ThemePartNames.ButtonBottom, ThemePartNames.ButtonHighlightedDivider });
            Mark(inactive ? ThemePartNames.ButtonBorder : ThemePartNames.ButtonHighlightedBorder, Rectangle.Inflate(r, -1, -1));
            // These one-pixel rows are where Edge3D draws its outer and inner top lines, so each
            // edge color can be highlighted on its own.
            Mark(inactive ? ThemePartNames.ButtonHighlight : ThemePartNames.ButtonShadowDarker, new Rectangle(r.Left, r.Top, r.Width, 1));
            Mark(inactive ? ThemePartNames.ButtonShadowLighter : ThemePartNames.ButtonHighlightDarker, new Rectangle(r.Left + 1, r.Top + 1, r.Width - 2, 1));
            // The divider color frames the outer edge and the border color the pixel just inside
            // it; the 3D edges drawn next cover their top and left sides.
            Frame(g, r, divider);
            Frame(g, Rectangle.Inflate(r, -1, -1), border);
            if (inactive) Edge3D(g, r, C(ThemePartNames.ButtonHighlight), C(ThemePartNames.ButtonShadowLighter));
            else Edge3D(g, r, C(ThemePartNames.ButtonShadowDarker), C(ThemePartNames.ButtonHighlightDarker));
            // Shortcut pane.
            int paneW = S(30);
            var pane = new Rectangle(r.Left, r.Top, paneW, r.Height);
            Mark(inactive ? ThemePartNames.ButtonInactive : highlighted ? ThemePartNames.ButtonHighlighted : ThemePartNames.Button,
              Text(g, fkey, font, pane, text, TextFormatFlags.HorizontalCenter));
            Separator(g, r.Left + paneW, r.Top + 2, r.Bottom - 3, inactive ? C(ThemePartNames.ButtonBorder): C(ThemePartNames.ButtonShadow), inactive ? C(ThemePartNames.ButtonDivider) : C(ThemePartNames.ButtonHighlightLight));
            // The caption starts S(6) past the pane and ends S(2) before the right edge, since its
            // width subtracts S(8) in total.
            var cap = new Rectangle(r.Left + paneW + S(6), r.Top, r.Width - paneW - S(8), r.Height);
            Mark(inactive ? ThemePartNames.ButtonInactive : highlighted ? ThemePartNames.ButtonHighlighted : ThemePartNames.Button,
              Text(g, label, font, cap, text));
            // Covers the two one-pixel separator lines so a highlight of either separator color
            // points at them.
            var sep = new Rectangle(r.Left + paneW, r.Top + 2, 2, r.Height - 5);
            Mark(sep, inactive ? new[] { ThemePartNames.ButtonBorder, ThemePartNames.ButtonDivider }
              : new[] { ThemePartNames.ButtonShadow, ThemePartNames.ButtonHighlightLight });
        }

        // Simplified ScrollBarEx drawn from its palette; hot uses the second set
        // of thumb colors.
        private static void DrawScrollBar(Graphics g, Rectangle r, ScrollBarExPalette palette, bool hot)
        {
            // Draws nothing when the bar is narrower than 4 pixels or shorter than three widths.
            // It needs room for two square arrow pads plus a thumb; for example, a 17-pixel-wide
            // bar needs at least 51 pixels of height.
            if (r.Width < 4 || r.Height < r.Width * 3) return;
            // Shaft edge lines.
            using (var dark = new Pen(palette.BackgroundColors[0]))
            {
                // BackgroundColors[0] lines the shaft at the second and second-to-last columns,
                // and [1] adds a line at the third column.
                g.DrawLine(dark, r.Left + 1, r.Top + 1, r.Left + 1, r.Bottom - 1);
                g.DrawLine(dark, r.Right - 2, r.Top + 1, r.Right - 2, r.Bottom - 1);
            }
            using (var normal = new Pen(palette.BackgroundColors[1]))
                g.DrawLine(normal, r.Left + 2, r.Top + 1, r.Left + 2, r.Bottom - 1);
            // Shaft background as two horizontal gradients.
            var left = new Rectangle(r.Left + 3, r.Top, (r.Width - 3) / 2, r.Height);
            // The right half starts one pixel inside the left half, so the two gradients meet at
            // BackgroundColors[3] with no gap. For a width of 17, left covers 7 columns from x+3
            // and right 7 columns from x+9.
            var right = new Rectangle(left.Right - 1, r.Top, r.Width - left.Width - 3, r.Height);
            FillHorizontal(g, left, palette.BackgroundColors[2], palette.BackgroundColors[3]);
            FillHorizontal(g, right, palette.BackgroundColors[3], palette.BackgroundColors[4]);
            // Selects the row of the two-dimensional ThumbColors array: 0 for normal, 1 for hot.
            int state = hot ? 1 : 0;
            var padColor = palette.ThumbColors[state, 0];
            // Each arrow pad is a square the width of the bar, at the top and the bottom.
            int padSize = r.Width;
            DrawArrow(g, new Rectangle(r.Left, r.Top, r.Width, padSize), true, padColor);
            DrawArrow(g, new Rectangle(r.Left, r.Bottom - padSize, r.Width, padSize), false, padColor);
            // Thumb: a framed left and right half; the right half gets a
            // three-stop blend unless hot, where a contour line is added.
            var thumb = new Rectangle(r.Left + 1, r.Top + padSize + 2, r.Width - 2, Math.Max(padSize, (r.Height - padSize * 2) / 2));
            var faceRect = Rectangle.Inflate(thumb, -1, -1);
            // Despite the names, upper and lower are the left and right halves of the thumb face,
            // one pixel taller than the face.
            var upper = new Rectangle(faceRect.Left, faceRect.Top, faceRect.Width / 2, faceRect.Height + 1);
            var lower = new Rectangle(upper.Right, faceRect.Top, faceRect.Right - upper.Right, faceRect.Height + 1);
            FillHorizontal(g, upper, palette.ThumbColors[state, 1], palette.ThumbColors[state, 2]);
            if (!hot)
            {
                using (var face = new LinearGradientBrush(lower, palette.ThumbColors[state, 4], palette.ThumbColors[state, 5], LinearGradientMode.Horizontal)
                {
                    WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY,
                    InterpolationColors = new System.Drawing.Drawing2D.ColorBlend(3)
                    {
                        Colors = new[] { palette.ThumbColors[state, 4], palette.ThumbColors[state, 6], palette.ThumbColors[state, 5] },
                        Positions = new[] { 0f, 0.5f, 1f }
                    }
                })
                    g.FillRectangle(face, lower);
            }
            else
            {
                FillHorizontal(g, lower, palette.ThumbColors[state, 4], palette.ThumbColors[state, 5]);
                using (var contour = new Pen(palette.ThumbColors[state, 7]))
                    g.DrawLine(contour, faceRect.X, faceRect.Y, faceRect.X, faceRect.Bottom);
            }
            // Index 3 draws the right edge line of the face, and index 0 draws the outer frame
            // last so it covers the edges of both fills.
            using (var lowerEdge = new Pen(palette.ThumbColors[state, 3]))
                g.DrawLine(lowerEdge, faceRect.Right, faceRect.Y, faceRect.Right, faceRect.Bottom);
            using (var frame = new Pen(palette.ThumbColors[state, 0]))
                g.DrawRectangle(frame, thumb.Left, thumb.Top, thumb.Width - 1, thumb.Height - 1);
        }

        /// <summary>
        /// TileFlipXY keeps GDI+ from wrapping the far edge pixel of a gradient back to the start
        /// color.
        /// </summary>
        private static void FillHorizontal(Graphics g, Rectangle r, Color left, Color right)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (var brush = new LinearGradientBrush(r, left, right, LinearGradientMode.Horizontal)
            {
                WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY
            })
                g.FillRectangle(brush, r);
        }

        private static void DrawArrow(Graphics g, Rectangle box, bool up, Color color)
        {
            // The half-width of the base is a quarter of the box width, with a minimum of 2. For a
            // 17-wide box, s = 4, so the base spans cx − 4 to cx + 4, and the apex lies s/2 + 1 =
            // 3 pixels past the center.
            int s = Math.Max(2, box.Width / 4);
            int cx = box.Left + box.Width / 2, cy = box.Top + box.Height / 2;
            var pts = up
              ? new[] { new Point(cx - s, cy + s / 2), new Point(cx + s, cy + s / 2), new Point(cx, cy - s / 2 - 1) }
              : new[] { new Point(cx - s, cy - s / 2), new Point(cx + s, cy - s / 2), new Point(cx, cy + s / 2 + 1) };
            var old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(color)) g.FillPolygon(brush, pts);
            g.SmoothingMode = old;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            // Without a theme, only the background is cleared; marks from the last theme stay in
            // the dictionary but are never drawn.
            if (theme == null)
            {
                g.Clear(BackColor);
                return;
            }
            // Marks are rebuilt on every paint, because the rectangles depend on the current size
            // and the theme.
            marks.Clear();
            Font f = previewFont ?? Font;
            int w = Width;
            int pad = S(6), y = 0;
            g.Clear(C(ThemePartNames.ApplicationBackground));
            // Toolbar strip with the caption and the Find field on its right.
            var toolbar = new Rectangle(0, y, w, S(30));
            // The toolbar has no fill of its own; it shows the cleared application background, so
            // that part is marked here.
            Mark(ThemePartNames.ApplicationBackground, toolbar);
            Mark(ThemePartNames.ToolbarCaption, Text(g, "Toolbar", f,
              new Rectangle(pad, toolbar.Top, w / 2, toolbar.Height), C(ThemePartNames.ToolbarCaption)));
            // The Find field takes the right half of the toolbar, inset S(5) at top and bottom and
            // pad from the right edge.
            var find = new Rectangle(w / 2, toolbar.Top + S(5), w / 2 - pad, toolbar.Height - S(10));
            using (var brush = new SolidBrush(C(ThemePartNames.FindField)))
                g.FillRectangle(brush, find);
            Mark(ThemePartNames.FindField, find);
            Mark(ThemePartNames.Find, Text(g, "Find", f, new Rectangle(find.Left + S(4), find.Top, find.Width - S(4), find.Height),
              C(ThemePartNames.Find)));
            // Acquisition panel with three input panes and separators between them.
            y = toolbar.Bottom + S(4);
            var panel = new Rectangle(pad, y, w - pad * 2, S(32));
            FillGradient(g, panel, C(ThemePartNames.AcquisitionTop), C(ThemePartNames.AcquisitionBottom));
            Mark(panel, new[] { ThemePartNames.AcquisitionTop, ThemePartNames.AcquisitionBottom, ThemePartNames.AcquisitionField });
            // The panel is split into three panes. The first two are equal width with a two-pixel
            // separator after each, and the third takes what is left minus S(5), inset S(2) at top
            // and bottom.
            int pane = (panel.Width - S(4)) / 3;
            var pane1 = new Rectangle(panel.Left + 1, panel.Top + 1, pane, panel.Height - 2);
            FillGradient(g, pane1, C(ThemePartNames.InputTop), C(ThemePartNames.InputBottom));
            Edge3D(g, pane1, C(ThemePartNames.ButtonShadowDarker), C(ThemePartNames.ButtonHighlightDarker));
            Mark(pane1, new[] { ThemePartNames.InputTop, ThemePartNames.InputBottom });
            Mark(ThemePartNames.ButtonShadowDarker, new Rectangle(pane1.Left, pane1.Top, pane1.Width, 1));
            Mark(ThemePartNames.ButtonHighlightDarker, new Rectangle(pane1.Left + 1, pane1.Top + 1, pane1.Width - 2, 1));
            Mark(ThemePartNames.Input, Text(g, "F1 Home", f, pane1, C(ThemePartNames.Input), TextFormatFlags.HorizontalCenter));
            Separator(g, pane1.Right, panel.Top + S(4), panel.Bottom - S(5), C(ThemePartNames.ButtonShadow), C(ThemePartNames.ButtonHighlightLight));
            Mark(new Rectangle(pane1.Right, panel.Top + S(4), 2, panel.Height - S(9)),
              new[] { ThemePartNames.ButtonShadow, ThemePartNames.ButtonHighlightLight });
            var pane2 = new Rectangle(pane1.Right + 2, pane1.Top, pane, pane1.Height);
            Mark(ThemePartNames.Input, Text(g, "F2 Insert", f, pane2, C(ThemePartNames.Input), TextFormatFlags.HorizontalCenter));
            Separator(g, pane2.Right, panel.Top + S(4), panel.Bottom - S(5), C(ThemePartNames.ButtonDarkShadow), C(ThemePartNames.ButtonHighlightLighter));
            Mark(new Rectangle(pane2.Right, panel.Top + S(4), 2, panel.Height - S(9)),
              new[] { ThemePartNames.ButtonDarkShadow, ThemePartNames.ButtonHighlightLighter });
            var pane3 = new Rectangle(pane2.Right + 2, pane1.Top + S(2), panel.Right - pane2.Right - S(5), pane1.Height - S(4));
            FillGradient(g, pane3, C(ThemePartNames.Input1Top), C(ThemePartNames.Input1Bottom));
            Frame(g, pane3, C(ThemePartNames.Input1Border));
            Mark(pane3, new[] { ThemePartNames.Input1Top, ThemePartNames.Input1Bottom, ThemePartNames.Input1Border });
            Mark(ThemePartNames.Input, Text(g, "F3 Layout", f, pane3, C(ThemePartNames.Input), TextFormatFlags.HorizontalCenter));
            // The panel frame is drawn after the panes so it stays on top of their edges.
            Frame(g, panel, C(ThemePartNames.AcquisitionField));
            // Drop-down menu below the panel with a selected first entry and a
            // horizontal separator.
            y = panel.Bottom;
            // The menu hangs directly below the panel, indented S(10) and three fifths of the
            // panel's width.
            var menu = new Rectangle(panel.Left + S(10), y, panel.Width * 3 / 5, S(66));
            FillGradient(g, menu, C(ThemePartNames.MenuTop), C(ThemePartNames.MenuBottom));
            Mark(menu, new[] { ThemePartNames.MenuTop, ThemePartNames.MenuBottom, ThemePartNames.MenuBorder });
            var selected = new Rectangle(menu.Left + 1, menu.Top + 1, menu.Width - 2, S(30));
            FillGradient(g, selected, C(ThemePartNames.MenuSelectedTop), C(ThemePartNames.MenuSelectedBottom));
            Mark(selected, new[] { ThemePartNames.MenuSelectedTop, ThemePartNames.MenuSelectedBottom });
            Mark(ThemePartNames.Input, Text(g, "F1 Open", f, new Rectangle(selected.Left + pad, selected.Top, selected.Width - pad, selected.Height),
              C(ThemePartNames.Input)));
            // The separator is horizontal, so the first argument is its row and the next two its
            // horizontal extent.
            Separator(g, selected.Bottom + S(1), menu.Left + S(4), menu.Right - S(5), C(ThemePartNames.MenuSeparatorDark), C(ThemePartNames.MenuSeparatorLight), false);
            Mark(new Rectangle(menu.Left + S(4), selected.Bottom + S(1), menu.Width - S(9), 2),
              new[] { ThemePartNames.MenuSeparatorDark, ThemePartNames.MenuSeparatorLight });
            var item = new Rectangle(menu.Left + pad, selected.Bottom + S(4), menu.Width - pad, menu.Bottom - selected.Bottom - S(4));
            Mark(ThemePartNames.Input, Text(g, "F2 Save", f, item, C(ThemePartNames.Input)));
            Frame(g, menu, C(ThemePartNames.MenuBorder));
            // Content panel with a stacked section header and two text fields.
            y = menu.Bottom + S(10);
            // The content width leaves S(4) on the right for the shadow, which is offset S(4)
            // right and down.
            var content = new Rectangle(pad, y, w - pad * 2 - S(4), S(124));
            // The shadow belongs to the host window behind the content edges.
            using (var brush = new SolidBrush(Color.FromArgb(110, C(ThemePartNames.ParentBottom))))
                g.FillRectangle(brush, content.Left + S(4), content.Top + S(4), content.Width, content.Height);
            Mark(ThemePartNames.ParentBottom, new Rectangle(content.Right, content.Top + S(4), S(4), content.Height));
            Mark(ThemePartNames.ParentBottom, new Rectangle(content.Left + S(4), content.Bottom, content.Width - S(4), S(4)));
            using (var brush = new SolidBrush(C(ThemePartNames.ContentBackground)))
                g.FillRectangle(brush, content);
            var header = new Rectangle(content.Left, content.Top, content.Width, S(26));
            FillGradient(g, header, C(ThemePartNames.SectionHeaderTop), C(ThemePartNames.SectionHeaderBottom));
            Mark(header, new[] { ThemePartNames.SectionHeaderTop, ThemePartNames.SectionHeaderBottom });
            Mark(ThemePartNames.SectionHeader, Text(g, "Dialog", f, header,
              C(ThemePartNames.SectionHeader), TextFormatFlags.HorizontalCenter));
            Mark(ThemePartNames.SectionHeaderStackedLower, new Rectangle(header.Left, header.Bottom - 2, header.Width, 1));
            Mark(ThemePartNames.SectionHeaderStackedUpper, new Rectangle(header.Left, header.Bottom - 1, header.Width, 1));
            using (var pen = new Pen(C(ThemePartNames.SectionHeaderStackedLower)))
                g.DrawLine(pen, header.Left, header.Bottom - 2, header.Right - 1, header.Bottom - 2);
            using (var pen = new Pen(C(ThemePartNames.SectionHeaderStackedUpper)))
                g.DrawLine(pen, header.Left, header.Bottom - 1, header.Right - 1, header.Bottom - 1);
            int fieldY = header.Bottom + S(6);
            int fieldW = (content.Width - pad * 3) / 2;
            var field1 = new Rectangle(content.Left + pad, fieldY, fieldW, S(20));
            var field2 = new Rectangle(field1.Right + pad, fieldY, fieldW, S(20));
            using (var brush = new SolidBrush(C(ThemePartNames.TextField))) g.FillRectangle(brush, field1);
            using (var brush = new SolidBrush(C(ThemePartNames.ListField))) g.FillRectangle(brush, field2);
            // The background is marked only below the header, because the header gradient covers
            // the top.
            Mark(ThemePartNames.ContentBackground, new Rectangle(content.Left, header.Bottom, content.Width, content.Bottom - header.Bottom));
            // The border part is marked with the whole content rectangle; DrawMarks grows it, so
            // the outline lands just outside the frame.
            Mark(ThemePartNames.ContentBorder, content);
            Mark(ThemePartNames.TextField, field1);
            Mark(ThemePartNames.ListField, field2);
            Mark(ThemePartNames.Content, Text(g, "Text", f, field1, C(ThemePartNames.Content), TextFormatFlags.HorizontalCenter));
            Mark(ThemePartNames.Content, Text(g, "Text", f, field2, C(ThemePartNames.Content), TextFormatFlags.HorizontalCenter));


            // Buttons: normal, hover and inactive.
            int buttonH = S(24);
            // Buttons use the same two-column grid as the fields: pad, column, pad, column, pad.
            int buttonW = (content.Width - pad * 3) / 2;
            int by = field1.Bottom + S(8);
            Button(g, new Rectangle(content.Left + pad, by, buttonW, buttonH), "F1",
                "Button", f, false, false);
            Button(g, new Rectangle(content.Left + pad * 2 + buttonW, by, buttonW, buttonH), "F2",
                "Hover", f, true, false);
            by += buttonH + S(6);
            Button(g, new Rectangle(content.Left + pad, by, buttonW, buttonH), "F3",
                "Inactive", f, false, true);
            // Button with a dashed frame.
            var dashed = new Rectangle(content.Left + pad * 2 + buttonW, by, buttonW, buttonH);
            FillGradient(g, dashed, C(ThemePartNames.DashedFrameTop), C(ThemePartNames.DashedFrameBottom));
            using (var pen = new Pen(C(ThemePartNames.ButtonHighlightedBorder)) {
                DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                g.DrawRectangle(pen, dashed.X, dashed.Y, dashed.Width - 1, dashed.Height - 1);
            Mark(dashed, new[] { ThemePartNames.DashedFrameTop, ThemePartNames.DashedFrameBottom });
            Mark(ThemePartNames.Button, Text(g, "Dashed", f, dashed,
              C(ThemePartNames.Button), TextFormatFlags.HorizontalCenter));
            // The content frame is drawn last so buttons and fields cannot cover it.
            Frame(g, content, C(ThemePartNames.ContentBorder));

            // Popup list with a plain, a selected and an inactive item, next to
            // a normal and a hot scrollbar.
            y = content.Bottom + S(30);
            int rowH = S(22);
            int barW = S(17);
            // The popup is narrowed so that both scrollbars, each barW wide with its gap, fit to
            // its right.
            var popup = new Rectangle(pad, y, w - pad * 2 - S(4) - (barW + pad) * 2, rowH * 3 + S(6));
            // In a short control the popup is cut to end inside the client area, and rows that
            // would then pass its bottom are not drawn.
            if (popup.Bottom > Height) popup.Height = Math.Max(0, Height - popup.Top - 1);
            using (var brush = new SolidBrush(C(ThemePartNames.PopupField)))
                g.FillRectangle(brush, popup);
            Mark(popup, new[] { ThemePartNames.PopupField, ThemePartNames.PopupBorder });
            var rows = new[] { "Item", "Selected item", "Inactive item" };
            for (int i = 0; i < rows.Length; i++)
            {
                var r = new Rectangle(popup.Left + S(3), popup.Top + S(3) + i * rowH, popup.Width - S(6), rowH - 1);
                if (r.Bottom > popup.Bottom) break;
                // Row 0 is a plain item, row 1 is selected and uses the selected text color, and
                // row 2 is inactive and uses its own outer and inner borders.
                var fill = C(i == 1 ? ThemePartNames.PopupSelected : i == 2 ? ThemePartNames.PopupInactive : ThemePartNames.PopupItem);
                var color = C(i == 1 ? ThemePartNames.PopupSelectedText : ThemePartNames.Popup);
                using (var brush = new SolidBrush(fill))
                    g.FillRectangle(brush, r);
                Frame(g, r, C(i == 2 ? ThemePartNames.PopupInactiveBorder : ThemePartNames.PopupItemBorder));
                Frame(g, Rectangle.Inflate(r, -1, -1), C(i == 2 ? ThemePartNames.PopupInactiveInnerBorder : ThemePartNames.PopupItemInnerBorder));
                Mark(r, new[] { i == 1 ? ThemePartNames.PopupSelected : i == 2 ? ThemePartNames.PopupInactive : ThemePartNames.PopupItem,
                    i == 2 ? ThemePartNames.PopupInactiveBorder : ThemePartNames.PopupItemBorder });
                Mark(i == 2 ? ThemePartNames.PopupInactiveInnerBorder : ThemePartNames.PopupItemInnerBorder, Rectangle.Inflate(r, -1, -1));
                Mark(i == 1 ? ThemePartNames.PopupSelectedText : ThemePartNames.Popup,
                  Text(g, rows[i], f, new Rectangle(r.Left + S(6), r.Top, r.Width - S(6), r.Height), color));
            }
            // The caption sits right-aligned in the gap above the popup, S(19) above its top.
            Mark(ThemePartNames.PopupCaption, Text(g, "Popup", f, new Rectangle(popup.Right - S(80), popup.Top - S(19), S(80), S(17)),
              C(ThemePartNames.PopupCaption), TextFormatFlags.Right));
            Frame(g, popup, C(ThemePartNames.PopupBorder));
            // Scrollbars drawn from the palette derived from the theme.
            var palette = ScrollBarExPalette.FromTheme(theme);
            // Both bars take the popup's top and height. The second is offset by one bar width and
            // another S(6) gap.
            DrawScrollBar(g, new Rectangle(popup.Right + S(6), popup.Top, barW, popup.Height), palette, false);
            DrawScrollBar(g, new Rectangle(popup.Right + S(6) * 2 + barW, popup.Top, barW, popup.Height), palette, true);
            var barNormal = new Rectangle(popup.Right + S(6), popup.Top, barW, popup.Height);
            var barHot = new Rectangle(popup.Right + S(6) * 2 + barW, popup.Top, barW, popup.Height);
            // These rectangles match those passed to DrawScrollBar, so the bars are marked even
            // when DrawScrollBar drew nothing because the popup was too short.
            Mark(barNormal, new[] { ThemePartNames.ContentBackground, ThemePartNames.ButtonTop, ThemePartNames.ButtonBottom });
            Mark(barHot, new[] { ThemePartNames.ContentBackground, ThemePartNames.ButtonHighlightedTop, ThemePartNames.ButtonHighlightedBottom });

            // Outlines are drawn last so they lie above every element they point to.
            DrawMarks(g);
        }

    }
}
