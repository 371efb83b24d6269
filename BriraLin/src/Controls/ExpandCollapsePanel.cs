using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// A collapsible section of a dialog: an ExpandCollapseButton header (HeaderControl, showing
    /// Text) docked at the top of a DialogPanel. Clicking the header, or setting IsExpanded,
    /// switches the panel between ExpandedHeight and CollapsedHeight (the header's height when
    /// not set). With UseAnimation the height changes by AnimationHeightInterval pixels per timer
    /// tick, reporting AnimationStarted, AnimationProgress (with a fading alpha) and
    /// AnimationStopped; otherwise it changes at once.
    /// </summary>
    public class ExpandCollapsePanel : DialogPanel, ILayoutSupport
    {
        public event EventHandler<ExpandCollapseEventArgs> ExpandCollapse;
        public event EventHandler<BeforeExpandCollapseEventArgs> BeforeExpandCollapse;
        public event EventHandler AnimationStarted;
        public event EventHandler AnimationStopped;
        public event EventHandler<AnimationProgressEventArgs> AnimationProgress;

        private readonly ExpandCollapseButton header;
        private readonly Timer animationTimer;
        private bool isExpanded = false;
        private bool useAnimation = false;
        private int animationHeightInterval = 20;
        private int expandedHeight = 0;
        private int collapsedHeight = 0;
        private bool layoutLocked = false;
        private bool transparencyLocked = false;
        private bool animating = false;
        private bool animatingExpand = false;
        private bool syncingHeader = false;

        public ExpandCollapsePanel()
        {
            header = new ExpandCollapseButton();
            header.Dock = DockStyle.Top;
            header.BeforeExpandCollapse += header_BeforeExpandCollapse;
            header.ExpandCollapse += header_ExpandCollapse;
            Controls.Add(header);

            animationTimer = new Timer();
            animationTimer.Interval = 15;
            animationTimer.Tick += animationTimer_Tick;
        }

        /// <summary>
        /// The header stays last among the controls, so it is docked first and the section's
        /// Fill panel lies below it.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != header)
                header.SendToBack();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                animationTimer.Stop();
                animationTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Properties

        [Browsable(false)]
        public ExpandCollapseButton HeaderControl
        {
            get { return header; }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return header.Text; }
            set { header.Text = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (value == isExpanded && !animating)
                {
                    ApplyHeight();
                    return;
                }
                SetExpanded(value);
            }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool UseAnimation
        {
            get { return useAnimation; }
            set { useAnimation = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(20)]
        public int AnimationHeightInterval
        {
            get { return animationHeightInterval; }
            set { animationHeightInterval = Math.Max(1, value); }
        }

        [Category("BriraLin")]
        public int ExpandedHeight
        {
            get { return expandedHeight > 0 ? expandedHeight : Height; }
            set { expandedHeight = value; if (isExpanded && !animating) ApplyHeight(); }
        }

        /// <summary>
        /// Height when collapsed; 0 means the header's height.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(0)]
        public int CollapsedHeight
        {
            get { return collapsedHeight > 0 ? collapsedHeight : header.Height + Padding.Vertical; }
            set { collapsedHeight = value; if (!isExpanded && !animating) ApplyHeight(); }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool LayoutLocked
        {
            get { return layoutLocked; }
            set { layoutLocked = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool TransparencyLocked
        {
            get { return transparencyLocked; }
            set { transparencyLocked = value; header.TransparencyLocked = value; }
        }

        [Browsable(false)]
        public bool IsAnimating
        {
            get { return animating; }
        }

        #endregion

        #region Expand / collapse

        private void header_BeforeExpandCollapse(object sender, BeforeExpandCollapseEventArgs e)
        {
            EventHandler<BeforeExpandCollapseEventArgs> handler = BeforeExpandCollapse;
            if (handler != null)
                handler(this, e);
        }

        private void header_ExpandCollapse(object sender, ExpandCollapseEventArgs e)
        {
            if (syncingHeader)
                return;
            SetExpanded(e.IsExpanded);
        }

        private void SetExpanded(bool expand)
        {
            // Without an explicit ExpandedHeight the height the panel had while expanded is kept.
            if (!expand && isExpanded && expandedHeight <= 0)
                expandedHeight = Height;
            isExpanded = expand;
            if (header.IsExpanded != expand)
            {
                syncingHeader = true;
                try { header.IsExpanded = expand; }
                finally { syncingHeader = false; }
            }

            EventHandler<ExpandCollapseEventArgs> handler = ExpandCollapse;
            if (handler != null)
                handler(this, new ExpandCollapseEventArgs(expand));

            if (useAnimation && IsHandleCreated && Visible)
            {
                animatingExpand = expand;
                if (!animating)
                {
                    animating = true;
                    EventHandler started = AnimationStarted;
                    if (started != null)
                        started(this, EventArgs.Empty);
                }
                animationTimer.Start();
            }
            else
            {
                StopAnimation(false);
                ApplyHeight();
            }
        }

        /// <summary>
        /// A collapsed section keeps its collapsed height whatever height it is given (the
        /// designer sets the expanded Size after IsExpanded), except while it animates.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!isExpanded && !animating && (specified & BoundsSpecified.Height) != 0 && header != null)
            {
                if (expandedHeight <= 0 && height > CollapsedHeight)
                    expandedHeight = height;
                height = CollapsedHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        private void ApplyHeight()
        {
            int target = isExpanded ? ExpandedHeight : CollapsedHeight;
            if (Height != target)
                Height = target;
        }

        private void animationTimer_Tick(object sender, EventArgs e)
        {
            int target = animatingExpand ? ExpandedHeight : CollapsedHeight;
            int remaining = target - Height;
            int step = Math.Min(Math.Abs(remaining), animationHeightInterval);
            bool complete = step == Math.Abs(remaining);

            int range = Math.Max(1, Math.Abs(ExpandedHeight - CollapsedHeight));
            int done = animatingExpand ? Height + step - CollapsedHeight : ExpandedHeight - (Height - step);
            byte alpha = (byte)Math.Max(0, Math.Min(255, done * 255 / range));

            EventHandler<AnimationProgressEventArgs> progress = AnimationProgress;
            if (progress != null)
                progress(this, new AnimationProgressEventArgs(animatingExpand, step, complete, complete ? (byte)255 : alpha));

            if (complete)
            {
                Height = target;
                StopAnimation(true);
            }
            else
            {
                Height += remaining > 0 ? step : -step;
            }
        }

        private void StopAnimation(bool raise)
        {
            animationTimer.Stop();
            if (!animating)
                return;
            animating = false;
            if (raise)
            {
                EventHandler stopped = AnimationStopped;
                if (stopped != null)
                    stopped(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
