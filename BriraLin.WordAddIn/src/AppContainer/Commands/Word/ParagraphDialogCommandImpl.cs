/*
 * Two menu item commands that open pages of the Paragraph dialog by running named dialog commands
 * asynchronously. Both take their enabled state from the add-in's Word ribbon availability check
 * under the "ParagraphDialog" alias. When that check throws, GetHostCommandState treats the
 * command as available. Clicks in menu edit mode are ignored.
 */
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class ParagraphLinePageBreaksCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.ParagraphLinePageBreaks"; }
        }

        public override string Alias
        {
            get { return "ParagraphDialog"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.MenuItem; }
        }

        /// <summary>
        /// Unlike GetHostCommandState, this does not catch exceptions from the availability check.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts as true, so a check that throws still reports the command as available after
            // logging.
            var result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (System.Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }


        public override void Execute(string args)
        {
            // Nothing runs while the menu is being edited, not even base.Execute.
            if (Container.IsMenuEditMode == false)
            {
                // The asynchronous call returns before the line and page breaks dialog opens.
                Manager.ExecuteCommandAsync("BriraLin.Word.ParagraphLinePageBreaksDialog");
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Behaves the same as the class above apart from its Id and the dialog command it runs.
    /// </summary>
    internal class ParagraphBulletsNumberingCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.ParagraphBulletsNumbering"; }
        }

        public override string Alias
        {
            get { return "ParagraphDialog"; }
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
                // Runs the bullets and numbering dialog command asynchronously by name.
                Manager.ExecuteCommandAsync("BriraLin.Word.ParagraphBulletsNumberingDialog");
                base.Execute(args);
            }
        }
    }
}
