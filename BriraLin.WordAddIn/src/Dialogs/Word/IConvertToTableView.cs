namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Convert Text to Table dialog.
    /// </summary>
    internal interface IConvertToTableView : IView<ConvertToTableModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApply;
        event EventHandler OnUpdateTableSize;
    }
}
