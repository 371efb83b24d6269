/*
 * Links an add-in command to a Word ribbon control. State updates ask the host whether Id and
 * Alias are available, and Execute forwards them to Word together with the inherited
 * ExecuteCommand.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PictureEffectsGlowOptionsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureEffectsGlowOptions";}
		}

		public override string Alias
		{
			get{ return "GlowsMoreOptions";}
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
			// Makes the same host check as UpdateState, but a thrown exception is logged as a
			// warning and the initial true is returned.
			try {enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);} catch (System.Exception _ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", _ex); }
			return enabled;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				// Runs only outside menu edit mode; base.Execute comes after the Word call.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
	}
}
