/*
 * Exposes the host ribbon command "ZoomTwoPages" as a menu entry. Enabled follows the add-in
 * module's availability answer on each UpdateState, and GetHostCommandState returns that answer or
 * true if the query throws. Execute runs the ribbon command with a null ExecuteCommand argument
 * and then base.Execute.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    class ViewMultiplePagesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.ViewMultiplePages";
            }
        }
        public override string Alias
        {
            get
            {
                return "ZoomTwoPages";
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
            // Set before base.UpdateState; a throwing query escapes this method.
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // A failing query is logged and leaves this true.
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
            // Edit mode blocks the host call and base.Execute alike.
            if (!this.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);

                base.Execute(args);
            }
        }
    }
}
