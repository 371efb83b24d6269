/*
 * Splitter strip of the pane, with an optional centred button child that is created only outside
 * the minimized state, when the owner reports a split button or the pane is hidden. Mouse moves
 * set the splitter cursor, and a press starts the owner's splitter ruler from this strip's bounds.
 * A return to the Up state restores the default cursor, and double-clicks run the same owner
 * action as the button click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartSplitter : AdxPanePart
    {
        private const int WM_MOUSEMOVE = 0x0200;

        private AdxPanePartSplitterButton fSplitterButton = null;
        public AdxPanePartSplitter(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();

            fEnableDrag = false;
            OnDblClick += DoubleClick;
            hitTest = HitTestType.Splitter;
        }

        public override void Dispose()
        {
            OnDblClick -= DoubleClick;
            base.Dispose();
        }

        private void DoubleClick(object sender, EventArgs e)
        {
            Owner.DoSplitterButtonClick();
        }

        protected override void CreateParts()
        {
            base.CreateParts();
            fSplitterButton = null;
            if (!(Owner.IsMinimizedState()))
            {
                if (Owner.IsSplitButtonPresent() || Owner.IsHiddenState())
                {
                    fSplitterButton = new AdxPanePartSplitterButton(Owner, this, 0);
                    AddPart(fSplitterButton);
                }
            }
        }

        protected override void DeleteParts()
        {
            base.DeleteParts();
            fSplitterButton = null;
        }

        internal override AdxPanePart FindPart(Point ACursorPos)
        {
            // The button's hit area is its bounds grown by one pixel on every side, so a 6x36
            // button catches points in an 8x38 rectangle; points outside it but inside the strip
            // hit the splitter itself.
            AdxPanePart result = null;
            if (fSplitterButton != null)
            {
                Rectangle r = fSplitterButton.Bounds;
                r.Inflate(1, 1);
                if (r.Contains(ACursorPos))
                    result = fSplitterButton;
            }
            if (result == null)
                if (fBounds.Contains(ACursorPos))
                    result = this;
            return result;
        }

        internal override ADXDrawControlState State
        {
            get
            {
                return base.State;
            }
            set
            {
                // Only a change back to Up restores the default cursor; other states keep whatever
                // the hover handler set.
                if (fState != value)
                {
                    fState = value;
                    if (fState == ADXDrawControlState.Up)
                        Owner.SetMouseCursor(Cursors.Default);
                }
            }
        }

        internal override void DoMouseHover(object Sender, int Param, Point MousePt)
        {
            base.DoMouseHover(Sender, Param, MousePt);
            if (Param == WM_MOUSEMOVE)
                Owner.SetMouseCursor(Owner.GetSplitterCursor());
        }

        internal override void DoMouseDown(object Sender, int Param, Point MousePt)
        {
            base.DoMouseDown(Sender, Param, MousePt);
            Owner.CreateSplitterRuler(fBounds);
        }

        internal override void DoMouseDblClick(object Sender, int Param, Point MousePt)
        {
            // Base double-click handling runs only when a splitter button exists, so without one a
            // double-click does nothing here.
            if (fSplitterButton != null) 
              base.DoMouseDblClick(Sender, Param, MousePt);
        }

        protected override void UpdateBounds()
        {

            if (fSplitterButton != null)
            {
                Rectangle r;
                int depth = Owner.SplitterDepth.Normal;
                // A hidden pane's button fills the whole strip.
                if (Owner.IsHiddenState())
                    r = fBounds;
                else
                {
                    int width = fBounds.Width;
                    int height = fBounds.Height;
                    int d = Owner.GetDPISize(18);
                    switch (Owner.FormLayout)
                    {
                        case ADXWindowLayout.Left:
                        case ADXWindowLayout.Right:
                            // Otherwise the button is centred: with a 6x400 strip, depth 6 and d
                            // of 18, it sits at (0, 182), 6 wide and 36 tall, before being shifted
                            // by the strip's origin. Any other layout gets an empty rectangle at
                            // the strip's origin.
                            r = new Rectangle((width - depth) / 2, height / 2 - d, depth, d * 2);
                            break;
                        case ADXWindowLayout.Top:
                        case ADXWindowLayout.Bottom:
                            r = new Rectangle(width / 2 - d, (height - depth) / 2, d * 2, depth);
                            break;
                        default:
                            r = new Rectangle(0, 0, 0, 0);
                            break;
                    }
                    r.X = r.X + fBounds.Left;
                    r.Y = r.Y + fBounds.Top;
                }
                fSplitterButton.Bounds = r;
            }
        }

        internal override void Paint(Graphics dc)
        {
            // Nothing is drawn for an empty strip, in the minimized state, or in client layout.
            if (fBounds.IsEmpty)
                return;
            if (!(Owner.IsMinimizedState()))
                if (!(Owner.IsClientLayout()))
                   Owner.OnDrawSplitter(new DrawArgs((AdxPanePart)this, dc, fBounds));
        }
    }
}
