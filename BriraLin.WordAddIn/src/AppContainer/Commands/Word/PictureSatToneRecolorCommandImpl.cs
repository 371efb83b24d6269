/*
 * Menu command linked to the Word ribbon command named by Alias, with availability taken from the
 * add-in in both state methods. Outside menu edit mode, Execute hands the add-in Id, Alias, false
 * and the ExecuteCommand string to run the ribbon command, then calls base.Execute.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.WordAddIn;
namespace BriraLin.AppContainer.Commands.Word
{
    internal  class PictureSatToneRecolorCommandImpl : MainMenuItemCommandBase
    {
        #region Common properties

        public override string Id
        {
            get { return "BriraLin.Word.PictureSatToneRecolor"; }
        }

        public override string Alias
        {
            get { return "PictureSaturationGallery"; }
        }

		/// <summary>
		/// Supplied as the last argument of WordExecuteRibbonCommand; nothing else in this class
		/// reads it.
		/// </summary>
		public override string  ExecuteCommand
		{
			get { return "%(jpi)"; }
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
			// If the check throws, the warning is logged and this default of true is returned.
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
			if (!Container.IsMenuEditMode)
			{
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}

		#endregion

    }
}
