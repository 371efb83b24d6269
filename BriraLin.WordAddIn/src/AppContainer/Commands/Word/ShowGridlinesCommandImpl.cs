/*
 * Mirrors a toggleable host ribbon command, Alias "ViewGridlines", in a menu entry. UpdateState
 * asks the add-in module both whether the command is available and whether it is currently
 * pressed, and stores the answers in Enabled and Pressed. Execute sends the command with a null
 * ExecuteCommand argument and then runs the base behavior. GetHostCommandState repeats the
 * availability query but logs failures and returns true.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class ShowGridlinesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.ShowGridlines";
            }
        }
        public override string Alias
        {
            get
            {
                return "ViewGridlines";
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
            // SupportPressedState always returns true in this class, so the pressed state is read
            // on every update.
            if (this.SupportPressedState) this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Fallback value returned if the host query throws.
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
                // The last argument is null because this class supplies no ExecuteCommand string;
                // the host works from Id and Alias alone.
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);

                base.Execute(args);
            }
        }
    }
}
