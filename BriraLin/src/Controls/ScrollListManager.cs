/*
 * Coordinates a scrolling list of item controls, a selection frame, and an animated strip that
 * moves the selected item up or down. Items and scroll requests go to an internal
 * ScrollListControl, and its progress and completion events come back here to keep the
 * first-visible position in sync. A move needs a prior SelectPosition. MoveUp or MoveDown then
 * starts or continues a ScrollTransitionControl transition, and its completion commits the reorder
 * in the list and re-selects the item. Finished scrolls and moves refresh the list snapshot, and
 * the background snapshot is only marked stale, to be redrawn later by a 50 ms idle timer or when
 * BackgroundImage is read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Diagnostics;
using BriraLin.Dialogs;

using Accessibility;

namespace BriraLin.Controls
{
    /// <summary>
    /// Creates and owns the list and transition controls, and also disposes the move control handed
    /// to the constructor.
    /// </summary>
    public class ScrollListManager : IDisposable
    {
        #region WinApi
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32")]
        public static extern int SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public extern static bool LockWindowUpdate(IntPtr hWndLock);
        #endregion

        /// <summary>
        /// Raised when a move transition starts, with its direction.
        /// </summary>
        public event ScrollBeforeMoveFn OnBeforeMove = null;
        /// <summary>
        /// Raised with the committed positions and controls after a move (last argument false), and
        /// during a transition whenever the visible window shifts (null controls, last argument
        /// true).
        /// </summary>
        public event ScrollAfterMoveFn OnAfterMove = null;
        public event ScrollProgressFn OnScrollProgress = null;
        public event ScrollCompleteFn OnScrollComplete = null;
        /// <summary>
        /// Raised when the 200 ms settle timer fires after an uncancelled scroll, just before the
        /// list snapshot is refreshed.
        /// </summary>
        public event EventHandler OnUpdateView = null;

        private Control parent = null;
        private ContainerControl parentForm = null;
        private bool disposed = false;
        /// <summary>
        /// count changes only when the list control accepts an add or remove. position is the
        /// 1-based first visible item.
        /// </summary>
        private int count = 0, position = 1;
        private ScrollListControl listControl = null;
        /// <summary>
        /// 0 means nothing selected; otherwise a 1-based item position.
        /// </summary>
        private int selectedPosition = 0;
        /// <summary>
        /// True from the first MoveUp/MoveDown until completion, so later calls continue the
        /// running transition instead of starting a new one.
        /// </summary>
        private bool transitionStarted = false;
        private ScrollTransitionControl transitionForm = null;
        private ScrollMoveControl moveControl = null;
        private Bitmap backgroundImage = null;
        private int proceedToPosition = 0;
        /// <summary>
        /// Started when a scroll finishes uncancelled and stopped by any new scroll or move, so the
        /// snapshot is only refreshed after the list has been still for 200 ms.
        /// </summary>
        private System.Windows.Forms.Timer takeParentViewTimer = null;
        private Control backgroundControl = null;
        /// <summary>
        /// Guards Enable and Disable, so repeated calls do not start or stop the worker threads
        /// twice.
        /// </summary>
        private bool managerEnable = false;

        /// <summary>
        /// While set, TakeParentView only records parentViewPending. ResumeViewUpdates replays that
        /// request.
        /// </summary>
        private bool viewUpdatesSuspended = false;
        private bool parentViewPending = false;

        // Lazy background capture: instead of DrawToBitmap on every move commit,
        // the parent is only redrawn when something actually reads BackgroundImage
        // (only the transition form does) or when the idle timer fires. Commits
        // just mark it stale.
        private bool parentViewStale = false;
        /// <summary>
        /// Created on first use in ScheduleIdleParentView.
        /// </summary>
        private System.Windows.Forms.Timer idleParentViewTimer = null;
        private bool takeViewsWhenIdle = true;

        /// <summary>
        /// parent, parentForm and backgroundControl are required, but moveControl may be null, and
        /// then selection and moves report false. The transition control joins backgroundControl at
        /// once, hidden. The list control joins parent only in AttachList.
        /// </summary>
        public ScrollListManager(ContainerControl parentForm, Control parent, Control backgroundControl, ScrollMoveControl moveControl)
        {
            if (parent == null) throw (new ArgumentNullException("parent"));
            if (parentForm == null) throw (new ArgumentNullException("parentForm"));
            if (backgroundControl == null) throw (new ArgumentNullException("backgroundControl"));

            this.parent = parent;
            this.parent.Layout += new LayoutEventHandler(parent_Layout);
            this.parent.SizeChanged += new EventHandler(parent_SizeChanged);
            this.backgroundControl = backgroundControl;

            if (moveControl != null)
            {
                this.moveControl = moveControl;
                this.moveControl.Visible = false;
                // Gives the move control a back-reference to this manager.
                this.moveControl.SetScrollManager(this);
            }
            this.parentForm = parentForm;
            this.parentForm.LocationChanged += new EventHandler(parentForm_LocationChanged);
            this.parentForm.SizeChanged += new EventHandler(parentForm_SizeChanged);

            listControl = new ScrollListControl();
            listControl.OnScrollComplete += new ScrollCompleteFn(listControl_OnScrollComplete);
            listControl.OnScrollProgress += new ScrollProgressFn(listControl_OnScrollProgress);

            transitionForm = new ScrollTransitionControl(this);
            transitionForm.Location = Point.Empty;
            transitionForm.Visible = false;
            transitionForm.OnTransitionStart += new TransitionStartFn(transitionForm_OnTransitionStart);
            transitionForm.OnTransitionCompleted += new TransitionCompletedFn(transitionForm_OnTransitionCompleted);
            transitionForm.OnTransitionProgress += new TransitionProgressFn(transitionForm_OnTransitionProgress);

            // Hosting the strip in backgroundControl puts its Point.Empty origin in the same
            // coordinates that AnimationArea and SelectPosition compute.
            this.backgroundControl.Controls.Add(transitionForm);

            takeParentViewTimer = new System.Windows.Forms.Timer();
            takeParentViewTimer.Interval = 200;
            takeParentViewTimer.Tick += new EventHandler(takeParentViewTimer_Tick);
        }
        ~ScrollListManager()
        {
            Dispose();
        }
        /// <summary>
        /// The disposed flag makes the cleanup run once. The list is detached from its parent
        /// before it is disposed.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;

                CancelIdleParentView();

                if (transitionForm != null)
                {
                    transitionForm.Dispose();
                    transitionForm = null;
                }
                if (moveControl != null)
                {
                    moveControl.Dispose();
                    moveControl = null;
                }
                if (backgroundImage != null)
                {
                    backgroundImage.Dispose();
                    backgroundImage = null;
                }
                if (listControl != null)
                {
                    DeAttachList();
                    listControl.Dispose();
                    listControl = null;
                }
                if (takeParentViewTimer != null)
                {
                    takeParentViewTimer.Stop();
                    takeParentViewTimer.Dispose();
                    takeParentViewTimer = null;
                }
            }
            GC.SuppressFinalize(this);
        }
        public Control ParentForm
        {
            get { return parentForm; }
        }
        public Control ParentControl
        {
            get { return parent; }
        }
        public Control BackgroundControl
        {
            get { return backgroundControl; }
        }
        public int Count
        {
            get { return count; }
        }
        public int Position
        {
            get { return position; }
        }
        /// <summary>
        /// During a smooth scroll this can run ahead of Position, which is only updated from
        /// progress events.
        /// </summary>
        public int ScrollPosition
        {
            get
            {
                if (listControl != null) return listControl.CurrentPosition;
                else return position;
            }
        }
        public Control ListControl
        {
            get { return listControl; }
        }
        public Point CanvasLocation
        {
            get
            {
                // Only the vertical canvas offset is reported; X is always 0.
                if (listControl != null) return new Point(0, listControl.CanvasPosition);
                else return Point.Empty;
            }
        }
        public Size CanvasSize
        {
            get
            {
                if (listControl != null) return new Size(listControl.Canvas.Width, listControl.Canvas.Height);
                else return Size.Empty;
            }
        }
        public bool IsScrollInProgress
        {
            get
            {
                bool result = false;

                if (listControl != null) result = listControl.IsScrollBusy;
                return result;
            }
        }
        public bool IsMoveInProgress
        {
            get
            {
                bool result = false;

                if (!result && transitionForm != null) result = transitionForm.IsTransitionBusy;
                return result;
            }
        }
        public ScrollMoveControl MoveControl
        {
            get { return moveControl; }
        }
        // Accessing the captured parent image is the point at which a pending
        // repaint is actually forced (only the transition strip reads it).
        public Bitmap BackgroundImage
        {
            get
            {
                EnsureParentView("transition");
                return backgroundImage;
            }
        }
        public Bitmap CanvasImage
        {
            get
            {
                if (listControl != null) return listControl.CanvasImage;
                else return null;
            }
        }
        /// <summary>
        /// Maps the list's top-left corner from screen into background client coordinates. For
        /// example, a list at screen (100,200) over a background whose client origin is at screen
        /// (90,150) gives (10,50), sized as the list.
        /// </summary>
        public Rectangle AnimationArea
        {
            get
            {
                if (listControl != null && backgroundControl != null)
                {
                    Point p = backgroundControl.PointToClient(listControl.PointToScreen(Point.Empty));
                    return new Rectangle(p, new Size(listControl.Width, listControl.Height));
                }
                else
                    return Rectangle.Empty;
            }
        }
        public Color BackColor
        {
            get
            {
                if (listControl != null) return listControl.BackColor;
                else return Color.Transparent;
            }
            // Kept the same on the list and the strip, so the animated strip blends with the list.
            set
            {
                if (listControl != null) listControl.BackColor = value;
                if (transitionForm != null) transitionForm.BackColor = value;
            }
        }
        /// <summary>
        /// Starts the worker threads of the list and transition controls.
        /// </summary>
        public void Enable()
        {
            if (!managerEnable)
            {
                managerEnable = true;
                if (listControl != null) listControl.StartThread();
                if (transitionForm != null) transitionForm.StartThread();
            }
        }
        public void Disable()
        {
            if (managerEnable)
            {
                managerEnable = false;
                if (listControl != null) listControl.StopThread(false);
                if (transitionForm != null) transitionForm.StopThread(false);
            }
        }
        /// <summary>
        /// PerPageCount drives page steps in ScrollDown/ScrollUp and the last-visible-row checks in
        /// MoveDown and move completion.
        /// </summary>
        public void SetPerPageCount(int count)
        {
            listControl.PerPageCount = count;
        }
        /// <summary>
        /// Only records the target. SetScrollPosition and ScrollDown clear it.
        /// </summary>
        public void ProceedTo(int nextPosition)
        {
            proceedToPosition = nextPosition;
        }
        /// <summary>
        /// Ignored when newPosition is outside 1..count or a transition is running. A smooth scroll
        /// animates and lets progress events move position. A non-smooth one stores whatever
        /// SetCanvasPosition returns. updateView takes a fresh list snapshot only for smooth
        /// scrolls.
        /// </summary>
        public void SetScrollPosition(int newPosition, bool smooth, bool updateView = false, bool fast = false)
        {
            proceedToPosition = 0;
            if ((newPosition >= 1) && (newPosition <= count))
            {
                if (!transitionForm.IsTransitionBusy)
                {
                    // Hides the selection frame unless a move transition is under way.
                    if (!transitionStarted) SelectPosition(-1);
                    if (listControl.CurrentPosition != newPosition)
                    {
                        // A real position change cancels a pending settle refresh, which would
                        // otherwise fire mid-scroll.
                        takeParentViewTimer.Stop();
                    }
                    if ((smooth) && (updateView)) listControl.TakeView();
                    if (smooth)
                    {
                        listControl.ScrollCanvas(newPosition, fast);
                    }
                    else
                    {
                        position = listControl.SetCanvasPosition(newPosition);
                    }
                }
            }
        }
        /// <summary>
        /// speedUpScroll forces a page step as well as faster scrolling. Returns true only when a
        /// smooth scroll is accepted by ScrollCanvas; non-smooth calls always return false.
        /// </summary>
        public bool ScrollDown(bool speedUpScroll, bool perPage = false, bool smooth = true)
        {
            int newPosition;

            // A page step is capped so that the last page stays full. For example, with count 20,
            // PerPageCount 5 and position 14, the result is min(19, 16) = 16. With fewer items than
            // a page it stays at the first item. A single step may exceed count, and then it is
            // rejected below.
            if (perPage || speedUpScroll) newPosition = Math.Max(Math.Min(position + listControl.PerPageCount, count - (listControl.PerPageCount - 1)), 1);
            else newPosition = position + 1;
            proceedToPosition = 0;
            if (newPosition <= count)
            {
                // Scrolling always drops the selection frame, because its location is tied to the
                // item's on-screen position.
                SelectPosition(-1);
                if (listControl.CurrentPosition != newPosition)
                {
                    takeParentViewTimer.Stop();
                }
                if (smooth)
                {
                    if (listControl.ScrollCanvas(newPosition, speedUpScroll))
                    {
                        return true;
                    }
                }
                else
                {
                    position = listControl.SetCanvasPosition(newPosition);
                }
            }
            return false;
        }
        /// <summary>
        /// A page step clamps at 1, so position 3 with PerPageCount 5 gives max(-2,1) = 1. A single
        /// step from 1 gives 0 and is rejected. Returns true only for an accepted smooth scroll.
        /// </summary>
        public bool ScrollUp(bool speedUpScroll, bool perPage = false, bool smooth = true)
        {
            int newPosition;

            if (perPage || speedUpScroll) newPosition = Math.Max(position - listControl.PerPageCount, 1);
            else newPosition = position - 1;
            if (newPosition >= 1)
            {
                SelectPosition(-1);
                if (listControl.CurrentPosition != newPosition)
                {
                    takeParentViewTimer.Stop();
                }
                if (smooth)
                {
                    if (listControl.ScrollCanvas(newPosition, speedUpScroll))
                    {
                        return true;
                    }
                }
                else
                {
                    position = listControl.SetCanvasPosition(newPosition);
                }
            }
            return false;
        }
        public void StopScroll()
        {
            if (listControl != null) listControl.StopScroll();
        }
        /// <summary>
        /// count follows the list only when AddControl returns true.
        /// </summary>
        public void AddItem(Control qcb)
        {
            if (listControl != null)
            {
                if (listControl.AddControl(qcb)) count++;
            }
        }
        /// <summary>
        /// count drops only when RemoveControl returns true.
        /// </summary>
        public void RemoveItem(Control qcb)
        {
            if (listControl != null)
            {
                if (listControl.RemoveControl(qcb, true)) count--;
            }
        }
        /// <summary>
        /// Replaces in place and leaves count unchanged.
        /// </summary>
        public void ReplaceItem(int index, Control qcb)
        {
            if (listControl != null)
            {
                listControl.ReplaceControl(index, qcb);
            }
        }
        public int IndexOfItem(Control qcb)
        {
            if (listControl != null)
                return listControl.IndexOfControl(qcb);
            else
                return -1;
        }
        public void ClearItems()
        {
            // count resets even when there is no list control.
            count = 0;
            if (listControl != null) listControl.ClearControls();
        }
        /// <summary>
        /// index is 0-based, unlike the 1-based positions used elsewhere, so index count returns
        /// null.
        /// </summary>
        public Control GetItemByIndex(int index)
        {
            if (listControl != null)
            {
                if ((index >= 0) && (index < listControl.OrderList.Count))
                    return listControl.OrderList[index];
            }
            return null;
        }
        public Control[] GetItemList()
        {
            if (listControl != null) return listControl.OrderList.ToArray();
            else return null;
        }
        /// <summary>
        /// Layout is suspended while the list is added and docked. ResumeLayout lays out at once
        /// only if items exist. The move control joins backgroundControl, the same control whose
        /// coordinates SelectPosition uses to place the frame.
        /// </summary>
        public void AttachList()
        {
            if ((parent != null) && (listControl != null))
            {
                parent.SuspendLayout();
                parent.Controls.Add(listControl);
                listControl.Dock = DockStyle.Fill;

                listControl.BringToFront();
                parent.ResumeLayout(count > 0);
                listControl.Invalidate(true);
            }
            if ((moveControl != null) && (backgroundControl != null))
            {
                backgroundControl.Controls.Add(moveControl);
            }
        }
        /// <summary>
        /// The list is removed only if it is still a child of parent, so a repeated call leaves
        /// parent alone.
        /// </summary>
        public void DeAttachList()
        {
            if ((parent != null) && (listControl != null))
            {
                if (parent.Controls.Contains(listControl))
                {
                    parent.SuspendLayout();
                    parent.Controls.Remove(listControl);
                    parent.ResumeLayout(true);
                }
            }
            if ((moveControl != null) && (backgroundControl != null))
            {
                backgroundControl.Controls.Remove(moveControl);
            }
        }
        /// <summary>
        /// The parameter shadows the position field. Values 1..count select an item, which must be
        /// a QCBSelector, and show the frame at its top-left in background coordinates, as wide as
        /// the background and two item heights tall. -1 hides the frame and returns true only if
        /// something was selected. Any other value returns false and leaves the selection
        /// unchanged.
        /// </summary>
        public bool SelectPosition(int position)
        {
            if (moveControl == null)
                return false;

            if ((position >= 1) && (position <= count))
            {
                selectedPosition = position;
                if (backgroundControl != null)
                {
                    QCBSelector qcb = (QCBSelector)listControl.GetControlByPosition(position);
                    Point p = backgroundControl.PointToClient(qcb.PointToScreen(new Point(0, 0)));
                    moveControl.ShowFrame(parentForm, p, new Size(backgroundControl.Width, qcb.Height * 2));
                }
                return true;
            }
            else
            {
                // Use position == -1 to deselect selected item
                if (position == -1)
                {
                    if (selectedPosition > 0)
                    {
                        moveControl.HideFrame();
                        selectedPosition = 0;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Needs a selection below the first item. The first call passes 0-based from/to indices,
        /// so selectedPosition 4 moves index 3 to index 2. The last flag is true when the item is
        /// the top visible row, so the move must scroll. Later calls pass whether the transition
        /// has reached the top visible row.
        /// </summary>
        public bool MoveUp(bool fastMove)
        {
            // The first item cannot move up.
            if (selectedPosition > 1)
            {
                takeParentViewTimer.Stop();
                if (transitionStarted) return transitionForm.ContinueMoving(fastMove, transitionForm.TransitionPosition <= position);
                else
                {
                    transitionStarted = true;
                    transitionForm.SetMoveParameters(selectedPosition - 1, selectedPosition - 2, false, selectedPosition == position);
                    return transitionForm.StartTransition();
                }
            }
            return false;
        }
        /// <summary>
        /// Needs a selection that is not the last item, with the transition not already at the end.
        /// For position 10 and PerPageCount 5 the last visible row is 14, so selecting 14 sets the
        /// scroll flag and moves index 13 to index 14.
        /// </summary>
        public bool MoveDown(bool fastMove)
        {
            if (selectedPosition > 0 && selectedPosition < count && transitionForm.TransitionPosition < count)
            {
                takeParentViewTimer.Stop();
                if (transitionStarted) return transitionForm.ContinueMoving(fastMove, transitionForm.TransitionPosition >= position + (listControl.PerPageCount - 1));
                else
                {
                    transitionStarted = true;
                    transitionForm.SetMoveParameters(selectedPosition - 1, selectedPosition, true, selectedPosition == position + (listControl.PerPageCount - 1));
                    return transitionForm.StartTransition();
                }
            }
            return false;
        }
        private void transitionForm_OnTransitionStart(bool moveForward)
        {
            if (OnBeforeMove != null) OnBeforeMove(moveForward);
        }
        /// <summary>
        /// On success the move is committed in the list and the new position of the moved item is
        /// read back. The canvas then scrolls only if that item left the window. Moving forward
        /// with PerPageCount 5, position 10 and selected 15 exceeds row 14, so
        /// SetCanvasPosition(11) makes it the last row. Moving back above position makes it the
        /// first row.
        /// </summary>
        private void transitionForm_OnTransitionCompleted(Control moveFromControl, Control moveToControl, bool moveForward, bool cancelled)
        {
            if (cancelled == false)
            {
                try
                {
                    if (listControl != null)
                    {
                        if (listControl.MoveControl(moveFromControl, moveToControl))
                        {
                            Debug.WriteLine("OnTransitionCompleted");
                            selectedPosition = listControl.GetControlPosition(moveFromControl);

                            if (moveForward)
                            {
                                if (selectedPosition > position + (listControl.PerPageCount - 1)) position = listControl.SetCanvasPosition(selectedPosition - (listControl.PerPageCount - 1));
                            }
                            else
                            {
                                if (selectedPosition < position) position = listControl.SetCanvasPosition(selectedPosition);
                            }
                            if (OnAfterMove != null) OnAfterMove(position, selectedPosition, moveFromControl, moveToControl, moveForward, false);
                            // Re-selecting places the frame on the item's new location. The
                            // background is then marked stale and the list snapshot retaken.
                            SelectPosition(selectedPosition);
                            transitionForm.StopTransition();
                            TakeParentView();
                            TakeView();
                        }
                    }
                }
                finally
                {
                    // Reset even if a step above throws, so the next MoveUp/MoveDown starts a
                    // fresh transition instead of continuing a finished one.
                    transitionStarted = false;
                }
            }
            else transitionStarted = false;
        }
        private void transitionForm_OnTransitionProgress(int currentTransitionPosition, bool moveForward, bool scrollPositionChanged)
        {
            // Only shifts of the visible window are reported, using the strip's own canvas and
            // item positions, because the list's position is not committed yet.
            if (scrollPositionChanged)
            {
                if (OnAfterMove != null)
                {
                    OnAfterMove(transitionForm.CanvasPosition, transitionForm.TransitionPosition, null, null, moveForward, true);
                }
            }
        }
        private void listControl_OnScrollComplete(bool cancelled, int stopPosition)
        {
            // Listeners are told first. The settle timer starts only for an uncancelled scroll.
            if (OnScrollComplete != null) OnScrollComplete(cancelled, stopPosition);
            if (!cancelled) takeParentViewTimer.Start();
        }
        private void listControl_OnScrollProgress(int canvasPosition, int progressPercentage, bool nextPositionPending)
        {
            // Keeps position in step with the list during a smooth scroll, which the page
            // arithmetic in ScrollDown/ScrollUp depends on.
            if (listControl.CurrentPosition != position) position = listControl.CurrentPosition;
            if (OnScrollProgress != null) OnScrollProgress(canvasPosition, progressPercentage, nextPositionPending);
        }
        /// <summary>
        /// Any layout of the parent invalidates both the list snapshot and the background snapshot.
        /// </summary>
        private void parent_Layout(object sender, LayoutEventArgs e)
        {
            if (listControl != null) listControl.TakeView();
            TakeParentView();
        }
        private void parent_SizeChanged(object sender, EventArgs e)
        {
        }
        private void parentForm_SizeChanged(object sender, EventArgs e)
        {
            // The frame is resized to the form's client width and two item heights, but only once
            // the list knows its item height.
            if (moveControl != null && listControl != null && listControl.ItemHeight > 0)
            {
                moveControl.Size = new Size(parentForm.ClientSize.Width, listControl.ItemHeight * 2);
            }
            TakeParentView();
        }
        private void parentForm_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the visible frame over the selected item after the form moves, and sizes the
            // strip to the background.
            if (moveControl != null && moveControl.Visible && selectedPosition >= 1)
            {
                QCBSelector qcb = (QCBSelector)listControl.GetControlByPosition(selectedPosition);
                moveControl.Location = backgroundControl.PointToClient(qcb.PointToScreen(new Point(0, 0)));
            }
            if (transitionForm != null && backgroundControl != null) transitionForm.Size = backgroundControl.Size;
        }
        private void takeParentViewTimer_Tick(object sender, EventArgs e)
        {
            // Stops itself first, so each completed scroll causes a single refresh.
            takeParentViewTimer.Stop();
            if (OnUpdateView != null) OnUpdateView(this, EventArgs.Empty);
            TakeView();
        }
        internal void TakeView()
        {
            if (listControl != null) listControl.TakeView();
        }
        internal void TakeMoveView()
        {
            // Rebuilds the move control's frames at its current size.
            if (moveControl != null) moveControl.CreateFrames(moveControl.Width, moveControl.Height);
        }
        public void SuspendItemLayout()
        {
            if (listControl != null) listControl.SuspendCanvasLayout();
        }
        public void ResumeItemLayout()
        {
            if (listControl != null) listControl.ResumeCanvasLayout();
        }
        /// <summary>
        /// Suspends both the list snapshots and the background recapture until ResumeViewUpdates.
        /// </summary>
        public void SuspendViewUpdates()
        {
            viewUpdatesSuspended = true;
            if (listControl != null) listControl.SuspendViewUpdates();
        }
        /// <summary>
        /// A background request made while suspended is replayed only when takeViews is true. With
        /// false it is dropped, not kept for later.
        /// </summary>
        public void ResumeViewUpdates(bool takeViews = true)
        {
            viewUpdatesSuspended = false;
            if (listControl != null) listControl.ResumeViewUpdates(takeViews);
            if (parentViewPending)
            {
                parentViewPending = false;
                if (takeViews) TakeParentView();
            }
        }
        // Mark the parent background for re-capture. The actual DrawToBitmap is
        // deferred (see parentViewStale / ScheduleIdleParentView).
        internal void TakeParentView()
        {
            // Only the flag and the idle timer are set here; the drawing happens in
            // EnsureParentView.
            if (viewUpdatesSuspended)
            {
                parentViewPending = true;
            }
            else
            {
                parentViewStale = true;
                ScheduleIdleParentView();
            }
        }
        // Optional: refresh the parent view on idle instead of only when the
        // transition strip needs it. On by default.
        public bool TakeViewsWhenIdle
        {
            get { return takeViewsWhenIdle; }
            // Passed on to the list. Turning it off stops a scheduled capture, so BackgroundImage
            // reads become the only trigger.
            set
            {
                takeViewsWhenIdle = value;
                if (listControl != null) listControl.TakeViewWhenIdle = value;
                if (!value) CancelIdleParentView();
            }
        }
        private void ScheduleIdleParentView()
        {
            // Does nothing when idle capture is off or there is no background.
            if (!takeViewsWhenIdle || backgroundControl == null) return;
            if (idleParentViewTimer == null)
            {
                idleParentViewTimer = new System.Windows.Forms.Timer();
                idleParentViewTimer.Interval = 50;
                idleParentViewTimer.Tick += new EventHandler(IdleParentViewTimer_Tick);
            }
            // A running timer is not restarted, so a burst of requests yields one capture about 50
            // ms after the first request, not the last.
            if (!idleParentViewTimer.Enabled) idleParentViewTimer.Start();
        }
        private void CancelIdleParentView()
        {
            if (idleParentViewTimer != null && idleParentViewTimer.Enabled) idleParentViewTimer.Stop();
        }
        /// <summary>
        /// One-shot. When the background is disposed or hidden the capture is skipped, the image
        /// stays stale, and the next BackgroundImage read redraws it.
        /// </summary>
        private void IdleParentViewTimer_Tick(object sender, EventArgs e)
        {
            CancelIdleParentView();
            if (disposed || backgroundControl == null || backgroundControl.IsDisposed || !backgroundControl.Visible) return;
            EnsureParentView("idle");
        }
        /// <summary>
        /// Does nothing unless stale. The flag is cleared before drawing, and the old bitmap is
        /// disposed first. A zero-height background leaves backgroundImage null and not stale until
        /// the next TakeParentView. reason only labels the timing log entry.
        /// </summary>
        private void EnsureParentView(string reason)
        {
            if (!parentViewStale) return;
            if (backgroundControl == null) return;   // no host yet; stay stale until attached
            parentViewStale = false;
            if (backgroundImage != null)
            {
                backgroundImage.Dispose();
                backgroundImage = null;
            }
            Rectangle bounds = new Rectangle(0, 0, backgroundControl.Width, backgroundControl.Height);
            if (bounds.Height <= 0) return;
            backgroundImage = new Bitmap(bounds.Width, bounds.Height);
            Stopwatch sw = Stopwatch.StartNew();
            backgroundControl.DrawToBitmap(backgroundImage, bounds);
            BriraLin.Common.AppLogger.Debug(string.Format("ScrollListManager: background taken in {0} ms ({1}x{2}) for {3}",
                sw.ElapsedMilliseconds, bounds.Width, bounds.Height, reason));
        }
    }
}
