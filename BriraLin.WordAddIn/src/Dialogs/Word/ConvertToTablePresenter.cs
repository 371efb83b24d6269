using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Implements the ConvertToTable dialog's presenter.
    /// </summary>
    internal class ConvertToTablePresenter : Presenter<IConvertToTableView>, IWin32Window
    {
        // private instance variables
        private ConvertToTableModel model;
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
	    /// Initializes a new instance of the ConvertToTablePresenter class.
	    /// </summary>
	    /// <param name="view">The ConvertToTable dialog's view.</param>
	    public ConvertToTablePresenter(IConvertToTableView view) : base(view)
	    {
		    // create mmodel
		    this.model = new ConvertToTableModel();
		    // assign models to sub-views
		    this.View.Model = model;
		    // subscribe to view events
		    this.View.OnLoaded += this.View_OnLoaded;
		    this.View.OnUnloaded += this.View_OnUnloaded;
            this.View.OnApply += this.View_OnApply;
            // Table size updates are forwarded with no arguments. The model works out rows and
            // columns from its own state.
            this.View.OnUpdateTableSize += this.View_OnUpdateTableSize;
            // finish
            AppLogger.Debug("ConvertToTablePresenter: created");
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
            AppLogger.Debug("ConvertToTablePresenter: loaded");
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
            AppLogger.Debug("ConvertToTablePresenter: Apply");
            // Apply failures are only logged. The user sees no message.
            try
            {
                this.model.Apply();
            }
            catch (System.Exception error)
            {
                // log error
                AppLogger.Error("ConvertToTablePresenter.Apply: failed", error);
            }
        }
        /// <summary>
        /// Handles the OnUpdateTableSize event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnUpdateTableSize(object sender, System.EventArgs e)
        {
            this.model.UpdateTableSize();
        }
    }
}
