using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
	/// <summary>Size and state of a pane region, as exchanged with the host window.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct AdxRegionParam
	{
		public int Size;
		public AdxInternalRegionState State;
	}

	/// <summary>Thickness of the splitter in the normal and the collapsed (hidden) state.</summary>
	internal struct AdxSplitterDepth
	{
		public int Normal;
		public int Collapsed;

		internal AdxSplitterDepth(int normal, int collapsed)
		{
			Normal = normal;
			Collapsed = collapsed;
		}
	}

	/// <summary>What an item of a container knows about its form.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct AdxContainerItemParam
	{
		public IntPtr FormHandle;
		public IntPtr AppHandle;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string Caption;
	}

	/// <summary>A form held by a container control.</summary>
	internal class ADXContainerItem
	{
		internal AdxContainerItemParam Param;
		internal Image Icon;
		internal ADXForm Form;

		internal ADXContainerItem(ADXForm form, IntPtr appHandle)
		{
			this.Form = form;
			this.Param.FormHandle = form != null && form.IsHandleCreated ? form.Handle : IntPtr.Zero;
			this.Param.AppHandle = appHandle;
			this.Param.Caption = form != null ? form.CaptionText : String.Empty;
			this.Icon = form != null && form.Icon != null && form.ShowIcon ? form.Icon.ToBitmap() : null;
		}
	}

	/// <summary>The forms sharing one container control (one side of one host window).</summary>
	internal class AdxContainer
	{
		private readonly List<ADXContainerItem> items = new List<ADXContainerItem>();

		internal int Count
		{
			get { return items.Count; }
		}

		internal ADXContainerItem this[int index]
		{
			get { return index >= 0 && index < items.Count ? items[index] : null; }
		}

		internal void Add(ADXContainerItem item)
		{
			items.Add(item);
		}

		internal void Remove(ADXForm form)
		{
			items.RemoveAll(i => i.Form == form);
		}

		internal int IndexOf(ADXForm form)
		{
			return items.FindIndex(i => i.Form == form);
		}
	}

	/// <summary>
	/// The host window a pane is docked in: its handle, its parent, and the rectangle (relative to
	/// the parent) the pane takes.
	/// </summary>
	internal class AdxAppWindow
	{
		internal IntPtr Handle;
		internal IntPtr OldWindowProc = IntPtr.Zero;
		internal WindowsAPI.WINDOWPOS ScreenPos;
		private readonly ADXContainerControl container;

		internal AdxAppWindow(IntPtr handle, ADXContainerControl container)
		{
			this.Handle = handle;
			this.container = container;
		}

		internal IntPtr Parent
		{
			get
			{
				IntPtr p = WindowsAPI.GetParent(Handle);
				return p != IntPtr.Zero ? p : Handle;
			}
		}

		/// <summary>The host control, when the window belongs to this process's WinForms.</summary>
		internal Control Control
		{
			get { return WindowsAPI.ManagedControl(Handle); }
		}

		/// <summary>Lays out the host window again after the pane changed size or state.</summary>
		internal void AdxRefresh()
		{
			Control c = Control;
			if (c != null && !c.IsDisposed)
			{
				c.PerformLayout();
				c.Invalidate(true);
			}
			if (container != null && !container.IsDisposed)
				container.UpdateScreenPos();
		}
	}

	/// <summary>
	/// The control that docks a pane form into a host window: it lays out the header, splitter and
	/// form area (AdxPanePart tree), paints them through the SkinPainter of the host and Office
	/// version, sizes itself by the region state (normal, minimized, hidden) and handles the mouse
	/// on its parts (buttons, splitter drag).
	/// </summary>
	[ToolboxItem(false)]
	public class ADXContainerControl : UserControl
	{
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_LBUTTONDBLCLK = 0x0203;

		private ADXForm owner;
		private ADXHostVersion appVersion = ADXHostVersion.vUnknown;
		private int itemType = 0;
		private IntPtr hostHandle = IntPtr.Zero;
		private SkinPainter painter;
		private int dpi = 96;
		private int headerHeight = 0;
		private int updateCount = 0;
		private bool canvasChanged = false;
		private bool painterInitialized = false;
		private AdxPanePart hoverPart;
		private AdxPanePart pressedPart;
		private bool splitterDragging = false;
		private Point splitterStart;
		private Size splitterStartSize;
		private readonly AdxContainer containerForm = new AdxContainer();
		private ADXContainerItem thisItem;

		internal int[] offsets = new int[10];
		protected internal bool newDesign = false;
		protected internal bool fIsInspector = false;
		protected internal Image fPaneBitmap = null;
		internal AdxPanePartMain fMainParts = null;
		internal WindowsAPI.WINDOWPOS ScreenPos = new WindowsAPI.WINDOWPOS();
		internal AdxAppWindow AppWindow = null;
		internal int fStartIndex = 0;

		public ADXContainerControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			UpdateOffsets();
		}

		public ADXContainerControl(ADXForm owner)
			: this()
		{
			this.owner = owner;
		}

		#region owner, host and version

		internal ADXForm Owner
		{
			get { return owner; }
		}

		internal ADXHostVersion AppVersion
		{
			get { return appVersion; }
		}

		internal int ItemType
		{
			get { return itemType; }
		}

		internal AdxItemType FormItemType
		{
			get { return owner != null ? owner.AdxItemType : (AdxItemType)itemType; }
		}

		internal IntPtr HostHandle
		{
			get { return hostHandle; }
		}

		internal IntPtr AdxHandle
		{
			get { return Handle; }
		}

		internal IntPtr FormHandle
		{
			get { return owner != null && owner.IsHandleCreated ? owner.Handle : IntPtr.Zero; }
		}

		internal bool NewDesign
		{
			get { return newDesign; }
		}

		internal bool OSCConnected
		{
			get { return false; }
		}

		internal SkinPainter Painter
		{
			get
			{
				if (painter != null && !painterInitialized)
				{
					painterInitialized = true;
					painter.Initialize();
				}
				return painter;
			}
		}

		internal bool IsFluent
		{
			get { return Painter != null && Painter.isFluent; }
		}

		internal ThemeColorIndex ThemeIndex
		{
			get { return AdxMSOTheme.GetThemeIndex((int)appVersion); }
		}

		internal AdxTaskPanePreset Preset
		{
			get { return owner != null ? owner.Preset : AdxTaskPanePreset.tpsDefault; }
		}

		internal ADXWindowLayout FormLayout
		{
			get { return owner != null ? owner.AdxLayout : ADXWindowLayout.Unknown; }
		}

		internal AdxPaneLayout PaneLayout
		{
			get
			{
				switch (FormLayout)
				{
					case ADXWindowLayout.Top:
					case ADXWindowLayout.Bottom:
					case ADXWindowLayout.DockTop:
					case ADXWindowLayout.DockBottom:
						return AdxPaneLayout.plHorizontal;
					default:
						return AdxPaneLayout.plVertical;
				}
			}
		}

		/// <summary>
		/// Binds the control to its host: item type, host window and version, the painter for that
		/// version, and the DPI of the host.
		/// </summary>
		internal virtual void Initialize(int ItemType, IntPtr AHostHandle)
		{
			this.itemType = ItemType;
			this.hostHandle = AHostHandle;
			this.appVersion = owner != null ? (ADXHostVersion)owner.HostVersion : ADXHostVersion.vUnknown;
			this.dpi = (int)WindowsAPI.GetDpiForWindow(AHostHandle != IntPtr.Zero ? AHostHandle : Handle);
			UpdateOffsets();
			if (painter != null)
				painter.Dispose();
			painter = CreatePainter((int)appVersion);
			painterInitialized = false;
			if (owner != null)
			{
				thisItem = new ADXContainerItem(owner, AppWindow != null ? AppWindow.Handle : AHostHandle);
				containerForm.Remove(owner);
				containerForm.Add(thisItem);
			}
		}

		internal virtual SkinPainter CreatePainter(int hostVersion)
		{
			return new SkinPainter(this);
		}

		internal virtual void HostEnableWindow(bool enabled)
		{
			if (hostHandle != IntPtr.Zero)
			{
				Control host = WindowsAPI.ManagedControl(hostHandle);
				if (host != null)
					host.Enabled = enabled;
			}
		}

		internal virtual void DoThemeChanged()
		{
			painterInitialized = false;
			ClearBitmap();
			CanvasChanged();
		}

		internal virtual bool EnableSeparator()
		{
			return NewDesign;
		}

		internal virtual bool EnableUpdateUIState()
		{
			return true;
		}

		protected internal virtual bool IsSupportFluent()
		{
			return false;
		}

		internal virtual IntPtr PositionInZOrder
		{
			get { return IntPtr.Zero; }
		}

		internal virtual void OffsetPanePosition()
		{
		}

		/// <summary>Locks drawing of a window while panes are rearranged (IntPtr.Zero unlocks).</summary>
		internal virtual bool AdxLockWindowUpdate(IntPtr HwndLock)
		{
			return WindowsAPI.APILockWindowUpdate(HwndLock);
		}

		internal virtual void UpdateAppScrollBar()
		{
		}

		internal virtual WindowsAPI.RECT GetSuperGridArea(IntPtr hostHandle)
		{
			WindowsAPI.RECT r;
			WindowsAPI.GetWindowRect(hostHandle, out r);
			return r;
		}

		/// <summary>Which sides of the pane other panes already occupy (BorderFlag bits).</summary>
		internal virtual int GetExistingLayouts()
		{
			return 0;
		}

		/// <summary>A command posted to the control itself (SubclassMessages.msgAdxCommand).</summary>
		internal virtual void PostCommand(IntPtr lparam)
		{
		}

		protected virtual void OnDpiChanged()
		{
			UpdateOffsets();
			RebuildParts();
		}

		#endregion

		#region sizes

		internal int DPI
		{
			get { return dpi; }
		}

		internal int GetDPISize(int size)
		{
			return (int)Math.Round(size * dpi / 96.0);
		}

		private void UpdateOffsets()
		{
			for (int i = 0; i < offsets.Length; i++)
				offsets[i] = GetDPISize(i);
		}

		internal virtual int HeaderHeight
		{
			get { return headerHeight > 0 ? headerHeight : GetDPISize(22); }
			set { headerHeight = value; }
		}

		public new virtual Padding Padding
		{
			get { return base.Padding; }
			set { base.Padding = value; }
		}

		internal virtual Point GetSkinPartOffset(AdxSkinPartKind kind)
		{
			return Point.Empty;
		}

		internal virtual int GetSplitAreaSize()
		{
			return GetDPISize(6);
		}

		internal AdxSplitterDepth SplitterDepth
		{
			get { return new AdxSplitterDepth(GetSplitAreaSize(), GetDPISize(8)); }
		}

		internal int RegionBorderSize
		{
			get { return owner != null ? owner.RegionBorderSize : 0; }
		}

		internal virtual void GetButtonSize(ADXDrawControlType kind, ref int AWidth, ref int AHeight)
		{
			int h = Math.Max(GetDPISize(16), HeaderHeight - GetDPISize(4));
			AHeight = h;
			AWidth = kind == ADXDrawControlType.Separator ? GetDPISize(5) : h;
		}

		internal int TaskIconWidth
		{
			get { return GetDPISize(16); }
		}

		internal int TaskIconHeight
		{
			get { return GetDPISize(16); }
		}

		internal int TaskMenuItemHeight
		{
			get { return GetDPISize(22); }
		}

		internal int TaskButtonOffset
		{
			get { return GetDPISize(4); }
		}

		internal Font CaptionFont
		{
			get { return owner != null ? owner.Font : Font; }
		}

		/// <summary>The size of the container along its docking axis for the current state.</summary>
		internal int GetRegionExtent(int formExtent)
		{
			if (IsHiddenState())
				return SplitterDepth.Collapsed;
			if (IsMinimizedState())
				return HeaderHeight + Padding.Vertical;
			int extent = formExtent;
			if (IsHeaderPresent() && PaneLayout == AdxPaneLayout.plHorizontal)
				extent += HeaderHeight;
			if (IsSplitterPresent())
				extent += SplitterDepth.Normal;
			Padding p = Padding;
			extent += PaneLayout == AdxPaneLayout.plHorizontal ? p.Vertical : p.Horizontal;
			return extent;
		}

		#endregion

		#region state

		internal AdxInternalRegionState RegionState
		{
			get { return owner != null ? owner.RegionState : AdxInternalRegionState.ssNormal; }
		}

		internal bool IsNormalState()
		{
			AdxInternalRegionState s = RegionState;
			return s == AdxInternalRegionState.ssNormal || s == AdxInternalRegionState.ssUnknown;
		}

		internal bool IsMinimizedState()
		{
			return RegionState == AdxInternalRegionState.ssMinimized;
		}

		internal bool IsHiddenState()
		{
			return RegionState == AdxInternalRegionState.ssHidden;
		}

		internal bool IsDockLayout()
		{
			switch (FormLayout)
			{
				case ADXWindowLayout.DockLeft:
				case ADXWindowLayout.DockTop:
				case ADXWindowLayout.DockRight:
				case ADXWindowLayout.DockBottom:
					return true;
				default:
					return false;
			}
		}

		internal bool IsDockMinimizedState()
		{
			return IsDockLayout() && IsMinimizedState();
		}

		internal bool IsClientLayout()
		{
			return owner != null && owner.IsClientLayout;
		}

		internal bool IsInspectorForm()
		{
			return fIsInspector;
		}

		internal bool IsHeaderPresent()
		{
			return owner == null || owner.IsHeaderVisible();
		}

		internal bool IsSplitterPresent()
		{
			if (IsClientLayout() || IsDockLayout())
				return false;
			return owner == null || owner.IsSplitterVisible();
		}

		internal bool IsSplitButtonPresent()
		{
			return owner != null && owner.FSplitButtonVisible;
		}

		internal bool IsMinimizeButtonPresent()
		{
			return owner != null && owner.IsRegionStateAllowed(AdxInternalRegionState.ssMinimized) && !IsClientLayout();
		}

		internal bool IsCloseButtonPresent()
		{
			return owner == null || owner.IsCloseButtonVisible();
		}

		internal bool IsNavigationPresent()
		{
			return containerForm.Count > 1;
		}

		internal bool IsScrollButtonPresent(bool forward)
		{
			int index = ActiveIndex;
			return forward ? index < containerForm.Count - 1 : index > 0;
		}

		internal bool IsIconPresent(int index)
		{
			return GetItemIcon(index) != null;
		}

		internal bool IsHeaderHighlight()
		{
			return hoverPart != null && hoverPart.HitTest == HitTestType.Header;
		}

		internal bool IsItemHighlight(int index)
		{
			return hoverPart is AdxPanePartGalleryItem && hoverPart.IndexOf() == index;
		}

		internal bool IsItemHighlight(ADXContainerItem item)
		{
			return item != null && IsItemHighlight(containerForm.IndexOf(item.Form));
		}

		internal int ActiveIndex
		{
			get { return owner != null ? Math.Max(0, containerForm.IndexOf(owner)) : 0; }
		}

		internal bool IsActiveIndex(int index)
		{
			return index == ActiveIndex;
		}

		internal int StartIndex
		{
			get { return fStartIndex; }
		}

		#endregion

		#region items

		internal AdxContainer ContainerForm
		{
			get { return containerForm; }
		}

		internal ADXContainerItem ThisItem
		{
			get { return thisItem; }
		}

		internal bool GetPaneItem(int index, ref ADXContainerItem item)
		{
			ADXContainerItem it = containerForm[index];
			if (it == null)
				return false;
			item = it;
			return true;
		}

		internal Image GetItemIcon(int index)
		{
			ADXContainerItem it = index < 0 ? thisItem : containerForm[index];
			return it != null ? it.Icon : null;
		}

		internal string GetItemText(int index)
		{
			if (index < 0)
				return owner != null ? owner.CaptionText : Text;
			ADXContainerItem it = containerForm[index];
			if (it == null)
				return String.Empty;
			return it.Form != null ? it.Form.CaptionText : it.Param.Caption;
		}

		internal Size GetItemTextSize(int index)
		{
			string text = GetItemText(index);
			if (String.IsNullOrEmpty(text))
				return Size.Empty;
			return TextRenderer.MeasureText(text, CaptionFont);
		}

		#endregion

		#region parts and painting

		/// <summary>Builds the part tree again and lays it out over the whole control.</summary>
		internal void RebuildParts()
		{
			if (fMainParts != null)
				fMainParts.Dispose();
			hoverPart = null;
			pressedPart = null;
			fMainParts = new AdxPanePartMain(this, null, 0);
			fMainParts.Bounds = ClientRectangle;
			ClearBitmap();
			CanvasChanged();
		}

		/// <summary>Moves the embedded form to the form area.</summary>
		internal void UpdateFormPosition(Rectangle bounds)
		{
			if (owner == null || owner.IsDisposed || owner.Parent != this)
				return;
			if (bounds.Width <= 0 || bounds.Height <= 0 || IsMinimizedState() || IsHiddenState())
			{
				owner.SetVisibleInternal(false);
				return;
			}
			owner.Bounds = bounds;
			if (!owner.Visible && owner.Injected && Visible)
				owner.SetVisibleInternal(true);
		}

		internal void UpdateScreenPos()
		{
			ScreenPos.x = Left;
			ScreenPos.y = Top;
			ScreenPos.cx = Width;
			ScreenPos.cy = Height;
			ScreenPos.hwnd = IsHandleCreated ? Handle : IntPtr.Zero;
			if (AppWindow != null)
				AppWindow.ScreenPos = ScreenPos;
		}

		internal void BeginUpdate()
		{
			updateCount++;
		}

		internal void EndUpdate()
		{
			if (updateCount > 0)
				updateCount--;
			if (updateCount == 0 && canvasChanged)
			{
				canvasChanged = false;
				ClearBitmap();
				Invalidate();
			}
		}

		internal void CanvasChanged()
		{
			if (updateCount > 0)
			{
				canvasChanged = true;
				return;
			}
			ClearBitmap();
			if (IsHandleCreated)
				Invalidate();
		}

		private void ClearBitmap()
		{
			if (fPaneBitmap != null)
			{
				fPaneBitmap.Dispose();
				fPaneBitmap = null;
			}
		}

		/// <summary>Paints the parts into the cached pane bitmap.</summary>
		internal void PaintBitmap(int width, int height)
		{
			ClearBitmap();
			if (width <= 0 || height <= 0 || fMainParts == null)
				return;
			Bitmap bmp = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bmp))
				fMainParts.Paint(g);
			fPaneBitmap = bmp;
		}

		internal void OnDraw(DrawContainerControlArgs e)
		{
			if (Painter == null)
				return;
			Painter.DrawBackGround(e.Graphics, e.Bounds);
			Painter.DrawMainArea(e.Graphics, e.ClientBounds);
			if (fMainParts != null)
			{
				foreach (AdxPanePart part in fMainParts.Parts)
					if (!part.Bounds.IsEmpty)
						part.Paint(e.Graphics);
			}
		}

		internal void OnDrawHeader(DrawArgs e)
		{
			if (Painter == null)
				return;
			if (IsMinimizedState())
				Painter.DrawHeaderMinimize(e.Graphics, e.Bounds, RegionBorderSize);
			else
				Painter.DrawHeader(e.Graphics, e.Bounds, RegionBorderSize);
			Painter.DrawHeaderBorder(e.Graphics, e.Bounds, RegionBorderSize);
		}

		internal void OnDrawSplitter(DrawArgs e)
		{
			if (Painter != null)
				Painter.DrawSplitter(e.Graphics, e.Bounds);
		}

		internal void OnDrawControl(DrawControlArgs e)
		{
			if (Painter == null || e.Bounds.IsEmpty)
				return;
			if (e.ControlType == ADXDrawControlType.Separator)
				Painter.DrawSeparator(e.Graphics, e.Bounds);
			else
				Painter.DrawPaneButton(e.Graphics, e.Bounds, e.ControlType, e.State, e.Alpha);
		}

		internal void OnDrawContainerItem(DrawContainerItemArgs e)
		{
			if (Painter == null || e.Bounds.IsEmpty)
				return;
			Painter.DrawGalleryItem(e.Graphics, e.Bounds, e.Item, e.State, e.Alpha);
			if (e.Part != null)
				foreach (AdxPanePart part in e.Part.Parts)
					if (!part.Bounds.IsEmpty)
						part.Paint(e.Graphics);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (fMainParts == null)
				RebuildParts();
			if (Painter == null)
			{
				base.OnPaint(e);
				return;
			}
			fMainParts.Paint(e.Graphics);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			DoResize(false);
		}

		/// <summary>Lays the parts out again for the new size (checkIgnore: skip while updating).</summary>
		internal virtual void DoResize(bool checkIgnore)
		{
			if (checkIgnore && updateCount > 0)
				return;
			if (fMainParts == null)
			{
				if (painter != null)
					RebuildParts();
				return;
			}
			fMainParts.Bounds = ClientRectangle;
			UpdateScreenPos();
			CanvasChanged();
		}

		#endregion

		#region mouse

		internal void SetMouseCursor(Cursor cursor)
		{
			if (Cursor != cursor)
				Cursor = cursor;
		}

		internal Cursor GetSplitterCursor()
		{
			return PaneLayout == AdxPaneLayout.plHorizontal ? Cursors.HSplit : Cursors.VSplit;
		}

		private AdxPanePart PartAt(Point pt)
		{
			return fMainParts != null ? fMainParts.FindPart(pt) : null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (splitterDragging)
			{
				DragSplitter(e.Location);
				return;
			}
			AdxPanePart part = PartAt(e.Location);
			if (part != hoverPart)
			{
				if (hoverPart != null)
					hoverPart.DoMouseLeave(this);
				hoverPart = part;
				if (part == null)
					SetMouseCursor(Cursors.Default);
			}
			if (part != null)
				part.DoMouseHover(this, WM_MOUSEMOVE, e.Location);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (hoverPart != null && !splitterDragging)
			{
				hoverPart.DoMouseLeave(this);
				hoverPart = null;
				SetMouseCursor(Cursors.Default);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			pressedPart = PartAt(e.Location);
			if (pressedPart != null)
				pressedPart.DoMouseDown(this, WM_LBUTTONDOWN, e.Location);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (splitterDragging)
			{
				EndSplitterDrag();
				return;
			}
			AdxPanePart part = pressedPart;
			pressedPart = null;
			if (part != null)
				part.DoMouseUp(this, WM_LBUTTONUP, e.Location);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			AdxPanePart part = PartAt(e.Location);
			if (part != null)
				part.DoMouseDblClick(this, WM_LBUTTONDBLCLK, e.Location);
		}

		/// <summary>Starts resizing the pane by its splitter.</summary>
		internal void CreateSplitterRuler(Rectangle splitterBounds)
		{
			if (!IsNormalState())
				return;
			splitterDragging = true;
			splitterStart = PointToClient(Control.MousePosition);
			splitterStartSize = Size;
			Capture = true;
		}

		private void DragSplitter(Point pt)
		{
			int delta;
			Size size = splitterStartSize;
			switch (FormLayout)
			{
				case ADXWindowLayout.Left:
					delta = pt.X - splitterStart.X;
					size.Width = Math.Max(SplitterDepth.Normal + GetDPISize(20), splitterStartSize.Width + delta);
					break;
				case ADXWindowLayout.Right:
					delta = splitterStart.X - pt.X;
					size.Width = Math.Max(SplitterDepth.Normal + GetDPISize(20), Width + delta);
					break;
				case ADXWindowLayout.Top:
					delta = pt.Y - splitterStart.Y;
					size.Height = Math.Max(SplitterDepth.Normal + HeaderHeight, splitterStartSize.Height + delta);
					break;
				case ADXWindowLayout.Bottom:
					delta = splitterStart.Y - pt.Y;
					size.Height = Math.Max(SplitterDepth.Normal + HeaderHeight, Height + delta);
					break;
				default:
					return;
			}
			Size = size;
		}

		private void EndSplitterDrag()
		{
			splitterDragging = false;
			Capture = false;
			SetMouseCursor(Cursors.Default);
			if (owner != null)
				owner.StoreContainerSize(PaneLayout == AdxPaneLayout.plHorizontal ? Height : Width);
		}

		#endregion

		#region commands of the parts

		internal void DoSplitterButtonClick()
		{
			if (owner == null)
				return;
			if (IsHiddenState())
				owner.RegionState = AdxInternalRegionState.ssNormal;
			else if (owner.IsRegionStateAllowed(AdxInternalRegionState.ssHidden))
				owner.RegionState = AdxInternalRegionState.ssHidden;
		}

		internal void DoMinimizeButtonClick()
		{
			if (owner == null)
				return;
			owner.RegionState = IsMinimizedState() ? AdxInternalRegionState.ssNormal : AdxInternalRegionState.ssMinimized;
		}

		internal void DoCloseButtonClick()
		{
			if (owner != null)
				owner.DoCloseButtonClick();
		}

		internal void DoPreviousButtonClick()
		{
			DoShowFloating(ActiveIndex - 1);
		}

		internal void DoNextButtonClick()
		{
			DoShowFloating(ActiveIndex + 1);
		}

		/// <summary>Brings the form of an item to front; true when that item is now active.</summary>
		internal bool DoShowFloating(int index)
		{
			ADXContainerItem item = containerForm[index];
			if (item == null || item.Form == null)
				return false;
			if (item.Form == owner && IsMinimizedState())
				owner.RegionState = AdxInternalRegionState.ssNormal;
			return item.Form == owner;
		}

		/// <summary>A click on the caption: the menu of the container's items.</summary>
		internal void DoCaptionClick(Rectangle captionBounds)
		{
			if (containerForm.Count < 2)
				return;
			ContextMenu menu = new ContextMenu();
			for (int i = 0; i < containerForm.Count; i++)
			{
				int index = i;
				MenuItem mi = new MenuItem(containerForm[i].Param.Caption, (s, e) => DoShowFloating(index));
				mi.Checked = i == ActiveIndex;
				menu.MenuItems.Add(mi);
			}
			menu.Show(this, new Point(captionBounds.Left, captionBounds.Bottom));
		}

		#endregion

		/// <summary>Commands posted to the control itself (msgAdxCommand) go to PostCommand.</summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == (int)SubclassMessages.msgAdxCommand)
			{
				PostCommand(m.LParam);
				m.Result = IntPtr.Zero;
				return;
			}
			base.WndProc(ref m);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (fMainParts != null)
				{
					fMainParts.Dispose();
					fMainParts = null;
				}
				if (painter != null)
				{
					painter.Dispose();
					painter = null;
				}
				ClearBitmap();
			}
			base.Dispose(disposing);
		}
	}
}
