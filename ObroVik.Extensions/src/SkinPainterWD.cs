/*
 * Changes two frame hooks of SkinPainter. In the old design with a positive width, the header
 * frame is a raised 3D frame for tpsDefault. For other presets it is a flat WndColor.Border frame
 * on any version except v2003. The outer border is a sunken 3D frame on v2000 and v2002, and the
 * base border otherwise.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    //**********************************************************************
    // Purpose: Represents the Painter class for Word
    //**********************************************************************
    internal class SkinPainterWD : SkinPainter
    {
        internal SkinPainterWD(ADXContainerControl owner) : base(owner) { }

        internal override void DrawHeaderBorder(Graphics dc, Rectangle rect, int width)
        {
            if (!newDesign && width > 0)
            {
                // Width minus one keeps the right frame line inside rect; the height is unchanged.
                var r = new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 0);

                if (pane.Preset == AdxTaskPanePreset.tpsDefault)
                    DrawFrame3D(dc, r, width, Border3DStyle.RaisedInner, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
                else if (appVersion != ADXHostVersion.v2003)
                    DrawFrame(dc, r, width, WndColor.Border);
            }
        }

        internal override void DrawBorder(Graphics dc, Rectangle rect, int depth)
        {
            if (appVersion == ADXHostVersion.v2000 || appVersion == ADXHostVersion.v2002)
                DrawFrame3D(dc, rect, depth, Border3DStyle.SunkenOuter, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
            else
                base.DrawBorder(dc, rect, depth);
        }
    }
}
