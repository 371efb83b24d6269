/*
 * Exposes a Word ribbon command in the main menu. Enabled state and execution both go through the
 * add-in module, which is passed Manager.Container, Id and Alias.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class SendEmailMessagesCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.SendEmailMessages";

		public override string Alias => "MailMergeMergeToEMail";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // When the check throws, a warning is logged and true is returned.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Nothing is sent to the add-in module while the menu is in edit mode.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
