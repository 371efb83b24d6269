namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Page Color dialog.
    /// </summary>
    internal interface IPageColorView : IView<PageColorModel>
    {
        event EventHandler OnLoaded;
        event PageColorChanged_EventHandler OnPageColorChanged;
    }
}
