/*
 * Presents a Word ribbon command as a toggle-style menu item. Its Enabled and Pressed values come
 * from the add-in module, and its Execute runs that command.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class WrapEditWrapPointsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.WrapEditWrapPoints";

		public override string Alias => "TextWrappingEditWrapPoints";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override bool SupportPressedState => true;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // This branch is always taken here because SupportPressedState returns true. Both
            // values are set before base.UpdateState runs.
            if (SupportPressedState)
                Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // Defaults to true, so an exception in the check is logged and the item stays
            // available.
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
