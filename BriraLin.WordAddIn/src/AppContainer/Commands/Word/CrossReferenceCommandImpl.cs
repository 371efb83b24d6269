/*
 * Menu item whose enabled state follows IsWordRibbonCommandAvailable for its Id and Alias.
 * Executing it asks the command manager to run BriraLin.Word.InsertCrossReferencePane rather than
 * a ribbon command.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class CrossReferenceCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.CrossReference"; }
        }

        public override string Alias
        {
            // This alias is passed, together with Id, to both availability checks.
            get { return "=true"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        /// <summary>
        /// The availability result is stored in Enabled before base.UpdateState runs, and
        /// exceptions from the check propagate.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // This is the same check as in UpdateState, but a thrown exception is logged through
            // AppLogger.Warn and the default true is returned.
            bool state = true;
            try
            {
                state = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return state;
        }

        public override void Execute(string args)
        {
            // Menu edit mode suppresses execution entirely, including the base call.
            if (!this.Container.IsMenuEditMode)
            {
                // Show Cross-Reference pane
                this.Manager.ExecuteCommandAsync("BriraLin.Word.InsertCrossReferencePane");
                base.Execute(args);
            }
        }

        #endregion
    }
}
