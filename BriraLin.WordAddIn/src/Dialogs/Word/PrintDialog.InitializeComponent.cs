using System;
using System.Drawing;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Word;
using BriraLin.Controls;
using ApplicationClass = Microsoft.Office.Interop.Word.ApplicationClass;
using BriraLin.MVP;
namespace BriraLin.Dialogs.Word
{
    internal partial class PrintDialog : MyFormBase<PrintModel>, IPrintView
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
            BriraLin.Controls.cBlendItems cBlendItems5 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems6 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.ColorPack colorPack1 = new BriraLin.Controls.ColorPack();
            BriraLin.Controls.ColorPack colorPack2 = new BriraLin.Controls.ColorPack();
            BriraLin.Controls.ColorLinearGradient colorLinearGradient1 = new BriraLin.Controls.ColorLinearGradient();
            BriraLin.Controls.ColorLinearGradient colorLinearGradient2 = new BriraLin.Controls.ColorLinearGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintDialog));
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
            this.dialogPanelLeft = new BriraLin.Controls.DialogPanel();
            this.textBoxCopies = new BriraLin.Controls.TextBoxEx();
            this.F1LShadowBox = new BriraLin.Controls.ShadowBox();
            this.F1ButtonL = new BriraLin.Controls.SharpButton();
            this.F2LShadowBox = new BriraLin.Controls.ShadowBox();
            this.F2ButtonL = new BriraLin.Controls.SharpButton();
            this.labelPrinter = new System.Windows.Forms.Label();
            this.labelSettings = new System.Windows.Forms.Label();
            this.F12ButtonLBox = new BriraLin.Controls.ShadowBox();
            this.F12ButtonL = new BriraLin.Controls.SharpButton();
            this.shadowBoxF11 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF11 = new BriraLin.Controls.DropdownButton();
            this.shadowBoxF10 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF10 = new BriraLin.Controls.DropdownButton();
            this.shadowBoxF9 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF9 = new BriraLin.Controls.DropdownButton();
            this.shadowBoxF8 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF8 = new BriraLin.Controls.DropdownButton();
            this.shadowBoxF7 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF7 = new BriraLin.Controls.DropdownButton();
            this.shadowBoxF6 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF6 = new BriraLin.Controls.DropdownButton();
            this.shadowBoxF5 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF5 = new BriraLin.Controls.WideTextBox();
            this.shadowBoxF4 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF4 = new BriraLin.Controls.DropdownButton();
            this.shadowBoxF3 = new BriraLin.Controls.ShadowBox();
            this.ddButtonF3 = new BriraLin.Controls.DropdownButton();
            this.dialogPanelPreview = new BriraLin.Controls.DialogPanel();
            this.labelPageNumber = new System.Windows.Forms.Label();
            this.scaleTrackBar = new BriraLin.Controls.TrackBarEx();
            this.textBoxScale = new BriraLin.Controls.TextBoxEx();
            this.shadowBox2 = new BriraLin.Controls.ShadowBox();
            this.F4ButtonR = new BriraLin.Controls.SharpButton();
            this.shadowBox1 = new BriraLin.Controls.ShadowBox();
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
            this.BackPanel.SuspendLayout();
            this.dialogPanelLeft.SuspendLayout();
            this.F1LShadowBox.SuspendLayout();
            this.F2LShadowBox.SuspendLayout();
            this.F12ButtonLBox.SuspendLayout();
            this.shadowBoxF11.SuspendLayout();
            this.shadowBoxF10.SuspendLayout();
            this.shadowBoxF9.SuspendLayout();
            this.shadowBoxF8.SuspendLayout();
            this.shadowBoxF7.SuspendLayout();
            this.shadowBoxF6.SuspendLayout();
            this.shadowBoxF5.SuspendLayout();
            this.shadowBoxF4.SuspendLayout();
            this.shadowBoxF3.SuspendLayout();
            this.dialogPanelPreview.SuspendLayout();
            this.shadowBox2.SuspendLayout();
            this.shadowBox1.SuspendLayout();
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
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(996, 701);
            // 
            // Caption
            // 
            this.Caption.CaptionText = "Print";
            this.Caption.Fill.Style = BriraLin.Common.FillStyle.None;
            this.Caption.Size = new System.Drawing.Size(996, 45);
            // 
            // dialogPanelLeft
            // 
            this.dialogPanelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            this.dialogPanelLeft.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.dialogPanelLeft.BackColorStart = System.Drawing.SystemColors.Control;
            this.dialogPanelLeft.BorderAppearance = BriraLin.Common.BorderAppearance.Right;
            this.dialogPanelLeft.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.dialogPanelLeft.Controls.Add(this.textBoxCopies);
            this.dialogPanelLeft.Controls.Add(this.F1LShadowBox);
            this.dialogPanelLeft.Controls.Add(this.F2LShadowBox);
            this.dialogPanelLeft.Controls.Add(this.labelPrinter);
            this.dialogPanelLeft.Controls.Add(this.labelSettings);
            this.dialogPanelLeft.Controls.Add(this.F12ButtonLBox);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF11);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF10);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF9);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF8);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF7);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF6);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF5);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF4);
            this.dialogPanelLeft.Controls.Add(this.shadowBoxF3);
            this.dialogPanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dialogPanelLeft.Fill.Style = BriraLin.Common.FillStyle.None;
            this.dialogPanelLeft.Font = new System.Drawing.Font("Arial", 10F);
            this.dialogPanelLeft.InnerBorderColor = System.Drawing.Color.Black;
            this.dialogPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.dialogPanelLeft.Name = "dialogPanelLeft";
            this.dialogPanelLeft.OuterBorderColor = System.Drawing.Color.Black;
            this.dialogPanelLeft.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.dialogPanelLeft.Size = new System.Drawing.Size(307, 701);
            this.dialogPanelLeft.TabIndex = 1;
            this.dialogPanelLeft.Tag = "";
            // 
            // textBoxCopies
            // 
            this.textBoxCopies.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxCopies.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxCopies.BorderColor = System.Drawing.Color.Black;
            this.textBoxCopies.LabelText = "Copies:";
            this.textBoxCopies.Location = new System.Drawing.Point(70, 19);
            this.textBoxCopies.Name = "textBoxCopies";
            this.textBoxCopies.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.textBoxCopies.Size = new System.Drawing.Size(98, 25);
            this.textBoxCopies.TabIndex = 65;
            this.textBoxCopies.Tag = "Copies";
            this.textBoxCopies.Text = "1";
            this.textBoxCopies.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxCopies.TextFont = new System.Drawing.Font("Arial", 9F);
            this.textBoxCopies.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxCopies.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            this.textBoxCopies.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            this.textBoxCopies.Enter += new System.EventHandler(this.textBoxCopies_Enter);
            // 
            // F1LShadowBox
            // 
            this.F1LShadowBox.Controls.Add(this.F1ButtonL);
            this.F1LShadowBox.Location = new System.Drawing.Point(88, 49);
            this.F1LShadowBox.Name = "F1LShadowBox";
            this.F1LShadowBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F1LShadowBox.ShadowHeight = 10;
            this.F1LShadowBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1LShadowBox.ShadowOffset")));
            this.F1LShadowBox.ShadowOn = true;
            this.F1LShadowBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1LShadowBox.ShadowScale")));
            this.F1LShadowBox.Size = new System.Drawing.Size(58, 50);
            this.F1LShadowBox.TabIndex = 64;
            // 
            // F1ButtonL
            // 
            this.F1ButtonL.BackColor = System.Drawing.Color.Transparent;
            this.F1ButtonL.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.F1ButtonL.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.F1ButtonL.ColorHoverFillBlend = cBlendItems2;
            this.F1ButtonL.DesignerSelected = false;
            this.F1ButtonL.FillTypeAngle = 0F;
            this.F1ButtonL.Font = new System.Drawing.Font("Arial", 10F);
            this.F1ButtonL.ImageIndex = 0;
            this.F1ButtonL.Location = new System.Drawing.Point(4, 1);
            this.F1ButtonL.Name = "F1ButtonL";
            this.F1ButtonL.Shape = BriraLin.Controls.ButtonBase.eShape.Middle;
            this.F1ButtonL.Size = new System.Drawing.Size(45, 40);
            this.F1ButtonL.TabIndex = 0;
            this.F1ButtonL.Tag = "F1L";
            this.F1ButtonL.Text = "F1";
            this.F1ButtonL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F1ButtonL.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.F1ButtonL.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F2LShadowBox
            // 
            this.F2LShadowBox.Controls.Add(this.F2ButtonL);
            this.F2LShadowBox.Location = new System.Drawing.Point(149, 49);
            this.F2LShadowBox.Name = "F2LShadowBox";
            this.F2LShadowBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F2LShadowBox.ShadowHeight = 10;
            this.F2LShadowBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2LShadowBox.ShadowOffset")));
            this.F2LShadowBox.ShadowOn = true;
            this.F2LShadowBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2LShadowBox.ShadowScale")));
            this.F2LShadowBox.Size = new System.Drawing.Size(58, 50);
            this.F2LShadowBox.TabIndex = 63;
            // 
            // F2ButtonL
            // 
            this.F2ButtonL.BackColor = System.Drawing.Color.Transparent;
            this.F2ButtonL.BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {
        0F,
        1F};
            this.F2ButtonL.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {
        0F,
        1F};
            this.F2ButtonL.ColorHoverFillBlend = cBlendItems4;
            this.F2ButtonL.DesignerSelected = false;
            this.F2ButtonL.FillTypeAngle = 0F;
            this.F2ButtonL.Font = new System.Drawing.Font("Arial", 10F);
            this.F2ButtonL.ImageIndex = 0;
            this.F2ButtonL.Location = new System.Drawing.Point(4, 1);
            this.F2ButtonL.Name = "F2ButtonL";
            this.F2ButtonL.Shape = BriraLin.Controls.ButtonBase.eShape.Right;
            this.F2ButtonL.Size = new System.Drawing.Size(45, 40);
            this.F2ButtonL.TabIndex = 0;
            this.F2ButtonL.Tag = "F2L";
            this.F2ButtonL.Text = "F2";
            this.F2ButtonL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2ButtonL.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.F2ButtonL.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // labelPrinter
            // 
            this.labelPrinter.AutoSize = true;
            this.labelPrinter.Location = new System.Drawing.Point(17, 110);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(50, 16);
            this.labelPrinter.TabIndex = 62;
            this.labelPrinter.Text = "Printer";
            // 
            // labelSettings
            // 
            this.labelSettings.AutoSize = true;
            this.labelSettings.Location = new System.Drawing.Point(17, 200);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Size = new System.Drawing.Size(59, 16);
            this.labelSettings.TabIndex = 61;
            this.labelSettings.Text = "Settings";
            // 
            // F12ButtonLBox
            // 
            this.F12ButtonLBox.Controls.Add(this.F12ButtonL);
            this.F12ButtonLBox.Location = new System.Drawing.Point(230, 632);
            this.F12ButtonLBox.Name = "F12ButtonLBox";
            this.F12ButtonLBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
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
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {
        0F,
        1F};
            this.F12ButtonL.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {
        0F,
        1F};
            this.F12ButtonL.ColorHoverFillBlend = cBlendItems6;
            this.F12ButtonL.DesignerSelected = false;
            this.F12ButtonL.FillTypeAngle = 0F;
            this.F12ButtonL.ImageIndex = 0;
            this.F12ButtonL.Location = new System.Drawing.Point(1, 1);
            this.F12ButtonL.Name = "F12ButtonL";
            this.F12ButtonL.Shape = BriraLin.Controls.ButtonBase.eShape.Right;
            this.F12ButtonL.Size = new System.Drawing.Size(50, 40);
            this.F12ButtonL.TabIndex = 0;
            this.F12ButtonL.Tag = "F12L";
            this.F12ButtonL.Text = "F12";
            this.F12ButtonL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F12ButtonL.TextMargin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.F12ButtonL.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // shadowBoxF11
            // 
            this.shadowBoxF11.Controls.Add(this.ddButtonF11);
            this.shadowBoxF11.Location = new System.Drawing.Point(20, 568);
            this.shadowBoxF11.Name = "shadowBoxF11";
            this.shadowBoxF11.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBoxF11.ShadowHeight = 10;
            this.shadowBoxF11.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF11.ShadowOffset")));
            this.shadowBoxF11.ShadowOn = true;
            this.shadowBoxF11.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF11.ShadowScale")));
            this.shadowBoxF11.Size = new System.Drawing.Size(273, 49);
            this.shadowBoxF11.TabIndex = 59;
            // 
            // ddButtonF11
            // 
            this.ddButtonF11.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF11.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF11.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ddButtonF11.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ddButtonF11.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF11.FButtonText = "F11";
            this.ddButtonF11.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ddButtonF11.KeyboardLocked = false;
            this.ddButtonF11.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF11.MouseLocked = false;
            this.ddButtonF11.Name = "ddButtonF11";
            this.ddButtonF11.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ddButtonF11.Size = new System.Drawing.Size(264, 43);
            this.ddButtonF11.TabIndex = 53;
            this.ddButtonF11.Tag = "F11L";
            this.ddButtonF11.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBoxF10
            // 
            this.shadowBoxF10.Controls.Add(this.ddButtonF10);
            this.shadowBoxF10.Location = new System.Drawing.Point(20, 519);
            this.shadowBoxF10.Name = "shadowBoxF10";
            this.shadowBoxF10.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBoxF10.ShadowHeight = 10;
            this.shadowBoxF10.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF10.ShadowOffset")));
            this.shadowBoxF10.ShadowOn = true;
            this.shadowBoxF10.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF10.ShadowScale")));
            this.shadowBoxF10.Size = new System.Drawing.Size(273, 49);
            this.shadowBoxF10.TabIndex = 58;
            // 
            // ddButtonF10
            // 
            this.ddButtonF10.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF10.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF10.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ddButtonF10.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ddButtonF10.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF10.FButtonText = "F10";
            this.ddButtonF10.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ddButtonF10.KeyboardLocked = false;
            this.ddButtonF10.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF10.MouseLocked = false;
            this.ddButtonF10.Name = "ddButtonF10";
            this.ddButtonF10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ddButtonF10.Size = new System.Drawing.Size(264, 43);
            this.ddButtonF10.TabIndex = 53;
            this.ddButtonF10.Tag = "F10L";
            this.ddButtonF10.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBoxF9
            // 
            this.shadowBoxF9.Controls.Add(this.ddButtonF9);
            this.shadowBoxF9.Location = new System.Drawing.Point(20, 470);
            this.shadowBoxF9.Name = "shadowBoxF9";
            this.shadowBoxF9.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBoxF9.ShadowHeight = 10;
            this.shadowBoxF9.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF9.ShadowOffset")));
            this.shadowBoxF9.ShadowOn = true;
            this.shadowBoxF9.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF9.ShadowScale")));
            this.shadowBoxF9.Size = new System.Drawing.Size(273, 49);
            this.shadowBoxF9.TabIndex = 55;
            // 
            // ddButtonF9
            // 
            this.ddButtonF9.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF9.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF9.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ddButtonF9.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ddButtonF9.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF9.FButtonText = "F9";
            this.ddButtonF9.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ddButtonF9.KeyboardLocked = false;
            this.ddButtonF9.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF9.MouseLocked = false;
            this.ddButtonF9.Name = "ddButtonF9";
            this.ddButtonF9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ddButtonF9.Size = new System.Drawing.Size(264, 43);
            this.ddButtonF9.TabIndex = 53;
            this.ddButtonF9.Tag = "F9L";
            this.ddButtonF9.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBoxF8
            // 
            this.shadowBoxF8.Controls.Add(this.ddButtonF8);
            this.shadowBoxF8.Location = new System.Drawing.Point(20, 421);
            this.shadowBoxF8.Name = "shadowBoxF8";
            this.shadowBoxF8.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBoxF8.ShadowHeight = 10;
            this.shadowBoxF8.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF8.ShadowOffset")));
            this.shadowBoxF8.ShadowOn = true;
            this.shadowBoxF8.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF8.ShadowScale")));
            this.shadowBoxF8.Size = new System.Drawing.Size(273, 49);
            this.shadowBoxF8.TabIndex = 55;
            // 
            // ddButtonF8
            // 
            this.ddButtonF8.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF8.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF8.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ddButtonF8.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ddButtonF8.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF8.FButtonText = "F8";
            this.ddButtonF8.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ddButtonF8.KeyboardLocked = false;
            this.ddButtonF8.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF8.MouseLocked = false;
            this.ddButtonF8.Name = "ddButtonF8";
            this.ddButtonF8.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ddButtonF8.Size = new System.Drawing.Size(264, 43);
            this.ddButtonF8.TabIndex = 53;
            this.ddButtonF8.Tag = "F8L";
            this.ddButtonF8.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBoxF7
            // 
            this.shadowBoxF7.Controls.Add(this.ddButtonF7);
            this.shadowBoxF7.Location = new System.Drawing.Point(20, 372);
            this.shadowBoxF7.Name = "shadowBoxF7";
            this.shadowBoxF7.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBoxF7.ShadowHeight = 10;
            this.shadowBoxF7.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF7.ShadowOffset")));
            this.shadowBoxF7.ShadowOn = true;
            this.shadowBoxF7.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF7.ShadowScale")));
            this.shadowBoxF7.Size = new System.Drawing.Size(273, 49);
            this.shadowBoxF7.TabIndex = 55;
            // 
            // ddButtonF7
            // 
            this.ddButtonF7.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF7.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF7.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ddButtonF7.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ddButtonF7.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF7.FButtonText = "F7";
            this.ddButtonF7.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ddButtonF7.KeyboardLocked = false;
            this.ddButtonF7.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF7.MouseLocked = false;
            this.ddButtonF7.Name = "ddButtonF7";
            this.ddButtonF7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ddButtonF7.Size = new System.Drawing.Size(264, 43);
            this.ddButtonF7.TabIndex = 53;
            this.ddButtonF7.Tag = "F7L";
            this.ddButtonF7.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBoxF6
            // 
            this.shadowBoxF6.Controls.Add(this.ddButtonF6);
            this.shadowBoxF6.Location = new System.Drawing.Point(20, 323);
            this.shadowBoxF6.Name = "shadowBoxF6";
            this.shadowBoxF6.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBoxF6.ShadowHeight = 10;
            this.shadowBoxF6.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF6.ShadowOffset")));
            this.shadowBoxF6.ShadowOn = true;
            this.shadowBoxF6.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF6.ShadowScale")));
            this.shadowBoxF6.Size = new System.Drawing.Size(273, 49);
            this.shadowBoxF6.TabIndex = 55;
            // 
            // ddButtonF6
            // 
            this.ddButtonF6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF6.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF6.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ddButtonF6.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ddButtonF6.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF6.FButtonText = "F6";
            this.ddButtonF6.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ddButtonF6.KeyboardLocked = false;
            this.ddButtonF6.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF6.MouseLocked = false;
            this.ddButtonF6.Name = "ddButtonF6";
            this.ddButtonF6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ddButtonF6.Size = new System.Drawing.Size(264, 43);
            this.ddButtonF6.TabIndex = 53;
            this.ddButtonF6.Tag = "F6L";
            this.ddButtonF6.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBoxF5
            // 
            this.shadowBoxF5.Controls.Add(this.ddButtonF5);
            this.shadowBoxF5.Location = new System.Drawing.Point(20, 274);
            this.shadowBoxF5.Name = "shadowBoxF5";
            this.shadowBoxF5.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBoxF5.ShadowHeight = 10;
            this.shadowBoxF5.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF5.ShadowOffset")));
            this.shadowBoxF5.ShadowOn = true;
            this.shadowBoxF5.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF5.ShadowScale")));
            this.shadowBoxF5.Size = new System.Drawing.Size(273, 49);
            this.shadowBoxF5.TabIndex = 57;
            // 
            // ddButtonF5
            // 
            this.ddButtonF5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF5.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF5.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ddButtonF5.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ddButtonF5.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ddButtonF5.KeyboardLocked = false;
            this.ddButtonF5.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF5.MouseLocked = false;
            this.ddButtonF5.Name = "ddButtonF5";
            this.ddButtonF5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ddButtonF5.Size = new System.Drawing.Size(264, 43);
            this.ddButtonF5.TabIndex = 53;
            this.ddButtonF5.Tag = "F5L";
            this.ddButtonF5.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            this.ddButtonF5.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            this.ddButtonF5.OnPreviewKey += new System.Windows.Forms.KeyPressEventHandler(this.PreviewKeyClick);
            // 
            // shadowBoxF4
            // 
            this.shadowBoxF4.Controls.Add(this.ddButtonF4);
            this.shadowBoxF4.Location = new System.Drawing.Point(20, 225);
            this.shadowBoxF4.Name = "shadowBoxF4";
            this.shadowBoxF4.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBoxF4.ShadowHeight = 10;
            this.shadowBoxF4.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF4.ShadowOffset")));
            this.shadowBoxF4.ShadowOn = true;
            this.shadowBoxF4.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF4.ShadowScale")));
            this.shadowBoxF4.Size = new System.Drawing.Size(273, 49);
            this.shadowBoxF4.TabIndex = 56;
            // 
            // ddButtonF4
            // 
            this.ddButtonF4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF4.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF4.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ddButtonF4.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ddButtonF4.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF4.FButtonText = "F4";
            this.ddButtonF4.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ddButtonF4.KeyboardLocked = false;
            this.ddButtonF4.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF4.MouseLocked = false;
            this.ddButtonF4.Name = "ddButtonF4";
            this.ddButtonF4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ddButtonF4.Size = new System.Drawing.Size(264, 43);
            this.ddButtonF4.TabIndex = 53;
            this.ddButtonF4.Tag = "F4L";
            this.ddButtonF4.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // shadowBoxF3
            // 
            this.shadowBoxF3.Controls.Add(this.ddButtonF3);
            this.shadowBoxF3.Location = new System.Drawing.Point(20, 135);
            this.shadowBoxF3.Name = "shadowBoxF3";
            this.shadowBoxF3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBoxF3.ShadowHeight = 10;
            this.shadowBoxF3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF3.ShadowOffset")));
            this.shadowBoxF3.ShadowOn = true;
            this.shadowBoxF3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBoxF3.ShadowScale")));
            this.shadowBoxF3.Size = new System.Drawing.Size(273, 49);
            this.shadowBoxF3.TabIndex = 54;
            // 
            // ddButtonF3
            // 
            this.ddButtonF3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ddButtonF3.BackColorStart = System.Drawing.SystemColors.Control;
            this.ddButtonF3.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ddButtonF3.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ddButtonF3.Enabled = false;
            this.ddButtonF3.FButtonFont = new System.Drawing.Font("Arial", 9F);
            this.ddButtonF3.FButtonText = "F3";
            this.ddButtonF3.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ddButtonF3.KeyboardLocked = false;
            this.ddButtonF3.Location = new System.Drawing.Point(0, 0);
            this.ddButtonF3.MouseLocked = false;
            this.ddButtonF3.Name = "ddButtonF3";
            this.ddButtonF3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ddButtonF3.Size = new System.Drawing.Size(264, 43);
            this.ddButtonF3.TabIndex = 53;
            this.ddButtonF3.Tag = "F3L";
            this.ddButtonF3.OnFKeyClicked += new System.EventHandler(this.CommonButtonClick);
            // 
            // dialogPanelPreview
            // 
            this.dialogPanelPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.dialogPanelPreview.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.dialogPanelPreview.BackColorStart = System.Drawing.SystemColors.Control;
            this.dialogPanelPreview.Controls.Add(this.labelPageNumber);
            this.dialogPanelPreview.Controls.Add(this.scaleTrackBar);
            this.dialogPanelPreview.Controls.Add(this.textBoxScale);
            this.dialogPanelPreview.Controls.Add(this.shadowBox2);
            this.dialogPanelPreview.Controls.Add(this.shadowBox1);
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
            this.dialogPanelPreview.Fill.Style = BriraLin.Common.FillStyle.None;
            this.dialogPanelPreview.Font = new System.Drawing.Font("Arial", 10F);
            this.dialogPanelPreview.Location = new System.Drawing.Point(307, 0);
            this.dialogPanelPreview.Name = "dialogPanelPreview";
            this.dialogPanelPreview.Size = new System.Drawing.Size(689, 701);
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
            this.labelPageNumber.TabIndex = 72;
            this.labelPageNumber.Text = "Page Number";
            // 
            // scaleTrackBar
            // 
            this.scaleTrackBar.BrushDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.scaleTrackBar.BrushStyle = BriraLin.Controls.TrackBarEx.eBrushStyle.Gradient;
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
            this.scaleTrackBar.SliderShape = BriraLin.Controls.TrackBarEx.eShape.Diamond;
            this.scaleTrackBar.SliderSize = new System.Drawing.Size(30, 30);
            this.scaleTrackBar.SliderWidthHigh = 3F;
            this.scaleTrackBar.SliderWidthLow = 3F;
            this.scaleTrackBar.SnapToValue = false;
            this.scaleTrackBar.TabIndex = 71;
            this.scaleTrackBar.TickColor = System.Drawing.Color.DimGray;
            this.scaleTrackBar.TickThickness = 3F;
            this.scaleTrackBar.TickType = BriraLin.Controls.TrackBarEx.eTickType.BothCenter;
            this.scaleTrackBar.TickWidth = 21;
            this.scaleTrackBar.UpDownShow = false;
            this.scaleTrackBar.Value = 10F;
            this.scaleTrackBar.ValueAdjusted = 10F;
            this.scaleTrackBar.ValueDivisor = BriraLin.Controls.TrackBarEx.eValueDivisor.x1;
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
            this.shadowBox2.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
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
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {
        0F,
        1F};
            this.F4ButtonR.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {
        0F,
        1F};
            this.F4ButtonR.ColorHoverFillBlend = cBlendItems8;
            this.F4ButtonR.DesignerSelected = false;
            this.F4ButtonR.FillTypeAngle = 0F;
            this.F4ButtonR.ImageIndex = 0;
            this.F4ButtonR.Location = new System.Drawing.Point(1, 1);
            this.F4ButtonR.Name = "F4ButtonR";
            this.F4ButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.Right;
            this.F4ButtonR.Size = new System.Drawing.Size(45, 40);
            this.F4ButtonR.TabIndex = 0;
            this.F4ButtonR.Tag = "F4R";
            this.F4ButtonR.Text = "F4";
            this.F4ButtonR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4ButtonR.TextMargin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.F4ButtonR.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // shadowBox1
            // 
            this.shadowBox1.Controls.Add(this.F3ButtonR);
            this.shadowBox1.Location = new System.Drawing.Point(171, 613);
            this.shadowBox1.Name = "shadowBox1";
            this.shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox1.ShadowHeight = 10;
            this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
            this.shadowBox1.ShadowOn = true;
            this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
            this.shadowBox1.Size = new System.Drawing.Size(55, 49);
            this.shadowBox1.TabIndex = 68;
            // 
            // F3ButtonR
            // 
            this.F3ButtonR.BackColor = System.Drawing.Color.Transparent;
            this.F3ButtonR.BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {
        0F,
        1F};
            this.F3ButtonR.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {
        0F,
        1F};
            this.F3ButtonR.ColorHoverFillBlend = cBlendItems10;
            this.F3ButtonR.DesignerSelected = false;
            this.F3ButtonR.FillTypeAngle = 0F;
            this.F3ButtonR.ImageIndex = 0;
            this.F3ButtonR.Location = new System.Drawing.Point(1, 1);
            this.F3ButtonR.Name = "F3ButtonR";
            this.F3ButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.Middle;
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
            this.labelOfPages.Fill.Style = BriraLin.Common.FillStyle.None;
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
            this.F2RShadowBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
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
            cBlendItems11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {
        0F,
        1F};
            this.F2ButtonR.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {
        0F,
        1F};
            this.F2ButtonR.ColorHoverFillBlend = cBlendItems12;
            this.F2ButtonR.DesignerSelected = false;
            this.F2ButtonR.FillTypeAngle = 0F;
            this.F2ButtonR.Font = new System.Drawing.Font("Arial", 10F);
            this.F2ButtonR.ImageIndex = 0;
            this.F2ButtonR.Location = new System.Drawing.Point(4, 1);
            this.F2ButtonR.Name = "F2ButtonR";
            this.F2ButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.Right;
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
            this.F1RShadowBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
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
            cBlendItems13.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {
        0F,
        1F};
            this.F1ButtonR.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {
        0F,
        1F};
            this.F1ButtonR.ColorHoverFillBlend = cBlendItems14;
            this.F1ButtonR.DesignerSelected = false;
            this.F1ButtonR.FillTypeAngle = 0F;
            this.F1ButtonR.Font = new System.Drawing.Font("Arial", 10F);
            this.F1ButtonR.ImageIndex = 0;
            this.F1ButtonR.Location = new System.Drawing.Point(4, 1);
            this.F1ButtonR.Name = "F1ButtonR";
            this.F1ButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.Middle;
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
            this.ESCButtonRBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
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
            cBlendItems15.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems15.iPoint = new float[] {
        0F,
        1F};
            this.ESCButtonR.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems16.iPoint = new float[] {
        0F,
        1F};
            this.ESCButtonR.ColorHoverFillBlend = cBlendItems16;
            this.ESCButtonR.DesignerSelected = false;
            this.ESCButtonR.FillTypeAngle = 0F;
            this.ESCButtonR.ImageIndex = 0;
            this.ESCButtonR.Location = new System.Drawing.Point(1, 1);
            this.ESCButtonR.Name = "ESCButtonR";
            this.ESCButtonR.Shape = BriraLin.Controls.ButtonBase.eShape.Middle;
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
            this.zoomToPagePanel.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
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
            this.ZoomToPageButton.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.ZoomToPageButton.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.ZoomToPageButton.Fill.Style = BriraLin.Common.FillStyle.None;
            this.ZoomToPageButton.FKeyText = "F5";
            this.ZoomToPageButton.InnerBorderColor = System.Drawing.Color.SteelBlue;
            this.ZoomToPageButton.KeyboardLocked = false;
            this.ZoomToPageButton.LabelText = "Zoom\r\nto\r\nPage";
            this.ZoomToPageButton.Location = new System.Drawing.Point(0, 1);
            this.ZoomToPageButton.MouseLocked = false;
            this.ZoomToPageButton.Name = "ZoomToPageButton";
            this.ZoomToPageButton.OuterBorderColor = System.Drawing.Color.SteelBlue;
            this.ZoomToPageButton.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ZoomToPageButton.Size = new System.Drawing.Size(120, 45);
            this.ZoomToPageButton.TabIndex = 54;
            this.ZoomToPageButton.Tag = "";
            this.ZoomToPageButton.OnFKeyClicked += new System.EventHandler(this.ZoomToPageButton_OnFKeyClicked);
            // 
            // docViewPanel
            // 
            this.docViewPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.docViewPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.docViewPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.docViewPanel.BorderAppearance = BriraLin.Common.BorderAppearance.FullOuterAndInner;
            this.docViewPanel.BorderSize = BriraLin.Common.BorderSize.FullSize;
            this.docViewPanel.Controls.Add(this.docPagesViewer);
            this.docViewPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.docViewPanel.InnerBorderColor = System.Drawing.Color.DimGray;
            this.docViewPanel.Location = new System.Drawing.Point(120, 30);
            this.docViewPanel.Name = "docViewPanel";
            this.docViewPanel.OuterBorderColor = System.Drawing.Color.DimGray;
            this.docViewPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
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
            this.docPagesViewer.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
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
            this.ScrollBarExHor.Size = new System.Drawing.Size(666, 23);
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
            this.shadowBox3.Location = new System.Drawing.Point(546, 613);
            this.shadowBox3.Name = "shadowBox3";
            this.shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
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
            cBlendItems17.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems17.iPoint = new float[] {
        0F,
        1F};
            this.EnterButton.ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems18.iPoint = new float[] {
        0F,
        1F};
            this.EnterButton.ColorHoverFillBlend = cBlendItems18;
            this.EnterButton.DesignerSelected = false;
            this.EnterButton.FillTypeAngle = 0F;
            this.EnterButton.ImageIndex = 0;
            this.EnterButton.Location = new System.Drawing.Point(4, 1);
            this.EnterButton.Name = "EnterButton";
            this.EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.Right;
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
            this.panel1.Location = new System.Drawing.Point(666, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 21);
            this.panel1.Size = new System.Drawing.Size(23, 701);
            this.panel1.TabIndex = 58;
            // 
            // PrintDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CaptionText = "Print";
            this.ClientSize = new System.Drawing.Size(1000, 750);
            this.Name = "PrintDialog";
            this.Text = "Print";
            this.Load += new System.EventHandler(this.WordPrintDialog_Load);
            this.Shown += new System.EventHandler(this.WordPrintDialog_Shown);
            this.BackPanel.ResumeLayout(false);
            this.dialogPanelLeft.ResumeLayout(false);
            this.dialogPanelLeft.PerformLayout();
            this.F1LShadowBox.ResumeLayout(false);
            this.F2LShadowBox.ResumeLayout(false);
            this.F12ButtonLBox.ResumeLayout(false);
            this.shadowBoxF11.ResumeLayout(false);
            this.shadowBoxF10.ResumeLayout(false);
            this.shadowBoxF9.ResumeLayout(false);
            this.shadowBoxF8.ResumeLayout(false);
            this.shadowBoxF7.ResumeLayout(false);
            this.shadowBoxF6.ResumeLayout(false);
            this.shadowBoxF5.ResumeLayout(false);
            this.shadowBoxF4.ResumeLayout(false);
            this.shadowBoxF3.ResumeLayout(false);
            this.dialogPanelPreview.ResumeLayout(false);
            this.dialogPanelPreview.PerformLayout();
            this.shadowBox2.ResumeLayout(false);
            this.shadowBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelOfPages)).EndInit();
            this.F2RShadowBox.ResumeLayout(false);
            this.F1RShadowBox.ResumeLayout(false);
            this.ESCButtonRBox.ResumeLayout(false);
            this.zoomToPagePanel.ResumeLayout(false);
            this.docViewPanel.ResumeLayout(false);
            this.shadowBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
