/*
 * Maps a menu entry to the host ribbon command whose Alias is "FileNewDefault". The add-in module
 * decides availability, both for Enabled in UpdateState and for GetHostCommandState, which
 * swallows and logs errors. Execute forwards the ExecuteCommand string alongside Id and Alias,
 * outside menu edit mode only.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class NewCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.New";
            }
        }
        public override string Alias
        {
            get
            {
                return "FileNewDefault";
            }
        }
        public override string ExecuteCommand
        {
            get
            {
                return "%(fn)";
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
            // Enabled takes the host's current answer before the base update runs; exceptions
            // propagate from here.
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // True is the fallback, so a failing availability check never disables the command
            // through this method.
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
            // While the menu is being edited, neither the host command nor base.Execute runs.
            if (!this.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);

                base.Execute(args);
            }
        }

    }
}
