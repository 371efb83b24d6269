using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.AppContainer;

namespace BriraLin.Menus
{
    public class MyToolStripDropDownMenu : ToolStripDropDownMenu
    {
        private Brush b;
        private GraphicsPath path;
        private GraphicsPath purePath;

        public event MouseEventHandler BeforeMouseMove;

        private Fill fill = new Fill(FillStyle.Solid);
        private ShapeStyle shape = ShapeStyle.Rectangle;
        private bool regular = false;
        private float rotation = 0f;
        private int ligthPercent = 0;
        private Assembly toolStripAsm = null;
        private Type toolStripLocationCancelEventArgsType = null;

        public MyToolStripDropDownMenu()
            : base()
        {
            this.toolStripAsm = typeof(ToolStrip).Assembly;
            this.toolStripLocationCancelEventArgsType = toolStripAsm.GetType("System.Windows.Forms.ToolStripLocationCancelEventArgs", false);
            this.fill.GradientAngle = 90;
            this.fill.GradientCenter = -0.5F;
            this.fill.Style = FillStyle.LinearGradient;
        }

        public MyMenuStripColorTable ColorTable
        {
            get
            {
                return (MyMenuStripColorTable)((MyUIRenderer)this.Renderer).ColorTable;
            }
        }

        [Browsable(true), DefaultValue(0)]
        public int LigthPercent
        {
            get { return this.ligthPercent; }
            set
            {
                this.ligthPercent = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Fill Fill
        {
            get { return this.fill; }
            set
            {
                this.fill = (Fill)value.Clone();
            }
        }

        #region Start Theme Framework

        internal void PaintGradient(Graphics graphics, Rectangle paintRect, Color colorStart, Color colorEnd)
        {
            if (this.ligthPercent > 0)
            {
                this.Fill.Color2 = colorStart;
                using (HSLColor hslColor = new HSLColor(colorStart))
                {
                    hslColor.Light(this.ligthPercent);
                    this.Fill.Color1 = (Color)hslColor;
                }
            }
            else
            {
                this.Fill.Color1 = colorStart;
                this.Fill.Color2 = colorEnd;
            }
            this.UpdatePath(paintRect);
            if (this.b != null)
                graphics.FillPath(this.b, this.path);
        }

        #endregion

        #region Start Menustrip Replacement

        public void SetWidth(int width)
        {
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
        }

        protected override void OnLayoutCompleted(EventArgs e)
        {
            base.OnLayoutCompleted(e);
        }

        public void ClearSelection()
        {
            try
            {
                MethodInfo method = typeof(ToolStrip).GetMethod("ClearAllSelections", BindingFlags.NonPublic | BindingFlags.Instance);
                if (method != null)
                    method.Invoke(this, null);
            }
            catch (Exception) { }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size preferredSz = base.GetPreferredSize(proposedSize);
            if (this.OwnerItem.Tag is AppContainer.TagInfo)
            {
                AppContainer.TagInfo tagInfo = (AppContainer.TagInfo)this.OwnerItem.Tag;
                if (tagInfo.ItemInfo != null && tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Popup)
                {
                    if (tagInfo.ItemInfo.Manager.LongestLabelLength > 0)
                    {
                        preferredSz.Width = tagInfo.ItemInfo.Manager.LongestLabelLength;
                    }
                }
            }
            return preferredSz;
        }

        protected override void OnOpened(EventArgs e)
        {
            this.ClearCloseReason();
            base.OnOpened(e);
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            base.OnClosed(e);
        }

        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            base.OnClosing(e);
        }

        public bool RestorePreviousFocus()
        {
            MethodInfo method = this.GetType().GetMethod("RestoreFocusInternal", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (method != null)
            {
                try
                {
                    method.Invoke(this, null);
                    return true;
                }
                catch (Exception) { }
            }
            return false;
        }

        private void ClearCloseReason()
        {
            try
            {
                MethodInfo method = typeof(ToolStripDropDown).GetMethod("ResetCloseReason", BindingFlags.Instance | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(this, null);
                }
            }
            catch (Exception) { }
        }

        private void SetToolStripState(int flag, Boolean value)
        {
            try
            {
                MethodInfo method = typeof(ToolStrip).GetMethod("SetToolStripState", BindingFlags.Instance | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(this, new object[] { flag, value });
                }
            }
            catch (Exception) { }
        }

        private Boolean GetToolStripState(int flag)
        {
            try
            {
                MethodInfo method = typeof(ToolStrip).GetMethod("GetToolStripState", BindingFlags.Instance | BindingFlags.NonPublic);
                if (method != null)
                {
                    return (Boolean)method.Invoke(this, new object[] { flag });
                }
            }
            catch (Exception) { }
            return false;
        }

        private delegate void SetBoundsCoreBase_Fn(Control control, Int32 x, Int32 y, Int32 width, Int32 height, BoundsSpecified specified);

        private static SetBoundsCoreBase_Fn setBoundsCoreBase = null;

        /// <summary>
        /// Calls Control.SetBoundsCore past the overrides of ToolStrip, ToolStripDropDown and this
        /// class, through a plain (non-virtual) IL call: a delegate made from the method's function
        /// pointer is dispatched virtually by Mono and would come back here.
        /// </summary>
        private void SetBoundsCoreBase(Int32 x, Int32 y, Int32 width, Int32 height, BoundsSpecified specified)
        {
            try
            {
                if (setBoundsCoreBase == null)
                {
                    MethodInfo method = typeof(Control).GetMethod("SetBoundsCore", BindingFlags.Instance | BindingFlags.NonPublic);
                    DynamicMethod call = new DynamicMethod("SetBoundsCoreBase", null,
                        new Type[] { typeof(Control), typeof(Int32), typeof(Int32), typeof(Int32), typeof(Int32), typeof(BoundsSpecified) },
                        typeof(MyToolStripDropDownMenu), true);
                    ILGenerator il = call.GetILGenerator();
                    for (short i = 0; i < 6; i++)
                        il.Emit(OpCodes.Ldarg, i);
                    il.Emit(OpCodes.Call, method);
                    il.Emit(OpCodes.Ret);
                    setBoundsCoreBase = (SetBoundsCoreBase_Fn)call.CreateDelegate(typeof(SetBoundsCoreBase_Fn));
                }
                setBoundsCoreBase(this, x, y, width, height, specified);
            }
            catch (Exception) { }
        }

        private delegate void UpdateBase_Fn();

        private void UpdateBase()
        {
            try
            {
                MethodInfo method = typeof(Control).GetMethod("Update", BindingFlags.Instance | BindingFlags.Public);
                if (method != null)
                {
                    IntPtr ptr = method.MethodHandle.GetFunctionPointer();
                    UpdateBase_Fn del = (UpdateBase_Fn)Activator.CreateInstance(typeof(UpdateBase_Fn), this, ptr);
                    del();
                }
            }
            catch (Exception) { }
        }

        private delegate void InvalidateBase_Fn(Region region);

        private void InvalidateBase(Region region)
        {
            try
            {
                MethodInfo method = typeof(Control).GetMethod("Invalidate", 
                    BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Region) }, null);
                if (method != null)
                {
                    IntPtr ptr = method.MethodHandle.GetFunctionPointer();
                    InvalidateBase_Fn del = (InvalidateBase_Fn)Activator.CreateInstance(typeof(InvalidateBase_Fn), this, ptr);
                    del(region);
                }
            }
            catch (Exception) { }
        }

