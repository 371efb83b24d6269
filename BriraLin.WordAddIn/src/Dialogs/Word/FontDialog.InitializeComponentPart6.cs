/*
 * Sets up the ligature option labels and several shadowed buttons, then ends initialization and
 * resumes layout for the form's containers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(FontsPresenter))]
    partial class FontDialog : MyFormBase<FontsModel>, IFontsView
    {
        #region " Component Designer "

        /// <summary>
        /// Each ligature label's Tag holds its option index, from "0" for None to "4" for All, and
        /// every label shares the LigaturesClick handler.
        /// </summary>
        private void InitializeComponentPart6()
        {

            ComponentResourceManager resources = new ComponentResourceManager(typeof(FontDialog));
            cBlendItems cBlendItems1 = new cBlendItems();
            cBlendItems cBlendItems2 = new cBlendItems();
            cBlendItems cBlendItems3 = new cBlendItems();
            cBlendItems cBlendItems4 = new cBlendItems();
            cBlendItems cBlendItems5 = new cBlendItems();
            cBlendItems cBlendItems6 = new cBlendItems();
            ligaturesLabel5.Fill.Style = FillStyle.Solid;
            ligaturesLabel5.ForeColor = System.Drawing.SystemColors.WindowText;
            ligaturesLabel5.LayoutLocked = false;
            ligaturesLabel5.Location = new System.Drawing.Point(0, 0);
            ligaturesLabel5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            ligaturesLabel5.Name = "ligaturesLabel5";
            ligaturesLabel5.Size = new System.Drawing.Size(201, 30);
            ligaturesLabel5.TabIndex = 1;
            ligaturesLabel5.Tag = "4";
            ligaturesLabel5.Text = "All";
            ligaturesLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ligaturesLabel5.TransparencyLocked = false;
            ligaturesLabel5.Click += LigaturesClick;
            // 
            // ligaturesPanel4
            // 
            ligaturesPanel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            ligaturesPanel4.BackColorStart = System.Drawing.SystemColors.Control;
            ligaturesPanel4.BorderAppearance = BorderAppearance.Flat;
            ligaturesPanel4.Controls.Add(ligaturesLabel4);
            ligaturesPanel4.Dock = DockStyle.Top;
            ligaturesPanel4.Fill.Style = FillStyle.Solid;
            ligaturesPanel4.Location = new System.Drawing.Point(1, 91);
            ligaturesPanel4.Margin = new System.Windows.Forms.Padding(6);
            ligaturesPanel4.Name = "ligaturesPanel4";
            ligaturesPanel4.Padding = new System.Windows.Forms.Padding(0);
            ligaturesPanel4.Size = new System.Drawing.Size(201, 30);
            ligaturesPanel4.TabIndex = 3;
            // 
            // ligaturesLabel4
            // 
            ligaturesLabel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            ligaturesLabel4.BackColorStart = System.Drawing.SystemColors.Control;
            ligaturesLabel4.Dock = DockStyle.Fill;
            ligaturesLabel4.Fill.Color1 = System.Drawing.SystemColors.Control;
            ligaturesLabel4.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            ligaturesLabel4.Fill.Style = FillStyle.Solid;
            ligaturesLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
            ligaturesLabel4.LayoutLocked = false;
            ligaturesLabel4.Location = new System.Drawing.Point(0, 0);
            ligaturesLabel4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            ligaturesLabel4.Name = "ligaturesLabel4";
            ligaturesLabel4.Size = new System.Drawing.Size(201, 29);
            ligaturesLabel4.TabIndex = 1;
            ligaturesLabel4.Tag = "3";
            ligaturesLabel4.Text = "Historical and Discretionary";
            ligaturesLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ligaturesLabel4.TransparencyLocked = false;
            ligaturesLabel4.Click += LigaturesClick;
            // 
            // ligaturesPanel3
            // 
            ligaturesPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            ligaturesPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            ligaturesPanel3.BorderAppearance = BorderAppearance.Flat;
            ligaturesPanel3.Controls.Add(ligaturesLabel3);
            ligaturesPanel3.Dock = DockStyle.Top;
            ligaturesPanel3.Fill.Style = FillStyle.Solid;
            ligaturesPanel3.Location = new System.Drawing.Point(1, 61);
            ligaturesPanel3.Margin = new System.Windows.Forms.Padding(6);
            ligaturesPanel3.Name = "ligaturesPanel3";
            ligaturesPanel3.Padding = new System.Windows.Forms.Padding(0);
            ligaturesPanel3.Size = new System.Drawing.Size(201, 30);
            ligaturesPanel3.TabIndex = 2;
            // 
            // ligaturesLabel3
            // 
            ligaturesLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            ligaturesLabel3.BackColorStart = System.Drawing.SystemColors.Control;
            ligaturesLabel3.Dock = DockStyle.Fill;
            ligaturesLabel3.Fill.Color1 = System.Drawing.SystemColors.Control;
            ligaturesLabel3.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            ligaturesLabel3.Fill.Style = FillStyle.Solid;
            ligaturesLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            ligaturesLabel3.LayoutLocked = false;
            ligaturesLabel3.Location = new System.Drawing.Point(0, 0);
            ligaturesLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            ligaturesLabel3.Name = "ligaturesLabel3";
            ligaturesLabel3.Size = new System.Drawing.Size(201, 29);
            ligaturesLabel3.TabIndex = 1;
            ligaturesLabel3.Tag = "2";
            ligaturesLabel3.Text = "Standard and Contextual";
            ligaturesLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ligaturesLabel3.TransparencyLocked = false;
            ligaturesLabel3.Click += LigaturesClick;
            // 
            // ligaturesPanel2
            // 
            ligaturesPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            ligaturesPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            ligaturesPanel2.BorderAppearance = BorderAppearance.Flat;
            ligaturesPanel2.Controls.Add(ligaturesLabel2);
            ligaturesPanel2.Dock = DockStyle.Top;
            ligaturesPanel2.Fill.Style = FillStyle.Solid;
            ligaturesPanel2.Location = new System.Drawing.Point(1, 31);
            ligaturesPanel2.Margin = new System.Windows.Forms.Padding(6);
            ligaturesPanel2.Name = "ligaturesPanel2";
            ligaturesPanel2.Padding = new System.Windows.Forms.Padding(0);
            ligaturesPanel2.Size = new System.Drawing.Size(201, 30);
            ligaturesPanel2.TabIndex = 1;
            // 
            // ligaturesLabel2
            // 
            ligaturesLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            ligaturesLabel2.BackColorStart = System.Drawing.SystemColors.Control;
            ligaturesLabel2.Dock = DockStyle.Fill;
            ligaturesLabel2.Fill.Color1 = System.Drawing.SystemColors.Control;
            ligaturesLabel2.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            ligaturesLabel2.Fill.Style = FillStyle.Solid;
            ligaturesLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            ligaturesLabel2.LayoutLocked = false;
            ligaturesLabel2.Location = new System.Drawing.Point(0, 0);
            ligaturesLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            ligaturesLabel2.Name = "ligaturesLabel2";
            ligaturesLabel2.Size = new System.Drawing.Size(201, 29);
            ligaturesLabel2.TabIndex = 1;
            ligaturesLabel2.Tag = "1";
            ligaturesLabel2.Text = "Standard Only";
            ligaturesLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ligaturesLabel2.TransparencyLocked = false;
            ligaturesLabel2.Click += LigaturesClick;
            // 
            // ligaturesPanel1
            // 
            ligaturesPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            ligaturesPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            ligaturesPanel1.BorderAppearance = BorderAppearance.Flat;
            ligaturesPanel1.Controls.Add(ligaturesLabel1);
            ligaturesPanel1.Dock = DockStyle.Top;
            ligaturesPanel1.Fill.Style = FillStyle.Solid;
            ligaturesPanel1.Location = new System.Drawing.Point(1, 1);
            ligaturesPanel1.Margin = new System.Windows.Forms.Padding(6);
            ligaturesPanel1.Name = "ligaturesPanel1";
            ligaturesPanel1.Padding = new System.Windows.Forms.Padding(0);
            ligaturesPanel1.Size = new System.Drawing.Size(201, 30);
            ligaturesPanel1.TabIndex = 0;
            // 
            // ligaturesLabel1
            // 
            ligaturesLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            ligaturesLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            ligaturesLabel1.Dock = DockStyle.Fill;
            ligaturesLabel1.Fill.Color1 = System.Drawing.SystemColors.Control;
            ligaturesLabel1.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            ligaturesLabel1.Fill.Style = FillStyle.Solid;
            ligaturesLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            ligaturesLabel1.LayoutLocked = false;
            ligaturesLabel1.Location = new System.Drawing.Point(0, 0);
            ligaturesLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            ligaturesLabel1.Name = "ligaturesLabel1";
            ligaturesLabel1.Size = new System.Drawing.Size(201, 29);
            ligaturesLabel1.TabIndex = 0;
            ligaturesLabel1.Tag = "0";
            ligaturesLabel1.Text = "None";
            ligaturesLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ligaturesLabel1.TransparencyLocked = false;
            ligaturesLabel1.Click += LigaturesClick;
            // 
            // F1LigaturesBox
            // 
            F1LigaturesBox.Controls.Add(F1LigaturesButton);
            F1LigaturesBox.Location = new System.Drawing.Point(154, 60);
            F1LigaturesBox.Margin = new System.Windows.Forms.Padding(6);
            F1LigaturesBox.Name = "F1LigaturesBox";
            F1LigaturesBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F1LigaturesBox.ShadowHeight = 10;
            F1LigaturesBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1LigaturesBox.ShadowOffset")));
            F1LigaturesBox.ShadowOn = true;
            F1LigaturesBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1LigaturesBox.ShadowScale")));
            F1LigaturesBox.Size = new System.Drawing.Size(203, 95);
            F1LigaturesBox.TabIndex = 151;
            F1LigaturesBox.OnBeforePaint += F1LigaturesBox_OnBeforePaint;
            // 
            // F1LigaturesButton
            // 
            F1LigaturesButton.BackColor = System.Drawing.Color.Transparent;
            F1LigaturesButton.BorderDoubleSize = true;
            cBlendItems1.iColor = (Color[])((Array)(new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight }));
            cBlendItems1.iPoint = (float[])((Array)(new float[] { 0.0F, 1.0F }));
            F1LigaturesButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = (Color[])((Array)(new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight }));
            cBlendItems2.iPoint = (float[])((Array)(new float[] { 0.0F, 1.0F }));
            F1LigaturesButton.ColorHoverFillBlend = cBlendItems2;
            F1LigaturesButton.DesignerSelected = false;
            F1LigaturesButton.FillTypeAngle = ((float)(0.0F));
            F1LigaturesButton.ImageIndex = 0;
            F1LigaturesButton.Location = new System.Drawing.Point(26, 33);
            F1LigaturesButton.Margin = new System.Windows.Forms.Padding(6);
            F1LigaturesButton.Name = "F1LigaturesButton";
            F1LigaturesButton.Size = new System.Drawing.Size(150, 40);
            F1LigaturesButton.TabIndex = 0;
            F1LigaturesButton.Tag = "F1Ligatures";
            F1LigaturesButton.Text = "F1 Ligatures";
            F1LigaturesButton.TextMargin = new System.Windows.Forms.Padding(3);
            F1LigaturesButton.ClickButtonArea += SharpButtonClick;
            // 
            // openTypeFeaturesESCBox
            // 
            openTypeFeaturesESCBox.Controls.Add(OpenTypeFeaturesESCButton);
            openTypeFeaturesESCBox.Location = new System.Drawing.Point(14, 8);
            openTypeFeaturesESCBox.Margin = new System.Windows.Forms.Padding(6);
            openTypeFeaturesESCBox.Name = "openTypeFeaturesESCBox";
            openTypeFeaturesESCBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            openTypeFeaturesESCBox.ShadowHeight = 10;
            openTypeFeaturesESCBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("openTypeFeaturesESCBox.ShadowOffset")));
            openTypeFeaturesESCBox.ShadowOn = true;
            openTypeFeaturesESCBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("openTypeFeaturesESCBox.ShadowScale")));
            openTypeFeaturesESCBox.Size = new System.Drawing.Size(64, 62);
            openTypeFeaturesESCBox.TabIndex = 67;
            // 
            // OpenTypeFeaturesESCButton
            // 
            OpenTypeFeaturesESCButton.BackColor = System.Drawing.Color.Transparent;
            OpenTypeFeaturesESCButton.BorderDoubleSize = true;
            cBlendItems3.iColor = (Color[])((Array)(new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight }));
            cBlendItems3.iPoint = (float[])((Array)(new float[] { 0.0F, 1.0F }));
            OpenTypeFeaturesESCButton.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = (Color[])((Array)(new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight }));
            cBlendItems4.iPoint = (float[])((Array)(new float[] { 0.0F, 1.0F }));
            OpenTypeFeaturesESCButton.ColorHoverFillBlend = cBlendItems4;
            OpenTypeFeaturesESCButton.DesignerSelected = false;
            OpenTypeFeaturesESCButton.FillTypeAngle = ((float)(0.0F));
            OpenTypeFeaturesESCButton.ImageIndex = 0;
            OpenTypeFeaturesESCButton.Location = new System.Drawing.Point(1, 1);
            OpenTypeFeaturesESCButton.Margin = new System.Windows.Forms.Padding(6);
            OpenTypeFeaturesESCButton.Name = "OpenTypeFeaturesESCButton";
            OpenTypeFeaturesESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.PaddleLeft;
            OpenTypeFeaturesESCButton.Size = new System.Drawing.Size(50, 50);
            OpenTypeFeaturesESCButton.TabIndex = 0;
            OpenTypeFeaturesESCButton.Tag = "OpenTypeFeaturesESC";
            OpenTypeFeaturesESCButton.Text = "ESC";
            OpenTypeFeaturesESCButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            OpenTypeFeaturesESCButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 1, 10);
            OpenTypeFeaturesESCButton.ClickButtonArea += SharpButtonClick;
            // 
            // shadowBox3
            // 
            shadowBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            shadowBox3.Controls.Add(EnterButton);
            shadowBox3.Location = new System.Drawing.Point(1147, 755);
            shadowBox3.Margin = new System.Windows.Forms.Padding(6);
            shadowBox3.Name = "shadowBox3";
            shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            shadowBox3.ShadowHeight = 10;
            shadowBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowOffset")));
            shadowBox3.ShadowOn = true;
            shadowBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowScale")));
            shadowBox3.Size = new System.Drawing.Size(117, 56);
            shadowBox3.TabIndex = 54;
            // 
            // EnterButton
            // 
            EnterButton.BorderDoubleSize = true;
            cBlendItems5.iColor = (Color[])((Array)(new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight }));
            cBlendItems5.iPoint = (float[])((Array)(new float[] { 0.0F, 1.0F }));
            EnterButton.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = (Color[])((Array)(new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight }));
            cBlendItems6.iPoint = (float[])((Array)(new float[] { 0.0F, 1.0F }));
            EnterButton.ColorHoverFillBlend = cBlendItems6;
            EnterButton.DesignerSelected = false;
            EnterButton.FillTypeAngle = ((float)(0.0F));
            EnterButton.ImageIndex = 0;
            EnterButton.Location = new System.Drawing.Point(8, 1);
            EnterButton.Margin = new System.Windows.Forms.Padding(6);
            EnterButton.Name = "EnterButton";
            EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.PaddleRight;
            EnterButton.Size = new System.Drawing.Size(100, 45);
            EnterButton.TabIndex = 29;
            EnterButton.Text = "Enter";
            EnterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            EnterButton.TextMargin = new System.Windows.Forms.Padding(22, 2, 2, 2);
            EnterButton.ClickButtonArea += EnterButton_ClickButtonArea;
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.Dock = DockStyle.Right;
            panel1.Location = new System.Drawing.Point(1276, 0);
            panel1.Margin = new System.Windows.Forms.Padding(6);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 40);
            panel1.Size = new System.Drawing.Size(0, 821);
            panel1.TabIndex = 58;
            //
            // FontDialog
            //
            AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CaptionText = "Font";
            ClientSize = new System.Drawing.Size(1280, 870);
            Margin = new System.Windows.Forms.Padding(8);
            Name = "FontDialog";
            Text = "Font";
            Load += FontDialog_Load;
            BackPanel.ResumeLayout(false);
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            flowPanel.ResumeLayout(false);
            fontStyleTab.ResumeLayout(false);
            fontStyleBackPanel.ResumeLayout(false);
            F11HiddenBox.ResumeLayout(false);
            F10DblStrikethroughBox.ResumeLayout(false);
            F9StrikethroughBox.ResumeLayout(false);
            F8ItalicBox.ResumeLayout(false);
            F6ClearAllFormattingBox.ResumeLayout(false);
            F7BoldBox.ResumeLayout(false);
            changeCasePanel.ResumeLayout(false);
            changeCasePanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)changeCaseLabel5).EndInit();
            changeCasePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)changeCaseLabel4).EndInit();
            changeCasePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)changeCaseLabel3).EndInit();
            changeCasePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)changeCaseLabel2).EndInit();
            changeCasePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)changeCaseLabel1).EndInit();
            F5ChangeCaseBox.ResumeLayout(false);
            F3FontSizeBox.ResumeLayout(false);
            F4FontSizeBox.ResumeLayout(false);
            lastUsedFontPanel.ResumeLayout(false);
            lastUsedFontPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lastUsedFontLabel4).EndInit();
            lastUsedFontPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lastUsedFontLabel3).EndInit();
            lastUsedFontPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lastUsedFontLabel2).EndInit();
            lastUsedFontPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lastUsedFontLabel1).EndInit();
            F2LastUsedFontsBox.ResumeLayout(false);
            selectedFontBackPanel.ResumeLayout(false);
            selectedFontPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)selectedFontLabel).EndInit();
            F2DiffOddEvenBox.ResumeLayout(false);
            FontStyleF12Box.ResumeLayout(false);
            textEffectsTab.ResumeLayout(false);
            textEffectsBackPanel.ResumeLayout(false);
            F9AllCapsBox.ResumeLayout(false);
            F8SmallCapsBox.ResumeLayout(false);
            F7SuperscriptBox.ResumeLayout(false);
            F11UnderlineColorBox.ResumeLayout(false);
            F10UnderlineStyleBox.ResumeLayout(false);
            F5FontColorsBox.ResumeLayout(false);
            shadowBox1.ResumeLayout(false);
            F3StylisticSetsBox.ResumeLayout(false);
            F2LigaturesBox.ResumeLayout(false);
            F1NumberStylesBox.ResumeLayout(false);
            F6SubscriptBox.ResumeLayout(false);
            TextEffectsESCBox.ResumeLayout(false);
            TextEffectsF12Box.ResumeLayout(false);
            characterSpacingTab.ResumeLayout(false);
            characterSpacingBackPanel.ResumeLayout(false);
            characterSpacingBackPanel.PerformLayout();
            F3SpacingBox.ResumeLayout(false);
            F4SpacingBox.ResumeLayout(false);
            F9KerningBox.ResumeLayout(false);
            F10KerningBox.ResumeLayout(false);
            spacingPanel.ResumeLayout(false);
            spacingPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spacingLabel3).EndInit();
            spacingPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spacingLabel2).EndInit();
            spacingPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spacingLabel1).EndInit();
            F2SpacingBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scaleHeader).EndInit();
            scaleLevelsPanel.ResumeLayout(false);
            scaleLevel8Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scaleLevel8Label).EndInit();
            scaleLevel7Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scaleLevel7Label).EndInit();
            scaleLevel6Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scaleLevel6Label).EndInit();
            scaleLevel5Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scaleLevel5Label).EndInit();
            scaleLevel4Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scaleLevel4Label).EndInit();
            scaleLevel3Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scaleLevel3Label).EndInit();
            scaleLevel2Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scaleLevel2Label).EndInit();
            scaleLevel1Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scaleLevel1Label).EndInit();
            F1ScaleBox.ResumeLayout(false);
            F8KerningBox.ResumeLayout(false);
            positionPanel.ResumeLayout(false);
            positionPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)positionLabel3).EndInit();
            positionPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)positionLabel2).EndInit();
            positionPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)positionLabel1).EndInit();
            F5PositionBox.ResumeLayout(false);
            F6PositionBox.ResumeLayout(false);
            F7PositionBox.ResumeLayout(false);
            CharacterSpacingF12Box.ResumeLayout(false);
            CharacterSpacingESCBox.ResumeLayout(false);
            openTypeFeaturesTab.ResumeLayout(false);
            openTypeFeaturesBackPanel.ResumeLayout(false);
            underlineStyleBasePanel.ResumeLayout(false);
            underlineStylePanel.ResumeLayout(false);
            underlineStylePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)underlineStyleLabel1).EndInit();
            F4StylisticSetsBox.ResumeLayout(false);
            F5UseContextualAltBox.ResumeLayout(false);
            numberFormsPanel.ResumeLayout(false);
            numberFormsPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numberFormsLabel3).EndInit();
            numberFormsPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numberFormsLabel2).EndInit();
            numberFormsPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numberFormsLabel1).EndInit();
            F3NumberFormsBox.ResumeLayout(false);
            numberSpacingPanel.ResumeLayout(false);
            numberSpacingPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numberSpacingLabel3).EndInit();
            numberSpacingPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numberSpacingLabel2).EndInit();
            numberSpacingPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numberSpacingLabel1).EndInit();
            F2NumberSpacingBox.ResumeLayout(false);
            ligaturesPanel.ResumeLayout(false);
            ligaturesPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ligaturesLabel5).EndInit();
            ligaturesPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ligaturesLabel4).EndInit();
            ligaturesPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ligaturesLabel3).EndInit();
            ligaturesPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ligaturesLabel2).EndInit();
            ligaturesPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ligaturesLabel1).EndInit();
            F1LigaturesBox.ResumeLayout(false);
            openTypeFeaturesESCBox.ResumeLayout(false);
            shadowBox3.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
