/*
 * A menu button whose enablement comes from the add-in. Instead of running a ribbon action, it
 * opens the insert-table dialog command by queuing that command's Id on the manager.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.WordAddIn;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : 'InsertTable : HostUI.Word 

    internal class InsertTableCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.InsertTable";
            }
        }

        public override string Alias
        {
            get
            {
                // The Alias value is passed unchanged to the add-in's availability check.
                return "=true";
            }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }

        public override void UpdateState()
        {
            // Enabled is set before base.UpdateState so the base refresh sees the current value.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Defaults to true, so a failing availability check is logged as a warning and the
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
                // Queues the command whose Id is BriraLin.Word.InsertTableDialog, which matches
                // InsertTableDialogImpl.Id. Renaming either Id breaks this link. No arguments are
                // passed on.
                Manager.ExecuteCommandAsync("BriraLin.Word.InsertTableDialog", null);
                base.Execute(args);
            }
        }
    }

    #endregion
}
