/*
 * Shows a dashed frame around an area the caller supplies, with a move-up button above the frame's
 * right edge and a move-down button below it, and reports presses through OnSelectorMove. The
 * constructor builds the buttons and scales them to DPI. SetButtonsLocation must then be called
 * with the area. It stores the frame geometry that OnPaint reads and cuts the control's Region
 * down to the buttons plus four border strips, so the rest of the control is not shown.
 * SetButtonsVisibility toggles the buttons and reports whether anything changed.
 */
#region "Imports Statements"

using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using BriraLin.Controls;

#endregion


namespace BriraLin.Dialogs
{
    public class QCBMoveForm : ScrollMoveControl
    {
        #region "Controls"

        internal SharpButton MoveUpButton;
        internal SharpButton MoveDownButton;
        #endregion
        #region "Events"

        /// <summary>
        /// Raised on a button press with the pressed button as sender; subscribers can tell the two
        /// apart by sender or by its Tag, MoveUp or MoveDown.
        /// </summary>
        public event EventHandler OnSelectorMove;

        #endregion
        #region "Fields"

        /// <summary>
        /// Border thickness used for the region strips and for the paint inset; SetButtonsLocation
        /// stores the ceiling of the frame size here.
        /// </summary>
        private float framePenSize = 2F;
        /// <summary>
        /// Stays empty until SetButtonsLocation runs; while it is empty, OnPaint draws no frame.
        /// </summary>
        private Rectangle frameArea = Rectangle.Empty;
        #endregion

        #region "Constructors"

        public QCBMoveForm() : base()
        {
            InitializeComponent();

            // Scaling must follow InitializeComponent, because the designer sets unscaled sizes.
            // SetButtonsLocation later places the buttons using these scaled widths and heights.
            ScaleButton(MoveUpButton);
            ScaleButton(MoveDownButton);
        }

        private static  void ScaleButton(SharpButton button)
        {
            button.Size = new Size(AppContainer.HostUIContainer.ScaleToDpi( button.Width),AppContainer.HostUIContainer.ScaleToDpi(button.Height));
            var margin = button.TextMargin;
            button.TextMargin = new Padding(AppContainer.HostUIContainer.ScaleToDpi(margin.Left),AppContainer.HostUIContainer.ScaleToDpi(margin.Top), AppContainer.HostUIContainer.ScaleToDpi(margin.Right),AppContainer.HostUIContainer.ScaleToDpi(margin.Bottom));
        }
        #endregion

        #region "Public Methods"

        /// <summary>
        /// Worked example at unit scale with 100x45 buttons: moveArea (100,50,200,80) and frameSize
        /// 1.5 give a pen size of 2 and frameArea (96,46,208,88). The up button goes to (204,-1)
        /// and the down button to (204,136).
        /// </summary>
        internal void SetButtonsLocation(Rectangle moveArea,float frameSize)
        {

            this.framePenSize = (int) Math.Ceiling(frameSize);
            this.frameArea = new Rectangle(moveArea.Left - 2 - (int)this.framePenSize, moveArea.Top - 2 - (int)this.framePenSize,
                moveArea.Width + (4 + (int)(this.framePenSize * 2)), moveArea.Height + (4 + (int)(this.framePenSize * 2)));

            if (this.Region != null)
                this.Region.MakeEmpty();

            // Both buttons are right-aligned to the frame and offset by twice the truncated
            // frameSize; the up button sits entirely above the frame's top edge.
            this.MoveUpButton.Location = new Point(this.frameArea.X + this.frameArea.Width - this.MoveUpButton.Width,
                this.frameArea.Y - this.MoveUpButton.Height - (int) frameSize * 2);

            this.MoveDownButton.Location = new Point(this.frameArea.X + this.frameArea.Width - this.MoveDownButton.Width,
                this.frameArea.Y + this.frameArea.Height + (int) frameSize * 2);




            // The region is the union of both button rectangles and four strips, each one pen size
            // plus one pixel thick, along the frame's top, bottom, left and right edges. Clicks
            // and drawing outside these pass through.
            GraphicsPath framePath = new GraphicsPath();
            framePath.AddRectangle(this.MoveUpButton.Bounds);
            framePath.AddRectangle(this.MoveDownButton.Bounds);

            if (this.frameArea != Rectangle.Empty)
            {
                framePath.AddRectangle(new Rectangle(this.frameArea.X + (int) this.framePenSize, this.frameArea.Y, this.frameArea.Width - (int) (this.framePenSize * 2), (int) this.framePenSize + 1));
                framePath.AddRectangle(new Rectangle(this.frameArea.X + (int) this.framePenSize, this.frameArea.Y + this.frameArea.Height - (int) this.framePenSize - 1, this.frameArea.Width - (int) (this.framePenSize * 2), (int) this.framePenSize + 1));
                framePath.AddRectangle(new Rectangle(this.frameArea.X, this.frameArea.Y, (int) this.framePenSize + 1, this.frameArea.Height + 1));
                framePath.AddRectangle(new Rectangle(this.frameArea.X + this.frameArea.Width - (int) this.framePenSize - 1, this.frameArea.Y, (int) this.framePenSize + 1, this.frameArea.Height + 1));
            }

            this.Region = new Region(framePath);
        }

