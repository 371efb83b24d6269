/*
 * Text part of a gallery entry: it takes the owning entry's item index from fParent.IndexOf() to
 * measure its width, and draws the item text with the entry's current state.
 */
using System;
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartGalleryItemCaption : AdxPanePart
    {
        public AdxPanePartGalleryItemCaption(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();

            fFloating = true;
            fStretching = true;
            fBoundsOffsetWidth = 0;
            fBoundsOffsetHeight = 0;
            fDefaultWidth = 0;
            fDefaultHeight = Owner.HeaderHeight - 5;
            hitTest = HitTestType.Caption;
        }

        public override int RequiredWidth
        {
            get
            {
                return Owner.GetItemTextSize(fParent.IndexOf()).Width + fIntervalOffset;
            }
        }

        internal override void GetRequiredSize(out int width, out int height)
        {
            // The base values are overwritten: width comes from the measured text plus
            // fIntervalOffset, and height is always fDefaultHeight.
            base.GetRequiredSize(out width, out height);
            width = RequiredWidth;
            height = fDefaultHeight;
        }

        internal override void Paint(Graphics dc)
        {
            Owner.Painter.DrawPaneTextIndex(dc, fBounds, fParent.IndexOf(), fParent.State);
        }

    }
}
