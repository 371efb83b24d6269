using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObroVik.MSO;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using BriraLin.MVP;
using BriraLin.Common;
using BriraLin.Dialogs.Word;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word {
	partial class FontDialog : MyFormBase<FontsModel>, IFontsView {
	
			private void InitializeComponentPart3()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontDialog));
				BriraLin.Controls.cBlendItems colorFillBlend1 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend2 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend3 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend4 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend5 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend6 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend7 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend8 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend9 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend10 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend11 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend12 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend13 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend14 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend15 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend16 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend17 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend18 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend19 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend20 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend21 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend22 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend23 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend24 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend25 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend26 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend27 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend28 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend29 = new BriraLin.Controls.cBlendItems();
				BriraLin.Controls.cBlendItems colorFillBlend30 = new BriraLin.Controls.cBlendItems();
				// 
				// F8SmallCapsBox
				// 
				this.F8SmallCapsBox.Size = new System.Drawing.Size(177, 49);
				this.F8SmallCapsBox.TabIndex = 168;
				// 
				// F8SmallCapsButton
				// 
				this.F8SmallCapsButton.BorderDoubleSize = true;
				colorFillBlend1.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend1.iPoint = new float[] {
		0F,
		1F};
				this.F8SmallCapsButton.ColorClickFillBlend = colorFillBlend1;
				colorFillBlend2.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend2.iPoint = new float[] {
		0F,
		1F};
				this.F8SmallCapsButton.ColorHoverFillBlend = colorFillBlend2;
				this.F8SmallCapsButton.DesignerSelected = false;
				this.F8SmallCapsButton.FillTypeAngle = 0F;
				this.F8SmallCapsButton.ImageIndex = 0;
				this.F8SmallCapsButton.Location = new System.Drawing.Point(3, 1);
				this.F8SmallCapsButton.Name = "F8SmallCapsButton";
				this.F8SmallCapsButton.Size = new System.Drawing.Size(160, 40);
				this.F8SmallCapsButton.TabIndex = 29;
				this.F8SmallCapsButton.Tag = "Smallcaps";
				this.F8SmallCapsButton.Text = "F8 Small caps";
				this.F8SmallCapsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.F8SmallCapsButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
				this.F8SmallCapsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// F7SuperscriptCheck
				// 
				this.F7SuperscriptCheck.Location = new System.Drawing.Point(685, 131);
				this.F7SuperscriptCheck.Name = "F7SuperscriptCheck";
				this.F7SuperscriptCheck.Size = new System.Drawing.Size(31, 31);
				this.F7SuperscriptCheck.TabIndex = 167;
				this.F7SuperscriptCheck.Tag = "Superscript";
				this.F7SuperscriptCheck.UseVisualStyleBackColor = false;
				this.F7SuperscriptCheck.CheckStateChanged += new System.EventHandler(this.FontEffectsStateChanged);
				// 
				// F7SuperscriptBox
				// 
				this.F7SuperscriptBox.Controls.Add(this.F7SuperscriptButton);
				this.F7SuperscriptBox.Location = new System.Drawing.Point(723, 125);
				this.F7SuperscriptBox.Name = "F7SuperscriptBox";
				this.F7SuperscriptBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F7SuperscriptBox.ShadowHeight = 10;
				this.F7SuperscriptBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7SuperscriptBox.ShadowOffset")));
				this.F7SuperscriptBox.ShadowOn = true;
				this.F7SuperscriptBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7SuperscriptBox.ShadowScale")));
				this.F7SuperscriptBox.Size = new System.Drawing.Size(177, 49);
				this.F7SuperscriptBox.TabIndex = 166;
				// 
				// F7SuperscriptButton
				// 
				this.F7SuperscriptButton.BorderDoubleSize = true;
				colorFillBlend3.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend3.iPoint = new float[] {
		0F,
		1F};
				this.F7SuperscriptButton.ColorClickFillBlend = colorFillBlend3;
				colorFillBlend4.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend4.iPoint = new float[] {
		0F,
		1F};
				this.F7SuperscriptButton.ColorHoverFillBlend = colorFillBlend4;
				this.F7SuperscriptButton.DesignerSelected = false;
				this.F7SuperscriptButton.FillTypeAngle = 0F;
				this.F7SuperscriptButton.ImageIndex = 0;
				this.F7SuperscriptButton.Location = new System.Drawing.Point(3, 1);
				this.F7SuperscriptButton.Name = "F7SuperscriptButton";
				this.F7SuperscriptButton.Size = new System.Drawing.Size(160, 40);
				this.F7SuperscriptButton.TabIndex = 29;
				this.F7SuperscriptButton.Tag = "Superscript";
				this.F7SuperscriptButton.Text = "F7 Superscript";
				this.F7SuperscriptButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.F7SuperscriptButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
				this.F7SuperscriptButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// F11UnderlineColorCheck
				// 
				this.F11UnderlineColorCheck.Location = new System.Drawing.Point(943, 131);
				this.F11UnderlineColorCheck.Name = "F11UnderlineColorCheck";
				this.F11UnderlineColorCheck.Size = new System.Drawing.Size(31, 31);
				this.F11UnderlineColorCheck.TabIndex = 165;
				this.F11UnderlineColorCheck.UseVisualStyleBackColor = false;
				this.F11UnderlineColorCheck.CheckedChanged += new System.EventHandler(this.F11UnderlineColorCheck_CheckedChanged);
				// 
				// F11UnderlineColorBox
				// 
				this.F11UnderlineColorBox.Controls.Add(this.F11UnderlineColorButton);
				this.F11UnderlineColorBox.Location = new System.Drawing.Point(981, 125);
				this.F11UnderlineColorBox.Name = "F11UnderlineColorBox";
				this.F11UnderlineColorBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F11UnderlineColorBox.ShadowHeight = 10;
				this.F11UnderlineColorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F11UnderlineColorBox.ShadowOffset")));
				this.F11UnderlineColorBox.ShadowOn = true;
				this.F11UnderlineColorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F11UnderlineColorBox.ShadowScale")));
				this.F11UnderlineColorBox.Size = new System.Drawing.Size(231, 49);
				this.F11UnderlineColorBox.TabIndex = 164;
				// 
				// F11UnderlineColorButton
				// 
				this.F11UnderlineColorButton.BorderDoubleSize = true;
				colorFillBlend5.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend5.iPoint = new float[] {
		0F,
		1F};
				this.F11UnderlineColorButton.ColorClickFillBlend = colorFillBlend5;
				colorFillBlend6.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend6.iPoint = new float[] {
		0F,
		1F};
				this.F11UnderlineColorButton.ColorHoverFillBlend = colorFillBlend6;
				this.F11UnderlineColorButton.DesignerSelected = false;
				this.F11UnderlineColorButton.FillTypeAngle = 0F;
				this.F11UnderlineColorButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.F11UnderlineColorButton.ImageIndex = 0;
				this.F11UnderlineColorButton.ImageSize = new System.Drawing.Size(50, 22);
				this.F11UnderlineColorButton.Location = new System.Drawing.Point(3, 1);
				this.F11UnderlineColorButton.Name = "F11UnderlineColorButton";
				this.F11UnderlineColorButton.Size = new System.Drawing.Size(220, 40);
				this.F11UnderlineColorButton.TabIndex = 29;
				this.F11UnderlineColorButton.Tag = "F11UnderlineColor";
				this.F11UnderlineColorButton.Text = "F11 Underline color...";
				this.F11UnderlineColorButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.F11UnderlineColorButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 10, 2);
				this.F11UnderlineColorButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// F10UnderlineStyleCheck
				// 
				this.F10UnderlineStyleCheck.Location = new System.Drawing.Point(940, 46);
				this.F10UnderlineStyleCheck.Name = "F10UnderlineStyleCheck";
				this.F10UnderlineStyleCheck.Size = new System.Drawing.Size(31, 31);
				this.F10UnderlineStyleCheck.TabIndex = 163;
				this.F10UnderlineStyleCheck.UseVisualStyleBackColor = false;
				this.F10UnderlineStyleCheck.CheckedChanged += new System.EventHandler(this.F10UnderlineStyleCheck_CheckedChanged);
				// 
				// F10UnderlineStyleBox
				// 
				this.F10UnderlineStyleBox.Controls.Add(this.F10UnderlineStyleButton);
				this.F10UnderlineStyleBox.Location = new System.Drawing.Point(978, 40);
				this.F10UnderlineStyleBox.Name = "F10UnderlineStyleBox";
				this.F10UnderlineStyleBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F10UnderlineStyleBox.ShadowHeight = 10;
				this.F10UnderlineStyleBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F10UnderlineStyleBox.ShadowOffset")));
				this.F10UnderlineStyleBox.ShadowOn = true;
				this.F10UnderlineStyleBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F10UnderlineStyleBox.ShadowScale")));
				this.F10UnderlineStyleBox.Size = new System.Drawing.Size(234, 49);
				this.F10UnderlineStyleBox.TabIndex = 162;
				// 
				// F10UnderlineStyleButton
				// 
				this.F10UnderlineStyleButton.BorderDoubleSize = true;
				colorFillBlend7.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend7.iPoint = new float[] {
		0F,
		1F};
				this.F10UnderlineStyleButton.ColorClickFillBlend = colorFillBlend7;
				colorFillBlend8.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend8.iPoint = new float[] {
		0F,
		1F};
				this.F10UnderlineStyleButton.ColorHoverFillBlend = colorFillBlend8;
				this.F10UnderlineStyleButton.DesignerSelected = false;
				this.F10UnderlineStyleButton.FillTypeAngle = 0F;
				this.F10UnderlineStyleButton.ImageIndex = 0;
				this.F10UnderlineStyleButton.Location = new System.Drawing.Point(3, 1);
				this.F10UnderlineStyleButton.Name = "F10UnderlineStyleButton";
				this.F10UnderlineStyleButton.Size = new System.Drawing.Size(220, 40);
				this.F10UnderlineStyleButton.TabIndex = 29;
				this.F10UnderlineStyleButton.Tag = "F10UnderlineStyle";
				this.F10UnderlineStyleButton.Text = "F10 Underline style...";
				this.F10UnderlineStyleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.F10UnderlineStyleButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
				this.F10UnderlineStyleButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// F5FontColorsBox
				// 
				this.F5FontColorsBox.Controls.Add(this.F5FontColorsButton);
				this.F5FontColorsBox.Location = new System.Drawing.Point(390, 125);
				this.F5FontColorsBox.Name = "F5FontColorsBox";
				this.F5FontColorsBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F5FontColorsBox.ShadowHeight = 10;
				this.F5FontColorsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5FontColorsBox.ShadowOffset")));
				this.F5FontColorsBox.ShadowOn = true;
				this.F5FontColorsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5FontColorsBox.ShadowScale")));
				this.F5FontColorsBox.Size = new System.Drawing.Size(233, 50);
				this.F5FontColorsBox.TabIndex = 161;
				// 
				// F5FontColorsButton
				// 
				this.F5FontColorsButton.BackColor = System.Drawing.Color.Transparent;
				this.F5FontColorsButton.BorderDoubleSize = true;
				colorFillBlend9.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend9.iPoint = new float[] {
		0F,
		1F};
				this.F5FontColorsButton.ColorClickFillBlend = colorFillBlend9;
				colorFillBlend10.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend10.iPoint = new float[] {
		0F,
		1F};
				this.F5FontColorsButton.ColorHoverFillBlend = colorFillBlend10;
				this.F5FontColorsButton.DesignerSelected = false;
				this.F5FontColorsButton.FillTypeAngle = 0F;
				this.F5FontColorsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.F5FontColorsButton.ImageIndex = 0;
				this.F5FontColorsButton.ImageSize = new System.Drawing.Size(50, 22);
				this.F5FontColorsButton.Location = new System.Drawing.Point(2, 2);
				this.F5FontColorsButton.Margin = new System.Windows.Forms.Padding(6);
				this.F5FontColorsButton.Name = "F5FontColorsButton";
				this.F5FontColorsButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.F5FontColorsButton.Size = new System.Drawing.Size(220, 40);
				this.F5FontColorsButton.TabIndex = 151;
				this.F5FontColorsButton.Tag = "F5FontColors";
				this.F5FontColorsButton.Text = "F5 Font Colors...";
				this.F5FontColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.F5FontColorsButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 10, 3);
				this.F5FontColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// shadowBox1
				// 
				this.shadowBox1.Controls.Add(this.F4TextHighlightColorButton);
				this.shadowBox1.Location = new System.Drawing.Point(390, 40);
				this.shadowBox1.Name = "shadowBox1";
				this.shadowBox1.ShadowColor = Color.FromArgb(32, 32, 32);
				this.shadowBox1.ShadowHeight = 10;
				this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
				this.shadowBox1.ShadowOn = true;
				this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
				this.shadowBox1.Size = new System.Drawing.Size(233, 50);
				this.shadowBox1.TabIndex = 160;
				// 
				// F4TextHighlightColorButton
				// 
				this.F4TextHighlightColorButton.BackColor = System.Drawing.Color.Transparent;
				this.F4TextHighlightColorButton.BorderDoubleSize = true;
				colorFillBlend11.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend11.iPoint = new float[] {
		0F,
		1F};
				this.F4TextHighlightColorButton.ColorClickFillBlend = colorFillBlend11;
				colorFillBlend12.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend12.iPoint = new float[] {
		0F,
		1F};
				this.F4TextHighlightColorButton.ColorHoverFillBlend = colorFillBlend12;
				this.F4TextHighlightColorButton.DesignerSelected = false;
				this.F4TextHighlightColorButton.FillTypeAngle = 0F;
				this.F4TextHighlightColorButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.F4TextHighlightColorButton.ImageIndex = 0;
				this.F4TextHighlightColorButton.ImageSize = new System.Drawing.Size(50, 22);
				this.F4TextHighlightColorButton.Location = new System.Drawing.Point(2, 2);
				this.F4TextHighlightColorButton.Margin = new System.Windows.Forms.Padding(6);
				this.F4TextHighlightColorButton.Name = "F4TextHighlightColorButton";
				this.F4TextHighlightColorButton.Size = new System.Drawing.Size(220, 40);
				this.F4TextHighlightColorButton.TabIndex = 151;
				this.F4TextHighlightColorButton.Tag = "F4TextHighlightColor";
				this.F4TextHighlightColorButton.Text = "F4 Highlight Color...";
				this.F4TextHighlightColorButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.F4TextHighlightColorButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 10, 3);
				this.F4TextHighlightColorButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// F3StylisticSetsBox
				// 
				this.F3StylisticSetsBox.Controls.Add(this.F3StylisticSetsButton);
				this.F3StylisticSetsBox.Location = new System.Drawing.Point(144, 211);
				this.F3StylisticSetsBox.Name = "F3StylisticSetsBox";
				this.F3StylisticSetsBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F3StylisticSetsBox.ShadowHeight = 10;
				this.F3StylisticSetsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3StylisticSetsBox.ShadowOffset")));
				this.F3StylisticSetsBox.ShadowOn = true;
				this.F3StylisticSetsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3StylisticSetsBox.ShadowScale")));
				this.F3StylisticSetsBox.Size = new System.Drawing.Size(204, 50);
				this.F3StylisticSetsBox.TabIndex = 159;
				// 
				// F3StylisticSetsButton
				// 
				this.F3StylisticSetsButton.BackColor = System.Drawing.Color.Transparent;
				this.F3StylisticSetsButton.BorderDoubleSize = true;
				colorFillBlend13.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend13.iPoint = new float[] {
		0F,
		1F};
				this.F3StylisticSetsButton.ColorClickFillBlend = colorFillBlend13;
				colorFillBlend14.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend14.iPoint = new float[] {
		0F,
		1F};
				this.F3StylisticSetsButton.ColorHoverFillBlend = colorFillBlend14;
				this.F3StylisticSetsButton.DesignerSelected = false;
				this.F3StylisticSetsButton.FillTypeAngle = 0F;
				this.F3StylisticSetsButton.ImageIndex = 0;
				this.F3StylisticSetsButton.Location = new System.Drawing.Point(2, 2);
				this.F3StylisticSetsButton.Margin = new System.Windows.Forms.Padding(6);
				this.F3StylisticSetsButton.Name = "F3StylisticSetsButton";
				this.F3StylisticSetsButton.Size = new System.Drawing.Size(194, 40);
				this.F3StylisticSetsButton.TabIndex = 151;
				this.F3StylisticSetsButton.Tag = "F3StylisticSets";
				this.F3StylisticSetsButton.Text = "F3 Stylistic Sets...";
				this.F3StylisticSetsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
				this.F3StylisticSetsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// F2LigaturesBox
				// 
				this.F2LigaturesBox.Controls.Add(this.F2LigaturesButton);
				this.F2LigaturesBox.Location = new System.Drawing.Point(142, 125);
				this.F2LigaturesBox.Name = "F2LigaturesBox";
				this.F2LigaturesBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F2LigaturesBox.ShadowHeight = 10;
				this.F2LigaturesBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2LigaturesBox.ShadowOffset")));
				this.F2LigaturesBox.ShadowOn = true;
				this.F2LigaturesBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2LigaturesBox.ShadowScale")));
				this.F2LigaturesBox.Size = new System.Drawing.Size(206, 50);
				this.F2LigaturesBox.TabIndex = 158;
				// 
				// F2LigaturesButton
				// 
				this.F2LigaturesButton.BackColor = System.Drawing.Color.Transparent;
				this.F2LigaturesButton.BorderDoubleSize = true;
				colorFillBlend15.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend15.iPoint = new float[] {
		0F,
		1F};
				this.F2LigaturesButton.ColorClickFillBlend = colorFillBlend15;
				colorFillBlend16.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend16.iPoint = new float[] {
		0F,
		1F};
				this.F2LigaturesButton.ColorHoverFillBlend = colorFillBlend16;
				this.F2LigaturesButton.DesignerSelected = false;
				this.F2LigaturesButton.FillTypeAngle = 0F;
				this.F2LigaturesButton.ImageIndex = 0;
				this.F2LigaturesButton.Location = new System.Drawing.Point(2, 2);
				this.F2LigaturesButton.Margin = new System.Windows.Forms.Padding(6);
				this.F2LigaturesButton.Name = "F2LigaturesButton";
				this.F2LigaturesButton.Size = new System.Drawing.Size(194, 40);
				this.F2LigaturesButton.TabIndex = 151;
				this.F2LigaturesButton.Tag = "F2Ligatures";
				this.F2LigaturesButton.Text = "F2 Ligatures...";
				this.F2LigaturesButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
				this.F2LigaturesButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// F1NumberStylesBox
				// 
				this.F1NumberStylesBox.Controls.Add(this.F1NumberStylesButton);
				this.F1NumberStylesBox.Location = new System.Drawing.Point(142, 40);
				this.F1NumberStylesBox.Name = "F1NumberStylesBox";
				this.F1NumberStylesBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F1NumberStylesBox.ShadowHeight = 10;
				this.F1NumberStylesBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1NumberStylesBox.ShadowOffset")));
				this.F1NumberStylesBox.ShadowOn = true;
				this.F1NumberStylesBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1NumberStylesBox.ShadowScale")));
				this.F1NumberStylesBox.Size = new System.Drawing.Size(206, 51);
				this.F1NumberStylesBox.TabIndex = 157;
				// 
				// F1NumberStylesButton
				// 
				this.F1NumberStylesButton.BackColor = System.Drawing.Color.Transparent;
				this.F1NumberStylesButton.BorderDoubleSize = true;
				colorFillBlend17.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend17.iPoint = new float[] {
		0F,
		1F};
				this.F1NumberStylesButton.ColorClickFillBlend = colorFillBlend17;
				colorFillBlend18.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend18.iPoint = new float[] {
		0F,
		1F};
				this.F1NumberStylesButton.ColorHoverFillBlend = colorFillBlend18;
				this.F1NumberStylesButton.DesignerSelected = false;
				this.F1NumberStylesButton.FillTypeAngle = 0F;
				this.F1NumberStylesButton.ImageIndex = 0;
				this.F1NumberStylesButton.Location = new System.Drawing.Point(2, 2);
				this.F1NumberStylesButton.Margin = new System.Windows.Forms.Padding(6);
				this.F1NumberStylesButton.Name = "F1NumberStylesButton";
				this.F1NumberStylesButton.Size = new System.Drawing.Size(194, 40);
				this.F1NumberStylesButton.TabIndex = 151;
				this.F1NumberStylesButton.Tag = "F1NumberStyles";
				this.F1NumberStylesButton.Text = "F1 Number Styles...";
				this.F1NumberStylesButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
				this.F1NumberStylesButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// F6SubscriptCheck
				// 
				this.F6SubscriptCheck.Location = new System.Drawing.Point(685, 46);
				this.F6SubscriptCheck.Name = "F6SubscriptCheck";
				this.F6SubscriptCheck.Size = new System.Drawing.Size(31, 31);
				this.F6SubscriptCheck.TabIndex = 156;
				this.F6SubscriptCheck.Tag = "Subscript";
				this.F6SubscriptCheck.UseVisualStyleBackColor = false;
				this.F6SubscriptCheck.CheckStateChanged += new System.EventHandler(this.FontEffectsStateChanged);
				// 
				// F6SubscriptBox
				// 
				this.F6SubscriptBox.Controls.Add(this.F6SubscriptButton);
				this.F6SubscriptBox.Location = new System.Drawing.Point(723, 40);
				this.F6SubscriptBox.Name = "F6SubscriptBox";
				this.F6SubscriptBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F6SubscriptBox.ShadowHeight = 10;
				this.F6SubscriptBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F6SubscriptBox.ShadowOffset")));
				this.F6SubscriptBox.ShadowOn = true;
				this.F6SubscriptBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F6SubscriptBox.ShadowScale")));
				this.F6SubscriptBox.Size = new System.Drawing.Size(177, 49);
				this.F6SubscriptBox.TabIndex = 155;
				// 
				// F6SubscriptButton
				// 
				this.F6SubscriptButton.BorderDoubleSize = true;
				colorFillBlend19.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend19.iPoint = new float[] {
		0F,
		1F};
				this.F6SubscriptButton.ColorClickFillBlend = colorFillBlend19;
				colorFillBlend20.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend20.iPoint = new float[] {
		0F,
		1F};
				this.F6SubscriptButton.ColorHoverFillBlend = colorFillBlend20;
				this.F6SubscriptButton.DesignerSelected = false;
				this.F6SubscriptButton.FillTypeAngle = 0F;
				this.F6SubscriptButton.ImageIndex = 0;
				this.F6SubscriptButton.Location = new System.Drawing.Point(3, 1);
				this.F6SubscriptButton.Name = "F6SubscriptButton";
				this.F6SubscriptButton.Size = new System.Drawing.Size(160, 40);
				this.F6SubscriptButton.TabIndex = 29;
				this.F6SubscriptButton.Tag = "Subscript";
				this.F6SubscriptButton.Text = "F6 Subscript";
				this.F6SubscriptButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.F6SubscriptButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
				this.F6SubscriptButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// TextEffectsESCBox
				// 
				this.TextEffectsESCBox.Controls.Add(this.TextEffectsESCButton);
				this.TextEffectsESCBox.Location = new System.Drawing.Point(14, 8);
				this.TextEffectsESCBox.Margin = new System.Windows.Forms.Padding(6);
				this.TextEffectsESCBox.Name = "TextEffectsESCBox";
				this.TextEffectsESCBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.TextEffectsESCBox.ShadowHeight = 10;
				this.TextEffectsESCBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("TextEffectsESCBox.ShadowOffset")));
				this.TextEffectsESCBox.ShadowOn = true;
				this.TextEffectsESCBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("TextEffectsESCBox.ShadowScale")));
				this.TextEffectsESCBox.Size = new System.Drawing.Size(64, 63);
				this.TextEffectsESCBox.TabIndex = 96;
				// 
				// TextEffectsESCButton
				// 
				this.TextEffectsESCButton.BackColor = System.Drawing.Color.Transparent;
				this.TextEffectsESCButton.BorderDoubleSize = true;
				colorFillBlend21.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend21.iPoint = new float[] {
		0F,
		1F};
				this.TextEffectsESCButton.ColorClickFillBlend = colorFillBlend21;
				colorFillBlend22.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend22.iPoint = new float[] {
		0F,
		1F};
				this.TextEffectsESCButton.ColorHoverFillBlend = colorFillBlend22;
				this.TextEffectsESCButton.DesignerSelected = false;
				this.TextEffectsESCButton.FillTypeAngle = 0F;
				this.TextEffectsESCButton.ImageIndex = 0;
				this.TextEffectsESCButton.Location = new System.Drawing.Point(1, 1);
				this.TextEffectsESCButton.Margin = new System.Windows.Forms.Padding(6);
				this.TextEffectsESCButton.Name = "TextEffectsESCButton";
				this.TextEffectsESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.HexagonX;
				this.TextEffectsESCButton.Size = new System.Drawing.Size(50, 50);
				this.TextEffectsESCButton.TabIndex = 0;
				this.TextEffectsESCButton.Tag = "TextEffectsESC";
				this.TextEffectsESCButton.Text = "ESC";
				this.TextEffectsESCButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				this.TextEffectsESCButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 1, 10);
				this.TextEffectsESCButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// TextEffectsF12Box
				// 
				this.TextEffectsF12Box.Controls.Add(this.TextEffectsF12Button);
				this.TextEffectsF12Box.Location = new System.Drawing.Point(1178, 407);
				this.TextEffectsF12Box.Margin = new System.Windows.Forms.Padding(6);
				this.TextEffectsF12Box.Name = "TextEffectsF12Box";
				this.TextEffectsF12Box.ShadowColor = Color.FromArgb(32, 32, 32);
				this.TextEffectsF12Box.ShadowHeight = 10;
				this.TextEffectsF12Box.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("TextEffectsF12Box.ShadowOffset")));
				this.TextEffectsF12Box.ShadowOn = true;
				this.TextEffectsF12Box.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("TextEffectsF12Box.ShadowScale")));
				this.TextEffectsF12Box.Size = new System.Drawing.Size(64, 61);
				this.TextEffectsF12Box.TabIndex = 67;
				// 
				// TextEffectsF12Button
				// 
				this.TextEffectsF12Button.BackColor = System.Drawing.Color.Transparent;
				this.TextEffectsF12Button.BorderDoubleSize = true;
				colorFillBlend23.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend23.iPoint = new float[] {
		0F,
		1F};
				this.TextEffectsF12Button.ColorClickFillBlend = colorFillBlend23;
				colorFillBlend24.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend24.iPoint = new float[] {
		0F,
		1F};
				this.TextEffectsF12Button.ColorHoverFillBlend = colorFillBlend24;
				this.TextEffectsF12Button.DesignerSelected = false;
				this.TextEffectsF12Button.FillTypeAngle = 0F;
				this.TextEffectsF12Button.ImageIndex = 0;
				this.TextEffectsF12Button.Location = new System.Drawing.Point(1, 1);
				this.TextEffectsF12Button.Margin = new System.Windows.Forms.Padding(6);
				this.TextEffectsF12Button.Name = "TextEffectsF12Button";
				this.TextEffectsF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.HexagonXR;
				this.TextEffectsF12Button.Size = new System.Drawing.Size(50, 50);
				this.TextEffectsF12Button.TabIndex = 0;
				this.TextEffectsF12Button.Tag = "TextEffectsF12";
				this.TextEffectsF12Button.Text = "F12";
				this.TextEffectsF12Button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
				this.TextEffectsF12Button.TextMargin = new System.Windows.Forms.Padding(3, 10, 1, 3);
				this.TextEffectsF12Button.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
				// 
				// characterSpacingTab
				// 
				this.characterSpacingTab.AnimationHeightInterval = 30;
				this.characterSpacingTab.BackColor = System.Drawing.Color.LightGray;
				this.characterSpacingTab.BorderAppearance = BriraLin.Common.BorderAppearance.eUp;
				this.characterSpacingTab.BorderSize = BriraLin.Common.BorderSize.SixPixels;
				this.characterSpacingTab.Controls.Add(this.characterSpacingBackPanel);
				this.characterSpacingTab.ExpandedHeight = 525;
				this.characterSpacingTab.LayoutLocked = false;
				this.characterSpacingTab.Location = new System.Drawing.Point(6, 116);
				this.characterSpacingTab.Margin = new System.Windows.Forms.Padding(6);
				this.characterSpacingTab.Name = "characterSpacingTab";
				this.characterSpacingTab.OuterBorderColor = Color.White;
				this.characterSpacingTab.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
				this.characterSpacingTab.Size = new System.Drawing.Size(1251, 43);
				this.characterSpacingTab.TabIndex = 0;
				this.characterSpacingTab.Tag = "CharacterSpacing";
				this.characterSpacingTab.Text = "Advanced - Character Spacing";
				this.characterSpacingTab.TransparencyLocked = false;
				this.characterSpacingTab.UseAnimation = false;
				this.characterSpacingTab.ExpandCollapse += new EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
				this.characterSpacingTab.BeforeExpandCollapse += new EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
				this.characterSpacingTab.AnimationStarted += new System.EventHandler(this.AnimationStartedHandler);
				this.characterSpacingTab.AnimationStopped += new System.EventHandler(this.AnimationStoppedHandler);
				this.characterSpacingTab.AnimationProgress += new EventHandler<BriraLin.Controls.AnimationProgressEventArgs>(this.AnimationProgressHandler);
				this.characterSpacingTab.Layout += new System.Windows.Forms.LayoutEventHandler(this.characterSpacingTab_Layout);
				this.characterSpacingTab.Resize += new System.EventHandler(this.characterSpacingTab_Resize);
				// 
				// characterSpacingBackPanel
				// 
				this.characterSpacingBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
				this.characterSpacingBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
				this.characterSpacingBackPanel.Controls.Add(this.kerningTextLabel);
				this.characterSpacingBackPanel.Controls.Add(this.byPositionTextLabel);
				this.characterSpacingBackPanel.Controls.Add(this.bySpacingTextLabel);
				this.characterSpacingBackPanel.Controls.Add(this.textBoxSpacing);
				this.characterSpacingBackPanel.Controls.Add(this.F3SpacingBox);
				this.characterSpacingBackPanel.Controls.Add(this.F4SpacingBox);
				this.characterSpacingBackPanel.Controls.Add(this.textBoxKerning);
				this.characterSpacingBackPanel.Controls.Add(this.F9KerningBox);
				this.characterSpacingBackPanel.Controls.Add(this.F10KerningBox);
				this.characterSpacingBackPanel.Controls.Add(this.spacingPanel);
				this.characterSpacingBackPanel.Controls.Add(this.F2SpacingBox);
				this.characterSpacingBackPanel.Controls.Add(this.scaleHeader);
				this.characterSpacingBackPanel.Controls.Add(this.scaleLevelsPanel);
				this.characterSpacingBackPanel.Controls.Add(this.F1ScaleBox);
				this.characterSpacingBackPanel.Controls.Add(this.F8KerningCheck);
				this.characterSpacingBackPanel.Controls.Add(this.F8KerningBox);
				this.characterSpacingBackPanel.Controls.Add(this.positionPanel);
				this.characterSpacingBackPanel.Controls.Add(this.F5PositionBox);
				this.characterSpacingBackPanel.Controls.Add(this.textBoxPosition);
				this.characterSpacingBackPanel.Controls.Add(this.F6PositionBox);
				this.characterSpacingBackPanel.Controls.Add(this.F7PositionBox);
				this.characterSpacingBackPanel.Controls.Add(this.CharacterSpacingF12Box);
				this.characterSpacingBackPanel.Controls.Add(this.CharacterSpacingESCBox);
				this.characterSpacingBackPanel.Fill.Style = BriraLin.Common.FillStyle.eSolid;
				this.characterSpacingBackPanel.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
				this.characterSpacingBackPanel.Location = new System.Drawing.Point(2, 54);
				this.characterSpacingBackPanel.Margin = new System.Windows.Forms.Padding(6);
				this.characterSpacingBackPanel.Name = "characterSpacingBackPanel";
				this.characterSpacingBackPanel.Size = new System.Drawing.Size(1249, 471);
				this.characterSpacingBackPanel.TabIndex = 1;
				// 
				// kerningTextLabel
				// 
				this.kerningTextLabel.AutoSize = true;
				this.kerningTextLabel.Location = new System.Drawing.Point(1001, 329);
				this.kerningTextLabel.Name = "kerningTextLabel";
				this.kerningTextLabel.Size = new System.Drawing.Size(102, 15);
				this.kerningTextLabel.TabIndex = 180;
				this.kerningTextLabel.Text = "Points and above";
				// 
				// byPositionTextLabel
				// 
				this.byPositionTextLabel.AutoSize = true;
				this.byPositionTextLabel.Location = new System.Drawing.Point(304, 327);
				this.byPositionTextLabel.Name = "byPositionTextLabel";
				this.byPositionTextLabel.Size = new System.Drawing.Size(20, 15);
				this.byPositionTextLabel.TabIndex = 179;
				this.byPositionTextLabel.Text = "By";
				// 
				// bySpacingTextLabel
				// 
				this.bySpacingTextLabel.AutoSize = true;
				this.bySpacingTextLabel.Location = new System.Drawing.Point(956, 115);
				this.bySpacingTextLabel.Name = "bySpacingTextLabel";
				this.bySpacingTextLabel.Size = new System.Drawing.Size(20, 15);
				this.bySpacingTextLabel.TabIndex = 178;
				this.bySpacingTextLabel.Text = "By";
				// 
				// textBoxSpacing
				// 
				this.textBoxSpacing.AllowFloatNumbers = true;
				this.textBoxSpacing.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
				this.textBoxSpacing.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
				this.textBoxSpacing.BorderColor = System.Drawing.Color.Black;
				this.textBoxSpacing.LabelAlignment = System.Windows.Forms.TabAlignment.Right;
				this.textBoxSpacing.LabelText = "pt";
				this.textBoxSpacing.Location = new System.Drawing.Point(981, 111);
				this.textBoxSpacing.Name = "textBoxSpacing";
				this.textBoxSpacing.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
				this.textBoxSpacing.Size = new System.Drawing.Size(72, 25);
				this.textBoxSpacing.TabIndex = 177;
				this.textBoxSpacing.Tag = "Spacing";
				this.textBoxSpacing.TextBackColor = System.Drawing.SystemColors.Window;
				this.textBoxSpacing.TextFont = new Font("Arial", 9F);
				this.textBoxSpacing.TextForeColor = System.Drawing.SystemColors.WindowText;
				this.textBoxSpacing.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
				this.textBoxSpacing.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
				// 
				// F3SpacingBox
				// 
				this.F3SpacingBox.Controls.Add(this.F3SpacingButton);
				this.F3SpacingBox.Location = new System.Drawing.Point(948, 141);
				this.F3SpacingBox.Name = "F3SpacingBox";
				this.F3SpacingBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F3SpacingBox.ShadowHeight = 10;
				this.F3SpacingBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3SpacingBox.ShadowOffset")));
				this.F3SpacingBox.ShadowOn = true;
				this.F3SpacingBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3SpacingBox.ShadowScale")));
				this.F3SpacingBox.Size = new System.Drawing.Size(58, 50);
				this.F3SpacingBox.TabIndex = 176;
				// 
				// F3SpacingButton
				// 
				this.F3SpacingButton.BackColor = System.Drawing.Color.Transparent;
				this.F3SpacingButton.BorderDoubleSize = true;
				colorFillBlend25.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend25.iPoint = new float[] {
		0F,
		1F};
				this.F3SpacingButton.ColorClickFillBlend = colorFillBlend25;
				colorFillBlend26.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend26.iPoint = new float[] {
		0F,
		1F};
				this.F3SpacingButton.ColorHoverFillBlend = colorFillBlend26;
				this.F3SpacingButton.DesignerSelected = false;
				this.F3SpacingButton.FillTypeAngle = 0F;
				this.F3SpacingButton.Font = new Font("Arial", 10F);
				this.F3SpacingButton.ImageIndex = 0;
				this.F3SpacingButton.Location = new System.Drawing.Point(4, 1);
				this.F3SpacingButton.Name = "F3SpacingButton";
				this.F3SpacingButton.Shape = BriraLin.Controls.ButtonBase.eShape.HexagonLeft;
				this.F3SpacingButton.Size = new System.Drawing.Size(45, 40);
				this.F3SpacingButton.TabIndex = 0;
				this.F3SpacingButton.Tag = "F3Spacing";
				this.F3SpacingButton.Text = "F3";
				this.F3SpacingButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.F3SpacingButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
				this.F3SpacingButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SpacingButtonDown);
				// 
				// F4SpacingBox
				// 
				this.F4SpacingBox.Controls.Add(this.F4SpacingButton);
				this.F4SpacingBox.Location = new System.Drawing.Point(1009, 141);
				this.F4SpacingBox.Name = "F4SpacingBox";
				this.F4SpacingBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F4SpacingBox.ShadowHeight = 10;
				this.F4SpacingBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4SpacingBox.ShadowOffset")));
				this.F4SpacingBox.ShadowOn = true;
				this.F4SpacingBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4SpacingBox.ShadowScale")));
				this.F4SpacingBox.Size = new System.Drawing.Size(58, 50);
				this.F4SpacingBox.TabIndex = 175;
				// 
				// F4SpacingButton
				// 
				this.F4SpacingButton.BackColor = System.Drawing.Color.Transparent;
				this.F4SpacingButton.BorderDoubleSize = true;
				colorFillBlend27.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend27.iPoint = new float[] {
		0F,
		1F};
				this.F4SpacingButton.ColorClickFillBlend = colorFillBlend27;
				colorFillBlend28.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend28.iPoint = new float[] {
		0F,
		1F};
				this.F4SpacingButton.ColorHoverFillBlend = colorFillBlend28;
				this.F4SpacingButton.DesignerSelected = false;
				this.F4SpacingButton.FillTypeAngle = 0F;
				this.F4SpacingButton.Font = new Font("Arial", 10F);
				this.F4SpacingButton.ImageIndex = 0;
				this.F4SpacingButton.Location = new System.Drawing.Point(4, 1);
				this.F4SpacingButton.Name = "F4SpacingButton";
				this.F4SpacingButton.Shape = BriraLin.Controls.ButtonBase.eShape.HexagonRight;
				this.F4SpacingButton.Size = new System.Drawing.Size(45, 40);
				this.F4SpacingButton.TabIndex = 0;
				this.F4SpacingButton.Tag = "F4Spacing";
				this.F4SpacingButton.Text = "F4";
				this.F4SpacingButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.F4SpacingButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
				this.F4SpacingButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SpacingButtonDown);
				// 
				// textBoxKerning
				// 
				this.textBoxKerning.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
				this.textBoxKerning.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
				this.textBoxKerning.BorderColor = System.Drawing.Color.Black;
				this.textBoxKerning.LabelAlignment = System.Windows.Forms.TabAlignment.Right;
				this.textBoxKerning.Location = new System.Drawing.Point(949, 325);
				this.textBoxKerning.Name = "textBoxKerning";
				this.textBoxKerning.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
				this.textBoxKerning.Size = new System.Drawing.Size(48, 25);
				this.textBoxKerning.TabIndex = 174;
				this.textBoxKerning.Tag = "Kerning";
				this.textBoxKerning.TextBackColor = System.Drawing.SystemColors.Window;
				this.textBoxKerning.TextFont = new Font("Arial", 9F);
				this.textBoxKerning.TextForeColor = System.Drawing.SystemColors.WindowText;
				this.textBoxKerning.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
				this.textBoxKerning.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
				// 
				// F9KerningBox
				// 
				this.F9KerningBox.Controls.Add(this.F9KerningButton);
				this.F9KerningBox.Location = new System.Drawing.Point(916, 355);
				this.F9KerningBox.Name = "F9KerningBox";
				this.F9KerningBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F9KerningBox.ShadowHeight = 10;
				this.F9KerningBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F9KerningBox.ShadowOffset")));
				this.F9KerningBox.ShadowOn = true;
				this.F9KerningBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F9KerningBox.ShadowScale")));
				this.F9KerningBox.Size = new System.Drawing.Size(58, 50);
				this.F9KerningBox.TabIndex = 173;
				// 
				// F9KerningButton
				// 
				this.F9KerningButton.BackColor = System.Drawing.Color.Transparent;
				this.F9KerningButton.BorderDoubleSize = true;
				colorFillBlend29.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend29.iPoint = new float[] {
		0F,
		1F};
				this.F9KerningButton.ColorClickFillBlend = colorFillBlend29;
				colorFillBlend30.iColor = new Color[] {
		System.Drawing.SystemColors.ControlDark,
		System.Drawing.SystemColors.ControlLight};
				colorFillBlend30.iPoint = new float[] {
		0F,
		1F};
				this.F9KerningButton.ColorHoverFillBlend = colorFillBlend30;
				this.F9KerningButton.DesignerSelected = false;
				this.F9KerningButton.FillTypeAngle = 0F;
				this.F9KerningButton.Font = new Font("Arial", 10F);
				this.F9KerningButton.ImageIndex = 0;
				this.F9KerningButton.Location = new System.Drawing.Point(4, 1);
				this.F9KerningButton.Name = "F9KerningButton";
				this.F9KerningButton.Shape = BriraLin.Controls.ButtonBase.eShape.HexagonLeft;
				this.F9KerningButton.Size = new System.Drawing.Size(45, 40);
				this.F9KerningButton.TabIndex = 0;
				this.F9KerningButton.Tag = "F9Kerning";
				this.F9KerningButton.Text = "F9";
				this.F9KerningButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.F9KerningButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
				this.F9KerningButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.KerningButtonDown);
				// 
				// F10KerningBox
				// 
				this.F10KerningBox.Controls.Add(this.F10KerningButton);
				this.F10KerningBox.Location = new System.Drawing.Point(977, 355);
				this.F10KerningBox.Name = "F10KerningBox";
				this.F10KerningBox.ShadowColor = Color.FromArgb(32, 32, 32);
				this.F10KerningBox.ShadowHeight = 10;
				this.F10KerningBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F10KerningBox.ShadowOffset")));
				this.F10KerningBox.ShadowOn = true;
				this.F10KerningBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F10KerningBox.ShadowScale")));
				this.F10KerningBox.Size = new System.Drawing.Size(58, 50);
				this.F10KerningBox.TabIndex = 172;
				// 
				// F10KerningButton
				// 
				this.F10KerningButton.BackColor = System.Drawing.Color.Transparent;
				this.F10KerningButton.BorderDoubleSize = true;
			}
	}
}
