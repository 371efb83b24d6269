/*
 * Menu item that invokes a host ribbon command. Its Id and Alias go to
 * IsWordRibbonCommandAvailable to set Enabled, and Execute passes them with ExecuteCommand to
 * WordExecuteRibbonCommand.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class PageNumberTopPageCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.PageNumberTopPage"; }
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
            // Used only as the extra argument of the ribbon call in Execute.
            get { return "%(nnut)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Exceptions from the availability query are not caught in this method.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Logged exceptions from the check leave the result at its initial true.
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
            // Skipped in menu edit mode. Otherwise the ribbon command runs with ExecuteCommand,
            // then base.Execute.
            if (!this.Container.IsMenuEditMode)
            {
                // PageNumberTopPageMoreEllipses list
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }

        #endregion
    }
}
