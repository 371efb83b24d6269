/*
 * Exposes one main-menu command that forwards to a Word ribbon command named by its Id and Alias
 * strings. UpdateState and GetHostCommandState both ask the add-in module whether that command is
 * available. Execute runs the command through the module unless the container is in menu edit
 * mode.
 */
using System;
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class HorLineInsertCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.HorizontalLineInsert"; }
        }

        public override string Alias
        {
            get { return "HorizontalLineInsert"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Main; }
        }

        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts at true, so if the availability check throws, a warning is logged and the
            // command is still reported as available; UpdateState makes the same check without a
            // catch.
            bool result = true;
            try
            {
                result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return result;
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
    }
}
