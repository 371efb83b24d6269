namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Paste Special dialog.
    /// </summary>
    internal interface IPasteSpecialView : IView<PasteSpecialModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnPaste;
        bool PasteAsLink { get; }
        int SelectedFormatIndex { get; }
        bool DisplayAsIcon { get; }
    }
}
