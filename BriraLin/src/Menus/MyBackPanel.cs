/*
 * Draws a thin gradient shadow strip across a panel, placed under the KDDM bounds or the top menu
 * when no QCB row of the active host container is visible, and otherwise under the QCB row whose
 * number equals the count of visible rows. UpdateShadow reads the container's row visibility and
 * bounds, picks a target rectangle and transparency, and passes them to UpdatePath. UpdatePath
 * stretches a cached shape path into that rectangle and asks the Fill for a matching brush. Both
 * OnSizeChanged and any OnPaint that finds no brush trigger UpdateShadow, and OnPaint fills the
 * stored path only while shadowEnabled is set.
 */
using System;
using System.Windows.Forms;
using BriraLin.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;
using BriraLin.AppContainer;

namespace BriraLin.Menus
{
    public class MyBackPanel : Panel
    {
        public MyBackPanel()
        {
            // Paint styles are set only outside design mode. ResizeRedraw repaints the whole panel
            // on each resize so the shadow width follows the new size, and UserPaint with
            // AllPaintingInWmPaint and OptimizedDoubleBuffer draws background and shadow into one
            // off-screen buffer during WM_PAINT.
            if (!DesignMode)
            {
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            }
            // For the Shadow Properties
            fillShadow.GradientAngle = 90;
            fillShadow.GradientCenter = 0;
            fillShadow.Style = BriraLin.Common.FillStyle.LinearGradient;
            fillShadow.BlendStyle = BriraLin.Controls.BlendStyles.SolidStart;
            // 150 is only a starting value; UpdateShadow overwrites Transparency with 150 or 220
            // each time it enables the shadow.
            fillShadow.Transparency = 150;
        }

