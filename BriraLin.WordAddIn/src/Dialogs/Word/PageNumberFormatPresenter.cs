using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Implements the PageNumberFormat dialog's presenter.
    /// </summary>
    internal class PageNumberFormatPresenter : Presenter<IPageNumberFormatView>, IWin32Window
    {
        // private instance variables
        private PageNumberFormatModel model;
        /// <summary>
        /// Static, so one value is shared by every instance of this presenter.
        /// </summary>
        static long formDrawing = 0;
        // state flags
        private bool loaded = false;
        // other private members
        private Form parentForm = null;
        /// <summary>
        /// Stays Zero until OnLoaded, so owner-window calls made earlier have no owner.
        /// </summary>
        private System.IntPtr parentFormHandle = System.IntPtr.Zero;

	    /// <summary>
	    /// Initializes a new instance of the PageNumberFormatPresenter class.
	    /// </summary>
	    /// <param name="view">The PageNumberFormat dialog's view.</param>
	    public PageNumberFormatPresenter(IPageNumberFormatView view) : base(view)
	    {
		    // create mmodel
		    this.model = new PageNumberFormatModel();
		    // assign models to sub-views
		    this.View.Model = model;
		    // subscribe to view events
		    this.View.OnLoaded += this.View_OnLoaded;
		    this.View.OnUnloaded += this.View_OnUnloaded;
            // Only load, unload and apply are wired. All format choices reach the model through
            // the view's bound model.
            this.View.OnApply += this.View_OnApply;
            // finish
            AppLogger.Debug("PageNumberFormatPresenter: created");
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
            AppLogger.Debug("PageNumberFormatPresenter: loaded");
            // remember we received the OnLoaded event
            this.loaded = true;
            // remember the form
            this.parentFormHandle = ((Form)sender).Handle;
            // init the model internal data
            this.model.InitializeInternalData();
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
            AppLogger.Debug("PageNumberFormatPresenter: Apply");
            // Apply failures are only logged. The user sees no message.
            try
            {
                this.model.Apply();
            }
            catch (System.Exception error)
            {
                // log error
                AppLogger.Error("PageNumberFormatPresenter.Apply: failed", error);
            }
        }
    }
}
