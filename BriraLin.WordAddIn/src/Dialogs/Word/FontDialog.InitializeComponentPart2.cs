/*
 * Sets position, size, colors and event wiring for the dialog's change-case, font-size,
 * last-used-font and text-effects controls, with many controls sharing one handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.Common;
using System.ComponentModel.Design;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(FontsPresenter))]
    internal partial class FontDialog : MyFormBase<FontsModel>, IFontsView
    {
        /// <summary>
        /// The four change-case labels share one Click handler, as do the four last-used-font
        /// labels, and each label carries a distinct Tag from "0" to "3".
        /// </summary>
        private void InitializeComponentPart2()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontDialog));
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
			// 
			// changeCasePanel4
			// 
			this.changeCasePanel4.Name = "changeCasePanel4";
			this.changeCasePanel4.Padding = new System.Windows.Forms.Padding(0);
			this.changeCasePanel4.Size = new System.Drawing.Size(148, 30);
			this.changeCasePanel4.TabIndex = 3;
			// 
			// changeCaseLabel4
			// 
			this.changeCaseLabel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel4.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCaseLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.changeCaseLabel4.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.changeCaseLabel4.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.changeCaseLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.changeCaseLabel4.LayoutLocked = false;
			this.changeCaseLabel4.Location = new System.Drawing.Point(0, 0);
			this.changeCaseLabel4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.changeCaseLabel4.Name = "changeCaseLabel4";
			this.changeCaseLabel4.Size = new System.Drawing.Size(148, 29);
			this.changeCaseLabel4.TabIndex = 3;
			this.changeCaseLabel4.Tag = "3";
			this.changeCaseLabel4.Text = "Capitalize Each Word";
			this.changeCaseLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.changeCaseLabel4.TransparencyLocked = false;
			this.changeCaseLabel4.Click += new System.EventHandler(this.FontCharactersCaseClick);
			// 
			// changeCasePanel3
			// 
			this.changeCasePanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCasePanel3.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCasePanel3.BorderAppearance = BriraLin.Common.BorderAppearance.Left_Right;
			this.changeCasePanel3.Controls.Add(this.changeCaseLabel3);
			this.changeCasePanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.changeCasePanel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.changeCasePanel3.Location = new System.Drawing.Point(1, 61);
			this.changeCasePanel3.Margin = new System.Windows.Forms.Padding(6);
			this.changeCasePanel3.Name = "changeCasePanel3";
			this.changeCasePanel3.Padding = new System.Windows.Forms.Padding(0);
			this.changeCasePanel3.Size = new System.Drawing.Size(148, 30);
			this.changeCasePanel3.TabIndex = 2;
			// 
			// changeCaseLabel3
			// 
			this.changeCaseLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel3.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCaseLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.changeCaseLabel3.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.changeCaseLabel3.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.changeCaseLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.changeCaseLabel3.LayoutLocked = false;
			this.changeCaseLabel3.Location = new System.Drawing.Point(0, 0);
			this.changeCaseLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.changeCaseLabel3.Name = "changeCaseLabel3";
			this.changeCaseLabel3.Size = new System.Drawing.Size(148, 29);
			this.changeCaseLabel3.TabIndex = 2;
			this.changeCaseLabel3.Tag = "2";
			this.changeCaseLabel3.Text = "UPPERCASE";
			this.changeCaseLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.changeCaseLabel3.TransparencyLocked = false;
			this.changeCaseLabel3.Click += new System.EventHandler(this.FontCharactersCaseClick);
			// 
			// changeCasePanel2
			// 
			this.changeCasePanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCasePanel2.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCasePanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Left_Right;
			this.changeCasePanel2.Controls.Add(this.changeCaseLabel2);
			this.changeCasePanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.changeCasePanel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.changeCasePanel2.Location = new System.Drawing.Point(1, 31);
			this.changeCasePanel2.Margin = new System.Windows.Forms.Padding(6);
			this.changeCasePanel2.Name = "changeCasePanel2";
			this.changeCasePanel2.Padding = new System.Windows.Forms.Padding(0);
			this.changeCasePanel2.Size = new System.Drawing.Size(148, 30);
			this.changeCasePanel2.TabIndex = 1;
			// 
			// changeCaseLabel2
			// 
			this.changeCaseLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel2.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCaseLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.changeCaseLabel2.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.changeCaseLabel2.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.changeCaseLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.changeCaseLabel2.LayoutLocked = false;
			this.changeCaseLabel2.Location = new System.Drawing.Point(0, 0);
			this.changeCaseLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.changeCaseLabel2.Name = "changeCaseLabel2";
			this.changeCaseLabel2.Size = new System.Drawing.Size(148, 29);
			this.changeCaseLabel2.TabIndex = 1;
			this.changeCaseLabel2.Tag = "1";
			this.changeCaseLabel2.Text = "lowercase";
			this.changeCaseLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.changeCaseLabel2.TransparencyLocked = false;
			this.changeCaseLabel2.Click += new System.EventHandler(this.FontCharactersCaseClick);
			// 
			// changeCasePanel1
			// 
			this.changeCasePanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCasePanel1.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCasePanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Left_Right;
			this.changeCasePanel1.Controls.Add(this.changeCaseLabel1);
			this.changeCasePanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.changeCasePanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.changeCasePanel1.Location = new System.Drawing.Point(1, 1);
			this.changeCasePanel1.Margin = new System.Windows.Forms.Padding(6);
			this.changeCasePanel1.Name = "changeCasePanel1";
			this.changeCasePanel1.Padding = new System.Windows.Forms.Padding(0);
			this.changeCasePanel1.Size = new System.Drawing.Size(148, 30);
			this.changeCasePanel1.TabIndex = 0;
			// 
			// changeCaseLabel1
			// 
			this.changeCaseLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel1.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCaseLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.changeCaseLabel1.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.changeCaseLabel1.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.changeCaseLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.changeCaseLabel1.LayoutLocked = false;
			this.changeCaseLabel1.Location = new System.Drawing.Point(0, 0);
			this.changeCaseLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.changeCaseLabel1.Name = "changeCaseLabel1";
			this.changeCaseLabel1.Size = new System.Drawing.Size(148, 29);
			this.changeCaseLabel1.TabIndex = 0;
			this.changeCaseLabel1.Tag = "0";
			this.changeCaseLabel1.Text = "Sentence Case";
			this.changeCaseLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.changeCaseLabel1.TransparencyLocked = false;
			this.changeCaseLabel1.Click += new System.EventHandler(this.FontCharactersCaseClick);
			// 
			// F5ChangeCaseBox
			// 
			this.F5ChangeCaseBox.Controls.Add(this.F5ChangeCaseButton);
			this.F5ChangeCaseBox.Location = new System.Drawing.Point(641, 6);
			this.F5ChangeCaseBox.Margin = new System.Windows.Forms.Padding(6);
			this.F5ChangeCaseBox.Name = "F5ChangeCaseBox";
			this.F5ChangeCaseBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F5ChangeCaseBox.ShadowHeight = 10;
			this.F5ChangeCaseBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5ChangeCaseBox.ShadowOffset")));
			this.F5ChangeCaseBox.ShadowOn = true;
			this.F5ChangeCaseBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5ChangeCaseBox.ShadowScale")));
			this.F5ChangeCaseBox.Size = new System.Drawing.Size(187, 95);
			this.F5ChangeCaseBox.TabIndex = 149;
			this.F5ChangeCaseBox.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(this.F5ChangeCaseBox_OnBeforePaint);
			// 
			// F5ChangeCaseButton
			// 
			this.F5ChangeCaseButton.BackColor = System.Drawing.Color.Transparent;
			this.F5ChangeCaseButton.BorderDoubleSize = true;
			cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems1.iPoint = new float[] {
        0F,
        1F};
			this.F5ChangeCaseButton.ColorClickFillBlend = cBlendItems1;
			cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems2.iPoint = new float[] {
        0F,
        1F};
			this.F5ChangeCaseButton.ColorHoverFillBlend = cBlendItems2;
			this.F5ChangeCaseButton.DesignerSelected = false;
			this.F5ChangeCaseButton.FillTypeAngle = 0F;
			this.F5ChangeCaseButton.ImageIndex = 0;
			this.F5ChangeCaseButton.Location = new System.Drawing.Point(23, 33);
			this.F5ChangeCaseButton.Margin = new System.Windows.Forms.Padding(6);
			this.F5ChangeCaseButton.Name = "F5ChangeCaseButton";
			this.F5ChangeCaseButton.Size = new System.Drawing.Size(150, 40);
			this.F5ChangeCaseButton.TabIndex = 0;
			this.F5ChangeCaseButton.Tag = "F5ChangeCase";
			this.F5ChangeCaseButton.Text = "F5 Change Case";
			this.F5ChangeCaseButton.TextMargin = new System.Windows.Forms.Padding(3);
			this.F5ChangeCaseButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// textBoxFontSize
			// 
			this.textBoxFontSize.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxFontSize.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.textBoxFontSize.BorderColor = System.Drawing.Color.Black;
			this.textBoxFontSize.LabelAlignment = System.Windows.Forms.TabAlignment.Right;
			this.textBoxFontSize.LabelText = "pt";
			this.textBoxFontSize.Location = new System.Drawing.Point(537, 39);
			this.textBoxFontSize.Name = "textBoxFontSize";
			this.textBoxFontSize.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.textBoxFontSize.Size = new System.Drawing.Size(72, 25);
			this.textBoxFontSize.TabIndex = 148;
			this.textBoxFontSize.Tag = "FontSize";
			this.textBoxFontSize.Text = "1";
			this.textBoxFontSize.TextBackColor = System.Drawing.SystemColors.Window;
			this.textBoxFontSize.TextFont = new System.Drawing.Font("Arial", 9F);
			this.textBoxFontSize.TextForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxFontSize.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
			this.textBoxFontSize.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
			// 
			// F3FontSizeBox
			// 
			this.F3FontSizeBox.Controls.Add(this.F3FontSizeButton);
			this.F3FontSizeBox.Location = new System.Drawing.Point(504, 69);
			this.F3FontSizeBox.Name = "F3FontSizeBox";
			this.F3FontSizeBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F3FontSizeBox.ShadowHeight = 10;
			this.F3FontSizeBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3FontSizeBox.ShadowOffset")));
			this.F3FontSizeBox.ShadowOn = true;
			this.F3FontSizeBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3FontSizeBox.ShadowScale")));
			this.F3FontSizeBox.Size = new System.Drawing.Size(58, 50);
			this.F3FontSizeBox.TabIndex = 147;
			// 
			// F3FontSizeButton
			// 
			this.F3FontSizeButton.BackColor = System.Drawing.Color.Transparent;
			this.F3FontSizeButton.BorderDoubleSize = true;
			cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems3.iPoint = new float[] {
        0F,
        1F};
			this.F3FontSizeButton.ColorClickFillBlend = cBlendItems3;
			cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems4.iPoint = new float[] {
        0F,
        1F};
			this.F3FontSizeButton.ColorHoverFillBlend = cBlendItems4;
			this.F3FontSizeButton.DesignerSelected = false;
			this.F3FontSizeButton.FillTypeAngle = 0F;
			this.F3FontSizeButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F3FontSizeButton.ImageIndex = 0;
			this.F3FontSizeButton.Location = new System.Drawing.Point(4, 1);
			this.F3FontSizeButton.Name = "F3FontSizeButton";
			this.F3FontSizeButton.Shape = BriraLin.Controls.ButtonBase.eShape.Hexagon;
			this.F3FontSizeButton.Size = new System.Drawing.Size(45, 40);
			this.F3FontSizeButton.TabIndex = 0;
			this.F3FontSizeButton.Tag = "F3FontSize";
			this.F3FontSizeButton.Text = "F3";
			this.F3FontSizeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.F3FontSizeButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
			this.F3FontSizeButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.FontSizeButtonDown);
			// 
			// F4FontSizeBox
			// 
			this.F4FontSizeBox.Controls.Add(this.F4FontSizeButton);
			this.F4FontSizeBox.Location = new System.Drawing.Point(565, 69);
			this.F4FontSizeBox.Name = "F4FontSizeBox";
			this.F4FontSizeBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F4FontSizeBox.ShadowHeight = 10;
			this.F4FontSizeBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4FontSizeBox.ShadowOffset")));
			this.F4FontSizeBox.ShadowOn = true;
			this.F4FontSizeBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4FontSizeBox.ShadowScale")));
			this.F4FontSizeBox.Size = new System.Drawing.Size(58, 50);
			this.F4FontSizeBox.TabIndex = 146;
			// 
			// F4FontSizeButton
			// 
			this.F4FontSizeButton.BackColor = System.Drawing.Color.Transparent;
			this.F4FontSizeButton.BorderDoubleSize = true;
			cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems5.iPoint = new float[] {
        0F,
        1F};
			this.F4FontSizeButton.ColorClickFillBlend = cBlendItems5;
			cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems6.iPoint = new float[] {
        0F,
        1F};
			this.F4FontSizeButton.ColorHoverFillBlend = cBlendItems6;
			this.F4FontSizeButton.DesignerSelected = false;
			this.F4FontSizeButton.FillTypeAngle = 0F;
			this.F4FontSizeButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F4FontSizeButton.ImageIndex = 0;
			this.F4FontSizeButton.Location = new System.Drawing.Point(4, 1);
			this.F4FontSizeButton.Name = "F4FontSizeButton";
			this.F4FontSizeButton.Shape = BriraLin.Controls.ButtonBase.eShape.Hexagon180;
			this.F4FontSizeButton.Size = new System.Drawing.Size(45, 40);
			this.F4FontSizeButton.TabIndex = 0;
			this.F4FontSizeButton.Tag = "F4FontSize";
			this.F4FontSizeButton.Text = "F4";
			this.F4FontSizeButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F4FontSizeButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.F4FontSizeButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.FontSizeButtonDown);
			// 
			// LastUsedFontButton
			// 
			this.LastUsedFontButton.AutoCheck = false;
			this.LastUsedFontButton.EllipseColor = System.Drawing.Color.White;
			this.LastUsedFontButton.InnerEllipseColor1 = System.Drawing.Color.White;
			this.LastUsedFontButton.InnerEllipseColor2 = System.Drawing.SystemColors.Control;
			this.LastUsedFontButton.Location = new System.Drawing.Point(266, 42);
			this.LastUsedFontButton.Margin = new System.Windows.Forms.Padding(4);
			this.LastUsedFontButton.Name = "LastUsedFontButton";
			this.LastUsedFontButton.OuterEllipseColor = System.Drawing.SystemColors.ControlDark;
			this.LastUsedFontButton.Size = new System.Drawing.Size(31, 31);
			this.LastUsedFontButton.TabIndex = 141;
			this.LastUsedFontButton.Tag = "LastUsedFont";
			this.LastUsedFontButton.UseVisualStyleBackColor = true;
			this.LastUsedFontButton.Click += new System.EventHandler(this.LastUsedFontRadioClick);
			// 
			// lastUsedFontPanel
			// 
			this.lastUsedFontPanel.BackColor = System.Drawing.SystemColors.Control;
			this.lastUsedFontPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.lastUsedFontPanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
			this.lastUsedFontPanel.Controls.Add(this.lastUsedFontPanel4);
			this.lastUsedFontPanel.Controls.Add(this.lastUsedFontPanel3);
			this.lastUsedFontPanel.Controls.Add(this.lastUsedFontPanel2);
			this.lastUsedFontPanel.Controls.Add(this.lastUsedFontPanel1);
			this.lastUsedFontPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.lastUsedFontPanel.Location = new System.Drawing.Point(324, 102);
			this.lastUsedFontPanel.Margin = new System.Windows.Forms.Padding(6);
			this.lastUsedFontPanel.Name = "lastUsedFontPanel";
			this.lastUsedFontPanel.Padding = new System.Windows.Forms.Padding(0);
			this.lastUsedFontPanel.Size = new System.Drawing.Size(150, 122);
			this.lastUsedFontPanel.TabIndex = 140;
			// 
			// lastUsedFontPanel4
			// 
			this.lastUsedFontPanel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontPanel4.BackColorStart = System.Drawing.SystemColors.Control;
			this.lastUsedFontPanel4.Controls.Add(this.lastUsedFontLabel4);
			this.lastUsedFontPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastUsedFontPanel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.lastUsedFontPanel4.Location = new System.Drawing.Point(1, 91);
			this.lastUsedFontPanel4.Margin = new System.Windows.Forms.Padding(6);
			this.lastUsedFontPanel4.Name = "lastUsedFontPanel4";
			this.lastUsedFontPanel4.Size = new System.Drawing.Size(148, 30);
			this.lastUsedFontPanel4.TabIndex = 3;
			// 
			// lastUsedFontLabel4
			// 
			this.lastUsedFontLabel4.AutoEllipsis = true;
			this.lastUsedFontLabel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontLabel4.BackColorStart = System.Drawing.SystemColors.Control;
			this.lastUsedFontLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastUsedFontLabel4.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.lastUsedFontLabel4.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontLabel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.lastUsedFontLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lastUsedFontLabel4.LayoutLocked = false;
			this.lastUsedFontLabel4.Location = new System.Drawing.Point(0, 0);
			this.lastUsedFontLabel4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lastUsedFontLabel4.Name = "lastUsedFontLabel4";
			this.lastUsedFontLabel4.Size = new System.Drawing.Size(148, 30);
			this.lastUsedFontLabel4.TabIndex = 3;
			this.lastUsedFontLabel4.Tag = "3";
			this.lastUsedFontLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lastUsedFontLabel4.TransparencyLocked = false;
			this.lastUsedFontLabel4.Click += new System.EventHandler(this.LastUsedFontClick);
			// 
			// lastUsedFontPanel3
			// 
			this.lastUsedFontPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontPanel3.BackColorStart = System.Drawing.SystemColors.Control;
			this.lastUsedFontPanel3.BorderAppearance = BriraLin.Common.BorderAppearance.Left_Right;
			this.lastUsedFontPanel3.Controls.Add(this.lastUsedFontLabel3);
			this.lastUsedFontPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.lastUsedFontPanel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.lastUsedFontPanel3.Location = new System.Drawing.Point(1, 61);
			this.lastUsedFontPanel3.Margin = new System.Windows.Forms.Padding(6);
			this.lastUsedFontPanel3.Name = "lastUsedFontPanel3";
			this.lastUsedFontPanel3.Padding = new System.Windows.Forms.Padding(0);
			this.lastUsedFontPanel3.Size = new System.Drawing.Size(148, 30);
			this.lastUsedFontPanel3.TabIndex = 2;
			// 
			// lastUsedFontLabel3
			// 
			this.lastUsedFontLabel3.AutoEllipsis = true;
			this.lastUsedFontLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontLabel3.BackColorStart = System.Drawing.SystemColors.Control;
			this.lastUsedFontLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastUsedFontLabel3.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.lastUsedFontLabel3.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontLabel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.lastUsedFontLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lastUsedFontLabel3.LayoutLocked = false;
			this.lastUsedFontLabel3.Location = new System.Drawing.Point(0, 0);
			this.lastUsedFontLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lastUsedFontLabel3.Name = "lastUsedFontLabel3";
			this.lastUsedFontLabel3.Size = new System.Drawing.Size(148, 29);
			this.lastUsedFontLabel3.TabIndex = 2;
			this.lastUsedFontLabel3.Tag = "2";
			this.lastUsedFontLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lastUsedFontLabel3.TransparencyLocked = false;
			this.lastUsedFontLabel3.Click += new System.EventHandler(this.LastUsedFontClick);
			// 
			// lastUsedFontPanel2
			// 
			this.lastUsedFontPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontPanel2.BackColorStart = System.Drawing.SystemColors.Control;
			this.lastUsedFontPanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Left_Right;
			this.lastUsedFontPanel2.Controls.Add(this.lastUsedFontLabel2);
			this.lastUsedFontPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.lastUsedFontPanel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.lastUsedFontPanel2.Location = new System.Drawing.Point(1, 31);
			this.lastUsedFontPanel2.Margin = new System.Windows.Forms.Padding(6);
			this.lastUsedFontPanel2.Name = "lastUsedFontPanel2";
			this.lastUsedFontPanel2.Padding = new System.Windows.Forms.Padding(0);
			this.lastUsedFontPanel2.Size = new System.Drawing.Size(148, 30);
			this.lastUsedFontPanel2.TabIndex = 1;
			// 
			// lastUsedFontLabel2
			// 
			this.lastUsedFontLabel2.AutoEllipsis = true;
			this.lastUsedFontLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontLabel2.BackColorStart = System.Drawing.SystemColors.Control;
			this.lastUsedFontLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastUsedFontLabel2.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.lastUsedFontLabel2.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontLabel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.lastUsedFontLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lastUsedFontLabel2.LayoutLocked = false;
			this.lastUsedFontLabel2.Location = new System.Drawing.Point(0, 0);
			this.lastUsedFontLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lastUsedFontLabel2.Name = "lastUsedFontLabel2";
			this.lastUsedFontLabel2.Size = new System.Drawing.Size(148, 29);
			this.lastUsedFontLabel2.TabIndex = 1;
			this.lastUsedFontLabel2.Tag = "1";
			this.lastUsedFontLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lastUsedFontLabel2.TransparencyLocked = false;
			this.lastUsedFontLabel2.Click += new System.EventHandler(this.LastUsedFontClick);
			// 
			// lastUsedFontPanel1
			// 
			this.lastUsedFontPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontPanel1.BackColorStart = System.Drawing.SystemColors.Control;
			this.lastUsedFontPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Left_Right;
			this.lastUsedFontPanel1.Controls.Add(this.lastUsedFontLabel1);
			this.lastUsedFontPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.lastUsedFontPanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.lastUsedFontPanel1.Location = new System.Drawing.Point(1, 1);
			this.lastUsedFontPanel1.Margin = new System.Windows.Forms.Padding(6);
			this.lastUsedFontPanel1.Name = "lastUsedFontPanel1";
			this.lastUsedFontPanel1.Padding = new System.Windows.Forms.Padding(0);
			this.lastUsedFontPanel1.Size = new System.Drawing.Size(148, 30);
			this.lastUsedFontPanel1.TabIndex = 0;
			// 
			// lastUsedFontLabel1
			// 
			this.lastUsedFontLabel1.AutoEllipsis = true;
			this.lastUsedFontLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontLabel1.BackColorStart = System.Drawing.SystemColors.Control;
			this.lastUsedFontLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastUsedFontLabel1.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.lastUsedFontLabel1.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.lastUsedFontLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.lastUsedFontLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lastUsedFontLabel1.LayoutLocked = false;
			this.lastUsedFontLabel1.Location = new System.Drawing.Point(0, 0);
			this.lastUsedFontLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lastUsedFontLabel1.Name = "lastUsedFontLabel1";
			this.lastUsedFontLabel1.Size = new System.Drawing.Size(148, 29);
			this.lastUsedFontLabel1.TabIndex = 0;
			this.lastUsedFontLabel1.Tag = "0";
			this.lastUsedFontLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lastUsedFontLabel1.TransparencyLocked = false;
			this.lastUsedFontLabel1.Click += new System.EventHandler(this.LastUsedFontClick);
			// 
			// F2LastUsedFontsBox
			// 
			this.F2LastUsedFontsBox.Controls.Add(this.F2LastUsedFontsButton);
			this.F2LastUsedFontsBox.Location = new System.Drawing.Point(301, 6);
			this.F2LastUsedFontsBox.Margin = new System.Windows.Forms.Padding(6);
			this.F2LastUsedFontsBox.Name = "F2LastUsedFontsBox";
			this.F2LastUsedFontsBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F2LastUsedFontsBox.ShadowHeight = 10;
			this.F2LastUsedFontsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2LastUsedFontsBox.ShadowOffset")));
			this.F2LastUsedFontsBox.ShadowOn = true;
			this.F2LastUsedFontsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2LastUsedFontsBox.ShadowScale")));
			this.F2LastUsedFontsBox.Size = new System.Drawing.Size(187, 95);
			this.F2LastUsedFontsBox.TabIndex = 139;
			this.F2LastUsedFontsBox.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(this.F2LastUsedFontsBox_OnBeforePaint);
			// 
			// F2LastUsedFontsButton
			// 
			this.F2LastUsedFontsButton.BackColor = System.Drawing.Color.Transparent;
			this.F2LastUsedFontsButton.BorderDoubleSize = true;
			cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems7.iPoint = new float[] {
        0F,
        1F};
			this.F2LastUsedFontsButton.ColorClickFillBlend = cBlendItems7;
			cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems8.iPoint = new float[] {
        0F,
        1F};
			this.F2LastUsedFontsButton.ColorHoverFillBlend = cBlendItems8;
			this.F2LastUsedFontsButton.DesignerSelected = false;
			this.F2LastUsedFontsButton.FillTypeAngle = 0F;
			this.F2LastUsedFontsButton.ImageIndex = 0;
			this.F2LastUsedFontsButton.Location = new System.Drawing.Point(23, 33);
			this.F2LastUsedFontsButton.Margin = new System.Windows.Forms.Padding(6);
			this.F2LastUsedFontsButton.Name = "F2LastUsedFontsButton";
			this.F2LastUsedFontsButton.Size = new System.Drawing.Size(150, 40);
			this.F2LastUsedFontsButton.TabIndex = 0;
			this.F2LastUsedFontsButton.Tag = "F2LastUsedFonts";
			this.F2LastUsedFontsButton.Text = "F2 Last Used";
			this.F2LastUsedFontsButton.TextMargin = new System.Windows.Forms.Padding(3);
			this.F2LastUsedFontsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// selectedFontBackPanel
			// 
			this.selectedFontBackPanel.BackColor = System.Drawing.SystemColors.Control;
			this.selectedFontBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.selectedFontBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.selectedFontBackPanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
			this.selectedFontBackPanel.Controls.Add(this.selectedFontPanel);
			this.selectedFontBackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.selectedFontBackPanel.Location = new System.Drawing.Point(80, 95);
			this.selectedFontBackPanel.Margin = new System.Windows.Forms.Padding(6);
			this.selectedFontBackPanel.Name = "selectedFontBackPanel";
			this.selectedFontBackPanel.Padding = new System.Windows.Forms.Padding(0);
			this.selectedFontBackPanel.Size = new System.Drawing.Size(149, 32);
			this.selectedFontBackPanel.TabIndex = 138;
			// 
			// selectedFontPanel
			// 
			this.selectedFontPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.selectedFontPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.selectedFontPanel.Controls.Add(this.selectedFontLabel);
			this.selectedFontPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectedFontPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.selectedFontPanel.Location = new System.Drawing.Point(1, 1);
			this.selectedFontPanel.Margin = new System.Windows.Forms.Padding(6);
			this.selectedFontPanel.Name = "selectedFontPanel";
			this.selectedFontPanel.Size = new System.Drawing.Size(147, 30);
			this.selectedFontPanel.TabIndex = 0;
			// 
			// selectedFontLabel
			// 
			this.selectedFontLabel.AutoEllipsis = true;
			this.selectedFontLabel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.selectedFontLabel.BackColorStart = System.Drawing.SystemColors.Control;
			this.selectedFontLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectedFontLabel.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.selectedFontLabel.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.selectedFontLabel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.selectedFontLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.selectedFontLabel.LayoutLocked = false;
			this.selectedFontLabel.Location = new System.Drawing.Point(0, 0);
			this.selectedFontLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.selectedFontLabel.Name = "selectedFontLabel";
			this.selectedFontLabel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.selectedFontLabel.Size = new System.Drawing.Size(147, 30);
			this.selectedFontLabel.TabIndex = 0;
			this.selectedFontLabel.Tag = "0";
			this.selectedFontLabel.Text = "Calibry (Body)";
			this.selectedFontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.selectedFontLabel.TransparencyLocked = false;
			// 
			// FontSelectButton
			// 
			this.FontSelectButton.AutoCheck = false;
			this.FontSelectButton.EllipseColor = System.Drawing.Color.White;
			this.FontSelectButton.InnerEllipseColor1 = System.Drawing.Color.White;
			this.FontSelectButton.InnerEllipseColor2 = System.Drawing.SystemColors.Control;
			this.FontSelectButton.Location = new System.Drawing.Point(31, 42);
			this.FontSelectButton.Margin = new System.Windows.Forms.Padding(4);
			this.FontSelectButton.Name = "FontSelectButton";
			this.FontSelectButton.OuterEllipseColor = System.Drawing.SystemColors.ControlDark;
			this.FontSelectButton.Size = new System.Drawing.Size(31, 31);
			this.FontSelectButton.TabIndex = 137;
			this.FontSelectButton.Tag = "FontSelect";
			this.FontSelectButton.UseVisualStyleBackColor = true;
			this.FontSelectButton.Click += new System.EventHandler(this.LastUsedFontRadioClick);
			// 
			// F2DiffOddEvenBox
			// 
			this.F2DiffOddEvenBox.Controls.Add(this.topMenuPanel);
			this.F2DiffOddEvenBox.Location = new System.Drawing.Point(76, 36);
			this.F2DiffOddEvenBox.Name = "F2DiffOddEvenBox";
			this.F2DiffOddEvenBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F2DiffOddEvenBox.ShadowHeight = 10;
			this.F2DiffOddEvenBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2DiffOddEvenBox.ShadowOffset")));
			this.F2DiffOddEvenBox.ShadowOn = true;
			this.F2DiffOddEvenBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2DiffOddEvenBox.ShadowScale")));
			this.F2DiffOddEvenBox.Size = new System.Drawing.Size(162, 51);
			this.F2DiffOddEvenBox.TabIndex = 136;
			// 
			// topMenuPanel
			// 
			this.topMenuPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.topMenuPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.topMenuPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Top_Left_Bottom_Right;
			this.topMenuPanel.BorderSize = BriraLin.Common.BorderSize.Single;
			this.topMenuPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.topMenuPanel.InnerBorderColor = System.Drawing.Color.Black;
			this.topMenuPanel.Location = new System.Drawing.Point(3, 3);
			this.topMenuPanel.Name = "topMenuPanel";
			this.topMenuPanel.OuterBorderColor = System.Drawing.Color.Black;
			this.topMenuPanel.Padding = new System.Windows.Forms.Padding(0);
			this.topMenuPanel.Size = new System.Drawing.Size(150, 40);
			this.topMenuPanel.TabIndex = 139;
			this.topMenuPanel.Tag = "";
			// 
			// FontStyleF12Box
			// 
			this.FontStyleF12Box.Controls.Add(this.FontStyleF12Button);
			this.FontStyleF12Box.Location = new System.Drawing.Point(1179, 406);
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
			// FontStyleF12Button
			// 
			this.FontStyleF12Button.BackColor = System.Drawing.Color.Transparent;
			this.FontStyleF12Button.BorderDoubleSize = true;
			cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems9.iPoint = new float[] {
        0F,
        1F};
			this.FontStyleF12Button.ColorClickFillBlend = cBlendItems9;
			cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems10.iPoint = new float[] {
        0F,
        1F};
			this.FontStyleF12Button.ColorHoverFillBlend = cBlendItems10;
			this.FontStyleF12Button.DesignerSelected = false;
			this.FontStyleF12Button.FillTypeAngle = 0F;
			this.FontStyleF12Button.ImageIndex = 0;
			this.FontStyleF12Button.Location = new System.Drawing.Point(1, 1);
			this.FontStyleF12Button.Margin = new System.Windows.Forms.Padding(6);
			this.FontStyleF12Button.Name = "FontStyleF12Button";
			this.FontStyleF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.Hexagon90;
			this.FontStyleF12Button.Size = new System.Drawing.Size(50, 50);
			this.FontStyleF12Button.TabIndex = 0;
			this.FontStyleF12Button.Tag = "FontStyleF12";
			this.FontStyleF12Button.Text = "F12";
			this.FontStyleF12Button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.FontStyleF12Button.TextMargin = new System.Windows.Forms.Padding(3, 10, 1, 3);
			this.FontStyleF12Button.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// textEffectsTab
			// 
			this.textEffectsTab.AnimationHeightInterval = 30;
			this.textEffectsTab.BackColor = System.Drawing.Color.LightGray;
			this.textEffectsTab.BorderAppearance = BriraLin.Common.BorderAppearance.Top_Left_Bottom_Right;
			this.textEffectsTab.BorderSize = BriraLin.Common.BorderSize.Single;
			this.textEffectsTab.Controls.Add(this.textEffectsBackPanel);
			this.textEffectsTab.ExpandedHeight = 525;
			this.textEffectsTab.LayoutLocked = false;
			this.textEffectsTab.Location = new System.Drawing.Point(6, 61);
			this.textEffectsTab.Margin = new System.Windows.Forms.Padding(6);
			this.textEffectsTab.Name = "textEffectsTab";
			this.textEffectsTab.OuterBorderColor = System.Drawing.Color.White;
			this.textEffectsTab.Padding = new System.Windows.Forms.Padding(0);
			this.textEffectsTab.Size = new System.Drawing.Size(1251, 43);
			this.textEffectsTab.TabIndex = 0;
			this.textEffectsTab.Tag = "TextEffects";
			this.textEffectsTab.Text = "Text Effects";
			this.textEffectsTab.TransparencyLocked = false;
			this.textEffectsTab.UseAnimation = false;
			this.textEffectsTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
			this.textEffectsTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
			this.textEffectsTab.AnimationStarted += new System.EventHandler(this.AnimationStartedHandler);
			this.textEffectsTab.AnimationStopped += new System.EventHandler(this.AnimationStoppedHandler);
			this.textEffectsTab.AnimationProgress += new System.EventHandler<BriraLin.Controls.AnimationProgressEventArgs>(this.AnimationProgressHandler);
			this.textEffectsTab.Layout += new System.Windows.Forms.LayoutEventHandler(this.textEffectsTab_Layout);
			this.textEffectsTab.Resize += new System.EventHandler(this.textEffectsTab_Resize);
			// 
			// textEffectsBackPanel
			// 
			this.textEffectsBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.textEffectsBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.textEffectsBackPanel.Controls.Add(this.F9AllCapsCheck);
			this.textEffectsBackPanel.Controls.Add(this.F9AllCapsBox);
			this.textEffectsBackPanel.Controls.Add(this.F8SmallCapsCheck);
			this.textEffectsBackPanel.Controls.Add(this.F8SmallCapsBox);
			this.textEffectsBackPanel.Controls.Add(this.F7SuperscriptCheck);
			this.textEffectsBackPanel.Controls.Add(this.F7SuperscriptBox);
			this.textEffectsBackPanel.Controls.Add(this.F11UnderlineColorCheck);
			this.textEffectsBackPanel.Controls.Add(this.F11UnderlineColorBox);
			this.textEffectsBackPanel.Controls.Add(this.F10UnderlineStyleCheck);
			this.textEffectsBackPanel.Controls.Add(this.F10UnderlineStyleBox);
			this.textEffectsBackPanel.Controls.Add(this.F5FontColorsBox);
			this.textEffectsBackPanel.Controls.Add(this.shadowBox1);
			this.textEffectsBackPanel.Controls.Add(this.F3StylisticSetsBox);
			this.textEffectsBackPanel.Controls.Add(this.F2LigaturesBox);
			this.textEffectsBackPanel.Controls.Add(this.F1NumberStylesBox);
			this.textEffectsBackPanel.Controls.Add(this.F6SubscriptCheck);
			this.textEffectsBackPanel.Controls.Add(this.F6SubscriptBox);
			this.textEffectsBackPanel.Controls.Add(this.TextEffectsESCBox);
			this.textEffectsBackPanel.Controls.Add(this.TextEffectsF12Box);
			this.textEffectsBackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.textEffectsBackPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textEffectsBackPanel.Location = new System.Drawing.Point(2, 54);
			this.textEffectsBackPanel.Margin = new System.Windows.Forms.Padding(6);
			this.textEffectsBackPanel.Name = "textEffectsBackPanel";
			this.textEffectsBackPanel.Size = new System.Drawing.Size(1249, 621);
			this.textEffectsBackPanel.TabIndex = 1;
			// 
			// F9AllCapsCheck
			// 
			this.F9AllCapsCheck.Location = new System.Drawing.Point(685, 302);
			this.F9AllCapsCheck.Name = "F9AllCapsCheck";
			this.F9AllCapsCheck.Size = new System.Drawing.Size(31, 31);
			this.F9AllCapsCheck.TabIndex = 171;
			this.F9AllCapsCheck.Tag = "Allcaps";
			this.F9AllCapsCheck.UseVisualStyleBackColor = false;
			this.F9AllCapsCheck.CheckStateChanged += new System.EventHandler(this.FontEffectsStateChanged);
			// 
			// F9AllCapsBox
			// 
			this.F9AllCapsBox.Controls.Add(this.F9AllCapsButton);
			this.F9AllCapsBox.Location = new System.Drawing.Point(723, 296);
			this.F9AllCapsBox.Name = "F9AllCapsBox";
			this.F9AllCapsBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F9AllCapsBox.ShadowHeight = 10;
			this.F9AllCapsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F9AllCapsBox.ShadowOffset")));
			this.F9AllCapsBox.ShadowOn = true;
			this.F9AllCapsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F9AllCapsBox.ShadowScale")));
			this.F9AllCapsBox.Size = new System.Drawing.Size(177, 49);
			this.F9AllCapsBox.TabIndex = 170;
			// 
			// F9AllCapsButton
			// 
			this.F9AllCapsButton.BorderDoubleSize = true;
			cBlendItems11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems11.iPoint = new float[] {
        0F,
        1F};
			this.F9AllCapsButton.ColorClickFillBlend = cBlendItems11;
			cBlendItems12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems12.iPoint = new float[] {
        0F,
        1F};
			this.F9AllCapsButton.ColorHoverFillBlend = cBlendItems12;
			this.F9AllCapsButton.DesignerSelected = false;
			this.F9AllCapsButton.FillTypeAngle = 0F;
			this.F9AllCapsButton.ImageIndex = 0;
			this.F9AllCapsButton.Location = new System.Drawing.Point(3, 1);
			this.F9AllCapsButton.Name = "F9AllCapsButton";
			this.F9AllCapsButton.Size = new System.Drawing.Size(160, 40);
			this.F9AllCapsButton.TabIndex = 29;
			this.F9AllCapsButton.Tag = "Allcaps";
			this.F9AllCapsButton.Text = "F9 All caps";
			this.F9AllCapsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F9AllCapsButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.F9AllCapsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// F8SmallCapsCheck
			// 
			this.F8SmallCapsCheck.Location = new System.Drawing.Point(685, 217);
			this.F8SmallCapsCheck.Name = "F8SmallCapsCheck";
			this.F8SmallCapsCheck.Size = new System.Drawing.Size(31, 31);
			this.F8SmallCapsCheck.TabIndex = 169;
			this.F8SmallCapsCheck.Tag = "Smallcaps";
			this.F8SmallCapsCheck.UseVisualStyleBackColor = false;
			this.F8SmallCapsCheck.CheckStateChanged += new System.EventHandler(this.FontEffectsStateChanged);
			// 
			// F8SmallCapsBox
			// 
			this.F8SmallCapsBox.Controls.Add(this.F8SmallCapsButton);
			this.F8SmallCapsBox.Location = new System.Drawing.Point(723, 211);
			this.F8SmallCapsBox.Name = "F8SmallCapsBox";
			this.F8SmallCapsBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F8SmallCapsBox.ShadowHeight = 10;
			this.F8SmallCapsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8SmallCapsBox.ShadowOffset")));
			this.F8SmallCapsBox.ShadowOn = true;
			this.F8SmallCapsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8SmallCapsBox.ShadowScale")));
        }
    }
}
