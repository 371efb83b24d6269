/*
 * Main-menu command that opens the search navigation pane by asking the manager to run that pane's
 * command asynchronously, then runs the base Execute; availability comes from the add-in's ribbon
 * check.
 */
namespace BriraLin.AppContainer.Commands.Word
{
    internal class SearchNavigationCommandImpl : MainMenuItemCommandBase
    {
        #region Public Methods

        public override string Id
        {
            get
            {
                return "BriraLin.Word.SearchNavigation";
            }
        }

        public override string Alias
        {
            get
            {
                return null;
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.MainMenuItem;
            }
        }

        #endregion

        #region Public Methods

        public override void UpdateState()
        {
             // Always enabled before the base update runs.
             Enabled = true;
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool cmdState = true;
            // If the ribbon availability check throws, the exception is logged and the command is
            // reported as available.
            try { cmdState = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (System.Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return cmdState;
        }

        public override void Execute(string args)
        {
            // In menu edit mode Execute does nothing, neither the pane command nor the base.
            if (!Container.IsMenuEditMode)
            {
                Manager.ExecuteCommandAsync("BriraLin.Word.SearchNavigationPane");
                base.Execute(args);
            }
        }
        #endregion
    }
}
