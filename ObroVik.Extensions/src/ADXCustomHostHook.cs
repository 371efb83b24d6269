/*
 * Base host hook that holds the keyboard, call-window-procedure, return and get-message hook
 * objects plus an internal resource object, and tracks which embedded form is active or focused.
 * Activation and focus changes become WM_ACTIVATE or a private command message sent to the
 * affected window, and the setters act only when the value changes, except that a nonzero
 * ActiveForm is always notified. Custom task pane requests go to the resource object only when the
 * host version is v12 or later, otherwise they return 1, while AdvancedCommand skips that check.
 * Hooks are released one by one through EnableHooks or all at once through Dispose, and are
 * registered with or removed from an unmanaged module by reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
	internal class ADXCustomHostHook
	{
		internal ADXHostVersion HostVersion
		{
			get { return this.hostVersion; }
		}

		internal bool UnmanagedHook
		{
			get { return this.unmanagedHook; }
		}

		internal bool UseChildActivate
		{
			get { return this.useChildActivate; }
			set { this.useChildActivate = value; }
		}

		/// <summary>
		/// Becoming active invokes the non-public static Application.FormActivated by reflection
		/// with the arguments false and true; becoming inactive sends WM_ACTIVATE with wParam 1 and
		/// lParam zero to whatever window is active at that moment.
		/// </summary>
		internal bool FormIsActive
		{
			get { return this.formIsActive; }
			set 
			{
				if (this.formIsActive != value)
				{
					this.formIsActive = value;
					if (this.formIsActive)
					{
						typeof(Application).InvokeMember("FormActivated",
							BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.NonPublic,
							null, null, new object[] { false, true });
					}
					else
					{
						IntPtr FHwndActive = WindowsAPI.GetActiveWindow();
						WindowsAPI.SendMessage(FHwndActive, (int)WindowsMessagesConstants.WM_ACTIVATE, (IntPtr)1, IntPtr.Zero);
					}
				}
			}
		}

		/// <summary>
		/// A nonzero handle is sent WM_ACTIVATE with wParam 1 and the previous active form in
		/// lParam on every assignment, even a repeated one; only a change to zero sends WM_ACTIVATE
		/// to the current active window instead.
		/// </summary>
		internal IntPtr ActiveForm
		{
			get { return this.activeForm; }
			set
			{
				if (value != IntPtr.Zero)
				{
					WindowsAPI.SendMessage(value, (int)WindowsMessagesConstants.WM_ACTIVATE, (IntPtr)1, activeForm);
				}

				if (this.activeForm != value)
				{
					if (value == IntPtr.Zero)
					{
						IntPtr FHwndActive = WindowsAPI.GetActiveWindow();
						WindowsAPI.SendMessage(FHwndActive, (int)WindowsMessagesConstants.WM_ACTIVATE, (IntPtr)1, IntPtr.Zero);
					}

					this.activeForm = value;
				}
			}
		}

		/// <summary>
		/// Acts only when UseChildActivate is set. A handled call clears the mouseActivate latch;
		/// an unhandled call sets it and is ignored while it stays set, so the active form is
		/// resolved once until a handled call arrives. A handle that Utils.IsAdxFormHandle maps to
		/// a form makes that form active; any other handle clears ActiveForm.
		/// </summary>
		internal void MouseActivate(IntPtr hwnd, bool handled)
		{
			if (this.UseChildActivate)
			{
				if (handled)
					this.mouseActivate = false;
				else
				{
					if (this.mouseActivate)
						return;
					this.mouseActivate = true;
					IntPtr pForm = IntPtr.Zero;
					if (Utils.IsAdxFormHandle(hwnd, ref pForm))
						this.ActiveForm = pForm;
					else
						this.ActiveForm = IntPtr.Zero;
				}
			}
		}

		internal ADXHostType HostType
		{
			get { return this.hostType; }
		}

		/// <summary>
		/// On a change the old form is told it lost focus before the new one is told it gained it;
		/// for example, going from A to B sends false to A, then true to B, and a zero handle is
		/// never messaged.
		/// </summary>
		internal IntPtr FocusedForm
		{
			get { return this.focusedForm; }
			set
			{
				if (this.focusedForm != value)
				{
					if (this.focusedForm != IntPtr.Zero)
					{
						this.DoFocused(this.focusedForm, false);
						if (value != IntPtr.Zero)
							this.DoFocused(value, true);
					}
					else if (value != IntPtr.Zero)
					{
						this.DoFocused(value, true);
					}
					this.focusedForm = value;
				}
			}
		}

		internal bool IsIMEComposition
		{
			get { return this.isIMEComposition; }
			set
			{
				if (this.isIMEComposition != value)
				{
					this.isIMEComposition = value;
				}
			}
		}

		/// <summary>
		/// These stay null until assigned; Dispose and EnableHooks dispose them and set them back
		/// to null.
		/// </summary>
		internal ADXKeyboardHook keyboardHook = null;
		internal ADXMessageHook messageHook = null;
		internal ADXMessageRetHook messageRetHook = null;
		internal ADXGetMessageHook getMessageHook = null;
		internal ADXIntResource intResource = null;
		internal bool MenuActive = false;

		internal event DPIChangedEventHandler DPIChanged = null;

		internal event EraseBackgroundEventHandler HostEraseBackground = null;

		protected ADXHostVersion hostVersion = ADXHostVersion.vUnknown;
		protected bool unmanagedHook = false;
		private bool useChildActivate = false;
		private bool formIsActive = false;
		private IntPtr activeForm = IntPtr.Zero;
		private bool mouseActivate = false;
		protected ADXHostType hostType = ADXHostType.Unknown;
		private IntPtr focusedForm = IntPtr.Zero;
		private bool isIMEComposition = false;

		public ADXCustomHostHook()
		{
		}

		/// <summary>
		/// Each non-null hook and the resource object is disposed and its field nulled, so a
		/// repeated call finds nothing left to dispose.
		/// </summary>
		public virtual void Dispose()
		{
			if (keyboardHook != null)
			{
				keyboardHook.Dispose();
				keyboardHook = null;
			}
			if (messageHook != null)
			{
				messageHook.Dispose();
				messageHook = null;
			}
			if (messageRetHook != null)
			{
				messageRetHook.Dispose();
				messageRetHook = null;
			}
			if (getMessageHook != null)
			{
				getMessageHook.Dispose();
				getMessageHook = null;
			}
			if (intResource != null)
			{
				intResource.Dispose();
				intResource = null;
			}
		}

		/// <summary>
		/// Clears the stored handle without sending any WM_ACTIVATE, unlike assigning zero to
		/// ActiveForm.
		/// </summary>
		internal void ResetActiveForm()
		{
			this.activeForm = IntPtr.Zero;
		}

		/// <summary>
		/// Sends msgAdxCommand with actFocused in wParam and 1 or 0 in lParam, taken from the flag.
		/// </summary>
		internal void DoFocused(IntPtr handleFocused, bool flagFocused)
		{
			WindowsAPI.SendMessage(handleFocused, (int)SubclassMessages.msgAdxCommand, (IntPtr)(int)ADXCommand.actFocused, (IntPtr)Convert.ToInt32(flagFocused));
		}

		internal void DoDPIChanged(IntPtr hwnd, int dpi)
		{
			if (this.DPIChanged != null)
				this.DPIChanged(hwnd, dpi);
		}

		internal void DoHostEraseBackground(IntPtr hwndHost, IntPtr hdc)
		{
			if (this.HostEraseBackground != null)
				this.HostEraseBackground(hwndHost, hdc);
		}

		internal void InitializeIntResource()
		{
			Log.AddMessage("InitializeInResource");
			intResource = new ADXIntResource();
		}

		#region ICTPFactory implementation

		/// <summary>
		/// The result starts at 1, the error value named in the inline comment; the resource object
		/// is created on first use, and the log indent scope closes after the return.
		/// </summary>
		public int AddCTP(object CTPFactory, object CTPParentWindow, IntPtr pCTPParam)
		{
			int result = 1/*LNG_ERRADD*/;

			using (new LogIndent("ADXOlHook.AddCTP"))
			{
				if (hostVersion >= ADXHostVersion.v12)
				{
					if (intResource == null)
						this.InitializeIntResource();
					if (intResource != null)
						result = intResource.DoAddCTP(CTPFactory, CTPParentWindow, pCTPParam);				
				}

				return result;
			}
		}

		/// <summary>
		/// Unlike AddCTP and DeleteCTP this does not create the resource object, so it returns 1
		/// until one of those calls has created it.
		/// </summary>
		public int UpdateCTP(object CTPParentWindow, IntPtr pCTPParam)
		{
			int result = 1/*LNG_ERRADD*/;

			if (hostVersion >= ADXHostVersion.v12)
			{
				using (new LogIndent("ADXOlHook.UpdateCTP"))
				{
					if (intResource != null)
						result = intResource.DoUpdateCTP(CTPParentWindow, pCTPParam);
					return result;
				}
			}
			else return 1/*LNG_ERRADD*/;
		}

		public int DeleteCTP(int position, object CTPParentWindow)
		{
			if (hostVersion >= ADXHostVersion.v12)
			{
				using (new LogIndent("ADXOlHook.DeleteCTP. Position = " + position.ToString()))
				{
					if (intResource == null)
						this.InitializeIntResource();
					if (intResource != null)
						return intResource.DoDeleteCTP(position, CTPParentWindow);
					return 1/*LNG_ERRADD*/;
				}
			}
			else return 1/*LNG_ERRADD*/;
		}

		/// <summary>
		/// No host version check here, unlike the task pane methods; the resource object is created
		/// on demand.
		/// </summary>
		public int AdvancedCommand(ADXAdvCommand cfunc, IntPtr pcParam)
		{
				if (intResource == null)
					this.InitializeIntResource();
				if (intResource != null)
					return intResource.DoAdvancedCommand(cfunc, pcParam);
				else return 1/*LNG_ERRADD*/;
		}

		#endregion


		/// <summary>
		/// Only disabling is handled: the matching hook is disposed and its field nulled, and
		/// enable set to true or an unlisted hook ID changes nothing.
		/// </summary>
		internal virtual void EnableHooks(ADXEnabledHooks hookID, bool enable)
		{
			if (!enable)
			{
				switch (hookID)
				{
					case ADXEnabledHooks.keyboard:
						if (keyboardHook != null)
						{
							keyboardHook.Dispose();
							keyboardHook = null;
						}
						return;
					case ADXEnabledHooks.callWndProc:
						if (messageHook != null)
						{
							messageHook.Dispose();
							messageHook = null;
						}
						return;
					case ADXEnabledHooks.retWndProc:
						if (messageRetHook != null)
						{
							messageRetHook.Dispose();
							messageRetHook = null;
						}
						return;
					case ADXEnabledHooks.getMessage:
						if (getMessageHook != null)
						{
							getMessageHook.Dispose();
							getMessageHook = null;
						}
						return;
				}
			}
		}

		/// <summary>
		/// Each existing hook registers its own messages and callback with the module.
		/// </summary>
		public virtual void SubscribeToUnmanaged(Object module)
		{
			if (messageHook != null)
				messageHook.SubscribeToUnmanaged(module);
			if (messageRetHook != null)
				messageRetHook.SubscribeToUnmanaged(module);
			if (getMessageHook != null)
				getMessageHook.SubscribeToUnmanaged(module);
			if (keyboardHook != null)
				keyboardHook.SubscribeToUnmanaged(module);
		}

		/// <summary>
		/// Looks up the non-public instance method UnsubscribeFromUnmanagedHook on the module's
		/// base type and calls it once for each existing message, return or get-message hook,
		/// passing its hook type; if the method is not found nothing happens.
		/// </summary>
		public void UnsubscribeFromUnmanaged(Object module)
		{
			if (module != null)
			{
				MethodInfo UnsubscribeMethod = module.GetType().BaseType.GetMethod("UnsubscribeFromUnmanagedHook", BindingFlags.Instance | BindingFlags.NonPublic);
				if (UnsubscribeMethod != null)
				{
					if (messageHook != null)
						UnsubscribeMethod.Invoke(module, new object[] { messageHook.HookType });
					if (messageRetHook != null)
						UnsubscribeMethod.Invoke(module, new object[] { messageRetHook.HookType });
					if (getMessageHook != null)
						UnsubscribeMethod.Invoke(module, new object[] { getMessageHook.HookType });
				}
			}
		}
	}
}
