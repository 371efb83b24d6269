using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.AppContainer;

namespace BriraLin.Controls
{
    partial class OptionSelectorLeftControl
    {
        private System.ComponentModel.IContainer components = null;

        private DialogPanel selectorPanel;
        private DialogPanel selectorPanel1;
        private SimpleLabel selectorLabel1;
        private ShadowBox SelectorBox;
        private SharpButton SelectorButton;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionSelectorLeftControl));
            cBlendItems clickFillBlend = new cBlendItems();
            cBlendItems hoverFillBlend = new cBlendItems();
            this.selectorPanel = new DialogPanel();
            this.selectorPanel1 = new DialogPanel();
            this.selectorLabel1 = new SimpleLabel();
            this.SelectorBox = new ShadowBox();
            this.SelectorButton = new SharpButton();
            this.selectorPanel.SuspendLayout();
            this.selectorPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectorLabel1)).BeginInit();
            this.SelectorBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectorPanel
            // 
            this.selectorPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.selectorPanel.BackColor = SystemColors.Control;
            this.selectorPanel.BackColorEnd = SystemColors.ControlDark;
            this.selectorPanel.BackColorStart = SystemColors.Control;
            this.selectorPanel.BorderAppearance = BorderAppearance.Left | BorderAppearance.Right | BorderAppearance.Top | BorderAppearance.Bottom;
            this.selectorPanel.Controls.Add(this.selectorPanel1);
            this.selectorPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.selectorPanel.Location = new Point(99, 28);
            this.selectorPanel.Margin = new Padding(6);
            this.selectorPanel.Name = "selectorPanel";
            this.selectorPanel.Padding = new Padding(0, 0, 0, 0);
            this.selectorPanel.Size = new Size(154, 31);
            this.selectorPanel.TabIndex = 204;
            // 
            // selectorPanel1
            // 
            this.selectorPanel1.BackColorEnd = SystemColors.ControlDark;
            this.selectorPanel1.BackColorStart = SystemColors.Control;
            this.selectorPanel1.BorderAppearance = BorderAppearance.Bottom;
            this.selectorPanel1.Controls.Add(this.selectorLabel1);
            this.selectorPanel1.Dock = DockStyle.Top;
            this.selectorPanel1.Fill.Style = BriraLin.Common.FillStyle.None;
            this.selectorPanel1.Location = new Point(1, 1);
            this.selectorPanel1.Margin = new Padding(6);
            this.selectorPanel1.Name = "selectorPanel1";
            this.selectorPanel1.Padding = new Padding(0, 0, 0, 0);
            this.selectorPanel1.Size = new Size(152, 30);
            this.selectorPanel1.TabIndex = 0;
            // 
            // selectorLabel1
            // 
            this.selectorLabel1.BackColorEnd = SystemColors.ControlDark;
            this.selectorLabel1.BackColorStart = SystemColors.Control;
            this.selectorLabel1.Dock = DockStyle.Fill;
            this.selectorLabel1.Fill.Style = BriraLin.Common.FillStyle.None;
            this.selectorLabel1.ForeColor = SystemColors.WindowText;
            this.selectorLabel1.LayoutLocked = false;
            this.selectorLabel1.Location = new Point(0, 0);
            this.selectorLabel1.Margin = new Padding(6, 0, 6, 0);
            this.selectorLabel1.Name = "selectorLabel1";
            this.selectorLabel1.Size = new Size(152, 29);
            this.selectorLabel1.TabIndex = 0;
            this.selectorLabel1.Tag = "0";
            this.selectorLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.selectorLabel1.TransparencyLocked = false;
            // 
            // SelectorBox
            // 
            this.SelectorBox.Controls.Add(this.SelectorButton);
            this.SelectorBox.Location = new Point(0, 0);
            this.SelectorBox.Margin = new Padding(6);
            this.SelectorBox.Name = "SelectorBox";
            this.SelectorBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.SelectorBox.ShadowHeight = 10;
            this.SelectorBox.ShadowOffset = ((PointF)(resources.GetObject("SelectorBox.ShadowOffset")));
            this.SelectorBox.ShadowOn = true;
            this.SelectorBox.ShadowScale = ((PointF)(resources.GetObject("SelectorBox.ShadowScale")));
            this.SelectorBox.Size = new Size(97, 87);
            this.SelectorBox.TabIndex = 203;
            this.SelectorBox.OnBeforePaint += new BeforePaint_EventHandler(this.SelectorBox_OnBeforePaint);
            // 
            // SelectorButton
            // 
            this.SelectorButton.BackColor = Color.Transparent;
            this.SelectorButton.BorderDoubleSize = true;
            clickFillBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            clickFillBlend.iPoint = new float[] { 0f, 1f };
            this.SelectorButton.ColorClickFillBlend = clickFillBlend;
            hoverFillBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            hoverFillBlend.iPoint = new float[] { 0f, 1f };
            this.SelectorButton.ColorHoverFillBlend = hoverFillBlend;
            this.SelectorButton.DesignerSelected = false;
            this.SelectorButton.FillTypeAngle = 0f;
            this.SelectorButton.ImageIndex = 0;
            this.SelectorButton.Location = new Point(28, 23);
            this.SelectorButton.Margin = new Padding(6);
            this.SelectorButton.Name = "SelectorButton";
            this.SelectorButton.Size = new Size(50, 40);
            this.SelectorButton.TabIndex = 0;
            this.SelectorButton.Tag = "";
            this.SelectorButton.Text = "F";
            this.SelectorButton.TextMargin = new Padding(3);
            this.SelectorButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SelectorButton_ClickButtonArea);
            // 
            // OptionSelectorLeftControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.selectorPanel);
            this.Controls.Add(this.SelectorBox);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "OptionSelectorLeftControl";
            this.Padding = new Padding(4, 0, 4, 0);
            this.Size = new Size(255, 87);
            this.selectorPanel.ResumeLayout(false);
            this.selectorPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectorLabel1)).EndInit();
            this.SelectorBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
