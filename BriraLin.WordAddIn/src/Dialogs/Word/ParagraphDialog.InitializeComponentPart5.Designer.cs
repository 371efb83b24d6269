namespace BriraLin.Dialogs.Word
{
    partial class ParagraphDialog
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BriraLin.Dialogs.Word.ParagraphDialog));
            BriraLin.Controls.cBlendItems cBlendItem = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem2 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem3 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem4 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem5 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem6 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem7 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem8 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem9 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem10 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem11 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem12 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItem13 = new BriraLin.Controls.cBlendItems();
            this.shadowBox27.TabIndex = 212;
            this.F4NumberingLevelButton.BorderDoubleSize = true;
            cBlendItem.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem.iPoint = new float[] {
        0F,
        1F};
            this.F4NumberingLevelButton.ColorClickFillBlend = cBlendItem;
            cBlendItem1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem1.iPoint = new float[] {
        0F,
        1F};
            this.F4NumberingLevelButton.ColorHoverFillBlend = cBlendItem1;
            this.F4NumberingLevelButton.DesignerSelected = false;
            this.F4NumberingLevelButton.FillTypeAngle = 0F;
            this.F4NumberingLevelButton.ImageIndex = 0;
            this.F4NumberingLevelButton.Location = new System.Drawing.Point(3, 1);
            this.F4NumberingLevelButton.Name = "F4NumberingLevelButton";
            this.F4NumberingLevelButton.Size = new System.Drawing.Size(280, 40);
            this.F4NumberingLevelButton.TabIndex = 29;
            this.F4NumberingLevelButton.Tag = "F4NumberingLevel";
            this.F4NumberingLevelButton.Text = "F4 Numbering - Change List Level";
            this.F4NumberingLevelButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4NumberingLevelButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F4NumberingLevelButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.shadowBox26.Controls.Add(this.F2BulletsLevelButton);
            this.shadowBox26.Location = new System.Drawing.Point(720, 35);
            this.shadowBox26.Name = "shadowBox26";
            this.shadowBox26.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox26.ShadowHeight = 10;
            this.shadowBox26.ShadowOffset = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox26.ShadowOffset")));
            this.shadowBox26.ShadowOn = true;
            this.shadowBox26.ShadowScale = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox26.ShadowScale")));
            this.shadowBox26.Size = new System.Drawing.Size(290, 49);
            this.shadowBox26.TabIndex = 211;
            this.F2BulletsLevelButton.BorderDoubleSize = true;
            cBlendItem2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem2.iPoint = new float[] {
        0F,
        1F};
            this.F2BulletsLevelButton.ColorClickFillBlend = cBlendItem2;
            cBlendItem3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem3.iPoint = new float[] {
        0F,
        1F};
            this.F2BulletsLevelButton.ColorHoverFillBlend = cBlendItem3;
            this.F2BulletsLevelButton.DesignerSelected = false;
            this.F2BulletsLevelButton.FillTypeAngle = 0F;
            this.F2BulletsLevelButton.ImageIndex = 0;
            this.F2BulletsLevelButton.Location = new System.Drawing.Point(3, 1);
            this.F2BulletsLevelButton.Name = "F2BulletsLevelButton";
            this.F2BulletsLevelButton.Size = new System.Drawing.Size(280, 40);
            this.F2BulletsLevelButton.TabIndex = 29;
            this.F2BulletsLevelButton.Tag = "F2BulletsLevel";
            this.F2BulletsLevelButton.Text = "F2 Bullets - Change List Level...";
            this.F2BulletsLevelButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2BulletsLevelButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F2BulletsLevelButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.shadowBox25.Controls.Add(this.F6DefineNewBulletButton);
            this.shadowBox25.Location = new System.Drawing.Point(720, 174);
            this.shadowBox25.Name = "shadowBox25";
            this.shadowBox25.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox25.ShadowHeight = 10;
            this.shadowBox25.ShadowOffset = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox25.ShadowOffset")));
            this.shadowBox25.ShadowOn = true;
            this.shadowBox25.ShadowScale = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox25.ShadowScale")));
            this.shadowBox25.Size = new System.Drawing.Size(290, 49);
            this.shadowBox25.TabIndex = 210;
            this.F6DefineNewBulletButton.BorderDoubleSize = true;
            cBlendItem4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem4.iPoint = new float[] {
        0F,
        1F};
            this.F6DefineNewBulletButton.ColorClickFillBlend = cBlendItem4;
            cBlendItem5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem5.iPoint = new float[] {
        0F,
        1F};
            this.F6DefineNewBulletButton.ColorHoverFillBlend = cBlendItem5;
            this.F6DefineNewBulletButton.DesignerSelected = false;
            this.F6DefineNewBulletButton.FillTypeAngle = 0F;
            this.F6DefineNewBulletButton.ImageIndex = 0;
            this.F6DefineNewBulletButton.Location = new System.Drawing.Point(3, 1);
            this.F6DefineNewBulletButton.Name = "F6DefineNewBulletButton";
            this.F6DefineNewBulletButton.Size = new System.Drawing.Size(280, 40);
            this.F6DefineNewBulletButton.TabIndex = 29;
            this.F6DefineNewBulletButton.Tag = "F6DefineNewBullet";
            this.F6DefineNewBulletButton.Text = "F6 Define New Bullet...";
            this.F6DefineNewBulletButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F6DefineNewBulletButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F6DefineNewBulletButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.shadowBox24.Controls.Add(this.F3NumberingButton);
            this.shadowBox24.Location = new System.Drawing.Point(223, 104);
            this.shadowBox24.Name = "shadowBox24";
            this.shadowBox24.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox24.ShadowHeight = 10;
            this.shadowBox24.ShadowOffset = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox24.ShadowOffset")));
            this.shadowBox24.ShadowOn = true;
            this.shadowBox24.ShadowScale = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox24.ShadowScale")));
            this.shadowBox24.Size = new System.Drawing.Size(290, 49);
            this.shadowBox24.TabIndex = 209;
            this.F3NumberingButton.BorderDoubleSize = true;
            cBlendItem6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem6.iPoint = new float[] {
        0F,
        1F};
            this.F3NumberingButton.ColorClickFillBlend = cBlendItem6;
            cBlendItem7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem7.iPoint = new float[] {
        0F,
        1F};
            this.F3NumberingButton.ColorHoverFillBlend = cBlendItem7;
            this.F3NumberingButton.DesignerSelected = false;
            this.F3NumberingButton.FillTypeAngle = 0F;
            this.F3NumberingButton.ImageIndex = 0;
            this.F3NumberingButton.Location = new System.Drawing.Point(3, 1);
            this.F3NumberingButton.Name = "F3NumberingButton";
            this.F3NumberingButton.Size = new System.Drawing.Size(280, 40);
            this.F3NumberingButton.TabIndex = 29;
            this.F3NumberingButton.Tag = "F3Numbering";
            this.F3NumberingButton.Text = "F3 Numbering...";
            this.F3NumberingButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F3NumberingButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F3NumberingButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.shadowBox23.Controls.Add(this.F1BulletsButton);
            this.shadowBox23.Location = new System.Drawing.Point(222, 35);
            this.shadowBox23.Name = "shadowBox23";
            this.shadowBox23.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox23.ShadowHeight = 10;
            this.shadowBox23.ShadowOffset = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox23.ShadowOffset")));
            this.shadowBox23.ShadowOn = true;
            this.shadowBox23.ShadowScale = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox23.ShadowScale")));
            this.shadowBox23.Size = new System.Drawing.Size(291, 49);
            this.shadowBox23.TabIndex = 208;
            this.F1BulletsButton.BorderDoubleSize = true;
            cBlendItem8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem8.iPoint = new float[] {
        0F,
        1F};
            this.F1BulletsButton.ColorClickFillBlend = cBlendItem8;
            cBlendItem9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem9.iPoint = new float[] {
        0F,
        1F};
            this.F1BulletsButton.ColorHoverFillBlend = cBlendItem9;
            this.F1BulletsButton.DesignerSelected = false;
            this.F1BulletsButton.FillTypeAngle = 0F;
            this.F1BulletsButton.ImageIndex = 0;
            this.F1BulletsButton.Location = new System.Drawing.Point(3, 1);
            this.F1BulletsButton.Name = "F1BulletsButton";
            this.F1BulletsButton.Size = new System.Drawing.Size(280, 40);
            this.F1BulletsButton.TabIndex = 29;
            this.F1BulletsButton.Tag = "F1Bullets";
            this.F1BulletsButton.Text = "F1 Bullets...";
            this.F1BulletsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F1BulletsButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F1BulletsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.openTypeFeaturesESCBox.Controls.Add(this.BulletsNumberingESCButton);
            this.openTypeFeaturesESCBox.Location = new System.Drawing.Point(14, 8);
            this.openTypeFeaturesESCBox.Margin = new System.Windows.Forms.Padding(6);
            this.openTypeFeaturesESCBox.Name = "openTypeFeaturesESCBox";
            this.openTypeFeaturesESCBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.openTypeFeaturesESCBox.ShadowHeight = 10;
            this.openTypeFeaturesESCBox.ShadowOffset = ((System.Drawing.PointF)(componentResourceManager.GetObject("openTypeFeaturesESCBox.ShadowOffset")));
            this.openTypeFeaturesESCBox.ShadowOn = true;
            this.openTypeFeaturesESCBox.ShadowScale = ((System.Drawing.PointF)(componentResourceManager.GetObject("openTypeFeaturesESCBox.ShadowScale")));
            this.openTypeFeaturesESCBox.Size = new System.Drawing.Size(64, 62);
            this.openTypeFeaturesESCBox.TabIndex = 67;
            this.BulletsNumberingESCButton.BackColor = System.Drawing.Color.Transparent;
            this.BulletsNumberingESCButton.BorderDoubleSize = true;
            cBlendItem10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem10.iPoint = new float[] {
        0F,
        1F};
            this.BulletsNumberingESCButton.ColorClickFillBlend = cBlendItem10;
            cBlendItem11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem11.iPoint = new float[] {
        0F,
        1F};
            this.BulletsNumberingESCButton.ColorHoverFillBlend = cBlendItem11;
            this.BulletsNumberingESCButton.DesignerSelected = false;
            this.BulletsNumberingESCButton.FillTypeAngle = 0F;
            this.BulletsNumberingESCButton.ImageIndex = 0;
            this.BulletsNumberingESCButton.Location = new System.Drawing.Point(1, 1);
            this.BulletsNumberingESCButton.Margin = new System.Windows.Forms.Padding(6);
            this.BulletsNumberingESCButton.Name = "BulletsNumberingESCButton";
            this.BulletsNumberingESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.KeyTop;
            this.BulletsNumberingESCButton.Size = new System.Drawing.Size(50, 50);
            this.BulletsNumberingESCButton.TabIndex = 0;
            this.BulletsNumberingESCButton.Tag = "BulletsNumberingESC";
            this.BulletsNumberingESCButton.Text = "ESC";
            this.BulletsNumberingESCButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BulletsNumberingESCButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 1, 10);
            this.BulletsNumberingESCButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.shadowBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.shadowBox3.Controls.Add(this.EnterButton);
            this.shadowBox3.Location = new System.Drawing.Point(1147, 694);
            this.shadowBox3.Margin = new System.Windows.Forms.Padding(6);
            this.shadowBox3.Name = "shadowBox3";
            this.shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox3.ShadowHeight = 10;
            this.shadowBox3.ShadowOffset = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox3.ShadowOffset")));
            this.shadowBox3.ShadowOn = true;
            this.shadowBox3.ShadowScale = ((System.Drawing.PointF)(componentResourceManager.GetObject("shadowBox3.ShadowScale")));
            this.shadowBox3.Size = new System.Drawing.Size(117, 56);
            this.shadowBox3.TabIndex = 54;
            this.EnterButton.BorderDoubleSize = true;
            cBlendItem12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem12.iPoint = new float[] {
        0F,
        1F};
            this.EnterButton.ColorClickFillBlend = cBlendItem12;
            cBlendItem13.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItem13.iPoint = new float[] {
        0F,
        1F};
            this.EnterButton.ColorHoverFillBlend = cBlendItem13;
            this.EnterButton.DesignerSelected = false;
            this.EnterButton.FillTypeAngle = 0F;
            this.EnterButton.ImageIndex = 0;
            this.EnterButton.Location = new System.Drawing.Point(8, 1);
            this.EnterButton.Margin = new System.Windows.Forms.Padding(6);
            this.EnterButton.Name = "EnterButton";
            this.EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.MicrosoftOK;
            this.EnterButton.Size = new System.Drawing.Size(100, 45);
            this.EnterButton.TabIndex = 29;
            this.EnterButton.Text = "Enter";
            this.EnterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EnterButton.TextMargin = new System.Windows.Forms.Padding(22, 2, 2, 2);
            this.EnterButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.EnterButton_ClickButtonArea);
            this.panel1.AutoSize = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1276, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(6);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 40);
            this.panel1.Size = new System.Drawing.Size(0, 761);
            this.panel1.TabIndex = 58;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CaptionText = "Paragraph";
            this.ClientSize = new System.Drawing.Size(1280, 810);
            this.Margin = new System.Windows.Forms.Padding(8);
            this.Name = "ParagraphDialog";
            this.Text = "Paragraph";
            this.Load += new System.EventHandler(this.ParagraphDialog_Load);
            this.Shown += new System.EventHandler(this.ParagraphDialog_Shown);
            this.BackPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.indentsTab.ResumeLayout(false);
            this.indentBackPanel.ResumeLayout(false);
            this.indentBackPanel.PerformLayout();
            this.F10SpecialBox.ResumeLayout(false);
            this.F11SpecialBox.ResumeLayout(false);
            this.specialPanel.ResumeLayout(false);
            this.specialPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.specialLabel3)).EndInit();
            this.specialPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.specialLabel2)).EndInit();
            this.specialPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.specialLabel1)).EndInit();
            this.F9SpecialBox.ResumeLayout(false);
            this.F7RightIndentBox.ResumeLayout(false);
            this.F8RightIndentBox.ResumeLayout(false);
            this.F5LeftIndentBox.ResumeLayout(false);
            this.F6LeftIndentBox.ResumeLayout(false);
            this.shadowBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.indentationHeader)).EndInit();
            this.F5UseContextualAltBox.ResumeLayout(false);
            this.outlineLevelBasePanel.ResumeLayout(false);
            this.outlineLevelPanel.ResumeLayout(false);
            this.outlineLevelPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.outlineLevelLabel1)).EndInit();
            this.F4StylisticSetsBox.ResumeLayout(false);
            this.alignmentPanel.ResumeLayout(false);
            this.alignmentPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alignmentLabel4)).EndInit();
            this.alignmentPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alignmentLabel3)).EndInit();
            this.alignmentPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alignmentLabel2)).EndInit();
            this.alignmentPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alignmentLabel1)).EndInit();
            this.F5ChangeCaseBox.ResumeLayout(false);
            this.FontStyleF12Box.ResumeLayout(false);
            this.spacingTab.ResumeLayout(false);
            this.spacingBackPanel.ResumeLayout(false);
            this.spacingBackPanel.PerformLayout();
            this.F5ParagraphsSpaceBox.ResumeLayout(false);
            this.lineSpacingPanel.ResumeLayout(false);
            this.lineSpacingPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel5)).EndInit();
            this.lineSpacingPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel6)).EndInit();
            this.lineSpacingPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel4)).EndInit();
            this.lineSpacingPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel3)).EndInit();
            this.lineSpacingPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel2)).EndInit();
            this.lineSpacingPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel1)).EndInit();
            this.F6LineSpacingBox.ResumeLayout(false);
            this.F7LineSpacingBox.ResumeLayout(false);
            this.F8LineSpacingBox.ResumeLayout(false);
            this.F3SpacingAfterBox.ResumeLayout(false);
            this.F4SpacingAfterBox.ResumeLayout(false);
            this.F1SpacingBeforeBox.ResumeLayout(false);
            this.F2SpacingBeforeBox.ResumeLayout(false);
            this.TextEffectsESCBox.ResumeLayout(false);
            this.TextEffectsF12Box.ResumeLayout(false);
            this.linePageBreaksTab.ResumeLayout(false);
            this.linePageBreaksBackPanel.ResumeLayout(false);
            this.F4PageBreakBox.ResumeLayout(false);
            this.F3KeepTogetherBox.ResumeLayout(false);
            this.F2KeepNextBox.ResumeLayout(false);
            this.F1WidowOrphanBox.ResumeLayout(false);
            this.tightWrapPanel.ResumeLayout(false);
            this.tightWrapPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel5)).EndInit();
            this.tightWrapPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel4)).EndInit();
            this.tightWrapPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel3)).EndInit();
            this.tightWrapPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel2)).EndInit();
            this.tightWrapPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel1)).EndInit();
            this.F7TightWrapBox.ResumeLayout(false);
            this.F6DontHyphenateBox.ResumeLayout(false);
            this.F5SuppressNumbersBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textboxHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatingHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.indentationLinesHeader)).EndInit();
            this.CharacterSpacingF12Box.ResumeLayout(false);
            this.CharacterSpacingESCBox.ResumeLayout(false);
            this.bulletsNumberingTab.ResumeLayout(false);
            this.bulletsNumberingBackPanel.ResumeLayout(false);
            this.F10SortTextBox.ResumeLayout(false);
            this.shadowBox6.ResumeLayout(false);
            this.shadowBox5.ResumeLayout(false);
            this.shadowBox4.ResumeLayout(false);
            this.shadowBox2.ResumeLayout(false);
            this.shadowBox27.ResumeLayout(false);
            this.shadowBox26.ResumeLayout(false);
            this.shadowBox25.ResumeLayout(false);
            this.shadowBox24.ResumeLayout(false);
            this.shadowBox23.ResumeLayout(false);
            this.openTypeFeaturesESCBox.ResumeLayout(false);
            this.shadowBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
