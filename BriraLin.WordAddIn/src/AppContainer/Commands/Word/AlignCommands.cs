using System;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Lines the selected objects up along their left edges through the host's ribbon command.
    /// </summary>
    internal class AlignLeftCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.AlignLeft";
        public override string Alias => "ObjectsAlignLeftSmart";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            // This is set before base.UpdateState so the base sees the fresh value.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Centres the selected objects horizontally through the host's ribbon command.
    /// </summary>
    internal class AlignCenterCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.AlignCenter";
        public override string Alias => "ObjectsAlignCenterHorizontalSmart";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            // This is set before base.UpdateState so the base sees the fresh value.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Lines the selected objects up along their right edges through the host's ribbon command.
    /// </summary>
    internal class AlignRightCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.AlignRight";
        public override string Alias => "ObjectsAlignRightSmart";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            // This is set before base.UpdateState so the base sees the fresh value.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Lines the selected objects up along their top edges through the host's ribbon command.
    /// </summary>
    internal class AlignTopCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.AlignTop";
        public override string Alias => "ObjectsAlignTopSmart";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            // This is set before base.UpdateState so the base sees the fresh value.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Centres the selected objects vertically through the host's ribbon command.
    /// </summary>
    internal class AlignMiddleCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.AlignMiddle";
        public override string Alias => "ObjectsAlignMiddleVerticalSmart";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            // This is set before base.UpdateState so the base sees the fresh value.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Lines the selected objects up along their bottom edges through the host's ribbon command.
    /// </summary>
    internal class AlignBottomCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.AlignBottom";
        public override string Alias => "ObjectsAlignBottomSmart";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            // This is set before base.UpdateState so the base sees the fresh value.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Forwards to the ribbon command named by Alias, which differs from the Id suffix. Only the
    /// enabled state is reported.
    /// </summary>
    internal class DistributeVerticallyCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.DistributeVertically";
        public override string Alias => "AlignDistributeVertically";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override void UpdateState()
        {
            // This is set before base.UpdateState so the base sees the fresh value.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Aligns relative to the page. Toggle item: the menu mirrors both the enabled and the pressed
    /// state of the ribbon control.
    /// </summary>
    internal class AlignPageCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.AlignPage";
        public override string Alias => "ObjectsAlignRelativeToContainerSmart";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Both states are set before base.UpdateState so the base works with this refresh's
            // values.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Aligns relative to the margin. Toggle item: the menu mirrors both the enabled and the pressed
    /// state of the ribbon control.
    /// </summary>
    internal class AlignMarginCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.AlignMargin";
        public override string Alias => "ObjectsAlignRelativeToMargin";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Both states are set before base.UpdateState so the base works with this refresh's
            // values.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Aligns the selected objects relative to each other. Toggle item: the menu mirrors both the
    /// enabled and the pressed state of the ribbon control.
    /// </summary>
    internal class AlignSelectedObjectsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.AlignSelectedObjects";
        public override string Alias => "ObjectsAlignSelectedSmart";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Both states are set before base.UpdateState so the base works with this refresh's
            // values.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Turns the alignment guides on or off. Toggle item: the menu mirrors both the enabled and the
    /// pressed state of the ribbon control.
    /// </summary>
    internal class UseAlignmentGuidesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.UseAlignmentGuides";
        public override string Alias => "AlignmentGuides";
        public override HostUICommandTypes Type => HostUICommandTypes.HostRibbonButton;

        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Both states are set before base.UpdateState so the base works with this refresh's
            // values.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            var enabled = true;
            try
            {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // If the query fails, the command stays enabled.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }

            return enabled;
        }

        public override void Execute(string args)
        {
            // Nothing runs in menu edit mode, including base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Brings the selected object one layer forward through the host's ribbon command; the
    /// counterpart of the Send commands in TabLayout.cs. It has no pressed state.
    /// </summary>
    internal class BringForwardCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BringForward";
        public override string Alias => "ObjectBringForward";
        public override HostUICommandTypes Type => HostUICommandTypes.Button;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return state;
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Brings the selected object in front of all other objects through the host's ribbon command; the
    /// counterpart of the Send commands in TabLayout.cs. It has no pressed state.
    /// </summary>
    internal class BringFrontCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BringFront";
        public override string Alias => "ObjectBringToFront";
        public override HostUICommandTypes Type => HostUICommandTypes.Button;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return state;
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Brings the selected object in front of the text through the host's ribbon command; the
    /// counterpart of the Send commands in TabLayout.cs. It has no pressed state.
    /// </summary>
    internal class BringFrontTextCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BringFrontText";
        public override string Alias => "ObjectBringInFrontOfText";
        public override HostUICommandTypes Type => HostUICommandTypes.Button;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return state;
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }
}
