using System.Drawing;

namespace ObroVik.Extensions
{
    /// <summary>
    /// Stretching holder that insets a ObdelixPanePartIcon horizontally by 4 DPI-scaled pixels.
    /// </summary>
    internal class ObdelixPanePartIconPlace : ObdelixPanePart
    {
        public ObdelixPanePartIconPlace(OBDELIXContainerControl AOwner, ObdelixPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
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
            AddPart(typeof(ObdelixPanePartIcon), 0);
        }

    }
}
