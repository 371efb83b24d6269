/*
 * Provides a MenuStrip that uses a MyUIRenderer, plus two internal helpers, PaintGradient and
 * PaintShadowGradient. These set a Fill's colours, map a cached shape path into a target rectangle
 * and fill it with that Fill's brush. Several members reach non-public ToolStrip members through
 * reflection and return false or do nothing when a lookup finds nothing or a call throws. When Tag
 * holds a TagInfo, layout removes repeated overflow items and the preferred height snaps to whole
 * rows of the container's toolbar height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;
using System.Drawing.Drawing2D;
using BriraLin.Controls;
using Microsoft.VisualBasic;
using System.IO;
using System.Reflection;
using BriraLin.AppContainer;

namespace BriraLin.Menus
{
    public class MyMenuStrip : MenuStrip
    {
        public MyMenuStrip() : base()
        {
            // Renderer is replaced right after RenderMode so that ColorTable can cast it to
            // MyUIRenderer. Assigning a renderer of another type later makes ColorTable throw
            // InvalidCastException.
            RenderMode = ToolStripRenderMode.Professional;
            Renderer = new MyUIRenderer();
            CanOverflow = true;
            // BackColorEnd starts as the BackColor at construction time and does not follow later
            // BackColor changes.
            backColorEnd = this.BackColor;

            // For the Background Gradient
            fillBackground.GradientAngle = 90;
            // The background gradient runs at 90 degrees with a negative centre. The shadow uses
            // the same angle with SolidStart blending and transparency 150; both get their colours
            // at paint time.
            fillBackground.GradientCenter = -0.5f;
            fillBackground.Style = BriraLin.Common.FillStyle.LinearGradient;
            fillBackground.BlendStyle = BriraLin.Controls.BlendStyles.General;
            // For the Shadow Properties
            fillShadow.GradientAngle = 90;
            fillShadow.GradientCenter = 0;
            fillShadow.Style = BriraLin.Common.FillStyle.LinearGradient;
            fillShadow.BlendStyle = BriraLin.Controls.BlendStyles.SolidStart;
            fillShadow.Transparency = 150;
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region Backgroung Painting
        /// <summary>
        /// Each fill keeps a pure path built once from the shape, plus a transformed path and brush
        /// that are rebuilt on every paint call.
        /// </summary>
        private Brush backgroundBrush = null;
        private Brush shadowBrush = null;
        private GraphicsPath pathBackground = null;
        private GraphicsPath purePathBackground = null;
        private GraphicsPath pathShadow = null;
        private GraphicsPath purePathShadow = null;
        #endregion
        #region BackgroundFills & BackColorStyle

        private Color backColorEnd;
        private Fill fillBackground = new Fill(BriraLin.Common.FillStyle.Solid);
        private Fill fillShadow = new Fill(BriraLin.Common.FillStyle.Solid);

        public MyMenuStripColorTable ColorTable
        {
            get { return (MyMenuStripColorTable)((MyUIRenderer)Renderer).ColorTable; }
        }

        /// <summary>
        /// A value above zero makes PaintGradient derive both colours from colorStart. Zero or a
        /// negative value uses the start and end colours passed in.
        /// </summary>
        private int ligthPercent = 0;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int LigthPercent
        {
            get { return ligthPercent; }
            set { ligthPercent = value; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Fill FillBackground
        {
            get { return fillBackground; }
            // The setter stores a clone, so the strip never shares the assigned Fill; the getter
            // returns the live instance that the paint helpers change.
            set { fillBackground = (Fill)value.Clone(); }
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Fill FillShadow
        {
            get { return fillShadow; }
            set { fillShadow = (Fill)value.Clone(); }
        }
        public Color BackColorEnd
        {
            get { return backColorEnd; }
            set { backColorEnd = value; }
        }
        #endregion
        #region Shape & Shadow Properties
        /// <summary>
        /// These have no setters, so UpdatePath always maps an unrotated Rectangle shape, stretched
        /// separately in width and height.
        /// </summary>
        private ShapeStyle shape = ShapeStyle.Rectangle;
        private bool regular = false;
        private float rotation = 0;
        #endregion

        #region DialogOpened, Get Method for std xtra

        private bool dialogOpened = false;
        public bool DialogOpened
        {
            get { return dialogOpened; }
            // Setting the property repaints the strip at once through Refresh, even when the value
            // is unchanged.
            set { dialogOpened = value; Refresh(); }
        }
        #endregion

        #region ClearSelection Method

        public void ClearSelection()
        {
            try
            {
                // Looked up on typeof(ToolStrip) with NonPublic and Instance because the method is
                // not public. A missing method or any exception from Invoke leaves the selection
                // as it was.
                MethodInfo clearAllSelectionsInfo = typeof(ToolStrip).GetMethod("ClearAllSelections", BindingFlags.NonPublic | BindingFlags.Instance);
                if (clearAllSelectionsInfo != null)
                    clearAllSelectionsInfo.Invoke(this, null);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Paint and Path&Brush Methods

        internal void PaintGradient(Graphics graphics, Rectangle paintRect,
            Color colorStart, Color colorEnd)
        {
            // Background Properties by Gradient
            if (ligthPercent > 0)
            {
                // With LigthPercent set, Color2 is colorStart and Color1 is colorStart lightened
                // by HSLColor.Light, and colorEnd plays no part. The HSLColor is disposed after
                // the conversion to Color.
                this.FillBackground.Color2 = colorStart;
                using (HSLColor c = new HSLColor(colorStart))
                {
                    c.Light(ligthPercent);
                    this.FillBackground.Color1 = (Color)c;
                }
            }
            else
            {
                // Colours are written into the live Fill before UpdatePath because UpdatePath
                // builds the brush from that Fill.
                this.FillBackground.Color1 = colorStart;
                this.FillBackground.Color2 = colorEnd;
            }

            // Update the Path and Brush
            UpdatePath(FillBackground, paintRect, ref pathBackground, ref purePathBackground, ref backgroundBrush);

            // Actual Painting Process of the Background
            if (backgroundBrush != null)
                graphics.FillPath(backgroundBrush, pathBackground);
        }

        internal void PaintShadowGradient(Graphics graphics, Rectangle paintRect,
            Color colorStart, Color colorEnd, bool drawShadow)
        {
            // Shadow Properties by Gradient
            FillShadow.Color1 = Color.Black;
            FillShadow.Color2 = colorStart;
            // The height is fixed at 5 regardless of paintRect's height: paintRect (0, 0, 800, 24)
            // gives (0, 0, 800, 5), filled from black to colorStart.
            Rectangle rect = new Rectangle(paintRect.X, paintRect.Y, paintRect.Width, 5);

            // Update the Path and Brush
            UpdatePath(FillShadow, rect, ref pathShadow, ref purePathShadow, ref shadowBrush);

            // Actual Painting Process of the Background
            if (shadowBrush != null)
                graphics.FillPath(shadowBrush, pathShadow);
        }

        #endregion

        #region Base Overrides
        /// <summary>
        /// RestorePreviousFocus()...
        /// </summary>
        /// <returns></returns>
        public bool RestorePreviousFocus()
        {
            // Searched on the runtime type with public and non-public flags. Returns true only
            // when the method is found and Invoke completes, and false when it is missing or the
            // call throws.
            MethodInfo m = this.GetType().GetMethod("RestoreFocusInternal", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
            if (m != null)
            {
                try
                {
                    m.Invoke(this, null);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// For the Solution of the Double Click on Menus...
        /// </summary>
        public bool MenuAutoExpand
        {
            get
            {
                // The getter yields false when the non-public property is absent or reading it
                // throws; the setter does nothing in the same cases.
                PropertyInfo p = typeof(ToolStrip).GetProperty("MenuAutoExpand", BindingFlags.Instance | BindingFlags.NonPublic);
                if (p != null)
                {
                    try
                    {
                        return (bool)p.GetValue(this, null);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                return false;
            }
            set
            {
                PropertyInfo p = typeof(ToolStrip).GetProperty("MenuAutoExpand", BindingFlags.Instance | BindingFlags.NonPublic);
                if (p != null)
                {
                    try
                    {
                        p.SetValue(this, value, null);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        protected override void SetDisplayedItems()
        {
            // The base layout runs first, so the overflow collection is already filled before
            // repeats are pruned.
            base.SetDisplayedItems();

            if (this.Tag is TagInfo)
            {
                TagInfo info = (TagInfo)Tag;
                if (info.ItemInfo.InfoType == UIItemInfoTypes.Menu && info.ItemInfo.UICommand != null)
                {
                    // Only QCB, Menu and KDDM command types are pruned; for other tags the
                    // overflow list stays as the base built it.
                    if (info.ItemInfo.UICommand.Type == HostUICommandTypes.QCB || info.ItemInfo.UICommand.Type == HostUICommandTypes.Menu
                        || info.ItemInfo.UICommand.Type == HostUICommandTypes.KDDM)
                    {
                        try
                        {
                            PropertyInfo ovf = typeof(ToolStrip).GetProperty("OverflowItems", BindingFlags.NonPublic |
                                                                                                BindingFlags.Instance |
                                                                                                BindingFlags.Public);
                            if (ovf != null)
                            {
                                ToolStripItemCollection items = ovf.GetValue(this, null) as ToolStripItemCollection;
                                // A list of fewer than two items cannot contain a repeat, so the
                                // scan is skipped.
                                if (items != null && items.Count > 1)
                                {
                                    ToolStripItem myItem;

                                    List<ToolStripItem> rep = new List<ToolStripItem>();
                                    List<ToolStripItem> removList = new List<ToolStripItem>();
                                    // rep keeps the first sighting of each item, and removList
                                    // gets one entry per extra occurrence. For example, [A, B, A,
                                    // C, B] gives removList [A, B], and one removal per entry
                                    // leaves each item exactly once. Removal waits until after the
                                    // scan so the loop index is not disturbed.
                                    for (int i = 0; i < items.Count; i++)
                                    {
                                        myItem = items[i];
                                        if (!rep.Contains(myItem))
                                            rep.Add(myItem);
                                        else
                                            removList.Add(myItem);
                                    }
                                    foreach (ToolStripItem j in removList)
                                        items.Remove(j);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For the ProcessDialogKey(System.Windows.Forms.Keys keyData) method...
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool b = base.ProcessDialogKey(keyData);
            if (keyData == Keys.Escape)
            {
            }
            return b;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // Snaps the preferred height to whole rows of the toolbar height minus the vertical
            // padding. For example, base height 60, padding 4 and ToolbarHeight 27 give rows of
            // 23: 56 / 23 = 2, so the height becomes 46 + 4 = 50.
            Size size = base.GetPreferredSize(proposedSize);

            if (Tag is TagInfo)
            {
                TagInfo info = (TagInfo)Tag;
                if (info.ItemInfo != null)
                {
                    int toolbarHeight;
                    // KDDM commands use the container's KDDMToolbarHeight; every other command,
                    // including a missing UICommand, uses ToolbarHeight.
                    if (info.ItemInfo.UICommand != null && info.ItemInfo.UICommand.Type == HostUICommandTypes.KDDM)
                        toolbarHeight = info.ItemInfo.Manager.Container.KDDMToolbarHeight;
                    else
                        toolbarHeight = info.ItemInfo.Manager.Container.ToolbarHeight;

                    int Padding2 = this.Padding.Top + this.Padding.Bottom;
                    int rowCount = (size.Height - Padding2) / (toolbarHeight - Padding2);
                    // If the base height is less than one row, rowCount is 0 and the base height
                    // is kept unchanged.
                    if (rowCount > 0)
                    {
                        size.Height = rowCount * (toolbarHeight - Padding2);
                        size.Height += Padding2;
                    }
                }
            }
            return size;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }
        protected override void OnMouseUp(MouseEventArgs mea)
        {
            base.OnMouseUp(mea);
            // base.OnMouseUp runs first. Only direct Items are visited, so MyToolStripMenuItem
            // entries inside drop-downs do not get EndMousePress here.
            foreach (ToolStripItem item in this.Items)
            {
                if (item is MyToolStripMenuItem)
                    ((MyToolStripMenuItem)item).EndMousePress();
            }
        }

        private void UpdateBrush(Fill fill, Rectangle paintRect,
            GraphicsPath path, ref Brush brush)
        {
            // The brush depends on both paintRect and the transformed path, so UpdatePath calls
            // this only after the transform.
            brush = fill.GetBrush(paintRect, path);
        }
        /// <summary>
        /// Clones the cached shape, then on one matrix rotates, normalises the larger side to 1,
        /// scales to paintRect and translates. For example, bounds of 2 by 1 become 1 by 0.5, then
        /// stretch by 800/1 and 5/0.5 to 800 by 5.
        /// </summary>
        private void UpdatePath(Fill fill, Rectangle paintRect,
            ref GraphicsPath path, ref GraphicsPath purePath, ref Brush brush)
        {
            // update the shape...
            if (purePath == null)
                UpdateShape(ref purePath);

            // clone the pure path...
            path = (GraphicsPath)purePath.Clone();

            // get the bounds of the path and do stuff...
            Matrix matrix = new Matrix();
            matrix.Rotate(rotation, MatrixOrder.Append);
            RectangleF rectBefore = path.GetBounds(matrix);

            float max = Math.Max(rectBefore.Width, rectBefore.Height);

            matrix.Scale(1.0f / max, 1.0f / max, MatrixOrder.Append);
            rectBefore = path.GetBounds(matrix);

            RectangleF rectTarget = paintRect;

            // regular keeps the aspect ratio by using the smaller of the two factors; otherwise
            // each axis is scaled to fill the target exactly.
            if (regular)
            {
                max = Math.Min(rectTarget.Width / rectBefore.Width,
                                 rectTarget.Height / rectBefore.Height);

                matrix.Scale(max, max, MatrixOrder.Append);
            }
            else
            {
                matrix.Scale(rectTarget.Width / rectBefore.Width,
                    rectTarget.Height / rectBefore.Height, MatrixOrder.Append);
            }

            rectBefore = path.GetBounds(matrix);

            // The path's top-left is moved to the origin, and the shorter direction is centred
            // within the target's size; a path as wide as it is tall is only moved to the origin.
            if (rectBefore.Height > rectBefore.Width)
                matrix.Translate((rectTarget.Width - rectBefore.Width) / 2f - rectBefore.X,
                    -rectBefore.Y, MatrixOrder.Append);
            else if (rectBefore.Width > rectBefore.Height)
                matrix.Translate(-rectBefore.X,
                    (rectTarget.Height - rectBefore.Height) / 2f - rectBefore.Y, MatrixOrder.Append);
            else
                matrix.Translate(-rectBefore.X, -rectBefore.Y, MatrixOrder.Append);

            // Only the clone is transformed; purePath keeps its original coordinates for the next
            // call.
            path.Transform(matrix);
            UpdateBrush(fill, paintRect, path, ref brush);
        }
        private void UpdateShape(ref GraphicsPath purePath)
        {
            // Called only while purePath is still null, so ShapePathProvider is asked once per
            // path field.
            purePath = ShapePathProvider.GetShapePath(shape);
        }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Win32.WM_LBUTTONDOWN)
            {
            }

            base.WndProc(ref m);
        }
        #endregion
    }
}
