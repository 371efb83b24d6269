/*
 * Wraps a Word ribbon command as a menu toggle. On each update the add-in module supplies its
 * availability and pressed state, and on Execute the module runs it.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapInLineWithTextCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapInLineWithText";

		public override string Alias => "TextWrappingInLineWithText";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // This condition is always true in this class, so Pressed follows the add-in module's
            // pressed check on every UpdateState call.
            if (SupportPressedState)
                Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // An exception from the check is logged and the default of true is kept.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Execution is blocked in menu edit mode.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
