using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text.RegularExpressions;

namespace BriraLin.Controls
{
    public static class ShapePathProvider
    {
        /// <summary>
        /// Circumradius of the star's outer pentagon: 0.5 keeps its tips within the unit square.
        /// </summary>
        public const float r = 0.5f; //circumradius
        private static Regex pathParser;
        /// <summary>
        /// Cached paths are shared between callers and live for the life of the process; a caller
        /// that changes or disposes one affects every later caller.
        /// </summary>
        private static Dictionary<string, GraphicsPath> shapeCache;

        static ShapePathProvider()
        {
            // The cache is not synchronized, so calls from more than one thread can corrupt it.
            shapeCache = new Dictionary<string, GraphicsPath>(5);
        }

        /// <summary>
        /// Produces a <see cref="GraphicsPath"/> based on the supplied <see cref="ShapeStyle"/>
        /// in a context where the origin (0,0) is at the center of the path.
        /// </summary>
        /// <param name="shape">Shape style to define path.</param>
        /// <returns>A <see cref="GraphicsPath"/> whose origin is the enclosed area's center.</returns>
        /// <remarks>GraphicsPath is sized to fit in a unit square.</remarks>
        public static GraphicsPath GetShapePath(ShapeStyle shape)
        {
            GraphicsPath p;
            // Enum shapes are keyed by their enum name, so a markup path registered under that
            // same name is returned in place of the built-in shape.
            if(shapeCache.TryGetValue(shape.ToString(), out p)) return p;

            p = new GraphicsPath();
            Matrix m = new Matrix();

            switch (shape)
            {
                case ShapeStyle.Rectangle:
                    p.AddRectangle(new RectangleF(-0.5f, -0.5f, 1.0f, 1.0f));
                    break;
                case ShapeStyle.Ellipse:
                    p.AddEllipse(-0.5f, -0.5f, 1.0f, 1.0f);
                    break;
                case ShapeStyle.RoundedRectangle:
                    // d is the corner diameter, 1/4 of the side; each arc rectangle moves by 1 - d
                    // = 0.75 to reach the next corner.
                    float d = 0.25f;
                    RectangleF arcRect = new RectangleF(-0.5f, -0.5f, d, d);
                    p.AddArc(arcRect, 180f, 90f);
                    arcRect.Offset(1f - d, 0f);
                    p.AddArc(arcRect, 270f, 90f);
                    arcRect.Offset(0f, 1f - d);
                    p.AddArc(arcRect, 0f, 90f);
                    arcRect.Offset(d - 1f, 0f);
                    p.AddArc(arcRect, 90f, 90f);
                    break;
                case ShapeStyle.Star:
                    //a five-pointed star is basically two interspersed pentagons - one slightly bigger and rotated
                    double f = (1.0 - Math.Sin(Math.PI / 5.0) / Math.Cos(Math.PI / 10.0)) * .5;
                    // Inner and outer pentagons are rotated by opposite tenths of a turn, which
                    // sets each inner vertex midway between two tips.
                    PointF[] outer = GetPolygonPoints(5, r, -0.10f);//bottom
                    PointF[] inner = GetPolygonPoints(5, (float)f, 0.10f); //top
                    PointF[] points = new PointF[10];
                    // Outer and inner vertices alternate, giving the 10 points of the star
                    // outline.
                    for (int n = 0; n < 5; n++)
                    {
                        points[2 * n] = outer[n];
                        points[2 * n + 1] = inner[n];
                    }
                    p.AddLines(points);
                    break;
                case ShapeStyle.Arrow:
                    p.AddLines(new PointF[] {
						new PointF( 0.0f,  0.50f),
						new PointF( 0.5f,  0.00f),
						new PointF( 0.0f, -0.50f),
						new PointF( 0.0f, -0.25f),
						new PointF(-0.5f, -0.25f),
						new PointF(-0.5f,  0.25f),
						new PointF( 0.0f,  0.25f) });
                    break;
                case ShapeStyle.Pencil:
                    p.AddLines(new PointF[] {
						new PointF( 0.0f,  0.50f),
						new PointF( 0.5f,  0.00f),
						new PointF( 0.0f, -0.50f),
						new PointF(-0.5f, -0.50f),
						new PointF(-0.5f,  0.50f),
						new PointF( 0.0f,  0.50f)});
                    break;
                case ShapeStyle.LightningBolt:
                    p.AddLines(new PointF[] {
						new PointF( -0.1f,  -0.5f),
						new PointF(  0.1f, -0.22f),
						new PointF( 0.01f, -0.18f),
						new PointF( 0.27f,  0.05f),
						new PointF( 0.19f,   0.1f),
						new PointF(  0.5f,   0.5f),
						new PointF(-0.03f,  0.19f),
						new PointF( 0.07f,  0.14f),
						new PointF(-0.27f, -0.05f),
						new PointF(-0.15f, -0.11f),
						new PointF( -0.5f, -0.32f)});
                    break;
                case ShapeStyle.Arc:
                    // The arc's bounding box is 2 by 2 starting at the top-left corner, so the
                    // quarter arc from 180 to 270 degrees runs from (-0.5, 0.5) to (0.5, -0.5).
                    p.AddArc(-.5f, -.5f, 2f, 2f, 180, 90f);
                    p.AddLine(-.5f, -.5f, -.5f, .5f);
                    break;
                case ShapeStyle.RightTriangle:
                    p.AddLines(new PointF[] { new PointF(-.5f, -.5f), new PointF(.5f, -.5f), new PointF(-.5f, .5f) });
                    break;
                case ShapeStyle.UserDefined:
                    throw new NotImplementedException("User defined styles are not yet implemented");
                default:
                    // Any other enum value is treated as a side count, e.g. 6 gives a hexagon.
                    int border = (int)shape;
                    // Odd counts get a rotation of -0.5, which puts a vertex at the top. Even
                    // counts get 1/n - 0.5; for a square this is -0.25, which gives a flat top
                    // edge.
                    float rot = 1 == border % 2 ? -0.50f : 1f/border - 0.50f; //periodic table truncates two count polygons to a line
                    p.AddLines(GetPolygonPoints(border, 0.50f, rot));
                    break;
            }
            p.CloseFigure();

            // Always true here, since UserDefined throws before this point.
            if(ShapeStyle.UserDefined != shape)
                shapeCache.Add(shape.ToString(), p);

            return p;
        } //end GetShapePath

