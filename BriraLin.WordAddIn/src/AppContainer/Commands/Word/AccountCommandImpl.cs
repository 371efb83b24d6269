/*
 * Ties a main-menu entry to one host ribbon command. The fixed Id and Alias are handed to the
 * add-in module, which answers whether the command is available. Execute forwards Id, Alias and
 * the ExecuteCommand string to the host, unless the menu is in edit mode. UpdateState stores the
 * availability in Enabled, and GetHostCommandState answers the same question without letting an
 * exception escape.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class AccountCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.Account";
            }
        }
        public override string Alias
        {
            get
            {
                return "=true";
            }
        }
        public override string ExecuteCommand
        {
            get
            {
                return "%(fd)";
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
            // Enabled is refreshed before base.UpdateState runs. An exception thrown by the
            // availability query is not caught here.
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts as true, so if the query throws, the command is reported as available and the
            // exception is only logged.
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
            // In edit mode neither the host command nor base.Execute runs.
            if (!this.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);

                base.Execute(args);
            }
        }

    }
}
