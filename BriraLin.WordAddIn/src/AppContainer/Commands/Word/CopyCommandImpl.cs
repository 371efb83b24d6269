/*
 * Binds the menu item to the Word ribbon command aliased Copy, using the add-in module both to
 * report availability and to run the command. UpdateState and GetHostCommandState make the same
 * availability query, and Execute does nothing in menu edit mode.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class CopyCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.Copy"; } }

        public override string Alias { get { return "Copy"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
            // Not wrapped in a try block, so a failing query here propagates to the caller.
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts true, so a failed query reports the command as available.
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
