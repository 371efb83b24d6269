using System.Windows.Forms;
using System.Drawing;
using BriraLin.Common;

namespace BriraLin.Controls
{
    public partial class PopupCheckButton
    {
        #region private protected member variables
        private System.ComponentModel.IContainer components = null;
        private DialogPanel ItemPanel;
        public SimpleLabel ItemText;
        public RadioButtonEx CheckButton;
        public SharpButton FKeyButton;
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            cBlendItems FKeyButton_cBlendItems1 = new cBlendItems();
            cBlendItems FKeyButton_cBlendItems2 = new cBlendItems();
            this.ItemPanel = new BriraLin.Controls.DialogPanel();
            this.ItemText = new BriraLin.Controls.SimpleLabel();
            this.CheckButton = new BriraLin.Controls.RadioButtonEx();
            this.FKeyButton = new BriraLin.Controls.SharpButton();
            this.RightPanel.SuspendLayout();
            this.ShadowBox.SuspendLayout();
            this.ItemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemText)).BeginInit();
            this.SuspendLayout();
            // 
            // RightPanel
            // 
            this.RightPanel.Controls.Add(this.ItemPanel);
            this.RightPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            // 
            // ShadowBox
            // 
            this.ShadowBox.Controls.Add(this.FKeyButton);
            this.ShadowBox.Controls.SetChildIndex(this.FKeyButton, 0);
            this.ShadowBox.Controls.SetChildIndex(this.FKeyButton, 0);
            // 
            // ItemPanel
            // 
            this.ItemPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ItemPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.ItemPanel.Controls.Add(this.ItemText);
            this.ItemPanel.Controls.Add(this.CheckButton);
            this.ItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ItemPanel.Location = new System.Drawing.Point(2, 6);
            this.ItemPanel.Name = "ItemPanel";
            this.ItemPanel.Size = new System.Drawing.Size(166, 38);
            this.ItemPanel.TabIndex = 0;
            this.ItemPanel.Tag = "";
            // 
            // ItemText
            // 
            this.ItemText.AutoEllipsis = true;
            this.ItemText.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ItemText.BackColorStart = System.Drawing.SystemColors.Control;
            this.ItemText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemText.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ItemText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ItemText.LayoutLocked = false;
            this.ItemText.Location = new System.Drawing.Point(34, 0);
            this.ItemText.Name = "ItemText";
            this.ItemText.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.ItemText.Size = new System.Drawing.Size(132, 38);
            this.ItemText.TabIndex = 1;
            this.ItemText.Text = "text";
            this.ItemText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ItemText.TransparencyLocked = false;
            // 
            // CheckButton
            // 
            this.CheckButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckButton.EllipseColor = System.Drawing.Color.Transparent;
            this.CheckButton.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.CheckButton.Location = new System.Drawing.Point(0, 0);
            this.CheckButton.Name = "CheckButton";
            this.CheckButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.CheckButton.Size = new System.Drawing.Size(34, 38);
            this.CheckButton.TabIndex = 2;
            this.CheckButton.UseVisualStyleBackColor = false;
            // 
            // FKeyButton
            // 
            this.FKeyButton.BorderDoubleSize = true;
            FKeyButton_cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            FKeyButton_cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.FKeyButton.ColorClickFillBlend = FKeyButton_cBlendItems1;
            FKeyButton_cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            FKeyButton_cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.FKeyButton.ColorHoverFillBlend = FKeyButton_cBlendItems2;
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
            // PopupCheckButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "PopupCheckButton";
            this.RightPanel.ResumeLayout(false);
            this.ShadowBox.ResumeLayout(false);
            this.ItemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemText)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
