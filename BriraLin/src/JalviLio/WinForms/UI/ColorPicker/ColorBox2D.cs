using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JalviLio.WinForms.UI.ColorPicker
{
	/// <summary>
	/// Two-dimensional colour box: hue runs left to right, saturation from the top (full) to the
	/// bottom (grey), drawn at middle lightness. A click or a drag picks hue and saturation and
	/// keeps the lightness of the current colour.
	/// </summary>
	public class ColorBox2D : UserControl
	{
		public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs args);

		public event ColorChangedEventHandler ColorChanged;

		private ColorModes colorMode = ColorModes.RGB_NoAlpha;
		private HslColor colorHsl = HslColor.FromColor(Color.Red);
		private Bitmap boxImage = null;
		private bool dragging = false;

		public ColorBox2D()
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
		/// Arrow keys move the marker by one pixel: left and right change the hue, up and down the
		/// saturation.
		/// </summary>
		public void ProcessKeyboard(Keys key)
		{
			HslColor color = colorHsl;
			double hueStep = 1.0 / Math.Max(1, ClientSize.Width - 1);
			double satStep = 1.0 / Math.Max(1, ClientSize.Height - 1);
			switch (key)
			{
				case Keys.Left: color.H = color.H - hueStep; break;
				case Keys.Right: color.H = color.H + hueStep; break;
				case Keys.Up: color.S = color.S + satStep; break;
				case Keys.Down: color.S = color.S - satStep; break;
				default: return;
			}
			SetColor(color);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle area = ClientRectangle;
			if (area.Width <= 0 || area.Height <= 0)
				return;

			if (boxImage == null || boxImage.Size != area.Size)
			{
				if (boxImage != null) boxImage.Dispose();
				boxImage = new Bitmap(area.Width, area.Height);
				for (int x = 0; x < area.Width; x++)
				{
					for (int y = 0; y < area.Height; y++)
					{
						HslColor c = HslColor.FromAhsl(HueAt(x), SaturationAt(y), 0.5);
						boxImage.SetPixel(x, y, c.RgbValue);
					}
				}
			}
			e.Graphics.DrawImageUnscaled(boxImage, 0, 0);

			// The marker is a small cross at the current hue and saturation.
			int mx = (int)Math.Round(colorHsl.H * (area.Width - 1));
			int my = (int)Math.Round((1 - colorHsl.S) * (area.Height - 1));
			using (Pen pen = new Pen(Color.Black, 2))
			{
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				e.Graphics.DrawLine(pen, mx - 6, my, mx - 2, my);
				e.Graphics.DrawLine(pen, mx + 2, my, mx + 6, my);
				e.Graphics.DrawLine(pen, mx, my - 6, mx, my - 2);
				e.Graphics.DrawLine(pen, mx, my + 2, mx, my + 6);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				dragging = true;
				PickAt(e.Location);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging)
				PickAt(e.Location);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && boxImage != null)
			{
				boxImage.Dispose();
				boxImage = null;
			}
			base.Dispose(disposing);
		}

		private void PickAt(Point point)
		{
			int x = MathExtensions.LimitToRange(point.X, 0, Math.Max(0, ClientSize.Width - 1));
			int y = MathExtensions.LimitToRange(point.Y, 0, Math.Max(0, ClientSize.Height - 1));
			SetColor(HslColor.FromAhsl(HueAt(x), SaturationAt(y), colorHsl.L));
		}

		private double HueAt(int x)
		{
			return (double)x / Math.Max(1, ClientSize.Width - 1);
		}

		private double SaturationAt(int y)
		{
			return 1 - (double)y / Math.Max(1, ClientSize.Height - 1);
		}

		private void SetColor(HslColor color)
		{
			colorHsl = color;
			Invalidate();
			ColorChanged?.Invoke(this, new ColorChangedEventArgs(colorHsl.RgbValue));
		}
	}
}
