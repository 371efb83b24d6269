using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BriraLin.Controls
{
    /// <summary>
    /// A horizontal slider between MinValue and MaxValue. The bar left of the slider is drawn in
    /// SliderColorLow, the rest in SliderColorHigh; ticks per TickType; the slider knob per
    /// SliderShape in ColorUp (ColorHover while the pointer is over it). Dragging or clicking
    /// moves Value (whole numbers unless FloatValue) and raises Scroll; the arrow keys move it
    /// by one step. ValueAdjusted is Value divided per ValueDivisor.
    /// </summary>
    public class TrackBarEx : Control
    {
        public delegate void ScrollEventHandler(object sender, ScrollEventArgs e);

        public enum eBrushStyle { Solid, Gradient }
        public enum eShape { Rectangle, Ellipse, Diamond, ArrowUp, ArrowDown }
        public enum eTickType { None, Top, Bottom, Both, BothCenter, Middle }
        public enum eValueDivisor { No, x1, x10, x100, x1000 }

        [Category("BriraLin")]
        public event ScrollEventHandler Scroll;

        private float minValue = 0f;
        private float maxValue = 100f;
        private float value = 0f;
        private float valueAdjusted = 0f;
        private bool floatValue = false;
        private bool snapToValue = false;
        private eValueDivisor valueDivisor = eValueDivisor.No;
        private string valueStrFormat = null;
        private string label = null;

        private eBrushStyle brushStyle = eBrushStyle.Solid;
        private LinearGradientMode brushDirection = LinearGradientMode.Vertical;
        private ColorPack colorUp = new ColorPack();
        private ColorPack colorHover = new ColorPack();
        private ColorLinearGradient sliderColorLow = new ColorLinearGradient();
        private ColorLinearGradient sliderColorHigh = new ColorLinearGradient();
        private bool sliderInnerBorderShow = false;
        private int sliderOffset = 0;
        private eShape sliderShape = eShape.Rectangle;
        private Size sliderSize = new Size(10, 20);
        private float sliderWidthLow = 2f;
        private float sliderWidthHigh = 2f;

        private Color tickColor = Color.DimGray;
        private float tickThickness = 1f;
        private eTickType tickType = eTickType.None;
        private int tickWidth = 10;
        private bool upDownShow = false;
        private bool showFocus = true;

        private bool hover = false;
        private bool dragging = false;

        public TrackBarEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                   | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
            BackColor = Color.Transparent;
            Size = new Size(150, 40);
        }

        #region Properties

        [Category("BriraLin")]
        public float MinValue
        {
            get { return minValue; }
            set { minValue = value; if (maxValue < minValue) maxValue = minValue; SetValue(this.value, false); Invalidate(); }
        }

        [Category("BriraLin")]
        public float MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; if (minValue > maxValue) minValue = maxValue; SetValue(this.value, false); Invalidate(); }
        }

        [Category("BriraLin")]
        public float Value
        {
            get { return value; }
            set { SetValue(value, false); }
        }

        /// <summary>
        /// Value divided per ValueDivisor.
        /// </summary>
        [Category("BriraLin")]
        public float ValueAdjusted
        {
            get { return valueAdjusted; }
            set { valueAdjusted = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool FloatValue
        {
            get { return floatValue; }
            set { floatValue = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool SnapToValue
        {
            get { return snapToValue; }
            set { snapToValue = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(eValueDivisor.No)]
        public eValueDivisor ValueDivisor
        {
            get { return valueDivisor; }
            set { valueDivisor = value; UpdateAdjusted(); }
        }

        [Category("BriraLin")]
        [DefaultValue(null)]
        public string ValueStrFormat
        {
            get { return valueStrFormat; }
            set { valueStrFormat = value; Invalidate(); }
        }

        /// <summary>
        /// Caption drawn above the bar, or null for none.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(null)]
        public string Label
        {
            get { return label; }
            set { label = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public eBrushStyle BrushStyle
        {
            get { return brushStyle; }
            set { brushStyle = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public LinearGradientMode BrushDirection
        {
            get { return brushDirection; }
            set { brushDirection = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public ColorPack ColorUp
        {
            get { return colorUp; }
            set { colorUp = value ?? new ColorPack(); Invalidate(); }
        }

        [Category("BriraLin")]
        public ColorPack ColorHover
        {
            get { return colorHover; }
            set { colorHover = value ?? new ColorPack(); Invalidate(); }
        }

        [Category("BriraLin")]
        public ColorLinearGradient SliderColorLow
        {
            get { return sliderColorLow; }
            set { sliderColorLow = value ?? new ColorLinearGradient(); Invalidate(); }
        }

        [Category("BriraLin")]
        public ColorLinearGradient SliderColorHigh
        {
            get { return sliderColorHigh; }
            set { sliderColorHigh = value ?? new ColorLinearGradient(); Invalidate(); }
        }

        [Category("BriraLin")]
        public bool SliderInnerBorderShow
        {
            get { return sliderInnerBorderShow; }
            set { sliderInnerBorderShow = value; Invalidate(); }
        }

        /// <summary>
        /// Vertical shift of the knob from the bar's centre line.
        /// </summary>
        [Category("BriraLin")]
        public int SliderOffset
        {
            get { return sliderOffset; }
            set { sliderOffset = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public eShape SliderShape
        {
            get { return sliderShape; }
            set { sliderShape = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Size SliderSize
        {
            get { return sliderSize; }
            set { sliderSize = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public float SliderWidthLow
        {
            get { return sliderWidthLow; }
            set { sliderWidthLow = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public float SliderWidthHigh
        {
            get { return sliderWidthHigh; }
            set { sliderWidthHigh = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color TickColor
        {
            get { return tickColor; }
            set { tickColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public float TickThickness
        {
            get { return tickThickness; }
            set { tickThickness = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public eTickType TickType
        {
            get { return tickType; }
            set { tickType = value; Invalidate(); }
        }

        /// <summary>
        /// Number of tick intervals along the bar.
        /// </summary>
        [Category("BriraLin")]
        public int TickWidth
        {
            get { return tickWidth; }
            set { tickWidth = Math.Max(1, value); Invalidate(); }
        }

        [Category("BriraLin")]
        public bool UpDownShow
        {
            get { return upDownShow; }
            set { upDownShow = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public bool ShowFocus
        {
            get { return showFocus; }
            set { showFocus = value; Invalidate(); }
        }

        #endregion

        #region Value

        private float Step
        {
            get
            {
                float range = maxValue - minValue;
                if (floatValue)
                    return range / 100f;
                return Math.Max(1f, (float)Math.Round(range / tickWidth));
            }
        }

        private void SetValue(float v, bool raise)
        {
            v = Math.Max(minValue, Math.Min(maxValue, v));
            if (!floatValue)
                v = (float)Math.Round(v);
            if (snapToValue && tickWidth > 0)
            {
                float interval = (maxValue - minValue) / tickWidth;
                if (interval > 0)
                    v = minValue + (float)Math.Round((v - minValue) / interval) * interval;
            }
            if (v == value)
                return;
            int old = (int)value;
            value = v;
            UpdateAdjusted();
            Invalidate();
            if (raise)
            {
                ScrollEventHandler handler = Scroll;
                if (handler != null)
                    handler(this, new ScrollEventArgs(dragging ? ScrollEventType.ThumbTrack : ScrollEventType.ThumbPosition, old, (int)v));
            }
        }

        private void UpdateAdjusted()
        {
            switch (valueDivisor)
            {
                case eValueDivisor.x10: valueAdjusted = value / 10f; break;
                case eValueDivisor.x100: valueAdjusted = value / 100f; break;
                case eValueDivisor.x1000: valueAdjusted = value / 1000f; break;
                default: valueAdjusted = value; break;
            }
        }

        #endregion

        #region Geometry

        private Rectangle BarBounds()
        {
            int half = Math.Max(sliderSize.Width / 2, 4);
            int top = string.IsNullOrEmpty(label) ? 0 : Font.Height;
            int cy = top + (Height - top) / 2;
            return new Rectangle(half, cy - 1, Math.Max(1, Width - 2 * half), 2);
        }

        private float ValueToX(float v)
        {
            Rectangle bar = BarBounds();
            float range = maxValue - minValue;
            return bar.Left + (range <= 0 ? 0 : bar.Width * (v - minValue) / range);
        }

        private float XToValue(int x)
        {
            Rectangle bar = BarBounds();
            return minValue + (maxValue - minValue) * (x - bar.Left) / Math.Max(1, bar.Width);
        }

        private RectangleF KnobBounds()
        {
            Rectangle bar = BarBounds();
            float x = ValueToX(value);
            return new RectangleF(x - sliderSize.Width / 2f, bar.Top + 1 - sliderSize.Height / 2f + sliderOffset / 2f, sliderSize.Width, sliderSize.Height);
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle bar = BarBounds();
            float x = ValueToX(value);

            if (!string.IsNullOrEmpty(label))
                TextRenderer.DrawText(g, label, Font, new Rectangle(0, 0, Width, Font.Height), ForeColor, TextFormatFlags.Left);

            if (tickType != eTickType.None)
            {
                using (Pen pen = new Pen(tickColor, tickThickness))
                {
                    float len = Math.Max(3f, sliderSize.Height / 4f);
                    for (int i = 0; i <= tickWidth; i++)
                    {
                        float tx = bar.Left + bar.Width * i / (float)tickWidth;
                        float cy = bar.Top + 1;
                        switch (tickType)
                        {
                            case eTickType.Top: g.DrawLine(pen, tx, cy - len * 2, tx, cy - len); break;
                            case eTickType.Bottom: g.DrawLine(pen, tx, cy + len, tx, cy + len * 2); break;
                            case eTickType.Middle:
                            case eTickType.BothCenter: g.DrawLine(pen, tx, cy - len, tx, cy + len); break;
                            default:
                                g.DrawLine(pen, tx, cy - len * 2, tx, cy - len);
                                g.DrawLine(pen, tx, cy + len, tx, cy + len * 2);
                                break;
                        }
                    }
                }
            }

            using (Pen low = new Pen(sliderColorLow.ColorA, sliderWidthLow))
                g.DrawLine(low, bar.Left, bar.Top + 1, x, bar.Top + 1);
            using (Pen high = new Pen(sliderColorHigh.ColorA, sliderWidthHigh))
                g.DrawLine(high, x, bar.Top + 1, bar.Right, bar.Top + 1);

            RectangleF knob = KnobBounds();
            ColorPack pack = (hover || dragging) && Enabled ? colorHover : colorUp;
            using (GraphicsPath path = KnobPath(knob))
            {
                Brush brush;
                if (brushStyle == eBrushStyle.Gradient && knob.Width > 0 && knob.Height > 0)
                    brush = new LinearGradientBrush(knob, pack.Highlight, pack.Face, brushDirection);
                else
                    brush = new SolidBrush(Enabled ? pack.Face : SystemColors.ControlDark);
                using (brush)
                    g.FillPath(brush, path);
                if (pack.BorderSize > 0)
                    using (Pen pen = new Pen(pack.Border, pack.BorderSize))
                        g.DrawPath(pen, path);
                if (sliderInnerBorderShow)
                {
                    RectangleF inner = RectangleF.Inflate(knob, -2, -2);
                    if (inner.Width > 0 && inner.Height > 0)
                        using (GraphicsPath innerPath = KnobPath(inner))
                        using (Pen pen = new Pen(pack.Highlight))
                            g.DrawPath(pen, innerPath);
                }
            }

            if (showFocus && Focused)
                ControlPaint.DrawFocusRectangle(g, ClientRectangle);
        }

        private GraphicsPath KnobPath(RectangleF r)
        {
            GraphicsPath path = new GraphicsPath();
            float cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
            switch (sliderShape)
            {
                case eShape.Ellipse:
                    path.AddEllipse(r);
                    break;
                case eShape.Diamond:
                    path.AddPolygon(new PointF[] { new PointF(cx, r.Top), new PointF(r.Right, cy), new PointF(cx, r.Bottom), new PointF(r.Left, cy) });
                    break;
                case eShape.ArrowUp:
                    path.AddPolygon(new PointF[] { new PointF(cx, r.Top), new PointF(r.Right, cy), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom), new PointF(r.Left, cy) });
                    break;
                case eShape.ArrowDown:
                    path.AddPolygon(new PointF[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, cy), new PointF(cx, r.Bottom), new PointF(r.Left, cy) });
                    break;
                default:
                    path.AddRectangle(r);
                    break;
            }
            return path;
        }

        #endregion

        #region Input

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled || e.Button != MouseButtons.Left)
                return;
            Focus();
            dragging = true;
            SetValue(XToValue(e.X), true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                SetValue(XToValue(e.X), true);
                return;
            }
            bool over = KnobBounds().Contains(e.Location);
            if (over != hover)
            {
                hover = over;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragging)
                return;
            dragging = false;
            ScrollEventHandler handler = Scroll;
            if (handler != null)
                handler(this, new ScrollEventArgs(ScrollEventType.EndScroll, (int)value));
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hover)
            {
                hover = false;
                Invalidate();
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!Enabled)
                return;
            if (e.KeyCode == Keys.Left) { SetValue(value - Step, true); e.Handled = true; }
            else if (e.KeyCode == Keys.Right) { SetValue(value + Step, true); e.Handled = true; }
            else if (e.KeyCode == Keys.Home) { SetValue(minValue, true); e.Handled = true; }
            else if (e.KeyCode == Keys.End) { SetValue(maxValue, true); e.Handled = true; }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        #endregion
    }
}
