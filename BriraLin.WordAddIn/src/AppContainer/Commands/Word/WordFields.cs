/*
 * Maps Word ribbon commands onto the add-in's own menu items: each class pairs an Id with a Word
 * command Alias and hands both to AddinModule.CurrentInstance. UpdateState sets Enabled from
 * IsWordRibbonCommandAvailable. GetHostCommandState asks the same question but falls back to true
 * when the query throws. Execute runs the Word command through WordExecuteRibbonCommand and then
 * the base Execute, and does nothing at all while the container is in menu edit mode. The classes
 * whose Alias is "=true" also override ExecuteCommand and pass it, with false, through the longer
 * overload of the execute call.
 */
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;
using System;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    // BriraLin.Word.NewField
    internal class NewFieldCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Id and Alias travel together into every availability query and every execution call
        /// below, so this pair decides which Word command the menu item checks and runs.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.NewField"; } }
        public override string Alias { get { return "FieldInsert"; } }
        /// <summary>
        /// Reported as a plain menu command, unlike the TaskPane and Dialog types used by the
        /// styles commands.
        /// </summary>
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        /// <summary>
        /// Refreshes Enabled from Word each time state is updated, before the base class runs.
        /// There is no exception handling here, so a failing query escapes to the caller instead of
        /// being logged.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // base.UpdateState runs after Enabled has been assigned, so the base sees the fresh
            // value.
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts at true so that a failed query leaves the command reported as available; the
            // exception is logged as a warning and swallowed.
            bool value = true;

            try
            {
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // The message text is the same fixed string in every class, so the Id is not part
                // of it; only the exception object is attached.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
        }
        public override void Execute(string args)
        {
            // In menu edit mode the whole body is skipped, so neither the Word command nor
            // base.Execute runs.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                // Reached only after the Word call returns; if that call throws, the base Execute
                // is skipped.
                base.Execute(args);
            }
        }
    }

    // BriraLin.Word.BuildingBlocksOrganizer
    internal class BuildingBlocksOrganizerCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Same flow as NewFieldCommandImpl; only the Id and the Alias handed to Word differ.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.BuildingBlocksOrganizer"; } }
        public override string Alias { get { return "BuildingBlocksOrganizer"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            // Enabled follows Word's answer for this alias; an exception from the query is not
            // caught here.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // If the availability query throws, the initial true is returned and only a
                // warning is logged.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Runs the Word command named by Alias. Like base.Execute after it, this is
                // skipped entirely during menu edit mode.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    // BriraLin.Word.SaveSelectionQPGallery
    internal class SaveSelectionQPGalleryCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Same pattern again, with its own Id and Alias pair.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.SaveSelectionQPGallery"; } }
        public override string Alias { get { return "SaveSelectionToQuickPartGallery"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            // Recomputed on every state update with no cached value, so Enabled tracks Word's
            // current answer.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // Queried anew on each call, so the result reflects Word at that moment.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Word command first, then base Execute, and neither runs while the container is
                // in menu edit mode.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    // BriraLin.Word.NewProperty
    internal class NewPropertyCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Unlike the alias-only classes, this one also overrides ExecuteCommand. Its Alias is the
        /// string "=true" rather than a command name, and that string is what the availability
        /// checks receive.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.NewProperty"; } }
        public override string Alias { get { return "=true"; } }
        public override string ExecuteCommand { get { return "%(nqd)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            // The availability query gets the "=true" Alias unchanged, together with this class's
            // Id.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // On an exception the default true stands and a warning is logged.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Uses the longer overload, adding false and the ExecuteCommand string, which is
                // passed on as-is.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    // BriraLin.Word.SaveSelectionFooterGallery
    internal class SaveSelectionFooterGalleryCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Alias-only command: Id and Alias go straight to the Word availability and execute calls.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.SaveSelectionFooterGallery"; } }
        public override string Alias { get { return "SaveSelectionToFooterGallery"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // Availability query for this alias; a thrown exception leaves the true default in
                // place.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Three-argument call: no ExecuteCommand string is supplied for this alias-only
                // command.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    // BriraLin.Word.RemoveFooter
    internal class RemoveFooterCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Alias-only command with the same enable, state and execute flow as the classes above.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.RemoveFooter"; } }
        public override string Alias { get { return "HeaderFooterRemoveFooterWord"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // Same guarded query; only a warning records a failure.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Executed only outside menu edit mode; base.Execute follows only if this call
                // returns normally.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }

    // BriraLin.Word.EditFooter
    internal class EditFooterCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Alias-only command; the Alias names the Word command that both enables and runs this
        /// item.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.EditFooter"; } }
        public override string Alias { get { return "HeaderFooterEditFooter"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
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

    // BriraLin.Word.MoreFooters
    internal class MoreFootersCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Like NewPropertyCommandImpl: Alias "=true" plus an overridden ExecuteCommand, each
        /// handed to Word unchanged.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.MoreFooters"; } }
        public override string Alias { get { return "=true"; } }
        public override string ExecuteCommand { get { return "%(nom)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // The "=true" Alias is what Word is asked about here, alongside this class's Id.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Longer overload with false and this class's ExecuteCommand string.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    // BriraLin.Word.SaveSelectionHeaderGallery
    internal class SaveSelectionHeaderGalleryCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Its UpdateState and GetHostCommandState match the alias-only classes, but its Execute
        /// uses the longer overload like the "=true" classes.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.SaveSelectionHeaderGallery"; } }
        public override string Alias { get { return "SaveSelectionToHeaderGallery"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // Guarded availability query; on failure the command still reports true.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, this.ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    // BriraLin.Word.RemoveHeader
    internal class RemoveHeaderCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Alias-only command; both the enable state and the execution come from Word for this
        /// alias.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.RemoveHeader"; } }
        public override string Alias { get { return "HeaderFooterRemoveHeaderWord"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // Exceptions from the query are logged and the default true is returned.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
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

    // BriraLin.Word.EditHeader
    internal class EditHeaderCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Alias-only command following the same three-step pattern as NewFieldCommandImpl.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.EditHeader"; } }
        public override string Alias { get { return "HeaderFooterEditHeader"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // Guarded availability query with the true fallback.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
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

    // BriraLin.Word.MoreHeaders
    internal class MoreHeadersCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Third command with Alias "=true" and an overridden ExecuteCommand. Its availability
        /// query sees the same Alias as the other two, with only the Id differing.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.MoreHeaders"; } }
        public override string Alias { get { return "=true"; } }
        public override string ExecuteCommand { get { return "%(nhm)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool value = true;

            try
            {
                // Same "=true" Alias query; a thrown exception leaves the result true.
                value = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return value;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Skipped in menu edit mode; otherwise Word receives Id, Alias, false and the
                // ExecuteCommand string.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }
}
