/*
 * Embeds add-in task-pane forms into Word windows and keeps them in step with what Word shows.
 * SetOwner attaches the manager to an add-in module and connects to its events. DoAddinInitialize
 * then wraps the Word application, loads saved positions, raises ADXInitialize, creates the
 * receiver window, connects Word application events and installs the hook. Word events and
 * messages posted to the receiver window all lead to DoProcessContextWindow, which filters the
 * context and calls DoShowForm for each item; DoShowForm creates a pane on demand, unless
 * ADXBeforeTaskPaneInstanceCreate cancels it, and shows it. Lifecycle flags live in static State,
 * and disposal tears everything down in reverse.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ObroVik.Extensions;
using Microsoft.Win32;

namespace ObroVik.WD
{
	/// <summary>
	/// <para>The Add-in Express Word task panes manager.</para>
	/// </summary>
	[ComVisible(true)]
	[Guid("ADE6F0D5-1005-406d-B1BF-F9879F000001")]
	[DefaultProperty("Items")]
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	[ObroVik.Extensions.ADXToolBoxItem(typeof(ADXWordTaskPanesManager), "Resources.ADXWordTaskPanesManager.ico", "Resources.ADXWordTaskPanesManager-11.ico")]
	[DesignerSerializer("ObroVik.WD.Design.ADXWordTaskPanesManagerCodeDomSerializer, ObroVik.WD.2005.Design", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design")]
	[Designer("ObroVik.WD.Design.ADXWordTaskPanesManagerDesigner, ObroVik.WD.2005.Design")]
	public sealed class ADXWordTaskPanesManager : Component
	{
		/// <summary>
		/// Runs once, before the type is first used, so whatever Utils.UpdateTypeAttributes does to
		/// this type is done before any instance exists.
		/// </summary>
		static ADXWordTaskPanesManager()
		{
			Utils.UpdateTypeAttributes(typeof(ADXWordTaskPanesManager));
		}

		/// <summary>
		/// Gives other types in the assembly the protected Component.DesignMode value, which is
		/// true only while the component is sited in a designer.
		/// </summary>
		internal bool DesignModeInternal
		{
			get { return DesignMode;}
		}

		/// <summary>
		/// Lifecycle flags that are static, so every manager in the AppDomain shares them.
		/// isAddinInitialize is true only while DoAddinInitialize runs. WasAddinInitialize becomes
		/// true when it finishes, even after an early return or an error. isShutdown is true only
		/// during DoAddinBeginShutdown.
		/// </summary>
		internal class State
		{
			public static bool isShutdown = false;
			public static bool WasAddinInitialize = false;
			public static bool isAddinInitialize = false;

			/// <summary>
			/// Called first in DoAddinInitialize, so a second initialization does not inherit flags
			/// left by an earlier one.
			/// </summary>
			public static void Restore() 
			{
				isShutdown = false;
				WasAddinInitialize = false;
				isAddinInitialize = false;
			}
		}

		/// <summary>
		/// Assigned by InitializeClass in every constructor, so the most recently constructed
		/// manager wins; FullFinalizeClass sets it back to null.
		/// </summary>
		private static ADXWordTaskPanesManager singleton = null;
		internal static ADXWordTaskPanesManager Singleton
		{
			get { return ADXWordTaskPanesManager.singleton; }
		}

		/// <summary>
		/// <para>The Add-in Express Word task panes manager.</para>
		/// </summary>
		public ADXWordTaskPanesManager() { InitializeClass(); }

		/// <summary>
		/// <para>The Add-in Express Word task panes manager.</para>
		/// </summary>
		public ADXWordTaskPanesManager(System.ComponentModel.IContainer container)
		{
			// A null container is accepted; the component is then simply not added to any
			// container.
			if (container != null)
				container.Add(this);
			InitializeClass();
		}

		/// <summary>
		/// Created by CreateItems during construction and set to null by DisposeItems during
		/// teardown.
		/// </summary>
		private ADXWordTaskPanesCollection items = null;
		/// <summary>
		/// <para>A collection of items that manage form embedding. Every item (of the ADXWordTaskPanesCollectionItem type) specifies the form to be embedded as well as the position and other aspects of form embedding.</para>
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("A collection of items that manage form embedding. Every item (of the ADXWordTaskPanesCollectionItem type) specifies the form to be embedded as well as the position and other aspects of form embedding.")]
		[SupportedInVisualDesigner]
		public ADXWordTaskPanesCollection Items
		{
			get { return items; }
			set { items = value; }
		}

		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Each connector joins an event sink to a connection point on a COM object; the Dispose
		/// methods release the connector before its sink.
		/// </summary>
		private ConnectionPointConnector addinModuleConnector = null;
		private AddinEvents addinModuleEvents = null;

		private ConnectionPointConnector wordApplicationConnector = null;
		private WordApplicationEvents wordApplicationEvents = null;

		/// <summary>
		/// Makes Dispose(bool) do its work at most once, even though it can be reached from
		/// DoAddinBeginShutdown, from a container and from finalization.
		/// </summary>
		bool disposed = false;

		private ADXWordVisualStyle visualStyle = ADXWordVisualStyle.Office2007Plus;
		/// <summary>
		/// <para>Gets or sets the visual style of Word task panes.</para>
		/// </summary>
		[Category("Add-in Express")]
		[Description("Gets or sets the visual style of Word task panes.")]
		[DefaultValue(ADXWordVisualStyle.Office2007Plus)]
		public ADXWordVisualStyle VisualStyle
		{
			get { return this.visualStyle; }
			set { this.visualStyle = value; }
		}

		/// <summary>
		/// <para>Occurs before the Word Task Panes Manager is initialized.</para>
		/// </summary>
		[Category("Add-in Express")]
		[Description("Occurs before the Word Forms Manager is initialized.")]
		public event ObroVik.WD.ADXInitializeEventHandler ADXInitialize;

		/// <summary>
		/// <para>Occurs before a form instance (of the ADXWordTaskPane Type) is created. Allows preventing the creation of the instance.</para>
		/// </summary>
		[Category("Add-in Express")]
		[Description("Occurs before a form instance (of the ADXWordTaskPane Type) is created. Allows preventing the creation of the instance. ")]
		public event ObroVik.WD.ADXBeforeTaskPaneInstanceCreateEventHandler ADXBeforeTaskPaneInstanceCreate;

		/// <summary>
		/// <para>Occurs when the ADXWordTaskPanesManager generates an exception.</para>
		/// </summary>
		[Category("Add-in Express")]
		[Description("Occurs when the ADXWordTaskPanesManager generates an exception.")]
		public event ObroVik.WD.ADXErrorEventHandler ADXError;

		private WordApplicationWrapper _wordApplication = null;
		internal WordApplicationWrapper WordApplication
		{
			get { return _wordApplication; }
		}

		/// <summary>
		/// Falls back to vUnknown until CreateWordApplicationWrapper has run, or when the host is
		/// not Word; DoAddinInitialize and DoAddinStartupComplete treat vUnknown as a reason to
		/// stop.
		/// </summary>
		internal ObroVik.Extensions.ADXWordVersion WordVersion
		{
			get 
			{ 
				if (WordApplication != null)
					return WordApplication.WordVersion; 
				else
					return ObroVik.Extensions.ADXWordVersion.vUnknown; 
			}
		}

		/// <summary>
		/// Set by SetOwner to the assembly that called it, and used by CreateForm to instantiate
		/// pane classes by name; ReleaseOwner clears it.
		/// </summary>
		private System.Reflection.Assembly callingAssembly = null;
		internal System.Reflection.Assembly CallingAssembly
		{
			get { return this.callingAssembly; }
		}
		/// <summary>
		/// Host handle of the last context that passed every filter in DoProcessContextWindow and
		/// had its panes processed.
		/// </summary>
		internal IntPtr lastProcessedContextWindow = IntPtr.Zero;

		private bool showWindowsInTaskbar = false;
		/// <summary>
		/// Shows the pane of one item in one context. The item fills an AppWindowProperty for the
		/// context, and only a positive window handle lets the method go on. Panes are kept per
		/// host window, so an existing instance for the host is reused; otherwise
		/// ADXBeforeTaskPaneInstanceCreate is raised and a pane is created unless a handler
		/// cancels. Any exception, including a failed creation, goes to ExceptionManager, so one
		/// failing item does not stop the DoShowForms loop.
		/// </summary>
		internal void DoShowForm(ADXWordTaskPanesCollectionItem Item, WordContextArgs ContextArgs)
		{
			Log.AddMessage("DoShowForm");
			// All three must hold: a known position, a non-empty class name and an enabled item.
			// DoRegionCloseButtonClick can clear Enabled, which stops the item here in every later
			// context.
			bool bPropertiesIsSetToShowUpForm = (Item.Position != ADXWordTaskPanePosition.Unknown) && (Item.TaskPaneClassName.Length > 0) && (Item.Enabled == true);
			if (!bPropertiesIsSetToShowUpForm)
			{
				Log.AddMessage("!PropertiesIsSetToShowUpForm");
				return;
			}

			try
			{
				ObroVik.Extensions.AppWindowProperty data = new ObroVik.Extensions.AppWindowProperty();
				Item.SetAppWindowProperty(ContextArgs, ref data);
				// ReceiverWindowHandle is IntPtr.Zero until CreateReceiverWindow has run. Messages
				// such as the close-button click reach this manager's handlers through that
				// window.
				data.ReceiverHandle = this.ReceiverWindowHandle;

				// The handle is compared as an int, so only a positive value counts; zero means
				// the item found nothing to embed into for this context.
				bool bWindowHandleExists = (int)data.WindowHandle > 0;
				if (bWindowHandleExists)
				{
					// The thread DPI context is set from the host before a pane may be created or
					// shown, so both happen under the host's DPI setting.
					ObroVik.Extensions.DPIAwareAPI.SetThreadDPIContext(data.HostHandle);
					ADXWordTaskPane form = Item.FindForm(ContextArgs.HostHandle);
					if (form == null)
					{
						using (ADXBeforeTaskPaneInstanceCreateEventArgs args = new ADXBeforeTaskPaneInstanceCreateEventArgs(Item))
						{
							this.OnADXBeforeFormInstanceCreate(args);

							// When creation is cancelled, form stays null: nothing is shown and no
							// error is raised.
							if (!args.Cancel)
							{
								form = Item.CreateTaskPane(args.TaskPaneClassType);
								// A null result from CreateTaskPane is turned into an exception,
								// which the catch below passes to ExceptionManager.
								if (form == null)
								{
									Log.AddWarning(String.Format("A {0} form has not been created.", Item.AssemblyTaskPaneClassName));
									throw new System.Exception(String.Format("A {0} form has not been created.", Item.TaskPaneClassName));
								}
							}
						}
					}
				
					// IsHiddenByDeveloper is set through MarkHiddenByDeveloper when a close-button
					// handler closes the pane, and this check keeps DoShowForm from reshowing such
					// a pane. A pane that is already visible is left untouched.
					if (form != null && !form.Visible && !form.IsHiddenByDeveloper && !form.Injected)
					{
						// The context is bound before AdxWdShow, so the pane is shown for this
						// host and window.
						form.SetContext(ContextArgs, data);
						form.AdxWdShow(data, true);
					}
				}
			}
			catch (System.Exception ex)
			{
				ExceptionManager.ProcessError(ex, this, this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Linear search through the instances of every item that returns the first pane whose
		/// Handle matches, or null. Its cost grows with the total number of panes.
		/// </summary>
		internal ADXWordTaskPane FindFormByHandle(IntPtr formHandle)
		{
			for (int i = 0; i < this.Items.Count; i++)
			{
				var taskPaneInstances = this.Items[i].taskPaneInstances;
				foreach (ADXWordTaskPane form in taskPaneInstances)
					if (form.Handle == formHandle)
						return form;
			}
			return null;
		}

		/// <summary>
		/// Visits every instance that is an ADXWordTaskPane, item by item. Null entries and entries
		/// of other types are skipped, and a null action does nothing.
		/// </summary>
		internal delegate void GetTaskPaneInstanceAction(ADXWordTaskPanesCollectionItem item, ADXWordTaskPane form);
		internal void EnumTaskPaneInstances(GetTaskPaneInstanceAction action)
		{
			if (action == null) return;
			foreach (ADXWordTaskPanesCollectionItem item in Items)
				for (int i = 0; i < item.TaskPaneInstances.Count; i++)
				{
					ADXWordTaskPane form = item.TaskPaneInstances[i] as ADXWordTaskPane;
					if(form != null)
						action(item, form);
				}
		}

		/// <summary>
		/// Handler for msgAdxCloseButtonClick: the first argument is the pane's window handle. The
		/// return value is the message result and is always zero.
		/// </summary>
		internal IntPtr OnRegionCloseButtonClick(IntPtr formHandle, IntPtr param)
		{
			ADXWordTaskPane form = FindFormByHandle(formHandle);
			DoRegionCloseButtonClick(form);
			return IntPtr.Zero;
		}

		/// <summary>
		/// Handler for msgAdxCommand. wParam holds the command code and lParam its argument, which
		/// is the host handle for DeleteFormsByHostHandle. Other codes are ignored.
		/// DoAddinInitialize posts ProcessAllWordWindows here from a worker thread, so the
		/// processing runs on the receiver window's thread.
		/// </summary>
		private IntPtr OnCustomCommand(IntPtr wParam, IntPtr lParam)
		{
			if (wParam == (IntPtr)ObroVik.Extensions.Comands.ProcessAllWordWindows)
				DoProcessAllWordWindows();
			else if (wParam == (IntPtr)ObroVik.Extensions.Comands.DeleteFormsByHostHandle)
			{
				DeleteFormsByHostHandle(lParam);
			}

			return IntPtr.Zero;
		}
		/// <summary>
		/// wParam zero means the host is becoming hidden, and its panes are deleted rather than
		/// hidden. Any other value reprocesses the host, but only when Utils.FindAnyChildWindow
		/// finds a "_WwB" child of it and that child is visible.
		/// </summary>
		internal IntPtr OnHostVisibleChanged(IntPtr wParam, IntPtr lParam)
		{
			if (wParam == IntPtr.Zero)
				DeleteFormsByHostHandle(lParam);
			else
			{
				IntPtr hWnd = Utils.FindAnyChildWindow(lParam, String.Empty, "_WwB", true);
				if (hWnd != System.IntPtr.Zero && WindowsAPI.IsWindowVisible(hWnd))
				{
					WordContextArgs ContextArgs = new WordContextArgs(this, lParam);
					DoProcessContextWindow(ContextArgs);
					ContextArgs.Dispose();
				}
			}
			return IntPtr.Zero;
		}
		/// <summary>
		/// Only wParam zero is acted on: the host is then reprocessed under the same "_WwB"
		/// visibility check as in OnHostVisibleChanged. Any other value does nothing.
		/// </summary>
		internal IntPtr OnBackstageVisibleChanged(IntPtr wParam, IntPtr lParam)
		{
			if (wParam == IntPtr.Zero)
			{
				IntPtr hWnd = Utils.FindAnyChildWindow(lParam, String.Empty, "_WwB", true);
				if (hWnd != System.IntPtr.Zero && WindowsAPI.IsWindowVisible(hWnd))
				{
					WordContextArgs ContextArgs = new WordContextArgs(this, lParam);
					DoProcessContextWindow(ContextArgs);
					ContextArgs.Dispose();
				}
			}
			return IntPtr.Zero;
		}
		/// <summary>
		/// Hides the panes of all add-ins in the destroyed window first, then this manager's panes
		/// for the host. Both steps hide panes and delete none.
		/// </summary>
		internal void DoHideFormWhenWindowIsDestroyed(IntPtr HostHandle, IntPtr WindowHandle)
		{
			ObroVik.Extensions.AdxAppWindowBehaviour.HideAllFormsInAllAddins(WindowHandle);
			for (int index = 0; index < this.Items.Count; index++)
			{
				this.Items[index].HideFormsByHostHandle(HostHandle);
			}
		}
		/// <summary>
		/// Passes the flag on unchanged to every item, in collection order.
		/// </summary>
		internal void DeleteFormsForNotVisibleHostHandle(bool OnlyForWordWindowHasBeenDisplayed)
		{
			for (int index = 0; index < this.Items.Count; index++)
			{
				this.Items[index].DeleteFormsForNotVisibleHostHandle(OnlyForWordWindowHasBeenDisplayed);
			}
		}
		internal void DeleteFormsByHostHandle(IntPtr HostHandle)
		{
			for (int index = 0; index < this.Items.Count; index++)
			{
				this.Items[index].DeleteFormsByHostHandle(HostHandle);
			}
		}
		internal void HideFormsByHostHandle(IntPtr HostHandle)
		{
			Log.AddMessage("HideFormsByHostHandle");
			for (int index = 0; index < this.Items.Count; index++)
			{
				this.Items[index].HideFormsByHostHandle(HostHandle);
			}
		}
		/// <summary>
		/// Visits the items in collection order. Each DoShowForm catches its own errors, so every
		/// item gets its turn.
		/// </summary>
		internal void DoShowForms(WordContextArgs Context)
		{
			for (int index = 0; index < this.Items.Count; index++)
			{
				DoShowForm(this.Items[index], Context);
			}
		}
		internal void DoDocumentChange(WordContextArgs Context)
		{
		}
		internal void DoProtectedViewWindowOpen(WordContextArgs Context)
		{
		}
		/// <summary>
		/// Activating a protected view window, creating a document and opening a document all take
		/// the full DoProcessContextWindow path.
		/// </summary>
		internal void DoProtectedViewWindowActivate(WordContextArgs Context)
		{
			DoProcessContextWindow(Context);
		}
		internal void DoNewDocument(WordContextArgs Context)
		{
			DoProcessContextWindow(Context);
		}
		internal void DoDocumentOpen(WordContextArgs Context)
		{
			DoProcessContextWindow(Context);
		}
		internal void DoWindowActivate(WordContextArgs Context)
		{
		}
		/// <summary>
		/// Handler for msgMayBeWordViewWasChanged, where the first argument is the host handle.
		/// Panes whose hosts are no longer visible are removed before the host is reprocessed.
		/// DoProcessContextWindow repeats that cleanup itself.
		/// </summary>
		internal IntPtr OnCheckMayBeViewWasChangedMessage(IntPtr hostHandle, IntPtr param)
		{
			this.DeleteFormsForNotVisibleHostHandle(true);
			using (new LogIndent("DoCheckMayBeViewWasChangedMessage"))
			{
				using (WordContextArgs args = new WordContextArgs(this, hostHandle))
				{
					this.DoProcessContextWindow(args);
				}
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// The central path for a context. Cleanup of panes with hidden hosts and ParkingWindow
		/// setup happen before any filter, so they run even for a rejected context. Unknown
		/// documents, e-mail documents and contexts not valid for pane creation stop here.
		/// Otherwise every item is shown while window updates are locked.
		/// </summary>
		internal void DoProcessContextWindow(WordContextArgs Context)
		{
			Log.AddMessage("DoProcessActiveAPIWindow " + Context.DocumentType.ToString());
			this.DeleteFormsForNotVisibleHostHandle(true);
			ObroVik.Extensions.ParkingWindow.Initialize(Context.HostHandle);

			if (Context.DocumentType == WordDocumentType.Unknown)
			{
				Log.AddMessage("return " + Context.DocumentType.ToString());
				return;
			}
			if (Context.DocumentType == WordDocumentType.WordEmailDocument)
			{
				Log.AddMessage("return " + Context.DocumentType.ToString());
				return;
			}

			if (!Context.IsValidForTaskPaneCreating)
			{
				Log.AddMessage("return not IsValidForTaskPaneCreating");
				return;
			}

			try
			{
				// AdxLockWindowUpdate locks only for Word versions before 2010. The finally block
				// releases the lock with IntPtr.Zero even if showing throws.
				AdxLockWindowUpdate(Context.HostHandle);
				DoShowForms(Context);
			}
			finally
			{
				AdxLockWindowUpdate(IntPtr.Zero);
			}
			// Reached only when the context passed every filter and DoShowForms returned normally.
			this.lastProcessedContextWindow = Context.HostHandle;
		}
		
		/// <summary>
		/// Hides every add-in's panes in the window while updates are locked. Unlike
		/// DoHideFormWhenWindowIsDestroyed, it does not go through this manager's items by host.
		/// </summary>
		internal void DoDestroyAppWindowHandle(IntPtr HostHandle, IntPtr WindowHandle)
		{
			AdxLockWindowUpdate(HostHandle);
			try
			{
				ObroVik.Extensions.AdxAppWindowBehaviour.HideAllFormsInAllAddins(WindowHandle);
			}
			finally
			{
				AdxLockWindowUpdate(System.IntPtr.Zero);
			}
		}

		/// <summary>
		/// Raises the pane's ADXCloseButtonClick, and its handlers choose through the args.
		/// CloseForm marks the pane as hidden by the developer, so DoShowForm does not bring it
		/// back, and then hides it. DisableItem sets the item's Enabled to false, which DoShowForm
		/// checks before it shows anything for the item. The two flags are independent and may both
		/// be set.
		/// </summary>
		internal void DoRegionCloseButtonClick(ADXWordTaskPane form)
		{
			try
			{
				using (ADXCloseButtonClickEventArgs args = new ADXCloseButtonClickEventArgs())
				{
					form.OnADXCloseButtonClick(args);
					if (args.CloseForm)
					{
						form.MarkHiddenByDeveloper(true);
						form.AdxWdHide(true);
					}
					if (args.DisableItem)
					{
						ADXWordTaskPanesCollectionItem Item = form.Item;
						Item.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.ProcessError(ex, this, this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Returns WDDocument for every item; the argument is not read.
		/// </summary>
		internal ObroVik.Extensions.AdxItemType GetAdxItemType(ADXWordTaskPanesCollectionItem Item)
		{
			return ObroVik.Extensions.AdxItemType.WDDocument;
		}

		/// <summary>
		/// Translates the four concrete positions one to one; Unknown, or any other value, throws.
		/// </summary>
		internal ObroVik.Extensions.ADXWindowLayout GetAdxLayout(ADXWordTaskPanesCollectionItem Item, ObroVik.Extensions.AdxItemType ItemType)
		{
			switch (Item.Position)
			{
				case ADXWordTaskPanePosition.Top:
					return ObroVik.Extensions.ADXWindowLayout.Top;
				case ADXWordTaskPanePosition.Bottom:
					return ObroVik.Extensions.ADXWindowLayout.Bottom;
				case ADXWordTaskPanePosition.Right:
					return ObroVik.Extensions.ADXWindowLayout.Right;
				case ADXWordTaskPanePosition.Left:
					return ObroVik.Extensions.ADXWindowLayout.Left;
				default:
					throw new Exception("GetAdxLayout: The accordance not found.");
			}
		}

		/// <summary>
		/// Gives IntPtr.Zero before CreateReceiverWindow and after DisposeReceiverWindow, so
		/// callers never dereference a missing window.
		/// </summary>
		internal IntPtr ReceiverWindowHandle
		{
			get 
			{
				object wnd = this.ReceiverWindow;
				if (wnd == null)
					return IntPtr.Zero;
				else
					return this.ReceiverWindow.Handle;
			}
		}

		/// <summary>
		/// Never throws: Unknown and any unlisted value both map to Unknown, unlike GetAdxLayout.
		/// </summary>
		internal static ADXWordAllowedDropPositions ConvertPositionToAllowedDropPosition(ADXWordTaskPanePosition Position)
		{
			switch (Position)
			{
				case ADXWordTaskPanePosition.Bottom:
					return ADXWordAllowedDropPositions.Bottom;
				case ADXWordTaskPanePosition.Left:
					return ADXWordAllowedDropPositions.Left;
				case ADXWordTaskPanePosition.Right:
					return ADXWordAllowedDropPositions.Right;
				case ADXWordTaskPanePosition.Top:
					return ADXWordAllowedDropPositions.Top;
				case ADXWordTaskPanePosition.Unknown:
					return ADXWordAllowedDropPositions.Unknown;
				default:
					return ADXWordAllowedDropPositions.Unknown;
			}
		}

		/// <summary>
		/// Runs in DoAddinInitialize before ADXInitialize is raised. Only items that allow drag and
		/// drop read a stored position.
		/// </summary>
		internal void LoadPositionsFromRegistry()
		{
			Log.AddMessage("LoadPositionsFromRegistry");
			foreach (ADXWordTaskPanesCollectionItem Item in this.Items)
			{
				if (Item.IsDragDropAllowed)
				{
					Item.LoadPositionFromRegistry();
				}
			}
		}

		/// <summary>
		/// Tests the four single flags in the order Bottom, Left, Right, Top. Example: with
		/// AllowedDropPositions Left|Top and layout Top, Bottom is not set, Left is set but maps to
		/// Left, Right is not set, and Top is set and maps to Top, so the result is true.
		/// </summary>
		internal bool CheckAllowedDropPosition(ADXWordTaskPanesCollectionItem Item, ObroVik.Extensions.ADXWindowLayout WindowLayout)
		{
			if (CompareAllowedDropPositionsAndWindowLayout(Item, WindowLayout, ADXWordAllowedDropPositions.Bottom))
				return true;
			if (CompareAllowedDropPositionsAndWindowLayout(Item, WindowLayout, ADXWordAllowedDropPositions.Left))
				return true;
			if (CompareAllowedDropPositionsAndWindowLayout(Item, WindowLayout, ADXWordAllowedDropPositions.Right))
				return true;
			if (CompareAllowedDropPositionsAndWindowLayout(Item, WindowLayout, ADXWordAllowedDropPositions.Top))
				return true;
			return false;
		}
		internal bool CompareAllowedDropPositionsAndWindowLayout(ADXWordTaskPanesCollectionItem Item, ObroVik.Extensions.ADXWindowLayout WindowLayout, ADXWordAllowedDropPositions AllowedDropPosition)
		{
			// Every bit of the requested flag must be present in the item's flags.
			if ((Item.AllowedDropPositions & AllowedDropPosition) == AllowedDropPosition)
			{
				ObroVik.Extensions.ADXWindowLayout layout = GetADXWindowLayout(AllowedDropPosition);
				if (layout == WindowLayout)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Only single direction flags have a layout; Unknown or a combined value throws.
		/// CompareAllowedDropPositionsAndWindowLayout passes only single flags.
		/// </summary>
		internal ObroVik.Extensions.ADXWindowLayout GetADXWindowLayout(ADXWordAllowedDropPositions AllowedDropPosition)
		{
			switch (AllowedDropPosition)
			{
				case ADXWordAllowedDropPositions.Top:
					return ObroVik.Extensions.ADXWindowLayout.Top;
				case ADXWordAllowedDropPositions.Bottom:
					return ObroVik.Extensions.ADXWindowLayout.Bottom;
				case ADXWordAllowedDropPositions.Right:
					return ObroVik.Extensions.ADXWindowLayout.Right;
				case ADXWordAllowedDropPositions.Left:
					return ObroVik.Extensions.ADXWindowLayout.Left;
				default:
					throw new Exception("GetAdxLayout: The ADXWindowLayout is not found.");
			}
		}

		/// <summary>
		/// Only AdxItemType.WDMain has a mapping; every other item type reaches the throw below.
		/// Within WDMain, an unlisted layout gives Unknown.
		/// </summary>
		internal ADXWordTaskPanePosition GetPosition(ObroVik.Extensions.AdxItemType ItemType, ObroVik.Extensions.ADXWindowLayout WindowLayout)
		{
			switch (ItemType)
			{
				case ObroVik.Extensions.AdxItemType.WDMain:
					switch (WindowLayout)
					{
						case ObroVik.Extensions.ADXWindowLayout.Bottom:
							return ADXWordTaskPanePosition.Bottom;
						case ObroVik.Extensions.ADXWindowLayout.Left:
							return ADXWordTaskPanePosition.Left;
						case ObroVik.Extensions.ADXWindowLayout.Right:
							return ADXWordTaskPanePosition.Right;
						case ObroVik.Extensions.ADXWindowLayout.Top:
							return ADXWordTaskPanePosition.Top;
						default:
							return ADXWordTaskPanePosition.Unknown;
					}
			}
			throw new Exception("GetPosition: The ADXWordTaskPanePosition is not found.");
		}

		/// <summary>
		/// Reads the size stored under AdxRegistryKey in a value named after the position plus
		/// ADXForm.SizeKeyValue, so Left gives "Left" followed by that suffix. A missing key, a
		/// missing value or a non-int value all give 0.
		/// </summary>
		internal int GetPositionSize(ADXWordTaskPanePosition Position)
		{
			object sz = null;
			RegistryKey rk = ADXWordTaskPanesManager.AdxRegistryKey();
			if (rk != null)
			{
				sz = rk.GetValue(Position.ToString() + ObroVik.Extensions.ADXForm.SizeKeyValue, 0);
				if (sz != null && sz is int) return (int)sz;
				rk.Close();
			}
			return 0;
		}

		/// <summary>
		/// CreateSubKey opens each level under HKEY_CURRENT_USER, or creates it if missing, with
		/// write access, ending at Software\Microsoft\Office\Word\AddIns\ followed by
		/// Globals.ADXWDForm.
		/// </summary>
		internal static RegistryKey AdxRegistryKey()
		{
			RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("Microsoft").CreateSubKey("Office").CreateSubKey("Word").CreateSubKey("AddIns").CreateSubKey(Globals.ADXWDForm);
			return rk;
		}

		/// <summary>
		/// A subkey of the add-in module's own registry key. It is null when there is no owner or
		/// when the module gives no key.
		/// </summary>
		internal RegistryKey AdxLocalRegistryKey()
		{
			if (AddinModule != null)
			{
				RegistryKey rkModule = AddinModuleWrapper.GetRegistryKey(this.AddinModule);
				if (rkModule != null)
				{
					RegistryKey rk = rkModule.CreateSubKey(Globals.ADXWDForm);
					return rk;
				}
			}
			return null;
		}
		
		internal bool WasAddinInitialize
		{
			get { return State.WasAddinInitialize; }
		}
		
		/// <summary>
		/// Finds top-level windows of the Word window class. Windows that are hidden or belong to
		/// another process are skipped. Each remaining window is processed with its own context
		/// args, disposed before the next window.
		/// </summary>
		private void DoProcessAllWordWindows()
		{
			WindowsAPI.FindWindowUtil finder = null;
			finder = new WindowsAPI.FindWindowUtil(IntPtr.Zero, 0, Globals.WordWindowClassName, String.Empty);
			foreach (IntPtr hWndParent in finder.Handles)
			{
				if (WindowsAPI.IsWindowVisible(hWndParent))
				{
					if (WindowsAPI.HandleFromCurrentProcess(hWndParent))
					{
						using (WordContextArgs args = new WordContextArgs(this, hWndParent))
						{
							DoProcessContextWindow(args);
						}
					}
				}
			}
		}
		
		internal bool ShowWindowsInTaskbar
		{
			get { return this.showWindowsInTaskbar; }
		}
		
		/// <summary>
		/// Init sequence, taken only inside Word: reset the flags, wrap the application, and stop
		/// if there is no wrapper or the version is unknown. Then record the build, load positions,
		/// raise ADXInitialize, create the receiver window, connect Word events and install the
		/// hook. The outer finally marks initialization as done even after an early return or a
		/// caught error.
		/// </summary>
		internal void DoAddinInitialize(object sender, EventArgs ea)
		{
			Log.AddMessage("DoAddinInitialize");
			try
			{
				try
				{
					// The log gets the add-in name before the host check, so the entries of a
					// non-Word host are still labelled.
					ObroVik.Extensions.Log.AddinName = AddinModuleWrapper.GetAddinName(this.AddinModule);
					if (!(AddinModuleWrapper.HostType == ADXHostType.Word))
						return;

					State.Restore();
					State.isAddinInitialize = true;

					CreateWordApplicationWrapper();
					if (this._wordApplication == null)
					{
						Log.AddMessage("This application is not Word");
						return;
					}
					if (this.WordVersion == ObroVik.Extensions.ADXWordVersion.vUnknown)
						return;

					// HostApplication is read by late-bound reflection on the module object, not
					// through a typed reference.
					Utils.GetAppBuild(AddinModule.GetType().InvokeMember("HostApplication", BindingFlags.GetProperty, null, AddinModule, null));
					LoadPositionsFromRegistry();
					OnADXInitialize();

					// The receiver window must come before InitHook, which passes
					// ReceiverWindowHandle to the hook, and before the delayed command below is
					// posted to it.
					CreateReceiverWindow();
					CreateWordEvents();
					InitHook();

					// Check if there are already opened documents
					if (this.WordApplication.DocumentsCount > 0 || this.WordApplication.ProtectedViewWindowsCount > 0)
					{
						// Documents that were open before the add-in loaded get their panes
						// through a delayed pass. Word 2003 and older use a worker thread that
						// sleeps 30 ms and then posts ProcessAllWordWindows to the receiver
						// window, so the work runs on that window's thread. Newer versions use a
						// 200 ms WinForms timer on the current thread.
						if (WordVersion <= ObroVik.Extensions.ADXWordVersion.v2003)
						{
							new System.Threading.Thread(new System.Threading.ThreadStart(delegate ()
							{
								System.Threading.Thread.Sleep(30);
								ObroVik.Extensions.SubclassMessages.msgAdxCommand.PostMessage(this.ReceiverWindowHandle, (IntPtr)ObroVik.Extensions.Comands.ProcessAllWordWindows, IntPtr.Zero);
							})).Start();
						}
						else
						{
							System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
							timer.Interval = 200;
							timer.Tick += (obj, e) =>
							{
								// The timer stops and disposes itself before doing the work, so
								// DoProcessAllWordWindows runs once per initialization.
								System.Windows.Forms.Timer timerSender = obj as System.Windows.Forms.Timer;
								timerSender.Stop();
								timerSender.Dispose();
								DoProcessAllWordWindows();
							};
							timer.Start();
						}
					}
				}
				catch (System.Exception ex)
				{
					ExceptionManager.ProcessError(ex, this, this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
				}
			

			}
			finally
			{
				// Runs on every exit path, including the early returns above.
				State.isAddinInitialize = false;
				State.WasAddinInitialize = true;
			}
		}

		internal void DoAddinStartupComplete(object sender, EventArgs ea)
		{
			Log.AddMessage("DoAddinStartupComplete");
			if (this.WordVersion == ObroVik.Extensions.ADXWordVersion.vUnknown)
				return;
			System.Windows.Forms.Form tempForm = new System.Windows.Forms.Form();
			tempForm.Dispose();
		}

		/// <summary>
		/// isShutdown is true only for the duration of DeleteAllForms. base.Dispose() in the
		/// finally block runs even when there is no Word wrapper; it calls Dispose(true) and so
		/// FullFinalizeClass, unless the component is in design mode.
		/// </summary>
		internal void DoAddinBeginShutdown(object sender, EventArgs e)
		{
			Log.AddMessage("DoAddinBeginShutdown");
			try
			{
				State.isShutdown = true;
				if (this._wordApplication == null)
					return;

				DeleteAllForms();
			}
			finally
			{
				State.isShutdown = false;
				base.Dispose();
			}
		}

		internal void DoAddinFinalize(object sender, EventArgs e)
		{
			Log.AddMessage("DoAddinFinalize");
		}

		/// <summary>
		/// Offers the error to ADXError handlers first. If none is attached or none sets Handled,
		/// it goes to ADXExceptionManager.DoError. An exception thrown by a handler is caught in
		/// OnADXError and sent to ExceptionManager.ProcessError.
		/// </summary>
		internal void DoProcessError(Exception e, object sender, string whereHappened)
		{
			Log.AddWarning(String.Format("ProcessError {0}", whereHappened));
			using (ADXErrorEventArgs args = new ADXErrorEventArgs(e))
			{
				this.OnADXError(args);
				if (!args.Handled)
				{
					ADXExceptionManager.DoError(e, this, whereHappened);
				}
			}
		}

		/// <summary>
		/// Acts only on an invisible pane. The context uses the pane's own host when that handle is
		/// still a window, and otherwise keeps the default. DoShowForm then applies all of its
		/// usual checks, so a pane hidden by the developer stays hidden.
		/// </summary>
		internal void TryShow(ADXWordTaskPane form)
		{
			if (!form.Visible)
			{
				using (WordContextArgs ContextArgs = new WordContextArgs(this))
				{
					if (WindowsAPI.IsWindow(form.HostHandle))
						ContextArgs.HostHandle = form.HostHandle;
					this.DoShowForm(form.Item, ContextArgs);
				}
			}
		}

		#region Protected Properties

		/// <summary>
		/// The window whose handle is handed to panes and to the hook, and to which the messages
		/// registered in CreateReceiverWindow are dispatched.
		/// </summary>
		private ADXXReceiverWindow receiverWindow = null;
		private ADXXReceiverWindow ReceiverWindow
		{
			get { return this.receiverWindow; }
		}

		/// <summary>
		/// Non-null once SetOwner has accepted a module; SetOwner uses this to reject a second
		/// owner.
		/// </summary>
		private AddinModuleWrapper addinModuleWrapper = null;
		private bool AddinModuleWrapperInitialized
		{
			get { return (this.addinModuleWrapper != null); }
		}
		private AddinModuleWrapper AddinModuleWrapper
		{
			get { return this.addinModuleWrapper; }
		}
		#endregion
		internal ADXWDHook WordHook
		{
			get { return wordHook; }
		}
		/// <summary>
		/// Created once by InitHook; its DPIChanged event is wired to OnHookDPIChanged.
		/// </summary>
		private ADXWDHook wordHook = null;
		
		#region Event Routines

		/// <summary>
		/// A fresh args object is used for each raise and disposed afterwards. An exception thrown
		/// by a handler goes to ExceptionManager, so DoAddinInitialize carries on.
		/// </summary>
		private void OnADXInitialize()
		{
			ADXInitializeEventHandler eventHandler = this.ADXInitialize;
			if (eventHandler != null)
			{
				try
				{
					using (ADXInitializeEventArgs args = new ADXInitializeEventArgs())
					{
						Log.AddMessage("Before ADXInitialize");
						eventHandler(this, args);
						Log.AddMessage("After ADXInitialize");
					}
				}
				catch (Exception caller)
				{
					ExceptionManager.ProcessError(caller, this, this.GetType().Name + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
				}
			}
		}
		/// <summary>
		/// The handler runs inside an ADXEventRaising scope with LockRegionState, which is disposed
		/// whether the handler returns or throws. The args belong to DoShowForm's using block,
		/// which reads Cancel and TaskPaneClassType afterwards.
		/// </summary>
		private void OnADXBeforeFormInstanceCreate(ADXBeforeTaskPaneInstanceCreateEventArgs e)
		{
			ADXBeforeTaskPaneInstanceCreateEventHandler eventHandler = this.ADXBeforeTaskPaneInstanceCreate;
			if (eventHandler != null)
			{
				try
				{
					using (new ADXEventRaising("ADXBeforeTaskPaneInstanceCreate", EventOptions.LockRegionState))
					{
						eventHandler(this, e);
					}
				}
				catch (Exception caller)
				{
					ExceptionManager.ProcessError(caller, this, this.GetType().Name + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
				}
			}
		}
		private void OnADXInitialize(ADXInitializeEventArgs e)
		{
			ADXInitializeEventHandler eventHandler = this.ADXInitialize;
			if (eventHandler != null)
			{
				try
				{
					using (new ADXEventRaising("ADXInitialize", EventOptions.LockRegionState))
					{
						eventHandler(this, e);
					}
				}
				catch (Exception caller)
				{
					ExceptionManager.ProcessError(caller, this, this.GetType().Name + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
				}
			}
		}
		/// <summary>
		/// An exception thrown by the error handler is not raised again through ADXError; it goes
		/// straight to ExceptionManager.ProcessError.
		/// </summary>
		private void OnADXError(ADXErrorEventArgs e)
		{
			ADXErrorEventHandler eventHandler = this.ADXError;
			if (eventHandler != null)
			{
				try
				{
					using (new ADXEventRaising("ADXError", EventOptions.LockRegionState))
					{
						eventHandler(this, e);
					}
				}
				catch (Exception caller)
				{
					ExceptionManager.ProcessError(caller, this, this.GetType().Name + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
				}
			}
		}
		/// <summary>
		/// Passes the window and the new DPI unchanged to every non-null pane of every item.
		/// </summary>
		private void OnHookDPIChanged(IntPtr hwnd, int dpi)
		{
			foreach (ADXWordTaskPanesCollectionItem t in Items) 
			{
				foreach (ADXWordTaskPane f in t.TaskPaneInstances)
					if (f != null) f.PerformDPI(hwnd, dpi);
			}
		}
		#endregion

		#region Internal routines
		/// <summary>
		/// Instantiates the item's class by its full name from the calling assembly through its
		/// default constructor. The result is null when there is no item or calling assembly, when
		/// the type is not found, or when it is not an ADXWordTaskPane.
		/// </summary>
		private ADXWordTaskPane CreateForm(ADXWordTaskPanesCollectionItem Item)
		{
			if (Item == null)
				return null;
			if (CallingAssembly == null)
				return null;

			object instance = null;

			instance = this.CallingAssembly.CreateInstance(Item.AssemblyTaskPaneClassName);
			if (instance == null) return null;

			if (instance is ADXWordTaskPane)
			{
				return (instance as ADXWordTaskPane);
			}
			return null;
		}
		/// <summary>
		/// Two passes: the inactive panes of every item are hidden first, then whatever remains in
		/// each item.
		/// </summary>
		private void HideAllForms()
		{
			for (int i = 0; i < this.Items.Count; i++)
			{
				this.Items[i].HideAllNotActiveForms();
			}
			for (int i = 0; i < this.Items.Count; i++)
			{
				this.Items[i].HideAllForms();
			}
		}
		
		/// <summary>
		/// Every pane is hidden before any item deletes its panes.
		/// </summary>
		private void DeleteAllForms()
		{
			HideAllForms();
			for (int i = 0; i < this.Items.Count; i++)
			{
				this.Items[i].DeleteAllForms();
			}
		}

		/// <summary>
		/// Before Word 2010 this calls the Win32 LockWindowUpdate, where IntPtr.Zero releases the
		/// lock and only one window in the system can be locked at a time. Later versions skip
		/// locking and report true.
		/// </summary>
		private bool AdxLockWindowUpdate(IntPtr HwndLock)
		{
			if (this.WordVersion < ObroVik.Extensions.ADXWordVersion.v2010)
				return WindowsAPI.APILockWindowUpdate(HwndLock);
			return true;
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Items go first. Runtime-only resources are released only outside design mode, and the
		/// hook is disposed before ReleaseOwner because DisposeHook still reads AddinModule through
		/// the wrapper. The process-wide pieces come last: exception manager, window behaviour,
		/// parking window and the static singleton. Any exception ends the sequence and goes to
		/// ExceptionManager.
		/// </summary>
		void FullFinalizeClass()
		{
			Log.AddMessage("FullFinalizeClass");
			try
			{
				DisposeItems();

				if (!DesignMode)
				{
					DisposeReceiverWindow();
					DisposeHook();
					ReleaseOwner();
					DisposeWordEvents(); 
					DisposeWordApplicationWrapper(); 
				}

				DisposeExceptionManager();
				DisposeAdxAppWindowBehaviour();
				ObroVik.Extensions.ParkingWindow.Dispose();
				ADXWordTaskPanesManager.singleton = null;
			}
			catch (System.Exception e)
			{
				ExceptionManager.ProcessError(e, this, this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Outside design mode, FullFinalizeClass runs whether disposing is true or false; only the
		/// components container depends on disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				disposed = true;
				if (!DesignMode)
				{
					FullFinalizeClass();
				}
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(true);
			}
		}
		#endregion

		#region Initialize Controls and Callings

		private void SetCallingAssembly(System.Reflection.Assembly assembly)
		{
			Log.AddMessage("SetCallingAssembly");
			this.callingAssembly = assembly;
		}

		private void ReleaseCallingAssembly()
		{
			Log.AddMessage("ReleaseCallingAssembly");
			this.callingAssembly = null;
		}

		/// <summary>
		/// The collection gets a reference back to this manager when it is constructed.
		/// </summary>
		private void CreateItems()
		{
			Log.AddMessage("CreateItems");
			this.Items = new ADXWordTaskPanesCollection(this);
		}

		private void DisposeItems()
		{
			if (Items != null)
			{
				Log.AddMessage("DisposeItems");
				this.Items.Dispose();
				Items = null;
			}
		}

		/// <summary>
		/// ExceptionManager.Instance is process-wide: the first manager installs its own, and later
		/// managers keep the existing one and log a warning. Nothing is installed in design mode.
		/// </summary>
		private void CreateExceptionManager()
		{
			if (!DesignMode)
			{
				Log.AddMessage("CreateExceptionManager");
				if (ExceptionManager.Instance == null)
				{
					ExceptionManager.Instance = new ADXXWdExceptionManager(this);
				}
				else
				{
					Log.AddWarning("ExceptionManager.Instance != null");
				}
			}
		}

		/// <summary>
		/// Disposes whatever instance is installed, including one created by another manager.
		/// </summary>
		private void DisposeExceptionManager()
		{
			if (ExceptionManager.Instance != null)
			{
				Log.AddMessage("DisposeExceptionManager");
				ExceptionManager.Instance.Dispose();
				ExceptionManager.Instance = null;
			}
		}

		/// <summary>
		/// Also shared process-wide, with first-wins behaviour, but unlike the exception manager it
		/// is created in design mode too.
		/// </summary>
		private void CreateAdxAppWindowBehaviour()
		{
			if (AdxAppWindowBehaviour.Singleton == null)
			{
				AdxAppWindowBehaviour.Singleton = new AdxWordAppWindowBehaviour();
			}
			else
			{
				Log.AddWarning("AdxAppWindowBehaviour.Singleton != null");
			}
		}

		private void DisposeAdxAppWindowBehaviour()
		{
			AdxAppWindowBehaviour.DisposeSingleton();
		}

		/// <summary>
		/// Chooses the event sink class and the connection point interface by Word version;
		/// versions 2003 to 2016 share one pair. Any version not listed throws. DoAddinInitialize
		/// returns before reaching this for vUnknown.
		/// </summary>
		private void CreateWordEvents()
		{
			switch (WordVersion)
			{
				case ObroVik.Extensions.ADXWordVersion.v2000:
					{
						wordApplicationEvents = new WordApplicationEvents2000(this, this.WordApplication.Object);
						wordApplicationConnector = new ConnectionPointConnector(wordApplicationEvents, WordApplication.Object, new Guid("000209fe-0000-0000-c000-000000000046"));
						break;
					}
				case ObroVik.Extensions.ADXWordVersion.v2002:
					{
						wordApplicationEvents = new WordApplicationEvents2002(this, this.WordApplication.Object);
						wordApplicationConnector = new ConnectionPointConnector(wordApplicationEvents, WordApplication.Object, new Guid("00020A00-0000-0000-C000-000000000046"));
						break;
					}
				case ObroVik.Extensions.ADXWordVersion.v2003:
				case ObroVik.Extensions.ADXWordVersion.v2007:
				case ObroVik.Extensions.ADXWordVersion.v2010:
				case ObroVik.Extensions.ADXWordVersion.v2013:
				case ObroVik.Extensions.ADXWordVersion.v2016:
					{
						wordApplicationEvents = new WordApplicationEvents2003(this, this.WordApplication.Object);
						wordApplicationConnector = new ConnectionPointConnector(wordApplicationEvents, WordApplication.Object, new Guid("00020A01-0000-0000-C000-000000000046"));
						break;
					}
				default:
					throw new System.Exception("Unknown PowerPoint Version.");
			}
		}

		/// <summary>
		/// The connection is released before its sink, in both this method and
		/// DisposeAddinModuleEvents.
		/// </summary>
		private void DisposeWordEvents()
		{
			Log.AddMessage("DisposeWordEvents");
			if (wordApplicationConnector != null)
			{
				Log.AddMessage("wordApplicationConnector.Dispose();");
				wordApplicationConnector.Dispose();
				wordApplicationConnector = null;
			}
			if (wordApplicationEvents != null)
			{
				Log.AddMessage("wordApplicationEvents.Dispose();");
				wordApplicationEvents.Dispose();
				wordApplicationEvents = null;
			}
		}

		private void CreateAddinModuleWrapper(object AddinModule)
		{
			Log.AddMessage("CreateAddinModuleWrapper");
			this.addinModuleWrapper = new AddinModuleWrapper(AddinModule);
		}

		private void DisposeAddinModuleWrapper()
		{
			Log.AddMessage("DisposeAddinModuleWrapper");
			if (addinModuleWrapper != null)
			{
				addinModuleWrapper.Dispose();
				addinModuleWrapper = null;
			}
		}

		/// <summary>
		/// Runs only while no hook exists. The unmanaged setting and the registry settings are read
		/// from the module before the hook is built from the version, the receiver handle and that
		/// setting. The unmanaged subscription is made only when it is enabled.
		/// </summary>
		private void InitHook()
		{
			if (wordHook == null)
			{
				bool unmanaged = Utils.EnableUnmanagedHooks(this.AddinModule);
				RegistrySettings.Load(AddinModuleWrapper.GetRegistryKeyName(this.AddinModule));

				wordHook = new ADXWDHook((int)WordVersion, ReceiverWindowHandle, unmanaged);
				WordHook.DPIChanged += OnHookDPIChanged;
				if (unmanaged) 
					wordHook.SubscribeToUnmanaged(this.AddinModule);
			}
		}

		/// <summary>
		/// Reverses InitHook: unsubscribes from the unmanaged side, detaches the DPI handler and
		/// then disposes the hook.
		/// </summary>
		private void DisposeHook()
		{
			if (wordHook != null)
			{
				Log.AddMessage("DisposeHook");
				wordHook.UnsubscribeFromUnmanaged(this.AddinModule);
				WordHook.DPIChanged -= OnHookDPIChanged;
				wordHook.Dispose();
				wordHook = null;
			}
		}

		/// <summary>
		/// For a non-Word host _wordApplication stays null, which DoAddinInitialize checks right
		/// after calling this.
		/// </summary>
		private void CreateWordApplicationWrapper()
		{
			if (AddinModuleWrapper.HostType == ADXHostType.Word)
			{
				Log.AddMessage("CreateWordApplicationWrapper");
				_wordApplication = new WordApplicationWrapper(this.AddinModuleWrapper.HostApplication);
			}
		}

		private void DisposeWordApplicationWrapper()
		{
			Log.AddMessage("DisposeWordApplicationWrapper");
			if (_wordApplication != null)
			{
				Log.AddMessage("DisposeWordApplicationWrapper");
				_wordApplication.Dispose();
				_wordApplication = null;						
			}
		}

		/// <summary>
		/// Registers five message handlers: the close button, a possible view change, host
		/// visibility, custom commands and Backstage visibility. Each handler returns IntPtr.Zero
		/// as its message result.
		/// </summary>
		private void CreateReceiverWindow()
		{
			Log.AddMessage("CreateReceiverWindow");
			receiverWindow = new ADXXReceiverWindow("ADXWdReceiverWindowCaption");
			receiverWindow.AddMessage(ObroVik.Extensions.SubclassMessages.msgAdxCloseButtonClick.GetReceiver(new MessageHandler(OnRegionCloseButtonClick)));
			receiverWindow.AddMessage(ObroVik.Extensions.SubclassMessages.msgMayBeWordViewWasChanged.GetReceiver(new MessageHandler(OnCheckMayBeViewWasChangedMessage)));
			receiverWindow.AddMessage(ObroVik.Extensions.SubclassMessages.msgHostVisibleChanging.GetReceiver(new MessageHandler(OnHostVisibleChanged)));
			receiverWindow.AddMessage(ObroVik.Extensions.SubclassMessages.msgAdxCommand.GetReceiver(new MessageHandler(OnCustomCommand)));
			receiverWindow.AddMessage(ObroVik.Extensions.SubclassMessages.msgBackStageShow.GetReceiver(new MessageHandler(OnBackstageVisibleChanged)));
		}

		private void DisposeReceiverWindow()
		{
			if (receiverWindow != null)
			{
				Log.AddMessage("DisposeReceiverWindow");
				receiverWindow.Dispose();
				receiverWindow = null;
			}
		}

		/// <summary>
		/// Connects an AddinEvents sink to the module's connection point. SetOwner calls this only
		/// after the module type has been accepted, so AddinModuleWrapper is set.
		/// </summary>
		private void CreateAddinModuleEvents()
		{
			Log.AddMessage("CreateAddinModuleEvents");
			addinModuleEvents = new AddinEvents(this);
			addinModuleConnector = new ConnectionPointConnector(this.addinModuleEvents, this.AddinModuleWrapper.AddinModuleObj, new Guid("441D6D15-71C6-43f7-89AF-B56EA1516DAE"));
		}

		private void DisposeAddinModuleEvents()
		{
			Log.AddMessage("DisposeAddinModuleEvents");
			if (addinModuleConnector != null)
			{
				Log.AddMessage("DisposeAddinModuleConnector");
				addinModuleConnector.Dispose();
				addinModuleConnector = null;
			}
			if (addinModuleEvents != null)
			{
				Log.AddMessage("DisposeAddinModuleEvents");
				addinModuleEvents.Dispose();
				addinModuleEvents = null;
			}
		}

		/// <summary>
		/// Clears the calling assembly, then disposes the module wrapper, after which AddinModule
		/// returns null, and finally the module event connection.
		/// </summary>
		private void ReleaseOwner()
		{
			using (new LogIndent("ReleaseOwner"))
			{
				ReleaseCallingAssembly();
				DisposeAddinModuleWrapper();
				DisposeAddinModuleEvents();
			}
		}

		/// <summary>
		/// Shared by both constructors, so it runs in the designer as well. Each construction
		/// replaces the static singleton.
		/// </summary>
		private void InitializeClass()
		{
			CreateItems();
			CreateExceptionManager();
			CreateAdxAppWindowBehaviour();
			singleton = this;
		}
		#endregion

		#region AddinModule Assignment
		/// <summary>
		///	<para>Returns the add-in module the component is located on.</para>
		/// </summary>		
		[Browsable(false)]
		[Description("Returns the add-in module the component is located on.")]
		public object AddinModule
		{
			// Null before SetOwner succeeds and after ReleaseOwner.
			get
			{
				if (AddinModuleWrapper != null)
				{
					return AddinModuleWrapper.AddinModuleObj;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		///	<para>This member supports the Add-in Express infrastructure and is not intended to be used directly from your code.</para>
		/// </summary>
		[Description("This member supports the Add-in Express infrastructure and is not intended to be used directly from your code.")]
		public void SetOwner(System.Object AddinModule)
		{
			// Does nothing in design mode. A null module and a second call both throw, but the
			// catch sends those errors to ExceptionManager instead of the caller. An incompatible
			// module type disposes the wrapper and returns quietly, leaving the manager without an
			// owner. GetCallingAssembly records the assembly of SetOwner's caller, where
			// CreateForm later looks up pane classes.
			try
			{
				if (!DesignMode)
				{
					Log.AddSystemInfo("Start Time: " + DateTime.Now);
					Log.AddSystemInfo(Globals.ProductVersionAndPackage());
					Log.AddMessage("SetOwner");
					if (AddinModule == null)
					{
						throw new System.ArgumentException("Can not initialize owner to null");
					}
					if (AddinModuleWrapperInitialized)
					{
						throw new System.Exception("Effort set initialized owner");
					}
					CreateAddinModuleWrapper(AddinModule);
					if (!AddinModuleWrapper.CheckAddinModuleTypeCompatibility(new string[] { "ADXAddinModule", "ADXWordModule", "ADXWordAddin", "ADXAddin" }))
					{
						DisposeAddinModuleWrapper();
						return;
					}
					SetCallingAssembly(System.Reflection.Assembly.GetCallingAssembly());
					CreateAddinModuleEvents();
				}
			}
			catch (System.Exception e)
			{
				ExceptionManager.ProcessError(e, this, this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
			}
		}
		#endregion
		
		#region Word Application Assignment
		/// <summary>
		///	<para>Returns a reference to Word.Application (a COM object).</para>
		/// </summary>
		[Browsable(false)]
		[Description("Returns a reference to Word.Application (a COM object).")]
		public Object WordAppObj
		{
			// Depends on the wrapper created in DoAddinInitialize; until then WordApplication is
			// null.
			get { return this.WordApplication.Object; }
		}
		#endregion
	}
}
