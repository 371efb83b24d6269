/*
 * Ties a menu item to a Word ribbon command keyed by Id and Alias. Enabled and Pressed are
 * refreshed from the add-in module before the base update, and Execute is forwarded to that
 * command.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapMoveWithTextCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapMoveWithText";

		public override string Alias => "MoveObjectWithText";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // The condition never fails here, since SupportPressedState returns true, but the call
            // is still guarded by it.
            if (SupportPressedState)
                Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // Logs the exception and returns true if the check throws.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Nothing runs while the menu is in edit mode.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
