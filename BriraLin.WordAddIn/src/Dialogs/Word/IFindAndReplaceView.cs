namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Find / Replace / Go To task pane.
    /// </summary>
    internal interface IFindAndReplaceView : IView<FindAndReplaceModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApplySettings;
        event FindTextBoxChanged_EventHandler OnTextBoxChanged;
        event FindInChanged_EventHandler OnFindInChanged;
        event EventHandler OnFindNext;
        event EventHandler OnFindReplaceNext;
        event EventHandler OnReplace;
        event EventHandler OnReplaceAll;
        event GotoActionChanged_EventHandler OnGotoActionChanged;
        event EventHandler OnGotoPrevious;
        event EventHandler OnGotoNext;
        event EventHandler OnUpdateSelection;
        bool IsCommandEnabled(string id);
        void OnSelectionUpdated();
    }
}
