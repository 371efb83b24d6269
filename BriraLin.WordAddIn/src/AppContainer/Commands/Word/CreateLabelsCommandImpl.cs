/*
 * Exposes a Word ribbon command, keyed by Id and Alias, as a menu item. Enabled is refreshed from
 * the add-in module's availability check, and Execute forwards to that ribbon command.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class CreateLabelsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.CreateLabels";

		public override string Alias => "LabelsDialog";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            // This lookup is not guarded, so an exception from it propagates out of UpdateState
            // before base.UpdateState runs.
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
			// Skipped entirely while the menu is being edited.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
