/*
 * Draws a radio button by hand unless StandardAppearance is set, in which case the stock drawing
 * is used. Each paint first copies the parent's background and content into the control's area so
 * transparent parts show the parent, then draws a filled circle, a thin outline, two thick
 * half-circle bands and, when checked, a small filled dot. The color properties store their value
 * and invalidate so the next paint uses it. Shadow support is reported as off.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Controls
{
    /// <summary>
    /// Custom RadioButton ediilmi olarak kullanılabilir. 
    /// SetColor metodu ile radiobutton ellipse çiziminde kullanılan renkler belirlenebilir.
    /// </summary>
    public class RadioButtonEx : RadioButton, IShadowSupport
    {
        private Color m_ellipseColor = Color.Black;
        private Color m_innerEllipseColor1 = Color.Black;
        private Color m_innerEllipseColor2 = Color.Black;
        private Color m_outerEllipseColor = Color.Black;
        private Color m_checkColor = Color.Black;
        private bool m_standardAppearance = false;
        #region Constructors
        public RadioButtonEx()
        {
            // UserPaint routes drawing to OnPaint. SupportsTransparentBackColor is what lets the
            // Transparent BackColor set below be accepted. AllPaintingInWmPaint with DoubleBuffer
            // cuts flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            this.Font = new Font("Arial", 9, FontStyle.Regular);
            this.BackColor = Color.Transparent;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The default matches the constructor's value, so the designer does not serialize it
        /// unless it is changed.
        /// </summary>
        [DefaultValue(typeof(Color), "Transparent")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [DefaultValue(typeof(Font), "Arial, 9pt, style=Regular")]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [DefaultValue(false), Category("Advanced Appearance")]
        public bool StandardAppearance
        {
            get { return m_standardAppearance; }
            set { m_standardAppearance = value; Invalidate(); }
        }

        [DefaultValue(typeof(Color), "Black"), Category("Advanced Appearance")]
        public Color EllipseColor
        {
            get { return m_ellipseColor; }
            set { m_ellipseColor = value; Invalidate(); }
        }

        [DefaultValue(typeof(Color), "Black"), Category("Advanced Appearance")]
        public Color InnerEllipseColor1
        {
            get { return m_innerEllipseColor1; }
            set { m_innerEllipseColor1 = value; Invalidate(); }
        }

        [DefaultValue(typeof(Color), "Black"), Category("Advanced Appearance")]
        public Color InnerEllipseColor2
        {
            get { return m_innerEllipseColor2; }
            set { m_innerEllipseColor2 = value; Invalidate(); }
        }

        [DefaultValue(typeof(Color), "Black"), Category("Advanced Appearance")]
        public Color OuterEllipseColor
        {
            get { return m_outerEllipseColor; }
            set { m_outerEllipseColor = value; Invalidate(); }
        }

        [DefaultValue(typeof(Color), "Black"), Category("Advanced Appearance")]
        public Color CheckColor
        {
            get { return m_checkColor; }
            set { m_checkColor = value; Invalidate(); }
        }
        #endregion

        #region Methods
        // Sets color of the ellipse and the check.
        public void SetColor(Color ellipseColor, Color checkColor)
        {
            // The outline and the thin lower-right arc become invisible, and both thick arcs take
            // ellipseColor. The fields are written directly, so the new colors appear on the next
            // repaint.
            m_ellipseColor = Color.Transparent;
            m_innerEllipseColor1 = Color.Transparent;
            m_innerEllipseColor2 = ellipseColor;
            m_outerEllipseColor = ellipseColor;
            m_checkColor = checkColor;
        }
        #endregion

        #region Events
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (m_standardAppearance)
            {
                base.OnPaint(pevent);
                return;
            }

            Graphics graphics = pevent.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Paint the parent container
            PaintParentBackground(pevent);

            //Initial size
            int width = ClientRectangle.Width - Padding.Left - Padding.Right - 1;
            // Example: a 100x20 client area with no padding gives width 99, height 19 and size 19.
            // The y offset (19-19)/2 is 0, so innerRect is (1,0,17,17) and outerRect is
            // (0,0,19,19).
            int height = ClientRectangle.Height - Padding.Top - Padding.Bottom - 1;
            int size = Math.Min(width, height);
            RectangleF outerRect;
            RectangleF innerRect = new RectangleF(Padding.Left + 1, (height - size) / 2, size - 2, size - 2);
            outerRect = new Rectangle(Padding.Left, (height - size) / 2, size, size);

            // With a Transparent BackColor this fills nothing, leaving the parent's pixels
            // visible.
            graphics.FillEllipse(new SolidBrush(BackColor), innerRect);

            using (var pen = new Pen(m_ellipseColor))
            {
                graphics.DrawEllipse(pen, innerRect);
            }
            using (var pen = new Pen(m_innerEllipseColor1))
            {
                // GDI+ angles run clockwise from the positive x-axis, so starting at -45 and
                // sweeping 180 covers the lower-right half, from upper-right to lower-left.
                graphics.DrawArc(pen, outerRect, -45, 180);
            }

            // Shrinking by 1 keeps the centered 2px pens inside the bounds. In the example, 19x19
            // becomes (1,1,17,17).
            outerRect.Inflate(-1, -1);
            using (var pen = new Pen(m_outerEllipseColor, 2))
            {
                // Starting at 135 and sweeping 180 covers the opposite upper-left half, so the two
                // thick arcs together form a two-tone ring.
                graphics.DrawArc(pen, outerRect, 135, 180);
            }
            using (var pen = new Pen(m_innerEllipseColor2, 2))
            {
                graphics.DrawArc(pen, outerRect, -45, 180);
            }

            if (Checked)
            {
                // In the example, (1,0,17,17) becomes (6,5.5,7,6), and the next line nudges y to
                // 6.2.
                innerRect.Inflate(-5, -5.5f);
                innerRect.Y += 0.7f;
                graphics.FillEllipse(new SolidBrush(m_checkColor), innerRect);
            }
        }

        private void PaintParentBackground(PaintEventArgs e)
        {
            if (Parent == null)
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
                return;
            }

            // Left and Top are parent coordinates. Translating by their negative makes the
            // parent's drawing land with this control's corner at the origin.
            Rectangle rect = new Rectangle(Left, Top, Width, Height);
            e.Graphics.TranslateTransform(-rect.X, -rect.Y);

            try
            {
                using (PaintEventArgs pea = new PaintEventArgs(e.Graphics, rect))
                {
                    // This clips to the control's bounds in parent space, so only the parent
                    // region behind it is painted.
                    pea.Graphics.SetClip(rect);
                    InvokePaintBackground(Parent, pea);
                    InvokePaint(Parent, pea);
                }
            }
            finally
            {
                // This restores the original transform even if the parent's painting throws.
                e.Graphics.TranslateTransform(rect.X, rect.Y);
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // Transparent areas show the parent, so the parent region under this control is
            // invalidated, including children.
            if (Parent != null)
                Parent.Invalidate(Bounds, true);
            base.OnBackColorChanged(e);
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            // The parent's color shows through the control, so the control must repaint.
            Invalidate();
            base.OnParentBackColorChanged(e);
        }
        #endregion

        #region IShadowSupport Members

        ButtonBase.eShape IShadowSupport.ShapeType
        {
            get { return ButtonBase.eShape.Ellipse; }
        }

        PointF[] IShadowSupport.GetControlPoints(float infX, float infY)
        {
            // No outline points are returned. Callers get null.
            return null;
        }

        bool IShadowSupport.IsShadowSupported
        {
            get { return false; }
        } 
        #endregion
    }
}
