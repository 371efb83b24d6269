using System;
using System.Drawing;

namespace BriraLin.Controls
{
    /// <summary>
    /// A colour in hue/saturation/lightness form, for making lighter and darker shades of a
    /// theme colour: Light(p) and Dark(p) move the lightness by p percent. Converts to and from
    /// Color; alpha is kept.
    /// </summary>
    public class HSLColor : IDisposable
    {
        private double hue;         // 0..360
        private double saturation;  // 0..1
        private double luminosity;  // 0..1
        private int alpha = 255;

        public HSLColor(Color color)
        {
            alpha = color.A;
            hue = color.GetHue();
            saturation = color.GetSaturation();
            luminosity = color.GetBrightness();
        }

        public HSLColor(double hue, double saturation, double luminosity)
        {
            this.hue = hue;
            this.saturation = Clamp(saturation);
            this.luminosity = Clamp(luminosity);
        }

        public double Hue
        {
            get { return hue; }
            set { hue = ((value % 360) + 360) % 360; }
        }

        public double Saturation
        {
            get { return saturation; }
            set { saturation = Clamp(value); }
        }

        public double Luminosity
        {
            get { return luminosity; }
            set { luminosity = Clamp(value); }
        }

        /// <summary>
        /// Makes the colour lighter by percent (of the full lightness range).
        /// </summary>
        public void Light(int percent)
        {
            Luminosity = luminosity + percent / 100.0;
        }

        /// <summary>
        /// Makes the colour darker by percent (of the full lightness range).
        /// </summary>
        public void Dark(int percent)
        {
            Luminosity = luminosity - percent / 100.0;
        }

        public Color ToColor()
        {
            double r, g, b;
            if (saturation == 0)
            {
                r = g = b = luminosity;
            }
            else
            {
                double q = luminosity < 0.5 ? luminosity * (1 + saturation) : luminosity + saturation - luminosity * saturation;
                double p = 2 * luminosity - q;
                double h = hue / 360.0;
                r = HueToRgb(p, q, h + 1.0 / 3);
                g = HueToRgb(p, q, h);
                b = HueToRgb(p, q, h - 1.0 / 3);
            }
            return Color.FromArgb(alpha, ToByte(r), ToByte(g), ToByte(b));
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

        private static int ToByte(double v)
        {
            return (int)Math.Round(Clamp(v) * 255);
        }

        private static double Clamp(double v)
        {
            return v < 0 ? 0 : (v > 1 ? 1 : v);
        }

        public static implicit operator Color(HSLColor hsl)
        {
            return hsl == null ? Color.Empty : hsl.ToColor();
        }

        public static implicit operator HSLColor(Color color)
        {
            return new HSLColor(color);
        }

        public void Dispose()
        {
        }

        public override string ToString()
        {
            return string.Format("H={0:0.#} S={1:0.##} L={2:0.##}", hue, saturation, luminosity);
        }
    }
}
