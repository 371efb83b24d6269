using BriraLin.Common;
using BriraLin.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    partial class FontDialog
    {
        private void InitializeComponentPart4()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FontDialog));
            cBlendItems cBlendItems11 = new cBlendItems();
            cBlendItems cBlendItems12 = new cBlendItems();
            cBlendItems cBlendItems13 = new cBlendItems();
            cBlendItems cBlendItems14 = new cBlendItems();
            cBlendItems cBlendItems15 = new cBlendItems();
            cBlendItems cBlendItems16 = new cBlendItems();
            cBlendItems cBlendItems17 = new cBlendItems();
            cBlendItems cBlendItems18 = new cBlendItems();
            cBlendItems cBlendItems19 = new cBlendItems();
            cBlendItems cBlendItems20 = new cBlendItems();
            cBlendItems11.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {
        0F,
        1F};
            F10KerningButton.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {
        0F,
        1F};
            F10KerningButton.ColorHoverFillBlend = cBlendItems12;
            F10KerningButton.DesignerSelected = false;
            F10KerningButton.FillTypeAngle = 0F;
            F10KerningButton.Font = new Font("Arial", 10F);
            F10KerningButton.ImageIndex = 0;
            F10KerningButton.Location = new Point(4, 1);
            F10KerningButton.Name = "F10KerningButton";
            F10KerningButton.Shape = BriraLin.Controls.ButtonBase.eShape.Rectangle;
            F10KerningButton.Size = new Size(45, 40);
            F10KerningButton.TabIndex = 0;
            F10KerningButton.Tag = "F10Kerning";
            F10KerningButton.Text = "F10";
            F10KerningButton.TextAlign = ContentAlignment.MiddleLeft;
            F10KerningButton.TextMargin = new Padding(9, 3, 3, 3);
            F10KerningButton.ButtonAreaDown += KerningButtonDown;
            // 
            // spacingPanel
            // 
            spacingPanel.BackColor = SystemColors.Control;
            spacingPanel.BackColorEnd = SystemColors.ControlDark;
            spacingPanel.BackColorStart = SystemColors.Control;
            spacingPanel.BorderAppearance = BorderAppearance.All;
            spacingPanel.Controls.Add(this.spacingPanel3);
            spacingPanel.Controls.Add(this.spacingPanel2);
            spacingPanel.Controls.Add(this.spacingPanel1);
            spacingPanel.Fill.Style = FillStyle.None;
            spacingPanel.Location = new Point(767, 108);
            spacingPanel.Margin = new Padding(6);
            spacingPanel.Name = "spacingPanel";
            spacingPanel.Padding = new Padding(0, 0, 0, 0);
            spacingPanel.Size = new Size(150, 91);
            spacingPanel.TabIndex = 171;
            // 
            // spacingPanel3
            // 
            spacingPanel3.BackColorEnd = SystemColors.ControlDark;
            spacingPanel3.BackColorStart = SystemColors.Control;
            spacingPanel3.BorderAppearance = BorderAppearance.None;
            spacingPanel3.Controls.Add(this.spacingLabel3);
            spacingPanel3.Dock = DockStyle.Fill;
            spacingPanel3.Fill.Style = FillStyle.None;
            spacingPanel3.Location = new Point(1, 61);
            spacingPanel3.Margin = new Padding(6);
            spacingPanel3.Name = "spacingPanel3";
            spacingPanel3.Padding = new Padding(0, 0, 0, 0);
            spacingPanel3.Size = new Size(148, 30);
            spacingPanel3.TabIndex = 2;
            // 
            // spacingLabel3
            // 
            spacingLabel3.BackColorEnd = SystemColors.ControlDark;
            spacingLabel3.BackColorStart = SystemColors.Control;
            spacingLabel3.Dock = DockStyle.Fill;
            spacingLabel3.Fill.Color1 = SystemColors.Control;
            spacingLabel3.Fill.Color2 = SystemColors.ControlDark;
            spacingLabel3.Fill.Style = FillStyle.None;
            spacingLabel3.ForeColor = SystemColors.WindowText;
            spacingLabel3.LayoutLocked = false;
            spacingLabel3.Location = new Point(0, 0);
            spacingLabel3.Margin = new Padding(6, 0, 6, 0);
            spacingLabel3.Name = "spacingLabel3";
            spacingLabel3.Size = new Size(148, 29);
            spacingLabel3.TabIndex = 1;
            spacingLabel3.Tag = "2";
            spacingLabel3.Text = "Condensed";
            spacingLabel3.TextAlign = ContentAlignment.MiddleCenter;
            spacingLabel3.TransparencyLocked = false;
            spacingLabel3.Click += CharactersSpacingClick;
            // 
            // spacingPanel2
            // 
            spacingPanel2.BackColorEnd = SystemColors.ControlDark;
            spacingPanel2.BackColorStart = SystemColors.Control;
            spacingPanel2.BorderAppearance = BorderAppearance.Bottom;
            spacingPanel2.Controls.Add(this.spacingLabel2);
            spacingPanel2.Dock = DockStyle.Top;
            spacingPanel2.Fill.Style = FillStyle.None;
            spacingPanel2.Location = new Point(1, 31);
            spacingPanel2.Margin = new Padding(6);
            spacingPanel2.Name = "spacingPanel2";
            spacingPanel2.Padding = new Padding(0, 0, 0, 0);
            spacingPanel2.Size = new Size(148, 30);
            spacingPanel2.TabIndex = 1;
            // 
            // spacingLabel2
            // 
            spacingLabel2.BackColorEnd = SystemColors.ControlDark;
            spacingLabel2.BackColorStart = SystemColors.Control;
            spacingLabel2.Dock = DockStyle.Fill;
            spacingLabel2.Fill.Color1 = SystemColors.Control;
            spacingLabel2.Fill.Color2 = SystemColors.ControlDark;
            spacingLabel2.Fill.Style = FillStyle.None;
            spacingLabel2.ForeColor = SystemColors.WindowText;
            spacingLabel2.LayoutLocked = false;
            spacingLabel2.Location = new Point(0, 0);
            spacingLabel2.Margin = new Padding(6, 0, 6, 0);
            spacingLabel2.Name = "spacingLabel2";
            spacingLabel2.Size = new Size(148, 29);
            spacingLabel2.TabIndex = 1;
            spacingLabel2.Tag = "1";
            spacingLabel2.Text = "Expanded";
            spacingLabel2.TextAlign = ContentAlignment.MiddleCenter;
            spacingLabel2.TransparencyLocked = false;
            spacingLabel2.Click += CharactersSpacingClick;
            // 
            // spacingPanel1
            // 
            spacingPanel1.BackColorEnd = SystemColors.ControlDark;
            spacingPanel1.BackColorStart = SystemColors.Control;
            spacingPanel1.BorderAppearance = BorderAppearance.Bottom;
            spacingPanel1.Controls.Add(this.spacingLabel1);
            spacingPanel1.Dock = DockStyle.Top;
            spacingPanel1.Fill.Style = FillStyle.None;
            spacingPanel1.Location = new Point(1, 1);
            spacingPanel1.Margin = new Padding(6);
            spacingPanel1.Name = "spacingPanel1";
            spacingPanel1.Padding = new Padding(0, 0, 0, 0);
            spacingPanel1.Size = new Size(148, 30);
            spacingPanel1.TabIndex = 0;
            // 
            // spacingLabel1
            // 
            spacingLabel1.BackColorEnd = SystemColors.ControlDark;
            spacingLabel1.BackColorStart = SystemColors.Control;
            spacingLabel1.Dock = DockStyle.Fill;
            spacingLabel1.Fill.Color1 = SystemColors.Control;
            spacingLabel1.Fill.Color2 = SystemColors.ControlDark;
            spacingLabel1.Fill.Style = FillStyle.None;
            spacingLabel1.ForeColor = SystemColors.WindowText;
            spacingLabel1.LayoutLocked = false;
            spacingLabel1.Location = new Point(0, 0);
            spacingLabel1.Margin = new Padding(6, 0, 6, 0);
            spacingLabel1.Name = "spacingLabel1";
            spacingLabel1.Size = new Size(148, 29);
            spacingLabel1.TabIndex = 0;
            spacingLabel1.Tag = "0";
            spacingLabel1.Text = "Normal";
            spacingLabel1.TextAlign = ContentAlignment.MiddleCenter;
            spacingLabel1.TransparencyLocked = false;
            spacingLabel1.Click += CharactersSpacingClick;
            // 
            // F2SpacingBox
            // 
            F2SpacingBox.Controls.Add(this.F2SpacingButton);
            F2SpacingBox.Location = new Point(744, 12);
            F2SpacingBox.Margin = new Padding(6);
            F2SpacingBox.Name = "F2SpacingBox";
            F2SpacingBox.ShadowColor = Color.FromArgb(32, 32, 32);
            F2SpacingBox.ShadowHeight = 10;
            F2SpacingBox.ShadowOffset = ((PointF)(resources.GetObject("F2SpacingBox.ShadowOffset")));
            F2SpacingBox.ShadowOn = true;
            F2SpacingBox.ShadowScale = ((PointF)(resources.GetObject("F2SpacingBox.ShadowScale")));
            F2SpacingBox.Size = new Size(187, 95);
            F2SpacingBox.TabIndex = 170;
            F2SpacingBox.OnBeforePaint += F2SpacingBox_OnBeforePaint;
            // 
            // F2SpacingButton
            // 
            F2SpacingButton.BackColor = Color.Transparent;
            F2SpacingButton.BorderDoubleSize = true;
            cBlendItems13.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {
        0F,
        1F};
            F2SpacingButton.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {
        0F,
        1F};
            F2SpacingButton.ColorHoverFillBlend = cBlendItems14;
            F2SpacingButton.DesignerSelected = false;
            F2SpacingButton.FillTypeAngle = 0F;
            F2SpacingButton.ImageIndex = 0;
            F2SpacingButton.Location = new Point(23, 33);
            F2SpacingButton.Margin = new Padding(6);
            F2SpacingButton.Name = "F2SpacingButton";
            F2SpacingButton.Size = new Size(150, 40);
            F2SpacingButton.TabIndex = 0;
            F2SpacingButton.Tag = "F2Spacing";
            F2SpacingButton.Text = "F2 Spacing";
            F2SpacingButton.TextMargin = new Padding(3);
            F2SpacingButton.ClickButtonArea += SharpButtonClick;
            // 
            // scaleHeader
            // 
            scaleHeader.BackColor = Color.WhiteSmoke;
            scaleHeader.BackColorEnd = SystemColors.ControlDark;
            scaleHeader.BackColorStart = SystemColors.Control;
            scaleHeader.Fill.Color1 = SystemColors.Control;
            scaleHeader.Fill.Color2 = SystemColors.ControlDark;
            scaleHeader.Fill.Style = FillStyle.None;
            scaleHeader.ForeColor = SystemColors.WindowText;
            scaleHeader.LayoutLocked = false;
            scaleHeader.Location = new Point(161, 51);
            scaleHeader.Margin = new Padding(6, 0, 6, 0);
            scaleHeader.Name = "scaleHeader";
            scaleHeader.OuterBorderColor = Color.Black;
            scaleHeader.Padding = new Padding(0, 0, 0, 0);
            scaleHeader.ShowBorder = true;
            scaleHeader.Size = new Size(482, 38);
            scaleHeader.TabIndex = 169;
            scaleHeader.Text = "Scale";
            scaleHeader.TextAlign = ContentAlignment.MiddleCenter;
            scaleHeader.TransparencyLocked = false;
            // 
            // scaleLevelsPanel
            // 
            scaleLevelsPanel.BackColor = SystemColors.Control;
            scaleLevelsPanel.BackColorEnd = SystemColors.ControlDark;
            scaleLevelsPanel.BackColorStart = SystemColors.Control;
            scaleLevelsPanel.BorderAppearance = BorderAppearance.All;
            scaleLevelsPanel.Controls.Add(this.scaleLevel8Panel);
            scaleLevelsPanel.Controls.Add(this.scaleLevel7Panel);
            scaleLevelsPanel.Controls.Add(this.scaleLevel6Panel);
            scaleLevelsPanel.Controls.Add(this.scaleLevel5Panel);
            scaleLevelsPanel.Controls.Add(this.scaleLevel4Panel);
            scaleLevelsPanel.Controls.Add(this.scaleLevel3Panel);
            scaleLevelsPanel.Controls.Add(this.scaleLevel2Panel);
            scaleLevelsPanel.Controls.Add(this.scaleLevel1Panel);
            scaleLevelsPanel.Fill.Style = FillStyle.None;
            scaleLevelsPanel.Location = new Point(161, 103);
            scaleLevelsPanel.Name = "scaleLevelsPanel";
            scaleLevelsPanel.Padding = new Padding(0, 0, 0, 0);
            scaleLevelsPanel.Size = new Size(484, 45);
            scaleLevelsPanel.TabIndex = 168;
            // 
            // scaleLevel8Panel
            // 
            scaleLevel8Panel.BackColorEnd = SystemColors.ControlDark;
            scaleLevel8Panel.BackColorStart = SystemColors.Control;
            scaleLevel8Panel.Controls.Add(this.scaleLevel8Label);
            scaleLevel8Panel.Dock = DockStyle.Fill;
            scaleLevel8Panel.Fill.Style = FillStyle.None;
            scaleLevel8Panel.Location = new Point(421, 1);
            scaleLevel8Panel.Name = "scaleLevel8Panel";
            scaleLevel8Panel.Size = new Size(60, 43);
            scaleLevel8Panel.TabIndex = 7;
            // 
            // scaleLevel8Label
            // 
            scaleLevel8Label.BackColorEnd = SystemColors.ControlDark;
            scaleLevel8Label.BackColorStart = SystemColors.Control;
            scaleLevel8Label.Dock = DockStyle.Fill;
            scaleLevel8Label.Fill.Color1 = SystemColors.Control;
            scaleLevel8Label.Fill.Color2 = SystemColors.ControlDark;
            scaleLevel8Label.Fill.Style = FillStyle.None;
            scaleLevel8Label.ForeColor = SystemColors.WindowText;
            scaleLevel8Label.LayoutLocked = false;
            scaleLevel8Label.Location = new Point(0, 0);
            scaleLevel8Label.Name = "scaleLevel8Label";
            scaleLevel8Label.Size = new Size(60, 43);
            scaleLevel8Label.TabIndex = 1;
            scaleLevel8Label.Tag = "8";
            scaleLevel8Label.Text = "200%";
            scaleLevel8Label.TextAlign = ContentAlignment.MiddleCenter;
            scaleLevel8Label.TransparencyLocked = false;
            scaleLevel8Label.Click += CharactersScaleClick;
            // 
            // scaleLevel7Panel
            // 
            scaleLevel7Panel.BackColorEnd = SystemColors.ControlDark;
            scaleLevel7Panel.BackColorStart = SystemColors.Control;
            scaleLevel7Panel.BorderAppearance = BorderAppearance.Left;
            scaleLevel7Panel.Controls.Add(this.scaleLevel7Label);
            scaleLevel7Panel.Dock = DockStyle.Left;
            scaleLevel7Panel.Fill.Style = FillStyle.None;
            scaleLevel7Panel.Location = new Point(361, 1);
            scaleLevel7Panel.Name = "scaleLevel7Panel";
            scaleLevel7Panel.Padding = new Padding(0, 0, 0, 0);
            scaleLevel7Panel.Size = new Size(60, 43);
            scaleLevel7Panel.TabIndex = 6;
            // 
            // scaleLevel7Label
            // 
            scaleLevel7Label.BackColorEnd = SystemColors.ControlDark;
            scaleLevel7Label.BackColorStart = SystemColors.Control;
            scaleLevel7Label.Dock = DockStyle.Fill;
            scaleLevel7Label.Fill.Color1 = SystemColors.Control;
            scaleLevel7Label.Fill.Color2 = SystemColors.ControlDark;
            scaleLevel7Label.Fill.Style = FillStyle.None;
            scaleLevel7Label.ForeColor = SystemColors.WindowText;
            scaleLevel7Label.LayoutLocked = false;
            scaleLevel7Label.Location = new Point(0, 0);
            scaleLevel7Label.Name = "scaleLevel7Label";
            scaleLevel7Label.Size = new Size(59, 43);
            scaleLevel7Label.TabIndex = 1;
            scaleLevel7Label.Tag = "7";
            scaleLevel7Label.Text = "150%";
            scaleLevel7Label.TextAlign = ContentAlignment.MiddleCenter;
            scaleLevel7Label.TransparencyLocked = false;
            scaleLevel7Label.Click += CharactersScaleClick;
            // 
            // scaleLevel6Panel
            // 
            scaleLevel6Panel.BackColorEnd = SystemColors.ControlDark;
            scaleLevel6Panel.BackColorStart = SystemColors.Control;
            scaleLevel6Panel.BorderAppearance = BorderAppearance.Left;
            scaleLevel6Panel.Controls.Add(this.scaleLevel6Label);
            scaleLevel6Panel.Dock = DockStyle.Left;
            scaleLevel6Panel.Fill.Style = FillStyle.None;
            scaleLevel6Panel.Location = new Point(301, 1);
            scaleLevel6Panel.Name = "scaleLevel6Panel";
            scaleLevel6Panel.Padding = new Padding(0, 0, 0, 0);
            scaleLevel6Panel.Size = new Size(60, 43);
            scaleLevel6Panel.TabIndex = 5;
            // 
            // scaleLevel6Label
            // 
            scaleLevel6Label.BackColorEnd = SystemColors.ControlDark;
            scaleLevel6Label.BackColorStart = SystemColors.Control;
            scaleLevel6Label.Dock = DockStyle.Fill;
            scaleLevel6Label.Fill.Color1 = SystemColors.Control;
            scaleLevel6Label.Fill.Color2 = SystemColors.ControlDark;
            scaleLevel6Label.Fill.Style = FillStyle.None;
            scaleLevel6Label.ForeColor = SystemColors.WindowText;
            scaleLevel6Label.LayoutLocked = false;
            scaleLevel6Label.Location = new Point(0, 0);
            scaleLevel6Label.Name = "scaleLevel6Label";
            scaleLevel6Label.Size = new Size(59, 43);
            scaleLevel6Label.TabIndex = 1;
            scaleLevel6Label.Tag = "6";
            scaleLevel6Label.Text = "100%";
            scaleLevel6Label.TextAlign = ContentAlignment.MiddleCenter;
            scaleLevel6Label.TransparencyLocked = false;
            scaleLevel6Label.Click += CharactersScaleClick;
            // 
            // scaleLevel5Panel
            // 
            scaleLevel5Panel.BackColorEnd = SystemColors.ControlDark;
            scaleLevel5Panel.BackColorStart = SystemColors.Control;
            scaleLevel5Panel.BorderAppearance = BorderAppearance.Left;
            scaleLevel5Panel.Controls.Add(this.scaleLevel5Label);
            scaleLevel5Panel.Dock = DockStyle.Left;
            scaleLevel5Panel.Fill.Style = FillStyle.None;
            scaleLevel5Panel.Location = new Point(241, 1);
            scaleLevel5Panel.Name = "scaleLevel5Panel";
            scaleLevel5Panel.Padding = new Padding(0, 0, 0, 0);
            scaleLevel5Panel.Size = new Size(60, 43);
            scaleLevel5Panel.TabIndex = 4;
            // 
            // scaleLevel5Label
            // 
            scaleLevel5Label.BackColorEnd = SystemColors.ControlDark;
            scaleLevel5Label.BackColorStart = SystemColors.Control;
            scaleLevel5Label.Dock = DockStyle.Fill;
            scaleLevel5Label.Fill.Color1 = SystemColors.Control;
            scaleLevel5Label.Fill.Color2 = SystemColors.ControlDark;
            scaleLevel5Label.Fill.Style = FillStyle.None;
            scaleLevel5Label.ForeColor = SystemColors.WindowText;
            scaleLevel5Label.LayoutLocked = false;
            scaleLevel5Label.Location = new Point(0, 0);
            scaleLevel5Label.Name = "scaleLevel5Label";
            scaleLevel5Label.Size = new Size(59, 43);
            scaleLevel5Label.TabIndex = 1;
            scaleLevel5Label.Tag = "5";
            scaleLevel5Label.Text = "90%";
            scaleLevel5Label.TextAlign = ContentAlignment.MiddleCenter;
            scaleLevel5Label.TransparencyLocked = false;
            scaleLevel5Label.Click += CharactersScaleClick;
            // 
            // scaleLevel4Panel
            // 
            scaleLevel4Panel.BackColorEnd = SystemColors.ControlDark;
            scaleLevel4Panel.BackColorStart = SystemColors.Control;
            scaleLevel4Panel.BorderAppearance = BorderAppearance.Left;
            scaleLevel4Panel.Controls.Add(this.scaleLevel4Label);
            scaleLevel4Panel.Dock = DockStyle.Left;
            scaleLevel4Panel.Fill.Style = FillStyle.None;
            scaleLevel4Panel.Location = new Point(181, 1);
            scaleLevel4Panel.Name = "scaleLevel4Panel";
            scaleLevel4Panel.Padding = new Padding(0, 0, 0, 0);
            scaleLevel4Panel.Size = new Size(60, 43);
            scaleLevel4Panel.TabIndex = 3;
            // 
            // scaleLevel4Label
            // 
            scaleLevel4Label.BackColorEnd = SystemColors.ControlDark;
            scaleLevel4Label.BackColorStart = SystemColors.Control;
            scaleLevel4Label.Dock = DockStyle.Fill;
            scaleLevel4Label.Fill.Color1 = SystemColors.Control;
            scaleLevel4Label.Fill.Color2 = SystemColors.ControlDark;
            scaleLevel4Label.Fill.Style = FillStyle.None;
            scaleLevel4Label.ForeColor = SystemColors.WindowText;
            scaleLevel4Label.LayoutLocked = false;
            scaleLevel4Label.Location = new Point(0, 0);
            scaleLevel4Label.Name = "scaleLevel4Label";
            scaleLevel4Label.Size = new Size(59, 43);
            scaleLevel4Label.TabIndex = 1;
            scaleLevel4Label.Tag = "4";
            scaleLevel4Label.Text = "80%";
            scaleLevel4Label.TextAlign = ContentAlignment.MiddleCenter;
            scaleLevel4Label.TransparencyLocked = false;
            scaleLevel4Label.Click += CharactersScaleClick;
            // 
            // scaleLevel3Panel
            // 
            scaleLevel3Panel.BackColorEnd = SystemColors.ControlDark;
            scaleLevel3Panel.BackColorStart = SystemColors.Control;
            scaleLevel3Panel.BorderAppearance = BorderAppearance.Left;
            scaleLevel3Panel.Controls.Add(this.scaleLevel3Label);
            scaleLevel3Panel.Dock = DockStyle.Left;
            scaleLevel3Panel.Fill.Style = FillStyle.None;
            scaleLevel3Panel.Location = new Point(121, 1);
            scaleLevel3Panel.Name = "scaleLevel3Panel";
            scaleLevel3Panel.Padding = new Padding(0, 0, 0, 0);
            scaleLevel3Panel.Size = new Size(60, 43);
            scaleLevel3Panel.TabIndex = 2;
            // 
            // scaleLevel3Label
            // 
            scaleLevel3Label.BackColorEnd = SystemColors.ControlDark;
            scaleLevel3Label.BackColorStart = SystemColors.Control;
            scaleLevel3Label.Dock = DockStyle.Fill;
            scaleLevel3Label.Fill.Color1 = SystemColors.Control;
            scaleLevel3Label.Fill.Color2 = SystemColors.ControlDark;
            scaleLevel3Label.Fill.Style = FillStyle.None;
            scaleLevel3Label.ForeColor = SystemColors.WindowText;
            scaleLevel3Label.LayoutLocked = false;
            scaleLevel3Label.Location = new Point(0, 0);
            scaleLevel3Label.Name = "scaleLevel3Label";
            scaleLevel3Label.Size = new Size(59, 43);
            scaleLevel3Label.TabIndex = 1;
            scaleLevel3Label.Tag = "3";
            scaleLevel3Label.Text = "66%";
            scaleLevel3Label.TextAlign = ContentAlignment.MiddleCenter;
            scaleLevel3Label.TransparencyLocked = false;
            scaleLevel3Label.Click += CharactersScaleClick;
            // 
            // scaleLevel2Panel
            // 
            scaleLevel2Panel.BackColorEnd = SystemColors.ControlDark;
            scaleLevel2Panel.BackColorStart = SystemColors.Control;
            scaleLevel2Panel.BorderAppearance = BorderAppearance.Left;
            scaleLevel2Panel.Controls.Add(this.scaleLevel2Label);
            scaleLevel2Panel.Dock = DockStyle.Left;
            scaleLevel2Panel.Fill.Style = FillStyle.None;
            scaleLevel2Panel.Location = new Point(61, 1);
            scaleLevel2Panel.Name = "scaleLevel2Panel";
            scaleLevel2Panel.Padding = new Padding(0, 0, 0, 0);
            scaleLevel2Panel.Size = new Size(60, 43);
            scaleLevel2Panel.TabIndex = 1;
            // 
            // scaleLevel2Label
            // 
            scaleLevel2Label.BackColorEnd = SystemColors.ControlDark;
            scaleLevel2Label.BackColorStart = SystemColors.Control;
            scaleLevel2Label.Dock = DockStyle.Fill;
            scaleLevel2Label.Fill.Color1 = SystemColors.Control;
            scaleLevel2Label.Fill.Color2 = SystemColors.ControlDark;
            scaleLevel2Label.Fill.Style = FillStyle.None;
            scaleLevel2Label.ForeColor = SystemColors.WindowText;
            scaleLevel2Label.LayoutLocked = false;
            scaleLevel2Label.Location = new Point(0, 0);
            scaleLevel2Label.Name = "scaleLevel2Label";
            scaleLevel2Label.Size = new Size(59, 43);
            scaleLevel2Label.TabIndex = 1;
            scaleLevel2Label.Tag = "2";
            scaleLevel2Label.Text = "50%";
            scaleLevel2Label.TextAlign = ContentAlignment.MiddleCenter;
            scaleLevel2Label.TransparencyLocked = false;
            scaleLevel2Label.Click += CharactersScaleClick;
            // 
            // scaleLevel1Panel
            // 
            scaleLevel1Panel.BackColorEnd = SystemColors.ControlDark;
            scaleLevel1Panel.BackColorStart = SystemColors.Control;
            scaleLevel1Panel.BorderAppearance = BorderAppearance.Left;
            scaleLevel1Panel.Controls.Add(this.scaleLevel1Label);
            scaleLevel1Panel.Dock = DockStyle.Left;
            scaleLevel1Panel.Fill.Style = FillStyle.None;
            scaleLevel1Panel.Location = new Point(1, 1);
            scaleLevel1Panel.Name = "scaleLevel1Panel";
            scaleLevel1Panel.Padding = new Padding(0, 0, 0, 0);
            scaleLevel1Panel.Size = new Size(60, 43);
            scaleLevel1Panel.TabIndex = 0;
            // 
            // scaleLevel1Label
            // 
            scaleLevel1Label.BackColorEnd = SystemColors.ControlDark;
            scaleLevel1Label.BackColorStart = SystemColors.Control;
            scaleLevel1Label.Dock = DockStyle.Fill;
            scaleLevel1Label.Fill.Color1 = SystemColors.Control;
            scaleLevel1Label.Fill.Color2 = SystemColors.ControlDark;
            scaleLevel1Label.Fill.Style = FillStyle.None;
            scaleLevel1Label.ForeColor = SystemColors.WindowText;
            scaleLevel1Label.LayoutLocked = false;
            scaleLevel1Label.Location = new Point(0, 0);
            scaleLevel1Label.Name = "scaleLevel1Label";
            scaleLevel1Label.Size = new Size(59, 43);
            scaleLevel1Label.TabIndex = 0;
            scaleLevel1Label.Tag = "1";
            scaleLevel1Label.Text = "33%";
            scaleLevel1Label.TextAlign = ContentAlignment.MiddleCenter;
            scaleLevel1Label.TransparencyLocked = false;
            scaleLevel1Label.Click += CharactersScaleClick;
            // 
            // F1ScaleBox
            // 
            F1ScaleBox.Controls.Add(this.F1ScaleButton);
            F1ScaleBox.Location = new Point(84, 85);
            F1ScaleBox.Name = "F1ScaleBox";
            F1ScaleBox.ShadowColor = Color.FromArgb(32, 32, 32);
            F1ScaleBox.ShadowHeight = 10;
            F1ScaleBox.ShadowOffset = ((PointF)(resources.GetObject("F1ScaleBox.ShadowOffset")));
            F1ScaleBox.ShadowOn = true;
            F1ScaleBox.ShadowScale = ((PointF)(resources.GetObject("F1ScaleBox.ShadowScale")));
            F1ScaleBox.Size = new Size(73, 86);
            F1ScaleBox.TabIndex = 167;
            F1ScaleBox.OnBeforePaint += F1ScaleBox_OnBeforePaint;
            // 
            // F1ScaleButton
            // 
            F1ScaleButton.BackColor = Color.Transparent;
            F1ScaleButton.BorderDoubleSize = true;
            cBlendItems15.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems15.iPoint = new float[] {
        0F,
        1F};
            F1ScaleButton.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems16.iPoint = new float[] {
        0F,
        1F};
            F1ScaleButton.ColorHoverFillBlend = cBlendItems16;
            F1ScaleButton.DesignerSelected = false;
            F1ScaleButton.FillTypeAngle = 0F;
            F1ScaleButton.ImageIndex = 0;
            F1ScaleButton.Location = new Point(15, 21);
            F1ScaleButton.Name = "F1ScaleButton";
            F1ScaleButton.Size = new Size(50, 40);
            F1ScaleButton.TabIndex = 0;
            F1ScaleButton.Tag = "F1Scale";
            F1ScaleButton.Text = "F1";
            F1ScaleButton.TextMargin = new Padding(3);
            F1ScaleButton.ClickButtonArea += SharpButtonClick;
            // 
            // F8KerningCheck
            // 
            F8KerningCheck.Location = new Point(685, 329);
            F8KerningCheck.Name = "F8KerningCheck";
            F8KerningCheck.Size = new Size(31, 31);
            F8KerningCheck.TabIndex = 163;
            F8KerningCheck.UseVisualStyleBackColor = false;
            F8KerningCheck.CheckStateChanged += F8KerningCheck_CheckStateChanged;
            // 
            // F8KerningBox
            // 
            F8KerningBox.Controls.Add(this.F8KerningButton);
            F8KerningBox.Location = new Point(723, 323);
            F8KerningBox.Name = "F8KerningBox";
            F8KerningBox.ShadowColor = Color.FromArgb(32, 32, 32);
            F8KerningBox.ShadowHeight = 10;
            F8KerningBox.ShadowOffset = ((PointF)(resources.GetObject("F8KerningBox.ShadowOffset")));
            F8KerningBox.ShadowOn = true;
            F8KerningBox.ShadowScale = ((PointF)(resources.GetObject("F8KerningBox.ShadowScale")));
            F8KerningBox.Size = new Size(163, 49);
            F8KerningBox.TabIndex = 162;
            // 
            // F8KerningButton
            // 
            F8KerningButton.BorderDoubleSize = true;
            cBlendItems17.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems17.iPoint = new float[] {
        0F,
        1F};
            F8KerningButton.ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems18.iPoint = new float[] {
        0F,
        1F};
            F8KerningButton.ColorHoverFillBlend = cBlendItems18;
            F8KerningButton.DesignerSelected = false;
            F8KerningButton.FillTypeAngle = 0F;
            F8KerningButton.ImageIndex = 0;
            F8KerningButton.Location = new Point(3, 1);
            F8KerningButton.Name = "F8KerningButton";
            F8KerningButton.Size = new Size(150, 40);
            F8KerningButton.TabIndex = 29;
            F8KerningButton.Tag = "F8Kerning";
            F8KerningButton.Text = "F8 Kerning for fonts";
            F8KerningButton.TextAlign = ContentAlignment.MiddleLeft;
            F8KerningButton.TextMargin = new Padding(10, 2, 2, 2);
            F8KerningButton.ClickButtonArea += SharpButtonClick;
            // 
            // positionPanel
            // 
            positionPanel.BackColor = SystemColors.Control;
            positionPanel.BackColorEnd = SystemColors.ControlDark;
            positionPanel.BackColorStart = SystemColors.Control;
            positionPanel.BorderAppearance = BorderAppearance.All;
            positionPanel.Controls.Add(this.positionPanel3);
            positionPanel.Controls.Add(this.positionPanel2);
            positionPanel.Controls.Add(this.positionPanel1);
            positionPanel.Fill.Style = FillStyle.None;
            positionPanel.Location = new Point(133, 319);
            positionPanel.Margin = new Padding(6);
            positionPanel.Name = "positionPanel";
            positionPanel.Padding = new Padding(0, 0, 0, 0);
            positionPanel.Size = new Size(150, 91);
            positionPanel.TabIndex = 161;
            // 
            // positionPanel3
            // 
            positionPanel3.BackColorEnd = SystemColors.ControlDark;
            positionPanel3.BackColorStart = SystemColors.Control;
            positionPanel3.BorderAppearance = BorderAppearance.None;
            positionPanel3.Controls.Add(this.positionLabel3);
            positionPanel3.Dock = DockStyle.Fill;
            positionPanel3.Fill.Style = FillStyle.None;
            positionPanel3.Location = new Point(1, 61);
            positionPanel3.Margin = new Padding(6);
            positionPanel3.Name = "positionPanel3";
            positionPanel3.Padding = new Padding(0, 0, 0, 0);
            positionPanel3.Size = new Size(148, 30);
            positionPanel3.TabIndex = 2;
            // 
            // positionLabel3
            // 
            positionLabel3.BackColorEnd = SystemColors.ControlDark;
            positionLabel3.BackColorStart = SystemColors.Control;
            positionLabel3.Dock = DockStyle.Fill;
            positionLabel3.Fill.Color1 = SystemColors.Control;
            positionLabel3.Fill.Color2 = SystemColors.ControlDark;
            positionLabel3.Fill.Style = FillStyle.None;
            positionLabel3.ForeColor = SystemColors.WindowText;
            positionLabel3.LayoutLocked = false;
            positionLabel3.Location = new Point(0, 0);
            positionLabel3.Margin = new Padding(6, 0, 6, 0);
            positionLabel3.Name = "positionLabel3";
            positionLabel3.Size = new Size(148, 29);
            positionLabel3.TabIndex = 1;
            positionLabel3.Tag = "2";
            positionLabel3.Text = "Lowered";
            positionLabel3.TextAlign = ContentAlignment.MiddleCenter;
            positionLabel3.TransparencyLocked = false;
            positionLabel3.Click += CharactersPositionClick;
            // 
            // positionPanel2
            // 
            positionPanel2.BackColorEnd = SystemColors.ControlDark;
            positionPanel2.BackColorStart = SystemColors.Control;
            positionPanel2.BorderAppearance = BorderAppearance.Bottom;
            positionPanel2.Controls.Add(this.positionLabel2);
            positionPanel2.Dock = DockStyle.Top;
            positionPanel2.Fill.Style = FillStyle.None;
            positionPanel2.Location = new Point(1, 31);
            positionPanel2.Margin = new Padding(6);
            positionPanel2.Name = "positionPanel2";
            positionPanel2.Padding = new Padding(0, 0, 0, 0);
            positionPanel2.Size = new Size(148, 30);
            positionPanel2.TabIndex = 1;
            // 
            // positionLabel2
            // 
            positionLabel2.BackColorEnd = SystemColors.ControlDark;
            positionLabel2.BackColorStart = SystemColors.Control;
            positionLabel2.Dock = DockStyle.Fill;
            positionLabel2.Fill.Color1 = SystemColors.Control;
            positionLabel2.Fill.Color2 = SystemColors.ControlDark;
            positionLabel2.Fill.Style = FillStyle.None;
            positionLabel2.ForeColor = SystemColors.WindowText;
            positionLabel2.LayoutLocked = false;
            positionLabel2.Location = new Point(0, 0);
            positionLabel2.Margin = new Padding(6, 0, 6, 0);
            positionLabel2.Name = "positionLabel2";
            positionLabel2.Size = new Size(148, 29);
            positionLabel2.TabIndex = 1;
            positionLabel2.Tag = "1";
            positionLabel2.Text = "Raised";
            positionLabel2.TextAlign = ContentAlignment.MiddleCenter;
            positionLabel2.TransparencyLocked = false;
            positionLabel2.Click += CharactersPositionClick;
            // 
            // positionPanel1
            // 
            positionPanel1.BackColorEnd = SystemColors.ControlDark;
            positionPanel1.BackColorStart = SystemColors.Control;
            positionPanel1.BorderAppearance = BorderAppearance.Bottom;
            positionPanel1.Controls.Add(this.positionLabel1);
            positionPanel1.Dock = DockStyle.Top;
            positionPanel1.Fill.Style = FillStyle.None;
            positionPanel1.Location = new Point(1, 1);
            positionPanel1.Margin = new Padding(6);
            positionPanel1.Name = "positionPanel1";
            positionPanel1.Padding = new Padding(0, 0, 0, 0);
            positionPanel1.Size = new Size(148, 30);
            positionPanel1.TabIndex = 0;
            // 
            // positionLabel1
            // 
            positionLabel1.BackColorEnd = SystemColors.ControlDark;
            positionLabel1.BackColorStart = SystemColors.Control;
            positionLabel1.Dock = DockStyle.Fill;
            positionLabel1.Fill.Color1 = SystemColors.Control;
            positionLabel1.Fill.Color2 = SystemColors.ControlDark;
            positionLabel1.Fill.Style = FillStyle.None;
            positionLabel1.ForeColor = SystemColors.WindowText;
            positionLabel1.LayoutLocked = false;
            positionLabel1.Location = new Point(0, 0);
            positionLabel1.Margin = new Padding(6, 0, 6, 0);
            positionLabel1.Name = "positionLabel1";
            positionLabel1.Size = new Size(148, 29);
            positionLabel1.TabIndex = 0;
            positionLabel1.Tag = "0";
            positionLabel1.Text = "Normal";
            positionLabel1.TextAlign = ContentAlignment.MiddleCenter;
            positionLabel1.TransparencyLocked = false;
            positionLabel1.Click += CharactersPositionClick;
            // 
            // F5PositionBox
            // 
            F5PositionBox.Controls.Add(this.F5PositionButton);
            F5PositionBox.Location = new Point(110, 223);
            F5PositionBox.Margin = new Padding(6);
            F5PositionBox.Name = "F5PositionBox";
            F5PositionBox.ShadowColor = Color.FromArgb(32, 32, 32);
            F5PositionBox.ShadowHeight = 10;
            F5PositionBox.ShadowOffset = ((PointF)(resources.GetObject("F5PositionBox.ShadowOffset")));
            F5PositionBox.ShadowOn = true;
            F5PositionBox.ShadowScale = ((PointF)(resources.GetObject("F5PositionBox.ShadowScale")));
            F5PositionBox.Size = new Size(187, 95);
            F5PositionBox.TabIndex = 160;
            F5PositionBox.OnBeforePaint += F5PositionBox_OnBeforePaint;
            // 
            // F5PositionButton
            // 
            F5PositionButton.BackColor = Color.Transparent;
            F5PositionButton.BorderDoubleSize = true;
            cBlendItems19.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems19.iPoint = new float[] {
        0F,
        1F};
            F5PositionButton.ColorClickFillBlend = cBlendItems19;
            cBlendItems20.iColor = new Color[] {
        SystemColors.ControlDark,
        SystemColors.ControlLight};
            cBlendItems20.iPoint = new float[] {
        0F,
        1F};
            F5PositionButton.ColorHoverFillBlend = cBlendItems20;
            F5PositionButton.DesignerSelected = false;
            F5PositionButton.FillTypeAngle = 0F;
            F5PositionButton.ImageIndex = 0;
            F5PositionButton.Location = new Point(23, 33);
            F5PositionButton.Margin = new Padding(6);
            F5PositionButton.Name = "F5PositionButton";
            F5PositionButton.Size = new Size(150, 40);
            F5PositionButton.TabIndex = 0;
            F5PositionButton.Tag = "F5Position";
            F5PositionButton.Text = "F5 Position";
            F5PositionButton.TextMargin = new Padding(3);
            F5PositionButton.ClickButtonArea += SharpButtonClick;
            // 
            // textBoxPosition
            // 
            textBoxPosition.AutoCompleteMode = AutoCompleteMode.None;
            textBoxPosition.AutoCompleteSource = AutoCompleteSource.None;
            textBoxPosition.BorderColor = Color.Black;
            textBoxPosition.LabelAlignment = TabAlignment.Right;
            textBoxPosition.LabelText = "pt";
            textBoxPosition.Location = new Point(330, 323);
            textBoxPosition.Name = "textBoxPosition";
            textBoxPosition.Padding = new Padding(2, 2, 0, 2);
            textBoxPosition.Size = new Size(72, 25);
            textBoxPosition.TabIndex = 159;
            textBoxPosition.Tag = "Position";
            textBoxPosition.TextBackColor = SystemColors.Window;
            textBoxPosition.TextFont = new Font("Arial", 9F);
            textBoxPosition.TextForeColor = SystemColors.WindowText;
            textBoxPosition.OnResetText += ResetTextClick;
            textBoxPosition.OnApplyText += ApplyTextClick;
            // 
            // F6PositionBox
            // 
            F6PositionBox.Controls.Add(this.F6PositionButton);
            F6PositionBox.Location = new Point(297, 353);
            F6PositionBox.Name = "F6PositionBox";
        }
    }
}
