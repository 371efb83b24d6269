using BriraLin.MVP;

namespace BriraLin.Dialogs
{
    /// <summary>
    /// View of QCBViewPortForm, the number of visible quick command bar rows. The form keeps its state itself; the model is empty.
    /// </summary>
    public interface IQCBViewPortView : IView<QCBViewPortModel>
    {
    }
}
