using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// Base of the library's labels: a Label with a Fill for its background and the layout and
    /// transparency locks the dialogs' layout code honours (ILayoutSupport).
    /// </summary>
    public class ShapeLabel : Label, ILayoutSupport
    {
        private readonly Fill fill = new Fill(FillStyle.None);
        private bool layoutLocked = false;
        private bool transparencyLocked = false;

        public ShapeLabel()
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

        /// <summary>
        /// When set, automatic layout (scaling, docking helpers) leaves the control's bounds alone.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool LayoutLocked
        {
            get { return layoutLocked; }
            set { layoutLocked = value; }
        }

        /// <summary>
        /// When set, theming leaves the control's background transparency alone.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool TransparencyLocked
        {
            get { return transparencyLocked; }
            set { transparencyLocked = value; }
        }
    }
}
