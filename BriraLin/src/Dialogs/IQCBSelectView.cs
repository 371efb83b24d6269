using BriraLin.MVP;

namespace BriraLin.Dialogs
{
    /// <summary>
    /// View of QCBSelectForm, the selection of the quick command bars. The form keeps its state itself; the model is empty.
    /// </summary>
    public interface IQCBSelectView : IView<QCBSelectModel>
    {
    }
}
