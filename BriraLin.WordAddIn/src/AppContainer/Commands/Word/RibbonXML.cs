/*
 * Maps a set of Word ribbon functions onto main-menu command objects, each defined by a fixed Id
 * and Alias and, in six classes, an ExecuteCommand string. Every class hands availability checks,
 * pressed-state queries and execution to the shared AddinModule.CurrentInstance. Each of these
 * calls passes Manager.Container with the class's own Id and Alias, so the add-in module decides
 * everything that concerns the host. UpdateState refreshes Enabled, and Pressed where
 * SupportPressedState is true, before it calls the base implementation. GetHostCommandState asks
 * the same availability question but logs and swallows failures, and Execute forwards only when
 * the container is not in menu edit mode. The classes differ only in these constants and in
 * whether they report a pressed state.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    // =====================================================================
    // Simple Word commands that forward to the add-in module
    // =====================================================================

    internal class ReviewCommentNextCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Id and Alias are passed together on every module call in this class, so changing either
        /// one changes what the module is asked to check and run.
        /// </summary>
        public override String Id { get { return "BriraLin.Word.ReviewCommentNext"; } }
        public override String Alias { get { return "ReviewNextCommentWord"; } }
        /// <summary>
        /// Every command in this file reports the type HostUICommandTypes.File.
        /// </summary>
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        /// <summary>
        /// Enabled is assigned from the module before base.UpdateState runs, so the base call runs
        /// with the refreshed value. An exception from the module is not caught here, so Enabled
        /// keeps its old value and the base call is skipped.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        /// <summary>
        /// The result starts as true. If the module call throws, the exception is logged as a
        /// warning and the command still reports itself available, so only a call that completes
        /// can return false.
        /// </summary>
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// In menu edit mode nothing happens, not even base.Execute. Otherwise the module runs the
        /// command first, and base.Execute is reached only if that call returns without throwing.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Same forwarding pattern as the previous class, plus a pressed state, so the menu item can
    /// show as toggled on or off.
    /// </summary>
    internal class ReviewCommentShowCommentsCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.ReviewCommentShowComments"; } }
        public override String Alias { get { return "ShowCommentGutter"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }
        /// <summary>
        /// Returning true makes UpdateState ask the module for the pressed state as well, so each
        /// refresh makes two module calls instead of one.
        /// </summary>
        public override Boolean SupportPressedState { get { return true; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Pressed is read after Enabled and with the same Id and Alias pair. Both values are
            // set before base.UpdateState runs. If the availability call throws, Pressed is not
            // refreshed.
            if (SupportPressedState) Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        /// <summary>
        /// Uses the same availability query as UpdateState but does not touch Enabled or Pressed.
        /// It only returns the answer, falling back to true on failure.
        /// </summary>
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// Passes null for the final argument because this class supplies no ExecuteCommand string.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Unlike the first two classes, this one overrides ExecuteCommand, and that string replaces
    /// null as the last argument to WordExecuteRibbonCommand.
    /// </summary>
    internal class ReviewShowSourceDocumentsCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.ReviewShowSourceDocuments"; } }
        public override String Alias { get { return "ReviewShowSourceDocumentsMenu"; } }
        /// <summary>
        /// Only Execute uses this value; the availability checks go by Id and Alias alone.
        /// </summary>
        public override String ExecuteCommand { get { return "%(rms)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            // The availability check ignores ExecuteCommand, so it can report the command enabled
            // whatever string Execute would send.
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// ExecuteCommand is read at call time and passed through unchanged to the module together
        /// with Id and Alias.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand); base.Execute(args); } }
    }

    /// <summary>
    /// Plain forwarding command for the Alias ReviewCompareTwoVersions, with no pressed state and
    /// no ExecuteCommand.
    /// </summary>
    internal class ReviewCompareCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.ReviewCompare"; } }
        public override String Alias { get { return "ReviewCompareTwoVersions"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        /// <summary>
        /// The catch takes any Exception, so a failure inside the module never escapes
        /// GetHostCommandState. The warning is the only trace it leaves.
        /// </summary>
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Same shape as ReviewCompareCommandImpl and differs only in Id and Alias.
    /// </summary>
    internal class ReviewCombineCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.ReviewCombine"; } }
        public override String Alias { get { return "ReviewCombineRevisions"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// The third argument is false here, as it is in every Execute in this file.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// First of three translation commands whose Alias is the literal =true rather than a command
    /// name. The module receives that same Alias from all three, so their Id and ExecuteCommand
    /// values are what set them apart.
    /// </summary>
    internal class TranslateDocumentCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.TranslateDocument"; } }
        /// <summary>
        /// Passed to the module exactly as written, both for availability and for execution.
        /// </summary>
        public override String Alias { get { return "=true"; } }
        public override String ExecuteCommand { get { return "%(rlt)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            // All three =true commands send the same Alias here, so they are told apart only by Id
            // in this check.
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// Sends this class's ExecuteCommand as the last argument, so the module receives a
        /// different string than it does for the other two =true commands.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand); base.Execute(args); } }
    }

    /// <summary>
    /// Shares the =true Alias with TranslateDocumentCommandImpl, so only its Id and ExecuteCommand
    /// distinguish it in calls to the module.
    /// </summary>
    internal class TranslateSelectedTextCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.TranslateSelectedText"; } }
        public override String Alias { get { return "=true"; } }
        public override String ExecuteCommand { get { return "%(rls)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            // If the module throws here, the exception leaves UpdateState before base.UpdateState
            // runs, unlike the guarded query in GetHostCommandState.
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// Hands the module both the Id and this class's own ExecuteCommand string.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand); base.Execute(args); } }
    }

    /// <summary>
    /// Third command with the =true Alias. Its Id, BriraLin.Word.TranslationLanguage, does not
    /// match the class name, and the module sees only the Id.
    /// </summary>
    internal class TranslatorPreferencesCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.TranslationLanguage"; } }
        public override String Alias { get { return "=true"; } }
        public override String ExecuteCommand { get { return "%(rll)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        /// <summary>
        /// Same fallback as the other classes: a thrown exception is logged and the method returns
        /// true.
        /// </summary>
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand); base.Execute(args); } }
    }

    /// <summary>
    /// Forwards the Alias SetLanguage, with no ExecuteCommand and no pressed state.
    /// </summary>
    internal class SetProofingLanguageCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.SetProofingLanguage"; } }
        public override String Alias { get { return "SetLanguage"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            // Reads availability on every refresh; no value is cached between calls.
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Here the Id suffix and the Alias are the same word, LanguagePreferences.
    /// </summary>
    internal class LanguagePreferencesCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.LanguagePreferences"; } }
        public override String Alias { get { return "LanguagePreferences"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            // Enabled reflects the module's answer at the moment of the refresh and stays
            // unchanged until the next UpdateState.
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Forwards the Alias Thesaurus, with no pressed state and no ExecuteCommand.
    /// </summary>
    internal class ThesaurusCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.Thesaurus"; } }
        public override String Alias { get { return "Thesaurus"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// The menu-edit-mode check reads Container, while the module call receives
        /// Manager.Container.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Forwards the Alias WordCount, with no pressed state and no ExecuteCommand.
    /// </summary>
    internal class WordCountCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.WordCount"; } }
        public override String Alias { get { return "WordCount"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// Nothing from args reaches the module; args is handed only to base.Execute.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Uses both optional features: it reports a pressed state and supplies an ExecuteCommand, so
    /// UpdateState makes two module calls and Execute passes a non-null string.
    /// </summary>
    internal class SpellingCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.Spelling"; } }
        public override String Alias { get { return "Spelling"; } }
        public override String ExecuteCommand { get { return "%(rqs)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }
        /// <summary>
        /// Enables the pressed-state query in UpdateState. Availability and execution are
        /// unaffected by this value.
        /// </summary>
        public override Boolean SupportPressedState { get { return true; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Queried with the Alias Spelling, while Execute also sends ExecuteCommand, so the
            // pressed state depends only on Id and Alias.
            if (SupportPressedState) Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// Sends ExecuteCommand as the last argument and calls base.Execute only after the module
        /// returns.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand); base.Execute(args); } }
    }

    /// <summary>
    /// Same shape as SpellingCommandImpl, with its own Id, Alias and ExecuteCommand values.
    /// </summary>
    internal class SpellingGrammarCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.SpellingGrammar"; } }
        public override String Alias { get { return "SpellingAndGrammar"; } }
        public override String ExecuteCommand { get { return "%(rqg)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }
        public override Boolean SupportPressedState { get { return true; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Runs only after Enabled is set, so a failing availability call also skips this
            // pressed-state query.
            if (SupportPressedState) Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// Passes this class's ExecuteCommand to the module rather than the one from
        /// SpellingCommandImpl.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand); base.Execute(args); } }
    }

    /// <summary>
    /// Forwards the Alias ApplyCoAuthoringLock, with no pressed state and no ExecuteCommand.
    /// </summary>
    internal class BlockAuthorsCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.BlockAuthors"; } }
        public override String Alias { get { return "ApplyCoAuthoringLock"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            // Availability alone drives Enabled here, because this class reports no pressed state.
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Forwards the Alias ReleaseAllMyLocks, with no pressed state and no ExecuteCommand.
    /// </summary>
    internal class ReleaseAllMyBlockedAreasCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.ReleaseAllMyBlockedAreas"; } }
        public override String Alias { get { return "ReleaseAllMyLocks"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// Does nothing in menu edit mode. Otherwise it forwards with a null last argument and then
        /// calls the base.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// The Id ends in RestrictEditing while the Alias is ReviewRestrictFormatting, and the module
    /// receives both.
    /// </summary>
    internal class RestrictEditingCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.RestrictEditing"; } }
        public override String Alias { get { return "ReviewRestrictFormatting"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            // Returns true unless the module call completes and answers false.
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Forwards the Alias ReviewReviewingPaneVertical and reports a pressed state for the menu
    /// item.
    /// </summary>
    internal class ReviewingPaneVertCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.ReviewingPaneVert"; } }
        public override String Alias { get { return "ReviewReviewingPaneVertical"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }
        public override Boolean SupportPressedState { get { return true; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Pressed comes from the module's answer for this Id and Alias; it is not flipped
            // locally when Execute runs.
            if (SupportPressedState) Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Horizontal counterpart of ReviewingPaneVertCommandImpl. Each class queries the pressed state
    /// with its own Alias, so each refresh reads its own value.
    /// </summary>
    internal class ReviewingPaneHorCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.ReviewingPaneHor"; } }
        public override String Alias { get { return "ReviewReviewingPaneHorizontal"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }
        public override Boolean SupportPressedState { get { return true; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // As in the vertical class, Pressed is refreshed only after Enabled has been assigned
            // without an exception.
            if (SupportPressedState) Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Forwards the Alias ReviewHighlightUpdates and reports a pressed state.
    /// </summary>
    internal class HighlightUpdatesCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.HighlightUpdates"; } }
        public override String Alias { get { return "ReviewHighlightUpdates"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }
        public override Boolean SupportPressedState { get { return true; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Pressed reflects the module's answer at refresh time, so it changes only on the next
            // UpdateState after Execute.
            if (SupportPressedState) Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }

    /// <summary>
    /// Last command in the file. It forwards the Alias ReviewShowRevisionsInBalloons and reports a
    /// pressed state, like the two reviewing-pane commands.
    /// </summary>
    internal class ShowRevisionsBalloonsCommandImpl : MainMenuItemCommandBase
    {
        public override String Id { get { return "BriraLin.Word.ShowRevisionsBalloons"; } }
        public override String Alias { get { return "ReviewShowRevisionsInBalloons"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.File; } }
        public override Boolean SupportPressedState { get { return true; } }

        public override void UpdateState()
        {
            Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Queried on each refresh with the same Id and Alias used for availability and
            // execution.
            if (SupportPressedState) Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState() { bool available=true;
            try { available = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); } catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return available; }
        /// <summary>
        /// Execute does not update Pressed itself; the new state shows only after the next
        /// UpdateState asks the module again.
        /// </summary>
        public override void Execute(String args) { if (!Container.IsMenuEditMode) { BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null); base.Execute(args); } }
    }
}
