using System.Drawing;
using System.Drawing.Drawing2D;

namespace BriraLin.Common
{
	/// <summary>
	/// Draws the small direction arrows of the menus: an isosceles triangle inscribed in a
	/// rectangle, pointing to one side.
	/// </summary>
	public static class Triangle
	{
		public enum TriangleDirection
		{
			Up,
			Down,
			Left,
			Right
		}

		public static PointF[] GetPoints(Rectangle rect, TriangleDirection direction)
		{
			float l = rect.Left, t = rect.Top, r = rect.Right - 1, b = rect.Bottom - 1;
			float cx = l + (r - l) / 2f, cy = t + (b - t) / 2f;
			switch (direction)
			{
				case TriangleDirection.Up:
					return new PointF[] { new PointF(l, b), new PointF(r, b), new PointF(cx, t) };
				case TriangleDirection.Down:
					return new PointF[] { new PointF(l, t), new PointF(r, t), new PointF(cx, b) };
				case TriangleDirection.Left:
					return new PointF[] { new PointF(r, t), new PointF(r, b), new PointF(l, cy) };
				default:
					return new PointF[] { new PointF(l, t), new PointF(l, b), new PointF(r, cy) };
			}
		}

		/// <summary>
		/// Fills the triangle with the brush and outlines it with the pen; smooth draws anti-aliased.
		/// </summary>
		public static void Paint(Graphics g, Rectangle rect, TriangleDirection direction, Brush brush, Pen pen, bool smooth)
		{
			if (rect.Width <= 0 || rect.Height <= 0)
				return;

			PointF[] points = GetPoints(rect, direction);
			SmoothingMode old = g.SmoothingMode;
			g.SmoothingMode = smooth ? SmoothingMode.AntiAlias : SmoothingMode.None;
			if (brush != null)
				g.FillPolygon(brush, points);
			if (pen != null)
				g.DrawPolygon(pen, points);
			g.SmoothingMode = old;
		}
	}
}
