/*
 * Routes the menu item to Word's Cut ribbon command through the add-in module. UpdateState and
 * GetHostCommandState take availability from the same module query. Unless the menu is in edit
 * mode, Execute runs the ribbon command and then the base handler.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class CutCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.Cut"; } }

        public override string Alias { get { return "Cut"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
            // An exception from this query leaves UpdateState before base.UpdateState runs.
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
                // The exception is logged and isAvailable keeps its initial true.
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
