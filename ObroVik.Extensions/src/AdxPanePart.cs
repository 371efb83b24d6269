using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    /// <summary>Where a point of a container control falls: which part and which item.</summary>
    internal class HitTestInfo
    {
        internal HitTestType HitTest = HitTestType.None;
        internal int ItemIndex = -1;
        internal AdxPanePart Part = null;
        internal Point Point = Point.Empty;
    }

    /// <summary>
    /// A rectangular part of a container control's chrome (header, splitter, buttons …). A part
    /// owns child parts laid out along the pane layout; fixed-size parts keep their default size,
    /// stretching parts share the rest, and when space runs short the parts of lowest priority
    /// are left out. Parts answer hit tests, keep a draw state and raise click events.
    /// </summary>
    internal class AdxPanePart : IDisposable
    {
        private const int WM_MOUSEMOVE = 0x0200;

        protected ADXContainerControl fOwner;
        protected AdxPanePart fParent;
        protected int fPriority;
        protected List<AdxPanePart> fParts = new List<AdxPanePart>();
        protected Rectangle fBounds = Rectangle.Empty;
        protected int fDefaultWidth = 0;
        protected int fDefaultHeight = 0;
        protected int fBoundsOffsetWidth = 0;
        protected int fBoundsOffsetHeight = 0;
        protected int fIntervalOffset = 0;
        protected internal bool fStretching = false;
        protected internal bool fFloating = false;
        protected bool fEnableDrag = true;
        protected ADXDrawControlState fState = ADXDrawControlState.Up;
        protected ADXDrawControlState fFixedState = ADXDrawControlState.Selected;
        protected HitTestType hitTest = HitTestType.None;
        private bool disposed = false;

        internal event EventHandler OnClick;
        internal event EventHandler OnDblClick;

        public AdxPanePart(ADXContainerControl AOwner, AdxPanePart AParent, int APriority)
        {
            fOwner = AOwner;
            fParent = AParent;
            fPriority = APriority;
            Initialize();
            CreateParts();
        }

        internal ADXContainerControl Owner
        {
            get { return fOwner; }
        }

        internal AdxPanePart Parent
        {
            get { return fParent; }
        }

        internal int Priority
        {
            get { return fPriority; }
        }

        internal List<AdxPanePart> Parts
        {
            get { return fParts; }
        }

        internal HitTestType HitTest
        {
            get { return hitTest; }
        }

        internal int Width
        {
            get { return fBounds.Width; }
        }

        internal int Height
        {
            get { return fBounds.Height; }
        }

        /// <summary>Setting the bounds lays out the children again.</summary>
        internal Rectangle Bounds
        {
            get { return fBounds; }
            set
            {
                fBounds = value;
                UpdateBounds();
            }
        }

        public virtual int DefaultWidth
        {
            get { return fDefaultWidth; }
        }

        /// <summary>The width that shows the part whole: its children side by side, else its default width.</summary>
        public virtual int RequiredWidth
        {
            get
            {
                if (fParts.Count == 0)
                    return DefaultWidth;
                int width = 2 * fBoundsOffsetWidth + (fParts.Count - 1) * fIntervalOffset;
                foreach (AdxPanePart part in fParts)
                    width += part.RequiredWidth;
                return width;
            }
        }

        internal virtual ADXDrawControlState State
        {
            get { return Disabled() ? ADXDrawControlState.Disabled : fState; }
            set
            {
                if (fState != value)
                {
                    fState = value;
                    fOwner.CanvasChanged();
                }
            }
        }

        internal virtual void Initialize()
        {
            fDefaultWidth = fOwner.GetDPISize(16);
            fDefaultHeight = fOwner.GetDPISize(16);
            fBoundsOffsetWidth = 0;
            fBoundsOffsetHeight = 0;
            fIntervalOffset = 0;
        }

        protected void SetBoundsOffset(int width, int height)
        {
            fBoundsOffsetWidth = width;
            fBoundsOffsetHeight = height;
        }

        protected virtual bool Disabled()
        {
            return false;
        }

        /// <summary>The position among the parent's parts.</summary>
        public virtual int IndexOf()
        {
            return fParent != null ? fParent.fParts.IndexOf(this) : 0;
        }

        internal virtual void GetRequiredSize(out int width, out int height)
        {
            width = RequiredWidth;
            height = fDefaultHeight;
        }

        #region parts

        protected virtual void CreateParts()
        {
            DeleteParts();
        }

        protected virtual void DeleteParts()
        {
            foreach (AdxPanePart part in fParts.ToArray())
                part.Dispose();
            fParts.Clear();
        }

        protected AdxPanePart AddPart(AdxPanePart part)
        {
            if (part != null)
                fParts.Add(part);
            return part;
        }

        protected AdxPanePart AddPart(Type partType, int priority)
        {
            AdxPanePart part = (AdxPanePart)Activator.CreateInstance(partType,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { fOwner, this, priority }, null);
            return AddPart(part);
        }

        /// <summary>Children run along the pane layout when minimized, else across the header.</summary>
        protected virtual bool IsVerticalFlow()
        {
            return fOwner.IsMinimizedState() && fOwner.PaneLayout == AdxPaneLayout.plVertical;
        }

        /// <summary>
        /// Default layout: children in order along the flow, fixed parts at their default size,
        /// stretching parts sharing what is left; low-priority parts are left out when the fixed
        /// parts do not fit.
        /// </summary>
        protected virtual void UpdateBounds()
        {
            if (fParts.Count == 0)
                return;
            bool vertical = IsVerticalFlow();
            Rectangle inner = Rectangle.Inflate(fBounds, -fBoundsOffsetWidth, -fBoundsOffsetHeight);
            int length = vertical ? inner.Height : inner.Width;
            int cross = vertical ? inner.Width : inner.Height;

            List<AdxPanePart> shown = new List<AdxPanePart>(fParts);
            while (true)
            {
                int fixedLength = 0;
                foreach (AdxPanePart p in shown)
                    if (!p.fStretching)
                        fixedLength += p.DefaultWidth;
                fixedLength += Math.Max(0, shown.Count - 1) * fIntervalOffset;
                if (fixedLength <= length || shown.Count == 0)
                    break;
                AdxPanePart lowest = null;
                foreach (AdxPanePart p in shown)
                    if (lowest == null || p.fPriority < lowest.fPriority)
                        lowest = p;
                shown.Remove(lowest);
            }

            int fixedTotal = 0, stretchCount = 0;
            foreach (AdxPanePart p in shown)
            {
                if (p.fStretching) stretchCount++;
                else fixedTotal += p.DefaultWidth;
            }
            int free = Math.Max(0, length - fixedTotal - Math.Max(0, shown.Count - 1) * fIntervalOffset);
            int pos = vertical ? inner.Top : inner.Left;
            foreach (AdxPanePart p in fParts)
            {
                if (!shown.Contains(p))
                {
                    p.Bounds = Rectangle.Empty;
                    continue;
                }
                int size = p.fStretching ? (stretchCount > 0 ? free / stretchCount : 0) : p.DefaultWidth;
                int thickness = p.fStretching || p.fDefaultHeight <= 0 ? cross : Math.Min(cross, p.fDefaultHeight);
                int offset = (cross - thickness) / 2;
                p.Bounds = vertical
                    ? new Rectangle(inner.Left + offset, pos, thickness, size)
                    : new Rectangle(pos, inner.Top + offset, size, thickness);
                pos += size + fIntervalOffset;
            }
        }

        #endregion

        #region painting and regions

        internal virtual void Paint(Graphics dc)
        {
            foreach (AdxPanePart part in fParts.ToArray())
                if (!part.fBounds.IsEmpty)
                    part.Paint(dc);
        }

        internal virtual void UpdateRegion(Region ARegion, int X, int Y)
        {
            foreach (AdxPanePart part in fParts)
                part.UpdateRegion(ARegion, X, Y);
        }

        internal virtual void UpdateClipRect(ref Rectangle clipRect, int X, int Y)
        {
            foreach (AdxPanePart part in fParts)
                part.UpdateClipRect(ref clipRect, X, Y);
        }

        #endregion

        #region hit tests and mouse

        /// <summary>The deepest part under the point, or null.</summary>
        internal virtual AdxPanePart FindPart(Point ACursorPos)
        {
            if (!fBounds.Contains(ACursorPos))
                return null;
            for (int i = fParts.Count - 1; i >= 0; i--)
            {
                AdxPanePart found = fParts[i].FindPart(ACursorPos);
                if (found != null)
                    return found;
            }
            return this;
        }

        internal virtual bool UpdateHitTest(HitTestInfo ht, Point pt)
        {
            ht.HitTest = hitTest;
            ht.Part = this;
            ht.Point = pt;
            return true;
        }

        /// <summary>The part to highlight for a form handle: this part's first match among children.</summary>
        internal virtual AdxPanePart GetHighlightPart(IntPtr formHandle)
        {
            foreach (AdxPanePart part in fParts)
            {
                AdxPanePart found = part.GetHighlightPart(formHandle);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal virtual void DoMouseHover(object Sender, int Param, Point MousePt)
        {
            if (Param == WM_MOUSEMOVE && fState == ADXDrawControlState.Up)
                State = ADXDrawControlState.Focused;
        }

        internal virtual void DoMouseLeave(object Sender)
        {
            if (fState == ADXDrawControlState.Focused || fState == ADXDrawControlState.Down)
                State = ADXDrawControlState.Up;
        }

        internal virtual void DoMouseDown(object Sender, int Param, Point MousePt)
        {
            if (!Disabled())
                State = ADXDrawControlState.Down;
        }

        internal virtual void DoMouseUp(object Sender, int Param, Point MousePt)
        {
            bool click = fState == ADXDrawControlState.Down && fBounds.Contains(MousePt) && !Disabled();
            if (fState == ADXDrawControlState.Down)
                State = fBounds.Contains(MousePt) ? ADXDrawControlState.Focused : ADXDrawControlState.Up;
            if (click)
                DoClick();
        }

        internal virtual void DoMouseDblClick(object Sender, int Param, Point MousePt)
        {
            if (Disabled())
                return;
            EventHandler handler = OnDblClick;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        internal void DoClick()
        {
            EventHandler handler = OnClick;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #endregion

        public virtual void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            DeleteParts();
        }
    }

    /// <summary>A header button drawn by the painter (fPaneButton says which).</summary>
    internal class AdxPanePartButton : AdxPanePart
    {
        protected ADXDrawControlType fPaneButton = ADXDrawControlType.None;

        public AdxPanePartButton(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();
            int w = 0, h = 0;
            Owner.GetButtonSize(fPaneButton, ref w, ref h);
            fDefaultWidth = w;
            fDefaultHeight = h;
        }

        public override int DefaultWidth
        {
            get
            {
                int w = fDefaultWidth, h = fDefaultHeight;
                Owner.GetButtonSize(fPaneButton, ref w, ref h);
                return w;
            }
        }

        internal override void Paint(Graphics dc)
        {
            Owner.OnDrawControl(new DrawControlArgs(this, dc, fBounds, fPaneButton, State, 1));
        }

        internal override AdxPanePart FindPart(Point ACursorPos)
        {
            return fBounds.Contains(ACursorPos) ? this : null;
        }
    }

    /// <summary>A thin line between header parts.</summary>
    internal class AdxPanePartSeparator : AdxPanePart
    {
        public AdxPanePartSeparator(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();
            fDefaultWidth = Owner.GetDPISize(5);
            fDefaultHeight = Owner.HeaderHeight - Owner.GetDPISize(8);
            fEnableDrag = false;
            hitTest = HitTestType.Separator;
        }

        internal override void Paint(Graphics dc)
        {
            Owner.OnDrawControl(new DrawControlArgs(this, dc, fBounds, ADXDrawControlType.Separator, ADXDrawControlState.Up, 1));
        }
    }

    /// <summary>Minimizes the pane to its header strip, or restores it.</summary>
    internal class AdxPanePartMinimizeButton : AdxPanePartButton
    {
        public AdxPanePartMinimizeButton(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            fPaneButton = ADXDrawControlType.Minimize;
            base.Initialize();
            fEnableDrag = false;
            OnClick += ButtonClick;
            hitTest = HitTestType.MinimizeButton;
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            Owner.DoMinimizeButtonClick();
        }

        public override void Dispose()
        {
            OnClick -= ButtonClick;
            base.Dispose();
        }
    }

    /// <summary>Closes the pane (the owner form decides what closing means).</summary>
    internal class AdxPanePartCloseButton : AdxPanePartButton
    {
        public AdxPanePartCloseButton(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            fPaneButton = ADXDrawControlType.Close;
            base.Initialize();
            fEnableDrag = false;
            OnClick += ButtonClick;
            hitTest = HitTestType.CloseButton;
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            Owner.DoCloseButtonClick();
        }

        public override void Dispose()
        {
            OnClick -= ButtonClick;
            base.Dispose();
        }
    }

    /// <summary>The back and next buttons that step through the pane's items.</summary>
    internal class AdxPanePartNavigateButtons : AdxPanePart
    {
        public AdxPanePartNavigateButtons(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();
            fEnableDrag = false;
            fIntervalOffset = Owner.GetDPISize(1);
            hitTest = HitTestType.Header;
        }

        protected override void CreateParts()
        {
            base.CreateParts();
            AddPart(typeof(AdxPanePartBackButton), 1);
            AddPart(typeof(AdxPanePartNextButton), 0);
        }

        public override int DefaultWidth
        {
            get
            {
                int w = 0, h = 0;
                Owner.GetButtonSize(ADXDrawControlType.Previous, ref w, ref h);
                return w * 2 + fIntervalOffset;
            }
        }

        protected override bool IsVerticalFlow()
        {
            return false;
        }
    }

    /// <summary>The strip of item tabs shown while the pane is minimized.</summary>
    internal class AdxPanePartGallery : AdxPanePart
    {
        public AdxPanePartGallery(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();
            fStretching = true;
            fFloating = true;
            hitTest = HitTestType.Container;
        }

        protected override void CreateParts()
        {
            base.CreateParts();
            AddPart(typeof(AdxPanePartGalleryItems), 0);
        }

        protected override void UpdateBounds()
        {
            foreach (AdxPanePart part in fParts)
                part.Bounds = fBounds;
        }

        internal override AdxPanePart GetHighlightPart(IntPtr formHandle)
        {
            return base.GetHighlightPart(formHandle);
        }
    }

    /// <summary>
    /// The header's icon and caption. A click opens the menu of the pane's items when the pane
    /// holds more than one form.
    /// </summary>
    internal class AdxPanePartMenuAndCaptionEx : AdxPanePart
    {
        public AdxPanePartMenuAndCaptionEx(ADXContainerControl AOwner, AdxPanePart AParent, int APriority) : base(AOwner, AParent, APriority)
        {
        }

        internal override void Initialize()
        {
            base.Initialize();
            fStretching = true;
            fDefaultHeight = 0;
            fIntervalOffset = Owner.GetDPISize(2);
            OnClick += CaptionClick;
            hitTest = HitTestType.Caption;
        }

        protected override void CreateParts()
        {
            base.CreateParts();
            if (Owner.IsIconPresent(-1))
                AddPart(typeof(AdxPanePartIconPlace), 1);
        }

        protected override bool IsVerticalFlow()
        {
            return false;
        }

        /// <summary>The icon on the left, the caption in the rest.</summary>
        internal Rectangle CaptionBounds
        {
            get
            {
                Rectangle r = fBounds;
                int left = r.Left + Owner.GetDPISize(4);
                foreach (AdxPanePart part in fParts)
                    if (!part.Bounds.IsEmpty)
                        left = Math.Max(left, part.Bounds.Right + fIntervalOffset);
                return Rectangle.FromLTRB(left, r.Top, r.Right, r.Bottom);
            }
        }

        protected override void UpdateBounds()
        {
            foreach (AdxPanePart part in fParts)
            {
                int w = part.DefaultWidth + Owner.GetDPISize(8);
                part.Bounds = new Rectangle(fBounds.Left, fBounds.Top, Math.Min(w, fBounds.Width), fBounds.Height);
            }
        }

        private void CaptionClick(object sender, EventArgs e)
        {
            Owner.DoCaptionClick(CaptionBounds);
        }

        internal override void Paint(Graphics dc)
        {
            base.Paint(dc);
            Owner.Painter.DrawPaneTextIndex(dc, CaptionBounds, -1, State);
        }

        public override void Dispose()
        {
            OnClick -= CaptionClick;
            base.Dispose();
        }
    }
}
