/*
 * Lays out the page-setup controls and wires their events; shared click handlers tell options
 * apart by each control's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using Microsoft.Office.Core;

namespace BriraLin.Dialogs.Word
{
    internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {
        /// <summary>
        /// Only sets properties, so every control field must already be constructed before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSetup2Dialog));
            global::BriraLin.Controls.cBlendItems cBlendItems1 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems2 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems3 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems4 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems5 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems6 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems7 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems8 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems9 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems10 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems11 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems12 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems13 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems14 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems15 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems16 = new global::BriraLin.Controls.cBlendItems();
            F5MultiplePagesBox.Location = new System.Drawing.Point(161, 155);
            F5MultiplePagesBox.Margin = new System.Windows.Forms.Padding(6);
            F5MultiplePagesBox.Name = "F5MultiplePagesBox";
            F5MultiplePagesBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F5MultiplePagesBox.ShadowHeight = 10;
            F5MultiplePagesBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5MultiplePagesBox.ShadowOffset")));
            F5MultiplePagesBox.ShadowOn = true;
            F5MultiplePagesBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5MultiplePagesBox.ShadowScale")));
            F5MultiplePagesBox.Size = new System.Drawing.Size(215, 95);
            F5MultiplePagesBox.TabIndex = 113;
            F5MultiplePagesBox.OnBeforePaint += new global::BriraLin.Controls.BeforePaint_EventHandler(F5MultiplePagesBox_OnBeforePaint);
            // 
            // F5MultiplePagesButton
            // 
            F5MultiplePagesButton.BackColor = System.Drawing.Color.Transparent;
            F5MultiplePagesButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {0F,
        1F};
            F5MultiplePagesButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {0F,
        1F};
            F5MultiplePagesButton.ColorHoverFillBlend = cBlendItems2;
            F5MultiplePagesButton.DesignerSelected = false;
            F5MultiplePagesButton.FillTypeAngle = 0F;
            F5MultiplePagesButton.ImageIndex = 0;
            F5MultiplePagesButton.Location = new System.Drawing.Point(26, 27);
            F5MultiplePagesButton.Margin = new System.Windows.Forms.Padding(6);
            F5MultiplePagesButton.Name = "F5MultiplePagesButton";
            F5MultiplePagesButton.Size = new System.Drawing.Size(175, 40);
            F5MultiplePagesButton.TabIndex = 0;
            F5MultiplePagesButton.Tag = "F5MultiplePages";
            F5MultiplePagesButton.Text = "F5 Multiple pages";
            F5MultiplePagesButton.TextMargin = new System.Windows.Forms.Padding(3);
            F5MultiplePagesButton.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // gutterPosPanel
            // 
            gutterPosPanel.BackColor = System.Drawing.SystemColors.Control;
            gutterPosPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            gutterPosPanel.BackColorStart = System.Drawing.SystemColors.Control;
            gutterPosPanel.BorderAppearance = ((BriraLin.Common.BorderAppearance)((BriraLin.Common.BorderAppearance.BottomLine | BriraLin.Common.BorderAppearance.LeftLine | BriraLin.Common.BorderAppearance.TopLine | BriraLin.Common.BorderAppearance.NoShadowControlsAllowed)));
            gutterPosPanel.Controls.Add(gutterPanel3);
            gutterPosPanel.Controls.Add(gutterPanel2);
            gutterPosPanel.Controls.Add(gutterPanel1);
            gutterPosPanel.Fill.Style = BriraLin.Common.FillStyle.NoFilling;
            gutterPosPanel.Location = new System.Drawing.Point(296, 117);
            gutterPosPanel.Margin = new System.Windows.Forms.Padding(6);
            gutterPosPanel.Name = "gutterPosPanel";
            gutterPosPanel.Padding = new System.Windows.Forms.Padding(0);
            gutterPosPanel.Size = new System.Drawing.Size(249, 30);
            gutterPosPanel.TabIndex = 112;
            // 
            // gutterPanel3
            // 
            gutterPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            gutterPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            gutterPanel3.BorderAppearance = ((BriraLin.Common.BorderAppearance)(BriraLin.Common.BorderAppearance.NoBorder));
            gutterPanel3.Controls.Add(gutterLabel3);
            gutterPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            gutterPanel3.Fill.Style = BriraLin.Common.FillStyle.NoFilling;
            gutterPanel3.Location = new System.Drawing.Point(168, 1);
            gutterPanel3.Margin = new System.Windows.Forms.Padding(6);
            gutterPanel3.Name = "gutterPanel3";
            gutterPanel3.Padding = new System.Windows.Forms.Padding(0);
            gutterPanel3.Size = new System.Drawing.Size(80, 28);
            gutterPanel3.TabIndex = 2;
            // 
            // gutterLabel3
            // 
            gutterLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            gutterLabel3.BackColorStart = System.Drawing.SystemColors.Control;
            gutterLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            gutterLabel3.Fill.Style = BriraLin.Common.FillStyle.NoFilling;
            gutterLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            gutterLabel3.LayoutLocked = false;
            gutterLabel3.Location = new System.Drawing.Point(0, 0);
            gutterLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            gutterLabel3.Name = "gutterLabel3";
            gutterLabel3.Size = new System.Drawing.Size(79, 28);
            gutterLabel3.TabIndex = 1;
            gutterLabel3.Tag = "2";
            gutterLabel3.Text = "Right";
            gutterLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            gutterLabel3.TransparencyLocked = false;
            gutterLabel3.Click += new EventHandler(GutterPosClick);
            // 
            // gutterPanel2
            // 
            gutterPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            gutterPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            gutterPanel2.BorderAppearance = ((BriraLin.Common.BorderAppearance)(BriraLin.Common.BorderAppearance.LeftLine));
            gutterPanel2.Controls.Add(gutterLabel2);
            gutterPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            gutterPanel2.Fill.Style = BriraLin.Common.FillStyle.NoFilling;
            gutterPanel2.Location = new System.Drawing.Point(82, 1);
            gutterPanel2.Margin = new System.Windows.Forms.Padding(6);
            gutterPanel2.Name = "gutterPanel2";
            gutterPanel2.Padding = new System.Windows.Forms.Padding(0);
            gutterPanel2.Size = new System.Drawing.Size(86, 28);
            gutterPanel2.TabIndex = 1;
            // 
            // gutterLabel2
            // 
            gutterLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            gutterLabel2.BackColorStart = System.Drawing.SystemColors.Control;
            gutterLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            gutterLabel2.Fill.Style = BriraLin.Common.FillStyle.NoFilling;
            gutterLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            gutterLabel2.LayoutLocked = false;
            gutterLabel2.Location = new System.Drawing.Point(0, 0);
            gutterLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            gutterLabel2.Name = "gutterLabel2";
            gutterLabel2.Size = new System.Drawing.Size(85, 28);
            gutterLabel2.TabIndex = 1;
            gutterLabel2.Tag = "1";
            gutterLabel2.Text = "Top";
            gutterLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            gutterLabel2.TransparencyLocked = false;
            gutterLabel2.Click += new EventHandler(GutterPosClick);
            // 
            // gutterPanel1
            // 
            gutterPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            gutterPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            gutterPanel1.BorderAppearance = ((BriraLin.Common.BorderAppearance)(BriraLin.Common.BorderAppearance.LeftLine));
            gutterPanel1.Controls.Add(gutterLabel1);
            gutterPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            gutterPanel1.Fill.Style = BriraLin.Common.FillStyle.NoFilling;
            gutterPanel1.Location = new System.Drawing.Point(1, 1);
            gutterPanel1.Margin = new System.Windows.Forms.Padding(6);
            gutterPanel1.Name = "gutterPanel1";
            gutterPanel1.Padding = new System.Windows.Forms.Padding(0);
            gutterPanel1.Size = new System.Drawing.Size(81, 28);
            gutterPanel1.TabIndex = 0;
            // 
            // gutterLabel1
            // 
            gutterLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            gutterLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            gutterLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            gutterLabel1.Fill.Style = BriraLin.Common.FillStyle.NoFilling;
            gutterLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            gutterLabel1.LayoutLocked = false;
            gutterLabel1.Location = new System.Drawing.Point(0, 0);
            gutterLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            gutterLabel1.Name = "gutterLabel1";
            gutterLabel1.Size = new System.Drawing.Size(80, 28);
            gutterLabel1.TabIndex = 0;
            gutterLabel1.Tag = "0";
            gutterLabel1.Text = "Left";
            gutterLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            gutterLabel1.TransparencyLocked = false;
            gutterLabel1.Click += new EventHandler(GutterPosClick);
            // 
            // F3GutterPositionBox
            // 
            F3GutterPositionBox.Controls.Add(F3GutterPositionButton);
            F3GutterPositionBox.Location = new System.Drawing.Point(298, 21);
            F3GutterPositionBox.Margin = new System.Windows.Forms.Padding(6);
            F3GutterPositionBox.Name = "F3GutterPositionBox";
            F3GutterPositionBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F3GutterPositionBox.ShadowHeight = 10;
            F3GutterPositionBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3GutterPositionBox.ShadowOffset")));
            F3GutterPositionBox.ShadowOn = true;
            F3GutterPositionBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3GutterPositionBox.ShadowScale")));
            F3GutterPositionBox.Size = new System.Drawing.Size(244, 95);
            F3GutterPositionBox.TabIndex = 110;
            F3GutterPositionBox.OnBeforePaint += new global::BriraLin.Controls.BeforePaint_EventHandler(F3GutterPositionBox_OnBeforePaint);
            // 
            // F3GutterPositionButton
            // 
            F3GutterPositionButton.BackColor = System.Drawing.Color.Transparent;
            F3GutterPositionButton.BorderDoubleSize = true;
            cBlendItems3.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {0F,
        1F};
            F3GutterPositionButton.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {0F,
        1F};
            F3GutterPositionButton.ColorHoverFillBlend = cBlendItems4;
            F3GutterPositionButton.DesignerSelected = false;
            F3GutterPositionButton.FillTypeAngle = 0F;
            F3GutterPositionButton.ImageIndex = 0;
            F3GutterPositionButton.Location = new System.Drawing.Point(29, 26);
            F3GutterPositionButton.Margin = new System.Windows.Forms.Padding(6);
            F3GutterPositionButton.Name = "F3GutterPositionButton";
            F3GutterPositionButton.Size = new System.Drawing.Size(189, 40);
            F3GutterPositionButton.TabIndex = 0;
            F3GutterPositionButton.Tag = "F3GutterPosition";
            F3GutterPositionButton.Text = "F3 Gutter position";
            F3GutterPositionButton.TextMargin = new System.Windows.Forms.Padding(3);
            F3GutterPositionButton.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // gutterText
            // 
            gutterText.AllowFloatNumbers = true;
            gutterText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            gutterText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            gutterText.BorderColor = System.Drawing.Color.Black;
            gutterText.LabelText = "Gutter:";
            gutterText.Location = new System.Drawing.Point(122, 40);
            gutterText.Margin = new System.Windows.Forms.Padding(6);
            gutterText.MaxNumber = 99;
            gutterText.Name = "gutterText";
            gutterText.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
            gutterText.Size = new System.Drawing.Size(115, 30);
            gutterText.TabIndex = 109;
            gutterText.Tag = "Gutter";
            gutterText.TextBackColor = System.Drawing.SystemColors.Window;
            gutterText.TextFont = new System.Drawing.Font("Arial", 9F);
            gutterText.TextForeColor = System.Drawing.SystemColors.WindowText;
            gutterText.TextMaxLength = 6;
            gutterText.OnApplyText += new OnApplyText_EventHandler(ApplyTextClick);
            gutterText.OnResetText += new OnResetText_EventHandler(ResetTextClick);
            // 
            // shadowBox1
            // 
            shadowBox1.Controls.Add(F1GutterButton);
            shadowBox1.Location = new System.Drawing.Point(143, 75);
            shadowBox1.Margin = new System.Windows.Forms.Padding(6);
            shadowBox1.Name = "shadowBox1";
            shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            shadowBox1.ShadowHeight = 10;
            shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
            shadowBox1.ShadowOn = true;
            shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
            shadowBox1.Size = new System.Drawing.Size(58, 50);
            shadowBox1.TabIndex = 108;
            // 
            // F1GutterButton
            // 
            F1GutterButton.BackColor = System.Drawing.Color.Transparent;
            F1GutterButton.BorderDoubleSize = true;
            cBlendItems5.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {0F,
        1F};
            F1GutterButton.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {0F,
        1F};
            F1GutterButton.ColorHoverFillBlend = cBlendItems6;
            F1GutterButton.DesignerSelected = false;
            F1GutterButton.FillTypeAngle = 0F;
            F1GutterButton.Font = new System.Drawing.Font("Arial", 10F);
            F1GutterButton.ImageIndex = 0;
            F1GutterButton.Location = new System.Drawing.Point(5, 1);
            F1GutterButton.Margin = new System.Windows.Forms.Padding(6);
            F1GutterButton.Name = "F1GutterButton";
            F1GutterButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightArrow;
            F1GutterButton.Size = new System.Drawing.Size(45, 40);
            F1GutterButton.TabIndex = 0;
            F1GutterButton.Tag = "F1Gutter";
            F1GutterButton.Text = "F1";
            F1GutterButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            F1GutterButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            F1GutterButton.ButtonAreaDown += new global::BriraLin.Controls.ButtonAreaDown_EventHandler(SharpButtonDown);
            // 
            // shadowBox2
            // 
            shadowBox2.Controls.Add(F2GutterButton);
            shadowBox2.Location = new System.Drawing.Point(203, 75);
            shadowBox2.Margin = new System.Windows.Forms.Padding(6);
            shadowBox2.Name = "shadowBox2";
            shadowBox2.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            shadowBox2.ShadowHeight = 10;
            shadowBox2.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowOffset")));
            shadowBox2.ShadowOn = true;
            shadowBox2.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowScale")));
            shadowBox2.Size = new System.Drawing.Size(58, 50);
            shadowBox2.TabIndex = 107;
            // 
            // F2GutterButton
            // 
            F2GutterButton.BackColor = System.Drawing.Color.Transparent;
            F2GutterButton.BorderDoubleSize = true;
            cBlendItems7.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {0F,
        1F};
            F2GutterButton.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {0F,
        1F};
            F2GutterButton.ColorHoverFillBlend = cBlendItems8;
            F2GutterButton.DesignerSelected = false;
            F2GutterButton.FillTypeAngle = 0F;
            F2GutterButton.Font = new System.Drawing.Font("Arial", 10F);
            F2GutterButton.ImageIndex = 0;
            F2GutterButton.Location = new System.Drawing.Point(6, 1);
            F2GutterButton.Margin = new System.Windows.Forms.Padding(6);
            F2GutterButton.Name = "F2GutterButton";
            F2GutterButton.Shape = BriraLin.Controls.ButtonBase.eShape.LeftArrow;
            F2GutterButton.Size = new System.Drawing.Size(45, 40);
            F2GutterButton.TabIndex = 0;
            F2GutterButton.Tag = "F2Gutter";
            F2GutterButton.Text = "F2";
            F2GutterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F2GutterButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            F2GutterButton.ButtonAreaDown += new global::BriraLin.Controls.ButtonAreaDown_EventHandler(SharpButtonDown);
            // 
            // landscapePanel
            // 
            landscapePanel.BackColor = global::System.Drawing.Color.WhiteSmoke;
            landscapePanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            landscapePanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            landscapePanel.BorderAppearance = global::BriraLin.Common.BorderAppearance.BottomLine | BriraLin.Common.BorderAppearance.TopLine | BriraLin.Common.BorderAppearance.LeftLine | BriraLin.Common.BorderAppearance.NoShadowControlsAllowed;
            landscapePanel.BorderSize = global::BriraLin.Common.BorderSize.Double;
            landscapePanel.Controls.Add(landscapeLabel);
            landscapePanel.Controls.Add(dialogPanel3);
            landscapePanel.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            landscapePanel.InnerBorderColor = global::System.Drawing.Color.DarkGray;
            landscapePanel.Location = new global::System.Drawing.Point(25, 384);
            landscapePanel.Margin = new global::System.Windows.Forms.Padding(6);
            landscapePanel.Name = "landscapePanel";
            landscapePanel.Padding = new global::System.Windows.Forms.Padding(0);
            landscapePanel.Size = new global::System.Drawing.Size(108, 119);
            landscapePanel.TabIndex = 106;
            landscapePanel.Tag = "1";
            landscapePanel.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // landscapeLabel
            // 
            landscapeLabel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            landscapeLabel.BackColorStart = global::System.Drawing.SystemColors.Control;
            landscapeLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            landscapeLabel.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            landscapeLabel.ForeColor = global::System.Drawing.SystemColors.WindowText;
            landscapeLabel.LayoutLocked = false;
            landscapeLabel.Location = new global::System.Drawing.Point(2, 90);
            landscapeLabel.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            landscapeLabel.Name = "landscapeLabel";
            landscapeLabel.Size = new global::System.Drawing.Size(104, 27);
            landscapeLabel.TabIndex = 1;
            landscapeLabel.Tag = "1";
            landscapeLabel.Text = "Landscape";
            landscapeLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            landscapeLabel.TransparencyLocked = false;
            landscapeLabel.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // dialogPanel3
            // 
            dialogPanel3.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            dialogPanel3.BackColorStart = global::System.Drawing.SystemColors.Control;
            dialogPanel3.BorderAppearance = global::BriraLin.Common.BorderAppearance.NoShadowControlsAllowed;
            dialogPanel3.BorderSize = global::BriraLin.Common.BorderSize.Double;
            dialogPanel3.Controls.Add(landscapeImagePanel);
            dialogPanel3.Dock = global::System.Windows.Forms.DockStyle.Top;
            dialogPanel3.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            dialogPanel3.InnerBorderColor = global::System.Drawing.Color.DarkGray;
            dialogPanel3.Location = new global::System.Drawing.Point(2, 2);
            dialogPanel3.Margin = new global::System.Windows.Forms.Padding(6);
            dialogPanel3.Name = "dialogPanel3";
            dialogPanel3.Padding = new global::System.Windows.Forms.Padding(0, 2, 0, 2);
            dialogPanel3.Size = new global::System.Drawing.Size(104, 88);
            dialogPanel3.TabIndex = 96;
            dialogPanel3.Tag = "1";
            dialogPanel3.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // landscapeImagePanel
            // 
            landscapeImagePanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            landscapeImagePanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            landscapeImagePanel.BorderSize = global::BriraLin.Common.BorderSize.Double;
            landscapeImagePanel.Controls.Add(landscapePictureBox);
            landscapeImagePanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            landscapeImagePanel.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            landscapeImagePanel.InnerBorderColor = global::System.Drawing.Color.Black;
            landscapeImagePanel.Location = new global::System.Drawing.Point(0, 2);
            landscapeImagePanel.Margin = new global::System.Windows.Forms.Padding(6);
            landscapeImagePanel.Name = "landscapeImagePanel";
            landscapeImagePanel.OuterBorderColor = global::System.Drawing.Color.Black;
            landscapeImagePanel.Padding = new global::System.Windows.Forms.Padding(5, 3, 5, 5);
            landscapeImagePanel.Size = new global::System.Drawing.Size(104, 82);
            landscapeImagePanel.TabIndex = 0;
            landscapeImagePanel.Tag = "1";
            landscapeImagePanel.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // landscapePictureBox
            // 
            landscapePictureBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            landscapePictureBox.Location = new global::System.Drawing.Point(5, 3);
            landscapePictureBox.Margin = new global::System.Windows.Forms.Padding(6);
            landscapePictureBox.Name = "landscapePictureBox";
            landscapePictureBox.Size = new global::System.Drawing.Size(94, 74);
            landscapePictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            landscapePictureBox.TabIndex = 0;
            landscapePictureBox.TabStop = false;
            landscapePictureBox.Tag = "1";
            landscapePictureBox.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // portraitPanel
            // 
            portraitPanel.BackColor = global::System.Drawing.Color.WhiteSmoke;
            portraitPanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            portraitPanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            portraitPanel.BorderAppearance = global::BriraLin.Common.BorderAppearance.BottomLine | BriraLin.Common.BorderAppearance.TopLine | BriraLin.Common.BorderAppearance.LeftLine | BriraLin.Common.BorderAppearance.NoShadowControlsAllowed;
            portraitPanel.BorderSize = global::BriraLin.Common.BorderSize.Double;
            portraitPanel.Controls.Add(portraitLabel);
            portraitPanel.Controls.Add(dialogPanel2);
            portraitPanel.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            portraitPanel.InnerBorderColor = global::System.Drawing.Color.DarkGray;
            portraitPanel.Location = new global::System.Drawing.Point(25, 252);
            portraitPanel.Margin = new global::System.Windows.Forms.Padding(6);
            portraitPanel.Name = "portraitPanel";
            portraitPanel.Padding = new global::System.Windows.Forms.Padding(0);
            portraitPanel.Size = new global::System.Drawing.Size(108, 119);
            portraitPanel.TabIndex = 105;
            portraitPanel.Tag = "0";
            portraitPanel.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // portraitLabel
            // 
            portraitLabel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            portraitLabel.BackColorStart = global::System.Drawing.SystemColors.Control;
            portraitLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            portraitLabel.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            portraitLabel.ForeColor = global::System.Drawing.SystemColors.WindowText;
            portraitLabel.LayoutLocked = false;
            portraitLabel.Location = new global::System.Drawing.Point(2, 90);
            portraitLabel.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            portraitLabel.Name = "portraitLabel";
            portraitLabel.Size = new global::System.Drawing.Size(104, 27);
            portraitLabel.TabIndex = 2;
            portraitLabel.Tag = "0";
            portraitLabel.Text = "Portrait";
            portraitLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            portraitLabel.TransparencyLocked = false;
            portraitLabel.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // dialogPanel2
            // 
            dialogPanel2.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            dialogPanel2.BackColorStart = global::System.Drawing.SystemColors.Control;
            dialogPanel2.BorderAppearance = global::BriraLin.Common.BorderAppearance.NoShadowControlsAllowed;
            dialogPanel2.BorderSize = global::BriraLin.Common.BorderSize.Double;
            dialogPanel2.Controls.Add(portraitImagePanel);
            dialogPanel2.Dock = global::System.Windows.Forms.DockStyle.Top;
            dialogPanel2.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            dialogPanel2.InnerBorderColor = global::System.Drawing.Color.DarkGray;
            dialogPanel2.Location = new global::System.Drawing.Point(2, 2);
            dialogPanel2.Margin = new global::System.Windows.Forms.Padding(6);
            dialogPanel2.Name = "dialogPanel2";
            dialogPanel2.Padding = new global::System.Windows.Forms.Padding(0, 2, 0, 2);
            dialogPanel2.Size = new global::System.Drawing.Size(104, 88);
            dialogPanel2.TabIndex = 96;
            dialogPanel2.Tag = "0";
            dialogPanel2.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // portraitImagePanel
            // 
            portraitImagePanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            portraitImagePanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            portraitImagePanel.BorderSize = global::BriraLin.Common.BorderSize.Double;
            portraitImagePanel.Controls.Add(portraitPictureBox);
            portraitImagePanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            portraitImagePanel.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            portraitImagePanel.InnerBorderColor = global::System.Drawing.Color.Black;
            portraitImagePanel.Location = new global::System.Drawing.Point(0, 2);
            portraitImagePanel.Margin = new global::System.Windows.Forms.Padding(6);
            portraitImagePanel.Name = "portraitImagePanel";
            portraitImagePanel.OuterBorderColor = global::System.Drawing.Color.Black;
            portraitImagePanel.Padding = new global::System.Windows.Forms.Padding(5, 3, 5, 5);
            portraitImagePanel.Size = new global::System.Drawing.Size(104, 82);
            portraitImagePanel.TabIndex = 0;
            portraitImagePanel.Tag = "0";
            portraitImagePanel.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // portraitPictureBox
            // 
            portraitPictureBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            portraitPictureBox.Location = new global::System.Drawing.Point(5, 3);
            portraitPictureBox.Margin = new global::System.Windows.Forms.Padding(6);
            portraitPictureBox.Name = "portraitPictureBox";
            portraitPictureBox.Size = new global::System.Drawing.Size(94, 74);
            portraitPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            portraitPictureBox.TabIndex = 0;
            portraitPictureBox.TabStop = false;
            portraitPictureBox.Tag = "0";
            portraitPictureBox.Click += new global::System.EventHandler(OrientationBoxClick);
            // 
            // F4OrientationBox
            // 
            F4OrientationBox.Controls.Add(F4OrientationButton);
            F4OrientationBox.Location = new global::System.Drawing.Point(25, 155);
            F4OrientationBox.Margin = new global::System.Windows.Forms.Padding(6);
            F4OrientationBox.Name = "F4OrientationBox";
            F4OrientationBox.ShadowColor = global::System.Drawing.Color.FromArgb(32, 32, 32);
            F4OrientationBox.ShadowHeight = 10;
            F4OrientationBox.ShadowOffset = ((global::System.Drawing.PointF)(resources.GetObject("F4OrientationBox.ShadowOffset")));
            F4OrientationBox.ShadowOn = true;
            F4OrientationBox.ShadowScale = ((global::System.Drawing.PointF)(resources.GetObject("F4OrientationBox.ShadowScale")));
            F4OrientationBox.Size = new global::System.Drawing.Size(108, 95);
            F4OrientationBox.TabIndex = 104;
            F4OrientationBox.OnBeforePaint += new global::BriraLin.Controls.BeforePaint_EventHandler(F4OrientationBox_OnBeforePaint);
            // 
            // F4OrientationButton
            // 
            F4OrientationButton.BackColor = global::System.Drawing.Color.Transparent;
            F4OrientationButton.BorderDoubleSize = true;
            cBlendItems9.iColor = new global::System.Drawing.Color[] {
        global::System.Drawing.SystemColors.ControlDark,
        global::System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {0F,
        1F};
            F4OrientationButton.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new global::System.Drawing.Color[] {
        global::System.Drawing.SystemColors.ControlDark,
        global::System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {0F,
        1F};
            F4OrientationButton.ColorHoverFillBlend = cBlendItems10;
            F4OrientationButton.DesignerSelected = false;
            F4OrientationButton.FillTypeAngle = 0F;
            F4OrientationButton.ImageIndex = 0;
            F4OrientationButton.Location = new global::System.Drawing.Point(29, 27);
            F4OrientationButton.Margin = new global::System.Windows.Forms.Padding(6);
            F4OrientationButton.Name = "F4OrientationButton";
            F4OrientationButton.Size = new global::System.Drawing.Size(45, 40);
            F4OrientationButton.TabIndex = 0;
            F4OrientationButton.Tag = "F4Orientation";
            F4OrientationButton.Text = "F4";
            F4OrientationButton.TextMargin = new global::System.Windows.Forms.Padding(3);
            F4OrientationButton.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // MarginsRightF12Box
            // 
            MarginsRightF12Box.Controls.Add(MarginsRightF12Button);
            MarginsRightF12Box.Location = new global::System.Drawing.Point(571, 478);
            MarginsRightF12Box.Margin = new global::System.Windows.Forms.Padding(6);
            MarginsRightF12Box.Name = "MarginsRightF12Box";
            MarginsRightF12Box.ShadowColor = global::System.Drawing.Color.FromArgb(32, 32, 32);
            MarginsRightF12Box.ShadowHeight = 10;
            MarginsRightF12Box.ShadowOffset = ((global::System.Drawing.PointF)(resources.GetObject("MarginsRightF12Box.ShadowOffset")));
            MarginsRightF12Box.ShadowOn = true;
            MarginsRightF12Box.ShadowScale = ((global::System.Drawing.PointF)(resources.GetObject("MarginsRightF12Box.ShadowScale")));
            MarginsRightF12Box.Size = new global::System.Drawing.Size(58, 50);
            MarginsRightF12Box.TabIndex = 65;
            // 
            // MarginsRightF12Button
            // 
            MarginsRightF12Button.BackColor = global::System.Drawing.Color.Transparent;
            MarginsRightF12Button.BorderDoubleSize = true;
            cBlendItems11.iColor = new global::System.Drawing.Color[] {
        global::System.Drawing.SystemColors.ControlDark,
        global::System.Drawing.SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {0F,
        1F};
            MarginsRightF12Button.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new global::System.Drawing.Color[] {
        global::System.Drawing.SystemColors.ControlDark,
        global::System.Drawing.SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {0F,
        1F};
            MarginsRightF12Button.ColorHoverFillBlend = cBlendItems12;
            MarginsRightF12Button.DesignerSelected = false;
            MarginsRightF12Button.FillTypeAngle = 0F;
            MarginsRightF12Button.ImageIndex = 0;
            MarginsRightF12Button.Location = new global::System.Drawing.Point(1, 1);
            MarginsRightF12Button.Margin = new global::System.Windows.Forms.Padding(6);
            MarginsRightF12Button.Name = "MarginsRightF12Button";
            MarginsRightF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.RightMarginArrow;
            MarginsRightF12Button.Size = new global::System.Drawing.Size(45, 45);
            MarginsRightF12Button.TabIndex = 0;
            MarginsRightF12Button.Tag = "MarginsRightF12";
            MarginsRightF12Button.Text = "F12";
            MarginsRightF12Button.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            MarginsRightF12Button.TextMargin = new global::System.Windows.Forms.Padding(3, 10, 1, 3);
            MarginsRightF12Button.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // MarginsRightESCBox
            // 
            MarginsRightESCBox.Controls.Add(MarginsRightESCButton);
            MarginsRightESCBox.Location = new global::System.Drawing.Point(12, 13);
            MarginsRightESCBox.Margin = new global::System.Windows.Forms.Padding(6);
            MarginsRightESCBox.Name = "MarginsRightESCBox";
            MarginsRightESCBox.ShadowColor = global::System.Drawing.Color.FromArgb(32, 32, 32);
            MarginsRightESCBox.ShadowHeight = 10;
            MarginsRightESCBox.ShadowOffset = ((global::System.Drawing.PointF)(resources.GetObject("MarginsRightESCBox.ShadowOffset")));
            MarginsRightESCBox.ShadowOn = true;
            MarginsRightESCBox.ShadowScale = ((global::System.Drawing.PointF)(resources.GetObject("MarginsRightESCBox.ShadowScale")));
            MarginsRightESCBox.Size = new global::System.Drawing.Size(58, 50);
            MarginsRightESCBox.TabIndex = 64;
            // 
            // MarginsRightESCButton
            // 
            MarginsRightESCButton.BackColor = global::System.Drawing.Color.Transparent;
            MarginsRightESCButton.BorderDoubleSize = true;
            cBlendItems13.iColor = new global::System.Drawing.Color[] {
        global::System.Drawing.SystemColors.ControlDark,
        global::System.Drawing.SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {0F,
        1F};
            MarginsRightESCButton.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new global::System.Drawing.Color[] {
        global::System.Drawing.SystemColors.ControlDark,
        global::System.Drawing.SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {0F,
        1F};
            MarginsRightESCButton.ColorHoverFillBlend = cBlendItems14;
            MarginsRightESCButton.DesignerSelected = false;
            MarginsRightESCButton.FillTypeAngle = 0F;
            MarginsRightESCButton.ImageIndex = 0;
            MarginsRightESCButton.Location = new global::System.Drawing.Point(3, 1);
            MarginsRightESCButton.Margin = new global::System.Windows.Forms.Padding(6);
            MarginsRightESCButton.Name = "MarginsRightESCButton";
            MarginsRightESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightArrow;
            MarginsRightESCButton.Size = new global::System.Drawing.Size(45, 40);
            MarginsRightESCButton.TabIndex = 0;
            MarginsRightESCButton.Tag = "MarginsRightESC";
            MarginsRightESCButton.Text = "ESC";
            MarginsRightESCButton.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            MarginsRightESCButton.TextMargin = new global::System.Windows.Forms.Padding(3);
            MarginsRightESCButton.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // marginsLeftPanel
            // 
            marginsLeftPanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            marginsLeftPanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            marginsLeftPanel.BorderAppearance = global::BriraLin.Common.BorderAppearance.LeftLine;
            marginsLeftPanel.BorderSize = global::BriraLin.Common.BorderSize.Double;
            marginsLeftPanel.Controls.Add(cmLabel4);
            marginsLeftPanel.Controls.Add(cmLabel2);
            marginsLeftPanel.Controls.Add(cmLabel3);
            marginsLeftPanel.Controls.Add(cmLabel1);
            marginsLeftPanel.Controls.Add(marginsPreviewBox);
            marginsLeftPanel.Controls.Add(rightMarginsText);
            marginsLeftPanel.Controls.Add(F5MarginsLeftBox);
            marginsLeftPanel.Controls.Add(F6MarginsLeftBox);
            marginsLeftPanel.Controls.Add(leftMarginsText);
            marginsLeftPanel.Controls.Add(F3MarginsLeftBox);
            marginsLeftPanel.Controls.Add(F4MarginsLeftBox);
            marginsLeftPanel.Controls.Add(bottomMarginsText);
            marginsLeftPanel.Controls.Add(F7MarginsLeftBox);
            marginsLeftPanel.Controls.Add(F8MarginsLeftBox);
            marginsLeftPanel.Controls.Add(topMarginsText);
            marginsLeftPanel.Controls.Add(F1MarginsLeftBox);
            marginsLeftPanel.Controls.Add(F2MarginsLeftBox);
            marginsLeftPanel.Controls.Add(MarginsLeftF12Box);
            marginsLeftPanel.Dock = global::System.Windows.Forms.DockStyle.Left;
            marginsLeftPanel.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            marginsLeftPanel.InnerBorderColor = global::System.Drawing.Color.FromArgb(32, 32, 32);
            marginsLeftPanel.Location = new global::System.Drawing.Point(0, 0);
            marginsLeftPanel.Margin = new global::System.Windows.Forms.Padding(6);
            marginsLeftPanel.Name = "marginsLeftPanel";
            marginsLeftPanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(32, 32, 32);
            marginsLeftPanel.Padding = new global::System.Windows.Forms.Padding(0);
            marginsLeftPanel.Size = new global::System.Drawing.Size(614, 536);
            marginsLeftPanel.TabIndex = 0;
            // 
            // cmLabel4
            // 
            cmLabel4.AutoSize = true;
            cmLabel4.Location = new global::System.Drawing.Point(336, 407);
            cmLabel4.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            cmLabel4.Name = "cmLabel4";
            cmLabel4.Size = new global::System.Drawing.Size(24, 15);
            cmLabel4.TabIndex = 86;
            cmLabel4.Text = "cm";
            // 
            // cmLabel2
            // 
            cmLabel2.AutoSize = true;
            cmLabel2.Location = new global::System.Drawing.Point(149, 224);
            cmLabel2.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            cmLabel2.Name = "cmLabel2";
            cmLabel2.Size = new global::System.Drawing.Size(24, 15);
            cmLabel2.TabIndex = 85;
            cmLabel2.Text = "cm";
            // 
            // cmLabel3
            // 
            cmLabel3.AutoSize = true;
            cmLabel3.Location = new global::System.Drawing.Point(507, 223);
            cmLabel3.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            cmLabel3.Name = "cmLabel3";
            cmLabel3.Size = new global::System.Drawing.Size(24, 15);
            cmLabel3.TabIndex = 84;
            cmLabel3.Text = "cm";
            // 
            // cmLabel1
            // 
            cmLabel1.AutoSize = true;
            cmLabel1.Location = new global::System.Drawing.Point(335, 48);
            cmLabel1.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            cmLabel1.Name = "cmLabel1";
            cmLabel1.Size = new global::System.Drawing.Size(24, 15);
            cmLabel1.TabIndex = 83;
            cmLabel1.Text = "cm";
            // 
            // marginsPreviewBox
            // 
            marginsPreviewBox.Controls.Add(marginsPreviewPanel);
            marginsPreviewBox.Controls.Add(marginsPreviewLabel);
            marginsPreviewBox.Location = new global::System.Drawing.Point(194, 140);
            marginsPreviewBox.Margin = new global::System.Windows.Forms.Padding(6);
            marginsPreviewBox.Name = "marginsPreviewBox";
            marginsPreviewBox.ShadowColor = global::System.Drawing.Color.FromArgb(32, 32, 32);
            marginsPreviewBox.ShadowHeight = 10;
            marginsPreviewBox.ShadowOffset = ((global::System.Drawing.PointF)(resources.GetObject("marginsPreviewBox.ShadowOffset")));
            marginsPreviewBox.ShadowOn = true;
            marginsPreviewBox.ShadowScale = ((global::System.Drawing.PointF)(resources.GetObject("marginsPreviewBox.ShadowScale")));
            marginsPreviewBox.Size = new global::System.Drawing.Size(187, 224);
            marginsPreviewBox.TabIndex = 82;
            // 
            // marginsPreviewPanel
            // 
            marginsPreviewPanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            marginsPreviewPanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            marginsPreviewPanel.BorderAppearance = global::BriraLin.Common.BorderAppearance.BottomLine | BriraLin.Common.BorderAppearance.TopLine | BriraLin.Common.BorderAppearance.LeftLine | BriraLin.Common.BorderAppearance.NoShadowControlsAllowed;
            marginsPreviewPanel.Controls.Add(marginsPagePreview);
            marginsPreviewPanel.Fill.Style = global::BriraLin.Common.FillStyle.NoFilling;
            marginsPreviewPanel.InnerBorderColor = global::System.Drawing.Color.Black;
            marginsPreviewPanel.Location = new global::System.Drawing.Point(44, 41);
            marginsPreviewPanel.Margin = new global::System.Windows.Forms.Padding(6);
            marginsPreviewPanel.Name = "marginsPreviewPanel";
            marginsPreviewPanel.OuterBorderColor = global::System.Drawing.Color.Black;
            marginsPreviewPanel.Padding = new global::System.Windows.Forms.Padding(0);
            marginsPreviewPanel.Size = new global::System.Drawing.Size(100, 150);
            marginsPreviewPanel.TabIndex = 0;
            // 
            // marginsPagePreview
            // 
            marginsPagePreview.BackColor = global::System.Drawing.Color.WhiteSmoke;
            marginsPagePreview.Dock = global::System.Windows.Forms.DockStyle.Fill;
            marginsPagePreview.Location = new global::System.Drawing.Point(1, 1);
            marginsPagePreview.Margin = new global::System.Windows.Forms.Padding(6);
            marginsPagePreview.Name = "marginsPagePreview";
            marginsPagePreview.Size = new global::System.Drawing.Size(98, 148);
            marginsPagePreview.TabIndex = 0;
            // 
            // marginsPreviewLabel
            // 
            marginsPreviewLabel.AutoSize = true;
            marginsPreviewLabel.Location = new global::System.Drawing.Point(44, 12);
            marginsPreviewLabel.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            marginsPreviewLabel.Name = "marginsPreviewLabel";
            marginsPreviewLabel.Size = new global::System.Drawing.Size(50, 15);
            marginsPreviewLabel.TabIndex = 1;
            marginsPreviewLabel.Text = "Preview";
            // 
            // rightMarginsText
            // 
            rightMarginsText.AllowFloatNumbers = true;
            rightMarginsText.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.None;
            rightMarginsText.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.None;
            rightMarginsText.BorderColor = global::System.Drawing.Color.Black;
            rightMarginsText.LabelAlignment = global::System.Windows.Forms.TabAlignment.Top;
            rightMarginsText.LabelText = "Right:";
            rightMarginsText.Location = new global::System.Drawing.Point(435, 195);
            rightMarginsText.Margin = new global::System.Windows.Forms.Padding(6);
            rightMarginsText.MaxNumber = 99;
            rightMarginsText.Name = "rightMarginsText";
            rightMarginsText.Padding = new global::System.Windows.Forms.Padding(2, 0, 2, 2);
            rightMarginsText.Size = new global::System.Drawing.Size(65, 50);
            rightMarginsText.TabIndex = 80;
            rightMarginsText.Tag = "RightMargins";
            rightMarginsText.TextBackColor = global::System.Drawing.SystemColors.Window;
            rightMarginsText.TextFont = new global::System.Drawing.Font("Arial", 9F);
            rightMarginsText.TextForeColor = global::System.Drawing.SystemColors.WindowText;
            rightMarginsText.TextMaxLength = 6;
            rightMarginsText.OnApplyText += new global::BriraLin.Controls.OnApplyText_EventHandler(ApplyTextClick);
            rightMarginsText.OnResetText += new global::BriraLin.Controls.OnResetText_EventHandler(ResetTextClick);
            // 
            // F5MarginsLeftBox
            // 
            F5MarginsLeftBox.Controls.Add(F5MarginsLeftButton);
            F5MarginsLeftBox.Location = new global::System.Drawing.Point(407, 249);
            F5MarginsLeftBox.Margin = new global::System.Windows.Forms.Padding(6);
            F5MarginsLeftBox.Name = "F5MarginsLeftBox";
            F5MarginsLeftBox.ShadowColor = global::System.Drawing.Color.FromArgb(32, 32, 32);
            F5MarginsLeftBox.ShadowHeight = 10;
            F5MarginsLeftBox.ShadowOffset = ((global::System.Drawing.PointF)(resources.GetObject("F5MarginsLeftBox.ShadowOffset")));
            F5MarginsLeftBox.ShadowOn = true;
            F5MarginsLeftBox.ShadowScale = ((global::System.Drawing.PointF)(resources.GetObject("F5MarginsLeftBox.ShadowScale")));
            F5MarginsLeftBox.Size = new global::System.Drawing.Size(58, 50);
            F5MarginsLeftBox.TabIndex = 79;
            // 
            // F5MarginsLeftButton
            // 
            F5MarginsLeftButton.BackColor = global::System.Drawing.Color.Transparent;
            F5MarginsLeftButton.BorderDoubleSize = true;
            cBlendItems15.iColor = new global::System.Drawing.Color[] {
        global::System.Drawing.SystemColors.ControlDark,
        global::System.Drawing.SystemColors.ControlLight};
            cBlendItems15.iPoint = new float[] {0F,
        1F};
            F5MarginsLeftButton.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new global::System.Drawing.Color[] {
        global::System.Drawing.SystemColors.ControlDark,
        global::System.Drawing.SystemColors.ControlLight};
            cBlendItems16.iPoint = new float[] {0F,
        1F};
            F5MarginsLeftButton.ColorHoverFillBlend = cBlendItems16;
            F5MarginsLeftButton.DesignerSelected = false;
            F5MarginsLeftButton.FillTypeAngle = 0F;
            F5MarginsLeftButton.Font = new global::System.Drawing.Font("Arial", 10F);
            F5MarginsLeftButton.ImageIndex = 0;
            F5MarginsLeftButton.Location = new global::System.Drawing.Point(5, 1);
            F5MarginsLeftButton.Margin = new global::System.Windows.Forms.Padding(6);
            F5MarginsLeftButton.Name = "F5MarginsLeftButton";
            F5MarginsLeftButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightArrow;
            F5MarginsLeftButton.Size = new global::System.Drawing.Size(45, 40);
            F5MarginsLeftButton.TabIndex = 0;
            F5MarginsLeftButton.Tag = "F5MarginsLeft";
            F5MarginsLeftButton.Text = "F5";
            F5MarginsLeftButton.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            F5MarginsLeftButton.TextMargin = new global::System.Windows.Forms.Padding(3, 3, 8, 3);
            F5MarginsLeftButton.ButtonAreaDown += new global::BriraLin.Controls.ButtonAreaDown_EventHandler(SharpButtonDown);
            // 
            // F6MarginsLeftBox
            // 
            F6MarginsLeftBox.Controls.Add(F6MarginsLeftButton);
            F6MarginsLeftBox.Location = new global::System.Drawing.Point(467, 249);
            F6MarginsLeftBox.Margin = new global::System.Windows.Forms.Padding(6);
            F6MarginsLeftBox.Name = "F6MarginsLeftBox";
            F6MarginsLeftBox.ShadowColor = global::System.Drawing.Color.FromArgb(32, 32, 32);
            F6MarginsLeftBox.ShadowHeight = 10;
            F6MarginsLeftBox.ShadowOffset = ((global::System.Drawing.PointF)(resources.GetObject("F6MarginsLeftBox.ShadowOffset")));
            F6MarginsLeftBox.ShadowOn = true;
            F6MarginsLeftBox.ShadowScale = ((global::System.Drawing.PointF)(resources.GetObject("F6MarginsLeftBox.ShadowScale")));
            F6MarginsLeftBox.Size = new global::System.Drawing.Size(58, 50);
            F6MarginsLeftBox.TabIndex = 78;
            // 
            // F6MarginsLeftButton
            // 
            F6MarginsLeftButton.BackColor = global::System.Drawing.Color.Transparent;
        }
    }
}
