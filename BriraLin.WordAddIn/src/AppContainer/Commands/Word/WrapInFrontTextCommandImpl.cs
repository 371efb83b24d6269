/*
 * Exposes a Word ribbon command as a pressable menu item. Enabled and Pressed are both read from
 * the add-in module, and Execute forwards to it.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapInFrontTextCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapInFrontText";

		public override string Alias => "TextWrappingInFrontOfText";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // SupportPressedState is fixed at true, so the pressed lookup runs every time. Neither
            // lookup here catches exceptions.
            if (SupportPressedState)
                Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // If the availability check throws, true is returned after the exception is logged.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// In menu edit mode, neither the ribbon call nor base.Execute happens.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
