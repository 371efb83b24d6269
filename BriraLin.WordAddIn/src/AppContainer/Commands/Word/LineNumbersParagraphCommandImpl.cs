/*
 * Maps the add-in id BriraLin.Word.LineNumbersParagraph to the Word ribbon toggle named in Alias,
 * whose name differs from the id suffix. UpdateState fills Enabled and Pressed from
 * AddinModule.CurrentInstance before calling the base. GetHostCommandState returns availability
 * alone. Execute forwards to Word and then the base outside menu edit mode.
 */
using System;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class LineNumbersParagraphCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.LineNumbersParagraph";
        public override string Alias => "LineNumbersSuppress";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            // An exception from the check is caught and logged, and the default true is returned,
            // so the item stays usable.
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
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}
