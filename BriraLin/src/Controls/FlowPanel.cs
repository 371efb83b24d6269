using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// A flow panel whose layout engine is supplied by its owner through LayoutCreate
    /// (see AdvancedFlowLayoutPanel), painted with a Fill or a vertical gradient.
    /// </summary>
    public class FlowPanel : AdvancedFlowLayoutPanel
    {
        private readonly Fill fill = new Fill(FillStyle.None);
        private Color backColorStart = Color.Empty;
        private Color backColorEnd = Color.Empty;

        public FlowPanel()
        {
            fill.StyleChanged += delegate { Invalidate(); };
            fill.Color1Changed += delegate { Invalidate(); };
            fill.Color2Changed += delegate { Invalidate(); };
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

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            PanelPainter.PaintBackground(e.Graphics, ClientRectangle, fill, backColorStart, backColorEnd);
        }
    }
}
