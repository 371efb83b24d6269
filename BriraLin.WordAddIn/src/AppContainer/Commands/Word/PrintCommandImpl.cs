/*
 * Takes its availability from the Word ribbon command aliased PageSetupDialog. Execute instead
 * opens the add-in's own print dialog by asking the manager to run BriraLin.Word.PrintDialog, the
 * Id of PrintDialogImpl. Nothing runs in menu edit mode.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class PrintCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.Print"; } }

        public override string Alias { get { return "PageSetupDialog"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
            // Re-queried on every state refresh; unlike in GetHostCommandState, an exception here
            // is not caught.
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                Manager.ExecuteCommandAsync("BriraLin.Word.PrintDialog");
                base.Execute(args);
            }
        }
    }
}
