/*
 * Describes how an area is painted (solid colour, hatch pattern, texture image, or a linear or
 * path-based gradient) and turns that description into a GDI+ Brush on request. Setters store each
 * setting and raise a matching change event so owners can repaint. GetBrush reads all fields at
 * call time and builds a new brush sized to the bounds of the given path. Transparency is merged
 * into Color1 and Color2 as alpha only inside GetBrush, so the stored colours keep their own
 * alpha.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace BriraLin.Controls
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show a Fill as an expandable node with its
    /// own sub-properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Editor(typeof(Design.FillTypeEditor), typeof(UITypeEditor))]
    public class Fill : ICloneable
    {
        #region Events
        public event EventHandler Color1Changed;
        public event EventHandler Color2Changed;
        public event EventHandler GradientAngleChanged;
        public event EventHandler GradientCenterChanged;
        public event EventHandler ImageChanged;
        public event EventHandler ImageWrapModeChanged;
        public event EventHandler PatternChanged;
        public event EventHandler StyleChanged;
        public event EventHandler TransparencyChanged;
        #endregion

        #region Members
        /// <summary>
        /// Angle in degrees passed to LinearGradientBrush; only the two linear gradient styles read
        /// it.
        /// </summary>
        private float angle = 0;
        private Image image;
        /// <summary>
        /// Kept within -1..1 by the GradientCenter setter; GetBrush maps it onto a 0..1 blend
        /// position.
        /// </summary>
        private float center = 0;
        private Color color1 = Color.LightGray;
        private Color color2 = Color.LightGray;
        private HatchStyle pattern = HatchStyle.Horizontal;
        private Common.FillStyle style = Common.FillStyle.None;
        /// <summary>
        /// Used as the alpha channel of both colours when a brush is built, so 255 is opaque and 0
        /// is invisible.
        /// </summary>
        private int transparency = 255;
        private WrapMode wrap = WrapMode.Tile;
        private BlendStyles blendStyle = BlendStyles.General;
        #endregion

        #region Public Constructors
        /// <summary>
        /// The parameter default makes a new Fill solid, replacing the None given in the field
        /// initializer.
        /// </summary>
        public Fill(Common.FillStyle style = Common.FillStyle.Solid)
        {
            this.style = style;
        }
        #endregion

        #region Public Properties
        [DefaultValue(typeof(Color), "LightGray")]
        public Color Color1
        {
            get { return color1; }
            set
            {
                // Most setters follow this pattern: store the value and raise the matching event
                // only when it really changes, so assigning the same value twice causes no
                // repaint.
                if (color1 != value)
                {
                    color1 = value;
                    if (Color1Changed != null)
                        Color1Changed(this, new EventArgs());
                }
            }
        }

        [DefaultValue(typeof(Color), "LightGray")]
        public Color Color2
        {
            get { return color2; }
            set
            {
                if (color2 != value)
                {
                    color2 = value;
                    if (Color2Changed != null)
                        Color2Changed(this, new EventArgs());
                }
            }
        }

        [DefaultValue(0.0F)]
        [Editor(typeof(BriraLin.Controls.Design.DegreeTypeEditor), typeof(UITypeEditor))]
        public float GradientAngle
        {
            get { return angle; }
            set
            {
                if (!(angle == value))
                {
                    angle = value;
                    if (GradientAngleChanged != null)
                        GradientAngleChanged(this, new EventArgs());
                }
            }
        }

        [DefaultValue(0.0F)]
        public float GradientCenter
        {
            get { return center; }
            set
            {
                // The range check comes before the equality test, so an out-of-range value throws
                // even when nothing would change, and the stored center is left as it was.
                if (value < -1.0f || value > 1.0f)
                    throw new ArgumentOutOfRangeException("value", value, "GradientCenter must be a value between -1.0 and 1.0");
                if (!(center == value))
                {
                    center = value;
                    if (GradientCenterChanged != null)
                        GradientCenterChanged(this, new EventArgs());
                }
            }
        }

        [DefaultValue((string)null)]
        public Image Image
        {
            get { return image; }
            set
            {
                // There is no equality check here, so ImageChanged fires on every assignment,
                // including the same image or null.
                image = value;
                if (ImageChanged != null)
                    ImageChanged(this, new EventArgs());
            }
        }

        [DefaultValue(WrapMode.Tile)]
        public WrapMode ImageWrapMode
        {
            get { return wrap; }
            set
            {
                if (!(wrap == value))
                {
                    wrap = value;
                    if (ImageWrapModeChanged != null)
                        ImageWrapModeChanged(this, new EventArgs());
                }
            }
        }

        [DefaultValue(HatchStyle.Horizontal)]
        public HatchStyle Pattern
        {
            get { return pattern; }
            set
            {
                if (!(pattern == value))
                {
                    pattern = value;
                    if (PatternChanged != null)
                        PatternChanged(this, new EventArgs());
                }
            }
        }

        public Common.FillStyle Style
        {
            get { return style; }
            set
            {
                if (!(style == value))
                {
                    style = value;
                    if (StyleChanged != null)
                        StyleChanged(this, new EventArgs());
                }
            }
        }

        [DefaultValue(BlendStyles.General)]
        public BlendStyles BlendStyle
        {
            get { return blendStyle; }
            set
            {
                // Raises StyleChanged rather than an event of its own, and does so on every
                // assignment because there is no equality check.
                blendStyle = value;
                if (StyleChanged != null)
                    StyleChanged(this, new EventArgs());
            }
        }

        [DefaultValue(255)]
        public int Transparency
        {
            get { return transparency; }
            set
            {
                // Same range as a colour's alpha channel, because the value is passed to
                // Color.FromArgb.
                if (value < 0 || value > 255)
                    throw new ArgumentOutOfRangeException("value", value, "Transparency must be a value between 0 and 255");
                if (!(transparency == value))
                {
                    transparency = value;
                    if (TransparencyChanged != null)
                        TransparencyChanged(this, new EventArgs());
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// MemberwiseClone copies field values only, so the clone refers to the same Image object
        /// and, because field-like events are backed by delegate fields, starts with the same event
        /// subscribers as the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Returns null for a null path, an empty bounding box, style None, or style Image without
        /// an image; otherwise returns a new brush built from the bounds of path.
        /// </summary>
        public Brush GetBrush(RectangleF rect, GraphicsPath path)
        {
            if (path == null)
                return null;

            Brush brush = null;
            LinearGradientBrush linGrBrush;
            PathGradientBrush pathGrBrush = null;

            RectangleF gpRect = path.GetBounds();

            // Gradient brushes need a rectangle with non-zero width and height, so an empty
            // bounding box ends the call before any brush is made.
            if (gpRect.Width == 0 || gpRect.Height == 0)
                return null;

            Color color1 = Color.FromArgb(transparency, this.color1);
            Color color2 = Color.FromArgb(transparency, this.color2);
            Blend blend = new Blend();
            blend.Factors = new float[] { 0.0F, 0.5F, 1.0F };
            // Maps GradientCenter from -1..1 to a 0..1 position for the middle blend point: -1
            // gives 0, 0 gives 0.5, 0.5 gives 0.75. The path-based styles use this blend with its
            // 0, 0.5, 1 factors unchanged.
            blend.Positions = new float[] { 0.0F, (GradientCenter + 1.0F) / 2, 1.0F };


            switch (style)
            {
                case Common.FillStyle.None:
                    break;
                case Common.FillStyle.Image:
                    if (image != null)
                        brush = new TextureBrush(image, wrap);
                    break;
                case Common.FillStyle.Pattern:
                    brush = new HatchBrush(pattern, color1, color2);
                    break;
                case Common.FillStyle.LinearGradient:
                    // Color1 sits at the start and Color2 at the end of the gradient line, which
                    // is turned by GradientAngle degrees across gpRect.
                    linGrBrush = new LinearGradientBrush(gpRect, color1, color2, angle, true);
                    linGrBrush.GammaCorrection = true;
                    // Only the factors change with BlendStyle; the positions still carry the
                    // centre from GradientCenter. SolidStart and Rounded use factors outside the
                    // 0..1 range that General keeps to.
                    switch(blendStyle)
                    {
                        case BlendStyles.SolidStart:
                            blend.Factors = new float[] {-0.1f, 0.25f, 1.0F };
                            break;
                        case BlendStyles.Rounded:
                            blend.Factors = new float[] { -0.2f, 0.5f, 1.2F };
                            break;
                        default:
                            blend.Factors = new float[] { 0, 0.25f, 1.0F };
                            break;
                    }
                    linGrBrush.Blend = blend;
                    brush = linGrBrush;
                    break;
                case Common.FillStyle.ABALinearGradient:
                    linGrBrush = new LinearGradientBrush(gpRect, color1, color2, angle, true);
                    linGrBrush.GammaCorrection = true;
                    // Factors 0, 1, 0 put Color1 at both ends and Color2 at the centre position,
                    // giving a band that runs from the first colour to the second and back.
                    blend.Factors = new float[] { 0.0F, 1.0F, 0.0f };
                    blend.Positions = new float[] { 0.0F, (GradientCenter + 1.0F) / 2, 1.0F };
                    linGrBrush.Blend = blend;
                    brush = linGrBrush;
                    break;
                case Common.FillStyle.RadialGradient:
                    GraphicsPath radialPath = new GraphicsPath();
                    // A unit circle centred on the origin, later scaled by the radius and then
                    // moved to the centre of the bounds.
                    radialPath.AddEllipse(-1, -1, 2, 2);
                    pathGrBrush = new PathGradientBrush(radialPath);
                    // Half the diagonal of the bounds, so the scaled circle passes through all
                    // four corners: bounds of 60 by 80 give half-sides 30 and 40 and a radius of
                    // 50.
                    float radius = (float)Math.Sqrt(Math.Pow(gpRect.Width / 2.0F, 2) + Math.Pow(gpRect.Height / 2.0F, 2));
                    // Both transforms are appended, so scaling happens first about the origin and
                    // the translation then moves the circle's centre to the centre of the bounds.
                    pathGrBrush.ScaleTransform(radius, radius, MatrixOrder.Append);
                    pathGrBrush.TranslateTransform(gpRect.X + gpRect.Width / 2, gpRect.Y + gpRect.Height / 2, MatrixOrder.Append);
                    break;
                case Common.FillStyle.RectangularGradient:
                    GraphicsPath rectPath = new GraphicsPath();
                    rectPath.AddRectangle(gpRect);
                    pathGrBrush = new PathGradientBrush(rectPath);
                    break;
                case Common.FillStyle.PathGradient:
                    // Uses the caller's path itself, so the gradient follows its outline rather
                    // than its bounding box.
                    pathGrBrush = new PathGradientBrush(path);
                    break;
                default:
                    // Solid and any style not listed above get a single-colour brush in Color1
                    // with Transparency applied.
                    brush = new SolidBrush(color1);
                    break;
            }

            // Shared finishing step for the three path-based styles, each of which set pathGrBrush
            // above: Color2 at the centre fading to Color1 at the boundary.
            if (style == Common.FillStyle.RadialGradient || style == Common.FillStyle.RectangularGradient || style == Common.FillStyle.PathGradient)
            {
                pathGrBrush.CenterColor = color2;
                pathGrBrush.SurroundColors = new Color[] { color1 };
                pathGrBrush.Blend = blend;
                brush = pathGrBrush;
            }

            return brush;
        }
        #endregion
    }
}
