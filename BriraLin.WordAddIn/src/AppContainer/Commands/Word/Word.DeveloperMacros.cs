/*
 * Exposes four menu commands, each of which passes a fixed Id and Alias pair to
 * AddinModule.CurrentInstance. That pair is used both to ask whether the host command is available
 * and to run it. Availability feeds Enabled during UpdateState and is the return value of
 * GetHostCommandState. Execute forwards to WordExecuteRibbonCommand and then to base.Execute,
 * unless the container is in menu edit mode. The classes hold no fields and share no state, so
 * only the Id and Alias strings set them apart.
 */
using System;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Dialogs;
using BriraLin.Dialogs.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on the "MacroRecorderPause" Alias. The same Id and Alias go to both the availability
    /// query and the execution call, so changing either string affects both paths.
    /// </summary>
    internal class DevPauseRecordingCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.DevPauseRecording";}}
        public override string Alias { get {return "MacroRecorderPause";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}
        public override void UpdateState()
        {
            // There is no try/catch here, unlike GetHostCommandState. An exception from the
            // availability query leaves UpdateState before base.UpdateState runs.
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            // Starts as true, so if the query throws, the exception is logged as a warning and the
            // command still reports itself available instead of failing the caller.
            var commandAvailable = true;
            try
            {
                commandAvailable = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            // While Container.IsMenuEditMode is set, Execute returns without calling the host
            // command or base.Execute.
            if (!Container.IsMenuEditMode)
            {
                // args is not passed to the host command; only Manager.Container, Id and Alias
                // reach it. base.Execute receives args after the host call returns.
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Same state and execution flow as the pause command, keyed on the "MacroSecurity" Alias.
    /// </summary>
    internal class DevMacroSecurityCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.DevMacroSecurity";}}
        public override string Alias { get {return "MacroSecurity";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Same flow, keyed on "MacroRecordOrStop". A single Alias serves both record and stop, so
    /// toggling is left to the host command.
    /// </summary>
    internal class DevRecordMacroCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.DevRecordMacro";}}
        public override string Alias { get {return "MacroRecordOrStop";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Same flow, keyed on the "MacroPlay" Alias.
    /// </summary>
    internal class DevViewMacrosCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.DevViewMacros";}}
        public override string Alias { get {return "MacroPlay";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The host command runs before base.Execute, so a host exception skips the base
                // step.
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}
