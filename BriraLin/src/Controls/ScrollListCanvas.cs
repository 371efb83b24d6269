using System.Windows.Forms;

namespace BriraLin.Controls
{
    /// <summary>
    /// The inner panel of a ScrollListControl that holds the rows. While row sizing is suspended
    /// the owner leaves the rows' widths alone (used while many rows are added).
    /// </summary>
    public class ScrollListCanvas : Panel
    {
        private int suspendCount = 0;

        public ScrollListCanvas()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public bool RowSizingSuspended
        {
            get { return suspendCount > 0; }
        }

        public void SuspendRowSizing()
        {
            suspendCount++;
        }

        public void ResumeRowSizing()
        {
            if (suspendCount > 0)
                suspendCount--;
        }
    }
}
