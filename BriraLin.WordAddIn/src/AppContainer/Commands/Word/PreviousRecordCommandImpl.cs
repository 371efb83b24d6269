/*
 * Mirrors a Word ribbon command as a main-menu item. Each state update asks the add-in module
 * whether the command is available, and Execute asks the module to run it.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PreviousRecordCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.PreviousRecord";

		public override string Alias => "MailMergeGoToPreviousRecord";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // Exceptions from the check are logged and swallowed, which leaves the default of
            // true.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Both calls are skipped in menu edit mode.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
