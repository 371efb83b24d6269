/*
 * Binds a main-menu item to a Word ribbon command named by Id and Alias, handing both, with the
 * manager's container, to the add-in module. GetHostCommandState asks the module whether that
 * command is available. Execute runs the command and then the base handler, and skips both while
 * the menu is in edit mode.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class ClipboardCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.Clipboard"; } }

        public override string Alias { get { return "ShowClipboard"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
            // Always enabled; the module's availability answer is not consulted here.
            Enabled = true;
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
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false);
                base.Execute(args);
            }
        }
    }
}
