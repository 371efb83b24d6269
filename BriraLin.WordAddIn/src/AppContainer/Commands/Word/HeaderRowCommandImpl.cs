/*
 * Exposes a Word table header-row toggle as a menu button. On each refresh the button takes both
 * its enabled state and its pressed state from the add-in. Pressing it forwards the Id and Alias
 * pair to the add-in's ribbon executor.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.WordAddIn;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : 'HeaderRows : HostUI.Word 

    internal class HeaderRowCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                // Id and Alias are sent together in every add-in call here; the availability,
                // pressed and execute requests all use this same pair.
                return "BriraLin.Word.HeaderRow";
            }
        }

        public override string Alias
        {
            get
            {
                return "TableStyleHeaderRowWord";
            }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }

        public override bool SupportPressedState
        {
            // Returning true makes UpdateState also query the pressed state.
            get { return true; }
        }

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // SupportPressedState is fixed to true in this class, so Pressed is refreshed on every
            // update, right after Enabled and before the base refresh.
            if(SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts as true, so an exception from the availability check is logged as a warning
            // and the command still reports itself available.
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
            // In menu edit mode the press does nothing; neither the ribbon action nor base.Execute
            // runs.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    #endregion
}
