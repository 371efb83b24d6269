namespace BriraLin.Dialogs.Word
{
    // Delegates of the Page Setup, Print and Print Preview views that carry the page setup that
    // PrintSetup describes.

    internal delegate void PageSetupSettingsChanged_EventHandler(object sender, PrintSetup.PrintSettings printSettings, PrintSetup.ApplyToScope applyTo);
    internal delegate void ViewPrintPageSetupChanged_EventHandler(object sender, PrintSetup.PrintSettings printSettings, PrintSetup.ApplyToScope applyTo);
}
