/*
 * Connects a menu entry to the host ribbon command identified by the Alias "FileSave". UpdateState
 * copies availability into Enabled. GetHostCommandState returns the same availability but logs
 * failures and defaults to true. Execute sends Id, Alias and the ExecuteCommand string to the
 * add-in module and then runs the base behavior.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class ExportCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.Export";
            }
        }
        public override string Alias
        {
            get
            {
                return "FileSave";
            }
        }
        public override string ExecuteCommand
        {
            get
            {
                return "%(fe)";
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.WordUI;
            }
        }

        public override void UpdateState()
        {
            // No exception handling here, unlike GetHostCommandState. The value is set before
            // base.UpdateState.
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // If the availability query fails, the exception is logged and this initial true is
            // returned.
            bool enabled = true;

            try
            {
                enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            }
            catch (System.Exception exc)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Edit mode suppresses everything; otherwise a throwing host call also skips
            // base.Execute.
            if (!this.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);

                base.Execute(args);
            }
        }
    }
}
