/*
 * Maps an add-in command onto a Word ribbon control. UpdateState and GetHostCommandState both ask
 * the host about Id and Alias, and Execute forwards them and ExecuteCommand to Word.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PictureEffectsPresetsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureEffectsPresets";}
		}

		public override string Alias
		{
			get{ return "PictureEffectsPresetGallery";}
		}

		public override string ExecuteCommand
		{
			// Handed to WordExecuteRibbonCommand as its last argument.
			get{ return "%(jpfp)";}
		}

		public override HostUICommandTypes Type
		{
			get{ return HostUICommandTypes.tagRibbonCommand; }
		}

		public override void UpdateState()
		{
			Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool enabled = true;
			// If the check throws, the exception is only logged and true is returned, so the
			// command stays enabled.
			try {enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);} catch (System.Exception _ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", _ex); }
			return enabled;
		}

		public override void Execute(string args)
		{
			// Guard: in menu edit mode neither Word nor base.Execute is reached.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
	}
}
