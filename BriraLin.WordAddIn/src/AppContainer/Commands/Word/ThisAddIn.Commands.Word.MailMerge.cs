/*
 * Wraps Word's mail-merge ribbon commands, plus caption insertion and two QCB XML commands, as
 * command objects for the add-in's own menu system. Most classes differ only in the Id and Alias
 * strings they return. Each of those asks AddinModule.CurrentInstance, passing the manager's
 * container with Id and Alias, whether the command is available (and, for some, pressed). When
 * executed, each forwards the same values to WordExecuteRibbonCommand and then calls the base
 * Execute. Execution is skipped while the container is in menu edit mode. The QCB export class
 * instead keeps itself disabled and runs a save dialog that writes through the container's
 * SaveToXML.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

using ObroVik.WD;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.Dialogs;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    #region CS_ADDIN_MAIL_MERGE
    /// <summary>
    /// Ribbon wrapper that passes its Id and Alias to AddinModule for both state and execution. It
    /// does not override SupportPressedState and never sets Pressed, so only its enabled state
    /// follows the host.
    /// </summary>
    internal class RecipientsUseExistingListCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        /// <summary>
        /// Identifier this command is known by inside the add-in. It travels alongside Alias on
        /// every availability query and every execute call, so changing it changes what AddinModule
        /// is asked about.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.RecipientsUseExistingList"; }
        }

        /// <summary>
        /// The second key handed to AddinModule with Id. The lookup of availability and the command
        /// that gets run both receive this exact string.
        /// </summary>
        public override string Alias
        {
            get { return "MailMergeRecepientsUseExistingList"; }
        }

        /// <summary>
        /// Classifies the command as a ribbon command for the host UI, the same value every class
        /// here returns.
        /// </summary>
        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Refreshes Enabled before the base refresh runs, so base.UpdateState already sees the new
        /// value. An exception from the availability query is not caught here, unlike in
        /// GetHostCommandState, and reaches the caller.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts at true so that a failing query leaves the command reported as available
            // instead of disabled.
            bool value = true;
            // Any exception is logged as a warning and swallowed, and value keeps its default of
            // true.
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        public override void Execute(string args)
        {
            // In menu edit mode a click does nothing: neither the Word command nor base.Execute
            // runs.
            if (!base.Container.IsMenuEditMode)
            {
                // The Word command runs first. base.Execute runs only after this call returns, so
                // an exception here also skips the base step.
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }

    }

    /// <summary>
    /// Same delegation as the other wrappers, but SupportPressedState returns true, so UpdateState
    /// also mirrors the host's pressed state for this command.
    /// </summary>
    internal class MailMergeLettersCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MailMergeLetters"; }
        }

        public override string Alias
        {
            get { return "MailMergeStartLetters"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Constant true, so the guard in UpdateState always takes the Pressed branch for this
        /// class.
        /// </summary>
        public override bool SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// One refresh makes two separate calls into AddinModule, first for availability and then
        /// for pressed state, each with the same container, Id and Alias.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            // Pressed is set only after Enabled. Both values are in place before base.UpdateState
            // runs.
            if (SupportPressedState)
                this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        /// <summary>
        /// Reports only availability. Pressed state is not part of this result even though the
        /// class supports it.
        /// </summary>
        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Execution does not touch Pressed. It changes only on the next UpdateState, after the
        /// host has reacted to the command.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper whose Id and Alias pair points at the e-mail start of a merge. It tracks pressed
    /// state like the other start-type wrappers.
    /// </summary>
    internal class MailMergeEmailMessagesCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MailMergeEmailMessages"; }
        }

        public override string Alias
        {
            get { return "MailMergeStartEmail"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        public override bool SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// Enabled and Pressed are both refreshed from the host on every call, then the base
        /// refresh runs.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            if (SupportPressedState)
                this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Skipped in menu edit mode. Otherwise the host command is followed by the base Execute.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for the envelopes merge start. It has the same enabled and pressed handling as the
    /// letters and e-mail wrappers.
    /// </summary>
    internal class MailMergeEnvelopesCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MailMergeEnvelopes"; }
        }

        public override string Alias
        {
            get { return "MailMergeStartEnvelopes"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        public override bool SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// Because SupportPressedState is constant true, the Pressed assignment runs on every
        /// refresh.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            if (SupportPressedState)
                this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// The host call receives exactly the Id and Alias returned above, with no use of args.
        /// args is only forwarded to the base.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper whose Id and Alias both name the wizard. It follows the pressed-state pattern.
    /// </summary>
    internal class MailMergeWizardCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MailMergeWizard"; }
        }

        /// <summary>
        /// Alias and the tail of Id match here, but the two are still passed as separate arguments
        /// on every call.
        /// </summary>
        public override string Alias
        {
            get { return "MailMergeWizard"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        public override bool SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// Refresh order is Enabled, then Pressed, then the base refresh.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            if (SupportPressedState)
                this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// args plays no part in the host call. It is only handed on to base.Execute.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper whose Id speaks of a normal document while its Alias clears the merge type. The
    /// Alias is what reaches the host alongside Id.
    /// </summary>
    internal class MailMergeNormalDocumentCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MailMergeNormalDocument"; }
        }

        /// <summary>
        /// The name used for the host calls differs from the word in Id, so renaming either string
        /// affects the lookup independently.
        /// </summary>
        public override string Alias
        {
            get { return "MailMergeClearMergeType"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        public override bool SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// Pressed is refreshed here too, so this entry can show as pressed whenever the host
        /// reports it.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            if (SupportPressedState)
                this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Same execution path as the other wrappers, gated by menu edit mode.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for the directory merge start, with pressed-state support like the other start
    /// entries.
    /// </summary>
    internal class MailMergeDirectoryCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MailMergeDirectory"; }
        }

        public override string Alias
        {
            get { return "MailMergeStartDirectory"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        public override bool SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// Both host queries run even when the command turns out disabled, because the pressed
        /// query does not depend on the Enabled result.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            if (SupportPressedState)
                this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Runs the host command and then the base Execute, unless in menu edit mode.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for the labels merge start, again with pressed-state support.
    /// </summary>
    internal class MailMergeLabelsCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MailMergeLabels"; }
        }

        public override string Alias
        {
            get { return "MailMergeStartLabels"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        public override bool SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// Enabled first, Pressed second, base refresh last.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            if (SupportPressedState)
                this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Host command first, base step second. A throw from the host call skips the base step.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for field matching. It has no pressed state, so only Enabled follows the host.
    /// </summary>
    internal class MatchFieldsCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MatchFields"; }
        }

        public override string Alias
        {
            get { return "MailMergeMatchFields"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Only Enabled is refreshed. Pressed is never assigned by this class.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        /// <summary>
        /// Same availability query as UpdateState, but a failure is logged and treated as
        /// available.
        /// </summary>
        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Skipped in menu edit mode, otherwise delegated to the host and then to the base.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for result preview. With SupportPressedState true, its Pressed value mirrors what
    /// the host reports for this Id and Alias.
    /// </summary>
    internal class PreviewResultsCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.PreviewResults"; }
        }

        public override string Alias
        {
            get { return "MailMergeResultsPreview"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        public override bool SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// The pressed query lets the entry show whether preview is currently on in the host,
        /// refreshed on each call.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            if (SupportPressedState)
                this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Execution does not set Pressed itself. The next UpdateState picks up the host's new
        /// state.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for locating a recipient, with enabled state only.
    /// </summary>
    internal class FindRecipientCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.FindRecipient"; }
        }

        public override string Alias
        {
            get { return "MailMergeFindRecipient"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Only availability is mirrored, and an exception from the query here reaches the caller.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Delegates to the host and then to the base, unless menus are being edited.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for the error check. It does not override SupportPressedState and never sets Pressed
    /// here.
    /// </summary>
    internal class CheckErrorsCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.CheckErrors"; }
        }

        public override string Alias
        {
            get { return "MailMergeAutoCheckForErrors"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Availability comes straight from the host query, without the fallback that
        /// GetHostCommandState applies.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Same gated two-step execution as its siblings.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for the label update, with enabled state only.
    /// </summary>
    internal class UpdateLabelsCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.UpdateLabels"; }
        }

        public override string Alias
        {
            get { return "MailMergeUpdateLabels"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Enabled mirrors the host. The base refresh runs afterwards.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Host command first, then the base Execute, both skipped in menu edit mode.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Unlike its siblings, this wrapper returns the literal "=true" as Alias and adds an
    /// ExecuteCommand string. That string is handed to a longer WordExecuteRibbonCommand overload.
    /// </summary>
    internal class MailingRulesCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.MailingRules"; }
        }

        /// <summary>
        /// This literal is still what UpdateState and GetHostCommandState pass as the Alias
        /// argument, so the availability lookup receives it unchanged.
        /// </summary>
        public override string Alias
        {
            get { return "=true"; }
        }

        /// <summary>
        /// Passed verbatim as the final argument of WordExecuteRibbonCommand in Execute. No other
        /// member here reads it.
        /// </summary>
        public override string ExecuteCommand
        {
            get { return "%(mu)"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Availability is looked up with the "=true" Alias, the same arguments GetHostCommandState
        /// uses.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                // Uses the five-argument overload. false and ExecuteCommand are supplied in
                // addition to the container, Id and Alias that the other wrappers send.
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias, false, ExecuteCommand);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for inserting a merge field, with enabled state only.
    /// </summary>
    internal class InsertMergeFieldCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.InsertMergeField"; }
        }

        public override string Alias
        {
            get { return "MailMergeMergeFieldInsert"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Enabled mirrors the host, followed by the base refresh.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Skipped in menu edit mode. Otherwise the host command runs before the base step.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for the greeting line insertion, built the same way as the field insertion wrapper.
    /// </summary>
    internal class GreetingLineCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.GreetingLine"; }
        }

        public override string Alias
        {
            get { return "MailMergeGreetingLineInsert"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Only Enabled is refreshed. No pressed state is tracked.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// The host call and base.Execute run in that order outside menu edit mode.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for the address block insertion, with enabled state only.
    /// </summary>
    internal class AddressBlockCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.AddressBlock"; }
        }

        public override string Alias
        {
            get { return "MailMergeAddressBlockInsert"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Availability comes from the host. An exception here propagates instead of being logged.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Delegates to the host, then the base, when not editing menus.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for highlighting merge fields. It has no pressed state here, so the entry does not
    /// show whether highlighting is on.
    /// </summary>
    internal class HighlightMergeFieldsCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.HighlightMergeFields"; }
        }

        public override string Alias
        {
            get { return "MailMergeHighlightMergeFields"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Only Enabled is mirrored from the host.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;
        }

        /// <summary>
        /// Same gated delegation as every other Word wrapper in this region.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Wrapper for editing the recipient list, with enabled state only.
    /// </summary>
    internal class EditRecipientListCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.EditRecipientList"; }
        }

        public override string Alias
        {
            get { return "MailMergeRecipientsEditList"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Enabled follows the host query for this Id and Alias.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Host command then base Execute, skipped in menu edit mode.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Exports QCBs to an XML file the user picks. It never calls WordExecuteRibbonCommand, and its
    /// Alias is null.
    /// </summary>
    internal class QCBExportXMLCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.QCBExportXML"; }
        }

        /// <summary>
        /// The null Alias is still passed to IsWordRibbonCommandAvailable by GetHostCommandState.
        /// </summary>
        public override string Alias
        {
            get { return null; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Enabled is forced to false on every refresh, without consulting the host query that
        /// GetHostCommandState performs.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = false;
            
            base.UpdateState();
        }

        /// <summary>
        /// Unlike UpdateState, this still asks AddinModule, with Alias null. On an exception it
        /// reports true.
        /// </summary>
        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;


        }


        /// <summary>
        /// Adds nothing to the base pre-execution step. cancel ends up as the base leaves it.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);

        }


        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                // The using block disposes the dialog whether the user confirms or cancels.
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Title = "Save QCBs";
                    saveFileDialog.DefaultExt = "xml";
                    saveFileDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                    saveFileDialog.FilterIndex = 0;
                    // CheckFileExists false lets the user type a name for a file that does not
                    // exist yet, while CheckPathExists true requires its folder to exist.
                    saveFileDialog.CheckFileExists = false;
                    saveFileDialog.CheckPathExists = true;
                    // The container is the dialog owner. Only an OK result leads to the save, and
                    // cancelling skips straight to base.Execute.
                    if (saveFileDialog.ShowDialog(base.Manager.Container) == DialogResult.OK)
                    {
                        // Saves in the QCBsXML format. A false return produces no message, so a
                        // failed save is silent here.
                        if (Container.SaveToXML(saveFileDialog.FileName, CustomXMLFileType.QCBsXML))
                        {
                            // Confirmation is shown through the manager with an empty caption,
                            // only after SaveToXML returns true.
                            MessageBoxForm.ShowMessageBox(base.Manager, "QCBs were successfully saved.", string.Empty);
                        }


                    }
                }


                // Runs after the dialog regardless of whether the user saved, cancelled or the
                // save failed. Only menu edit mode skips it.
                base.Execute(args);
            }

        }


    }

    /// <summary>
    /// Counterpart of the export command, with the same forced-off Enabled, null Alias and
    /// pass-through BeforeExecute.
    /// </summary>
    internal class QCBImportXMLCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.QCBImportXML"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Enabled is set to false on every refresh, whatever the host reports.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = false;

            base.UpdateState();
        }


        /// <summary>
        /// Queries the host with Alias null and falls back to true on any exception.
        /// </summary>
        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;
        }



        /// <summary>
        /// Defers entirely to the base pre-execution step.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);


        }


        /// <summary>
        /// Outside menu edit mode this only calls base.Execute. No dialog is shown and no file is
        /// read here.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                base.Execute(args);
            }


        }


    }

    /// <summary>
    /// Wraps Word's caption insertion with the same enable and execute delegation as the mail-merge
    /// wrappers, without pressed state.
    /// </summary>
    internal class InsertCaptionCommandImpl : AppContainer.Commands.MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.InsertCaption"; }
        }

        public override string Alias
        {
            get { return "CaptionInsert"; }
        }

        public override BriraLin.AppContainer.HostUICommandTypes Type
        {
            get { return AppContainer.HostUICommandTypes.Ribbon; }
        }

        /// <summary>
        /// Enabled mirrors the host's availability for this Id and Alias, then the base refresh
        /// runs.
        /// </summary>
        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias);
            
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool value = true;
            try { value = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(base.Manager.Container, Id, Alias); } catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return value;

        }

        /// <summary>
        /// Skipped in menu edit mode. Otherwise the host inserts the caption before base.Execute
        /// runs.
        /// </summary>
        public override void Execute(string args)
        {
            if (!base.Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(base.Manager.Container, Id, Alias);

                base.Execute(args);
            }

        }


    }
    #endregion

}
