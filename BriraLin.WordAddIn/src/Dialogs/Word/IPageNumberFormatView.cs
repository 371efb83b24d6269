namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Page Number Format dialog.
    /// </summary>
    internal interface IPageNumberFormatView : IView<PageNumberFormatModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApply;
    }
}
