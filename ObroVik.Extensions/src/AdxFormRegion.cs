/*
 * Keeps a form region's docking state and size and persists them. Initialize chooses the starting
 * state: client layouts are always normal with size zero; otherwise the host window is asked
 * through a private message, then the registry, and a pending NeededRegionState overrides both.
 * Setting State either sends the new state to the host window through the same message channel or,
 * for injected forms, shows, hides or relays out the form directly. Store writes the size as
 * points times 100, together with the state, under the layout key that RegistryLoad reads.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.Win32;

namespace ObroVik.Extensions
{
	#region AdxFormRegion Class
	
	/// <summary>
	/// Provide the AdxFormRegion class
	/// </summary>
	internal class AdxFormRegion
	{
		#region Fields
		public ADXForm Owner;
		internal AdxInternalRegionState state;
		private AdxRegionParam regionParam = new AdxRegionParam();
		private string layoutKey = null;
		#endregion
		#region Auto-Properties
		public int Size { get; set; }
		#endregion

		#region Constructor
		public AdxFormRegion(ADXForm AOwner)
		{
			Owner = AOwner;
			Size = 0;
			state = AdxInternalRegionState.ssUnknown;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Floating is released on every assignment; when the owner is hidden, only the field
		/// changes. A form that is not injected sends the new state with Size set to -1.
		/// </summary>
		public AdxInternalRegionState State
		{
			get
			{
				return state;
			}
			set
			{
				Log.AddMessage("Set State");
				Owner.ReleaseFloating();
				AdxInternalRegionState oldState = state;
				state = value;
				if (Owner.Visible)
				{
					if (!Owner.Injected)
					{
						AdxRegionParam par;
						par = new AdxRegionParam();
						par.Size = -1;
						par.State = state;
						AdxFormRegion.SetRegionParam(Owner.AppWindow.Handle, par, Owner.AdxLayout);
					}
					else
					{
						switch (value)
						{
							case AdxInternalRegionState.ssNormal:
								Owner.UpdateDockLayout(true);
								Owner.ShowOnTop(true);
								break;
							case AdxInternalRegionState.ssHidden:
								Owner.HideOfTop();
								break;
							// Minimizing from normal shrinks the dock layout and hides the form;
							// from any other state the form is shown on top.
							case AdxInternalRegionState.ssMinimized:
								if (oldState == AdxInternalRegionState.ssNormal)
								{
									Owner.UpdateDockLayout(false);
									Owner.HideOfTop();
								}
								else
									Owner.ShowOnTop(true);
								break;
						}
						Owner.AppWindow.AdxRefresh();
					}
				}
			}
		}

		#endregion

		#region Methods

		public void Initialize()
		{
			if ((Owner.AdxLayout == ADXWindowLayout.Client) || Owner.IsClientLayout)
			{
				state = AdxInternalRegionState.ssNormal;
				Size = 0;
			}
			else
			{
				// The owner's default state is used only while nothing is known yet; the owner may
				// then adjust the size.
				if (state == AdxInternalRegionState.ssUnknown)
					regionParam.State = Owner.GetDefaultRegionState();
				Owner.GetUserSize(ref regionParam.Size);
				// The host window's answer takes precedence; the registry is read only when that
				// fails, and a state it returns that the owner does not allow is replaced by the
				// owner's default.
				if (!GetRegionParam(Owner.fAppWindow.Handle, ref regionParam, Owner.fAdxLayout))
				{
					if (this.RegistryLoad(ref regionParam))
					{
						if (Owner != null)
						{
							if (!Owner.IsRegionStateAllowed(regionParam.State))
								regionParam.State = Owner.DefaultRegionState;
						}
					}
				}
				state = regionParam.State;
				// Only the low two bits of the state are kept; for example, an integer value of 6
				// becomes 6 & 3 = 2.
				int stateInt = (int)(state) & 3;
				state = (AdxInternalRegionState)stateInt;
				if (Owner.NeededRegionState != AdxInternalRegionState.ssUnknown)
				{
					state = Owner.NeededRegionState;
					Owner.NeededRegionState = AdxInternalRegionState.ssUnknown;
				}
				Size = regionParam.Size;
				// Any state beyond ssMinimized falls back to ssNormal.
				if (state > AdxInternalRegionState.ssMinimized) 
					state = AdxInternalRegionState.ssNormal;
			}
		}

		/// <summary>
		/// Goes through a local because a property cannot be passed by ref to GetUserSize.
		/// </summary>
		public void UpdateParam()
		{
			int sz = Size;
			Owner.GetUserSize(ref sz);
			Size = sz;
		}

		/// <summary>
		/// Ignored for client layouts, which always start normal with size zero.
		/// </summary>
		public void Store(int ASize, AdxInternalRegionState AState)
		{
			if ((Owner.AdxLayout == ADXWindowLayout.Client) || Owner.IsClientLayout)
				return;
			regionParam.Size = ASize;
			regionParam.State = AState;
			RegistrySave(regionParam);
		}

		internal bool RegistryLoad(ref AdxRegionParam ARegion)
		{
			bool res = false;
			RegistryKey registry = Owner.AdxRegistryKey();
			if (registry != null)
			{
				// Cached here and reused by RegistrySave; before any load it is null, so the value
				// names are then written without a prefix.
				layoutKey = Owner.AdxLayoutKey();
				object obj = registry.GetValue(layoutKey + ADXForm.SizeKeyValue);
				if ((obj != null) && (obj is Int32))
					ARegion.Size = Utils.ToPixels((Int32)obj, Owner.DPI) / 100;
				obj = registry.GetValue(layoutKey + ADXForm.StateKeyValue);
				if ((obj != null) && (obj is Int32))
				{
					ARegion.State = AdxInternalRegionState.ssUnknown;
					// Stored values 1, 2 and 3 map to normal, hidden and minimized, and any other
					// integer maps to normal; hidden becomes minimized when the split button is
					// not visible.
					switch ((Int32)obj)
					{
						case 1:
							ARegion.State = AdxInternalRegionState.ssNormal;
							break;
						case 2:
							ARegion.State = AdxInternalRegionState.ssHidden;
							break;
						case 3:
							ARegion.State = AdxInternalRegionState.ssMinimized;
							break;
						default:
							ARegion.State = AdxInternalRegionState.ssNormal;
							break;
					}
					if (!Owner.FSplitButtonVisible)
					{
						if (ARegion.State == AdxInternalRegionState.ssHidden)
							ARegion.State = AdxInternalRegionState.ssMinimized;
					}
					res = true;
				}
			}

			return res;
		}

		private bool RegistrySave(AdxRegionParam ARegion)
		{
			bool res = false;
			RegistryKey registry = Owner.AdxRegistryKey();
			if (registry != null)
			{
				// Size is converted to points at the owner's DPI, multiplied by 100 and rounded,
				// so a fractional point value keeps two decimals; the key is closed afterwards.
				registry.SetValue(layoutKey + ADXForm.SizeKeyValue, (int)System.Math.Round(Utils.ToPoints(ARegion.Size, Owner.DPI) * 100));
				registry.SetValue(layoutKey + ADXForm.StateKeyValue, (int)ARegion.State);
				registry.Close();
				res = true;
			}

			return res;
		}

		/// <summary>
		/// Allocates an unmanaged buffer the size of the structure, sends msgGetRegionParam with
		/// the layout, and reads the buffer back only when the reply is 77; the buffer is freed
		/// even if sending throws. A zero handle returns false and leaves param unchanged.
		/// </summary>
		internal static bool GetRegionParam(IntPtr RegionHandle, ref AdxRegionParam param, ADXWindowLayout layout)
		{
			bool result = false;
			if (RegionHandle != IntPtr.Zero)
			{
				IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(param));
				try
				{
					if (SubclassMessages.msgGetRegionParam.SendMessage(RegionHandle, lParam, (IntPtr)(int)layout).ToInt64() == 77/*RW_DONE*/)
					{
						param = (ObroVik.Extensions.AdxRegionParam)Marshal.PtrToStructure(lParam, typeof(ObroVik.Extensions.AdxRegionParam));
						result = true;
					}
				}
				finally
				{
					Marshal.FreeHGlobal(lParam);
				}
			}
			return result;
		}

		/// <summary>
		/// Copies param into an unmanaged buffer before sending msgSetRegionParam; success requires
		/// the reply 77, and the buffer is always freed.
		/// </summary>
		internal static bool SetRegionParam(IntPtr RegionHandle, AdxRegionParam param, ADXWindowLayout layout)
		{
			bool result = false;
			if (RegionHandle != IntPtr.Zero)
			{
				IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(param));
				try
				{
					Marshal.StructureToPtr(param, lParam, false);
					if (SubclassMessages.msgSetRegionParam.SendMessage(RegionHandle, lParam, (IntPtr)(int)layout).ToInt64() == 77/*RW_DONE*/)
						result = true;
				}
				finally
				{
					Marshal.FreeHGlobal(lParam);
				}
			}
			return result;
		}
		#endregion
	}
	#endregion
}
