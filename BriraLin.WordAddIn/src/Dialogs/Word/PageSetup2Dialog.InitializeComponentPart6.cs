/*
 * Sets up the section-start choices, header and footer controls and the Enter button, then resumes
 * layout and ends initialization for the dialog's panels and labels.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.Common;


using Printing = System.Drawing.Printing;

namespace BriraLin.Dialogs.Word
{
	internal partial class PageSetup2Dialog : BriraLin.Dialogs.MyFormBase<BriraLin.Dialogs.Word.PageSetup2Model>, IPageSetup2View
	{
		/// <summary>
		/// The five section-start labels share SectionStartClick and differ only in their Tag, from
		/// "0" to "4".
		/// </summary>
		private void InitializeComponentPart6()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSetup2Dialog));
			BriraLin.Controls.cBlendItems myBlendItems25 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems26 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems27 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems28 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems29 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems30 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems31 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems32 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems33 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems34 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems35 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems36 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems37 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems38 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems39 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems myBlendItems40 = new BriraLin.Controls.cBlendItems();

			this.sectionStartPanel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartPanel5.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartPanel5.Controls.Add(this.sectionStartLabel5);
			this.sectionStartPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sectionStartPanel5.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartPanel5.Location = new System.Drawing.Point(1, 121);
			this.sectionStartPanel5.Margin = new System.Windows.Forms.Padding(6);
			this.sectionStartPanel5.Name = "sectionStartPanel5";
			this.sectionStartPanel5.Size = new System.Drawing.Size(248, 30);
			this.sectionStartPanel5.TabIndex = 4;
			// 
			// sectionStartLabel5
			// 
			this.sectionStartLabel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartLabel5.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sectionStartLabel5.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartLabel5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.sectionStartLabel5.LayoutLocked = false;
			this.sectionStartLabel5.Location = new System.Drawing.Point(0, 0);
			this.sectionStartLabel5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.sectionStartLabel5.Name = "sectionStartLabel5";
			this.sectionStartLabel5.Size = new System.Drawing.Size(248, 30);
			this.sectionStartLabel5.TabIndex = 1;
			this.sectionStartLabel5.Tag = "4";
			this.sectionStartLabel5.Text = "Odd page";
			this.sectionStartLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.sectionStartLabel5.TransparencyLocked = false;
			this.sectionStartLabel5.Click += new System.EventHandler(this.SectionStartClick);
			// 
			// sectionStartPanel4
			// 
			this.sectionStartPanel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartPanel4.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartPanel4.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
			this.sectionStartPanel4.Controls.Add(this.sectionStartLabel4);
			this.sectionStartPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionStartPanel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartPanel4.Location = new System.Drawing.Point(1, 91);
			this.sectionStartPanel4.Margin = new System.Windows.Forms.Padding(6);
			this.sectionStartPanel4.Name = "sectionStartPanel4";
			this.sectionStartPanel4.Padding = new System.Windows.Forms.Padding(0);
			this.sectionStartPanel4.Size = new System.Drawing.Size(248, 30);
			this.sectionStartPanel4.TabIndex = 3;
			// 
			// sectionStartLabel4
			// 
			this.sectionStartLabel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartLabel4.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sectionStartLabel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.sectionStartLabel4.LayoutLocked = false;
			this.sectionStartLabel4.Location = new System.Drawing.Point(0, 0);
			this.sectionStartLabel4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.sectionStartLabel4.Name = "sectionStartLabel4";
			this.sectionStartLabel4.Size = new System.Drawing.Size(248, 29);
			this.sectionStartLabel4.TabIndex = 1;
			this.sectionStartLabel4.Tag = "3";
			this.sectionStartLabel4.Text = "Even page";
			this.sectionStartLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.sectionStartLabel4.TransparencyLocked = false;
			this.sectionStartLabel4.Click += new System.EventHandler(this.SectionStartClick);
			// 
			// sectionStartPanel3
			// 
			this.sectionStartPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartPanel3.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartPanel3.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
			this.sectionStartPanel3.Controls.Add(this.sectionStartLabel3);
			this.sectionStartPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionStartPanel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartPanel3.Location = new System.Drawing.Point(1, 61);
			this.sectionStartPanel3.Margin = new System.Windows.Forms.Padding(6);
			this.sectionStartPanel3.Name = "sectionStartPanel3";
			this.sectionStartPanel3.Padding = new System.Windows.Forms.Padding(0);
			this.sectionStartPanel3.Size = new System.Drawing.Size(248, 30);
			this.sectionStartPanel3.TabIndex = 2;
			// 
			// sectionStartLabel3
			// 
			this.sectionStartLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartLabel3.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sectionStartLabel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.sectionStartLabel3.LayoutLocked = false;
			this.sectionStartLabel3.Location = new System.Drawing.Point(0, 0);
			this.sectionStartLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.sectionStartLabel3.Name = "sectionStartLabel3";
			this.sectionStartLabel3.Size = new System.Drawing.Size(248, 29);
			this.sectionStartLabel3.TabIndex = 1;
			this.sectionStartLabel3.Tag = "2";
			this.sectionStartLabel3.Text = "New page";
			this.sectionStartLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.sectionStartLabel3.TransparencyLocked = false;
			this.sectionStartLabel3.Click += new System.EventHandler(this.SectionStartClick);
			// 
			// sectionStartPanel2
			// 
			this.sectionStartPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartPanel2.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartPanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
			this.sectionStartPanel2.Controls.Add(this.sectionStartLabel2);
			this.sectionStartPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionStartPanel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartPanel2.Location = new System.Drawing.Point(1, 31);
			this.sectionStartPanel2.Margin = new System.Windows.Forms.Padding(6);
			this.sectionStartPanel2.Name = "sectionStartPanel2";
			this.sectionStartPanel2.Padding = new System.Windows.Forms.Padding(0);
			this.sectionStartPanel2.Size = new System.Drawing.Size(248, 30);
			this.sectionStartPanel2.TabIndex = 1;
			// 
			// sectionStartLabel2
			// 
			this.sectionStartLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartLabel2.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sectionStartLabel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.sectionStartLabel2.LayoutLocked = false;
			this.sectionStartLabel2.Location = new System.Drawing.Point(0, 0);
			this.sectionStartLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.sectionStartLabel2.Name = "sectionStartLabel2";
			this.sectionStartLabel2.Size = new System.Drawing.Size(248, 29);
			this.sectionStartLabel2.TabIndex = 1;
			this.sectionStartLabel2.Tag = "1";
			this.sectionStartLabel2.Text = "New column";
			this.sectionStartLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.sectionStartLabel2.TransparencyLocked = false;
			this.sectionStartLabel2.Click += new System.EventHandler(this.SectionStartClick);
			// 
			// sectionStartPanel1
			// 
			this.sectionStartPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartPanel1.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
			this.sectionStartPanel1.Controls.Add(this.sectionStartLabel1);
			this.sectionStartPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionStartPanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartPanel1.Location = new System.Drawing.Point(1, 1);
			this.sectionStartPanel1.Margin = new System.Windows.Forms.Padding(6);
			this.sectionStartPanel1.Name = "sectionStartPanel1";
			this.sectionStartPanel1.Padding = new System.Windows.Forms.Padding(0);
			this.sectionStartPanel1.Size = new System.Drawing.Size(248, 30);
			this.sectionStartPanel1.TabIndex = 0;
			// 
			// sectionStartLabel1
			// 
			this.sectionStartLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.sectionStartLabel1.BackColorStart = System.Drawing.SystemColors.Control;
			this.sectionStartLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sectionStartLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.sectionStartLabel1.LayoutLocked = false;
			this.sectionStartLabel1.Location = new System.Drawing.Point(0, 0);
			this.sectionStartLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.sectionStartLabel1.Name = "sectionStartLabel1";
			this.sectionStartLabel1.Size = new System.Drawing.Size(248, 29);
			this.sectionStartLabel1.TabIndex = 0;
			this.sectionStartLabel1.Tag = "0";
			this.sectionStartLabel1.Text = "Continuous";
			this.sectionStartLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.sectionStartLabel1.TransparencyLocked = false;
			this.sectionStartLabel1.Click += new System.EventHandler(this.SectionStartClick);
			// 
			// sectionStartPanel
			// 
			this.sectionStartPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Bottom | BriraLin.Common.BorderAppearance.Top;
			this.sectionStartPanel.Controls.Add(this.sectionStartPanel5);
			this.sectionStartPanel.Controls.Add(this.sectionStartPanel4);
			this.sectionStartPanel.Controls.Add(this.sectionStartPanel3);
			this.sectionStartPanel.Controls.Add(this.sectionStartPanel2);
			this.sectionStartPanel.Controls.Add(this.sectionStartPanel1);
			this.sectionStartPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.sectionStartPanel.Location = new System.Drawing.Point(122, 157);
			this.sectionStartPanel.Margin = new System.Windows.Forms.Padding(6);
			this.sectionStartPanel.Name = "sectionStartPanel";
			this.sectionStartPanel.Padding = new System.Windows.Forms.Padding(0);
			this.sectionStartPanel.Size = new System.Drawing.Size(250, 152);
			this.sectionStartPanel.TabIndex = 122;
			// 
			// F12BordersBox
			// 
			this.F12BordersBox.Controls.Add(this.F11BordersButton);
			this.F12BordersBox.Location = new System.Drawing.Point(980, 386);
			this.F12BordersBox.Margin = new System.Windows.Forms.Padding(6);
			this.F12BordersBox.Name = "F12BordersBox";
			this.F12BordersBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.F12BordersBox.ShadowHeight = 10;
			this.F12BordersBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F12BordersBox.ShadowOffset")));
			this.F12BordersBox.ShadowOn = true;
			this.F12BordersBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F12BordersBox.ShadowScale")));
			this.F12BordersBox.Size = new System.Drawing.Size(205, 50);
			this.F12BordersBox.TabIndex = 117;
			// 
			// F11BordersButton
			// 
			this.F11BordersButton.BorderDoubleSize = true;
			myBlendItems25.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems25.iPoint = new float[2] {0F, 1F};
			this.F11BordersButton.ColorClickFillBlend = myBlendItems25;
			myBlendItems26.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems26.iPoint = new float[2] {0F, 1F};
			this.F11BordersButton.ColorHoverFillBlend = myBlendItems26;
			this.F11BordersButton.DesignerSelected = false;
			this.F11BordersButton.FillTypeAngle = 0F;
			this.F11BordersButton.ImageIndex = 0;
			this.F11BordersButton.Location = new System.Drawing.Point(8, 1);
			this.F11BordersButton.Margin = new System.Windows.Forms.Padding(6);
			this.F11BordersButton.Name = "F11BordersButton";
			this.F11BordersButton.Size = new System.Drawing.Size(188, 40);
			this.F11BordersButton.TabIndex = 29;
			this.F11BordersButton.Tag = "F11Borders";
			this.F11BordersButton.Text = "F11 Borders...";
			this.F11BordersButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F11BordersButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.F11BordersButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// F11LineNumbersBox
			// 
			this.F11LineNumbersBox.Controls.Add(this.F10LineNumbersButton);
			this.F11LineNumbersBox.Location = new System.Drawing.Point(980, 308);
			this.F11LineNumbersBox.Margin = new System.Windows.Forms.Padding(6);
			this.F11LineNumbersBox.Name = "F11LineNumbersBox";
			this.F11LineNumbersBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.F11LineNumbersBox.ShadowHeight = 10;
			this.F11LineNumbersBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F11LineNumbersBox.ShadowOffset")));
			this.F11LineNumbersBox.ShadowOn = true;
			this.F11LineNumbersBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F11LineNumbersBox.ShadowScale")));
			this.F11LineNumbersBox.Size = new System.Drawing.Size(204, 50);
			this.F11LineNumbersBox.TabIndex = 116;
			// 
			// F10LineNumbersButton
			// 
			this.F10LineNumbersButton.BorderDoubleSize = true;
			myBlendItems27.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems27.iPoint = new float[2] {0F, 1F};
			this.F10LineNumbersButton.ColorClickFillBlend = myBlendItems27;
			myBlendItems28.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems28.iPoint = new float[2] {0F, 1F};
			this.F10LineNumbersButton.ColorHoverFillBlend = myBlendItems28;
			this.F10LineNumbersButton.DesignerSelected = false;
			this.F10LineNumbersButton.FillTypeAngle = 0F;
			this.F10LineNumbersButton.ImageIndex = 0;
			this.F10LineNumbersButton.Location = new System.Drawing.Point(8, 1);
			this.F10LineNumbersButton.Margin = new System.Windows.Forms.Padding(6);
			this.F10LineNumbersButton.Name = "F10LineNumbersButton";
			this.F10LineNumbersButton.Size = new System.Drawing.Size(188, 40);
			this.F10LineNumbersButton.TabIndex = 29;
			this.F10LineNumbersButton.Tag = "F10LineNumbers";
			this.F10LineNumbersButton.Text = "F10 Line numbers...";
			this.F10LineNumbersButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F10LineNumbersButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.F10LineNumbersButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// layoutSectionHeader
			// 
			this.layoutSectionHeader.BackColor = System.Drawing.Color.WhiteSmoke;
			this.layoutSectionHeader.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.layoutSectionHeader.BackColorStart = System.Drawing.SystemColors.Control;
			this.layoutSectionHeader.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.layoutSectionHeader.ForeColor = System.Drawing.SystemColors.WindowText;
			this.layoutSectionHeader.InnerBorderColor = System.Drawing.Color.Black;
			this.layoutSectionHeader.LayoutLocked = false;
			this.layoutSectionHeader.Location = new System.Drawing.Point(120, 22);
			this.layoutSectionHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.layoutSectionHeader.Name = "layoutSectionHeader";
			this.layoutSectionHeader.OuterBorderColor = System.Drawing.Color.Black;
			this.layoutSectionHeader.Padding = new System.Windows.Forms.Padding(0);
			this.layoutSectionHeader.ShowBorder = true;
			this.layoutSectionHeader.Size = new System.Drawing.Size(252, 38);
			this.layoutSectionHeader.TabIndex = 115;
			this.layoutSectionHeader.Text = "Section";
			this.layoutSectionHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutSectionHeader.TransparencyLocked = false;
			// 
			// footerText
			// 
			this.footerText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.footerText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.footerText.BorderColor = System.Drawing.Color.Black;
			this.footerText.LabelText = "Footer:";
			this.footerText.Location = new System.Drawing.Point(991, 124);
			this.footerText.Margin = new System.Windows.Forms.Padding(6);
			this.footerText.Name = "footerText";
			this.footerText.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.footerText.Size = new System.Drawing.Size(118, 31);
			this.footerText.TabIndex = 113;
			this.footerText.Tag = "Footer";
			this.footerText.TextBackColor = System.Drawing.SystemColors.Window;
			this.footerText.TextFont = new System.Drawing.Font("Arial", 9F);
			this.footerText.TextForeColor = System.Drawing.SystemColors.WindowText;
			this.footerText.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
			this.footerText.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
			// 
			// F6FooterBox
			// 
			this.F6FooterBox.Controls.Add(this.F6FooterButton);
			this.F6FooterBox.Location = new System.Drawing.Point(1015, 158);
			this.F6FooterBox.Margin = new System.Windows.Forms.Padding(6);
			this.F6FooterBox.Name = "F6FooterBox";
			this.F6FooterBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.F6FooterBox.ShadowHeight = 10;
			this.F6FooterBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F6FooterBox.ShadowOffset")));
			this.F6FooterBox.ShadowOn = true;
			this.F6FooterBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F6FooterBox.ShadowScale")));
			this.F6FooterBox.Size = new System.Drawing.Size(58, 54);
			this.F6FooterBox.TabIndex = 112;
			// 
			// F6FooterButton
			// 
			this.F6FooterButton.BackColor = System.Drawing.Color.Transparent;
			this.F6FooterButton.BorderDoubleSize = true;
			myBlendItems29.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems29.iPoint = new float[2] {0F, 1F};
			this.F6FooterButton.ColorClickFillBlend = myBlendItems29;
			myBlendItems30.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems30.iPoint = new float[2] {0F, 1F};
			this.F6FooterButton.ColorHoverFillBlend = myBlendItems30;
			this.F6FooterButton.DesignerSelected = false;
			this.F6FooterButton.FillTypeAngle = 0F;
			this.F6FooterButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F6FooterButton.ImageIndex = 0;
			this.F6FooterButton.Location = new System.Drawing.Point(4, 1);
			this.F6FooterButton.Margin = new System.Windows.Forms.Padding(6);
			this.F6FooterButton.Name = "F6FooterButton";
			this.F6FooterButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightTriangle;
			this.F6FooterButton.Size = new System.Drawing.Size(45, 40);
			this.F6FooterButton.TabIndex = 0;
			this.F6FooterButton.Tag = "F6Footer";
			this.F6FooterButton.Text = "F6";
			this.F6FooterButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.F6FooterButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
			this.F6FooterButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
			// 
			// F7FooterBox
			// 
			this.F7FooterBox.Controls.Add(this.F7FooterButton);
			this.F7FooterBox.Location = new System.Drawing.Point(1076, 158);
			this.F7FooterBox.Margin = new System.Windows.Forms.Padding(6);
			this.F7FooterBox.Name = "F7FooterBox";
			this.F7FooterBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.F7FooterBox.ShadowHeight = 10;
			this.F7FooterBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7FooterBox.ShadowOffset")));
			this.F7FooterBox.ShadowOn = true;
			this.F7FooterBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7FooterBox.ShadowScale")));
			this.F7FooterBox.Size = new System.Drawing.Size(58, 54);
			this.F7FooterBox.TabIndex = 111;
			// 
			// F7FooterButton
			// 
			this.F7FooterButton.BackColor = System.Drawing.Color.Transparent;
			this.F7FooterButton.BorderDoubleSize = true;
			myBlendItems31.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems31.iPoint = new float[2] {0F, 1F};
			this.F7FooterButton.ColorClickFillBlend = myBlendItems31;
			myBlendItems32.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems32.iPoint = new float[2] {0F, 1F};
			this.F7FooterButton.ColorHoverFillBlend = myBlendItems32;
			this.F7FooterButton.DesignerSelected = false;
			this.F7FooterButton.FillTypeAngle = 0F;
			this.F7FooterButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F7FooterButton.ImageIndex = 0;
			this.F7FooterButton.Location = new System.Drawing.Point(5, 1);
			this.F7FooterButton.Margin = new System.Windows.Forms.Padding(6);
			this.F7FooterButton.Name = "F7FooterButton";
			this.F7FooterButton.Shape = BriraLin.Controls.ButtonBase.eShape.LeftTriangle;
			this.F7FooterButton.Size = new System.Drawing.Size(45, 40);
			this.F7FooterButton.TabIndex = 0;
			this.F7FooterButton.Tag = "F7Footer";
			this.F7FooterButton.Text = "F7";
			this.F7FooterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F7FooterButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.F7FooterButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
			// 
			// headerText
			// 
			this.headerText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.headerText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.headerText.BorderColor = System.Drawing.Color.Black;
			this.headerText.LabelText = "Header:";
			this.headerText.Location = new System.Drawing.Point(785, 125);
			this.headerText.Margin = new System.Windows.Forms.Padding(6);
			this.headerText.Name = "headerText";
			this.headerText.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.headerText.Size = new System.Drawing.Size(123, 31);
			this.headerText.TabIndex = 110;
			this.headerText.Tag = "Header";
			this.headerText.TextBackColor = System.Drawing.SystemColors.Window;
			this.headerText.TextFont = new System.Drawing.Font("Arial", 9F);
			this.headerText.TextForeColor = System.Drawing.SystemColors.WindowText;
			this.headerText.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
			this.headerText.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
			// 
			// F4HeaderBox
			// 
			this.F4HeaderBox.Controls.Add(this.F4HeaderButton);
			this.F4HeaderBox.Location = new System.Drawing.Point(811, 159);
			this.F4HeaderBox.Margin = new System.Windows.Forms.Padding(6);
			this.F4HeaderBox.Name = "F4HeaderBox";
			this.F4HeaderBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.F4HeaderBox.ShadowHeight = 10;
			this.F4HeaderBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4HeaderBox.ShadowOffset")));
			this.F4HeaderBox.ShadowOn = true;
			this.F4HeaderBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4HeaderBox.ShadowScale")));
			this.F4HeaderBox.Size = new System.Drawing.Size(58, 54);
			this.F4HeaderBox.TabIndex = 114;
			// 
			// F4HeaderButton
			// 
			this.F4HeaderButton.BackColor = System.Drawing.Color.Transparent;
			this.F4HeaderButton.BorderDoubleSize = true;
			myBlendItems33.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems33.iPoint = new float[2] {0F, 1F};
			this.F4HeaderButton.ColorClickFillBlend = myBlendItems33;
			myBlendItems34.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems34.iPoint = new float[2] {0F, 1F};
			this.F4HeaderButton.ColorHoverFillBlend = myBlendItems34;
			this.F4HeaderButton.DesignerSelected = false;
			this.F4HeaderButton.FillTypeAngle = 0F;
			this.F4HeaderButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F4HeaderButton.ImageIndex = 0;
			this.F4HeaderButton.Location = new System.Drawing.Point(5, 1);
			this.F4HeaderButton.Margin = new System.Windows.Forms.Padding(6);
			this.F4HeaderButton.Name = "F4HeaderButton";
			this.F4HeaderButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightTriangle;
			this.F4HeaderButton.Size = new System.Drawing.Size(45, 40);
			this.F4HeaderButton.TabIndex = 0;
			this.F4HeaderButton.Tag = "F4Header";
			this.F4HeaderButton.Text = "F4";
			this.F4HeaderButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.F4HeaderButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
			this.F4HeaderButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
			// 
			// F5HeaderBox
			// 
			this.F5HeaderBox.Controls.Add(this.F5HeaderButton);
			this.F5HeaderBox.Location = new System.Drawing.Point(872, 159);
			this.F5HeaderBox.Margin = new System.Windows.Forms.Padding(6);
			this.F5HeaderBox.Name = "F5HeaderBox";
			this.F5HeaderBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.F5HeaderBox.ShadowHeight = 10;
			this.F5HeaderBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5HeaderBox.ShadowOffset")));
			this.F5HeaderBox.ShadowOn = true;
			this.F5HeaderBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5HeaderBox.ShadowScale")));
			this.F5HeaderBox.Size = new System.Drawing.Size(58, 54);
			this.F5HeaderBox.TabIndex = 109;
			// 
			// F5HeaderButton
			// 
			this.F5HeaderButton.BackColor = System.Drawing.Color.Transparent;
			this.F5HeaderButton.BorderDoubleSize = true;
			myBlendItems35.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems35.iPoint = new float[2] {0F, 1F};
			this.F5HeaderButton.ColorClickFillBlend = myBlendItems35;
			myBlendItems36.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems36.iPoint = new float[2] {0F, 1F};
			this.F5HeaderButton.ColorHoverFillBlend = myBlendItems36;
			this.F5HeaderButton.DesignerSelected = false;
			this.F5HeaderButton.FillTypeAngle = 0F;
			this.F5HeaderButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F5HeaderButton.ImageIndex = 0;
			this.F5HeaderButton.Location = new System.Drawing.Point(5, 1);
			this.F5HeaderButton.Margin = new System.Windows.Forms.Padding(6);
			this.F5HeaderButton.Name = "F5HeaderButton";
			this.F5HeaderButton.Shape = BriraLin.Controls.ButtonBase.eShape.LeftTriangle;
			this.F5HeaderButton.Size = new System.Drawing.Size(45, 40);
			this.F5HeaderButton.TabIndex = 0;
			this.F5HeaderButton.Tag = "F5Header";
			this.F5HeaderButton.Text = "F5";
			this.F5HeaderButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F5HeaderButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.F5HeaderButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
			// 
			// LayoutESCBox
			// 
			this.LayoutESCBox.Controls.Add(this.LayoutESCButton);
			this.LayoutESCBox.Location = new System.Drawing.Point(14, 8);
			this.LayoutESCBox.Margin = new System.Windows.Forms.Padding(6);
			this.LayoutESCBox.Name = "LayoutESCBox";
			this.LayoutESCBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.LayoutESCBox.ShadowHeight = 10;
			this.LayoutESCBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("LayoutESCBox.ShadowOffset")));
			this.LayoutESCBox.ShadowOn = true;
			this.LayoutESCBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("LayoutESCBox.ShadowScale")));
			this.LayoutESCBox.Size = new System.Drawing.Size(56, 56);
			this.LayoutESCBox.TabIndex = 67;
			// 
			// LayoutESCButton
			// 
			this.LayoutESCButton.BackColor = System.Drawing.Color.Transparent;
			this.LayoutESCButton.BorderDoubleSize = true;
			myBlendItems37.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems37.iPoint = new float[2] {0F, 1F};
			this.LayoutESCButton.ColorClickFillBlend = myBlendItems37;
			myBlendItems38.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems38.iPoint = new float[2] {0F, 1F};
			this.LayoutESCButton.ColorHoverFillBlend = myBlendItems38;
			this.LayoutESCButton.DesignerSelected = false;
			this.LayoutESCButton.FillTypeAngle = 0F;
			this.LayoutESCButton.ImageIndex = 0;
			this.LayoutESCButton.Location = new System.Drawing.Point(1, 1);
			this.LayoutESCButton.Margin = new System.Windows.Forms.Padding(6);
			this.LayoutESCButton.Name = "LayoutESCButton";
			this.LayoutESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.Octagon;
			this.LayoutESCButton.Size = new System.Drawing.Size(45, 45);
			this.LayoutESCButton.TabIndex = 0;
			this.LayoutESCButton.Tag = "LayoutESC";
			this.LayoutESCButton.Text = "ESC";
			this.LayoutESCButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.LayoutESCButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 1, 10);
			this.LayoutESCButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// shadowBox3
			// 
			this.shadowBox3.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.shadowBox3.Controls.Add(this.EnterButton);
			this.shadowBox3.Location = new System.Drawing.Point(1174, 769);
			this.shadowBox3.Margin = new System.Windows.Forms.Padding(6);
			this.shadowBox3.Name = "shadowBox3";
			this.shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.shadowBox3.ShadowHeight = 10;
			this.shadowBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowOffset")));
			this.shadowBox3.ShadowOn = true;
			this.shadowBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowScale")));
			this.shadowBox3.Size = new System.Drawing.Size(118, 56);
			this.shadowBox3.TabIndex = 54;
			// 
			// EnterButton
			// 
			this.EnterButton.BorderDoubleSize = true;
			myBlendItems39.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems39.iPoint = new float[2] {0F, 1F};
			this.EnterButton.ColorClickFillBlend = myBlendItems39;
			myBlendItems40.iColor = new System.Drawing.Color[2] {System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight};
			myBlendItems40.iPoint = new float[2] {0F, 1F};
			this.EnterButton.ColorHoverFillBlend = myBlendItems40;
			this.EnterButton.DesignerSelected = false;
			this.EnterButton.FillTypeAngle = 0F;
			this.EnterButton.ImageIndex = 0;
			this.EnterButton.Location = new System.Drawing.Point(8, 1);
			this.EnterButton.Margin = new System.Windows.Forms.Padding(6);
			this.EnterButton.Name = "EnterButton";
			this.EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.LeftTriangle;
			this.EnterButton.Size = new System.Drawing.Size(100, 45);
			this.EnterButton.TabIndex = 29;
			this.EnterButton.Text = "Enter";
			this.EnterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EnterButton.TextMargin = new System.Windows.Forms.Padding(22, 2, 2, 2);
			this.EnterButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.EnterButton_ClickButtonArea);
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(1298, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(6);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 40);
			this.panel1.Size = new System.Drawing.Size(0, 831);
			this.panel1.TabIndex = 58;
			// 
			// PageSetup2Dialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CaptionText = "Page Setup";
			this.ClientSize = new System.Drawing.Size(1302, 880);
			this.Margin = new System.Windows.Forms.Padding(8);
			this.Name = "PageSetup2Dialog";
			this.Text = "Page Setup";
			this.Load += new System.EventHandler(this.PageSetupDialog_Load);
			this.BackPanel.ResumeLayout(false);
			this.mainPanel.ResumeLayout(false);
			this.mainPanel.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.marginsTab.ResumeLayout(false);
			this.marginsBackPanel.ResumeLayout(false);
			this.marginsRightPanel.ResumeLayout(false);
			this.applyToPanel1.ResumeLayout(false);
			this.applyToPanel13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.applyToLabel13)).EndInit();
			this.applyToPanel12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.applyToLabel12)).EndInit();
			this.applyToPanel11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.applyToLabel11)).EndInit();
			this.F6ApplyToBox1.ResumeLayout(false);
			this.multiplePagesPanel.ResumeLayout(false);
			this.multiplePagesPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.multiplePagesLabel4)).EndInit();
			this.multiplePagesPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.multiplePagesLabel3)).EndInit();
			this.multiplePagesPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.multiplePagesLabel2)).EndInit();
			this.multiplePagesPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.multiplePagesLabel1)).EndInit();
			this.F5MultiplePagesBox.ResumeLayout(false);
			this.gutterPosPanel.ResumeLayout(false);
			this.gutterPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gutterLabel3)).EndInit();
			this.gutterPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gutterLabel2)).EndInit();
			this.gutterPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gutterLabel1)).EndInit();
			this.F3GutterPositionBox.ResumeLayout(false);
			this.shadowBox1.ResumeLayout(false);
			this.shadowBox2.ResumeLayout(false);
			this.landscapePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.landscapeLabel)).EndInit();
			this.dialogPanel3.ResumeLayout(false);
			this.landscapeImagePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.landscapePictureBox)).EndInit();
			this.portraitPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.portraitLabel)).EndInit();
			this.dialogPanel2.ResumeLayout(false);
			this.portraitImagePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.portraitPictureBox)).EndInit();
			this.F4OrientationBox.ResumeLayout(false);
			this.MarginsRightF12Box.ResumeLayout(false);
			this.MarginsRightESCBox.ResumeLayout(false);
			this.marginsLeftPanel.ResumeLayout(false);
			this.marginsLeftPanel.PerformLayout();
			this.marginsPreviewBox.ResumeLayout(false);
			this.marginsPreviewBox.PerformLayout();
			this.marginsPreviewPanel.ResumeLayout(false);
			this.F5MarginsLeftBox.ResumeLayout(false);
			this.F6MarginsLeftBox.ResumeLayout(false);
			this.F3MarginsLeftBox.ResumeLayout(false);
			this.F4MarginsLeftBox.ResumeLayout(false);
			this.F7MarginsLeftBox.ResumeLayout(false);
			this.F8MarginsLeftBox.ResumeLayout(false);
			this.F1MarginsLeftBox.ResumeLayout(false);
			this.F2MarginsLeftBox.ResumeLayout(false);
			this.MarginsLeftF12Box.ResumeLayout(false);
			this.paperTab.ResumeLayout(false);
			this.paperBackPanel.ResumeLayout(false);
			this.paperBackPanel.PerformLayout();
			this.F8PaperSourceBox.ResumeLayout(false);
			this.paperSource2.ResumeLayout(false);
			this.paperSource2Panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource2Label7)).EndInit();
			this.paperSource2Panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource2Label6)).EndInit();
			this.paperSource2Panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource2Label5)).EndInit();
			this.paperSource2Panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource2Label4)).EndInit();
			this.paperSource2Panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource2Label3)).EndInit();
			this.paperSource2Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource2Label2)).EndInit();
			this.paperSource2Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource2Label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paperSourceHeader)).EndInit();
			this.F7PaperSourceBox.ResumeLayout(false);
			this.paperSource1.ResumeLayout(false);
			this.paperSource1Panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource1Label7)).EndInit();
			this.paperSource1Panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource1Label6)).EndInit();
			this.paperSource1Panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource1Label5)).EndInit();
			this.paperSource1Panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource1Label4)).EndInit();
			this.paperSource1Panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource1Label3)).EndInit();
			this.paperSource1Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource1Label2)).EndInit();
			this.paperSource1Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paperSource1Label1)).EndInit();
			this.F10PrintOptionsBox.ResumeLayout(false);
			this.applyToPanel2.ResumeLayout(false);
			this.applyToPanel23.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.applyToLabel23)).EndInit();
			this.applyToPanel22.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.applyToLabel22)).EndInit();
			this.applyToPanel21.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.applyToLabel21)).EndInit();
			this.F9ApplyToBox2.ResumeLayout(false);
			this.paperHeightBox1.ResumeLayout(false);
			this.paperHeightBox2.ResumeLayout(false);
			this.paperWidthBox1.ResumeLayout(false);
			this.paperWidthBox2.ResumeLayout(false);
			this.PaperESCBox.ResumeLayout(false);
			this.paperSizeBox.ResumeLayout(false);
			this.paperSizePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PaperSizeValue)).EndInit();
			this.PaperF12Box.ResumeLayout(false);
			this.layoutTab.ResumeLayout(false);
			this.layoutBackPanel.ResumeLayout(false);
			this.F8VerticalAlignBox.ResumeLayout(false);
			this.verticalAlignPanel.ResumeLayout(false);
			this.verticalAlignPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.verticalAlignLabel4)).EndInit();
			this.verticalAlignPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.verticalAlignLabel3)).EndInit();
			this.verticalAlignPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.verticalAlignLabel2)).EndInit();
			this.verticalAlignPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.verticalAlignLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutPageHeader)).EndInit();
			this.applyToPanel3.ResumeLayout(false);
			this.applyToPanel33.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.applyToLabel33)).EndInit();
			this.applyToPanel32.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.applyToLabel32)).EndInit();
			this.applyToPanel31.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.applyToLabel31)).EndInit();
			this.F9ApplyToBox3.ResumeLayout(false);
			this.F3DiffFirstPageBox.ResumeLayout(false);
			this.F2DiffOddEvenBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutHeaderFooterHeader)).EndInit();
			this.F1SectionStartBox.ResumeLayout(false);
			this.sectionStartPanel.ResumeLayout(false);
			this.sectionStartPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sectionStartLabel5)).EndInit();
			this.sectionStartPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sectionStartLabel4)).EndInit();
			this.sectionStartPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sectionStartLabel3)).EndInit();
			this.sectionStartPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sectionStartLabel2)).EndInit();
			this.sectionStartPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sectionStartLabel1)).EndInit();
			this.F12BordersBox.ResumeLayout(false);
			this.F11LineNumbersBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutSectionHeader)).EndInit();
			this.F6FooterBox.ResumeLayout(false);
			this.F7FooterBox.ResumeLayout(false);
			this.F4HeaderBox.ResumeLayout(false);
			this.F5HeaderBox.ResumeLayout(false);
			this.LayoutESCBox.ResumeLayout(false);
			this.shadowBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    }
}
