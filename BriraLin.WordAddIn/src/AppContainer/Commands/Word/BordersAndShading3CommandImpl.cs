/*
 * Menu command bound to the Word ribbon command named by Alias for its availability, with
 * execution delegated to a separate dialog command. UpdateState refreshes Enabled, and
 * GetHostCommandState reports the same check but logs any exception instead of letting it through.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.WordAddIn;
namespace BriraLin.AppContainer.Commands.Word
{
    internal  class BordersAndShading3CommandImpl : MainMenuItemCommandBase
    {
        #region Common properties

        public override string Id
        {
            get { return "BriraLin.Word.BordersAndShading3"; }
        }

        public override string Alias
        {
            get { return "FontDialog"; }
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
			// This default of true is what a caller receives when the availability check throws.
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
				// The args given to this command are not forwarded: the queued dialog command gets
				// null, while base.Execute still receives the args.
				Manager.ExecuteCommandAsync("BriraLin.Word.BordersAndShading3Dialog", null);
				base.Execute(args);
			}
		}

		#endregion

    }
}
