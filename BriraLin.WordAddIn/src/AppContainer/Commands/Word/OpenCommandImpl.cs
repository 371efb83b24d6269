/*
 * Binds the menu item to Word's FileOpenUsingBackstage ribbon command through the add-in module,
 * which answers availability for UpdateState and GetHostCommandState and carries out Execute.
 * Execute passes false as the fourth argument and then calls the base handler, and does neither in
 * menu edit mode.
 */
using System;
namespace BriraLin.AppContainer.Commands.Word
{
    internal class OpenCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.Open"; } }

        public override string Alias { get { return "FileOpenUsingBackstage"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
            // Enabled mirrors the module's answer on every state refresh, before the base update
            // runs.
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
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false);
                base.Execute(args);
            }
        }
    }
}
