/*
 * Builds and draws the pane header, picking its children from the owner's state. When minimized,
 * it adds only an AdxPanePartMinimizeButton, an optional separator and an AdxPanePartGallery, in
 * opposite order for vertical and horizontal layouts. Otherwise it adds navigation buttons,
 * AdxPanePartMenuAndCaptionEx, and close and minimize buttons, with separators only in the new
 * design. Paint raises Owner.OnDrawHeader before the base draws the children.
 */
using System;
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartHeader : AdxPanePart
    {
        public AdxPanePartHeader(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();

            // The skin offset for the header becomes the bounds inset, and children are spaced by
            // one DPI-scaled pixel.
            Point skinOffset = Owner.GetSkinPartOffset(AdxSkinPartKind.Header);
            SetBoundsOffset(skinOffset.X, skinOffset.Y);
            fIntervalOffset = Owner.GetDPISize(1);
            hitTest = HitTestType.Header;
        }

        protected override void CreateParts()
        {
            base.CreateParts();
            // Read once, so every separator decision in both branches uses the same value.
            bool enableSeparator = Owner.EnableSeparator();
            if (Owner.IsMinimizedState())
            {
                switch (Owner.PaneLayout)
                {
                    case AdxPaneLayout.plVertical:
                        if (Owner.IsMinimizeButtonPresent())
                        {
                            AddPart(typeof(AdxPanePartMinimizeButton), 2);
                            if (enableSeparator)
                                AddPart(typeof(AdxPanePartSeparator), 1);
                        }
                        // The gallery is added in both minimized layouts, even when no minimize
                        // button is present.
                        AddPart(typeof(AdxPanePartGallery), 0);
                        break;
                    case AdxPaneLayout.plHorizontal:
                        AddPart(typeof(AdxPanePartGallery), 0);
                        if (Owner.IsMinimizeButtonPresent())
                        {
                            if (enableSeparator)
                                AddPart(typeof(AdxPanePartSeparator), 1);
                            AddPart(typeof(AdxPanePartMinimizeButton), 2);
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (Owner.IsNavigationPresent())
                {
                    AddPart(typeof(AdxPanePartNavigateButtons), 0);
                    if (Owner.NewDesign && enableSeparator)
                        AddPart(typeof(AdxPanePartSeparator), 4);
                }
                // AdxPanePartMenuAndCaptionEx is the only child added unconditionally in the
                // normal state.
                AddPart(typeof(AdxPanePartMenuAndCaptionEx), 3);
                if (Owner.IsCloseButtonPresent())
                {
                    if (Owner.NewDesign && enableSeparator)
                        AddPart(typeof(AdxPanePartSeparator), 5);

                    AddPart(typeof(AdxPanePartCloseButton), 1);
                }

                if (Owner.IsMinimizeButtonPresent())
                {
                    if (Owner.NewDesign && enableSeparator)
                        AddPart(typeof(AdxPanePartSeparator), 6);

                    AddPart(typeof(AdxPanePartMinimizeButton), 2);
                }
            }
        }

        internal override void Paint(Graphics dc)
        {
            Owner.OnDrawHeader(new DrawArgs((AdxPanePart)this, dc, fBounds));
            base.Paint(dc);
        }

        internal override AdxPanePart GetHighlightPart(IntPtr formHandle)
        {
            // In the normal state the whole header is the highlight part for any handle; only when
            // minimized is the lookup passed to the base implementation.
            if (Owner.IsMinimizedState())
                return base.GetHighlightPart(formHandle);
            else
                return this;
        }


    }
}
