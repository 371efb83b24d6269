/*
 * Animates a vertical slide between items of a ScrollListManager list by painting captured bitmaps
 * over a background image instead of moving the real controls. SetMoveParameters captures the
 * source and destination images and the canvas state. StartTransition then publishes a start
 * offset and raises threadAlive, and the background worker created by StartThread counts that
 * offset down. Each step is marshalled to the UI thread through Invoke, where
 * animationThread_ProgressChanged stores the travelled distance and repaints, and OnPaint composes
 * the frame for the current direction and scroll mode. ContinueMoving chains further steps onto a
 * running transition through continueTransitionOffset (-1 open, 1 queued, 0 closed) and
 * transitionData, which is guarded by MTAObject.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace BriraLin.Controls
{

    public class ScrollTransitionControl : Panel
    {
        #region Constants

        /// <summary>
        /// Pixel decrements per worker tick. The worker uses Max at normal pace and Middle once the
        /// remaining offset is at or below 20% of the step length. Fast replaces the others once
        /// forceScroll has been seen.
        /// </summary>
        private const int transitionStepMin = 1;
        private const int transitionStepMiddle = 2;
        private const int transitionStepMax = 3;
        private const int transitionStepFast = 6;
        private const Int32 WS_EX_NOACTIVATE     = 0x08000000;
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int MA_NOACTIVATE = 3;
        private const int WM_SETFOCUS = 7;
        private const int WM_CLOSE = 0x0010;

        #endregion Constants

        #region Events

        public event TransitionCompletedFn OnTransitionCompleted;
        /// <summary>
        /// Start new transition animation event.
        /// </summary>
        public event TransitionStartFn OnTransitionStart;
        /// <summary>
        /// Progress show event.
        /// </summary>
        public event TransitionProgressFn OnTransitionProgress;

        #endregion Events

        #region Delegates

        /// <summary>
        /// Signatures used with Control.Invoke so that the worker thread's progress and completion
        /// run on the UI thread.
        /// </summary>
        private delegate void ProgressChangedFn(int transitionValue, bool continueMove, bool scrollRequired);
        private delegate void RunWorkerCompletedFn(bool cancelled);

        #endregion Delegates

        #region Structs

        /// <summary>
        /// Hand-off record from the UI thread to the worker. It is a struct, so the worker copies
        /// it under MTAObject and counts down its own copy. transitionOffset is the pixel length of
        /// one step and scrollRequired selects the scroll mode.
        /// </summary>
        private struct TransitionData
        {
            public ScrollTransitionControl owner;
            public int transitionOffset;
            public bool scrollRequired;
        }

        #endregion Structs

        #region Members

        private ScrollListManager manager = null;
        private Color backColor = SystemColors.Control;
        private Bitmap imageFrom = null;
        private Bitmap imageTo = null;
        private Size imageFromSize = Size.Empty;
        private Size imageToSize = Size.Empty;
        private Rectangle boundsFrom = Rectangle.Empty;
        private Rectangle boundsTo = Rectangle.Empty;
        /// <summary>
        /// Top-left of the source control in manager.BackgroundControl client coordinates. OnPaint
        /// draws MoveControl's frame image here, and each chained non-scrolling step shifts it by
        /// the step length.
        /// </summary>
        private Point moveWindowLocation = Point.Empty;
        private Control controlFrom = null;
        private Control controlTo = null;
        private bool moveForward = true;
        private bool scrollRequired = false;
        private bool transitionStarted = false;
        /// <summary>
        /// These flags belong to this control and its worker thread. They are only touched
        /// through Interlocked, apart from the plain resets in StartThread.
        /// </summary>
        private long cancelPending;
        /// <summary>
        /// Set to 1 by StartTransition to start one transition; the worker clears it when that
        /// transition ends.
        /// </summary>
        private long threadAlive;
        /// <summary>
        /// When 1, the worker switches to the fast step for the rest of the transition.
        /// </summary>
        private long forceScroll;
        /// <summary>
        /// Held at 1 while ContinueMoving runs, so a worker that has reached zero offset keeps
        /// looping instead of finishing.
        /// </summary>
        private long scrollPending;
        /// <summary>
        /// -1 means a continuation may be queued, 1 means one is queued, and 0 means the worker has
        /// closed the transition.
        /// </summary>
        private long continueTransitionOffset;
        /// <summary>
        /// Pixels travelled in the current step. The UI thread writes it from progress callbacks
        /// and OnPaint reads it to offset the images.
        /// </summary>
        private int currentTransitionPosition = 0;
        private List<Control> controlToList = null;
        private Rectangle animationArea = Rectangle.Empty;
        /// <summary>
        /// Shared with the worker; both sides read and write it only inside lock (MTAObject).
        /// </summary>
        private TransitionData transitionData = new TransitionData();
        private Bitmap scrollCanvasImage = null;
        /// <summary>
        /// Both indices are -1 when no transition is running; destControlIndex advances by one with
        /// each chained step.
        /// </summary>
        private int srcControlIndex = -1;
        private int destControlIndex = -1;
        /// <summary>
        /// Canvas offset copied from the manager. OnPaint subtracts its Y when drawing the canvas,
        /// and chained scrolling steps advance it by the step length.
        /// </summary>
        private Point scrollCanvasLocation = Point.Empty;
        private Thread transitionThread = null;
        /// <summary>
        /// Guards transitionData between the UI thread and the worker.
        /// </summary>
        private object MTAObject = new object();
        private IContainer components = null;

        #endregion Members

        #region Win32

        [DllImport("user32.dll")]
        static extern IntPtr GetDesktopWindow();

        [DllImport("User32.dll")]
        private static extern int PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool LockWindowUpdate(IntPtr hWndLock);
        
        #endregion Win32

        #region Constructor

        public ScrollTransitionControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A manager is required, since painting and image capture read from it. The styles route
        /// all painting through OnPaint with double buffering.
        /// </summary>
        public ScrollTransitionControl(ScrollListManager manager)
        {
            if (manager == null)
                throw new ArgumentNullException("manager");

            this.manager = manager;

            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            transitionData.owner = this;
        }

        #endregion

        #region Dispose method

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cancels the worker and waits briefly for it before the bitmaps below are
                // released.
                StopThread(true);

                if (this.imageFrom != null)
                {
                    this.imageFrom.Dispose();
                    this.imageFrom = null;
                }

                if (this.imageTo != null)
                {
                    this.imageTo.Dispose();
                    this.imageTo = null;
                }

                if (this.scrollCanvasImage != null)
                {
                    this.scrollCanvasImage.Dispose();
                    this.scrollCanvasImage = null;
                }

                if (components != null)
                    components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #endregion Dispose method
        
        #region Properties

        /// <summary>
        /// Stored only in the field and not passed to the base Panel. It serves as the erase colour
        /// on the canvas and as the transparency key for captured images.
        /// </summary>
        public override Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        public bool MoveForward
        {
            get { return moveForward; }
        }

        public int TransitionPosition
        {
            // 1-based position of the destination item, or 0 when idle. For example, destination
            // index 2 gives 3.
            get { return (destControlIndex >= 0 ? destControlIndex + 1 : 0); }
        }

        public int CanvasPosition
        {
            // 1-based page of the canvas, measured in source-control heights. For example, Y 240
            // with height 80 gives 4.
            get { return (scrollCanvasLocation.Y / boundsFrom.Height) + 1; }
        }

        public bool IsTransitionBusy
        {
            // True from StartTransition until the worker finishes the transition's loop.
            get { return Interlocked.Read(ref threadAlive) == 1; }
        }
             
        #endregion Properties

        #region Public methods

        /// <summary>
        /// Resets every flag, then starts the worker (also in place of one that has ended), or
        /// resumes it if it was suspended.
        /// </summary>
        public void StartThread()
        {
            cancelPending = 0;
            threadAlive = 0;
            forceScroll = 0;
            scrollPending = 0;
            continueTransitionOffset = 0;

            // A new worker is created when there is none or the previous one has ended. It
            // receives this control as its argument, and is a background thread, so it does not
            // keep the process alive.
            if (transitionThread == null || !transitionThread.IsAlive)
            {
                transitionThread = new Thread(new ParameterizedThreadStart(transitionThread_DoWork));
                transitionThread.Priority = ThreadPriority.Highest;
                transitionThread.IsBackground = true;

                transitionThread.Start(this);
            }
            else if ((transitionThread.ThreadState & ThreadState.Suspended) != 0)
            {
                transitionThread.Resume();
            }
        }

        /// <summary>
        /// With abort, cancelPending ends both worker loops and the call waits at most 100 ms. The
        /// reference is dropped even if the thread is still running, so the next StartThread
        /// creates a new one. Without abort, the worker is only suspended.
        /// </summary>
        public void StopThread(bool abort)
        {
            if (transitionThread != null)
            {
                if (abort)
                {
                    // A live worker that is suspended (or about to be): resumed, it can end.
                    if (transitionThread.IsAlive && (transitionThread.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
                        transitionThread.Resume();

                    if (transitionThread.IsAlive)
                    {
                        Interlocked.Exchange(ref cancelPending, 1);

                        transitionThread.Join(100);
                    }

                    transitionThread = null;
                }
                else
                {
                    if (transitionThread.IsAlive)
                    {
                        transitionThread.Suspend();
                    }
                }
            }
        }

        /// <summary>
        /// Stop transition animation.
        /// </summary>
        public void StopTransition()
        {
            // Only hides the control; the worker, its flags and the captured images are left as
            // they are.
            this.Visible = false;
        }

        /// <summary>
        /// SetMoveParameters
        /// </summary>
        public void SetMoveParameters(int srcControlIndex, int destControlIndex, bool forward, bool scrollRequired)
        {
            // These checks read the direction and destination of the previous move, before they
            // are overwritten below. The call is ignored when that destination was already the
            // last item (forward) or the first (backward).
            if (moveForward)
            {
                if (this.destControlIndex == manager.Count - 1)
                    return;
            }
            else
            {
                if (this.destControlIndex == 0)
                    return;
            }

            this.srcControlIndex = srcControlIndex;
            this.destControlIndex = destControlIndex;
            this.moveForward = forward;
            this.scrollRequired = scrollRequired;

            // The canvas is cloned so OnPaint can erase and draw on it without altering the
            // manager's image; the earlier clone is released first.
            if (this.scrollCanvasImage != null)
                this.scrollCanvasImage.Dispose();
            this.scrollCanvasImage = (Bitmap)manager.CanvasImage.Clone();

            // A null item leaves the previous image, bounds and control in place. The source
            // capture also records moveWindowLocation.
            CreateImageFrom(manager.GetItemByIndex(this.srcControlIndex));
            CreateImageTo(manager.GetItemByIndex(this.destControlIndex));
            this.animationArea = manager.AnimationArea;

            this.scrollCanvasLocation = manager.CanvasLocation;
        }

        /// <summary>
        /// Continue move
        /// </summary>
        /// <returns>Bool value indicating if operation succeeded</returns>
        public bool ContinueMoving(bool speedUpMove, bool scrollRequired)
        {
            // Refuses at the list ends. With Count 5 and destination index 4, TransitionPosition
            // is 5, so a forward continuation is refused.
            if (moveForward)
            {
                if(TransitionPosition >= manager.Count)
                    return false;
            }
            else
            {
                if (TransitionPosition <= 1)
                    return false;
            }

            try
            {
                // scrollPending stays 1 for the whole call and is cleared in finally, so a worker
                // at zero offset cannot exit while this call is deciding.
                Interlocked.Exchange(ref scrollPending, 1);
                Interlocked.Exchange(ref forceScroll, speedUpMove ? 1 : 0);

                // The continuation is taken only while a transition runs and the flag is -1.
                // Otherwise, when one is already queued (1) or the worker has closed (0), the
                // result is false.
                if (IsTransitionBusy)
                {
                    if (Interlocked.Read(ref continueTransitionOffset) == -1)
                    {
                        lock (MTAObject)
                        {
                            // The chained step's length is the height of the captured source
                            // image.
                            transitionData.transitionOffset = imageFrom.Height;
                            transitionData.scrollRequired = scrollRequired;
                        }

                        // Published only after the data is stored under the lock. The worker reads
                        // the data once it sees this flag. A worker that has left its loop has set
                        // the flag to 0, and then the move is refused rather than lost.
                        return Interlocked.CompareExchange(ref continueTransitionOffset, 1, -1) == -1;
                    }
                }
            }
            finally
            {
                Interlocked.Exchange(ref scrollPending, 0);
            }

            return false;
        }

        /// <summary>
        /// Start animation.
        /// </summary>
        /// <returns>Return true if success otherwise return false.</returns>
        public bool StartTransition()
        {
            // Shows the overlay above its siblings before publishing any data.
            this.BringToFront();
            this.Visible = true;

            // Requires a prior SetMoveParameters, since controlFrom supplies the first step
            // length. The data is stored before threadAlive is set to 1, because the worker copies
            // transitionData only after seeing that flag. The -1 opens the transition to
            // continuations.
            lock (MTAObject)
            {
                transitionData.transitionOffset = controlFrom.Height;
                transitionData.scrollRequired = scrollRequired;
            }
            Interlocked.Exchange(ref scrollPending, 0);
            Interlocked.Exchange(ref forceScroll, 0);
            Interlocked.Exchange(ref continueTransitionOffset, -1);
            Interlocked.Exchange(ref threadAlive, 1);

            return true;
        }

        // CreateImageFrom
        private void CreateImageFrom(Control control)
        {
            // A null control changes nothing.
            if (control == null)
                return;

            this.controlFrom = control;

            this.boundsFrom = control.Bounds;
            // Converts the control's screen position into the background control's client
            // coordinates, where the move frame is drawn.
            this.moveWindowLocation = this.manager.BackgroundControl.PointToClient(control.PointToScreen(Point.Empty));

            Rectangle controlRect = new Rectangle(0, 0, control.Width, control.Height);
            // The bitmap is created once, from the first control's size, and reused for every
            // later capture.
            if (this.imageFrom == null)
                this.imageFrom = new Bitmap(controlRect.Width, controlRect.Height);
            control.DrawToBitmap(this.imageFrom, controlRect);
            // Pixels in BackColor become transparent so the canvas shows through them.
            this.imageFrom.MakeTransparent(this.BackColor);
        }

        // CreateImageTo
        private void CreateImageTo(Control control)
        {
            if (control == null)
                return;

            this.controlTo = control;

            this.boundsTo = control.Bounds;

            Rectangle controlRect = new Rectangle(0, 0, control.Width, control.Height);
            if (this.imageTo == null)
                this.imageTo = new Bitmap(controlRect.Width, controlRect.Height);
            control.DrawToBitmap(this.imageTo, controlRect);
            this.imageTo.MakeTransparent(this.BackColor);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        #endregion Public methods

        #region Protected methods

        /// <summary>
        /// Until the first progress callback, only the background and the move frame are drawn.
        /// During a transition, each frame erases both slots on the canvas, draws the two images at
        /// offsets, and draws the canvas clipped to animationArea. The move frame is drawn last.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (transitionStarted)
            {
                using (BufferedGraphicsContext context = new BufferedGraphicsContext())
                {
                    using (BufferedGraphics bufferedGraphics = context.Allocate(e.Graphics, e.ClipRectangle))
                    {
                        bufferedGraphics.Graphics.DrawImageUnscaled(this.manager.BackgroundImage, Point.Empty);
                        if (moveForward)
                        {
                            if (scrollRequired)
                            {
                                // Forward with scrolling: the source image is drawn
                                // currentTransitionPosition lower on the canvas, while the canvas
                                // itself is drawn that much higher. The source and the move frame
                                // therefore stay fixed on screen while the rest scrolls up.
                                bufferedGraphics.Graphics.SetClip(animationArea);

                                using (Graphics canvasGraphics = Graphics.FromImage(scrollCanvasImage))
                                {
                                    using (SolidBrush brush = new SolidBrush(this.BackColor))
                                    {
                                        canvasGraphics.FillRectangle(brush, this.boundsFrom);
                                        canvasGraphics.FillRectangle(brush, this.boundsTo);
                                    }
                                    canvasGraphics.DrawImageUnscaled(imageTo, boundsFrom.Left, boundsFrom.Top);
                                    canvasGraphics.DrawImageUnscaled(imageFrom, boundsFrom.Left, boundsFrom.Top + this.currentTransitionPosition);
                                }
                                bufferedGraphics.Graphics.DrawImageUnscaledAndClipped(scrollCanvasImage,
                                    new Rectangle(animationArea.X, animationArea.Y - scrollCanvasLocation.Y - currentTransitionPosition,
                                        scrollCanvasImage.Width, scrollCanvasImage.Height));

                                bufferedGraphics.Graphics.ResetClip();

                                if (manager.MoveControl != null && manager.MoveControl.ImageDefaultFrame != null)
                                    bufferedGraphics.Graphics.DrawImageUnscaled(this.manager.MoveControl.ImageDefaultFrame, this.moveWindowLocation.X, this.moveWindowLocation.Y);
                            }
                            else
                            {
                                // Forward without scrolling: the destination rises from its slot
                                // and the source sinks by the same amount, so they swap places.
                                // The move frame follows the source down, and the canvas uses the
                                // manager's current CanvasLocation.
                                bufferedGraphics.Graphics.SetClip(animationArea);

                                using (Graphics canvasGraphics = Graphics.FromImage(scrollCanvasImage))
                                {
                                    using (SolidBrush brush = new SolidBrush(this.BackColor))
                                    {
                                        canvasGraphics.FillRectangle(brush, this.boundsFrom);
                                        canvasGraphics.FillRectangle(brush, this.boundsTo);
                                    }

                                    canvasGraphics.DrawImageUnscaled(imageTo, boundsTo.Left, boundsTo.Top - this.currentTransitionPosition);
                                    canvasGraphics.DrawImageUnscaled(imageFrom, boundsFrom.Left, boundsFrom.Top + this.currentTransitionPosition);
                                }
                                bufferedGraphics.Graphics.DrawImageUnscaledAndClipped(scrollCanvasImage, new Rectangle(animationArea.X, animationArea.Y - manager.CanvasLocation.Y, scrollCanvasImage.Width, scrollCanvasImage.Height));

                                bufferedGraphics.Graphics.ResetClip();

                                if (manager.MoveControl != null && manager.MoveControl.ImageDefaultFrame != null)
                                    bufferedGraphics.Graphics.DrawImageUnscaled(this.manager.MoveControl.ImageDefaultFrame, this.moveWindowLocation.X, this.moveWindowLocation.Y + this.currentTransitionPosition);
                            }                                                      
                        }
                        else
                        {
                            if (scrollRequired)
                            {
                                // Backward with scrolling mirrors the forward case: the source is
                                // drawn higher on the canvas while the canvas is drawn lower, so
                                // the view scrolls down around a fixed source.
                                bufferedGraphics.Graphics.SetClip(animationArea);

                                using (Graphics canvasGraphics = Graphics.FromImage(scrollCanvasImage))
                                {
                                    using (SolidBrush brush = new SolidBrush(this.BackColor))
                                    {
                                        canvasGraphics.FillRectangle(brush, this.boundsFrom);
                                        canvasGraphics.FillRectangle(brush, this.boundsTo);
                                    }
                                    canvasGraphics.DrawImageUnscaled(imageTo, boundsFrom.Left, boundsFrom.Top);
                                    canvasGraphics.DrawImageUnscaled(imageFrom, boundsFrom.Left, boundsFrom.Top - this.currentTransitionPosition);
                                }
                                bufferedGraphics.Graphics.DrawImageUnscaledAndClipped(scrollCanvasImage, new Rectangle(animationArea.X, animationArea.Y - scrollCanvasLocation.Y + currentTransitionPosition, scrollCanvasImage.Width, scrollCanvasImage.Height));

                                bufferedGraphics.Graphics.ResetClip();

                                if (manager.MoveControl != null && manager.MoveControl.ImageDefaultFrame != null)
                                    bufferedGraphics.Graphics.DrawImageUnscaled(this.manager.MoveControl.ImageDefaultFrame, this.moveWindowLocation.X, this.moveWindowLocation.Y);
                            }
                            else
                            {
                                // Backward without scrolling: the destination sinks, and the
                                // source and the move frame rise by the same amount.
                                bufferedGraphics.Graphics.SetClip(animationArea);

                                using (Graphics canvasGraphics = Graphics.FromImage(scrollCanvasImage))
                                {
                                    using (SolidBrush brush = new SolidBrush(this.BackColor))
                                    {
                                        canvasGraphics.FillRectangle(brush, this.boundsFrom);
                                        canvasGraphics.FillRectangle(brush, this.boundsTo);
                                    }

                                    canvasGraphics.DrawImageUnscaled(imageTo, boundsTo.Left, boundsTo.Top + this.currentTransitionPosition);
                                    canvasGraphics.DrawImageUnscaled(imageFrom, boundsFrom.Left, boundsFrom.Top - this.currentTransitionPosition);
                                }
                                bufferedGraphics.Graphics.DrawImageUnscaledAndClipped(scrollCanvasImage, new Rectangle(animationArea.X, animationArea.Y - scrollCanvasLocation.Y, scrollCanvasImage.Width, scrollCanvasImage.Height));

                                bufferedGraphics.Graphics.ResetClip();

                                if (manager.MoveControl != null && manager.MoveControl.ImageDefaultFrame != null)
                                    bufferedGraphics.Graphics.DrawImageUnscaled(this.manager.MoveControl.ImageDefaultFrame, this.moveWindowLocation.X, this.moveWindowLocation.Y - this.currentTransitionPosition);
                            }                            
                        }

                        // Copies the composed buffer to the control in one operation.
                        bufferedGraphics.Render();
                    }
                }
            }
            else
            {
                using (BufferedGraphicsContext context = new BufferedGraphicsContext())
                {
                    using (BufferedGraphics bufferedGraphics = context.Allocate(e.Graphics, e.ClipRectangle))
                    {
                        bufferedGraphics.Graphics.DrawImageUnscaled(this.manager.BackgroundImage, Point.Empty);

                        if (manager.MoveControl != null && manager.MoveControl.ImageDefaultFrame != null)
                            bufferedGraphics.Graphics.DrawImageUnscaled(this.manager.MoveControl.ImageDefaultFrame, this.moveWindowLocation.X, this.moveWindowLocation.Y);
                        bufferedGraphics.Render();
                    }
                }
            }
        }

        #endregion Protected

        #region Private methods

        /// <summary>
        /// The outer loop polls every 5 ms until threadAlive is 1, runs one transition, clears the
        /// flag, and repeats until cancelPending is set. An exception is reported as a
        /// non-cancelled completion and ends the thread.
        /// </summary>
        private void transitionThread_DoWork(object sender)
        {
            try
            {
                ScrollTransitionControl self = (ScrollTransitionControl)sender;

                do
                {
                    if (Interlocked.Read(ref threadAlive) == 1)
                    {
                        TransitionData data = new TransitionData();
                        lock (self.MTAObject)
                        {
                            // The worker takes a struct copy, so its countdown never writes back
                            // into transitionData.
                            data = self.transitionData;
                        }

                        bool fastMove = false;
                        int transitionOffset = data.transitionOffset;
                        // Slow-down thresholds at 20% and 10% of the step length. With a step of
                        // 100, limitMax is 20: the offset drops by 3 per tick down to 20, then by
                        // 2.
                        int transitionLimitMax = (int)(((float)transitionOffset / 100f) * 20f);
                        int transitionLimitMed = (int)(((float)transitionOffset / 100f) * 10f);

                        // The loop also keeps running at zero offset while scrollPending is 1, so
                        // that a continuation being queued right now is not missed. Leaving, it
                        // sets continueTransitionOffset from -1 to 0, so ContinueMoving refuses
                        // from then on; one queued just before is still taken.
                        while (data.transitionOffset > 0 ||
                               Interlocked.Read(ref scrollPending) == 1 ||
                               Interlocked.CompareExchange(ref continueTransitionOffset, 0, -1) == 1)
                        {
                            if (Interlocked.Read(ref cancelPending) == 1)
                            {
                                break;
                            }

                            if (data.transitionOffset > 0)
                            {
                                // fastMove is local to this transition and never reset inside it.
                                // Once set, it stays on for chained steps too, even if forceScroll
                                // returns to 0.
                                if (Interlocked.Read(ref forceScroll) == 1)
                                    fastMove = true;

                                if (fastMove)
                                {
                                    data.transitionOffset -= transitionStepFast;
                                }
                                else
                                {
                                    if (data.transitionOffset <= transitionLimitMax)
                                    {
                                        data.transitionOffset -= transitionStepMiddle;
                                    }
                                    else if (data.transitionOffset <= transitionLimitMed)
                                    {
                                        data.transitionOffset -= transitionStepMin;
                                    }
                                    else
                                    {
                                        data.transitionOffset -= transitionStepMax;
                                    }
                                }

                                // Clamps an overshoot: a remaining 4 minus a fast step of 6
                                // becomes 0.
                                if (data.transitionOffset < 0)
                                    data.transitionOffset = 0;

                                // Reports the distance travelled in this step; with a step of 100
                                // and 97 remaining, that is 3. Invoke is synchronous, so each tick
                                // waits for the UI to handle the frame.
                                if (self.IsHandleCreated)
                                    self.Invoke((Delegate)new ProgressChangedFn(animationThread_ProgressChanged),
                                        transitionOffset - data.transitionOffset, false, data.scrollRequired);
                            }

                            if (data.transitionOffset == 0)
                            {
                                // A queued continuation is taken here: the final frame of this
                                // step is reported with continueMove true, and the new step length
                                // is loaded. The flag then returns to -1 so a further step can be
                                // queued.
                                if(Interlocked.Read(ref continueTransitionOffset) >= 0)
                                {
                                    lock (self.MTAObject)
                                    {
                                        data = self.transitionData;
                                    }

                                    if (self.IsHandleCreated)
                                        self.Invoke((Delegate)new ProgressChangedFn(animationThread_ProgressChanged),
                                            transitionOffset, true, data.scrollRequired);

                                    transitionOffset = data.transitionOffset;
                                    transitionLimitMax = (int)(((float)transitionOffset / 100f) * 20f);
                                    transitionLimitMed = (int)(((float)transitionOffset / 100f) * 10f);

                                    Interlocked.Exchange(ref continueTransitionOffset, -1);
                                    Interlocked.Exchange(ref scrollPending, 0);
                                }

                                // Adds a short wait while a caller is inside ContinueMoving.
                                if (Interlocked.Read(ref scrollPending) == 1)
                                    Thread.Sleep(4);
                            }

                            Thread.Sleep(2);
                        }

                        // Completion runs on the UI thread before threadAlive drops, so
                        // IsTransitionBusy stays true until the completion handlers have run.
                        if (self.IsHandleCreated)
                            self.Invoke((Delegate)new RunWorkerCompletedFn(animationThread_RunWorkerCompleted),
                                Interlocked.Read(ref cancelPending) == 1 ? true : false);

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
                // Same object as self, since StartThread passes this control as the argument.
                if (this.IsHandleCreated)
                    this.Invoke((Delegate)new RunWorkerCompletedFn(animationThread_RunWorkerCompleted), false);
            }
            finally
            {
                Interlocked.Exchange(ref threadAlive, 0);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The first callback marks the transition started, repaints
        /// synchronously and raises OnTransitionStart. Later ones either invalidate and report
        /// progress, or, with continueMove, finish the step and rebase the geometry for the next
        /// one.
        /// </summary>
        private void animationThread_ProgressChanged(int transitionValue, bool continueMove, bool scrollRequired)
        {
            this.currentTransitionPosition = transitionValue;

            if (!transitionStarted)
            {
                transitionStarted = true;
                this.Refresh();
                if (OnTransitionStart != null)
                    OnTransitionStart(moveForward);
            }
            else
            {
                if (continueMove)
                {
                    // Refresh draws the finished step's last frame at the full offset before the
                    // position is reset to 0 for the next step.
                    this.Refresh();

                    this.currentTransitionPosition = 0;

                    // When the scroll mode changes between steps, the source slot becomes the
                    // previous destination's slot and the move frame shifts by the step length.
                    // The next item beyond the destination is then captured.
                    if (this.scrollRequired != scrollRequired)
                    {
                        if (moveForward)
                        {
                            boundsFrom = boundsTo;

                            this.moveWindowLocation = new Point(this.moveWindowLocation.X, this.moveWindowLocation.Y + transitionValue);

                            CreateImageTo(this.manager.GetItemByIndex(++this.destControlIndex));
                        }
                        else
                        {
                            boundsFrom = boundsTo;

                            this.moveWindowLocation = new Point(this.moveWindowLocation.X, this.moveWindowLocation.Y - transitionValue);

                            CreateImageTo(this.manager.GetItemByIndex(--this.destControlIndex));
                        }

                        this.scrollRequired = scrollRequired;
                    }
                    else
                    {
                        if (moveForward)
                        {
                            // Same mode, with scrolling: the source slot takes the destination's
                            // slot and the canvas offset advances by the step, so the next step
                            // starts where the last frame left the view.
                            if (scrollRequired)
                            {
                                boundsFrom = boundsTo;
                                this.scrollCanvasLocation = new Point(this.scrollCanvasLocation.X, this.scrollCanvasLocation.Y + transitionValue);
                            }
                            else
                            {
                                // Same mode, without scrolling: the source slot and the move frame
                                // both shift by the step length.
                                boundsFrom = new Rectangle(boundsFrom.Left, boundsFrom.Top + transitionValue,
                                    boundsFrom.Width, boundsFrom.Height);
                                this.moveWindowLocation = new Point(this.moveWindowLocation.X, this.moveWindowLocation.Y + transitionValue);
                            }

                            CreateImageTo(this.manager.GetItemByIndex(++this.destControlIndex));
                        }
                        else
                        {
                            if (scrollRequired)
                            {
                                boundsFrom = boundsTo;
                                this.scrollCanvasLocation = new Point(this.scrollCanvasLocation.X, this.scrollCanvasLocation.Y - transitionValue);
                            }
                            else
                            {
                                boundsFrom = new Rectangle(boundsFrom.Left, boundsFrom.Top - transitionValue,
                                    boundsFrom.Width, boundsFrom.Height);
                                this.moveWindowLocation = new Point(this.moveWindowLocation.X, this.moveWindowLocation.Y - transitionValue);
                            }

                            CreateImageTo(this.manager.GetItemByIndex(--this.destControlIndex));
                        }
                    }

                    // Reports position 0 with true to mark that a new step has begun.
                    if (this.OnTransitionProgress != null)
                        this.OnTransitionProgress(this.currentTransitionPosition, moveForward, true);
                }
                else
                { 
                    this.Invalidate();
                    if (this.OnTransitionProgress != null)
                        this.OnTransitionProgress(this.currentTransitionPosition, moveForward, false);
                }
            }
        }

        /// <summary>
        /// Resets the indices so TransitionPosition reads 0, and clears transitionStarted so
        /// OnPaint returns to the static frame. The event carries the last captured controls.
        /// </summary>
        private void animationThread_RunWorkerCompleted(bool cancelled)
        {
            this.srcControlIndex = -1;
            this.destControlIndex = -1;
            this.transitionStarted = false;

            if (OnTransitionCompleted != null)
                OnTransitionCompleted(this.controlFrom, this.controlTo, this.moveForward, cancelled);
        }

        private void InitializeComponent()
        {
        }

        #endregion Private methods

    }
}
