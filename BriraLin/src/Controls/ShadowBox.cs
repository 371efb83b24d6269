/*
 * Paints a shadow, glow or gradient behind the first child control of a panel and keeps that
 * shadow in step with the child's pressed state. OnPaint builds one GraphicsPath from the child,
 * either a small-cornered rectangle around its bounds or a closed curve from points the child
 * supplies, shifts it by the offset and then strokes or fills it according to the effect type.
 * Handlers attached when a child is added turn ShadowOn off while a deep-pressable button is held
 * down and back on when it is released, and each change repaints through the property setter.
 * Before- and after-paint events bracket the drawing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// Panel that draws nothing of its own beyond the shadow of its first child, or a hint text in
    /// the designer when it is empty.
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(ShadowBox), "GraphicEngine.ShadowBox.bmp")]
    public class ShadowBox : Panel
    {
        /// <summary>
        /// Raised at the end of OnPaint with the Graphics in use; the points argument passed by
        /// this class is null in each call.
        /// </summary>
        public event AfterPaint_EventHandler OnAfterPaint;
        public event BeforePaint_EventHandler OnBeforePaint;

        /// <summary>
        /// Starts false, so no shadow is drawn until ShadowOn is set and the panel repaints.
        /// </summary>
        private bool shadowOn = false;
        private Color shadowColor = Color.Black;
        private Rectangle shadowPaintRect = Rectangle.Empty;
        /// <summary>
        /// Chooses among the three drawing branches in OnPaint; FrameShadow and Glow are tested
        /// explicitly and any other value takes the gradient branch.
        /// </summary>
        private ShadowEffectType effectType = ShadowEffectType.Glow;
        /// <summary>
        /// Translation applied to the finished path; the default (0,4) moves the shadow 4 pixels
        /// down from the child.
        /// </summary>
        private PointF shadowOffset = new PointF(0, 4);
        /// <summary>
        /// Read only by the gradient branch, for its center point and focus scales; the default
        /// getter returns a new instance on each call, so each panel holds its own.
        /// </summary>
        private cFocalPoints focalPoints = DefaultFocalPoints;
        /// <summary>
        /// Tension for AddClosedCurve; a value this low keeps the curve close to the straight lines
        /// between the supplied points.
        /// </summary>
        private float tension = 0.12f;
        /// <summary>
        /// Used as both width and height of each corner arc's bounding square, so the arcs are 2 by
        /// 2 pixels.
        /// </summary>
        private float cornerRadius = 2f;
        /// <summary>
        /// Middle stop of the gradient blend, as a fraction from the path edge (0) to the center
        /// (1).
        /// </summary>
        private float shadowFocus = 0.4f;

        /// <summary>
        /// Amounts passed to RectangleF.Inflate or to GetControlPoints; Empty leaves the rectangle
        /// unscaled.
        /// </summary>
        private PointF shadowScale = PointF.Empty;
        /// <summary>
        /// Sets the Glow loop limit of twice this value; with 0 or less the loop does not run and
        /// no glow is drawn.
        /// </summary>
        private int shadowHeight = 5;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ShadowBox()
        {
            // Repaint on every resize so the shadow path is rebuilt for the new layout; the next
            // three styles make painting double-buffered and owner-drawn.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Setting a transparent color is accepted only because SupportsTransparentBackColor
            // was enabled above; WinForms throws for it otherwise.
            base.BackColor = Color.Transparent;

            // Attaches the ControlAdded handler, so children added after this point get their
            // pressed-state wiring.
            InitializeComponent();
        }

        // Transparent is the default color...
        [DefaultValueAttribute(typeof(Color), "Transparent")]
        public override Color BackColor
        {
            // Overridden only so the DefaultValue attribute can declare Transparent as the default
            // for the designer.
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }


        [Category("Shadow Settings")]
        [Description("Turn the shadow effect on or off")]
        [DefaultValue(false)]
        public bool ShadowOn
        {
            get { return shadowOn; }
            set 
            { 
                shadowOn = value;
                // Each shadow setter invalidates, so any change, even to the same value, causes a
                // repaint.
                this.Invalidate();
            }
        }

        [Category("Shadow Settings")]
        [DefaultValue(5)]
        public int ShadowHeight
        {
            get { return shadowHeight; }
            set { shadowHeight = value; this.Invalidate(); }
        }

        [Category("Shadow Settings")]
        [DefaultValue(typeof(Color), "Black")]
        public Color ShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; this.Invalidate(); }
        }

        private static cFocalPoints DefaultFocalPoints
        {
            get { return new cFocalPoints(.5f, .5f, .5f, .5f); }
        }

        /// <summary>
        /// The custom converter lets the property grid edit the PointF as text.
        /// </summary>
        [Category("Shadow Settings")]
        [TypeConverter(typeof(Controls.Design.PointFConverter))] 
        public PointF ShadowScale
        {
            get { return shadowScale; }
            set { shadowScale = value; Invalidate(); }
        }

        [Category("Shadow Settings")]
        [TypeConverter(typeof(Controls.Design.PointFConverter))]
        public PointF ShadowOffset
        {
            get { return shadowOffset; }
            set { shadowOffset = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Raised before every branch, including the designer hint and the early returns below.
            DoBeforePaint(e.Graphics, null);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // An empty panel in the designer shows a drop hint instead of a shadow.
            if (this.DesignMode && this.Controls.Count == 0)
            {
                TextRenderer.DrawText(e.Graphics, "Drop a control" + Environment.NewLine + "on the ShadowBox", 
                    new Font("Arial", 8, FontStyle.Bold), new Point(20, 20), Color.DarkBlue);
            }
            else if (shadowOn)
            {
                // Only Controls[0] gets a shadow; later children are ignored.
                if (this.Controls.Count > 0)
                {
                    PointF[] points = null;
                    Control control = this.Controls[0];

                    using (GraphicsPath path = new GraphicsPath())
                    {
                        // If the control is an IShadowSupport derived class, then we may just use it
                        // to get the points based on the speficied control type
                        if (control is IShadowSupport)
                        {
                            // Returning here, or after null points below, also skips the
                            // after-paint event.
                            if (!((IShadowSupport)control).IsShadowSupported)
                                return;

                            ButtonBase.eShape controlShape = ((IShadowSupport)control).ShapeType;
                            RectangleF rc;

                            switch (controlShape)
                            {
                                case ButtonBase.eShape.Rectangle:
                                case ButtonBase.eShape.CommandButton:
                                    // Bounds are in this panel's client coordinates, the same
                                    // space the path is drawn in.
                                    rc = new RectangleF(control.Bounds.X, control.Bounds.Y, control.Bounds.Width, control.Bounds.Height);

                                    // Inflate grows each side by the given amounts: a 100x30 child
                                    // at (10,10) with scale (3,2) gives a rectangle at (7,8) of
                                    // size 106x34.
                                    if (shadowScale.X != 0 || shadowScale.Y != 0)
                                        rc.Inflate(shadowScale.X, shadowScale.Y);

                                    // The four arcs go top-left, top-right, bottom-right,
                                    // bottom-left, each sweeping 90 degrees; CloseAllFigures joins
                                    // them into one rounded rectangle.
                                    path.AddArc(rc.X, rc.Y, cornerRadius, cornerRadius, 180, 90);
                                    path.AddArc(rc.X + rc.Width - cornerRadius, rc.Y, cornerRadius, cornerRadius, 270, 90);
                                    path.AddArc(rc.X + rc.Width - cornerRadius, rc.Y + rc.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
                                    path.AddArc(rc.X, rc.Y + rc.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
                                    path.CloseAllFigures();
                                    break;
                                default:
                                    // Controls with other shapes supply their own outline; a null
                                    // result means no shadow for this paint.
                                    points = ((IShadowSupport)control).GetControlPoints(shadowScale.X, shadowScale.Y);

                                    if (points == null)
                                        return;

                                    path.AddClosedCurve(points, tension);
                                    break;
                            }
                        }
                        else // else, we use the following rectangle shadow for all kind of controls 
                        {
                            // Any child without IShadowSupport gets the same rounded rectangle as
                            // the Rectangle shapes above.
                            RectangleF rc = new RectangleF(control.Bounds.X, control.Bounds.Y, control.Bounds.Width, control.Bounds.Height);

                            if (shadowScale.X != 0 || shadowScale.Y != 0)
                                rc.Inflate(shadowScale.X, shadowScale.Y);

                            path.AddArc(rc.X, rc.Y, cornerRadius, cornerRadius, 180, 90);
                            path.AddArc(rc.X + rc.Width - cornerRadius, rc.Y, cornerRadius, cornerRadius, 270, 90);
                            path.AddArc(rc.X + rc.Width - cornerRadius, rc.Y + rc.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
                            path.AddArc(rc.X, rc.Y + rc.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
                            path.CloseAllFigures();
                        }

                        // The matrix only translates; skipping it for a zero offset leaves the
                        // path untouched.
                        if (shadowOffset.X != 0 || shadowOffset.Y != 0)
                        {
                            Matrix rotateAt60 = new Matrix();
                            rotateAt60.Translate(shadowOffset.X, shadowOffset.Y);
                            path.Transform(rotateAt60);
                        }

                        #region Rectangle Shadow
                        // Eight strokes of width 2, 4, ... 16 with alpha 100 - 12*loop (integer
                        // division of 100 by 8), so 88 down to 4, each wider and fainter, then an
                        // opaque fill of the shadow color.
                        if (effectType == ShadowEffectType.FrameShadow)
                        {
                            int BrushSize = 8;
                            int MinPenSize = 2;

                            for (int loop = 1, j = 100; loop <= BrushSize; loop++) // Starting from (1) not (0)
                            {
                                using (Pen aShadow = new Pen(Color.FromArgb(j - j / BrushSize * loop, shadowColor), loop * MinPenSize))
                                {
                                    aShadow.LineJoin = LineJoin.MiterClipped;
                                    e.Graphics.DrawPath(aShadow, path);
                                }
                            }

                            // Fill the interior of the path
                            e.Graphics.FillPath(new SolidBrush(shadowColor), path);
                        }

                        #endregion

                        #region Glow Rectangle
                        else if (effectType == ShadowEffectType.Glow)
                        {
                            // With the default height 5 the loop runs for widths 1, 3, 5, 7, 9
                            // with alpha 100 - 10*width, giving 90, 70, 50, 30, 10; above height
                            // 50 the integer step is 0 and every stroke has alpha 100.
                            int BrushSize2 = shadowHeight * 2;
                            object j = 100;

                            for (int loop = 1; loop <= BrushSize2; loop += 2) // Starting from (1) not (0)
                            {
                                int alpha = (int)j - (int)j / BrushSize2 * loop;

                                using (Pen aShadow = new Pen(Color.FromArgb(alpha, shadowColor), loop))
                                {
                                    aShadow.LineJoin = LineJoin.Round;
                                    e.Graphics.DrawPath(aShadow, path);
                                }
                            }
                        }
                        #endregion
                        else // ShadowEffectType.PathShadow
                        {
                            // The gradient center is a fraction of the child's size from its
                            // top-left; the default 0.5 factors give the child's center, without
                            // the shadow offset.
                            PointF cp = new PointF(control.Left + (control.Width * focalPoints.CenterPoint().X),
                                control.Top + (control.Height * focalPoints.CenterPoint().Y));

                            // For a path gradient, position 0 is the path boundary and 1 the
                            // center: transparent at the edge, half alpha at shadowFocus, full
                            // color in the middle.
                            ColorBlend cbScale = new ColorBlend(3);
                            cbScale.Colors = new Color[] { Color.Transparent, Color.FromArgb(125, shadowColor), shadowColor };
                            cbScale.Positions = new[] { 0, shadowFocus, 1f };

                            using (PathGradientBrush brush = new PathGradientBrush(path))
                            {
                                brush.WrapMode = WrapMode.Clamp;
                                brush.FocusScales = focalPoints.FocusScales();
                                brush.CenterColor = Color.Black;
                                brush.CenterPoint = cp;
                                brush.InterpolationColors = cbScale;

                                e.Graphics.FillPath(brush, path);
                            }
                        }
                    }
                }
            }
            else
            {
                // With the shadow off the panel paints as a plain Panel.
                base.OnPaint(e);
            }


            DoAfterPaint(e.Graphics, null);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            // Children are invalidated too, since the transparent background shows the parent's
            // color through them.
            Invalidate(true);

            base.OnParentBackColorChanged(e);
        }

        /// <summary>
        /// Raises the event only when something is subscribed.
        /// </summary>
        private void DoAfterPaint(Graphics g, PointF[] points)
        {
            if (OnAfterPaint != null)
                OnAfterPaint(this, g, points);
        }

        private void DoBeforePaint(Graphics g, PointF[] points)
        {
            if (OnBeforePaint != null)
                OnBeforePaint(this, g, points);
        }

        private void ShadowBox_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void ShadowBox_Resize(object sender, EventArgs e)
        {
            Form form = FindForm();

            if (form == null || form != null && form.WindowState == FormWindowState.Minimized)
            {

            }
        }

        /// <summary>
        /// Buttons get mouse and after-paint hooks; DialogPanel children get a state-change hook;
        /// other controls are left unhooked.
        /// </summary>
        private void ShadowBox_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is ButtonBase)
            {
                e.Control.MouseDown += new MouseEventHandler(Control_MouseDown);
                e.Control.MouseUp += new MouseEventHandler(Control_MouseUp);

                ((ButtonBase)e.Control).OnAfterPaint += new AfterPaint_EventHandler(ShadowBox_OnAfterPaint);
            }
            else if (e.Control is DialogPanel)
            {
                ((DialogPanel)e.Control).OnControlStateChanged += new ControlStateChanged_EventHandler(ShadowBox_OnControlStateChanged);
            }            
        }

        /// <summary>
        /// While a deep-pressable button is down and pressed, the shadow goes away and a
        /// SharpButton loses its left 3D border, so the button looks sunk.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            ButtonBase control = sender as ButtonBase;

            if (control != null && control.SupportDeepPressedState)
            {
                if (control.IsButtonPressed)
                {
                    ShadowOn = false;

                    if (control is SharpButton)
                    {
                        ((SharpButton)control).ShowLeft3DBorder = false;
                    }
                }
            }
        }

        /// <summary>
        /// On release the shadow returns whether or not the button still reports itself pressed.
        /// </summary>
        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            ButtonBase control = sender as ButtonBase;

            if (control != null && control.SupportDeepPressedState)
            {
                ShadowOn = true;

                if (control is SharpButton)
                {
                    ((SharpButton)control).ShowLeft3DBorder = true;
                }
            }
        }

        /// <summary>
        /// After a SharpButton paints, ShadowOn follows its left-border flag, so both stay in step
        /// even when the state changes without a mouse event.
        /// </summary>
        void ShadowBox_OnAfterPaint(object sender, Graphics g, PointF[] points)
        {
            if (sender is ButtonBase)
            {
                ButtonBase button = (ButtonBase)sender;

                if (button.SupportDeepPressedState)
                {
                    if (button is SharpButton)
                    {
                        SharpButton sbutton = (SharpButton)button;

                        // The comparison avoids an Invalidate on every button paint when nothing
                        // has changed.
                        if (ShadowOn != sbutton.ShowLeft3DBorder)
                            ShadowOn = sbutton.ShowLeft3DBorder;
                    }
                }
            }
        }

        /// <summary>
        /// For a DropdownButton or WideButton, the shadow is on exactly when the button is not
        /// pressed.
        /// </summary>
        void ShadowBox_OnControlStateChanged(object sender, object[] properties)
        {
            if (sender is DialogPanel)
            {
                DialogPanel panel = (DialogPanel)sender;

                if (panel.SupportDeepPressedState)
                {
                    if (panel is DropdownButton)
                    {
                        DropdownButton dropdown = (DropdownButton)panel;

                        // Setting only on change keeps repeated state events from causing
                        // repaints.
                        if (ShadowOn != !dropdown.IsButtonPressed)
                            ShadowOn = !dropdown.IsButtonPressed;
                    }
                    else if (panel is WideButton)
                    {
                        WideButton wbutton = (WideButton)panel;

                        if (ShadowOn != !wbutton.IsButtonPressed)
                            ShadowOn = !wbutton.IsButtonPressed;
                    }
                }
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShadowBox
            // 
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.ShadowBox_ControlAdded);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ShadowBox_Layout);
            this.Resize += new System.EventHandler(this.ShadowBox_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
