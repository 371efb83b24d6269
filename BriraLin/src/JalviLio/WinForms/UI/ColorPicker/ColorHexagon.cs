using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JalviLio.WinForms.UI.ColorPicker
{
	/// <summary>
	/// Honeycomb of standard colours: white in the middle, rings of hues that get darker and more
	/// saturated outwards, and, below it, a row of greys from white to black. ShowStandardColors
	/// and ShowGradientColors switch the two parts on and off. A click picks a cell; the arrow keys
	/// move to the neighbouring cell.
	/// </summary>
	public class ColorHexagon : UserControl
	{
		public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs args);

		public event ColorChangedEventHandler ColorChanged;

		private const int Rings = 6;
		private const int GreyCount = 15;

		private class Cell
		{
			public Color Color;
			public PointF Center;
			public PointF[] Outline;
		}

		private readonly List<Cell> cells = new List<Cell>();
		private bool showStandardColors = true;
		private bool showGradientColors = true;
		private Color selectedColor = Color.Empty;

		public ColorHexagon()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		[DefaultValue(true)]
		public bool ShowStandardColors
		{
			get { return showStandardColors; }
			set { showStandardColors = value; cells.Clear(); Invalidate(); }
		}

		[DefaultValue(true)]
		public bool ShowGradientColors
		{
			get { return showGradientColors; }
			set { showGradientColors = value; cells.Clear(); Invalidate(); }
		}

		/// <summary>
		/// The picked colour; Empty when no cell is picked.
		/// </summary>
		public Color SelectedColor
		{
			get { return selectedColor; }
			set
			{
				if (selectedColor.ToArgb() == value.ToArgb() && selectedColor.IsEmpty == value.IsEmpty)
					return;
				selectedColor = value;
				Invalidate();
				ColorChanged?.Invoke(this, new ColorChangedEventArgs(selectedColor));
			}
		}

		/// <summary>
		/// Arrow keys move the selection to the nearest cell in that direction; with nothing
		/// selected the first cell is picked.
		/// </summary>
		public void ProcessKeyboard(Keys key)
		{
			EnsureLayout();
			if (cells.Count == 0)
				return;
			Cell current = FindCell(selectedColor);
			if (current == null)
			{
				SelectedColor = cells[0].Color;
				return;
			}
			Cell best = null;
			double bestDistance = double.MaxValue;
			foreach (Cell cell in cells)
			{
				float dx = cell.Center.X - current.Center.X;
				float dy = cell.Center.Y - current.Center.Y;
				bool inDirection =
					(key == Keys.Left && dx < -0.5f && Math.Abs(dy) <= Math.Abs(dx)) ||
					(key == Keys.Right && dx > 0.5f && Math.Abs(dy) <= Math.Abs(dx)) ||
					(key == Keys.Up && dy < -0.5f) ||
					(key == Keys.Down && dy > 0.5f);
				if (!inDirection)
					continue;
				double distance = dx * dx + dy * dy;
				if (distance < bestDistance)
				{
					bestDistance = distance;
					best = cell;
				}
			}
			if (best != null)
				SelectedColor = best.Color;
		}

		protected override void OnResize(EventArgs e)
		{
			cells.Clear();
			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			EnsureLayout();
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Cell selected = FindCell(selectedColor);
			foreach (Cell cell in cells)
			{
				using (SolidBrush brush = new SolidBrush(cell.Color))
					e.Graphics.FillPolygon(brush, cell.Outline);
			}
			if (selected != null)
			{
				using (Pen outer = new Pen(Color.Black, 3))
				using (Pen inner = new Pen(Color.White, 1))
				{
					e.Graphics.DrawPolygon(outer, selected.Outline);
					e.Graphics.DrawPolygon(inner, selected.Outline);
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			EnsureLayout();
			foreach (Cell cell in cells)
			{
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddPolygon(cell.Outline);
					if (path.IsVisible(e.Location))
					{
						SelectedColor = cell.Color;
						return;
					}
				}
			}
		}

		private Cell FindCell(Color color)
		{
			if (color.IsEmpty)
				return null;
			foreach (Cell cell in cells)
				if (cell.Color.ToArgb() == color.ToArgb())
					return cell;
			return null;
		}

		/// <summary>
		/// Lays the cells out for the current size: the honeycomb (1 + 6 + 12 + ... cells, 127 for
		/// six rings) fills the width, the grey row sits under it.
		/// </summary>
		private void EnsureLayout()
		{
			if (cells.Count > 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0)
				return;

			float width = ClientSize.Width;
			float height = ClientSize.Height;
			// A pointy-top hexagon of radius r is sqrt(3) r wide; the honeycomb is 2 * Rings + 1
			// cells wide.
			float greyRowHeight = showGradientColors ? (showStandardColors ? height * 0.18f : height) : 0f;
			float combHeight = showStandardColors ? height - greyRowHeight : 0f;

			if (showStandardColors)
			{
				float r = Math.Min(width / ((2 * Rings + 1) * (float)Math.Sqrt(3)), combHeight / (1.5f * 2 * Rings + 2));
				float cx = width / 2f;
				float cy = combHeight / 2f;
				// Axial coordinates (q, s) within distance Rings of the centre.
				for (int ring = 0; ring <= Rings; ring++)
				{
					List<int[]> ringCells = RingCoordinates(ring);
					for (int i = 0; i < ringCells.Count; i++)
					{
						int q = ringCells[i][0], s = ringCells[i][1];
						float x = cx + r * (float)Math.Sqrt(3) * (q + s / 2f);
						float y = cy + r * 1.5f * s;
						Color color;
						if (ring == 0)
							color = Color.White;
						else
						{
							double hue = (double)i / ringCells.Count;
							double lightness = 0.9 - 0.6 * ring / Rings;
							color = HslColor.FromAhsl(hue, 1.0, lightness).RgbValue;
						}
						cells.Add(MakeCell(color, new PointF(x, y), r));
					}
				}
			}

			if (showGradientColors)
			{
				float r = Math.Min(width / (GreyCount * (float)Math.Sqrt(3)), greyRowHeight / 2f);
				float startX = (width - GreyCount * r * (float)Math.Sqrt(3)) / 2f + r * (float)Math.Sqrt(3) / 2f;
				float y = combHeight + greyRowHeight / 2f;
				for (int i = 0; i < GreyCount; i++)
				{
					int level = MathExtensions.Round(255.0 * (GreyCount - 1 - i) / (GreyCount - 1));
					cells.Add(MakeCell(Color.FromArgb(255, level, level, level), new PointF(startX + i * r * (float)Math.Sqrt(3), y), r));
				}
			}
		}

		private static List<int[]> RingCoordinates(int ring)
		{
			List<int[]> result = new List<int[]>();
			if (ring == 0)
			{
				result.Add(new int[] { 0, 0 });
				return result;
			}
			int[][] directions = { new[] { 1, 0 }, new[] { 1, -1 }, new[] { 0, -1 }, new[] { -1, 0 }, new[] { -1, 1 }, new[] { 0, 1 } };
			int q = -ring, s = ring;
			for (int side = 0; side < 6; side++)
			{
				for (int step = 0; step < ring; step++)
				{
					result.Add(new int[] { q, s });
					q += directions[side][0];
					s += directions[side][1];
				}
			}
			return result;
		}

		private static Cell MakeCell(Color color, PointF center, float radius)
		{
			PointF[] outline = new PointF[6];
			for (int i = 0; i < 6; i++)
			{
				double angle = Math.PI / 180 * (60 * i - 30);
				outline[i] = new PointF(center.X + radius * (float)Math.Cos(angle), center.Y + radius * (float)Math.Sin(angle));
			}
			return new Cell { Color = color, Center = center, Outline = outline };
		}
	}
}
