/*
 * Menu item for the host ribbon command aliased SaveSelectionToPageNumberTop. Its Id and Alias
 * drive the enabled check, and the same pair is passed to WordExecuteRibbonCommand on execution.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class SaveSelectionPageNumberTopCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.SaveSelectionPageNumberTop"; }
        }

        public override string Alias
        {
            // Used for both the availability query and the ribbon execution.
            get { return "SaveSelectionToPageNumberTop"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Any exception from the check propagates out of UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Returned as true when the check throws, once AppLogger.Warn has recorded the
            // exception.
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
            // Menu edit mode skips everything; otherwise the ribbon command is sent before
            // base.Execute.
            if (!this.Container.IsMenuEditMode)
            {
                // Save selection to page number top
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false);
                base.Execute(args);
            }
        }

        #endregion
    }
}
