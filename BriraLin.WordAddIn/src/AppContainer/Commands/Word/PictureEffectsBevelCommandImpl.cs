/*
 * Maps one add-in command onto a Word ribbon control. The host is asked, by Id and Alias, whether
 * the control is available, and Execute forwards the same pair plus ExecuteCommand to Word.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PictureEffectsBevelCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureEffectsBevel";}
		}

		public override string Alias
		{
			get{ return "_3DBevelPictureTopGallery";}
		}

		public override string ExecuteCommand
		{
			// Passed unchanged as the last argument of WordExecuteRibbonCommand in Execute.
			get{ return "%(jpfb)";}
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
			// Starts at true, so if the availability check throws, a warning is logged and the
			// command is still reported as available.
			try {enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);} catch (System.Exception _ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", _ex); }
			return enabled;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
	}
}
