/*
 * Menu item whose enabled state comes from
 * AddinModule.CurrentInstance.IsWordRibbonCommandAvailable, checked with its Id and Alias.
 * Executing it asks the command manager to run a separate command, BriraLin.Word.BookmarkDialog,
 * instead of a ribbon command.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class BookmarkCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.Bookmark"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        /// <summary>
        /// There is no try/catch here, so an exception from the availability check propagates,
        /// unlike in GetHostCommandState.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts at true, so if the check throws, the exception is logged and the item still
            // reports itself available.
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
            // In menu edit mode nothing runs, and base.Execute is skipped as well.
            if (!this.Container.IsMenuEditMode)
            {
                // Show dialog for Bookmark
                this.Manager.ExecuteCommandAsync("BriraLin.Word.BookmarkDialog");
                base.Execute(args);
            }
        }

        #endregion
    }
}
