using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    internal partial class BordersAndShadingDialog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the control tree: the main panel holds the flow panel with the three sections
        /// (Borders, Page Border, Shading) and the Enter button. Each section's back panel holds
        /// its F-key buttons (each in a shadow box), its option panels, its preview and its
        /// apply-to selector.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new DialogPanel();
            this.flowPanel = new AdvancedFlowLayoutPanel();
            this.bordersTab = new ExpandCollapsePanel();
            this.pageBorderTab = new ExpandCollapsePanel();
            this.shadingTab = new ExpandCollapsePanel();
            this.bordersBackPanel = new DialogPanel();
            this.pageBorderBackPanel = new DialogPanel();
            this.shadingBackPanel = new DialogPanel();
            this.shadowBox3 = new ShadowBox();
            this.EnterButton = new SharpButton();
            this.panel1 = new Panel();

            // Borders section
            this.F1BorderSettingsBox = new ShadowBox();
            this.F1BordersSettingsButton = new SharpButton();
            this.bordersSettingsPanel = new DialogPanel();
            this.bordersSettingsPanel1 = new DialogPanel();
            this.bordersSettingsPanel2 = new DialogPanel();
            this.bordersSettingsPanel3 = new DialogPanel();
            this.bordersSettingsPanel4 = new DialogPanel();
            this.bordersSettingsPanel5 = new DialogPanel();
            this.bordersSettingsLabel1 = new SimpleLabel();
            this.bordersSettingsLabel2 = new SimpleLabel();
            this.bordersSettingsLabel3 = new SimpleLabel();
            this.bordersSettingsLabel4 = new SimpleLabel();
            this.bordersSettingsLabel5 = new SimpleLabel();
            this.F2BordersStyleBox = new ShadowBox();
            this.F2BordersStyleButton = new SharpButton();
            this.bordersStyleBasePanel = new DialogPanel();
            this.bordersStylePanel = new DialogPanel();
            this.bordersStylePanel1 = new DialogPanel();
            this.bordersStyleLabel1 = new SimpleLabel();
            this.F3BordersColorBox = new ShadowBox();
            this.F3BordersColorButton = new SharpButton();
            this.F4BordersWidthBox = new ShadowBox();
            this.F4BordersWidthButton = new SharpButton();
            this.bordersWidthBasePanel = new DialogPanel();
            this.bordersWidthPanel = new DialogPanel();
            this.bordersWidthPanel1 = new DialogPanel();
            this.bordersWidthLabel1 = new SimpleLabel();
            this.bordersPreviewBox = new ShadowBox();
            this.marginsPreviewPanel = new DialogPanel();
            this.bordersPreview = new BordersPreviewPanel();
            this.bordersPreviewLabel = new Label();
            this.F5BordersTopBox = new ShadowBox();
            this.F5BordersTopButton = new SharpButton();
            this.F6BordersBottomBox = new ShadowBox();
            this.F6BordersBottomButton = new SharpButton();
            this.F7BordersLeftBox = new ShadowBox();
            this.F7BordersLeftButton = new SharpButton();
            this.F8BordersRightBox = new ShadowBox();
            this.F8BordersRightButton = new SharpButton();
            this.F9BordersHorBox = new ShadowBox();
            this.F9BordersHorButton = new SharpButton();
            this.F10BordersVertBox = new ShadowBox();
            this.F10BordersVertButton = new SharpButton();
            this.F9BordersOptionsBox = new ShadowBox();
            this.F9BordersOptionsButton = new SharpButton();
            this.F11BordersApplyToOptions = new OptionSelectorTopControl();
            this.BordersF12Box = new ShadowBox();
            this.BordersF12Button = new SharpButton();

            // Page Border section
            this.F1PageBorderBox = new ShadowBox();
            this.F1PageBorderSettingsButton = new SharpButton();
            this.pageBorderSettingsPanel = new DialogPanel();
            this.pageBorderSettingsPanel1 = new DialogPanel();
            this.pageBorderSettingsPanel2 = new DialogPanel();
            this.pageBorderSettingsPanel3 = new DialogPanel();
            this.pageBorderSettingsPanel4 = new DialogPanel();
            this.pageBorderSettingsPanel5 = new DialogPanel();
            this.pageBorderSettingsLabel1 = new SimpleLabel();
            this.pageBorderSettingsLabel2 = new SimpleLabel();
            this.pageBorderSettingsLabel3 = new SimpleLabel();
            this.pageBorderSettingsLabel4 = new SimpleLabel();
            this.pageBorderSettingsLabel5 = new SimpleLabel();
            this.F2PageBorderStyleBox = new ShadowBox();
            this.F2PageBorderStyleButton = new SharpButton();
            this.pageBorderStyleBasePanel = new DialogPanel();
            this.pageBorderStylePanel = new DialogPanel();
            this.pageBorderStylePanel1 = new DialogPanel();
            this.pageBorderStyleLabel1 = new SimpleLabel();
            this.F3PageBorderColorBox = new ShadowBox();
            this.F3PageBorderColorButton = new SharpButton();
            this.F4PageBorderWidthBox = new ShadowBox();
            this.F4PageBorderWidthButton = new SharpButton();
            this.pageBorderWidthBasePanel = new DialogPanel();
            this.pageBorderWidthPanel = new DialogPanel();
            this.pageBorderWidthPanel1 = new DialogPanel();
            this.pageBordersWidthLabel1 = new SimpleLabel();
            this.pageBorderPreviewBox = new ShadowBox();
            this.dialogPanel1 = new DialogPanel();
            this.pageBorderPreview = new BordersPreviewPanel();
            this.pageBorderPreviewLabel = new Label();
            this.F5PageBorderTopBox = new ShadowBox();
            this.F5PageBorderTopButton = new SharpButton();
            this.F6PageBorderBottomBox = new ShadowBox();
            this.F6PageBorderBottomButton = new SharpButton();
            this.F7PageBorderLeftBox = new ShadowBox();
            this.F7PageBorderLeftButton = new SharpButton();
            this.F8PageBorderRightBox = new ShadowBox();
            this.F8PageBorderRightButton = new SharpButton();
            this.F10PageBorderOptionsBox = new ShadowBox();
            this.F10PageBorderOptionsButton = new SharpButton();
            this.F9PageBorderApplyToOptions = new OptionSelectorTopControl();
            this.PageBorderESCBox = new ShadowBox();
            this.PageBorderESCButton = new SharpButton();
            this.PageBorderF12Box = new ShadowBox();
            this.PageBorderF12Button = new SharpButton();

            // Shading section
            this.F1ShadingFillColorBox = new ShadowBox();
            this.F1ShadingFillColorButton = new SharpButton();
            this.F2ShadingStyleBox = new ShadowBox();
            this.F2ShadingStyleButton = new SharpButton();
            this.shadingPattersHeader = new SimpleLabel();
            this.shadingStyleBasePanel = new DialogPanel();
            this.shadingStylePanel = new DialogPanel();
            this.shadingStylePanel1 = new DialogPanel();
            this.shadingStyleLabel1 = new SimpleLabel();
            this.F3ShadingColorBox = new ShadowBox();
            this.F3ShadingColorButton = new SharpButton();
            this.shadingPreviewHeader = new SimpleLabel();
            this.shadingPreviewBox = new ShadowBox();
            this.shadingPreviewPanel = new DialogPanel();
            this.shadingPreview = new BordersPreviewPanel();
            this.F4ShadingApplyToOptions = new OptionSelectorTopControl();
            this.ShadingESCBox = new ShadowBox();
            this.ShadingESCButton = new SharpButton();

            this.BackPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.bordersTab.SuspendLayout();
            this.pageBorderTab.SuspendLayout();
            this.shadingTab.SuspendLayout();
            this.bordersBackPanel.SuspendLayout();
            this.pageBorderBackPanel.SuspendLayout();
            this.shadingBackPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // BackPanel
            //
            this.BackPanel.Controls.Add(this.mainPanel);
            this.BackPanel.Fill.Style = FillStyle.Transparent;
            //
            // Caption
            //
            this.Caption.CaptionText = "Borders and Shading";
            this.Caption.Fill.Style = FillStyle.Transparent;
            //
            // mainPanel
            //
            this.mainPanel.BackColor = Color.LightGray;
            this.mainPanel.Controls.Add(this.flowPanel);
            this.mainPanel.Controls.Add(this.shadowBox3);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Fill.Style = FillStyle.Transparent;
            this.mainPanel.Font = new Font("Arial", 10F);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Tag = "";
            //
            // flowPanel
            //
            this.flowPanel.Controls.Add(this.bordersTab);
            this.flowPanel.Controls.Add(this.pageBorderTab);
            this.flowPanel.Controls.Add(this.shadingTab);
            this.flowPanel.FlowDirection = FlowDirection.TopDown;
            this.flowPanel.Location = new Point(6, 14);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new Size(1128, 700);
            this.flowPanel.WrapContents = false;
            this.flowPanel.LayoutCreate += new EventHandler<LayoutCreateEventArgs>(this.flowPanel_LayoutCreate);
            //
            // bordersTab, pageBorderTab, shadingTab
            //
            InitializeTab(this.bordersTab, this.bordersBackPanel, "bordersTab", "Borders", "Borders", 0);
            this.bordersTab.Layout += new LayoutEventHandler(this.bordersTab_Layout);
            this.bordersTab.Resize += new EventHandler(this.bordersTab_Resize);
            InitializeTab(this.pageBorderTab, this.pageBorderBackPanel, "pageBorderTab", "PageBorder", "Page Border", 1);
            this.pageBorderTab.Layout += new LayoutEventHandler(this.pageBorderTab_Layout);
            this.pageBorderTab.Resize += new EventHandler(this.pageBorderTab_Resize);
            InitializeTab(this.shadingTab, this.shadingBackPanel, "shadingTab", "Shading", "Shading", 2);
            this.shadingTab.Layout += new LayoutEventHandler(this.shadingTab_Layout);
            this.shadingTab.Resize += new EventHandler(this.shadingTab_Resize);
            //
            // bordersBackPanel
            //
            InitializeFunctionKey(this.F1BorderSettingsBox, this.F1BordersSettingsButton, "F1BordersSettings", "F1 Setting", new Point(20, 15), 150);
            this.F1BorderSettingsBox.OnBeforePaint += new BeforePaint_EventHandler(this.F1BorderSettingsBox_OnBeforePaint);
            // The box is larger than the button so the bracket drawn before the button
            // (OnBeforePaint) fits around it.
            this.F1BorderSettingsBox.Location = new Point(0, 0);
            this.F1BorderSettingsBox.Size = new Size(187, 95);
            this.F1BordersSettingsButton.Location = new Point(23, 33);
            InitializeOptionPanel(this.bordersSettingsPanel, "bordersSettingsPanel", new Point(20, 100), new Size(200, 228));
            InitializeOption(this.bordersSettingsPanel, this.bordersSettingsPanel1, this.bordersSettingsLabel1, "bordersSettings", 0, "None", new EventHandler(this.BordersSettingsClick));
            InitializeOption(this.bordersSettingsPanel, this.bordersSettingsPanel2, this.bordersSettingsLabel2, "bordersSettings", 1, "Box", new EventHandler(this.BordersSettingsClick));
            InitializeOption(this.bordersSettingsPanel, this.bordersSettingsPanel3, this.bordersSettingsLabel3, "bordersSettings", 2, "Shadow", new EventHandler(this.BordersSettingsClick));
            InitializeOption(this.bordersSettingsPanel, this.bordersSettingsPanel4, this.bordersSettingsLabel4, "bordersSettings", 3, "3-D", new EventHandler(this.BordersSettingsClick));
            InitializeOption(this.bordersSettingsPanel, this.bordersSettingsPanel5, this.bordersSettingsLabel5, "bordersSettings", 4, "Custom", new EventHandler(this.BordersSettingsClick));

            InitializeFunctionKey(this.F2BordersStyleBox, this.F2BordersStyleButton, "F2BordersStyle", "F2 Style...", new Point(250, 15), 150);
            InitializeSelectedItemPanel(this.bordersStyleBasePanel, this.bordersStylePanel, this.bordersStylePanel1, this.bordersStyleLabel1, "bordersStyle", new Point(250, 75));
            InitializeFunctionKey(this.F3BordersColorBox, this.F3BordersColorButton, "F3BordersColor", "F3 Color...", new Point(250, 145), 200);
            InitializeFunctionKey(this.F4BordersWidthBox, this.F4BordersWidthButton, "F4BordersWidth", "F4 Width...", new Point(250, 205), 150);
            InitializeSelectedItemPanel(this.bordersWidthBasePanel, this.bordersWidthPanel, this.bordersWidthPanel1, this.bordersWidthLabel1, "bordersWidth", new Point(250, 265));

            InitializePreview(this.bordersPreviewBox, this.marginsPreviewPanel, this.bordersPreview, this.bordersPreviewLabel, "bordersPreview", "marginsPreviewPanel", new Point(520, 15), new Size(300, 280));

            InitializeFunctionKey(this.F5BordersTopBox, this.F5BordersTopButton, "F5BordersTop", "F5", new Point(850, 15), 110);
            InitializeFunctionKey(this.F6BordersBottomBox, this.F6BordersBottomButton, "F6BordersBottom", "F6", new Point(850, 70), 110);
            InitializeFunctionKey(this.F7BordersLeftBox, this.F7BordersLeftButton, "F7BordersLeft", "F7", new Point(850, 125), 110);
            InitializeFunctionKey(this.F8BordersRightBox, this.F8BordersRightButton, "F8BordersRight", "F8", new Point(850, 180), 110);
            InitializeFunctionKey(this.F9BordersHorBox, this.F9BordersHorButton, "F9BordersHor", "F9", new Point(850, 235), 110);
            InitializeFunctionKey(this.F10BordersVertBox, this.F10BordersVertButton, "F10BordersVert", "F10", new Point(850, 290), 110);
            // F9 is either the inner horizontal border (tables, paragraphs) or the options button;
            // UpdateBordersSettingsSelector shows one of the two.
            InitializeFunctionKey(this.F9BordersOptionsBox, this.F9BordersOptionsButton, "F9BordersOptions", "F9 Options...", new Point(850, 235), 160);
            this.F9BordersOptionsBox.Visible = false;

            InitializeApplyTo(this.F11BordersApplyToOptions, "F11BordersApplyToOptions", new Point(520, 305));
            this.F11BordersApplyToOptions.OnSelectedItemChanged += new OptionSelectorTopControl.SelectedItem_Changed(this.F11BordersApplyToOptions_OnSelectedItemChanged);

            InitializeFunctionKey(this.BordersF12Box, this.BordersF12Button, "BordersF12", "F12", new Point(1000, 450), 80);

            this.bordersBackPanel.Controls.AddRange(new Control[] {
                this.F1BorderSettingsBox, this.bordersSettingsPanel, this.F2BordersStyleBox, this.bordersStyleBasePanel,
                this.F3BordersColorBox, this.F4BordersWidthBox, this.bordersWidthBasePanel, this.bordersPreviewBox,
                this.F5BordersTopBox, this.F6BordersBottomBox, this.F7BordersLeftBox, this.F8BordersRightBox,
                this.F9BordersHorBox, this.F10BordersVertBox, this.F9BordersOptionsBox, this.F11BordersApplyToOptions,
                this.BordersF12Box });
            //
            // pageBorderBackPanel
            //
            InitializeFunctionKey(this.F1PageBorderBox, this.F1PageBorderSettingsButton, "F1PageBorderSettings", "F1 Setting", new Point(20, 15), 150);
            this.F1PageBorderBox.OnBeforePaint += new BeforePaint_EventHandler(this.F1PageBorderBox_OnBeforePaint);
            // The box is larger than the button so the bracket drawn before the button
            // (OnBeforePaint) fits around it.
            this.F1PageBorderBox.Location = new Point(0, 0);
            this.F1PageBorderBox.Size = new Size(187, 95);
            this.F1PageBorderSettingsButton.Location = new Point(23, 33);
            InitializeOptionPanel(this.pageBorderSettingsPanel, "pageBorderSettingsPanel", new Point(20, 100), new Size(200, 228));
            InitializeOption(this.pageBorderSettingsPanel, this.pageBorderSettingsPanel1, this.pageBorderSettingsLabel1, "pageBorderSettings", 0, "None", new EventHandler(this.PageBorderSettingsClick));
            InitializeOption(this.pageBorderSettingsPanel, this.pageBorderSettingsPanel2, this.pageBorderSettingsLabel2, "pageBorderSettings", 1, "Box", new EventHandler(this.PageBorderSettingsClick));
            InitializeOption(this.pageBorderSettingsPanel, this.pageBorderSettingsPanel3, this.pageBorderSettingsLabel3, "pageBorderSettings", 2, "Shadow", new EventHandler(this.PageBorderSettingsClick));
            InitializeOption(this.pageBorderSettingsPanel, this.pageBorderSettingsPanel4, this.pageBorderSettingsLabel4, "pageBorderSettings", 3, "3-D", new EventHandler(this.PageBorderSettingsClick));
            InitializeOption(this.pageBorderSettingsPanel, this.pageBorderSettingsPanel5, this.pageBorderSettingsLabel5, "pageBorderSettings", 4, "Custom", new EventHandler(this.PageBorderSettingsClick));

            InitializeFunctionKey(this.F2PageBorderStyleBox, this.F2PageBorderStyleButton, "F2PageBorderStyle", "F2 Style...", new Point(250, 15), 150);
            InitializeSelectedItemPanel(this.pageBorderStyleBasePanel, this.pageBorderStylePanel, this.pageBorderStylePanel1, this.pageBorderStyleLabel1, "pageBorderStyle", new Point(250, 75));
            InitializeFunctionKey(this.F3PageBorderColorBox, this.F3PageBorderColorButton, "F3PageBorderColor", "F3 Color...", new Point(250, 145), 200);
            InitializeFunctionKey(this.F4PageBorderWidthBox, this.F4PageBorderWidthButton, "F4PageBorderWidth", "F4 Width...", new Point(250, 205), 150);
            InitializeSelectedItemPanel(this.pageBorderWidthBasePanel, this.pageBorderWidthPanel, this.pageBorderWidthPanel1, this.pageBordersWidthLabel1, "pageBorderWidth", new Point(250, 265));

            InitializePreview(this.pageBorderPreviewBox, this.dialogPanel1, this.pageBorderPreview, this.pageBorderPreviewLabel, "pageBorderPreview", "dialogPanel1", new Point(520, 15), new Size(300, 280));

            InitializeFunctionKey(this.F5PageBorderTopBox, this.F5PageBorderTopButton, "F5PageBorderTop", "F5", new Point(850, 15), 110);
            InitializeFunctionKey(this.F6PageBorderBottomBox, this.F6PageBorderBottomButton, "F6PageBorderBottom", "F6", new Point(850, 70), 110);
            InitializeFunctionKey(this.F7PageBorderLeftBox, this.F7PageBorderLeftButton, "F7PageBorderLeft", "F7", new Point(850, 125), 110);
            InitializeFunctionKey(this.F8PageBorderRightBox, this.F8PageBorderRightButton, "F8PageBorderRight", "F8", new Point(850, 180), 110);
            InitializeFunctionKey(this.F10PageBorderOptionsBox, this.F10PageBorderOptionsButton, "F10PageBorderOptions", "F10 Options...", new Point(850, 235), 160);

            InitializeApplyTo(this.F9PageBorderApplyToOptions, "F9PageBorderApplyToOptions", new Point(520, 305));
            this.F9PageBorderApplyToOptions.OnSelectedItemChanged += new OptionSelectorTopControl.SelectedItem_Changed(this.F9PageBorderApplyToOptions_OnSelectedItemChanged);

            InitializeFunctionKey(this.PageBorderESCBox, this.PageBorderESCButton, "PageBorderESC", "ESC", new Point(910, 450), 80);
            InitializeFunctionKey(this.PageBorderF12Box, this.PageBorderF12Button, "PageBorderF12", "F12", new Point(1000, 450), 80);

            this.pageBorderBackPanel.Controls.AddRange(new Control[] {
                this.F1PageBorderBox, this.pageBorderSettingsPanel, this.F2PageBorderStyleBox, this.pageBorderStyleBasePanel,
                this.F3PageBorderColorBox, this.F4PageBorderWidthBox, this.pageBorderWidthBasePanel, this.pageBorderPreviewBox,
                this.F5PageBorderTopBox, this.F6PageBorderBottomBox, this.F7PageBorderLeftBox, this.F8PageBorderRightBox,
                this.F10PageBorderOptionsBox, this.F9PageBorderApplyToOptions, this.PageBorderESCBox, this.PageBorderF12Box });
            //
            // shadingBackPanel
            //
            InitializeFunctionKey(this.F1ShadingFillColorBox, this.F1ShadingFillColorButton, "F1ShadingFillColor", "F1 Fill...", new Point(20, 15), 200);
            InitializeFunctionKey(this.F2ShadingStyleBox, this.F2ShadingStyleButton, "F2ShadingStyle", "F2 Style...", new Point(20, 80), 150);
            this.shadingPattersHeader.Location = new Point(20, 140);
            this.shadingPattersHeader.Name = "shadingPattersHeader";
            this.shadingPattersHeader.Size = new Size(230, 26);
            this.shadingPattersHeader.Text = "Patterns";
            InitializeSelectedItemPanel(this.shadingStyleBasePanel, this.shadingStylePanel, this.shadingStylePanel1, this.shadingStyleLabel1, "shadingStyle", new Point(20, 170));
            InitializeFunctionKey(this.F3ShadingColorBox, this.F3ShadingColorButton, "F3ShadingColor", "F3 Color...", new Point(20, 240), 200);

            this.shadingPreviewHeader.Location = new Point(520, 15);
            this.shadingPreviewHeader.Name = "shadingPreviewHeader";
            this.shadingPreviewHeader.Size = new Size(300, 26);
            this.shadingPreviewHeader.Text = "Preview";
            this.shadingPreviewBox.Controls.Add(this.shadingPreviewPanel);
            this.shadingPreviewBox.Location = new Point(520, 45);
            this.shadingPreviewBox.Name = "shadingPreviewBox";
            this.shadingPreviewBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.shadingPreviewBox.ShadowHeight = 10;
            this.shadingPreviewBox.ShadowOn = true;
            this.shadingPreviewBox.Size = new Size(300, 250);
            this.shadingPreviewPanel.Controls.Add(this.shadingPreview);
            this.shadingPreviewPanel.Dock = DockStyle.Fill;
            this.shadingPreviewPanel.Name = "shadingPreviewPanel";
            this.shadingPreviewPanel.Padding = new Padding(4);
            this.shadingPreview.Dock = DockStyle.Fill;
            this.shadingPreview.Name = "shadingPreview";

            InitializeApplyTo(this.F4ShadingApplyToOptions, "F4ShadingApplyToOptions", new Point(520, 305));
            this.F4ShadingApplyToOptions.OnSelectedItemChanged += new OptionSelectorTopControl.SelectedItem_Changed(this.F4ShadingApplyToOptions_OnSelectedItemChanged);

            InitializeFunctionKey(this.ShadingESCBox, this.ShadingESCButton, "ShadingESC", "ESC", new Point(910, 450), 80);

            this.shadingBackPanel.Controls.AddRange(new Control[] {
                this.F1ShadingFillColorBox, this.F2ShadingStyleBox, this.shadingPattersHeader, this.shadingStyleBasePanel,
                this.F3ShadingColorBox, this.shadingPreviewHeader, this.shadingPreviewBox, this.F4ShadingApplyToOptions,
                this.ShadingESCBox });
            //
            // shadowBox3 / EnterButton
            //
            this.shadowBox3.Controls.Add(this.EnterButton);
            this.shadowBox3.Location = new Point(1010, 720);
            this.shadowBox3.Name = "shadowBox3";
            this.shadowBox3.ShadowColor = Color.FromArgb(32, 32, 32);
            this.shadowBox3.ShadowHeight = 10;
            this.shadowBox3.ShadowOn = true;
            this.shadowBox3.Size = new Size(116, 56);
            this.EnterButton.BorderDoubleSize = true;
            this.EnterButton.Location = new Point(8, 1);
            this.EnterButton.Name = "EnterButton";
            this.EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.PaddleRight;
            this.EnterButton.Size = new Size(100, 45);
            this.EnterButton.Text = "Enter";
            this.EnterButton.TextAlign = ContentAlignment.MiddleLeft;
            this.EnterButton.TextMargin = new Padding(22, 2, 2, 2);
            this.EnterButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.EnterButton_ClickButtonArea);
            //
            // panel1
            //
            this.panel1.AutoSize = true;
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 0, 0, 40);
            this.panel1.Size = new Size(0, 785);
            //
            // BordersAndShadingDialog
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CaptionText = "Borders and Shading";
            this.ClientSize = new Size(1140, 835);
            this.Name = "BordersAndShadingDialog";
            this.Text = "Borders and Shading";
            this.Load += new EventHandler(this.BordersAndShadingDialog_Load);
            this.bordersBackPanel.ResumeLayout(false);
            this.pageBorderBackPanel.ResumeLayout(false);
            this.shadingBackPanel.ResumeLayout(false);
            this.bordersTab.ResumeLayout(false);
            this.pageBorderTab.ResumeLayout(false);
            this.shadingTab.ResumeLayout(false);
            this.flowPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.BackPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One collapsible section with its back panel; the sections start collapsed and the
        /// tag names the section for the expand, collapse and animation handlers.
        /// </summary>
        private void InitializeTab(ExpandCollapsePanel tab, DialogPanel backPanel, string name, string tag, string text, int tabIndex)
        {
            tab.AnimationHeightInterval = 30;
            tab.BackColor = Color.LightGray;
            tab.BorderAppearance = BorderAppearance.Rectangle;
            tab.BorderSize = BorderSize.Thick;
            tab.Controls.Add(backPanel);
            tab.ExpandedHeight = 560;
            tab.LayoutLocked = false;
            tab.Margin = new Padding(6);
            tab.Name = name;
            tab.OuterBorderColor = Color.White;
            tab.Size = new Size(1110, 43);
            tab.TabIndex = tabIndex;
            tab.Tag = tag;
            tab.Text = text;
            tab.UseAnimation = false;
            tab.ExpandCollapse += new EventHandler<ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
            tab.BeforeExpandCollapse += new EventHandler<BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
            tab.AnimationStarted += new EventHandler(this.AnimationStartedHandler);
            tab.AnimationStopped += new EventHandler(this.AnimationStoppedHandler);
            tab.AnimationProgress += new EventHandler<AnimationProgressEventArgs>(this.AnimationProgressHandler);

            backPanel.Fill.Style = FillStyle.Transparent;
            backPanel.ForeColor = Color.Black;
            backPanel.Location = new Point(2, 41);
            backPanel.Name = tag.Substring(0, 1).ToLower() + tag.Substring(1) + "BackPanel";
            backPanel.Size = new Size(1106, 515);
        }

        /// <summary>
        /// An F-key button in its shadow box; the button's tag names its action in
        /// CommonButtonClick.
        /// </summary>
        private void InitializeFunctionKey(ShadowBox box, SharpButton button, string tag, string text, Point location, int width)
        {
            box.Controls.Add(button);
            box.Location = location;
            box.Name = tag + "Box";
            box.ShadowColor = Color.FromArgb(32, 32, 32);
            box.ShadowHeight = 10;
            box.ShadowOn = true;
            box.Size = new Size(width + 12, 49);

            button.BorderDoubleSize = true;
            button.Location = new Point(3, 1);
            button.Name = tag + "Button";
            button.Size = new Size(width, 40);
            button.Tag = tag;
            button.Text = text;
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.TextMargin = new Padding(10, 2, 2, 2);
            button.ImageAlign = ContentAlignment.MiddleRight;
            button.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
        }

        private static void InitializeOptionPanel(DialogPanel panel, string name, Point location, Size size)
        {
            panel.BorderAppearance = BorderAppearance.RoundRecessed;
            panel.Location = location;
            panel.Name = name;
            panel.Size = size;
        }

        /// <summary>
        /// One choice of an option panel: a small panel holding a clickable label whose Tag is
        /// its index.
        /// </summary>
        private static void InitializeOption(DialogPanel container, DialogPanel panel, SimpleLabel label, string name, int index, string text, EventHandler click)
        {
            panel.Controls.Add(label);
            panel.Location = new Point(4, 4 + index * 44);
            panel.Name = name + "Panel" + (index + 1);
            panel.Padding = new Padding(3);
            panel.Size = new Size(container.Width - 8, 40);

            label.Dock = DockStyle.Fill;
            label.Name = name + "Label" + (index + 1);
            label.Tag = index.ToString();
            label.Text = text;
            label.Click += click;

            container.Controls.Add(panel);
        }

        /// <summary>
        /// The panel that shows the chosen style, width or pattern as an image.
        /// </summary>
        private static void InitializeSelectedItemPanel(DialogPanel basePanel, DialogPanel panel, DialogPanel itemPanel, SimpleLabel label, string name, Point location)
        {
            basePanel.Controls.Add(panel);
            basePanel.Location = location;
            basePanel.Name = name + "BasePanel";
            basePanel.Size = new Size(230, 56);

            panel.Controls.Add(itemPanel);
            panel.BorderAppearance = BorderAppearance.RoundRecessed;
            panel.Dock = DockStyle.Fill;
            panel.Name = name + "Panel";
            panel.Padding = new Padding(4);

            itemPanel.Controls.Add(label);
            itemPanel.Dock = DockStyle.Fill;
            itemPanel.Name = name + "Panel1";
            itemPanel.Padding = new Padding(2);

            label.Dock = DockStyle.Fill;
            label.Name = name + "Label1";
            label.Tag = "0";
        }

        private static void InitializePreview(ShadowBox box, DialogPanel panel, BordersPreviewPanel preview, Label label, string name, string panelName, Point location, Size size)
        {
            box.Controls.Add(panel);
            box.Location = location;
            box.Name = name + "Box";
            box.ShadowColor = Color.FromArgb(32, 32, 32);
            box.ShadowHeight = 10;
            box.ShadowOn = true;
            box.Size = size;

            panel.Controls.Add(preview);
            panel.Controls.Add(label);
            panel.Dock = DockStyle.Fill;
            panel.Name = panelName;
            panel.Padding = new Padding(4);

            label.Dock = DockStyle.Top;
            label.Name = name + "Label";
            label.Size = new Size(size.Width - 8, 24);
            label.Text = "Preview";
            label.TextAlign = ContentAlignment.MiddleCenter;

            preview.Dock = DockStyle.Fill;
            preview.Name = name;
        }

        private static void InitializeApplyTo(OptionSelectorTopControl options, string name, Point location)
        {
            options.Location = location;
            options.Name = name;
            options.Size = new Size(300, 180);
        }

        #endregion Windows Form Designer generated code

        #region Theme

        /// <summary>
        /// Themes the dialog: the colour and font fields that the other parts read (SetTabState,
        /// SetButtonState, the style and width images, the colour swatches) are set first, then
        /// the sections, panels and buttons.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;

            Color forePanelActiveColor = theme.GetColorOf(ThemePartNames.Label3DForeColor);
            Color backPanelActiveColor = theme.GetColorOf(ThemePartNames.MenuItemBack);

            activePanelColor = theme.GetColorOf(ThemePartNames.FormBorderColorOutter);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.FormBorderColorInner);
            mainPanel.BackColor = inactivePanelColor;

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.InputBarSelectedBackColorStart);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.InputBarSelectedBackColorEnd);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.InputBarSelectedForeColor);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.InputBarBackColorStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.InputBarBackColorEnd);
            controlForeColor = theme.GetColorOf(ThemePartNames.InputBarForeColor);
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.InputBarDisabledBackColorStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.InputBarDisabledBackColorEnd);
            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.InputBarDisabledForeColor);
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.InputBarBorderOutter);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.InputBarBorderInner);
            line3DStartColor = theme.GetColorOf(ThemePartNames.Line3DColorStart);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Line3DColorEnd);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Line3DColorInactiveStart);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Line3DColorInactiveEnd);
            popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.PopupItemSelectedBackgroundColor);

            // The "Auto" swatch text and the style, width and pattern images use these fonts.
            defaultFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            selectedItemDefaultFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);

            foreach (ExpandCollapsePanel tab in new ExpandCollapsePanel[] { bordersTab, pageBorderTab, shadingTab })
            {
                tab.BackColor = inactivePanelColor;
                tab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
                tab.HeaderControl.ForeColor = controlForeColor;
            }

            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            foreach (SharpButton button in new SharpButton[] {
                F1BordersSettingsButton, F2BordersStyleButton, F3BordersColorButton, F4BordersWidthButton,
                F5BordersTopButton, F6BordersBottomButton, F7BordersLeftButton, F8BordersRightButton,
                F9BordersHorButton, F10BordersVertButton, F9BordersOptionsButton, BordersF12Button,
                F1PageBorderSettingsButton, F2PageBorderStyleButton, F3PageBorderColorButton, F4PageBorderWidthButton,
                F5PageBorderTopButton, F6PageBorderBottomButton, F7PageBorderLeftButton, F8PageBorderRightButton,
                F10PageBorderOptionsButton, PageBorderESCButton, PageBorderF12Button,
                F1ShadingFillColorButton, F2ShadingStyleButton, F3ShadingColorButton, ShadingESCButton })
            {
                InitializeButton(button, buttonFont, button.Enabled);
            }
            InitializeButton(EnterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2), true);

            Font labelFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            foreach (DialogPanel panel in new DialogPanel[] { bordersSettingsPanel, pageBorderSettingsPanel,
                bordersStylePanel, bordersWidthPanel, pageBorderStylePanel, pageBorderWidthPanel, shadingStylePanel })
            {
                panel.BackColor = backPanelActiveColor;
                panel.OuterBorderColor = controlBorderOuterColor;
                panel.InnerBorderColor = controlBorderInnerColor;
                foreach (Control child in panel.Controls)
                {
                    DialogPanel optionPanel = child as DialogPanel;
                    if (optionPanel == null)
                        continue;
                    optionPanel.BackColor = backPanelActiveColor;
                    optionPanel.OuterBorderColor = controlBorderOuterColor;
                    optionPanel.InnerBorderColor = controlBorderInnerColor;
                    foreach (Control item in optionPanel.Controls)
                    {
                        SimpleLabel label = item as SimpleLabel;
                        if (label == null)
                            continue;
                        label.ForeColor = forePanelActiveColor;
                        label.Font = labelFont;
                        label.BorderSize = BorderSize.Normal;
                        label.OuterBorderColor = controlBorderOuterColor;
                        label.InnerBorderColor = controlBorderInnerColor;
                    }
                }
            }

            foreach (SimpleLabel header in new SimpleLabel[] { shadingPreviewHeader, shadingPattersHeader })
            {
                header.ForeColor = forePanelActiveColor;
                header.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            }
            foreach (Label label in new Label[] { bordersPreviewLabel, pageBorderPreviewLabel })
            {
                label.ForeColor = forePanelActiveColor;
                label.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            }

            for (int i = 0; i < 3; i++)
                SetTabState(i, ActiveTabPages.None, false);
            if (loaded && currentActiveTabIndex != -1)
                SetTabState(currentActiveTabIndex, currentActiveTabPage, true);
        }

        #endregion Theme

        #region Load and model initialization

        /// <summary>
        /// Posted commands go to the cached handle. The tab asked for before loading is opened,
        /// and the presenter is told the view is loaded; it reads the selection into the model,
        /// which then raises OnInitialize.
        /// </summary>
        private void BordersAndShadingDialog_Load(object sender, EventArgs e)
        {
            dialogHandle = Handle;
            loaded = true;

            SetActiveTab(currentActiveTabPage, false);

            OnLoaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The model has read the selection: every tab is filled from it.
        /// </summary>
        private void Model_OnInitialize(object sender, EventArgs e)
        {
            InitializeControls();
        }

        /// <summary>
        /// The presenter is told the view is gone before the form's own closing runs.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            OnUnloaded?.Invoke(this, EventArgs.Empty);
            base.OnFormClosed(e);
        }

        #endregion Load and model initialization

        #region Section keys

        /// <summary>
        /// Clicks the section button that ESC or F12 stands for in the open section (BordersF12,
        /// PageBorderESC, PageBorderF12, ShadingESC); a section without that button ignores the
        /// key.
        /// </summary>
        private void PressSectionButton(string keyName, Keys key)
        {
            SharpButton button = null;
            switch (currentActiveTabPage)
            {
                case ActiveTabPages.Borders:
                    if (key == Keys.F12) button = BordersF12Button;
                    break;
                case ActiveTabPages.PageBorder:
                    if (key == Keys.F12) button = PageBorderF12Button;
                    else if (key == Keys.Escape) button = PageBorderESCButton;
                    break;
                case ActiveTabPages.Shading:
                    if (key == Keys.Escape) button = ShadingESCButton;
                    break;
            }
            if (button != null && (string)button.Tag == currentActiveTabPage.ToString() + keyName)
            {
                CommonButtonClick(button, EventArgs.Empty);
            }
        }

        #endregion Section keys
    }
}
