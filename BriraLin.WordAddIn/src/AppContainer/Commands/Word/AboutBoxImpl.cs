/*
 * Maps add-in menu items onto Word ribbon commands, and hosts two Word UI elements: a modal
 * bookmark dialog and a cross-reference task pane. Each menu-item class holds fixed Id, Alias and
 * ExecuteCommand strings and hands them to AddinModule.CurrentInstance: once to ask whether the
 * command is available, which drives Enabled and the host command state, and once to run it.
 * Execute does nothing while the container is in menu edit mode. The two HostUICommand classes
 * build their control on the first read of Control, and they report Visible, Enabled and Focused
 * as false until that control exists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ObroVik.Extensions;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Dialogs;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
	#region NewFooterCommandImpl
	/// <summary>
	/// Wraps one Word ribbon command as a main-menu item. Id, Alias and ExecuteCommand are the only
	/// values that set this class apart from its siblings below; they are passed unchanged to both
	/// the availability check and the execute call.
	/// </summary>
	internal class NewFooterCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.NewFooter";

		/// <summary>
		/// The same Alias value is used by every menu-item class in this file and goes to both host
		/// calls alongside Id.
		/// </summary>
		public override string Alias => "=true";

		public override string ExecuteCommand => "%(no)";

		/// <summary>
		/// HostMenuEdit is the command type shared by all the menu-item classes here.
		/// </summary>
		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			// Enabled is set before base.UpdateState runs so the base sees the freshly queried
			// value. Unlike GetHostCommandState, an exception from the query is not caught here
			// and reaches the caller.
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			// Starts as true so that if the availability query throws, the command is still
			// reported as accepted after the warning is logged.
			bool acceptCommand = true;

			try
			{
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				// The exception is logged and swallowed, so callers never see a failure from this
				// query.
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			// In menu edit mode the whole call is a no-op: neither the Word command nor
			// base.Execute runs.
			if (Container.IsMenuEditMode == false)
			{
				// The Word command runs first, then base.Execute gets the original args; args
				// itself is never passed to the Word call.
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion // NewFooterCommandImpl

	#region NewHeaderCommandImpl
	/// <summary>
	/// Same forwarding pattern as NewFooterCommandImpl, differing only in Id and ExecuteCommand.
	/// </summary>
	internal class NewHeaderCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.NewHeader";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(nh)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			// Availability is re-queried on every state update rather than cached.
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				// A failing query leaves acceptCommand at its default of true.
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			// Skipped entirely while the menu is being edited.
			if (Container.IsMenuEditMode == false)
			{
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion // NewHeaderCommandImpl

	#region ChartCommandImpl
	/// <summary>
	/// Forwards its fixed Id and ExecuteCommand to Word in the same way as the classes above.
	/// </summary>
	internal class ChartCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.Chart";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(nc)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				// Exceptions here are logged as warnings and the command stays accepted.
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			// Host command first, base.Execute second, and only outside menu edit mode.
			if (Container.IsMenuEditMode == false)
			{
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion // ChartCommandImpl

	#region ScreenshotCommandImpl
	/// <summary>
	/// Another ribbon forwarder; only Id and ExecuteCommand differ from its siblings.
	/// </summary>
	internal class ScreenshotCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.Screenshot";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(nsc)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				// Same guarded availability query, defaulting to true on failure.
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //ScreenshotCommandImpl

	#region SmartArtCommandImpl
	/// <summary>
	/// Ribbon forwarder following the NewFooterCommandImpl pattern.
	/// </summary>
	internal class SmartArtCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.SmartArt";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(nm)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				// The query result replaces the true default only when the call returns normally.
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //SmartArtCommandImpl

	#region NewDrawingCanvasCommandImpl
	/// <summary>
	/// Ribbon forwarder; its ExecuteCommand string is longer than most, but it is passed through
	/// unchanged like the others.
	/// </summary>
	internal class NewDrawingCanvasCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.NewDrawingCanvas";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(nshn)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				// The fourth argument is false in every class here.
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //NewDrawingCanvasCommandImpl

	#region ShapesCommandImpl
	/// <summary>
	/// Ribbon forwarder using the shared pattern.
	/// </summary>
	internal class ShapesCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.Shapes";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(nsh)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				// Guarded query; on failure the warning is logged and true is returned.
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}
			
			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //ShapesCommandImpl

	#region OnlinePicturesCommandImpl
	/// <summary>
	/// Ribbon forwarder using the shared pattern.
	/// </summary>
	internal class OnlinePicturesCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.OnlinePictures";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(npo)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}
			
			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				// Runs only when IsMenuEditMode is false.
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //OnlinePicturesCommandImpl

	#region Local3DModelsCommandImpl
	/// <summary>
	/// Ribbon forwarder; apart from missing blank lines, it has the same members as the others.
	/// </summary>
	internal class Local3DModelsCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.Local3DModels";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(ns3d)";
		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;
		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				// Same guarded availability query as the other classes.
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //Local3DModelsCommandImpl

	#region Stock3DModelsCommandImpl
	/// <summary>
	/// Ribbon forwarder with the same four overrides and methods as its siblings.
	/// </summary>
	internal class Stock3DModelsCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.Stock3DModels";
		public override string Alias => "=true";
		public override string ExecuteCommand => "%(ns3s)";
		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				// Falls back to true when the query throws.
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //Stock3DModelsCommandImpl
	
	#region ScreenClippingCommandImpl
	/// <summary>
	/// Ribbon forwarder using the shared pattern.
	/// </summary>
	internal class ScreenClippingCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.ScreenClipping";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(nscc)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				// base.Execute runs after the Word command, so base behaviour sees the command
				// already issued.
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //ScreenClippingCommandImpl

	#region IconsCommandImpl
	/// <summary>
	/// Ribbon forwarder using the shared pattern.
	/// </summary>
	internal class IconsCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.Icons";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(nns)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				// Guarded query with the same warning text as every other class, so log lines do
				// not show which command failed.
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //IconsCommandImpl

	#region StockImagesCommandImpl
	/// <summary>
	/// Ribbon forwarder using the shared pattern.
	/// </summary>
	internal class StockImagesCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.StockImages";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(nps)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				// Same guarded availability query.
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //StockImagesCommandImpl

	#region LocalPicturesCommandImpl
	/// <summary>
	/// Ribbon forwarder using the shared pattern.
	/// </summary>
	internal class LocalPicturesCommandImpl : MainMenuItemCommandBase
	{		
		public override string Id => "BriraLin.Word.LocalPictures";

		public override string Alias => "=true";

		public override string ExecuteCommand => "%(npd)";

		public override HostUICommandTypes Type => HostUICommandTypes.HostMenuEdit;

		public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool acceptCommand = true;

			try
			{
				acceptCommand = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return acceptCommand;
		}

		public override void Execute(string args)
		{
			if (Container.IsMenuEditMode == false)
			{
				// Word command, then base.Execute, and only outside menu edit mode.
				AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);

				base.Execute(args);
			}
		}
	}
	#endregion //LocalPicturesCommandImpl
#region InsertBookmarkDialogImpl
    /// <summary>
    /// Hosts the bookmark dialog as a host dialog command. The dialog is built on the first read of
    /// Control, shown modally from Select, and disposed by Close or Dispose, after which the next
    /// read of Control builds a new one.
    /// </summary>
    internal class InsertBookmarkDialogImpl : HostUICommand
    {
        public override void Dispose()
        {
            // The flag makes the dialog disposal happen at most once even if Dispose is called
            // repeatedly. base.Dispose still runs on every call.
            if (dispose == false)
            {
                dispose = true;

                if (bookmarkDialog != null)
                {
                    bookmarkDialog.Dispose();
                    bookmarkDialog = null;
                }
            }

            base.Dispose();
        }

        public override object Control
        {
            get
            {
                // Reading Control creates the dialog lazily. It can still return null when
                // ItemInfo is not a DialogInfo, because CreateDialog then creates nothing.
                if (bookmarkDialog == null) CreateDialog();
                return bookmarkDialog as object;
            }
        }

        #region HostUICommand
        public override string Id => "BriraLin.Word.BookmarkDialog";

        public override string Alias => null;

        public override HostUICommandTypes Type => HostUICommandTypes.HostDialog;

        public override bool Visible
        {
            get
            {
                // Visible, Enabled and Focused never create the dialog; each reports false while
                // it is null.
                if (bookmarkDialog != null) return bookmarkDialog.Visible;
                else return false;
            }
        }

        public override bool Enabled
        {
            get
            {
                if (bookmarkDialog != null) return bookmarkDialog.Enabled;
                else return false;
            }
        }

        public override bool Focused
        {
            get
            {
                // Focus means the dialog's window is the current foreground window, compared by
                // handle.
                if (bookmarkDialog != null) return Win32.GetForegroundWindow() == bookmarkDialog.Handle;
                else return false;
            }
        }

        public override bool SupportPressedState => false;
        #endregion

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            // The theme is applied after the base update. CreateDialog calls this right after Init
            // so a new dialog starts with the current theme.
            if (bookmarkDialog != null) bookmarkDialog.ApplyTheme(Theme);
        }

        public virtual void CreateDialog()
        {
            // Does nothing if a dialog already exists, so repeated calls keep the same instance.
            if (bookmarkDialog == null)
            {
                DialogInfo di = ItemInfo as DialogInfo;

                if (di != null)
                {
					// Only the constructor runs inside the DpiAwarenessContext scope; the caption
					// and Init are set after the scope has ended.
					using (DpiAwarenessContext.Activate())
					{
						bookmarkDialog = new BriraLin.Dialogs.Word.InsertBookmarkDialog();
					}
                    bookmarkDialog.CaptionText = "Insert Bookmark";
                    // Init receives the shared Container before the theme is applied.
                    bookmarkDialog.Init(Container);

                    UpdateColorTheme();
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            // Reading Control here triggers creation. Selection then goes through
            // DialogInfo.Select with the caller's args rather than calling Select directly.
            if (Control != null)
            {
                DialogInfo di = ItemInfo as DialogInfo;

                if (di != null) di.Select(true, args);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            if (bookmarkDialog != null)
            {
                // Clearing the field after disposing lets Dispose skip it later and lets Control
                // build a fresh dialog next time.
                bookmarkDialog.Dispose();
                bookmarkDialog = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            if (bookmarkDialog != null)
            {
                // Reset before each showing and set true only when the dialog returns OK, so a
                // cancelled run leaves it false.
                acceptChanges = false;

                // ShowDialog blocks until the user closes the dialog, with Manager as the owner
                // argument.
                if (bookmarkDialog.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo di = ItemInfo as DialogInfo;

                // The DialogInfo is closed with KeyboardCancel whatever the dialog result was.
                if (di != null) di.Close(DropDownClosedReason.KeyboardCancel);
            }
        }

        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            // Both key previews return false, leaving keys unhandled by this command; mouse
            // messages go to the base.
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

        /// <summary>
        /// Null until CreateDialog succeeds and again after Close or Dispose.
        /// </summary>
        private Dialogs.Word.InsertBookmarkDialog bookmarkDialog = null;
        private bool acceptChanges = false;
        private bool dispose = false;
    }
    #endregion // InsertBookmarkDialogImpl

    #region InsertCrossReferencePaneImpl
    /// <summary>
    /// Hosts the cross-reference UI as a Word task pane. The pane instance is taken from the
    /// container's task pane collection by Id rather than constructed, and Select toggles its
    /// visibility. When Word hides the pane, the PaneInfo is closed.
    /// </summary>
    internal class InsertCrossReferencePaneImpl : HostUICommand
    {
        public override void Dispose()
        {
            // Only sets the flag; base.Dispose runs on every call.
            if (dispose == false)
            {
                dispose = true;
            }

            base.Dispose();
        }

        public override object Control
        {
            get
            {
                // Creates the pane lazily on first read; it stays null if the task pane lookup or
                // either cast fails, and the next read tries again.
                if (crossReferencePane == null) CreatePane();
                return crossReferencePane as object;
            }
        }

        #region HostUICommand
        public override string Id => "BriraLin.Word.InsertCrossReferencePane";

        public override string Alias => null;

        public override HostUICommandTypes Type => HostUICommandTypes.HostPane;

        public override bool Visible
        {
            get
            {
                // Visible, Enabled and Focused report false until a pane has been obtained.
                if (crossReferencePane != null) return crossReferencePane.Visible;
                else return false;
            }
        }

        public override bool Enabled
        {
            get
            {
                if (crossReferencePane != null) return crossReferencePane.Enabled;
                else return false;
            }
        }

        public override bool Focused
        {
            get
            {
                if (crossReferencePane != null) return Win32.GetForegroundWindow() == crossReferencePane.Handle;
                else return false;
            }
        }

        public override bool SupportPressedState => false;
        #endregion

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            // The theme is applied only once a pane exists; CreatePane calls this after Init.
            if (crossReferencePane != null) crossReferencePane.ApplyTheme(Theme);
        }

        public virtual void CreatePane()
        {
            if (crossReferencePane == null)
            {
                PaneInfo fi = ItemInfo as PaneInfo;

                if (fi != null)
                {
                    // The lookup uses this command's Id as the key. The as cast gives null for a
                    // missing item or one of another type, and creation then stops.
                    this.paneItem = Container.TaskPanes[Id] as ObroVik.WD.ADXWordTaskPanesCollectionItem;

                    if (paneItem != null)
                    {
                        // CurrentTaskPaneInstance can be null or a different type, in which case
                        // no handlers are attached and the field stays null.
                        this.crossReferencePane = paneItem.CurrentTaskPaneInstance as Dialogs.Word.InsertCrossReferencePane;

                        if (crossReferencePane != null)
                        {
                            crossReferencePane.CaptionText = "Insert Cross-Reference";
                            // The hide handler is attached only when the field is first filled,
                            // because CreatePane returns early once crossReferencePane is set.
                            crossReferencePane.ADXAfterTaskPaneHide += InsertCrossReferenceDialog_ADXAfterTaskPaneHide;
                            
                            crossReferencePane.Init(Container);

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
            // Reading Control first ensures the pane exists; without a pane nothing happens.
            if (Control != null)
            {
                PaneInfo pi = ItemInfo as PaneInfo;
                if (pi != null)
                {
                    // Closes only a modeless active dialog, and every link in the chain is
                    // null-checked first.
                    if (Manager != null && Manager.Container != null && Manager.Container.ActiveDialog != null && Manager.Container.ActiveDialog.Modeless())
                    {
                        // If the active modeless dialog is this pane, closing it and returning
                        // makes Execute act as a toggle. For example, a second Execute while the
                        // pane is active hides it instead of selecting it again.
                        if (Manager.Container.ActiveDialog.Equals(crossReferencePane))
                        {
                            Manager.Container.ActiveDialog.PostClose(false);
                            return;
                        }

                        // Any other modeless dialog is closed before this pane is selected, so two
                        // do not stay open together.
                        Manager.Container.ActiveDialog.PostClose(false);
                    }

                    pi.Select(true, args);
                }
            }
        }

        /// <summary>
        /// Intentionally empty: the pane is kept for reuse, and closing is driven by the task pane
        /// hide event instead.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
        }

        private void InsertCrossReferenceDialog_ADXAfterTaskPaneHide(object sender, ObroVik.WD.ADXAfterTaskPaneHideEventArgs e)
        {
            PaneInfo pi = ItemInfo as PaneInfo;

            // A pane hidden from Word's side still closes the PaneInfo, the same way the bookmark
            // dialog does after ShowDialog.
            if (pi != null) pi.Close(DropDownClosedReason.KeyboardCancel);
        }

        public override void Select(bool focus, object options = null)
        {
            if (crossReferencePane != null)
            {
                // Flips visibility each call: a visible pane is hidden and a hidden one is shown.
                // The focus argument is ignored.
                crossReferencePane.Visible = !crossReferencePane.Visible;
            }
        }

        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            // Key previews are not consumed; mouse previews are left to the base.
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

        /// <summary>
        /// Points at the host-owned task pane instance once CreatePane succeeds.
        /// </summary>
        private Dialogs.Word.InsertCrossReferencePane crossReferencePane = null;
        /// <summary>
        /// The collection item the pane was taken from, kept alongside the pane.
        /// </summary>
        private ObroVik.WD.ADXWordTaskPanesCollectionItem paneItem = null;
        private bool acceptChanges = false;
        private bool dispose = false;

        private Dialogs.ProgressForm progressForm = null;
    }
    #endregion // InsertCrossReferencePaneImpl
}
