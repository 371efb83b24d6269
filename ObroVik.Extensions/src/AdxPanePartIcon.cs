/*
 * Draws the pane's icon at the owner's task icon size. It reports icon hit tests, counts as
 * disabled when the owner has no icon for index -1, and paints that icon on top of the base
 * painting.
 */
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartIcon : AdxPanePart
    {
        public AdxPanePartIcon(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();

            fBoundsOffsetWidth = 0;
            fDefaultWidth = Owner.TaskIconWidth;
            fDefaultHeight = Owner.TaskIconHeight;
            hitTest = HitTestType.Icon;
        }

        protected override bool Disabled()
        {
            return !(Owner.IsIconPresent(-1));
        }

        internal override void Paint(Graphics dc)
        {
            base.Paint(dc);
            Owner.Painter.DrawIconIndex(dc, fBounds, -1);
        }
    }
}
