using System;
using System.ComponentModel;
using System.Drawing;

using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
	[PresenterBinding(typeof(FontsPresenter))]
	internal partial class FontDialog : MyFormBase<FontsModel>, BriraLin.Dialogs.Word.IFontsView
	{
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			BriraLin.Controls.cBlendItems ColorClickFillBlendTemp0 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorHoverFillBlendTemp0 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorClickFillBlendTemp1 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorHoverFillBlendTemp1 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorClickFillBlendTemp2 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorHoverFillBlendTemp2 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorClickFillBlendTemp3 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorHoverFillBlendTemp3 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorClickFillBlendTemp4 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorHoverFillBlendTemp4 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorClickFillBlendTemp5 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems ColorHoverFillBlendTemp5 = new BriraLin.Controls.cBlendItems();
			System.ComponentModel.ComponentResourceManager resources0 = new System.ComponentModel.ComponentResourceManager(typeof(FontDialog));

			// Create Controls (for this form and its children)
			this.mainPanel = new BriraLin.Controls.DialogPanel();
			this.flowPanel = new BriraLin.Controls.AdvancedFlowLayoutPanel();
			this.fontStyleTab = new BriraLin.Controls.ExpandCollapsePanel();
			this.fontStyleBackPanel = new BriraLin.Controls.DialogPanel();
			this.F11HiddenCheck = new BriraLin.Controls.CheckBoxEx();
			this.F11HiddenBox = new BriraLin.Controls.ShadowBox();
			this.F11HiddenButton = new BriraLin.Controls.SharpButton();
			this.F10DblStrikethroughCheck = new BriraLin.Controls.CheckBoxEx();
			this.F10DblStrikethroughBox = new BriraLin.Controls.ShadowBox();
			this.F10DblStrikethroughButton = new BriraLin.Controls.SharpButton();
			this.F9StrikethroughCheck = new BriraLin.Controls.CheckBoxEx();
			this.F9StrikethroughBox = new BriraLin.Controls.ShadowBox();
			this.F9StrikethroughButton = new BriraLin.Controls.SharpButton();
			this.F8ItalicCheck = new BriraLin.Controls.CheckBoxEx();
			this.F8ItalicBox = new BriraLin.Controls.ShadowBox();
			this.F8ItalicButton = new BriraLin.Controls.SharpButton();
			this.F6ClearAllFormattingBox = new BriraLin.Controls.ShadowBox();
			this.F6ClearAllFormattingButton = new BriraLin.Controls.SharpButton();
			this.F7BoldCheck = new BriraLin.Controls.CheckBoxEx();
			this.F7BoldBox = new BriraLin.Controls.ShadowBox();
			this.F7BoldButton = new BriraLin.Controls.SharpButton();
			this.changeCasePanel = new BriraLin.Controls.DialogPanel();
			this.changeCasePanel5 = new BriraLin.Controls.DialogPanel();
			this.changeCaseLabel5 = new BriraLin.Controls.SimpleLabel();
			this.changeCasePanel4 = new BriraLin.Controls.DialogPanel();
			this.changeCaseLabel4 = new BriraLin.Controls.SimpleLabel();
			this.changeCasePanel3 = new BriraLin.Controls.DialogPanel();
			this.changeCaseLabel3 = new BriraLin.Controls.SimpleLabel();
			this.changeCasePanel2 = new BriraLin.Controls.DialogPanel();
			this.changeCaseLabel2 = new BriraLin.Controls.SimpleLabel();
			this.changeCasePanel1 = new BriraLin.Controls.DialogPanel();
			this.changeCaseLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F5ChangeCaseBox = new BriraLin.Controls.ShadowBox();
			this.F5ChangeCaseButton = new BriraLin.Controls.SharpButton();
			this.textBoxFontSize = new BriraLin.Controls.TextBoxEx();
			this.F3FontSizeBox = new BriraLin.Controls.ShadowBox();
			this.F3FontSizeButton = new BriraLin.Controls.SharpButton();
			this.F4FontSizeBox = new BriraLin.Controls.ShadowBox();
			this.F4FontSizeButton = new BriraLin.Controls.SharpButton();
			this.LastUsedFontButton = new BriraLin.Controls.RadioButtonEx();
			this.lastUsedFontPanel = new BriraLin.Controls.DialogPanel();
			this.lastUsedFontPanel4 = new BriraLin.Controls.DialogPanel();
			this.lastUsedFontLabel4 = new BriraLin.Controls.SimpleLabel();
			this.lastUsedFontPanel3 = new BriraLin.Controls.DialogPanel();
			this.lastUsedFontLabel3 = new BriraLin.Controls.SimpleLabel();
			this.lastUsedFontPanel2 = new BriraLin.Controls.DialogPanel();
			this.lastUsedFontLabel2 = new BriraLin.Controls.SimpleLabel();
			this.lastUsedFontPanel1 = new BriraLin.Controls.DialogPanel();
			this.lastUsedFontLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F2LastUsedFontsBox = new BriraLin.Controls.ShadowBox();
			this.F2LastUsedFontsButton = new BriraLin.Controls.SharpButton();
			this.selectedFontBackPanel = new BriraLin.Controls.DialogPanel();
			this.selectedFontPanel = new BriraLin.Controls.DialogPanel();
			this.selectedFontLabel = new BriraLin.Controls.SimpleLabel();
			this.FontSelectButton = new BriraLin.Controls.RadioButtonEx();
			this.F2DiffOddEvenBox = new BriraLin.Controls.ShadowBox();
			this.topMenuPanel = new BriraLin.Controls.DialogPanel();
			this.FontStyleF12Box = new BriraLin.Controls.ShadowBox();
			this.FontStyleF12Button = new BriraLin.Controls.SharpButton();
			this.textEffectsTab = new BriraLin.Controls.ExpandCollapsePanel();
			this.textEffectsBackPanel = new BriraLin.Controls.DialogPanel();
			this.F9AllCapsCheck = new BriraLin.Controls.CheckBoxEx();
			this.F9AllCapsBox = new BriraLin.Controls.ShadowBox();
			this.F9AllCapsButton = new BriraLin.Controls.SharpButton();
			this.F8SmallCapsCheck = new BriraLin.Controls.CheckBoxEx();
			this.F8SmallCapsBox = new BriraLin.Controls.ShadowBox();
			this.F8SmallCapsButton = new BriraLin.Controls.SharpButton();
			this.F7SuperscriptCheck = new BriraLin.Controls.CheckBoxEx();
			this.F7SuperscriptBox = new BriraLin.Controls.ShadowBox();
			this.F7SuperscriptButton = new BriraLin.Controls.SharpButton();
			this.F11UnderlineColorCheck = new BriraLin.Controls.CheckBoxEx();
			this.F11UnderlineColorBox = new BriraLin.Controls.ShadowBox();
			this.F11UnderlineColorButton = new BriraLin.Controls.SharpButton();
			this.F10UnderlineStyleCheck = new BriraLin.Controls.CheckBoxEx();
			this.F10UnderlineStyleBox = new BriraLin.Controls.ShadowBox();
			this.F10UnderlineStyleButton = new BriraLin.Controls.SharpButton();
			this.F5FontColorsBox = new BriraLin.Controls.ShadowBox();
			this.F5FontColorsButton = new BriraLin.Controls.SharpButton();
			this.shadowBox1 = new BriraLin.Controls.ShadowBox();
			this.F4TextHighlightColorButton = new BriraLin.Controls.SharpButton();
			this.F3StylisticSetsBox = new BriraLin.Controls.ShadowBox();
			this.F3StylisticSetsButton = new BriraLin.Controls.SharpButton();
			this.F2LigaturesBox = new BriraLin.Controls.ShadowBox();
			this.F2LigaturesButton = new BriraLin.Controls.SharpButton();
			this.F1NumberStylesBox = new BriraLin.Controls.ShadowBox();
			this.F1NumberStylesButton = new BriraLin.Controls.SharpButton();
			this.F6SubscriptCheck = new BriraLin.Controls.CheckBoxEx();
			this.F6SubscriptBox = new BriraLin.Controls.ShadowBox();
			this.F6SubscriptButton = new BriraLin.Controls.SharpButton();
			this.TextEffectsESCBox = new BriraLin.Controls.ShadowBox();
			this.TextEffectsESCButton = new BriraLin.Controls.SharpButton();
			this.TextEffectsF12Box = new BriraLin.Controls.ShadowBox();
			this.TextEffectsF12Button = new BriraLin.Controls.SharpButton();
			this.characterSpacingTab = new BriraLin.Controls.ExpandCollapsePanel();
			this.characterSpacingBackPanel = new BriraLin.Controls.DialogPanel();
			this.kerningTextLabel = new System.Windows.Forms.Label();
			this.byPositionTextLabel = new System.Windows.Forms.Label();
			this.bySpacingTextLabel = new System.Windows.Forms.Label();
			this.textBoxSpacing = new BriraLin.Controls.TextBoxEx();
			this.F3SpacingBox = new BriraLin.Controls.ShadowBox();
			this.F3SpacingButton = new BriraLin.Controls.SharpButton();
			this.F4SpacingBox = new BriraLin.Controls.ShadowBox();
			this.F4SpacingButton = new BriraLin.Controls.SharpButton();
			this.textBoxKerning = new BriraLin.Controls.TextBoxEx();
			this.F9KerningBox = new BriraLin.Controls.ShadowBox();
			this.F9KerningButton = new BriraLin.Controls.SharpButton();
			this.F10KerningBox = new BriraLin.Controls.ShadowBox();
			this.F10KerningButton = new BriraLin.Controls.SharpButton();
			this.spacingPanel = new BriraLin.Controls.DialogPanel();
			this.spacingPanel3 = new BriraLin.Controls.DialogPanel();
			this.spacingLabel3 = new BriraLin.Controls.SimpleLabel();
			this.spacingPanel2 = new BriraLin.Controls.DialogPanel();
			this.spacingLabel2 = new BriraLin.Controls.SimpleLabel();
			this.spacingPanel1 = new BriraLin.Controls.DialogPanel();
			this.spacingLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F2SpacingBox = new BriraLin.Controls.ShadowBox();
			this.F2SpacingButton = new BriraLin.Controls.SharpButton();
			this.scaleHeader = new BriraLin.Controls.SimpleLabel();
			this.scaleLevelsPanel = new BriraLin.Controls.DialogPanel();
			this.scaleLevel8Panel = new BriraLin.Controls.DialogPanel();
			this.scaleLevel8Label = new BriraLin.Controls.SimpleLabel();
			this.scaleLevel7Panel = new BriraLin.Controls.DialogPanel();
			this.scaleLevel7Label = new BriraLin.Controls.SimpleLabel();
			this.scaleLevel6Panel = new BriraLin.Controls.DialogPanel();
			this.scaleLevel6Label = new BriraLin.Controls.SimpleLabel();
			this.scaleLevel5Panel = new BriraLin.Controls.DialogPanel();
			this.scaleLevel5Label = new BriraLin.Controls.SimpleLabel();
			this.scaleLevel4Panel = new BriraLin.Controls.DialogPanel();
			this.scaleLevel4Label = new BriraLin.Controls.SimpleLabel();
			this.scaleLevel3Panel = new BriraLin.Controls.DialogPanel();
			this.scaleLevel3Label = new BriraLin.Controls.SimpleLabel();
			this.scaleLevel2Panel = new BriraLin.Controls.DialogPanel();
			this.scaleLevel2Label = new BriraLin.Controls.SimpleLabel();
			this.scaleLevel1Panel = new BriraLin.Controls.DialogPanel();
			this.scaleLevel1Label = new BriraLin.Controls.SimpleLabel();
			this.F1ScaleBox = new BriraLin.Controls.ShadowBox();
			this.F1ScaleButton = new BriraLin.Controls.SharpButton();
			this.F8KerningCheck = new BriraLin.Controls.CheckBoxEx();
			this.F8KerningBox = new BriraLin.Controls.ShadowBox();
			this.F8KerningButton = new BriraLin.Controls.SharpButton();
			this.positionPanel = new BriraLin.Controls.DialogPanel();
			this.positionPanel3 = new BriraLin.Controls.DialogPanel();
			this.positionLabel3 = new BriraLin.Controls.SimpleLabel();
			this.positionPanel2 = new BriraLin.Controls.DialogPanel();
			this.positionLabel2 = new BriraLin.Controls.SimpleLabel();
			this.positionPanel1 = new BriraLin.Controls.DialogPanel();
			this.positionLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F5PositionBox = new BriraLin.Controls.ShadowBox();
			this.F5PositionButton = new BriraLin.Controls.SharpButton();
			this.textBoxPosition = new BriraLin.Controls.TextBoxEx();
			this.F6PositionBox = new BriraLin.Controls.ShadowBox();
			this.F6PositionButton = new BriraLin.Controls.SharpButton();
			this.F7PositionBox = new BriraLin.Controls.ShadowBox();
			this.F7PositionButton = new BriraLin.Controls.SharpButton();
			this.CharacterSpacingF12Box = new BriraLin.Controls.ShadowBox();
			this.CharacterSpacingF12Button = new BriraLin.Controls.SharpButton();
			this.CharacterSpacingESCBox = new BriraLin.Controls.ShadowBox();
			this.CharacterSpacingESCButton = new BriraLin.Controls.SharpButton();
			this.openTypeFeaturesTab = new BriraLin.Controls.ExpandCollapsePanel();
			this.openTypeFeaturesBackPanel = new BriraLin.Controls.DialogPanel();
			this.underlineStyleBasePanel = new BriraLin.Controls.DialogPanel();
			this.underlineStylePanel = new BriraLin.Controls.DialogPanel();
			this.underlineStylePanel1 = new BriraLin.Controls.DialogPanel();
			this.underlineStyleLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F4StylisticSetsBox = new BriraLin.Controls.ShadowBox();
			this.F4UnderlineStyleButton = new BriraLin.Controls.SharpButton();
			this.F5ContextualAltCheck = new BriraLin.Controls.CheckBoxEx();
			this.F5UseContextualAltBox = new BriraLin.Controls.ShadowBox();
			this.F5UseContextualAltButton = new BriraLin.Controls.SharpButton();
			this.numberFormsPanel = new BriraLin.Controls.DialogPanel();
			this.numberFormsPanel3 = new BriraLin.Controls.DialogPanel();
			this.numberFormsLabel3 = new BriraLin.Controls.SimpleLabel();
			this.numberFormsPanel2 = new BriraLin.Controls.DialogPanel();
			this.numberFormsLabel2 = new BriraLin.Controls.SimpleLabel();
			this.numberFormsPanel1 = new BriraLin.Controls.DialogPanel();
			this.numberFormsLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F3NumberFormsBox = new BriraLin.Controls.ShadowBox();
			this.F3NumberFormsButton = new BriraLin.Controls.SharpButton();
			this.numberSpacingPanel = new BriraLin.Controls.DialogPanel();
			this.numberSpacingPanel3 = new BriraLin.Controls.DialogPanel();
			this.numberSpacingLabel3 = new BriraLin.Controls.SimpleLabel();
			this.numberSpacingPanel2 = new BriraLin.Controls.DialogPanel();
			this.numberSpacingLabel2 = new BriraLin.Controls.SimpleLabel();
			this.numberSpacingPanel1 = new BriraLin.Controls.DialogPanel();
			this.numberSpacingLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F2NumberSpacingBox = new BriraLin.Controls.ShadowBox();
			this.F2NumberSpacingButton = new BriraLin.Controls.SharpButton();
			this.ligaturesPanel = new BriraLin.Controls.DialogPanel();
			this.ligaturesPanel5 = new BriraLin.Controls.DialogPanel();
			this.ligaturesLabel5 = new BriraLin.Controls.SimpleLabel();
			this.ligaturesPanel4 = new BriraLin.Controls.DialogPanel();
			this.ligaturesLabel4 = new BriraLin.Controls.SimpleLabel();
			this.ligaturesPanel3 = new BriraLin.Controls.DialogPanel();
			this.ligaturesLabel3 = new BriraLin.Controls.SimpleLabel();
			this.ligaturesPanel2 = new BriraLin.Controls.DialogPanel();
			this.ligaturesLabel2 = new BriraLin.Controls.SimpleLabel();
			this.ligaturesPanel1 = new BriraLin.Controls.DialogPanel();
			this.ligaturesLabel1 = new BriraLin.Controls.SimpleLabel();
			this.F1LigaturesBox = new BriraLin.Controls.ShadowBox();
			this.F1LigaturesButton = new BriraLin.Controls.SharpButton();
			this.openTypeFeaturesESCBox = new BriraLin.Controls.ShadowBox();
			this.OpenTypeFeaturesESCButton = new BriraLin.Controls.SharpButton();
			this.shadowBox3 = new BriraLin.Controls.ShadowBox();
			this.EnterButton = new BriraLin.Controls.SharpButton();
			this.panel1 = new System.Windows.Forms.Panel();
			BackPanel.SuspendLayout();
			this.mainPanel.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.fontStyleTab.SuspendLayout();
			this.fontStyleBackPanel.SuspendLayout();
			this.F11HiddenBox.SuspendLayout();
			this.F10DblStrikethroughBox.SuspendLayout();
			this.F9StrikethroughBox.SuspendLayout();
			this.F8ItalicBox.SuspendLayout();
			this.F6ClearAllFormattingBox.SuspendLayout();
			this.F7BoldBox.SuspendLayout();
			this.changeCasePanel.SuspendLayout();
			this.changeCasePanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeCaseLabel5)).BeginInit();
			this.changeCasePanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeCaseLabel4)).BeginInit();
			this.changeCasePanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeCaseLabel3)).BeginInit();
			this.changeCasePanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeCaseLabel2)).BeginInit();
			this.changeCasePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeCaseLabel1)).BeginInit();
			this.F5ChangeCaseBox.SuspendLayout();
			this.F3FontSizeBox.SuspendLayout();
			this.F4FontSizeBox.SuspendLayout();
			this.lastUsedFontPanel.SuspendLayout();
			this.lastUsedFontPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lastUsedFontLabel4)).BeginInit();
			this.lastUsedFontPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lastUsedFontLabel3)).BeginInit();
			this.lastUsedFontPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lastUsedFontLabel2)).BeginInit();
			this.lastUsedFontPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lastUsedFontLabel1)).BeginInit();
			this.F2LastUsedFontsBox.SuspendLayout();
			this.selectedFontBackPanel.SuspendLayout();
			this.selectedFontPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.selectedFontLabel)).BeginInit();
			this.F2DiffOddEvenBox.SuspendLayout();
			this.FontStyleF12Box.SuspendLayout();
			this.textEffectsTab.SuspendLayout();
			this.textEffectsBackPanel.SuspendLayout();
			this.F9AllCapsBox.SuspendLayout();
			this.F8SmallCapsBox.SuspendLayout();
			this.F7SuperscriptBox.SuspendLayout();
			this.F11UnderlineColorBox.SuspendLayout();
			this.F10UnderlineStyleBox.SuspendLayout();
			this.F5FontColorsBox.SuspendLayout();
			this.shadowBox1.SuspendLayout();
			this.F3StylisticSetsBox.SuspendLayout();
			this.F2LigaturesBox.SuspendLayout();
			this.F1NumberStylesBox.SuspendLayout();
			this.F6SubscriptBox.SuspendLayout();
			this.TextEffectsESCBox.SuspendLayout();
			this.TextEffectsF12Box.SuspendLayout();
			this.characterSpacingTab.SuspendLayout();
			this.characterSpacingBackPanel.SuspendLayout();
			this.F3SpacingBox.SuspendLayout();
			this.F4SpacingBox.SuspendLayout();
			this.F9KerningBox.SuspendLayout();
			this.F10KerningBox.SuspendLayout();
			this.spacingPanel.SuspendLayout();
			this.spacingPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spacingLabel3)).BeginInit();
			this.spacingPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spacingLabel2)).BeginInit();
			this.spacingPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spacingLabel1)).BeginInit();
			this.F2SpacingBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleHeader)).BeginInit();
			this.scaleLevelsPanel.SuspendLayout();
			this.scaleLevel8Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleLevel8Label)).BeginInit();
			this.scaleLevel7Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleLevel7Label)).BeginInit();
			this.scaleLevel6Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleLevel6Label)).BeginInit();
			this.scaleLevel5Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleLevel5Label)).BeginInit();
			this.scaleLevel4Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleLevel4Label)).BeginInit();
			this.scaleLevel3Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleLevel3Label)).BeginInit();
			this.scaleLevel2Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleLevel2Label)).BeginInit();
			this.scaleLevel1Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleLevel1Label)).BeginInit();
			this.F1ScaleBox.SuspendLayout();
			this.F8KerningBox.SuspendLayout();
			this.positionPanel.SuspendLayout();
			this.positionPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.positionLabel3)).BeginInit();
			this.positionPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.positionLabel2)).BeginInit();
			this.positionPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.positionLabel1)).BeginInit();
			this.F5PositionBox.SuspendLayout();
			this.F6PositionBox.SuspendLayout();
			this.F7PositionBox.SuspendLayout();
			this.CharacterSpacingF12Box.SuspendLayout();
			this.CharacterSpacingESCBox.SuspendLayout();
			this.openTypeFeaturesTab.SuspendLayout();
			this.openTypeFeaturesBackPanel.SuspendLayout();
			this.underlineStyleBasePanel.SuspendLayout();
			this.underlineStylePanel.SuspendLayout();
			this.underlineStylePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel1)).BeginInit();
			this.F4StylisticSetsBox.SuspendLayout();
			this.F5UseContextualAltBox.SuspendLayout();
			this.numberFormsPanel.SuspendLayout();
			this.numberFormsPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numberFormsLabel3)).BeginInit();
			this.numberFormsPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numberFormsLabel2)).BeginInit();
			this.numberFormsPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numberFormsLabel1)).BeginInit();
			this.F3NumberFormsBox.SuspendLayout();
			this.numberSpacingPanel.SuspendLayout();
			this.numberSpacingPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numberSpacingLabel3)).BeginInit();
			this.numberSpacingPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numberSpacingLabel2)).BeginInit();
			this.numberSpacingPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numberSpacingLabel1)).BeginInit();
			this.F2NumberSpacingBox.SuspendLayout();
			this.ligaturesPanel.SuspendLayout();
			this.ligaturesPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ligaturesLabel5)).BeginInit();
			this.ligaturesPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ligaturesLabel4)).BeginInit();
			this.ligaturesPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ligaturesLabel3)).BeginInit();
			this.ligaturesPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ligaturesLabel2)).BeginInit();
			this.ligaturesPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ligaturesLabel1)).BeginInit();
			this.F1LigaturesBox.SuspendLayout();
			this.openTypeFeaturesESCBox.SuspendLayout();
			this.shadowBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// BackPanel
			// 
			this.BackPanel.Controls.Add(this.mainPanel);
			this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Transparent;
			this.BackPanel.Margin = new System.Windows.Forms.Padding(8);
			this.BackPanel.Size = new System.Drawing.Size(1276, 821);
			// 
			// Caption
			// 
			this.Caption.CaptionText = "Font";
			this.Caption.Fill.Style = BriraLin.Common.FillStyle.Transparent;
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
			this.mainPanel.Fill.Style = BriraLin.Common.FillStyle.Transparent;
			this.mainPanel.Font = new System.Drawing.Font("Arial", 10F);
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(6);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(1276, 821);
			this.mainPanel.TabIndex = 2;
			this.mainPanel.Tag = "";
			// 
			// flowPanel
			// 
			this.flowPanel.Controls.Add(this.fontStyleTab);
			this.flowPanel.Controls.Add(this.textEffectsTab);
			this.flowPanel.Controls.Add(this.characterSpacingTab);
			this.flowPanel.Controls.Add(this.openTypeFeaturesTab);
			this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowPanel.Location = new System.Drawing.Point(6, 14);
			this.flowPanel.Margin = new System.Windows.Forms.Padding(6);
			this.flowPanel.Name = "flowPanel";
			this.flowPanel.Size = new System.Drawing.Size(1264, 724);
			this.flowPanel.TabIndex = 1;
			this.flowPanel.WrapContents = false;
			this.flowPanel.LayoutCreate += new System.EventHandler<BriraLin.Common.LayoutCreateEventArgs>(this.flowPanel_LayoutCreate);
			// 
			// fontStyleTab
			// 
			this.fontStyleTab.AnimationHeightInterval = 30;
			this.fontStyleTab.BackColor = System.Drawing.Color.LightGray;
			this.fontStyleTab.BorderAppearance = BriraLin.Common.BorderAppearance.Rectangle;
			this.fontStyleTab.BorderSize = BriraLin.Common.BorderSize.Thick;
			this.fontStyleTab.Controls.Add(this.fontStyleBackPanel);
			this.fontStyleTab.ExpandedHeight = 525;
			this.fontStyleTab.LayoutLocked = false;
			this.fontStyleTab.Location = new System.Drawing.Point(6, 6);
			this.fontStyleTab.Margin = new System.Windows.Forms.Padding(6);
			this.fontStyleTab.Name = "fontStyleTab";
			this.fontStyleTab.OuterBorderColor = System.Drawing.Color.White;
			this.fontStyleTab.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.fontStyleTab.Size = new System.Drawing.Size(1251, 43);
			this.fontStyleTab.TabIndex = 0;
			this.fontStyleTab.Tag = "FontStyle";
			this.fontStyleTab.Text = "Font Style";
			this.fontStyleTab.TransparencyLocked = false;
			this.fontStyleTab.UseAnimation = false;
			this.fontStyleTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
			this.fontStyleTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
			this.fontStyleTab.AnimationStarted += new System.EventHandler(this.AnimationStartedHandler);
			this.fontStyleTab.AnimationStopped += new System.EventHandler(this.AnimationStoppedHandler);
			this.fontStyleTab.AnimationProgress += new System.EventHandler<BriraLin.Controls.AnimationProgressEventArgs>(this.AnimationProgressHandler);
			this.fontStyleTab.Layout += new System.Windows.Forms.LayoutEventHandler(this.fontStyleTab_Layout);
			this.fontStyleTab.Resize += new System.EventHandler(this.marginsTab_Resize);
			//
			// fontStyleBackPanel
			//
			this.fontStyleBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.fontStyleBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.fontStyleBackPanel.Controls.Add(this.F11HiddenCheck);
			this.fontStyleBackPanel.Controls.Add(this.F11HiddenBox);
			this.fontStyleBackPanel.Controls.Add(this.F10DblStrikethroughCheck);
			this.fontStyleBackPanel.Controls.Add(this.F10DblStrikethroughBox);
			this.fontStyleBackPanel.Controls.Add(this.F9StrikethroughCheck);
			this.fontStyleBackPanel.Controls.Add(this.F9StrikethroughBox);
			this.fontStyleBackPanel.Controls.Add(this.F8ItalicCheck);
			this.fontStyleBackPanel.Controls.Add(this.F8ItalicBox);
			this.fontStyleBackPanel.Controls.Add(this.F6ClearAllFormattingBox);
			this.fontStyleBackPanel.Controls.Add(this.F7BoldCheck);
			this.fontStyleBackPanel.Controls.Add(this.F7BoldBox);
			this.fontStyleBackPanel.Controls.Add(this.changeCasePanel);
			this.fontStyleBackPanel.Controls.Add(this.F5ChangeCaseBox);
			this.fontStyleBackPanel.Controls.Add(this.textBoxFontSize);
			this.fontStyleBackPanel.Controls.Add(this.F3FontSizeBox);
			this.fontStyleBackPanel.Controls.Add(this.F4FontSizeBox);
			this.fontStyleBackPanel.Controls.Add(this.LastUsedFontButton);
			this.fontStyleBackPanel.Controls.Add(this.lastUsedFontPanel);
			this.fontStyleBackPanel.Controls.Add(this.F2LastUsedFontsBox);
			this.fontStyleBackPanel.Controls.Add(this.selectedFontBackPanel);
			this.fontStyleBackPanel.Controls.Add(this.FontSelectButton);
			this.fontStyleBackPanel.Controls.Add(this.F2DiffOddEvenBox);
			this.fontStyleBackPanel.Controls.Add(this.FontStyleF12Box);
			this.fontStyleBackPanel.Fill.Style = BriraLin.Common.FillStyle.Transparent;
			this.fontStyleBackPanel.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.fontStyleBackPanel.Location = new System.Drawing.Point(2, 54);
			this.fontStyleBackPanel.Margin = new System.Windows.Forms.Padding(6);
			this.fontStyleBackPanel.Name = "fontStyleBackPanel";
			this.fontStyleBackPanel.Size = new System.Drawing.Size(1249, 676);
			this.fontStyleBackPanel.TabIndex = 1;
			//
			// F11HiddenCheck
			//
			this.F11HiddenCheck.Location = new System.Drawing.Point(1059, 199);
			this.F11HiddenCheck.Name = "F11HiddenCheck";
			this.F11HiddenCheck.Size = new System.Drawing.Size(31, 31);
			this.F11HiddenCheck.TabIndex = 162;
			this.F11HiddenCheck.Tag = "Hidden";
			this.F11HiddenCheck.UseVisualStyleBackColor = false;
			this.F11HiddenCheck.CheckStateChanged += new System.EventHandler(this.FontEffectsStateChanged);
			//
			// F11HiddenBox
			//
			this.F11HiddenBox.Controls.Add(this.F11HiddenButton);
			this.F11HiddenBox.Location = new System.Drawing.Point(1097, 193);
			this.F11HiddenBox.Name = "F11HiddenBox";
			this.F11HiddenBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F11HiddenBox.ShadowHeight = 10;
			this.F11HiddenBox.ShadowOffset = ((System.Drawing.PointF)(resources0.GetObject("F11HiddenBox.ShadowOffset")));
			this.F11HiddenBox.ShadowOn = true;
			this.F11HiddenBox.ShadowScale = ((System.Drawing.PointF)(resources0.GetObject("F11HiddenBox.ShadowScale")));
			this.F11HiddenBox.Size = new System.Drawing.Size(132, 49);
			this.F11HiddenBox.TabIndex = 161;
			// 
			// F11HiddenButton
			//
			this.F11HiddenButton.BorderDoubleSize = true;
			ColorClickFillBlendTemp0.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorClickFillBlendTemp0.iPoint = new float[] {
        0F,
        1F};
			this.F11HiddenButton.ColorClickFillBlend = ColorClickFillBlendTemp0;
			ColorHoverFillBlendTemp0.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorHoverFillBlendTemp0.iPoint = new float[] {
        0F,
        1F};
			this.F11HiddenButton.ColorHoverFillBlend = ColorHoverFillBlendTemp0;
			this.F11HiddenButton.DesignerSelected = false;
			this.F11HiddenButton.FillTypeAngle = 0F;
			this.F11HiddenButton.ImageIndex = 0;
			this.F11HiddenButton.Location = new System.Drawing.Point(3, 1);
			this.F11HiddenButton.Name = "F11HiddenButton";
			this.F11HiddenButton.Size = new System.Drawing.Size(120, 40);
			this.F11HiddenButton.TabIndex = 29;
			this.F11HiddenButton.Tag = "Hidden";
			this.F11HiddenButton.Text = "F11 Hidden";
			this.F11HiddenButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F11HiddenButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.F11HiddenButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			//
			// F10DblStrikethroughCheck
			//
			this.F10DblStrikethroughCheck.Location = new System.Drawing.Point(1059, 120);
			this.F10DblStrikethroughCheck.Name = "F10DblStrikethroughCheck";
			this.F10DblStrikethroughCheck.Size = new System.Drawing.Size(31, 31);
			this.F10DblStrikethroughCheck.TabIndex = 160;
			this.F10DblStrikethroughCheck.Tag = "DoubleStrikeThrought";
			this.F10DblStrikethroughCheck.UseVisualStyleBackColor = false;
			this.F10DblStrikethroughCheck.CheckStateChanged += new System.EventHandler(this.FontEffectsStateChanged);
			//
			// F10DblStrikethroughBox
			//
			this.F10DblStrikethroughBox.Controls.Add(this.F10DblStrikethroughButton);
			this.F10DblStrikethroughBox.Location = new System.Drawing.Point(1097, 114);
			this.F10DblStrikethroughBox.Name = "F10DblStrikethroughBox";
			this.F10DblStrikethroughBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F10DblStrikethroughBox.ShadowHeight = 10;
			this.F10DblStrikethroughBox.ShadowOffset = ((System.Drawing.PointF)(resources0.GetObject("F10DblStrikethroughBox.ShadowOffset")));
			this.F10DblStrikethroughBox.ShadowOn = true;
			this.F10DblStrikethroughBox.ShadowScale = ((System.Drawing.PointF)(resources0.GetObject("F10DblStrikethroughBox.ShadowScale")));
			this.F10DblStrikethroughBox.Size = new System.Drawing.Size(132, 49);
			this.F10DblStrikethroughBox.TabIndex = 159;
			// 
			// F10DblStrikethroughButton
			//
			this.F10DblStrikethroughButton.BorderDoubleSize = true;
			ColorClickFillBlendTemp1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorClickFillBlendTemp1.iPoint = new float[] {
        0F,
        1F};
			this.F10DblStrikethroughButton.ColorClickFillBlend = ColorClickFillBlendTemp1;
			ColorHoverFillBlendTemp1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorHoverFillBlendTemp1.iPoint = new float[] {
        0F,
        1F};
			this.F10DblStrikethroughButton.ColorHoverFillBlend = ColorHoverFillBlendTemp1;
			this.F10DblStrikethroughButton.DesignerSelected = false;
			this.F10DblStrikethroughButton.FillTypeAngle = 0F;
			this.F10DblStrikethroughButton.ImageIndex = 0;
			this.F10DblStrikethroughButton.Location = new System.Drawing.Point(3, 1);
			this.F10DblStrikethroughButton.Name = "F10DblStrikethroughButton";
			this.F10DblStrikethroughButton.Size = new System.Drawing.Size(120, 40);
			this.F10DblStrikethroughButton.TabIndex = 29;
			this.F10DblStrikethroughButton.Tag = "DoubleStrikeThrought";
			this.F10DblStrikethroughButton.Text = "F10 Dbl Strikthr";
			this.F10DblStrikethroughButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F10DblStrikethroughButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.F10DblStrikethroughButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			//
			// F9StrikethroughCheck
			//
			this.F9StrikethroughCheck.Location = new System.Drawing.Point(1059, 42);
			this.F9StrikethroughCheck.Name = "F9StrikethroughCheck";
			this.F9StrikethroughCheck.Size = new System.Drawing.Size(31, 31);
			this.F9StrikethroughCheck.TabIndex = 158;
			this.F9StrikethroughCheck.Tag = "StrikeThrought";
			this.F9StrikethroughCheck.UseVisualStyleBackColor = false;
			this.F9StrikethroughCheck.CheckStateChanged += new System.EventHandler(this.FontEffectsStateChanged);
			//
			// F9StrikethroughBox
			//
			this.F9StrikethroughBox.Controls.Add(this.F9StrikethroughButton);
			this.F9StrikethroughBox.Location = new System.Drawing.Point(1097, 36);
			this.F9StrikethroughBox.Name = "F9StrikethroughBox";
			this.F9StrikethroughBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F9StrikethroughBox.ShadowHeight = 10;
			this.F9StrikethroughBox.ShadowOffset = ((System.Drawing.PointF)(resources0.GetObject("F9StrikethroughBox.ShadowOffset")));
			this.F9StrikethroughBox.ShadowOn = true;
			this.F9StrikethroughBox.ShadowScale = ((System.Drawing.PointF)(resources0.GetObject("F9StrikethroughBox.ShadowScale")));
			this.F9StrikethroughBox.Size = new System.Drawing.Size(132, 49);
			this.F9StrikethroughBox.TabIndex = 157;
			// 
			// F9StrikethroughButton
			//
			this.F9StrikethroughButton.BorderDoubleSize = true;
			ColorClickFillBlendTemp2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorClickFillBlendTemp2.iPoint = new float[] {
        0F,
        1F};
			this.F9StrikethroughButton.ColorClickFillBlend = ColorClickFillBlendTemp2;
			ColorHoverFillBlendTemp2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorHoverFillBlendTemp2.iPoint = new float[] {
        0F,
        1F};
			this.F9StrikethroughButton.ColorHoverFillBlend = ColorHoverFillBlendTemp2;
			this.F9StrikethroughButton.DesignerSelected = false;
			this.F9StrikethroughButton.FillTypeAngle = 0F;
			this.F9StrikethroughButton.ImageIndex = 0;
			this.F9StrikethroughButton.Location = new System.Drawing.Point(3, 1);
			this.F9StrikethroughButton.Name = "F9StrikethroughButton";
			this.F9StrikethroughButton.Size = new System.Drawing.Size(120, 40);
			this.F9StrikethroughButton.TabIndex = 29;
			this.F9StrikethroughButton.Tag = "StrikeThrought";
			this.F9StrikethroughButton.Text = "F9 Strikethr";
			this.F9StrikethroughButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F9StrikethroughButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.F9StrikethroughButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			//
			// F8ItalicCheck
			//
			this.F8ItalicCheck.Location = new System.Drawing.Point(851, 199);
			this.F8ItalicCheck.Name = "F8ItalicCheck";
			this.F8ItalicCheck.Size = new System.Drawing.Size(31, 31);
			this.F8ItalicCheck.TabIndex = 156;
			this.F8ItalicCheck.Tag = "Italic";
			this.F8ItalicCheck.UseVisualStyleBackColor = false;
			this.F8ItalicCheck.CheckStateChanged += new System.EventHandler(this.FontEffectsStateChanged);
			//
			// F8ItalicBox
			//
			this.F8ItalicBox.Controls.Add(this.F8ItalicButton);
			this.F8ItalicBox.Location = new System.Drawing.Point(889, 193);
			this.F8ItalicBox.Name = "F8ItalicBox";
			this.F8ItalicBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F8ItalicBox.ShadowHeight = 10;
			this.F8ItalicBox.ShadowOffset = ((System.Drawing.PointF)(resources0.GetObject("F8ItalicBox.ShadowOffset")));
			this.F8ItalicBox.ShadowOn = true;
			this.F8ItalicBox.ShadowScale = ((System.Drawing.PointF)(resources0.GetObject("F8ItalicBox.ShadowScale")));
			this.F8ItalicBox.Size = new System.Drawing.Size(132, 49);
			this.F8ItalicBox.TabIndex = 155;
			// 
			// F8ItalicButton
			//
			this.F8ItalicButton.BorderDoubleSize = true;
			ColorClickFillBlendTemp3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorClickFillBlendTemp3.iPoint = new float[] {
        0F,
        1F};
			this.F8ItalicButton.ColorClickFillBlend = ColorClickFillBlendTemp3;
			ColorHoverFillBlendTemp3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorHoverFillBlendTemp3.iPoint = new float[] {
        0F,
        1F};
			this.F8ItalicButton.ColorHoverFillBlend = ColorHoverFillBlendTemp3;
			this.F8ItalicButton.DesignerSelected = false;
			this.F8ItalicButton.FillTypeAngle = 0F;
			this.F8ItalicButton.ImageIndex = 0;
			this.F8ItalicButton.Location = new System.Drawing.Point(3, 1);
			this.F8ItalicButton.Name = "F8ItalicButton";
			this.F8ItalicButton.Size = new System.Drawing.Size(120, 40);
			this.F8ItalicButton.TabIndex = 29;
			this.F8ItalicButton.Tag = "Italic";
			this.F8ItalicButton.Text = "F8 Italic";
			this.F8ItalicButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F8ItalicButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.F8ItalicButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			//
			// F6ClearAllFormattingBox
			//
			this.F6ClearAllFormattingBox.Controls.Add(this.F6ClearAllFormattingButton);
			this.F6ClearAllFormattingBox.Location = new System.Drawing.Point(854, 36);
			this.F6ClearAllFormattingBox.Name = "F6ClearAllFormattingBox";
			this.F6ClearAllFormattingBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F6ClearAllFormattingBox.ShadowHeight = 10;
			this.F6ClearAllFormattingBox.ShadowOffset = ((System.Drawing.PointF)(resources0.GetObject("F6ClearAllFormattingBox.ShadowOffset")));
			this.F6ClearAllFormattingBox.ShadowOn = true;
			this.F6ClearAllFormattingBox.ShadowScale = ((System.Drawing.PointF)(resources0.GetObject("F6ClearAllFormattingBox.ShadowScale")));
			this.F6ClearAllFormattingBox.Size = new System.Drawing.Size(185, 50);
			this.F6ClearAllFormattingBox.TabIndex = 154;
			// 
			// F6ClearAllFormattingButton
			//
			this.F6ClearAllFormattingButton.BackColor = System.Drawing.Color.Transparent;
			this.F6ClearAllFormattingButton.BorderDoubleSize = true;
			ColorClickFillBlendTemp4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorClickFillBlendTemp4.iPoint = new float[] {
        0F,
        1F};
			this.F6ClearAllFormattingButton.ColorClickFillBlend = ColorClickFillBlendTemp4;
			ColorHoverFillBlendTemp4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorHoverFillBlendTemp4.iPoint = new float[] {
        0F,
        1F};
			this.F6ClearAllFormattingButton.ColorHoverFillBlend = ColorHoverFillBlendTemp4;
			this.F6ClearAllFormattingButton.DesignerSelected = false;
			this.F6ClearAllFormattingButton.FillTypeAngle = 0F;
			this.F6ClearAllFormattingButton.ImageIndex = 0;
			this.F6ClearAllFormattingButton.Location = new System.Drawing.Point(2, 2);
			this.F6ClearAllFormattingButton.Margin = new System.Windows.Forms.Padding(6);
			this.F6ClearAllFormattingButton.Name = "F6ClearAllFormattingButton";
			this.F6ClearAllFormattingButton.Size = new System.Drawing.Size(174, 40);
			this.F6ClearAllFormattingButton.TabIndex = 151;
			this.F6ClearAllFormattingButton.Tag = "F6ClearAllFormatting";
			this.F6ClearAllFormattingButton.Text = "F6 Clear All Formatting";
			this.F6ClearAllFormattingButton.TextMargin = new System.Windows.Forms.Padding(3);
			this.F6ClearAllFormattingButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			//
			// F7BoldCheck
			//
			this.F7BoldCheck.Location = new System.Drawing.Point(851, 121);
			this.F7BoldCheck.Name = "F7BoldCheck";
			this.F7BoldCheck.Size = new System.Drawing.Size(31, 31);
			this.F7BoldCheck.TabIndex = 153;
			this.F7BoldCheck.Tag = "Bold";
			this.F7BoldCheck.UseVisualStyleBackColor = false;
			this.F7BoldCheck.CheckStateChanged += new System.EventHandler(this.FontEffectsStateChanged);
			//
			// F7BoldBox
			//
			this.F7BoldBox.Controls.Add(this.F7BoldButton);
			this.F7BoldBox.Location = new System.Drawing.Point(889, 115);
			this.F7BoldBox.Name = "F7BoldBox";
			this.F7BoldBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.F7BoldBox.ShadowHeight = 10;
			this.F7BoldBox.ShadowOffset = ((System.Drawing.PointF)(resources0.GetObject("F7BoldBox.ShadowOffset")));
			this.F7BoldBox.ShadowOn = true;
			this.F7BoldBox.ShadowScale = ((System.Drawing.PointF)(resources0.GetObject("F7BoldBox.ShadowScale")));
			this.F7BoldBox.Size = new System.Drawing.Size(132, 49);
			this.F7BoldBox.TabIndex = 152;
			// 
			// F7BoldButton
			//
			this.F7BoldButton.BorderDoubleSize = true;
			ColorClickFillBlendTemp5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorClickFillBlendTemp5.iPoint = new float[] {
        0F,
        1F};
			this.F7BoldButton.ColorClickFillBlend = ColorClickFillBlendTemp5;
			ColorHoverFillBlendTemp5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			ColorHoverFillBlendTemp5.iPoint = new float[] {
        0F,
        1F};
			this.F7BoldButton.ColorHoverFillBlend = ColorHoverFillBlendTemp5;
			this.F7BoldButton.DesignerSelected = false;
			this.F7BoldButton.FillTypeAngle = 0F;
			this.F7BoldButton.ImageIndex = 0;
			this.F7BoldButton.Location = new System.Drawing.Point(3, 1);
			this.F7BoldButton.Name = "F7BoldButton";
			this.F7BoldButton.Size = new System.Drawing.Size(120, 40);
			this.F7BoldButton.TabIndex = 29;
			this.F7BoldButton.Tag = "Bold";
			this.F7BoldButton.Text = "F7 Bold";
			this.F7BoldButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.F7BoldButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.F7BoldButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			//
			// changeCasePanel
			//
			this.changeCasePanel.BackColor = System.Drawing.SystemColors.Control;
			this.changeCasePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCasePanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCasePanel.BorderAppearance = BriraLin.Common.BorderAppearance.Rectangle;
			this.changeCasePanel.Controls.Add(this.changeCasePanel5);
			this.changeCasePanel.Controls.Add(this.changeCasePanel4);
			this.changeCasePanel.Controls.Add(this.changeCasePanel3);
			this.changeCasePanel.Controls.Add(this.changeCasePanel2);
			this.changeCasePanel.Controls.Add(this.changeCasePanel1);
			this.changeCasePanel.Fill.Style = BriraLin.Common.FillStyle.Transparent;
			this.changeCasePanel.Location = new System.Drawing.Point(664, 102);
			this.changeCasePanel.Margin = new System.Windows.Forms.Padding(6);
			this.changeCasePanel.Name = "changeCasePanel";
			this.changeCasePanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.changeCasePanel.Size = new System.Drawing.Size(150, 152);
			this.changeCasePanel.TabIndex = 150;
			//
			// changeCasePanel5
			//
			this.changeCasePanel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCasePanel5.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCasePanel5.Controls.Add(this.changeCaseLabel5);
			this.changeCasePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.changeCasePanel5.Fill.Style = BriraLin.Common.FillStyle.Transparent;
			this.changeCasePanel5.Location = new System.Drawing.Point(1, 121);
			this.changeCasePanel5.Margin = new System.Windows.Forms.Padding(6);
			this.changeCasePanel5.Name = "changeCasePanel5";
			this.changeCasePanel5.Size = new System.Drawing.Size(148, 30);
			this.changeCasePanel5.TabIndex = 4;
			//
			// changeCaseLabel5
			//
			this.changeCaseLabel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel5.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCaseLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.changeCaseLabel5.Fill.Color1 = System.Drawing.SystemColors.Control;
			this.changeCaseLabel5.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
			this.changeCaseLabel5.Fill.Style = BriraLin.Common.FillStyle.Transparent;
			this.changeCaseLabel5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.changeCaseLabel5.LayoutLocked = false;
			this.changeCaseLabel5.Location = new System.Drawing.Point(0, 0);
			this.changeCaseLabel5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.changeCaseLabel5.Name = "changeCaseLabel5";
			this.changeCaseLabel5.Size = new System.Drawing.Size(148, 30);
			this.changeCaseLabel5.TabIndex = 4;
			this.changeCaseLabel5.Tag = "4";
			this.changeCaseLabel5.Text = "tOGGLE cASE";
			this.changeCaseLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.changeCaseLabel5.TransparencyLocked = false;
			this.changeCaseLabel5.Click += new System.EventHandler(this.FontCharactersCaseClick);
			//
			// changeCasePanel4
			//
			this.changeCasePanel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.changeCasePanel4.BackColorStart = System.Drawing.SystemColors.Control;
			this.changeCasePanel4.BorderAppearance = BriraLin.Common.BorderAppearance.LeftRight;
			this.changeCasePanel4.Controls.Add(this.changeCaseLabel4);
			this.changeCasePanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.changeCasePanel4.Fill.Style = BriraLin.Common.FillStyle.Transparent;
			this.changeCasePanel4.Location = new System.Drawing.Point(1, 91);
			this.changeCasePanel4.Margin = new System.Windows.Forms.Padding(6);
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
			InitializeComponentPart6();
		}
	}
}
