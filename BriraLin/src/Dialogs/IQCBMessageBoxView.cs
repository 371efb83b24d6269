using BriraLin.MVP;

namespace BriraLin.Dialogs
{
    /// <summary>
    /// View of MessageBoxForm, the themed message box. The form keeps its state itself; the model is empty.
    /// </summary>
    public interface IQCBMessageBoxView : IView<QCBMessageBoxModel>
    {
    }
}
