/*
 * A menu item that paints a recent-file entry itself: a function key and a bold file name share
 * the top line, and the file path sits along the bottom edge. GetPreferredSize measures the three
 * strings with the owner's graphics and caches their sizes plus a left padding. OnPaint builds its
 * rectangles from those cached values, so painting before any measurement uses empty sizes and an
 * x of 0. Each string goes through RenderDropshadowText, which draws a black shadow first and then
 * the fore color on top.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BriraLin.Menus
{
    public class MyToolStripRecentFile : MyToolStripMenuItem
    {
        private bool disposed = false;
        private Font defaultFont = new Font("Arial", 9);
        private Font fileNameFont = new Font("Arial", 9, FontStyle.Bold);
        private string functionKey = string.Empty;
        private string fileName = string.Empty;
        private string filePath = string.Empty;
        private int leftTextPadding = 0;
        private SizeF fkSize = SizeF.Empty;
        private SizeF fnSize = SizeF.Empty;
        private SizeF fpSize = SizeF.Empty;

        public MyToolStripRecentFile(ToolStrip container)
            : base()
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                this.disposed = true;
            }
            base.Dispose(disposing);
        }

        public string FunctionKey
        {
            get { return functionKey; }
            set { functionKey = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                // A null font leaves the previous bold file-name font in place, so the two fonts
                // can stop matching.
                if (value != null)
                    fileNameFont = new Font(value, FontStyle.Bold);
            }
        }
        /// <summary>
        /// Only measures and caches for OnPaint; the size returned is the base result unchanged.
        /// With no Owner, the cached values from the last call, or the initial empty ones, stay in
        /// use.
        /// </summary>
        public override Size GetPreferredSize(Size constrainingSize)
        {
            if (this.Owner != null)
            {
                using (Graphics g = this.Owner.CreateGraphics())
                {
                    fkSize = TextRenderer.MeasureText(g, functionKey, this.Font);
                    fnSize = TextRenderer.MeasureText(g, fileName, fileNameFont);
                    fpSize = TextRenderer.MeasureText(g, filePath, this.Font);
                    // The padding is the width of one "." in the item font, measured with GDI+ and
                    // truncated to an int.
                    leftTextPadding = (int)g.MeasureString(".", this.Font).Width;
                }
            }

            return base.GetPreferredSize(constrainingSize);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Owner != null)
            {
                ToolStripRenderer r = this.Owner.Renderer;
                r.DrawMenuItemBackground(new ToolStripItemRenderEventArgs(e.Graphics, this));
            }

            TextFormatFlags format = TextFormatFlags.VerticalCenter;
            Rectangle rectFk = new Rectangle(leftTextPadding, this.Padding.Top, (int)fkSize.Width, (int)fkSize.Height);

            RenderDropshadowText(e.Graphics, functionKey, this.Font, this.ForeColor, System.Drawing.Color.Black, 255,
                rectFk, format, 1);

            // The file name starts where the function key ends: with padding 4 and a key 20 wide,
            // it begins at x 24.
            Rectangle rectFn = new Rectangle(leftTextPadding + (int)fkSize.Width, this.Padding.Top, (int)fnSize.Width, (int)fnSize.Height);

            RenderDropshadowText(e.Graphics, fileName, fileNameFont, this.ForeColor, System.Drawing.Color.Black, 255,
                rectFn, format, 1);

            // Bottom-aligns the path one pixel above the bottom padding: with Height 40, path
            // height 15 and Padding.Bottom 2, y is 40 - 15 - 2 - 1 = 22.
            Rectangle rectFp = new Rectangle(leftTextPadding, this.Height - (int)fpSize.Height - this.Padding.Bottom - 1, (int)fpSize.Width, (int)fpSize.Height);

            RenderDropshadowText(e.Graphics, filePath, this.Font, this.ForeColor, System.Drawing.Color.Black, 255,
                rectFp, format, 1);
        }

        private void RenderDropshadowText(Graphics graphics, string text, Font font, Color foreground, Color shadow, int shadowAlpha,
            Rectangle textRect, TextFormatFlags format, int distance)
        {
            // Runs i = 1 and then i = 0, so the shadow is drawn first, offset by distance in x and
            // y, and the foreground is drawn last at the original spot, covering it.
            for (int i = 1; 0 <= i; i--)
            {
                //Alpha value 255 is completely opaque
                Color renderColor = ((i < 1) ? foreground : Color.FromArgb(shadowAlpha, shadow));
                using (Brush shadowFontBrush = new SolidBrush(renderColor))
                {
                    Rectangle shadowRect = new Rectangle()
                    {
                        X = textRect.X + (i * distance),
                        Y = textRect.Y + (i * distance),
                        Width = textRect.Width,
                        Height = textRect.Height
                    };
                    TextRenderer.DrawText(graphics, text, font, shadowRect, renderColor, format);
                }
            }
        }
    }
}
