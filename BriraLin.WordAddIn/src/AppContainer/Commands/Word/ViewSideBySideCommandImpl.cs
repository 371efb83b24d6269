/*
 * Reflects the host ribbon toggle "WindowSideBySide" in a menu entry. UpdateState stores both
 * availability and pressed state from the add-in module. Execute triggers the ribbon command with
 * a null ExecuteCommand argument and then runs base.Execute. GetHostCommandState returns
 * availability, logging any exception and defaulting to true. The related synchronous-scrolling
 * entry uses a separate Alias.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class ViewSideBySideCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.ViewSideBySide";
            }
        }
        public override string Alias
        {
            get
            {
                return "WindowSideBySide";
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.WordUI;
            }
        }

        public override bool SupportPressedState
        {
            get
            {
                return true;
            }
        }
        
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            // Since SupportPressedState returns true, Pressed is refreshed on every update, before
            // base.UpdateState.
            if (this.SupportPressedState) this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Used as the result when the availability query throws.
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
            if (!this.Container.IsMenuEditMode)
            {
                // This class has no ExecuteCommand string, hence null; base.Execute runs only if
                // this call returns.
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);

                base.Execute(args);
            }
        }
    }
}
