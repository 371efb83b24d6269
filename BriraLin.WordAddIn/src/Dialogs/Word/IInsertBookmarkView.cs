namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Bookmark dialog.
    /// </summary>
    internal interface IInsertBookmarkView : IView<InsertBookmarkModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApply;
        event BookmarkAction_EventHandler OnAddBookmark;
        event BookmarkAction_EventHandler OnRemoveBookmark;
        event BookmarkAction_EventHandler OnGoToBookmark;
    }
}
