using BriraLin.MVP;

namespace BriraLin.Dialogs
{
    /// <summary>
    /// View of QCBCreateForm, the editor of a quick command bar. The form keeps its state itself; the model is empty.
    /// </summary>
    public interface IQCBCreateView : IView<QCBCreateModel>
    {
    }
}
