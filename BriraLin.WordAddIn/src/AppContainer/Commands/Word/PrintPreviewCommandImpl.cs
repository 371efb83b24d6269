using System;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Availability is taken from the host's page setup command, but execution opens the add-in's
    /// own preview dialog.
    /// </summary>
    internal class PrintPreviewCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.PrintPreview"; } }

        public override string Alias { get { return "PageSetupDialog"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        /// <summary>
        /// Enabled tracks the host page setup command, not a preview command.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        /// <summary>
        /// Lookup failures are logged and leave the item available.
        /// </summary>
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
                // The dialog runs asynchronously through the manager instead of the ribbon command
                // named by Alias.
                Manager.ExecuteCommandAsync("BriraLin.Word.PrintPreviewDialog");
                base.Execute(args);
            }
        }
    }
}
