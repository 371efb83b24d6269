using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// The themed container of the dialogs: a panel painted with a Fill (or a vertical
    /// BackColorStart→BackColorEnd gradient) and a border on the sides BorderAppearance names,
    /// drawn with OuterBorderColor and, for etched borders, InnerBorderColor.
    /// </summary>
    public class DialogPanel : Panel
    {
        /// <summary>
        /// Raised when a subclass reports a change of its visual state (highlight, press…), so
        /// containers such as ShadowBox can repaint around it.
        /// </summary>
        public event ControlStateChanged_EventHandler OnControlStateChanged;

        private Fill fill = new Fill(FillStyle.None);
        private Color backColorStart = Color.Empty;
        private Color backColorEnd = Color.Empty;
        private BorderAppearance borderAppearance = BorderAppearance.None;
        private BorderSize borderSize = BorderSize.Single;
        private Color innerBorderColor = SystemColors.ControlLightLight;
        private Color outerBorderColor = SystemColors.ControlDark;
        private bool supportDeepPressedState = false;
        private bool fillColorSet = false;

        public DialogPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint
                   | ControlStyles.UserPaint
                   | ControlStyles.OptimizedDoubleBuffer
                   | ControlStyles.ResizeRedraw
                   | ControlStyles.SupportsTransparentBackColor, true);
            fill.StyleChanged += delegate { Invalidate(); };
            fill.Color1Changed += delegate { fillColorSet = true; Invalidate(); };
            fill.Color2Changed += delegate { fillColorSet = true; Invalidate(); };
        }

        [Category("BriraLin")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Fill Fill
        {
            get { return fill; }
        }

        [Category("BriraLin")]
        public Color BackColorStart
        {
            get { return backColorStart; }
            set { backColorStart = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color BackColorEnd
        {
            get { return backColorEnd; }
            set { backColorEnd = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(BorderAppearance.None)]
        public BorderAppearance BorderAppearance
        {
            get { return borderAppearance; }
            set { borderAppearance = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(BorderSize.Single)]
        public BorderSize BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color InnerBorderColor
        {
            get { return innerBorderColor; }
            set { innerBorderColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color OuterBorderColor
        {
            get { return outerBorderColor; }
            set { outerBorderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Whether the control keeps a pressed look while the mouse button is held (see ButtonBase).
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool SupportDeepPressedState
        {
            get { return supportDeepPressedState; }
            set { supportDeepPressedState = value; }
        }

        /// <summary>
        /// Width of the drawn border in pixels.
        /// </summary>
        [Browsable(false)]
        public int BorderWidth
        {
            get { return PanelPainter.BorderWidth(borderAppearance, borderSize); }
        }

        /// <summary>
        /// Outline a ShadowBox casts the shadow of (see IShadowSupport).
        /// </summary>
        [Browsable(false)]
        public virtual ButtonBase.eShape ShapeType
        {
            get { return ButtonBase.eShape.Rectangle; }
        }

        [Browsable(false)]
        public virtual bool IsShadowSupported
        {
            get { return true; }
        }

        /// <summary>
        /// The outline in the parent's coordinates, grown by infX/infY on each side.
        /// </summary>
        public virtual PointF[] GetControlPoints(float infX, float infY)
        {
            RectangleF rc = new RectangleF(Left, Top, Width, Height);
            rc.Inflate(infX, infY);
            return ButtonBase.ShapePoints(rc, ShapeType);
        }

        protected virtual void DoControlStateChanged(object[] properties)
        {
            ControlStateChanged_EventHandler handler = OnControlStateChanged;
            if (handler != null)
                handler(this, properties);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // A fill whose colours were never set leaves the BackColor showing.
            if (fillColorSet || fill.Style == FillStyle.None)
                PanelPainter.PaintBackground(e.Graphics, ClientRectangle, fill, backColorStart, backColorEnd);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PanelPainter.PaintBorder(e.Graphics, ClientRectangle, borderAppearance, borderSize, outerBorderColor, innerBorderColor);
        }
    }
}
