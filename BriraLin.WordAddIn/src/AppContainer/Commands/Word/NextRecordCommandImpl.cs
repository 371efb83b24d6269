/*
 * Connects a menu item to a Word ribbon command keyed by Id and Alias. The add-in module decides
 * whether the item is enabled and carries out the command on Execute.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class NextRecordCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.NextRecord";

		public override string Alias => "MailMergeGoToNextRecord";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // True is the fallback when the check throws, after a warning is logged.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Nothing happens while the menu is in edit mode.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
