/*
 * Routes a menu entry to the host ribbon command named by the Alias "FileClose", and reports
 * whether that command is available. Availability is read from the add-in module both in
 * UpdateState, which writes Enabled, and in GetHostCommandState, which falls back to true on
 * failure. Execute passes the ExecuteCommand string along with Id and Alias.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class CloseCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.Close";
            }
        }
        public override string Alias
        {
            get
            {
                return "FileClose";
            }
        }
        public override string ExecuteCommand
        {
            get
            {
                return "%(fc)";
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
            // The host's answer is written to Enabled first; base.UpdateState then runs with that
            // value already set.
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Default result: if IsWordRibbonCommandAvailable throws, the warning is logged and
            // true is returned.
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
            // In menu edit mode the call is ignored entirely. Otherwise base.Execute runs only
            // after the host call returns without throwing.
            if (!this.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);

                base.Execute(args);
            }
        }

    }
}
