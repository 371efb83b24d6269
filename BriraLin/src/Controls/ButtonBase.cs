using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// Base of the library's drawn buttons: a shaped outline (eShape) filled with a colour blend
    /// that changes on hover (or keyboard highlight) and press, with text, an image and an
    /// optional clickable side image. Clicks on the button area raise ClickButtonArea and Click;
    /// clicks on a clickable side image raise SideImageClicked instead.
    /// </summary>
    [ToolboxItem(false)]
    public class ButtonBase : Control, IShadowSupport
    {
        #region Nested enums

        /// <summary>
        /// Outline of the button.
        /// </summary>
        public enum eShape
        {
            Rectangle,
            CommandButton,
            ButtonStandard,
            RoundedSquare,
            Round,
            Oval,
            Ellipse,
            Fully_Rounded,
            PartialRound0,
            PartialRound1,
            PartialRound2,
            PartialRound3,
            Left_One_Fourth_Rounded,
            Right_One_Fourth_Rounded,
            SharpButtonRight,
            SharpButtonLeft,
            SharpButtonUp,
            SharpButtonDown,
            Arrow3,
            Arrow4,
            ArrowLeft,
            ArrowRight,
            LeftArrow,
            RightArrow,
            UpArrow3,
            DownArrow3,
            RightMarginArrow,
            ToLeft,
            ToRight,
            Left,
            Right,
            LeftSide,
            RightSide,
            LeftTop,
            RightTop,
            TopRight,
            BottomRight,
            BetweenRightAndBottom,
            Middle,
            TopRectangle,
            FixedRight,
            FlatSquareLeft,
            FlatSquareRight,
            LeftTriangle,
            RightTriangle,
            Hexagon,
            Hexagon90,
            Hexagon180,
            HexagonLeft,
            HexagonRight,
            HexagonX,
            HexagonXR,
            Octagon,
            Trapezoid5,
            Trapezoid6,
            Trapezoid7,
            Rect3,
            Rect3Inv,
            DoubleOut,
            PaddleLeft,
            PaddleRight,
            KeyTop,
            FunctionKey,
            EnterKey,
            EscapeKey,
            MicrosoftOK,
            Norton,
            Coralee,
            Tag,
            ProhibitedSign
        }

        /// <summary>
        /// How keyboard focus is shown.
        /// </summary>
        public enum eFocus
        {
            None,
            Always,
            Rectangle,
            Dot,
            FocusDots,
            FlashRectangle,
            Both,
            BorderOnHightlighted,
            OfficeNormal
        }

        /// <summary>
        /// How the blend is laid on the shape.
        /// </summary>
        public enum eFillType
        {
            Solid,
            GradientLinear,
            GradientPath
        }

        #endregion

        #region Events

        [Category("BriraLin")]
        public event ButtonAreaDown_EventHandler ButtonAreaDown;
        [Category("BriraLin")]
        public event ButtonAreaUP_EventHandler ButtonAreaUP;
        [Category("BriraLin")]
        public event ClickButtonArea_EventHandler ClickButtonArea;
        [Category("BriraLin")]
        public event SideImageClicked_EventHandler SideImageClicked;
        /// <summary>
        /// Raised before the button is drawn, with the outline points in client coordinates.
        /// </summary>
        [Category("BriraLin")]
        public event BeforePaint_EventHandler OnBeforePaint;
        /// <summary>
        /// Raised after the button is drawn, with the outline points in client coordinates.
        /// </summary>
        [Category("BriraLin")]
        public event AfterPaint_EventHandler OnAfterPaint;

        #endregion

        #region Fields

        private eShape shape = eShape.Rectangle;
        private eFocus showFocus = eFocus.None;
        private eFillType fillType = eFillType.GradientLinear;
        private float fillTypeAngle = 90f;

        private cBlendItems colorFillBlend = new cBlendItems(new Color[] { SystemColors.ControlLight, SystemColors.ControlDark }, new float[] { 0f, 1f });
        private cBlendItems colorHoverFillBlend = new cBlendItems(new Color[] { SystemColors.ControlLightLight, SystemColors.ControlLight }, new float[] { 0f, 1f });
        private cBlendItems colorClickFillBlend = new cBlendItems(new Color[] { SystemColors.ControlDark, SystemColors.ControlLight }, new float[] { 0f, 1f });
        private cBlendItems dimmedFillBlend = null;
        private cFocalPoints focalPoints = new cFocalPoints(.5f, .5f, 0f, 0f);
        private CornersProperty corners = new CornersProperty();

        private Color borderColor = SystemColors.ControlDarkDark;
        private bool borderShow = true;
        private bool borderDoubleSize = false;
        private bool borderedSelection = false;
        private bool showLeft3DBorder = false;
        private Color left3DBorderColor1 = SystemColors.ControlDark;
        private Color left3DBorderColor2 = SystemColors.ControlLightLight;

        private Image image = null;
        private ContentAlignment imageAlign = ContentAlignment.MiddleCenter;
        private int imageIndex = -1;
        private Size imageSize = Size.Empty;
        private TextImageRelation textImageRelation = TextImageRelation.Overlay;

        private Image sideImage = null;
        private ContentAlignment sideImageAlign = ContentAlignment.MiddleRight;
        private Size sideImageSize = new Size(16, 16);
        private bool sideImageEnabled = true;
        private bool sideImageIsClickable = false;

        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
        private Padding textMargin = new Padding(2);
        private bool textShadowShow = true;
        private TextRenderingHint textSmoothingMode = TextRenderingHint.ClearTypeGridFit;

        private bool useDimming = true;
        private bool useDisabledText = true;
        private bool supportDeepPressedState = true;
        private bool designerSelected = false;

        private bool highlighted = false;
        private bool mouseOver = false;
        private bool pressed = false;
        private bool pressedOnSideImage = false;

        #endregion

        public ButtonBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint
                   | ControlStyles.UserPaint
                   | ControlStyles.OptimizedDoubleBuffer
                   | ControlStyles.ResizeRedraw
                   | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        #region Properties

        [Category("BriraLin")]
        [DefaultValue(eShape.Rectangle)]
        public eShape Shape
        {
            get { return shape; }
            set { shape = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(eFocus.None)]
        public eFocus ShowFocus
        {
            get { return showFocus; }
            set { showFocus = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(eFillType.GradientLinear)]
        public eFillType FillType
        {
            get { return fillType; }
            set { fillType = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public float FillTypeAngle
        {
            get { return fillTypeAngle; }
            set { fillTypeAngle = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public cBlendItems ColorFillBlend
        {
            get { return colorFillBlend; }
            set { colorFillBlend = value ?? new cBlendItems(); dimmedFillBlend = null; Invalidate(); }
        }

        [Category("BriraLin")]
        public cBlendItems ColorHoverFillBlend
        {
            get { return colorHoverFillBlend; }
            set { colorHoverFillBlend = value ?? new cBlendItems(); Invalidate(); }
        }

        [Category("BriraLin")]
        public cBlendItems ColorClickFillBlend
        {
            get { return colorClickFillBlend; }
            set { colorClickFillBlend = value ?? new cBlendItems(); Invalidate(); }
        }

        [Category("BriraLin")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public cFocalPoints FocalPoints
        {
            get { return focalPoints; }
            set { focalPoints = value ?? new cFocalPoints(); Invalidate(); }
        }

        [Category("BriraLin")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CornersProperty Corners
        {
            get { return corners; }
            set { corners = value ?? new CornersProperty(); Invalidate(); }
        }

        [Category("BriraLin")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool BorderShow
        {
            get { return borderShow; }
            set { borderShow = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool BorderDoubleSize
        {
            get { return borderDoubleSize; }
            set { borderDoubleSize = value; Invalidate(); }
        }

        /// <summary>
        /// When set, a highlighted button is shown by a thicker border.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool BorderedSelection
        {
            get { return borderedSelection; }
            set { borderedSelection = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool ShowLeft3DBorder
        {
            get { return showLeft3DBorder; }
            set { showLeft3DBorder = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color Left3DBorderColor1
        {
            get { return left3DBorderColor1; }
            set { left3DBorderColor1 = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color Left3DBorderColor2
        {
            get { return left3DBorderColor2; }
            set { left3DBorderColor2 = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(null)]
        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment ImageAlign
        {
            get { return imageAlign; }
            set { imageAlign = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(-1)]
        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; }
        }

        /// <summary>
        /// Size the image is drawn at; empty draws it at its own size.
        /// </summary>
        [Category("BriraLin")]
        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(TextImageRelation.Overlay)]
        public TextImageRelation TextImageRelation
        {
            get { return textImageRelation; }
            set { textImageRelation = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(null)]
        public Image SideImage
        {
            get { return sideImage; }
            set { sideImage = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(ContentAlignment.MiddleRight)]
        public ContentAlignment SideImageAlign
        {
            get { return sideImageAlign; }
            set { sideImageAlign = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Size SideImageSize
        {
            get { return sideImageSize; }
            set { sideImageSize = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool SideImageEnabled
        {
            get { return sideImageEnabled; }
            set { sideImageEnabled = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool SideImageIsClickable
        {
            get { return sideImageIsClickable; }
            set { sideImageIsClickable = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Padding TextMargin
        {
            get { return textMargin; }
            set { textMargin = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool TextShadowShow
        {
            get { return textShadowShow; }
            set { textShadowShow = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public TextRenderingHint TextSmoothingMode
        {
            get { return textSmoothingMode; }
            set { textSmoothingMode = value; Invalidate(); }
        }

        /// <summary>
        /// When set, a disabled button is drawn with the dimmed (greyed) blend.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool UseDimming
        {
            get { return useDimming; }
            set { useDimming = value; dimmedFillBlend = null; Invalidate(); }
        }

        /// <summary>
        /// When set, a disabled button draws its text in the system's disabled style; otherwise
        /// in ForeColor.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool UseDisabledText
        {
            get { return useDisabledText; }
            set { useDisabledText = value; Invalidate(); }
        }

        /// <summary>
        /// Whether a held mouse button keeps the button drawn pressed (used by auto-repeat
        /// buttons); when false the press is only shown while the pointer is over it.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool SupportDeepPressedState
        {
            get { return supportDeepPressedState; }
            set { supportDeepPressedState = value; }
        }

        [Browsable(false)]
        [DefaultValue(false)]
        public bool DesignerSelected
        {
            get { return designerSelected; }
            set { designerSelected = value; Invalidate(); }
        }

        /// <summary>
        /// True while the mouse button is held down on the button area.
        /// </summary>
        [Browsable(false)]
        public bool IsButtonPressed
        {
            get { return pressed && !pressedOnSideImage; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Highlights or un-highlights the button as if the pointer were over it (keyboard
        /// navigation). Returns true when the state changed.
        /// </summary>
        public virtual bool Highlight(bool state, EventSource source = EventSource.Unknown)
        {
            if (highlighted == state)
                return false;
            highlighted = state;
            Invalidate();
            return true;
        }

        /// <summary>
        /// Clicks the button from code: raises ClickButtonArea and Click.
        /// </summary>
        public void PerformClick()
        {
            if (!Enabled || !Visible)
                return;
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, Width / 2, Height / 2, 0);
            OnClickButtonArea(args);
            OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the blend used for the disabled look from the current fill blend. Call after
        /// changing ColorFillBlend's colours in place.
        /// </summary>
        public void UpdateDimBlends()
        {
            dimmedFillBlend = BuildDimmedBlend(colorFillBlend);
            Invalidate();
        }

        /// <summary>
        /// Sets Image to the given image and ImageSize to its size scaled to the screen DPI.
        /// </summary>
        public void SetImageScaledToDpi(Image img)
        {
            Image = img;
            if (img == null)
            {
                ImageSize = Size.Empty;
                return;
            }
            float scale = DpiScale();
            ImageSize = new Size((int)Math.Round(img.Width * scale), (int)Math.Round(img.Height * scale));
        }

        /// <summary>
        /// Sets TextMargin to the given margin scaled to the screen DPI, and sizes the image to
        /// fit the button height inside that margin (keeping its aspect ratio).
        /// </summary>
        public void FitImageToDpi(Padding margin)
        {
            float scale = DpiScale();
            Padding scaled = new Padding((int)Math.Round(margin.Left * scale), (int)Math.Round(margin.Top * scale),
                                         (int)Math.Round(margin.Right * scale), (int)Math.Round(margin.Bottom * scale));
            TextMargin = scaled;
            if (image == null)
                return;

            int available = Math.Max(1, Height - scaled.Vertical);
            int h = Math.Min(available, (int)Math.Round(image.Height * scale));
            int w = image.Height > 0 ? (int)Math.Round((float)image.Width * h / image.Height) : h;
            ImageSize = new Size(Math.Max(1, w), Math.Max(1, h));
        }

        #endregion

        #region IShadowSupport

        public eShape ShapeType
        {
            get { return shape; }
        }

        public bool IsShadowSupported
        {
            get { return true; }
        }

        /// <summary>
        /// The outline in the parent's coordinates, grown by infX/infY on each side.
        /// </summary>
        public PointF[] GetControlPoints(float infX, float infY)
        {
            RectangleF rc = new RectangleF(Left, Top, Width, Height);
            rc.Inflate(infX, infY);
            return ShapePoints(rc, shape);
        }

        #endregion

        #region Geometry

        /// <summary>
        /// Outline points of a shape inscribed in rc. Rounded shapes return null (drawn as paths).
        /// </summary>
        public static PointF[] ShapePoints(RectangleF rc, eShape shape)
        {
            float l = rc.Left, t = rc.Top, r = rc.Right - 1, b = rc.Bottom - 1;
            float w = r - l, h = b - t;
            float cx = l + w / 2f, cy = t + h / 2f;
            float dx = Math.Min(h / 2f, w / 3f);   // depth of a horizontal point
            float dy = Math.Min(w / 2f, h / 3f);   // depth of a vertical point
            float c = Math.Min(w, h) / 4f;         // corner cut

            switch (shape)
            {
                case eShape.SharpButtonRight:
                case eShape.ToRight:
                case eShape.RightArrow:
                case eShape.ArrowRight:
                case eShape.Right:
                case eShape.RightSide:
                case eShape.RightMarginArrow:
                case eShape.FixedRight:
                case eShape.Arrow3:
                case eShape.EnterKey:
                    return new PointF[] { new PointF(l, t), new PointF(r - dx, t), new PointF(r, cy), new PointF(r - dx, b), new PointF(l, b) };
                case eShape.SharpButtonLeft:
                case eShape.ToLeft:
                case eShape.LeftArrow:
                case eShape.ArrowLeft:
                case eShape.Left:
                case eShape.LeftSide:
                case eShape.EscapeKey:
                    return new PointF[] { new PointF(l + dx, t), new PointF(r, t), new PointF(r, b), new PointF(l + dx, b), new PointF(l, cy) };
                case eShape.SharpButtonUp:
                case eShape.UpArrow3:
                    return new PointF[] { new PointF(cx, t), new PointF(r, t + dy), new PointF(r, b), new PointF(l, b), new PointF(l, t + dy) };
                case eShape.SharpButtonDown:
                case eShape.DownArrow3:
                case eShape.Arrow4:
                    return new PointF[] { new PointF(l, t), new PointF(r, t), new PointF(r, b - dy), new PointF(cx, b), new PointF(l, b - dy) };
                case eShape.Hexagon:
                case eShape.HexagonX:
                case eShape.HexagonXR:
                case eShape.Hexagon180:
                    return new PointF[] { new PointF(l + dx, t), new PointF(r - dx, t), new PointF(r, cy), new PointF(r - dx, b), new PointF(l + dx, b), new PointF(l, cy) };
                case eShape.Hexagon90:
                    return new PointF[] { new PointF(cx, t), new PointF(r, t + dy), new PointF(r, b - dy), new PointF(cx, b), new PointF(l, b - dy), new PointF(l, t + dy) };
                case eShape.HexagonLeft:
                    return new PointF[] { new PointF(l + dx, t), new PointF(r, t), new PointF(r, b), new PointF(l + dx, b), new PointF(l, cy) };
                case eShape.HexagonRight:
                    return new PointF[] { new PointF(l, t), new PointF(r - dx, t), new PointF(r, cy), new PointF(r - dx, b), new PointF(l, b) };
                case eShape.Octagon:
                case eShape.ProhibitedSign:
                    return new PointF[] { new PointF(l + c, t), new PointF(r - c, t), new PointF(r, t + c), new PointF(r, b - c),
                                          new PointF(r - c, b), new PointF(l + c, b), new PointF(l, b - c), new PointF(l, t + c) };
                case eShape.LeftTriangle:
                    return new PointF[] { new PointF(r, t), new PointF(r, b), new PointF(l, cy) };
                case eShape.RightTriangle:
                    return new PointF[] { new PointF(l, t), new PointF(l, b), new PointF(r, cy) };
                case eShape.Trapezoid5:
                case eShape.Trapezoid6:
                case eShape.Trapezoid7:
                case eShape.KeyTop:
                    return new PointF[] { new PointF(l + c, t), new PointF(r - c, t), new PointF(r, b), new PointF(l, b) };
                case eShape.LeftTop:
                case eShape.TopRight:
                    return new PointF[] { new PointF(l, t), new PointF(r - c, t), new PointF(r, t + c), new PointF(r, b), new PointF(l, b) };
                case eShape.RightTop:
                    return new PointF[] { new PointF(l + c, t), new PointF(r, t), new PointF(r, b), new PointF(l, b), new PointF(l, t + c) };
                case eShape.BottomRight:
                case eShape.BetweenRightAndBottom:
                    return new PointF[] { new PointF(l, t), new PointF(r, t), new PointF(r, b - c), new PointF(r - c, b), new PointF(l, b) };
                case eShape.Rect3:
                case eShape.PaddleRight:
                    return new PointF[] { new PointF(l, t), new PointF(r - c, t), new PointF(r, t + c), new PointF(r, b - c), new PointF(r - c, b), new PointF(l, b) };
                case eShape.Rect3Inv:
                case eShape.PaddleLeft:
                    return new PointF[] { new PointF(l + c, t), new PointF(r, t), new PointF(r, b), new PointF(l + c, b), new PointF(l, b - c), new PointF(l, t + c) };
                case eShape.DoubleOut:
                case eShape.Tag:
                    return new PointF[] { new PointF(l + dx, t), new PointF(r - dx, t), new PointF(r, cy), new PointF(r - dx, b), new PointF(l + dx, b), new PointF(l, cy) };
                case eShape.Ellipse:
                case eShape.Oval:
                case eShape.Round:
                case eShape.Fully_Rounded:
                case eShape.Coralee:
                    return EllipsePoints(rc);
                default:
                    return new PointF[] { new PointF(l, t), new PointF(r, t), new PointF(r, b), new PointF(l, b) };
            }
        }

        private static PointF[] EllipsePoints(RectangleF rc)
        {
            const int n = 24;
            PointF[] pts = new PointF[n];
            float rx = (rc.Width - 1) / 2f, ry = (rc.Height - 1) / 2f;
            float cx = rc.Left + rx, cy = rc.Top + ry;
            for (int i = 0; i < n; i++)
            {
                double a = 2 * Math.PI * i / n;
                pts[i] = new PointF(cx + (float)(rx * Math.Cos(a)), cy + (float)(ry * Math.Sin(a)));
            }
            return pts;
        }

        /// <summary>
        /// The outline as a path in client coordinates.
        /// </summary>
        protected virtual GraphicsPath GetShapePath(RectangleF rc)
        {
            GraphicsPath path = new GraphicsPath();
            switch (shape)
            {
                case eShape.Ellipse:
                case eShape.Oval:
                case eShape.Round:
                case eShape.Coralee:
                    path.AddEllipse(rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                    return path;
                case eShape.Fully_Rounded:
                    AddRoundedRectangle(path, rc, Math.Min(rc.Width, rc.Height) / 2f, Math.Min(rc.Width, rc.Height) / 2f,
                                        Math.Min(rc.Width, rc.Height) / 2f, Math.Min(rc.Width, rc.Height) / 2f);
                    return path;
                case eShape.RoundedSquare:
                case eShape.ButtonStandard:
                case eShape.CommandButton:
                case eShape.MicrosoftOK:
                case eShape.Norton:
                case eShape.FunctionKey:
                case eShape.PartialRound0:
                case eShape.PartialRound1:
                case eShape.PartialRound2:
                case eShape.PartialRound3:
                case eShape.Left_One_Fourth_Rounded:
                case eShape.Right_One_Fourth_Rounded:
                case eShape.Rectangle:
                case eShape.Middle:
                case eShape.TopRectangle:
                case eShape.FlatSquareLeft:
                case eShape.FlatSquareRight:
                    {
                        float q = Math.Min(rc.Width, rc.Height) / 4f;
                        float ul = corners.UpperLeft, ur = corners.UpperRight, ll = corners.LowerLeft, lr = corners.LowerRight;
                        if (shape == eShape.RoundedSquare || shape == eShape.ButtonStandard || shape == eShape.FunctionKey)
                            ul = ur = ll = lr = Math.Max(ul, q / 2f);
                        else if (shape == eShape.Left_One_Fourth_Rounded)
                            ul = ll = q;
                        else if (shape == eShape.Right_One_Fourth_Rounded)
                            ur = lr = q;
                        else if (shape == eShape.PartialRound0)
                            ul = q;
                        else if (shape == eShape.PartialRound1)
                            ur = q;
                        else if (shape == eShape.PartialRound2)
                            lr = q;
                        else if (shape == eShape.PartialRound3)
                            ll = q;
                        AddRoundedRectangle(path, rc, ul, ur, lr, ll);
                        return path;
                    }
                default:
                    path.AddPolygon(ShapePoints(rc, shape));
                    return path;
            }
        }

        private static void AddRoundedRectangle(GraphicsPath path, RectangleF rc, float ul, float ur, float lr, float ll)
        {
            float l = rc.Left, t = rc.Top, r = rc.Right - 1, b = rc.Bottom - 1;
            if (ul > 0) path.AddArc(l, t, ul * 2, ul * 2, 180, 90); else path.AddLine(l, t, l, t);
            if (ur > 0) path.AddArc(r - ur * 2, t, ur * 2, ur * 2, 270, 90); else path.AddLine(r, t, r, t);
            if (lr > 0) path.AddArc(r - lr * 2, b - lr * 2, lr * 2, lr * 2, 0, 90); else path.AddLine(r, b, r, b);
            if (ll > 0) path.AddArc(l, b - ll * 2, ll * 2, ll * 2, 90, 90); else path.AddLine(l, b, l, b);
            path.CloseFigure();
        }

        #endregion

        #region Painting

        protected float DpiScale()
        {
            try
            {
                using (Graphics g = CreateGraphics())
                    return g.DpiX / 96f;
            }
            catch (Exception)
            {
                return 1f;
            }
        }

        private static cBlendItems BuildDimmedBlend(cBlendItems source)
        {
            if (source == null)
                return null;
            Color[] c = new Color[source.iColor.Length];
            for (int i = 0; i < c.Length; i++)
            {
                Color o = source.iColor[i];
                int gray = (int)(o.R * .3 + o.G * .59 + o.B * .11);
                gray = (gray + 255) / 2;
                c[i] = Color.FromArgb(o.A, gray, gray, gray);
            }
            return new cBlendItems(c, (float[])source.iPoint.Clone());
        }

        /// <summary>
        /// The blend for the current state: pressed, highlighted, disabled or normal.
        /// </summary>
        protected cBlendItems CurrentBlend()
        {
            if (!Enabled)
            {
                if (!useDimming)
                    return colorFillBlend;
                if (dimmedFillBlend == null)
                    dimmedFillBlend = BuildDimmedBlend(colorFillBlend);
                return dimmedFillBlend;
            }
            if (pressed && !pressedOnSideImage && (supportDeepPressedState || mouseOver))
                return colorClickFillBlend;
            if (highlighted || mouseOver)
                return colorHoverFillBlend;
            return colorFillBlend;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF rc = new RectangleF(0, 0, Width, Height);
            if (rc.Width < 2 || rc.Height < 2)
                return;

            PointF[] outline = ShapePoints(rc, shape);
            BeforePaint_EventHandler before = OnBeforePaint;
            if (before != null)
                before(this, g, outline);

            using (GraphicsPath path = GetShapePath(rc))
            {
                FillShape(g, path, rc, CurrentBlend());

                if (showLeft3DBorder)
                {
                    using (Pen p1 = new Pen(left3DBorderColor1))
                    using (Pen p2 = new Pen(left3DBorderColor2))
                    {
                        g.DrawLine(p1, 1, 1, 1, Height - 2);
                        g.DrawLine(p2, 2, 1, 2, Height - 2);
                    }
                }

                PaintContent(g);

                if (borderShow)
                {
                    float width = borderDoubleSize ? 2f : 1f;
                    if (borderedSelection && (highlighted || mouseOver))
                        width += 1f;
                    using (Pen pen = new Pen(borderColor, width))
                    {
                        pen.Alignment = PenAlignment.Inset;
                        g.DrawPath(pen, path);
                    }
                }

                if (Focused && showFocus != eFocus.None)
                    PaintFocus(g, rc);
            }
            base.OnPaint(e);

            AfterPaint_EventHandler after = OnAfterPaint;
            if (after != null)
                after(this, g, outline);
        }

        private void FillShape(Graphics g, GraphicsPath path, RectangleF rc, cBlendItems blend)
        {
            ColorBlend colorBlend = blend != null ? blend.ToColorBlend() : null;
            if (colorBlend == null || fillType == eFillType.Solid)
            {
                Color color = (blend != null && blend.iColor.Length > 0) ? blend.iColor[0] : BackColor;
                using (SolidBrush brush = new SolidBrush(color))
                    g.FillPath(brush, path);
                return;
            }

            if (fillType == eFillType.GradientPath)
            {
                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    brush.CenterPoint = new PointF(rc.Left + rc.Width * focalPoints.CenterPtX, rc.Top + rc.Height * focalPoints.CenterPtY);
                    brush.FocusScales = focalPoints.FocusScales();
                    // The path brush runs from the outline (position 0) to the centre (position 1).
                    brush.InterpolationColors = colorBlend;
                    g.FillPath(brush, path);
                }
                return;
            }

            using (LinearGradientBrush brush = new LinearGradientBrush(rc, colorBlend.Colors[0], colorBlend.Colors[colorBlend.Colors.Length - 1], fillTypeAngle))
            {
                brush.InterpolationColors = colorBlend;
                g.FillPath(brush, path);
            }
        }

        private Rectangle ContentRectangle()
        {
            return new Rectangle(textMargin.Left, textMargin.Top,
                                 Math.Max(0, Width - textMargin.Horizontal), Math.Max(0, Height - textMargin.Vertical));
        }

        /// <summary>
        /// Where the side image is drawn, or empty when there is none.
        /// </summary>
        protected Rectangle SideImageRectangle()
        {
            if (sideImage == null)
                return Rectangle.Empty;
            Rectangle area = new Rectangle(2, 2, Math.Max(0, Width - 4), Math.Max(0, Height - 4));
            return Align(area, sideImageSize.IsEmpty ? sideImage.Size : sideImageSize, sideImageAlign);
        }

        private static Rectangle Align(Rectangle area, Size size, ContentAlignment align)
        {
            int x, y;
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    x = area.Left;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    x = area.Right - size.Width;
                    break;
                default:
                    x = area.Left + (area.Width - size.Width) / 2;
                    break;
            }
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    y = area.Top;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    y = area.Bottom - size.Height;
                    break;
                default:
                    y = area.Top + (area.Height - size.Height) / 2;
                    break;
            }
            return new Rectangle(new Point(x, y), size);
        }

        private static TextFormatFlags TextFlags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            switch (align)
            {
                case ContentAlignment.TopLeft: flags |= TextFormatFlags.Top | TextFormatFlags.Left; break;
                case ContentAlignment.TopCenter: flags |= TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: flags |= TextFormatFlags.Top | TextFormatFlags.Right; break;
                case ContentAlignment.MiddleLeft: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
                case ContentAlignment.MiddleRight: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
                case ContentAlignment.BottomLeft: flags |= TextFormatFlags.Bottom | TextFormatFlags.Left; break;
                case ContentAlignment.BottomCenter: flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.BottomRight: flags |= TextFormatFlags.Bottom | TextFormatFlags.Right; break;
                default: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
            }
            return flags;
        }

        protected virtual void PaintContent(Graphics g)
        {
            Rectangle content = ContentRectangle();
            Rectangle textRect = content;

            if (image != null)
            {
                Size size = imageSize.IsEmpty ? image.Size : imageSize;
                Rectangle imageRect;
                switch (textImageRelation)
                {
                    case TextImageRelation.ImageBeforeText:
                        imageRect = Align(new Rectangle(content.Left, content.Top, size.Width, content.Height), size, ContentAlignment.MiddleLeft);
                        textRect = new Rectangle(imageRect.Right + 2, content.Top, Math.Max(0, content.Right - imageRect.Right - 2), content.Height);
                        break;
                    case TextImageRelation.TextBeforeImage:
                        imageRect = Align(new Rectangle(content.Right - size.Width, content.Top, size.Width, content.Height), size, ContentAlignment.MiddleRight);
                        textRect = new Rectangle(content.Left, content.Top, Math.Max(0, imageRect.Left - content.Left - 2), content.Height);
                        break;
                    case TextImageRelation.ImageAboveText:
                        imageRect = Align(new Rectangle(content.Left, content.Top, content.Width, size.Height), size, ContentAlignment.TopCenter);
                        textRect = new Rectangle(content.Left, imageRect.Bottom + 2, content.Width, Math.Max(0, content.Bottom - imageRect.Bottom - 2));
                        break;
                    case TextImageRelation.TextAboveImage:
                        imageRect = Align(new Rectangle(content.Left, content.Bottom - size.Height, content.Width, size.Height), size, ContentAlignment.BottomCenter);
                        textRect = new Rectangle(content.Left, content.Top, content.Width, Math.Max(0, imageRect.Top - content.Top - 2));
                        break;
                    default:
                        imageRect = Align(content, size, imageAlign);
                        break;
                }
                if (Enabled)
                    g.DrawImage(image, imageRect);
                else
                    ControlPaint.DrawImageDisabled(g, ScaledImage(image, size), imageRect.X, imageRect.Y, Color.Transparent);
            }

            if (sideImage != null)
            {
                Rectangle sideRect = SideImageRectangle();
                if (Enabled && sideImageEnabled)
                    g.DrawImage(sideImage, sideRect);
                else
                    ControlPaint.DrawImageDisabled(g, ScaledImage(sideImage, sideRect.Size), sideRect.X, sideRect.Y, Color.Transparent);
                if (sideImageAlign == ContentAlignment.MiddleRight || sideImageAlign == ContentAlignment.TopRight || sideImageAlign == ContentAlignment.BottomRight)
                    textRect.Width = Math.Max(0, Math.Min(textRect.Width, sideRect.Left - textRect.Left - 2));
            }

            if (!string.IsNullOrEmpty(Text))
            {
                TextFormatFlags flags = TextFlags(textAlign);
                g.TextRenderingHint = textSmoothingMode;
                if (!Enabled && useDisabledText)
                {
                    TextRenderer.DrawText(g, Text, Font, textRect, SystemColors.GrayText, flags);
                }
                else
                {
                    if (textShadowShow)
                    {
                        Rectangle shadowRect = textRect;
                        shadowRect.Offset(1, 1);
                        TextRenderer.DrawText(g, Text, Font, shadowRect, Color.FromArgb(64, Color.Black), flags);
                    }
                    TextRenderer.DrawText(g, Text, Font, textRect, ForeColor, flags);
                }
            }
        }

        private static Image ScaledImage(Image img, Size size)
        {
            if (img.Size == size || size.Width <= 0 || size.Height <= 0)
                return img;
            return new Bitmap(img, size);
        }

        private void PaintFocus(Graphics g, RectangleF rc)
        {
            Rectangle r = Rectangle.Inflate(Rectangle.Round(rc), -3, -3);
            switch (showFocus)
            {
                case eFocus.Dot:
                case eFocus.FocusDots:
                    ControlPaint.DrawFocusRectangle(g, r);
                    break;
                case eFocus.BorderOnHightlighted:
                    if (highlighted || mouseOver)
                        using (Pen pen = new Pen(borderColor, 2f))
                            g.DrawRectangle(pen, r);
                    break;
                default:
                    using (Pen pen = new Pen(ForeColor))
                    {
                        pen.DashStyle = DashStyle.Dot;
                        g.DrawRectangle(pen, r);
                    }
                    break;
            }
        }

        #endregion

        #region Mouse

        private bool OnClickableSideImage(Point location)
        {
            return sideImage != null && sideImageIsClickable && sideImageEnabled && SideImageRectangle().Contains(location);
        }

        protected virtual void OnClickButtonArea(MouseEventArgs e)
        {
            ClickButtonArea_EventHandler handler = ClickButtonArea;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled)
                return;
            pressed = true;
            pressedOnSideImage = OnClickableSideImage(e.Location);
            Invalidate();
            if (!pressedOnSideImage)
            {
                ButtonAreaDown_EventHandler handler = ButtonAreaDown;
                if (handler != null)
                    handler(this, e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!pressed)
                return;

            bool onSide = pressedOnSideImage;
            pressed = false;
            pressedOnSideImage = false;
            Invalidate();

            if (onSide)
            {
                if (OnClickableSideImage(e.Location))
                {
                    SideImageClicked_EventHandler side = SideImageClicked;
                    if (side != null)
                        side(this, e);
                }
                return;
            }

            ButtonAreaUP_EventHandler up = ButtonAreaUP;
            if (up != null)
                up(this, e);

            if (Enabled && ClientRectangle.Contains(e.Location))
                OnClickButtonArea(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled)
            {
                pressed = false;
                highlighted = false;
            }
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        #endregion
    }
}
