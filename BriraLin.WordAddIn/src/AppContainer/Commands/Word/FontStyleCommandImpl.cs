/*
 * Takes its availability from the Word ribbon command aliased FontDialog, but Execute does not
 * call the ribbon. Instead it asks the manager to run the command registered as
 * BriraLin.Word.FontStyleDialog and then calls the base handler, and it skips both in menu edit
 * mode.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class FontStyleCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.FontStyle"; } }

        public override string Alias { get { return "FontDialog"; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The dialog is reached by command id through the manager, not through the add-in
                // module.
                Manager.ExecuteCommandAsync("BriraLin.Word.FontStyleDialog");
                base.Execute(args);
            }
        }
    }
}
