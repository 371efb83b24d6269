/*
 * Defines the Word-specific commands behind the add-in's menu items, which come in two kinds. The
 * two dialog commands (font style and paste special) build their dialog the first time Control is
 * read, show it modally when Select is called on an existing dialog, and dispose it on Close so
 * the next use builds a new one. The button commands each forward to a Word ribbon command named
 * by their Id and Alias. They set Enabled by asking the add-in whether that ribbon command is
 * available, and do nothing on Execute while the container is in menu edit mode.
 * PasteSpecialCommandImpl links the two kinds by asking the manager to run the paste special
 * dialog command by its Id.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Dialogs;
using BriraLin.WordAddIn;
using word = Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Hosts the font dialog as a dialog-control command, opening it on its font style tab; the
    /// dialog's lifetime runs from the first read of Control until Close or Dispose.
    /// </summary>
    internal class FontStyleDialogImpl : HostUICommand
    {
        /// <summary>
        /// Null until CreateDialog succeeds, and null again after Close or Dispose; Visible,
        /// Enabled and Focused all report false while it is null.
        /// </summary>
        private Dialogs.Word.FontDialog selectPort = null;
        /// <summary>
        /// Set to true only when the last ShowDialog returned OK, and reset to false before each
        /// showing.
        /// </summary>
        private bool acceptChanges = false;
        /// <summary>
        /// Guards against disposing the dialog twice when Dispose is called repeatedly.
        /// </summary>
        private bool dispose = false;
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (selectPort != null)
                {
                    selectPort.Dispose();
                    selectPort = null;
                }
            }
            // Runs on every call, including repeated ones, because it sits outside the guard.
            base.Dispose();
        }
        public override object Control
        {
            get
            {
                // Creation can still leave the field null when ItemInfo is not a DialogInfo, so
                // callers must handle a null Control.
                if (selectPort == null)
                    CreateDialog();
                return selectPort;
            }
        }
        public override string Id
        {
            get { return @"BriraLin.Word.FontStyleDialog_1"; }
        }
        public override string Alias
        {
            get { return null; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.DialogControl; }
        }
        public override bool Visible
        {
            get
            {
                if (selectPort != null)
                    return selectPort.Visible;
                return false;
            }
        }
        public override bool Enabled
        {
            get
            {
                if (selectPort != null)
                    return selectPort.Enabled;
                return false;
            }
        }
        public override bool Focused
        {
            get
            {
                // True only while the dialog is the foreground window, for example when it is
                // showing modally; an existing but inactive dialog reports false.
                if (selectPort != null)
                    return BriraLin.Common.Win32.GetForegroundWindow() == selectPort.Handle;
                return false;
            }
        }
        public override bool SupportPressedState
        {
            get
            {
                return false;
            }
        }
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            // Skipped before creation; CreateDialog calls this method again once the dialog
            // exists, so the current theme still reaches it.
            if (selectPort != null)
                selectPort.ApplyTheme(Theme);
        }
        /// <summary>
        /// Does nothing if a dialog already exists or ItemInfo is not a DialogInfo; otherwise it
        /// builds, captions, initialises, selects the tab and themes the dialog, in that order.
        /// </summary>
        public virtual void CreateDialog()
        {
            if (selectPort == null)
            {
                DialogInfo dlgInfo = ItemInfo as DialogInfo;
                if (dlgInfo != null)
                {
                    // The DPI awareness context is active only while the constructor runs; the
                    // scope is disposed before Init and theming.
                    using (var scope = DpiAwarenessContext.Activate())
                    {
                        selectPort = new Dialogs.Word.FontDialog();
                    }

                    selectPort.CaptionText = "Font";
                    // Init receives the command's container and must run after construction and
                    // before the dialog is shown.
                    selectPort.Init(this.Container);

                    // Selects the font style tab as the starting page of the dialog.
                    selectPort.SetActiveTab(Dialogs.Word.FontDialog.ActiveTabPages.FontStyle, false);

                    // Applied last so the theme covers everything Init set up.
                    UpdateColorTheme();
                }
            }
        }
        /// <summary>
        /// Left empty, so this command never cancels its own execution.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
        }
        public override void Execute(string args)
        {
            // Reading Control here creates the dialog if needed; the DialogInfo then receives the
            // arguments passed to Execute.
            if (Control != null)
            {
                DialogInfo dlgInfo = ItemInfo as DialogInfo;
                if (dlgInfo != null)
                    dlgInfo.Select(true, args);
            }
        }
        /// <summary>
        /// Disposing and clearing the field, rather than hiding, means the next read of Control
        /// builds a fresh dialog; the dispose flag is not set, so a later Dispose still runs.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (selectPort != null)
            {
                selectPort.Dispose();
                selectPort = null;
            }
        }
        public override void Select(bool focus, object options = null)
        {
            // Does nothing until the dialog exists, so Control or Execute must come first.
            if (selectPort != null)
            {
                acceptChanges = false;

                // Blocks until the user closes the dialog, with Manager passed as the owner.
                if (selectPort.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                // The drop-down is closed with reason ByExecute whether the user pressed OK or
                // cancelled.
                DialogInfo dlgInfo = ItemInfo as DialogInfo;
                if (dlgInfo != null)
                    dlgInfo.Close(DropDownClosedReason.ByExecute);
            }
        }
        /// <summary>
        /// Key events are not handled here: both key previews return false for every key.
        /// </summary>
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            return false;
        }
        public override bool PreviewKeyUp(Keys keyData)
        {
            return false;
        }
        /// <summary>
        /// Mouse messages get the base class behaviour unchanged.
        /// </summary>
        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }
    }
    /// <summary>
    /// Forwards the Word format painter ribbon command; it also serves as the pattern for the paste
    /// buttons that follow.
    /// </summary>
    internal class FormatPainterCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Word.FormatPainter"; }
        }
        public override string Alias
        {
            get { return @"FormatPainter"; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        /// <summary>
        /// Always reads false and ignores assignments, even though SupportPressedState is true, so
        /// the button never shows as pressed.
        /// </summary>
        public override bool Pressed
        {
            get
            {
                return false; 
            }
            set
            {
            }
        }
        public override bool SupportPressedState
        {
            get { return true; }
        }
        public override void UpdateState()
        {
            // Unlike GetHostCommandState, this availability query is not wrapped, so an exception
            // here reaches the caller of UpdateState.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            // Defaults to true, so a failing availability query reports the command as available;
            // for example, if the query throws, the warning is logged and true is returned.
            bool val = true;
            try
            {
                val = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (System.Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return val;
        }
        public override void Execute(string args)
        {
            // In menu edit mode neither the ribbon command nor base.Execute runs; otherwise the
            // Word command runs before base.Execute.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
    /// <summary>
    /// Forwards the Word paste-as-picture ribbon command, with the same enabling, failure default
    /// and edit-mode rules as the format painter button.
    /// </summary>
    internal class PasteAsPictureCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Word.PasteAsPicture"; }
        }
        public override string Alias
        {
            get { return @"PasteAsPicture"; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool val = true;
            try
            {
                val = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (System.Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return val;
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
    /// <summary>
    /// Forwards the Word command for pasting with the source formatting kept; its Alias differs
    /// from the tail of its Id.
    /// </summary>
    internal class PasteKeepSourceFormattingCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Word.PasteKeepSourceFormatting"; }
        }
        public override string Alias
        {
            get { return @"PasteSourceFormatting"; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool val = true;
            try
            {
                val = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (System.Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return val;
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
    /// <summary>
    /// Forwards the Word command for pasting text only, following the same pattern as the other
    /// paste buttons.
    /// </summary>
    internal class PasteKeepTextOnlyCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Word.PasteKeepTextOnly"; }
        }
        public override string Alias
        {
            get { return @"PasteTextOnly"; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool val = true;
            try
            {
                val = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (System.Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return val;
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
    /// <summary>
    /// Forwards the Word command for pasting with merged formatting, following the same pattern as
    /// the other paste buttons.
    /// </summary>
    internal class PasteMergeFormattingCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Word.PasteMergeFormatting"; }
        }
        public override string Alias
        {
            get { return @"PasteMergeFormatting"; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool val = true;
            try
            {
                val = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (System.Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return val;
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
    /// <summary>
    /// Forwards the Word command for setting the default paste behaviour; unlike the other paste
    /// buttons, its enabled state does not depend on the availability query.
    /// </summary>
    internal class PasteSetDefaultCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Word.PasteSetDefault"; }
        }
        public override string Alias
        {
            get { return @"PasteSetDefault"; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        public override void UpdateState()
        {
            // Always enabled, even when the ribbon command is reported unavailable;
            // GetHostCommandState still performs the query.
            Enabled = true;
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool val = true;
            try
            {
                val = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (System.Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return val;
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
    /// <summary>
    /// Hosts the paste special dialog with the same lifecycle as the font style dialog command:
    /// created on the first read of Control, shown by Select, and disposed by Close or Dispose.
    /// </summary>
    internal class PasteSpecialDialogImpl : HostUICommand
    {
        /// <summary>
        /// Null until CreateDialog succeeds, and null again after Close or Dispose.
        /// </summary>
        Dialogs.Word.PasteSpecialDialog selectPort = null;
        private bool acceptChanges = false;
        private bool dispose = false;
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (selectPort != null)
                {
                    selectPort.Dispose();
                    selectPort = null;
                }
            }
            base.Dispose();
        }
        public override object Control
        {
            get
            {
                if (selectPort == null)
                    CreateDialog();
                return selectPort;
            }
        }
        public override string Id
        {
            get { return @"BriraLin.Word.PasteSpecialDialog"; }
        }
        public override string Alias
        {
            get { return null; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.DialogControl; }
        }
        public override bool Visible
        {
            get
            {
                if (selectPort != null)
                    return selectPort.Visible;
                return false;
            }
        }
        public override bool Enabled
        {
            get
            {
                if (selectPort != null)
                    return selectPort.Enabled;
                return false;
            }
        }
        public override bool Focused
        {
            get
            {
                if (selectPort != null)
                    return BriraLin.Common.Win32.GetForegroundWindow() == selectPort.Handle;
                return false;
            }
        }
        public override bool SupportPressedState
        {
            get
            {
                return false;
            }
        }
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            if (selectPort != null)
                selectPort.ApplyTheme(Theme);
        }
        /// <summary>
        /// Follows the same build order as the font dialog command but leaves the starting tab to
        /// the dialog.
        /// </summary>
        public virtual void CreateDialog()
        {
            if (selectPort == null)
            {
                DialogInfo dlgInfo = ItemInfo as DialogInfo;
                if (dlgInfo != null)
                {
                    using (var scope = DpiAwarenessContext.Activate())
                    {
                        selectPort = new Dialogs.Word.PasteSpecialDialog();
                    }

                    selectPort.CaptionText = "Paste Special";
                    selectPort.Init(this.Container);

                    UpdateColorTheme();
                }
            }
        }
        public override void BeforeExecute(ref bool cancel)
        {
        }
        public override void Execute(string args)
        {
            if (Control != null)
            {
                DialogInfo dlgInfo = ItemInfo as DialogInfo;
                if (dlgInfo != null)
                    dlgInfo.Select(true, args);
            }
        }
        public override void Close(DropDownClosedReason reason)
        {
            if (selectPort != null)
            {
                selectPort.Dispose();
                selectPort = null;
            }
        }
        /// <summary>
        /// Shows the dialog modally only if it already exists, then closes the drop-down with
        /// reason ByExecute whatever the dialog result.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            if (selectPort != null)
            {
                acceptChanges = false;

                if (selectPort.ShowDialog(Manager) == System.Windows.Forms.DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo dlgInfo = ItemInfo as DialogInfo;
                if (dlgInfo != null)
                    dlgInfo.Close(DropDownClosedReason.ByExecute);
            }
        }
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            return false;
        }
        public override bool PreviewKeyUp(Keys keyData)
        {
            return false;
        }
        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }
    }
    /// <summary>
    /// Forwards the Word command for pasting with the destination theme; its Alias differs from the
    /// tail of its Id.
    /// </summary>
    internal class PasteUseDestThemeCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Word.PasteUseDestinationTheme"; }
        }
        public override string Alias
        {
            get { return @"PasteDestinationTheme"; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool val = true;
            try
            {
                val = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (System.Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return val;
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
    /// <summary>
    /// A menu button that opens the paste special dialog command instead of calling a Word ribbon
    /// command directly.
    /// </summary>
    internal class PasteSpecialCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Word.PasteSpecial"; }
        }
        public override string Alias
        {
            get { return null; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        /// <summary>
        /// Uses a null Alias in the availability query, because this command has no ribbon alias of
        /// its own.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool val = true;
            try
            {
                val = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (System.Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return val;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The Id string must match PasteSpecialDialogImpl.Id exactly, or the manager
                // cannot find the dialog command; the call is asynchronous, so base.Execute runs
                // without waiting for the dialog.
                Manager.ExecuteCommandAsync(@"BriraLin.Word.PasteSpecialDialog", null);
                base.Execute(args);
            }
        }
    }
    /// <summary>
    /// Forwards the plain Word paste ribbon command, following the same pattern as the other paste
    /// buttons.
    /// </summary>
    internal class PasteCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Word.Paste"; }
        }
        public override string Alias
        {
            get { return @"Paste"; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool val = true;
            try
            {
                val = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (System.Exception ex)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return val;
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
    /// <summary>
    /// A placeholder button with no Word action of its own, apart from activating the document
    /// afterwards.
    /// </summary>
    internal class EmptyCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return @"BriraLin.Empty"; }
        }
        public override string Alias
        {
            get { return null; }
        }
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Button; }
        }
        public override void Execute(string args)
        {
            // Unlike the other buttons, base.Execute runs first and also runs in menu edit mode;
            // only the document activation is skipped there.
            base.Execute(args);
            if (!Container.IsMenuEditMode)
            {
                // Passes Container rather than Manager.Container, with a command Id and no alias.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Container, "BriraLin.Word.ActivateDocument", null);
            }
        }
    }
}
