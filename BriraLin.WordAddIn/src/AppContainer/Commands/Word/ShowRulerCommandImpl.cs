/*
 * Keeps a menu entry in step with the host ribbon toggle whose Alias is "ViewRulerWord". Each
 * UpdateState asks the add-in module whether the command is available and whether it is pressed.
 * Execute forwards Id and Alias to the host with a null ExecuteCommand argument, skipping
 * everything in menu edit mode. GetHostCommandState gives the same availability, logging errors
 * and defaulting to true.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class ShowRulerCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.ShowRuler";
            }
        }
        public override string Alias
        {
            get
            {
                return "ViewRulerWord";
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
            // Pressed is read on every update, since SupportPressedState is constant true.
            if (this.SupportPressedState) this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Initial true survives when the host call throws, so the caller then sees the command
            // as available.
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
                // No ExecuteCommand string exists in this class, so null is passed; base.Execute
                // runs only after this returns.
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);

                base.Execute(args);
            }
        }
    }
}
