/*
 * Menu item for the host ribbon command aliased SaveSelectionToPageNumberBottom. The Id and Alias
 * pair decides availability and is handed to WordExecuteRibbonCommand when the item runs.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class SaveSelectionPageNumberBottomCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.SaveSelectionPageNumberBottom"; }
        }

        public override string Alias
        {
            // The same alias is used for the availability query and the ribbon execution.
            get { return "SaveSelectionToPageNumberBottom"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Refreshes Enabled ahead of base.UpdateState, without catching exceptions from the
            // query.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // When the availability check throws, the warning is logged and true is reported.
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
            // In menu edit mode the save command is not sent and base.Execute is not called;
            // otherwise the ribbon call comes first.
            if (!this.Container.IsMenuEditMode)
            {
                // Save selection to page number bottom
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false);
                base.Execute(args);
            }
        }

        #endregion
    }
}
