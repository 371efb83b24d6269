using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Implements the InsertBookmark dialog's presenter.
    /// </summary>
    internal class InsertBookmarkPresenter : Presenter<IInsertBookmarkView>, IWin32Window
    {
        // private instance variables
        private InsertBookmarkModel model;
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
	    /// Initializes a new instance of the InsertBookmarkPresenter class.
	    /// </summary>
	    /// <param name="view">The InsertBookmark dialog's view.</param>
	    public InsertBookmarkPresenter(IInsertBookmarkView view) : base(view)
	    {
		    // create mmodel
		    this.model = new InsertBookmarkModel();
		    // assign models to sub-views
		    this.View.Model = model;
		    // subscribe to view events
		    this.View.OnLoaded += this.View_OnLoaded;
		    this.View.OnUnloaded += this.View_OnUnloaded;
            // Bookmark add, remove and go-to go straight to the model, with the name as typed in
            // the view.
            this.View.OnApply += this.View_OnApply;
            this.View.OnAddBookmark += this.View_OnAddBookmark;
            this.View.OnRemoveBookmark += this.View_OnRemoveBookmark;
            this.View.OnGoToBookmark += this.View_OnGoToBookmark;
            // finish
            AppLogger.Debug("InsertBookmarkPresenter: created");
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
            AppLogger.Debug("InsertBookmarkPresenter: loaded");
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
        /// Handles the OnAddBookmark event from the associated view.
        /// </summary>
        /// <param name="bookmarkName">The name of the bookmark to add.</param>
        private void View_OnAddBookmark(string bookmarkName)
        {
            this.model.AddBookmark(bookmarkName);
        }
        /// <summary>
        /// Handles the OnRemoveBookmark event from the associated view.
        /// </summary>
        /// <param name="bookmarkName">The name of the bookmark to remove.</param>
        private void View_OnRemoveBookmark(string bookmarkName)
        {
            this.model.RemoveBookmark(bookmarkName);
        }
        /// <summary>
        /// Handles the OnGoToBookmark event from the associated view.
        /// </summary>
        /// <param name="bookmarkName">The name of the bookmark to go to.</param>
        private void View_OnGoToBookmark(string bookmarkName)
        {
            this.model.GoToBookmark(bookmarkName);
        }
        /// <summary>
        /// Handles the OnApply event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnApply(object sender, System.EventArgs e)
        {
            AppLogger.Debug("InsertBookmarkPresenter: Apply");
            // Apply failures are only logged. The user sees no message, and the dialog's flow
            // continues.
            try
            {
                this.model.Apply();
            }
            catch (System.Exception error)
            {
                // log error
                AppLogger.Error("InsertBookmarkPresenter.Apply: failed", error);
            }
        }
    }
}
