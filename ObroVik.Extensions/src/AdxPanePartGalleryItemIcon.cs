/*
 * Icon part of a gallery entry, sized to the owner's task icon dimensions and drawing the icon for
 * the parent entry's index; the entry adds it only when the owner has an icon there.
 */
using System;
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartGalleryItemIcon : AdxPanePart
    {
        public AdxPanePartGalleryItemIcon(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();

            fDefaultHeight = Owner.TaskIconHeight;
            fDefaultWidth = Owner.TaskIconWidth;
            hitTest = HitTestType.Icon;
        }

        internal override void Paint(Graphics dc)
        {
            Owner.Painter.DrawIconIndex(dc, fBounds, fParent.IndexOf());
        }
    }
}
