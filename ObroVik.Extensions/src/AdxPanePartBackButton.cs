/*
 * Back-scroll button of the pane header: Initialize makes it a stretching, non-draggable Previous
 * button with its own hit-test kind, and hooks a click handler that calls
 * Owner.DoPreviousButtonClick.
 */
using System;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    internal class AdxPanePartBackButton : AdxPanePartButton
    {
        public AdxPanePartBackButton(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();
            fStretching = true;
            fEnableDrag = false;
            fPaneButton = ADXDrawControlType.Previous;
            OnClick += ButtonClick;
            hitTest = HitTestType.BackButton;
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            Owner.DoPreviousButtonClick();
        }

        protected override bool Disabled()
        {
            // The button counts as disabled whenever the owner reports no scroll button for the
            // false direction; the Next button asks with true.
            return !(Owner.IsScrollButtonPresent(false));
        }

        public override void Dispose()
        {
            OnClick -= ButtonClick;
            base.Dispose();
        }
    }
}
