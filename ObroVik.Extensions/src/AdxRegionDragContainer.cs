/*
 * Shows drop targets over a host window while a pane is dragged. A transparent top-level form,
 * AdxRegionDragContainer, covers the host and holds a tree of AdxDragCustomControl targets, and a
 * tinted AdxRegionDragPanel previews where the pane would land. Targets come from the form window:
 * InitializeItems(IntPtr.Zero) sends msgSetDragItems, and when WndProc gets that message with a
 * non-zero lParam it reads a header and an item array and turns each item into a control through
 * AddItem. On mouse movement, MousePassing focuses the control under the cursor, and its State
 * setter calls back DoMouseFocused, which asks the form window for layout parameters, computes the
 * preview rectangle and places the panel. DoMouseSelect posts the chosen item type and layout back
 * to the form, and repaints are batched through BeginUpdate, EndUpdate and the CanvasChanged flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace ObroVik.Extensions {
  #region AdxRegionDragPanel
  /// <summary>
  /// Tinted preview form showing the area a dropped pane would take. DoMouseFocused places it
  /// through SetPosition, and DoMouseHover hides it.
  /// </summary>
  internal class AdxRegionDragPanel : AdxRegionShadowForm {
    private AdxRegionDragContainer dragContainer = null;

    public AdxRegionDragPanel(AdxRegionDragContainer AContainer) {
      this.dragContainer = AContainer;
      this.BackColor = System.Drawing.Color.FromArgb(77, 122, 209);
      // At 40% opacity the blue tint lets the host content underneath stay visible.
      this.Opacity = 0.4;
    }
    
    /// <summary>
    /// Takes screen coordinates; DoMouseFocused adds the host window origin before calling. Two
    /// calls run in order, first with a zero rectangle and then with the requested one, and both
    /// pass the container's handle next to the panel's own.
    /// </summary>
    internal void SetPosition(int ALeft, int ATop, int AWidth, int AHeight) {
      WindowsAPI.SetWindowPosAndRestoreStyle(this.AdxHandle, this.dragContainer.AdxHandle, 0, 0, 0, 0, 0x92);
      WindowsAPI.SetWindowPosAndRestoreStyle(this.AdxHandle, this.dragContainer.AdxHandle, ALeft, ATop, AWidth, AHeight, 0x50);        
    }    
  }
  #endregion AdxRegionDragPanel

  #region AdxRegionDragContainer
  /// <summary>
  /// Transparent form sized to the host window. It owns the target control tree, the preview panel
  /// and all message traffic with the form window.
  /// </summary>
  internal class AdxRegionDragContainer : AdxRegionShadowForm {
    private AdxRegionDragPanel dragPanel = null;
    private AdxDragCustomControl dragControls = null;
    private ADXContainerControl ContainerPane = null;
    /// <summary>
    /// Screen rectangle of the dragged pane widened by its header, computed once in the
    /// constructor.
    /// </summary>
    private Rectangle dragRect = new Rectangle();
    /// <summary>
    /// Cursor that was on the pane at construction; Dispose puts it back.
    /// </summary>
    private Cursor oldCursor = null;
    /// <summary>
    /// Nesting depth of BeginUpdate calls; only the outermost EndUpdate may repaint.
    /// </summary>
    private int updateCount = 0;
    /// <summary>
    /// Host window whose screen rectangle the container copies; target rectangles are relative to
    /// its origin until DoMouseFocused adds it back.
    /// </summary>
    private IntPtr hostHandle = IntPtr.Zero;
    /// <summary>
    /// Window that receives msgSetDragItems, msgGetDragLaoyoutParams, msgGetFormDefaultSize and
    /// msgSetDragForm.
    /// </summary>
    private IntPtr formHandle = IntPtr.Zero;
    /// <summary>
    /// Stays false until InitializeItems reads a header with Allowed set; while false, MousePassing
    /// returns at once and the container stays hidden.
    /// </summary>
    private bool enableDragAndDrop = false;
    /// <summary>
    /// Decides whether OlReadingPane items get reading-pane controls in AddItem and the
    /// reading-pane branch in DoMouseFocused; otherwise they are handled like other items.
    /// </summary>
    private bool OSCConnected = false;
    private ADXHostVersion hostVersion = ADXHostVersion.vUnknown;
    /// <summary>
    /// Snapshot of the dragged pane taken in the constructor; OffsetExcludeItem compares targets
    /// against these values.
    /// </summary>
    internal IntPtr currentPaneHandle = IntPtr.Zero;
    internal IntPtr currentAppHandle = IntPtr.Zero;
    internal ADXWindowLayout currentLayout = ADXWindowLayout.Left;
    internal int currentItemsCount = 0;
    internal WindowsAPI.WINDOWPOS currentScreenPos = new WindowsAPI.WINDOWPOS();

    #region ButtonsBitmap
    private Bitmap buttonsBitmap = null;
    /// <summary>
    /// Loads the sprite sheet from an embedded resource on first use and caches it. A Bitmap built
    /// from a stream needs that stream to stay open, so the image is copied into a second Bitmap
    /// and the stream can be closed.
    /// </summary>
    internal Bitmap ButtonsBitmap {
      get {
        if (this.buttonsBitmap != null) { return this.buttonsBitmap; }
        else {
          Assembly currentAssembly = Assembly.GetExecutingAssembly();
          System.IO.Stream ms = currentAssembly.GetManifestResourceStream(Utils.GetResourcePath() + ".OBDELIXDragButtons.png");
          Bitmap bit = new Bitmap(ms);
          if (bit != null) {
            this.buttonsBitmap = new Bitmap((Image)bit);
            bit.Dispose();
          }
          ms.Dispose();
          return this.buttonsBitmap;
        }
      }
    }
    #endregion ButtonsBitmap

    #region HostHandle
    internal IntPtr HostHandle {
      get { return this.hostHandle; }
    }
    #endregion HostHandle

    #region SelectedControl
    private AdxDragCustomControl fSelectedControl = null;
    /// <summary>
    /// Setting a different control first returns the old one to Up, which marks the canvas changed
    /// through its State setter. Setting the same value does nothing, and null clears the
    /// selection.
    /// </summary>
    internal AdxDragCustomControl SelectedControl {
      get { return this.fSelectedControl; }
      set {
        if (this.fSelectedControl != value) {
          if (this.fSelectedControl != null) {
            this.fSelectedControl.State = ADXDrawControlState.Up;
          }
          this.fSelectedControl = value;
        }        
      }
    }
    #endregion SelectedControl

    #region GetResourceBitmapRect
    /// <summary>
    /// Chooses the source rectangle in the sprite sheet by DPI band: 192 and above, 144 and above,
    /// else the base set. For example, DPI 96 with Left gives (97, 0, 33, 30).
    /// </summary>
    internal System.Drawing.Rectangle GetResourceBitmapRect(ADXWindowLayout layout) {
      int dpi = ContainerPane.DPI;
      if (dpi >= 192) {
        switch (layout) {
          case ADXWindowLayout.Client:
            return new System.Drawing.Rectangle(470, 0, 176, 176);
          case ADXWindowLayout.Left:
            return new System.Drawing.Rectangle(656, 0, 64, 60);
          case ADXWindowLayout.Right:
            return new System.Drawing.Rectangle(730, 0, 64, 60);
          case ADXWindowLayout.Top:
            return new System.Drawing.Rectangle(656, 70, 60, 64);
          case ADXWindowLayout.Bottom:
            return new System.Drawing.Rectangle(730, 70, 60, 64);
        }
      } else if (dpi >= 144) {
        switch (layout) {
          case ADXWindowLayout.Client:
            return new System.Drawing.Rectangle(192, 0, 132, 132);
          case ADXWindowLayout.Left:
            return new System.Drawing.Rectangle(339, 0, 48, 44);
          case ADXWindowLayout.Right:
            return new System.Drawing.Rectangle(403, 0, 48, 44);
          case ADXWindowLayout.Top:
            return new System.Drawing.Rectangle(339, 59, 44, 48);
          case ADXWindowLayout.Bottom:
            return new System.Drawing.Rectangle(402, 59, 44, 48);
        }
      } else {
        switch (layout) {
          case ADXWindowLayout.Client:
            return new System.Drawing.Rectangle(0, 0, 88, 88);
          case ADXWindowLayout.Left:
            return new System.Drawing.Rectangle(97, 0, 33, 30);
          case ADXWindowLayout.Right:
            return new System.Drawing.Rectangle(139, 0, 32, 29);
          case ADXWindowLayout.Top:
            return new System.Drawing.Rectangle(97, 40, 31, 33);
          case ADXWindowLayout.Bottom:
            return new System.Drawing.Rectangle(140, 40, 31, 33);
        }
      }
      // Layouts with no sprite, such as the Dock values, get an empty rectangle. DrawResourceImage
      // inflates it to a 2 by 2 area at (-1, -1).
      return new System.Drawing.Rectangle(0, 0, 0, 0);
    }
    #endregion GetResourceBitmapRect

    #region ContainerCursor
    private Cursor containerCursor = null;
    /// <summary>
    /// Mirrors the cursor onto the container pane so it shows during the drag; assigning the
    /// current cursor again is skipped.
    /// </summary>
    internal Cursor ContainerCursor {
      get {return this.containerCursor;}
      set {
        if (value != this.containerCursor) {
          this.containerCursor = value;
          if (this.ContainerPane != null) this.ContainerPane.Cursor = this.containerCursor;
        }
      }
    }
    #endregion ContainerCursor

    #region CanvasChanged
    private bool fCanvasChanged = false;
    /// <summary>
    /// Called by every target's State setter; EndUpdate reads the flag to decide whether to
    /// repaint.
    /// </summary>
    internal void CanvasChanged() {
      this.fCanvasChanged = true;
    }
    #endregion CanvasChanged

    /// <summary>
    /// The order matters: the pane snapshot is taken first, the form is sized to the host, the
    /// panel is created, and only then are items requested. Visible is set only if a
    /// msgSetDragItems message with a non-zero lParam reached WndProc and enabled drag and drop
    /// before InitializeItems returned.
    /// </summary>
    internal AdxRegionDragContainer(ADXContainerControl AOwner, IntPtr AFormHandle) {
      this.ContainerPane = AOwner;
      this.formHandle = AFormHandle;
      this.enableDragAndDrop = false;
      this.dragControls = new AdxDragCustomControl();
      this.oldCursor = this.ContainerPane.Cursor;
      if (this.ContainerPane != null) {
        this.hostVersion = this.ContainerPane.AppVersion;
        this.hostHandle = this.ContainerPane.HostHandle;
        this.currentLayout = this.ContainerPane.FormLayout;
        this.OSCConnected = this.ContainerPane.OSCConnected;
        this.currentScreenPos = this.ContainerPane.ScreenPos;
        this.currentPaneHandle = this.ContainerPane.AdxHandle;
        if (this.ContainerPane.AppWindow != null) this.currentAppHandle = this.ContainerPane.AppWindow.Handle;
        if (this.ContainerPane.ContainerForm != null) this.currentItemsCount = this.ContainerPane.ContainerForm.Count;
        if (this.hostHandle != IntPtr.Zero) {
          WindowsAPI.RECT workRect;
          WindowsAPI.GetWindowRect(this.hostHandle, out workRect);
          // Covers the host window exactly, so container-relative and host-relative coordinates
          // share an origin; DoMouseFocused relies on this.
          WindowsAPI.SetWindowPosAndRestoreStyle(this.AdxHandle, IntPtr.Zero, workRect.Left, workRect.Top, workRect.Right - workRect.Left, workRect.Bottom - workRect.Top, 0x14);
          if (this.ContainerPane.AppWindow != null) {    
            WindowsAPI.RECT appRect;
            WindowsAPI.GetWindowRect(this.ContainerPane.AppWindow.Parent, out appRect);
            WindowsAPI.WINDOWPOS screenPos = this.ContainerPane.ScreenPos;
            // When minimized, the header is added on the side given by the layout. For Left with
            // x=100, cx=200 and HeaderHeight 20, this gives x=80 and cx=220. Otherwise the
            // rectangle always grows upward by the header height.
            if (this.ContainerPane.IsMinimizedState()) {
              switch (this.currentLayout) {
                case ADXWindowLayout.Left:
                  screenPos.x -= ContainerPane.HeaderHeight;
                  screenPos.cx += ContainerPane.HeaderHeight;
                  break;
                case ADXWindowLayout.Right:
                  screenPos.cx += ContainerPane.HeaderHeight;
                  break;
                case ADXWindowLayout.Top:
                case ADXWindowLayout.Client:
                  screenPos.y -= ContainerPane.HeaderHeight;
                  screenPos.cy += ContainerPane.HeaderHeight;
                  break;
                case ADXWindowLayout.Bottom:
                  screenPos.cy += ContainerPane.HeaderHeight;
                  break;
              }
            } else {
              screenPos.y -= ContainerPane.HeaderHeight;
              screenPos.cy += ContainerPane.HeaderHeight;
            }
            // Pane position is relative to the app window's parent, so adding that parent's screen
            // origin gives screen coordinates.
            this.dragRect = new Rectangle(appRect.Left + screenPos.x, appRect.Top + screenPos.y, screenPos.cx, screenPos.cy);              
          }
        }
      }
      this.dragPanel = new AdxRegionDragPanel(this);
      // With the transparency key equal to the background colour, only the painted target images
      // are visible and the rest of the host shows through.
      this.TransparencyKey = this.BackColor;
      this.InitializeItems(IntPtr.Zero);
      if (this.enableDragAndDrop) this.Visible = true;
    }

    /// <summary>
    /// Hides and releases the preview panel and the control tree, then restores the pane cursor
    /// saved in the constructor before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (this.dragPanel != null) {
        this.dragPanel.Hide();
        this.dragPanel.Dispose();
        this.dragPanel = null;
      }
      if (this.dragControls != null) {
        this.dragControls.Dispose();
        this.dragControls = null;
      }
      this.ContainerPane.Cursor = this.oldCursor;
      base.Dispose(disposing);
    }

    /// <summary>
    /// The form paints only the target tree, with high-quality smoothing for its shapes.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      if (this.dragControls != null) {
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;            
        this.dragControls.Paint(e.Graphics);
      }        
    }

    #region DrawResourceImage
    /// <summary>
    /// Copies the layout's sprite rectangle, grown by one pixel on each side, without scaling: a 33
    /// by 30 source at (97, 0) is drawn as 35 by 32 taken from (96, -1). It does nothing if the
    /// canvas is null or the sprite sheet is missing.
    /// </summary>
    internal void DrawResourceImage(Graphics ACanvas, int X, int Y, ADXWindowLayout layout) {
      if (ACanvas != null && this.ButtonsBitmap != null) {
        System.Drawing.Rectangle imgRect = this.GetResourceBitmapRect(layout);
        imgRect.Inflate(1, 1);
        ACanvas.DrawImage(this.ButtonsBitmap, 
                          new System.Drawing.Rectangle(X, Y, imgRect.Width, imgRect.Height), 
                          imgRect.X, imgRect.Y, imgRect.Width, imgRect.Height, 
                          System.Drawing.GraphicsUnit.Pixel);
      }  
    }
    #endregion DrawResourceImage

    #region InitializeItems
    /// <summary>
    /// With a zero pointer, asks the form window for the item list by passing this form's handle.
    /// With a non-zero pointer, reads a header whose Allowed flag sets enableDragAndDrop and whose
    /// ListItems and Count describe an array of AdxDragItemParams.
    /// </summary>
    internal void InitializeItems(IntPtr ListItems) {
      if (ListItems == IntPtr.Zero) {
        if (this.formHandle != IntPtr.Zero) WindowsAPI.SendMessage(this.formHandle, (int)SubclassMessages.msgSetDragItems, this.AdxHandle, IntPtr.Zero);
      } else {        
        AdxDragItemListHeader Header = new AdxDragItemListHeader();
        Header = (AdxDragItemListHeader) Marshal.PtrToStructure(ListItems, typeof(AdxDragItemListHeader));
        this.enableDragAndDrop = Header.Allowed;
        if (this.enableDragAndDrop) {
          // Items are contiguous, spaced by the marshalled struct size. With a size of 24, item 2
          // starts at ListItems + 48.
          long DItemSize = Marshal.SizeOf(typeof(AdxDragItemParams));
          long offset = (long) Header.ListItems;
          for (long i = 0; i < Header.Count; i++)	{
            // The address is computed in 64-bit arithmetic so the offset cannot wrap on large
            // addresses.
            IntPtr pt = (IntPtr)(offset + i * DItemSize);
            AdxDragItemParams AddinParams = new AdxDragItemParams();
            AddinParams = (AdxDragItemParams) Marshal.PtrToStructure(pt, typeof(AdxDragItemParams));        
            this.AddItem(AddinParams.DragLayout, AddinParams.ItemType, AddinParams.ItemHandle);
          }
        }
      }
    }
    #endregion InitializeItems

    #region AddItem
    /// <summary>
    /// Chooses the control class from the item type and drop side, then appends it to the root's
    /// children. Returns the list index, or -1 when the tree is disposed or no case matches, for
    /// example All on an OfficeTaskPane item.
    /// </summary>
    internal int AddItem(DragWindowLayouts dragWindowLayouts, AdxItemType AItemType, IntPtr AWindowHandle) {
      if (this.dragControls != null) {
        if (AItemType == AdxItemType.OfficeTaskPane) {
          switch (dragWindowLayouts) {
            case DragWindowLayouts.Left:
              return this.dragControls.Controls.Add(new AdxDragControlCTP(null, this, AItemType, ADXWindowLayout.Left, AWindowHandle));
            case DragWindowLayouts.Right:
              return this.dragControls.Controls.Add(new AdxDragControlCTP(null, this, AItemType, ADXWindowLayout.Right, AWindowHandle));
            case DragWindowLayouts.Top:
              return this.dragControls.Controls.Add(new AdxDragControlCTP(null, this, AItemType, ADXWindowLayout.Top, AWindowHandle));
            case DragWindowLayouts.Bottom:
              return this.dragControls.Controls.Add(new AdxDragControlCTP(null, this, AItemType, ADXWindowLayout.Bottom, AWindowHandle));          }        
        } else if (AItemType == AdxItemType.OlReadingPane && this.OSCConnected) {
          switch (dragWindowLayouts) {
            case DragWindowLayouts.Left:
              return this.dragControls.Controls.Add(new AdxDragControlRP(null, this, AItemType, ADXWindowLayout.Left, AWindowHandle));
            case DragWindowLayouts.Right:
              return this.dragControls.Controls.Add(new AdxDragControlRP(null, this, AItemType, ADXWindowLayout.Right, AWindowHandle));
            case DragWindowLayouts.Top:
              return this.dragControls.Controls.Add(new AdxDragControlRP(null, this, AItemType, ADXWindowLayout.Top, AWindowHandle));
            case DragWindowLayouts.Bottom:
              return this.dragControls.Controls.Add(new AdxDragControlRP(null, this, AItemType, ADXWindowLayout.Bottom, AWindowHandle));
            case DragWindowLayouts.All:
              // A whole-area reading-pane target always uses the Client layout.
              return this.dragControls.Controls.Add(new AdxDragControlTotalRP(null, this, AItemType, ADXWindowLayout.Client, AWindowHandle));
          }
        } else {
          switch (dragWindowLayouts) {
            case DragWindowLayouts.Left:
              return this.dragControls.Controls.Add(new AdxDragControl(null, this, AItemType, ADXWindowLayout.Left, AWindowHandle));
            case DragWindowLayouts.Right:
              return this.dragControls.Controls.Add(new AdxDragControl(null, this, AItemType, ADXWindowLayout.Right, AWindowHandle));
            case DragWindowLayouts.Top:
              return this.dragControls.Controls.Add(new AdxDragControl(null, this, AItemType, ADXWindowLayout.Top, AWindowHandle));
            case DragWindowLayouts.Bottom:
              return this.dragControls.Controls.Add(new AdxDragControl(null, this, AItemType, ADXWindowLayout.Bottom, AWindowHandle));
            case DragWindowLayouts.All:
              // This constructor takes no layout argument, unlike the side-specific controls.
              return this.dragControls.Controls.Add(new AdxDragControlTotal(null, this, AItemType, AWindowHandle));
          }
        }
      }
      return -1;      
    }
    #endregion AddItem

    #region GetMouseCursorPos
    /// <summary>
    /// Converts the screen cursor to container-relative coordinates, the same space target bounds
    /// use. A cursor at (500, 300) over a container at (100, 50) gives (400, 250).
    /// </summary>
    internal Point GetMouseCursorPos() {
      WindowsAPI.POINT Pos;
      WindowsAPI.GetCursorPos(out Pos);
      WindowsAPI.RECT myRect;
      WindowsAPI.GetWindowRect(this.AdxHandle, out myRect);
      Pos.X -= myRect.Left;
      Pos.Y -= myRect.Top;
      return new System.Drawing.Point(Pos.X, Pos.Y);
    }
    #endregion GetMouseCursorPos

    /// <summary>
    /// Only the outermost call clears the change flag; nested calls only deepen the count.
    /// </summary>
    internal void BeginUpdate() {
      if (this.updateCount <= 0) this.fCanvasChanged = false;
      this.updateCount++;
    }

    /// <summary>
    /// The count is clamped at zero, so an extra EndUpdate cannot make it negative. Only when the
    /// outermost update ends, and something was flagged, is the tree painted directly onto a fresh
    /// Graphics, without waiting for a paint message.
    /// </summary>
    internal void EndUpdate() {
      this.updateCount--;
      if (this.updateCount <= 0) {
        this.updateCount = 0;
        if (this.fCanvasChanged) {
           System.Drawing.Graphics g = this.CreateGraphics();
           this.dragControls.Paint(g);
           g.Dispose();
           this.fCanvasChanged = false;
        }
      }
    }

    #region DefaultLayoutSize
    /// <summary>
    /// Returns the form's default size, or (0, 0) unless the form window replies 77. The unmanaged
    /// buffer is freed even if the send or the read throws.
    /// </summary>
    internal System.Drawing.Size DefaultLayoutSize() {
      System.Drawing.Size retVal = new System.Drawing.Size(0, 0);
      IntPtr ptrWParamDefSize = Marshal.AllocHGlobal(Marshal.SizeOf(retVal));
      try {
        if ((int)WindowsAPI.SendMessage(this.formHandle, (int)SubclassMessages.msgGetFormDefaultSize, IntPtr.Zero, ptrWParamDefSize) == 77)
          retVal = (System.Drawing.Size)Marshal.PtrToStructure(ptrWParamDefSize, typeof(System.Drawing.Size));
      } finally {
        Marshal.FreeHGlobal(ptrWParamDefSize);
      }
      return retVal;
    }
    #endregion DefaultLayoutSize

    #region GetExistLayoutRect
    /// <summary>
    /// On a reply of 77, the buffer holds a window handle whose screen rectangle, shifted by the
    /// host origin, becomes rect. On any other reply, rect is left as the caller filled it.
    /// </summary>
    internal bool GetExistLayoutRect(IntPtr appHandle, int layout, ref System.Drawing.Rectangle rect) {
      IntPtr ptrWParam = Marshal.AllocHGlobal(System.IntPtr.Size);
      bool retVal = ((int)SubclassMessages.msgExistsLayout.SendMessage(appHandle, (IntPtr)layout, ptrWParam) == 77);
      if (retVal) {
        IntPtr buffer = Marshal.ReadIntPtr(ptrWParam);
        WindowsAPI.RECT itemRect = new WindowsAPI.RECT();
        WindowsAPI.RECT hostRect = new WindowsAPI.RECT();
        WindowsAPI.GetWindowRect(buffer, out itemRect);
        WindowsAPI.GetWindowRect(this.hostHandle, out hostRect);
        WindowsAPI.OffsetRect(ref itemRect, -hostRect.Left, -hostRect.Top);
        rect = WindowsAPI.GetNetRect(itemRect);          
      }
      Marshal.FreeHGlobal(ptrWParam);
      return retVal;
    }
    #endregion GetExistLayoutRect
    
    /// <summary>
    /// Setting Focused calls DoMouseFocused at once, and that can reset the state to Disabled; the
    /// next check then hides the panel. A control that is already Focused is not queried again.
    /// With no control under the cursor, the cursor turns invalid and the panel is hidden. All of
    /// this runs inside one update, so there is at most one repaint.
    /// </summary>
    internal void MousePassing(Point mouseOffset) {
      if (!this.enableDragAndDrop) return;

      BeginUpdate();
      AdxDragCustomControl ctrl = this.dragControls.FindControl(GetMouseCursorPos());
      this.SelectedControl = ctrl;
      if (ctrl != null) {
        ctrl.State = ADXDrawControlState.Focused;
        if (ctrl.State != ADXDrawControlState.Focused) DoMouseHover(mouseOffset, null);
      } else {
        this.ContainerCursor = AdxCursors.DragInvalid;
        DoMouseHover(mouseOffset, null);
      }
      EndUpdate();
    }

    /// <summary>
    /// Fills default parameters from the control, marshals them to the form window for adjustment,
    /// and reads them back only on a reply of 77. The target is accepted when the reply was 77,
    /// Disabled is clear, and the size is positive or the layout is Client. It then computes a
    /// container-relative preview rectangle and shows the panel in screen coordinates.
    /// </summary>
    internal void DoMouseFocused(object sender, EventArgs e) {
      if (sender != null && sender is AdxDragCustomControl) {
        AdxDragCustomControl ctrl = (AdxDragCustomControl)sender;
        System.Drawing.Rectangle workRect = ctrl.SubClassRect;
        int maxSize = 0;
        AdxDragLayoutParams lyParams = new AdxDragLayoutParams();
        ctrl.GetLayoutParams(ref lyParams);
        IntPtr BufPtr = IntPtr.Zero;
        int i = 0;
        BufPtr = Marshal.AllocHGlobal(Marshal.SizeOf(lyParams));
        try {
          Marshal.StructureToPtr(lyParams, BufPtr, false);
          i = (int)WindowsAPI.SendMessage(this.formHandle, (int)SubclassMessages.msgGetDragLaoyoutParams, IntPtr.Zero, BufPtr);
          if (i == 77) {
            lyParams = (AdxDragLayoutParams) Marshal.PtrToStructure(BufPtr, typeof(AdxDragLayoutParams));
            // A size of zero or less falls back to the form's default size: width for left and
            // right sides, height for top and bottom. Other layouts keep their value.
            if (lyParams.LayoutSize <= 0) {
              System.Drawing.Size max = DefaultLayoutSize();
              switch (ctrl.Layout) {
                case ADXWindowLayout.Left:
                case ADXWindowLayout.Right:
                case ADXWindowLayout.DockLeft:
                case ADXWindowLayout.DockRight:
                  lyParams.LayoutSize = max.Width;
                  break;
                case ADXWindowLayout.Top:
                case ADXWindowLayout.Bottom:
                case ADXWindowLayout.DockTop:
                case ADXWindowLayout.DockBottom:
                  lyParams.LayoutSize = max.Height;
                  break;
              }                  
            }
          }
        } finally {
          Marshal.FreeHGlobal(BufPtr);
        }
        if (i == 77 && !lyParams.Disabled && (lyParams.LayoutSize > 0 || lyParams.Layout == ADXWindowLayout.Client)) {
          this.ContainerCursor = AdxCursors.DragValid;
          // Task-pane targets take the requested size with no clamp. Right and Bottom anchor at
          // the far edge: with X=0, width 800 and size 300, the rectangle becomes X=500, width
          // 300. Top and Bottom are aligned horizontally to the window rectangle.
          if (ctrl.ItemType == AdxItemType.OfficeTaskPane) {
            switch (ctrl.Layout) {
              case ADXWindowLayout.Left:
                workRect.Width = lyParams.LayoutSize;
                ctrl.OffsetExcludeItem(ref workRect);
                break;
              case ADXWindowLayout.Right:
                workRect.X = workRect.Right - lyParams.LayoutSize;
                workRect.Width = lyParams.LayoutSize;
                ctrl.OffsetExcludeItem(ref workRect);
                break;
              case ADXWindowLayout.Top:
                workRect.Height = lyParams.LayoutSize;
                workRect.X = workRect.X + (ctrl.WindowRect.Left - ctrl.SubClassRect.Left);
                workRect.Width = ctrl.WindowRect.Width;
                break;
              case ADXWindowLayout.Bottom:
                workRect.Y = workRect.Bottom - lyParams.LayoutSize;
                workRect.Height = lyParams.LayoutSize;
                workRect.X = workRect.X + (ctrl.WindowRect.Left - ctrl.SubClassRect.Left);
                workRect.Width = ctrl.WindowRect.Width;
                break;
            }
          } else if (ctrl.ItemType == AdxItemType.OlReadingPane && this.OSCConnected) {
            // Starts from the window rectangle, which the existing layout rectangle replaces if
            // one exists. Sizes are clamped to the SubClassRect size minus 10: with width 400 and
            // a requested 500, the width becomes 390.
            workRect = ctrl.WindowRect;              
            this.GetExistLayoutRect(ctrl.AppHandle, (int) ctrl.Layout, ref workRect);
            switch (ctrl.Layout) {
              case ADXWindowLayout.Left:
                maxSize = ctrl.SubClassRect.Width - 10;
                // An empty width means no existing layout rectangle supplied one, so the full
                // SubClassRect span is used.
                if (workRect.Width <= 0) {
                  workRect.X = ctrl.SubClassRect.X;
                  workRect.Width = ctrl.SubClassRect.Width;
                }
                if (lyParams.LayoutSize < maxSize)
                  workRect.Width = lyParams.LayoutSize;
                else
                  workRect.Width = maxSize;
                ctrl.OffsetExcludeItem(ref workRect);
                break;
              case ADXWindowLayout.Right:
                maxSize = ctrl.SubClassRect.Width - 10;
                if (lyParams.LayoutSize < maxSize) {
                  workRect.X = workRect.Right - lyParams.LayoutSize;
                  workRect.Width = lyParams.LayoutSize;
                } else {
                  workRect.X = workRect.Right - maxSize;
                  workRect.Width = maxSize;
                }
                ctrl.OffsetExcludeItem(ref workRect);
                break;
              case ADXWindowLayout.Top:
                maxSize = ctrl.SubClassRect.Height - 10;
                if (lyParams.LayoutSize < maxSize)
                  workRect.Height = lyParams.LayoutSize;
                else
                  workRect.Height = maxSize;
                if (workRect.Width <= 0) {
                  workRect.X = ctrl.SubClassRect.X;
                  workRect.Width = ctrl.SubClassRect.Width;
                }
                ctrl.OffsetExcludeItem(ref workRect);
                break;
              case ADXWindowLayout.Bottom:
                maxSize = ctrl.SubClassRect.Height - 10;
                if (lyParams.LayoutSize < maxSize) {
                  workRect.Y = workRect.Bottom - lyParams.LayoutSize;
                  workRect.Height = lyParams.LayoutSize;
                } else {
                  workRect.Y = workRect.Bottom - maxSize;
                  workRect.Height = maxSize;
                }
                if (workRect.Width <= 0) {
                  workRect.X = ctrl.SubClassRect.X;
                  workRect.Width = ctrl.SubClassRect.Width;
                }
                ctrl.OffsetExcludeItem(ref workRect);
                break;
              case ADXWindowLayout.Client:
                workRect = ctrl.WindowRect;
                ctrl.OffsetExcludeItem(ref workRect);
                break;
            }
          } else {            
            // Here the clamp uses the SubClassRect copied into workRect at the start. With a
            // height of 600 and a size of 200, Bottom gives Y = Bottom - 200 and height 200.
            switch (ctrl.Layout) {
              case ADXWindowLayout.Left:
                maxSize = workRect.Width - 10;
                if (lyParams.LayoutSize < maxSize)
                  workRect.Width = lyParams.LayoutSize;
                else
                  workRect.Width = maxSize;
                break;
              case ADXWindowLayout.Right:
                maxSize = workRect.Width - 10;
                if (lyParams.LayoutSize < maxSize) {
                  workRect.X = workRect.Right - lyParams.LayoutSize;
                  workRect.Width = lyParams.LayoutSize;
                } else {
                  workRect.X = workRect.Right - maxSize;
                  workRect.Width = maxSize;
                }
                break;
              case ADXWindowLayout.Top:
                maxSize = workRect.Height - 10;
                if (lyParams.LayoutSize < maxSize)
                  workRect.Height = lyParams.LayoutSize;
                else
                  workRect.Height = maxSize;
                workRect.X = workRect.X + (ctrl.WindowRect.Left - ctrl.SubClassRect.Left);
                workRect.Width = ctrl.WindowRect.Width;
                ctrl.OffsetExcludeItem(ref workRect);
                break;
              case ADXWindowLayout.Bottom:
                maxSize = workRect.Height - 10;
                if (lyParams.LayoutSize < maxSize) {
                  workRect.Y = workRect.Bottom - lyParams.LayoutSize;
                  workRect.Height = lyParams.LayoutSize;
                } else {
                  workRect.Y = workRect.Bottom - maxSize;
                  workRect.Height = maxSize;
                }
                workRect.X = workRect.X + (ctrl.WindowRect.Left - ctrl.SubClassRect.Left);
                workRect.Width = ctrl.WindowRect.Width;
                ctrl.OffsetExcludeItem(ref workRect);
                break;
              case ADXWindowLayout.Client:
                workRect = ctrl.WindowRect;
                ctrl.OffsetExcludeItem(ref workRect);
                break;
            }
          }
          // The container was sized to the host window, so adding the host origin turns the
          // container-relative rectangle into the screen coordinates SetPosition expects.
          WindowsAPI.RECT hostRect;
          WindowsAPI.GetWindowRect(this.hostHandle, out hostRect);
          this.dragPanel.SetPosition(hostRect.Left + workRect.Left, hostRect.Top + workRect.Top, workRect.Width, workRect.Height);
          if (!this.dragPanel.Visible) this.dragPanel.Visible = true;
        } else {
          // Disabling re-enters the State setter and flags a repaint; when control returns,
          // MousePassing sees a non-Focused state and hides the panel.
          ctrl.State = ADXDrawControlState.Disabled;
          this.ContainerCursor = AdxCursors.DragInvalid;
        }
      }
    }

    /// <summary>
    /// Hides the preview panel; the sender and arguments are ignored.
    /// </summary>
    internal void DoMouseHover(object sender, EventArgs e) {
      if (this.dragPanel.Visible) this.dragPanel.Visible = false;
    }

    /// <summary>
    /// Acts only when the selection was accepted and is still Focused. The item type goes in wParam
    /// and the layout in lParam, shifted left 8 bits for task panes, so a layout value of 2 is sent
    /// as 512. PostMessage returns without waiting for the form.
    /// </summary>
    internal void DoMouseSelect(object sender, EventArgs e) {
      if (this.SelectedControl != null && this.SelectedControl.State == ADXDrawControlState.Focused) {
        int i = (int)this.SelectedControl.Layout;
        if (this.SelectedControl.ItemType == AdxItemType.OfficeTaskPane) i = (i << 8);
        WindowsAPI.PostMessage(this.formHandle, (int)SubclassMessages.msgSetDragForm, (IntPtr)(int)this.SelectedControl.ItemType, (IntPtr)i);
      }
    }

    /// <summary>
    /// Handles the item-list reply: a non-zero lParam is parsed and answered with 77, a zero one
    /// with 0. All other messages go to the base form.
    /// </summary>
    protected override void WndProc(ref Message m) {
      if (m.Msg == (int)SubclassMessages.msgSetDragItems) {
        if (m.LParam != IntPtr.Zero) {
          this.InitializeItems(m.LParam);
          m.Result = (IntPtr)77;
        } else m.Result = IntPtr.Zero;
      } else {
        base.WndProc(ref m);
      }
    }
  }
  #endregion AdxRegionDragContainer

  #region AdxDragCustomControl
  /// <summary>
  /// Node in the drop-target tree. The root, built with the parameterless constructor, has no owner
  /// and only holds children. Leaves carry rectangles relative to the container and report state
  /// changes to their owner.
  /// </summary>
  internal class AdxDragCustomControl {
    public const int edgeOffset = 20;
    public const int edgeOffsetClient = 4;

    protected AdxDragCustomControl parent = null;

    /// <summary>
    /// Null on the root, so State must only change on nodes built with an owner.
    /// </summary>
    protected AdxRegionDragContainer owner = null;

    internal ArrayList Controls = null;

    /// <summary>
    /// Hit area for FindControl, filled by SetBounds overrides. The base leaves it empty, so a
    /// base-class leaf never matches.
    /// </summary>
    protected Rectangle bounds = new Rectangle();

    #region SubClassRect
    /// <summary>
    /// Rectangle from GetLayoutRect(0), relative to the container.
    /// </summary>
    protected Rectangle subClassRect = new Rectangle();
    internal Rectangle SubClassRect {
      get { return this.subClassRect; }
    }
    #endregion SubClassRect

    #region WindowRect
    /// <summary>
    /// Rectangle from GetLayoutRect(16), relative to the container.
    /// </summary>
    protected Rectangle windowRect = new Rectangle();
    internal Rectangle WindowRect {
      get { return this.windowRect; }
    }
    #endregion WindowRect

    #region ItemType
    protected AdxItemType itemType = AdxItemType.OlUnknown;
    internal AdxItemType ItemType {
      get { return this.itemType; }
    }
    #endregion ItemType

    #region Layout
    protected ADXWindowLayout layout = ADXWindowLayout.Left;
    internal ADXWindowLayout Layout {
      get { return this.layout; }
    }
    #endregion Layout

    #region AppHandle
    protected IntPtr appHandle = IntPtr.Zero;
    internal IntPtr AppHandle {
      get { return this.appHandle; }
    }
    #endregion AppHandle
    #region State
    private ADXDrawControlState fState = ADXDrawControlState.Up;
    /// <summary>
    /// Only real changes act. The owner's canvas is flagged, and entering Focused calls
    /// DoMouseFocused synchronously, which may switch the state to Disabled before this setter
    /// returns.
    /// </summary>
    internal ADXDrawControlState State {
      get { return this.fState; }
      set {
        if (this.fState != value) {
          this.fState = value;
          this.owner.CanvasChanged();
          if (this.fState == ADXDrawControlState.Focused) this.owner.DoMouseFocused(this, null);
        }
      }
    }
    #endregion State

    /// <summary>
    /// Root node: it only gets an empty child list.
    /// </summary>
    public AdxDragCustomControl() {
      if (this.Controls == null) this.Controls = new ArrayList();
    }

    /// <summary>
    /// Fields are set before GetLayoutRect because it reads owner and appHandle, and SetBounds runs
    /// last so it can use both rectangles. These virtual calls reach subclass overrides before the
    /// subclass constructor bodies run.
    /// </summary>
    public AdxDragCustomControl(AdxDragCustomControl AParent, AdxRegionDragContainer AOwner, 
                       AdxItemType AItemType, ADXWindowLayout ALayout, IntPtr AHandle) {
      this.parent = AParent;
      this.owner = AOwner;
      this.itemType = AItemType;
      this.appHandle = AHandle;
      this.layout = ALayout;
      this.Controls = new ArrayList();
      this.windowRect = this.GetLayoutRect(16);
      this.subClassRect = this.GetLayoutRect(0);
      this.SetBounds();
    }

    /// <summary>
    /// Disposes children recursively and sets Controls to null, so a disposed node must not be
    /// painted or searched.
    /// </summary>
    public void Dispose() {
      if (this.Controls != null) {
        if (this.Controls.Count > 0) {
          foreach (AdxDragCustomControl item in this.Controls) {
            if (item != null) item.Dispose();
          }
        }
        this.Controls.Clear();
        this.Controls = null;
      }
    }

    protected virtual void SetBounds(){}

    /// <summary>
    /// The base returns Disabled and size 0, so its target is rejected unless an override or the
    /// form window changes these values.
    /// </summary>
    internal virtual void GetLayoutParams(ref AdxDragLayoutParams param) {
      param.Disabled = true;
      param.ItemType = this.itemType;
      param.Layout = this.layout;
      param.LayoutSize = 0;
      param.AppHandle = this.appHandle;
    }

    /// <summary>
    /// Asks the app window for the position of the given layout index. A 77 reply gives a WINDOWPOS
    /// relative to the parent's client area, shifted here by that client origin on screen. For
    /// example, client (50, 80) plus x=10, y=20 gives (60, 100). Any other reply uses the window's
    /// own screen rectangle. The result is then made relative to the container window.
    /// </summary>
    protected virtual Rectangle GetLayoutRect(int LayoutIndex) {
      WindowsAPI.RECT refRect;
      WindowsAPI.RECT itemRect = new WindowsAPI.RECT();
      WindowsAPI.GetWindowRect(this.owner.AdxHandle, out refRect);
      WindowsAPI.WINDOWPOS retVal = new WindowsAPI.WINDOWPOS();
      IntPtr ptrWParam = AdxMarshal.NewPtr(retVal);
      if ((int)WindowsAPI.SendMessage(this.appHandle, (int)SubclassMessages.msgGetAppWindowPos, (IntPtr)LayoutIndex, ptrWParam) == 77) {
        retVal = (WindowsAPI.WINDOWPOS)Marshal.PtrToStructure(ptrWParam, typeof(WindowsAPI.WINDOWPOS));
        itemRect.Left = retVal.x;
        itemRect.Top = retVal.y;
        itemRect.Right = retVal.x + retVal.cx;
        itemRect.Bottom = retVal.y + retVal.cy;
        IntPtr Parent = WindowsAPI.GetParent(this.appHandle);
        if (Parent != IntPtr.Zero) {
          WindowsAPI.WINDOWINFO Info = new WindowsAPI.WINDOWINFO();
          WindowsAPI.GetWindowInfo(Parent, out Info);
          WindowsAPI.OffsetRect(ref itemRect, Info.rcClient.Left, Info.rcClient.Top);
        }
      } else WindowsAPI.GetWindowRect(this.appHandle, out itemRect);
      WindowsAPI.OffsetRect(ref itemRect, -refRect.Left, -refRect.Top);
      return WindowsAPI.GetNetRect(itemRect);
    }

    /// <summary>
    /// Walks the children in insertion order; the base node draws nothing itself.
    /// </summary>
    internal virtual void Paint(Graphics ACanvas) {
      if (this.Controls.Count > 0) {
        foreach (AdxDragCustomControl item in this.Controls) {
          if (item != null) item.Paint(ACanvas);
        }
      }
    }

    #region OffsetExcludeItem
    /// <summary>
    /// Acts only when the pane holds fewer than two items and this target is on the pane's own app
    /// window. It stretches the rectangle to the SubClassRect edge on the pane's current side. For
    /// Left, X=120 and width 200 with a left edge of 20 becomes X=20, width 300. Top and Bottom
    /// affect only Client targets.
    /// </summary>
    internal virtual void OffsetExcludeItem(ref Rectangle ARect) {
      if (this.owner.currentItemsCount < 2 && this.appHandle == this.owner.currentAppHandle) {
        switch (this.owner.currentLayout) {
          case ADXWindowLayout.Left:
            ARect.Width += (ARect.Left - this.subClassRect.Left);
            ARect.X = this.subClassRect.Left;
            break;
          case ADXWindowLayout.Right:
            ARect.Width += (this.subClassRect.Right - ARect.Right);
            break;
          case ADXWindowLayout.Top:
            if (this.Layout == ADXWindowLayout.Client) {
              ARect.Height += ARect.Top - this.subClassRect.Top;
              ARect.Y = this.subClassRect.Top;
            }
            break;
          case ADXWindowLayout.Bottom:
            if (this.Layout == ADXWindowLayout.Client) ARect.Height = this.subClassRect.Bottom - ARect.Top;
            break;
        }        
      }
    }
    #endregion OffsetExcludeItem

    #region FindControl
    /// <summary>
    /// Depth-first search in insertion order that returns the first leaf whose bounds contain the
    /// container-relative point. A node with children never matches itself.
    /// </summary>
    internal virtual AdxDragCustomControl FindControl(Point ACursorPos) {
      AdxDragCustomControl retVal = null;
      if (this.Controls.Count > 0) {
        foreach (AdxDragCustomControl item in this.Controls) {
          retVal = item.FindControl(ACursorPos);          
          if (retVal != null) {break;}
        }
      } else {
        if (this.bounds.Contains(ACursorPos)) retVal = this;
      }
      return retVal;
    }
    #endregion FindControl
  }
  #endregion AdxDragCustomControl
}
