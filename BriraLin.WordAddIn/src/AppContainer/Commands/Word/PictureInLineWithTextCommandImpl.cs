/*
 * Menu command that follows both the availability and the pressed state of the Word ribbon command
 * named by Alias, each read from the add-in in UpdateState. GetHostCommandState returns
 * availability alone, logging and ignoring exceptions. Execute has the add-in run the ribbon
 * command with a null final argument.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.WordAddIn;
namespace BriraLin.AppContainer.Commands.Word
{
    internal  class PictureInLineWithTextCommandImpl : MainMenuItemCommandBase
    {
        #region Common properties

        public override string Id
        {
            get { return "BriraLin.Word.PictureInLineWithText"; }
        }

        public override string Alias
        {
            get { return "TextWrappingInLineWithText"; }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.Menu;
            }
        }

        /// <summary>
        /// Because this returns true, UpdateState also fetches Pressed; otherwise it would set only
        /// Enabled.
        /// </summary>
        public override bool SupportPressedState
        {
            get
            {
				return true;
            }
        }

        #endregion

        #region Common methods

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			// Queried after Enabled and before base.UpdateState; an exception here skips the base
			// update.
			if (SupportPressedState) Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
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
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

		#endregion

    }
}
