/*
 * Menu item for the host ribbon command aliased PageNumbersRemove. Id and Alias control its
 * enabled state and are passed directly to WordExecuteRibbonCommand when it runs.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class RemovePageNumbersCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.RemovePageNumbers"; }
        }

        public override string Alias
        {
            // Serves as the ribbon command name for both the availability query and execution.
            get { return "PageNumbersRemove"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Set before base.UpdateState; a throwing check is not caught here.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // A throwing check makes this return true after the warning is logged.
            bool state = true;
            try
            {
                state = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return state;
        }

        public override void Execute(string args)
        {
            // The four-argument ribbon call sends no ExecuteCommand string. Nothing runs in menu
            // edit mode.
            if (!this.Container.IsMenuEditMode)
            {
                // Remove Page Numbers
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false);
                base.Execute(args);
            }
        }

        #endregion
    }
}
