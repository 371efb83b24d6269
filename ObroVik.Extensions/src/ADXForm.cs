using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ObroVik.Extensions
{
	/// <summary>
	/// Base of a pane form that is docked into a host window. The form is shown inside a container
	/// control (header, splitter, form area) that is docked to one side of the host window; its
	/// region (size along the docking axis, and state: normal, minimized, hidden) is kept by an
	/// AdxFormRegion and saved under HKCU.
	/// </summary>
	public class ADXForm : Form
	{
		internal const string SizeKeyValue = "Size";
		internal const string StateKeyValue = "State";

		internal AdxAppWindow fAppWindow = null;
		internal ADXWindowLayout fAdxLayout = ADXWindowLayout.Unknown;
		private AdxItemType itemType = AdxItemType.OlUnknown;
		private AdxFormRegion region;
		private ADXContainerControl container;
		private bool injected = false;
		private int hostVersion = 0;
		private string captionText = null;
		private Size designSize = Size.Empty;

		internal AdxInternalRegionState DefaultRegionState = AdxInternalRegionState.ssNormal;
		internal AdxInternalRegionState NeededRegionState = AdxInternalRegionState.ssUnknown;

		public ADXForm()
		{
			region = new AdxFormRegion(this);
		}

		#region host

		internal AdxAppWindow AppWindow
		{
			get { return fAppWindow; }
		}

		internal ADXWindowLayout AdxLayout
		{
			get { return fAdxLayout; }
		}

		internal AdxItemType AdxItemType
		{
			get { return itemType; }
		}

		/// <summary>The form is docked in a host window now.</summary>
		[Browsable(false)]
		public bool Injected
		{
			get { return injected; }
		}

		/// <summary>The host's Office version (major version number).</summary>
		internal int HostVersion
		{
			get { return hostVersion; }
		}

		internal ADXContainerControl Container
		{
			get { return container; }
		}

		internal AdxFormRegion Region
		{
			get { return region; }
		}

		internal bool IsClientLayout
		{
			get { return fAdxLayout == ADXWindowLayout.Client; }
		}

		internal int DPI
		{
			get { return container != null ? container.DPI : 96; }
		}

		internal virtual bool IsInspector()
		{
			return false;
		}

		internal virtual AdxTaskPanePreset Preset
		{
			get { return AdxTaskPanePreset.tpsDefault; }
		}

		internal virtual int RegionBorderSize
		{
			get { return 0; }
		}

		/// <summary>The text shown in the pane's header (the form's Text unless set).</summary>
		[Category("Appearance")]
		public virtual string CaptionText
		{
			get { return captionText ?? Text; }
			set
			{
				captionText = value;
				if (container != null)
					container.RebuildParts();
			}
		}

		#endregion

		#region region state and size

		internal AdxInternalRegionState RegionState
		{
			get { return region.State; }
			set
			{
				if (!IsRegionStateAllowed(value))
					return;
				bool wasVisible = Visible;
				region.State = value;
				// The region applies a state to a visible form; a minimized or hidden form is
				// brought to the new state here.
				if (injected && !wasVisible)
				{
					if (value == AdxInternalRegionState.ssNormal)
						ShowOnTop(true);
					else
						HideOfTop();
					if (fAppWindow != null)
						fAppWindow.AdxRefresh();
				}
				region.Store(region.Size, region.State);
			}
		}

		internal virtual bool IsRegionStateAllowed(AdxInternalRegionState state)
		{
			return state == AdxInternalRegionState.ssNormal;
		}

		internal bool FSplitButtonVisible
		{
			get { return IsRegionStateAllowed(AdxInternalRegionState.ssHidden) && IsSplitterVisible(); }
		}

		internal virtual bool IsHeaderVisible()
		{
			return true;
		}

		internal virtual bool IsSplitterVisible()
		{
			return true;
		}

		internal virtual bool IsCloseButtonVisible()
		{
			return true;
		}

		internal virtual AdxInternalRegionState GetDefaultRegionState()
		{
			return DefaultRegionState;
		}

		/// <summary>The form's size along the docking axis: the stored one, else the designed one.</summary>
		internal virtual void GetUserSize(ref int size)
		{
			if (size > 0)
				return;
			Size s = designSize.IsEmpty ? Size : designSize;
			switch (fAdxLayout)
			{
				case ADXWindowLayout.Top:
				case ADXWindowLayout.Bottom:
				case ADXWindowLayout.DockTop:
				case ADXWindowLayout.DockBottom:
					size = s.Height;
					break;
				default:
					size = s.Width;
					break;
			}
		}

		/// <summary>The key the region size and state are saved under (HKCU).</summary>
		internal virtual RegistryKey AdxRegistryKey()
		{
			return Registry.CurrentUser.CreateSubKey(@"Software\ObroVik\Panes");
		}

		/// <summary>The value-name prefix of this form's region: its docking side.</summary>
		internal virtual string AdxLayoutKey()
		{
			return fAdxLayout.ToString();
		}

		/// <summary>Stores the container's new extent (after a splitter drag) as the form's size.</summary>
		internal void StoreContainerSize(int containerExtent)
		{
			if (container == null)
				return;
			int chrome = container.GetRegionExtent(0);
			region.Size = Math.Max(0, containerExtent - chrome);
			region.Store(region.Size, region.State);
		}

		/// <summary>
		/// The client size set by the form's user while docked: the container grows or shrinks by
		/// the change along the docking axis and keeps it, as after a splitter drag.
		/// </summary>
		protected override void SetClientSizeCore(int x, int y)
		{
			if (!injected || container == null)
			{
				base.SetClientSizeCore(x, y);
				return;
			}
			if (container.PaneLayout == AdxPaneLayout.plHorizontal)
				StoreContainerSize(container.Height + y - ClientSize.Height);
			else
				StoreContainerSize(container.Width + x - ClientSize.Width);
			UpdateDockLayout(container.IsNormalState());
		}

		#endregion

		#region docking

		/// <summary>The container control of this form's host (one per host version family).</summary>
		internal virtual ADXContainerControl CreateContainer()
		{
			return new ADXContainerControl(this);
		}

		/// <summary>
		/// Docks the form into a window: the container goes to the given side of the window and
		/// the form into the container's form area. The window may be a WinForms control of this
		/// process or a native window (then the container is parented to it through the API).
		/// Without showContainer the container is docked but stays hidden (not yet created) until it
		/// is shown, and so the form loads only when it is first shown.
		/// </summary>
		internal void Inject(IntPtr windowHandle, IntPtr host, ADXWindowLayout layout, AdxItemType type, int version, bool showContainer = true)
		{
			if (injected)
				return;
			if (designSize.IsEmpty)
				designSize = ClientSize;
			hostVersion = version;
			itemType = type;
			fAdxLayout = layout;

			if (container == null || container.IsDisposed)
				container = CreateContainer();
			fAppWindow = new AdxAppWindow(windowHandle, container);
			container.AppWindow = fAppWindow;
			container.Initialize((int)type, host);
			region.Initialize();

			TopLevel = false;
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			if (Parent != container)
				container.Controls.Add(this);

			Control target = WindowsAPI.ManagedControl(windowHandle);
			// Hidden before it is laid out, so its layout does not show (and load) the form.
			container.Visible = showContainer;
			container.Dock = DockFor(layout);
			if (target != null)
			{
				if (container.Parent != target)
					target.Controls.Add(container);
				// Docked before the window's own controls, so the pane takes the edge.
				container.SendToBack();
			}
			else
			{
				WindowsAPI.SetParent(container.Handle, windowHandle);
			}
			injected = true;
			UpdateDockLayout(region.State == AdxInternalRegionState.ssNormal);
			container.RebuildParts();
			SetVisibleInternal(container.IsNormalState());
			fAppWindow.AdxRefresh();
		}

		/// <summary>Takes the form out of its host window (the container is parked, hidden).</summary>
		internal void Eject()
		{
			if (!injected)
				return;
			injected = false;
			SetVisibleInternal(false);
			if (container != null && !container.IsDisposed)
			{
				Control oldParent = container.Parent;
				container.Visible = false;
				ParkingWindow.Park(container);
				if (oldParent != null && !oldParent.IsDisposed)
					oldParent.PerformLayout();
			}
		}

		private static DockStyle DockFor(ADXWindowLayout layout)
		{
			switch (layout)
			{
				case ADXWindowLayout.Left:
				case ADXWindowLayout.DockLeft:
					return DockStyle.Left;
				case ADXWindowLayout.Right:
				case ADXWindowLayout.DockRight:
					return DockStyle.Right;
				case ADXWindowLayout.Top:
				case ADXWindowLayout.DockTop:
					return DockStyle.Top;
				case ADXWindowLayout.Bottom:
				case ADXWindowLayout.DockBottom:
					return DockStyle.Bottom;
				default:
					return DockStyle.Fill;
			}
		}

		/// <summary>Sizes the container for the region state (normal: the form's size plus chrome).</summary>
		internal void UpdateDockLayout(bool normal)
		{
			if (container == null)
				return;
			int formExtent = region.Size;
			GetUserSize(ref formExtent);
			int extent = container.GetRegionExtent(formExtent);
			if (container.PaneLayout == AdxPaneLayout.plHorizontal)
				container.Height = extent;
			else
				container.Width = extent;
			container.RebuildParts();
		}

		internal void ShowOnTop(bool activate)
		{
			if (container == null)
				return;
			UpdateDockLayout(true);
			container.Visible = true;
			SetVisibleInternal(container.IsNormalState());
			if (activate && Visible)
				Activate();
		}

		internal void HideOfTop()
		{
			if (container == null)
				return;
			UpdateDockLayout(false);
			SetVisibleInternal(false);
		}

		private int internalVisibility = 0;

		/// <summary>True while the hosting code itself shows or hides the form.</summary>
		protected bool ChangingVisibilityInternally
		{
			get { return internalVisibility > 0; }
		}

		/// <summary>Shows or hides the form as part of docking (not a request of the form's user).</summary>
		internal void SetVisibleInternal(bool value)
		{
			internalVisibility++;
			try { Visible = value; }
			finally { internalVisibility--; }
		}

		internal void ReleaseFloating()
		{
		}

		/// <summary>The header's close button was clicked.</summary>
		internal virtual void DoCloseButtonClick()
		{
			Eject();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && container != null)
			{
				if (Parent == container)
					container.Controls.Remove(this);
				if (!container.IsDisposed && !container.Disposing)
					container.Dispose();
				container = null;
			}
			base.Dispose(disposing);
		}
	}
}
