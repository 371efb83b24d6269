/*
 * Binds the add-in command Id to the Word ribbon control named by Alias. Availability is queried
 * from the host on each state update, and Execute hands Id, Alias and ExecuteCommand to Word.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PictureEffectsGlowCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureEffectsGlow";}
		}

		public override string Alias
		{
			get{ return "PictureEffectsGlowGallery";}
		}

		public override string ExecuteCommand
		{
			// Becomes the final argument of WordExecuteRibbonCommand, after Id, Alias and false.
			get{ return "%(jpfg)";}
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
			try {enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);} catch (System.Exception _ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", _ex); }
			return enabled;
		}

		public override void Execute(string args)
		{
			// In menu edit mode both the Word call and base.Execute are skipped, so a click
			// changes nothing through this method.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
	}
}