        public static GraphicsPath GetShapePath(string name, string pathMarkup)
        {
            GraphicsPath p;
            // The name alone is the cache key, so a second call with the same name returns the
            // first path whatever markup it passes.
            if (shapeCache.TryGetValue(name, out p)) return p;

            // The regex is built on first use; it accepts only unsigned numbers and at least one L
            // or A element after the M start point.
            if (null == pathParser)
                pathParser = new Regex(@"(?:(?<FillRule>F0|F1)\s+)?M\s+(?<startX>\d+(?:\.\d+)?)\s*,\s*(?<startY>\d+(?:\.\d+)?)(?:\s+(?<elem>(?<line>L(?:\s+\s*(?<lineX>\d+(?:\.\d+)?),\s*(?<lineY>\d+(?:\.\d+)?))+)|(?<arc>A\s+(?<arcW>\d+)\s*,\s*(?<arcH>\d+)\s+(?<arcRot>\d+(?:\.\d+)?)\s+(?<arcLrg>[01])\s+(?<arcPos>[01])\s+(?<arcEndX>\d+(?:\.\d+)?)\s*,\s*(?<arcEndY>\d+(?:\.\d+)?))))+(?:\s+Z)?",
                    RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled);
            p = new GraphicsPath();
            //match here
            Match m = pathParser.Match(pathMarkup);
            if (!m.Success)
                throw new ArgumentException("Invalid path markup syntax.", "pathMarkup");
            // Numbers are parsed with the invariant culture, so the decimal point in the markup
            // does not depend on the machine's locale.
            PointF cur = new PointF(float.Parse(m.Groups["startX"].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups["startY"].Value, CultureInfo.InvariantCulture));
            // i indexes the shared lineX/lineY captures across all L elements, and j indexes the
            // arc captures.
            int i = 0, j = 0;
            for(int c = 0; c < m.Groups["elem"].Captures.Count; c++)
            {
                Capture elem = m.Groups["elem"].Captures[c];
                switch (elem.Value[0])
                {
                    case 'A': case 'a':
                        float arcW = float.Parse(m.Groups["arcW"].Captures[j].Value, CultureInfo.InvariantCulture);
                        float arcH = float.Parse(m.Groups["arcH"].Captures[j].Value, CultureInfo.InvariantCulture);
                        float rot = float.Parse(m.Groups["arcRot"].Captures[j].Value, CultureInfo.InvariantCulture);
                        // The arc uses cur as its bounding-box corner with a start angle of 0, and
                        // the arcRot value is taken as the sweep angle; the large-arc and sweep
                        // flags are not read.
                        p.AddArc(cur.X, cur.Y, arcW, arcH, 0f, rot);
                        cur = new PointF(float.Parse(m.Groups["arcEndX"].Captures[j].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups["arcEndY"].Captures[j].Value, CultureInfo.InvariantCulture));
                        j++;
                        break;
                    case 'L': case 'l':
                        // Line points are credited to this L element while their capture index
                        // falls inside the element's text span.
                        int regionEnd = elem.Index + elem.Length - 1;
                        while (i < m.Groups["lineX"].Captures.Count && m.Groups["lineX"].Captures[i].Index < regionEnd)
                        {
                            PointF x = new PointF(float.Parse(m.Groups["lineX"].Captures[i].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups["lineY"].Captures[i].Value, CultureInfo.InvariantCulture));
                            p.AddLine(cur, x);
                            cur = x;
                            i++;
                        }
                        break;
                }
            }

            shapeCache.Add(name, p);
            return p;
        } //end GetShapePath

