namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Styles and Apply Styles task panes.
    /// </summary>
    internal interface IFontStylesView : IView<FontStylesModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApplyStyle;
        event EventHandler OnViewShown;
        event StyleAction_EventHandler OnStyleAction;
        event UpdateSelection_Callback OnUpdateSelection;

        void RefreshSelectedStyle();
    }
}
