using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// A vertical 3D separator line: FirstLineColor on the left and, when DoubleSize is set,
    /// SecondLineColor beside it, centred on a Fill/gradient background.
    /// </summary>
    public class VSeparator : ShapeLabel, ISupportInitialize
    {
        private Color backColorStart = Color.Empty;
        private Color backColorEnd = Color.Empty;
        private Color firstLineColor = SystemColors.ControlDark;
        private Color secondLineColor = SystemColors.ControlLightLight;
        private bool doubleSize = true;

        public VSeparator()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                   | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            AutoSize = false;
            Size = new Size(2, 20);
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
        public Color FirstLineColor
        {
            get { return firstLineColor; }
            set { firstLineColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color SecondLineColor
        {
            get { return secondLineColor; }
            set { secondLineColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool DoubleSize
        {
            get { return doubleSize; }
            set { doubleSize = value; Invalidate(); }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            PanelPainter.PaintBackground(e.Graphics, ClientRectangle, Fill, backColorStart, backColorEnd);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int width = doubleSize ? 2 : 1;
            int x = (Width - width) / 2;
            using (Pen first = new Pen(firstLineColor))
                e.Graphics.DrawLine(first, x, 0, x, Height - 1);
            if (doubleSize)
                using (Pen second = new Pen(secondLineColor))
                    e.Graphics.DrawLine(second, x + 1, 0, x + 1, Height - 1);
        }
    }
}
