/*
 * Forwards an add-in menu item to the Word ribbon command named in Alias. Enabled in UpdateState
 * and the value of GetHostCommandState both come from the availability check on
 * AddinModule.CurrentInstance. Execute runs the Word command with the same Id and Alias before the
 * base implementation.
 */
using System;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class MoreColumnsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.MoreColumns";
        public override string Alias => "ColumnsDialog";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // This stays true if the check throws, so a failure enables rather than disables the
            // item.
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
            // Nothing runs in menu edit mode.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}
