using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BriraLin.Controls
{
    /// <summary>
    /// The library's drawn scroll bar (colours from ScrollBarExDefaultColors). Arrow buttons move
    /// by SmallChange, clicks on the track by LargeChange (repeating every ProgressTimerInterval
    /// ms while held), and the thumb can be dragged. Each move raises BeforeScroll, then sets
    /// Value, then raises Scroll; both tell whether the thumb is still held and whether the
    /// direction changed since the previous move.
    /// </summary>
    public class ScrollBarEx : Control
    {
        [Category("BriraLin")]
        public event ScrollEventHandler2 BeforeScroll;
        [Category("BriraLin")]
        public new event ScrollEventHandler2 Scroll;

        private ScrollBarOrientation orientation = ScrollBarOrientation.Vertical;
        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;
        private int smallChange = 1;
        private int largeChange = 10;
        private Color borderColor = Color.FromArgb(93, 140, 201);
        private bool focusOnClick = false;

        private readonly Timer progressTimer;
        private int pendingStep = 0;
        private ScrollEventType pendingType = ScrollEventType.SmallIncrement;
        private bool thumbDragging = false;
        private int dragOffset = 0;
        private int lastDirection = 0;
        private ScrollBarState thumbState = ScrollBarState.Normal;

        public ScrollBarEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                   | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            progressTimer = new Timer();
            progressTimer.Interval = 50;
            progressTimer.Tick += progressTimer_Tick;
            Size = new Size(19, 200);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                progressTimer.Stop();
                progressTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Properties

        [Category("BriraLin")]
        [DefaultValue(ScrollBarOrientation.Vertical)]
        public ScrollBarOrientation Orientation
        {
            get { return orientation; }
            set { orientation = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(0)]
        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                if (maximum < minimum) maximum = minimum;
                if (this.value < minimum) this.value = minimum;
                Invalidate();
            }
        }

        [Category("BriraLin")]
        [DefaultValue(100)]
        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                if (minimum > maximum) minimum = maximum;
                if (this.value > maximum) this.value = maximum;
                Invalidate();
            }
        }

        [Category("BriraLin")]
        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set
            {
                // A new value is a move like the user's: it raises BeforeScroll and Scroll, which is how
                // the lists that own the bar follow it.
                int v = Clamp(value);
                if (v == this.value)
                    return;
                MoveTo(v, ScrollEventType.ThumbPosition);
            }
        }

        [Category("BriraLin")]
        [DefaultValue(1)]
        public int SmallChange
        {
            get { return smallChange; }
            set { smallChange = Math.Max(1, value); }
        }

        [Category("BriraLin")]
        [DefaultValue(10)]
        public int LargeChange
        {
            get { return largeChange; }
            set { largeChange = Math.Max(1, value); Invalidate(); }
        }

        [Category("BriraLin")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Whether a click takes the keyboard focus.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool FocusOnClick
        {
            get { return focusOnClick; }
            set { focusOnClick = value; }
        }

        /// <summary>
        /// Repeat interval in milliseconds while an arrow or the track is held down.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(50)]
        public int ProgressTimerInterval
        {
            get { return progressTimer.Interval; }
            set { progressTimer.Interval = Math.Max(1, value); }
        }

        #endregion

        /// <summary>
        /// Sets the range and, when given, the value and the small and large changes, in one step
        /// without raising events.
        /// </summary>
        public void SetValueRange(int min, int max, int? value = null, int? smallChange = null, int? largeChange = null)
        {
            minimum = Math.Min(min, max);
            maximum = Math.Max(min, max);
            if (smallChange.HasValue) this.smallChange = Math.Max(1, smallChange.Value);
            if (largeChange.HasValue) this.largeChange = Math.Max(1, largeChange.Value);
            this.value = Clamp(value.HasValue ? value.Value : this.value);
            Invalidate();
        }

        private int Clamp(int v)
        {
            return v < minimum ? minimum : (v > maximum ? maximum : v);
        }

        #region Geometry

        private bool Vertical
        {
            get { return orientation == ScrollBarOrientation.Vertical; }
        }

        private int Length
        {
            get { return Vertical ? Height : Width; }
        }

        private int Thickness
        {
            get { return Vertical ? Width : Height; }
        }

        private int ArrowLength
        {
            get { return Math.Min(Thickness, Length / 3); }
        }

        private int TrackLength
        {
            get { return Math.Max(0, Length - 2 * ArrowLength); }
        }

        private int ThumbLength
        {
            get
            {
                int range = maximum - minimum + largeChange;
                int len = range <= 0 ? TrackLength : (int)((long)TrackLength * largeChange / range);
                return Math.Min(TrackLength, Math.Max(Math.Min(10, TrackLength), len));
            }
        }

        private int ThumbOffset
        {
            get
            {
                int span = TrackLength - ThumbLength;
                int range = maximum - minimum;
                return ArrowLength + (range <= 0 ? 0 : (int)((long)span * (value - minimum) / range));
            }
        }

        private Rectangle Segment(int start, int length)
        {
            return Vertical ? new Rectangle(0, start, Width, length) : new Rectangle(start, 0, length, Height);
        }

        private int Along(Point pt)
        {
            return Vertical ? pt.Y : pt.X;
        }

        #endregion

        #region Scrolling

        /// <summary>
        /// One move: BeforeScroll (whose handlers may change NewValue, e.g. back to OldValue to
        /// refuse the move), then the value, then Scroll.
        /// </summary>
        private void MoveTo(int newValue, ScrollEventType type)
        {
            int old = value;
            newValue = Clamp(newValue);
            ScrollOrientation so = Vertical ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll;
            ScrollEventArgs args = new ScrollEventArgs(type, old, newValue, so);

            int direction = Math.Sign(newValue - old);
            bool directionChanged = direction != 0 && lastDirection != 0 && direction != lastDirection;

            ScrollEventHandler2 before = BeforeScroll;
            if (before != null)
                before(this, thumbDragging, directionChanged, args);

            newValue = Clamp(args.NewValue);
            direction = Math.Sign(newValue - old);
            if (direction != 0)
                lastDirection = direction;

            value = newValue;
            args.NewValue = newValue;
            Invalidate();
            Update();

            ScrollEventHandler2 after = Scroll;
            if (after != null)
                after(this, thumbDragging, directionChanged, args);
        }

        private void progressTimer_Tick(object sender, EventArgs e)
        {
            if (pendingStep == 0)
            {
                progressTimer.Stop();
                return;
            }
            if (pendingType == ScrollEventType.LargeIncrement || pendingType == ScrollEventType.LargeDecrement)
            {
                // Track paging stops once the thumb reaches the pointer.
                Point pt = PointToClient(Cursor.Position);
                int at = Along(pt);
                if ((pendingStep < 0 && at >= ThumbOffset) || (pendingStep > 0 && at < ThumbOffset + ThumbLength))
                {
                    progressTimer.Stop();
                    return;
                }
            }
            MoveTo(value + pendingStep, pendingType);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled || e.Button != MouseButtons.Left)
                return;
            if (focusOnClick)
                Focus();

            int at = Along(e.Location);
            if (at < ArrowLength)
            {
                pendingStep = -smallChange;
                pendingType = ScrollEventType.SmallDecrement;
            }
            else if (at >= Length - ArrowLength)
            {
                pendingStep = smallChange;
                pendingType = ScrollEventType.SmallIncrement;
            }
            else if (at < ThumbOffset)
            {
                pendingStep = -largeChange;
                pendingType = ScrollEventType.LargeDecrement;
            }
            else if (at >= ThumbOffset + ThumbLength)
            {
                pendingStep = largeChange;
                pendingType = ScrollEventType.LargeIncrement;
            }
            else
            {
                thumbDragging = true;
                dragOffset = at - ThumbOffset;
                thumbState = ScrollBarState.Pressed;
                Invalidate();
                return;
            }

            MoveTo(value + pendingStep, pendingType);
            progressTimer.Start();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (thumbDragging)
            {
                int span = TrackLength - ThumbLength;
                int pos = Along(e.Location) - dragOffset - ArrowLength;
                int range = maximum - minimum;
                int newValue = span <= 0 ? minimum : minimum + (int)Math.Round((double)range * pos / span);
                if (Clamp(newValue) != value)
                    MoveTo(newValue, ScrollEventType.ThumbTrack);
                return;
            }
            int at = Along(e.Location);
            ScrollBarState state = (at >= ThumbOffset && at < ThumbOffset + ThumbLength) ? ScrollBarState.Hot : ScrollBarState.Normal;
            if (state != thumbState)
            {
                thumbState = state;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            progressTimer.Stop();
            pendingStep = 0;
            bool wasDragging = thumbDragging;
            thumbDragging = false;
            thumbState = ScrollBarState.Normal;
            if (wasDragging)
                MoveTo(value, ScrollEventType.ThumbPosition);
            MoveTo(value, ScrollEventType.EndScroll);
            lastDirection = 0;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!thumbDragging && thumbState != ScrollBarState.Normal)
            {
                thumbState = ScrollBarState.Normal;
                Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!Enabled)
                return;
            int lines = -e.Delta / 120 * smallChange;
            if (lines != 0)
            {
                MoveTo(value + lines, lines < 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement);
                MoveTo(value, ScrollEventType.EndScroll);
            }
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color[] back = ScrollBarExDefaultColors.BackgroundColors;
            Rectangle all = ClientRectangle;
            if (all.Width <= 0 || all.Height <= 0)
                return;

            using (LinearGradientBrush brush = new LinearGradientBrush(all, back[1], back[0], Vertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
                g.FillRectangle(brush, all);

            Rectangle track = Segment(ArrowLength, TrackLength);
            using (SolidBrush brush = new SolidBrush(ScrollBarExDefaultColors.TrackColors[1]))
                g.FillRectangle(brush, Rectangle.Inflate(track, Vertical ? -Thickness / 3 : 0, Vertical ? 0 : -Thickness / 3));

            PaintArrow(g, Segment(0, ArrowLength), Vertical ? Common.Triangle.TriangleDirection.Up : Common.Triangle.TriangleDirection.Left);
            PaintArrow(g, Segment(Length - ArrowLength, ArrowLength), Vertical ? Common.Triangle.TriangleDirection.Down : Common.Triangle.TriangleDirection.Right);

            if (Enabled && maximum > minimum && TrackLength > 0)
            {
                int row = thumbState == ScrollBarState.Pressed ? 2 : (thumbState == ScrollBarState.Hot ? 1 : 0);
                Rectangle thumb = Rectangle.Inflate(Segment(ThumbOffset, ThumbLength), Vertical ? -2 : 0, Vertical ? 0 : -2);
                if (thumb.Width > 0 && thumb.Height > 0)
                {
                    Color c1 = ScrollBarExDefaultColors.ThumbColors[row, 1];
                    Color c2 = ScrollBarExDefaultColors.ThumbColors[row, 3];
                    using (LinearGradientBrush brush = new LinearGradientBrush(thumb, c1, c2, Vertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
                        g.FillRectangle(brush, thumb);
                    using (Pen pen = new Pen(ScrollBarExDefaultColors.ThumbColors[row, 0]))
                        g.DrawRectangle(pen, thumb.X, thumb.Y, thumb.Width - 1, thumb.Height - 1);
                }
            }

            using (Pen pen = new Pen(borderColor))
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        private void PaintArrow(Graphics g, Rectangle r, Common.Triangle.TriangleDirection direction)
        {
            int side = Math.Max(3, Math.Min(r.Width, r.Height) / 3);
            Rectangle arrow = new Rectangle(r.Left + (r.Width - side) / 2, r.Top + (r.Height - side) / 2, side, side);
            Color color = Enabled ? ScrollBarExDefaultColors.ThumbColors[0, 0] : SystemColors.GrayText;
            using (SolidBrush brush = new SolidBrush(color))
                Common.Triangle.Paint(g, arrow, direction, brush, null, true);
        }

        #endregion
    }
}
