/*
 * Menu item whose enabled state follows IsWordRibbonCommandAvailable for its Id and Alias.
 * Executing it asks the command manager to run BriraLin.Word.HyperlinkDialog, the Id declared by
 * InsertHyperlinkDialogImpl, which hosts the insert hyperlink dialog.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class HyperlinkCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.Hyperlink"; }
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
            // Assigned before base.UpdateState, with no handling for an exception from the check.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Stays true when the check throws, after the exception is logged.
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
            // In menu edit mode nothing happens. The queued id must match
            // InsertHyperlinkDialogImpl.Id for the two commands to connect.
            if (!this.Container.IsMenuEditMode)
            {
                // Show InsertHyperlinkDialog
                this.Manager.ExecuteCommandAsync("BriraLin.Word.HyperlinkDialog");
                base.Execute(args);
            }
        }

        #endregion
    }
}
