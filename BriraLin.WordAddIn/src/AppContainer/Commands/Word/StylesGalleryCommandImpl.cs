/*
 * Exposes a Word table styles gallery action as a menu button. Enablement comes from the add-in. A
 * press sends the Id, the Alias, false and the ExecuteCommand string to the add-in's executor. The
 * Alias is shared with the other table-style commands; the Id and ExecuteCommand differ.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.WordAddIn;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : 'StylesGallery : HostUI.Word 

    internal class StylesGalleryCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.StylesGallery";
            }
        }

        public override string Alias
        {
            get
            {
                // The same Alias value is used by TableStyleModify, TableBorderLineStyle,
                // TableBorderStyles and TableShadingColors; only the Id tells them apart in the
                // add-in calls.
                return "TableStyleModify";
            }
        }

        public override string ExecuteCommand
        {
            get
            {
                // Handed unchanged to WordExecuteRibbonCommand as its last argument.
                return "%(jt)";
            }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }

        public override void UpdateState()
        {
            // Assigned before the base refresh runs.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Remains true when the check throws; the exception is logged as a warning.
            bool state = true;
            try
            {
                state = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return state;
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Passes false and ExecuteCommand in addition to the Id and Alias pair.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    #endregion
}
