/*
 * Mirrors a Word ribbon control as an add-in command that tracks both enabled and pressed state.
 * Both states are read from the host by Id and Alias, and Execute calls Word with a null final
 * argument.
 */
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	internal class PictureTextSquareCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get{ return "BriraLin.Word.PictureTextSquare";}
		}

		public override string Alias
		{
			get{ return "TextWrappingSquare";}
		}

		public override HostUICommandTypes Type
		{
			get{ return HostUICommandTypes.tagRibbonCommand; }
		}

		public override bool SupportPressedState
		{
			// Returning true makes UpdateState also query the pressed state.
			get{ return true;}
		}

		public override void UpdateState()
		{
			Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			// Pressed is set after Enabled and before base.UpdateState, so the base sees both
			// fresh values. Neither host call is guarded against exceptions here.
			if (SupportPressedState) Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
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
				// Null is passed explicitly in place of ExecuteCommand, which this class does not
				// override.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
