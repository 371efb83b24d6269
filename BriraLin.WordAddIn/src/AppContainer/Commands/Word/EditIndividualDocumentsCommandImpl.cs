/*
 * Wraps a Word ribbon command as a main-menu item. Its enabled state and its execution are both
 * delegated to the add-in module's ribbon helpers, which are passed Manager.Container, Id and
 * Alias.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class EditIndividualDocumentsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.EditIndividualDocuments";

		public override string Alias => "MailMergeMergeToDocument";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // The true default means an exception from the check is logged and then treated as
            // available.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				// Runs before base.Execute, and both are skipped in menu edit mode.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
