/*
 * Wraps single Word ribbon commands as menu items. Each class derives from MainMenuItemCommandBase
 * and passes availability checks and clicks to AddinModule.CurrentInstance, keyed by its Id and
 * Alias. There are two shapes: classes whose Alias names a host command and pass null as the
 * execute string, and classes whose Alias is "=true" and pass their ExecuteCommand string.
 * DropCapCommandImpl mixes the two, with a named alias and an ExecuteCommand. UpdateState and
 * GetHostCommandState ask the same availability question, but only GetHostCommandState catches
 * exceptions, and it falls back to available. Execute does nothing in menu edit mode; otherwise it
 * calls the host first and then the base implementation.
 */
using System;
using BriraLin.WordAddIn;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Alias-based command. Its Alias goes to the host both when testing availability and when
    /// executing, and no execute string is supplied.
    /// </summary>
    class RemoveCoverPageCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            // This Id is the first key handed to the add-in module for both the check and the
            // execution. Renaming it changes which entry the host looks up.
            get { return "BriraLin.Word.RemoveCoverPage"; }
        }

        public override string Alias
        {
            get { return "CoverPageRemove"; }
        }

        public override HostUICommandTypes Type
        {
            // Every class in this file returns WordRibbonCommand here, so the base class and its
            // manager treat each one as a Word ribbon forwarder.
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            // Enabled is assigned before base.UpdateState runs, so the base step sees the freshly
            // computed value. This call has no try/catch, unlike GetHostCommandState, so an
            // exception from the availability check propagates out of UpdateState.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts at true, so a failing check leaves the item reported as available rather than
            // disabled.
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                // The exception is logged as a warning and swallowed, so the method returns the
                // initial true.
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            // In menu edit mode the click is ignored: neither the host command nor base.Execute
            // runs. The guard reads this.Container, while both host calls pass
            // base.Manager.Container.
            if (!this.Container.IsMenuEditMode)
            {
                // The last argument is null because this class defines no execute string, so the
                // host gets only the Id and Alias.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                // Runs only after WordExecuteRibbonCommand returns normally. An exception there
                // skips the base step.
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Uses the "=true" shape: the Alias names no host command, so the ExecuteCommand string is
    /// what sets the action apart when executing.
    /// </summary>
    class MoreCoverPagesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MoreCoverPages"; }
        }

        public override string Alias
        {
            // "=true" is also passed to IsWordRibbonCommandAvailable as the alias, so availability
            // for this item depends on the Id plus this literal.
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Returned unchanged and passed as the last argument of WordExecuteRibbonCommand in
            // Execute. Neither availability check reads it.
            get { return "%(nvm)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            // The availability check ignores ExecuteCommand, so two "=true" items with different
            // execute strings differ here only by Id.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                // Catching Exception covers any failure of the check. The item stays enabled from
                // the host's point of view and the warning is the only trace.
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Passes this.ExecuteCommand rather than null, unlike the alias-based classes, so
                // the execute string reaches the host with the Id and Alias.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Same structure as MoreCoverPagesCommandImpl. Both share the "=true" alias, so only the Id
    /// and the ExecuteCommand string tell them apart.
    /// </summary>
    class BuiltInCoverPagesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.BuiltInCoverPages"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Execute string for this item. Changing it changes what is sent to the host on a
            // click, but not whether the item is enabled.
            get { return "%(nv)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            // If the availability call throws, the assignment never happens, Enabled keeps its
            // previous value and base.UpdateState is skipped.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                // The initial true survives here, so GetHostCommandState and UpdateState can
                // disagree when the host check fails: UpdateState throws, while this method
                // reports available.
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            // Edit mode is read fresh on each click, so the item becomes inert as soon as the
            // container enters edit mode, with no state change needed here.
            if (!this.Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based gallery command. The alias string below is the only host-side identifier besides
    /// the Id, and Execute passes null as the execute string.
    /// </summary>
    class SaveSelectionAutoTextGalleryCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.SaveSelectionAutoTextGallery"; }
        }

        public override string Alias
        {
            // Sent unchanged as the alias in both host calls. The check and the click must use the
            // same value, or the item could be enabled for one command and run another.
            get { return "SaveSelectionToAutoTextGallery"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // Same check as UpdateState, but wrapped. A host failure yields true instead of an
                // exception.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // The fourth argument is the literal false in every class here. This command adds
                // null as its execute string.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// "=true" command. Availability is keyed on the Id, and the click sends the ExecuteCommand
    /// string below.
    /// </summary>
    class AutoTextCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.AutoText"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Only Execute reads this value. Giving two "=true" classes the same string would make
            // them send the same execute string.
            get { return "%(nqa)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // Unlike UpdateState, a thrown exception is turned into a logged warning, and the
                // method then returns true.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // The execute string travels with the "=true" alias. The add-in module receives
                // both and is left to interpret them.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based command sending "TextBoxInsert" as its alias, with no execute string.
    /// </summary>
    class DrawTextBoxCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.DrawTextBox"; }
        }

        public override string Alias
        {
            get { return "TextBoxInsert"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            // Recomputed on each UpdateState call with nothing cached, so the item follows the
            // host's current answer for this Id and Alias.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // Exceptions from the host check are absorbed here, and the returned state stays
                // true.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            // When edit mode is active the method returns without touching the host, and
            // base.Execute is skipped too.
            if (!this.Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based gallery command. It follows the same null-execute-string path as the other
    /// save-to-gallery classes in this file.
    /// </summary>
    class SaveSelectionTextBoxGalleryCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.SaveSelectionTextBoxGallery"; }
        }

        public override string Alias
        {
            get { return "SaveSelectionToTextBoxGallery"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // A failure in the host query is logged and the default true is returned.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Host dispatch comes first; base.Execute runs afterwards and only if the dispatch
                // does not throw.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// "=true" command whose ExecuteCommand sets it apart from NewTextBoxCommandImpl, which shares
    /// the same alias literal.
    /// </summary>
    class MoreTextBoxesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MoreTextBoxes"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Passed as the fifth argument of WordExecuteRibbonCommand when clicked outside edit
            // mode.
            get { return "%(nxm)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // The availability result depends only on the Id and "=true"; this class's execute
                // string plays no part.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // The ExecuteCommand value is read at call time through the property, so an
                // override in a subclass would change what is sent.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// "=true" command. Its ExecuteCommand is distinct from MoreTextBoxesCommandImpl's, while the
    /// alias is the same.
    /// </summary>
    class NewTextBoxCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.NewTextBox"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Execute string for the host call in Execute. It is not read in UpdateState or
            // GetHostCommandState.
            get { return "%(nx)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                // Swallowing the exception means the item stays reported as available when the
                // host cannot be queried.
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // A non-null execute string is sent here, because this class uses the "=true"
                // shape.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based command whose alias "DropCapOptionsDialog" is also used by DropCapCommandImpl.
    /// The two differ by Id, and by DropCapCommandImpl also sending an execute string.
    /// </summary>
    class DropCapOptionsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.DropCapOptions"; }
        }

        public override string Alias
        {
            get { return "DropCapOptionsDialog"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            // Queries availability with the shared DropCap alias. Only the Id keeps this entry
            // apart from DropCapCommandImpl's.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Sends null as the execute string, while DropCapCommandImpl sends its own string
                // with the same alias.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based command whose alias is passed unchanged to both host calls.
    /// </summary>
    class MSOSignatureLineCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MSOSignatureLine"; }
        }

        public override string Alias
        {
            get { return "SignatureLineInsert"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // Any exception from the host is logged, and the command reports itself available.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Edit mode was checked just above; here the host is asked to run the command
                // identified by Id and Alias, with null as the execute string.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based command. It follows the same availability and execute path as
    /// MSOSignatureLineCommandImpl, with its own Id and Alias.
    /// </summary>
    class AddSignatureServicesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.AddSignatureServices"; }
        }

        public override string Alias
        {
            get { return "SignatureServicesAdd"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            // Enabled comes straight from the host check. The base UpdateState runs only after
            // that check succeeds.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Null execute string, because the alias alone identifies the host action for this
                // item.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based command. It sends "DateAndTimeInsert" as the alias and defines no execute
    /// string.
    /// </summary>
    class DateTimeCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.DateTime"; }
        }

        public override string Alias
        {
            get { return "DateAndTimeInsert"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                // The warning message is the same in every class, so the exception object passed
                // with it is what shows which command failed.
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Because base.Execute follows this call, a host failure propagates before any
                // base-side handling runs.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based command. The Alias value below is passed exactly as written to both host calls.
    /// </summary>
    class ObjectCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.Object"; }
        }

        public override string Alias
        {
            get { return "OleObjectctInsert"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // Falls back to true on exception, so this item is never reported as unavailable
                // because of a failed check.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Sends the alias with a null execute string, the same as the other alias-based
                // classes.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based command that sends its alias with no execute string.
    /// </summary>
    class TextFromFileCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TextFromFile"; }
        }

        public override string Alias
        {
            get { return "TextFromFileInsert"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            // No exception handling here, so a failing host check stops UpdateState before
            // base.UpdateState runs.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // base.Execute is reached only when not in edit mode and after the host call
                // returns.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Mixed shape: a named alias shared with DropCapOptionsCommandImpl, plus an ExecuteCommand
    /// string that is sent on execution.
    /// </summary>
    class DropCapCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.DropCap"; }
        }

        public override string Alias
        {
            // Same alias as DropCapOptionsCommandImpl, so the availability checks of both classes
            // differ only in the Id passed.
            get { return "DropCapOptionsDialog"; }
        }

        public override string ExecuteCommand
        {
            // This string sets this command's click apart from DropCapOptionsCommandImpl's, which
            // sends null with the same alias.
            get { return "%(nrc)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Passes both the shared alias and this class's execute string, so the host
                // receives more than the alias alone.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// "=true" command for the equations group. It is told apart from the other "=true" equation
    /// and symbol items by Id and execute string.
    /// </summary>
    class MoreEquationsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MoreEquations"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Sent verbatim as the last argument on execution.
            get { return "%(nem)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // Host failures are logged and turned into a true result.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Dispatches with the "=true" alias and this class's execute string, then runs the
                // base step.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based equation command. Unlike its "=true" siblings, it names a host alias and passes
    /// null as the execute string.
    /// </summary>
    class NewEquationCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.NewEquation"; }
        }

        public override string Alias
        {
            get { return "EquationInsertNew"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            // Availability is keyed on Id and the named alias, not on an execute string.
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // The execute string is null here, the only equation command in this file without
                // one.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// "=true" command whose execute string is the only thing, besides the Id, that sets it apart
    /// from EquationCommandImpl.
    /// </summary>
    class InkEquationCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.InkEquation"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Read only in Execute. It has no effect on whether the item is enabled.
            get { return "%(nek)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Sends "=true" and the execute string together, after the edit-mode guard.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// Alias-based gallery command, matching the other save-to-gallery classes: named alias and a
    /// null execute string.
    /// </summary>
    class SaveSelectionEquationGalleryCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.SaveSelectionEquationGallery"; }
        }

        public override string Alias
        {
            get { return "SaveSelectionToEquationGallery"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // A failure of the host check is absorbed and leaves the result at true.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Null execute string. The alias is what names the action for the host.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, null);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// "=true" symbol command, paired with MoreSymbolsCommandImpl. The two share the alias and
    /// differ by Id and execute string.
    /// </summary>
    class NewSymbolCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.NewSymbol"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Execute string sent on click outside edit mode.
            get { return "%(nu)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // The execute string is read through the property at call time, then sent with the
                // Id and "=true".
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// "=true" command. Its availability check is identical in form to NewSymbolCommandImpl's; only
    /// the Id differs.
    /// </summary>
    class MoreSymbolsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MoreSymbols"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Passed as the last argument of WordExecuteRibbonCommand. Unlike the Id and Alias, it
            // never goes to IsWordRibbonCommandAvailable.
            get { return "%(num)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
    /// <summary>
    /// "=true" equation command. It shares the alias literal with MoreEquationsCommandImpl and
    /// InkEquationCommandImpl and is told apart by Id and execute string.
    /// </summary>
    class EquationCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.Equation"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            // Execute string sent by Execute. Changing it changes what the host is asked to do,
            // but not the enablement check.
            get { return "%(ne)"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommand; }
        }

        #region HostCommand Methods

        public override void UpdateState()
        {
            this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool isAvailable = true;
            try
            {
                // As in every class here, a thrown exception is logged and the default true is
                // returned.
                isAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, this.Id, this.Alias);
            }
            catch (Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return isAvailable;
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // Last dispatch in the file. The guard, host call and base call run in the same
                // order as in every other class here.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
        #endregion

    }
}
