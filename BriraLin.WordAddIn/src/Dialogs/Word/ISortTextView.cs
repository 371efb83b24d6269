namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the paragraph quick-format task pane.
    /// </summary>
    internal interface ISortTextView : IView<SortTextModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApplyStyle;
        event StyleAction_EventHandler OnStyleAction;
        event UpdateSelection_Callback OnUpdateSelection;
        event UpdateIndent_Callback OnUpdateIndent;
        event ParagraphUpdate_Callback OnParagraphUpdate;
        event UpdateAlignment_Callback OnUpdateAlignment;
        event UpdateLineSpacing_Callback OnUpdateLineSpacing;
        event EventHandler OnUpdateShowFormatting;
        event SortTextThemeColorChanged_EventHandler OnThemeColorChanged;
    }
}
