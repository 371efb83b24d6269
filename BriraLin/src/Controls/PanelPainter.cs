using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// Background and border drawing shared by the library's panels and labels.
    /// </summary>
    internal static class PanelPainter
    {
        /// <summary>
        /// Fills rect: with the Fill when its style draws something, otherwise with a vertical
        /// gradient from start to end (when both are set and not transparent), otherwise nothing.
        /// </summary>
        public static void PaintBackground(Graphics g, Rectangle rect, Fill fill, Color start, Color end)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            if (fill != null && fill.Style != FillStyle.None)
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddRectangle(rect);
                    Brush brush = fill.GetBrush(rect, path);
                    if (brush != null)
                    {
                        using (brush)
                            g.FillPath(brush, path);
                        return;
                    }
                }
            }

            if (start.IsEmpty || end.IsEmpty || (start.A == 0 && end.A == 0))
                return;

            if (start == end)
            {
                using (SolidBrush brush = new SolidBrush(start))
                    g.FillRectangle(brush, rect);
                return;
            }

            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(rect.X, rect.Y - 1, rect.Width, rect.Height + 2), start, end, LinearGradientMode.Vertical))
                g.FillRectangle(brush, rect);
        }

        /// <summary>
        /// Width in pixels of a border drawn with the given size (0 for no border).
        /// </summary>
        public static int BorderWidth(BorderAppearance appearance, BorderSize size)
        {
            if (appearance == BorderAppearance.None || size == BorderSize.None)
                return 0;
            switch (size)
            {
                case BorderSize.Etched:
                case BorderSize.Double:
                case BorderSize.Normal:
                case BorderSize.BORDER_SIZE_NORMAL:
                case BorderSize.OneAndHalf:
                case BorderSize.OnePixelInset:
                    return 2;
                case BorderSize.Thick:
                case BorderSize.Three:
                    return 3;
                case BorderSize.SixPixels:
                    return 6;
                default:
                    return 1;
            }
        }

        private static bool Has(BorderAppearance appearance, BorderAppearance side)
        {
            // Values past the four side flags name styles that draw every side.
            if ((int)appearance > (int)BorderAppearance.All)
                return true;
            return (appearance & side) == side;
        }

        /// <summary>
        /// Draws the sides named by appearance: the outer line in outer colour, and for borders
        /// two or more pixels wide an inner line in inner colour.
        /// </summary>
        public static void PaintBorder(Graphics g, Rectangle rect, BorderAppearance appearance, BorderSize size, Color outer, Color inner)
        {
            int width = BorderWidth(appearance, size);
            if (width == 0 || rect.Width <= 0 || rect.Height <= 0)
                return;

            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.None;
            for (int i = 0; i < width; i++)
            {
                Color color = (i == 0 || inner.IsEmpty) ? outer : inner;
                if (color.IsEmpty || color.A == 0)
                    continue;
                using (Pen pen = new Pen(color))
                {
                    int l = rect.Left + i, t = rect.Top + i, r = rect.Right - 1 - i, b = rect.Bottom - 1 - i;
                    if (r < l || b < t)
                        break;
                    if (Has(appearance, BorderAppearance.Top)) g.DrawLine(pen, l, t, r, t);
                    if (Has(appearance, BorderAppearance.Bottom)) g.DrawLine(pen, l, b, r, b);
                    if (Has(appearance, BorderAppearance.Left)) g.DrawLine(pen, l, t, l, b);
                    if (Has(appearance, BorderAppearance.Right)) g.DrawLine(pen, r, t, r, b);
                }
            }
            g.SmoothingMode = old;
        }
    }
}
