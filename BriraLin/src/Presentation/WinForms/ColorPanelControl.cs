using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Presentation.WinForms
{
	/// <summary>
	/// A grid of colour wells (Columns per row, ColorWellSize each, ColorWellPadding apart).
	/// Clicking a well, or moving with the arrow keys and pressing Enter/Space, selects its
	/// colour and raises ColorChanged.
	/// </summary>
	public class ColorPanel : Panel, ISupportInitialize
	{
		public event ColorChangedEventHandler ColorChanged;

		private ColorSet colorSet = ColorSet.Web;
		private ColorSortOrder colorSortOrder = ColorSortOrder.Unsorted;
		private ColorPanelStyle style = ColorPanelStyle.OfficeXP;
		private Size colorWellSize = new Size(16, 16);
		private Size colorWellPadding = new Size(2, 2);
		private int columns = 8;
		private bool showFocus = true;
		private Color[] customColors = new Color[0];
		private List<Color> colors = new List<Color>();
		private Color color = Color.Empty;
		private int hotIndex = -1;
		private int focusIndex = -1;
		private bool initializing = false;

		public ColorPanel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
				   | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			Rebuild();
		}

		[DefaultValue(ColorSet.Web)]
		public ColorSet ColorSet
		{
			get { return colorSet; }
			set { colorSet = value; Rebuild(); }
		}

		[DefaultValue(ColorSortOrder.Unsorted)]
		public ColorSortOrder ColorSortOrder
		{
			get { return colorSortOrder; }
			set { colorSortOrder = value; Rebuild(); }
		}

		[DefaultValue(ColorPanelStyle.OfficeXP)]
		public ColorPanelStyle Style
		{
			get { return style; }
			set { style = value; Invalidate(); }
		}

		public Size ColorWellSize
		{
			get { return colorWellSize; }
			set { colorWellSize = value; Invalidate(); }
		}

		public Size ColorWellPadding
		{
			get { return colorWellPadding; }
			set { colorWellPadding = value; Invalidate(); }
		}

		[DefaultValue(8)]
		public int Columns
		{
			get { return columns; }
			set { columns = Math.Max(1, value); Invalidate(); }
		}

		[DefaultValue(true)]
		public bool ShowFocus
		{
			get { return showFocus; }
			set { showFocus = value; Invalidate(); }
		}

		[Browsable(false)]
		public Color[] CustomColors
		{
			get { return customColors; }
			set { customColors = value ?? new Color[0]; Rebuild(); }
		}

		/// <summary>
		/// The selected colour.
		/// </summary>
		[Browsable(false)]
		public Color Color
		{
			get { return color; }
			set
			{
				if (color == value)
					return;
				color = value;
				Invalidate();
				OnColorChanged(new ColorChangedEventArgs(value));
			}
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			Rebuild();
		}

		private void Rebuild()
		{
			if (initializing)
				return;
			colors = ColorSets.Get(colorSet, customColors);
			ColorSets.Sort(colors, colorSortOrder);
			hotIndex = -1;
			focusIndex = Math.Min(focusIndex, colors.Count - 1);
			Invalidate();
		}

		protected virtual void OnColorChanged(ColorChangedEventArgs e)
		{
			ColorChangedEventHandler handler = ColorChanged;
			if (handler != null)
				handler(this, e);
		}

		private Rectangle WellBounds(int index)
		{
			int row = index / columns, col = index % columns;
			int x = Padding.Left + colorWellPadding.Width + col * (colorWellSize.Width + colorWellPadding.Width);
			int y = Padding.Top + colorWellPadding.Height + row * (colorWellSize.Height + colorWellPadding.Height);
			return new Rectangle(x, y, colorWellSize.Width, colorWellSize.Height);
		}

		private int IndexAt(Point pt)
		{
			for (int i = 0; i < colors.Count; i++)
				if (WellBounds(i).Contains(pt))
					return i;
			return -1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < colors.Count; i++)
			{
				Rectangle r = WellBounds(i);
				if (!e.ClipRectangle.IntersectsWith(Rectangle.Inflate(r, 2, 2)))
					continue;
				using (SolidBrush brush = new SolidBrush(colors[i]))
					e.Graphics.FillRectangle(brush, r);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
				if (colors[i].ToArgb() == color.ToArgb() && !color.IsEmpty || i == hotIndex)
				{
					Rectangle frame = Rectangle.Inflate(r, 1, 1);
					e.Graphics.DrawRectangle(style == ColorPanelStyle.Office2000 ? SystemPens.ControlDarkDark : SystemPens.Highlight,
											 frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
				}
				if (showFocus && Focused && i == focusIndex)
					ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(r, 2, 2));
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int index = IndexAt(e.Location);
			if (index != hotIndex)
			{
				hotIndex = index;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			hotIndex = -1;
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int index = IndexAt(e.Location);
			if (index >= 0)
			{
				focusIndex = index;
				Color = colors[index];
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (colors.Count == 0)
				return;
			int index = Math.Max(0, focusIndex);
			switch (e.KeyCode)
			{
				case Keys.Left: index--; break;
				case Keys.Right: index++; break;
				case Keys.Up: index -= columns; break;
				case Keys.Down: index += columns; break;
				case Keys.Enter:
				case Keys.Space:
					if (focusIndex >= 0)
						Color = colors[focusIndex];
					e.Handled = true;
					return;
				default:
					return;
			}
			focusIndex = Math.Max(0, Math.Min(colors.Count - 1, index));
			e.Handled = true;
			Invalidate();
		}
	}
}
