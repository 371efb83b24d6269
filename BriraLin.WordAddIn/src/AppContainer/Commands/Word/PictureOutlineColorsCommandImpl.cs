/*
 * Menu command whose availability follows the Word ribbon command named by Alias. On execution it
 * queues a separate dialog command rather than running that ribbon command. Both state methods use
 * the same add-in query.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.WordAddIn;
namespace BriraLin.AppContainer.Commands.Word
{
    internal  class PictureOutlineColorsCommandImpl : MainMenuItemCommandBase
    {
        #region Common properties

        public override string Id
        {
            get { return "BriraLin.Word.PictureOutlineColors"; }
        }

        public override string Alias
        {
            get { return "ObjectBorderOutlineColorMoreColorsDialog"; }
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
			// A thrown check is logged and leaves this default of true in place.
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
				// The queued command's Id is this command's Id with "Dialog" appended. It receives
				// null, not the args given here.
				Manager.ExecuteCommandAsync("BriraLin.Word.PictureOutlineColorsDialog", null);
				base.Execute(args);
			}
		}

		#endregion

    }
}
