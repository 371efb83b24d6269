using System;
using BriraLin.AppContainer;


namespace BriraLin.AppContainer.Commands.Word
{
	/// <summary>
	/// Menu entry bound to the Word ribbon command named by Alias; Id is the key the menu markup
	/// uses to find this command, so changing either string breaks that link.
	/// </summary>
	internal class DocumentPanelCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.DocumentPanel";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "DocumentPanelTemplate";
			}
		}

		public override HostUICommandTypes Type 
		{
			get 
			{
				return HostUICommandTypes.BoolMenuItem;
			}
		}

		/// <summary>
		/// Enabled is taken from the live ribbon state on every refresh, so the entry greys out
		/// whenever Word itself would disable the command.
		/// </summary>
		public override void UpdateState()
		{
			this.Enabled  = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		/// <summary>
		/// Defaults to true so that, if the availability query throws, the entry stays usable and
		/// the exception is only logged.
		/// </summary>
		public override bool GetHostCommandState()
		{
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return result;
		}

		/// <summary>
		/// In menu edit mode a click only selects the entry for editing, so the Word command must
		/// not run.
		/// </summary>
		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				// The last argument is null because this command has no ExecuteCommand of its own;
				// only the ribbon Alias is used.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
	internal class DocumentTemplateCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.DocumentTemplate";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "DocumentTemplate";
			}
		}

		public override HostUICommandTypes Type 
		{
			get 
			{
				return HostUICommandTypes.BoolMenuItem;
			}
		}

		public override void UpdateState()
		{
			this.Enabled  = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return result;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
	internal class XMLMappingPaneCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.XMLMappingPane";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "ToggleXmlMappingPane";
			}
		}

		public override HostUICommandTypes Type 
		{
			get 
			{
				return HostUICommandTypes.BoolMenuItem;
			}
		}

		public override void UpdateState()
		{
			this.Enabled  = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return result;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
	/// <summary>
	/// Same pattern as the other menu entries, but this one also mirrors the toggle state of the
	/// ribbon command.
	/// </summary>
	internal class DesignModeCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.DesignMode";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "DesignMode";
			}
		}

		public override HostUICommandTypes Type 
		{
			get 
			{
				return HostUICommandTypes.BoolMenuItem;
			}
		}

		/// <summary>
		/// Returning true makes UpdateState read the pressed state as well, so the entry shows as
		/// checked while the mode is on.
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
			this.Enabled  = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			// Pressed is queried only when SupportPressedState is true; Enabled is always
			// refreshed first so both reach base.UpdateState together.
			if (SupportPressedState)
				this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return result;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
	internal class DevPropertiesCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.DevProperties";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "ControlProperties";
			}
		}

		public override HostUICommandTypes Type 
		{
			get 
			{
				return HostUICommandTypes.BoolMenuItem;
			}
		}

		public override void UpdateState()
		{
			this.Enabled  = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return result;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
	/// <summary>
	/// Unlike the entries above, this one passes ExecuteCommand to the host, so execution does not
	/// rely on the Alias alone.
	/// </summary>
	internal class LegacyToolsCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.LegacyTools";
			}
		}

		/// <summary>
		/// This Alias is not a plain ribbon control name; it is handed unchanged to the same
		/// availability and execute calls as the others.
		/// </summary>
		public override string Alias 
		{
			get 
			{
				return "=true";
			}
		}

		/// <summary>
		/// Passed as the final argument of WordExecuteRibbonCommand in Execute; entries without an
		/// override pass null there instead.
		/// </summary>
		public override string ExecuteCommand 
		{
			get 
			{
				return "%(ln)";
			}
		}

		public override HostUICommandTypes Type 
		{
			get 
			{
				return HostUICommandTypes.BoolMenuItem;
			}
		}

		public override void UpdateState()
		{
			this.Enabled  = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return result;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				// ExecuteCommand replaces the null the other entries pass, giving the host a
				// command string to execute for this entry.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
	internal class COMAddInsCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.COMAddIns";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "ComAddInsDialog";
			}
		}

		public override HostUICommandTypes Type 
		{
			get 
			{
				return HostUICommandTypes.BoolMenuItem;
			}
		}

		public override void UpdateState()
		{
			this.Enabled  = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return result;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
	internal class AddInsCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.AddIns";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "AddInManager";
			}
		}

		public override HostUICommandTypes Type 
		{
			get 
			{
				return HostUICommandTypes.BoolMenuItem;
			}
		}

		public override void UpdateState()
		{
			this.Enabled  = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return result;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
	internal class VisualBasicCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.VisualBasic";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "VisualBasic";
			}
		}

		public override HostUICommandTypes Type 
		{
			get 
			{
				return HostUICommandTypes.BoolMenuItem;
			}
		}

		public override void UpdateState()
		{
			this.Enabled  = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			bool result = true;
			try
			{
				result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
			}
			catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
			return result;
		}

		public override void Execute(string args)
		{
			if (!Container.IsMenuEditMode)
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
	using BriraLin.Common;

	using BriraLin.Dialogs.Word;

	/// <summary>
	/// Dialog command that owns one lazily created outline colours dialog; the instance lives from
	/// first use until Close or Dispose.
	/// </summary>
	internal class PictureOutlineColorsDialogImpl : BriraLin.AppContainer.HostUICommand
	{
	
		private BriraLin.Dialogs.Word.PictureOutlineColorsDialog outlineColors = null;
		private bool acceptChanges = false;
		
		/// <summary>
		/// Guards against disposing the dialog twice when Dispose is called more than once;
		/// base.Dispose still runs every time.
		/// </summary>
		private bool dispose = false;

		public override void Dispose()
		{
			if(!dispose)
			{
				dispose = true;
				if(outlineColors != null)
				{
					outlineColors.Dispose();
					outlineColors = null;
				}
			}
			base.Dispose();
		}



		#region HostUICommand

		/// <summary>
		/// Command embedded control
		/// </summary>
		/// <value>Embedded control.</value>
		public override object Control
		{
			get
			{
				// Reading Control creates the dialog, so any caller that touches it, such as
				// Execute, causes creation as a side effect.
				if(outlineColors == null)
					CreateDialog();
				return outlineColors;
			}
		}
			
		/// <summary>
		/// Command identity
		/// </summary>
		/// <value>String which represents command inside XML markup file</value>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.PictureOutlineColorDialog";
			}
		}

		/// <summary>
		/// Command alias
		/// </summary>
		/// <value>String which represents command inside XML markup file</value>
		public override string Alias
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Type of the HostUI command
		/// </summary>
		/// <value>Command type of Dialog.</value>
		public override HostUICommandTypes Type
		{
			get
			{
				return HostUICommandTypes.Dialog;
			}
		}

		/// <summary>
		/// Determines whether the command or its activex control is visible.
		/// </summary>
		/// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
		public override bool Visible
		{
			get
			{
				// Reports false while no dialog exists, without creating one, so state queries
				// never build the window.
				if(outlineColors != null)
					return outlineColors.Visible;
				return false;
			}
		}

		/// <summary>
		/// true if the command or its activex control is enabled; otherwise, false.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if(outlineColors != null)
					return outlineColors.Enabled;
				return false;
			}
		}

		/// <summary>
		/// true if the command or its activex control item has the keyboard focus; otherwise, false.
		/// </summary>
		public override bool Focused
		{
			get
			{
				// Focus means the dialog window is the foreground window; reading Handle here can
				// create the native window if it does not exist yet.
				if(outlineColors != null)
					return (BriraLin.Common.Win32.GetForegroundWindow() == outlineColors.Handle);
				return false;
			}

		}
		/// <summary>
		/// Determines whether to use command pressed state.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if to use command pressed state; otherwise, <c>false</c>.
		/// </value>
		public override bool SupportPressedState
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Updates the color theme.
		/// </summary>
		public override void UpdateColorTheme()
		{
			base.UpdateColorTheme();
			if(outlineColors != null)
				outlineColors.ApplyTheme(Theme);
		}

		/// <summary>
		/// Creates the command dialog if not done.
		/// </summary>
		public virtual void CreateDialog()
		{
			// Creation needs DialogInfo item info; without it the field stays null and Control
			// keeps returning null.
			if(outlineColors == null)	// dialog is not created
			{
				BriraLin.AppContainer.DialogInfo itemInfo = ItemInfo as DialogInfo;
				if(itemInfo != null)
				{
					// The dialog is constructed inside a DPI awareness scope so its window is
					// created with that context; the scope ends before Init runs.
					using (BriraLin.Common.DpiAwarenessContext.Activate())
					{
						outlineColors = new BriraLin.Dialogs.Word.PictureOutlineColorsDialog();
					}
					
					outlineColors.CaptionText = "Outline Colors";
					outlineColors.Init(Container);
					// Applies the current theme right after creation, since UpdateColorTheme calls
					// made earlier skipped the missing dialog.
					UpdateColorTheme();
				}			
			}
		}
		
		public override void BeforeExecute(ref bool cancel)
		{
		}
		
		/// <summary>
		/// Executes the specified arguments.
		/// </summary>
		/// <param name="args">The arguments.</param>
		public override void Execute(string args)
		{
			// Touching Control creates the dialog first; Select is then routed through the item
			// info rather than called directly.
			if(Control != null)
			{
				BriraLin.AppContainer.DialogInfo itemInfo = ItemInfo as DialogInfo;
				if(itemInfo != null)
					itemInfo.Select(true, args);
			}
		}

		/// <summary>
		/// Closes the command dialog.
		/// </summary>
		/// <param name="reason">Close reason.</param>
		public override void Close(DropDownClosedReason reason)
		{
			// Closing destroys the dialog instead of hiding it, so the next Execute builds a fresh
			// one.
			if(outlineColors != null)
			{
				outlineColors.Dispose();
				outlineColors = null;
			}
		}

		/// <summary>
		/// Selects (shows) the command dialog.
		/// </summary>
		/// <param name="focus">if set to <c>true</c> dialog should be focused,
		/// when selected; otherwise dialog focus state is not changed.</param>
		/// <param name="options">Options for the command select method.</param>
		public override void Select(bool focus, object options = null)
		{
			if(outlineColors != null)
			{
				// Reset before each showing so a stale OK from an earlier run is not carried over.
				acceptChanges = false;
				// ShowDialog is modal and blocks until the user closes the dialog, with Manager as
				// the owner window.
				if(outlineColors.ShowDialog(this.Manager) == System.Windows.Forms.DialogResult.OK)
				{
					acceptChanges = true;
				}
				// The item is always closed with Accept whatever the dialog result was; that close
				// ends up disposing the dialog through Close.
				BriraLin.AppContainer.DialogInfo itemInfo = ItemInfo as DialogInfo;
				if(itemInfo != null)
					itemInfo.Close(DropDownClosedReason.Accept);
			}
		}

		/// <summary>
		/// Example method to process key that is
		/// pressed by user and which will not be processed
		/// by the Office application. This method must be handled when the 
		/// <see cref="AppContainer.HostControlBase.PreviewKeyDown"/> 
		/// handler should be called, and a command or this command item should
		/// override this method to let the <see cref="AppContainer"/> component know
		/// which key combination this command item processes.
		/// </summary>
		/// <param name="keyData">Key pressed, with modifier keys.</param>
		/// <param name="stillPressed">if set to <c>true</c>, preview methods are called in a loop until the key is down.</param>
		/// <returns>
		/// 	<c>true</c> if preview method cancels key processing in the core host control
		/// 	and causes the AppContainer to raise <see cref="BriraLin.AppContainer.AppContainer.DoPreviewKeys"/>
		/// 	event. If method returns <c>false</c>, the Office host will continue processing 
		/// 	the key.
		/// </returns>
		public override bool PreviewKeyDown(System.Windows.Forms.Keys keyData, bool stillPressed)
		{
			return false; // give the core host control a chance to process keyboard
		}

		/// <summary>
		/// Example method to process key that is
		/// pressed by user and which will not be processed
		/// by the Office application. This method must be handled when the 
		/// <see cref="AppContainer.HostControlBase.PreviewKeyUp"/> 
		/// handler should be called, and a command or this command item should
		/// override this method to let the <see cref="AppContainer"/> component know
		/// which key combination this command item processes.
		/// </summary>
		/// <param name="keyData">Key pressed.</param>
		/// <returns>true if preview method cancels key processing in the core host control
		/// and causes the AppContainer to raise <see cref="BriraLin.AppContainer.AppContainer.DoPreviewKeys"/>
		/// event. If method returns false, the Office host will continue processing 
		/// the key.</returns>
		public override bool PreviewKeyUp(System.Windows.Forms.Keys keyData)
		{
			return false; // give the core host control a chance to process keyboard
		}

		/// <summary>
		/// Gives command an opportunity to preview mouse message before it gets routed to child control,
		/// or gives command an opportunity to receive messages that were handled by its children.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="wParam">The w param.</param>
		/// <param name="lParam">The l param.</param>
		/// <returns>
		/// 	<c>true</c> if the specified message is handled; otherwise, <c>false</c>.
		/// </returns>
		public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
		{
			return base.PreviewMouseMessage(message, wParam, lParam);
		}

		#endregion

	}
}
