/*
 * Menu item for the host ribbon command aliased SaveSelectionToPageNumberGallery. Availability is
 * read with Id and Alias, and Execute sends the same pair to WordExecuteRibbonCommand without an
 * ExecuteCommand string.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class SaveSelectionPageNumberGalleryCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.SaveSelectionPageNumberGallery"; }
        }

        public override string Alias
        {
            // Passed alongside Id to every availability check and to the ribbon execution.
            get { return "SaveSelectionToPageNumberGallery"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // An exception from IsWordRibbonCommandAvailable escapes this method.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // The fallback true is returned when the check throws, with the exception logged.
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
            // Execution is suppressed in menu edit mode; otherwise base.Execute follows the ribbon
            // call.
            if (!this.Container.IsMenuEditMode)
            {
                // Save selection to page number gallery
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false);
                base.Execute(args);
            }
        }

        #endregion
    }
}
