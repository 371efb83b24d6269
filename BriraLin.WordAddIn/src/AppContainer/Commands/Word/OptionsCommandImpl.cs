/*
 * Binds the menu item to a Word ribbon command identified by Id alone; Alias is null, and that
 * null is what reaches the add-in module in each call. The module supplies availability to
 * UpdateState and GetHostCommandState. Outside menu edit mode, Execute runs the command and then
 * the base handler.
 */
namespace BriraLin.AppContainer.Commands.Word
{
    internal class OptionsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.Options"; } }

        public override string Alias { get { return null; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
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
                // Logged, not rethrown; the command is then reported as available.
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
