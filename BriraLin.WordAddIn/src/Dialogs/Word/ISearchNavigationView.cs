namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the search navigation task pane.
    /// </summary>
    internal interface ISearchNavigationView : IView<SearchNavigationModel>
    {
        event OnLoadNavigationPane_EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler ViewShown;
        event SearchExecute_EventHandler OnSearch;
        event SearchExecute2_EventHandler OnSearch2;
        event EventHandler OnClearSearch;
        event SearchTabChanged_EventHandler OnSearchTabChanged;
        event SearchResultSelected_EventHandler OnSearchResultSelected;
        event SearchResultSelected_EventHandler OnHeadingResultSelected;
        event SearchResultSelected_EventHandler OnPageResultSelected;
        event FindTextBoxChanged_EventHandler OnTextBoxChanged;
        event UpdateSelection_Callback OnUpdateSelection;
        event DocumentUpdate_EventHandler OnDocumentUpdate;
        event DocumentComplete_EventHandler OnDocumentComplete;

        void OnUpdateResultPosition(int value, bool forward);
    }
}
