namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Page Setup dialog (margins, paper, layout).
    /// </summary>
    internal interface IPageSetup2View : IView<PageSetup2Model>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event PageSetupSettingsChanged_EventHandler OnApplySettings;
    }
}
