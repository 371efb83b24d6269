/*
 * Connects a menu entry to a host ribbon command using the fixed Alias "=true" and the
 * ExecuteCommand string "%(ww)". Both UpdateState and GetHostCommandState take availability from
 * the add-in module, and only the latter catches exceptions, logging them and returning true.
 * Execute forwards all three strings to the host unless the menu is in edit mode.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class SwitchWindowsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.SwitchWindows";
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
                return "%(ww)";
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
            // Enabled is written before base.UpdateState; a throwing query propagates from this
            // method.
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Default returned when the availability check throws.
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
            // Edit mode suppresses both the host call and base.Execute.
            if (!this.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);

                base.Execute(args);
            }
        }

    }
}
