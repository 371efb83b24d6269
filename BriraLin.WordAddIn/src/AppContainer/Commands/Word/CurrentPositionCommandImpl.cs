/*
 * Menu item that runs a host ribbon command directly. Availability is checked with Id and Alias,
 * and Execute calls WordExecuteRibbonCommand with the extra ExecuteCommand string instead of
 * queuing another add-in command.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class CurrentPositionCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.CurrentPosition"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }
        /// <summary>
        /// This is the id of the word ribbon command that upon execution will open a list of options.
        /// </summary>
        public override string ExecuteCommand
        {
            // Execute passes this as the fifth argument of WordExecuteRibbonCommand; the
            // availability checks never use it.
            get { return "%(nnuc)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Not guarded by try/catch, so a check that throws escapes UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // True is the fallback when the check throws; the exception is logged, not rethrown.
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
            // Skipped in menu edit mode, so neither the ribbon command nor base.Execute runs;
            // otherwise the ribbon call is made before base.Execute.
            if (!this.Container.IsMenuEditMode)
            {
                // PageNumberCurrentPositionPage list
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }

        #endregion
    }
}
