using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Controls;
using BriraLin.Common;
using System.Drawing.Printing;

namespace BriraLin.Dialogs.Word
{
    partial class PrintPreviewDialog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems3 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems4 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.ColorPack colorPack1 = new BriraLin.Controls.ColorPack();
            BriraLin.Controls.ColorPack colorPack2 = new BriraLin.Controls.ColorPack();
            BriraLin.Controls.ColorLinearGradient colorLinearGradient1 = new BriraLin.Controls.ColorLinearGradient();
            BriraLin.Controls.ColorLinearGradient colorLinearGradient2 = new BriraLin.Controls.ColorLinearGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewDialog));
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
            this.dialogPanelLeft = new BriraLin.Controls.DialogPanel();
            this.shadowBox6 = new BriraLin.Controls.ShadowBox();
            this.OptionsButton = new BriraLin.Controls.WideButton();
            this.shadowBox1 = new BriraLin.Controls.ShadowBox();
            this.PrintPreviewButton = new BriraLin.Controls.WideButton();
            this.shadowBox9 = new BriraLin.Controls.ShadowBox();
            this.PgDnButton = new BriraLin.Controls.WideButton();
            this.shadowBox8 = new BriraLin.Controls.ShadowBox();
            this.PgUpButton = new BriraLin.Controls.WideButton();
            this.shadowBox7 = new BriraLin.Controls.ShadowBox();
            this.ShrinkButton = new BriraLin.Controls.WideButton();
            this.zoomLevelsPanel = new BriraLin.Controls.DialogPanel();
            this.zoomLevel5Panel = new BriraLin.Controls.DialogPanel();
            this.zoomLevel5Label = new BriraLin.Controls.SimpleLabel();
            this.zoomLevel4Panel = new BriraLin.Controls.DialogPanel();
            this.zoomLevel4Label = new BriraLin.Controls.SimpleLabel();
            this.zoomLevel3Panel = new BriraLin.Controls.DialogPanel();
            this.zoomLevel3Label = new BriraLin.Controls.SimpleLabel();
            this.zoomLevel2Panel = new BriraLin.Controls.DialogPanel();
            this.zoomLevel2Label = new BriraLin.Controls.SimpleLabel();
            this.zoomLevel1Panel = new BriraLin.Controls.DialogPanel();
            this.zoomLevel1Label = new BriraLin.Controls.SimpleLabel();
            this.F7ShadowBoxL = new BriraLin.Controls.ShadowBox();
            this.F7ButtonL = new BriraLin.Controls.SharpButton();
            this.shadowBox5 = new BriraLin.Controls.ShadowBox();
            this.MagnifierButton = new BriraLin.Controls.WideCheckBox();
            this.shadowBox4 = new BriraLin.Controls.ShadowBox();
            this.ShowRulerButton = new BriraLin.Controls.WideCheckBox();
            this.labelZoom = new System.Windows.Forms.Label();
            this.labelPrinter = new System.Windows.Forms.Label();
            this.F12ButtonLBox = new BriraLin.Controls.ShadowBox();
            this.F12ButtonL = new BriraLin.Controls.SharpButton();
            this.shadowBoxF5 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF5 = new BriraLin.Controls.DropdownButton();
            this.shadowBoxF4 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF4 = new BriraLin.Controls.DropdownButton();
            this.shadowBoxF3 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF3 = new BriraLin.Controls.DropdownButton();
            this.labelSettings = new System.Windows.Forms.Label();
            this.dialogPanelPreview = new BriraLin.Controls.DialogPanel();
            this.labelPageNumber = new System.Windows.Forms.Label();
            this.scaleTrackBar = new BriraLin.Controls.TrackBarEx();
            this.textBoxScale = new BriraLin.Controls.TextBoxEx();
            this.shadowBox2 = new BriraLin.Controls.ShadowBox();
            this.F4ButtonR = new BriraLin.Controls.SharpButton();
            this.F3RShadowBox = new BriraLin.Controls.ShadowBox();
            this.F3ButtonR = new BriraLin.Controls.SharpButton();
            this.labelOfPages = new BriraLin.Controls.SimpleLabel();
            this.textBoxPages = new BriraLin.Controls.TextBoxEx();
            this.F2RShadowBox = new BriraLin.Controls.ShadowBox();
            this.F2ButtonR = new BriraLin.Controls.SharpButton();
            this.F1RShadowBox = new BriraLin.Controls.ShadowBox();
            this.F1ButtonR = new BriraLin.Controls.SharpButton();
            this.ESCButtonRBox = new BriraLin.Controls.ShadowBox();
            this.ESCButtonR = new BriraLin.Controls.SharpButton();
            this.zoomToPagePanel = new BriraLin.Controls.ShadowBox();
            this.ZoomToPageButton = new BriraLin.Controls.WideButton();
            this.docViewPanel = new BriraLin.Controls.DialogPanel();
            this.docPagesViewer = new BriraLin.Controls.DocPagesViewer();
            this.ScrollBarExHor = new BriraLin.Controls.ScrollBarEx();
            this.ScrollBarExVert = new BriraLin.Controls.ScrollBarEx();
            this.shadowBox3 = new BriraLin.Controls.ShadowBox();
            this.EnterButton = new BriraLin.Controls.SharpButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.shadowBox10 = new BriraLin.Controls.ShadowBox();
            this.ZoomButton = new BriraLin.Controls.WideButton();
            this.BackPanel.SuspendLayout();
            this.dialogPanelLeft.SuspendLayout();
            this.shadowBox10.SuspendLayout();
            this.shadowBox6.SuspendLayout();
            this.shadowBox1.SuspendLayout();
            this.shadowBox9.SuspendLayout();
            this.shadowBox8.SuspendLayout();
            this.shadowBox7.SuspendLayout();
            this.zoomLevelsPanel.SuspendLayout();
            this.zoomLevel5Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel5Label)).BeginInit();
            this.zoomLevel4Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel4Label)).BeginInit();
            this.zoomLevel3Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel3Label)).BeginInit();
            this.zoomLevel2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel2Label)).BeginInit();
            this.zoomLevel1Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel1Label)).BeginInit();
            this.F7ShadowBoxL.SuspendLayout();
            this.shadowBox5.SuspendLayout();
            this.shadowBox4.SuspendLayout();
            this.F12ButtonLBox.SuspendLayout();
            this.shadowBoxF5.SuspendLayout();
            this.shadowBoxF4.SuspendLayout();
            this.shadowBoxF3.SuspendLayout();
            this.dialogPanelPreview.SuspendLayout();
            this.shadowBox2.SuspendLayout();
            this.F3RShadowBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelOfPages)).BeginInit();
            this.F2RShadowBox.SuspendLayout();
            this.F1RShadowBox.SuspendLayout();
            this.ESCButtonRBox.SuspendLayout();
            this.zoomToPagePanel.SuspendLayout();
            this.docViewPanel.SuspendLayout();
            this.shadowBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Controls.Add(this.dialogPanelPreview);
            this.BackPanel.Controls.Add(this.dialogPanelLeft);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.BackPanel.Size = new System.Drawing.Size(1149, 701);
            // 
            // Caption
            // 
            this.Caption.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.Caption.CaptionText = "Print Preview";
            this.Caption.Size = new System.Drawing.Size(1149, 45);
            // 
            // dialogPanelLeft
            // 
            this.dialogPanelLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(203)));
            this.dialogPanelLeft.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.dialogPanelLeft.BackColorStart = System.Drawing.SystemColors.Control;
            this.dialogPanelLeft.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.dialogPanelLeft.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.dialogPanelLeft.Controls.Add(this.shadowBox10);
            this.dialogPanelLeft.Controls.Add(this.shadowBox6);
            this.dialogPanelLeft.Controls.Add(this.shadowBox1);
            this.dialogPanelLeft.Controls.Add(this.shadowBox9);
            this.dialogPanelLeft.Controls.Add(this.shadowBox8);
            this.dialogPanelLeft.Controls.Add(this.shadowBox7);
            this.dialogPanelLeft.Controls.Add(this.zoomLevelsPanel);
            this.dialogPanelLeft.Controls.Add(this.F7ShadowBoxL);
            this.dialogPanelLeft.Controls.Add(this.shadowBox5);
            this.dialogPanelLeft.Controls.Add(this.shadowBox4);
            this.dialogPanelLeft.Controls.Add(this.labelZoom);
            this.dialogPanelLeft.Controls.Add(this.labelPrinter);
            this.dialogPanelLeft.Controls.Add(this.F12ButtonLBox);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF5);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF4);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF3);
            this.dialogPanelLeft.Controls.Add(this.labelSettings);
            this.dialogPanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dialogPanelLeft.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.dialogPanelLeft.Font = new System.Drawing.Font("Arial", 10F);
            this.dialogPanelLeft.InnerBorderColor = System.Drawing.Color.Black;
            this.dialogPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.dialogPanelLeft.Name = "dialogPanelLeft";
            this.dialogPanelLeft.OuterBorderColor = System.Drawing.Color.Black;
            this.dialogPanelLeft.Padding = new System.Windows.Forms.Padding(0);
            this.dialogPanelLeft.Size = new System.Drawing.Size(454, 701);
            this.dialogPanelLeft.TabIndex = 1;
            this.dialogPanelLeft.Tag = "";
            // 
            // shadowBox6
            // 
            this.shadowBox6.Controls.Add(this.OptionsButton);
            this.shadowBox6.Location = new System.Drawing.Point(26, 88);
            this.shadowBox6.Name = "shadowBox6";
            this.shadowBox6.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox6.ShadowHeight = 10;
            this.shadowBox6.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox6.ShadowOffset")));
            this.shadowBox6.ShadowOn = true;
            this.shadowBox6.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox6.ShadowScale")));
            this.shadowBox6.Size = new System.Drawing.Size(294, 51);
            this.shadowBox6.TabIndex = 73;
            // 
            // OptionsButton
            // 
            this.OptionsButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.OptionsButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.OptionsButton.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.OptionsButton.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.OptionsButton.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.OptionsButton.FKeyText = "F2";
            this.OptionsButton.KeyboardLocked = false;
            this.OptionsButton.LabelText = "Options";
            this.OptionsButton.Location = new System.Drawing.Point(0, 1);
            this.OptionsButton.MouseLocked = false;
            this.OptionsButton.Name = "OptionsButton";
            this.OptionsButton.OuterBorderColor = System.Drawing.Color.SteelBlue;
            this.OptionsButton.Padding = new System.Windows.Forms.Padding(0);
            this.OptionsButton.Size = new System.Drawing.Size(285, 43);
            this.OptionsButton.TabIndex = 54;
            this.OptionsButton.Tag = "F2L";
            this.OptionsButton.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBox1
            // 
            this.shadowBox1.Controls.Add(this.PrintPreviewButton);
            this.shadowBox1.Location = new System.Drawing.Point(26, 37);
            this.shadowBox1.Name = "shadowBox1";
            this.shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox1.ShadowHeight = 10;
            this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
            this.shadowBox1.ShadowOn = true;
            this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
            this.shadowBox1.Size = new System.Drawing.Size(294, 51);
            this.shadowBox1.TabIndex = 72;
            // 
            // PrintPreviewButton
            // 
            this.PrintPreviewButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.PrintPreviewButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.PrintPreviewButton.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.PrintPreviewButton.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.PrintPreviewButton.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.PrintPreviewButton.FKeyText = "F1";
            this.PrintPreviewButton.KeyboardLocked = false;
            this.PrintPreviewButton.LabelText = "Print Preview and Print";
            this.PrintPreviewButton.Location = new System.Drawing.Point(0, 1);
            this.PrintPreviewButton.MouseLocked = false;
            this.PrintPreviewButton.Name = "PrintPreviewButton";
            this.PrintPreviewButton.OuterBorderColor = System.Drawing.Color.SteelBlue;
            this.PrintPreviewButton.Padding = new System.Windows.Forms.Padding(0);
            this.PrintPreviewButton.Size = new System.Drawing.Size(285, 43);
            this.PrintPreviewButton.TabIndex = 54;
            this.PrintPreviewButton.Tag = "F1L";
            this.PrintPreviewButton.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBox9
            // 
            this.shadowBox9.Controls.Add(this.PgDnButton);
            this.shadowBox9.Location = new System.Drawing.Point(198, 633);
            this.shadowBox9.Name = "shadowBox9";
            this.shadowBox9.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox9.ShadowHeight = 10;
            this.shadowBox9.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox9.ShadowOffset")));
            this.shadowBox9.ShadowOn = true;
            this.shadowBox9.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox9.ShadowScale")));
            this.shadowBox9.Size = new System.Drawing.Size(167, 51);
            this.shadowBox9.TabIndex = 71;
            // 
            // PgDnButton
            // 
            this.PgDnButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.PgDnButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.PgDnButton.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.PgDnButton.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.PgDnButton.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.PgDnButton.FKeyText = "PgDn";
            this.PgDnButton.InnerBorderColor = System.Drawing.Color.SteelBlue;
            this.PgDnButton.KeyboardLocked = false;
            this.PgDnButton.LabelText = "Next Page";
            this.PgDnButton.Location = new System.Drawing.Point(0, 1);
            this.PgDnButton.MouseLocked = false;
            this.PgDnButton.Name = "PgDnButton";
            this.PgDnButton.OuterBorderColor = System.Drawing.Color.SteelBlue;
            this.PgDnButton.Padding = new System.Windows.Forms.Padding(0);
            this.PgDnButton.Size = new System.Drawing.Size(160, 43);
            this.PgDnButton.TabIndex = 54;
            this.PgDnButton.Tag = "FPgDnL";
            this.PgDnButton.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBox8
            // 
            this.shadowBox8.Controls.Add(this.PgUpButton);
            this.shadowBox8.Location = new System.Drawing.Point(198, 580);
            this.shadowBox8.Name = "shadowBox8";
            this.shadowBox8.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox8.ShadowHeight = 10;
            this.shadowBox8.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox8.ShadowOffset")));
            this.shadowBox8.ShadowOn = true;
            this.shadowBox8.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox8.ShadowScale")));
            this.shadowBox8.Size = new System.Drawing.Size(167, 51);
            this.shadowBox8.TabIndex = 70;
            // 
            // PgUpButton
            // 
            this.PgUpButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.PgUpButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.PgUpButton.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.PgUpButton.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.PgUpButton.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.PgUpButton.FKeyText = "PgUp";
            this.PgUpButton.InnerBorderColor = System.Drawing.Color.SteelBlue;
            this.PgUpButton.KeyboardLocked = false;
            this.PgUpButton.LabelText = "Previous Page";
            this.PgUpButton.Location = new System.Drawing.Point(0, 1);
            this.PgUpButton.MouseLocked = false;
            this.PgUpButton.Name = "PgUpButton";
            this.PgUpButton.OuterBorderColor = System.Drawing.Color.SteelBlue;
            this.PgUpButton.Padding = new System.Windows.Forms.Padding(0);
            this.PgUpButton.Size = new System.Drawing.Size(160, 43);
            this.PgUpButton.TabIndex = 54;
            this.PgUpButton.Tag = "FPgUpL";
            this.PgUpButton.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBox7
            // 
            this.shadowBox7.Controls.Add(this.ShrinkButton);
            this.shadowBox7.Location = new System.Drawing.Point(26, 580);
            this.shadowBox7.Name = "shadowBox7";
            this.shadowBox7.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox7.ShadowHeight = 10;
            this.shadowBox7.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox7.ShadowOffset")));
            this.shadowBox7.ShadowOn = true;
            this.shadowBox7.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox7.ShadowScale")));
            this.shadowBox7.Size = new System.Drawing.Size(167, 51);
            this.shadowBox7.TabIndex = 69;
            // 
            // ShrinkButton
            // 
            this.ShrinkButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ShrinkButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.ShrinkButton.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.ShrinkButton.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.ShrinkButton.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ShrinkButton.FKeyText = "F10";
            this.ShrinkButton.KeyboardLocked = false;
            this.ShrinkButton.LabelText = "Shrink\r\nOne Page";
            this.ShrinkButton.Location = new System.Drawing.Point(0, 1);
            this.ShrinkButton.MouseLocked = false;
            this.ShrinkButton.Name = "ShrinkButton";
            this.ShrinkButton.OuterBorderColor = System.Drawing.Color.SteelBlue;
            this.ShrinkButton.Padding = new System.Windows.Forms.Padding(0);
            this.ShrinkButton.Size = new System.Drawing.Size(160, 43);
            this.ShrinkButton.TabIndex = 54;
            this.ShrinkButton.Tag = "F10L";
            this.ShrinkButton.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // zoomLevelsPanel
            // 
            this.zoomLevelsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.zoomLevelsPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevelsPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevelsPanel.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.zoomLevelsPanel.Controls.Add(this.zoomLevel5Panel);
            this.zoomLevelsPanel.Controls.Add(this.zoomLevel4Panel);
            this.zoomLevelsPanel.Controls.Add(this.zoomLevel3Panel);
            this.zoomLevelsPanel.Controls.Add(this.zoomLevel2Panel);
            this.zoomLevelsPanel.Controls.Add(this.zoomLevel1Panel);
            this.zoomLevelsPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevelsPanel.Location = new System.Drawing.Point(102, 452);
            this.zoomLevelsPanel.Name = "zoomLevelsPanel";
            this.zoomLevelsPanel.Padding = new System.Windows.Forms.Padding(0);
            this.zoomLevelsPanel.Size = new System.Drawing.Size(302, 45);
            this.zoomLevelsPanel.TabIndex = 68;
            // 
            // zoomLevel5Panel
            // 
            this.zoomLevel5Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel5Panel.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel5Panel.Controls.Add(this.zoomLevel5Label);
            this.zoomLevel5Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomLevel5Panel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel5Panel.Location = new System.Drawing.Point(241, 1);
            this.zoomLevel5Panel.Name = "zoomLevel5Panel";
            this.zoomLevel5Panel.Size = new System.Drawing.Size(60, 43);
            this.zoomLevel5Panel.TabIndex = 4;
            // 
            // zoomLevel5Label
            // 
            this.zoomLevel5Label.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel5Label.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel5Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomLevel5Label.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel5Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.zoomLevel5Label.LayoutLocked = false;
            this.zoomLevel5Label.Location = new System.Drawing.Point(0, 0);
            this.zoomLevel5Label.Name = "zoomLevel5Label";
            this.zoomLevel5Label.Size = new System.Drawing.Size(60, 43);
            this.zoomLevel5Label.TabIndex = 1;
            this.zoomLevel5Label.Tag = "5";
            this.zoomLevel5Label.Text = "70%";
            this.zoomLevel5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.zoomLevel5Label.TransparencyLocked = false;
            this.zoomLevel5Label.Click += new System.EventHandler(this.ZoomLevelsClick);
            // 
            // zoomLevel4Panel
            // 
            this.zoomLevel4Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel4Panel.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel4Panel.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.zoomLevel4Panel.Controls.Add(this.zoomLevel4Label);
            this.zoomLevel4Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.zoomLevel4Panel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel4Panel.Location = new System.Drawing.Point(181, 1);
            this.zoomLevel4Panel.Name = "zoomLevel4Panel";
            this.zoomLevel4Panel.Padding = new System.Windows.Forms.Padding(0);
            this.zoomLevel4Panel.Size = new System.Drawing.Size(60, 43);
            this.zoomLevel4Panel.TabIndex = 3;
            // 
            // zoomLevel4Label
            // 
            this.zoomLevel4Label.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel4Label.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel4Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomLevel4Label.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel4Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.zoomLevel4Label.LayoutLocked = false;
            this.zoomLevel4Label.Location = new System.Drawing.Point(0, 0);
            this.zoomLevel4Label.Name = "zoomLevel4Label";
            this.zoomLevel4Label.Size = new System.Drawing.Size(59, 43);
            this.zoomLevel4Label.TabIndex = 1;
            this.zoomLevel4Label.Tag = "4";
            this.zoomLevel4Label.Text = "Page\r\nWidth";
            this.zoomLevel4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.zoomLevel4Label.TransparencyLocked = false;
            this.zoomLevel4Label.Click += new System.EventHandler(this.ZoomLevelsClick);
            // 
            // zoomLevel3Panel
            // 
            this.zoomLevel3Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel3Panel.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel3Panel.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.zoomLevel3Panel.Controls.Add(this.zoomLevel3Label);
            this.zoomLevel3Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.zoomLevel3Panel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel3Panel.Location = new System.Drawing.Point(121, 1);
            this.zoomLevel3Panel.Name = "zoomLevel3Panel";
            this.zoomLevel3Panel.Padding = new System.Windows.Forms.Padding(0);
            this.zoomLevel3Panel.Size = new System.Drawing.Size(60, 43);
            this.zoomLevel3Panel.TabIndex = 2;
            // 
            // zoomLevel3Label
            // 
            this.zoomLevel3Label.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel3Label.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel3Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomLevel3Label.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel3Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.zoomLevel3Label.LayoutLocked = false;
            this.zoomLevel3Label.Location = new System.Drawing.Point(0, 0);
            this.zoomLevel3Label.Name = "zoomLevel3Label";
            this.zoomLevel3Label.Size = new System.Drawing.Size(59, 43);
            this.zoomLevel3Label.TabIndex = 1;
            this.zoomLevel3Label.Tag = "3";
            this.zoomLevel3Label.Text = "Multiple\r\nPages";
            this.zoomLevel3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.zoomLevel3Label.TransparencyLocked = false;
            this.zoomLevel3Label.Click += new System.EventHandler(this.ZoomLevelsClick);
            // 
            // zoomLevel2Panel
            // 
            this.zoomLevel2Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel2Panel.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel2Panel.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.zoomLevel2Panel.Controls.Add(this.zoomLevel2Label);
            this.zoomLevel2Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.zoomLevel2Panel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel2Panel.Location = new System.Drawing.Point(61, 1);
            this.zoomLevel2Panel.Name = "zoomLevel2Panel";
            this.zoomLevel2Panel.Padding = new System.Windows.Forms.Padding(0);
            this.zoomLevel2Panel.Size = new System.Drawing.Size(60, 43);
            this.zoomLevel2Panel.TabIndex = 1;
            // 
            // zoomLevel2Label
            // 
            this.zoomLevel2Label.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel2Label.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomLevel2Label.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel2Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.zoomLevel2Label.LayoutLocked = false;
            this.zoomLevel2Label.Location = new System.Drawing.Point(0, 0);
            this.zoomLevel2Label.Name = "zoomLevel2Label";
            this.zoomLevel2Label.Size = new System.Drawing.Size(59, 43);
            this.zoomLevel2Label.TabIndex = 1;
            this.zoomLevel2Label.Tag = "2";
            this.zoomLevel2Label.Text = "One\r\nPage";
            this.zoomLevel2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.zoomLevel2Label.TransparencyLocked = false;
            this.zoomLevel2Label.Click += new System.EventHandler(this.ZoomLevelsClick);
            // 
            // zoomLevel1Panel
            // 
            this.zoomLevel1Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel1Panel.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel1Panel.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.zoomLevel1Panel.Controls.Add(this.zoomLevel1Label);
            this.zoomLevel1Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.zoomLevel1Panel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel1Panel.Location = new System.Drawing.Point(1, 1);
            this.zoomLevel1Panel.Name = "zoomLevel1Panel";
            this.zoomLevel1Panel.Padding = new System.Windows.Forms.Padding(0);
            this.zoomLevel1Panel.Size = new System.Drawing.Size(60, 43);
            this.zoomLevel1Panel.TabIndex = 0;
            // 
            // zoomLevel1Label
            // 
            this.zoomLevel1Label.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.zoomLevel1Label.BackColorStart = System.Drawing.SystemColors.Control;
            this.zoomLevel1Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomLevel1Label.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.zoomLevel1Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.zoomLevel1Label.LayoutLocked = false;
            this.zoomLevel1Label.Location = new System.Drawing.Point(0, 0);
            this.zoomLevel1Label.Name = "zoomLevel1Label";
            this.zoomLevel1Label.Size = new System.Drawing.Size(59, 43);
            this.zoomLevel1Label.TabIndex = 0;
            this.zoomLevel1Label.Tag = "1";
            this.zoomLevel1Label.Text = "100%";
            this.zoomLevel1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.zoomLevel1Label.TransparencyLocked = false;
            this.zoomLevel1Label.Click += new System.EventHandler(this.ZoomLevelsClick);
            // 
            // F7ShadowBoxL
            // 
            this.F7ShadowBoxL.Controls.Add(this.F7ButtonL);
            this.F7ShadowBoxL.Location = new System.Drawing.Point(26, 433);
            this.F7ShadowBoxL.Name = "F7ShadowBoxL";
            this.F7ShadowBoxL.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F7ShadowBoxL.ShadowHeight = 10;
            this.F7ShadowBoxL.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7ShadowBoxL.ShadowOffset")));
            this.F7ShadowBoxL.ShadowOn = true;
            this.F7ShadowBoxL.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7ShadowBoxL.ShadowScale")));
            this.F7ShadowBoxL.Size = new System.Drawing.Size(73, 86);
            this.F7ShadowBoxL.TabIndex = 67;
            this.F7ShadowBoxL.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(this.F7ShadowBoxL_OnBeforePaint);
            // 
            // F7ButtonL
            // 
            this.F7ButtonL.BackColor = System.Drawing.Color.Transparent;
            this.F7ButtonL.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
            0F,
            1F};
            this.F7ButtonL.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
            0F,
            1F};
            this.F7ButtonL.ColorHoverFillBlend = cBlendItems2;
            this.F7ButtonL.DesignerSelected = false;
            this.F7ButtonL.FillTypeAngle = 0F;
            this.F7ButtonL.ImageIndex = 0;
            this.F7ButtonL.Location = new System.Drawing.Point(15, 21);
            this.F7ButtonL.Name = "F7ButtonL";
            this.F7ButtonL.Size = new System.Drawing.Size(50, 40);
            this.F7ButtonL.TabIndex = 0;
            this.F7ButtonL.Tag = "F7L";
            this.F7ButtonL.Text = "F7";
            this.F7ButtonL.TextMargin = new System.Windows.Forms.Padding(3);
            this.F7ButtonL.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.F7ButtonL_ClickButtonArea);
            // 
            // shadowBox5
            // 
            this.shadowBox5.Controls.Add(this.MagnifierButton);
            this.shadowBox5.Location = new System.Drawing.Point(198, 529);
            this.shadowBox5.Name = "shadowBox5";
            this.shadowBox5.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox5.ShadowHeight = 10;
            this.shadowBox5.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox5.ShadowOffset")));
            this.shadowBox5.ShadowOn = true;
            this.shadowBox5.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox5.ShadowScale")));
            this.shadowBox5.Size = new System.Drawing.Size(167, 50);
            this.shadowBox5.TabIndex = 66;
            // 
            // MagnifierButton
            // 
            this.MagnifierButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.MagnifierButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.MagnifierButton.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.MagnifierButton.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.MagnifierButton.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.MagnifierButton.FKeyText = "F9";
            this.MagnifierButton.KeyboardLocked = false;
            this.MagnifierButton.LabelText = "Magnifier";
            this.MagnifierButton.Location = new System.Drawing.Point(0, 0);
            this.MagnifierButton.MouseLocked = false;
            this.MagnifierButton.Name = "MagnifierButton";
            this.MagnifierButton.Padding = new System.Windows.Forms.Padding(0);
            this.MagnifierButton.Size = new System.Drawing.Size(160, 43);
            this.MagnifierButton.TabIndex = 64;
            this.MagnifierButton.Tag = "F9L";
            this.MagnifierButton.OnCheckedChanged += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBox4
            // 
            this.shadowBox4.Controls.Add(this.ShowRulerButton);
            this.shadowBox4.Location = new System.Drawing.Point(26, 529);
            this.shadowBox4.Name = "shadowBox4";
            this.shadowBox4.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox4.ShadowHeight = 10;
            this.shadowBox4.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox4.ShadowOffset")));
            this.shadowBox4.ShadowOn = true;
            this.shadowBox4.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox4.ShadowScale")));
            this.shadowBox4.Size = new System.Drawing.Size(167, 50);
            this.shadowBox4.TabIndex = 65;
            // 
            // ShowRulerButton
            // 
            this.ShowRulerButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ShowRulerButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.ShowRulerButton.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.ShowRulerButton.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.ShowRulerButton.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ShowRulerButton.FKeyText = "F8";
            this.ShowRulerButton.KeyboardLocked = false;
            this.ShowRulerButton.LabelText = "Show Ruler";
            this.ShowRulerButton.Location = new System.Drawing.Point(0, 0);
            this.ShowRulerButton.MouseLocked = false;
            this.ShowRulerButton.Name = "ShowRulerButton";
            this.ShowRulerButton.Padding = new System.Windows.Forms.Padding(0);
            this.ShowRulerButton.Size = new System.Drawing.Size(160, 43);
            this.ShowRulerButton.TabIndex = 64;
            this.ShowRulerButton.Tag = "F8L";
            this.ShowRulerButton.OnCheckedChanged += new System.EventHandler(this.CommonButtonClick);
            // 
            // labelZoom
            // 
            this.labelZoom.AutoSize = true;
            this.labelZoom.Location = new System.Drawing.Point(26, 346);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(43, 16);
            this.labelZoom.TabIndex = 63;
            this.labelZoom.Text = "Zoom";
            // 
            // labelPrinter
            // 
            this.labelPrinter.AutoSize = true;
            this.labelPrinter.Location = new System.Drawing.Point(26, 15);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(37, 16);
            this.labelPrinter.TabIndex = 62;
            this.labelPrinter.Text = "Print";
            // 
            // F12ButtonLBox
            // 
            this.F12ButtonLBox.Controls.Add(this.F12ButtonL);
            this.F12ButtonLBox.Location = new System.Drawing.Point(378, 633);
            this.F12ButtonLBox.Name = "F12ButtonLBox";
            this.F12ButtonLBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F12ButtonLBox.ShadowHeight = 10;
            this.F12ButtonLBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F12ButtonLBox.ShadowOffset")));
            this.F12ButtonLBox.ShadowOn = true;
            this.F12ButtonLBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F12ButtonLBox.ShadowScale")));
            this.F12ButtonLBox.Size = new System.Drawing.Size(57, 48);
            this.F12ButtonLBox.TabIndex = 60;
            // 
            // F12ButtonL
            // 
            this.F12ButtonL.BackColor = System.Drawing.Color.Transparent;
            this.F12ButtonL.BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {
            0F,
            1F};
            this.F12ButtonL.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {
            0F,
            1F};
            this.F12ButtonL.ColorHoverFillBlend = cBlendItems4;
            this.F12ButtonL.DesignerSelected = false;
            this.F12ButtonL.FillTypeAngle = 0F;
            this.F12ButtonL.ImageIndex = 0;
            this.F12ButtonL.Location = new System.Drawing.Point(1, 1);
            this.F12ButtonL.Name = "F12ButtonL";
            this.F12ButtonL.Shape = BriraLin.Controls.ButtonBase.eShape.RightTop;
            this.F12ButtonL.Size = new System.Drawing.Size(50, 40);
            this.F12ButtonL.TabIndex = 0;
            this.F12ButtonL.Tag = "F12L";
            this.F12ButtonL.Text = "F12";
            this.F12ButtonL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F12ButtonL.TextMargin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.F12ButtonL.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // shadowBoxF5
            // 
            this.shadowBoxF5.Controls.Add(this.ddButtonF5);
            this.shadowBoxF5.Location = new System.Drawing.Point(29, 277);
            this.shadowBoxF5.Name = "shadowBoxF5";
            this.shadowBoxF5.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBoxF5.ShadowHeight = 10;
            this.shadowBoxF5.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF5.ShadowOffset")));
            this.shadowBoxF5.ShadowOn = true;
            this.shadowBoxF5.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF5.ShadowScale")));
            this.shadowBoxF5.Size = new System.Drawing.Size(294, 49);
            this.shadowBoxF5.TabIndex = 55;
            // 
            // ddButtonF5
            // 
            this.ddButtonF5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF5.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF5.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.ddButtonF5.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.ddButtonF5.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF5.FButtonText = "F5";
            this.ddButtonF5.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ddButtonF5.KeyboardLocked = false;
            this.ddButtonF5.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF5.MouseLocked = false;
            this.ddButtonF5.Name = "ddButtonF5";
            this.ddButtonF5.Padding = new System.Windows.Forms.Padding(0);
            this.ddButtonF5.Size = new System.Drawing.Size(285, 43);
            this.ddButtonF5.TabIndex = 53;
            this.ddButtonF5.Tag = "F5L";
            this.ddButtonF5.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBoxF4
            // 
            this.shadowBoxF4.Controls.Add(this.ddButtonF4);
            this.shadowBoxF4.Location = new System.Drawing.Point(29, 228);
            this.shadowBoxF4.Name = "shadowBoxF4";
            this.shadowBoxF4.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBoxF4.ShadowHeight = 10;
            this.shadowBoxF4.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF4.ShadowOffset")));
            this.shadowBoxF4.ShadowOn = true;
            this.shadowBoxF4.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF4.ShadowScale")));
            this.shadowBoxF4.Size = new System.Drawing.Size(294, 49);
            this.shadowBoxF4.TabIndex = 55;
            // 
            // ddButtonF4
            // 
            this.ddButtonF4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF4.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF4.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.ddButtonF4.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.ddButtonF4.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF4.FButtonText = "F4";
            this.ddButtonF4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ddButtonF4.KeyboardLocked = false;
            this.ddButtonF4.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF4.MouseLocked = false;
            this.ddButtonF4.Name = "ddButtonF4";
            this.ddButtonF4.Padding = new System.Windows.Forms.Padding(0);
            this.ddButtonF4.Size = new System.Drawing.Size(285, 43);
            this.ddButtonF4.TabIndex = 53;
            this.ddButtonF4.Tag = "F4L";
            this.ddButtonF4.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBoxF3
            // 
            this.shadowBoxF3.Controls.Add(this.ddButtonF3);
            this.shadowBoxF3.Location = new System.Drawing.Point(29, 179);
            this.shadowBoxF3.Name = "shadowBoxF3";
            this.shadowBoxF3.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBoxF3.ShadowHeight = 10;
            this.shadowBoxF3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF3.ShadowOffset")));
            this.shadowBoxF3.ShadowOn = true;
            this.shadowBoxF3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF3.ShadowScale")));
            this.shadowBoxF3.Size = new System.Drawing.Size(294, 49);
            this.shadowBoxF3.TabIndex = 55;
            // 
            // ddButtonF3
            // 
            this.ddButtonF3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF3.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF3.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.ddButtonF3.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.ddButtonF3.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF3.FButtonText = "F3";
            this.ddButtonF3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ddButtonF3.KeyboardLocked = false;
            this.ddButtonF3.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF3.MouseLocked = false;
            this.ddButtonF3.Name = "ddButtonF3";
            this.ddButtonF3.Padding = new System.Windows.Forms.Padding(0);
            this.ddButtonF3.Size = new System.Drawing.Size(285, 43);
            this.ddButtonF3.TabIndex = 53;
            this.ddButtonF3.Tag = "F3L";
            this.ddButtonF3.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // labelSettings
            // 
            this.labelSettings.AutoSize = true;
            this.labelSettings.Location = new System.Drawing.Point(26, 157);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Size = new System.Drawing.Size(82, 16);
            this.labelSettings.TabIndex = 61;
            this.labelSettings.Text = "Page Setup";
            // 
            // dialogPanelPreview
            // 
            this.dialogPanelPreview.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(217)), ((System.Byte)(217)));
            this.dialogPanelPreview.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.dialogPanelPreview.BackColorStart = System.Drawing.SystemColors.Control;
            this.dialogPanelPreview.Controls.Add(this.labelPageNumber);
            this.dialogPanelPreview.Controls.Add(this.scaleTrackBar);
            this.dialogPanelPreview.Controls.Add(this.textBoxScale);
            this.dialogPanelPreview.Controls.Add(this.shadowBox2);
            this.dialogPanelPreview.Controls.Add(this.F3RShadowBox);
            this.dialogPanelPreview.Controls.Add(this.labelOfPages);
            this.dialogPanelPreview.Controls.Add(this.textBoxPages);
            this.dialogPanelPreview.Controls.Add(this.F2RShadowBox);
            this.dialogPanelPreview.Controls.Add(this.F1RShadowBox);
            this.dialogPanelPreview.Controls.Add(this.ESCButtonRBox);
            this.dialogPanelPreview.Controls.Add(this.zoomToPagePanel);
            this.dialogPanelPreview.Controls.Add(this.docViewPanel);
            this.dialogPanelPreview.Controls.Add(this.shadowBox3);
            this.dialogPanelPreview.Controls.Add(this.ScrollBarExHor);
            this.dialogPanelPreview.Controls.Add(this.panel1);
            this.dialogPanelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogPanelPreview.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.dialogPanelPreview.Font = new System.Drawing.Font("Arial", 10F);
            this.dialogPanelPreview.Location = new System.Drawing.Point(454, 0);
            this.dialogPanelPreview.Name = "dialogPanelPreview";
            this.dialogPanelPreview.Size = new System.Drawing.Size(695, 701);
            this.dialogPanelPreview.TabIndex = 2;
            this.dialogPanelPreview.Tag = "";
            // 
            // labelPageNumber
            // 
            this.labelPageNumber.AutoSize = true;
            this.labelPageNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelPageNumber.Location = new System.Drawing.Point(35, 561);
            this.labelPageNumber.Name = "labelPageNumber";
            this.labelPageNumber.Size = new System.Drawing.Size(94, 16);
            this.labelPageNumber.TabIndex = 73;
            this.labelPageNumber.Text = "Page Number";
            // 
            // scaleTrackBar
            // 
            this.scaleTrackBar.BrushDirection = global::System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.scaleTrackBar.BrushStyle = BriraLin.Controls.TrackBarEx.eBrushStyle.Solid;
            colorPack1.Border = System.Drawing.Color.CornflowerBlue;
            colorPack1.BorderSize = 1;
            colorPack1.Face = System.Drawing.Color.DarkSlateBlue;
            colorPack1.Highlight = System.Drawing.Color.AliceBlue;
            this.scaleTrackBar.ColorHover = colorPack1;
            colorPack2.Border = System.Drawing.Color.SteelBlue;
            colorPack2.BorderSize = 1;
            colorPack2.Face = System.Drawing.SystemColors.ControlDark;
            colorPack2.Highlight = System.Drawing.SystemColors.Control;
            this.scaleTrackBar.ColorUp = colorPack2;
            this.scaleTrackBar.FloatValue = false;
            this.scaleTrackBar.Label = null;
            this.scaleTrackBar.Location = new System.Drawing.Point(284, 598);
            this.scaleTrackBar.MaxValue = 500F;
            this.scaleTrackBar.MinValue = 10F;
            this.scaleTrackBar.Name = "scaleTrackBar";
            this.scaleTrackBar.ShowFocus = false;
            this.scaleTrackBar.Size = new System.Drawing.Size(173, 58);
            colorLinearGradient1.ColorA = System.Drawing.Color.DimGray;
            colorLinearGradient1.ColorB = System.Drawing.Color.DimGray;
            this.scaleTrackBar.SliderColorHigh = colorLinearGradient1;
            colorLinearGradient2.ColorA = System.Drawing.Color.DimGray;
            colorLinearGradient2.ColorB = System.Drawing.Color.DimGray;
            this.scaleTrackBar.SliderColorLow = colorLinearGradient2;
            this.scaleTrackBar.SliderInnerBorderShow = true;
            this.scaleTrackBar.SliderOffset = -18;
            this.scaleTrackBar.SliderShape = BriraLin.Controls.TrackBarEx.eShape.Ellipse;
            this.scaleTrackBar.SliderSize = new System.Drawing.Size(30, 30);
            this.scaleTrackBar.SliderWidthHigh = 3F;
            this.scaleTrackBar.SliderWidthLow = 3F;
            this.scaleTrackBar.SnapToValue = false;
            this.scaleTrackBar.TabIndex = 71;
            this.scaleTrackBar.TickColor = System.Drawing.Color.DimGray;
            this.scaleTrackBar.TickThickness = 3F;
            this.scaleTrackBar.TickType = BriraLin.Controls.TrackBarEx.eTickType.Both;
            this.scaleTrackBar.TickWidth = 21;
            this.scaleTrackBar.UpDownShow = false;
            this.scaleTrackBar.Value = 10F;
            this.scaleTrackBar.ValueAdjusted = 10F;
            this.scaleTrackBar.ValueDivisor = BriraLin.Controls.TrackBarEx.eValueDivisor.No;
            this.scaleTrackBar.ValueStrFormat = null;
            this.scaleTrackBar.Scroll += new BriraLin.Controls.TrackBarEx.ScrollEventHandler(this.scaleTrackBar_Scroll);
            // 
            // textBoxScale
            // 
            this.textBoxScale.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxScale.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxScale.BorderColor = System.Drawing.Color.Black;
            this.textBoxScale.Location = new System.Drawing.Point(227, 623);
            this.textBoxScale.Name = "textBoxScale";
            this.textBoxScale.Padding = new System.Windows.Forms.Padding(2);
            this.textBoxScale.Size = new System.Drawing.Size(54, 25);
            this.textBoxScale.TabIndex = 70;
            this.textBoxScale.Tag = "Scale";
            this.textBoxScale.Text = "10";
            this.textBoxScale.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxScale.TextFont = new System.Drawing.Font("Arial", 9F);
            this.textBoxScale.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxScale.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            this.textBoxScale.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            this.textBoxScale.Enter += new System.EventHandler(this.textBoxScale_Enter);
            // 
            // shadowBox2
            // 
            this.shadowBox2.Controls.Add(this.F4ButtonR);
            this.shadowBox2.Location = new System.Drawing.Point(463, 613);
            this.shadowBox2.Name = "shadowBox2";
            this.shadowBox2.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox2.ShadowHeight = 10;
            this.shadowBox2.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowOffset")));
            this.shadowBox2.ShadowOn = true;
            this.shadowBox2.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowScale")));
            this.shadowBox2.Size = new System.Drawing.Size(54, 48);
            this.shadowBox2.TabIndex = 69;
            // 
            // F4ButtonR
            // 
            this.F4ButtonR.BackColor = System.Drawing.Color.Transparent;
            this.F4ButtonR.BorderDoubleSize = true;
            cBlendItems5.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {
            0F,
            1F};
            this.F4ButtonR.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {
            0F,
            1F};
            this.F4ButtonR.ColorHoverFillBlend = cBlendItems6;
            this.F4ButtonR.DesignerSelected = false;
            this.F4ButtonR.FillTypeAngle = 0F;
            this.F4ButtonR.ImageIndex = 0;
            this.F4ButtonR.Location = new System.Drawing.Point(1, 1);
            this.F4ButtonR.Name = "F4ButtonR";
            this.F4ButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.RightTop;
            this.F4ButtonR.Size = new System.Drawing.Size(45, 40);
            this.F4ButtonR.TabIndex = 0;
            this.F4ButtonR.Tag = "F4R";
            this.F4ButtonR.Text = "F4";
            this.F4ButtonR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4ButtonR.TextMargin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.F4ButtonR.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F3RShadowBox
            // 
            this.F3RShadowBox.Controls.Add(this.F3ButtonR);
            this.F3RShadowBox.Location = new System.Drawing.Point(171, 613);
            this.F3RShadowBox.Name = "F3RShadowBox";
            this.F3RShadowBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F3RShadowBox.ShadowHeight = 10;
            this.F3RShadowBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3RShadowBox.ShadowOffset")));
            this.F3RShadowBox.ShadowOn = true;
            this.F3RShadowBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3RShadowBox.ShadowScale")));
            this.F3RShadowBox.Size = new System.Drawing.Size(55, 49);
            this.F3RShadowBox.TabIndex = 68;
            // 
            // F3ButtonR
            // 
            this.F3ButtonR.BackColor = System.Drawing.Color.Transparent;
            this.F3ButtonR.BorderDoubleSize = true;
            cBlendItems7.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {
            0F,
            1F};
            this.F3ButtonR.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {
            0F,
            1F};
            this.F3ButtonR.ColorHoverFillBlend = cBlendItems8;
            this.F3ButtonR.DesignerSelected = false;
            this.F3ButtonR.FillTypeAngle = 0F;
            this.F3ButtonR.ImageIndex = 0;
            this.F3ButtonR.Location = new System.Drawing.Point(1, 1);
            this.F3ButtonR.Name = "F3ButtonR";
            this.F3ButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.LeftTop;
            this.F3ButtonR.Size = new System.Drawing.Size(45, 40);
            this.F3ButtonR.TabIndex = 0;
            this.F3ButtonR.Tag = "F3R";
            this.F3ButtonR.Text = "F3";
            this.F3ButtonR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F3ButtonR.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.F3ButtonR.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // labelOfPages
            // 
            this.labelOfPages.AutoSize = true;
            this.labelOfPages.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.labelOfPages.BackColorStart = System.Drawing.SystemColors.Control;
            this.labelOfPages.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.labelOfPages.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelOfPages.LayoutLocked = false;
            this.labelOfPages.Location = new System.Drawing.Point(80, 587);
            this.labelOfPages.Name = "labelOfPages";
            this.labelOfPages.Size = new System.Drawing.Size(17, 15);
            this.labelOfPages.TabIndex = 67;
            this.labelOfPages.Text = "of";
            this.labelOfPages.TransparencyLocked = false;
            // 
            // textBoxPages
            // 
            this.textBoxPages.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxPages.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxPages.BorderColor = System.Drawing.Color.Black;
            this.textBoxPages.Location = new System.Drawing.Point(36, 583);
            this.textBoxPages.Name = "textBoxPages";
            this.textBoxPages.Padding = new System.Windows.Forms.Padding(2);
            this.textBoxPages.Size = new System.Drawing.Size(40, 25);
            this.textBoxPages.TabIndex = 66;
            this.textBoxPages.Tag = "Pages";
            this.textBoxPages.Text = "1";
            this.textBoxPages.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxPages.TextFont = new System.Drawing.Font("Arial", 9F);
            this.textBoxPages.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxPages.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            this.textBoxPages.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            this.textBoxPages.Enter += new System.EventHandler(this.textBoxPages_Enter);
            // 
            // F2RShadowBox
            // 
            this.F2RShadowBox.Controls.Add(this.F2ButtonR);
            this.F2RShadowBox.Location = new System.Drawing.Point(83, 613);
            this.F2RShadowBox.Name = "F2RShadowBox";
            this.F2RShadowBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F2RShadowBox.ShadowHeight = 10;
            this.F2RShadowBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2RShadowBox.ShadowOffset")));
            this.F2RShadowBox.ShadowOn = true;
            this.F2RShadowBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2RShadowBox.ShadowScale")));
            this.F2RShadowBox.Size = new System.Drawing.Size(58, 50);
            this.F2RShadowBox.TabIndex = 65;
            // 
            // F2ButtonR
            // 
            this.F2ButtonR.BackColor = System.Drawing.Color.Transparent;
            this.F2ButtonR.BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {
            0F,
            1F};
            this.F2ButtonR.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {
            0F,
            1F};
            this.F2ButtonR.ColorHoverFillBlend = cBlendItems10;
            this.F2ButtonR.DesignerSelected = false;
            this.F2ButtonR.FillTypeAngle = 0F;
            this.F2ButtonR.Font = new System.Drawing.Font("Arial", 10F);
            this.F2ButtonR.ImageIndex = 0;
            this.F2ButtonR.Location = new System.Drawing.Point(4, 1);
            this.F2ButtonR.Name = "F2ButtonR";
            this.F2ButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.RightTop;
            this.F2ButtonR.Size = new System.Drawing.Size(45, 40);
            this.F2ButtonR.TabIndex = 0;
            this.F2ButtonR.Tag = "F2R";
            this.F2ButtonR.Text = "F2";
            this.F2ButtonR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2ButtonR.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.F2ButtonR.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F1RShadowBox
            // 
            this.F1RShadowBox.Controls.Add(this.F1ButtonR);
            this.F1RShadowBox.Location = new System.Drawing.Point(22, 613);
            this.F1RShadowBox.Name = "F1RShadowBox";
            this.F1RShadowBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.F1RShadowBox.ShadowHeight = 10;
            this.F1RShadowBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1RShadowBox.ShadowOffset")));
            this.F1RShadowBox.ShadowOn = true;
            this.F1RShadowBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1RShadowBox.ShadowScale")));
            this.F1RShadowBox.Size = new System.Drawing.Size(58, 50);
            this.F1RShadowBox.TabIndex = 64;
            // 
            // F1ButtonR
            // 
            this.F1ButtonR.BackColor = System.Drawing.Color.Transparent;
            this.F1ButtonR.BorderDoubleSize = true;
            cBlendItems11.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {
            0F,
            1F};
            this.F1ButtonR.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {
            0F,
            1F};
            this.F1ButtonR.ColorHoverFillBlend = cBlendItems12;
            this.F1ButtonR.DesignerSelected = false;
            this.F1ButtonR.FillTypeAngle = 0F;
            this.F1ButtonR.Font = new System.Drawing.Font("Arial", 10F);
            this.F1ButtonR.ImageIndex = 0;
            this.F1ButtonR.Location = new System.Drawing.Point(4, 1);
            this.F1ButtonR.Name = "F1ButtonR";
            this.F1ButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.LeftTop;
            this.F1ButtonR.Size = new System.Drawing.Size(45, 40);
            this.F1ButtonR.TabIndex = 0;
            this.F1ButtonR.Tag = "F1R";
            this.F1ButtonR.Text = "F1";
            this.F1ButtonR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F1ButtonR.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.F1ButtonR.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // ESCButtonRBox
            // 
            this.ESCButtonRBox.Controls.Add(this.ESCButtonR);
            this.ESCButtonRBox.Location = new System.Drawing.Point(22, 20);
            this.ESCButtonRBox.Name = "ESCButtonRBox";
            this.ESCButtonRBox.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.ESCButtonRBox.ShadowHeight = 10;
            this.ESCButtonRBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("ESCButtonRBox.ShadowOffset")));
            this.ESCButtonRBox.ShadowOn = true;
            this.ESCButtonRBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("ESCButtonRBox.ShadowScale")));
            this.ESCButtonRBox.Size = new System.Drawing.Size(60, 49);
            this.ESCButtonRBox.TabIndex = 63;
            // 
            // ESCButtonR
            // 
            this.ESCButtonR.BackColor = System.Drawing.Color.Transparent;
            this.ESCButtonR.BorderDoubleSize = true;
            cBlendItems13.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {
            0F,
            1F};
            this.ESCButtonR.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {
            0F,
            1F};
            this.ESCButtonR.ColorHoverFillBlend = cBlendItems14;
            this.ESCButtonR.DesignerSelected = false;
            this.ESCButtonR.FillTypeAngle = 0F;
            this.ESCButtonR.ImageIndex = 0;
            this.ESCButtonR.Location = new System.Drawing.Point(1, 1);
            this.ESCButtonR.Name = "ESCButtonR";
            this.ESCButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.LeftTop;
            this.ESCButtonR.Size = new System.Drawing.Size(50, 40);
            this.ESCButtonR.TabIndex = 0;
            this.ESCButtonR.Tag = "ESCR";
            this.ESCButtonR.Text = "ESC";
            this.ESCButtonR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ESCButtonR.TextMargin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.ESCButtonR.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // zoomToPagePanel
            // 
            this.zoomToPagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zoomToPagePanel.Controls.Add(this.ZoomToPageButton);
            this.zoomToPagePanel.Location = new System.Drawing.Point(487, 521);
            this.zoomToPagePanel.Name = "zoomToPagePanel";
            this.zoomToPagePanel.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.zoomToPagePanel.ShadowHeight = 10;
            this.zoomToPagePanel.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("zoomToPagePanel.ShadowOffset")));
            this.zoomToPagePanel.ShadowOn = true;
            this.zoomToPagePanel.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("zoomToPagePanel.ShadowScale")));
            this.zoomToPagePanel.Size = new System.Drawing.Size(129, 54);
            this.zoomToPagePanel.TabIndex = 62;
            // 
            // ZoomToPageButton
            // 
            this.ZoomToPageButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ZoomToPageButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.ZoomToPageButton.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.ZoomToPageButton.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.ZoomToPageButton.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ZoomToPageButton.FKeyText = "F5";
            this.ZoomToPageButton.InnerBorderColor = System.Drawing.Color.SteelBlue;
            this.ZoomToPageButton.KeyboardLocked = false;
            this.ZoomToPageButton.LabelText = "Zoom\r\nto\r\nPage";
            this.ZoomToPageButton.Location = new System.Drawing.Point(0, 1);
            this.ZoomToPageButton.MouseLocked = false;
            this.ZoomToPageButton.Name = "ZoomToPageButton";
            this.ZoomToPageButton.OuterBorderColor = System.Drawing.Color.SteelBlue;
            this.ZoomToPageButton.Padding = new System.Windows.Forms.Padding(0);
            this.ZoomToPageButton.Size = new System.Drawing.Size(120, 45);
            this.ZoomToPageButton.TabIndex = 54;
            this.ZoomToPageButton.Tag = "";
            this.ZoomToPageButton.OnFKeyClicked += new System.EventHandler(this.ZoomToPageButton_OnFKeyClicked);
            // 
            // docViewPanel
            // 
            this.docViewPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(217)), ((System.Byte)(217)));
            this.docViewPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.docViewPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.docViewPanel.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.docViewPanel.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.docViewPanel.Controls.Add(this.docPagesViewer);
            this.docViewPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.docViewPanel.InnerBorderColor = System.Drawing.Color.DimGray;
            this.docViewPanel.Location = new System.Drawing.Point(120, 30);
            this.docViewPanel.Name = "docViewPanel";
            this.docViewPanel.OuterBorderColor = System.Drawing.Color.DimGray;
            this.docViewPanel.Padding = new System.Windows.Forms.Padding(0);
            this.docViewPanel.Size = new System.Drawing.Size(490, 490);
            this.docViewPanel.TabIndex = 61;
            this.docViewPanel.Tag = "";
            // 
            // docPagesViewer
            // 
            this.docPagesViewer.BackColor = System.Drawing.SystemColors.Control;
            this.docPagesViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docPagesViewer.HorScrollBar = this.ScrollBarExHor;
            this.docPagesViewer.KeyboardLocked = false;
            this.docPagesViewer.Location = new System.Drawing.Point(2, 2);
            this.docPagesViewer.MouseLocked = false;
            this.docPagesViewer.MouseStillPressed = false;
            this.docPagesViewer.Name = "docPagesViewer";
            this.docPagesViewer.Padding = new System.Windows.Forms.Padding(10);
            this.docPagesViewer.Size = new System.Drawing.Size(486, 486);
            this.docPagesViewer.TabIndex = 53;
            this.docPagesViewer.VertScrollBar = this.ScrollBarExVert;
            this.docPagesViewer.OnBeforePageChanged += new BriraLin.Controls.DocPagesViewer_OnPageChanged(this.docPagesViewer_OnBeforePageChanged);
            this.docPagesViewer.OnPageChanged += new BriraLin.Controls.DocPagesViewer_OnPageChanged(this.docPagesViewer_OnPageChanged);
            this.docPagesViewer.OnBeforePageShow += new BriraLin.Controls.DocPagesViewer_OnBeforePageShow(this.docPagesViewer_OnBeforePageShow);
            // 
            // ScrollBarExHor
            // 
            this.ScrollBarExHor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ScrollBarExHor.Enabled = false;
            this.ScrollBarExHor.Location = new System.Drawing.Point(0, 678);
            this.ScrollBarExHor.Name = "ScrollBarExHor";
            this.ScrollBarExHor.Orientation = BriraLin.Controls.ScrollBarOrientation.Horizontal;
            this.ScrollBarExHor.Size = new System.Drawing.Size(672, 23);
            this.ScrollBarExHor.TabIndex = 57;
            // 
            // ScrollBarExVert
            // 
            this.ScrollBarExVert.Dock = System.Windows.Forms.DockStyle.Right;
            this.ScrollBarExVert.Enabled = false;
            this.ScrollBarExVert.Location = new System.Drawing.Point(0, 0);
            this.ScrollBarExVert.Name = "ScrollBarExVert";
            this.ScrollBarExVert.Size = new System.Drawing.Size(23, 680);
            this.ScrollBarExVert.TabIndex = 54;
            // 
            // shadowBox3
            // 
            this.shadowBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.shadowBox3.Controls.Add(this.EnterButton);
            this.shadowBox3.Location = new System.Drawing.Point(552, 613);
            this.shadowBox3.Name = "shadowBox3";
            this.shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox3.ShadowHeight = 10;
            this.shadowBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowOffset")));
            this.shadowBox3.ShadowOn = true;
            this.shadowBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowScale")));
            this.shadowBox3.Size = new System.Drawing.Size(109, 54);
            this.shadowBox3.TabIndex = 54;
            // 
            // EnterButton
            // 
            this.EnterButton.BorderDoubleSize = true;
            cBlendItems15.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems15.iPoint = new float[] {
            0F,
            1F};
            this.EnterButton.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new System.Drawing.Color[] {
            System.Drawing.SystemColors.ControlDark,
            System.Drawing.SystemColors.ControlLight};
            cBlendItems16.iPoint = new float[] {
            0F,
            1F};
            this.EnterButton.ColorHoverFillBlend = cBlendItems16;
            this.EnterButton.DesignerSelected = false;
            this.EnterButton.FillTypeAngle = 0F;
            this.EnterButton.ImageIndex = 0;
            this.EnterButton.Location = new System.Drawing.Point(4, 1);
            this.EnterButton.Name = "EnterButton";
            this.EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.RightTop;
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
            this.panel1.Controls.Add(this.ScrollBarExVert);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(672, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 21);
            this.panel1.Size = new System.Drawing.Size(23, 701);
            this.panel1.TabIndex = 58;
            // 
            // shadowBox10
            // 
            this.shadowBox10.Controls.Add(this.ZoomButton);
            this.shadowBox10.Location = new System.Drawing.Point(29, 367);
            this.shadowBox10.Name = "shadowBox10";
            this.shadowBox10.ShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.shadowBox10.ShadowHeight = 10;
            this.shadowBox10.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox10.ShadowOffset")));
            this.shadowBox10.ShadowOn = true;
            this.shadowBox10.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox10.ShadowScale")));
            this.shadowBox10.Size = new System.Drawing.Size(294, 51);
            this.shadowBox10.TabIndex = 74;
            // 
            // ZoomButton
            // 
            this.ZoomButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ZoomButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.ZoomButton.BorderAppearance = BriraLin.Common.BorderAppearance.TopRight;
            this.ZoomButton.BorderSize = BriraLin.Common.BorderSize.Thin;
            this.ZoomButton.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ZoomButton.FKeyText = "F6";
            this.ZoomButton.KeyboardLocked = false;
            this.ZoomButton.LabelText = "Zoom";
            this.ZoomButton.Location = new System.Drawing.Point(0, 1);
            this.ZoomButton.MouseLocked = false;
            this.ZoomButton.Name = "ZoomButton";
            this.ZoomButton.OuterBorderColor = System.Drawing.Color.SteelBlue;
            this.ZoomButton.Padding = new System.Windows.Forms.Padding(0);
            this.ZoomButton.Size = new System.Drawing.Size(285, 43);
            this.ZoomButton.TabIndex = 54;
            this.ZoomButton.Tag = "F6L";
            this.ZoomButton.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // PrintPreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CaptionText = "Print Preview";
            this.ClientSize = new System.Drawing.Size(1153, 750);
            this.Name = "PrintPreviewDialog";
            this.Text = "Print Preview";
            this.Load += new System.EventHandler(this.WordPrintDialog_Load);
            this.Shown += new System.EventHandler(this.WordPrintDialog_Shown);
            this.BackPanel.ResumeLayout(false);
            this.dialogPanelLeft.ResumeLayout(false);
            this.dialogPanelLeft.PerformLayout();
            this.shadowBox10.ResumeLayout(false);
            this.shadowBox6.ResumeLayout(false);
            this.shadowBox1.ResumeLayout(false);
            this.shadowBox9.ResumeLayout(false);
            this.shadowBox8.ResumeLayout(false);
            this.shadowBox7.ResumeLayout(false);
            this.zoomLevelsPanel.ResumeLayout(false);
            this.zoomLevel5Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel5Label)).EndInit();
            this.zoomLevel4Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel4Label)).EndInit();
            this.zoomLevel3Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel3Label)).EndInit();
            this.zoomLevel2Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel2Label)).EndInit();
            this.zoomLevel1Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zoomLevel1Label)).EndInit();
            this.F7ShadowBoxL.ResumeLayout(false);
            this.shadowBox5.ResumeLayout(false);
            this.shadowBox4.ResumeLayout(false);
            this.F12ButtonLBox.ResumeLayout(false);
            this.shadowBoxF5.ResumeLayout(false);
            this.shadowBoxF4.ResumeLayout(false);
            this.shadowBoxF3.ResumeLayout(false);
            this.dialogPanelPreview.ResumeLayout(false);
            this.dialogPanelPreview.PerformLayout();
            this.shadowBox2.ResumeLayout(false);
            this.F3RShadowBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelOfPages)).EndInit();
            this.F2RShadowBox.ResumeLayout(false);
            this.F1RShadowBox.ResumeLayout(false);
            this.ESCButtonRBox.ResumeLayout(false);
            this.zoomToPagePanel.ResumeLayout(false);
            this.docViewPanel.ResumeLayout(false);
            this.shadowBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }


        #endregion
    }
}
