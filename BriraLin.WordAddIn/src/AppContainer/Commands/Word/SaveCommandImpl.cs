/*
 * Binds the menu item to Word's FileSave ribbon command. The add-in module decides availability in
 * UpdateState and GetHostCommandState and runs the command in Execute, which then calls the base
 * handler. No ExecuteCommand string is passed, unlike Share, which uses the same alias.
 */
namespace BriraLin.AppContainer.Commands.Word
{
    internal class SaveCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.Save"; } }

        public override string Alias { get { return "FileSave"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
            // An exception from this query escapes UpdateState and skips base.UpdateState.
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
            catch (System.Exception ex)
            {
                // Logged and suppressed, leaving the initial true as the result.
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
