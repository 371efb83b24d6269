/*
 * Thin menu-item wrapper for a Word ribbon command. Both enabling and running it are delegated to
 * the add-in module using this class's Id and Alias.
 */
namespace BriraLin.AppContainer.Commands.Word
{
	using System;
	using BriraLin.AppContainer;
	using BriraLin.Common;
	using BriraLin.WordAddIn;

	internal class PictureFillCropCommandImpl : MainMenuItemCommandBase
	{
		public override string Id 
		{
			get { return "BriraLin.Word.PictureFillCrop"; }
		}

		public override string Alias 
		{
			get { return "PictureFillCrop"; }
		}

		public override HostUICommandTypes Type 
		{ 
			get { return HostUICommandTypes.Button; } 
		}

        public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            bool enabled = true;
            // If the module throws, a warning is logged and true is returned, which keeps the item
            // clickable.
            try {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            } catch (Exception e) {
                AppLogger.Warn("GetHostCommandState: suppressed exception", e);
            }
            return enabled;
        }

        public override void Execute(string args)
		{
            // Menu edit mode suppresses the Word call and base.Execute alike.
            if (!Container.IsMenuEditMode) {
			    AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
			    base.Execute(args);
            }
		}
	}
}
