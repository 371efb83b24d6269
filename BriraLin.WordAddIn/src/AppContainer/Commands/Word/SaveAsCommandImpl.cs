/*
 * Binds the menu item to Word's FileSaveAs ribbon command through the add-in module, which also
 * answers availability for UpdateState and GetHostCommandState. Execute passes the ExecuteCommand
 * string as a fifth argument, which the Clipboard, Copy and Open commands do not, and then calls
 * the base handler. In menu edit mode it does nothing.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class SaveAsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.SaveAs"; } }

        public override string Alias { get { return "FileSaveAs"; } }

        /// <summary>
        /// Passed unchanged to WordExecuteRibbonCommand; Share passes a different string with the
        /// FileSave alias.
        /// </summary>
        public override string ExecuteCommand { get { return "%(fa)"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
    }
}
