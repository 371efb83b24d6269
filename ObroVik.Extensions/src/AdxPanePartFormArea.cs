/*
 * Fills the pane's form area. UpdateBounds derives an inner client rectangle from the part's
 * bounds and passes it to Owner.UpdateFormPosition. The same rectangle, shifted by the caller's X
 * and Y, is cut out of the window region and used as the clip rectangle. Paint only draws a
 * one-pixel border around the full bounds, and FindPart always returns null for this part.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartFormArea : AdxPanePart
    {

        private Rectangle fClientBounds = new Rectangle(0, 0, 0, 0);
        public AdxPanePartFormArea(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal Rectangle ClientBounds
        {
            get
            {
                return fClientBounds;
            }
        }

        internal override void Initialize()
        {
            base.Initialize();

            fEnableDrag = false;
        }

        internal override AdxPanePart FindPart(Point ACursorPos)
        {
            return null;
        }

        protected override void UpdateBounds()
        {
            int regionBorderSize = Owner.RegionBorderSize;
            // Starts from the full bounds. In the old design, a border of 2 on a 100x50 area gives
            // 96x46, moved 2 in from each edge; with no border but with a header, only the top
            // pixel row is dropped.
            fClientBounds = fBounds;
            if (Owner.NewDesign)
            {
                if (regionBorderSize > 0)
                    Utils.SetRect(ref fClientBounds, fBounds.Left + 1, fBounds.Top, fBounds.Right - 1, fBounds.Bottom - 1);
            }
            else
            {
                if (regionBorderSize > 0)
                    fClientBounds.Inflate(-regionBorderSize, -regionBorderSize);
                else
                    if (Owner.IsHeaderPresent())
                    {
                        fClientBounds.Height--;
                        fClientBounds.Y++;
                    }
            }
            Owner.UpdateFormPosition(fClientBounds);
        }

        internal override void UpdateRegion(Region ARegion, int X, int Y)
        {
            // In the minimized state the region is left whole; the clip rectangle is set only in
            // the normal state and is empty otherwise.
            if (!(Owner.IsMinimizedState()))
                if (ARegion != null)
                    ARegion.Exclude(new Rectangle(fClientBounds.Left + X, fClientBounds.Top + Y, fClientBounds.Width, fClientBounds.Height));
        }

        internal override void UpdateClipRect(ref Rectangle clipRect, int X, int Y)
        {
            if (Owner.IsNormalState())
                clipRect = new Rectangle(fClientBounds.Left + X, fClientBounds.Top + Y, fClientBounds.Width, fClientBounds.Height);
            else
                clipRect = Rectangle.Empty;
        }

        internal override void Paint(Graphics dc)
        {
            Owner.Painter.DrawBorder(dc, new Rectangle(fBounds.Left, fBounds.Top, fBounds.Width - 1, fBounds.Height - 1), 1);
        }
    }
}
