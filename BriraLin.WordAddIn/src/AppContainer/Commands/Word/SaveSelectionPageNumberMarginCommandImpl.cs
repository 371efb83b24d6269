/*
 * Menu item for the host ribbon command aliased SaveSelectionToPageNumberMargin. The enabled state
 * comes from IsWordRibbonCommandAvailable, and execution calls WordExecuteRibbonCommand directly
 * with Id and Alias.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class SaveSelectionPageNumberMarginCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.SaveSelectionPageNumberMargin"; }
        }

        public override string Alias
        {
            // Identifies the ribbon command in both the availability check and the execute call.
            get { return "SaveSelectionToPageNumberMargin"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Enabled is updated before the base call, and this availability query has no
            // try/catch.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starting at true means a check that throws reports the item as available after
            // logging.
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
            // When the container is in menu edit mode, neither the ribbon command nor base.Execute
            // runs.
            if (!this.Container.IsMenuEditMode)
            {
                // Save selection to page number margin
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false);
                base.Execute(args);
            }
        }

        #endregion
    }
}
