/*
 * Event argument types for an expand/collapse control. One reports a finished state change. One is
 * raised before a change, carries a flag that handlers can set, and lets handlers read the state.
 * One carries a step of animation progress: its direction, a size delta, whether it is the last
 * step, and an alpha value.
 */
namespace BriraLin.Controls
{
    using System;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using BriraLin.Common;

    public class ExpandCollapseEventArgs : EventArgs
    {
        public bool IsExpanded { get; private set; }
        public ExpandCollapseEventArgs(bool isExpanded)
        {
            this.IsExpanded = isExpanded;
        }
    }

    public class BeforeExpandCollapseEventArgs : EventArgs
    {
        public bool IsExpanded { get; private set; }
        /// <summary>
        /// This is the only member handlers can set; every other value in these types is fixed at
        /// construction.
        /// </summary>
        public bool Cancel { get; set; }
        public BeforeExpandCollapseEventArgs(bool isExpanded)
        {
            this.IsExpanded = isExpanded;
        }
    }

    public class AnimationProgressEventArgs : EventArgs
    {
        private bool expanding;
        private int delta;
        private bool complete;
        private byte alpha;

        /// <summary>
        /// All four values are captured once here and are only exposed through read-only getters.
        /// </summary>
        public AnimationProgressEventArgs(bool expanding, int delta, bool complete, byte alpha)
        {
            this.expanding = expanding;
            this.delta = delta;
            this.complete = complete;
            this.alpha = alpha;
        }

        public byte Alpha
        {
            get { return this.alpha; }
        }

        public bool IsCompleted
        {
            get { return this.complete; }
        }

        public int Delta
        {
            get { return this.delta; }
        }

        public bool IsExpanding
        {
            get { return this.expanding; }
        }
    }
}
