/*
 * Menu item bound to a host ribbon command. IsWordRibbonCommandAvailable, checked with Id and
 * Alias, gives its enabled state, and Execute sends the ribbon command through
 * WordExecuteRibbonCommand with the ExecuteCommand string as an extra argument.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class MorePageNumbersCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.MorePageNumbers"; }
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
            // Only Execute uses this string; it goes in as the last argument of
            // WordExecuteRibbonCommand.
            get { return "%(nnutm)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Any exception from the availability query leaves UpdateState uncaught.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // If the query throws, a warning is logged and this default true is returned.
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
            // In menu edit mode both the ribbon call and base.Execute are skipped; otherwise the
            // ribbon call runs first.
            if (!this.Container.IsMenuEditMode)
            {
                // PageNumberBottomMoreEllipses list
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }

        #endregion
    }
}
