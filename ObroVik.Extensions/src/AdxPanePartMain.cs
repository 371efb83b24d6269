/*
 * Root part of the container. CreateParts chooses the header, splitter and form-area children from
 * the owner's state and keeps direct references to them. UpdateBounds splits the padded area
 * between them according to the window layout, and Paint passes the full and padded rectangles to
 * Owner.OnDraw. A hidden pane holds only the splitter, and a minimized or client-layout pane has
 * no form area.
 */
using System.Drawing;

namespace ObroVik.Extensions
{
    internal class AdxPanePartMain : AdxPanePart
    {

        private AdxPanePart fFormAreaPart = null;
        private AdxPanePart fSplitterPart = null;
        private AdxPanePart fHeaderPart = null;
        public AdxPanePartMain(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();

            fDefaultWidth = 0;
            fDefaultHeight = 0;
            fBoundsOffsetWidth = 0;
            fBoundsOffsetHeight = 0;
            Point skinOffset = Owner.GetSkinPartOffset(AdxSkinPartKind.MainArea);
            SetBoundsOffset(skinOffset.X, skinOffset.Y);
            fIntervalOffset = 0;
            hitTest = HitTestType.TaskPane;
        }

        protected override void CreateParts()
        {
            base.CreateParts();
            // References are cleared first, so a part left out in the current state is skipped by
            // UpdateBounds.
            fFormAreaPart = null;
            fSplitterPart = null;
            fHeaderPart = null;
            if (Owner.IsHiddenState())
            {
                fSplitterPart = new AdxPanePartSplitter(Owner, this, 0);
                AddPart(fSplitterPart);
            }
            else
            {
                if (Owner.IsHeaderPresent())
                {
                    fHeaderPart = new AdxPanePartHeader(Owner, this, 1);
                    AddPart(fHeaderPart);
                }
                if (Owner.IsSplitterPresent())
                {
                    fSplitterPart = new AdxPanePartSplitter(Owner, this, 0);
                    AddPart(fSplitterPart);
                }
                if (!(Owner.IsMinimizedState() || Owner.IsClientLayout()))
                {
                    fFormAreaPart = new AdxPanePartFormArea(Owner, this, 2);
                    AddPart(fFormAreaPart);
                }
            }
        }

        protected override void DeleteParts()
        {
            base.DeleteParts();
            fFormAreaPart = null;
            fSplitterPart = null;
            fHeaderPart = null;
        }

