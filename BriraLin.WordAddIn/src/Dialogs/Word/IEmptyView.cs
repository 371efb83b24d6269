namespace BriraLin.Dialogs.Word
{
    using BriraLin.MVP;

    /// <summary>
    /// View of the dialogs that need no model of their own (EmptyPresenter).
    /// </summary>
    internal interface IEmptyView : IView<EmptyModel>
    {
    }
}