        /// <summary>
        /// Retrieves the points along the perimeter of a polygon with the supplied <paramref name="sides"/>
        /// and centered at the origin.
        /// </summary>
        /// <param name="sides">Number of sides of the polygon.</param>
        /// <param name="circumradius">The distance of any vertex from the center of the polygon.</param>
        /// <returns>The calculated vertices.</returns>
        private static PointF[] GetPolygonPoints(int sides, float circumradius)
        {
            return GetPolygonPoints(sides, circumradius, 0);
        }//end GetPolygonPoints overload

        /// <summary>
        /// Retrieves the points along the perimeter of a polygon with the supplied <paramref name="sides"/>
        /// and centered at the origin.
        /// </summary>
        /// <param name="sides">Number of sides of the polygon.</param>
        /// <param name="circumradius">The distance of any vertex from the center of the polygon.</param>
        /// <param name="radianRotation">The radian rotation of the points.</param>
        /// <returns>The calculated vertices.</returns>
        private static PointF[] GetPolygonPoints(int sides, float circumradius, float radianRotation)
        {
            PointF[] points = new PointF[sides];
            double theta;
            for (int i = 0; i < sides; i++) //calculate the points
            {
                // Rotation is in half-turns per full circle: theta = PI*(2i + n*rot)/n, so rot =
                // -0.5 moves the first vertex to -PI/2, which is the top in screen coordinates.
                theta = Math.PI * ((2 * i) + (sides * radianRotation)) / (double)sides;
                points[i] = new PointF((float)(Math.Cos(theta) * circumradius), (float)(Math.Sin(theta) * circumradius));
            }
            return points;
        }//end GetPolygonPoints
    }//end ShapePathProvider
}
