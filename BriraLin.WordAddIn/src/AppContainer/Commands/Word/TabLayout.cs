/*
 * Holds the Word layout commands for the add-in's own menu: two commands that host modal dialogs,
 * and a set of buttons that forward to Word ribbon commands. The dialog hosts build their dialog
 * lazily when Control is first read, theme it, show it modally from Select, and dispose it in
 * Close so the next run builds a fresh one. Each button asks WordAddIn.AddinModule.CurrentInstance
 * whether its Id/Alias pair is available, and on Execute hands the same pair to
 * WordExecuteRibbonCommand, sometimes with an extra ExecuteCommand string. The page-sizes button
 * does not call Word; it starts the page-sizes dialog command by its Id through
 * Manager.ExecuteCommandAsync. No button acts while the container is in menu edit mode.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.ComponentModel;
using Microsoft.Win32;
using word = Microsoft.Office.Interop.Word;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Dialogs.Word;

namespace BriraLin.AppContainer.Commands.Word
{
	#region PageSizesDialogImpl

	#region PageSizesDialogImpl

	/// <summary>
	/// Hosts the page-sizes dialog as a Dialog-type command whose Id is the one
	/// PageSizesCommandImpl starts. The dialog lives only between its first Control read and the
	/// next Close or Dispose.
	/// </summary>
	internal class PageSizesDialogImpl : HostUICommand
	{
		/// <summary>
		/// Stays null until CreateDialog succeeds and goes back to null after Close or Dispose;
		/// Visible, Enabled, Focused, UpdateColorTheme and Select all test it, so they are safe to
		/// call before the dialog exists.
		/// </summary>
		private PageSizesDialog pageSizes = null;
		private bool acceptChanges = false;
		/// <summary>
		/// Set on the first Dispose so the dialog is disposed at most once through this path.
		/// </summary>
		private bool dispose = false;
		private string mode = string.Empty;

		public override void Dispose()
		{
			// A second Dispose skips the dialog teardown but still reaches base.Dispose below.
			if (!dispose)
			{
				dispose = true;
				if (pageSizes != null)
				{
					pageSizes.Dispose();
					pageSizes = null;
				}
			}
			// Runs on every call, repeated calls included, so the base class must cope with being
			// disposed more than once.
			base.Dispose();
		}

		public override object Control
		{
			get
			{
				// Reading Control creates the dialog on first use; it can still return null when
				// ItemInfo is not a DialogInfo, because CreateDialog then builds nothing.
				if (pageSizes == null) CreateDialog();
				return pageSizes;
			}
		}

		public override string Id
		{
			get
			{
				return "BriraLin.Word.PageSizesDialog";
			}
		}

		public override string Alias
		{
			get
			{
				return null;
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Dialog;
			}
		}

		public override bool Visible
		{
			get
			{
				// Reports false instead of throwing while no dialog exists; Enabled below follows
				// the same rule.
				return pageSizes != null ? pageSizes.Visible : false;
			}
		}

		public override bool Enabled
		{
			get
			{
				return pageSizes != null ? pageSizes.Enabled : false;
			}
		}

		public override bool Focused
		{
			get
			{
				// True only while the dialog's own window handle is the foreground window, so
				// focus on another window, the owner included, gives false.
				return pageSizes != null ? Win32.GetForegroundWindow() == pageSizes.Handle : false;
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

			// A dialog that has not been created yet gets no theme here; CreateDialog calls this
			// method right after Init so a new dialog picks up the current Theme.
			if (pageSizes != null) pageSizes.ApplyTheme(Theme);
		}

		public virtual void CreateDialog()
		{
			if (pageSizes == null)
			{
				// Without a DialogInfo item, nothing is built and pageSizes stays null, which
				// makes Execute skip its Select call.
				DialogInfo dialogInfo = ItemInfo as DialogInfo;
				if (dialogInfo != null)
				{
					// Times construction, Init and theming together for the debug log line below.
					var sw = System.Diagnostics.Stopwatch.StartNew();
					// Only the constructor runs inside the Activate scope; the scope is disposed
					// before the caption is set and Init is called.
					using (BriraLin.Common.DpiAwarenessContext.Activate()) {
						pageSizes = new PageSizesDialog();
					}
					pageSizes.CaptionText = "Page Sizes";
					// Init gets the container after the caption is set, and must finish before
					// UpdateColorTheme so the theme is applied to the initialized dialog.
					pageSizes.Init(Container);

					UpdateColorTheme();
					AppLogger.Debug($"PageSizesDialog: created and themed in {sw.ElapsedMilliseconds} ms");
				}
			}
		}

		public override void BeforeExecute(ref bool cancel)
		{
		}

		/// <summary>
		/// Stores args, forces dialog creation by reading Control, then hands args to the
		/// DialogInfo's Select. If creation failed, nothing else happens.
		/// </summary>
		public override void Execute(string args)
		{
			mode = args;
			// This read of Control is what builds the dialog; the null test stops the Select call
			// when it could not be built.
			if (Control != null)
			{
				DialogInfo dialogInfo = ItemInfo as DialogInfo;
				if (dialogInfo != null) dialogInfo.Select(true, args);
			}
		}

		/// <summary>
		/// The reason is ignored: any close disposes the dialog and clears the field, so the next
		/// Execute builds and themes a new dialog from scratch.
		/// </summary>
		public override void Close(DropDownClosedReason reason)
		{
			if (pageSizes != null)
			{
				pageSizes.Dispose();
				pageSizes = null;
			}
		}

		/// <summary>
		/// Does nothing until the dialog exists. acceptChanges is reset before each showing so a
		/// previous OK does not carry over.
		/// </summary>
		public override void Select(bool focus, object options = null)
		{
			if (pageSizes != null)
			{
				acceptChanges = false;
				// ShowDialog blocks until the user closes the dialog, with Manager cast to
				// IWin32Window as the owner; only a DialogResult.OK sets acceptChanges.
				if (pageSizes.ShowDialog((IWin32Window)Manager) == DialogResult.OK)
				{
					acceptChanges = true;
				}
				// The DialogInfo is closed with OkButtonClick whatever the dialog returned, so a
				// cancelled dialog is reported with the same reason.
				DialogInfo dialogInfo = ItemInfo as DialogInfo;
				if (dialogInfo != null) dialogInfo.Close(DropDownClosedReason.OkButtonClick);
			}
		}

		/// <summary>
		/// Key previews return false, so this command claims no key; mouse previews below are left
		/// entirely to the base class.
		/// </summary>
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

    #endregion

    #region PageSizesCommandImpl

    /// <summary>
    /// Menu button that opens the page-sizes dialog by queuing the dialog command instead of
    /// calling a Word ribbon command.
    /// </summary>
    internal class PageSizesCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.PageSizes";
			}
		}

		public override string Alias
		{
			get
			{
				return "=true";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			// The availability query is not guarded here, so an exception from it propagates out
			// of UpdateState, unlike GetHostCommandState below.
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		/// <summary>
		/// Asks the same availability question as UpdateState, but an exception is logged as a
		/// warning and the default true is returned, so a failed query leaves the command reported
		/// as available.
		/// </summary>
		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}
			return state;
		}

		public override void Execute(string args)
		{
			// In menu edit mode the click is ignored entirely, base.Execute included.
			if (!Container.IsMenuEditMode)
			{
				// The string must match PageSizesDialogImpl.Id exactly, or the dialog command is
				// never found; base.Execute then runs without waiting for the queued command.
				Manager.ExecuteCommandAsync("BriraLin.Word.PageSizesDialog");
				base.Execute(args);
			}
		}
	}

    #endregion
    #region OrientationCommandImpl

    /// <summary>
    /// Button that forwards to Word using its Id, the shared "=true" Alias and its own
    /// ExecuteCommand string.
    /// </summary>
    internal class OrientationCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.Orientation";
            }
        }

        public override string Alias
        {
            get
            {
                return "=true";
            }
        }

        public override string ExecuteCommand
        {
            get
            {
                // Passed unchanged as the last argument to WordExecuteRibbonCommand in Execute;
                // the same pattern holds for every command in this file that overrides
                // ExecuteCommand.
                return "%(po)";
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.Button;
            }
        }

        public override void UpdateState()
        {
            Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
                // The fourth argument is false in every forwarding call in this file.
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    #endregion
    #region MarginsCommandImpl

    /// <summary>
    /// Same shape as the orientation button, differing only in Id and ExecuteCommand string; Alias
    /// is again "=true".
    /// </summary>
    internal class MarginsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.Margins";
            }
        }

        public override string Alias
        {
            get
            {
                return "=true";
            }
        }

        public override string ExecuteCommand
        {
            get
            {
                return "%(pm)";
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.Button;
            }
        }

        public override void UpdateState()
        {
            Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    #endregion
    #region PageSetup2DialogImpl

    /// <summary>
    /// Hosts the page-setup dialog the same way PageSizesDialogImpl hosts its dialog, with one
    /// addition: the Execute argument chooses the tab the dialog opens on.
    /// </summary>
    internal class PageSetup2DialogImpl : HostUICommand
	{
		/// <summary>
		/// Null outside the span from the first Control read to the next Close or Dispose; every
		/// state property tests it before touching the dialog.
		/// </summary>
		private PageSetup2Dialog pageSetup = null;
		private bool acceptChanges = false;
		private bool dispose = false;
		/// <summary>
		/// Read by CreateDialog to choose the starting tab, so it must be set before the dialog is
		/// created.
		/// </summary>
		private string mode = string.Empty;

		public override void Dispose()
		{
			if (!dispose)
			{
				dispose = true;
				if (pageSetup != null)
				{
					pageSetup.Dispose();
					pageSetup = null;
				}
			}
			base.Dispose();
		}

		public override object Control
		{
			get
			{
				// Lazy creation means the tab choice in CreateDialog uses whatever mode held at
				// the moment of this first read.
				if (pageSetup == null) CreateDialog();
				return pageSetup;
			}
		}

		public override string Id
		{
			get
			{
				return "BriraLin.Word.PageSetup2Dialog";
			}
		}

		public override string Alias
		{
			get
			{
				return null;
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Dialog;
			}
		}

		public override bool Visible
		{
			get
			{
				return pageSetup != null ? pageSetup.Visible : false;
			}
		}

		public override bool Enabled
		{
			get
			{
				return pageSetup != null ? pageSetup.Enabled : false;
			}
		}

		public override bool Focused
		{
			get
			{
				// True only while the dialog window itself is in the foreground.
				return pageSetup != null ? Win32.GetForegroundWindow() == pageSetup.Handle : false;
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

			if (pageSetup != null) pageSetup.ApplyTheme(Theme);
		}

		/// <summary>
		/// Builds, initializes, selects a starting tab and themes the dialog, and does nothing if
		/// one already exists or ItemInfo is not a DialogInfo.
		/// </summary>
		public virtual void CreateDialog()
		{
			if (pageSetup == null)
			{
				DialogInfo dialogInfo = ItemInfo as DialogInfo;
				if (dialogInfo != null)
				{
					// Only construction runs inside the Activate scope; the caption, Init and tab
					// selection follow after it is disposed.
					using (BriraLin.Common.DpiAwarenessContext.Activate()) {
						pageSetup = new PageSetup2Dialog();
					}
					pageSetup.CaptionText = "Page Setup";
					pageSetup.Init(Container);
					// The tab is picked from mode after Init: Execute("1") opens on MarginsLeft,
					// Execute("2") on Paper, and any other value, empty or null included, leaves
					// the tab the dialog chose itself.
					if (mode == "1") pageSetup.SetActiveTab(PageSetup2Dialog.ActiveTabPages.MarginsLeft, false);
					else if (mode == "2") pageSetup.SetActiveTab(PageSetup2Dialog.ActiveTabPages.Paper, false);

					// Applies the current Theme once the dialog is fully set up, the tab choice
					// included.
					UpdateColorTheme();
				}
			}
		}

		public override void BeforeExecute(ref bool cancel)
		{
		}

		public override void Execute(string args)
		{
			// mode must be assigned before Control is read, since that read runs CreateDialog. A
			// dialog that already exists keeps its tab, because CreateDialog returns early.
			mode = args;
			if (Control != null)
			{
				DialogInfo dialogInfo = ItemInfo as DialogInfo;
				if (dialogInfo != null) dialogInfo.Select(true, args);
			}
		}

		/// <summary>
		/// Disposing on every close means the next Execute creates a new dialog, so a new mode
		/// value takes effect.
		/// </summary>
		public override void Close(DropDownClosedReason reason)
		{
			if (pageSetup != null)
			{
				pageSetup.Dispose();
				pageSetup = null;
			}
		}

		public override void Select(bool focus, object options = null)
		{
			if (pageSetup != null)
			{
				acceptChanges = false;
				// Blocks until the dialog closes; acceptChanges is true only for DialogResult.OK.
				if (pageSetup.ShowDialog((IWin32Window)Manager) == DialogResult.OK)
				{
					acceptChanges = true;
				}
				DialogInfo dialogInfo = ItemInfo as DialogInfo;
				// Reports OkButtonClick to the DialogInfo for every outcome, Cancel included.
				if (dialogInfo != null) dialogInfo.Close(DropDownClosedReason.OkButtonClick);
			}
		}

		/// <summary>
		/// The preview handlers claim no keys and leave mouse messages to the base class.
		/// </summary>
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

    #endregion

    #region MoreLayoutOptionsCommandImpl

    /// <summary>
    /// Forwards to Word with Alias "LayoutOptionsDialogPosition", which TextPositionCommandImpl
    /// shares; that command is told apart by its Id and ExecuteCommand.
    /// </summary>
    internal class MoreLayoutOptionsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.MoreLayoutOptions";
			}
		}

		public override string Alias
		{
			get
			{
				return "LayoutOptionsDialogPosition";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			// Enabled follows the availability query, and exceptions from it are not caught here.
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				// An exception here is logged and the command is still reported as available.
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
				// Passes null where other commands pass an ExecuteCommand string, because this
				// class does not override ExecuteCommand.
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
    }

    #endregion
    #region TextPositionCommandImpl

    /// <summary>
    /// Shares its Alias with MoreLayoutOptionsCommandImpl but adds its own ExecuteCommand string,
    /// so WordExecuteRibbonCommand receives a different final argument.
    /// </summary>
    internal class TextPositionCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.TextPosition";
            }
        }

        public override string Alias
        {
            get
            {
                return "LayoutOptionsDialogPosition";
            }
        }

        public override string ExecuteCommand
        {
            get
            {
                return "%(ppo)";
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.Button;
            }
        }

        public override void UpdateState()
        {
            Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
                // Skipped entirely in menu edit mode, like every button in this file.
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    #endregion

    #region FlipHorizontalCommandImpl

    /// <summary>
    /// First of six commands that share the Alias "ChartRotationOptionsDialog"; they differ in Id
    /// and in the ExecuteCommand string each one passes.
    /// </summary>
    internal class FlipHorizontalCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.FlipHorizontal";
			}
		}

		public override string Alias
		{
			get
			{
				return "ChartRotationOptionsDialog";
			}
		}

		public override string ExecuteCommand
		{
			get
			{
				return "%(payh)";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			// Availability is asked per Id and Alias pair, so commands sharing this Alias may
			// still be enabled differently.
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
    }

    #endregion
    #region FlipVerticalCommandImpl

    /// <summary>
    /// Shares the rotation Alias; only its Id and ExecuteCommand string differ from the horizontal
    /// flip.
    /// </summary>
    internal class FlipVerticalCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.FlipVertical";
			}
		}

		public override string Alias
		{
			get
			{
				return "ChartRotationOptionsDialog";
			}
		}

		public override string ExecuteCommand
		{
			get
			{
				return "%(payv)";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
    }

    #endregion
    #region RotateLeftCommandImpl

    /// <summary>
    /// Rotation-Alias command with its own Id and ExecuteCommand string.
    /// </summary>
    internal class RotateLeftCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.RotateLeft";
			}
		}

		public override string Alias
		{
			get
			{
				return "ChartRotationOptionsDialog";
			}
		}

		public override string ExecuteCommand
		{
			get
			{
				return "%(payl)";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
    }

    #endregion
    #region RotateRightCommandImpl

    /// <summary>
    /// Rotation-Alias command, shaped like RotateLeftCommandImpl except for Id and ExecuteCommand
    /// string.
    /// </summary>
    internal class RotateRightCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.RotateRight";
			}
		}

		public override string Alias
		{
			get
			{
				return "ChartRotationOptionsDialog";
			}
		}

		public override string ExecuteCommand
		{
			get
			{
				return "%(payr)";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}
    }

    #endregion
    #region ObjectRotateCommandImpl

    /// <summary>
    /// Rotation-Alias command whose ExecuteCommand string is used for the general rotate entry.
    /// </summary>
    internal class ObjectRotateCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.ObjectRotate";
            }
        }

        public override string Alias
        {
            get
            {
                return "ChartRotationOptionsDialog";
            }
        }

        public override string ExecuteCommand
        {
            get
            {
                return "%(pay)";
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.Button;
            }
        }

        public override void UpdateState()
        {
            Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    #endregion
    #region MoreRotationOptionsCommandImpl

    /// <summary>
    /// The only rotation-Alias command without an ExecuteCommand override, so it passes null as the
    /// final argument.
    /// </summary>
    internal class MoreRotationOptionsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.MoreRotationOptions";
            }
        }

        public override string Alias
        {
            get
            {
                return "ChartRotationOptionsDialog";
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.Button;
            }
        }

        public override void UpdateState()
        {
            Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception ex)
            {
                // A failed query is logged, and the default true keeps the command reported as
                // available.
                AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
            }
            return state;
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Null final argument: only Id and Alias identify the target for Word here.
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    #endregion

    #region SendBackwardCommandImpl

    /// <summary>
    /// Forwards to Word by Alias "ObjectSendBackward" with no ExecuteCommand string.
    /// </summary>
    internal class SendBackwardCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.SendBackward";
			}
		}

		public override string Alias
		{
			get
			{
				return "ObjectSendBackward";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			// Enabled follows the add-in module's answer for this Id and Alias, and exceptions are
			// not caught in UpdateState.
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
    }

    #endregion
    #region SendBehindTextCommandImpl

    /// <summary>
    /// Forwards by Alias "ObjectSendBehindText" and passes null as the final argument.
    /// </summary>
    internal class SendBehindTextCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.SendBehindText";
			}
		}

		public override string Alias
		{
			get
			{
				return "ObjectSendBehindText";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
    }

    #endregion
    #region SendBackCommandImpl

    /// <summary>
    /// Forwards by Alias "ObjectSendToBack" and passes null as the final argument.
    /// </summary>
    internal class SendBackCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.SendBack";
			}
		}

		public override string Alias
		{
			get
			{
				return "ObjectSendToBack";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
    }

    #endregion
    #region SelectionPaneCommandImpl

    /// <summary>
    /// The only button in this file with a pressed state, which it mirrors from Word on each state
    /// update.
    /// </summary>
    internal class SelectionPaneCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.SelectionPane";
			}
		}

		public override string Alias
		{
			get
			{
				return "SelectionPane";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		/// <summary>
		/// Returning true makes UpdateState also query and set Pressed.
		/// </summary>
		public override bool SupportPressedState
		{
			get
			{
				return true;
			}
		}

		public override void UpdateState()
		{
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));
			// Pressed comes from a separate IsWordRibbonCommandPressed query for the same Id and
			// Alias; like the availability query here, it is not guarded against exceptions.
			if (SupportPressedState) Pressed = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				// Runs Word's command for this Alias; the Pressed state is refreshed only on the
				// next UpdateState call, not here.
				base.Execute(args);
			}
		}
    }

    #endregion
    #region WrapSetDefaultLayoutCommandImpl

    /// <summary>
    /// Forwards by Alias "SetDefaultObjectLayout" and passes null as the final argument.
    /// </summary>
    internal class WrapSetDefaultLayoutCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.WrapSetDefaultLayout";
			}
		}

		public override string Alias
		{
			get
			{
				return "SetDefaultObjectLayout";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				// On an exception the handler on the next line logs it, and true is returned.
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return state;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
    }

    #endregion
    #region WrapMoreLayoutOptionsCommandImpl

    /// <summary>
    /// Forwards by Alias "LayoutOptionsDialogWrapping" and passes null as the final argument;
    /// otherwise it matches the other buttons.
    /// </summary>
    internal class WrapMoreLayoutOptionsCommandImpl : MainMenuItemCommandBase
	{
		public override string Id
		{
			get
			{
				return "BriraLin.Word.WrapMoreLayoutOptions";
			}
		}

		public override string Alias
		{
			get
			{
				return "LayoutOptionsDialogWrapping";
			}
		}

		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Button;
			}
		}

		public override void UpdateState()
		{
			Enabled = (WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias));

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool state = true;
			try
			{
				// Exceptions are logged by the handler below, and the default true is returned.
				state = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return state;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				// Ignored in menu edit mode; otherwise Word runs the command for this Id and
				// Alias, and then base.Execute runs.
				WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}
    }

    #endregion

    #endregion
}
