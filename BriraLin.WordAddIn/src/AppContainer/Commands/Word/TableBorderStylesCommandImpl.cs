/*
 * Exposes a Word table border styles action as a menu button. Availability comes from the add-in
 * on each refresh. A press sends the Id, the Alias, false and the ExecuteCommand string to the
 * add-in's ribbon executor. It shares its Alias with other table-style commands but has its own Id
 * and ExecuteCommand.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.WordAddIn;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : 'TableBorderStyles : HostUI.Word 

    internal class TableBorderStylesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.TableBorderStyles";
            }
        }

        public override string Alias
        {
            get
            {
                // This Alias value is shared with the other table-style button commands; only the
                // Id and ExecuteCommand differ.
                return "TableStyleModify";
            }
        }

        public override string ExecuteCommand
        {
            get
            {
                // Handed unchanged to WordExecuteRibbonCommand as its last argument.
                return "%(jtg)";
            }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }

        public override void UpdateState()
        {
            // Set ahead of the base refresh.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts true, so a failed check is logged as a warning and not propagated.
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
            // The press is ignored in menu edit mode, including the base call.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    #endregion
}
