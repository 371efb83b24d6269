/*
 * Menu entry for the navigation pane. Its Enabled and Pressed state come from the host ribbon
 * command "NavigationPaneShowHide". Execute does not call that ribbon command: it dispatches
 * another registered command, "BriraLin.Word.SearchNavigationPane", through the manager with a
 * null argument, then runs base.Execute. GetHostCommandState reports availability and falls back
 * to true when the query throws.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class ShowNavigationPaneCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.ShowNavigationPane";
            }
        }
        public override string Alias
        {
            get
            {
                return "NavigationPaneShowHide";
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
            // Always evaluated, because SupportPressedState is hard-coded to true.
            if (this.SupportPressedState) this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Stays true if the availability query fails; the exception is logged.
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
                // Dispatch goes by command id through the Manager; the (string)null cast selects
                // the string overload of ExecuteCommandAsync.
                this.Manager.ExecuteCommandAsync("BriraLin.Word.SearchNavigationPane", (string)null);
                base.Execute(args);
            }
        }
    }
}
