/*
 * Represents a Word ribbon command in the main menu. Its availability and its execution are both
 * delegated to the add-in module, which is passed Manager.Container, Id and Alias.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class LastRecordCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.LastRecord";

		public override string Alias => "MailMergeGoToLastRecord";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            // Set before base.UpdateState, so the base call runs with the refreshed value.
            // Exceptions from this check are not caught here.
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
			// Edit mode suppresses both calls below.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
