/*
 * Exposes a Word ribbon command as a menu item with a pressed state. Enabled and Pressed are kept
 * in step with the add-in module's checks, and Execute is forwarded to the module.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapTopBottomCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapTopBottom";

		public override string Alias => "TextWrappingTopAndBottom";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // SupportPressedState is fixed at true, so this lookup happens on every update, after
            // the availability check.
            if (SupportPressedState)
                Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // Stays true when the check throws, and the exception goes only to the log.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// No action is taken while the menu is in edit mode.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
