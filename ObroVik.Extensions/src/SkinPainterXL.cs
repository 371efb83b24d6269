/*
 * Draws the header frame only in the old design with a positive width. The tpsDefault preset gets
 * a raised 3D frame, and other presets get a flat WndColor.Border frame on any version except
 * v2003. All other drawing stays with SkinPainter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    //**********************************************************************
    // Purpose: Represents the Painter class for Excel
    //**********************************************************************
    internal class SkinPainterXL : SkinPainter
    {
        internal SkinPainterXL(ADXContainerControl owner) : base(owner) {}

        internal override void DrawHeaderBorder(Graphics dc, Rectangle rect, int width)
        {
            if (!newDesign && width > 0)
            {
                // Taking one pixel off the width keeps the right frame line inside rect.
                var r = new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 0);
                if(pane.Preset == AdxTaskPanePreset.tpsDefault)
                    DrawFrame3D(dc, r, width, Border3DStyle.RaisedInner, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
                else if(appVersion != ADXHostVersion.v2003)
                    DrawFrame(dc, r, width, WndColor.Border);
            }
        }
    }
}
