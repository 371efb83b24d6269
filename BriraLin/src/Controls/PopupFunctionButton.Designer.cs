namespace BriraLin.Controls
{
    partial class PopupFunctionButton
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            this.ItemPanel = new BriraLin.Controls.DialogPanel();
            this.ItemText = new BriraLin.Controls.SimpleLabel();
            this.StatusText = new BriraLin.Controls.SimpleLabel();
            this.ImagePictureBox = new System.Windows.Forms.PictureBox();
            this.FKeyButton = new BriraLin.Controls.SharpButton();
            this.RightPanel.SuspendLayout();
            this.ShadowBox.SuspendLayout();
            this.ItemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // RightPanel
            // 
            this.RightPanel.Controls.Add(this.ItemPanel);
            this.RightPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.RightPanel.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            // 
            // ShadowBox
            // 
            this.ShadowBox.Controls.Add(this.FKeyButton);
            // 
            // ItemPanel
            // 
            this.ItemPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ItemPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.ItemPanel.Controls.Add(this.ItemText);
            this.ItemPanel.Controls.Add(this.StatusText);
            this.ItemPanel.Controls.Add(this.ImagePictureBox);
            this.ItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ItemPanel.InnerBorderColor = System.Drawing.Color.Black;
            this.ItemPanel.Location = new System.Drawing.Point(2, 6);
            this.ItemPanel.Name = "ItemPanel";
            this.ItemPanel.OuterBorderColor = System.Drawing.Color.Black;
            this.ItemPanel.Size = new System.Drawing.Size(162, 38);
            this.ItemPanel.TabIndex = 0;
            this.ItemPanel.Tag = "";
            // 
            // ItemText
            // 
            this.ItemText.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ItemText.BackColorStart = System.Drawing.SystemColors.Control;
            this.ItemText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemText.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ItemText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ItemText.LayoutLocked = false;
            this.ItemText.Location = new System.Drawing.Point(42, 0);
            this.ItemText.Name = "ItemText";
            this.ItemText.Size = new System.Drawing.Size(120, 18);
            this.ItemText.TabIndex = 1;
            this.ItemText.Text = "text";
            this.ItemText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ItemText.TransparencyLocked = false;
            // 
            // StatusText
            // 
            this.StatusText.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.StatusText.BackColorStart = System.Drawing.SystemColors.Control;
            this.StatusText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusText.Fill.Style = BriraLin.Common.FillStyle.None;
            this.StatusText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.StatusText.LayoutLocked = false;
            this.StatusText.Location = new System.Drawing.Point(42, 18);
            this.StatusText.Name = "StatusText";
            this.StatusText.Size = new System.Drawing.Size(120, 20);
            this.StatusText.TabIndex = 2;
            this.StatusText.Text = "status";
            this.StatusText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.StatusText.TransparencyLocked = false;
            // 
            // ImagePictureBox
            // 
            this.ImagePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.ImagePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImagePictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.ImagePictureBox.Location = new System.Drawing.Point(0, 0);
            this.ImagePictureBox.Name = "ImagePictureBox";
            this.ImagePictureBox.Size = new System.Drawing.Size(42, 38);
            this.ImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImagePictureBox.TabIndex = 0;
            this.ImagePictureBox.TabStop = false;
            // 
            // FKeyButton
            // 
            this.FKeyButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.FKeyButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.FKeyButton.ColorHoverFillBlend = cBlendItems2;
            this.FKeyButton.DesignerSelected = false;
            this.FKeyButton.FillTypeAngle = 0F;
            this.FKeyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.FKeyButton.ImageIndex = 0;
            this.FKeyButton.ImageSize = new System.Drawing.Size(20, 20);
            this.FKeyButton.Location = new System.Drawing.Point(5, 6);
            this.FKeyButton.Name = "FKeyButton";
            this.FKeyButton.Size = new System.Drawing.Size(40, 38);
            this.FKeyButton.TabIndex = 30;
            this.FKeyButton.Tag = "";
            this.FKeyButton.Text = "F";
            // 
            // PopupFunctionButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "PopupFunctionButton";
            this.RightPanel.ResumeLayout(false);
            this.ShadowBox.ResumeLayout(false);
            this.ItemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagePictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DialogPanel ItemPanel;
        public SimpleLabel ItemText;
        public SimpleLabel StatusText;
        public System.Windows.Forms.PictureBox ImagePictureBox;
        private BriraLin.Controls.SharpButton FKeyButton;
    }
}
