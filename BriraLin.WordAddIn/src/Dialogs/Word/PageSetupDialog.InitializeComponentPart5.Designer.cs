namespace BriraLin.Dialogs.Word
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    internal partial class PageSetup2Dialog
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSetup2Dialog));
            BriraLin.Controls.cBlendItems cBlendItems51 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems52 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems69 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems70 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems83 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems84 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems85 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems86 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems93 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems94 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems95 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems96 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems99 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems100 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems101 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems102 = new BriraLin.Controls.cBlendItems();

            paperSizeBox.Controls.Add(paperSizePanel);
            this.paperSizeBox.Location = new System.Drawing.Point(241, 17);
            this.paperSizeBox.Margin = new System.Windows.Forms.Padding(6);
            this.paperSizeBox.Name = "paperSizeBox";
            this.paperSizeBox.ShadowColor = Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.paperSizeBox.ShadowHeight = 10;
            this.paperSizeBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("paperSizeBox.ShadowOffset")));
            this.paperSizeBox.ShadowOn = true;
            this.paperSizeBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("paperSizeBox.ShadowScale")));
            this.paperSizeBox.Size = new System.Drawing.Size(260, 136);
            this.paperSizeBox.TabIndex = 95;
            this.paperSizePanel.BackColorEnd = SystemColors.ControlDark;
            this.paperSizePanel.BackColorStart = SystemColors.Control;
            this.paperSizePanel.BorderAppearance = BriraLin.Common.BorderAppearance.TopFlat;
            this.paperSizePanel.Controls.Add(this.PaperSizeValue);
            this.paperSizePanel.Controls.Add(this.F1PaperSizeButton);
            this.paperSizePanel.Controls.Add(this.F2PaperSizeButton);
            this.paperSizePanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.paperSizePanel.Location = new System.Drawing.Point(0, 0);
            this.paperSizePanel.Margin = new System.Windows.Forms.Padding(6);
            this.paperSizePanel.Name = "paperSizePanel";
            this.paperSizePanel.Padding = new System.Windows.Forms.Padding(0);
            this.paperSizePanel.Size = new System.Drawing.Size(250, 126);
            this.paperSizePanel.TabIndex = 13;
            this.PaperSizeValue.BackColor = System.Drawing.Color.Black;
            this.PaperSizeValue.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.PaperSizeValue.BackColorStart = System.Drawing.SystemColors.Control;
            this.PaperSizeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PaperSizeValue.Fill.Color1 = System.Drawing.SystemColors.Window;
            this.PaperSizeValue.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.PaperSizeValue.Fill.GradientAngle = 90F;
            this.PaperSizeValue.Fill.GradientCenter = ((float)(-0.4));
            this.PaperSizeValue.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.PaperSizeValue.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.PaperSizeValue.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.PaperSizeValue.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.PaperSizeValue.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.PaperSizeValue.LayoutLocked = false;
            this.PaperSizeValue.Location = new System.Drawing.Point(1, 41);
            this.PaperSizeValue.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.PaperSizeValue.Name = "PaperSizeValue";
            this.PaperSizeValue.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.PaperSizeValue.Size = new System.Drawing.Size(248, 44);
            this.PaperSizeValue.TabIndex = 14;
            this.PaperSizeValue.Text = "A4";
            this.PaperSizeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PaperSizeValue.TransparencyLocked = false;
            // 
            // F1PaperSizeButton
            // 
            cBlendItems51.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems51.iPoint = new float[] {
        0F,
        1F};
            this.F1PaperSizeButton.ColorClickFillBlend = cBlendItems51;
            cBlendItems52.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems52.iPoint = new float[] {
        0F,
        1F};
            this.F1PaperSizeButton.ColorHoverFillBlend = cBlendItems52;
            this.F1PaperSizeButton.DesignerSelected = false;
            this.F1PaperSizeButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.F1PaperSizeButton.FillTypeAngle = 0F;
            this.F1PaperSizeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F1PaperSizeButton.ImageIndex = 0;
            this.F1PaperSizeButton.Location = new System.Drawing.Point(1, 1);
            this.F1PaperSizeButton.Margin = new System.Windows.Forms.Padding(6);
            this.F1PaperSizeButton.Name = "F1PaperSizeButton";
            this.F1PaperSizeButton.SideImageSize = new System.Drawing.Size(16, 16);
            this.F1PaperSizeButton.Size = new System.Drawing.Size(248, 40);
            this.F1PaperSizeButton.TabIndex = 30;
            this.F1PaperSizeButton.Tag = "F1PaperSize";
            this.F1PaperSizeButton.Text = "F1 Paper size:";
            this.F1PaperSizeButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F1PaperSizeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.F1PaperSizeButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F1PaperSizeButton.TextShadowShow = false;
            this.F1PaperSizeButton.ClickButtonArea += SharpButtonClick;
            // 
            // F2PaperSizeButton
            // 
            cBlendItems69.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems69.iPoint = new float[] {
        0F,
        1F};
            this.F2PaperSizeButton.ColorClickFillBlend = cBlendItems69;
            cBlendItems70.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems70.iPoint = new float[] {
        0F,
        1F};
            this.F2PaperSizeButton.ColorHoverFillBlend = cBlendItems70;
            this.F2PaperSizeButton.DesignerSelected = false;
            this.F2PaperSizeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.F2PaperSizeButton.FillTypeAngle = 0F;
            this.F2PaperSizeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2PaperSizeButton.ImageIndex = 0;
            this.F2PaperSizeButton.Location = new System.Drawing.Point(1, 85);
            this.F2PaperSizeButton.Margin = new System.Windows.Forms.Padding(6);
            this.F2PaperSizeButton.Name = "F2PaperSizeButton";
            this.F2PaperSizeButton.SideImageSize = new System.Drawing.Size(16, 16);
            this.F2PaperSizeButton.Size = new System.Drawing.Size(248, 40);
            this.F2PaperSizeButton.TabIndex = 31;
            this.F2PaperSizeButton.Tag = "F2PaperSize";
            this.F2PaperSizeButton.Text = "F2 Paper size:";
            this.F2PaperSizeButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2PaperSizeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.F2PaperSizeButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F2PaperSizeButton.TextShadowShow = false;
            this.F2PaperSizeButton.ClickButtonArea += SharpButtonClick;
            // 
            // PaperF12Box
            // 
            PaperF12Box.Controls.Add(this.PaperF12Button);
            this.PaperF12Box.Location = new System.Drawing.Point(1185, 474);
            this.PaperF12Box.Margin = new System.Windows.Forms.Padding(6);
            this.PaperF12Box.Name = "PaperF12Box";
            this.PaperF12Box.ShadowColor = Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.PaperF12Box.ShadowHeight = 10;
            this.PaperF12Box.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("PaperF12Box.ShadowOffset")));
            this.PaperF12Box.ShadowOn = true;
            this.PaperF12Box.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("PaperF12Box.ShadowScale")));
            this.PaperF12Box.Size = new System.Drawing.Size(58, 54);
            this.PaperF12Box.TabIndex = 67;
            this.PaperF12Button.BackColor = System.Drawing.Color.Transparent;
            this.PaperF12Button.BorderDoubleSize = true;
            cBlendItems83.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems83.iPoint = new float[] {
        0F,
        1F};
            this.PaperF12Button.ColorClickFillBlend = cBlendItems83;
            cBlendItems84.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems84.iPoint = new float[] {
        0F,
        1F};
            this.PaperF12Button.ColorHoverFillBlend = cBlendItems84;
            this.PaperF12Button.DesignerSelected = false;
            this.PaperF12Button.FillTypeAngle = 0F;
            this.PaperF12Button.ImageIndex = 0;
            this.PaperF12Button.Location = new System.Drawing.Point(1, 1);
            this.PaperF12Button.Margin = new System.Windows.Forms.Padding(6);
            this.PaperF12Button.Name = "PaperF12Button";
            this.PaperF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.Ellipse;
            this.PaperF12Button.Size = new System.Drawing.Size(45, 45);
            this.PaperF12Button.TabIndex = 0;
            this.PaperF12Button.Tag = "PaperF12";
            this.PaperF12Button.Text = "F12";
            this.PaperF12Button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.PaperF12Button.TextMargin = new System.Windows.Forms.Padding(3, 10, 1, 3);
            this.PaperF12Button.ClickButtonArea += SharpButtonClick;
            // 
            // layoutTab
            // 
            this.layoutTab.AnimationHeightInterval = 30;
            this.layoutTab.BackColor = System.Drawing.Color.LightGray;
            this.layoutTab.BorderAppearance = BriraLin.Common.BorderAppearance.TopFlat;
            this.layoutTab.BorderSize = BriraLin.Common.BorderSize.OneAndHalf;
            this.layoutTab.Controls.Add(this.layoutBackPanel);
            this.layoutTab.ExpandedHeight = 590;
            this.layoutTab.LayoutLocked = false;
            this.layoutTab.Location = new System.Drawing.Point(6, 116);
            this.layoutTab.Margin = new System.Windows.Forms.Padding(6);
            this.layoutTab.Name = "layoutTab";
            this.layoutTab.OuterBorderColor = System.Drawing.Color.White;
            this.layoutTab.Padding = new System.Windows.Forms.Padding(0);
            this.layoutTab.Size = new System.Drawing.Size(1256, 43);
            this.layoutTab.TabIndex = 0;
            this.layoutTab.Tag = "Layout";
            this.layoutTab.Text = "Layout";
            this.layoutTab.TransparencyLocked = false;
            this.layoutTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
            this.layoutTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
            this.layoutTab.AnimationStarted += new System.EventHandler(this.AnimationStartedHandler);
            this.layoutTab.AnimationStopped += new System.EventHandler(this.AnimationStoppedHandler);
            this.layoutTab.AnimationProgress += new System.EventHandler<BriraLin.Controls.AnimationProgressEventArgs>(this.AnimationProgressHandler);
            this.layoutTab.Layout += this.layoutTab_Layout;
            this.layoutTab.Resize += this.layoutTab_Resize;
            // 
            // layoutBackPanel
            // 
            this.layoutBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.layoutBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.layoutBackPanel.Controls.Add(this.diffFirstPageCheck);
            this.layoutBackPanel.Controls.Add(this.diffOddEvenPageCheck);
            this.layoutBackPanel.Controls.Add(this.F8VerticalAlignBox);
            this.layoutBackPanel.Controls.Add(this.verticalAlignPanel);
            this.layoutBackPanel.Controls.Add(this.layoutPageHeader);
            this.layoutBackPanel.Controls.Add(this.applyToPanel3);
            this.layoutBackPanel.Controls.Add(this.F9ApplyToBox3);
            this.layoutBackPanel.Controls.Add(this.F3DiffFirstPageBox);
            this.layoutBackPanel.Controls.Add(this.F2DiffOddEvenBox);
            this.layoutBackPanel.Controls.Add(this.layoutHeaderFooterHeader);
            this.layoutBackPanel.Controls.Add(this.F1SectionStartBox);
            this.layoutBackPanel.Controls.Add(this.sectionStartPanel);
            this.layoutBackPanel.Controls.Add(this.F12BordersBox);
            this.layoutBackPanel.Controls.Add(this.F11LineNumbersBox);
            this.layoutBackPanel.Controls.Add(this.layoutSectionHeader);
            this.layoutBackPanel.Controls.Add(this.footerText);
            this.layoutBackPanel.Controls.Add(this.F6FooterBox);
            this.layoutBackPanel.Controls.Add(this.F7FooterBox);
            this.layoutBackPanel.Controls.Add(this.headerText);
            this.layoutBackPanel.Controls.Add(this.F4HeaderBox);
            this.layoutBackPanel.Controls.Add(this.F5HeaderBox);
            this.layoutBackPanel.Controls.Add(this.LayoutESCBox);
            this.layoutBackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.layoutBackPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.layoutBackPanel.Location = new System.Drawing.Point(2, 54);
            this.layoutBackPanel.Margin = new System.Windows.Forms.Padding(6);
            this.layoutBackPanel.Name = "layoutBackPanel";
            this.layoutBackPanel.Size = new System.Drawing.Size(1249, 536);
            this.layoutBackPanel.TabIndex = 1;
            // 
            // diffFirstPageCheck
            // 
            this.diffFirstPageCheck.Location = new System.Drawing.Point(420, 166);
            this.diffFirstPageCheck.Margin = new System.Windows.Forms.Padding(6);
            this.diffFirstPageCheck.Name = "diffFirstPageCheck";
            this.diffFirstPageCheck.Size = new System.Drawing.Size(31, 31);
            this.diffFirstPageCheck.TabIndex = 135;
            this.diffFirstPageCheck.Text = "checkBoxEx2";
            this.diffFirstPageCheck.UseVisualStyleBackColor = false;
            this.diffFirstPageCheck.CheckedChanged += this.diffFirstPageCheck_Click;
            // 
            // diffOddEvenPageCheck
            // 
            this.diffOddEvenPageCheck.Location = new System.Drawing.Point(420, 91);
            this.diffOddEvenPageCheck.Margin = new System.Windows.Forms.Padding(6);
            this.diffOddEvenPageCheck.Name = "diffOddEvenPageCheck";
            this.diffOddEvenPageCheck.Size = new System.Drawing.Size(31, 31);
            this.diffOddEvenPageCheck.TabIndex = 134;
            this.diffOddEvenPageCheck.Text = "checkBoxEx1";
            this.diffOddEvenPageCheck.UseVisualStyleBackColor = false;
            this.diffOddEvenPageCheck.CheckedChanged += this.diffOddEvenPageCheck_Click;
            // 
            // F8VerticalAlignBox
            // 
            this.F8VerticalAlignBox.Controls.Add(this.F8VerticalAlignButton);
            this.F8VerticalAlignBox.Location = new System.Drawing.Point(418, 287);
            this.F8VerticalAlignBox.Margin = new System.Windows.Forms.Padding(6);
            this.F8VerticalAlignBox.Name = "F8VerticalAlignBox";
            this.F8VerticalAlignBox.ShadowColor = Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F8VerticalAlignBox.ShadowHeight = 10;
            this.F8VerticalAlignBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8VerticalAlignBox.ShadowOffset")));
            this.F8VerticalAlignBox.ShadowOn = true;
            this.F8VerticalAlignBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8VerticalAlignBox.ShadowScale")));
            this.F8VerticalAlignBox.Size = new System.Drawing.Size(250, 95);
            this.F8VerticalAlignBox.TabIndex = 133;
            this.F8VerticalAlignBox.OnBeforePaint += this.F8VerticalAlignBox_OnBeforePaint;
            // 
            // F8VerticalAlignButton
            // 
            this.F8VerticalAlignButton.BackColor = System.Drawing.Color.Transparent;
            this.F8VerticalAlignButton.BorderDoubleSize = true;
            cBlendItems85.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems85.iPoint = new float[] {
        0F,
        1F};
            this.F8VerticalAlignButton.ColorClickFillBlend = cBlendItems85;
            cBlendItems86.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems86.iPoint = new float[] {
        0F,
        1F};
            this.F8VerticalAlignButton.ColorHoverFillBlend = cBlendItems86;
            this.F8VerticalAlignButton.DesignerSelected = false;
            this.F8VerticalAlignButton.FillTypeAngle = 0F;
            this.F8VerticalAlignButton.ImageIndex = 0;
            this.F8VerticalAlignButton.Location = new System.Drawing.Point(29, 26);
            this.F8VerticalAlignButton.Margin = new System.Windows.Forms.Padding(6);
            this.F8VerticalAlignButton.Name = "F8VerticalAlignButton";
            this.F8VerticalAlignButton.Size = new System.Drawing.Size(198, 40);
            this.F8VerticalAlignButton.TabIndex = 0;
            this.F8VerticalAlignButton.Tag = "F8VerticalAlign";
            this.F8VerticalAlignButton.Text = "F8 Vertical align:";
            this.F8VerticalAlignButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F8VerticalAlignButton.ClickButtonArea += SharpButtonClick;
            // 
            // verticalAlignPanel
            // 
            this.verticalAlignPanel.BackColor = System.Drawing.SystemColors.Control;
            this.verticalAlignPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.verticalAlignPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.verticalAlignPanel.BorderAppearance = BriraLin.Common.BorderAppearance.TopFlat;
            this.verticalAlignPanel.Controls.Add(this.verticalAlignPanel4);
            this.verticalAlignPanel.Controls.Add(this.verticalAlignPanel3);
            this.verticalAlignPanel.Controls.Add(this.verticalAlignPanel2);
            this.verticalAlignPanel.Controls.Add(this.verticalAlignPanel1);
            this.verticalAlignPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.verticalAlignPanel.Location = new System.Drawing.Point(419, 384);
            this.verticalAlignPanel.Margin = new System.Windows.Forms.Padding(6);
            this.verticalAlignPanel.Name = "verticalAlignPanel";
            this.verticalAlignPanel.Padding = new System.Windows.Forms.Padding(0);
            this.verticalAlignPanel.Size = new System.Drawing.Size(250, 122);
            this.verticalAlignPanel.TabIndex = 132;
            this.verticalAlignPanel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.verticalAlignPanel4.BackColorStart = System.Drawing.SystemColors.Control;
            this.verticalAlignPanel4.Controls.Add(this.verticalAlignLabel4);
            this.verticalAlignPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalAlignPanel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.verticalAlignPanel4.Location = new System.Drawing.Point(1, 91);
            this.verticalAlignPanel4.Margin = new System.Windows.Forms.Padding(6);
            this.verticalAlignPanel4.Name = "verticalAlignPanel4";
            this.verticalAlignPanel4.Size = new System.Drawing.Size(248, 30);
            this.verticalAlignPanel4.TabIndex = 3;
            this.verticalAlignLabel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.verticalAlignLabel4.BackColorStart = System.Drawing.SystemColors.Control;
            this.verticalAlignLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalAlignLabel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.verticalAlignLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.verticalAlignLabel4.LayoutLocked = false;
            this.verticalAlignLabel4.Location = new System.Drawing.Point(0, 0);
            this.verticalAlignLabel4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.verticalAlignLabel4.Name = "verticalAlignLabel4";
            this.verticalAlignLabel4.Size = new System.Drawing.Size(248, 30);
            this.verticalAlignLabel4.TabIndex = 1;
            this.verticalAlignLabel4.Tag = "3";
            this.verticalAlignLabel4.Text = "Bottom";
            this.verticalAlignLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.verticalAlignLabel4.TransparencyLocked = false;
            this.verticalAlignLabel4.Click += this.VertAlignClick;
            // 
            // verticalAlignPanel3
            // 
            this.verticalAlignPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.verticalAlignPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.verticalAlignPanel3.BorderAppearance = BriraLin.Common.BorderAppearance.Top;
            this.verticalAlignPanel3.Controls.Add(this.verticalAlignLabel3);
            this.verticalAlignPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.verticalAlignPanel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.verticalAlignPanel3.Location = new System.Drawing.Point(1, 61);
            this.verticalAlignPanel3.Margin = new System.Windows.Forms.Padding(6);
            this.verticalAlignPanel3.Name = "verticalAlignPanel3";
            this.verticalAlignPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.verticalAlignPanel3.Size = new System.Drawing.Size(248, 30);
            this.verticalAlignPanel3.TabIndex = 2;
            this.verticalAlignLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.verticalAlignLabel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.verticalAlignLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalAlignLabel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.verticalAlignLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.verticalAlignLabel3.LayoutLocked = false;
            this.verticalAlignLabel3.Location = new System.Drawing.Point(0, 0);
            this.verticalAlignLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.verticalAlignLabel3.Name = "verticalAlignLabel3";
            this.verticalAlignLabel3.Size = new System.Drawing.Size(248, 29);
            this.verticalAlignLabel3.TabIndex = 1;
            this.verticalAlignLabel3.Tag = "2";
            this.verticalAlignLabel3.Text = "Justified";
            this.verticalAlignLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.verticalAlignLabel3.TransparencyLocked = false;
            this.verticalAlignLabel3.Click += this.VertAlignClick;
            // 
            // verticalAlignPanel2
            // 
            this.verticalAlignPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.verticalAlignPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.verticalAlignPanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Top;
            this.verticalAlignPanel2.Controls.Add(this.verticalAlignLabel2);
            this.verticalAlignPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.verticalAlignPanel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.verticalAlignPanel2.Location = new System.Drawing.Point(1, 31);
            this.verticalAlignPanel2.Margin = new System.Windows.Forms.Padding(6);
            this.verticalAlignPanel2.Name = "verticalAlignPanel2";
            this.verticalAlignPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.verticalAlignPanel2.Size = new System.Drawing.Size(248, 30);
            this.verticalAlignPanel2.TabIndex = 1;
            this.verticalAlignLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.verticalAlignLabel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.verticalAlignLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalAlignLabel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.verticalAlignLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.verticalAlignLabel2.LayoutLocked = false;
            this.verticalAlignLabel2.Location = new System.Drawing.Point(0, 0);
            this.verticalAlignLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.verticalAlignLabel2.Name = "verticalAlignLabel2";
            this.verticalAlignLabel2.Size = new System.Drawing.Size(248, 29);
            this.verticalAlignLabel2.TabIndex = 1;
            this.verticalAlignLabel2.Tag = "1";
            this.verticalAlignLabel2.Text = "Center";
            this.verticalAlignLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.verticalAlignLabel2.TransparencyLocked = false;
            this.verticalAlignLabel2.Click += this.VertAlignClick;
            // 
            // verticalAlignPanel1
            // 
            this.verticalAlignPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.verticalAlignPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.verticalAlignPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Top;
            this.verticalAlignPanel1.Controls.Add(this.verticalAlignLabel1);
            this.verticalAlignPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.verticalAlignPanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.verticalAlignPanel1.Location = new System.Drawing.Point(1, 1);
            this.verticalAlignPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.verticalAlignPanel1.Name = "verticalAlignPanel1";
            this.verticalAlignPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.verticalAlignPanel1.Size = new System.Drawing.Size(248, 30);
            this.verticalAlignPanel1.TabIndex = 0;
            this.verticalAlignLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.verticalAlignLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.verticalAlignLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalAlignLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.verticalAlignLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.verticalAlignLabel1.LayoutLocked = false;
            this.verticalAlignLabel1.Location = new System.Drawing.Point(0, 0);
            this.verticalAlignLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.verticalAlignLabel1.Name = "verticalAlignLabel1";
            this.verticalAlignLabel1.Size = new System.Drawing.Size(248, 29);
            this.verticalAlignLabel1.TabIndex = 0;
            this.verticalAlignLabel1.Tag = "0";
            this.verticalAlignLabel1.Text = "Top";
            this.verticalAlignLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.verticalAlignLabel1.TransparencyLocked = false;
            this.verticalAlignLabel1.Click += this.VertAlignClick;
            // 
            // layoutPageHeader
            // 
            layoutPageHeader.BackColor = Color.WhiteSmoke;
            this.layoutPageHeader.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.layoutPageHeader.BackColorStart = System.Drawing.SystemColors.Control;
            this.layoutPageHeader.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.layoutPageHeader.ForeColor = System.Drawing.SystemColors.WindowText;
            this.layoutPageHeader.InnerBorderColor = System.Drawing.Color.Black;
            this.layoutPageHeader.LayoutLocked = false;
            this.layoutPageHeader.Location = new System.Drawing.Point(418, 243);
            this.layoutPageHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.layoutPageHeader.Name = "layoutPageHeader";
            this.layoutPageHeader.OuterBorderColor = System.Drawing.Color.Black;
            this.layoutPageHeader.Padding = new System.Windows.Forms.Padding(0);
            this.layoutPageHeader.ShowBorder = true;
            this.layoutPageHeader.Size = new System.Drawing.Size(251, 38);
            this.layoutPageHeader.TabIndex = 131;
            this.layoutPageHeader.Text = "Page";
            this.layoutPageHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutPageHeader.TransparencyLocked = false;
            // 
            // applyToPanel3
            // 
            this.applyToPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.applyToPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToPanel3.BorderAppearance = BriraLin.Common.BorderAppearance.TopFlat;
            this.applyToPanel3.Controls.Add(this.applyToPanel33);
            this.applyToPanel3.Controls.Add(this.applyToPanel32);
            this.applyToPanel3.Controls.Add(this.applyToPanel31);
            this.applyToPanel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.applyToPanel3.Location = new System.Drawing.Point(706, 381);
            this.applyToPanel3.Margin = new System.Windows.Forms.Padding(6);
            this.applyToPanel3.Name = "applyToPanel3";
            this.applyToPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.applyToPanel3.Size = new System.Drawing.Size(244, 92);
            this.applyToPanel3.TabIndex = 130;
            this.applyToPanel33.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToPanel33.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToPanel33.Controls.Add(this.applyToLabel33);
            this.applyToPanel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applyToPanel33.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.applyToPanel33.Location = new System.Drawing.Point(1, 61);
            this.applyToPanel33.Margin = new System.Windows.Forms.Padding(6);
            this.applyToPanel33.Name = "applyToPanel33";
            this.applyToPanel33.Size = new System.Drawing.Size(242, 30);
            this.applyToPanel33.TabIndex = 2;
            this.applyToLabel33.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToLabel33.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToLabel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applyToLabel33.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.applyToLabel33.ForeColor = System.Drawing.SystemColors.WindowText;
            this.applyToLabel33.LayoutLocked = false;
            this.applyToLabel33.Location = new System.Drawing.Point(0, 0);
            this.applyToLabel33.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.applyToLabel33.Name = "applyToLabel33";
            this.applyToLabel33.Size = new System.Drawing.Size(242, 30);
            this.applyToLabel33.TabIndex = 1;
            this.applyToLabel33.Tag = "2";
            this.applyToLabel33.Text = "This point forward";
            this.applyToLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.applyToLabel33.TransparencyLocked = false;
            this.applyToLabel33.Click += this.ApplyToClick;
            // 
            // applyToPanel32
            // 
            this.applyToPanel32.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToPanel32.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToPanel32.BorderAppearance = BriraLin.Common.BorderAppearance.Top;
            this.applyToPanel32.Controls.Add(this.applyToLabel32);
            this.applyToPanel32.Dock = System.Windows.Forms.DockStyle.Top;
            this.applyToPanel32.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.applyToPanel32.Location = new System.Drawing.Point(1, 31);
            this.applyToPanel32.Margin = new System.Windows.Forms.Padding(6);
            this.applyToPanel32.Name = "applyToPanel32";
            this.applyToPanel32.Padding = new System.Windows.Forms.Padding(0);
            this.applyToPanel32.Size = new System.Drawing.Size(242, 30);
            this.applyToPanel32.TabIndex = 1;
            this.applyToLabel32.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToLabel32.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToLabel32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applyToLabel32.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.applyToLabel32.ForeColor = System.Drawing.SystemColors.WindowText;
            this.applyToLabel32.LayoutLocked = false;
            this.applyToLabel32.Location = new System.Drawing.Point(0, 0);
            this.applyToLabel32.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.applyToLabel32.Name = "applyToLabel32";
            this.applyToLabel32.Size = new System.Drawing.Size(242, 29);
            this.applyToLabel32.TabIndex = 1;
            this.applyToLabel32.Tag = "1";
            this.applyToLabel32.Text = "This section";
            this.applyToLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.applyToLabel32.TransparencyLocked = false;
            this.applyToLabel32.Click += this.ApplyToClick;
            // 
            // applyToPanel31
            // 
            this.applyToPanel31.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToPanel31.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToPanel31.BorderAppearance = BriraLin.Common.BorderAppearance.Top;
            this.applyToPanel31.Controls.Add(this.applyToLabel31);
            this.applyToPanel31.Dock = System.Windows.Forms.DockStyle.Top;
            this.applyToPanel31.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.applyToPanel31.Location = new System.Drawing.Point(1, 1);
            this.applyToPanel31.Margin = new System.Windows.Forms.Padding(6);
            this.applyToPanel31.Name = "applyToPanel31";
            this.applyToPanel31.Padding = new System.Windows.Forms.Padding(0);
            this.applyToPanel31.Size = new System.Drawing.Size(242, 30);
            this.applyToPanel31.TabIndex = 0;
            this.applyToLabel31.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToLabel31.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToLabel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applyToLabel31.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.applyToLabel31.ForeColor = System.Drawing.SystemColors.WindowText;
            this.applyToLabel31.LayoutLocked = false;
            this.applyToLabel31.Location = new System.Drawing.Point(0, 0);
            this.applyToLabel31.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.applyToLabel31.Name = "applyToLabel31";
            this.applyToLabel31.Size = new System.Drawing.Size(242, 29);
            this.applyToLabel31.TabIndex = 0;
            this.applyToLabel31.Tag = "0";
            this.applyToLabel31.Text = "Whole document";
            this.applyToLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.applyToLabel31.TransparencyLocked = false;
            this.applyToLabel31.Click += this.ApplyToClick;
            // 
            // F9ApplyToBox3
            // 
            this.F9ApplyToBox3.Controls.Add(this.F9ApplyToButton3);
            this.F9ApplyToBox3.Location = new System.Drawing.Point(706, 287);
            this.F9ApplyToBox3.Margin = new System.Windows.Forms.Padding(6);
            this.F9ApplyToBox3.Name = "F9ApplyToBox3";
            this.F9ApplyToBox3.ShadowColor = Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F9ApplyToBox3.ShadowHeight = 10;
            this.F9ApplyToBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F9ApplyToBox3.ShadowOffset")));
            this.F9ApplyToBox3.ShadowOn = true;
            this.F9ApplyToBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F9ApplyToBox3.ShadowScale")));
            this.F9ApplyToBox3.Size = new System.Drawing.Size(244, 92);
            this.F9ApplyToBox3.TabIndex = 129;
            this.F9ApplyToBox3.OnBeforePaint += this.F9ApplyToBox3_OnBeforePaint;
            // 
            // F9ApplyToButton3
            // 
            this.F9ApplyToButton3.BackColor = System.Drawing.Color.Transparent;
            this.F9ApplyToButton3.BorderDoubleSize = true;
            cBlendItems93.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems93.iPoint = new float[] {
        0F,
        1F};
            this.F9ApplyToButton3.ColorClickFillBlend = cBlendItems93;
            cBlendItems94.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems94.iPoint = new float[] {
        0F,
        1F};
            this.F9ApplyToButton3.ColorHoverFillBlend = cBlendItems94;
            this.F9ApplyToButton3.DesignerSelected = false;
            this.F9ApplyToButton3.FillTypeAngle = 0F;
            this.F9ApplyToButton3.ImageIndex = 0;
            this.F9ApplyToButton3.Location = new System.Drawing.Point(30, 24);
            this.F9ApplyToButton3.Margin = new System.Windows.Forms.Padding(6);
            this.F9ApplyToButton3.Name = "F9ApplyToButton3";
            this.F9ApplyToButton3.Size = new System.Drawing.Size(188, 40);
            this.F9ApplyToButton3.TabIndex = 0;
            this.F9ApplyToButton3.Tag = "F9ApplyTo";
            this.F9ApplyToButton3.Text = "F9 Apply to:";
            this.F9ApplyToButton3.TextMargin = new System.Windows.Forms.Padding(3);
            this.F9ApplyToButton3.ClickButtonArea += SharpButtonClick;
            // 
            // F3DiffFirstPageBox
            // 
            this.F3DiffFirstPageBox.Controls.Add(this.F3DiffFirstPageButton);
            this.F3DiffFirstPageBox.Location = new System.Drawing.Point(463, 159);
            this.F3DiffFirstPageBox.Margin = new System.Windows.Forms.Padding(6);
            this.F3DiffFirstPageBox.Name = "F3DiffFirstPageBox";
            this.F3DiffFirstPageBox.ShadowColor = Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F3DiffFirstPageBox.ShadowHeight = 10;
            this.F3DiffFirstPageBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3DiffFirstPageBox.ShadowOffset")));
            this.F3DiffFirstPageBox.ShadowOn = true;
            this.F3DiffFirstPageBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3DiffFirstPageBox.ShadowScale")));
            this.F3DiffFirstPageBox.Size = new System.Drawing.Size(254, 50);
            this.F3DiffFirstPageBox.TabIndex = 127;
            this.F3DiffFirstPageButton.BorderDoubleSize = true;
            cBlendItems99.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems99.iPoint = new float[] {
        0F,
        1F};
            this.F3DiffFirstPageButton.ColorClickFillBlend = cBlendItems99;
            cBlendItems100.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems100.iPoint = new float[] {
        0F,
        1F};
            this.F3DiffFirstPageButton.ColorHoverFillBlend = cBlendItems100;
            this.F3DiffFirstPageButton.DesignerSelected = false;
            this.F3DiffFirstPageButton.FillTypeAngle = 0F;
            this.F3DiffFirstPageButton.ImageIndex = 0;
            this.F3DiffFirstPageButton.Location = new System.Drawing.Point(8, 1);
            this.F3DiffFirstPageButton.Margin = new System.Windows.Forms.Padding(6);
            this.F3DiffFirstPageButton.Name = "F3DiffFirstPageButton";
            this.F3DiffFirstPageButton.Size = new System.Drawing.Size(238, 40);
            this.F3DiffFirstPageButton.TabIndex = 29;
            this.F3DiffFirstPageButton.Tag = "F3DiffFirstPage";
            this.F3DiffFirstPageButton.Text = "F3 Different first page";
            this.F3DiffFirstPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F3DiffFirstPageButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F3DiffFirstPageButton.ClickButtonArea += SharpButtonClick;
            // 
            // F2DiffOddEvenBox
            // 
            this.F2DiffOddEvenBox.Controls.Add(this.F2DiffOddEvenButton);
            this.F2DiffOddEvenBox.Location = new System.Drawing.Point(463, 84);
            this.F2DiffOddEvenBox.Margin = new System.Windows.Forms.Padding(6);
            this.F2DiffOddEvenBox.Name = "F2DiffOddEvenBox";
            this.F2DiffOddEvenBox.ShadowColor = Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F2DiffOddEvenBox.ShadowHeight = 10;
            this.F2DiffOddEvenBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2DiffOddEvenBox.ShadowOffset")));
            this.F2DiffOddEvenBox.ShadowOn = true;
            this.F2DiffOddEvenBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2DiffOddEvenBox.ShadowScale")));
            this.F2DiffOddEvenBox.Size = new System.Drawing.Size(255, 50);
            this.F2DiffOddEvenBox.TabIndex = 125;
            this.F2DiffOddEvenButton.BorderDoubleSize = true;
            cBlendItems101.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems101.iPoint = new float[] {
        0F,
        1F};
            this.F2DiffOddEvenButton.ColorClickFillBlend = cBlendItems101;
            cBlendItems102.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems102.iPoint = new float[] {
        0F,
        1F};
            this.F2DiffOddEvenButton.ColorHoverFillBlend = cBlendItems102;
            this.F2DiffOddEvenButton.DesignerSelected = false;
            this.F2DiffOddEvenButton.FillTypeAngle = 0F;
            this.F2DiffOddEvenButton.ImageIndex = 0;
            this.F2DiffOddEvenButton.Location = new System.Drawing.Point(8, 1);
            this.F2DiffOddEvenButton.Margin = new System.Windows.Forms.Padding(6);
            this.F2DiffOddEvenButton.Name = "F2DiffOddEvenButton";
            this.F2DiffOddEvenButton.Size = new System.Drawing.Size(238, 40);
            this.F2DiffOddEvenButton.TabIndex = 29;
            this.F2DiffOddEvenButton.Tag = "F2DiffOddEven";
            this.F2DiffOddEvenButton.Text = "F2 Different odd and even";
            this.F2DiffOddEvenButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2DiffOddEvenButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F2DiffOddEvenButton.ClickButtonArea += SharpButtonClick;
            // 
            // layoutHeaderFooterHeader
            // 
            layoutHeaderFooterHeader.BackColor = Color.WhiteSmoke;
            this.layoutHeaderFooterHeader.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.layoutHeaderFooterHeader.BackColorStart = System.Drawing.SystemColors.Control;
            this.layoutHeaderFooterHeader.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.layoutHeaderFooterHeader.ForeColor = System.Drawing.SystemColors.WindowText;
            this.layoutHeaderFooterHeader.InnerBorderColor = System.Drawing.Color.Black;
            this.layoutHeaderFooterHeader.LayoutLocked = false;
            this.layoutHeaderFooterHeader.Location = new System.Drawing.Point(419, 21);
            this.layoutHeaderFooterHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.layoutHeaderFooterHeader.Name = "layoutHeaderFooterHeader";
            this.layoutHeaderFooterHeader.OuterBorderColor = System.Drawing.Color.Black;
            this.layoutHeaderFooterHeader.Padding = new System.Windows.Forms.Padding(0);
            this.layoutHeaderFooterHeader.ShowBorder = true;
            this.layoutHeaderFooterHeader.Size = new System.Drawing.Size(788, 38);
            this.layoutHeaderFooterHeader.TabIndex = 124;
            this.layoutHeaderFooterHeader.Text = "Headers and Folders";
            this.layoutHeaderFooterHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutHeaderFooterHeader.TransparencyLocked = false;
            // 
            // F1SectionStartBox
            // 
            this.F1SectionStartBox.Controls.Add(this.F1SectionStartButton);
            this.F1SectionStartBox.Location = new System.Drawing.Point(121, 66);
            this.F1SectionStartBox.Margin = new System.Windows.Forms.Padding(6);
            this.F1SectionStartBox.Name = "F1SectionStartBox";
            this.F1SectionStartBox.ShadowColor = Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F1SectionStartBox.ShadowHeight = 10;
            this.F1SectionStartBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1SectionStartBox.ShadowOffset")));
            this.F1SectionStartBox.ShadowOn = true;
            this.F1SectionStartBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1SectionStartBox.ShadowScale")));
            this.F1SectionStartBox.Size = new System.Drawing.Size(251, 89);
            this.F1SectionStartBox.TabIndex = 123;
            this.F1SectionStartBox.OnBeforePaint += this.F1SectionStartBox_OnBeforePaint;
            // 
            // F1SectionStartButton
            // 
            this.F1SectionStartButton.BackColor = System.Drawing.Color.Transparent;
            this.F1SectionStartButton.BorderDoubleSize = true;
            cBlendItems95.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems95.iPoint = new float[] {
        0F,
        1F};
            this.F1SectionStartButton.ColorClickFillBlend = cBlendItems95;
            cBlendItems96.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems96.iPoint = new float[] {
        0F,
        1F};
            this.F1SectionStartButton.ColorHoverFillBlend = cBlendItems96;
            this.F1SectionStartButton.DesignerSelected = false;
            this.F1SectionStartButton.FillTypeAngle = 0F;
            this.F1SectionStartButton.ImageIndex = 0;
            this.F1SectionStartButton.Location = new System.Drawing.Point(28, 22);
            this.F1SectionStartButton.Margin = new System.Windows.Forms.Padding(6);
            this.F1SectionStartButton.Name = "F1SectionStartButton";
            this.F1SectionStartButton.Size = new System.Drawing.Size(211, 40);
            this.F1SectionStartButton.TabIndex = 0;
            this.F1SectionStartButton.Tag = "F1SectionStart";
            this.F1SectionStartButton.Text = "F1 Section start:";
            this.F1SectionStartButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F1SectionStartButton.ClickButtonArea += SharpButtonClick;
            // 
            // sectionStartPanel
            // 
            this.sectionStartPanel.BackColor = System.Drawing.SystemColors.Control;
            this.sectionStartPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.sectionStartPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.sectionStartPanel.BorderAppearance = BriraLin.Common.BorderAppearance.TopFlat;
        }
    }
}
