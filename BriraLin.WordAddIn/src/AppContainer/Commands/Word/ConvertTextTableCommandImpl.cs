/*
 * Menu item tied to the host ribbon command with alias ConvertTextToTable. That alias and the Id
 * decide whether it is enabled, while executing it hands off to the command registered under
 * BriraLin.Word.ConvertTextTableDialog through the command manager.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class ConvertTextTableCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.ConvertTextTable"; }
        }

        public override string Alias
        {
            get { return "ConvertTextToTable"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        /// <summary>
        /// Enabled is assigned before base.UpdateState runs, and an exception from the availability
        /// check is not caught here.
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
            // Because it starts at true, a check that throws yields true after a logged warning.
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
            // When the container is in menu edit mode, neither the dialog command nor base.Execute
            // runs.
            if (!this.Container.IsMenuEditMode)
            {
                // Convert Text To Table dialog
                this.Manager.ExecuteCommandAsync("BriraLin.Word.ConvertTextTableDialog");
                base.Execute(args);
            }
        }

        #endregion
    }
}
