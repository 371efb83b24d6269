/*
 * Binds an add-in command id to a Word ribbon command and keeps its enabled state in step with
 * Word. UpdateState and GetHostCommandState both ask AddinModule.CurrentInstance whether the
 * command is available for this Id and Alias. Execute forwards to Word only outside menu edit
 * mode, and unlike most sibling commands it also hands ExecuteCommand to the Word call.
 */
using System;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class ColumnsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.Columns";
        public override string Alias => "=true";
        public override string ExecuteCommand => "%(pj)";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts as true, so a failed availability check leaves the command enabled rather
            // than disabled.
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }
}
