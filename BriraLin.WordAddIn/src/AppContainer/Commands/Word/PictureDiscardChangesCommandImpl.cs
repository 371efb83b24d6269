/*
 * Menu command that reflects the availability of the Word ribbon command named by Alias and runs
 * that command through the add-in. UpdateState checks availability directly; GetHostCommandState
 * checks it with exceptions logged. Execute passes Id, Alias, false and null to the add-in before
 * calling the base Execute.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.WordAddIn;
namespace BriraLin.AppContainer.Commands.Word
{
    internal  class PictureDiscardChangesCommandImpl : MainMenuItemCommandBase
    {
        #region Common properties

        public override string Id
        {
            get { return "BriraLin.Word.PictureDiscardChanges"; }
        }

        public override string Alias
        {
            get { return "BackgroundRemovalClose"; }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.Menu;
            }
        }

        #endregion

        #region Common methods

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
			// Stays true if the check throws, so a failure reads as available.
			bool IsAvailable = true;
			
			try
			{
				IsAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			
			return IsAvailable;
        }

		public override void Execute(string  args) 
		{
			// In menu edit mode, the ribbon command is not run and base.Execute is not called.
			if (!Container.IsMenuEditMode)
			{
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

		#endregion

    }
}
