using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// A DialogPanel framed like a group box: the border runs round the panel with Caption
    /// written into its top edge; child controls sit below the caption.
    /// </summary>
    public class GroupPanel : DialogPanel
    {
        private string caption = string.Empty;

        public GroupPanel()
        {
            BorderAppearance = BorderAppearance.All;
        }

        [Category("BriraLin")]
        [DefaultValue("")]
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; PerformLayout(); Invalidate(); }
        }

        private int CaptionHeight
        {
            get { return string.IsNullOrEmpty(caption) ? 0 : TextRenderer.MeasureText(caption, Font).Height; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int top = Math.Max(BorderWidth, CaptionHeight);
                return new Rectangle(r.X + BorderWidth, r.Y + top, Math.Max(0, r.Width - BorderWidth * 2), Math.Max(0, r.Height - top - BorderWidth));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int ch = CaptionHeight;
            Rectangle frame = new Rectangle(0, ch / 2, Width, Math.Max(0, Height - ch / 2));
            PanelPainter.PaintBorder(e.Graphics, frame, BorderAppearance, BorderSize, OuterBorderColor, InnerBorderColor);
            if (ch > 0)
            {
                Size size = TextRenderer.MeasureText(caption, Font);
                Rectangle textRect = new Rectangle(8, 0, size.Width, size.Height);
                using (SolidBrush brush = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(brush, textRect);
                TextRenderer.DrawText(e.Graphics, caption, Font, textRect, ForeColor, TextFormatFlags.NoPrefix);
            }
        }
    }
}
