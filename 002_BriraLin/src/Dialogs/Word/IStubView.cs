namespace BriraLin.Dialogs.Word
{
    using BriraLin.MVP;

    /// <summary>
    /// View of the dialogs bound to StubModel, which carry their settings themselves (the Print dialog's Page Setup).
    /// </summary>
    internal interface IStubView : IView<StubModel>
    {
    }
}
