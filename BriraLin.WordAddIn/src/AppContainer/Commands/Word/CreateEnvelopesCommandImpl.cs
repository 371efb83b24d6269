/*
 * Binds a menu item to a Word ribbon command identified by Id and Alias. UpdateState and
 * GetHostCommandState ask the add-in module whether that command is available, and Execute runs
 * it.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class CreateEnvelopesCommandImpl : MainMenuItemCommandBase
	{
		public override string Id => "BriraLin.Word.CreateEnvelopes";

		public override string Alias => "EnvelopesAndLabelsDialog";

		public override HostUICommandTypes Type => HostUICommandTypes.EVENT;

		public override void UpdateState()
		{
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            // Defaults to true, so if the availability check throws, the warning is logged and the
            // command still reports as available.
            bool result = true;
            try { result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

		public override void Execute(string args)
		{
			// In menu edit mode, neither the ribbon command nor base.Execute runs.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
