/*
 * Binds an add-in command to a Word ribbon control. State updates ask the host whether Id and
 * Alias are available, and Execute passes them with ExecuteCommand to Word.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	/// <summary>
	/// Implementation of PictureWeights Command :
	/// </summary>
	internal class PictureWeightsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureWeights";}
		}

		public override string Alias
		{
			get{ return "OutlineWeightGallery";}
		}

		public override string ExecuteCommand
		{
			// This class's own string, given to WordExecuteRibbonCommand after Id, Alias and
			// false.
			get{ return "%(jpsow)";}
		}

		public override HostUICommandTypes Type
		{
			get{ return HostUICommandTypes.tagRibbonCommand; }
		}

		public override void UpdateState()
		{
			// Assigned before base.UpdateState so the base uses the current value. Unlike
			// GetHostCommandState, this call is not wrapped in a try block.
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
			// Skips everything in menu edit mode. Otherwise Word runs the control before
			// base.Execute.
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
	}
}
