using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
	/// <summary>
	/// Dialog command for the more colour variations dialog; it follows the same lifecycle as the
	/// outline colours dialog command.
	/// </summary>
	internal class PictureColorMoreVariationsDialogImpl : BriraLin.AppContainer.HostUICommand
	{
	
		private BriraLin.Dialogs.Word.PictureColorMoreVariationsDialog moreColors = null;
		private bool acceptChanges = false;
		
		/// <summary>
		/// Keeps a second Dispose call from disposing the dialog again.
		/// </summary>
		private bool dispose = false;

		public override void Dispose()
		{
			if(!dispose)
			{
				dispose = true;
				if(moreColors != null)
				{
					moreColors.Dispose();
					moreColors = null;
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
				// Lazy creation: the dialog exists only after the first read of Control.
				if(moreColors == null)
					CreateDialog();
				return moreColors;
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
				return "BriraLin.Word.PictureColorMoreVariationsDialog";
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
				// Without a dialog the command counts as hidden, and the check does not create
				// one.
				if(moreColors != null)
					return moreColors.Visible;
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
				if(moreColors != null)
					return moreColors.Enabled;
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
				// Compares the foreground window with the dialog handle; reading Handle may create
				// the window.
				if(moreColors != null)
					return (BriraLin.Common.Win32.GetForegroundWindow() == moreColors.Handle);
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
			if(moreColors != null)
				moreColors.ApplyTheme(Theme);
		}

		/// <summary>
		/// Creates the command dialog if not done.
		/// </summary>
		public virtual void CreateDialog()
		{
			// Nothing is created unless the item info is DialogInfo, so Control can stay null.
			if(moreColors == null)	// dialog is not created
			{
				BriraLin.AppContainer.DialogInfo itemInfo = ItemInfo as DialogInfo;
				if(itemInfo != null)
				{
					// The constructor runs under a temporary DPI awareness context that is
					// released before Init and theming.
					using (BriraLin.Common.DpiAwarenessContext.Activate())
					{
						moreColors = new BriraLin.Dialogs.Word.PictureColorMoreVariationsDialog();
					}
					
					moreColors.CaptionText = "More Colors";
					moreColors.Init(Container);
					// A theme change that came before creation was ignored, so the current theme
					// is applied now.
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
			// The Control getter creates the dialog on demand before it is shown.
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
			// The dialog is disposed on every close, so each opening builds a new instance.
			if(moreColors != null)
			{
				moreColors.Dispose();
				moreColors = null;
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
			if(moreColors != null)
			{
				// Cleared so that only the showing now in progress can set it.
				acceptChanges = false;
				if(moreColors.ShowDialog(this.Manager) == System.Windows.Forms.DialogResult.OK)
				{
					acceptChanges = true;
				}
				// Closes the item with Accept even after Cancel; the resulting Close call disposes
				// the dialog.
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
		public override bool PreviewMouseMessage(int message, System.IntPtr wParam, System.IntPtr lParam)
		{
			return base.PreviewMouseMessage(message, wParam, lParam);
		}

		#endregion

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
using System;
using BriraLin.AppContainer;

	internal class PictureCropCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.PictureCrop";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "PictureCrop";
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
		/// Enables pressed-state tracking so the entry shows as checked while cropping is active.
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
			// Pressed is refreshed together with Enabled, before the base update, so the menu
			// shows both at once.
			if (SupportPressedState)
				this.Pressed = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);

			base.UpdateState();
		}

		public override bool GetHostCommandState()
		{
			// Stays true if the query throws; the failure is logged and the entry remains enabled.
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
using System;
using BriraLin.AppContainer;

	internal class ObjectSendBackwardCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.ObjectSendBackward";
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
			}catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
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
using System;
using BriraLin.AppContainer;

	internal class ObjectSendBackCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.ObjectSendBack";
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
			}catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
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
using System;
using BriraLin.AppContainer;

	internal class ObjectSendBehindTextCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.ObjectSendBehindText";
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
			}catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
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
using System;
using BriraLin.AppContainer;

	/// <summary>
	/// The Alias names a ribbon menu, and ExecuteCommand supplies the command string that the host
	/// runs for it.
	/// </summary>
	internal class PictureAspectRatioCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.PictureAspectRatio";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "PictureCropAspectRatioMenu";
			}
		}

		public override string ExecuteCommand 
		{
			get 
			{
				return "%(jpva)";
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
				// Passes ExecuteCommand instead of null so the host receives this entry's command
				// string.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}

	}
}

namespace BriraLin.AppContainer.Commands.Word
{
using System;
using BriraLin.AppContainer;

	/// <summary>
	/// Like the aspect ratio entry, this one runs with its own ExecuteCommand while availability is
	/// still checked through the Alias.
	/// </summary>
	internal class PictureCropToShapeCommandImpl : MainMenuItemCommandBase 
	{
		public override string Id 
		{
			get 
			{
				return "BriraLin.Word.PictureCropToShape";
			}
		}

		public override string Alias 
		{
			get 
			{
				return "PictureShapeGallery";
			}
		}

		public override string ExecuteCommand 
		{
			get 
			{
				return "%(jpvs)";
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
				// Availability is checked by Alias, but execution also passes ExecuteCommand to
				// the host.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
				base.Execute(args);
			}
		}

	}
}
