/*
 * Wraps a Word ribbon control as an add-in command. Its enabled state comes from the host check on
 * Id and Alias, and running it is forwarded to Word.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PictureEffectsBevelOptionsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureEffectsBevelOptions";}
		}

		public override string Alias
		{
			get{ return "_3DBevelOptionsDialog";}
		}

		public override HostUICommandTypes Type
		{
			get{ return HostUICommandTypes.tagRibbonCommand; }
		}

		public override void UpdateState()
		{
			// Enabled is assigned before base.UpdateState, so the base runs with the fresh value.
			// Unlike GetHostCommandState, an exception thrown here is not caught.
			Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool enabled = true;
			try {enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);} catch (System.Exception _ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", _ex); }
			return enabled;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				// This class does not override ExecuteCommand, so the value inherited from
				// MainMenuItemCommandBase is what reaches Word.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
	}
}
