/*
 * Forward-scroll button of the pane header, set up like the Back button but as a Next control.
 * Clicks go to Owner.DoNextButtonClick, and it counts as disabled whenever the owner reports no
 * scroll button for the true direction.
 */
using System;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    internal class AdxPanePartNextButton : AdxPanePartButton
    {
        public AdxPanePartNextButton(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();
            fStretching = true;
            fEnableDrag = false;
            fPaneButton = ADXDrawControlType.Next;
            OnClick += ButtonClick;
            hitTest = HitTestType.NextButton;
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            Owner.DoNextButtonClick();
        }

        protected override bool Disabled()
        {
            return !(Owner.IsScrollButtonPresent(true));
        }

        public override void Dispose()
        {
            // Unhooks the handler added in Initialize before base disposal.
            OnClick -= ButtonClick;
            base.Dispose();
        }
    }
}
