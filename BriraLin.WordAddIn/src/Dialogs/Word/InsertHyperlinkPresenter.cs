using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Implements the InsertHyperlink dialog's presenter.
    /// </summary>
    internal class InsertHyperlinkPresenter : Presenter<IInsertHyperlinkView>, IWin32Window
    {
        // private instance variables
        private InsertHyperlinkModel model;
        /// <summary>
        /// Static, so one value is shared by every instance of this presenter.
        /// </summary>
        static long formDrawing = 0;
        // state flags
        private bool loaded = false;
        // other private members
        private Form parentForm = null;
        private System.IntPtr parentFormHandle = System.IntPtr.Zero;
	    /// <summary>
	    /// Initializes a new instance of the InsertHyperlinkPresenter class.
	    /// </summary>
	    /// <param name="view">The InsertHyperlink dialog's view.</param>
	    public InsertHyperlinkPresenter(IInsertHyperlinkView view) : base(view)
	    {
		    // create mmodel
		    this.model = new InsertHyperlinkModel();
		    // assign models to sub-views
		    this.View.Model = model;
		    // subscribe to view events
		    this.View.OnLoaded += this.View_OnLoaded;
		    this.View.OnUnloaded += this.View_OnUnloaded;
            this.View.OnApply += this.View_OnApply;
            this.View.OnInitModel += this.View_OnInitModel;
            // finish
            AppLogger.Debug("InsertHyperlinkPresenter: created");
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
            AppLogger.Debug("InsertHyperlinkPresenter: loaded");
            // remember we received the OnLoaded event
            this.loaded = true;
            // remember the form
            this.parentForm = (Form)sender;
            // Reading Form.Handle creates the window handle if needed, and owner calls use it from
            // here on.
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
            // The closing form is passed to the model. The "as" cast gives null if the sender is
            // not a Form.
            this.model.Unload(sender as Form);
        }
        /// <summary>
        /// Handles the OnApply event from the associated view.
        /// </summary>
        /// <param name="tabIndex">The current tab index.</param>
        /// <param name="selectedIndex">The current selected index.</param>
        private void View_OnApply(int tabIndex, int selectedIndex)
        {
            AppLogger.Debug("InsertHyperlinkPresenter: Apply");
            try
            {
                // Tab 2 is the one that creates a new document, so its name is checked before the
                // model is called.
                if (tabIndex == 2)
                {
                    if (string.IsNullOrEmpty(this.model.NewDocumentName))
                    {
                        MessageBoxForm.ShowMessageBox(this.parentForm as IDialogBase, "The file name cannot be empty.", "Information", System.Drawing.ContentAlignment.MiddleLeft);
                        return;
                    }
                    // Matched case-insensitively on the last extension only. "a.doc.LNK" is
                    // caught, while "a.lnk.docx" goes through to Apply.
                    if (System.IO.Path.GetExtension(this.model.NewDocumentName).ToLower() == ".lnk")
                    {
                        return;
                    }
                }
                this.model.Apply(tabIndex, selectedIndex);
            }
            catch (System.Exception error)
            {
                // log error
                AppLogger.Error("InsertHyperlinkPresenter.Apply: failed", error);
            }
        }

        /// <summary>
        /// Handles the OnInitModel event from the associated view.
        /// </summary>
        /// <param name="data">The type of model data to initialize.</param>
        /// <param name="result">Whether the requested data was found.</param>
        private void View_OnInitModel(object data, ref bool result)
        {
            // initialize flag
            result = false;
            // evaluate the type of model to initialize
            switch ((int)data)
            {
                case 0:
                    // The file search reports nothing back, so result stays false for this case.
                    this.model.FindFiles();
                    break;
                case 1:
                    result = this.model.FindHeadings();
                    break;
                case 2:
                    result = this.model.FindBookmarks();
                    break;
            }
        }
    }
}
