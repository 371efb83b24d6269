using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JalviLio.WinForms.UI.ColorPicker
{
	/// <summary>
	/// Vertical lightness slider for the hue and saturation of the current colour: white at the
	/// top, black at the bottom. The nub on the right marks the lightness; a click or a drag moves
	/// it.
	/// </summary>
	public class ColorSliderVertical : UserControl
	{
		public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs args);

		public event ColorChangedEventHandler ColorChanged;

		private const int NubWidth = 8;

		private ColorModes colorMode = ColorModes.RGB_NoAlpha;
		private HslColor colorHsl = HslColor.FromColor(Color.Red);
		private Color nubColor = Color.Empty;
		private bool dragging = false;

		public ColorSliderVertical()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		[DefaultValue(ColorModes.RGB_NoAlpha)]
		public ColorModes ColorMode
		{
			get { return colorMode; }
			set { colorMode = value; Invalidate(); }
		}

		public Color ColorRGB
		{
			get { return colorHsl.RgbValue; }
			set { SetColor(HslColor.FromColor(value)); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HslColor ColorHSL
		{
			get { return colorHsl; }
			set { SetColor(value); }
		}

		/// <summary>
		/// Colour of the nub; Empty draws it in the control's foreground colour.
		/// </summary>
		public Color NubColor
		{
			get { return nubColor; }
			set { nubColor = value; Invalidate(); }
		}

		/// <summary>
		/// The nub position from 0 (top, white) to 1 (bottom, black), that is 1 minus the
		/// lightness.
		/// </summary>
		public double Position
		{
			get { return 1 - colorHsl.L; }
			set
			{
				HslColor color = colorHsl;
				color.L = 1 - value;
				SetColor(color);
			}
		}

		/// <summary>
		/// Up and down move the nub by one pixel.
		/// </summary>
		public void ProcessKeyboard(Keys key)
		{
			double step = 1.0 / Math.Max(1, ClientSize.Height - 1);
			HslColor color = colorHsl;
			switch (key)
			{
				case Keys.Up: color.L = color.L + step; break;
				case Keys.Down: color.L = color.L - step; break;
				default: return;
			}
			SetColor(color);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle bar = new Rectangle(0, 0, Math.Max(1, ClientSize.Width - NubWidth - 1), Math.Max(1, ClientSize.Height));
			HslColor middle = HslColor.FromAhsl(colorHsl.H, colorHsl.S, 0.5);
			using (LinearGradientBrush brush = new LinearGradientBrush(bar, Color.White, Color.Black, LinearGradientMode.Vertical))
			{
				ColorBlend blend = new ColorBlend(3);
				blend.Colors = new Color[] { Color.White, middle.RgbValue, Color.Black };
				blend.Positions = new float[] { 0f, 0.5f, 1f };
				brush.InterpolationColors = blend;
				e.Graphics.FillRectangle(brush, bar);
			}

			int y = (int)Math.Round(Position * (ClientSize.Height - 1));
			Color color = nubColor.IsEmpty ? ForeColor : nubColor;
			using (SolidBrush brush = new SolidBrush(color))
			{
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				int x = bar.Right + 1;
				e.Graphics.FillPolygon(brush, new Point[] { new Point(x, y), new Point(x + NubWidth, y - NubWidth / 2), new Point(x + NubWidth, y + NubWidth / 2) });
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				dragging = true;
				PickAt(e.Y);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging)
				PickAt(e.Y);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = false;
		}

		private void PickAt(int y)
		{
			int height = Math.Max(1, ClientSize.Height - 1);
			Position = (double)MathExtensions.LimitToRange(y, 0, height) / height;
		}

		private void SetColor(HslColor color)
		{
			colorHsl = color;
			Invalidate();
			ColorChanged?.Invoke(this, new ColorChangedEventArgs(colorHsl.RgbValue));
		}
	}
}
