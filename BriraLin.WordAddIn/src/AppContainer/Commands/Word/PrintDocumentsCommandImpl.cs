/*
 * Routes a main-menu item to a Word ribbon command. Id and Alias are passed together to the add-in
 * module for both the availability check and the execution.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PrintDocumentsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.PrintDocuments";

		public override string Alias => "MailMergeMergeToPrinter";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // If the check throws, the result stays true after a warning is logged.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Execute does nothing while the menu is in edit mode. Otherwise the ribbon command
			// runs first, then base.Execute.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
