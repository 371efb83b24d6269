/*
 * Binds a menu item to a Word ribbon command as a toggle. Each state update reads both
 * availability and pressed state from the add-in module, and Execute runs the command.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapBehindTextCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapBehindText";

		public override string Alias => "TextWrappingBehindText";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // SupportPressedState is always true in this class, so Pressed is refreshed on every
            // update along with Enabled.
            if (SupportPressedState)
                Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // A throwing availability check is logged and the command is reported as available.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Execution is suppressed in menu edit mode.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
