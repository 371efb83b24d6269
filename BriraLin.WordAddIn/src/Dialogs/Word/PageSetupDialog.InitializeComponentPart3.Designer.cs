using BriraLin.Controls;
using System;
using System.Windows.Forms;
namespace BriraLin.Dialogs.Word
{
    partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {
        #region Windows Form Designer generated code
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSetup2Dialog));
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems3 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems4 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems5 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems6 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems7 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems8 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems9 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems10 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems11 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems12 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems13 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems14 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems15 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems16 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems17 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems18 = new BriraLin.Controls.cBlendItems();
            // 
            // F6MarginsLeftButton
            // 
            F6MarginsLeftButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            F6MarginsLeftButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            F6MarginsLeftButton.ColorHoverFillBlend = cBlendItems2;
            F6MarginsLeftButton.DesignerSelected = false;
            F6MarginsLeftButton.FillTypeAngle = 0F;
            F6MarginsLeftButton.Font = new System.Drawing.Font("Arial", 10F);
            F6MarginsLeftButton.ImageIndex = 0;
            F6MarginsLeftButton.Location = new System.Drawing.Point(6, 1);
            F6MarginsLeftButton.Margin = new System.Windows.Forms.Padding(6);
            F6MarginsLeftButton.Name = "F6MarginsLeftButton";
            F6MarginsLeftButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightSide;
            F6MarginsLeftButton.Size = new System.Drawing.Size(45, 40);
            F6MarginsLeftButton.TabIndex = 0;
            F6MarginsLeftButton.Tag = "F6MarginsLeft";
            F6MarginsLeftButton.Text = "F6";
            F6MarginsLeftButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F6MarginsLeftButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            F6MarginsLeftButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // leftMarginsText
            // 
            leftMarginsText.AllowFloatNumbers = true;
            leftMarginsText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            leftMarginsText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            leftMarginsText.BorderColor = System.Drawing.Color.Black;
            leftMarginsText.LabelAlignment = System.Windows.Forms.TabAlignment.Top;
            leftMarginsText.LabelText = "Left:";
            leftMarginsText.Location = new System.Drawing.Point(77, 195);
            leftMarginsText.Margin = new System.Windows.Forms.Padding(6);
            leftMarginsText.MaxNumber = 99;
            leftMarginsText.Name = "leftMarginsText";
            leftMarginsText.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            leftMarginsText.Size = new System.Drawing.Size(65, 50);
            leftMarginsText.TabIndex = 77;
            leftMarginsText.Tag = "LeftMargins";
            leftMarginsText.TextBackColor = System.Drawing.SystemColors.Window;
            leftMarginsText.TextFont = new System.Drawing.Font("Arial", 9F);
            leftMarginsText.TextForeColor = System.Drawing.SystemColors.WindowText;
            leftMarginsText.TextMaxLength = 6;
            leftMarginsText.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            leftMarginsText.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            // 
            // F3MarginsLeftBox
            // 
            F3MarginsLeftBox.Controls.Add(F3MarginsLeftButton);
            F3MarginsLeftBox.Location = new System.Drawing.Point(49, 249);
            F3MarginsLeftBox.Margin = new System.Windows.Forms.Padding(6);
            F3MarginsLeftBox.Name = "F3MarginsLeftBox";
            F3MarginsLeftBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            F3MarginsLeftBox.ShadowHeight = 10;
            F3MarginsLeftBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3MarginsLeftBox.ShadowOffset")));
            F3MarginsLeftBox.ShadowOn = true;
            F3MarginsLeftBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3MarginsLeftBox.ShadowScale")));
            F3MarginsLeftBox.Size = new System.Drawing.Size(58, 50);
            F3MarginsLeftBox.TabIndex = 76;
            // 
            // F3MarginsLeftButton
            // 
            F3MarginsLeftButton.BackColor = System.Drawing.Color.Transparent;
            F3MarginsLeftButton.BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {
        0F,
        1F};
            F3MarginsLeftButton.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {
        0F,
        1F};
            F3MarginsLeftButton.ColorHoverFillBlend = cBlendItems4;
            F3MarginsLeftButton.DesignerSelected = false;
            F3MarginsLeftButton.FillTypeAngle = 0F;
            F3MarginsLeftButton.Font = new System.Drawing.Font("Arial", 10F);
            F3MarginsLeftButton.ImageIndex = 0;
            F3MarginsLeftButton.Location = new System.Drawing.Point(5, 1);
            F3MarginsLeftButton.Margin = new System.Windows.Forms.Padding(6);
            F3MarginsLeftButton.Name = "F3MarginsLeftButton";
            F3MarginsLeftButton.Shape = BriraLin.Controls.ButtonBase.eShape.LeftSide;
            F3MarginsLeftButton.Size = new System.Drawing.Size(45, 40);
            F3MarginsLeftButton.TabIndex = 0;
            F3MarginsLeftButton.Tag = "F3MarginsLeft";
            F3MarginsLeftButton.Text = "F3";
            F3MarginsLeftButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            F3MarginsLeftButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            F3MarginsLeftButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F4MarginsLeftBox
            // 
            F4MarginsLeftBox.Controls.Add(F4MarginsLeftButton);
            F4MarginsLeftBox.Location = new System.Drawing.Point(109, 249);
            F4MarginsLeftBox.Margin = new System.Windows.Forms.Padding(6);
            F4MarginsLeftBox.Name = "F4MarginsLeftBox";
            F4MarginsLeftBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            F4MarginsLeftBox.ShadowHeight = 10;
            F4MarginsLeftBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4MarginsLeftBox.ShadowOffset")));
            F4MarginsLeftBox.ShadowOn = true;
            F4MarginsLeftBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4MarginsLeftBox.ShadowScale")));
            F4MarginsLeftBox.Size = new System.Drawing.Size(58, 50);
            F4MarginsLeftBox.TabIndex = 75;
            // 
            // F4MarginsLeftButton
            // 
            F4MarginsLeftButton.BackColor = System.Drawing.Color.Transparent;
            F4MarginsLeftButton.BorderDoubleSize = true;
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {
        0F,
        1F};
            F4MarginsLeftButton.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {
        0F,
        1F};
            F4MarginsLeftButton.ColorHoverFillBlend = cBlendItems6;
            F4MarginsLeftButton.DesignerSelected = false;
            F4MarginsLeftButton.FillTypeAngle = 0F;
            F4MarginsLeftButton.Font = new System.Drawing.Font("Arial", 10F);
            F4MarginsLeftButton.ImageIndex = 0;
            F4MarginsLeftButton.Location = new System.Drawing.Point(6, 1);
            F4MarginsLeftButton.Margin = new System.Windows.Forms.Padding(6);
            F4MarginsLeftButton.Name = "F4MarginsLeftButton";
            F4MarginsLeftButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightSide;
            F4MarginsLeftButton.Size = new System.Drawing.Size(45, 40);
            F4MarginsLeftButton.TabIndex = 0;
            F4MarginsLeftButton.Tag = "F4MarginsLeft";
            F4MarginsLeftButton.Text = "F4";
            F4MarginsLeftButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F4MarginsLeftButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            F4MarginsLeftButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // bottomMarginsText
            // 
            bottomMarginsText.AllowFloatNumbers = true;
            bottomMarginsText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            bottomMarginsText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            bottomMarginsText.BorderColor = System.Drawing.Color.Black;
            bottomMarginsText.LabelAlignment = System.Windows.Forms.TabAlignment.Top;
            bottomMarginsText.LabelText = "Bottom:";
            bottomMarginsText.Location = new System.Drawing.Point(263, 379);
            bottomMarginsText.Margin = new System.Windows.Forms.Padding(6);
            bottomMarginsText.MaxNumber = 99;
            bottomMarginsText.Name = "bottomMarginsText";
            bottomMarginsText.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            bottomMarginsText.Size = new System.Drawing.Size(65, 50);
            bottomMarginsText.TabIndex = 74;
            bottomMarginsText.Tag = "BottomMargins";
            bottomMarginsText.TextBackColor = System.Drawing.SystemColors.Window;
            bottomMarginsText.TextFont = new System.Drawing.Font("Arial", 9F);
            bottomMarginsText.TextForeColor = System.Drawing.SystemColors.WindowText;
            bottomMarginsText.TextMaxLength = 6;
            bottomMarginsText.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            bottomMarginsText.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            // 
            // F7MarginsLeftBox
            // 
            F7MarginsLeftBox.Controls.Add(F7MarginsLeftButton);
            F7MarginsLeftBox.Location = new System.Drawing.Point(236, 433);
            F7MarginsLeftBox.Margin = new System.Windows.Forms.Padding(6);
            F7MarginsLeftBox.Name = "F7MarginsLeftBox";
            F7MarginsLeftBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            F7MarginsLeftBox.ShadowHeight = 10;
            F7MarginsLeftBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7MarginsLeftBox.ShadowOffset")));
            F7MarginsLeftBox.ShadowOn = true;
            F7MarginsLeftBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7MarginsLeftBox.ShadowScale")));
            F7MarginsLeftBox.Size = new System.Drawing.Size(58, 50);
            F7MarginsLeftBox.TabIndex = 73;
            // 
            // F7MarginsLeftButton
            // 
            F7MarginsLeftButton.BackColor = System.Drawing.Color.Transparent;
            F7MarginsLeftButton.BorderDoubleSize = true;
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {
        0F,
        1F};
            F7MarginsLeftButton.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {
        0F,
        1F};
            F7MarginsLeftButton.ColorHoverFillBlend = cBlendItems8;
            F7MarginsLeftButton.DesignerSelected = false;
            F7MarginsLeftButton.FillTypeAngle = 0F;
            F7MarginsLeftButton.Font = new System.Drawing.Font("Arial", 10F);
            F7MarginsLeftButton.ImageIndex = 0;
            F7MarginsLeftButton.Location = new System.Drawing.Point(5, 1);
            F7MarginsLeftButton.Margin = new System.Windows.Forms.Padding(6);
            F7MarginsLeftButton.Name = "F7MarginsLeftButton";
            F7MarginsLeftButton.Shape = BriraLin.Controls.ButtonBase.eShape.LeftSide;
            F7MarginsLeftButton.Size = new System.Drawing.Size(45, 40);
            F7MarginsLeftButton.TabIndex = 0;
            F7MarginsLeftButton.Tag = "F7MarginsLeft";
            F7MarginsLeftButton.Text = "F7";
            F7MarginsLeftButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            F7MarginsLeftButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            F7MarginsLeftButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F8MarginsLeftBox
            // 
            F8MarginsLeftBox.Controls.Add(F8MarginsLeftButton);
            F8MarginsLeftBox.Location = new System.Drawing.Point(297, 433);
            F8MarginsLeftBox.Margin = new System.Windows.Forms.Padding(6);
            F8MarginsLeftBox.Name = "F8MarginsLeftBox";
            F8MarginsLeftBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            F8MarginsLeftBox.ShadowHeight = 10;
            F8MarginsLeftBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8MarginsLeftBox.ShadowOffset")));
            F8MarginsLeftBox.ShadowOn = true;
            F8MarginsLeftBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8MarginsLeftBox.ShadowScale")));
            F8MarginsLeftBox.Size = new System.Drawing.Size(58, 50);
            F8MarginsLeftBox.TabIndex = 72;
            // 
            // F8MarginsLeftButton
            // 
            F8MarginsLeftButton.BackColor = System.Drawing.Color.Transparent;
            F8MarginsLeftButton.BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {
        0F,
        1F};
            F8MarginsLeftButton.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {
        0F,
        1F};
            F8MarginsLeftButton.ColorHoverFillBlend = cBlendItems10;
            F8MarginsLeftButton.DesignerSelected = false;
            F8MarginsLeftButton.FillTypeAngle = 0F;
            F8MarginsLeftButton.Font = new System.Drawing.Font("Arial", 10F);
            F8MarginsLeftButton.ImageIndex = 0;
            F8MarginsLeftButton.Location = new System.Drawing.Point(6, 1);
            F8MarginsLeftButton.Margin = new System.Windows.Forms.Padding(6);
            F8MarginsLeftButton.Name = "F8MarginsLeftButton";
            F8MarginsLeftButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightSide;
            F8MarginsLeftButton.Size = new System.Drawing.Size(45, 40);
            F8MarginsLeftButton.TabIndex = 0;
            F8MarginsLeftButton.Tag = "F8MarginsLeft";
            F8MarginsLeftButton.Text = "F8";
            F8MarginsLeftButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F8MarginsLeftButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            F8MarginsLeftButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // topMarginsText
            // 
            topMarginsText.AllowFloatNumbers = true;
            topMarginsText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            topMarginsText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            topMarginsText.BorderColor = System.Drawing.Color.Black;
            topMarginsText.LabelAlignment = System.Windows.Forms.TabAlignment.Top;
            topMarginsText.LabelText = "Top:";
            topMarginsText.Location = new System.Drawing.Point(263, 20);
            topMarginsText.Margin = new System.Windows.Forms.Padding(6);
            topMarginsText.MaxNumber = 99;
            topMarginsText.Name = "topMarginsText";
            topMarginsText.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            topMarginsText.Size = new System.Drawing.Size(65, 50);
            topMarginsText.TabIndex = 71;
            topMarginsText.Tag = "TopMargins";
            topMarginsText.TextBackColor = System.Drawing.SystemColors.Window;
            topMarginsText.TextFont = new System.Drawing.Font("Arial", 9F);
            topMarginsText.TextForeColor = System.Drawing.SystemColors.WindowText;
            topMarginsText.TextMaxLength = 6;
            topMarginsText.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            topMarginsText.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            // 
            // F1MarginsLeftBox
            // 
            F1MarginsLeftBox.Controls.Add(F1MarginsLeftButton);
            F1MarginsLeftBox.Location = new System.Drawing.Point(236, 74);
            F1MarginsLeftBox.Margin = new System.Windows.Forms.Padding(6);
            F1MarginsLeftBox.Name = "F1MarginsLeftBox";
            F1MarginsLeftBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            F1MarginsLeftBox.ShadowHeight = 10;
            F1MarginsLeftBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1MarginsLeftBox.ShadowOffset")));
            F1MarginsLeftBox.ShadowOn = true;
            F1MarginsLeftBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1MarginsLeftBox.ShadowScale")));
            F1MarginsLeftBox.Size = new System.Drawing.Size(58, 50);
            F1MarginsLeftBox.TabIndex = 70;
            // 
            // F1MarginsLeftButton
            // 
            F1MarginsLeftButton.BackColor = System.Drawing.Color.Transparent;
            F1MarginsLeftButton.BorderDoubleSize = true;
            cBlendItems11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {
        0F,
        1F};
            F1MarginsLeftButton.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {
        0F,
        1F};
            F1MarginsLeftButton.ColorHoverFillBlend = cBlendItems12;
            F1MarginsLeftButton.DesignerSelected = false;
            F1MarginsLeftButton.FillTypeAngle = 0F;
            F1MarginsLeftButton.Font = new System.Drawing.Font("Arial", 10F);
            F1MarginsLeftButton.ImageIndex = 0;
            F1MarginsLeftButton.Location = new System.Drawing.Point(5, 1);
            F1MarginsLeftButton.Margin = new System.Windows.Forms.Padding(6);
            F1MarginsLeftButton.Name = "F1MarginsLeftButton";
            F1MarginsLeftButton.Shape = BriraLin.Controls.ButtonBase.eShape.LeftSide;
            F1MarginsLeftButton.Size = new System.Drawing.Size(45, 40);
            F1MarginsLeftButton.TabIndex = 0;
            F1MarginsLeftButton.Tag = "F1MarginsLeft";
            F1MarginsLeftButton.Text = "F1";
            F1MarginsLeftButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            F1MarginsLeftButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            F1MarginsLeftButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F2MarginsLeftBox
            // 
            F2MarginsLeftBox.Controls.Add(F2MarginsLeftButton);
            F2MarginsLeftBox.Location = new System.Drawing.Point(296, 74);
            F2MarginsLeftBox.Margin = new System.Windows.Forms.Padding(6);
            F2MarginsLeftBox.Name = "F2MarginsLeftBox";
            F2MarginsLeftBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            F2MarginsLeftBox.ShadowHeight = 10;
            F2MarginsLeftBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2MarginsLeftBox.ShadowOffset")));
            F2MarginsLeftBox.ShadowOn = true;
            F2MarginsLeftBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2MarginsLeftBox.ShadowScale")));
            F2MarginsLeftBox.Size = new System.Drawing.Size(58, 50);
            F2MarginsLeftBox.TabIndex = 69;
            // 
            // F2MarginsLeftButton
            // 
            F2MarginsLeftButton.BackColor = System.Drawing.Color.Transparent;
            F2MarginsLeftButton.BorderDoubleSize = true;
            cBlendItems13.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {
        0F,
        1F};
            F2MarginsLeftButton.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {
        0F,
        1F};
            F2MarginsLeftButton.ColorHoverFillBlend = cBlendItems14;
            F2MarginsLeftButton.DesignerSelected = false;
            F2MarginsLeftButton.FillTypeAngle = 0F;
            F2MarginsLeftButton.Font = new System.Drawing.Font("Arial", 10F);
            F2MarginsLeftButton.ImageIndex = 0;
            F2MarginsLeftButton.Location = new System.Drawing.Point(5, 1);
            F2MarginsLeftButton.Margin = new System.Windows.Forms.Padding(6);
            F2MarginsLeftButton.Name = "F2MarginsLeftButton";
            F2MarginsLeftButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightSide;
            F2MarginsLeftButton.Size = new System.Drawing.Size(45, 40);
            F2MarginsLeftButton.TabIndex = 0;
            F2MarginsLeftButton.Tag = "F2MarginsLeft";
            F2MarginsLeftButton.Text = "F2";
            F2MarginsLeftButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F2MarginsLeftButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            F2MarginsLeftButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // MarginsLeftF12Box
            // 
            MarginsLeftF12Box.Controls.Add(MarginsLeftF12Button);
            MarginsLeftF12Box.Location = new System.Drawing.Point(544, 479);
            MarginsLeftF12Box.Margin = new System.Windows.Forms.Padding(6);
            MarginsLeftF12Box.Name = "MarginsLeftF12Box";
            MarginsLeftF12Box.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            MarginsLeftF12Box.ShadowHeight = 10;
            MarginsLeftF12Box.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("MarginsLeftF12Box.ShadowOffset")));
            MarginsLeftF12Box.ShadowOn = true;
            MarginsLeftF12Box.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("MarginsLeftF12Box.ShadowScale")));
            MarginsLeftF12Box.Size = new System.Drawing.Size(58, 50);
            MarginsLeftF12Box.TabIndex = 61;
            // 
            // MarginsLeftF12Button
            // 
            MarginsLeftF12Button.BackColor = System.Drawing.Color.Transparent;
            MarginsLeftF12Button.BorderDoubleSize = true;
            cBlendItems15.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems15.iPoint = new float[] {
        0F,
        1F};
            MarginsLeftF12Button.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems16.iPoint = new float[] {
        0F,
        1F};
            MarginsLeftF12Button.ColorHoverFillBlend = cBlendItems16;
            MarginsLeftF12Button.DesignerSelected = false;
            MarginsLeftF12Button.FillTypeAngle = 0F;
            MarginsLeftF12Button.ImageIndex = 0;
            MarginsLeftF12Button.Location = new System.Drawing.Point(5, 1);
            MarginsLeftF12Button.Margin = new System.Windows.Forms.Padding(6);
            MarginsLeftF12Button.Name = "MarginsLeftF12Button";
            MarginsLeftF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.RightSide;
            MarginsLeftF12Button.Size = new System.Drawing.Size(45, 40);
            MarginsLeftF12Button.TabIndex = 0;
            MarginsLeftF12Button.Tag = "MarginsLeftF12";
            MarginsLeftF12Button.Text = "F12";
            MarginsLeftF12Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            MarginsLeftF12Button.TextMargin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            MarginsLeftF12Button.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // paperTab
            // 
            paperTab.AnimationHeightInterval = 30;
            paperTab.BackColor = System.Drawing.Color.LightGray;
            paperTab.BorderAppearance = BriraLin.Common.BorderAppearance.Rectangle;
            paperTab.BorderSize = BriraLin.Common.BorderSize.OnePixel;
            paperTab.Controls.Add(paperBackPanel);
            paperTab.ExpandedHeight = 590;
            paperTab.LayoutLocked = false;
            paperTab.Location = new System.Drawing.Point(6, 61);
            paperTab.Margin = new System.Windows.Forms.Padding(6);
            paperTab.Name = "paperTab";
            paperTab.OuterBorderColor = System.Drawing.Color.White;
            paperTab.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            paperTab.Size = new System.Drawing.Size(1256, 43);
            paperTab.TabIndex = 0;
            paperTab.Tag = "Paper";
            paperTab.Text = "Paper";
            paperTab.TransparencyLocked = false;
            paperTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(ExpandCollapseHandler);
            paperTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(BeforeExpandCollapseHandler);
            paperTab.AnimationStarted += new System.EventHandler(AnimationStartedHandler);
            paperTab.AnimationStopped += new System.EventHandler(AnimationStoppedHandler);
            paperTab.AnimationProgress += new System.EventHandler<BriraLin.Controls.AnimationProgressEventArgs>(AnimationProgressHandler);
            paperTab.Layout += new System.Windows.Forms.LayoutEventHandler(paperTab_Layout);
            paperTab.Resize += new System.EventHandler(this.paperTab_Resize);
            // 
            // paperBackPanel
            // 
            paperBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
            paperBackPanel.Controls.Add(F8PaperSourceBox);
            paperBackPanel.Controls.Add(paperSource2);
            paperBackPanel.Controls.Add(paperSourceHeader);
            paperBackPanel.Controls.Add(F7PaperSourceBox);
            paperBackPanel.Controls.Add(paperSource1);
            paperBackPanel.Controls.Add(F10PrintOptionsBox);
            paperBackPanel.Controls.Add(applyToPanel2);
            paperBackPanel.Controls.Add(F9ApplyToBox2);
            paperBackPanel.Controls.Add(paperHeightTextBox);
            paperBackPanel.Controls.Add(paperHeightBox1);
            paperBackPanel.Controls.Add(paperHeightBox2);
            paperBackPanel.Controls.Add(paperHeightLabel);
            paperBackPanel.Controls.Add(paperWidthTextBox);
            paperBackPanel.Controls.Add(paperWidthBox1);
            paperBackPanel.Controls.Add(paperWidthBox2);
            paperBackPanel.Controls.Add(paperWidthLabel);
            paperBackPanel.Controls.Add(PaperESCBox);
            paperBackPanel.Controls.Add(paperSizeBox);
            paperBackPanel.Controls.Add(PaperF12Box);
            paperBackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperBackPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            paperBackPanel.Location = new System.Drawing.Point(2, 54);
            paperBackPanel.Margin = new System.Windows.Forms.Padding(6);
            paperBackPanel.Name = "paperBackPanel";
            paperBackPanel.Size = new System.Drawing.Size(1249, 536);
            paperBackPanel.TabIndex = 1;
            // 
            // F8PaperSourceBox
            // 
            F8PaperSourceBox.Controls.Add(F8PaperSourceButton);
            F8PaperSourceBox.Location = new System.Drawing.Point(376, 221);
            F8PaperSourceBox.Margin = new System.Windows.Forms.Padding(6);
            F8PaperSourceBox.Name = "F8PaperSourceBox";
            F8PaperSourceBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            F8PaperSourceBox.ShadowHeight = 10;
            F8PaperSourceBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8PaperSourceBox.ShadowOffset")));
            F8PaperSourceBox.ShadowOn = true;
            F8PaperSourceBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8PaperSourceBox.ShadowScale")));
            F8PaperSourceBox.Size = new System.Drawing.Size(253, 97);
            F8PaperSourceBox.TabIndex = 124;
            F8PaperSourceBox.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(F8PaperSourceBox_OnBeforePaint);
            // 
            // F8PaperSourceButton
            // 
            F8PaperSourceButton.BackColor = System.Drawing.Color.Transparent;
            F8PaperSourceButton.BorderDoubleSize = true;
            cBlendItems17.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems17.iPoint = new float[] {
        0F,
        1F};
            F8PaperSourceButton.ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems18.iPoint = new float[] {
        0F,
        1F};
            F8PaperSourceButton.ColorHoverFillBlend = cBlendItems18;
            F8PaperSourceButton.DesignerSelected = false;
            F8PaperSourceButton.FillTypeAngle = 0F;
            F8PaperSourceButton.ImageIndex = 0;
            F8PaperSourceButton.Location = new System.Drawing.Point(38, 25);
            F8PaperSourceButton.Margin = new System.Windows.Forms.Padding(6);
            F8PaperSourceButton.Name = "F8PaperSourceButton";
            F8PaperSourceButton.Size = new System.Drawing.Size(192, 40);
            F8PaperSourceButton.TabIndex = 0;
            F8PaperSourceButton.Tag = "F8PaperSource";
            F8PaperSourceButton.Text = "F8 Other pages:";
            F8PaperSourceButton.TextMargin = new System.Windows.Forms.Padding(3);
            F8PaperSourceButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // paperSource2
            // 
            paperSource2.BackColor = System.Drawing.SystemColors.Control;
            paperSource2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2.BorderAppearance = BriraLin.Common.BorderAppearance.Rectangle;
            paperSource2.Controls.Add(paperSource2Panel7);
            paperSource2.Controls.Add(paperSource2Panel6);
            paperSource2.Controls.Add(paperSource2Panel5);
            paperSource2.Controls.Add(paperSource2Panel4);
            paperSource2.Controls.Add(paperSource2Panel3);
            paperSource2.Controls.Add(paperSource2Panel2);
            paperSource2.Controls.Add(paperSource2Panel1);
            paperSource2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2.Location = new System.Drawing.Point(377, 321);
            paperSource2.Margin = new System.Windows.Forms.Padding(6);
            paperSource2.Name = "paperSource2";
            paperSource2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            paperSource2.Size = new System.Drawing.Size(250, 181);
            paperSource2.TabIndex = 123;
            // 
            // paperSource2Panel7
            // 
            paperSource2Panel7.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Panel7.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Panel7.Controls.Add(paperSource2Label7);
            paperSource2Panel7.Dock = System.Windows.Forms.DockStyle.Top;
            paperSource2Panel7.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Panel7.Location = new System.Drawing.Point(1, 181);
            paperSource2Panel7.Margin = new System.Windows.Forms.Padding(6);
            paperSource2Panel7.Name = "paperSource2Panel7";
            paperSource2Panel7.Size = new System.Drawing.Size(248, 38);
            paperSource2Panel7.TabIndex = 6;
            paperSource2Panel7.Visible = false;
            // 
            // paperSource2Label7
            // 
            paperSource2Label7.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Label7.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Label7.Dock = System.Windows.Forms.DockStyle.Fill;
            paperSource2Label7.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Label7.ForeColor = System.Drawing.SystemColors.WindowText;
            paperSource2Label7.LayoutLocked = false;
            paperSource2Label7.Location = new System.Drawing.Point(0, 0);
            paperSource2Label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            paperSource2Label7.Name = "paperSource2Label7";
            paperSource2Label7.Size = new System.Drawing.Size(248, 38);
            paperSource2Label7.TabIndex = 1;
            paperSource2Label7.Tag = "6";
            paperSource2Label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            paperSource2Label7.TransparencyLocked = false;
            paperSource2Label7.Click += new System.EventHandler(this.PaperSourceOtherPagesClick);
            // 
            // paperSource2Panel6
            // 
            paperSource2Panel6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Panel6.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Panel6.BorderAppearance = BriraLin.Common.BorderAppearance.GrooveBottom;
            paperSource2Panel6.Controls.Add(paperSource2Label6);
            paperSource2Panel6.Dock = System.Windows.Forms.DockStyle.Top;
            paperSource2Panel6.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Panel6.Location = new System.Drawing.Point(1, 151);
            paperSource2Panel6.Margin = new System.Windows.Forms.Padding(6);
            paperSource2Panel6.Name = "paperSource2Panel6";
            paperSource2Panel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            paperSource2Panel6.Size = new System.Drawing.Size(248, 30);
            paperSource2Panel6.TabIndex = 5;
            paperSource2Panel6.Visible = false;
            // 
            // paperSource2Label6
            // 
            paperSource2Label6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Label6.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Label6.Dock = System.Windows.Forms.DockStyle.Fill;
            paperSource2Label6.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Label6.ForeColor = System.Drawing.SystemColors.WindowText;
            paperSource2Label6.LayoutLocked = false;
            paperSource2Label6.Location = new System.Drawing.Point(0, 0);
            paperSource2Label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            paperSource2Label6.Name = "paperSource2Label6";
            paperSource2Label6.Size = new System.Drawing.Size(248, 29);
            paperSource2Label6.TabIndex = 1;
            paperSource2Label6.Tag = "5";
            paperSource2Label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            paperSource2Label6.TransparencyLocked = false;
            paperSource2Label6.Click += new System.EventHandler(this.PaperSourceOtherPagesClick);
            // 
            // paperSource2Panel5
            // 
            paperSource2Panel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Panel5.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Panel5.BorderAppearance = BriraLin.Common.BorderAppearance.GrooveBottom;
            paperSource2Panel5.Controls.Add(paperSource2Label5);
            paperSource2Panel5.Dock = System.Windows.Forms.DockStyle.Top;
            paperSource2Panel5.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Panel5.Location = new System.Drawing.Point(1, 121);
            paperSource2Panel5.Margin = new System.Windows.Forms.Padding(6);
            paperSource2Panel5.Name = "paperSource2Panel5";
            paperSource2Panel5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            paperSource2Panel5.Size = new System.Drawing.Size(248, 30);
            paperSource2Panel5.TabIndex = 4;
            paperSource2Panel5.Visible = false;
            // 
            // paperSource2Label5
            // 
            paperSource2Label5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Label5.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Label5.Dock = System.Windows.Forms.DockStyle.Fill;
            paperSource2Label5.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Label5.ForeColor = System.Drawing.SystemColors.WindowText;
            paperSource2Label5.LayoutLocked = false;
            paperSource2Label5.Location = new System.Drawing.Point(0, 0);
            paperSource2Label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            paperSource2Label5.Name = "paperSource2Label5";
            paperSource2Label5.Size = new System.Drawing.Size(248, 29);
            paperSource2Label5.TabIndex = 1;
            paperSource2Label5.Tag = "4";
            paperSource2Label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            paperSource2Label5.TransparencyLocked = false;
            paperSource2Label5.Click += new System.EventHandler(this.PaperSourceOtherPagesClick);
            // 
            // paperSource2Panel4
            // 
            paperSource2Panel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Panel4.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Panel4.BorderAppearance = BriraLin.Common.BorderAppearance.GrooveBottom;
            paperSource2Panel4.Controls.Add(paperSource2Label4);
            paperSource2Panel4.Dock = System.Windows.Forms.DockStyle.Top;
            paperSource2Panel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Panel4.Location = new System.Drawing.Point(1, 91);
            paperSource2Panel4.Margin = new System.Windows.Forms.Padding(6);
            paperSource2Panel4.Name = "paperSource2Panel4";
            paperSource2Panel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            paperSource2Panel4.Size = new System.Drawing.Size(248, 30);
            paperSource2Panel4.TabIndex = 3;
            paperSource2Panel4.Visible = false;
            // 
            // paperSource2Label4
            // 
            paperSource2Label4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Label4.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Label4.Dock = System.Windows.Forms.DockStyle.Fill;
            paperSource2Label4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Label4.ForeColor = System.Drawing.SystemColors.WindowText;
            paperSource2Label4.LayoutLocked = false;
            paperSource2Label4.Location = new System.Drawing.Point(0, 0);
            paperSource2Label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            paperSource2Label4.Name = "paperSource2Label4";
            paperSource2Label4.Size = new System.Drawing.Size(248, 29);
            paperSource2Label4.TabIndex = 1;
            paperSource2Label4.Tag = "3";
            paperSource2Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            paperSource2Label4.TransparencyLocked = false;
            paperSource2Label4.Click += new System.EventHandler(this.PaperSourceOtherPagesClick);
            // 
            // paperSource2Panel3
            // 
            paperSource2Panel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Panel3.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Panel3.BorderAppearance = BriraLin.Common.BorderAppearance.GrooveBottom;
            paperSource2Panel3.Controls.Add(paperSource2Label3);
            paperSource2Panel3.Dock = System.Windows.Forms.DockStyle.Top;
            paperSource2Panel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Panel3.Location = new System.Drawing.Point(1, 61);
            paperSource2Panel3.Margin = new System.Windows.Forms.Padding(6);
            paperSource2Panel3.Name = "paperSource2Panel3";
            paperSource2Panel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            paperSource2Panel3.Size = new System.Drawing.Size(248, 30);
            paperSource2Panel3.TabIndex = 2;
            paperSource2Panel3.Visible = false;
            // 
            // paperSource2Label3
            // 
            paperSource2Label3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Label3.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            paperSource2Label3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Label3.ForeColor = System.Drawing.SystemColors.WindowText;
            paperSource2Label3.LayoutLocked = false;
            paperSource2Label3.Location = new System.Drawing.Point(0, 0);
            paperSource2Label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            paperSource2Label3.Name = "paperSource2Label3";
            paperSource2Label3.Size = new System.Drawing.Size(248, 29);
            paperSource2Label3.TabIndex = 1;
            paperSource2Label3.Tag = "2";
            paperSource2Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            paperSource2Label3.TransparencyLocked = false;
            paperSource2Label3.Click += new System.EventHandler(this.PaperSourceOtherPagesClick);
            // 
            // paperSource2Panel2
            // 
            paperSource2Panel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Panel2.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Panel2.BorderAppearance = BriraLin.Common.BorderAppearance.GrooveBottom;
            paperSource2Panel2.Controls.Add(paperSource2Label2);
            paperSource2Panel2.Dock = System.Windows.Forms.DockStyle.Top;
            paperSource2Panel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Panel2.Location = new System.Drawing.Point(1, 31);
            paperSource2Panel2.Margin = new System.Windows.Forms.Padding(6);
            paperSource2Panel2.Name = "paperSource2Panel2";
            paperSource2Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            paperSource2Panel2.Size = new System.Drawing.Size(248, 30);
            paperSource2Panel2.TabIndex = 1;
            paperSource2Panel2.Visible = false;
            // 
            // paperSource2Label2
            // 
            paperSource2Label2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Label2.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            paperSource2Label2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Label2.ForeColor = System.Drawing.SystemColors.WindowText;
            paperSource2Label2.LayoutLocked = false;
            paperSource2Label2.Location = new System.Drawing.Point(0, 0);
            paperSource2Label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            paperSource2Label2.Name = "paperSource2Label2";
            paperSource2Label2.Size = new System.Drawing.Size(248, 29);
            paperSource2Label2.TabIndex = 1;
            paperSource2Label2.Tag = "1";
            paperSource2Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            paperSource2Label2.TransparencyLocked = false;
            paperSource2Label2.Click += new System.EventHandler(this.PaperSourceOtherPagesClick);
            // 
            // paperSource2Panel1
            // 
            paperSource2Panel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Panel1.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Panel1.BorderAppearance = BriraLin.Common.BorderAppearance.GrooveBottom;
            paperSource2Panel1.Controls.Add(paperSource2Label1);
            paperSource2Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            paperSource2Panel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Panel1.Location = new System.Drawing.Point(1, 1);
            paperSource2Panel1.Margin = new System.Windows.Forms.Padding(6);
            paperSource2Panel1.Name = "paperSource2Panel1";
            paperSource2Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            paperSource2Panel1.Size = new System.Drawing.Size(248, 30);
            paperSource2Panel1.TabIndex = 0;
            // 
            // paperSource2Label1
            // 
            paperSource2Label1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSource2Label1.BackColorStart = System.Drawing.SystemColors.Control;
            paperSource2Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            paperSource2Label1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSource2Label1.ForeColor = System.Drawing.SystemColors.WindowText;
            paperSource2Label1.LayoutLocked = false;
            paperSource2Label1.Location = new System.Drawing.Point(0, 0);
            paperSource2Label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            paperSource2Label1.Name = "paperSource2Label1";
            paperSource2Label1.Size = new System.Drawing.Size(248, 29);
            paperSource2Label1.TabIndex = 0;
            paperSource2Label1.Tag = "0";
            paperSource2Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            paperSource2Label1.TransparencyLocked = false;
            paperSource2Label1.Click += new System.EventHandler(this.PaperSourceOtherPagesClick);
            // 
            // paperSourceHeader
            // 
            paperSourceHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            paperSourceHeader.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            paperSourceHeader.BackColorStart = System.Drawing.SystemColors.Control;
            paperSourceHeader.Fill.Style = BriraLin.Common.FillStyle.Solid;
            paperSourceHeader.ForeColor = System.Drawing.SystemColors.WindowText;
            paperSourceHeader.LayoutLocked = false;
        }
        #endregion
    }
}
