/*
 * Clickable button inside the splitter: a click calls Owner.DoSplitterButtonClick, the same action
 * the splitter runs on double-click, and Paint asks the owner to draw a Splitter control in the
 * button's current state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartSplitterButton : AdxPanePart
    {
        private const int WM_MOUSEMOVE = 0x0200;

        public AdxPanePartSplitterButton(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();

            fEnableDrag = false;
            OnClick += ButtonClick;
            hitTest = HitTestType.SplitterButton;
        }

        public override void Dispose()
        {
            OnClick -= ButtonClick;
            base.Dispose();
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            Owner.DoSplitterButtonClick();
        }

        internal override void Paint(Graphics dc)
        {
            Owner.OnDrawControl(new DrawControlArgs(this, dc, fBounds, ADXDrawControlType.Splitter, State, 1));
        }

        internal override void DoMouseHover(object Sender, int Param, Point MousePt)
        {
            base.DoMouseHover(Sender, Param, MousePt);
            // Resets to the default cursor on mouse move, so the splitter cursor set over the
            // surrounding strip does not stay while the pointer is over the button.
            if (Param == WM_MOUSEMOVE)
                Owner.SetMouseCursor(Cursors.Default);
        }
    }
}
