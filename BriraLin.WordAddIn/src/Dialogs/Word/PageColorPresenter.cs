using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Implements the PageColor dialog's presenter.
    /// </summary>
    internal class PageColorPresenter : Presenter<IPageColorView>, IWin32Window
    {
        // private instance variables
        private PageColorModel model;
        // other private members
        private Form parentForm = null;
        /// <summary>
        /// Stays Zero until OnLoaded, so owner-window calls made earlier have no owner.
        /// </summary>
        private System.IntPtr parentFormHandle = System.IntPtr.Zero;
        /// <summary>
        /// Initializes a new instance of the PageColorPresenter class.
        /// </summary>
        /// <param name="view">The PageColor dialog's view.</param>
        public PageColorPresenter(IPageColorView view) : base(view)
        {
            // create mmodel
            this.model = new PageColorModel();
            // assign models to sub-views
            this.View.Model = model;
            // subscribe to view events
            this.View.OnLoaded += this.View_OnLoaded;
            // There is no Apply event. Each colour change goes to the model as soon as the view
            // raises it.
            this.View.OnPageColorChanged += this.View_OnPageColorChanged;
            // finish
            AppLogger.Debug("PageColorPresenter: created");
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
            AppLogger.Debug("PageColorPresenter: loaded");
            // remember the form
            this.parentFormHandle = ((Form)sender).Handle;
            // init the model internal data
            this.View.Model.InitializeInternalData();
        }
        /// <summary>
        /// Handles the PageColorChanged event from the associated view.
        /// </summary>
        /// <param name="color">The new page color.</param>
        private void View_OnPageColorChanged(Color color)
        {
            // Called once per change event, so picking several colours in a row sets each of them
            // in turn.
            this.model.SetPageColor(color);
        }
    }
}
