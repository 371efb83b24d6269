/*
 * Exposes a set of Word ribbon commands as add-in menu commands, one class per Word command, each
 * deriving from MainMenuItemCommandBase and keeping no fields of its own. Each class pairs an
 * add-in Id with a Word Alias. It hands both, together with this.Manager.Container, to
 * AddinModule.CurrentInstance for state queries and for execution. UpdateState refreshes Enabled,
 * and Pressed for toggle commands, then calls the base. GetHostCommandState asks the same
 * availability question but logs and swallows exceptions. Execute forwards to Word and then to
 * base.Execute, but only outside menu edit mode.
 */
using System;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.WordAddIn;
using Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Toggle-style wrapper. Id and Alias select the Word command, and because SupportPressedState
    /// returns true, UpdateState copies both Word's availability and its pressed state into this
    /// command.
    /// </summary>
    class ShowAllRevisionsInlineCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        /// <summary>
        /// Returns the command id.
        /// </summary>
        public override string Id
        {
            // Add-in side key for this command. It is passed as the second argument of every
            // AddinModule call in this class, just before Alias.
            get { return "BriraLin.Word.ShowAllRevisionsInline"; }
        }
        /// <summary>
        /// Returns the aliased command identifier in the Word.
        /// </summary>
        public override string Alias
        {
            // Passed unchanged as the third argument, after the container and Id, to the
            // availability query, the pressed query and WordExecuteRibbonCommand.
            get { return "ReviewShowRevisionsInline"; }
        }
        /// <summary>
        /// Returns the command type.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get
            {
                // Every class in this file returns this same value.
                return HostUICommandTypes.MacroTypeWord;
            }
        }
        /// <summary>
        /// Returns a flag indicating if the Word command has a pressed state.
        /// </summary>
        /// <remarks>This flag can be set or reset by overriding this virtual property.</remarks>
        public override bool SupportPressedState
        {
            // Because this returns true, the guard in UpdateState always passes for this class, so
            // Pressed is re-queried on every refresh.
            get { return true; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates command state. Called when UI commands are requeried.
        /// </summary>
        public override void UpdateState()
        {
            // Availability is read from the host on every requery and is not cached in the
            // command. Unlike GetHostCommandState, this call is not wrapped in try/catch, so an
            // exception here leaves UpdateState before Pressed or base.UpdateState are reached.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            // The guard means that a derived class that overrides SupportPressedState to return
            // false never has Pressed assigned here.
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            // The base is called last, so any work it does runs after Enabled and Pressed already
            // hold this refresh's values.
            base.UpdateState();
        }
        /// <summary>
        /// Obtains the current Word command state.
        /// </summary>
        /// <returns>True, when the Word command is enabled; otherwise, false.</returns>
        public override bool GetHostCommandState()
        {
            // Starts at true so that a failing query leaves the command reported as enabled rather
            // than disabled.
            bool result = true;
            try
            {
                // Same availability query as UpdateState, but here its failure is contained. For
                // example, a query returning false gives false, and a query that throws gives
                // true.
                result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                // The exception is only logged as a warning. It does not reach the caller, and
                // result keeps its default of true.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
                // Suppress
            }
            return result;
        }
        /// <summary>
        /// Executes a command.
        /// </summary>
        public override void Execute(string args)
        {
            // In menu edit mode the whole body is skipped: neither the Word command nor
            // base.Execute runs, and args goes unused.
            if (!Container.IsMenuEditMode)
            {
                // The false and null arguments are the same in every class here except
                // SimpleMarkupCommandImpl, which passes its ExecuteCommand string in place of
                // null.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                // Runs only after WordExecuteRibbonCommand returns normally. If that call throws,
                // base.Execute is not reached.
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Same toggle flow as ShowAllRevisionsInlineCommandImpl. Only the Id and Alias strings differ,
    /// so both Enabled and Pressed are refreshed from the host.
    /// </summary>
    class ShowOnlyInBalloonsCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        /// <summary>
        /// Returns the command id.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.ShowOnlyInBalloons"; }
        }
        /// <summary>
        /// Returns the aliased command identifier in the Word.
        /// </summary>
        public override string Alias
        {
            // Handed verbatim to each AddinModule call, so the string must match the name the host
            // expects character for character.
            get { return "ReviewShowOnlyCommentsAndFormattingInBaloons"; }
        }
        /// <summary>
        /// Returns the command type.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.MacroTypeWord;
            }
        }
        /// <summary>
        /// Returns a flag indicating if the Word command has a pressed state.
        /// </summary>
        /// <remarks>This flag can be set or reset by overriding this virtual property.</remarks>
        public override bool SupportPressedState
        {
            get { return true; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates command state. Called when UI commands are requeried.
        /// </summary>
        public override void UpdateState()
        {
            // An uncaught exception from this availability query ends UpdateState early, before
            // Pressed or the base update.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            // Kept after the Enabled and Pressed assignments so the base sees this refresh's
            // values.
            base.UpdateState();
        }
        /// <summary>
        /// Obtains the current Word command state.
        /// </summary>
        /// <returns>True, when the Word command is enabled; otherwise, false.</returns>
        public override bool GetHostCommandState()
        {
            // Default of true is what the method returns whenever the query below throws.
            bool result = true;
            try
            {
                result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a host failure surfaces only as a warning, with result
                // left at true.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
                // Suppress
            }
            return result;
        }
        /// <summary>
        /// Executes a command.
        /// </summary>
        public override void Execute(string args)
        {
            // Skipping everything in menu edit mode means this command only triggers Word outside
            // that mode.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                // Called after the host command, and only if that call did not throw.
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Toggle wrapper with the same structure as the two classes above. Id and Alias are its only
    /// differences, and Pressed is refreshed because SupportPressedState is true.
    /// </summary>
    class OtherAuthorsCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        /// <summary>
        /// Returns the command id.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.OtherAuthors"; }
        }
        /// <summary>
        /// Returns the aliased command identifier in the Word.
        /// </summary>
        public override string Alias
        {
            get { return "ReviewOtherAuthors"; }
        }
        /// <summary>
        /// Returns the command type.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.MacroTypeWord;
            }
        }
        /// <summary>
        /// Returns a flag indicating if the Word command has a pressed state.
        /// </summary>
        /// <remarks>This flag can be set or reset by overriding this virtual property.</remarks>
        public override bool SupportPressedState
        {
            get { return true; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates command state. Called when UI commands are requeried.
        /// </summary>
        public override void UpdateState()
        {
            // Queried afresh each time UI commands are requeried. A throw here propagates out of
            // UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            base.UpdateState();
        }
        /// <summary>
        /// Obtains the current Word command state.
        /// </summary>
        /// <returns>True, when the Word command is enabled; otherwise, false.</returns>
        public override bool GetHostCommandState()
        {
            // Example: the query returns false, so the result is false; the query throws, so the
            // result stays true.
            bool result = true;
            try
            {
                result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
                // Suppress
            }
            return result;
        }
        /// <summary>
        /// Executes a command.
        /// </summary>
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Forwards the container, Id and Alias with false and null. base.Execute follows
                // only on normal return.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Toggle wrapper like the classes above. Its remarks text is shorter, but the behaviour is
    /// identical: Enabled and Pressed are refreshed, then the base.
    /// </summary>
    class InsertionsDeletionsCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        /// <summary>
        /// Returns the command id.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.InsertionsDeletions"; }
        }
        /// <summary>
        /// Returns the aliased command identifier in the Word.
        /// </summary>
        public override string Alias
        {
            get { return "ReviewShowInsertionsAndDeletions"; }
        }
        /// <summary>
        /// Returns the command type.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.MacroTypeWord;
            }
        }
        /// <summary>
        /// Returns a flag indicating if the Word command has a pressed state.
        /// </summary>
        public override bool SupportPressedState
        {
            get { return true; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates command state. Called when UI commands are requeried.
        /// </summary>
        public override void UpdateState()
        {
            // Enabled is taken directly from the host's answer for this Id and Alias pair.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            base.UpdateState();
        }
        /// <summary>
        /// Obtains the current Word command state.
        /// </summary>
        public override bool GetHostCommandState()
        {
            // Returned as true if the query below throws.
            bool result = true;
            try
            {
                result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                // Warning log only. Unlike the earlier classes there is no trailing comment, but
                // the handling is the same.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return result;
        }
        /// <summary>
        /// Executes a command.
        /// </summary>
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Reached only outside menu edit mode. The host call comes before base.Execute.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Toggle wrapper following the same pattern. SupportPressedState returns true, so Pressed is
    /// kept in step with the host on every refresh.
    /// </summary>
    class FormattingCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        /// <summary>
        /// Returns the command id.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.Formatting"; }
        }
        /// <summary>
        /// Returns the aliased command identifier in the Word.
        /// </summary>
        public override string Alias
        {
            get { return "ReviewShowFormatting"; }
        }
        /// <summary>
        /// Returns the command type.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.MacroTypeWord;
            }
        }
        /// <summary>
        /// Returns a flag indicating if the Word command has a pressed state.
        /// </summary>
        public override bool SupportPressedState
        {
            get { return true; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates command state. Called when UI commands are requeried.
        /// </summary>
        public override void UpdateState()
        {
            // The availability result drives Enabled. Exceptions are not caught in UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            base.UpdateState();
        }
        /// <summary>
        /// Obtains the current Word command state.
        /// </summary>
        public override bool GetHostCommandState()
        {
            // A failed query yields true from this method, not false.
            bool result = true;
            try
            {
                result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return result;
        }
        /// <summary>
        /// Executes a command.
        /// </summary>
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Host execution first, then base.Execute, both skipped in menu edit mode.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Differs from the toggle classes in two ways. It has no SupportPressedState override and
    /// never assigns Pressed, so UpdateState sets only Enabled. It is also the only class here that
    /// overrides ExecuteCommand and forwards that string to the host.
    /// </summary>
    class SimpleMarkupCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        /// <summary>
        /// Returns the command id.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.SimpleMarkup"; }
        }
        /// <summary>
        /// Returns the aliased command identifier in the Word.
        /// </summary>
        public override string Alias
        {
            // Used as is, like every Alias here: passed to the availability query and to
            // WordExecuteRibbonCommand alongside Id.
            get { return "=true"; }
        }
        /// <summary>
        /// Defines command string to execute.
        /// </summary>
        public override string ExecuteCommand
        {
            // Returned unchanged. Execute passes it as the last argument of
            // WordExecuteRibbonCommand.
            get { return "%(rtd)"; }
        }
        /// <summary>
        /// Returns the command type.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.MacroTypeWord;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates command state. Called when UI commands are requeried.
        /// </summary>
        public override void UpdateState()
        {
            // Only Enabled is refreshed. No pressed query is made because this class has no
            // pressed-state handling of its own.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            // Base update follows the Enabled assignment.
            base.UpdateState();
        }
        /// <summary>
        /// Obtains the current Word command state.
        /// </summary>
        public override bool GetHostCommandState()
        {
            // A throw in the query below leaves this at true.
            bool result = true;
            try
            {
                result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return result;
        }
        /// <summary>
        /// Executes a command.
        /// </summary>
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The one call in this file whose last argument is ExecuteCommand instead of null.
                // The other arguments match the other classes.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                // Runs only when the host call returned normally and the menu is not in edit mode.
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Compact-layout toggle wrapper with the same behaviour as the documented classes above:
    /// Enabled and Pressed are refreshed, and execution is forwarded to the host.
    /// </summary>
    class TrackChangesCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.TrackChanges"; } }
        public override string Alias { get { return "ReviewTrackChanges"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        /// <summary>
        /// Returning true makes UpdateState query and assign Pressed on each refresh.
        /// </summary>
        public override bool SupportPressedState { get { return true; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Not guarded by try/catch, so a host failure propagates out of UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // A single-line try/catch with the same effect as the expanded form: a throw is
            // logged, and result stays true.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Skipped in menu edit mode. When it runs, base.Execute follows it.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Non-toggle wrapper. With no SupportPressedState override, UpdateState never assigns Pressed
    /// and only Enabled tracks the host.
    /// </summary>
    class LockTrackingCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.LockTracking"; } }
        public override string Alias { get { return "RevisionsLockTracking"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // The only host query in this UpdateState. An exception here skips base.UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Logs and swallows any failure, returning the default true.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Forwards this Alias with false and null, then base.Execute, outside menu edit
                // mode only.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Non-toggle wrapper: Enabled follows host availability, and Pressed is never assigned in this
    /// class.
    /// </summary>
    class ReviewNewCommentCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.ReviewNewComment"; } }
        public override string Alias { get { return "ReviewNewComment"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Fresh availability on every requery, with no exception handling here.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Example: the query returns true, so the result is true; the query throws, so the
            // result is still true, with a warning logged.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Host call precedes base.Execute. A throw from it stops base.Execute from
                // running.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Non-toggle wrapper with the same flow as the other classes that set Enabled only. Its Alias
    /// differs from its Id's last segment, but both are passed side by side as in every class.
    /// </summary>
    class ViewMacrosCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.ViewMacros"; } }
        public override string Alias { get { return "PlayMacro"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Enabled reflects the host's availability answer for this Id and Alias.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Exceptions become a logged warning and a true result.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Executed only outside menu edit mode, followed by base.Execute.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Non-toggle wrapper. Only Enabled is synchronised with the host, and Execute forwards to
    /// WordExecuteRibbonCommand.
    /// </summary>
    class PauseRecordingCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.PauseRecording"; } }
        public override string Alias { get { return "MacroRecorderPause"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // No try/catch here, so a failing query ends UpdateState early.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // The default true stands if the query throws.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Runs the host command, then base.Execute, unless in menu edit mode.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Non-toggle wrapper with the same Enabled-only state refresh and forwarding Execute as the
    /// neighbouring classes.
    /// </summary>
    class RecordMacroCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.RecordMacro"; } }
        public override string Alias { get { return "MacroRecordOrStop"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Queried on each requery. Errors propagate.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Swallows failures and reports true.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Host execution with false and null. base.Execute runs after it returns.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Toggle wrapper in compact layout: both Enabled and Pressed are refreshed from the host, then
    /// the base.
    /// </summary>
    class ViewPrintLayoutCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.ViewPrintLayout"; } }
        public override string Alias { get { return "ViewPrintLayoutView"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        /// <summary>
        /// True here, so the Pressed branch in UpdateState is taken.
        /// </summary>
        public override bool SupportPressedState { get { return true; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Availability query first. If it throws, the pressed query below is never made.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // A throw is logged, and the true default is returned.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Skipped entirely in menu edit mode. Otherwise followed by base.Execute.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Toggle wrapper identical in shape to ViewPrintLayoutCommandImpl, with its own Id and Alias.
    /// </summary>
    class ViewOutlineCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.ViewOutline"; } }
        public override string Alias { get { return "ViewOutlineView"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        /// <summary>
        /// Enables the Pressed refresh in UpdateState.
        /// </summary>
        public override bool SupportPressedState { get { return true; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Must succeed for Pressed and the base update to be reached, since nothing here
            // catches its exceptions.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Same contained query: failure logs a warning and yields true.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Host command with false and null, then base.Execute, outside edit mode.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Toggle wrapper: Enabled and Pressed both come from the host for this Id and Alias pair.
    /// </summary>
    class ViewDraftCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.ViewDraft"; } }
        public override string Alias { get { return "ViewDraftView"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        /// <summary>
        /// Returning true keeps Pressed synchronised on every requery.
        /// </summary>
        public override bool SupportPressedState { get { return true; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Enabled first, then Pressed, then the base. That order is kept in every toggle
            // class.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // True is returned on any exception from the query.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Runs only outside menu edit mode. base.Execute runs after it.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Toggle wrapper following the same Enabled-then-Pressed refresh and forwarding Execute.
    /// </summary>
    class ViewWebLayoutCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.ViewWebLayout"; } }
        public override string Alias { get { return "ViewWebLayoutView"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        /// <summary>
        /// Makes UpdateState assign Pressed as well as Enabled.
        /// </summary>
        public override bool SupportPressedState { get { return true; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Uncaught here. A throw skips the pressed query and base.UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Logged and suppressed, leaving the result true.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Host call, then base.Execute, both skipped in menu edit mode.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Toggle wrapper whose Alias differs in wording from its Id. The pair is still passed together
    /// to every host call.
    /// </summary>
    class ViewReadModeCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.ViewReadMode"; } }
        public override string Alias { get { return "ViewFullScreenReadingView"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        /// <summary>
        /// True, so Pressed is queried from the host on each refresh.
        /// </summary>
        public override bool SupportPressedState { get { return true; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Availability is re-read every time. Exceptions propagate out of UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            if (this.SupportPressedState)
                this.Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(this.Manager.Container, this.Id, this.Alias);

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Failure gives true, with a warning in the log.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Forwarded only outside menu edit mode, then base.Execute.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Non-toggle wrapper: UpdateState sets Enabled only, and Execute forwards to the host.
    /// </summary>
    class NewWindowCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.NewWindow"; } }
        public override string Alias { get { return "WindowNew"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Single host query for this refresh. A throw ends UpdateState before the base call.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Returns the true default if the query throws.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The host command runs first. base.Execute follows only if it returns normally.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Non-toggle wrapper: Enabled follows host availability, and Pressed is untouched.
    /// </summary>
    class ArrangeAllWindowsCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.ArrangeAllWindows"; } }
        public override string Alias { get { return "WindowsArrangeAll"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Enabled comes straight from the host's answer. There is no error handling here.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // A logged, swallowed exception makes this return true.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Skipped in menu edit mode. Otherwise base.Execute runs after it.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Non-toggle wrapper: only Enabled is refreshed, and Execute forwards with false and null.
    /// </summary>
    class SplitWindowCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.SplitWindow"; } }
        public override string Alias { get { return "WindowSplit"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Re-queried on each requery, with exceptions left to propagate.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Returns true when the query fails.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Host execution, then base.Execute, outside menu edit mode only.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }

    /// <summary>
    /// Non-toggle wrapper with the same Enabled-only refresh and forwarding Execute as the other
    /// window-related classes above.
    /// </summary>
    class ResetWindowPositionCommandImpl : MainMenuItemCommandBase
    {
        #region Properties
        public override string Id { get { return "BriraLin.Word.ResetWindowPosition"; } }
        public override string Alias { get { return "WindowResetPosition"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MacroTypeWord; } }
        #endregion

        #region Methods
        public override void UpdateState()
        {
            // Host availability sets Enabled. A throw skips base.UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool result = true;
            // Exceptions are logged as warnings, and true is returned.
            try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); /* Suppress */ }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Outside menu edit mode, runs the host command, then base.Execute if it returned
                // normally.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion
    }
}
