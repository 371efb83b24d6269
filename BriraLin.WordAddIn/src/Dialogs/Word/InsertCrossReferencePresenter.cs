using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Implements the InsertCrossReference dialog's presenter.
    /// </summary>
    internal class InsertCrossReferencePresenter : Presenter<IInsertCrossReferenceView>, IWin32Window
    {
        // private instance variables
        private InsertCrossReferenceModel model;
        /// <summary>
        /// Static, so every open cross-reference presenter shares one drawing flag. A second dialog
        /// can reset it for the first.
        /// </summary>
        static long formDrawing = 0;
        // state flags
        private bool loaded = false;
        // other private members
        private Form parentForm = null;
        private System.IntPtr parentFormHandle = System.IntPtr.Zero;
        // timer that waits for the initial drawing to complete before doing anything
        private System.Windows.Forms.Timer loadTimer = null;
	    /// <summary>
	    /// Initializes a new instance of the InsertCrossReferencePresenter class.
	    /// </summary>
	    /// <param name="view">The InsertCrossReference dialog's view.</param>
	    public InsertCrossReferencePresenter(IInsertCrossReferenceView view) : base(view)
	    {
		    // create timer
		    this.loadTimer = new Timer();
		    // Polls every 100 ms. Each tick checks whether the view has finished showing before
		    // any heavy work starts.
		    this.loadTimer.Interval = 100;
		    this.loadTimer.Tick += this.LoadTimer_Tick;
		    // create mmodel
		    this.model = new InsertCrossReferenceModel();
		    // assign models to sub-views
		    this.View.Model = model;
		    // subscribe to view events
		    this.View.OnLoaded += this.View_OnLoaded;
            this.View.OnInitModel += this.View_OnInitModel;
            this.View.OnUnloaded += this.View_OnUnloaded;
            this.View.OnApply += this.View_OnApply;
            this.View.OnViewShown += this.View_OnViewShown;
            // mark the form as drawing until the view has been shown
            System.Threading.Interlocked.Exchange(ref formDrawing, 1);
            // finish
            AppLogger.Debug("InsertCrossReferencePresenter: created");
	    }

        /// <summary>
        /// Gets the HWND of the associated view.
        /// </summary>
        public System.IntPtr Handle
        {
            get
            {
                return this.parentFormHandle;
            }
        }

        /// <summary>
        /// Handles the OnLoaded event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnLoaded(object sender, System.EventArgs e)
        {
            AppLogger.Debug("InsertCrossReferencePresenter: loaded");
            // remember we received the OnLoaded event
            this.loaded = true;
            // remember the form
            this.parentForm = (Form)sender;
            this.parentFormHandle = this.parentForm.Handle;
            // init the model internal data
            this.View.Model.InitializeInternalData();
        }

        /// <summary>
        /// Handles the OnInitModel event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnInitModel(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Handles the OnViewShown event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnViewShown(object sender, System.EventArgs e)
        {
            // Cleared with Interlocked, to match the Interlocked.Read in the timer tick.
            System.Threading.Interlocked.Exchange(ref formDrawing, 0);
        }

        /// <summary>
        /// Handles the OnUnloaded event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnUnloaded(object sender, System.EventArgs e)
        {
            this.model.Unload();
        }

        /// <summary>
        /// Handles the OnApply event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnApply(object sender, System.EventArgs e)
        {
            try
            {
                this.model.Apply();
            }
            catch(System.Exception error)
            {
                // This one COM error code from Apply is reported as an empty reference. Any other
                // error shows its own message.
                if (error.HResult == -2146824090)
                {
                    // parentForm is cast to IDialogBase with "as", so a form without that
                    // interface passes null here.
                    MessageBoxForm.ShowMessageBox(this.parentForm as IDialogBase, "The requested reference is empty.", "Information", System.Drawing.ContentAlignment.MiddleLeft);
                }
                else
                {
                    MessageBoxForm.ShowMessageBox(this.parentForm as IDialogBase, error.Message, "Error", System.Drawing.ContentAlignment.MiddleLeft);
                }
            }
        }
        /// <summary>
        /// Handles the Tick event for the internal load timer.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void LoadTimer_Tick(object sender, System.EventArgs e)
        {
            // Interlocked.Read is used because a long read is not guaranteed to be atomic. Only a
            // cleared flag proceeds.
            if (System.Threading.Interlocked.Read(ref formDrawing) == 0)
            {
                // The timer is stopped first, so initialisation runs at most once per start.
                this.loadTimer.Stop();
                bool result = false;
                try
                {
                    this.View.Model.InitializeInternalData();
                    result = true;
                }
                catch (System.Exception error)
                {
                    // Errors are logged and swallowed so the message below is still posted.
                    AppLogger.Warn("Suppressed exception", error);
                }
                // Posts rather than sends, so the dialog handles the notice after the current tick
                // returns. wParam carries result as 1 or 0.
                BriraLin.Common.Win32.PostMessage(this.parentFormHandle, 21126u, (result ? (System.IntPtr)1 : System.IntPtr.Zero), System.IntPtr.Zero);
            }
        }
    }
}
