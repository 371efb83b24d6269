/*
 * Turns a click into a run of the separate command BriraLin.Word.PictureEffectsGlowColorsDialog
 * through the command manager. Enablement still comes from the host check on this class's own Id
 * and Alias.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PictureEffectsGlowColorsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureEffectsGlowColors";}
		}

		public override string Alias
		{
			get{ return "GlowColorMoreColorsDialog";}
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

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				// Dispatches by Id with a null argument instead of calling
				// WordExecuteRibbonCommand. base.Execute follows as soon as this call returns.
				Manager.ExecuteCommandAsync("BriraLin.Word.PictureEffectsGlowColorsDialog", (string)null);
				base.Execute(args);
			}
		}
	}
}
