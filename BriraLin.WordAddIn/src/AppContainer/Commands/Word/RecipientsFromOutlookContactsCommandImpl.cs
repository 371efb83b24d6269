/*
 * Presents a Word ribbon command as a menu item. It is enabled according to the add-in module's
 * availability check and is executed through the module's ribbon execution helper.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class RecipientsFromOutlookContactsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.RecipientsFromOutlookContacts";

		public override string Alias => "MailMergeRecepientsUseOutlookContacts";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            // Not wrapped in a try block, so a failing check leaves UpdateState before
            // base.UpdateState is called.
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// In menu edit mode, the command is neither executed nor passed to base.Execute.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
