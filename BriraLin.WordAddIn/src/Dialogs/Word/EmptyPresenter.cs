using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Implements the Empty dialog's presenter.
    /// </summary>
    internal class EmptyPresenter : Presenter<IEmptyView>
    {
	    /// <summary>
	    /// Initializes a new instance of the EmptyPresenter class.
	    /// </summary>
	    /// <param name="view">The Empty dialog's view.</param>
	    public EmptyPresenter(IEmptyView view) : base(view)
	    {
		    // create model
		    this.View.Model = new EmptyModel();
		    // finish
		    AppLogger.Debug("EmptyPresenter: created");
	    }
    }
}
