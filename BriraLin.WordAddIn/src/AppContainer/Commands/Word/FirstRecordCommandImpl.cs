/*
 * Lets a menu item trigger a Word ribbon command keyed by Id and Alias. The item is enabled only
 * when the add-in module reports that command available for Manager.Container.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class FirstRecordCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.FirstRecord";

		public override string Alias => "MailMergeGoToFirstRecord";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // If the availability check throws, the exception is logged as a warning and true is
            // returned.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// While the menu is in edit mode, Execute does nothing at all.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
