using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BriraLin.Common;

namespace BriraLin.Controls.Design
{
    /// <summary>
    /// Property-grid editor of a Fill: a drop-down list of the fill styles; the chosen one is set
    /// on the Fill. The grid shows a small swatch of the fill.
    /// </summary>
    public class FillTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Fill fill = value as Fill;
            if (fill == null || provider == null)
                return value;

            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
                return value;

            using (System.Windows.Forms.ListBox list = new System.Windows.Forms.ListBox())
            {
                list.BorderStyle = BorderStyle.None;
                foreach (FillStyle style in new FillStyle[] { FillStyle.None, FillStyle.Solid, FillStyle.LinearGradient,
                    FillStyle.ABALinearGradient, FillStyle.RadialGradient, FillStyle.RectangularGradient, FillStyle.PathGradient,
                    FillStyle.Pattern, FillStyle.Image })
                {
                    list.Items.Add(style);
                }
                list.SelectedItem = fill.Style;
                list.Height = list.ItemHeight * list.Items.Count + 4;
                list.Click += delegate { service.CloseDropDown(); };
                service.DropDownControl(list);
                if (list.SelectedItem is FillStyle)
                    fill.Style = (FillStyle)list.SelectedItem;
            }
            return fill;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            Fill fill = e.Value as Fill;
            if (fill == null)
                return;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddRectangle(e.Bounds);
                Brush brush = fill.GetBrush(e.Bounds, path);
                if (brush != null)
                    using (brush)
                        e.Graphics.FillPath(brush, path);
            }
        }
    }
}
