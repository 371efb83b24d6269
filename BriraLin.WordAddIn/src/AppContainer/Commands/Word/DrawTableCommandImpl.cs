/*
 * Toggle-style menu item for the host ribbon command aliased TableDrawTable. It reports a pressed
 * state, refreshes both Enabled and Pressed from the add-in module, and executes the ribbon
 * command directly.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class DrawTableCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.DrawTable"; }
        }

        public override string Alias
        {
            get { return "TableDrawTable"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        /// <summary>
        /// Returning true makes UpdateState also query IsWordRibbonCommandPressed.
        /// </summary>
        public override bool SupportPressedState
        {
            get { return true; }
        }

        public override void UpdateState()
        {
            // Enabled and Pressed are both assigned before base.UpdateState runs, and neither
            // query is wrapped in try/catch.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            if (SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(
                    this.Manager.Container,
                    Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Only availability is checked here, not the pressed state; a thrown exception is
            // logged and true is returned.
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
            // In menu edit mode the toggle is not sent and base.Execute is skipped. The call
            // passes four arguments, with no ExecuteCommand string.
            if (!this.Container.IsMenuEditMode)
            {
                // Toggle Draw Table
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false);
                base.Execute(args);
            }
        }

        #endregion
    }
}
