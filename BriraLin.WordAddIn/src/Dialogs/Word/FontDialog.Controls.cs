/*
 * Configures shadowed function-key buttons and OpenType option panels, and routes their clicks to
 * shared handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    partial class FontDialog
    {
        /// <summary>
        /// Shadow offsets and scales are read from the FontDialog resources.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontDialog));
            BriraLin.Controls.cBlendItems f6PositionClickBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f6PositionHoverBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f7PositionClickBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f7PositionHoverBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems characterSpacingF12ClickBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems characterSpacingF12HoverBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems characterSpacingESCClickBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems characterSpacingESCHoverBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f4UnderlineStyleClickBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f4UnderlineStyleHoverBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f5UseContextualAltClickBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f5UseContextualAltHoverBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f3NumberFormsClickBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f3NumberFormsHoverBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f2NumberSpacingClickBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems f2NumberSpacingHoverBlend = new BriraLin.Controls.cBlendItems();
            //
            //F6PositionBox
            //
            this.F6PositionBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F6PositionBox.ShadowHeight = 10;
            this.F6PositionBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F6PositionBox.ShadowOffset")));
            this.F6PositionBox.ShadowOn = true;
            this.F6PositionBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F6PositionBox.ShadowScale")));
            this.F6PositionBox.Size = new System.Drawing.Size(58, 50);
            this.F6PositionBox.TabIndex = 158;
            //
            //F6PositionButton
            //
            this.F6PositionButton.BackColor = System.Drawing.Color.Transparent;
            this.F6PositionButton.BorderDoubleSize = true;
            f6PositionClickBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f6PositionClickBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F6PositionButton.ColorClickFillBlend = f6PositionClickBlend;
            f6PositionHoverBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f6PositionHoverBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F6PositionButton.ColorHoverFillBlend = f6PositionHoverBlend;
            this.F6PositionButton.DesignerSelected = false;
            this.F6PositionButton.FillTypeAngle = 0F;
            this.F6PositionButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F6PositionButton.ImageIndex = 0;
            this.F6PositionButton.Location = new System.Drawing.Point(4, 1);
            this.F6PositionButton.Name = "F6PositionButton";
            this.F6PositionButton.Shape = BriraLin.Controls.ButtonBase.eShape.PartialRound2;
            this.F6PositionButton.Size = new System.Drawing.Size(45, 40);
            this.F6PositionButton.TabIndex = 0;
            this.F6PositionButton.Tag = "F6Position";
            this.F6PositionButton.Text = "F6";
            this.F6PositionButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F6PositionButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.F6PositionButton.ButtonAreaDown += new ButtonAreaDown_EventHandler(this.PositionButtonDown);
            //F7PositionBox
            //
            this.F7PositionBox.Controls.Add(this.F7PositionButton);
            this.F7PositionBox.Location = new System.Drawing.Point(358, 353);
            this.F7PositionBox.Name = "F7PositionBox";
            this.F7PositionBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F7PositionBox.ShadowHeight = 10;
            this.F7PositionBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7PositionBox.ShadowOffset")));
            this.F7PositionBox.ShadowOn = true;
            this.F7PositionBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7PositionBox.ShadowScale")));
            this.F7PositionBox.Size = new System.Drawing.Size(58, 50);
            this.F7PositionBox.TabIndex = 157;
            //
            //F7PositionButton
            //
            this.F7PositionButton.BackColor = System.Drawing.Color.Transparent;
            this.F7PositionButton.BorderDoubleSize = true;
            f7PositionClickBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f7PositionClickBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F7PositionButton.ColorClickFillBlend = f7PositionClickBlend;
            f7PositionHoverBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f7PositionHoverBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F7PositionButton.ColorHoverFillBlend = f7PositionHoverBlend;
            this.F7PositionButton.DesignerSelected = false;
            this.F7PositionButton.FillTypeAngle = 0F;
            this.F7PositionButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F7PositionButton.ImageIndex = 0;
            this.F7PositionButton.Location = new System.Drawing.Point(4, 1);
            this.F7PositionButton.Name = "F7PositionButton";
            this.F7PositionButton.Shape = BriraLin.Controls.ButtonBase.eShape.PartialRound3;
            this.F7PositionButton.Size = new System.Drawing.Size(45, 40);
            this.F7PositionButton.TabIndex = 0;
            this.F7PositionButton.Tag = "F7Position";
            this.F7PositionButton.Text = "F7";
            this.F7PositionButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F7PositionButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.F7PositionButton.ButtonAreaDown += new ButtonAreaDown_EventHandler(this.PositionButtonDown);
            //
            //CharacterSpacingF12Box
            //
            this.CharacterSpacingF12Box.Controls.Add(this.CharacterSpacingF12Button);
            this.CharacterSpacingF12Box.Location = new System.Drawing.Point(1178, 407);
            this.CharacterSpacingF12Box.Margin = new System.Windows.Forms.Padding(6);
            this.CharacterSpacingF12Box.Name = "CharacterSpacingF12Box";
            this.CharacterSpacingF12Box.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.CharacterSpacingF12Box.ShadowHeight = 10;
            this.CharacterSpacingF12Box.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("CharacterSpacingF12Box.ShadowOffset")));
            this.CharacterSpacingF12Box.ShadowOn = true;
            this.CharacterSpacingF12Box.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("CharacterSpacingF12Box.ShadowScale")));
            this.CharacterSpacingF12Box.Size = new System.Drawing.Size(64, 61);
            this.CharacterSpacingF12Box.TabIndex = 68;
            //
            //CharacterSpacingF12Button
            //
            this.CharacterSpacingF12Button.BackColor = System.Drawing.Color.Transparent;
            this.CharacterSpacingF12Button.BorderDoubleSize = true;
            characterSpacingF12ClickBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            characterSpacingF12ClickBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.CharacterSpacingF12Button.ColorClickFillBlend = characterSpacingF12ClickBlend;
            characterSpacingF12HoverBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            characterSpacingF12HoverBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.CharacterSpacingF12Button.ColorHoverFillBlend = characterSpacingF12HoverBlend;
            this.CharacterSpacingF12Button.DesignerSelected = false;
            this.CharacterSpacingF12Button.FillTypeAngle = 0F;
            this.CharacterSpacingF12Button.ImageIndex = 0;
            this.CharacterSpacingF12Button.Location = new System.Drawing.Point(1, 1);
            this.CharacterSpacingF12Button.Margin = new System.Windows.Forms.Padding(6);
            this.CharacterSpacingF12Button.Name = "CharacterSpacingF12Button";
            this.CharacterSpacingF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.PartialRound1;
            this.CharacterSpacingF12Button.Size = new System.Drawing.Size(50, 50);
            this.CharacterSpacingF12Button.TabIndex = 0;
            this.CharacterSpacingF12Button.Tag = "CharacterSpacingF12";
            this.CharacterSpacingF12Button.Text = "F12";
            this.CharacterSpacingF12Button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.CharacterSpacingF12Button.TextMargin = new System.Windows.Forms.Padding(3, 10, 1, 3);
            this.CharacterSpacingF12Button.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            //CharacterSpacingESCBox
            //
            this.CharacterSpacingESCBox.Controls.Add(this.CharacterSpacingESCButton);
            this.CharacterSpacingESCBox.Location = new System.Drawing.Point(14, 8);
            this.CharacterSpacingESCBox.Margin = new System.Windows.Forms.Padding(6);
            this.CharacterSpacingESCBox.Name = "CharacterSpacingESCBox";
            this.CharacterSpacingESCBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.CharacterSpacingESCBox.ShadowHeight = 10;
            this.CharacterSpacingESCBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("CharacterSpacingESCBox.ShadowOffset")));
            this.CharacterSpacingESCBox.ShadowOn = true;
            this.CharacterSpacingESCBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("CharacterSpacingESCBox.ShadowScale")));
            this.CharacterSpacingESCBox.Size = new System.Drawing.Size(64, 62);
            this.CharacterSpacingESCBox.TabIndex = 67;
            //
            //CharacterSpacingESCButton
            //
            this.CharacterSpacingESCButton.BackColor = System.Drawing.Color.Transparent;
            this.CharacterSpacingESCButton.BorderDoubleSize = true;
            characterSpacingESCClickBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            characterSpacingESCClickBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.CharacterSpacingESCButton.ColorClickFillBlend = characterSpacingESCClickBlend;
            characterSpacingESCHoverBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            characterSpacingESCHoverBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.CharacterSpacingESCButton.ColorHoverFillBlend = characterSpacingESCHoverBlend;
            this.CharacterSpacingESCButton.DesignerSelected = false;
            this.CharacterSpacingESCButton.FillTypeAngle = 0F;
            this.CharacterSpacingESCButton.ImageIndex = 0;
            this.CharacterSpacingESCButton.Location = new System.Drawing.Point(1, 1);
            this.CharacterSpacingESCButton.Margin = new System.Windows.Forms.Padding(6);
            this.CharacterSpacingESCButton.Name = "CharacterSpacingESCButton";
            this.CharacterSpacingESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.PartialRound0;
            this.CharacterSpacingESCButton.Size = new System.Drawing.Size(50, 50);
            this.CharacterSpacingESCButton.TabIndex = 0;
            this.CharacterSpacingESCButton.Tag = "CharacterSpacingESC";
            this.CharacterSpacingESCButton.Text = "ESC";
            this.CharacterSpacingESCButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.CharacterSpacingESCButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 1, 10);
            this.CharacterSpacingESCButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            //openTypeFeaturesTab
            //
            this.openTypeFeaturesTab.AnimationHeightInterval = 30;
            this.openTypeFeaturesTab.BackColor = System.Drawing.Color.LightGray;
            this.openTypeFeaturesTab.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.openTypeFeaturesTab.BorderSize = BriraLin.Common.BorderSize.One;
            this.openTypeFeaturesTab.Controls.Add(this.openTypeFeaturesBackPanel);
            this.openTypeFeaturesTab.ExpandedHeight = 525;
            this.openTypeFeaturesTab.LayoutLocked = false;
            this.openTypeFeaturesTab.Location = new System.Drawing.Point(6, 171);
            this.openTypeFeaturesTab.Margin = new System.Windows.Forms.Padding(6);
            this.openTypeFeaturesTab.Name = "openTypeFeaturesTab";
            this.openTypeFeaturesTab.OuterBorderColor = System.Drawing.Color.White;
            this.openTypeFeaturesTab.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.openTypeFeaturesTab.Size = new System.Drawing.Size(1251, 43);
            this.openTypeFeaturesTab.TabIndex = 1;
            this.openTypeFeaturesTab.Tag = "OpenTypeFeatures";
            this.openTypeFeaturesTab.Text = "Advanced - OpenType Features";
            this.openTypeFeaturesTab.TransparencyLocked = false;
            this.openTypeFeaturesTab.UseAnimation = false;
            this.openTypeFeaturesTab.ExpandCollapse += ExpandCollapseHandler;
            this.openTypeFeaturesTab.BeforeExpandCollapse += BeforeExpandCollapseHandler;
            this.openTypeFeaturesTab.AnimationStarted += AnimationStartedHandler;
            this.openTypeFeaturesTab.AnimationStopped += AnimationStoppedHandler;
            this.openTypeFeaturesTab.AnimationProgress += AnimationProgressHandler;
            this.openTypeFeaturesTab.Layout += new LayoutEventHandler(openTypeFeaturesTab_Layout);
            this.openTypeFeaturesTab.Resize += new EventHandler(openTypeFeaturesTab_Resize);
            //
            //openTypeFeaturesBackPanel
            //
            this.openTypeFeaturesBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.openTypeFeaturesBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.openTypeFeaturesBackPanel.Controls.Add(this.underlineStyleBasePanel);
            this.openTypeFeaturesBackPanel.Controls.Add(this.F4StylisticSetsBox);
            this.openTypeFeaturesBackPanel.Controls.Add(this.F5ContextualAltCheck);
            this.openTypeFeaturesBackPanel.Controls.Add(this.F5UseContextualAltBox);
            this.openTypeFeaturesBackPanel.Controls.Add(this.numberFormsPanel);
            this.openTypeFeaturesBackPanel.Controls.Add(this.F3NumberFormsBox);
            this.openTypeFeaturesBackPanel.Controls.Add(this.numberSpacingPanel);
            this.openTypeFeaturesBackPanel.Controls.Add(this.F2NumberSpacingBox);
            this.openTypeFeaturesBackPanel.Controls.Add(this.ligaturesPanel);
            this.openTypeFeaturesBackPanel.Controls.Add(this.F1LigaturesBox);
            this.openTypeFeaturesBackPanel.Controls.Add(this.openTypeFeaturesESCBox);
            this.openTypeFeaturesBackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.openTypeFeaturesBackPanel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.openTypeFeaturesBackPanel.Location = new System.Drawing.Point(2, 54);
            this.openTypeFeaturesBackPanel.Margin = new System.Windows.Forms.Padding(6);
            this.openTypeFeaturesBackPanel.Name = "openTypeFeaturesBackPanel";
            this.openTypeFeaturesBackPanel.Size = new System.Drawing.Size(1249, 471);
            this.openTypeFeaturesBackPanel.TabIndex = 1;
            //
            //underlineStyleBasePanel
            //
            this.underlineStyleBasePanel.BackColor = System.Drawing.SystemColors.Control;
            this.underlineStyleBasePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.underlineStyleBasePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.underlineStyleBasePanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.underlineStyleBasePanel.Controls.Add(this.underlineStylePanel);
            this.underlineStyleBasePanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.underlineStyleBasePanel.Location = new System.Drawing.Point(902, 155);
            this.underlineStyleBasePanel.Margin = new System.Windows.Forms.Padding(6);
            this.underlineStyleBasePanel.Name = "underlineStyleBasePanel";
            this.underlineStyleBasePanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.underlineStyleBasePanel.Size = new System.Drawing.Size(154, 34);
            this.underlineStyleBasePanel.TabIndex = 171;
            //
            //underlineStylePanel
            //
            this.underlineStylePanel.BackColor = System.Drawing.SystemColors.Control;
            this.underlineStylePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.underlineStylePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.underlineStylePanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.underlineStylePanel.Controls.Add(this.underlineStylePanel1);
            this.underlineStylePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.underlineStylePanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.underlineStylePanel.Location = new System.Drawing.Point(1, 1);
            this.underlineStylePanel.Margin = new System.Windows.Forms.Padding(6);
            this.underlineStylePanel.Name = "underlineStylePanel";
            this.underlineStylePanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.underlineStylePanel.Size = new System.Drawing.Size(152, 30);
            this.underlineStylePanel.TabIndex = 167;
            //
            //underlineStylePanel1
            //
            this.underlineStylePanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.underlineStylePanel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.underlineStylePanel1.Controls.Add(this.underlineStyleLabel1);
            this.underlineStylePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.underlineStylePanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.underlineStylePanel1.Location = new System.Drawing.Point(1, 1);
            this.underlineStylePanel1.Margin = new System.Windows.Forms.Padding(6);
            this.underlineStylePanel1.Name = "underlineStylePanel1";
            this.underlineStylePanel1.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.underlineStylePanel1.Size = new System.Drawing.Size(150, 28);
            this.underlineStylePanel1.TabIndex = 0;
            //
            //underlineStyleLabel1
            //
            this.underlineStyleLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.underlineStyleLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.underlineStyleLabel1.BorderSize = BriraLin.Common.BorderSize.One;
            this.underlineStyleLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.underlineStyleLabel1.Fill.Color1 = System.Drawing.SystemColors.Control;
            this.underlineStyleLabel1.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.underlineStyleLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.underlineStyleLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.underlineStyleLabel1.LayoutLocked = false;
            this.underlineStyleLabel1.Location = new System.Drawing.Point(8, 0);
            this.underlineStyleLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.underlineStyleLabel1.Name = "underlineStyleLabel1";
            this.underlineStyleLabel1.Size = new System.Drawing.Size(134, 28);
            this.underlineStyleLabel1.TabIndex = 0;
            this.underlineStyleLabel1.Tag = "0";
            this.underlineStyleLabel1.Text = "Default";
            this.underlineStyleLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.underlineStyleLabel1.TransparencyLocked = false;
            //
            //F4StylisticSetsBox
            //
            this.F4StylisticSetsBox.Controls.Add(this.F4UnderlineStyleButton);
            this.F4StylisticSetsBox.Location = new System.Drawing.Point(897, 87);
            this.F4StylisticSetsBox.Margin = new System.Windows.Forms.Padding(6);
            this.F4StylisticSetsBox.Name = "F4StylisticSetsBox";
            this.F4StylisticSetsBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F4StylisticSetsBox.ShadowHeight = 10;
            this.F4StylisticSetsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4StylisticSetsBox.ShadowOffset")));
            this.F4StylisticSetsBox.ShadowOn = true;
            this.F4StylisticSetsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4StylisticSetsBox.ShadowScale")));
            this.F4StylisticSetsBox.Size = new System.Drawing.Size(169, 57);
            this.F4StylisticSetsBox.TabIndex = 170;
            //
            //F4UnderlineStyleButton
            //
            this.F4UnderlineStyleButton.BackColor = System.Drawing.Color.Transparent;
            this.F4UnderlineStyleButton.BorderDoubleSize = true;
            f4UnderlineStyleClickBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f4UnderlineStyleClickBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F4UnderlineStyleButton.ColorClickFillBlend = f4UnderlineStyleClickBlend;
            f4UnderlineStyleHoverBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f4UnderlineStyleHoverBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F4UnderlineStyleButton.ColorHoverFillBlend = f4UnderlineStyleHoverBlend;
            this.F4UnderlineStyleButton.DesignerSelected = false;
            this.F4UnderlineStyleButton.FillTypeAngle = 0F;
            this.F4UnderlineStyleButton.ImageIndex = 0;
            this.F4UnderlineStyleButton.Location = new System.Drawing.Point(6, 6);
            this.F4UnderlineStyleButton.Margin = new System.Windows.Forms.Padding(6);
            this.F4UnderlineStyleButton.Name = "F4UnderlineStyleButton";
            this.F4UnderlineStyleButton.Size = new System.Drawing.Size(150, 40);
            this.F4UnderlineStyleButton.TabIndex = 0;
            this.F4UnderlineStyleButton.Tag = "F4UnderlineStyle";
            this.F4UnderlineStyleButton.Text = "F4 Underline Style...";
            this.F4UnderlineStyleButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F4UnderlineStyleButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            //F5ContextualAltCheck
            //
            this.F5ContextualAltCheck.Location = new System.Drawing.Point(902, 241);
            this.F5ContextualAltCheck.Name = "F5ContextualAltCheck";
            this.F5ContextualAltCheck.Size = new System.Drawing.Size(31, 31);
            this.F5ContextualAltCheck.TabIndex = 169;
            this.F5ContextualAltCheck.UseVisualStyleBackColor = false;
            this.F5ContextualAltCheck.CheckStateChanged += new System.EventHandler(this.F5ContextualAltCheck_CheckStateChanged);
            //
            //F5UseContextualAltBox
            //
            this.F5UseContextualAltBox.Controls.Add(this.F5UseContextualAltButton);
            this.F5UseContextualAltBox.Location = new System.Drawing.Point(940, 235);
            this.F5UseContextualAltBox.Name = "F5UseContextualAltBox";
            this.F5UseContextualAltBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F5UseContextualAltBox.ShadowHeight = 10;
            this.F5UseContextualAltBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5UseContextualAltBox.ShadowOffset")));
            this.F5UseContextualAltBox.ShadowOn = true;
            this.F5UseContextualAltBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5UseContextualAltBox.ShadowScale")));
            this.F5UseContextualAltBox.Size = new System.Drawing.Size(231, 49);
            this.F5UseContextualAltBox.TabIndex = 168;
            //
            //F5UseContextualAltButton
            //
            this.F5UseContextualAltButton.BorderDoubleSize = true;
            f5UseContextualAltClickBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f5UseContextualAltClickBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F5UseContextualAltButton.ColorClickFillBlend = f5UseContextualAltClickBlend;
            f5UseContextualAltHoverBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f5UseContextualAltHoverBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F5UseContextualAltButton.ColorHoverFillBlend = f5UseContextualAltHoverBlend;
            this.F5UseContextualAltButton.DesignerSelected = false;
            this.F5UseContextualAltButton.FillTypeAngle = 0F;
            this.F5UseContextualAltButton.ImageIndex = 0;
            this.F5UseContextualAltButton.Location = new System.Drawing.Point(3, 1);
            this.F5UseContextualAltButton.Name = "F5UseContextualAltButton";
            this.F5UseContextualAltButton.Size = new System.Drawing.Size(215, 40);
            this.F5UseContextualAltButton.TabIndex = 29;
            this.F5UseContextualAltButton.Tag = "F5UseContextualAlt";
            this.F5UseContextualAltButton.Text = "F5 Use Contextual Alternates";
            this.F5UseContextualAltButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F5UseContextualAltButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F5UseContextualAltButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            //numberFormsPanel
            //
            this.numberFormsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.numberFormsPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberFormsPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberFormsPanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.numberFormsPanel.Controls.Add(this.numberFormsPanel3);
            this.numberFormsPanel.Controls.Add(this.numberFormsPanel2);
            this.numberFormsPanel.Controls.Add(this.numberFormsPanel1);
            this.numberFormsPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberFormsPanel.Location = new System.Drawing.Point(663, 156);
            this.numberFormsPanel.Margin = new System.Windows.Forms.Padding(6);
            this.numberFormsPanel.Name = "numberFormsPanel";
            this.numberFormsPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numberFormsPanel.Size = new System.Drawing.Size(150, 91);
            this.numberFormsPanel.TabIndex = 165;
            //
            //numberFormsPanel3
            //
            this.numberFormsPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberFormsPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberFormsPanel3.BorderAppearance = BriraLin.Common.BorderAppearance.None;
            this.numberFormsPanel3.Controls.Add(this.numberFormsLabel3);
            this.numberFormsPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberFormsPanel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberFormsPanel3.Location = new System.Drawing.Point(1, 61);
            this.numberFormsPanel3.Margin = new System.Windows.Forms.Padding(6);
            this.numberFormsPanel3.Name = "numberFormsPanel3";
            this.numberFormsPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numberFormsPanel3.Size = new System.Drawing.Size(148, 30);
            this.numberFormsPanel3.TabIndex = 2;
            //
            //numberFormsLabel3
            //
            this.numberFormsLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberFormsLabel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberFormsLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberFormsLabel3.Fill.Color1 = System.Drawing.SystemColors.Control;
            this.numberFormsLabel3.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.numberFormsLabel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberFormsLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numberFormsLabel3.LayoutLocked = false;
            this.numberFormsLabel3.Location = new System.Drawing.Point(0, 0);
            this.numberFormsLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.numberFormsLabel3.Name = "numberFormsLabel3";
            this.numberFormsLabel3.Size = new System.Drawing.Size(148, 29);
            this.numberFormsLabel3.TabIndex = 1;
            this.numberFormsLabel3.Tag = "2";
            this.numberFormsLabel3.Text = "Old Style";
            this.numberFormsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.numberFormsLabel3.TransparencyLocked = false;
            this.numberFormsLabel3.Click += new System.EventHandler(this.NumberFormsClick);
            //
            //numberFormsPanel2
            //
            this.numberFormsPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberFormsPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberFormsPanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.numberFormsPanel2.Controls.Add(this.numberFormsLabel2);
            this.numberFormsPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.numberFormsPanel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberFormsPanel2.Location = new System.Drawing.Point(1, 31);
            this.numberFormsPanel2.Margin = new System.Windows.Forms.Padding(6);
            this.numberFormsPanel2.Name = "numberFormsPanel2";
            this.numberFormsPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numberFormsPanel2.Size = new System.Drawing.Size(148, 30);
            this.numberFormsPanel2.TabIndex = 1;
            //
            //numberFormsLabel2
            //
            this.numberFormsLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberFormsLabel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberFormsLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberFormsLabel2.Fill.Color1 = System.Drawing.SystemColors.Control;
            this.numberFormsLabel2.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.numberFormsLabel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberFormsLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numberFormsLabel2.LayoutLocked = false;
            this.numberFormsLabel2.Location = new System.Drawing.Point(0, 0);
            this.numberFormsLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.numberFormsLabel2.Name = "numberFormsLabel2";
            this.numberFormsLabel2.Size = new System.Drawing.Size(148, 29);
            this.numberFormsLabel2.TabIndex = 1;
            this.numberFormsLabel2.Tag = "1";
            this.numberFormsLabel2.Text = "Lining";
            this.numberFormsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.numberFormsLabel2.TransparencyLocked = false;
            this.numberFormsLabel2.Click += new System.EventHandler(this.NumberFormsClick);
            //
            //numberFormsPanel1
            //
            this.numberFormsPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberFormsPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberFormsPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.numberFormsPanel1.Controls.Add(this.numberFormsLabel1);
            this.numberFormsPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.numberFormsPanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberFormsPanel1.Location = new System.Drawing.Point(1, 1);
            this.numberFormsPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.numberFormsPanel1.Name = "numberFormsPanel1";
            this.numberFormsPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numberFormsPanel1.Size = new System.Drawing.Size(148, 30);
            this.numberFormsPanel1.TabIndex = 0;
            //
            //numberFormsLabel1
            //
            this.numberFormsLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberFormsLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberFormsLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberFormsLabel1.Fill.Color1 = System.Drawing.SystemColors.Control;
            this.numberFormsLabel1.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.numberFormsLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberFormsLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numberFormsLabel1.LayoutLocked = false;
            this.numberFormsLabel1.Location = new System.Drawing.Point(0, 0);
            this.numberFormsLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.numberFormsLabel1.Name = "numberFormsLabel1";
            this.numberFormsLabel1.Size = new System.Drawing.Size(148, 29);
            this.numberFormsLabel1.TabIndex = 0;
            this.numberFormsLabel1.Tag = "0";
            this.numberFormsLabel1.Text = "Default";
            this.numberFormsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.numberFormsLabel1.TransparencyLocked = false;
            this.numberFormsLabel1.Click += new System.EventHandler(this.NumberFormsClick);
            //
            //F3NumberFormsBox
            //
            this.F3NumberFormsBox.Controls.Add(this.F3NumberFormsButton);
            this.F3NumberFormsBox.Location = new System.Drawing.Point(640, 60);
            this.F3NumberFormsBox.Margin = new System.Windows.Forms.Padding(6);
            this.F3NumberFormsBox.Name = "F3NumberFormsBox";
            this.F3NumberFormsBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F3NumberFormsBox.ShadowHeight = 10;
            this.F3NumberFormsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3NumberFormsBox.ShadowOffset")));
            this.F3NumberFormsBox.ShadowOn = true;
            this.F3NumberFormsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3NumberFormsBox.ShadowScale")));
            this.F3NumberFormsBox.Size = new System.Drawing.Size(202, 95);
            this.F3NumberFormsBox.TabIndex = 164;
            this.F3NumberFormsBox.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(this.F3NumberFormsBox_OnBeforePaint);
            //
            //F3NumberFormsButton
            //
            this.F3NumberFormsButton.BackColor = System.Drawing.Color.Transparent;
            this.F3NumberFormsButton.BorderDoubleSize = true;
            f3NumberFormsClickBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f3NumberFormsClickBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F3NumberFormsButton.ColorClickFillBlend = f3NumberFormsClickBlend;
            f3NumberFormsHoverBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f3NumberFormsHoverBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F3NumberFormsButton.ColorHoverFillBlend = f3NumberFormsHoverBlend;
            this.F3NumberFormsButton.DesignerSelected = false;
            this.F3NumberFormsButton.FillTypeAngle = 0F;
            this.F3NumberFormsButton.ImageIndex = 0;
            this.F3NumberFormsButton.Location = new System.Drawing.Point(23, 33);
            this.F3NumberFormsButton.Margin = new System.Windows.Forms.Padding(6);
            this.F3NumberFormsButton.Name = "F3NumberFormsButton";
            this.F3NumberFormsButton.Size = new System.Drawing.Size(150, 40);
            this.F3NumberFormsButton.TabIndex = 0;
            this.F3NumberFormsButton.Tag = "F3NumberForms";
            this.F3NumberFormsButton.Text = "F3 Number Forms";
            this.F3NumberFormsButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F3NumberFormsButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            //numberSpacingPanel
            //
            this.numberSpacingPanel.BackColor = System.Drawing.SystemColors.Control;
            this.numberSpacingPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberSpacingPanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.numberSpacingPanel.Controls.Add(this.numberSpacingPanel3);
            this.numberSpacingPanel.Controls.Add(this.numberSpacingPanel2);
            this.numberSpacingPanel.Controls.Add(this.numberSpacingPanel1);
            this.numberSpacingPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberSpacingPanel.Location = new System.Drawing.Point(428, 156);
            this.numberSpacingPanel.Margin = new System.Windows.Forms.Padding(6);
            this.numberSpacingPanel.Name = "numberSpacingPanel";
            this.numberSpacingPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numberSpacingPanel.Size = new System.Drawing.Size(150, 91);
            this.numberSpacingPanel.TabIndex = 163;
            //
            //numberSpacingPanel3
            //
            this.numberSpacingPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberSpacingPanel3.BorderAppearance = BriraLin.Common.BorderAppearance.None;
            this.numberSpacingPanel3.Controls.Add(this.numberSpacingLabel3);
            this.numberSpacingPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberSpacingPanel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberSpacingPanel3.Location = new System.Drawing.Point(1, 61);
            this.numberSpacingPanel3.Margin = new System.Windows.Forms.Padding(6);
            this.numberSpacingPanel3.Name = "numberSpacingPanel3";
            this.numberSpacingPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numberSpacingPanel3.Size = new System.Drawing.Size(148, 30);
            this.numberSpacingPanel3.TabIndex = 2;
            //
            //numberSpacingLabel3
            //
            this.numberSpacingLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingLabel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberSpacingLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberSpacingLabel3.Fill.Color1 = System.Drawing.SystemColors.Control;
            this.numberSpacingLabel3.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingLabel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberSpacingLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numberSpacingLabel3.LayoutLocked = false;
            this.numberSpacingLabel3.Location = new System.Drawing.Point(0, 0);
            this.numberSpacingLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.numberSpacingLabel3.Name = "numberSpacingLabel3";
            this.numberSpacingLabel3.Size = new System.Drawing.Size(148, 29);
            this.numberSpacingLabel3.TabIndex = 1;
            this.numberSpacingLabel3.Tag = "2";
            this.numberSpacingLabel3.Text = "Tabular";
            this.numberSpacingLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.numberSpacingLabel3.TransparencyLocked = false;
            this.numberSpacingLabel3.Click += new System.EventHandler(this.NumberSpacingClick);
            //
            //numberSpacingPanel2
            //
            this.numberSpacingPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberSpacingPanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.numberSpacingPanel2.Controls.Add(this.numberSpacingLabel2);
            this.numberSpacingPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.numberSpacingPanel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberSpacingPanel2.Location = new System.Drawing.Point(1, 31);
            this.numberSpacingPanel2.Margin = new System.Windows.Forms.Padding(6);
            this.numberSpacingPanel2.Name = "numberSpacingPanel2";
            this.numberSpacingPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numberSpacingPanel2.Size = new System.Drawing.Size(148, 30);
            this.numberSpacingPanel2.TabIndex = 1;
            //
            //numberSpacingLabel2
            //
            this.numberSpacingLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingLabel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberSpacingLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberSpacingLabel2.Fill.Color1 = System.Drawing.SystemColors.Control;
            this.numberSpacingLabel2.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingLabel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberSpacingLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numberSpacingLabel2.LayoutLocked = false;
            this.numberSpacingLabel2.Location = new System.Drawing.Point(0, 0);
            this.numberSpacingLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.numberSpacingLabel2.Name = "numberSpacingLabel2";
            this.numberSpacingLabel2.Size = new System.Drawing.Size(148, 29);
            this.numberSpacingLabel2.TabIndex = 1;
            this.numberSpacingLabel2.Tag = "1";
            this.numberSpacingLabel2.Text = "Proportional";
            this.numberSpacingLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.numberSpacingLabel2.TransparencyLocked = false;
            this.numberSpacingLabel2.Click += new System.EventHandler(this.NumberSpacingClick);
            //
            //numberSpacingPanel1
            //
            this.numberSpacingPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberSpacingPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.numberSpacingPanel1.Controls.Add(this.numberSpacingLabel1);
            this.numberSpacingPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.numberSpacingPanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberSpacingPanel1.Location = new System.Drawing.Point(1, 1);
            this.numberSpacingPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.numberSpacingPanel1.Name = "numberSpacingPanel1";
            this.numberSpacingPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numberSpacingPanel1.Size = new System.Drawing.Size(148, 30);
            this.numberSpacingPanel1.TabIndex = 0;
            //
            //numberSpacingLabel1
            //
            this.numberSpacingLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberSpacingLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberSpacingLabel1.Fill.Color1 = System.Drawing.SystemColors.Control;
            this.numberSpacingLabel1.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.numberSpacingLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.numberSpacingLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numberSpacingLabel1.LayoutLocked = false;
            this.numberSpacingLabel1.Location = new System.Drawing.Point(0, 0);
            this.numberSpacingLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.numberSpacingLabel1.Name = "numberSpacingLabel1";
            this.numberSpacingLabel1.Size = new System.Drawing.Size(148, 29);
            this.numberSpacingLabel1.TabIndex = 0;
            this.numberSpacingLabel1.Tag = "0";
            this.numberSpacingLabel1.Text = "Default";
            this.numberSpacingLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.numberSpacingLabel1.TransparencyLocked = false;
            this.numberSpacingLabel1.Click += new System.EventHandler(this.NumberSpacingClick);
            //
            //F2NumberSpacingBox
            //
            this.F2NumberSpacingBox.Controls.Add(this.F2NumberSpacingButton);
            this.F2NumberSpacingBox.Location = new System.Drawing.Point(405, 60);
            this.F2NumberSpacingBox.Margin = new System.Windows.Forms.Padding(6);
            this.F2NumberSpacingBox.Name = "F2NumberSpacingBox";
            this.F2NumberSpacingBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F2NumberSpacingBox.ShadowHeight = 10;
            this.F2NumberSpacingBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2NumberSpacingBox.ShadowOffset")));
            this.F2NumberSpacingBox.ShadowOn = true;
            this.F2NumberSpacingBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2NumberSpacingBox.ShadowScale")));
            this.F2NumberSpacingBox.Size = new System.Drawing.Size(204, 95);
            this.F2NumberSpacingBox.TabIndex = 162;
            this.F2NumberSpacingBox.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(this.F2NumberSpacingBox_OnBeforePaint);
            //
            //F2NumberSpacingButton
            //
            this.F2NumberSpacingButton.BackColor = System.Drawing.Color.Transparent;
            this.F2NumberSpacingButton.BorderDoubleSize = true;
            f2NumberSpacingClickBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f2NumberSpacingClickBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F2NumberSpacingButton.ColorClickFillBlend = f2NumberSpacingClickBlend;
            f2NumberSpacingHoverBlend.iColor = new System.Drawing.Color[] {
                        System.Drawing.SystemColors.ControlDark,
                        System.Drawing.SystemColors.ControlLight};
            f2NumberSpacingHoverBlend.iPoint = new float[] {
                        0F,
                        1F};
            this.F2NumberSpacingButton.ColorHoverFillBlend = f2NumberSpacingHoverBlend;
            this.F2NumberSpacingButton.DesignerSelected = false;
            this.F2NumberSpacingButton.FillTypeAngle = 0F;
            this.F2NumberSpacingButton.ImageIndex = 0;
            this.F2NumberSpacingButton.Location = new System.Drawing.Point(23, 33);
            this.F2NumberSpacingButton.Margin = new System.Windows.Forms.Padding(6);
            this.F2NumberSpacingButton.Name = "F2NumberSpacingButton";
            this.F2NumberSpacingButton.Size = new System.Drawing.Size(150, 40);
            this.F2NumberSpacingButton.TabIndex = 0;
            this.F2NumberSpacingButton.Tag = "F2NumberSpacing";
            this.F2NumberSpacingButton.Text = "F2 Number Spacing";
            this.F2NumberSpacingButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F2NumberSpacingButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            //ligaturesPanel
            //
            this.ligaturesPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ligaturesPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ligaturesPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.ligaturesPanel.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.ligaturesPanel.Controls.Add(this.ligaturesPanel5);
            this.ligaturesPanel.Controls.Add(this.ligaturesPanel4);
            this.ligaturesPanel.Controls.Add(this.ligaturesPanel3);
            this.ligaturesPanel.Controls.Add(this.ligaturesPanel2);
            this.ligaturesPanel.Controls.Add(this.ligaturesPanel1);
            this.ligaturesPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ligaturesPanel.Location = new System.Drawing.Point(154, 156);
            this.ligaturesPanel.Margin = new System.Windows.Forms.Padding(6);
            this.ligaturesPanel.Name = "ligaturesPanel";
            this.ligaturesPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ligaturesPanel.Size = new System.Drawing.Size(203, 152);
            this.ligaturesPanel.TabIndex = 152;
            //
            //ligaturesPanel5
            //
            this.ligaturesPanel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ligaturesPanel5.BackColorStart = System.Drawing.SystemColors.Control;
            this.ligaturesPanel5.Controls.Add(this.ligaturesLabel5);
            this.ligaturesPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ligaturesPanel5.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ligaturesPanel5.Location = new System.Drawing.Point(1, 121);
            this.ligaturesPanel5.Margin = new System.Windows.Forms.Padding(6);
            this.ligaturesPanel5.Name = "ligaturesPanel5";
            this.ligaturesPanel5.Size = new System.Drawing.Size(201, 30);
            this.ligaturesPanel5.TabIndex = 4;
            //
            //ligaturesLabel5
            //
            this.ligaturesLabel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ligaturesLabel5.BackColorStart = System.Drawing.SystemColors.Control;
            this.ligaturesLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ligaturesLabel5.Fill.Color1 = System.Drawing.SystemColors.Control;
            this.ligaturesLabel5.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
        }
    }
}
