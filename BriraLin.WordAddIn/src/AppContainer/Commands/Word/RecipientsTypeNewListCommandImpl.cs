/*
 * Turns a Word ribbon command keyed by Id and Alias into a main-menu item. Its availability is
 * read from the add-in module, and Execute invokes the command there.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class RecipientsTypeNewListCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.RecipientsTypeNewList";

		public override string Alias => "MailMergeCreateList";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // Because it starts at true, an exception in the check is logged as a warning and the
            // command reads as available.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Skipped while the menu is being edited.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
