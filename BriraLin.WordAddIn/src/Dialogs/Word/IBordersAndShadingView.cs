namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Borders and Shading dialog (borders, page border and shading tabs).
    /// </summary>
    internal interface IBordersAndShadingView : IView<BordersAndShadingModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApplySettings;
        event BordersSettingsChanged_EventHandler OnBordersSettingsChanged;
        event BordersStyleChanged_EventHandler OnBordersStyleChanged;
        event BordersColorChanged_EventHandler OnBordersColorChanged;
        event BordersWidthChanged_EventHandler OnBordersWidthChanged;
        event BordersStateChanged_EventHandler OnBordersStateChanged;
        event BordersApplyToChanged_EventHandler OnBordersApplyToChanged;
        event BordersSettingsChanged_EventHandler OnPageBordersSettingsChanged;
        event BordersStyleChanged_EventHandler OnPageBordersStyleChanged;
        event BordersColorChanged_EventHandler OnPageBordersColorChanged;
        event BordersWidthChanged_EventHandler OnPageBordersWidthChanged;
        event BordersStateChanged_EventHandler OnPageBordersStateChanged;
        event PageBordersApplyToChanged_EventHandler OnPageBordersApplyToChanged;
        event BordersStyleChanged_EventHandler OnShadingStyleChanged;
        event ShadingColorChanged_EventHandler OnShadingColorChanged;
        event ShadingApplyToChanged_EventHandler OnShadingApplyToChanged;
        event BordersDistanceChanged_EventHandler OnBordersDistanceChanged;
        event PageBordersDistanceChanged_EventHandler OnPageBordersDistanceChanged;
        void UpdateBordersState(bool updateSettings);
        void UpdatePageBordersState(bool updateSettings);
    }
}
