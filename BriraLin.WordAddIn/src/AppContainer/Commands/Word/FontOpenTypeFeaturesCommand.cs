/*
 * Two menu item commands that each open a page of the Font dialog by running a named dialog
 * command asynchronously. Their enabled state comes from asking the add-in whether the matching
 * Word ribbon command is available for the container, using the command Id and the "FontDialog"
 * alias. Clicks are ignored while the menu is in edit mode.
 */
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class FontOpenTypeFeaturesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.FontOpenTypeFeatures"; }
        }

        public override string Alias
        {
            get { return "FontDialog"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MenuItem; }
        }

        /// <summary>
        /// The availability query here is not wrapped in a try block, so an exception from it
        /// propagates to the caller.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts at true, so a query that throws leaves the command reported as available
            // after the warning is logged.
            var result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (System.Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }


        public override void Execute(string args)
        {
            // In menu edit mode neither the dialog command nor base.Execute runs.
            if (Container.IsMenuEditMode == false)
            {
                // The call is asynchronous, so base.Execute may run before the dialog appears.
                Manager.ExecuteCommandAsync("BriraLin.Word.FontOpenTypeFeaturesDialog");
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Behaves exactly like the class above; only its Id and the dialog command it runs differ.
    /// </summary>
    internal class FontCharacterSpacingCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.FontCharacterSpacing"; }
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
                // Runs the character spacing dialog command by name, and that dialog is then shown
                // through its own command.
                Manager.ExecuteCommandAsync("BriraLin.Word.FontCharacterSpacingDialog");
                base.Execute(args);
            }
        }
    }
}
