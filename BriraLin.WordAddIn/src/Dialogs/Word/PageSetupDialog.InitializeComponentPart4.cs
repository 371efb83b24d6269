using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    partial class PageSetup2Dialog : global::BriraLin.Dialogs.MyFormBase<global::BriraLin.Dialogs.Word.PageSetup2Model>, global::BriraLin.Dialogs.Word.IPageSetup2View
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PageSetup2Dialog));
            global::BriraLin.Controls.cBlendItems cBlendItems11 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems12 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems13 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems14 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems15 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems16 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems17 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems18 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems19 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems20 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems21 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems22 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems23 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems24 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems25 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems26 = new global::BriraLin.Controls.cBlendItems();
            this.paperSourceHeader.Location = new System.Drawing.Point(84, 181);
			this.paperSourceHeader.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.paperSourceHeader.Name = "paperSourceHeader";
            this.paperSourceHeader.OuterBorderColor = System.Drawing.Color.Black;
            this.paperSourceHeader.Padding = new global::System.Windows.Forms.Padding(0);
            this.paperSourceHeader.ShowBorder = true;
			this.paperSourceHeader.Size = new global::System.Drawing.Size(548, 38);
            this.paperSourceHeader.TabIndex = 122;
            this.paperSourceHeader.Text = "Paper Source";
            this.paperSourceHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.paperSourceHeader.TransparencyLocked = false;
            this.F7PaperSourceBox.Controls.Add(this.F7PaperSourceButton);
            this.F7PaperSourceBox.Location = new System.Drawing.Point(85, 221);
			this.F7PaperSourceBox.Margin = new global::System.Windows.Forms.Padding(6);
			this.F7PaperSourceBox.Name = "F7PaperSourceBox";
            this.F7PaperSourceBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F7PaperSourceBox.ShadowHeight = 10;
            this.F7PaperSourceBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7PaperSourceBox.ShadowOffset")));
            this.F7PaperSourceBox.ShadowOn = true;
            this.F7PaperSourceBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7PaperSourceBox.ShadowScale")));
			this.F7PaperSourceBox.Size = new global::System.Drawing.Size(251, 97);
            this.F7PaperSourceBox.TabIndex = 121;
            this.F7PaperSourceBox.OnBeforePaint += new global::BriraLin.Controls.BeforePaint_EventHandler(this.F7PaperSourceBox_OnBeforePaint);
            this.F7PaperSourceButton.BackColor = Color.Transparent;
            this.F7PaperSourceButton.BorderDoubleSize = true;
            cBlendItems11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {
        0F,
        1F};
            this.F7PaperSourceButton.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {
        0F,
        1F};
            this.F7PaperSourceButton.ColorHoverFillBlend = cBlendItems12;
            this.F7PaperSourceButton.DesignerSelected = false;
            this.F7PaperSourceButton.FillTypeAngle = 0F;
            this.F7PaperSourceButton.ImageIndex = 0;
			this.F7PaperSourceButton.Location = new Point(34, 26);
            this.F7PaperSourceButton.Margin = new global::System.Windows.Forms.Padding(6);
            this.F7PaperSourceButton.Name = "F7PaperSourceButton";
			this.F7PaperSourceButton.Size = new global::System.Drawing.Size(192, 40);
            this.F7PaperSourceButton.TabIndex = 0;
            this.F7PaperSourceButton.Tag = "F7PaperSource";
            this.F7PaperSourceButton.Text = "F7 First page:";
            this.F7PaperSourceButton.TextMargin = new global::System.Windows.Forms.Padding(3);
            this.F7PaperSourceButton.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.paperSource1.BackColor = System.Drawing.SystemColors.Control;
            this.paperSource1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1.BorderAppearance = (BriraLin.Common.BorderAppearance)15;
            this.paperSource1.Controls.Add(this.paperSource1Panel7);
            this.paperSource1.Controls.Add(this.paperSource1Panel6);
            this.paperSource1.Controls.Add(this.paperSource1Panel5);
            this.paperSource1.Controls.Add(this.paperSource1Panel4);
            this.paperSource1.Controls.Add(this.paperSource1Panel3);
            this.paperSource1.Controls.Add(this.paperSource1Panel2);
            this.paperSource1.Controls.Add(this.paperSource1Panel1);
            this.paperSource1.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.paperSource1.Location = new global::System.Drawing.Point(85, 321);
            this.paperSource1.Margin = new global::System.Windows.Forms.Padding(6);
            this.paperSource1.Name = "paperSource1";
            this.paperSource1.Padding = new global::System.Windows.Forms.Padding(0);
			this.paperSource1.Size = new global::System.Drawing.Size(250, 182);
            this.paperSource1.TabIndex = 120;
            this.paperSource1Panel7.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Panel7.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Panel7.Controls.Add(this.paperSource1Label7);
            this.paperSource1Panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.paperSource1Panel7.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.paperSource1Panel7.Location = new global::System.Drawing.Point(1, 182);
            this.paperSource1Panel7.Margin = new global::System.Windows.Forms.Padding(6);
            this.paperSource1Panel7.Name = "paperSource1Panel7";
			this.paperSource1Panel7.Size = new global::System.Drawing.Size(248, 38);
            this.paperSource1Panel7.TabIndex = 6;
            this.paperSource1Panel7.Visible = false;
            this.paperSource1Label7.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Label7.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paperSource1Label7.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.paperSource1Label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paperSource1Label7.LayoutLocked = false;
			this.paperSource1Label7.Location = new global::System.Drawing.Point(0, 0);
            this.paperSource1Label7.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.paperSource1Label7.Name = "paperSource1Label7";
			this.paperSource1Label7.Size = new global::System.Drawing.Size(248, 38);
            this.paperSource1Label7.TabIndex = 1;
            this.paperSource1Label7.Tag = "6";
            this.paperSource1Label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.paperSource1Label7.TransparencyLocked = false;
            this.paperSource1Label7.Click += new System.EventHandler(this.PaperSourceFirstPageClick);
            this.paperSource1Panel6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Panel6.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Panel6.BorderAppearance = (BriraLin.Common.BorderAppearance)8;
            this.paperSource1Panel6.Controls.Add(this.paperSource1Label6);
            this.paperSource1Panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.paperSource1Panel6.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.paperSource1Panel6.Location = new global::System.Drawing.Point(1, 151);
            this.paperSource1Panel6.Margin = new global::System.Windows.Forms.Padding(6);
            this.paperSource1Panel6.Name = "paperSource1Panel6";
            this.paperSource1Panel6.Padding = new global::System.Windows.Forms.Padding(0);
			this.paperSource1Panel6.Size = new global::System.Drawing.Size(248, 31);
            this.paperSource1Panel6.TabIndex = 5;
            this.paperSource1Panel6.Visible = false;
            this.paperSource1Label6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Label6.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paperSource1Label6.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.paperSource1Label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paperSource1Label6.LayoutLocked = false;
			this.paperSource1Label6.Location = new global::System.Drawing.Point(0, 0);
            this.paperSource1Label6.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.paperSource1Label6.Name = "paperSource1Label6";
			this.paperSource1Label6.Size = new global::System.Drawing.Size(248, 30);
            this.paperSource1Label6.TabIndex = 1;
            this.paperSource1Label6.Tag = "5";
            this.paperSource1Label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.paperSource1Label6.TransparencyLocked = false;
            this.paperSource1Label6.Click += new System.EventHandler(this.PaperSourceFirstPageClick);
            this.paperSource1Panel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Panel5.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Panel5.BorderAppearance = (BriraLin.Common.BorderAppearance)8;
            this.paperSource1Panel5.Controls.Add(this.paperSource1Label5);
            this.paperSource1Panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.paperSource1Panel5.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.paperSource1Panel5.Location = new global::System.Drawing.Point(1, 121);
            this.paperSource1Panel5.Margin = new global::System.Windows.Forms.Padding(6);
            this.paperSource1Panel5.Name = "paperSource1Panel5";
            this.paperSource1Panel5.Padding = new global::System.Windows.Forms.Padding(0);
			this.paperSource1Panel5.Size = new global::System.Drawing.Size(248, 30);
            this.paperSource1Panel5.TabIndex = 4;
            this.paperSource1Panel5.Visible = false;
            this.paperSource1Label5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Label5.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paperSource1Label5.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.paperSource1Label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paperSource1Label5.LayoutLocked = false;
			this.paperSource1Label5.Location = new global::System.Drawing.Point(0, 0);
            this.paperSource1Label5.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.paperSource1Label5.Name = "paperSource1Label5";
			this.paperSource1Label5.Size = new global::System.Drawing.Size(248, 29);
            this.paperSource1Label5.TabIndex = 1;
            this.paperSource1Label5.Tag = "4";
            this.paperSource1Label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.paperSource1Label5.TransparencyLocked = false;
            this.paperSource1Label5.Click += new System.EventHandler(this.PaperSourceFirstPageClick);
            this.paperSource1Panel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Panel4.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Panel4.BorderAppearance = (BriraLin.Common.BorderAppearance)8;
            this.paperSource1Panel4.Controls.Add(this.paperSource1Label4);
            this.paperSource1Panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.paperSource1Panel4.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.paperSource1Panel4.Location = new global::System.Drawing.Point(1, 91);
            this.paperSource1Panel4.Margin = new global::System.Windows.Forms.Padding(6);
            this.paperSource1Panel4.Name = "paperSource1Panel4";
            this.paperSource1Panel4.Padding = new global::System.Windows.Forms.Padding(0);
			this.paperSource1Panel4.Size = new global::System.Drawing.Size(248, 30);
            this.paperSource1Panel4.TabIndex = 3;
            this.paperSource1Panel4.Visible = false;
            this.paperSource1Label4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Label4.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paperSource1Label4.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.paperSource1Label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paperSource1Label4.LayoutLocked = false;
			this.paperSource1Label4.Location = new global::System.Drawing.Point(0, 0);
            this.paperSource1Label4.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.paperSource1Label4.Name = "paperSource1Label4";
			this.paperSource1Label4.Size = new global::System.Drawing.Size(248, 29);
            this.paperSource1Label4.TabIndex = 1;
            this.paperSource1Label4.Tag = "3";
            this.paperSource1Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.paperSource1Label4.TransparencyLocked = false;
            this.paperSource1Label4.Click += new System.EventHandler(this.PaperSourceFirstPageClick);
            this.paperSource1Panel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Panel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Panel3.BorderAppearance = (BriraLin.Common.BorderAppearance)8;
            this.paperSource1Panel3.Controls.Add(this.paperSource1Label3);
            this.paperSource1Panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.paperSource1Panel3.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.paperSource1Panel3.Location = new global::System.Drawing.Point(1, 61);
            this.paperSource1Panel3.Margin = new global::System.Windows.Forms.Padding(6);
            this.paperSource1Panel3.Name = "paperSource1Panel3";
            this.paperSource1Panel3.Padding = new global::System.Windows.Forms.Padding(0);
			this.paperSource1Panel3.Size = new global::System.Drawing.Size(248, 30);
            this.paperSource1Panel3.TabIndex = 2;
            this.paperSource1Panel3.Visible = false;
            this.paperSource1Label3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Label3.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paperSource1Label3.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.paperSource1Label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paperSource1Label3.LayoutLocked = false;
			this.paperSource1Label3.Location = new global::System.Drawing.Point(0, 0);
            this.paperSource1Label3.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.paperSource1Label3.Name = "paperSource1Label3";
			this.paperSource1Label3.Size = new global::System.Drawing.Size(248, 29);
            this.paperSource1Label3.TabIndex = 1;
            this.paperSource1Label3.Tag = "2";
            this.paperSource1Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.paperSource1Label3.TransparencyLocked = false;
            this.paperSource1Label3.Click += new System.EventHandler(this.PaperSourceFirstPageClick);
            this.paperSource1Panel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Panel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Panel2.BorderAppearance = (BriraLin.Common.BorderAppearance)8;
            this.paperSource1Panel2.Controls.Add(this.paperSource1Label2);
            this.paperSource1Panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.paperSource1Panel2.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.paperSource1Panel2.Location = new global::System.Drawing.Point(1, 31);
            this.paperSource1Panel2.Margin = new global::System.Windows.Forms.Padding(6);
            this.paperSource1Panel2.Name = "paperSource1Panel2";
            this.paperSource1Panel2.Padding = new global::System.Windows.Forms.Padding(0);
			this.paperSource1Panel2.Size = new global::System.Drawing.Size(248, 30);
            this.paperSource1Panel2.TabIndex = 1;
            this.paperSource1Panel2.Visible = false;
            this.paperSource1Label2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Label2.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paperSource1Label2.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.paperSource1Label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paperSource1Label2.LayoutLocked = false;
			this.paperSource1Label2.Location = new global::System.Drawing.Point(0, 0);
            this.paperSource1Label2.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.paperSource1Label2.Name = "paperSource1Label2";
			this.paperSource1Label2.Size = new global::System.Drawing.Size(248, 29);
            this.paperSource1Label2.TabIndex = 1;
            this.paperSource1Label2.Tag = "1";
            this.paperSource1Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.paperSource1Label2.TransparencyLocked = false;
            this.paperSource1Label2.Click += new System.EventHandler(this.PaperSourceFirstPageClick);
            this.paperSource1Panel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Panel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Panel1.BorderAppearance = (BriraLin.Common.BorderAppearance)8;
            this.paperSource1Panel1.Controls.Add(this.paperSource1Label1);
            this.paperSource1Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.paperSource1Panel1.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.paperSource1Panel1.Location = new global::System.Drawing.Point(1, 1);
            this.paperSource1Panel1.Margin = new global::System.Windows.Forms.Padding(6);
            this.paperSource1Panel1.Name = "paperSource1Panel1";
            this.paperSource1Panel1.Padding = new global::System.Windows.Forms.Padding(0);
			this.paperSource1Panel1.Size = new global::System.Drawing.Size(248, 30);
            this.paperSource1Panel1.TabIndex = 0;
            this.paperSource1Label1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paperSource1Label1.BackColorStart = System.Drawing.SystemColors.Control;
            this.paperSource1Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paperSource1Label1.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.paperSource1Label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paperSource1Label1.LayoutLocked = false;
			this.paperSource1Label1.Location = new global::System.Drawing.Point(0, 0);
            this.paperSource1Label1.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.paperSource1Label1.Name = "paperSource1Label1";
			this.paperSource1Label1.Size = new global::System.Drawing.Size(248, 29);
            this.paperSource1Label1.TabIndex = 0;
            this.paperSource1Label1.Tag = "0";
            this.paperSource1Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.paperSource1Label1.TransparencyLocked = false;
            this.paperSource1Label1.Click += new System.EventHandler(this.PaperSourceFirstPageClick);
            this.F10PrintOptionsBox.Controls.Add(this.F10PrintOptionsButton);
            this.F10PrintOptionsBox.Location = new System.Drawing.Point(949, 245);
			this.F10PrintOptionsBox.Margin = new global::System.Windows.Forms.Padding(6);
			this.F10PrintOptionsBox.Name = "F10PrintOptionsBox";
            this.F10PrintOptionsBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F10PrintOptionsBox.ShadowHeight = 10;
            this.F10PrintOptionsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F10PrintOptionsBox.ShadowOffset")));
            this.F10PrintOptionsBox.ShadowOn = true;
            this.F10PrintOptionsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F10PrintOptionsBox.ShadowScale")));
			this.F10PrintOptionsBox.Size = new global::System.Drawing.Size(208, 51);
            this.F10PrintOptionsBox.TabIndex = 119;
            this.F10PrintOptionsButton.BorderDoubleSize = true;
            cBlendItems13.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {
        0F,
        1F};
            this.F10PrintOptionsButton.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {
        0F,
        1F};
            this.F10PrintOptionsButton.ColorHoverFillBlend = cBlendItems14;
            this.F10PrintOptionsButton.DesignerSelected = false;
            this.F10PrintOptionsButton.FillTypeAngle = 0F;
            this.F10PrintOptionsButton.ImageIndex = 0;
			this.F10PrintOptionsButton.Location = new global::System.Drawing.Point(8, 1);
            this.F10PrintOptionsButton.Margin = new global::System.Windows.Forms.Padding(6);
            this.F10PrintOptionsButton.Name = "F10PrintOptionsButton";
			this.F10PrintOptionsButton.Size = new global::System.Drawing.Size(188, 40);
            this.F10PrintOptionsButton.TabIndex = 29;
            this.F10PrintOptionsButton.Tag = "F10PrintOptions";
            this.F10PrintOptionsButton.Text = "F10 Print Options...";
            this.F10PrintOptionsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F10PrintOptionsButton.TextMargin = new global::System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F10PrintOptionsButton.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.applyToPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.applyToPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToPanel2.BorderAppearance = (BriraLin.Common.BorderAppearance)15;
            this.applyToPanel2.Controls.Add(this.applyToPanel23);
            this.applyToPanel2.Controls.Add(this.applyToPanel22);
            this.applyToPanel2.Controls.Add(this.applyToPanel21);
            this.applyToPanel2.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.applyToPanel2.Location = new global::System.Drawing.Point(670, 321);
            this.applyToPanel2.Margin = new global::System.Windows.Forms.Padding(6);
            this.applyToPanel2.Name = "applyToPanel2";
            this.applyToPanel2.Padding = new global::System.Windows.Forms.Padding(0);
			this.applyToPanel2.Size = new global::System.Drawing.Size(245, 92);
            this.applyToPanel2.TabIndex = 118;
            this.applyToPanel23.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToPanel23.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToPanel23.Controls.Add(this.applyToLabel23);
            this.applyToPanel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applyToPanel23.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.applyToPanel23.Location = new global::System.Drawing.Point(1, 61);
            this.applyToPanel23.Margin = new global::System.Windows.Forms.Padding(6);
            this.applyToPanel23.Name = "applyToPanel23";
			this.applyToPanel23.Size = new global::System.Drawing.Size(243, 30);
            this.applyToPanel23.TabIndex = 2;
            this.applyToLabel23.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToLabel23.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToLabel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applyToLabel23.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.applyToLabel23.ForeColor = System.Drawing.SystemColors.WindowText;
            this.applyToLabel23.LayoutLocked = false;
			this.applyToLabel23.Location = new global::System.Drawing.Point(0, 0);
            this.applyToLabel23.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.applyToLabel23.Name = "applyToLabel23";
			this.applyToLabel23.Size = new global::System.Drawing.Size(243, 30);
            this.applyToLabel23.TabIndex = 1;
            this.applyToLabel23.Tag = "2";
            this.applyToLabel23.Text = "This point forward";
            this.applyToLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.applyToLabel23.TransparencyLocked = false;
            this.applyToLabel23.Click += new System.EventHandler(this.ApplyToClick);
            this.applyToPanel22.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToPanel22.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToPanel22.BorderAppearance = (BriraLin.Common.BorderAppearance)8;
            this.applyToPanel22.Controls.Add(this.applyToLabel22);
            this.applyToPanel22.Dock = System.Windows.Forms.DockStyle.Top;
            this.applyToPanel22.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.applyToPanel22.Location = new global::System.Drawing.Point(1, 31);
            this.applyToPanel22.Margin = new global::System.Windows.Forms.Padding(6);
            this.applyToPanel22.Name = "applyToPanel22";
            this.applyToPanel22.Padding = new global::System.Windows.Forms.Padding(0);
			this.applyToPanel22.Size = new global::System.Drawing.Size(243, 30);
            this.applyToPanel22.TabIndex = 1;
            this.applyToLabel22.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToLabel22.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToLabel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applyToLabel22.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.applyToLabel22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.applyToLabel22.LayoutLocked = false;
			this.applyToLabel22.Location = new global::System.Drawing.Point(0, 0);
            this.applyToLabel22.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.applyToLabel22.Name = "applyToLabel22";
			this.applyToLabel22.Size = new global::System.Drawing.Size(243, 29);
            this.applyToLabel22.TabIndex = 1;
            this.applyToLabel22.Tag = "1";
            this.applyToLabel22.Text = "This section";
            this.applyToLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.applyToLabel22.TransparencyLocked = false;
            this.applyToLabel22.Click += new System.EventHandler(this.ApplyToClick);
            this.applyToPanel21.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToPanel21.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToPanel21.BorderAppearance = (BriraLin.Common.BorderAppearance)8;
            this.applyToPanel21.Controls.Add(this.applyToLabel21);
            this.applyToPanel21.Dock = System.Windows.Forms.DockStyle.Top;
            this.applyToPanel21.Fill.Style = (BriraLin.Common.FillStyle)0;
			this.applyToPanel21.Location = new global::System.Drawing.Point(1, 1);
            this.applyToPanel21.Margin = new global::System.Windows.Forms.Padding(6);
            this.applyToPanel21.Name = "applyToPanel21";
            this.applyToPanel21.Padding = new global::System.Windows.Forms.Padding(0);
			this.applyToPanel21.Size = new global::System.Drawing.Size(243, 30);
            this.applyToPanel21.TabIndex = 0;
            this.applyToLabel21.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.applyToLabel21.BackColorStart = System.Drawing.SystemColors.Control;
            this.applyToLabel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applyToLabel21.Fill.Style = (BriraLin.Common.FillStyle)0;
            this.applyToLabel21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.applyToLabel21.LayoutLocked = false;
			this.applyToLabel21.Location = new global::System.Drawing.Point(0, 0);
            this.applyToLabel21.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.applyToLabel21.Name = "applyToLabel21";
			this.applyToLabel21.Size = new global::System.Drawing.Size(243, 29);
            this.applyToLabel21.TabIndex = 0;
            this.applyToLabel21.Tag = "0";
            this.applyToLabel21.Text = "Whole document";
            this.applyToLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.applyToLabel21.TransparencyLocked = false;
            this.applyToLabel21.Click += new System.EventHandler(this.ApplyToClick);
            this.F9ApplyToBox2.Controls.Add(this.F9ApplyToButton2);
            this.F9ApplyToBox2.Location = new System.Drawing.Point(669, 219);
			this.F9ApplyToBox2.Margin = new global::System.Windows.Forms.Padding(6);
			this.F9ApplyToBox2.Name = "F9ApplyToBox2";
            this.F9ApplyToBox2.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F9ApplyToBox2.ShadowHeight = 10;
            this.F9ApplyToBox2.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F9ApplyToBox2.ShadowOffset")));
            this.F9ApplyToBox2.ShadowOn = true;
            this.F9ApplyToBox2.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F9ApplyToBox2.ShadowScale")));
			this.F9ApplyToBox2.Size = new global::System.Drawing.Size(246, 99);
            this.F9ApplyToBox2.TabIndex = 117;
            this.F9ApplyToBox2.OnBeforePaint += new global::BriraLin.Controls.BeforePaint_EventHandler(this.F9ApplyToBox2_OnBeforePaint);
            this.F9ApplyToButton2.BackColor = Color.Transparent;
            this.F9ApplyToButton2.BorderDoubleSize = true;
            cBlendItems15.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems15.iPoint = new float[] {
        0F,
        1F};
            this.F9ApplyToButton2.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems16.iPoint = new float[] {
        0F,
        1F};
            this.F9ApplyToButton2.ColorHoverFillBlend = cBlendItems16;
            this.F9ApplyToButton2.DesignerSelected = false;
            this.F9ApplyToButton2.FillTypeAngle = 0F;
            this.F9ApplyToButton2.ImageIndex = 0;
			this.F9ApplyToButton2.Location = new Point(30, 28);
            this.F9ApplyToButton2.Margin = new global::System.Windows.Forms.Padding(6);
            this.F9ApplyToButton2.Name = "F9ApplyToButton2";
			this.F9ApplyToButton2.Size = new global::System.Drawing.Size(188, 40);
            this.F9ApplyToButton2.TabIndex = 0;
            this.F9ApplyToButton2.Tag = "F9ApplyTo";
            this.F9ApplyToButton2.Text = "F9 Apply to:";
            this.F9ApplyToButton2.TextMargin = new global::System.Windows.Forms.Padding(3);
            this.F9ApplyToButton2.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.paperHeightTextBox.AllowFloatNumbers = true;
            this.paperHeightTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.paperHeightTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.paperHeightTextBox.BorderColor = System.Drawing.Color.Black;
            this.paperHeightTextBox.LabelText = "Height:";
			this.paperHeightTextBox.Location = new global::System.Drawing.Point(886, 38);
			this.paperHeightTextBox.Margin = new global::System.Windows.Forms.Padding(6);
			this.paperHeightTextBox.MaxNumber = 99;
            this.paperHeightTextBox.Name = "paperHeightTextBox";
            this.paperHeightTextBox.Padding = new global::System.Windows.Forms.Padding(0, 2, 2, 2);
			this.paperHeightTextBox.Size = new global::System.Drawing.Size(122, 31);
            this.paperHeightTextBox.TabIndex = 116;
            this.paperHeightTextBox.Tag = "PaperHeight";
            this.paperHeightTextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.paperHeightTextBox.TextFont = new System.Drawing.Font("Arial", 9F);
            this.paperHeightTextBox.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.paperHeightTextBox.TextMaxLength = 6;
            this.paperHeightTextBox.OnApplyText += new global::BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            this.paperHeightTextBox.OnResetText += new global::BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            this.paperHeightBox1.Controls.Add(this.F5PaperHeightButton);
            this.paperHeightBox1.Location = new System.Drawing.Point(912, 73);
			this.paperHeightBox1.Margin = new global::System.Windows.Forms.Padding(6);
			this.paperHeightBox1.Name = "paperHeightBox1";
            this.paperHeightBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.paperHeightBox1.ShadowHeight = 10;
            this.paperHeightBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("paperHeightBox1.ShadowOffset")));
            this.paperHeightBox1.ShadowOn = true;
            this.paperHeightBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("paperHeightBox1.ShadowScale")));
			this.paperHeightBox1.Size = new global::System.Drawing.Size(58, 50);
            this.paperHeightBox1.TabIndex = 115;
            this.F5PaperHeightButton.BackColor = Color.Transparent;
            this.F5PaperHeightButton.BorderDoubleSize = true;
            cBlendItems17.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems17.iPoint = new float[] {
        0F,
        1F};
            this.F5PaperHeightButton.ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems18.iPoint = new float[] {
        0F,
        1F};
            this.F5PaperHeightButton.ColorHoverFillBlend = cBlendItems18;
            this.F5PaperHeightButton.DesignerSelected = false;
            this.F5PaperHeightButton.FillTypeAngle = 0F;
            this.F5PaperHeightButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F5PaperHeightButton.ImageIndex = 0;
			this.F5PaperHeightButton.Location = new System.Drawing.Point(5, 1);
            this.F5PaperHeightButton.Margin = new global::System.Windows.Forms.Padding(6);
            this.F5PaperHeightButton.Name = "F5PaperHeightButton";
            this.F5PaperHeightButton.Shape = BriraLin.Controls.ButtonBase.eShape.Left_One_Fourth_Rounded;
			this.F5PaperHeightButton.Size = new global::System.Drawing.Size(45, 40);
            this.F5PaperHeightButton.TabIndex = 0;
            this.F5PaperHeightButton.Tag = "F5PaperHeight";
            this.F5PaperHeightButton.Text = "F5";
            this.F5PaperHeightButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F5PaperHeightButton.TextMargin = new global::System.Windows.Forms.Padding(3, 3, 8, 3);
            this.F5PaperHeightButton.ButtonAreaDown += new global::BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            this.paperHeightBox2.Controls.Add(this.F6PaperHeightButton);
            this.paperHeightBox2.Location = new System.Drawing.Point(972, 73);
			this.paperHeightBox2.Margin = new global::System.Windows.Forms.Padding(6);
			this.paperHeightBox2.Name = "paperHeightBox2";
            this.paperHeightBox2.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.paperHeightBox2.ShadowHeight = 10;
            this.paperHeightBox2.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("paperHeightBox2.ShadowOffset")));
            this.paperHeightBox2.ShadowOn = true;
            this.paperHeightBox2.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("paperHeightBox2.ShadowScale")));
			this.paperHeightBox2.Size = new global::System.Drawing.Size(58, 50);
            this.paperHeightBox2.TabIndex = 114;
            this.F6PaperHeightButton.BackColor = Color.Transparent;
            this.F6PaperHeightButton.BorderDoubleSize = true;
            cBlendItems19.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems19.iPoint = new float[] {
        0F,
        1F};
            this.F6PaperHeightButton.ColorClickFillBlend = cBlendItems19;
            cBlendItems20.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems20.iPoint = new float[] {
        0F,
        1F};
            this.F6PaperHeightButton.ColorHoverFillBlend = cBlendItems20;
            this.F6PaperHeightButton.DesignerSelected = false;
            this.F6PaperHeightButton.FillTypeAngle = 0F;
            this.F6PaperHeightButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F6PaperHeightButton.ImageIndex = 0;
			this.F6PaperHeightButton.Location = new System.Drawing.Point(5, 1);
            this.F6PaperHeightButton.Margin = new global::System.Windows.Forms.Padding(6);
            this.F6PaperHeightButton.Name = "F6PaperHeightButton";
            this.F6PaperHeightButton.Shape = BriraLin.Controls.ButtonBase.eShape.Right_One_Fourth_Rounded;
			this.F6PaperHeightButton.Size = new global::System.Drawing.Size(45, 40);
            this.F6PaperHeightButton.TabIndex = 0;
            this.F6PaperHeightButton.Tag = "F6PaperHeight";
            this.F6PaperHeightButton.Text = "F6";
            this.F6PaperHeightButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F6PaperHeightButton.TextMargin = new global::System.Windows.Forms.Padding(9, 3, 3, 3);
            this.F6PaperHeightButton.ButtonAreaDown += new global::BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            this.paperHeightLabel.AutoSize = true;
			this.paperHeightLabel.Location = new global::System.Drawing.Point(1014, 45);
			this.paperHeightLabel.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
			this.paperHeightLabel.Name = "paperHeightLabel";
			this.paperHeightLabel.Size = new global::System.Drawing.Size(24, 15);
            this.paperHeightLabel.TabIndex = 113;
            this.paperHeightLabel.Text = "cm";
            this.paperWidthTextBox.AllowFloatNumbers = true;
            this.paperWidthTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.paperWidthTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.paperWidthTextBox.BorderColor = System.Drawing.Color.Black;
            this.paperWidthTextBox.LabelText = "Width:";
			this.paperWidthTextBox.Location = new global::System.Drawing.Point(668, 38);
			this.paperWidthTextBox.Margin = new global::System.Windows.Forms.Padding(6);
			this.paperWidthTextBox.MaxNumber = 99;
            this.paperWidthTextBox.Name = "paperWidthTextBox";
            this.paperWidthTextBox.Padding = new global::System.Windows.Forms.Padding(0, 2, 2, 2);
			this.paperWidthTextBox.Size = new global::System.Drawing.Size(118, 31);
            this.paperWidthTextBox.TabIndex = 112;
            this.paperWidthTextBox.Tag = "PaperWidth";
            this.paperWidthTextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.paperWidthTextBox.TextFont = new System.Drawing.Font("Arial", 9F);
            this.paperWidthTextBox.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.paperWidthTextBox.TextMaxLength = 6;
            this.paperWidthTextBox.OnApplyText += new global::BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            this.paperWidthTextBox.OnResetText += new global::BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            this.paperWidthBox1.Controls.Add(this.F3PaperWidthButton);
            this.paperWidthBox1.Location = new System.Drawing.Point(689, 73);
			this.paperWidthBox1.Margin = new global::System.Windows.Forms.Padding(6);
			this.paperWidthBox1.Name = "paperWidthBox1";
            this.paperWidthBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.paperWidthBox1.ShadowHeight = 10;
            this.paperWidthBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("paperWidthBox1.ShadowOffset")));
            this.paperWidthBox1.ShadowOn = true;
            this.paperWidthBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("paperWidthBox1.ShadowScale")));
			this.paperWidthBox1.Size = new global::System.Drawing.Size(58, 50);
            this.paperWidthBox1.TabIndex = 111;
            this.F3PaperWidthButton.BackColor = Color.Transparent;
            this.F3PaperWidthButton.BorderDoubleSize = true;
            cBlendItems21.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems21.iPoint = new float[] {
        0F,
        1F};
            this.F3PaperWidthButton.ColorClickFillBlend = cBlendItems21;
            cBlendItems22.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems22.iPoint = new float[] {
        0F,
        1F};
            this.F3PaperWidthButton.ColorHoverFillBlend = cBlendItems22;
            this.F3PaperWidthButton.DesignerSelected = false;
            this.F3PaperWidthButton.FillTypeAngle = 0F;
            this.F3PaperWidthButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F3PaperWidthButton.ImageIndex = 0;
			this.F3PaperWidthButton.Location = new System.Drawing.Point(5, 1);
            this.F3PaperWidthButton.Margin = new global::System.Windows.Forms.Padding(6);
            this.F3PaperWidthButton.Name = "F3PaperWidthButton";
            this.F3PaperWidthButton.Shape = BriraLin.Controls.ButtonBase.eShape.Left_One_Fourth_Rounded;
			this.F3PaperWidthButton.Size = new global::System.Drawing.Size(45, 40);
            this.F3PaperWidthButton.TabIndex = 0;
            this.F3PaperWidthButton.Tag = "F3PaperWidth";
            this.F3PaperWidthButton.Text = "F3";
            this.F3PaperWidthButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F3PaperWidthButton.TextMargin = new global::System.Windows.Forms.Padding(3, 3, 8, 3);
            this.F3PaperWidthButton.ButtonAreaDown += new global::BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            this.paperWidthBox2.Controls.Add(this.F4PaperWidthButton);
            this.paperWidthBox2.Location = new System.Drawing.Point(749, 73);
			this.paperWidthBox2.Margin = new global::System.Windows.Forms.Padding(6);
			this.paperWidthBox2.Name = "paperWidthBox2";
            this.paperWidthBox2.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.paperWidthBox2.ShadowHeight = 10;
            this.paperWidthBox2.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("paperWidthBox2.ShadowOffset")));
            this.paperWidthBox2.ShadowOn = true;
            this.paperWidthBox2.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("paperWidthBox2.ShadowScale")));
			this.paperWidthBox2.Size = new global::System.Drawing.Size(58, 50);
            this.paperWidthBox2.TabIndex = 110;
            this.F4PaperWidthButton.BackColor = Color.Transparent;
            this.F4PaperWidthButton.BorderDoubleSize = true;
            cBlendItems23.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems23.iPoint = new float[] {
        0F,
        1F};
            this.F4PaperWidthButton.ColorClickFillBlend = cBlendItems23;
            cBlendItems24.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems24.iPoint = new float[] {
        0F,
        1F};
            this.F4PaperWidthButton.ColorHoverFillBlend = cBlendItems24;
            this.F4PaperWidthButton.DesignerSelected = false;
            this.F4PaperWidthButton.FillTypeAngle = 0F;
            this.F4PaperWidthButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F4PaperWidthButton.ImageIndex = 0;
			this.F4PaperWidthButton.Location = new System.Drawing.Point(5, 1);
            this.F4PaperWidthButton.Margin = new global::System.Windows.Forms.Padding(6);
            this.F4PaperWidthButton.Name = "F4PaperWidthButton";
            this.F4PaperWidthButton.Shape = BriraLin.Controls.ButtonBase.eShape.Right_One_Fourth_Rounded;
			this.F4PaperWidthButton.Size = new global::System.Drawing.Size(45, 40);
            this.F4PaperWidthButton.TabIndex = 0;
            this.F4PaperWidthButton.Tag = "F4PaperWidth";
            this.F4PaperWidthButton.Text = "F4";
            this.F4PaperWidthButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4PaperWidthButton.TextMargin = new global::System.Windows.Forms.Padding(9, 3, 3, 3);
            this.F4PaperWidthButton.ButtonAreaDown += new global::BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            this.paperWidthLabel.AutoSize = true;
			this.paperWidthLabel.Location = new global::System.Drawing.Point(792, 46);
			this.paperWidthLabel.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
			this.paperWidthLabel.Name = "paperWidthLabel";
			this.paperWidthLabel.Size = new global::System.Drawing.Size(24, 15);
            this.paperWidthLabel.TabIndex = 103;
            this.paperWidthLabel.Text = "cm";
            this.PaperESCBox.Controls.Add(this.PaperESCButton);
            this.PaperESCBox.Location = new System.Drawing.Point(15, 8);
			this.PaperESCBox.Margin = new global::System.Windows.Forms.Padding(6);
			this.PaperESCBox.Name = "PaperESCBox";
            this.PaperESCBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.PaperESCBox.ShadowHeight = 10;
            this.PaperESCBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("PaperESCBox.ShadowOffset")));
            this.PaperESCBox.ShadowOn = true;
            this.PaperESCBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("PaperESCBox.ShadowScale")));
			this.PaperESCBox.Size = new global::System.Drawing.Size(58, 56);
            this.PaperESCBox.TabIndex = 96;
            this.PaperESCButton.BackColor = Color.Transparent;
            this.PaperESCButton.BorderDoubleSize = true;
            cBlendItems25.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems25.iPoint = new float[] {
        0F,
        1F};
            this.PaperESCButton.ColorClickFillBlend = cBlendItems25;
            cBlendItems26.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems26.iPoint = new float[] {
        0F,
        1F};
            this.PaperESCButton.ColorHoverFillBlend = cBlendItems26;
            this.PaperESCButton.DesignerSelected = false;
            this.PaperESCButton.FillTypeAngle = 0F;
            this.PaperESCButton.ImageIndex = 0;
			this.PaperESCButton.Location = new Point(1, 1);
            this.PaperESCButton.Margin = new global::System.Windows.Forms.Padding(6);
            this.PaperESCButton.Name = "PaperESCButton";
            this.PaperESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.Fully_Rounded;
			this.PaperESCButton.Size = new global::System.Drawing.Size(45, 45);
            this.PaperESCButton.TabIndex = 0;
            this.PaperESCButton.Tag = "PaperESC";
            this.PaperESCButton.Text = "ESC";
            this.PaperESCButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.PaperESCButton.TextMargin = new global::System.Windows.Forms.Padding(3, 3, 1, 10);
            this.PaperESCButton.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);

        }
    }
}
