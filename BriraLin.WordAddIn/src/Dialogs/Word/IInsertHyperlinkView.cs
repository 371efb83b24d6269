namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Insert Hyperlink dialog.
    /// </summary>
    internal interface IInsertHyperlinkView : IView<InsertHyperlinkModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event HyperlinkApply_EventHandler OnApply;
        event InitModel_EventHandler OnInitModel;
    }
}
