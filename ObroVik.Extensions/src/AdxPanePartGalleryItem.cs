/*
 * One gallery entry for a single container item. The owning list creates it, stores the item's
 * window handle in FormHandle and calls IntCreateParts with the item's position, which fixes
 * fCurrentItemIndex before any child parts are made. That index feeds IndexOf, hit tests, drawing
 * through Owner.OnDrawContainerItem, and the icon and caption children, which read it back through
 * their parent. A click calls Owner.DoShowFloating with the index and sets the state to Selected
 * when it returns true, Up otherwise.
 */
using System;
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartGalleryItem : AdxPanePart
    {
        private int fCurrentItemIndex = -1;
        /// <summary>
        /// GetHighlightPart compares against this handle; only an exact match makes this entry the
        /// highlight part.
        /// </summary>
        internal IntPtr FormHandle = IntPtr.Zero;
        public AdxPanePartGalleryItem(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : 
            base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();

            fFloating = true;
            fStretching = true;
            fBoundsOffsetWidth = 0;
            fBoundsOffsetHeight = 0;
            // Only the offset along the stacking direction is set, to 4 DPI-scaled pixels; the
            // other stays 0.
            switch (Owner.PaneLayout)
            {
                case AdxPaneLayout.plVertical:
                    fBoundsOffsetHeight = Owner.GetDPISize(4);
                    break;
                case AdxPaneLayout.plHorizontal:
                    fBoundsOffsetWidth = Owner.GetDPISize(4);
                    break;
                default:
                    break;
            }
            fIntervalOffset = Owner.GetDPISize(4);
            fDefaultHeight = Owner.HeaderHeight - Owner.GetDPISize(5);        

            OnClick += ItemClick;
            hitTest = HitTestType.ContainerItem;
        }

        public override void Dispose()
        {
            OnClick -= ItemClick;
            base.Dispose();
        }

        void ItemClick(object sender, EventArgs e)
        {
            if (Owner.DoShowFloating(fCurrentItemIndex))
                State = ADXDrawControlState.Selected;
            else
                State = ADXDrawControlState.Up;
        }

        public override int IndexOf()
        {
            return fCurrentItemIndex;
        }

        internal override bool UpdateHitTest(HitTestInfo ht, Point pt)
        {
            ht.ItemIndex = fCurrentItemIndex;

            return base.UpdateHitTest(ht, pt);
        }

        internal override ADXDrawControlState State
        {
            get
            {
                return base.State;
            }
            set
            {
                // Changes are ignored when the value is equal or the part is disabled. Once the
                // state is Selected, this setter no longer changes it, though it still requests a
                // repaint through CanvasChanged.
                if (fState != value && !(Disabled()))
                {
                    if (fState != ADXDrawControlState.Selected)
                        fState = value;

                    Owner.CanvasChanged();
                }
            }
        }

        public override int DefaultWidth
        {
            get
            {
                int result = fDefaultWidth;
                // With children, the width is the first child's default width plus the layout
                // offset; in a vertical layout that offset is fBoundsOffsetHeight, which
                // Initialize set to 4 DPI-scaled pixels.
                if (fParts.Count > 0)
                {
                    if (Owner.PaneLayout == AdxPaneLayout.plVertical)
                    {
                        result = fBoundsOffsetHeight + Parts[0].DefaultWidth;
                    }
                    else
                    {
                        result = fBoundsOffsetWidth + Parts[0].DefaultWidth;
                    }
                }
                return result;
            }
        }

        internal override AdxPanePart FindPart(Point ACursorPos)
        {
            AdxPanePart result = null;
            // Any point inside the bounds resolves to this entry, so its icon and caption children
            // never receive hits themselves.
            if (fBounds.Contains(ACursorPos))
            {
                result = this;
            }
            return result;
        }


        protected override void CreateParts()
        {
            // A negative index means IntCreateParts has not run yet, so no children are made; the
            // icon child is added only when the owner has an icon for this index.
            if (fCurrentItemIndex >= 0)
            {
                base.CreateParts();
                if (Owner.IsIconPresent(fCurrentItemIndex))
                    AddPart(typeof(AdxPanePartGalleryItemIcon), 2);
                AddPart(typeof(AdxPanePartGalleryItemCaption), 1);
            }
        }

        internal void IntCreateParts(int index)
        {
            // The index is set first because CreateParts reads it for both the guard and the icon
            // check.
            CurrentItemIndex = index;
            CreateParts();
        }

        internal override void Paint(Graphics dc)
        {
            ADXContainerItem itm = null;
            // Falls back to Owner.ThisItem when no pane item exists at this index.
            if (!(Owner.GetPaneItem(fCurrentItemIndex, ref itm)))
                itm = Owner.ThisItem;
            Owner.OnDrawContainerItem(new DrawContainerItemArgs(this, dc, fBounds, itm, State, 1));
        }

        internal int CurrentItemIndex
        {
            get
            {
                return fCurrentItemIndex;
            }
            set
            {
                fCurrentItemIndex = value;
                // For the owner's active index, the state is reset to fFixedState.
                if (Owner.IsActiveIndex(fCurrentItemIndex))
                {
                    fState = fFixedState;
                }
            }
        }

        internal override AdxPanePart GetHighlightPart(IntPtr formHandle)
        {
            if (FormHandle == formHandle)
                return this;
            else
                return null;
        }

    }
}
