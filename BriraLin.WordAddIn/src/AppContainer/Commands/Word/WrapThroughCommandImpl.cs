/*
 * Turns a Word ribbon command into a toggle-style menu item. Its availability and pressed state
 * come from the add-in module, and Execute runs the command there.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapThroughCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapThrough";

		public override string Alias => "TextWrappingThrough";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Runs on every update here, since SupportPressedState is true, and Pressed is set
            // before base.UpdateState.
            if (SupportPressedState)
                Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // The default of true survives a throwing check, which is only logged.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// Skipped in menu edit mode, including the call to base.Execute.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
