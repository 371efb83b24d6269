/*
 * Reflects the host ribbon toggle "WindowSideBySideSynchronousScrolling" in a menu entry.
 * UpdateState queries the add-in module for availability and for the pressed state, storing the
 * answers in Enabled and Pressed before the base update. Execute asks the host to run the command
 * with a null ExecuteCommand argument, then runs base.Execute. GetHostCommandState answers
 * availability with a logged fallback of true.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class SynchronousScrollingCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.SynchronousScrolling";
            }
        }
        public override string Alias
        {
            get
            {
                return "WindowSideBySideSynchronousScrolling";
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
            // SupportPressedState is always true here, so this guard never skips the pressed
            // query.
            if(this.SupportPressedState)this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // If IsWordRibbonCommandAvailable throws, this true is returned after the warning is
            // logged.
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
                // Nothing happens in menu edit mode; otherwise base.Execute follows the host call.
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);

                base.Execute(args);
            }
        }
    }
}
