/*
 * Uses the FileSave alias, the same as the Save command, so its availability follows the same
 * ribbon command. Execute, however, also passes its own ExecuteCommand string to the add-in module
 * as a fifth argument. Availability is queried in both UpdateState and GetHostCommandState, and in
 * menu edit mode Execute does nothing.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class ShareCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.Share"; } }

        public override string Alias { get { return "FileSave"; } }

        /// <summary>
        /// Forwarded unchanged by Execute; Save passes no such string.
        /// </summary>
        public override string ExecuteCommand { get { return "%(fz)"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Stays true unless the query succeeds and returns false.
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
