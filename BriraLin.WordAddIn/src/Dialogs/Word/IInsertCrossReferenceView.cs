namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Insert Cross-reference task pane.
    /// </summary>
    internal interface IInsertCrossReferenceView : IView<InsertCrossReferenceModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnInitModel;
        event EventHandler OnUnloaded;
        event EventHandler OnApply;
        event EventHandler OnViewShown;
    }
}
