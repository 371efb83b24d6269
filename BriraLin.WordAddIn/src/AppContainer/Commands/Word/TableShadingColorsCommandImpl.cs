/*
 * A menu button whose enabled state comes from the add-in. A press opens the table shading colors
 * dialog command by queuing its Id on the manager rather than calling the ribbon executor. Like
 * the other table-style buttons, it checks availability with the shared TableStyleModify Alias.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.WordAddIn;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : 'TableShadingColors : HostUI.Word 

    internal class TableShadingColorsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.TableShadingColors";
            }
        }

        public override string Alias
        {
            get
            {
                // This Alias is shared with the other table-style commands; availability is
                // requested with this command's own Id.
                return "TableStyleModify";
            }
        }

        public override string ExecuteCommand
        {
            get
            {
                return "%(jth)";
            }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }

        public override void UpdateState()
        {
            // Assigned before base.UpdateState runs.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // True by default; a throwing availability check is logged as a warning and the
            // command reports itself available.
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
                // Queues the command whose Id is BriraLin.Word.TableShadingColorsDialog, matching
                // TableShadingColorsDialogImpl.Id, with no arguments. The two strings must stay
                // identical.
                Manager.ExecuteCommandAsync("BriraLin.Word.TableShadingColorsDialog", null);
                base.Execute(args);
            }
        }
    }

    #endregion
}
