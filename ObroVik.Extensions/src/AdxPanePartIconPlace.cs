/*
 * Holds the icon in a slot that stretches with its parent: CreateParts adds one AdxPanePartIcon
 * after the base parts, and hits on the slot itself also report the icon hit-test kind.
 */
using System.Drawing;

namespace ObroVik.Extensions
{
    /// <summary>
    /// Stretching holder that insets a AdxPanePartIcon horizontally by 4 DPI-scaled pixels.
    /// </summary>
    internal class AdxPanePartIconPlace : AdxPanePart
    {
        public AdxPanePartIconPlace(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();

            fStretching = true;
            SetBoundsOffset(Owner.GetDPISize(4), 0);
            hitTest = HitTestType.Icon;
        }

        protected override void CreateParts()
        {
            base.CreateParts();
            AddPart(typeof(AdxPanePartIcon), 0);
        }

    }
}
