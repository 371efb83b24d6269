/*
 * Three menu item commands, for go to, replace and find, that each open a navigation pane by
 * running a named pane command asynchronously. Each one sets Enabled from the add-in's Word ribbon
 * availability check for the container, its Id and its alias. The go-to command has a null alias
 * and the other two name their own dialog aliases. A click while the menu is in edit mode does
 * nothing.
 */
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class GoToCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.GoTo"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MenuItem; }
        }

        /// <summary>
        /// Exceptions from the availability check are not caught here and reach the caller.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Defaults to true and logs a warning if the check throws, so a failing check never
            // reports the command unavailable.
            var result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (System.Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }

        public override void Execute(string args)
        {
            // In menu edit mode the click is ignored, including the base.Execute call.
            if (Container.IsMenuEditMode == false)
            {
                // Runs asynchronously, so base.Execute can run before the pane opens.
                Manager.ExecuteCommandAsync("BriraLin.Word.GoToPane");
                base.Execute(args);
            }
        }
    }

    internal class ReplaceCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.Replace"; }
        }

        public override string Alias
        {
            get { return "ReplaceDialog"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MenuItem; }
        }

        public override void UpdateState()
        {
            // The availability check is made with the "ReplaceDialog" alias together with this
            // command's Id.
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
                // Opens the replace pane by command name rather than through a dialog.
                Manager.ExecuteCommandAsync("BriraLin.Word.ReplacePane");
                base.Execute(args);
            }
        }
    }

    internal class FindCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.Find"; }
        }

        public override string Alias
        {
            get { return "FindDialog"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MenuItem; }
        }

        public override void UpdateState()
        {
            // The Find command checks availability with the "FindDialog" alias.
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
                // Opens the find pane asynchronously, then lets the base class finish the menu
                // item handling.
                Manager.ExecuteCommandAsync("BriraLin.Word.FindPane");
                base.Execute(args);
            }
        }
    }
}