        private Boolean IsLocationChanging
        {
            get
            {
                return this.GetToolStripState(1024);
            }
        }

        private Boolean IsInToolStripPanel
        {
            get
            {
                object row = null;
                try
                {
                    PropertyInfo property = typeof(ToolStrip).GetProperty("ToolStripPanelRow", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (property != null)
                        row = property.GetValue(this, null);
                }
                catch (Exception) { }
                return (row != null);
            }
        }

        private Region GetRendererTransparentRegion(ToolStripRenderer renderer)
        {
            try
            {
                MethodInfo method = renderer.GetType().GetMethod("GetTransparentRegion", BindingFlags.NonPublic | BindingFlags.Instance);
                if (method != null)
                {
                    return method.Invoke(renderer, new object[] { this }) as Region;
                }
            }
            catch (Exception) { }
            return null;
        }

        private void SetDropDownBounds(Int32 x, Int32 y, Int32 width, Int32 height, BoundsSpecified specified)
        {
            Point loc = this.Location;
            if (!this.IsCurrentlyDragging && !IsLocationChanging && IsInToolStripPanel)
            {
                if (toolStripLocationCancelEventArgsType != null)
                {
                    Boolean cancel = false;
                    Object args = Activator.CreateInstance(toolStripLocationCancelEventArgsType, new object[] { new Point(x, y), cancel });
                    try
                    {
                        if (loc.X != x || loc.Y != y)
                        {
                            SetToolStripState(1024, true);
                            try
                            {
                                MethodInfo method = this.GetType().GetMethod("OnLocationChanging", BindingFlags.NonPublic | BindingFlags.Instance);
                                if (method != null)
                                {
                                    method.Invoke(this, new object[] { args });
                                    cancel = (Boolean)args.GetType().InvokeMember("Cancel",
                                            BindingFlags.GetProperty,
                                            null, args, null);
                                }
                            }
                            catch (Exception) { }
                        }
                        if (!cancel)
                        {
                            SetBoundsCoreBase(x, y, width, height, specified);
                        }
                    }
                    finally
                    {
                        SetToolStripState(1024, false);
                    }
                    return;
                }
            }

            if (this.IsCurrentlyDragging)
            {
                Region region = this.GetRendererTransparentRegion(this.Renderer);
                if (region != null)
                {
                    if (loc.X != x || loc.Y != y)
                    {
                        try
                        {
                            InvalidateBase(region);
                            UpdateBase();
                        }
                        finally
                        {
                            region.Dispose();
                        }
                    }
                }
            }
            SetToolStripState(1024, false);
            SetBoundsCoreBase(x, y, width, height, specified);
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (this.OwnerItem.Owner is MyToolStripDropDownMenu && this.OwnerItem.Tag is AppContainer.TagInfo)
            {
                AppContainer.TagInfo tagInfo = (AppContainer.TagInfo)this.OwnerItem.Tag;
                if (tagInfo.ItemInfo != null && tagInfo.ItemInfo.Manager.IsDropDownRowMode && tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Popup)
                {
                    AppContainer.PopupInfo popupInfo = tagInfo.ItemInfo[tagInfo.ItemInfo.CommandId] as AppContainer.PopupInfo;
                    if (popupInfo != null && popupInfo.RowMode && tagInfo.ItemInfo.UICommand != null)
                    {
                        Rectangle bounds = tagInfo.ItemInfo.UICommand.Bounds;
                        SetDropDownBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height, specified);
                        return;
                    }
                }
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        private delegate void SetVisibleCoreBase_Fn(bool visible);

        private void SetVisibleCoreBase(bool visible)
        {
            try
            {
                MethodInfo method = typeof(Control).GetMethod("SetVisibleCore", BindingFlags.Instance | BindingFlags.NonPublic);
                if (method != null)
                {
                    IntPtr ptr = method.MethodHandle.GetFunctionPointer();
                    SetVisibleCoreBase_Fn del = (SetVisibleCoreBase_Fn)Activator.CreateInstance(typeof(SetVisibleCoreBase_Fn), this, ptr);
                    del(visible);
                }
            }
            catch (Exception) { }
        }

        private Boolean stateInVisibleCore = false;

        protected override void SetVisibleCore(bool visible)
        {
            if (!this.stateInVisibleCore)
            {
                stateInVisibleCore = true;
                try
                {
                    if (this.OwnerItem.Owner is MyToolStripDropDownMenu && this.OwnerItem.Tag is AppContainer.TagInfo)
                    {
                        AppContainer.TagInfo tagInfo = (AppContainer.TagInfo)this.OwnerItem.Tag;
                        if (tagInfo.ItemInfo != null && tagInfo.ItemInfo.Manager.IsDropDownRowMode && tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Popup)
                        {
                            AppContainer.PopupInfo popupInfo = tagInfo.ItemInfo[tagInfo.ItemInfo.CommandId] as AppContainer.PopupInfo;
                            if (popupInfo != null && popupInfo.RowMode && tagInfo.ItemInfo.UICommand != null)
                            {
                                if (tagInfo.ItemInfo.UICommand.LayoutSuspended)
                                {
                                    SetVisibleCoreBase(visible);
                                    return;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    stateInVisibleCore = false;
                }
            }
            base.SetVisibleCore(visible);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.OwnerItem.Owner is MyToolStripDropDownMenu && this.OwnerItem.Tag is AppContainer.TagInfo)
            {
                AppContainer.TagInfo tagInfo = (AppContainer.TagInfo)this.OwnerItem.Tag;
                if (tagInfo.ItemInfo != null && tagInfo.ItemInfo.Manager.IsDropDownRowMode && tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Popup)
                {
                    AppContainer.PopupInfo popupInfo = tagInfo.ItemInfo[tagInfo.ItemInfo.CommandId] as AppContainer.PopupInfo;
                    if (popupInfo != null && popupInfo.RowMode && tagInfo.ItemInfo.UICommand != null)
                    {
                        if (tagInfo.ItemInfo.UICommand.LayoutSuspended)
                        {
                            return;
                        }
                    }
                }
            }
            base.OnVisibleChanged(e);
        }

        protected override void OnMouseMove(MouseEventArgs mea)
        {
            if (this.OwnerItem.Owner is MyMenuStrip && this.OwnerItem.Tag is TagInfo)
            {
                TagInfo tagInfo = (TagInfo)this.OwnerItem.Tag;
                if (tagInfo.ItemInfo != null && tagInfo.ItemInfo.Manager.IsDropDownRowMode && tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Popup)
                {
                    if (tagInfo.ItemInfo.Manager.LastUserActivityType == UserActivityType.Mouse)
                    {
                        if (!IsToolStripActive())
                        {
                            if (ActivateToolStrip())
                                this.Invalidate(true);
                        }
                    }
                }
            }
            base.OnMouseMove(mea);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        public Boolean IsToolStripActive()
        {
            try
            {
                Type modalMenuFilterType = typeof(MenuStrip).Assembly.GetType("System.Windows.Forms.ToolStripManager+ModalMenuFilter", false);
                if (modalMenuFilterType != null)
                {
                    PropertyInfo instanceProp = modalMenuFilterType.GetProperty("Instance", BindingFlags.Static | BindingFlags.NonPublic);
                    if (instanceProp != null)
                    {
                        object instance = instanceProp.GetValue(null, null);
                        if (instance != null)
                        {
                            ToolStrip toolStrip = instance.GetType().InvokeMember("GetActiveToolStripInternal", BindingFlags.InvokeMethod |
                                BindingFlags.NonPublic | BindingFlags.Instance, null, instance, null) as ToolStrip;
                            if (toolStrip != null)
                                return toolStrip.Equals(this);
                        }
                    }
                }
            }
            catch (Exception) { }
            return false;
        }

        private Boolean ActivateToolStrip()
        {
            try
            {
                Type modalMenuFilterType = typeof(MenuStrip).Assembly.GetType("System.Windows.Forms.ToolStripManager+ModalMenuFilter", false);
                if (modalMenuFilterType != null)
                {
                    PropertyInfo instanceProp = modalMenuFilterType.GetProperty("Instance", BindingFlags.Static | BindingFlags.NonPublic);
                    if (instanceProp != null)
                    {
                        object instance = instanceProp.GetValue(null, null);
                        if (instance != null)
                        {
                            FieldInfo inputFilterQueueField = instance.GetType().GetField("_inputFilterQueue", BindingFlags.NonPublic | BindingFlags.Instance);
                            if (inputFilterQueueField != null)
                            {
                                List<ToolStrip> inputFilterQueue = inputFilterQueueField.GetValue(instance) as List<ToolStrip>;
                                if (inputFilterQueue != null)
                                {
                                    ToolStrip lastToolStrip = inputFilterQueue[inputFilterQueue.Count - 1];
                                    if (inputFilterQueue.Contains(this) && !lastToolStrip.Equals(this))
                                    {
                                        MethodInfo method = typeof(ToolStrip).GetMethod("ClearAllSelections", BindingFlags.NonPublic | BindingFlags.Instance);
                                        if (method != null)
                                            method.Invoke(lastToolStrip, null);
                                        inputFilterQueue.Remove((ToolStrip)this);
                                        inputFilterQueue.Add((ToolStrip)this);
                                        lastToolStrip.Invalidate(true);
                                        return true;
                                    }
                                    else
                                    {
                                        MethodInfo method = typeof(ToolStrip).GetMethod("ClearAllSelections", BindingFlags.NonPublic | BindingFlags.Instance);
                                        if (method != null)
                                            method.Invoke(lastToolStrip, null);
                                        lastToolStrip.Invalidate(true);
#if DEBUG
                                        Debug.WriteLine("###: ActivateToolStrip: Exit");
#endif
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return false;
        }

        #endregion

        #region Start Theme Framework
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        #region Regions
        protected virtual GraphicsPath GetPreferedPath() { return null; }

        private void UpdateBrush(Rectangle paintRect)
        {
            this.b = this.fill.GetBrush(paintRect, this.path);
        }

        private void UpdatePath(Rectangle paintRect)
        {
            this.path = this.GetPreferedPath();
            if (this.path == null)
            {
                if (this.purePath == null)
                    this.UpdateShape();
                this.path = (GraphicsPath)this.purePath.Clone();
                Matrix m = new Matrix();
                m.Rotate(this.rotation, MatrixOrder.Append);
                RectangleF rect = this.path.GetBounds(m);
                float size = Math.Max(rect.Width, rect.Height);
                m.Scale(1 / size, 1 / size, MatrixOrder.Append);
                rect = this.path.GetBounds(m);
                Rectangle r = paintRect;
                if (this.regular)
                {
                    size = Math.Min(r.Width / rect.Width, r.Height / rect.Height);
                    m.Scale(size, size, MatrixOrder.Append);
                }
                else
                {
                    m.Scale(r.Width / rect.Width, r.Height / rect.Height, MatrixOrder.Append);
                }
                rect = this.path.GetBounds(m);
                if (rect.Height > rect.Width)
                    m.Translate((r.Width - rect.Width) / 2 - rect.X, -rect.Y, MatrixOrder.Append);
                else if (rect.Width > rect.Height)
                    m.Translate((-rect.X), (r.Height - rect.Height) / 2 - rect.Y, MatrixOrder.Append);
                else
                    m.Translate((-rect.X), (-rect.Y), MatrixOrder.Append);
                this.path.Transform(m);
            }
            this.UpdateBrush(paintRect);
        }

        private void UpdateShape()
        {
            this.purePath = ShapePathProvider.GetShapePath(this.shape);
        }
        #endregion
        #endregion
    }
}
