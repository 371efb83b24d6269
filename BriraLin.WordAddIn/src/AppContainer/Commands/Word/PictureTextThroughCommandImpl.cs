/*
 * Wraps a toggle-style Word ribbon command as a menu item. The add-in module supplies Enabled and
 * Pressed for this Id and Alias on each UpdateState and runs the command on Execute.
 */
namespace BriraLin.AppContainer.Commands.Word
{
	using System;
	using System.Windows.Forms;
	using BriraLin.AppContainer;
	using BriraLin.Common;
	using BriraLin.WordAddIn;

	internal class PictureTextThroughCommandImpl : MainMenuItemCommandBase
	{
		public override string Id 
		{
			get { return "BriraLin.Word.PictureTextThrough"; }
		}

		public override string Alias 
		{
			get { return "TextWrappingThrough"; }
		}

		public override HostUICommandTypes Type 
		{ 
			get { return HostUICommandTypes.Button; } 
		}

		public override bool SupportPressedState 
		{ 
			get { return true; } 
		}

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			// Always taken, since SupportPressedState returns true, and it runs before
			// base.UpdateState.
			if (SupportPressedState)
				Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);

			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            bool enabled = true;
            // An exception in the availability check is logged, and the method falls back to true.
            try {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            } catch (Exception e) {
                AppLogger.Warn("GetHostCommandState: suppressed exception", e);
            }
            return enabled;
        }

        public override void Execute(string args)
		{
            // In menu edit mode the click is dropped without calling Word or the base class.
            if (!Container.IsMenuEditMode) {
			    AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
			    base.Execute(args);
            }
		}
	}
}
