/*
 * Menu item whose enabled state follows IsWordRibbonCommandAvailable for its Id and Alias.
 * Executing it asks the command manager to run BriraLin.Word.FormatPageNumbersDialog, the Id
 * declared by FormatPageNumbersDialogImpl, which builds and shows the page number format dialog.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class FormatPageNumbersCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.FormatPageNumbers"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Exceptions from this check are not caught in UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // A check that throws is logged, and the item is reported as available.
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
            // Does nothing in menu edit mode. The dialog command id below must stay equal to
            // FormatPageNumbersDialogImpl.Id.
            if (!this.Container.IsMenuEditMode)
            {
                // Show PageNumberFormatDialog
                this.Manager.ExecuteCommandAsync("BriraLin.Word.FormatPageNumbersDialog");
                base.Execute(args);
            }
        }

        #endregion
    }
}
