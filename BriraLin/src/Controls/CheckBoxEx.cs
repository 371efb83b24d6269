using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BriraLin.Controls
{
    /// <summary>
    /// A check box drawn flat in the dialog colours: a square box in ForeColor with a tick
    /// (checked) or a filled square (indeterminate), and the text beside it.
    /// </summary>
    public class CheckBoxEx : CheckBox
    {
        public CheckBoxEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                   | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (Parent != null && BackColor.A < 255)
            {
                using (SolidBrush brush = new SolidBrush(Parent.BackColor))
                    g.FillRectangle(brush, ClientRectangle);
            }
            if (BackColor.A > 0)
            {
                using (SolidBrush brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, ClientRectangle);
            }

            int side = Math.Min(Math.Max(10, Font.Height - 2), Height - 2);
            Rectangle box = new Rectangle(1, (Height - side) / 2, side, side);
            Color fore = Enabled ? ForeColor : SystemColors.GrayText;

            using (Pen pen = new Pen(fore))
                g.DrawRectangle(pen, box);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (CheckState == CheckState.Checked)
            {
                using (Pen pen = new Pen(fore, Math.Max(1.5f, side / 7f)))
                {
                    g.DrawLines(pen, new PointF[] {
                        new PointF(box.Left + side * 0.2f, box.Top + side * 0.55f),
                        new PointF(box.Left + side * 0.42f, box.Top + side * 0.78f),
                        new PointF(box.Left + side * 0.82f, box.Top + side * 0.25f) });
                }
            }
            else if (CheckState == CheckState.Indeterminate)
            {
                using (SolidBrush brush = new SolidBrush(fore))
                    g.FillRectangle(brush, Rectangle.Inflate(box, -side / 4, -side / 4));
            }
            g.SmoothingMode = SmoothingMode.None;

            Rectangle textRect = new Rectangle(box.Right + 4, 0, Math.Max(0, Width - box.Right - 4), Height);
            TextRenderer.DrawText(g, Text, Font, textRect, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);

            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(box, 2, 2));
        }
    }
}
