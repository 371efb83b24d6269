/*
 * Forwards a menu item to a Word ribbon command through the add-in module. Execute passes
 * ExecuteCommand as the final argument, where the other ribbon-backed commands pass null.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class GotoRecordCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.GotoRecord";

		public override string Alias => "=true";

		/// <summary>
		/// Only Execute passes this to WordExecuteRibbonCommand; the availability checks use Id and
		/// Alias alone.
		/// </summary>
		public override string ExecuteCommand => "%(mw)";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // Stays true if the availability check throws, because the exception is only logged.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// No call is made while the menu is in edit mode.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
	}
}
