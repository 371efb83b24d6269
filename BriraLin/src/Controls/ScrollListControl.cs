/*
 * Stacks child controls top to bottom on an inner canvas and scrolls that canvas to item
 * positions, animating the offset on a background thread. orderList sets the item order, and an
 * item's pixel offset is the sum of the heights of the items before it. ScrollCanvas works out the
 * target and slowdown thresholds, copies them into scrollData under MTAObject and raises
 * threadAlive. The worker started by StartThread polls that flag, steps a private copy of the
 * offset, and marshals each step to the UI thread with Invoke. While it scrolls, the real canvas
 * is hidden and a bitmap snapshot is painted at the moving offset. TakeView marks that snapshot
 * stale, and it is redrawn from a 250 ms idle timer or just before the next scroll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BriraLin.Controls
{
    public class ScrollListControl : UserControl
    {
        /// <summary>
        /// These flags belong to this control and its worker thread; they are read and written
        /// only through Interlocked.
        /// </summary>
        private Int64 cancelPending = 0;
        /// <summary>
        /// 1 when the latest ScrollCanvas call asked for fast scrolling; the worker then switches
        /// its copy to fast steps and does not switch back during that scroll.
        /// </summary>
        private Int64 forceScroll = 0;
        /// <summary>
        /// -1 means no queued target; any other value is a pixel offset requested while a scroll
        /// was running, which the worker adopts as its new target before resetting this to -1.
        /// </summary>
        private Int64 continueScrollValue = -1;
        /// <summary>
        /// Held at 1 while ScrollCanvas checks whether the worker is busy, so the worker sleeps
        /// instead of stepping and stays in its loop even when it has reached its target.
        /// </summary>
        private Int64 scrollPending = 0;
        /// <summary>
        /// 1 from the moment ScrollCanvas hands over a scroll until the worker finishes it; the
        /// worker polls this to start, and IsScrollBusy reports it.
        /// </summary>
        private Int64 threadAlive = 0;
        /// <summary>
        /// A forward scroll is refused when the current top position plus this count exceeds the
        /// number of canvas children.
        /// </summary>
        public Int32 PerPageCount = 1;
        public ScrollListCanvas Canvas;

        private const Int32 scrollStepMin = 1;
        private const Int32 scrollStepMiddle = 2;
        private const Int32 scrollStepMax = 3;
        private const Int32 scrollStepFast = 10;
        /// <summary>
        /// Running total of item heights: the y coordinate where the next added control is placed,
        /// and the canvas height.
        /// </summary>
        private Int32 lastCanvasPosition = 0;
        /// <summary>
        /// Pixel offset of the view into the canvas; the canvas is placed at its negation.
        /// </summary>
        private Int32 currentCanvasPosition = 0;
        /// <summary>
        /// 1-based index in orderList of the item at the top of the view.
        /// </summary>
        private Int32 currentPosition = 1;
        private List<Control> orderList = new List<Control>();
        private Bitmap backgoundImage = null;
        private Int32 targetPosition = 0;
        /// <summary>
        /// Offsets between the start and the target where the animation changes step size; see
        /// ScrollCanvas for worked values.
        /// </summary>
        private Int32 slowDownPositionMiddle = 0;
        private Int32 slowDownPositionMin = 0;
        private Boolean forwardDirection = true;
        /// <summary>
        /// Where OnPaint draws the snapshot while the canvas is hidden during a scroll.
        /// </summary>
        private Point scrollLocation = Point.Empty;
        /// <summary>
        /// Set by StopScroll and consumed by the progress handler at the next step that lands
        /// exactly on an item's top edge.
        /// </summary>
        private Boolean stopRequest = false;
        /// <summary>
        /// Height of the tallest control added through AddControl; removal does not lower it, and
        /// the worker uses it to scale fast jumps.
        /// </summary>
        private Int32 itemHeight = 0;
        /// <summary>
        /// Carries one worker step to the UI thread. The same instance is shared, so the worker
        /// reads the ScrollPosition and Cancel values written by the UI handler once Invoke
        /// returns.
        /// </summary>
        private class ProgressChangedEventArgs : EventArgs
        {
            private Int32 canvasPosition;
            private Int32 progressPercentage;
            private Boolean nextPositionPending;
            private Int32 scrollPosition = 0;
            private Boolean cancel = false;

            public ProgressChangedEventArgs(Int32 canvasPosition, Int32 progressPercentage, Boolean nextPositionPending)
            {
                this.canvasPosition = canvasPosition;
                this.progressPercentage = progressPercentage;
                this.nextPositionPending = nextPositionPending;
            }

            public Int32 CanvasPosition { get { return this.canvasPosition; } }
            public Int32 ProgressPercentage { get { return progressPercentage; } }
            public Boolean NextPositionPending { get { return nextPositionPending; } }
            public Int32 ScrollPosition { get { return scrollPosition; } set { scrollPosition = value; } }
            public Boolean Cancel { get { return cancel; } set { cancel = value; } }
        }
        /// <summary>
        /// Everything one scroll needs. As a struct it is copied by assignment, which lets the
        /// worker take a private snapshot under the lock.
        /// </summary>
        private struct ScrollData
        {
            public ScrollListControl owner;
            public Int32 currentCanvasPosition;
            public Int32 targetPosition;
            public Boolean forwardDirection;
            public Int32 slowDownPositionMiddle;
            public Int32 slowDownPositionMin;
            public Boolean fastScroll;
            public Int32 itemHeight;
        }
        /// <summary>
        /// Signatures for marshalling the worker's completion and progress callbacks through
        /// Control.Invoke.
        /// </summary>
        private delegate void RunWorkerCompletedFn(Boolean cancelled, Int32 stopPosition);
        private delegate void ProgressChangedFn(ProgressChangedEventArgs e);
        public event ScrollProgressFn OnScrollProgress;
        public event ScrollCompleteFn OnScrollComplete;
        /// <summary>
        /// Written by ScrollCanvas and read by the worker, both under MTAObject.
        /// </summary>
        private ScrollData scrollData = new ScrollData();
        private Thread scrollThread = null;
        private object MTAObject = new object();

        /// <summary>
        /// While suspended, TakeView only records that a snapshot was requested, and
        /// ResumeViewUpdates replays one request.
        /// </summary>
        private Boolean viewUpdatesSuspended = false;
        private Boolean viewUpdatePending    = false;
        /// <summary>
        /// True when the snapshot no longer matches the canvas; EnsureView clears it after
        /// redrawing.
        /// </summary>
        private Boolean viewStale            = false;

        private System.Windows.Forms.Timer idleViewTimer = null;
        /// <summary>
        /// When false, TakeView still marks the view stale but starts no timer, so the snapshot is
        /// rebuilt only on demand.
        /// </summary>
        private Boolean takeViewWhenIdle = true;

        private IContainer components = null;

        public ScrollListControl()
        {
            InitializeComponent();

            // User painting lets OnPaint draw the snapshot in place of the canvas, and double
            // buffering keeps the per-step Refresh from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            scrollData.owner = this;

            this.ParentChanged += ScrollListControl_ParentChanged;
        }

        private void ScrollListControl_ParentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stops the worker and the idle timer before releasing the snapshot bitmap and the
        /// components container.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                orderList.Clear();
                StopThread(true);
                CancelIdleView();
                if (idleViewTimer != null)
                {
                    idleViewTimer.Dispose();
                    idleViewTimer = null;
                }
                if (backgoundImage != null)
                {
                    backgoundImage.Dispose();
                    backgoundImage = null;
                }
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                if (Canvas != null) Canvas.BackColor = value;
            }
        }
        /// <summary>
        /// Redraws the snapshot first if it is stale and the canvas is visible; returns null when
        /// the canvas has zero height.
        /// </summary>
        public Bitmap CanvasImage { get { EnsureView("transition"); return backgoundImage; } }
        public Int32 CanvasPosition { get { return currentCanvasPosition; } }
        public Int32 ItemHeight { get { return itemHeight; } }
        public Int32 CurrentPosition { get { return currentPosition; } }
        public System.Collections.Generic.List<Control> OrderList { get { return orderList; } }
        public Boolean IsScrollBusy { get { return (Interlocked.Read(ref threadAlive) == 1); } }

        /// <summary>
        /// Creates a high-priority background worker only when none exists or the previous one has
        /// ended, passing this control as its argument; otherwise it resumes a suspended worker.
        /// Scrolls only animate once this has run, because ScrollCanvas merely raises threadAlive.
        /// </summary>
        public void StartThread()
        {
            if (scrollThread == null || !scrollThread.IsAlive)
            {
                scrollThread = new Thread(scrollThread_DoWork);
                scrollThread.Priority = ThreadPriority.Highest;
                scrollThread.IsBackground = true;
                scrollThread.Start(this);
            }
            else
                if ((scrollThread.ThreadState & System.Threading.ThreadState.Suspended) != 0)
                scrollThread.Resume();
        }
        /// <summary>
        /// With abort true it wakes and interrupts the worker, asks it to cancel if it is still
        /// running, and drops the reference. With abort false it only suspends the worker, and
        /// StartThread can resume it.
        /// </summary>
        public void StopThread(Boolean abort)
        {
            if (scrollThread != null)
            {
                if (abort)
                {
                    // A hidden list's live worker is suspended (or about to be): resumed, it can end.
                    if (scrollThread.IsAlive && (scrollThread.ThreadState & (System.Threading.ThreadState.Suspended | System.Threading.ThreadState.SuspendRequested)) != 0) scrollThread.Resume();
                    // Interrupted whether or not it waits now, it ends at its next wait.
                    if (scrollThread.IsAlive) scrollThread.Interrupt();
                    if (scrollThread.IsAlive)
                    {
                        // With the Background bit masked off, the state equals Running only while
                        // the thread is neither sleeping nor waiting; only then is cancelPending
                        // raised and the thread given up to 200 ms to finish.
                        if ((scrollThread.ThreadState & ~System.Threading.ThreadState.Background) == System.Threading.ThreadState.Running)
                        {
                            Interlocked.Exchange(ref cancelPending, 1);
                            scrollThread.Join(200);
                        }
                    }
                    scrollThread = null;
                }
                else
                {
                    if (scrollThread.IsAlive)
                        scrollThread.Suspend();
                }
            }
        }
        /// <summary>
        /// Appends at the bottom: heights 40 then 60 give locations 0 and 40 and a canvas height of
        /// 100. Returns false if the control is already a canvas child, and does not mark the
        /// snapshot stale.
        /// </summary>
        public Boolean AddControl(Control qcb)
        {
            if (!Canvas.Controls.Contains(qcb))
            {
                Canvas.Controls.Add(qcb);
                Canvas.Size = new Size(Canvas.Width, lastCanvasPosition + qcb.Height);
                qcb.Location = new Point(0, lastCanvasPosition);
                // Row sizing suspended through SuspendCanvasLayout leaves the control's width
                // unchanged.
                if (!Canvas.RowSizingSuspended) qcb.Size = new Size(this.Width, qcb.Height);
                if (itemHeight < qcb.Height) itemHeight = qcb.Height;
                lastCanvasPosition += qcb.Height;
                orderList.Add(qcb);

                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Shrinks the canvas by the removed height. UpdateCanvas then re-lays out the remaining
        /// items from orderList, closing the gap.
        /// </summary>
        public Boolean RemoveControl(Control qcb, Boolean updateCanvas = true)
        {
            if (Canvas.Controls.Contains(qcb))
            {
                Canvas.Controls.Remove(qcb);
                Canvas.Size = new Size(Canvas.Width, lastCanvasPosition - qcb.Height);
                lastCanvasPosition -= qcb.Height;
                orderList.Remove(qcb);
                if (updateCanvas) UpdateCanvas(true);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// The index is checked against the canvas child count but used in orderList. The new
        /// control is neither positioned nor sized here, and canvas height is not recomputed.
        /// </summary>
        public Boolean ReplaceControl(Int32 index, Control qcb)
        {
            if (index >= 0 && index < Canvas.Controls.Count)
            {
                Int32 id = Canvas.Controls.IndexOf(orderList[index]);
                if (id >= 0)
                    Canvas.Controls.RemoveAt(id);
                Canvas.Controls.Add(qcb);
                orderList[index] = qcb;
                return true;
            }
            else
                return false;
        }
        public Int32 IndexOfControl(Control qcb) { return orderList.IndexOf(qcb); }
        /// <summary>
        /// Resets the layout to empty without marking the snapshot stale or lowering itemHeight.
        /// </summary>
        public void ClearControls()
        {
            Canvas.Controls.Clear();
            Canvas.Size = new Size(Canvas.Width, 0);
            lastCanvasPosition = 0;
            orderList.Clear();
        }

        /// <summary>
        /// Moves an item next to another and re-lays out the list. With A,B,C,D, moving A onto C
        /// gives B,C,A,D, so a downward move lands after the target. Moving D onto B gives A,D,B,C,
        /// so an upward move lands before it. The locals shadow the fields of the same names.
        /// </summary>
        public Boolean MoveControl(Control moveFromControl, Control moveToControl)
        {
            if (moveFromControl != null && moveToControl != null)
            {
                Int32 currentPosition = orderList.IndexOf(moveFromControl);
                Int32 targetPosition = orderList.IndexOf(moveToControl);
                if (currentPosition >= 0 && targetPosition >= 0 && currentPosition != targetPosition)
                {
                    orderList.RemoveAt(currentPosition);
                    // The target's index is looked up again because removing the moved item shifts
                    // it when the moved item came first.
                    Int32 mtp = orderList.IndexOf(moveToControl);
                    if (currentPosition < targetPosition)
                    {
                        // When the target is now the last item, inserting after it means
                        // appending.
                        if (mtp + 1 > orderList.Count - 1)
                            orderList.Add(moveFromControl);
                        else
                            orderList.Insert(mtp + 1, moveFromControl);
                    }
                    else
                    {
                        orderList.Insert(mtp, moveFromControl);
                    }
                    UpdateCanvas(true);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns 1-based positions, matching currentPosition and ScrollCanvas; -1 for null or
        /// absent controls.
        /// </summary>
        public Int32 GetControlPosition(Control control)
        {
            if (control != null)
            {
                Int32 ID = orderList.IndexOf(control);
                if (ID >= 0)
                    return ID + 1;
            }
            return -1;
        }
        public Control GetControlByPosition(Int32 position)
        {
            if (position > 0 && position <= orderList.Count)
                return orderList[position - 1];
            else
                return null;
        }

        /// <summary>
        /// Only raised while a scroll is running, so a stop request cannot linger into a later
        /// scroll.
        /// </summary>
        internal void StopScroll()
        {
            stopRequest = this.IsScrollBusy;
        }

        /// <summary>
        /// Starts an animated scroll so item position value (1-based) reaches the top, returning
        /// true only when a new scroll was handed to the worker. While a scroll runs, the request
        /// is stored as a queued pixel target, and later requests are dropped until the worker
        /// takes it. The target is the sum of heights before the item: heights 40, 60, 50 and value
        /// 3 give 100.
        /// </summary>
        internal Boolean ScrollCanvas(Int32 value, Boolean speedUpScroll)
        {
            if (value == this.currentPosition) return false;
            // The snapshot must exist before the canvas is hidden, because it is all that is
            // painted during the scroll.
            EnsureView("scroll");
            if (backgoundImage == null) return false;

            // Raised before the busy check so the worker pauses while the fields it reads may
            // change.
            Interlocked.Exchange(ref scrollPending, 1);
            Interlocked.Exchange(ref forceScroll, speedUpScroll ? 1 : 0);
            try
            {
                if (this.IsScrollBusy)
                {
                    if (Interlocked.Read(ref continueScrollValue) == -1)
                    {
                        Int32 pos = 0;
                        // Indexes orderList up to value-2, so value must not exceed the item count
                        // plus one.
                        for (Int32 i = 0; i < value - 1; i++)
                            pos += orderList[i].Height;
                        Interlocked.Exchange(ref continueScrollValue, pos);
                    }
                    return false;
                }
            }
            finally
            {
                Interlocked.Exchange(ref scrollPending, 0);
            }

            // A fresh scroll starts with nothing queued.
            Interlocked.Exchange(ref continueScrollValue, -1);

            targetPosition = 0;
            for (Int32 i = 0; i < value - 1; i++)
                targetPosition += orderList[i].Height;
            if (targetPosition != currentCanvasPosition)
            {
                forwardDirection = true;
                if (targetPosition < currentCanvasPosition)
                    forwardDirection = false;
                if (forwardDirection)
                {
                    // Uses the top position from before this scroll, so it stops forward scrolls
                    // once the last page is already showing.
                    if (currentPosition + PerPageCount > Canvas.Controls.Count) return false;
                    // From 0 to 100 the middle threshold is 70 and the minimum is 90
                    // (scrollStepFast doubling as a 10 percent share). In slow mode the worker
                    // steps 3 px until it reaches 70, then 2 px.
                    slowDownPositionMiddle = targetPosition - ((targetPosition - currentCanvasPosition) * 30 / 100);
                    slowDownPositionMin = targetPosition - ((targetPosition - currentCanvasPosition) * scrollStepFast / 100);
                }
                else
                {
                    // From 100 back to 0 the middle threshold is 30 and the minimum is 10.
                    slowDownPositionMiddle = targetPosition + ((currentCanvasPosition - targetPosition) * 30 / 100);
                    slowDownPositionMin = targetPosition + ((currentCanvasPosition - targetPosition) * scrollStepFast / 100);
                }
                // The logical position changes at once, before the animation runs; the progress
                // handler then updates it step by step.
                currentPosition = value;
                lock (MTAObject)
                {
                    scrollData.currentCanvasPosition = currentCanvasPosition;
                    scrollData.forwardDirection = forwardDirection;
                    scrollData.slowDownPositionMiddle = slowDownPositionMiddle;
                    scrollData.slowDownPositionMin = slowDownPositionMin;
                    scrollData.targetPosition = targetPosition;
                    scrollData.fastScroll = speedUpScroll;
                    scrollData.itemHeight = this.itemHeight;
                }
                // Raised only after scrollData is complete, since this flag is what makes the
                // worker copy it.
                Interlocked.Exchange(ref threadAlive, 1);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Jumps to a position without animation and reports completion as if cancelled with stop
        /// position 0. It returns the resulting top position, which stays unchanged when the
        /// forward guard refuses.
        /// </summary>
        internal Int32 SetCanvasPosition(Int32 position)
        {
            targetPosition = 0;
            for (Int32 i = 0; i < position - 1; i++)
                targetPosition += orderList[i].Height;
            if (targetPosition != currentCanvasPosition)
            {
                forwardDirection = true;
                if (targetPosition < currentCanvasPosition)
                    forwardDirection = false;
                if (forwardDirection)
                {
                    if (currentPosition + PerPageCount > Canvas.Controls.Count) return (this.currentPosition);
                }
                currentPosition = position;
                this.currentCanvasPosition = targetPosition;
                Canvas.Location = new Point(Canvas.Location.X, -targetPosition);
                if (OnScrollComplete != null) OnScrollComplete(true, 0);
            }
            return (this.currentPosition);
        }

        /// <summary>
        /// Widens the canvas to the control but leaves children unsized, then marks the snapshot
        /// stale; an empty canvas is skipped.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (Canvas.Height > 0)
            {
                Canvas.Size = new Size(this.Width, Canvas.Height);
                TakeView();
            }
        }
        /// <summary>
        /// During a scroll the canvas is hidden and only the snapshot, offset by scrollLocation, is
        /// painted.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!Canvas.Visible)
            {
                if (backgoundImage != null)
                {
                    e.Graphics.DrawImageUnscaled(backgoundImage, scrollLocation);
                    return;
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Runs on the UI thread. It clears any queued target, moves the real canvas to the final
        /// offset and shows it again before raising OnScrollComplete.
        /// </summary>
        private void scrollThread_RunWorkerCompleted(Boolean cancelled, Int32 stopPosition)
        {
            Interlocked.Exchange(ref continueScrollValue, -1);
            Interlocked.Exchange(ref scrollPending, 0);

            Canvas.Location = new Point(Canvas.Location.X, -currentCanvasPosition);
            Canvas.Visible = true;
            if (OnScrollComplete != null) OnScrollComplete(cancelled, stopPosition);
        }
        /// <summary>
        /// Runs on the UI thread for each step. It maps the offset to an item by accumulating
        /// heights: with heights 40, 60, 50 and offset 70, the range 40 to 100 matches, so the
        /// position becomes 2. The loop stops one item before the end of orderList.
        /// </summary>
        private void scrollThread_ProgressChanged(ProgressChangedEventArgs e)
        {
            if (Canvas.Visible)
                Canvas.Visible = false;
            currentCanvasPosition = e.CanvasPosition;
            scrollLocation = new Point(Canvas.Location.X, -currentCanvasPosition);

            Int32 pos;
            Int32 lastpos = 0;
            Int32 cp = Math.Abs(currentCanvasPosition);

            for (Int32 i = 0; i < orderList.Count - 1; i++)
            {
                pos = lastpos + orderList[i].Height;
                if (cp >= lastpos && cp < pos)
                {
                    currentPosition = i + 1;
                    e.ScrollPosition = currentPosition;
                    // A pending StopScroll takes effect only when a step lands exactly on an
                    // item's top edge, so the list stops aligned to an item.
                    if (cp == lastpos && stopRequest)
                    {
                        stopRequest = false;
                        e.Cancel = true;
                    }
                    break;
                }
                lastpos = pos;
            }

            // Refresh paints synchronously, so each step is drawn before Invoke returns and the
            // worker sleeps.
            this.Refresh();
            if (OnScrollProgress != null) OnScrollProgress(currentCanvasPosition, e.ProgressPercentage, e.NextPositionPending);
        }

        /// <summary>
        /// Polls threadAlive every 5 ms and runs one scroll each time it is raised. Any exception,
        /// including the one from StopThread's Interrupt, ends the worker quietly, and finally
        /// clears threadAlive.
        /// </summary>
        private void scrollThread_DoWork(object sender)
        {
            try
            {
                Int32 computedProgress;
                Int32 initialStep;
                ScrollListControl owner = (ScrollListControl)sender;
                do
                {
                    if (Interlocked.Read(ref threadAlive) == 1)
                    {
                        computedProgress = 0;

                        ScrollData sd = new ScrollData();
                        lock (owner.MTAObject)
                        {
                            sd = owner.scrollData;
                        }

                        // The worker copies scrollData under MTAObject once per scroll, then works
                        // on its own copy; later changes reach it only through the flags
                        // read inside the loop.
                        Int32 stopPosition = 0;
                        // Total distance, used as the base for the progress percentage.
                        Int32 dif = Math.Abs(sd.targetPosition - sd.currentCanvasPosition);
                        // Keeps looping at the target while scrollPending is set, so a request
                        // arriving just as a scroll finishes can still be adopted.
                        while (sd.currentCanvasPosition != sd.targetPosition || Interlocked.Read(ref scrollPending) == 1)
                        {
                            // Reset on every iteration, so a multiplied jump applies to one step
                            // only.
                            initialStep = scrollStepFast;

                            if (Interlocked.Read(ref cancelPending) == 1)
                            {
                                Interlocked.Exchange(ref cancelPending, 0);
                                break;
                            }
                            if (Interlocked.Read(ref forceScroll) == 1)
                                sd.fastScroll = true;

                            // With 500 px left and an itemHeight of 50 in fast mode, the
                            // multiplier is 10 and that one step becomes 10 × 10 × 2 = 200 px.
                            if (Interlocked.Read(ref continueScrollValue) >= 0)
                            {
                                sd.targetPosition = (Int32)Interlocked.Read(ref continueScrollValue);
                                dif = Math.Abs(sd.targetPosition - sd.currentCanvasPosition);
                                if (sd.fastScroll)
                                {
                                    Int32 multiplier = dif / sd.itemHeight;
                                    if (multiplier > 2)
                                        initialStep = initialStep * multiplier * 2;
                                }
                                Interlocked.Exchange(ref continueScrollValue, -1);
                                Interlocked.Exchange(ref scrollPending, 0);
                            }

                            // Waits out ScrollCanvas's busy check instead of stepping on data it
                            // may change.
                            if (Interlocked.Read(ref scrollPending) == 1)
                            {
                                Thread.Sleep(5);
                                continue;
                            }

                            if (sd.forwardDirection)
                            {
                                if (sd.fastScroll)
                                {
                                    sd.currentCanvasPosition += initialStep;
                                }
                                else
                                {
                                    if (sd.currentCanvasPosition >= sd.slowDownPositionMiddle)
                                        sd.currentCanvasPosition += scrollStepMiddle;
                                    else
                                        if (sd.currentCanvasPosition >= sd.slowDownPositionMin)
                                        sd.currentCanvasPosition += scrollStepMin;
                                    else
                                        sd.currentCanvasPosition += scrollStepMax;
                                }
                                // Clamps so the offset never overshoots the target.
                                if (sd.currentCanvasPosition > sd.targetPosition)
                                    sd.currentCanvasPosition = sd.targetPosition;
                                // With dif 100 and 30 px left, progress is 100 - 30 = 70 percent.
                                computedProgress = 100 - (Int32)(100f / dif * (sd.targetPosition - sd.currentCanvasPosition));
                            }
                            else
                            {
                                if (sd.fastScroll)
                                {
                                    sd.currentCanvasPosition -= initialStep;
                                }
                                else
                                {
                                    if (sd.currentCanvasPosition <= sd.slowDownPositionMiddle)
                                        sd.currentCanvasPosition -= scrollStepMiddle;
                                    else
                                        if (sd.currentCanvasPosition <= sd.slowDownPositionMin)
                                        sd.currentCanvasPosition -= scrollStepMin;
                                    else
                                        sd.currentCanvasPosition -= scrollStepMax;
                                }
                                if (sd.currentCanvasPosition < sd.targetPosition)
                                    sd.currentCanvasPosition = sd.targetPosition;
                                computedProgress = 100 - (Int32)(100f / dif * (sd.currentCanvasPosition - sd.targetPosition));
                            }
                            ProgressChangedEventArgs eArgs = new ProgressChangedEventArgs(sd.currentCanvasPosition, computedProgress, false);

                            // Invoke blocks until the UI handler has run, so the Cancel and
                            // ScrollPosition written there are visible on the next line.
                            this.Invoke(new ProgressChangedFn(scrollThread_ProgressChanged), new object[] { eArgs });
                            if (eArgs.Cancel)
                            {
                                stopPosition = eArgs.ScrollPosition;
                                break;
                            }
                            Thread.Sleep(5);
                        }
                        // Passes whether cancelPending reads 1 at this moment, and the position
                        // where a StopScroll took effect (0 otherwise).
                        this.Invoke(new RunWorkerCompletedFn(scrollThread_RunWorkerCompleted), new object[] { (Interlocked.Read(ref cancelPending) == 1), stopPosition });
                        // Cleared only after the completion handler returns, so IsScrollBusy stays
                        // true inside OnScrollComplete.
                        Interlocked.Exchange(ref threadAlive, 0);
                    }
                    else
                    {
                        Thread.Sleep(5);
                    }
                }
                while (Interlocked.Read(ref cancelPending) == 0);
            }
            catch (Exception)
            {
            }
            finally
            {
                Interlocked.Exchange(ref threadAlive, 0);
            }
        }

        /// <summary>
        /// Pairs with ResumeCanvasLayout; while row sizing is suspended, AddControl leaves control
        /// widths unchanged.
        /// </summary>
        internal void SuspendCanvasLayout()
        {
            Canvas.SuspendLayout();
            Canvas.SuspendRowSizing();
        }
        internal void ResumeCanvasLayout()
        {
            Canvas.ResumeRowSizing();
            Canvas.ResumeLayout(true);
        }

        internal void SuspendViewUpdates()
        {
            viewUpdatesSuspended = true;
        }
        /// <summary>
        /// Replays at most one deferred TakeView, or just drops it when takeView is false.
        /// </summary>
        internal void ResumeViewUpdates(Boolean takeView = true)
        {
            viewUpdatesSuspended = false;
            if (viewUpdatePending)
            {
                viewUpdatePending = false;
                if (takeView) TakeView();
            }
        }

        /// <summary>
        /// Renders nothing itself: it marks the snapshot stale and restarts the idle countdown, or
        /// defers while updates are suspended.
        /// </summary>
        internal void TakeView()
        {
            if (viewUpdatesSuspended)
            {
                viewUpdatePending = true;
                return;
            }
            viewStale = true;
            ScheduleIdleView();
        }

        internal Boolean TakeViewWhenIdle
        {
            get { return takeViewWhenIdle; }
            set
            {
                takeViewWhenIdle = value;
                if (!value) CancelIdleView();
            }
        }

        /// <summary>
        /// The tick handler stops the timer while the control is hidden, so the refresh is
        /// rescheduled once it is shown again.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible && viewStale) ScheduleIdleView();
        }

        /// <summary>
        /// Stopping before starting restarts the 250 ms countdown, so a burst of changes yields one
        /// redraw.
        /// </summary>
        private void ScheduleIdleView()
        {
            if (!takeViewWhenIdle) return;
            if (idleViewTimer == null)
            {
                idleViewTimer = new System.Windows.Forms.Timer();
                idleViewTimer.Interval = 250;
                idleViewTimer.Tick += IdleViewTimer_Tick;
            }
            idleViewTimer.Stop();
            idleViewTimer.Start();
        }
        private void CancelIdleView()
        {
            if (idleViewTimer != null) idleViewTimer.Stop();
        }
        /// <summary>
        /// Gives up on disposed, handleless or hidden controls; visibility later reschedules it.
        /// </summary>
        private void IdleViewTimer_Tick(object sender, EventArgs e)
        {
            if (this.IsDisposed || !this.IsHandleCreated || !this.Visible)
            {
                CancelIdleView();
                return;
            }
            // The canvas is only visible while the scroller is at rest; skip the
            // (expensive) re-render while scrolling. The timer keeps running,
            // so the refresh happens as soon as the scroll stops.
            if (!Canvas.Visible) return;
            CancelIdleView();
            EnsureView("idle");
        }

        /// <summary>
        /// Redraws only when stale and the canvas is shown. Mid-scroll the canvas is hidden, so the
        /// old snapshot is kept and stays marked stale. The bitmap covers the whole canvas height,
        /// and reason only labels the log line.
        /// </summary>
        private void EnsureView(String reason)
        {
            if (!viewStale || !Canvas.Visible) return;
            viewStale = false;
            Stopwatch sw = Stopwatch.StartNew();
            if (backgoundImage != null)
            {
                backgoundImage.Dispose();
                backgoundImage = null;
            }
            if (Canvas.Height > 0)
            {
                Rectangle bounds = new Rectangle(0, 0, Canvas.Width, Canvas.Height);
                backgoundImage = new Bitmap(bounds.Width, bounds.Height);
                Canvas.DrawToBitmap(backgoundImage, bounds);
            }
            BriraLin.Common.AppLogger.Debug(String.Format("ScrollListControl: view taken in {0} ms ({1}x{2}) for {3}", sw.ElapsedMilliseconds, Canvas.Width, Canvas.Height, reason));
        }

        /// <summary>
        /// Re-lays out every item from orderList, making each one visible, and sets the canvas
        /// height to the total of their heights.
        /// </summary>
        private void UpdateCanvas(Boolean takeView = true)
        {
            lastCanvasPosition = 0;
            foreach (Control control in orderList)
            {
                control.Location = new Point(0, lastCanvasPosition);
                control.Visible = true;
                lastCanvasPosition += control.Height;
            }
            Canvas.Size = new Size(Canvas.Width, lastCanvasPosition);
            if (takeView) TakeView();
        }

        /// <summary>
        /// Creates the canvas as this control's only child at the origin, sharing the control's
        /// lifetime.
        /// </summary>
        private void InitializeComponent()
        {
            this.Canvas = new ScrollListCanvas();
            this.SuspendLayout();
            // 
            // Canvas
            // 
            this.Canvas.BackColor = SystemColors.ControlDark;
            this.Canvas.Location = new Point(0, 0);
            this.Canvas.Name = "Canvas";
            this.Canvas.Size = new Size(25, 25);
            this.Canvas.TabIndex = 0;
            // 
            // ScrollListControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.Canvas);
            this.Name = "ScrollListControl";
            this.Size = new Size(50, 50);
            this.ResumeLayout(false);
        }
    }
}
