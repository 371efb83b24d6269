	using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using BriraLin.Controls;
	using BriraLin.MVP;

	[PresenterBinding(typeof(ParagraphPresenter))]
	internal partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParagraphDialog));
			BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems3 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems4 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems5 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems6 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems27 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems26 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems25 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems24 = new BriraLin.Controls.cBlendItems();
			this.mainPanel = new BriraLin.Controls.DialogPanel();
			this.flowPanel = new BriraLin.Controls.AdvancedFlowLayoutPanel();
			this.indentsTab = new BriraLin.Controls.ExpandCollapsePanel();
			this.indentBackPanel = new BriraLin.Controls.DialogPanel();
			this.specialTextLabel = new System.Windows.Forms.Label();
			this.textBoxSpecial = new BriraLin.Controls.TextBoxEx();
			this.F10SpecialBox = new BriraLin.Controls.ShadowBox();
			this.F10SpecialButton = new BriraLin.Controls.SharpButton();
			this.F11SpecialBox = new BriraLin.Controls.ShadowBox();
			this.F11SpecialButton = new BriraLin.Controls.SharpButton();
			this.specialPanel = new BriraLin.Controls.DialogPanel();
			this.specialPanel3 = new BriraLin.Controls.DialogPanel();
			this.specialLabel3 = new BriraLin.Controls.SimpleLabel();
			this.specialPanel2 = new BriraLin.Controls.DialogPanel();
			this.specialLabel2 = new BriraLin.Controls.SimpleLabel();
			this.specialPanel1 = new BriraLin.Controls.DialogPanel();
			this.specialLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F9SpecialBox = new BriraLin.Controls.ShadowBox();
			this.F9SpecialButton = new BriraLin.Controls.SharpButton();
			this.indentsRightTextLabel = new System.Windows.Forms.Label();
			this.textBoxRightIndent = new BriraLin.Controls.TextBoxEx();
			this.F7RightIndentBox = new BriraLin.Controls.ShadowBox();
			this.F7RightIndentButton = new BriraLin.Controls.SharpButton();
			this.F8RightIndentBox = new BriraLin.Controls.ShadowBox();
			this.F8RightIndentButton = new BriraLin.Controls.SharpButton();
			this.indentsLeftTextLabel = new System.Windows.Forms.Label();
			this.textBoxLeftIndent = new BriraLin.Controls.TextBoxEx();
			this.F5LeftIndentBox = new BriraLin.Controls.ShadowBox();
			this.F5LeftIndentButton = new BriraLin.Controls.SharpButton();
			this.F6LeftIndentBox = new BriraLin.Controls.ShadowBox();
			this.F6LeftIndentButton = new BriraLin.Controls.SharpButton();
			this.F4MirrorIndentsCheck = new BriraLin.Controls.CheckBoxEx();
			this.shadowBox1 = new BriraLin.Controls.ShadowBox();
			this.F4MirrorIndentsButton = new BriraLin.Controls.SharpButton();
			this.indentationHeader = new BriraLin.Controls.SimpleLabel();
			this.F3CollapsedByDefaultCheck = new BriraLin.Controls.CheckBoxEx();
			this.F5UseContextualAltBox = new BriraLin.Controls.ShadowBox();
			this.F3CollapsedByDefaultButton = new BriraLin.Controls.SharpButton();
			this.outlineLevelBasePanel = new BriraLin.Controls.DialogPanel();
			this.outlineLevelPanel = new BriraLin.Controls.DialogPanel();
			this.outlineLevelPanel1 = new BriraLin.Controls.DialogPanel();
			this.outlineLevelLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F4StylisticSetsBox = new BriraLin.Controls.ShadowBox();
			this.F2OutlineLevelButton = new BriraLin.Controls.SharpButton();
			this.alignmentPanel = new BriraLin.Controls.DialogPanel();
			this.alignmentPanel4 = new BriraLin.Controls.DialogPanel();
			this.alignmentLabel4 = new BriraLin.Controls.SimpleLabel();
			this.alignmentPanel3 = new BriraLin.Controls.DialogPanel();
			this.alignmentLabel3 = new BriraLin.Controls.SimpleLabel();
			this.alignmentPanel2 = new BriraLin.Controls.DialogPanel();
			this.alignmentLabel2 = new BriraLin.Controls.SimpleLabel();
			this.alignmentPanel1 = new BriraLin.Controls.DialogPanel();
			this.alignmentLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F5ChangeCaseBox = new BriraLin.Controls.ShadowBox();
			this.F1AlignmentButton = new BriraLin.Controls.SharpButton();
			this.FontStyleF12Box = new BriraLin.Controls.ShadowBox();
			this.IndentsF12Button = new BriraLin.Controls.SharpButton();
			this.spacingTab = new BriraLin.Controls.ExpandCollapsePanel();
			this.spacingBackPanel = new BriraLin.Controls.DialogPanel();
			this.F5ParagraphsSpaceCheck = new BriraLin.Controls.CheckBoxEx();
			this.F5ParagraphsSpaceBox = new BriraLin.Controls.ShadowBox();
			this.F5ParagraphsSpaceButton = new BriraLin.Controls.SharpButton();
			this.lineSpacingPanel = new BriraLin.Controls.DialogPanel();
			this.lineSpacingPanel5 = new BriraLin.Controls.DialogPanel();
			this.lineSpacingLabel5 = new BriraLin.Controls.SimpleLabel();
			this.lineSpacingPanel6 = new BriraLin.Controls.DialogPanel();
			this.lineSpacingLabel6 = new BriraLin.Controls.SimpleLabel();
			this.lineSpacingPanel4 = new BriraLin.Controls.DialogPanel();
			this.lineSpacingLabel4 = new BriraLin.Controls.SimpleLabel();
			this.lineSpacingPanel3 = new BriraLin.Controls.DialogPanel();
			this.lineSpacingLabel3 = new BriraLin.Controls.SimpleLabel();
			this.lineSpacingPanel2 = new BriraLin.Controls.DialogPanel();
			this.lineSpacingLabel2 = new BriraLin.Controls.SimpleLabel();
			this.lineSpacingPanel1 = new BriraLin.Controls.DialogPanel();
			this.lineSpacingLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F6LineSpacingBox = new BriraLin.Controls.ShadowBox();
			this.F6LineSpacingButton = new BriraLin.Controls.SharpButton();
			this.lineSpacingTextLabel = new System.Windows.Forms.Label();
			this.textBoxLineSpacing = new BriraLin.Controls.TextBoxEx();
			this.F7LineSpacingBox = new BriraLin.Controls.ShadowBox();
			this.F7LineSpacingButton = new BriraLin.Controls.SharpButton();
			this.F8LineSpacingBox = new BriraLin.Controls.ShadowBox();
			this.F8LineSpacingButton = new BriraLin.Controls.SharpButton();
			this.spacingAfterTextLabel = new System.Windows.Forms.Label();
			this.textBoxSpacingAfter = new BriraLin.Controls.TextBoxEx();
			this.F3SpacingAfterBox = new BriraLin.Controls.ShadowBox();
			this.F3SpacingAfterButton = new BriraLin.Controls.SharpButton();
			this.F4SpacingAfterBox = new BriraLin.Controls.ShadowBox();
			this.F4SpacingAfterButton = new BriraLin.Controls.SharpButton();
			this.spacingBeforeTextLabel = new System.Windows.Forms.Label();
			this.textBoxSpacingBefore = new BriraLin.Controls.TextBoxEx();
			this.F1SpacingBeforeBox = new BriraLin.Controls.ShadowBox();
			this.F1SpacingBeforeButton = new BriraLin.Controls.SharpButton();
			this.F2SpacingBeforeBox = new BriraLin.Controls.ShadowBox();
			this.F2SpacingBeforeButton = new BriraLin.Controls.SharpButton();
			this.TextEffectsESCBox = new BriraLin.Controls.ShadowBox();
			this.SpacingESCButton = new BriraLin.Controls.SharpButton();
			this.TextEffectsF12Box = new BriraLin.Controls.ShadowBox();
			this.SpacingF12Button = new BriraLin.Controls.SharpButton();
			this.linePageBreaksTab = new BriraLin.Controls.ExpandCollapsePanel();
			this.linePageBreaksBackPanel = new BriraLin.Controls.DialogPanel();
			this.F4PageBreakCheck = new BriraLin.Controls.CheckBoxEx();
			this.F4PageBreakBox = new BriraLin.Controls.ShadowBox();
			this.F4PageBreakButton = new BriraLin.Controls.SharpButton();
			this.F3KeepTogetherCheck = new BriraLin.Controls.CheckBoxEx();
			this.F3KeepTogetherBox = new BriraLin.Controls.ShadowBox();
			this.F3KeepTogetherButton = new BriraLin.Controls.SharpButton();
			this.F2KeepNextCheck = new BriraLin.Controls.CheckBoxEx();
			this.F2KeepNextBox = new BriraLin.Controls.ShadowBox();
			this.F2KeepNextButton = new BriraLin.Controls.SharpButton();
			this.F1WidowOrphanCheck = new BriraLin.Controls.CheckBoxEx();
			this.F1WidowOrphanBox = new BriraLin.Controls.ShadowBox();
			this.F1WidowOrphanButton = new BriraLin.Controls.SharpButton();
			this.tightWrapPanel = new BriraLin.Controls.DialogPanel();
			this.tightWrapPanel5 = new BriraLin.Controls.DialogPanel();
			this.tightWrapLabel5 = new BriraLin.Controls.SimpleLabel();
			this.tightWrapPanel4 = new BriraLin.Controls.DialogPanel();
			this.tightWrapLabel4 = new BriraLin.Controls.SimpleLabel();
			this.tightWrapPanel3 = new BriraLin.Controls.DialogPanel();
			this.tightWrapLabel3 = new BriraLin.Controls.SimpleLabel();
			this.tightWrapPanel2 = new BriraLin.Controls.DialogPanel();
			this.tightWrapLabel2 = new BriraLin.Controls.SimpleLabel();
			this.tightWrapPanel1 = new BriraLin.Controls.DialogPanel();
			this.tightWrapLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F7TightWrapBox = new BriraLin.Controls.ShadowBox();
			this.F7TightWrapButton = new BriraLin.Controls.SharpButton();
			this.F6DontHyphenateCheck = new BriraLin.Controls.CheckBoxEx();
			this.F6DontHyphenateBox = new BriraLin.Controls.ShadowBox();
			this.F6DontHyphenateButton = new BriraLin.Controls.SharpButton();
			this.F5SuppressNumbersCheck = new BriraLin.Controls.CheckBoxEx();
			this.F5SuppressNumbersBox = new BriraLin.Controls.ShadowBox();
			this.F5SuppressNumbersButton = new BriraLin.Controls.SharpButton();
			this.textboxHeader = new BriraLin.Controls.SimpleLabel();
			this.formatingHeader = new BriraLin.Controls.SimpleLabel();
			this.indentationLinesHeader = new BriraLin.Controls.SimpleLabel();
			this.CharacterSpacingF12Box = new BriraLin.Controls.ShadowBox();
			this.LinePageBreaksF12Button = new BriraLin.Controls.SharpButton();
			this.CharacterSpacingESCBox = new BriraLin.Controls.ShadowBox();
			this.LinePageBreaksESCButton = new BriraLin.Controls.SharpButton();
			this.bulletsNumberingTab = new BriraLin.Controls.ExpandCollapsePanel();
			this.bulletsNumberingBackPanel = new BriraLin.Controls.DialogPanel();
			this.F10SortTextBox = new BriraLin.Controls.ShadowBox();
			this.F10SortTextButton = new BriraLin.Controls.SharpButton();
			this.shadowBox6 = new BriraLin.Controls.ShadowBox();
			this.F9DefineNewListStyleButton = new BriraLin.Controls.SharpButton();
			this.shadowBox5 = new BriraLin.Controls.ShadowBox();
			this.F8DefineNewMultilevelListButton = new BriraLin.Controls.SharpButton();
			this.shadowBox4 = new BriraLin.Controls.ShadowBox();
			this.F7DefineNewNumberFormatButton = new BriraLin.Controls.SharpButton();
			this.shadowBox2 = new BriraLin.Controls.ShadowBox();
			this.F5NumberingValueButton = new BriraLin.Controls.SharpButton();
			this.shadowBox27 = new BriraLin.Controls.ShadowBox();
			this.F4NumberingLevelButton = new BriraLin.Controls.SharpButton();
			this.shadowBox26 = new BriraLin.Controls.ShadowBox();
			this.F2BulletsLevelButton = new BriraLin.Controls.SharpButton();
			this.shadowBox25 = new BriraLin.Controls.ShadowBox();
			this.F6DefineNewBulletButton = new BriraLin.Controls.SharpButton();
			this.shadowBox24 = new BriraLin.Controls.ShadowBox();
			this.F3NumberingButton = new BriraLin.Controls.SharpButton();
			this.shadowBox23 = new BriraLin.Controls.ShadowBox();
			this.F1BulletsButton = new BriraLin.Controls.SharpButton();
			this.openTypeFeaturesESCBox = new BriraLin.Controls.ShadowBox();
			this.BulletsNumberingESCButton = new BriraLin.Controls.SharpButton();
			this.shadowBox3 = new BriraLin.Controls.ShadowBox();
			this.EnterButton = new BriraLin.Controls.SharpButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.BackPanel.SuspendLayout();
			this.mainPanel.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.indentsTab.SuspendLayout();
			this.indentBackPanel.SuspendLayout();
			this.F10SpecialBox.SuspendLayout();
			this.F11SpecialBox.SuspendLayout();
			this.specialPanel.SuspendLayout();
			this.specialPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.specialLabel3)).BeginInit();
			this.specialPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.specialLabel2)).BeginInit();
			this.specialPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.specialLabel1)).BeginInit();
			this.F9SpecialBox.SuspendLayout();
			this.F7RightIndentBox.SuspendLayout();
			this.F8RightIndentBox.SuspendLayout();
			this.F5LeftIndentBox.SuspendLayout();
			this.F6LeftIndentBox.SuspendLayout();
			this.shadowBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.indentationHeader)).BeginInit();
			this.F5UseContextualAltBox.SuspendLayout();
			this.outlineLevelBasePanel.SuspendLayout();
			this.outlineLevelPanel.SuspendLayout();
			this.outlineLevelPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.outlineLevelLabel1)).BeginInit();
			this.F4StylisticSetsBox.SuspendLayout();
			this.alignmentPanel.SuspendLayout();
			this.alignmentPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.alignmentLabel4)).BeginInit();
			this.alignmentPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.alignmentLabel3)).BeginInit();
			this.alignmentPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.alignmentLabel2)).BeginInit();
			this.alignmentPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.alignmentLabel1)).BeginInit();
			this.F5ChangeCaseBox.SuspendLayout();
			this.FontStyleF12Box.SuspendLayout();
			this.spacingTab.SuspendLayout();
			this.spacingBackPanel.SuspendLayout();
			this.F5ParagraphsSpaceBox.SuspendLayout();
			this.lineSpacingPanel.SuspendLayout();
			this.lineSpacingPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel5)).BeginInit();
			this.lineSpacingPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel6)).BeginInit();
			this.lineSpacingPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel4)).BeginInit();
			this.lineSpacingPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel3)).BeginInit();
			this.lineSpacingPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel2)).BeginInit();
			this.lineSpacingPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineSpacingLabel1)).BeginInit();
			this.F6LineSpacingBox.SuspendLayout();
			this.F7LineSpacingBox.SuspendLayout();
			this.F8LineSpacingBox.SuspendLayout();
			this.F3SpacingAfterBox.SuspendLayout();
			this.F4SpacingAfterBox.SuspendLayout();
			this.F1SpacingBeforeBox.SuspendLayout();
			this.F2SpacingBeforeBox.SuspendLayout();
			this.TextEffectsESCBox.SuspendLayout();
			this.TextEffectsF12Box.SuspendLayout();
			this.linePageBreaksTab.SuspendLayout();
			this.linePageBreaksBackPanel.SuspendLayout();
			this.F4PageBreakBox.SuspendLayout();
			this.F3KeepTogetherBox.SuspendLayout();
			this.F2KeepNextBox.SuspendLayout();
			this.F1WidowOrphanBox.SuspendLayout();
			this.tightWrapPanel.SuspendLayout();
			this.tightWrapPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel5)).BeginInit();
			this.tightWrapPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel4)).BeginInit();
			this.tightWrapPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel3)).BeginInit();
			this.tightWrapPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel2)).BeginInit();
			this.tightWrapPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tightWrapLabel1)).BeginInit();
			this.F7TightWrapBox.SuspendLayout();
			this.F6DontHyphenateBox.SuspendLayout();
			this.F5SuppressNumbersBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textboxHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.formatingHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.indentationLinesHeader)).BeginInit();
			this.CharacterSpacingF12Box.SuspendLayout();
			this.CharacterSpacingESCBox.SuspendLayout();
			this.bulletsNumberingTab.SuspendLayout();
			this.bulletsNumberingBackPanel.SuspendLayout();
			this.F10SortTextBox.SuspendLayout();
			this.shadowBox6.SuspendLayout();
			this.shadowBox5.SuspendLayout();
			this.shadowBox4.SuspendLayout();
			this.shadowBox2.SuspendLayout();
			this.shadowBox27.SuspendLayout();
			this.shadowBox26.SuspendLayout();
			this.shadowBox25.SuspendLayout();
			this.shadowBox24.SuspendLayout();
			this.shadowBox23.SuspendLayout();
			this.openTypeFeaturesESCBox.SuspendLayout();
			this.shadowBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// BackPanel
			// 
			this.BackPanel.Controls.Add(this.mainPanel);
			this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.BackPanel.Margin = new System.Windows.Forms.Padding(8);
			this.BackPanel.Size = new System.Drawing.Size(1276, 761);
			// 
			// Caption
			// 
			this.Caption.CaptionText = "Paragraph";
			this.Caption.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.Caption.Size = new System.Drawing.Size(1276, 45);
			// 
			// mainPanel
			// 
			this.mainPanel.BackColor = System.Drawing.Color.LightGray;
			this.mainPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.mainPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.mainPanel.Controls.Add(this.flowPanel);
			this.mainPanel.Controls.Add(this.shadowBox3);
			this.mainPanel.Controls.Add(this.panel1);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.mainPanel.Font = new System.Drawing.Font("Arial", 10F);
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(6);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(1276, 761);
			this.mainPanel.TabIndex = 2;
			this.mainPanel.Tag = "";
			// 
			// flowPanel
			// 
			this.flowPanel.Controls.Add(this.indentsTab);
			this.flowPanel.Controls.Add(this.spacingTab);
			this.flowPanel.Controls.Add(this.linePageBreaksTab);
			this.flowPanel.Controls.Add(this.bulletsNumberingTab);
			this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowPanel.Location = new System.Drawing.Point(6, 14);
			this.flowPanel.Margin = new System.Windows.Forms.Padding(6);
			this.flowPanel.Name = "flowPanel";
			this.flowPanel.Size = new System.Drawing.Size(1264, 646);
			this.flowPanel.TabIndex = 1;
			this.flowPanel.WrapContents = false;
			this.flowPanel.LayoutCreate += new System.EventHandler<BriraLin.Common.LayoutCreateEventArgs>(this.flowPanel_LayoutCreate);
			// 
			// indentsTab
			// 
			this.indentsTab.AnimationHeightInterval = 30;
			this.indentsTab.BackColor = System.Drawing.Color.LightGray;
			this.indentsTab.BorderAppearance = BriraLin.Common.BorderAppearance.Outside;
			this.indentsTab.BorderSize = BriraLin.Common.BorderSize.One;
			this.indentsTab.Controls.Add(this.indentBackPanel);
			this.indentsTab.ExpandedHeight = 450;
			this.indentsTab.LayoutLocked = false;
			this.indentsTab.Location = new System.Drawing.Point(6, 6);
			this.indentsTab.Margin = new System.Windows.Forms.Padding(6);
			this.indentsTab.Name = "indentsTab";
			this.indentsTab.OuterBorderColor = System.Drawing.Color.WhiteSmoke;
			this.indentsTab.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.indentsTab.Size = new System.Drawing.Size(1251, 43);
			this.indentsTab.TabIndex = 0;
			this.indentsTab.Tag = "Indents";
			this.indentsTab.Text = "Indents";
			this.indentsTab.TransparencyLocked = false;
			this.indentsTab.UseAnimation = false;
			this.indentsTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
			this.indentsTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
			this.indentsTab.AnimationStarted += new System.EventHandler(this.AnimationStartedHandler);
			this.indentsTab.AnimationStopped += new System.EventHandler(this.AnimationStoppedHandler);
			this.indentsTab.AnimationProgress += new System.EventHandler<BriraLin.Controls.AnimationProgressEventArgs>(this.AnimationProgressHandler);
			this.indentsTab.Layout += new System.Windows.Forms.LayoutEventHandler(this.indentsTab_Layout);
			this.indentsTab.Resize += new System.EventHandler(this.indentsTab_Resize);
			// 
			// indentBackPanel
			// 
			this.indentBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.indentBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.indentBackPanel.Controls.Add(this.specialTextLabel);
			this.indentBackPanel.Controls.Add(this.textBoxSpecial);
			this.indentBackPanel.Controls.Add(this.F10SpecialBox);
			this.indentBackPanel.Controls.Add(this.F11SpecialBox);
			this.indentBackPanel.Controls.Add(this.specialPanel);
			this.indentBackPanel.Controls.Add(this.F9SpecialBox);
			this.indentBackPanel.Controls.Add(this.indentsRightTextLabel);
			this.indentBackPanel.Controls.Add(this.textBoxRightIndent);
			this.indentBackPanel.Controls.Add(this.F7RightIndentBox);
			this.indentBackPanel.Controls.Add(this.F8RightIndentBox);
			this.indentBackPanel.Controls.Add(this.indentsLeftTextLabel);
			this.indentBackPanel.Controls.Add(this.textBoxLeftIndent);
			this.indentBackPanel.Controls.Add(this.F5LeftIndentBox);
			this.indentBackPanel.Controls.Add(this.F6LeftIndentBox);
			this.indentBackPanel.Controls.Add(this.F4MirrorIndentsCheck);
			this.indentBackPanel.Controls.Add(this.shadowBox1);
			this.indentBackPanel.Controls.Add(this.indentationHeader);
			this.indentBackPanel.Controls.Add(this.F3CollapsedByDefaultCheck);
			this.indentBackPanel.Controls.Add(this.F5UseContextualAltBox);
			this.indentBackPanel.Controls.Add(this.outlineLevelBasePanel);
			this.indentBackPanel.Controls.Add(this.F4StylisticSetsBox);
			this.indentBackPanel.Controls.Add(this.alignmentPanel);
			this.indentBackPanel.Controls.Add(this.F5ChangeCaseBox);
			this.indentBackPanel.Controls.Add(this.FontStyleF12Box);
			this.indentBackPanel.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.indentBackPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.indentBackPanel.Location = new System.Drawing.Point(2, 54);
			this.indentBackPanel.Margin = new System.Windows.Forms.Padding(6);
			this.indentBackPanel.Name = "indentBackPanel";
			this.indentBackPanel.Size = new System.Drawing.Size(1249, 658);
			this.indentBackPanel.TabIndex = 1;
			// 
			// specialTextLabel
			// 
			this.specialTextLabel.AutoSize = true;
			this.specialTextLabel.Location = new System.Drawing.Point(1093, 189);
			this.specialTextLabel.Name = "specialTextLabel";
			this.specialTextLabel.Size = new System.Drawing.Size(20, 15);
			this.specialTextLabel.TabIndex = 192;
			this.specialTextLabel.Text = "By";
			// 
			// textBoxSpecial
			// 
			this.textBoxSpecial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxSpecial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.textBoxSpecial.BorderColor = System.Drawing.Color.Black;
			this.textBoxSpecial.LabelAlignment = System.Windows.Forms.TabAlignment.Right;
			this.textBoxSpecial.LabelText = "pt";
			this.textBoxSpecial.Location = new System.Drawing.Point(1118, 185);
			this.textBoxSpecial.Name = "textBoxSpecial";
			this.textBoxSpecial.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.textBoxSpecial.Size = new System.Drawing.Size(72, 25);
			this.textBoxSpecial.TabIndex = 191;
			this.textBoxSpecial.Tag = "Special";
			this.textBoxSpecial.TextBackColor = System.Drawing.SystemColors.Window;
			this.textBoxSpecial.TextFont = new System.Drawing.Font("Arial", 9F);
			this.textBoxSpecial.TextForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxSpecial.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
			this.textBoxSpecial.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
			// 
			// F10SpecialBox
			// 
			this.F10SpecialBox.Controls.Add(this.F10SpecialButton);
			this.F10SpecialBox.Location = new System.Drawing.Point(1085, 215);
			this.F10SpecialBox.Name = "F10SpecialBox";
			this.F10SpecialBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F10SpecialBox.ShadowHeight = 10;
			this.F10SpecialBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F10SpecialBox.ShadowOffset")));
			this.F10SpecialBox.ShadowOn = true;
			this.F10SpecialBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F10SpecialBox.ShadowScale")));
			this.F10SpecialBox.Size = new System.Drawing.Size(58, 50);
			this.F10SpecialBox.TabIndex = 190;
			// 
			// F10SpecialButton
			// 
			this.F10SpecialButton.BackColor = System.Drawing.Color.Transparent;
			this.F10SpecialButton.BorderDoubleSize = true;
			cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems1.iPoint = new float[] {
        0F,
        1F};
			this.F10SpecialButton.ColorClickFillBlend = cBlendItems1;
			cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems2.iPoint = new float[] {
        0F,
        1F};
			this.F10SpecialButton.ColorHoverFillBlend = cBlendItems2;
			this.F10SpecialButton.DesignerSelected = false;
			this.F10SpecialButton.FillTypeAngle = 0F;
			this.F10SpecialButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F10SpecialButton.ImageIndex = 0;
			this.F10SpecialButton.Location = new System.Drawing.Point(3, 1);
			this.F10SpecialButton.Name = "F10SpecialButton";
			this.F10SpecialButton.Shape = BriraLin.Controls.ButtonBase.eShape.FlatSquareRight;
			this.F10SpecialButton.Size = new System.Drawing.Size(45, 40);
			this.F10SpecialButton.TabIndex = 0;
			this.F10SpecialButton.Tag = "F10Special";
			this.F10SpecialButton.Text = "F10";
			this.F10SpecialButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.F10SpecialButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 6, 3);
			this.F10SpecialButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonClick);
			// 
			// F11SpecialBox
			// 
			this.F11SpecialBox.Controls.Add(this.F11SpecialButton);
			this.F11SpecialBox.Location = new System.Drawing.Point(1146, 215);
			this.F11SpecialBox.Name = "F11SpecialBox";
			this.F11SpecialBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F11SpecialBox.ShadowHeight = 10;
			this.F11SpecialBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F11SpecialBox.ShadowOffset")));
			this.F11SpecialBox.ShadowOn = true;
			this.F11SpecialBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F11SpecialBox.ShadowScale")));
			this.F11SpecialBox.Size = new System.Drawing.Size(58, 50);
			this.F11SpecialBox.TabIndex = 189;
			// 
			// F11SpecialButton
			// 
			this.F11SpecialButton.BackColor = System.Drawing.Color.Transparent;
			this.F11SpecialButton.BorderDoubleSize = true;
			cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems3.iPoint = new float[] {
        0F,
        1F};
			this.F11SpecialButton.ColorClickFillBlend = cBlendItems3;
			cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems4.iPoint = new float[] {
        0F,
        1F};
			this.F11SpecialButton.ColorHoverFillBlend = cBlendItems4;
			this.F11SpecialButton.DesignerSelected = false;
			this.F11SpecialButton.FillTypeAngle = 0F;
			this.F11SpecialButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F11SpecialButton.ImageIndex = 0;
			this.F11SpecialButton.Location = new System.Drawing.Point(4, 1);
			this.F11SpecialButton.Name = "F11SpecialButton";
			this.F11SpecialButton.Shape = BriraLin.Controls.ButtonBase.eShape.FlatSquareLeft;
			this.F11SpecialButton.Size = new System.Drawing.Size(45, 40);
			this.F11SpecialButton.TabIndex = 0;
			this.F11SpecialButton.Tag = "F11Special";
			this.F11SpecialButton.Text = "F11";
			this.F11SpecialButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F11SpecialButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.F11SpecialButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonClick);
			// 
			// specialPanel
			// 
			this.specialPanel.BackColor = System.Drawing.SystemColors.Control;
			this.specialPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.specialPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.specialPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Outside;
			this.specialPanel.Controls.Add(this.specialPanel3);
			this.specialPanel.Controls.Add(this.specialPanel2);
			this.specialPanel.Controls.Add(this.specialPanel1);
			this.specialPanel.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.specialPanel.Location = new System.Drawing.Point(916, 178);
			this.specialPanel.Margin = new System.Windows.Forms.Padding(6);
			this.specialPanel.Name = "specialPanel";
			this.specialPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.specialPanel.Size = new System.Drawing.Size(150, 92);
			this.specialPanel.TabIndex = 188;
			// 
			// specialPanel3
			// 
			this.specialPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.specialPanel3.BackColorStart = System.Drawing.SystemColors.Control;
			this.specialPanel3.Controls.Add(this.specialLabel3);
			this.specialPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.specialPanel3.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.specialPanel3.Location = new System.Drawing.Point(1, 61);
			this.specialPanel3.Margin = new System.Windows.Forms.Padding(6);
			this.specialPanel3.Name = "specialPanel3";
			this.specialPanel3.Size = new System.Drawing.Size(148, 30);
			this.specialPanel3.TabIndex = 4;
			// 
			// specialLabel3
			// 
			this.specialLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.specialLabel3.BackColorStart = System.Drawing.SystemColors.Control;
			this.specialLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.specialLabel3.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.specialLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.specialLabel3.LayoutLocked = false;
			this.specialLabel3.Location = new System.Drawing.Point(0, 0);
			this.specialLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.specialLabel3.Name = "specialLabel3";
			this.specialLabel3.Size = new System.Drawing.Size(148, 30);
			this.specialLabel3.TabIndex = 4;
			this.specialLabel3.Tag = "2";
			this.specialLabel3.Text = "Hanging";
			this.specialLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.specialLabel3.TransparencyLocked = false;
			this.specialLabel3.Click += new System.EventHandler(this.SpecialClick);
			// 
			// specialPanel2
			// 
			this.specialPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.specialPanel2.BackColorStart = System.Drawing.SystemColors.Control;
			this.specialPanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Right;
			this.specialPanel2.Controls.Add(this.specialLabel2);
			this.specialPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.specialPanel2.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.specialPanel2.Location = new System.Drawing.Point(1, 31);
			this.specialPanel2.Margin = new System.Windows.Forms.Padding(6);
			this.specialPanel2.Name = "specialPanel2";
			this.specialPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.specialPanel2.Size = new System.Drawing.Size(148, 30);
			this.specialPanel2.TabIndex = 1;
			// 
			// specialLabel2
			// 
			this.specialLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.specialLabel2.BackColorStart = System.Drawing.SystemColors.Control;
			this.specialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.specialLabel2.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.specialLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.specialLabel2.LayoutLocked = false;
			this.specialLabel2.Location = new System.Drawing.Point(0, 0);
			this.specialLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.specialLabel2.Name = "specialLabel2";
			this.specialLabel2.Size = new System.Drawing.Size(148, 29);
			this.specialLabel2.TabIndex = 1;
			this.specialLabel2.Tag = "1";
			this.specialLabel2.Text = "First Line";
			this.specialLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.specialLabel2.TransparencyLocked = false;
			this.specialLabel2.Click += new System.EventHandler(this.SpecialClick);
			// 
			// specialPanel1
			// 
			this.specialPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.specialPanel1.BackColorStart = System.Drawing.SystemColors.Control;
			this.specialPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Right;
			this.specialPanel1.Controls.Add(this.specialLabel1);
			this.specialPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.specialPanel1.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.specialPanel1.Location = new System.Drawing.Point(1, 1);
			this.specialPanel1.Margin = new System.Windows.Forms.Padding(6);
			this.specialPanel1.Name = "specialPanel1";
			this.specialPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.specialPanel1.Size = new System.Drawing.Size(148, 30);
			this.specialPanel1.TabIndex = 0;
			// 
			// specialLabel1
			// 
			this.specialLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.specialLabel1.BackColorStart = System.Drawing.SystemColors.Control;
			this.specialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.specialLabel1.Fill.Style = BriraLin.Common.FillStyle.Empty;
			this.specialLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.specialLabel1.LayoutLocked = false;
			this.specialLabel1.Location = new System.Drawing.Point(0, 0);
			this.specialLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.specialLabel1.Name = "specialLabel1";
			this.specialLabel1.Size = new System.Drawing.Size(148, 29);
			this.specialLabel1.TabIndex = 0;
			this.specialLabel1.Tag = "0";
			this.specialLabel1.Text = "(none)";
			this.specialLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.specialLabel1.TransparencyLocked = false;
			this.specialLabel1.Click += new System.EventHandler(this.SpecialClick);
			// 
			// F9SpecialBox
			// 
			this.F9SpecialBox.Controls.Add(this.F9SpecialButton);
			this.F9SpecialBox.Location = new System.Drawing.Point(893, 82);
			this.F9SpecialBox.Margin = new System.Windows.Forms.Padding(6);
			this.F9SpecialBox.Name = "F9SpecialBox";
			this.F9SpecialBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F9SpecialBox.ShadowHeight = 10;
			this.F9SpecialBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F9SpecialBox.ShadowOffset")));
			this.F9SpecialBox.ShadowOn = true;
			this.F9SpecialBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F9SpecialBox.ShadowScale")));
			this.F9SpecialBox.Size = new System.Drawing.Size(187, 95);
			this.F9SpecialBox.TabIndex = 187;
			this.F9SpecialBox.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(this.F9SpecialBox_OnBeforePaint);
			// 
			// F9SpecialButton
			// 
			this.F9SpecialButton.BackColor = System.Drawing.Color.Transparent;
			this.F9SpecialButton.BorderDoubleSize = true;
			cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems5.iPoint = new float[] {
        0F,
        1F};
			this.F9SpecialButton.ColorClickFillBlend = cBlendItems5;
			cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems6.iPoint = new float[] {
        0F,
        1F};
			this.F9SpecialButton.ColorHoverFillBlend = cBlendItems6;
			this.F9SpecialButton.DesignerSelected = false;
			this.F9SpecialButton.FillTypeAngle = 0F;
			this.F9SpecialButton.ImageIndex = 0;
			this.F9SpecialButton.Location = new System.Drawing.Point(23, 33);
			this.F9SpecialButton.Margin = new System.Windows.Forms.Padding(6);
			this.F9SpecialButton.Name = "F9SpecialButton";
			this.F9SpecialButton.Size = new System.Drawing.Size(150, 40);
			this.F9SpecialButton.TabIndex = 0;
			this.F9SpecialButton.Tag = "F9Special";
			this.F9SpecialButton.Text = "F9 Special";
			this.F9SpecialButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.F9SpecialButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// indentsRightTextLabel
			// 
			this.indentsRightTextLabel.Location = new System.Drawing.Point(694, 187);
			this.indentsRightTextLabel.Name = "indentsRightTextLabel";
			this.indentsRightTextLabel.Size = new System.Drawing.Size(60, 15);
			this.indentsRightTextLabel.TabIndex = 186;
			this.indentsRightTextLabel.Text = "Right";
			this.indentsRightTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxRightIndent
			// 
			this.textBoxRightIndent.AllowNegativeNumbers = true;
			this.textBoxRightIndent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxRightIndent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.textBoxRightIndent.BorderColor = System.Drawing.Color.Black;
			this.textBoxRightIndent.LabelAlignment = System.Windows.Forms.TabAlignment.Right;
			this.textBoxRightIndent.LabelText = "pt";
			this.textBoxRightIndent.Location = new System.Drawing.Point(757, 182);
			this.textBoxRightIndent.Name = "textBoxRightIndent";
			this.textBoxRightIndent.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.textBoxRightIndent.Size = new System.Drawing.Size(70, 25);
			this.textBoxRightIndent.TabIndex = 185;
			this.textBoxRightIndent.Tag = "RightIndents";
			this.textBoxRightIndent.Text = "0";
			this.textBoxRightIndent.TextBackColor = System.Drawing.SystemColors.Window;
			this.textBoxRightIndent.TextFont = new System.Drawing.Font("Arial", 9F);
			this.textBoxRightIndent.TextForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxRightIndent.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
			this.textBoxRightIndent.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
			// 
			// F7RightIndentBox
			// 
			this.F7RightIndentBox.Controls.Add(this.F7RightIndentButton);
			this.F7RightIndentBox.Location = new System.Drawing.Point(720, 213);
			this.F7RightIndentBox.Name = "F7RightIndentBox";
			this.F7RightIndentBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F7RightIndentBox.ShadowHeight = 10;
			this.F7RightIndentBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7RightIndentBox.ShadowOffset")));
			this.F7RightIndentBox.ShadowOn = true;
			this.F7RightIndentBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7RightIndentBox.ShadowScale")));
			this.F7RightIndentBox.Size = new System.Drawing.Size(58, 50);
			this.F7RightIndentBox.TabIndex = 184;
			// 
			// F7RightIndentButton
			// 
			this.F7RightIndentButton.BackColor = System.Drawing.Color.Transparent;
			this.F7RightIndentButton.BorderDoubleSize = true;
			cBlendItems27.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems27.iPoint = new float[] {
        0F,
        1F};
			this.F7RightIndentButton.ColorClickFillBlend = cBlendItems27;
			cBlendItems26.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems26.iPoint = new float[] {
        0F,
        1F};
			this.F7RightIndentButton.ColorHoverFillBlend = cBlendItems26;
			this.F7RightIndentButton.DesignerSelected = false;
			this.F7RightIndentButton.FillTypeAngle = 0F;
			this.F7RightIndentButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F7RightIndentButton.ImageIndex = 0;
			this.F7RightIndentButton.Location = new System.Drawing.Point(4, 1);
			this.F7RightIndentButton.Name = "F7RightIndentButton";
			this.F7RightIndentButton.Shape = BriraLin.Controls.ButtonBase.eShape.FlatSquareRight;
			this.F7RightIndentButton.Size = new System.Drawing.Size(45, 40);
			this.F7RightIndentButton.TabIndex = 0;
			this.F7RightIndentButton.Tag = "F7RightIndent";
			this.F7RightIndentButton.Text = "F7";
			this.F7RightIndentButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.F7RightIndentButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
			this.F7RightIndentButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonClick);
			// 
			// F8RightIndentBox
			// 
			this.F8RightIndentBox.Controls.Add(this.F8RightIndentButton);
			this.F8RightIndentBox.Location = new System.Drawing.Point(781, 213);
			this.F8RightIndentBox.Name = "F8RightIndentBox";
			this.F8RightIndentBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F8RightIndentBox.ShadowHeight = 10;
			this.F8RightIndentBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8RightIndentBox.ShadowOffset")));
			this.F8RightIndentBox.ShadowOn = true;
			this.F8RightIndentBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8RightIndentBox.ShadowScale")));
			this.F8RightIndentBox.Size = new System.Drawing.Size(58, 50);
			this.F8RightIndentBox.TabIndex = 183;
			// 
			// F8RightIndentButton
			// 
			this.F8RightIndentButton.BackColor = System.Drawing.Color.Transparent;
			this.F8RightIndentButton.BorderDoubleSize = true;
			cBlendItems25.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems25.iPoint = new float[] {
        0F,
        1F};
			this.F8RightIndentButton.ColorClickFillBlend = cBlendItems25;
			cBlendItems24.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems24.iPoint = new float[] {
        0F,
        1F};
			this.F8RightIndentButton.ColorHoverFillBlend = cBlendItems24;
			this.F8RightIndentButton.DesignerSelected = false;
			this.F8RightIndentButton.FillTypeAngle = 0F;
			this.F8RightIndentButton.Font = new System.Drawing.Font("Arial", 10F);
			this.F8RightIndentButton.ImageIndex = 0;
			this.F8RightIndentButton.Location = new System.Drawing.Point(4, 1);
			this.F8RightIndentButton.Name = "F8RightIndentButton";
			this.F8RightIndentButton.Shape = BriraLin.Controls.ButtonBase.eShape.FlatSquareLeft;
			this.F8RightIndentButton.Size = new System.Drawing.Size(45, 40);
			this.F8RightIndentButton.TabIndex = 0;
			this.F8RightIndentButton.Tag = "F8RightIndent";
			this.F8RightIndentButton.Text = "F8";
			this.F8RightIndentButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F8RightIndentButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.F8RightIndentButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonClick);
			// 
			// indentsLeftTextLabel
			// 
			this.indentsLeftTextLabel.Location = new System.Drawing.Point(552, 187);
			this.indentsLeftTextLabel.Name = "indentsLeftTextLabel";
			this.indentsLeftTextLabel.Size = new System.Drawing.Size(60, 15);
			this.indentsLeftTextLabel.TabIndex = 182;
			this.indentsLeftTextLabel.Text = "Left";
			this.indentsLeftTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxLeftIndent
			// 
			this.textBoxLeftIndent.AllowNegativeNumbers = true;
			this.textBoxLeftIndent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxLeftIndent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.textBoxLeftIndent.BorderColor = System.Drawing.Color.Black;
			this.textBoxLeftIndent.LabelAlignment = System.Windows.Forms.TabAlignment.Right;
			this.textBoxLeftIndent.LabelText = "pt";
			this.textBoxLeftIndent.Location = new System.Drawing.Point(615, 182);
			this.textBoxLeftIndent.Name = "textBoxLeftIndent";
			this.textBoxLeftIndent.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.textBoxLeftIndent.Size = new System.Drawing.Size(70, 25);
			this.textBoxLeftIndent.TabIndex = 181;
			this.textBoxLeftIndent.Tag = "LeftIndents";
			this.textBoxLeftIndent.Text = "0";
			this.textBoxLeftIndent.TextBackColor = System.Drawing.SystemColors.Window;
			this.textBoxLeftIndent.TextFont = new System.Drawing.Font("Arial", 9F);
			this.textBoxLeftIndent.TextForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxLeftIndent.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
			this.textBoxLeftIndent.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
			// 
			// F5LeftIndentBox
			// 
			this.F5LeftIndentBox.Controls.Add(this.F5LeftIndentButton);
			this.F5LeftIndentBox.Location = new System.Drawing.Point(579, 213);
			this.F5LeftIndentBox.Name = "F5LeftIndentBox";
			this.F5LeftIndentBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F5LeftIndentBox.ShadowHeight = 10;
			this.F5LeftIndentBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5LeftIndentBox.ShadowOffset")));
			this.F5LeftIndentBox.ShadowOn = true;
			this.F5LeftIndentBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5LeftIndentBox.ShadowScale")));
			this.F5LeftIndentBox.Size = new System.Drawing.Size(58, 50);
			this.F5LeftIndentBox.TabIndex = 180;
			// 
			// F5LeftIndentButton
			// 
			this.F5LeftIndentButton.BackColor = System.Drawing.Color.Transparent;
			this.F5LeftIndentButton.BorderDoubleSize = true;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
