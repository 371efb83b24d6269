namespace BriraLin.Controls
{
    partial class DialogCaption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogCaption));
            this.EscButton = new BriraLin.Controls.EscButton();
            this.TextLabel = new BriraLin.Controls.SimpleLabel();
            this.VSeparator1 = new BriraLin.Controls.VSeparator();
            this.VSeparator2 = new BriraLin.Controls.VSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.TextLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VSeparator2)).BeginInit();
            this.SuspendLayout();
            // 
            // EscButton
            // 
            this.EscButton.BackColor = System.Drawing.SystemColors.Control;
            this.EscButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.EscButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.EscButton.BorderSize = BriraLin.Common.BorderSize.Etched;
            this.EscButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.EscButton.EnableHotTracking = true;
            this.EscButton.KeyboardLocked = false;
            this.EscButton.Location = new System.Drawing.Point(0, 0);
            this.EscButton.MouseLocked = false;
            this.EscButton.MouseStillPressed = false;
            this.EscButton.Name = "EscButton";
            this.EscButton.ShowArrow = true;
            this.EscButton.Size = new System.Drawing.Size(65, 45);
            this.EscButton.TabIndex = 0;
            this.EscButton.OnEscClick += new System.EventHandler(this.EscButton_OnEscClick);
            this.EscButton.OnEscMouseClick += new System.EventHandler(this.EscButton_OnEscMouseClick);
            // 
            // TextLabel
            // 
            this.TextLabel.Allow3DText = true;
            this.TextLabel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.TextLabel.BackColorStart = System.Drawing.SystemColors.Control;
            this.TextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextLabel.Fill.GradientAngle = 90F;
            this.TextLabel.Fill.GradientCenter = -0.5F;
            this.TextLabel.Fill.Style = BriraLin.Common.FillStyle.LinearGradient;
            this.TextLabel.Image = ((System.Drawing.Image)(resources.GetObject("TextLabel.Image")));
            this.TextLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TextLabel.LayoutLocked = false;
            this.TextLabel.Location = new System.Drawing.Point(65, 0);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Size = new System.Drawing.Size(517, 45);
            this.TextLabel.TabIndex = 1;
            this.TextLabel.Text = "label1";
            this.TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TextLabel.TransparencyLocked = false;
            this.TextLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextLabel_MouseDown);
            this.TextLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TextLabel_MouseMove);
            this.TextLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TextLabel_MouseUp);
            // 
            // VSeparator1
            // 
            this.VSeparator1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.VSeparator1.BackColorStart = System.Drawing.SystemColors.Control;
            this.VSeparator1.Dock = System.Windows.Forms.DockStyle.Left;
            this.VSeparator1.DoubleSize = true;
            this.VSeparator1.Fill.GradientAngle = 90F;
            this.VSeparator1.Fill.GradientCenter = -0.5F;
            this.VSeparator1.Fill.Style = BriraLin.Common.FillStyle.LinearGradient;
            this.VSeparator1.LayoutLocked = false;
            this.VSeparator1.Location = new System.Drawing.Point(65, 0);
            this.VSeparator1.MinimumSize = new System.Drawing.Size(4, 0);
            this.VSeparator1.Name = "VSeparator1";
            this.VSeparator1.Size = new System.Drawing.Size(4, 45);
            this.VSeparator1.TabIndex = 2;
            this.VSeparator1.TransparencyLocked = false;
            // 
            // VSeparator2
            // 
            this.VSeparator2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.VSeparator2.BackColorStart = System.Drawing.SystemColors.Control;
            this.VSeparator2.Dock = System.Windows.Forms.DockStyle.Left;
            this.VSeparator2.DoubleSize = true;
            this.VSeparator2.Fill.GradientAngle = 90F;
            this.VSeparator2.Fill.GradientCenter = -0.5F;
            this.VSeparator2.Fill.Style = BriraLin.Common.FillStyle.LinearGradient;
            this.VSeparator2.LayoutLocked = false;
            this.VSeparator2.Location = new System.Drawing.Point(69, 0);
            this.VSeparator2.MinimumSize = new System.Drawing.Size(4, 0);
            this.VSeparator2.Name = "VSeparator2";
            this.VSeparator2.Size = new System.Drawing.Size(4, 45);
            this.VSeparator2.TabIndex = 3;
            this.VSeparator2.TransparencyLocked = false;
            // 
            // DialogCaption
            // 
            this.Controls.Add(this.VSeparator2);
            this.Controls.Add(this.VSeparator1);
            this.Controls.Add(this.TextLabel);
            this.Controls.Add(this.EscButton);
            this.Fill.Style = BriraLin.Common.FillStyle.None;
            this.Size = new System.Drawing.Size(582, 45);
            ((System.ComponentModel.ISupportInitialize)(this.TextLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VSeparator2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private EscButton EscButton;
        private SimpleLabel TextLabel;
        private VSeparator VSeparator1;
        private VSeparator VSeparator2;
    }
}
