using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// The library's themed label: background from a Fill or a vertical gradient, an optional
    /// border, a hot-tracking highlight (HighlightedBackground*/HighlightedForeColor), an
    /// optional arrow, an optional 3D line on the left, and text offset by
    /// TextHorOffset/TextVertOffset. PaintOver lets the owner draw on top.
    /// </summary>
    public class SimpleLabel : ShapeLabel, ISupportInitialize
    {
        [Category("BriraLin")]
        public event PaintEventHandler PaintOver;

        private Color backColorStart = Color.Empty;
        private Color backColorEnd = Color.Empty;
        private Color highlightedBackgroundStartColor = SystemColors.Highlight;
        private Color highlightedBackgroundEndColor = SystemColors.Highlight;
        private Color highlightedForeColor = SystemColors.HighlightText;
        private Color innerBorderColor = SystemColors.ControlLightLight;
        private Color outerBorderColor = SystemColors.ControlDark;
        private BorderSize borderSize = BorderSize.Single;
        private bool showBorder = false;
        private bool allow3DText = false;
        private bool enableHotTracking = false;
        private bool showArrow = false;
        private ArrowPosition arrowPosition = ArrowPosition.Down;
        private bool showLeft3DBorder = false;
        private Color left3DBorderColor1 = SystemColors.ControlDark;
        private Color left3DBorderColor2 = SystemColors.ControlLightLight;
        private int textHorOffset = 0;
        private int textVertOffset = 0;
        private bool hot = false;
        private int initCount = 0;
        private bool foreColorSet = false;
        private bool fillColorSet = false;

        public SimpleLabel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint
                   | ControlStyles.UserPaint
                   | ControlStyles.OptimizedDoubleBuffer
                   | ControlStyles.ResizeRedraw
                   | ControlStyles.SupportsTransparentBackColor, true);
            AutoSize = false;
            Fill.Color1Changed += delegate { fillColorSet = true; };
            Fill.Color2Changed += delegate { fillColorSet = true; };
        }

        #region Properties

        /// <summary>
        /// The label's own text colour; unlike a plain Label it does not follow its parent's
        /// ForeColor until one is set (the owners read their colour back from the label).
        /// </summary>
        public override Color ForeColor
        {
            get { return foreColorSet ? base.ForeColor : SystemColors.ControlText; }
            set
            {
                foreColorSet = true;
                base.ForeColor = value;
            }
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
        public Color HighlightedBackgroundStartColor
        {
            get { return highlightedBackgroundStartColor; }
            set { highlightedBackgroundStartColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color HighlightedBackgroundEndColor
        {
            get { return highlightedBackgroundEndColor; }
            set { highlightedBackgroundEndColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color HighlightedForeColor
        {
            get { return highlightedForeColor; }
            set { highlightedForeColor = value; Invalidate(); }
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

        [Category("BriraLin")]
        [DefaultValue(BorderSize.Single)]
        public BorderSize BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool ShowBorder
        {
            get { return showBorder; }
            set { showBorder = value; Invalidate(); }
        }

        /// <summary>
        /// Draws the text with a light embossed shadow.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool Allow3DText
        {
            get { return allow3DText; }
            set { allow3DText = value; Invalidate(); }
        }

        /// <summary>
        /// Paints the highlight colours while the pointer is over the label.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool EnableHotTracking
        {
            get { return enableHotTracking; }
            set { enableHotTracking = value; if (!value) hot = false; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool ShowArrow
        {
            get { return showArrow; }
            set { showArrow = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(ArrowPosition.Down)]
        public ArrowPosition ArrowPosition
        {
            get { return arrowPosition; }
            set { arrowPosition = value; Invalidate(); }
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
        [DefaultValue(0)]
        public int TextHorOffset
        {
            get { return textHorOffset; }
            set { textHorOffset = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(0)]
        public int TextVertOffset
        {
            get { return textVertOffset; }
            set { textVertOffset = value; Invalidate(); }
        }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount == 0)
                Invalidate();
        }

        #endregion

        #region Painting

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // A Fill whose colours were never set gives way to BackColorStart/End.
            if (hot)
                PanelPainter.PaintBackground(e.Graphics, ClientRectangle, null, highlightedBackgroundStartColor, highlightedBackgroundEndColor);
            else
                PanelPainter.PaintBackground(e.Graphics, ClientRectangle, fillColorSet ? Fill : null, backColorStart, backColorEnd);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (initCount > 0)
                return;

            Graphics g = e.Graphics;
            Rectangle client = ClientRectangle;

            if (showLeft3DBorder)
            {
                using (Pen p1 = new Pen(left3DBorderColor1))
                using (Pen p2 = new Pen(left3DBorderColor2))
                {
                    g.DrawLine(p1, 0, 0, 0, Height - 1);
                    g.DrawLine(p2, 1, 0, 1, Height - 1);
                }
            }

            Rectangle content = new Rectangle(client.Left + Padding.Left, client.Top + Padding.Top,
                                              Math.Max(0, client.Width - Padding.Horizontal), Math.Max(0, client.Height - Padding.Vertical));

            Rectangle arrowRect = Rectangle.Empty;
            if (showArrow)
            {
                int side = Math.Max(4, Math.Min(content.Height, content.Width) / 3);
                switch (arrowPosition)
                {
                    case ArrowPosition.Left:
                        arrowRect = new Rectangle(content.Left + 2, content.Top + (content.Height - side) / 2, side, side);
                        content = new Rectangle(arrowRect.Right + 2, content.Top, Math.Max(0, content.Right - arrowRect.Right - 2), content.Height);
                        break;
                    default:
                        arrowRect = new Rectangle(content.Right - side - 2, content.Top + (content.Height - side) / 2, side, side);
                        content = new Rectangle(content.Left, content.Top, Math.Max(0, arrowRect.Left - content.Left - 2), content.Height);
                        break;
                }
            }

            if (Image != null)
            {
                Rectangle imageRect = AlignRect(content, Image.Size, ImageAlign);
                if (Enabled)
                    g.DrawImage(Image, imageRect);
                else
                    ControlPaint.DrawImageDisabled(g, Image, imageRect.X, imageRect.Y, Color.Transparent);
            }

            if (!string.IsNullOrEmpty(Text))
            {
                Rectangle textRect = content;
                textRect.Offset(textHorOffset, textVertOffset);
                TextFormatFlags flags = TextFlags(TextAlign) | (AutoEllipsis ? TextFormatFlags.EndEllipsis : 0);
                if (!UseMnemonic)
                    flags |= TextFormatFlags.NoPrefix;
                Color fore = !Enabled ? SystemColors.GrayText : (hot ? highlightedForeColor : ForeColor);
                if (allow3DText && Enabled)
                {
                    Rectangle shadow = textRect;
                    shadow.Offset(1, 1);
                    TextRenderer.DrawText(g, Text, Font, shadow, Color.FromArgb(96, Color.White), flags);
                }
                TextRenderer.DrawText(g, Text, Font, textRect, fore, flags);
            }

            if (showArrow)
            {
                Triangle.TriangleDirection dir;
                switch (arrowPosition)
                {
                    case ArrowPosition.Up: dir = Triangle.TriangleDirection.Up; break;
                    case ArrowPosition.Left: dir = Triangle.TriangleDirection.Left; break;
                    case ArrowPosition.Right: dir = Triangle.TriangleDirection.Right; break;
                    default: dir = Triangle.TriangleDirection.Down; break;
                }
                using (SolidBrush brush = new SolidBrush(hot ? highlightedForeColor : ForeColor))
                    Triangle.Paint(g, arrowRect, dir, brush, null, true);
            }

            if (showBorder)
                PanelPainter.PaintBorder(g, client, BorderAppearance.All, borderSize, outerBorderColor, innerBorderColor);

            PaintEventHandler over = PaintOver;
            if (over != null)
                over(this, e);
        }

        internal static Rectangle AlignRect(Rectangle area, Size size, ContentAlignment align)
        {
            int x = area.Left + (area.Width - size.Width) / 2;
            int y = area.Top + (area.Height - size.Height) / 2;
            if ((align & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0)
                x = area.Left;
            else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                x = area.Right - size.Width;
            if ((align & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0)
                y = area.Top;
            else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                y = area.Bottom - size.Height;
            return new Rectangle(new Point(x, y), size);
        }

        internal static TextFormatFlags TextFlags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            if ((align & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0)
                flags |= TextFormatFlags.Top;
            else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Bottom;
            else
                flags |= TextFormatFlags.VerticalCenter;
            if ((align & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0)
                flags |= TextFormatFlags.Left;
            else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Right;
            else
                flags |= TextFormatFlags.HorizontalCenter;
            return flags;
        }

        #endregion

        #region Hot tracking

        protected override void OnMouseEnter(EventArgs e)
        {
            if (enableHotTracking && Enabled)
            {
                hot = true;
                Invalidate();
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (hot)
            {
                hot = false;
                Invalidate();
            }
            base.OnMouseLeave(e);
        }

        #endregion
    }
}
