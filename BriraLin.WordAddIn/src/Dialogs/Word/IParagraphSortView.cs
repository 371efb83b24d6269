namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Sort Text dialog.
    /// </summary>
    internal interface IParagraphSortView : IView<ParagraphSortModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApplyParagraphSort;
        event SortDirectionChanged_EventHandler OnSortDirectionChanged;
        event DropDownItemChanged_EventHandler OnDropDownItemChanged;
    }
}
