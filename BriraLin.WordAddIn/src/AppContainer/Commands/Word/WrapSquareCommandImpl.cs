/*
 * Represents a Word ribbon command as a menu item with a pressed state. Availability and pressed
 * state are both queried from the add-in module, which also runs the command on Execute.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapSquareCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapSquare";

		public override string Alias => "TextWrappingSquare";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Reached on each update because SupportPressedState is overridden to true.
            if (SupportPressedState)
                Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // Falls back to true after logging when the availability check throws.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Execute has no effect in menu edit mode. Otherwise the ribbon command runs first,
			// then base.Execute.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
