using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BriraLin.Controls
{
    /// <summary>
    /// A colour blend for gradient fills: the colours (iColor) and their relative positions
    /// (iPoint, 0..1) along the gradient, as used by ColorBlend.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class cBlendItems
    {
        private Color[] colors = new Color[] { Color.White, Color.White };
        private float[] points = new float[] { 0f, 1f };

        public cBlendItems()
        {
        }

        public cBlendItems(Color[] colors, float[] points)
        {
            iColor = colors;
            iPoint = points;
        }

        public Color[] iColor
        {
            get { return colors; }
            set { colors = value ?? new Color[0]; }
        }

        public float[] iPoint
        {
            get { return points; }
            set { points = value ?? new float[0]; }
        }

        /// <summary>
        /// The blend as a ColorBlend, or null when it has fewer than two matching entries.
        /// </summary>
        public ColorBlend ToColorBlend()
        {
            int count = Math.Min(colors.Length, points.Length);
            if (count < 2)
                return null;

            ColorBlend blend = new ColorBlend(count);
            Color[] c = new Color[count];
            float[] p = new float[count];
            Array.Copy(colors, c, count);
            Array.Copy(points, p, count);
            // ColorBlend requires the first position at 0 and the last at 1.
            p[0] = 0f;
            p[count - 1] = 1f;
            blend.Colors = c;
            blend.Positions = p;
            return blend;
        }

        public override string ToString()
        {
            return colors.Length + " colours";
        }
    }

    /// <summary>
    /// Centre and focus of a path gradient, as fractions (0..1) of the painted rectangle.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class cFocalPoints
    {
        private float centerPtX = .5f;
        private float centerPtY = .5f;
        private float focusPtX = 0f;
        private float focusPtY = 0f;

        public cFocalPoints()
        {
        }

        public cFocalPoints(float centerX, float centerY, float focusX, float focusY)
        {
            centerPtX = centerX;
            centerPtY = centerY;
            focusPtX = focusX;
            focusPtY = focusY;
        }

        public float CenterPtX
        {
            get { return centerPtX; }
            set { centerPtX = Math.Max(0f, Math.Min(1f, value)); }
        }

        public float CenterPtY
        {
            get { return centerPtY; }
            set { centerPtY = Math.Max(0f, Math.Min(1f, value)); }
        }

        public float FocusPtX
        {
            get { return focusPtX; }
            set { focusPtX = Math.Max(0f, Math.Min(1f, value)); }
        }

        public float FocusPtY
        {
            get { return focusPtY; }
            set { focusPtY = Math.Max(0f, Math.Min(1f, value)); }
        }

        public PointF CenterPoint()
        {
            return new PointF(centerPtX, centerPtY);
        }

        public PointF FocusScales()
        {
            return new PointF(focusPtX, focusPtY);
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}; {2}, {3}", centerPtX, centerPtY, focusPtX, focusPtY);
        }
    }

    /// <summary>
    /// Corner radii of a rounded button.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CornersProperty
    {
        public short UpperLeft { get; set; }
        public short UpperRight { get; set; }
        public short LowerLeft { get; set; }
        public short LowerRight { get; set; }

        public short All
        {
            get { return (UpperLeft == UpperRight && UpperLeft == LowerLeft && UpperLeft == LowerRight) ? UpperLeft : (short)-1; }
            set { UpperLeft = UpperRight = LowerLeft = LowerRight = value; }
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}, {3}", UpperLeft, UpperRight, LowerLeft, LowerRight);
        }
    }
}
