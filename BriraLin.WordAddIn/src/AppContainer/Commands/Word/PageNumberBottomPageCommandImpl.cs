/*
 * Menu item for a host ribbon command. Enabled tracks IsWordRibbonCommandAvailable for Id and
 * Alias, and execution goes straight to WordExecuteRibbonCommand with ExecuteCommand appended as
 * the fifth argument.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class PageNumberBottomPageCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.PageNumberBottomPage"; }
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
            // Read only by Execute, which forwards it unchanged to WordExecuteRibbonCommand.
            get { return "%(nnub)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // No exception handling here, in contrast to GetHostCommandState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // A check that throws leaves this at true; the exception is logged through
            // AppLogger.Warn.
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
            // Nothing happens in menu edit mode; otherwise the ribbon command is sent before
            // base.Execute.
            if (!this.Container.IsMenuEditMode)
            {
                // PageNumberBottomPageMinusText list
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }

        #endregion
    }
}
