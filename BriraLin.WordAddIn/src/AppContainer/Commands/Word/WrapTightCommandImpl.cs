/*
 * Connects a menu item to a Word ribbon command keyed by Id and Alias. Enabled and Pressed are
 * read from the add-in module on each update, and Execute asks the module to run the command.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapTightCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapTight";

		public override string Alias => "TextWrappingTight";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Always true in this class, so the pressed lookup is never skipped.
            if (SupportPressedState)
                Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // If the check throws, the warning is logged and true is returned.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Does nothing in menu edit mode.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
