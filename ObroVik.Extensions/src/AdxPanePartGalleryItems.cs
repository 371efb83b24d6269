/*
 * Lays out the row or column of gallery entries. CreateParts adds one entry per non-null container
 * item, or a single entry for the owner's own window when there are none, and UpdateBounds decides
 * which entries fit. Fitting drops leading entries up to Owner.StartIndex, trims trailing ones
 * that do not fit, writes the count of dropped entries back to Owner.fStartIndex, and then places
 * the rest along the layout axis. Paint draws each entry followed by a separator before the next
 * one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartGalleryItems : AdxPanePart
    {
        private int fStartIndex;
        private int fEndIndex;
        public AdxPanePartGalleryItems(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        /// <summary>
        /// Sums the widths from AIndex on, counting RequiredWidth for each part except the one
        /// whose IndexOf() equals the last list position, which counts its DefaultWidth instead;
        /// the intervals between parts are not included.
        /// </summary>
        private int RequiredWidthFromIndex(int AIndex)
        {
            int result = 0;
            for (int i = AIndex; i < fParts.Count; i++)
            {
                AdxPanePart part = (AdxPanePart)fParts[i];
                bool isLast = part.IndexOf() == fParts.Count - 1;
                if (isLast)
                {
                    result += part.DefaultWidth;
                }
                else
                {
                    result += part.RequiredWidth;
                }
            }
            return result;
        }

        private void UpdateBounds_1()
        {
            fStartIndex = 0;
            fEndIndex = Int32.MaxValue;
            int availableWidth = Width;
            switch (Owner.PaneLayout)
            {
                case AdxPaneLayout.plVertical:
                    availableWidth -= fBoundsOffsetHeight * 2;
                    break;
                case AdxPaneLayout.plHorizontal:
                    availableWidth -= fBoundsOffsetWidth * 2;
                    break;
                default:
                    break;
            }
            int requiredWidth = RequiredWidthFromIndex(0);
            // Drops leading parts, at most Owner.StartIndex of them, while the width measured once
            // for all parts exceeds the usable width; each dropped part is disposed, and
            // fStartIndex counts them.
            while (fStartIndex < Owner.StartIndex && fParts.Count > 0 && requiredWidth > availableWidth)
            {
                fStartIndex++;
                (fParts[0] as AdxPanePart).Dispose();
                fParts.RemoveAt(0);
            }
            int usedWidth = 0;
            // Fits parts in order, each taking its RequiredWidth plus fIntervalOffset; the first
            // part that overflows is retried with DefaultWidth and kept as the last one only if
            // that fits. With 200 usable, an interval of 2 and required widths of 80, the first
            // two use 164, the third needs 244, and it is kept only if its default width is at
            // most 36.
            for (int i = 0; i < fParts.Count; i++)
            {
                AdxPanePart part = (AdxPanePart)fParts[i];
                int partWidth = part.RequiredWidth;
                if (usedWidth + partWidth > availableWidth)
                {
                    partWidth = part.DefaultWidth;
                    if (usedWidth + partWidth <= availableWidth)
                    {
                        fEndIndex = i;
                    }
                    break;
                }
                usedWidth += partWidth + fIntervalOffset;
                fEndIndex = i;
            }
            // Parts after fEndIndex are disposed and removed from the end. If even the first part
            // fits in neither width, fEndIndex stays Int32.MaxValue and nothing is removed here.
            while (fParts.Count > 0 && fParts.Count - 1 > fEndIndex)
            {
                (fParts[fParts.Count - 1] as AdxPanePart).Dispose();
                fParts.RemoveAt(fParts.Count - 1);
            }
            // Publishes the number of dropped leading parts to the owner.
            Owner.fStartIndex = fStartIndex;
            int nextLeft = this.fBounds.Left + fBoundsOffsetWidth;
            int nextTop = this.fBounds.Top + fBoundsOffsetHeight;
            if (fParts.Count > 0)
            {
                for (int i = 0; i < fParts.Count; i++)
                {
                    AdxPanePart part = (AdxPanePart)fParts[i];
                    int width;
                    int height;
                    part.GetRequiredSize(out width, out height);
                    Rectangle bounds = new Rectangle();
                    switch (Owner.PaneLayout)
                    {
                        case AdxPaneLayout.plVertical:
                            // In a vertical layout, the part's required height becomes the
                            // rectangle width and its required width the rectangle height. A
                            // stretching part spans the full width less both side offsets; others
                            // are centred, so a height of 16 in a 24-wide strip starts 4 in.
                            if (part.fStretching)
                            {
                                height = this.fBounds.Width - fBoundsOffsetWidth * 2;
                                bounds.X = nextLeft;
                            }
                            else
                                bounds.X = nextLeft + (this.fBounds.Width - height) / 2;
                            bounds.Y = nextTop;
                            bounds.Width = height;
                            // The new design caps the length at the space left before the bottom
                            // offset; the old design gives the last part all the remaining space.
                            if (Owner.NewDesign)
                            {
                                bounds.Height = width;
                                if (this.fBounds.Bottom - fBoundsOffsetHeight - bounds.Top < width)
                                    bounds.Height = this.fBounds.Bottom - fBoundsOffsetHeight - bounds.Top;
                            }
                            else
                            {
                                if (i == fParts.Count - 1)
                                    bounds.Height = this.fBounds.Bottom - fBoundsOffsetHeight - bounds.Top;
                                else
                                    bounds.Height = width;
                            }
                            // The next position advances only past a part with positive length; a
                            // clamped part of zero or negative length leaves it unchanged.
                            if (bounds.Height > 0)
                                nextTop = bounds.Bottom + fIntervalOffset;
                            break;
                        case AdxPaneLayout.plHorizontal:
                            // Same scheme along the horizontal axis, without swapping: stretching
                            // parts take the full height less both offsets, and others are centred
                            // vertically.
                            bounds.X = nextLeft;
                            if (part.fStretching)
                            {
                                height = this.fBounds.Height - fBoundsOffsetHeight * 2;
                                bounds.Y = nextTop;
                            }
                            else
                                bounds.Y = nextTop + (this.fBounds.Height - height) / 2;
                            bounds.Height = height;
                            if (Owner.NewDesign)
                            {
                                bounds.Width = width;
                                if (this.fBounds.Right - fBoundsOffsetWidth - bounds.Left < width)
                                    bounds.Width = this.fBounds.Right - fBoundsOffsetWidth - bounds.Left;
                            }
                            else
                            {
                                if (i == fParts.Count - 1)
                                    bounds.Width = this.fBounds.Right - fBoundsOffsetWidth - bounds.Left;
                                else
                                    bounds.Width = width;
                            }
                            if (bounds.Width > 0)
                                nextLeft = bounds.Right + fIntervalOffset;
                            break;
                        default:
                            break;
                    }
                    // A part under 17 pixels on either side is removed and disposed instead of
                    // drawn. The index steps back after a removal so the next part is still laid out.
                    if (bounds.Width < 17 || bounds.Height < 17)
                    {
                        // nextLeft and nextTop were already moved past the removed part, so a gap
                        // stays where it would have been.
                        fParts.Remove(part);
                        part.Dispose();
                        i--;
                    }
                    else
                        part.Bounds = bounds;
                }
            }
        }

        protected override void UpdateBounds()
        {
            UpdateBounds_1();
        }

        public override int DefaultWidth
        {
            get
            {
                int result = 0;
                if (fParts.Count > 0)
                {
                    if (Owner.PaneLayout == AdxPaneLayout.plVertical)
                    {
                        result = fBoundsOffsetHeight * 2 + Parts[0].DefaultWidth;
                    }
                    else
                    {
                        result = fBoundsOffsetWidth * 2 + Parts[0].DefaultWidth;
                    }
                }
                else
                {
                    result = fDefaultWidth;
                }
                return result;
            }
        }

        internal override void Initialize()
        {
            base.Initialize();

            fFloating = true;
            fStretching = true;
            SetBoundsOffset(0, 0);
            fDefaultHeight = Owner.HeaderHeight - 5;       
            // Paint draws 2-pixel separators starting at each entry's far edge, next to this
            // interval of 1 pixel in the new design and 2 otherwise.
            if (Owner.NewDesign)
                fIntervalOffset = 1;
            else
                fIntervalOffset = 2;
            hitTest = HitTestType.Container;
        }

        protected override void CreateParts()
        {
            base.CreateParts();
            AdxContainer form = Owner.ContainerForm;
            AdxPanePartGalleryItem item = null;
            if (form != null && form.Count > 0)
            {
                ADXContainerItem it = null;
                for (int i = 0; i < form.Count; i++)
                {
                    it = form[i];
                    if (it != null)
                    {
                        // Earlier items get higher priority values (Count - i). A null item is
                        // skipped but its position i is still passed, so entry indexes match
                        // positions in the container form.
                        item = AddPart(typeof(AdxPanePartGalleryItem), form.Count - i) as AdxPanePartGalleryItem;
                        item.FormHandle = it.Param.FormHandle;
                        item.IntCreateParts(i);
                    }
                }
            }
            else
            {
                // With no container form or no items, one entry at index 0 takes the owner's own
                // window handle.
                item = (AdxPanePartGalleryItem)AddPart(typeof(AdxPanePartGalleryItem), 1);
                item.FormHandle = Owner.FormHandle;
                item.IntCreateParts(0);
            }
        }

        internal override void Paint(Graphics dc)
        {
            for (int i = 0; i < fParts.Count; i++)
            {
                AdxPanePart part = (AdxPanePart)fParts[i];
                part.Paint(dc);
                // No separator follows the last entry; in a vertical layout it is a 2-pixel strip
                // below the entry, in a horizontal one a strip to its right.
                if (i < fParts.Count - 1)
                {
                    Rectangle r = part.Bounds;
                    switch (Owner.PaneLayout)
                    {
                        case AdxPaneLayout.plVertical:
                            Utils.SetRect(ref r, r.Left, r.Bottom, r.Right, r.Bottom + 2);
                            break;
                        case AdxPaneLayout.plHorizontal:
                            Utils.SetRect(ref r, r.Right, r.Top, r.Right + 2, r.Bottom);
                            break;
                        default:
                            break;
                    }
                    Owner.OnDrawControl(new DrawControlArgs(this, dc, r, ADXDrawControlType.Separator, ADXDrawControlState.Up, 1));
                }
            }
            base.Paint(dc);
        }

    }
}