        /// <summary>
        /// Returns true if either button's Visible value changed. Note that the parameter order is
        /// down, then up.
        /// </summary>
        internal bool SetButtonsVisibility(bool moveDownVisible, bool moveUpVisible)
        {
            bool visibilityChanged = false;

            if (this.MoveDownButton.Visible != moveDownVisible)
            {
                this.MoveDownButton.Visible = moveDownVisible;
                visibilityChanged = true;
            }
            if (this.MoveUpButton.Visible != moveUpVisible)
            {
                this.MoveUpButton.Visible = moveUpVisible;
                visibilityChanged = true;
            }

            return visibilityChanged;
        }
        #endregion
        #region "Protected Methods"

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.frameArea != Rectangle.Empty)
            {
                Rectangle rect = new Rectangle(this.frameArea.Left + (int)this.framePenSize,
                    this.frameArea.Top + (int)this.framePenSize, this.frameArea.Width - (int)(this.framePenSize * 2),
                     this.frameArea.Height - (int)(this.framePenSize * 2));

                using (Pen pen = new Pen(Color.Black, this.framePenSize))
                {
                    // The dash width is fixed at 2 here, so framePenSize only affects the inset of
                    // the drawn rectangle, not the line thickness.
                    pen.Width = 2F;

                    pen.DashCap = DashCap.Flat;
                    pen.DashStyle = DashStyle.Custom;
                    pen.DashPattern = new Single[] { 6F, 3F };
                    pen.LineJoin = LineJoin.Round;
                    
                 
                    e.Graphics.DrawRectangle(pen, rect);
                    
                }
            }
        }

        #endregion
        #region "Events"

        private void MoveUpButton_ButtonAreaDown(object sender, MouseEventArgs e)
        {
            if (OnSelectorMove != null)
                OnSelectorMove(this.MoveUpButton, EventArgs.Empty);
        }

        private void MoveDownButton_ButtonAreaDown(object sender, MouseEventArgs e)
        {
            if (OnSelectorMove != null)
                OnSelectorMove(this.MoveDownButton, EventArgs.Empty);
        }
        #endregion

        #region InitalizationCode

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MoveUpButton = new BriraLin.Controls.SharpButton();
            this.MoveDownButton = new BriraLin.Controls.SharpButton();
            this.SuspendLayout();

            // 
            // MoveUpButton
            // 
            this.MoveUpButton.BorderDoubleSize = true;
            this.MoveUpButton.ColorClickFillBlend = new BriraLin.Controls.cBlendItems {
                iColor = new System.Drawing.Color[2] {
                System.Drawing.SystemColors.ControlDark,
                System.Drawing.SystemColors.ControlLight}, iPoint = new float[2] {
                0F,
                1F} };
            this.MoveUpButton.ColorHoverFillBlend = new BriraLin.Controls.cBlendItems {
                iColor = new System.Drawing.Color[2] {
                System.Drawing.SystemColors.ControlDark,
                System.Drawing.SystemColors.ControlLight}, iPoint = new float[2] {
                0F,
                1F} };
            this.MoveUpButton.DesignerSelected = true;
            this.MoveUpButton.ImageIndex = 0;
            this.MoveUpButton.Location = new System.Drawing.Point(475, 12);
            this.MoveUpButton.Name = "MoveUpButton";
            this.MoveUpButton.Size = new System.Drawing.Size(100, 45);
            this.MoveUpButton.TabIndex = 29;
            this.MoveUpButton.Tag = "MoveUp";
            this.MoveUpButton.Text = "Up Arrow - Move Down";
            this.MoveUpButton.TextMargin = new Padding(0,0,0,3);
            this.MoveUpButton.TextSmoothingMode = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.MoveUpButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.MoveUpButton_ButtonAreaDown);
           
            // 
            // MoveDownButton
            // 
            this.MoveDownButton.BorderDoubleSize = true;
            this.MoveDownButton.ColorClickFillBlend = new BriraLin.Controls.cBlendItems {
                iColor = new System.Drawing.Color[2] {
                System.Drawing.SystemColors.ControlDark,
                System.Drawing.SystemColors.ControlLight}, iPoint = new float[2] {
                0F,
                1F} };
            this.MoveDownButton.ColorHoverFillBlend = new BriraLin.Controls.cBlendItems {
                iColor = new System.Drawing.Color[2] {
                System.Drawing.SystemColors.ControlDark,
                System.Drawing.SystemColors.ControlLight}, iPoint = new float[2] {
                0F,
                1F} };
            this.MoveDownButton.DesignerSelected = true;
            this.MoveDownButton.ImageIndex = 0;
            this.MoveDownButton.Location = new System.Drawing.Point(475, 76);
            this.MoveDownButton.Name = "MoveDownButton";
            this.MoveDownButton.Size = new System.Drawing.Size(100, 45);
            this.MoveDownButton.TabIndex = 29;
            this.MoveDownButton.Tag = "MoveDown";
            this.MoveDownButton.Text = "Up Arrow - Move Down";
            this.MoveDownButton.TextMargin = new Padding(0, 5, 0, 0);
            this.MoveDownButton.TextSmoothingMode = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.MoveDownButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.MoveDownButton_ButtonAreaDown);

            // 
            // QCBMoveForm
            // 
            this.BackColor = System.Drawing.SystemColors.Control;

            this.Controls.Add(this.MoveUpButton);
            this.Controls.Add(this.MoveDownButton);

            this.Name = "QCBMoveForm";
            this.Size = new System.Drawing.Size(614, 151);

            this.ResumeLayout(false);
        }
        #endregion

    }
}
