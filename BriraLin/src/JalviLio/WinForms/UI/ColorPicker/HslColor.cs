using System;
using System.Drawing;

namespace JalviLio.WinForms.UI.ColorPicker
{
	/// <summary>
	/// A colour as hue, saturation and lightness, each from 0 to 1 (a hue of 0.5 is 180 degrees).
	/// RgbValue converts it back to an opaque RGB colour.
	/// </summary>
	public struct HslColor
	{
		private double h;
		private double s;
		private double l;

		public double H
		{
			get { return h; }
			set { h = Clamp(value); }
		}

		public double S
		{
			get { return s; }
			set { s = Clamp(value); }
		}

		public double L
		{
			get { return l; }
			set { l = Clamp(value); }
		}

		public Color RgbValue
		{
			get
			{
				double r, g, b;
				if (s == 0)
				{
					r = g = b = l;
				}
				else
				{
					double q = l < 0.5 ? l * (1 + s) : l + s - l * s;
					double p = 2 * l - q;
					r = HueToRgb(p, q, h + 1.0 / 3);
					g = HueToRgb(p, q, h);
					b = HueToRgb(p, q, h - 1.0 / 3);
				}
				return Color.FromArgb(255, MathExtensions.Round(r * 255), MathExtensions.Round(g * 255), MathExtensions.Round(b * 255));
			}
		}

		public static HslColor FromAhsl(double h, double s, double l)
		{
			HslColor color = new HslColor();
			color.H = h;
			color.S = s;
			color.L = l;
			return color;
		}

		public static HslColor FromColor(Color color)
		{
			double r = color.R / 255.0;
			double g = color.G / 255.0;
			double b = color.B / 255.0;
			double max = Math.Max(r, Math.Max(g, b));
			double min = Math.Min(r, Math.Min(g, b));
			double h = 0, s = 0, l = (max + min) / 2;

			if (max != min)
			{
				double d = max - min;
				s = l > 0.5 ? d / (2 - max - min) : d / (max + min);
				if (max == r)
					h = (g - b) / d + (g < b ? 6 : 0);
				else if (max == g)
					h = (b - r) / d + 2;
				else
					h = (r - g) / d + 4;
				h /= 6;
			}
			return FromAhsl(h, s, l);
		}

		private static double HueToRgb(double p, double q, double t)
		{
			if (t < 0) t += 1;
			if (t > 1) t -= 1;
			if (t < 1.0 / 6) return p + (q - p) * 6 * t;
			if (t < 1.0 / 2) return q;
			if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
			return p;
		}

		private static double Clamp(double value)
		{
			return value < 0 ? 0 : (value > 1 ? 1 : value);
		}
	}
}