        #region CreateParams  +++++++++++++
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The caption becomes the native window text when the handle is created.
                cp.Caption = "MyBackPanel";
                return cp;
            }
        }
        #endregion

        #region Shadow Properties & UpdateShadow Method yapi geregi burada...

        /// <summary>
        /// pathShadow is the transformed path that gets filled. purePathShadow is the untransformed
        /// shape, built once and cloned on each update so transforms never pile up on the cached
        /// shape.
        /// </summary>
        private GraphicsPath pathShadow = null;
        private GraphicsPath purePathShadow = null;
        private bool allowTopBorder = true;
        private bool allowBottomBorder = false;
        /// <summary>
        /// Stays null until UpdatePath first runs with a usable container; OnPaint treats null as
        /// the sign that no shadow has been computed yet.
        /// </summary>
        private Brush shadowBrush = null;

        private Fill fillShadow = new Fill(BriraLin.Common.FillStyle.Solid);
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Fill FillShadow
        {
            get { return fillShadow; }
            // The setter stores a clone, so later changes to the Fill that was assigned do not
            // reach the panel. The getter returns the live instance, which UpdateShadow changes in
            // place.
            set { fillShadow = (Fill)value.Clone(); }
        }
        /// <summary>
        /// shape, regular and rotation have no setters here, so UpdatePath always maps a Rectangle
        /// shape with no rotation and stretches width and height independently.
        /// </summary>
        private ShapeStyle shape = ShapeStyle.Rectangle;

        private bool regular = false;
        private float rotation = 0;

        public bool AllowTopBorder
        {
            get { return allowTopBorder;}
            set { allowTopBorder = value; }
        }
        public bool AllowBottomBorder
        {
            get { return allowBottomBorder; }
            set { allowBottomBorder = value; }
        }
        /// <summary>
        /// shadowPaintRect holds the last chosen target. shadowEnabled is cleared at the start of
        /// each UpdateShadow that has a container and is set only when a rectangle is chosen, so an
        /// older path and brush are kept but not painted.
        /// </summary>
        private Rectangle shadowPaintRect = Rectangle.Empty;
        private bool shadowEnabled = false;
        /// <summary>
        /// Returns without changes when there is no active container or it has no Manager, so the
        /// previous shadow state stays as it was.
        /// </summary>
        public void UpdateShadow()
        {
            HostUIContainer container = AppRebarManager.Instance.ActiveContainer;
            if (container != null && container.Manager != null)
            {
                // The count, not which rows are visible, picks the branch below: for example,
                // three visible rows select QCBRow3Bounds and QCBRow3MenuInfo.
                int shadowLineCounter = 0;
                XmlUIManager docman = AppRebarManager.Instance.ActiveContainer.Manager; ;
                if (container.QCBRow1Visible) shadowLineCounter++;
                if (container.QCBRow2Visible) shadowLineCounter++;
                if (container.QCBRow3Visible) shadowLineCounter++;
                if (container.QCBRow4Visible) shadowLineCounter++;
                if (container.QCBRow5Visible) shadowLineCounter++;
                if (container.QCBRow6Visible) shadowLineCounter++;
                if (container.QCBRow7Visible) shadowLineCounter++;
                if (container.QCBRow8Visible) shadowLineCounter++;
                if (container.QCBRow9Visible) shadowLineCounter++;
                if (container.QCBRow10Visible) shadowLineCounter++;
                if (container.QCBRow11Visible) shadowLineCounter++;
                if (container.QCBRow12Visible) shadowLineCounter++;
                shadowEnabled = false;
                switch (shadowLineCounter)
                {
                    case 0:
                        shadowEnabled = true;
                        // Each rectangle starts one pixel above the bottom edge of the chosen
                        // bounds, so the strip overlaps that edge. KDDMBounds at Y 40 with Height
                        // 30 and Width 500 give (0, 69, 500, 6). Outside KDDM mode the strip is 5
                        // high at the panel's top and as wide as the top menu.
                        if (container.MenuMode == HostUIContainer.MenuModes.KDDM) { shadowPaintRect = new Rectangle(0, container.KDDMBounds.Y + container.KDDMBounds.Height - 1, container.KDDMBounds.Width, 6); FillShadow.Transparency = 220; }
                        else { shadowPaintRect = new Rectangle(0, 0, container.TopMenuBounds.Width, 5); FillShadow.Transparency = 150; }
                        UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        break;

                    case 1:
                        // A visible row gets a shadow only when the manager reports its menu info
                        // as active; otherwise shadowEnabled stays false and nothing is painted.
                        // Cases 2 to 12 repeat this pattern, each with its own row.
                        if (docman.IsInfoActive(docman.QCBRow1MenuInfo))
                        {
                            shadowEnabled = true;
                            // QCBRow1Bounds of (0, 0, 600, 26) give (0, 25, 600, 6).
                            shadowPaintRect = new Rectangle(0, container.QCBRow1Bounds.Y + container.QCBRow1Bounds.Height - 1, container.QCBRow1Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;

                    case 2:
                        if (docman.IsInfoActive(docman.QCBRow2MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow2Bounds.Y + container.QCBRow2Bounds.Height - 1, container.QCBRow2Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 3:
                        if (docman.IsInfoActive(docman.QCBRow3MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow3Bounds.Y + container.QCBRow3Bounds.Height - 1, container.QCBRow3Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 4:
                        if (docman.IsInfoActive(docman.QCBRow4MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow4Bounds.Y + container.QCBRow4Bounds.Height - 1, container.QCBRow4Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 5:
                        if (docman.IsInfoActive(docman.QCBRow5MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow5Bounds.Y + container.QCBRow5Bounds.Height - 1, container.QCBRow5Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 6:
                        if (docman.IsInfoActive(docman.QCBRow6MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow6Bounds.Y + container.QCBRow6Bounds.Height - 1, container.QCBRow6Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 7:
                        if (docman.IsInfoActive(docman.QCBRow7MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow7Bounds.Y + container.QCBRow7Bounds.Height - 1, container.QCBRow7Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 8:
                        if (docman.IsInfoActive(docman.QCBRow8MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow8Bounds.Y + container.QCBRow8Bounds.Height - 1, container.QCBRow8Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 9:
                        if (docman.IsInfoActive(docman.QCBRow9MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow9Bounds.Y + container.QCBRow9Bounds.Height - 1, container.QCBRow9Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 10:
                        if (docman.IsInfoActive(docman.QCBRow10MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow10Bounds.Y + container.QCBRow10Bounds.Height - 1, container.QCBRow10Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 11:
                        if (docman.IsInfoActive(docman.QCBRow11MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow11Bounds.Y + container.QCBRow11Bounds.Height - 1, container.QCBRow11Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                    case 12:
                        if (docman.IsInfoActive(docman.QCBRow12MenuInfo))
                        {
                            shadowEnabled = true;
                            shadowPaintRect = new Rectangle(0, container.QCBRow12Bounds.Y + container.QCBRow12Bounds.Height - 1, container.QCBRow12Bounds.Width, 6);
                            FillShadow.Transparency = 220;
                            UpdatePath(FillShadow, shadowPaintRect, ref pathShadow, ref purePathShadow, ref shadowBrush);
                        }
                        break;
                }
            }
        }
        #endregion

        #region OnSetBackground

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }
        #endregion

        #region OnSizeChanged + UpdateBrush + UpdatePath + UpdateShape
        /// <summary>
        /// The null check covers paints that happen before any UpdatePath; brush and path are
        /// assigned together there, so a non-null brush implies a path.
        /// </summary>
        internal void PaintShadowGradient(Graphics graphics)
        {
            if (shadowBrush != null)
                graphics.FillPath(shadowBrush, pathShadow);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            // Recomputed before base.OnSizeChanged, so the shadow geometry is already current when
            // SizeChanged handlers run and when the base requests the ResizeRedraw repaint.
            UpdateShadow();
            base.OnSizeChanged(e);
        }
        private void UpdateBrush(Fill fill, Rectangle paintRect, GraphicsPath path, ref Brush brush)
        {
            // The brush depends on paintRect and the transformed path, so it must be rebuilt
            // whenever the path changes; UpdatePath does this as its last step.
            brush = fill.GetBrush(paintRect, path);
        }
        /// <summary>
        /// Maps the cached shape into paintRect on one matrix: rotate, normalise so the larger side
        /// is 1, scale to the target, then translate. For example, bounds of 2 by 1 become 1 by
        /// 0.5, then stretch by 300/1 and 6/0.5 to 300 by 6.
        /// </summary>
        private void UpdatePath(Fill fill, Rectangle paintRect, ref GraphicsPath path, ref GraphicsPath purePath, ref Brush brush)
        {
            // update the shape...
            if (purePath == null)
                UpdateShape(ref purePath);
            // clone the pure path...
            path = (GraphicsPath)purePath.Clone();
            // get the bounds of the path and do stuff...
            Matrix matrix = new Matrix();
            // Every step uses MatrixOrder.Append, so each applies after the earlier ones. The
            // bounds are measured again after each step because rotating and scaling move them.
            matrix.Rotate(rotation, MatrixOrder.Append);
            RectangleF rectBefore = path.GetBounds(matrix);
            float max = Math.Max(rectBefore.Width, rectBefore.Height);
            matrix.Scale(1.0f / max, 1.0f / max, MatrixOrder.Append);
            rectBefore = path.GetBounds(matrix);
            RectangleF rectTarget = paintRect;
            // regular keeps the aspect ratio by using the smaller of the two factors for both
            // axes. Otherwise width and height scale separately to fill the target exactly.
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
            // The shorter direction is centred within the target, and a path as wide as it is tall
            // goes to the origin. In the wide branch the vertical offset also adds rectTarget.Y,
            // so a 300 by 6 target at Y 69 puts the path's top at 69 and its left edge at 0.
            if (rectBefore.Height > rectBefore.Width)
                matrix.Translate((rectTarget.Width - rectBefore.Width) / 2f - rectBefore.X,
                    -rectBefore.Y, MatrixOrder.Append);
            else if (rectBefore.Width > rectBefore.Height)
                matrix.Translate(-rectBefore.X, (rectTarget.Height - rectBefore.Height) / 2f - rectBefore.Y + rectTarget.Y, MatrixOrder.Append);
            else
                matrix.Translate(-rectBefore.X, -rectBefore.Y, MatrixOrder.Append);
            // Only the clone is transformed; purePath keeps its original coordinates for the next
            // update.
            path.Transform(matrix);
            UpdateBrush(fill, paintRect, path, ref brush);
        }
        private void UpdateShape(ref GraphicsPath purePath)
        {
            purePath = ShapePathProvider.GetShapePath(shape);
        }
        #endregion

        #region OnPaint OnWndProc
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!DesignMode)
            {
                // Since UpdateShadow is triggered from OnSizeChanged...
                if (shadowBrush == null)
                {
                    // A null brush means no earlier UpdateShadow produced a shadow, for example
                    // because the container was not ready at resize time. This retries on each
                    // paint until one does.
                    UpdateShadow();
                }
                // shadowEnabled, not the brush, gates painting, so a path left over from an
                // earlier layout is skipped when the current layout has no shadow.
                if (shadowEnabled)
                    PaintShadowGradient(e.Graphics);
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
        #endregion
    }
}
