/*
 * Two menu item commands. One opens the Font dialog's text effects page by running that dialog
 * command asynchronously, with its enabled state taken from Word ribbon availability under the
 * "FontDialog" alias. The other, SelectFontCommandImpl, is always enabled and passes its own menu
 * label to the currently active dialog as an action.
 */
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class FontTextEffectsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.FontTextEffects"; }
        }

        public override string Alias
        {
            get { return "FontDialog"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MenuItem; }
        }

        public override void UpdateState()
        {
            // Any exception from the availability query propagates here, unlike in
            // GetHostCommandState.
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Defaults to true, so the command is reported available if the query throws.
            var result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (System.Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }


        public override void Execute(string args)
        {
            // Clicks made while the menu is being edited are ignored entirely.
            if (Container.IsMenuEditMode == false)
            {
                Manager.ExecuteCommandAsync("BriraLin.Word.FontTextEffectsDialog");
                base.Execute(args);
            }
        }
    }

    internal class SelectFontCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.SelectFont"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MenuItem; }
        }

        public override void UpdateState()
        {
            // Always enabled, whatever the ribbon availability says. GetHostCommandState still
            // queries it with a null alias.
            Enabled = true;
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (System.Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }


        public override void Execute(string args)
        {
            if (Container.IsMenuEditMode == false)
            {
                // Sends the item's CommandId and its menu label, as the only argument, to the
                // active dialog. The direct cast requires ItemInfo to be a MenuItemInfo, and an
                // active dialog must exist.
                Manager.Container.ActiveDialog.ExecuteAction(ItemInfo.CommandId, new object[] { ((MenuItemInfo)ItemInfo).Label });
                base.Execute(args);
            }
        }
    }
}
