using System;

namespace BriraLin.Controls.Design
{
    /// <summary>
    /// A decimal value as the nearest simple fraction (denominator up to 1000), found by
    /// continued fractions; 0.5 gives 1/2, 0.3333 gives 1/3.
    /// </summary>
    public class Fraction
    {
        private const long MaxDenominator = 1000;

        public Fraction(double value)
        {
            long sign = value < 0 ? -1 : 1;
            double x = Math.Abs(value);

            long h0 = 0, h1 = 1, k0 = 1, k1 = 0;
            double rest = x;
            for (int i = 0; i < 32; i++)
            {
                long a = (long)Math.Floor(rest);
                long h2 = a * h1 + h0, k2 = a * k1 + k0;
                if (k2 > MaxDenominator)
                    break;
                h0 = h1; h1 = h2; k0 = k1; k1 = k2;
                double frac = rest - a;
                if (frac < 1e-9 || Math.Abs(x - (double)h1 / k1) < 1e-9)
                    break;
                rest = 1d / frac;
            }
            if (k1 == 0)
            {
                h1 = (long)Math.Round(x);
                k1 = 1;
            }
            Numerator = sign * h1;
            Denominator = k1;
        }

        public long Numerator { get; private set; }
        public long Denominator { get; private set; }

        public override string ToString()
        {
            return Numerator + "/" + Denominator;
        }
    }
}
