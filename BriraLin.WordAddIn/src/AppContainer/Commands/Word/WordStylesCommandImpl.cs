/*
 * Provides the Word styles UI: menu commands that asynchronously run another command by Id,
 * task-pane commands that wrap Word task pane instances, and a dialog command that shows a modal
 * styles dialog. Pane and dialog objects are built lazily on the first read of Control,
 * initialized with Container and themed. A pane's Execute closes an open modeless dialog and hands
 * selection to PaneInfo, while Select toggles visibility and a hide event reports the close back.
 * The dialog is shown modally in Select and disposed on Close, so the next use builds a new one.
 */
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Dialogs.Word;
using BriraLin.WordAddIn;
using System;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    // BriraLin.Word.FontStyles
    internal class FontStylesCommandImpl
        : MainMenuItemCommandBase
    {        
        /// <summary>
        /// Shares the Id "BriraLin.Word.FontStyles" with _FontStylesCommandImpl below; this class
        /// runs the pane command, that one the dialog command.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.FontStyles"; } }
        public override string Alias { get { return null; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }

        public override void UpdateState()
        {
            // Always enabled without asking Word; only GetHostCommandState consults Word, and it
            // passes a null Alias.
            Enabled = true;
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            // Starts at true, so a throwing query is logged and the command still reports
            // available.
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
                // Starts the pane command by Id through ExecuteCommandAsync rather than calling
                // Word, then runs base.Execute; both are skipped in menu edit mode.
                Manager.ExecuteCommandAsync("BriraLin.Word.FontStylesPane");
                base.Execute(args);
            }        
        }
    }

    // BriraLin.Word.ApplyStylesPane
    internal class ApplyStylesPaneImpl
       : HostUICommand
    {
        /// <summary>
        /// Sets the dispose flag once and then always calls base.Dispose; the pane reference is
        /// left as is.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
            }
            base.Dispose();
        }
        /// <summary>
        /// Reading Control is what creates the pane. The first read with no pane calls CreatePane;
        /// if creation fails, null is returned and the next read tries again.
        /// </summary>
        public override object Control
        {
            get
            {
                if (this.applyStylesPane == null)
                {
                    CreatePane();
                }
                return applyStylesPane;
            }
        }     
        public override string Id { get { return "BriraLin.Word.ApplyStylesPane"; } }
        public override string Alias { get { return null; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.TaskPane; } }

        /// <summary>
        /// Visible, Enabled and Focused all report false until a pane has been created, and after
        /// that mirror the pane itself.
        /// </summary>
        public override bool Visible
        {
            get
            {
                if (applyStylesPane != null)
                    return applyStylesPane.Visible;

                return false;
            }
        }
        public override bool Enabled
        {
            get
            {
                if (applyStylesPane != null)
                    return applyStylesPane.Enabled;

                return false;
            }
        }
        public override bool Focused
        {
            get
            {
                // True only when the foreground window handle is exactly the pane's own handle.
                if (applyStylesPane != null)
                    return Win32.GetForegroundWindow() == applyStylesPane.Handle;

                return false;
            }
        }

        public override bool SupportPressedState { get { return false; } }

        /// <summary>
        /// The base theme update runs first, and the pane is themed only once it exists, which is
        /// why CreatePane calls this again after creating it.
        /// </summary>
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            if (applyStylesPane != null)
                applyStylesPane.ApplyTheme(Theme);
        }
        /// <summary>
        /// Needs three things in turn: ItemInfo must be a PaneInfo, Container.TaskPanes must hold
        /// an item under this Id, and that item's current instance must be an ApplyStylesPane. If
        /// any is missing, the field stays null and no handler is subscribed.
        /// </summary>
        public virtual void CreatePane()
        {
            if (applyStylesPane == null)
            {
                PaneInfo pi = ItemInfo as PaneInfo;
                if (pi != null)
                {
                    // The task pane is looked up with this command's own Id, so the pane
                    // registration and the Id must match.
                    paneItem = Container.TaskPanes[Id] as ObroVik.WD.ADXWordTaskPanesCollectionItem;
                    if (paneItem != null)
                    {
                        applyStylesPane = paneItem.CurrentTaskPaneInstance as ApplyStylesPane;
                        if (applyStylesPane != null)
                        {
                            applyStylesPane.CaptionText = "Apply Styles";
                            // Subscribed only in the branch that first assigns the field, so the
                            // handler is attached once per pane instance obtained here.
                            applyStylesPane.ADXAfterTaskPaneHide += ApplyStylesPane_ADXAfterTaskPaneHide;
                            applyStylesPane.Init(Container);
                            // Runs after the field is set and Init has completed, so the theme
                            // reaches an initialized pane.
                            UpdateColorTheme();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Empty: cancel is never set, so this command does not veto execution.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
        }
        public override void Execute(string args)
        {
            // Reading Control here creates the pane if needed; when it cannot be created, Execute
            // does nothing.
            if (Control != null)
            {
                PaneInfo pi = ItemInfo as PaneInfo;
                if (pi != null)
                {
                    if (Manager != null && Manager.Container != null)
                    {
                        // Only a modeless active dialog is considered. If it is this pane, closing
                        // it is the whole action, so executing again while the pane is active
                        // closes it.
                        if (Manager.Container.ActiveDialog != null && Manager.Container.ActiveDialog.Modeless())
                        {
                            if (Manager.Container.ActiveDialog.Equals(applyStylesPane))
                            {
                                Manager.Container.ActiveDialog.PostClose();
                                return;
                            }
                            else
                            {
                                // Any other modeless dialog is asked to close via PostClose before
                                // this pane is selected.
                                Manager.Container.ActiveDialog.PostClose();
                            }
                        }
                    }
                    // Also reached when no Manager or Container is available; the dialog check is
                    // then simply skipped.
                    pi.Select(true, args);
                }
            }
        }
        public override void Close(DropDownClosedReason reason)
        {
        }
        /// <summary>
        /// Each call flips the pane's visibility, so two calls leave it as it was; nothing happens
        /// before the pane exists.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            if (applyStylesPane != null)
            {
                applyStylesPane.Visible = !applyStylesPane.Visible;
            }
        }
        /// <summary>
        /// Reports a close to PaneInfo with reason ItemNotChecked whenever the pane is hidden.
        /// </summary>
        private void ApplyStylesPane_ADXAfterTaskPaneHide(object sender, ObroVik.WD.ADXAfterTaskPaneHideEventArgs e)
        {
            PaneInfo pi = ItemInfo as PaneInfo;
            if (pi != null)
                pi.Close(DropDownClosedReason.ItemNotChecked);
        }
        public override bool PreviewKeyDown(System.Windows.Forms.Keys keyData, bool stillPressed)
        {
            return false;
        }
        public override bool PreviewKeyUp(System.Windows.Forms.Keys keyData)
        {
            return false;
        }
        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }
        /// <summary>
        /// Held from CreatePane onward; null means the pane is not yet created or the lookup
        /// failed.
        /// </summary>
        private ApplyStylesPane applyStylesPane = null;
        /// <summary>
        /// The task pane collection item the pane instance was taken from.
        /// </summary>
        private ObroVik.WD.ADXWordTaskPanesCollectionItem paneItem = null;
        private bool acceptChanges = false;
        private bool dispose = false;
    }

    // BriraLin.Word.FontStyles

    internal class _FontStylesCommandImpl
       : MainMenuItemCommandBase
    {
        /// <summary>
        /// Same Id as FontStylesCommandImpl, but Execute starts the dialog command instead of the
        /// pane command.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.FontStyles"; } }
        public override string Alias { get { return null; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.MenuCommand; } }
        public override void UpdateState()
        {
            // Enabled unconditionally; Word is consulted only in GetHostCommandState.
            Enabled = true;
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
                // Queues the dialog command by Id, then runs base.Execute; both are skipped in
                // menu edit mode.
                Manager.ExecuteCommandAsync("BriraLin.Word.FontStylesDialog");
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Same lazy task-pane pattern as ApplyStylesPaneImpl, but bound to the FontStylesPane
    /// registered under "BriraLin.Word.FontStylesPane", the Id that FontStylesCommandImpl starts.
    /// </summary>
    internal class FontStylesPaneImpl
      : HostUICommand
    {
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
            }
            base.Dispose();
        }
        public override object Control
        {
            get
            {
                // First read creates the pane; a failed creation returns null and is retried on
                // the next read.
                if (this.fontStylesPane == null)
                {
                    CreatePane();
                }
                return fontStylesPane;
            }
        }
        public override string Id { get { return "BriraLin.Word.FontStylesPane"; } }
        public override string Alias { get { return null; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.TaskPane; } }

        public override bool Visible
        {
            get
            {
                if (fontStylesPane != null)
                    return fontStylesPane.Visible;

                return false;
            }
        }
        public override bool Enabled
        {
            get
            {
                if (fontStylesPane != null)
                    return fontStylesPane.Enabled;

                return false;
            }
        }
        public override bool Focused
        {
            get
            {
                if (fontStylesPane != null)
                    return Win32.GetForegroundWindow() == fontStylesPane.Handle;

                return false;
            }
        }

        public override bool SupportPressedState { get { return false; } }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            if (fontStylesPane != null)
                fontStylesPane.ApplyTheme(Theme);
        }

        /// <summary>
        /// Same three checks as the apply pane, here requiring the current instance to be a
        /// FontStylesPane; a type mismatch leaves the field null.
        /// </summary>
        public virtual void CreatePane()
        {
            if (fontStylesPane == null)
            {
                PaneInfo pi = ItemInfo as PaneInfo;
                if (pi != null)
                {
                    paneItem = Container.TaskPanes[Id] as ObroVik.WD.ADXWordTaskPanesCollectionItem;
                    if (paneItem != null)
                    {
                        fontStylesPane = paneItem.CurrentTaskPaneInstance as FontStylesPane;
                        if (fontStylesPane != null)
                        {
                            fontStylesPane.CaptionText = "Styles";
                            // Attached once, in the branch that first stores the pane.
                            fontStylesPane.ADXAfterTaskPaneHide += FontStylesPane_ADXAfterTaskPaneHide;
                            fontStylesPane.Init(Container);
                            UpdateColorTheme();
                        }
                    }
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
                PaneInfo pi = ItemInfo as PaneInfo;
                if (pi != null)
                {
                    if (Manager != null && Manager.Container != null)
                    {
                        // If the active modeless dialog is this pane, closing it ends the call;
                        // otherwise the other dialog is closed and the pane is selected.
                        if (Manager.Container.ActiveDialog != null && Manager.Container.ActiveDialog.Modeless())
                        {
                            if (Manager.Container.ActiveDialog.Equals(fontStylesPane))
                            {
                                Manager.Container.ActiveDialog.PostClose();
                                return;
                            }
                            else
                            {
                                Manager.Container.ActiveDialog.PostClose();
                            }
                        }
                    }
                    pi.Select(true, args);                  
                }
            }
        }
        public override void Close(DropDownClosedReason reason)
        {
        }
        public override void Select(bool focus, object options = null)
        {
            if (fontStylesPane != null)
            {
                fontStylesPane.Visible = !fontStylesPane.Visible;
            }
        }
        /// <summary>
        /// Hiding the pane reports a close with ItemNotChecked to PaneInfo.
        /// </summary>
        private void FontStylesPane_ADXAfterTaskPaneHide(object sender, ObroVik.WD.ADXAfterTaskPaneHideEventArgs e)
        {
            PaneInfo pi = ItemInfo as PaneInfo;
            if (pi != null)
                pi.Close(DropDownClosedReason.ItemNotChecked);
        }
        public override bool PreviewKeyDown(System.Windows.Forms.Keys keyData, bool stillPressed)
        {
            return false;
        }
        public override bool PreviewKeyUp(System.Windows.Forms.Keys keyData)
        {
            return false;
        }
        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }

        private FontStylesPane fontStylesPane = null;
        private ObroVik.WD.ADXWordTaskPanesCollectionItem paneItem = null;
        private bool acceptChanges = false;
        private bool dispose = false;
    }

    // BriraLin.Word.FontStylesDialog
    internal class _FontStylesDialogImpl
        : HostUICommand
    {
        /// <summary>
        /// Guarded by the flag so the dialog is disposed and cleared at most once; base.Dispose
        /// still runs on every call.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (fontStylesDialog != null)
                {
                    fontStylesDialog.Dispose();
                    fontStylesDialog = null;
                }       
            }
            base.Dispose();
        }
        /// <summary>
        /// Lazily builds the dialog on first read; after Close disposes it, the next read builds a
        /// fresh one.
        /// </summary>
        public override object Control
        {
            get
            {
                if (this.fontStylesDialog == null)
                    CreateDialog();

                return fontStylesDialog;
            }
        }
        public override string Id { get { return "BriraLin.Word.FontStylesDialog"; } }
        public override string Alias { get { return null; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Dialog; } }

        /// <summary>
        /// All three state properties report false while no dialog object exists, including after
        /// Close.
        /// </summary>
        public override bool Visible
        {
            get
            {
                if (fontStylesDialog != null)
                    return fontStylesDialog.Visible;

                return false;
            }
        }
        public override bool Enabled
        {
            get
            {
                if (fontStylesDialog != null)
                    return fontStylesDialog.Enabled;

                return false;
            }
        }
        public override bool Focused
        {
            get
            {
                if (fontStylesDialog != null)
                    return Win32.GetForegroundWindow() == fontStylesDialog.Handle;

                return false;
            }
        }
        public override bool SupportPressedState { get { return false; } }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            if (fontStylesDialog != null)
                fontStylesDialog.ApplyTheme(Theme);
        }
        /// <summary>
        /// Requires ItemInfo to be a DialogInfo; unlike the panes, the dialog is constructed here
        /// rather than fetched from a collection.
        /// </summary>
        public virtual void CreateDialog()
        {
            if (fontStylesDialog == null)
            {
                DialogInfo di = ItemInfo as DialogInfo;
                if (di != null)
                {
                    // Only construction runs inside the DPI awareness context; Init and theming
                    // run after the using block has ended.
                    using (DpiAwarenessContext.Activate())
                    {
                        fontStylesDialog = new _FontStylesDialog();
                    }
                    if (fontStylesDialog != null)
                    {
                        fontStylesDialog.CaptionText = "Styles";
                        fontStylesDialog.Init(Container);
                        // The field is set before this call, so the dialog receives the current
                        // theme.
                        UpdateColorTheme();
                    }
                }
            }
        }
        public override void BeforeExecute(ref bool cancel)
        {
        }
        /// <summary>
        /// Reading Control creates the dialog when needed; selection goes through DialogInfo only
        /// when ItemInfo is one.
        /// </summary>
        public override void Execute(string args)
        {
            if (Control != null)
            {
                DialogInfo di = ItemInfo as DialogInfo;
                if (di != null)
                    di.Select(true, args);
            }
        }
        /// <summary>
        /// Disposes and drops the dialog, so the following Control read constructs a new one.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (fontStylesDialog != null)
            {
                fontStylesDialog.Dispose();
                fontStylesDialog = null;
            }
        }
        public override void Select(bool focus, object options = null)
        {
            if (fontStylesDialog != null)
            {
                // ShowDialog blocks until the dialog closes; acceptChanges is reset first and set
                // true only for an OK result.
                acceptChanges = false;
                if (fontStylesDialog.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo di = ItemInfo as DialogInfo;
                // DialogInfo is told the dialog closed with ItemNotChecked, whatever the result
                // was.
                if (di != null)
                    di.Close(DropDownClosedReason.ItemNotChecked);
            }
            
        }
        public override bool PreviewKeyDown(System.Windows.Forms.Keys keyData, bool stillPressed)
        {
            return false;
        }
        public override bool PreviewKeyUp(System.Windows.Forms.Keys keyData)
        {
            return false;
        }
        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }

        /// <summary>
        /// Created in CreateDialog and disposed in Close or Dispose.
        /// </summary>
        private _FontStylesDialog fontStylesDialog = null;
        private bool acceptChanges = false;
        private bool dispose = false;
    }
}