        protected override void UpdateBounds()
        {
            ADXWindowLayout layout = Owner.FormLayout;
            System.Windows.Forms.Padding outerPadding = Owner.Padding;
            // Each margin starts as the owner's padding plus this part's own bounds offset on that
            // side.
            System.Windows.Forms.Padding clientSizeMargin = new System.Windows.Forms.Padding(outerPadding.Left + fBoundsOffsetWidth, outerPadding.Top + fBoundsOffsetHeight, outerPadding.Right + fBoundsOffsetWidth, outerPadding.Bottom + fBoundsOffsetHeight);

            int borderSpace = 0;
            int paneSpace;
            // Fluent styling reserves the split area plus one DPI-scaled pixel of border on each
            // side; otherwise the splitter depth is used, its collapsed value when hidden.
            if (Owner.IsFluent && Owner.IsSupportFluent())
            {
                borderSpace = Owner.GetDPISize(1);
                paneSpace = Owner.GetSplitAreaSize() + borderSpace * 2;
            }
            else
                paneSpace = Owner.IsHiddenState() ? Owner.SplitterDepth.Collapsed : Owner.SplitterDepth.Normal;

            if (Owner.IsNormalState())
            {
                // In the normal state, the margin on the side facing the splitter keeps only the
                // padding plus the fluent border and drops the part's own offset: Left trims the
                // right side, Top the bottom, and so on.
                switch (layout)
                {
                    case ADXWindowLayout.Left:
                        clientSizeMargin.Right = outerPadding.Right + borderSpace;
                        break;
                    case ADXWindowLayout.Top:
                        clientSizeMargin.Bottom = outerPadding.Bottom + borderSpace;
                        break;
                    case ADXWindowLayout.Right:
                        clientSizeMargin.Left = outerPadding.Left + borderSpace;
                        break;
                    case ADXWindowLayout.Bottom:
                        clientSizeMargin.Top = outerPadding.Top + borderSpace;
                        break;
                    case ADXWindowLayout.Client:
                        break;
                    default:
                        break;
                }
            }

            int headerHeight = 0;
            // With no header the height stays 0, so the header bounds collapse and the client area
            // is not moved down.
            if (Owner.IsHeaderPresent())
                headerHeight = Owner.HeaderHeight;

            // Header and splitter start as copies of the client rectangle. A hidden pane leaves
            // all three equal, so the splitter covers the whole area; a minimized pane gives the
            // splitter an empty rectangle.
            Rectangle clientBounds = new Rectangle(fBounds.Left + clientSizeMargin.Left, fBounds.Top + clientSizeMargin.Top, fBounds.Width - (clientSizeMargin.Left + clientSizeMargin.Right), fBounds.Height - (clientSizeMargin.Top + clientSizeMargin.Bottom));
            Rectangle splitBounds = clientBounds;
            Rectangle headerBounds = clientBounds;

            if (Owner.IsHiddenState())
            {
            }
            else if (Owner.IsMinimizedState())
            {
                splitBounds = Rectangle.Empty;
            }
            else
            {
                switch (layout)
                {
                    case ADXWindowLayout.Client:
                        // In client layout the splitter becomes a strip of paneSpace along the
                        // bottom; otherwise the header takes the top and the client area moves
                        // below it. The splitter keeps the full rectangle in this case and in the
                        // four dock cases.
                        if (Owner.IsClientLayout())
                        {
                            splitBounds.Y = splitBounds.Bottom - paneSpace;
                            splitBounds.Height = paneSpace;
                        }
                        else
                        {
                            headerBounds.Height = headerHeight;
                            clientBounds.Height = clientBounds.Height - headerHeight;
                            clientBounds.Y = clientBounds.Y + headerHeight;
                        }
                        break;
                    case ADXWindowLayout.DockLeft:
                        headerBounds.Height = headerHeight;
                        clientBounds = Rectangle.FromLTRB(clientBounds.Left, clientBounds.Y + headerHeight, clientBounds.Right, clientBounds.Bottom);
                        break;
                    case ADXWindowLayout.DockTop:
                        headerBounds.Height = headerHeight;
                        clientBounds = Rectangle.FromLTRB(clientBounds.Left, clientBounds.Y + headerHeight, clientBounds.Right, clientBounds.Bottom);
                        break;
                    case ADXWindowLayout.DockRight:
                        headerBounds.Height = headerHeight;
                        clientBounds = Rectangle.FromLTRB(clientBounds.Left, clientBounds.Y + headerHeight, clientBounds.Right, clientBounds.Bottom);
                        break;
                    case ADXWindowLayout.DockBottom:
                        headerBounds.Height = headerHeight;
                        clientBounds = Rectangle.FromLTRB(clientBounds.Left, clientBounds.Y + headerHeight, clientBounds.Right, clientBounds.Bottom);
                        break;
                    case ADXWindowLayout.Left:
                        // For Left with a 300x400 client area, header height 24 and paneSpace 6:
                        // the header is 294x24 at the top left, the client area is 294x376 below
                        // it, and the splitter is a 6x400 strip at the right edge.
                        headerBounds.Width = headerBounds.Width - paneSpace;
                        headerBounds.Height = headerHeight;
                        clientBounds.Height = clientBounds.Height - headerHeight;
                        clientBounds.Y = clientBounds.Y + headerHeight;
                        clientBounds.Width = clientBounds.Width - paneSpace;
                        splitBounds.X = splitBounds.Right - paneSpace;
                        splitBounds.Width = paneSpace;
                        break;
                    case ADXWindowLayout.Right:
                        // Right mirrors Left: header and client area shift right by paneSpace, and
                        // the splitter keeps the left edge.
                        headerBounds.Width = headerBounds.Width - paneSpace;
                        headerBounds.X = headerBounds.X + paneSpace;
                        headerBounds.Height = headerHeight;
                        clientBounds.Height = clientBounds.Height - headerHeight;
                        clientBounds.Y = clientBounds.Y + headerHeight;
                        clientBounds.Width = clientBounds.Width - paneSpace;
                        clientBounds.X = clientBounds.X + paneSpace;
                        splitBounds.Width = paneSpace;
                        break;
                    case ADXWindowLayout.Top:
                        headerBounds.Height = headerHeight;
                        // Top places the header at the top and the splitter along the bottom, and
                        // shrinks the client area by both heights.
                        clientBounds.Height = clientBounds.Height - (headerHeight + paneSpace);
                        clientBounds.Y = clientBounds.Y + headerHeight;
                        splitBounds.Y = splitBounds.Bottom - paneSpace;
                        splitBounds.Height = paneSpace;
                        break;
                    case ADXWindowLayout.Bottom:
                        // Bottom puts the splitter strip at the top, then the header below it,
                        // then the client area.
                        splitBounds.Height = paneSpace;
                        headerBounds.Y = headerBounds.Top + paneSpace;
                        headerBounds.Height = headerHeight;
                        clientBounds.Height = clientBounds.Height - (paneSpace + headerHeight);
                        clientBounds.Y = clientBounds.Y + paneSpace + headerHeight;
                        break;
                    default:
                        break;
                }

            }

            // Only parts created for the current state get bounds.
            if (fFormAreaPart != null)
                fFormAreaPart.Bounds = clientBounds;
            if (fHeaderPart != null)
                fHeaderPart.Bounds = headerBounds;
            if (fSplitterPart != null)
                fSplitterPart.Bounds = splitBounds;
        }

        internal override void Paint(Graphics dc)
        {
            System.Windows.Forms.Padding outerPadding = Owner.Padding;

            // The padded rectangle uses the padding alone, without this part's bounds offset.
            Rectangle clientBounds = new Rectangle(fBounds.Left + outerPadding.Left, fBounds.Top + outerPadding.Top, fBounds.Width - outerPadding.Horizontal, fBounds.Height - outerPadding.Vertical); 
	        Owner.OnDraw(new DrawContainerControlArgs(this, dc, Bounds, clientBounds));
        }

    }
}
