/*
 * Ties an add-in command to a Word ribbon control. The host reports availability by Id and Alias,
 * and Execute sends Id, Alias and ExecuteCommand to Word.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PictureEffectsReflectionCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureEffectsReflection";}
		}

		public override string Alias
		{
			get{ return "PictureReflectionGallery";}
		}

		public override string ExecuteCommand
		{
			// Overrides the base value; it is passed as the last argument of
			// WordExecuteRibbonCommand.
			get{ return "%(jpfr)";}
		}

		public override HostUICommandTypes Type
		{
			get{ return HostUICommandTypes.tagRibbonCommand; }
		}

		public override void UpdateState()
		{
			// Enabled is refreshed from the host before base.UpdateState, so the base sees the
			// current value.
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
			// When the container is in menu edit mode, the whole body is skipped, including
			// base.Execute.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
	}
}
