/*
 * Maps a Word ribbon command keyed by Id and Alias to a menu item. The item tracks both
 * availability and pressed state through the add-in module and runs the command on Execute.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapFixPositionPageCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapFixPositionPage";

		public override string Alias => "FixObjectPositionOnPage";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
			Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			// The SupportPressedState override above makes this branch always run, so Pressed is
			// queried on every update.
			if (SupportPressedState)
				Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			// Kept as true if the check throws, because the exception is only logged.
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}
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
