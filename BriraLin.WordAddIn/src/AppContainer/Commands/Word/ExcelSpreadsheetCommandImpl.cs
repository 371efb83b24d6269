/*
 * Menu item for the host ribbon command aliased TableExcelSpreadsheetInsert. The same Id and Alias
 * pair drives both the enabled check and the direct ribbon execution.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class ExcelSpreadsheetCommandImpl : MainMenuItemCommandBase
    {

        #region HostUICommand Members

        public override string Id
        {
            get { return "BriraLin.Word.ExcelSpreadsheet"; }
        }

        public override string Alias
        {
            // Used as the ribbon command identifier in both IsWordRibbonCommandAvailable and
            // WordExecuteRibbonCommand.
            get { return "TableExcelSpreadsheetInsert"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MainMenuItemCommand; }
        }

        public override void UpdateState()
        {
            // Runs without exception handling, so a failing check reaches the caller of
            // UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(
                this.Manager.Container,
                Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // The initial true is what gets returned when the check throws, after AppLogger.Warn
            // records it.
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
            // Outside menu edit mode the ribbon command runs first, then base.Execute; in edit
            // mode neither runs.
            if (!this.Container.IsMenuEditMode)
            {
                // Insert Excel spreadsheet
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(
                    this.Manager.Container, Id, Alias, false);
                base.Execute(args);
            }
        }

        #endregion
    }
}
