/*
 * Menu item that forwards to a host ribbon command. Id and Alias feed the availability check that
 * sets Enabled, and Execute invokes WordExecuteRibbonCommand with the additional ExecuteCommand
 * value rather than routing through the command manager.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class PageMarginsCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.PageMargins"; }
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
            // Passed to WordExecuteRibbonCommand in Execute; the enabled checks ignore it.
            get { return "%(nnup)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Enabled is refreshed first and base.UpdateState second; a throwing check propagates
            // out of this method.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Default returned when IsWordRibbonCommandAvailable throws, after AppLogger.Warn
            // records the exception.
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
            // Edit mode blocks execution; outside it, the ribbon command is sent and then
            // base.Execute runs.
            if (!this.Container.IsMenuEditMode)
            {
                // PageNumberPageMargins list
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }

        #endregion
    }
}
