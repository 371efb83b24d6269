using System;
using System.Drawing;

namespace BriraLin.Controls.Design
{
    /// <summary>
    /// A point in polar form: a radius and an angle (radians, counter-clockwise from the positive
    /// x axis, with screen y pointing down).
    /// </summary>
    public struct PolarPoint
    {
        public PolarPoint(double radius, double theta)
            : this()
        {
            Radius = radius;
            Theta = theta;
        }

        public double Radius { get; set; }

        /// <summary>
        /// Angle in radians.
        /// </summary>
        public double Theta { get; set; }

        /// <summary>
        /// Angle in degrees, 0 to 360.
        /// </summary>
        public double Angle
        {
            get
            {
                double deg = RadiansToDegrees(Theta) % 360d;
                return deg < 0 ? deg + 360d : deg;
            }
        }

        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180d;
        }

        public static double RadiansToDegrees(double radians)
        {
            return radians * 180d / Math.PI;
        }

        public static PolarPoint FromPoint(Point pt)
        {
            return new PolarPoint(Math.Sqrt((double)pt.X * pt.X + (double)pt.Y * pt.Y), Math.Atan2(-pt.Y, pt.X));
        }

        public Point ToPoint()
        {
            return new Point((int)Math.Round(Radius * Math.Cos(Theta)), (int)Math.Round(-Radius * Math.Sin(Theta)));
        }

        public override string ToString()
        {
            return string.Format("r={0:0.##}, {1:0.#}°", Radius, Angle);
        }
    }
}
