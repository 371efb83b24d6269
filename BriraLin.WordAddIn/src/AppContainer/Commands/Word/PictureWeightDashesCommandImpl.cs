/*
 * Exposes a Word ribbon control as an add-in command. The host checks Id and Alias for
 * availability, and Execute forwards them and ExecuteCommand to Word.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	/// <summary>
	/// Implementation of PictureWeightDashes Command:
	/// </summary>
	internal class PictureWeightDashesCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureWeightDashes";}
		}

		public override string Alias
		{
			// PictureWeightSketchedCommandImpl uses this same Alias. The two commands differ only
			// in Id and in the ExecuteCommand string sent to Word.
			get{ return "OutlineDashesGallery";}
		}

		public override string ExecuteCommand
		{
			// Passed as the final argument of WordExecuteRibbonCommand.
			get{ return "%(jpsos)";}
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
			// A throwing check is logged as a warning and true is returned.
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
