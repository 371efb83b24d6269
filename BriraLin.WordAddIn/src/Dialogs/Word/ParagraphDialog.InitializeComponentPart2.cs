using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Microsoft.Win32;
using Microsoft.Office.Interop.Word;
using Microsoft.VisualBasic;

using ObroVik.MSO;

using BriraLin.MVP;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    #region Paragraph Dialog

    internal partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView
    {

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParagraphDialog));
            BriraLin.Controls.cBlendItems cBlendItems17 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems18 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems19 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems20 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems21 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems22 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems23 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems24 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems25 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems26 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems27 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems28 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems29 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems30 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems31 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems32 = new BriraLin.Controls.cBlendItems();
            cBlendItems17.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems17.iPoint = new float[] {
        0F,
        1F};
            this.F5LeftIndentButton.ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems18.iPoint = new float[] {
        0F,
        1F};
            this.F5LeftIndentButton.ColorHoverFillBlend = cBlendItems18;
            this.F5LeftIndentButton.DesignerSelected = false;
            this.F5LeftIndentButton.FillTypeAngle = 0F;
            this.F5LeftIndentButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F5LeftIndentButton.ImageIndex = 0;
            this.F5LeftIndentButton.Location = new System.Drawing.Point(4, 1);
            this.F5LeftIndentButton.Name = "F5LeftIndentButton";
            this.F5LeftIndentButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightArrow;
            this.F5LeftIndentButton.Size = new System.Drawing.Size(45, 40);
            this.F5LeftIndentButton.TabIndex = 0;
            this.F5LeftIndentButton.Tag = "F5LeftIndent";
            this.F5LeftIndentButton.Text = "F5";
            this.F5LeftIndentButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F5LeftIndentButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.F5LeftIndentButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonClick);
            // 
            // F6LeftIndentBox
            // 
            this.F6LeftIndentBox.Controls.Add(this.F6LeftIndentButton);
            this.F6LeftIndentBox.Location = new System.Drawing.Point(640, 213);
            this.F6LeftIndentBox.Name = "F6LeftIndentBox";
            this.F6LeftIndentBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F6LeftIndentBox.ShadowHeight = 10;
            this.F6LeftIndentBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F6LeftIndentBox.ShadowOffset")));
            this.F6LeftIndentBox.ShadowOn = true;
            this.F6LeftIndentBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F6LeftIndentBox.ShadowScale")));
            this.F6LeftIndentBox.Size = new System.Drawing.Size(58, 50);
            this.F6LeftIndentBox.TabIndex = 179;
            // 
            // F6LeftIndentButton
            // 
            this.F6LeftIndentButton.BackColor = System.Drawing.Color.Transparent;
            this.F6LeftIndentButton.BorderDoubleSize = true;
            cBlendItems19.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems19.iPoint = new float[] {
        0F,
        1F};
            this.F6LeftIndentButton.ColorClickFillBlend = cBlendItems19;
            cBlendItems20.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems20.iPoint = new float[] {
        0F,
        1F};
            this.F6LeftIndentButton.ColorHoverFillBlend = cBlendItems20;
            this.F6LeftIndentButton.DesignerSelected = false;
            this.F6LeftIndentButton.FillTypeAngle = 0F;
            this.F6LeftIndentButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F6LeftIndentButton.ImageIndex = 0;
            this.F6LeftIndentButton.Location = new System.Drawing.Point(4, 1);
            this.F6LeftIndentButton.Name = "F6LeftIndentButton";
            this.F6LeftIndentButton.Shape = BriraLin.Controls.ButtonBase.eShape.LeftArrow;
            this.F6LeftIndentButton.Size = new System.Drawing.Size(45, 40);
            this.F6LeftIndentButton.TabIndex = 0;
            this.F6LeftIndentButton.Tag = "F6LeftIndent";
            this.F6LeftIndentButton.Text = "F6";
            this.F6LeftIndentButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F6LeftIndentButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.F6LeftIndentButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonClick);
            // 
            // F4MirrorIndentsCheck
            // 
            this.F4MirrorIndentsCheck.Location = new System.Drawing.Point(601, 123);
            this.F4MirrorIndentsCheck.Name = "F4MirrorIndentsCheck";
            this.F4MirrorIndentsCheck.Size = new System.Drawing.Size(31, 31);
            this.F4MirrorIndentsCheck.TabIndex = 178;
            this.F4MirrorIndentsCheck.Tag = "F4F4MirrorIndents";
            this.F4MirrorIndentsCheck.UseVisualStyleBackColor = false;
            this.F4MirrorIndentsCheck.CheckStateChanged += new System.EventHandler(this.F4MirrorIndentsCheck_CheckStateChanged);
            // 
            // shadowBox1
            // 
            this.shadowBox1.Controls.Add(this.F4MirrorIndentsButton);
            this.shadowBox1.Location = new System.Drawing.Point(639, 117);
            this.shadowBox1.Name = "shadowBox1";
            this.shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox1.ShadowHeight = 10;
            this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
            this.shadowBox1.ShadowOn = true;
            this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
            this.shadowBox1.Size = new System.Drawing.Size(164, 47);
            this.shadowBox1.TabIndex = 177;
            // 
            // F4MirrorIndentsButton
            // 
            this.F4MirrorIndentsButton.BorderDoubleSize = true;
            cBlendItems21.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems21.iPoint = new float[] {
        0F,
        1F};
            this.F4MirrorIndentsButton.ColorClickFillBlend = cBlendItems21;
            cBlendItems22.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems22.iPoint = new float[] {
        0F,
        1F};
            this.F4MirrorIndentsButton.ColorHoverFillBlend = cBlendItems22;
            this.F4MirrorIndentsButton.DesignerSelected = false;
            this.F4MirrorIndentsButton.FillTypeAngle = 0F;
            this.F4MirrorIndentsButton.ImageIndex = 0;
            this.F4MirrorIndentsButton.Location = new System.Drawing.Point(3, 1);
            this.F4MirrorIndentsButton.Name = "F4MirrorIndentsButton";
            this.F4MirrorIndentsButton.Size = new System.Drawing.Size(152, 40);
            this.F4MirrorIndentsButton.TabIndex = 29;
            this.F4MirrorIndentsButton.Tag = "F4MirrorIndents";
            this.F4MirrorIndentsButton.Text = "F4 Mirror Indents";
            this.F4MirrorIndentsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4MirrorIndentsButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F4MirrorIndentsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // indentationHeader
            // 
            this.indentationHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.indentationHeader.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.indentationHeader.BackColorStart = System.Drawing.SystemColors.Control;
            this.indentationHeader.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.indentationHeader.ForeColor = System.Drawing.SystemColors.WindowText;
            this.indentationHeader.LayoutLocked = false;
            this.indentationHeader.Location = new System.Drawing.Point(542, 30);
            this.indentationHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.indentationHeader.Name = "indentationHeader";
            this.indentationHeader.OuterBorderColor = System.Drawing.Color.Black;
            this.indentationHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.indentationHeader.ShowBorder = true;
            this.indentationHeader.Size = new System.Drawing.Size(677, 38);
            this.indentationHeader.TabIndex = 176;
            this.indentationHeader.Text = "Indentation";
            this.indentationHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.indentationHeader.TransparencyLocked = false;
            // 
            // F3CollapsedByDefaultCheck
            // 
            this.F3CollapsedByDefaultCheck.Location = new System.Drawing.Point(270, 191);
            this.F3CollapsedByDefaultCheck.Name = "F3CollapsedByDefaultCheck";
            this.F3CollapsedByDefaultCheck.Size = new System.Drawing.Size(31, 31);
            this.F3CollapsedByDefaultCheck.TabIndex = 175;
            this.F3CollapsedByDefaultCheck.UseVisualStyleBackColor = false;
            this.F3CollapsedByDefaultCheck.CheckStateChanged += new System.EventHandler(this.F3CollapsedByDefaultCheck_CheckStateChanged);
            // 
            // F5UseContextualAltBox
            // 
            this.F5UseContextualAltBox.Controls.Add(this.F3CollapsedByDefaultButton);
            this.F5UseContextualAltBox.Location = new System.Drawing.Point(308, 185);
            this.F5UseContextualAltBox.Name = "F5UseContextualAltBox";
            this.F5UseContextualAltBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F5UseContextualAltBox.ShadowHeight = 10;
            this.F5UseContextualAltBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5UseContextualAltBox.ShadowOffset")));
            this.F5UseContextualAltBox.ShadowOn = true;
            this.F5UseContextualAltBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5UseContextualAltBox.ShadowScale")));
            this.F5UseContextualAltBox.Size = new System.Drawing.Size(196, 48);
            this.F5UseContextualAltBox.TabIndex = 174;
            // 
            // F3CollapsedByDefaultButton
            // 
            this.F3CollapsedByDefaultButton.BorderDoubleSize = true;
            cBlendItems23.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems23.iPoint = new float[] {
        0F,
        1F};
            this.F3CollapsedByDefaultButton.ColorClickFillBlend = cBlendItems23;
            cBlendItems24.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems24.iPoint = new float[] {
        0F,
        1F};
            this.F3CollapsedByDefaultButton.ColorHoverFillBlend = cBlendItems24;
            this.F3CollapsedByDefaultButton.DesignerSelected = false;
            this.F3CollapsedByDefaultButton.FillTypeAngle = 0F;
            this.F3CollapsedByDefaultButton.ImageIndex = 0;
            this.F3CollapsedByDefaultButton.Location = new System.Drawing.Point(3, 1);
            this.F3CollapsedByDefaultButton.Name = "F3CollapsedByDefaultButton";
            this.F3CollapsedByDefaultButton.Size = new System.Drawing.Size(185, 40);
            this.F3CollapsedByDefaultButton.TabIndex = 29;
            this.F3CollapsedByDefaultButton.Tag = "F3CollapsedByDefault";
            this.F3CollapsedByDefaultButton.Text = "F3 Collapsed by default";
            this.F3CollapsedByDefaultButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F3CollapsedByDefaultButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F3CollapsedByDefaultButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // outlineLevelBasePanel
            // 
            this.outlineLevelBasePanel.BackColor = System.Drawing.SystemColors.Control;
            this.outlineLevelBasePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.outlineLevelBasePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.outlineLevelBasePanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.outlineLevelBasePanel.Controls.Add(this.outlineLevelPanel);
            this.outlineLevelBasePanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.outlineLevelBasePanel.Location = new System.Drawing.Point(272, 130);
            this.outlineLevelBasePanel.Margin = new System.Windows.Forms.Padding(6);
            this.outlineLevelBasePanel.Name = "outlineLevelBasePanel";
            this.outlineLevelBasePanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.outlineLevelBasePanel.Size = new System.Drawing.Size(150, 34);
            this.outlineLevelBasePanel.TabIndex = 173;
            // 
            // outlineLevelPanel
            // 
            this.outlineLevelPanel.BackColor = System.Drawing.SystemColors.Control;
            this.outlineLevelPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.outlineLevelPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.outlineLevelPanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.outlineLevelPanel.Controls.Add(this.outlineLevelPanel1);
            this.outlineLevelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlineLevelPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.outlineLevelPanel.Location = new System.Drawing.Point(1, 1);
            this.outlineLevelPanel.Margin = new System.Windows.Forms.Padding(6);
            this.outlineLevelPanel.Name = "outlineLevelPanel";
            this.outlineLevelPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.outlineLevelPanel.Size = new System.Drawing.Size(148, 30);
            this.outlineLevelPanel.TabIndex = 167;
            // 
            // outlineLevelPanel1
            // 
            this.outlineLevelPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.outlineLevelPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.outlineLevelPanel1.Controls.Add(this.outlineLevelLabel1);
            this.outlineLevelPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlineLevelPanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.outlineLevelPanel1.Location = new System.Drawing.Point(1, 1);
            this.outlineLevelPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.outlineLevelPanel1.Name = "outlineLevelPanel1";
            this.outlineLevelPanel1.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.outlineLevelPanel1.Size = new System.Drawing.Size(146, 28);
            this.outlineLevelPanel1.TabIndex = 0;
            // 
            // outlineLevelLabel1
            // 
            this.outlineLevelLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.outlineLevelLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.outlineLevelLabel1.BorderSize = BriraLin.Common.BorderSize.OnePixelInset;
            this.outlineLevelLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlineLevelLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.outlineLevelLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.outlineLevelLabel1.LayoutLocked = false;
            this.outlineLevelLabel1.Location = new System.Drawing.Point(8, 0);
            this.outlineLevelLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.outlineLevelLabel1.Name = "outlineLevelLabel1";
            this.outlineLevelLabel1.Size = new System.Drawing.Size(130, 28);
            this.outlineLevelLabel1.TabIndex = 0;
            this.outlineLevelLabel1.Tag = "0";
            this.outlineLevelLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.outlineLevelLabel1.TransparencyLocked = false;
            // 
            // F4StylisticSetsBox
            // 
            this.F4StylisticSetsBox.Controls.Add(this.F2OutlineLevelButton);
            this.F4StylisticSetsBox.Location = new System.Drawing.Point(266, 65);
            this.F4StylisticSetsBox.Margin = new System.Windows.Forms.Padding(6);
            this.F4StylisticSetsBox.Name = "F4StylisticSetsBox";
            this.F4StylisticSetsBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F4StylisticSetsBox.ShadowHeight = 10;
            this.F4StylisticSetsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4StylisticSetsBox.ShadowOffset")));
            this.F4StylisticSetsBox.ShadowOn = true;
            this.F4StylisticSetsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4StylisticSetsBox.ShadowScale")));
            this.F4StylisticSetsBox.Size = new System.Drawing.Size(169, 57);
            this.F4StylisticSetsBox.TabIndex = 172;
            // 
            // F2OutlineLevelButton
            // 
            this.F2OutlineLevelButton.BackColor = System.Drawing.Color.Transparent;
            this.F2OutlineLevelButton.BorderDoubleSize = true;
            cBlendItems25.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems25.iPoint = new float[] {
        0F,
        1F};
            this.F2OutlineLevelButton.ColorClickFillBlend = cBlendItems25;
            cBlendItems26.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems26.iPoint = new float[] {
        0F,
        1F};
            this.F2OutlineLevelButton.ColorHoverFillBlend = cBlendItems26;
            this.F2OutlineLevelButton.DesignerSelected = false;
            this.F2OutlineLevelButton.FillTypeAngle = 0F;
            this.F2OutlineLevelButton.ImageIndex = 0;
            this.F2OutlineLevelButton.Location = new System.Drawing.Point(6, 6);
            this.F2OutlineLevelButton.Margin = new System.Windows.Forms.Padding(6);
            this.F2OutlineLevelButton.Name = "F2OutlineLevelButton";
            this.F2OutlineLevelButton.Size = new System.Drawing.Size(150, 40);
            this.F2OutlineLevelButton.TabIndex = 0;
            this.F2OutlineLevelButton.Tag = "F2OutlineLevel";
            this.F2OutlineLevelButton.Text = "F2 Outline level...";
            this.F2OutlineLevelButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F2OutlineLevelButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // alignmentPanel
            // 
            this.alignmentPanel.BackColor = System.Drawing.SystemColors.Control;
            this.alignmentPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentPanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.alignmentPanel.Controls.Add(this.alignmentPanel4);
            this.alignmentPanel.Controls.Add(this.alignmentPanel3);
            this.alignmentPanel.Controls.Add(this.alignmentPanel2);
            this.alignmentPanel.Controls.Add(this.alignmentPanel1);
            this.alignmentPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentPanel.Location = new System.Drawing.Point(49, 133);
            this.alignmentPanel.Margin = new System.Windows.Forms.Padding(6);
            this.alignmentPanel.Name = "alignmentPanel";
            this.alignmentPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.alignmentPanel.Size = new System.Drawing.Size(150, 122);
            this.alignmentPanel.TabIndex = 152;
            // 
            // alignmentPanel4
            // 
            this.alignmentPanel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentPanel4.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentPanel4.Controls.Add(this.alignmentLabel4);
            this.alignmentPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alignmentPanel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentPanel4.Location = new System.Drawing.Point(1, 91);
            this.alignmentPanel4.Margin = new System.Windows.Forms.Padding(6);
            this.alignmentPanel4.Name = "alignmentPanel4";
            this.alignmentPanel4.Size = new System.Drawing.Size(148, 30);
            this.alignmentPanel4.TabIndex = 4;
            // 
            // alignmentLabel4
            // 
            this.alignmentLabel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentLabel4.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alignmentLabel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.alignmentLabel4.LayoutLocked = false;
            this.alignmentLabel4.Location = new System.Drawing.Point(0, 0);
            this.alignmentLabel4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.alignmentLabel4.Name = "alignmentLabel4";
            this.alignmentLabel4.Size = new System.Drawing.Size(148, 30);
            this.alignmentLabel4.TabIndex = 3;
            this.alignmentLabel4.Tag = "3";
            this.alignmentLabel4.Text = "Justified";
            this.alignmentLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.alignmentLabel4.TransparencyLocked = false;
            this.alignmentLabel4.Click += new System.EventHandler(this.AlignmentClick);
            // 
            // alignmentPanel3
            // 
            this.alignmentPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentPanel3.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.alignmentPanel3.Controls.Add(this.alignmentLabel3);
            this.alignmentPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.alignmentPanel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentPanel3.Location = new System.Drawing.Point(1, 61);
            this.alignmentPanel3.Margin = new System.Windows.Forms.Padding(6);
            this.alignmentPanel3.Name = "alignmentPanel3";
            this.alignmentPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.alignmentPanel3.Size = new System.Drawing.Size(148, 30);
            this.alignmentPanel3.TabIndex = 2;
            // 
            // alignmentLabel3
            // 
            this.alignmentLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentLabel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alignmentLabel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.alignmentLabel3.LayoutLocked = false;
            this.alignmentLabel3.Location = new System.Drawing.Point(0, 0);
            this.alignmentLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.alignmentLabel3.Name = "alignmentLabel3";
            this.alignmentLabel3.Size = new System.Drawing.Size(148, 29);
            this.alignmentLabel3.TabIndex = 2;
            this.alignmentLabel3.Tag = "2";
            this.alignmentLabel3.Text = "Right";
            this.alignmentLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.alignmentLabel3.TransparencyLocked = false;
            this.alignmentLabel3.Click += new System.EventHandler(this.AlignmentClick);
            // 
            // alignmentPanel2
            // 
            this.alignmentPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentPanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.alignmentPanel2.Controls.Add(this.alignmentLabel2);
            this.alignmentPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.alignmentPanel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentPanel2.Location = new System.Drawing.Point(1, 31);
            this.alignmentPanel2.Margin = new System.Windows.Forms.Padding(6);
            this.alignmentPanel2.Name = "alignmentPanel2";
            this.alignmentPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.alignmentPanel2.Size = new System.Drawing.Size(148, 30);
            this.alignmentPanel2.TabIndex = 1;
            // 
            // alignmentLabel2
            // 
            this.alignmentLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentLabel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alignmentLabel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.alignmentLabel2.LayoutLocked = false;
            this.alignmentLabel2.Location = new System.Drawing.Point(0, 0);
            this.alignmentLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.alignmentLabel2.Name = "alignmentLabel2";
            this.alignmentLabel2.Size = new System.Drawing.Size(148, 29);
            this.alignmentLabel2.TabIndex = 1;
            this.alignmentLabel2.Tag = "1";
            this.alignmentLabel2.Text = "Centered";
            this.alignmentLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.alignmentLabel2.TransparencyLocked = false;
            this.alignmentLabel2.Click += new System.EventHandler(this.AlignmentClick);
            // 
            // alignmentPanel1
            // 
            this.alignmentPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.alignmentPanel1.Controls.Add(this.alignmentLabel1);
            this.alignmentPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.alignmentPanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentPanel1.Location = new System.Drawing.Point(1, 1);
            this.alignmentPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.alignmentPanel1.Name = "alignmentPanel1";
            this.alignmentPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.alignmentPanel1.Size = new System.Drawing.Size(148, 30);
            this.alignmentPanel1.TabIndex = 0;
            // 
            // alignmentLabel1
            // 
            this.alignmentLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alignmentLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.alignmentLabel1.LayoutLocked = false;
            this.alignmentLabel1.Location = new System.Drawing.Point(0, 0);
            this.alignmentLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.alignmentLabel1.Name = "alignmentLabel1";
            this.alignmentLabel1.Size = new System.Drawing.Size(148, 29);
            this.alignmentLabel1.TabIndex = 0;
            this.alignmentLabel1.Tag = "0";
            this.alignmentLabel1.Text = "Left";
            this.alignmentLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.alignmentLabel1.TransparencyLocked = false;
            this.alignmentLabel1.Click += new System.EventHandler(this.AlignmentClick);
            // 
            // F5ChangeCaseBox
            // 
            this.F5ChangeCaseBox.Controls.Add(this.F1AlignmentButton);
            this.F5ChangeCaseBox.Location = new System.Drawing.Point(37, 38);
            this.F5ChangeCaseBox.Margin = new System.Windows.Forms.Padding(6);
            this.F5ChangeCaseBox.Name = "F5ChangeCaseBox";
            this.F5ChangeCaseBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F5ChangeCaseBox.ShadowHeight = 10;
            this.F5ChangeCaseBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5ChangeCaseBox.ShadowOffset")));
            this.F5ChangeCaseBox.ShadowOn = true;
            this.F5ChangeCaseBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5ChangeCaseBox.ShadowScale")));
            this.F5ChangeCaseBox.Size = new System.Drawing.Size(172, 95);
            this.F5ChangeCaseBox.TabIndex = 151;
            this.F5ChangeCaseBox.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(this.F5ChangeCaseBox_OnBeforePaint);
            // 
            // F1AlignmentButton
            // 
            this.F1AlignmentButton.BackColor = System.Drawing.Color.Transparent;
            this.F1AlignmentButton.BorderDoubleSize = true;
            cBlendItems27.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems27.iPoint = new float[] {
        0F,
        1F};
            this.F1AlignmentButton.ColorClickFillBlend = cBlendItems27;
            cBlendItems28.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems28.iPoint = new float[] {
        0F,
        1F};
            this.F1AlignmentButton.ColorHoverFillBlend = cBlendItems28;
            this.F1AlignmentButton.DesignerSelected = false;
            this.F1AlignmentButton.FillTypeAngle = 0F;
            this.F1AlignmentButton.ImageIndex = 0;
            this.F1AlignmentButton.Location = new System.Drawing.Point(23, 33);
            this.F1AlignmentButton.Margin = new System.Windows.Forms.Padding(6);
            this.F1AlignmentButton.Name = "F1AlignmentButton";
            this.F1AlignmentButton.Size = new System.Drawing.Size(120, 40);
            this.F1AlignmentButton.TabIndex = 0;
            this.F1AlignmentButton.Tag = "F1Alignment";
            this.F1AlignmentButton.Text = "F1 Alignment";
            this.F1AlignmentButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F1AlignmentButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // FontStyleF12Box
            // 
            this.FontStyleF12Box.Controls.Add(this.IndentsF12Button);
            this.FontStyleF12Box.Location = new System.Drawing.Point(1177, 335);
            this.FontStyleF12Box.Margin = new System.Windows.Forms.Padding(6);
            this.FontStyleF12Box.Name = "FontStyleF12Box";
            this.FontStyleF12Box.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FontStyleF12Box.ShadowHeight = 10;
            this.FontStyleF12Box.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FontStyleF12Box.ShadowOffset")));
            this.FontStyleF12Box.ShadowOn = true;
            this.FontStyleF12Box.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FontStyleF12Box.ShadowScale")));
            this.FontStyleF12Box.Size = new System.Drawing.Size(64, 61);
            this.FontStyleF12Box.TabIndex = 66;
            // 
            // IndentsF12Button
            // 
            this.IndentsF12Button.BackColor = System.Drawing.Color.Transparent;
            this.IndentsF12Button.BorderDoubleSize = true;
            cBlendItems29.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems29.iPoint = new float[] {
        0F,
        1F};
            this.IndentsF12Button.ColorClickFillBlend = cBlendItems29;
            cBlendItems30.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems30.iPoint = new float[] {
        0F,
        1F};
            this.IndentsF12Button.ColorHoverFillBlend = cBlendItems30;
            this.IndentsF12Button.DesignerSelected = false;
            this.IndentsF12Button.FillTypeAngle = 0F;
            this.IndentsF12Button.ImageIndex = 0;
            this.IndentsF12Button.Location = new System.Drawing.Point(1, 1);
            this.IndentsF12Button.Margin = new System.Windows.Forms.Padding(6);
            this.IndentsF12Button.Name = "IndentsF12Button";
            this.IndentsF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.DoubleOut;
            this.IndentsF12Button.Size = new System.Drawing.Size(50, 50);
            this.IndentsF12Button.TabIndex = 0;
            this.IndentsF12Button.Tag = "IndentsF12";
            this.IndentsF12Button.Text = "F12";
            this.IndentsF12Button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.IndentsF12Button.TextMargin = new System.Windows.Forms.Padding(3, 10, 1, 3);
            this.IndentsF12Button.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // spacingTab
            // 
            this.spacingTab.AnimationHeightInterval = 30;
            this.spacingTab.BackColor = System.Drawing.Color.LightGray;
            this.spacingTab.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.spacingTab.BorderSize = BriraLin.Common.BorderSize.OnePixelInset;
            this.spacingTab.Controls.Add(this.spacingBackPanel);
            this.spacingTab.ExpandedHeight = 450;
            this.spacingTab.LayoutLocked = false;
            this.spacingTab.Location = new System.Drawing.Point(6, 61);
            this.spacingTab.Margin = new System.Windows.Forms.Padding(6);
            this.spacingTab.Name = "spacingTab";
            this.spacingTab.OuterBorderColor = System.Drawing.Color.White;
            this.spacingTab.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.spacingTab.Size = new System.Drawing.Size(1251, 43);
            this.spacingTab.TabIndex = 0;
            this.spacingTab.Tag = "Spacing";
            this.spacingTab.Text = "Spacing";
            this.spacingTab.TransparencyLocked = false;
            this.spacingTab.UseAnimation = false;
            this.spacingTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
            this.spacingTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
            this.spacingTab.AnimationStarted += new System.EventHandler(this.AnimationStartedHandler);
            this.spacingTab.AnimationStopped += new System.EventHandler(this.AnimationStoppedHandler);
            this.spacingTab.AnimationProgress += new System.EventHandler<BriraLin.Controls.AnimationProgressEventArgs>(this.AnimationProgressHandler);
            this.spacingTab.Layout += new System.Windows.Forms.LayoutEventHandler(this.spacingTab_Layout);
            this.spacingTab.Resize += new System.EventHandler(this.spacingTab_Resize);
            // 
            // spacingBackPanel
            // 
            this.spacingBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.spacingBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.spacingBackPanel.Controls.Add(this.F5ParagraphsSpaceCheck);
            this.spacingBackPanel.Controls.Add(this.F5ParagraphsSpaceBox);
            this.spacingBackPanel.Controls.Add(this.lineSpacingPanel);
            this.spacingBackPanel.Controls.Add(this.F6LineSpacingBox);
            this.spacingBackPanel.Controls.Add(this.lineSpacingTextLabel);
            this.spacingBackPanel.Controls.Add(this.textBoxLineSpacing);
            this.spacingBackPanel.Controls.Add(this.F7LineSpacingBox);
            this.spacingBackPanel.Controls.Add(this.F8LineSpacingBox);
            this.spacingBackPanel.Controls.Add(this.spacingAfterTextLabel);
            this.spacingBackPanel.Controls.Add(this.textBoxSpacingAfter);
            this.spacingBackPanel.Controls.Add(this.F3SpacingAfterBox);
            this.spacingBackPanel.Controls.Add(this.F4SpacingAfterBox);
            this.spacingBackPanel.Controls.Add(this.spacingBeforeTextLabel);
            this.spacingBackPanel.Controls.Add(this.textBoxSpacingBefore);
            this.spacingBackPanel.Controls.Add(this.F1SpacingBeforeBox);
            this.spacingBackPanel.Controls.Add(this.F2SpacingBeforeBox);
            this.spacingBackPanel.Controls.Add(this.TextEffectsESCBox);
            this.spacingBackPanel.Controls.Add(this.TextEffectsF12Box);
            this.spacingBackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.spacingBackPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.spacingBackPanel.Location = new System.Drawing.Point(2, 54);
            this.spacingBackPanel.Margin = new System.Windows.Forms.Padding(6);
            this.spacingBackPanel.Name = "spacingBackPanel";
            this.spacingBackPanel.Size = new System.Drawing.Size(1249, 603);
            this.spacingBackPanel.TabIndex = 1;
            // 
            // F5ParagraphsSpaceCheck
            // 
            this.F5ParagraphsSpaceCheck.Location = new System.Drawing.Point(171, 190);
            this.F5ParagraphsSpaceCheck.Name = "F5ParagraphsSpaceCheck";
            this.F5ParagraphsSpaceCheck.Size = new System.Drawing.Size(31, 31);
            this.F5ParagraphsSpaceCheck.TabIndex = 198;
            this.F5ParagraphsSpaceCheck.UseVisualStyleBackColor = false;
            this.F5ParagraphsSpaceCheck.CheckStateChanged += new System.EventHandler(this.F5ParagraphsSpaceCheck_CheckStateChanged);
            // 
            // F5ParagraphsSpaceBox
            // 
            this.F5ParagraphsSpaceBox.Controls.Add(this.F5ParagraphsSpaceButton);
            this.F5ParagraphsSpaceBox.Location = new System.Drawing.Point(209, 184);
            this.F5ParagraphsSpaceBox.Name = "F5ParagraphsSpaceBox";
            this.F5ParagraphsSpaceBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F5ParagraphsSpaceBox.ShadowHeight = 10;
            this.F5ParagraphsSpaceBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5ParagraphsSpaceBox.ShadowOffset")));
            this.F5ParagraphsSpaceBox.ShadowOn = true;
            this.F5ParagraphsSpaceBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5ParagraphsSpaceBox.ShadowScale")));
            this.F5ParagraphsSpaceBox.Size = new System.Drawing.Size(419, 49);
            this.F5ParagraphsSpaceBox.TabIndex = 197;
            // 
            // F5ParagraphsSpaceButton
            // 
            this.F5ParagraphsSpaceButton.BorderDoubleSize = true;
            cBlendItems31.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems31.iPoint = new float[] {
        0F,
        1F};
            this.F5ParagraphsSpaceButton.ColorClickFillBlend = cBlendItems31;
            cBlendItems32.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems32.iPoint = new float[] {
        0F,
        1F};
            this.F5ParagraphsSpaceButton.ColorHoverFillBlend = cBlendItems32;
            this.F5ParagraphsSpaceButton.DesignerSelected = false;
            this.F5ParagraphsSpaceButton.FillTypeAngle = 0F;
            this.F5ParagraphsSpaceButton.ImageIndex = 0;
            this.F5ParagraphsSpaceButton.Location = new System.Drawing.Point(3, 1);
            this.F5ParagraphsSpaceButton.Name = "F5ParagraphsSpaceButton";
            this.F5ParagraphsSpaceButton.Size = new System.Drawing.Size(408, 40);
            this.F5ParagraphsSpaceButton.TabIndex = 29;
            this.F5ParagraphsSpaceButton.Tag = "F5ParagraphsSpace";
            this.F5ParagraphsSpaceButton.Text = "F5 Don\'t add space between paragraphs of the same style";
            this.F5ParagraphsSpaceButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F5ParagraphsSpaceButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F5ParagraphsSpaceButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // lineSpacingPanel
            // 
            this.lineSpacingPanel.BackColor = System.Drawing.SystemColors.Control;
            this.lineSpacingPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.lineSpacingPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.lineSpacingPanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.lineSpacingPanel.Controls.Add(this.lineSpacingPanel5);
            this.lineSpacingPanel.Controls.Add(this.lineSpacingPanel6);
            this.lineSpacingPanel.Controls.Add(this.lineSpacingPanel4);
            this.lineSpacingPanel.Controls.Add(this.lineSpacingPanel3);
            this.lineSpacingPanel.Controls.Add(this.lineSpacingPanel2);
            this.lineSpacingPanel.Controls.Add(this.lineSpacingPanel1);
            this.lineSpacingPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.lineSpacingPanel.Location = new System.Drawing.Point(740, 139);
            this.lineSpacingPanel.Margin = new System.Windows.Forms.Padding(6);
            this.lineSpacingPanel.Name = "lineSpacingPanel";
            this.lineSpacingPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lineSpacingPanel.Size = new System.Drawing.Size(150, 181);
            this.lineSpacingPanel.TabIndex = 196;
            // 
            // lineSpacingPanel5
            // 
            this.lineSpacingPanel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.lineSpacingPanel5.BackColorStart = System.Drawing.SystemColors.Control;
            this.lineSpacingPanel5.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.lineSpacingPanel5.Controls.Add(this.lineSpacingLabel5);
            this.lineSpacingPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.lineSpacingPanel5.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.lineSpacingPanel5.Location = new System.Drawing.Point(1, 121);
            this.lineSpacingPanel5.Margin = new System.Windows.Forms.Padding(6);
            this.lineSpacingPanel5.Name = "lineSpacingPanel5";
            this.lineSpacingPanel5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lineSpacingPanel5.Size = new System.Drawing.Size(148, 30);
            this.lineSpacingPanel5.TabIndex = 5;
            // 
            // lineSpacingLabel5
            // 
            this.lineSpacingLabel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.lineSpacingLabel5.BackColorStart = System.Drawing.SystemColors.Control;
            this.lineSpacingLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineSpacingLabel5.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.lineSpacingLabel5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lineSpacingLabel5.LayoutLocked = false;
            this.lineSpacingLabel5.Location = new System.Drawing.Point(0, 0);
            this.lineSpacingLabel5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lineSpacingLabel5.Name = "lineSpacingLabel5";
            this.lineSpacingLabel5.Size = new System.Drawing.Size(148, 29);
            this.lineSpacingLabel5.TabIndex = 3;
            this.lineSpacingLabel5.Tag = "4";
            this.lineSpacingLabel5.Text = "Exactly";
            this.lineSpacingLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lineSpacingLabel5.TransparencyLocked = false;
            this.lineSpacingLabel5.Click += new System.EventHandler(this.LineSpacingClick);
            // 
            // lineSpacingPanel6
            // 
            this.lineSpacingPanel6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.lineSpacingPanel6.BackColorStart = System.Drawing.SystemColors.Control;
            this.lineSpacingPanel6.Controls.Add(this.lineSpacingLabel6);
            this.lineSpacingPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lineSpacingPanel6.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.lineSpacingPanel6.Location = new System.Drawing.Point(1, 150);
            this.lineSpacingPanel6.Margin = new System.Windows.Forms.Padding(6);
            this.lineSpacingPanel6.Name = "lineSpacingPanel6";
            this.lineSpacingPanel6.Size = new System.Drawing.Size(148, 30);
            this.lineSpacingPanel6.TabIndex = 4;
            // 
            // lineSpacingLabel6
            // 
            this.lineSpacingLabel6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.lineSpacingLabel6.BackColorStart = System.Drawing.SystemColors.Control;
            this.lineSpacingLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineSpacingLabel6.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.lineSpacingLabel6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lineSpacingLabel6.LayoutLocked = false;
            this.lineSpacingLabel6.Location = new System.Drawing.Point(0, 0);
            this.lineSpacingLabel6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lineSpacingLabel6.Name = "lineSpacingLabel6";
            this.lineSpacingLabel6.Size = new System.Drawing.Size(148, 30);
            this.lineSpacingLabel6.TabIndex = 4;
            this.lineSpacingLabel6.Tag = "5";
            this.lineSpacingLabel6.Text = "Multiple";
            this.lineSpacingLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lineSpacingLabel6.TransparencyLocked = false;
            this.lineSpacingLabel6.Click += new System.EventHandler(this.LineSpacingClick);
            // 
            // lineSpacingPanel4
            // 
            this.lineSpacingPanel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.lineSpacingPanel4.BackColorStart = System.Drawing.SystemColors.Control;
            this.lineSpacingPanel4.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.lineSpacingPanel4.Controls.Add(this.lineSpacingLabel4);
            this.lineSpacingPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.lineSpacingPanel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.lineSpacingPanel4.Location = new System.Drawing.Point(1, 91);
            this.lineSpacingPanel4.Margin = new System.Windows.Forms.Padding(6);
            this.lineSpacingPanel4.Name = "lineSpacingPanel4";
            this.lineSpacingPanel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lineSpacingPanel4.Size = new System.Drawing.Size(148, 30);
            this.lineSpacingPanel4.TabIndex = 3;
            // 
            // lineSpacingLabel4
            // 
            this.lineSpacingLabel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.lineSpacingLabel4.BackColorStart = System.Drawing.SystemColors.Control;
            this.lineSpacingLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineSpacingLabel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.lineSpacingLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lineSpacingLabel4.LayoutLocked = false;
            this.lineSpacingLabel4.Location = new System.Drawing.Point(0, 0);
            this.lineSpacingLabel4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lineSpacingLabel4.Name = "lineSpacingLabel4";
            this.lineSpacingLabel4.Size = new System.Drawing.Size(148, 29);
            this.lineSpacingLabel4.TabIndex = 3;
            this.lineSpacingLabel4.Tag = "3";
            this.lineSpacingLabel4.Text = "At least";
            this.lineSpacingLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lineSpacingLabel4.TransparencyLocked = false;
            this.lineSpacingLabel4.Click += new System.EventHandler(this.LineSpacingClick);
            // 
            // lineSpacingPanel3
            // 
            this.lineSpacingPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.lineSpacingPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.lineSpacingPanel3.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.lineSpacingPanel3.Controls.Add(this.lineSpacingLabel3);
            this.lineSpacingPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lineSpacingPanel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.lineSpacingPanel3.Location = new System.Drawing.Point(1, 61);
            this.lineSpacingPanel3.Margin = new System.Windows.Forms.Padding(6);
            this.lineSpacingPanel3.Name = "lineSpacingPanel3";
        }
    }

    #endregion
}
