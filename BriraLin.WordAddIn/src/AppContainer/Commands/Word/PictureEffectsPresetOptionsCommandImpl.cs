/*
 * Represents a Word ribbon control as an add-in command. Enablement is read from the host for Id
 * and Alias, and execution forwards those plus the ExecuteCommand string to Word through
 * WordExecuteRibbonCommand.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PictureEffectsPresetOptionsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureEffectsPresetOptions";}
		}

		public override string Alias
		{
			get{ return "ObjectFormatDialog";}
		}

		public override string ExecuteCommand
		{
			// This class supplies its own string; it is sent to WordExecuteRibbonCommand after Id,
			// Alias and the false flag.
			get{ return "%(jpfpo)";}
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
			if (!Container.IsMenuEditMode)
			{
				// base.Execute runs only after the Word call returns, and only outside menu edit
				// mode.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
	}
}
