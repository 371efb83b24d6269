/*
 * Exposes Word's clear-table-style action as a menu button. Availability comes from the add-in on
 * each refresh. A press passes the Id and Alias pair to the add-in's ribbon executor.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.WordAddIn;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : 'TableStyleClear : HostUI.Word 

    internal class TableStyleClearCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                // Id and Alias travel as a pair into the availability check and the executor.
                return "BriraLin.Word.TableStyleClear";
            }
        }

        public override string Alias
        {
            get
            {
                return "TableStyleClear";
            }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }

        public override void UpdateState()
        {
            // Refreshed before base.UpdateState so the base sees the current value.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Defaults to true, so an exception from the check is logged as a warning and the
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
            // In menu edit mode the press does nothing, not even base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    #endregion
}
