/*
 * Exposes a custom-margins entry whose enabled state comes from Word's availability check for its
 * Id and Alias. Execute does not run a Word ribbon command itself. Outside menu edit mode it
 * dispatches the add-in command BriraLin.Word.PageSetup2Dialog with the argument "1" through
 * Manager, then calls the base implementation.
 */
using System;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class CustomMarginsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.CustomMargins";
        public override string Alias => "MarginsCustomMargins";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Defaults to true, so an exception from the check is logged and the item stays
            // enabled.
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                Manager.ExecuteCommandAsync("BriraLin.Word.PageSetup2Dialog", "1");
                base.Execute(args);
            }
        }
    }
}
