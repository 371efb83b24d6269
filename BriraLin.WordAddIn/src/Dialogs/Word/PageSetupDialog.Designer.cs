namespace BriraLin.Dialogs.Word
{
    partial class PageSetup2Dialog
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PageSetup2Dialog));
            global::BriraLin.Controls.cBlendItems cBlendItems1 = new global::BriraLin.Controls.cBlendItems();
            global::BriraLin.Controls.cBlendItems cBlendItems2 = new global::BriraLin.Controls.cBlendItems();
            this.mainPanel = new global::BriraLin.Controls.DialogPanel();
            this.flowPanel = new global::BriraLin.Controls.AdvancedFlowLayoutPanel();
            this.marginsTab = new global::BriraLin.Controls.ExpandCollapsePanel();
            this.marginsBackPanel = new global::BriraLin.Controls.DialogPanel();
            this.marginsRightPanel = new global::BriraLin.Controls.DialogPanel();
            this.applyToPanel1 = new global::BriraLin.Controls.DialogPanel();
            this.applyToPanel13 = new global::BriraLin.Controls.DialogPanel();
            this.applyToLabel13 = new global::BriraLin.Controls.SimpleLabel();
            this.applyToPanel12 = new global::BriraLin.Controls.DialogPanel();
            this.applyToLabel12 = new global::BriraLin.Controls.SimpleLabel();
            this.applyToPanel11 = new global::BriraLin.Controls.DialogPanel();
            this.applyToLabel11 = new global::BriraLin.Controls.SimpleLabel();
            this.F6ApplyToBox1 = new global::BriraLin.Controls.ShadowBox();
            this.F6ApplyToButton1 = new global::BriraLin.Controls.SharpButton();
            this.multiplePagesPanel = new global::BriraLin.Controls.DialogPanel();
            this.multiplePagesPanel4 = new global::BriraLin.Controls.DialogPanel();
            this.multiplePagesLabel4 = new global::BriraLin.Controls.SimpleLabel();
            this.multiplePagesPanel3 = new global::BriraLin.Controls.DialogPanel();
            this.multiplePagesLabel3 = new global::BriraLin.Controls.SimpleLabel();
            this.multiplePagesPanel2 = new global::BriraLin.Controls.DialogPanel();
            this.multiplePagesLabel2 = new global::BriraLin.Controls.SimpleLabel();
            this.multiplePagesPanel1 = new global::BriraLin.Controls.DialogPanel();
            this.multiplePagesLabel1 = new global::BriraLin.Controls.SimpleLabel();
            this.F5MultiplePagesBox = new global::BriraLin.Controls.ShadowBox();
            this.F5MultiplePagesButton = new global::BriraLin.Controls.SharpButton();
            this.gutterPosPanel = new global::BriraLin.Controls.DialogPanel();
            this.gutterPanel3 = new global::BriraLin.Controls.DialogPanel();
            this.gutterLabel3 = new global::BriraLin.Controls.SimpleLabel();
            this.gutterPanel2 = new global::BriraLin.Controls.DialogPanel();
            this.gutterLabel2 = new global::BriraLin.Controls.SimpleLabel();
            this.gutterPanel1 = new global::BriraLin.Controls.DialogPanel();
            this.gutterLabel1 = new global::BriraLin.Controls.SimpleLabel();
            this.F3GutterPositionBox = new global::BriraLin.Controls.ShadowBox();
            this.F3GutterPositionButton = new global::BriraLin.Controls.SharpButton();
            this.gutterText = new global::BriraLin.Controls.TextBoxEx();
            this.shadowBox1 = new global::BriraLin.Controls.ShadowBox();
            this.F1GutterButton = new global::BriraLin.Controls.SharpButton();
            this.shadowBox2 = new global::BriraLin.Controls.ShadowBox();
            this.F2GutterButton = new global::BriraLin.Controls.SharpButton();
            this.landscapePanel = new global::BriraLin.Controls.DialogPanel();
            this.landscapeLabel = new global::BriraLin.Controls.SimpleLabel();
            this.dialogPanel3 = new global::BriraLin.Controls.DialogPanel();
            this.landscapeImagePanel = new global::BriraLin.Controls.DialogPanel();
            this.landscapePictureBox = new global::System.Windows.Forms.PictureBox();
            this.portraitPanel = new global::BriraLin.Controls.DialogPanel();
            this.portraitLabel = new global::BriraLin.Controls.SimpleLabel();
            this.dialogPanel2 = new global::BriraLin.Controls.DialogPanel();
            this.portraitImagePanel = new global::BriraLin.Controls.DialogPanel();
            this.portraitPictureBox = new global::System.Windows.Forms.PictureBox();
            this.F4OrientationBox = new global::BriraLin.Controls.ShadowBox();
            this.F4OrientationButton = new global::BriraLin.Controls.SharpButton();
            this.MarginsRightF12Box = new global::BriraLin.Controls.ShadowBox();
            this.MarginsRightF12Button = new global::BriraLin.Controls.SharpButton();
            this.MarginsRightESCBox = new global::BriraLin.Controls.ShadowBox();
            this.MarginsRightESCButton = new global::BriraLin.Controls.SharpButton();
            this.marginsLeftPanel = new global::BriraLin.Controls.DialogPanel();
            this.cmLabel4 = new global::System.Windows.Forms.Label();
            this.cmLabel2 = new global::System.Windows.Forms.Label();
            this.cmLabel3 = new global::System.Windows.Forms.Label();
            this.cmLabel1 = new global::System.Windows.Forms.Label();
            this.marginsPreviewBox = new global::BriraLin.Controls.ShadowBox();
            this.marginsPreviewPanel = new global::BriraLin.Controls.DialogPanel();
            this.marginsPagePreview = new global::BriraLin.Dialogs.Word.PageSetup2Dialog.PagePreviewPanel();
            this.marginsPreviewLabel = new global::System.Windows.Forms.Label();
            this.rightMarginsText = new global::BriraLin.Controls.TextBoxEx();
            this.F5MarginsLeftBox = new global::BriraLin.Controls.ShadowBox();
            this.F5MarginsLeftButton = new global::BriraLin.Controls.SharpButton();
            this.F6MarginsLeftBox = new global::BriraLin.Controls.ShadowBox();
            this.F6MarginsLeftButton = new global::BriraLin.Controls.SharpButton();
            this.leftMarginsText = new global::BriraLin.Controls.TextBoxEx();
            this.F3MarginsLeftBox = new global::BriraLin.Controls.ShadowBox();
            this.F3MarginsLeftButton = new global::BriraLin.Controls.SharpButton();
            this.F4MarginsLeftBox = new global::BriraLin.Controls.ShadowBox();
            this.F4MarginsLeftButton = new global::BriraLin.Controls.SharpButton();
            this.bottomMarginsText = new global::BriraLin.Controls.TextBoxEx();
            this.F7MarginsLeftBox = new global::BriraLin.Controls.ShadowBox();
            this.F7MarginsLeftButton = new global::BriraLin.Controls.SharpButton();
            this.F8MarginsLeftBox = new global::BriraLin.Controls.ShadowBox();
            this.F8MarginsLeftButton = new global::BriraLin.Controls.SharpButton();
            this.topMarginsText = new global::BriraLin.Controls.TextBoxEx();
            this.F1MarginsLeftBox = new global::BriraLin.Controls.ShadowBox();
            this.F1MarginsLeftButton = new global::BriraLin.Controls.SharpButton();
            this.F2MarginsLeftBox = new global::BriraLin.Controls.ShadowBox();
            this.F2MarginsLeftButton = new global::BriraLin.Controls.SharpButton();
            this.MarginsLeftF12Box = new global::BriraLin.Controls.ShadowBox();
            this.MarginsLeftF12Button = new global::BriraLin.Controls.SharpButton();
            this.paperTab = new global::BriraLin.Controls.ExpandCollapsePanel();
            this.paperBackPanel = new global::BriraLin.Controls.DialogPanel();
            this.F8PaperSourceBox = new global::BriraLin.Controls.ShadowBox();
            this.F8PaperSourceButton = new global::BriraLin.Controls.SharpButton();
            this.paperSource2 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource2Panel7 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource2Label7 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource2Panel6 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource2Label6 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource2Panel5 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource2Label5 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource2Panel4 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource2Label4 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource2Panel3 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource2Label3 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource2Panel2 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource2Label2 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource2Panel1 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource2Label1 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSourceHeader = new global::BriraLin.Controls.SimpleLabel();
            this.F7PaperSourceBox = new global::BriraLin.Controls.ShadowBox();
            this.F7PaperSourceButton = new global::BriraLin.Controls.SharpButton();
            this.paperSource1 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource1Panel7 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource1Label7 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource1Panel6 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource1Label6 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource1Panel5 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource1Label5 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource1Panel4 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource1Label4 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource1Panel3 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource1Label3 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource1Panel2 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource1Label2 = new global::BriraLin.Controls.SimpleLabel();
            this.paperSource1Panel1 = new global::BriraLin.Controls.DialogPanel();
            this.paperSource1Label1 = new global::BriraLin.Controls.SimpleLabel();
            this.F10PrintOptionsBox = new global::BriraLin.Controls.ShadowBox();
            this.F10PrintOptionsButton = new global::BriraLin.Controls.SharpButton();
            this.applyToPanel2 = new global::BriraLin.Controls.DialogPanel();
            this.applyToPanel23 = new global::BriraLin.Controls.DialogPanel();
            this.applyToLabel23 = new global::BriraLin.Controls.SimpleLabel();
            this.applyToPanel22 = new global::BriraLin.Controls.DialogPanel();
            this.applyToLabel22 = new global::BriraLin.Controls.SimpleLabel();
            this.applyToPanel21 = new global::BriraLin.Controls.DialogPanel();
            this.applyToLabel21 = new global::BriraLin.Controls.SimpleLabel();
            this.F9ApplyToBox2 = new global::BriraLin.Controls.ShadowBox();
            this.F9ApplyToButton2 = new global::BriraLin.Controls.SharpButton();
            this.paperHeightTextBox = new global::BriraLin.Controls.TextBoxEx();
            this.paperHeightBox1 = new global::BriraLin.Controls.ShadowBox();
            this.F5PaperHeightButton = new global::BriraLin.Controls.SharpButton();
            this.paperHeightBox2 = new global::BriraLin.Controls.ShadowBox();
            this.F6PaperHeightButton = new global::BriraLin.Controls.SharpButton();
            this.paperHeightLabel = new global::System.Windows.Forms.Label();
            this.paperWidthTextBox = new global::BriraLin.Controls.TextBoxEx();
            this.paperWidthBox1 = new global::BriraLin.Controls.ShadowBox();
            this.F3PaperWidthButton = new global::BriraLin.Controls.SharpButton();
            this.paperWidthBox2 = new global::BriraLin.Controls.ShadowBox();
            this.F4PaperWidthButton = new global::BriraLin.Controls.SharpButton();
            this.paperWidthLabel = new global::System.Windows.Forms.Label();
            this.PaperESCBox = new global::BriraLin.Controls.ShadowBox();
            this.PaperESCButton = new global::BriraLin.Controls.SharpButton();
            this.paperSizeBox = new global::BriraLin.Controls.ShadowBox();
            this.paperSizePanel = new global::BriraLin.Controls.DialogPanel();
            this.PaperSizeValue = new global::BriraLin.Controls.SimpleLabel();
            this.F1PaperSizeButton = new global::BriraLin.Controls.SharpButton();
            this.F2PaperSizeButton = new global::BriraLin.Controls.SharpButton();
            this.PaperF12Box = new global::BriraLin.Controls.ShadowBox();
            this.PaperF12Button = new global::BriraLin.Controls.SharpButton();
            this.layoutTab = new global::BriraLin.Controls.ExpandCollapsePanel();
            this.layoutBackPanel = new global::BriraLin.Controls.DialogPanel();
            this.diffFirstPageCheck = new global::BriraLin.Controls.CheckBoxEx();
            this.diffOddEvenPageCheck = new global::BriraLin.Controls.CheckBoxEx();
            this.F8VerticalAlignBox = new global::BriraLin.Controls.ShadowBox();
            this.F8VerticalAlignButton = new global::BriraLin.Controls.SharpButton();
            this.verticalAlignPanel = new global::BriraLin.Controls.DialogPanel();
            this.verticalAlignPanel4 = new global::BriraLin.Controls.DialogPanel();
            this.verticalAlignLabel4 = new global::BriraLin.Controls.SimpleLabel();
            this.verticalAlignPanel3 = new global::BriraLin.Controls.DialogPanel();
            this.verticalAlignLabel3 = new global::BriraLin.Controls.SimpleLabel();
            this.verticalAlignPanel2 = new global::BriraLin.Controls.DialogPanel();
            this.verticalAlignLabel2 = new global::BriraLin.Controls.SimpleLabel();
            this.verticalAlignPanel1 = new global::BriraLin.Controls.DialogPanel();
            this.verticalAlignLabel1 = new global::BriraLin.Controls.SimpleLabel();
            this.layoutPageHeader = new global::BriraLin.Controls.SimpleLabel();
            this.applyToPanel3 = new global::BriraLin.Controls.DialogPanel();
            this.applyToPanel33 = new global::BriraLin.Controls.DialogPanel();
            this.applyToLabel33 = new global::BriraLin.Controls.SimpleLabel();
            this.applyToPanel32 = new global::BriraLin.Controls.DialogPanel();
            this.applyToLabel32 = new global::BriraLin.Controls.SimpleLabel();
            this.applyToPanel31 = new global::BriraLin.Controls.DialogPanel();
            this.applyToLabel31 = new global::BriraLin.Controls.SimpleLabel();
            this.F9ApplyToBox3 = new global::BriraLin.Controls.ShadowBox();
            this.F9ApplyToButton3 = new global::BriraLin.Controls.SharpButton();
            this.F3DiffFirstPageBox = new global::BriraLin.Controls.ShadowBox();
            this.F3DiffFirstPageButton = new global::BriraLin.Controls.SharpButton();
            this.F2DiffOddEvenBox = new global::BriraLin.Controls.ShadowBox();
            this.F2DiffOddEvenButton = new global::BriraLin.Controls.SharpButton();
            this.layoutHeaderFooterHeader = new global::BriraLin.Controls.SimpleLabel();
            this.F1SectionStartBox = new global::BriraLin.Controls.ShadowBox();
            this.F1SectionStartButton = new global::BriraLin.Controls.SharpButton();
            this.sectionStartPanel = new global::BriraLin.Controls.DialogPanel();
            this.sectionStartPanel5 = new global::BriraLin.Controls.DialogPanel();
            this.sectionStartLabel5 = new global::BriraLin.Controls.SimpleLabel();
            this.sectionStartPanel4 = new global::BriraLin.Controls.DialogPanel();
            this.sectionStartLabel4 = new global::BriraLin.Controls.SimpleLabel();
            this.sectionStartPanel3 = new global::BriraLin.Controls.DialogPanel();
            this.sectionStartLabel3 = new global::BriraLin.Controls.SimpleLabel();
            this.sectionStartPanel2 = new global::BriraLin.Controls.DialogPanel();
            this.sectionStartLabel2 = new global::BriraLin.Controls.SimpleLabel();
            this.sectionStartPanel1 = new global::BriraLin.Controls.DialogPanel();
            this.sectionStartLabel1 = new global::BriraLin.Controls.SimpleLabel();
            this.F12BordersBox = new global::BriraLin.Controls.ShadowBox();
            this.F11BordersButton = new global::BriraLin.Controls.SharpButton();
            this.F11LineNumbersBox = new global::BriraLin.Controls.ShadowBox();
            this.F10LineNumbersButton = new global::BriraLin.Controls.SharpButton();
            this.layoutSectionHeader = new global::BriraLin.Controls.SimpleLabel();
            this.footerText = new global::BriraLin.Controls.TextBoxEx();
            this.F6FooterBox = new global::BriraLin.Controls.ShadowBox();
            this.F6FooterButton = new global::BriraLin.Controls.SharpButton();
            this.F7FooterBox = new global::BriraLin.Controls.ShadowBox();
            this.F7FooterButton = new global::BriraLin.Controls.SharpButton();
            this.headerText = new global::BriraLin.Controls.TextBoxEx();
            this.F4HeaderBox = new global::BriraLin.Controls.ShadowBox();
            this.F4HeaderButton = new global::BriraLin.Controls.SharpButton();
            this.F5HeaderBox = new global::BriraLin.Controls.ShadowBox();
            this.F5HeaderButton = new global::BriraLin.Controls.SharpButton();
            this.LayoutESCBox = new global::BriraLin.Controls.ShadowBox();
            this.LayoutESCButton = new global::BriraLin.Controls.SharpButton();
            this.shadowBox3 = new global::BriraLin.Controls.ShadowBox();
            this.EnterButton = new global::BriraLin.Controls.SharpButton();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.BackPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.marginsTab.SuspendLayout();
            this.marginsBackPanel.SuspendLayout();
            this.marginsRightPanel.SuspendLayout();
            this.applyToPanel1.SuspendLayout();
            this.applyToPanel13.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.applyToLabel13)).BeginInit();
            this.applyToPanel12.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.applyToLabel12)).BeginInit();
            this.applyToPanel11.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.applyToLabel11)).BeginInit();
            this.F6ApplyToBox1.SuspendLayout();
            this.multiplePagesPanel.SuspendLayout();
            this.multiplePagesPanel4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.multiplePagesLabel4)).BeginInit();
            this.multiplePagesPanel3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.multiplePagesLabel3)).BeginInit();
            this.multiplePagesPanel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.multiplePagesLabel2)).BeginInit();
            this.multiplePagesPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.multiplePagesLabel1)).BeginInit();
            this.F5MultiplePagesBox.SuspendLayout();
            this.gutterPosPanel.SuspendLayout();
            this.gutterPanel3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gutterLabel3)).BeginInit();
            this.gutterPanel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gutterLabel2)).BeginInit();
            this.gutterPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gutterLabel1)).BeginInit();
            this.F3GutterPositionBox.SuspendLayout();
            this.shadowBox1.SuspendLayout();
            this.shadowBox2.SuspendLayout();
            this.landscapePanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.landscapeLabel)).BeginInit();
            this.dialogPanel3.SuspendLayout();
            this.landscapeImagePanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.landscapePictureBox)).BeginInit();
            this.portraitPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.portraitLabel)).BeginInit();
            this.dialogPanel2.SuspendLayout();
            this.portraitImagePanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.portraitPictureBox)).BeginInit();
            this.F4OrientationBox.SuspendLayout();
            this.MarginsRightF12Box.SuspendLayout();
            this.MarginsRightESCBox.SuspendLayout();
            this.marginsLeftPanel.SuspendLayout();
            this.marginsPreviewBox.SuspendLayout();
            this.marginsPreviewPanel.SuspendLayout();
            this.F5MarginsLeftBox.SuspendLayout();
            this.F6MarginsLeftBox.SuspendLayout();
            this.F3MarginsLeftBox.SuspendLayout();
            this.F4MarginsLeftBox.SuspendLayout();
            this.F7MarginsLeftBox.SuspendLayout();
            this.F8MarginsLeftBox.SuspendLayout();
            this.F1MarginsLeftBox.SuspendLayout();
            this.F2MarginsLeftBox.SuspendLayout();
            this.MarginsLeftF12Box.SuspendLayout();
            this.paperTab.SuspendLayout();
            this.paperBackPanel.SuspendLayout();
            this.F8PaperSourceBox.SuspendLayout();
            this.paperSource2.SuspendLayout();
            this.paperSource2Panel7.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource2Label7)).BeginInit();
            this.paperSource2Panel6.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource2Label6)).BeginInit();
            this.paperSource2Panel5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource2Label5)).BeginInit();
            this.paperSource2Panel4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource2Label4)).BeginInit();
            this.paperSource2Panel3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource2Label3)).BeginInit();
            this.paperSource2Panel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource2Label2)).BeginInit();
            this.paperSource2Panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource2Label1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSourceHeader)).BeginInit();
            this.F7PaperSourceBox.SuspendLayout();
            this.paperSource1.SuspendLayout();
            this.paperSource1Panel7.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource1Label7)).BeginInit();
            this.paperSource1Panel6.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource1Label6)).BeginInit();
            this.paperSource1Panel5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource1Label5)).BeginInit();
            this.paperSource1Panel4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource1Label4)).BeginInit();
            this.paperSource1Panel3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource1Label3)).BeginInit();
            this.paperSource1Panel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource1Label2)).BeginInit();
            this.paperSource1Panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.paperSource1Label1)).BeginInit();
            this.F10PrintOptionsBox.SuspendLayout();
            this.applyToPanel2.SuspendLayout();
            this.applyToPanel23.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.applyToLabel23)).BeginInit();
            this.applyToPanel22.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.applyToLabel22)).BeginInit();
            this.applyToPanel21.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.applyToLabel21)).BeginInit();
            this.F9ApplyToBox2.SuspendLayout();
            this.paperHeightBox1.SuspendLayout();
            this.paperHeightBox2.SuspendLayout();
            this.paperWidthBox1.SuspendLayout();
            this.paperWidthBox2.SuspendLayout();
            this.PaperESCBox.SuspendLayout();
            this.paperSizeBox.SuspendLayout();
            this.paperSizePanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.PaperSizeValue)).BeginInit();
            this.PaperF12Box.SuspendLayout();
            this.layoutTab.SuspendLayout();
            this.layoutBackPanel.SuspendLayout();
            this.F8VerticalAlignBox.SuspendLayout();
            this.verticalAlignPanel.SuspendLayout();
            this.verticalAlignPanel4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.verticalAlignLabel4)).BeginInit();
            this.verticalAlignPanel3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.verticalAlignLabel3)).BeginInit();
            this.verticalAlignPanel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.verticalAlignLabel2)).BeginInit();
            this.verticalAlignPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.verticalAlignLabel1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutPageHeader)).BeginInit();
            this.applyToPanel3.SuspendLayout();
            this.applyToPanel33.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.applyToLabel33)).BeginInit();
            this.applyToPanel32.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.applyToLabel32)).BeginInit();
            this.applyToPanel31.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.applyToLabel31)).BeginInit();
            this.F9ApplyToBox3.SuspendLayout();
            this.F3DiffFirstPageBox.SuspendLayout();
            this.F2DiffOddEvenBox.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutHeaderFooterHeader)).BeginInit();
            this.F1SectionStartBox.SuspendLayout();
            this.sectionStartPanel.SuspendLayout();
            this.sectionStartPanel5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.sectionStartLabel5)).BeginInit();
            this.sectionStartPanel4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.sectionStartLabel4)).BeginInit();
            this.sectionStartPanel3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.sectionStartLabel3)).BeginInit();
            this.sectionStartPanel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.sectionStartLabel2)).BeginInit();
            this.sectionStartPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.sectionStartLabel1)).BeginInit();
            this.F12BordersBox.SuspendLayout();
            this.F11LineNumbersBox.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutSectionHeader)).BeginInit();
            this.F6FooterBox.SuspendLayout();
            this.F7FooterBox.SuspendLayout();
            this.F4HeaderBox.SuspendLayout();
            this.F5HeaderBox.SuspendLayout();
            this.LayoutESCBox.SuspendLayout();
            this.shadowBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Controls.Add(this.mainPanel);
            this.BackPanel.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.BackPanel.Margin = new global::System.Windows.Forms.Padding(8);
            this.BackPanel.Size = new global::System.Drawing.Size(1298, 831);
            // 
            // Caption
            // 
            this.Caption.CaptionText = "Page Setup";
            this.Caption.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.Caption.Size = new global::System.Drawing.Size(1298, 45);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = global::System.Drawing.Color.LightGray;
            this.mainPanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.mainPanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.mainPanel.Controls.Add(this.flowPanel);
            this.mainPanel.Controls.Add(this.shadowBox3);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.mainPanel.Font = new global::System.Drawing.Font("Arial", 10F);
            this.mainPanel.Location = new global::System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new global::System.Windows.Forms.Padding(6);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new global::System.Drawing.Size(1298, 831);
            this.mainPanel.TabIndex = 2;
            this.mainPanel.Tag = "";
            // 
            // flowPanel
            // 
            this.flowPanel.Controls.Add(this.marginsTab);
            this.flowPanel.Controls.Add(this.paperTab);
            this.flowPanel.Controls.Add(this.layoutTab);
            this.flowPanel.FlowDirection = global::System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanel.Location = new global::System.Drawing.Point(18, 14);
            this.flowPanel.Margin = new global::System.Windows.Forms.Padding(6);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new global::System.Drawing.Size(1262, 738);
            this.flowPanel.TabIndex = 1;
            this.flowPanel.WrapContents = false;
            this.flowPanel.LayoutCreate += new global::System.EventHandler<global::BriraLin.Common.LayoutCreateEventArgs>(this.flowPanel_LayoutCreate);
            // 
            // marginsTab
            // 
            this.marginsTab.AnimationHeightInterval = 30;
            this.marginsTab.BackColor = global::System.Drawing.Color.LightGray;
            this.marginsTab.BorderAppearance = global::BriraLin.Common.BorderAppearance.Left |
            global::BriraLin.Common.BorderAppearance.Top |
            global::BriraLin.Common.BorderAppearance.Right |
            global::BriraLin.Common.BorderAppearance.Bottom;
            this.marginsTab.BorderSize = global::BriraLin.Common.BorderSize.Single;
            this.marginsTab.Controls.Add(this.marginsBackPanel);
            this.marginsTab.ExpandedHeight = 590;
            this.marginsTab.LayoutLocked = false;
            this.marginsTab.Location = new global::System.Drawing.Point(6, 6);
            this.marginsTab.Margin = new global::System.Windows.Forms.Padding(6);
            this.marginsTab.Name = "marginsTab";
            this.marginsTab.OuterBorderColor = global::System.Drawing.Color.White;
            this.marginsTab.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.marginsTab.Size = new global::System.Drawing.Size(1256, 43);
            this.marginsTab.TabIndex = 0;
            this.marginsTab.Tag = "Margins";
            this.marginsTab.Text = "Margins";
            this.marginsTab.TransparencyLocked = false;
            this.marginsTab.ExpandCollapse += new global::System.EventHandler<global::BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
            this.marginsTab.BeforeExpandCollapse += new global::System.EventHandler<global::BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
            this.marginsTab.AnimationStarted += new global::System.EventHandler(this.AnimationStartedHandler);
            this.marginsTab.AnimationStopped += new global::System.EventHandler(this.AnimationStoppedHandler);
            this.marginsTab.AnimationProgress += new global::System.EventHandler<global::BriraLin.Controls.AnimationProgressEventArgs>(this.AnimationProgressHandler);
            this.marginsTab.Layout += new global::System.Windows.Forms.LayoutEventHandler(this.marginsTab_Layout);
            this.marginsTab.Resize += new global::System.EventHandler(this.marginsTab_Resize);
            // 
            // marginsBackPanel
            // 
            this.marginsBackPanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.marginsBackPanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.marginsBackPanel.Controls.Add(this.marginsRightPanel);
            this.marginsBackPanel.Controls.Add(this.marginsLeftPanel);
            this.marginsBackPanel.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.marginsBackPanel.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 0);
            this.marginsBackPanel.Location = new global::System.Drawing.Point(2, 54);
            this.marginsBackPanel.Margin = new global::System.Windows.Forms.Padding(6);
            this.marginsBackPanel.Name = "marginsBackPanel";
            this.marginsBackPanel.Size = new global::System.Drawing.Size(1249, 536);
            this.marginsBackPanel.TabIndex = 1;
            // 
            // marginsRightPanel
            // 
            this.marginsRightPanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.marginsRightPanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.marginsRightPanel.BorderAppearance = global::BriraLin.Common.BorderAppearance.Left |
            global::BriraLin.Common.BorderAppearance.Right;
            this.marginsRightPanel.BorderSize = global::BriraLin.Common.BorderSize.Single;
            this.marginsRightPanel.Controls.Add(this.applyToPanel1);
            this.marginsRightPanel.Controls.Add(this.F6ApplyToBox1);
            this.marginsRightPanel.Controls.Add(this.multiplePagesPanel);
            this.marginsRightPanel.Controls.Add(this.F5MultiplePagesBox);
            this.marginsRightPanel.Controls.Add(this.gutterPosPanel);
            this.marginsRightPanel.Controls.Add(this.F3GutterPositionBox);
            this.marginsRightPanel.Controls.Add(this.gutterText);
            this.marginsRightPanel.Controls.Add(this.shadowBox1);
            this.marginsRightPanel.Controls.Add(this.shadowBox2);
            this.marginsRightPanel.Controls.Add(this.landscapePanel);
            this.marginsRightPanel.Controls.Add(this.portraitPanel);
            this.marginsRightPanel.Controls.Add(this.F4OrientationBox);
            this.marginsRightPanel.Controls.Add(this.MarginsRightF12Box);
            this.marginsRightPanel.Controls.Add(this.MarginsRightESCBox);
            this.marginsRightPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.marginsRightPanel.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.marginsRightPanel.Location = new global::System.Drawing.Point(614, 0);
            this.marginsRightPanel.Margin = new global::System.Windows.Forms.Padding(6);
            this.marginsRightPanel.Name = "marginsRightPanel";
            this.marginsRightPanel.OuterBorderColor = global::System.Drawing.Color.White;
            this.marginsRightPanel.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.marginsRightPanel.Size = new global::System.Drawing.Size(635, 536);
            this.marginsRightPanel.TabIndex = 1;
            // 
            // applyToPanel1
            // 
            this.applyToPanel1.BackColor = global::System.Drawing.SystemColors.Control;
            this.applyToPanel1.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.applyToPanel1.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.applyToPanel1.BorderAppearance = global::BriraLin.Common.BorderAppearance.Left |
            global::BriraLin.Common.BorderAppearance.Top |
            global::BriraLin.Common.BorderAppearance.Right |
            global::BriraLin.Common.BorderAppearance.Bottom;
            this.applyToPanel1.Controls.Add(this.applyToPanel13);
            this.applyToPanel1.Controls.Add(this.applyToPanel12);
            this.applyToPanel1.Controls.Add(this.applyToPanel11);
            this.applyToPanel1.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.applyToPanel1.Location = new global::System.Drawing.Point(406, 251);
            this.applyToPanel1.Margin = new global::System.Windows.Forms.Padding(6);
            this.applyToPanel1.Name = "applyToPanel1";
            this.applyToPanel1.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.applyToPanel1.Size = new global::System.Drawing.Size(212, 92);
            this.applyToPanel1.TabIndex = 116;
            // 
            // applyToPanel13
            // 
            this.applyToPanel13.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.applyToPanel13.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.applyToPanel13.Controls.Add(this.applyToLabel13);
            this.applyToPanel13.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.applyToPanel13.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.applyToPanel13.Location = new global::System.Drawing.Point(1, 61);
            this.applyToPanel13.Margin = new global::System.Windows.Forms.Padding(6);
            this.applyToPanel13.Name = "applyToPanel13";
            this.applyToPanel13.Size = new global::System.Drawing.Size(210, 30);
            this.applyToPanel13.TabIndex = 2;
            // 
            // applyToLabel13
            // 
            this.applyToLabel13.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.applyToLabel13.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.applyToLabel13.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.applyToLabel13.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.applyToLabel13.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.applyToLabel13.LayoutLocked = false;
            this.applyToLabel13.Location = new global::System.Drawing.Point(0, 0);
            this.applyToLabel13.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.applyToLabel13.Name = "applyToLabel13";
            this.applyToLabel13.Size = new global::System.Drawing.Size(210, 30);
            this.applyToLabel13.TabIndex = 1;
            this.applyToLabel13.Tag = "2";
            this.applyToLabel13.Text = "This point forward";
            this.applyToLabel13.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.applyToLabel13.TransparencyLocked = false;
            this.applyToLabel13.Click += new global::System.EventHandler(this.ApplyToClick);
            // 
            // applyToPanel12
            // 
            this.applyToPanel12.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.applyToPanel12.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.applyToPanel12.BorderAppearance = global::BriraLin.Common.BorderAppearance.Bottom;
            this.applyToPanel12.Controls.Add(this.applyToLabel12);
            this.applyToPanel12.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.applyToPanel12.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.applyToPanel12.Location = new global::System.Drawing.Point(1, 31);
            this.applyToPanel12.Margin = new global::System.Windows.Forms.Padding(6);
            this.applyToPanel12.Name = "applyToPanel12";
            this.applyToPanel12.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.applyToPanel12.Size = new global::System.Drawing.Size(210, 30);
            this.applyToPanel12.TabIndex = 1;
            // 
            // applyToLabel12
            // 
            this.applyToLabel12.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.applyToLabel12.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.applyToLabel12.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.applyToLabel12.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.applyToLabel12.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.applyToLabel12.LayoutLocked = false;
            this.applyToLabel12.Location = new global::System.Drawing.Point(0, 0);
            this.applyToLabel12.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.applyToLabel12.Name = "applyToLabel12";
            this.applyToLabel12.Size = new global::System.Drawing.Size(210, 29);
            this.applyToLabel12.TabIndex = 1;
            this.applyToLabel12.Tag = "1";
            this.applyToLabel12.Text = "This section";
            this.applyToLabel12.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.applyToLabel12.TransparencyLocked = false;
            this.applyToLabel12.Click += new global::System.EventHandler(this.ApplyToClick);
            // 
            // applyToPanel11
            // 
            this.applyToPanel11.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.applyToPanel11.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.applyToPanel11.BorderAppearance = global::BriraLin.Common.BorderAppearance.Bottom;
            this.applyToPanel11.Controls.Add(this.applyToLabel11);
            this.applyToPanel11.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.applyToPanel11.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.applyToPanel11.Location = new global::System.Drawing.Point(1, 1);
            this.applyToPanel11.Margin = new global::System.Windows.Forms.Padding(6);
            this.applyToPanel11.Name = "applyToPanel11";
            this.applyToPanel11.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.applyToPanel11.Size = new global::System.Drawing.Size(210, 30);
            this.applyToPanel11.TabIndex = 0;
            // 
            // applyToLabel11
            // 
            this.applyToLabel11.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.applyToLabel11.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.applyToLabel11.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.applyToLabel11.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.applyToLabel11.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.applyToLabel11.LayoutLocked = false;
            this.applyToLabel11.Location = new global::System.Drawing.Point(0, 0);
            this.applyToLabel11.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.applyToLabel11.Name = "applyToLabel11";
            this.applyToLabel11.Size = new global::System.Drawing.Size(210, 29);
            this.applyToLabel11.TabIndex = 0;
            this.applyToLabel11.Tag = "0";
            this.applyToLabel11.Text = "Whole document";
            this.applyToLabel11.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.applyToLabel11.TransparencyLocked = false;
            this.applyToLabel11.Click += new global::System.EventHandler(this.ApplyToClick);
            // 
            // F6ApplyToBox1
            // 
            this.F6ApplyToBox1.Controls.Add(this.F6ApplyToButton1);
            this.F6ApplyToBox1.Location = new global::System.Drawing.Point(406, 155);
            this.F6ApplyToBox1.Margin = new global::System.Windows.Forms.Padding(6);
            this.F6ApplyToBox1.Name = "F6ApplyToBox1";
            this.F6ApplyToBox1.ShadowColor = global::System.Drawing.Color.FromArgb(
            ((int)(((byte)(32)))),
            ((int)(((byte)(32)))),
            ((int)(((byte)(32)))));
            this.F6ApplyToBox1.ShadowHeight = 10;
            this.F6ApplyToBox1.ShadowOffset = ((global::System.Drawing.PointF)(resources.GetObject("F6ApplyToBox1.ShadowOffset")));
            this.F6ApplyToBox1.ShadowOn = true;
            this.F6ApplyToBox1.ShadowScale = ((global::System.Drawing.PointF)(resources.GetObject("F6ApplyToBox1.ShadowScale")));
            this.F6ApplyToBox1.Size = new global::System.Drawing.Size(211, 95);
            this.F6ApplyToBox1.TabIndex = 115;
            this.F6ApplyToBox1.OnBeforePaint += new global::BriraLin.Controls.BeforePaint_EventHandler(this.F6ApplyToBox_OnBeforePaint);
            // 
            // F6ApplyToButton1
            // 
            this.F6ApplyToButton1.BackColor = global::System.Drawing.Color.Transparent;
            this.F6ApplyToButton1.BorderDoubleSize = true;
            cBlendItems1.iColor = new global::System.Drawing.Color[] {
            global::System.Drawing.SystemColors.ControlDark,
            global::System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
            0F,
            1F};
            this.F6ApplyToButton1.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new global::System.Drawing.Color[] {
            global::System.Drawing.SystemColors.ControlDark,
            global::System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
            0F,
            1F};
            this.F6ApplyToButton1.ColorHoverFillBlend = cBlendItems2;
            this.F6ApplyToButton1.DesignerSelected = false;
            this.F6ApplyToButton1.FillTypeAngle = 0F;
            this.F6ApplyToButton1.ImageIndex = 0;
            this.F6ApplyToButton1.Location = new global::System.Drawing.Point(24, 25);
            this.F6ApplyToButton1.Margin = new global::System.Windows.Forms.Padding(6);
            this.F6ApplyToButton1.Name = "F6ApplyToButton1";
            this.F6ApplyToButton1.Size = new global::System.Drawing.Size(175, 40);
            this.F6ApplyToButton1.TabIndex = 0;
            this.F6ApplyToButton1.Tag = "F6ApplyTo";
            this.F6ApplyToButton1.Text = "F6 Apply to:";
            this.F6ApplyToButton1.TextMargin = new global::System.Windows.Forms.Padding(3);
            this.F6ApplyToButton1.ClickButtonArea += new global::BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // multiplePagesPanel
            // 
            this.multiplePagesPanel.BackColor = global::System.Drawing.SystemColors.Control;
            this.multiplePagesPanel.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.multiplePagesPanel.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.multiplePagesPanel.BorderAppearance = global::BriraLin.Common.BorderAppearance.Left |
            global::BriraLin.Common.BorderAppearance.Top |
            global::BriraLin.Common.BorderAppearance.Right |
            global::BriraLin.Common.BorderAppearance.Bottom;
            this.multiplePagesPanel.Controls.Add(this.multiplePagesPanel4);
            this.multiplePagesPanel.Controls.Add(this.multiplePagesPanel3);
            this.multiplePagesPanel.Controls.Add(this.multiplePagesPanel2);
            this.multiplePagesPanel.Controls.Add(this.multiplePagesPanel1);
            this.multiplePagesPanel.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.multiplePagesPanel.Location = new global::System.Drawing.Point(163, 251);
            this.multiplePagesPanel.Margin = new global::System.Windows.Forms.Padding(6);
            this.multiplePagesPanel.Name = "multiplePagesPanel";
            this.multiplePagesPanel.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.multiplePagesPanel.Size = new global::System.Drawing.Size(212, 122);
            this.multiplePagesPanel.TabIndex = 114;
            // 
            // multiplePagesPanel4
            // 
            this.multiplePagesPanel4.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.multiplePagesPanel4.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.multiplePagesPanel4.Controls.Add(this.multiplePagesLabel4);
            this.multiplePagesPanel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.multiplePagesPanel4.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.multiplePagesPanel4.Location = new global::System.Drawing.Point(1, 91);
            this.multiplePagesPanel4.Margin = new global::System.Windows.Forms.Padding(6);
            this.multiplePagesPanel4.Name = "multiplePagesPanel4";
            this.multiplePagesPanel4.Size = new global::System.Drawing.Size(210, 30);
            this.multiplePagesPanel4.TabIndex = 3;
            // 
            // multiplePagesLabel4
            // 
            this.multiplePagesLabel4.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.multiplePagesLabel4.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.multiplePagesLabel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.multiplePagesLabel4.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.multiplePagesLabel4.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.multiplePagesLabel4.LayoutLocked = false;
            this.multiplePagesLabel4.Location = new global::System.Drawing.Point(0, 0);
            this.multiplePagesLabel4.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.multiplePagesLabel4.Name = "multiplePagesLabel4";
            this.multiplePagesLabel4.Size = new global::System.Drawing.Size(210, 30);
            this.multiplePagesLabel4.TabIndex = 1;
            this.multiplePagesLabel4.Tag = "3";
            this.multiplePagesLabel4.Text = "Book fold";
            this.multiplePagesLabel4.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.multiplePagesLabel4.TransparencyLocked = false;
            this.multiplePagesLabel4.Click += new global::System.EventHandler(this.MultiplePagesClick);
            // 
            // multiplePagesPanel3
            // 
            this.multiplePagesPanel3.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.multiplePagesPanel3.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.multiplePagesPanel3.BorderAppearance = global::BriraLin.Common.BorderAppearance.Bottom;
            this.multiplePagesPanel3.Controls.Add(this.multiplePagesLabel3);
            this.multiplePagesPanel3.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.multiplePagesPanel3.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.multiplePagesPanel3.Location = new global::System.Drawing.Point(1, 61);
            this.multiplePagesPanel3.Margin = new global::System.Windows.Forms.Padding(6);
            this.multiplePagesPanel3.Name = "multiplePagesPanel3";
            this.multiplePagesPanel3.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.multiplePagesPanel3.Size = new global::System.Drawing.Size(210, 30);
            this.multiplePagesPanel3.TabIndex = 2;
            // 
            // multiplePagesLabel3
            // 
            this.multiplePagesLabel3.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.multiplePagesLabel3.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.multiplePagesLabel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.multiplePagesLabel3.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.multiplePagesLabel3.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.multiplePagesLabel3.LayoutLocked = false;
            this.multiplePagesLabel3.Location = new global::System.Drawing.Point(0, 0);
            this.multiplePagesLabel3.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.multiplePagesLabel3.Name = "multiplePagesLabel3";
            this.multiplePagesLabel3.Size = new global::System.Drawing.Size(210, 29);
            this.multiplePagesLabel3.TabIndex = 1;
            this.multiplePagesLabel3.Tag = "2";
            this.multiplePagesLabel3.Text = "2 pages per sheet";
            this.multiplePagesLabel3.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.multiplePagesLabel3.TransparencyLocked = false;
            this.multiplePagesLabel3.Click += new global::System.EventHandler(this.MultiplePagesClick);
            // 
            // multiplePagesPanel2
            // 
            this.multiplePagesPanel2.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.multiplePagesPanel2.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.multiplePagesPanel2.BorderAppearance = global::BriraLin.Common.BorderAppearance.Bottom;
            this.multiplePagesPanel2.Controls.Add(this.multiplePagesLabel2);
            this.multiplePagesPanel2.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.multiplePagesPanel2.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.multiplePagesPanel2.Location = new global::System.Drawing.Point(1, 31);
            this.multiplePagesPanel2.Margin = new global::System.Windows.Forms.Padding(6);
            this.multiplePagesPanel2.Name = "multiplePagesPanel2";
            this.multiplePagesPanel2.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.multiplePagesPanel2.Size = new global::System.Drawing.Size(210, 30);
            this.multiplePagesPanel2.TabIndex = 1;
            // 
            // multiplePagesLabel2
            // 
            this.multiplePagesLabel2.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.multiplePagesLabel2.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.multiplePagesLabel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.multiplePagesLabel2.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.multiplePagesLabel2.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.multiplePagesLabel2.LayoutLocked = false;
            this.multiplePagesLabel2.Location = new global::System.Drawing.Point(0, 0);
            this.multiplePagesLabel2.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.multiplePagesLabel2.Name = "multiplePagesLabel2";
            this.multiplePagesLabel2.Size = new global::System.Drawing.Size(210, 29);
            this.multiplePagesLabel2.TabIndex = 1;
            this.multiplePagesLabel2.Tag = "1";
            this.multiplePagesLabel2.Text = "Mirror margins";
            this.multiplePagesLabel2.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.multiplePagesLabel2.TransparencyLocked = false;
            this.multiplePagesLabel2.Click += new global::System.EventHandler(this.MultiplePagesClick);
            // 
            // multiplePagesPanel1
            // 
            this.multiplePagesPanel1.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.multiplePagesPanel1.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.multiplePagesPanel1.BorderAppearance = global::BriraLin.Common.BorderAppearance.Bottom;
            this.multiplePagesPanel1.Controls.Add(this.multiplePagesLabel1);
            this.multiplePagesPanel1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.multiplePagesPanel1.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.multiplePagesPanel1.Location = new global::System.Drawing.Point(1, 1);
            this.multiplePagesPanel1.Margin = new global::System.Windows.Forms.Padding(6);
            this.multiplePagesPanel1.Name = "multiplePagesPanel1";
            this.multiplePagesPanel1.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.multiplePagesPanel1.Size = new global::System.Drawing.Size(210, 30);
            this.multiplePagesPanel1.TabIndex = 0;
            // 
            // multiplePagesLabel1
            // 
            this.multiplePagesLabel1.BackColorEnd = global::System.Drawing.SystemColors.ControlDark;
            this.multiplePagesLabel1.BackColorStart = global::System.Drawing.SystemColors.Control;
            this.multiplePagesLabel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.multiplePagesLabel1.Fill.Style = global::BriraLin.Common.FillStyle.Solid;
            this.multiplePagesLabel1.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.multiplePagesLabel1.LayoutLocked = false;
            this.multiplePagesLabel1.Location = new global::System.Drawing.Point(0, 0);
            this.multiplePagesLabel1.Margin = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.multiplePagesLabel1.Name = "multiplePagesLabel1";
            this.multiplePagesLabel1.Size = new global::System.Drawing.Size(210, 29);
            this.multiplePagesLabel1.TabIndex = 0;
            this.multiplePagesLabel1.Tag = "0";
            this.multiplePagesLabel1.Text = "Normal";
            this.multiplePagesLabel1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.multiplePagesLabel1.TransparencyLocked = false;
            this.multiplePagesLabel1.Click += new global::System.EventHandler(this.MultiplePagesClick);
            // 
            // F5MultiplePagesBox
            // 
            this.F5MultiplePagesBox.Controls.Add(this.F5MultiplePagesButton);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
