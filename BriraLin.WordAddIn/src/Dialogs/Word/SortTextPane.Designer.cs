namespace BriraLin.Dialogs.Word
{
    partial class SortTextPane
    {
        private System.ComponentModel.IContainer components = null;

        private BriraLin.Controls.DialogPanel stylesSidePanel;
        private BriraLin.Controls.SimpleLabel indentationTextHeader;
        private BriraLin.Controls.ShadowBox F2IncreaseIndentBox;
        private BriraLin.Controls.SharpButton F2IncreaseIndentButton;
        private BriraLin.Controls.ShadowBox F1DecreaseIndentBox;
        private BriraLin.Controls.SharpButton F1DecreaseIndentButton;
        private BriraLin.Controls.SimpleLabel alignmentTextHeader;
        private BriraLin.Controls.ShadowBox F5AlignRightBox;
        private BriraLin.Controls.SharpButton F5AlignRightButton;
        private BriraLin.Controls.ShadowBox F4AlignCenterBox;
        private BriraLin.Controls.SharpButton F4AlignCenterButton;
        private BriraLin.Controls.ShadowBox F3AlignLeftBox;
        private BriraLin.Controls.SharpButton F3AlignLeftButton;
        private BriraLin.Controls.ShadowBox F8SortTextBox;
        private BriraLin.Controls.SharpButton F8SortTextButton;
        private BriraLin.Controls.ShadowBox F7TextLineSpacingBox;
        private BriraLin.Controls.SharpButton F7TextLineSpacingButton;
        private BriraLin.Controls.ShadowBox F6JustifiedBox;
        private BriraLin.Controls.SharpButton F6JustifiedButton;
        private BriraLin.Controls.ShadowBox F11BordersBox;
        private BriraLin.Controls.SharpButton F11BordersButton;
        private BriraLin.Controls.ShadowBox F10ThemeColorsBox;
        private BriraLin.Controls.SharpButton F10ThemeColorsButton;
        private BriraLin.Controls.CheckBoxEx F9ShowFormatingCheck;
        private BriraLin.Controls.ShadowBox F9ShowFormatingBox;
        private BriraLin.Controls.SharpButton F9ShowFormattingButton;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortTextPane));
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems3 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems4 = new BriraLin.Controls.cBlendItems();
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
            BriraLin.Controls.cBlendItems cBlendItems17 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems18 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems19 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems20 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems21 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems22 = new BriraLin.Controls.cBlendItems();
            this.stylesSidePanel = new BriraLin.Controls.DialogPanel();
            this.F11BordersBox = new BriraLin.Controls.ShadowBox();
            this.F11BordersButton = new BriraLin.Controls.SharpButton();
            this.F10ThemeColorsBox = new BriraLin.Controls.ShadowBox();
            this.F10ThemeColorsButton = new BriraLin.Controls.SharpButton();
            this.F9ShowFormatingCheck = new BriraLin.Controls.CheckBoxEx();
            this.F9ShowFormatingBox = new BriraLin.Controls.ShadowBox();
            this.F9ShowFormattingButton = new BriraLin.Controls.SharpButton();
            this.F8SortTextBox = new BriraLin.Controls.ShadowBox();
            this.F8SortTextButton = new BriraLin.Controls.SharpButton();
            this.F7TextLineSpacingBox = new BriraLin.Controls.ShadowBox();
            this.F7TextLineSpacingButton = new BriraLin.Controls.SharpButton();
            this.F6JustifiedBox = new BriraLin.Controls.ShadowBox();
            this.F6JustifiedButton = new BriraLin.Controls.SharpButton();
            this.F5AlignRightBox = new BriraLin.Controls.ShadowBox();
            this.F5AlignRightButton = new BriraLin.Controls.SharpButton();
            this.F4AlignCenterBox = new BriraLin.Controls.ShadowBox();
            this.F4AlignCenterButton = new BriraLin.Controls.SharpButton();
            this.F3AlignLeftBox = new BriraLin.Controls.ShadowBox();
            this.F3AlignLeftButton = new BriraLin.Controls.SharpButton();
            this.alignmentTextHeader = new BriraLin.Controls.SimpleLabel();
            this.indentationTextHeader = new BriraLin.Controls.SimpleLabel();
            this.F2IncreaseIndentBox = new BriraLin.Controls.ShadowBox();
            this.F2IncreaseIndentButton = new BriraLin.Controls.SharpButton();
            this.F1DecreaseIndentBox = new BriraLin.Controls.ShadowBox();
            this.F1DecreaseIndentButton = new BriraLin.Controls.SharpButton();
            this.BackPanel.SuspendLayout();
            this.stylesSidePanel.SuspendLayout();
            this.F11BordersBox.SuspendLayout();
            this.F10ThemeColorsBox.SuspendLayout();
            this.F9ShowFormatingBox.SuspendLayout();
            this.F8SortTextBox.SuspendLayout();
            this.F7TextLineSpacingBox.SuspendLayout();
            this.F6JustifiedBox.SuspendLayout();
            this.F5AlignRightBox.SuspendLayout();
            this.F4AlignCenterBox.SuspendLayout();
            this.F3AlignLeftBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alignmentTextHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.indentationTextHeader)).BeginInit();
            this.F2IncreaseIndentBox.SuspendLayout();
            this.F1DecreaseIndentBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Controls.Add(this.stylesSidePanel);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.BackPanel.Size = new System.Drawing.Size(409, 634);
            this.BackPanel.Controls.SetChildIndex(this.stylesSidePanel, 0);
            // 
            // stylesSidePanel
            // 
            this.stylesSidePanel.BackColor = System.Drawing.Color.FromArgb(255, 255, 203);
            this.stylesSidePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.stylesSidePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.stylesSidePanel.BorderAppearance = BriraLin.Common.BorderAppearance.Double;
            this.stylesSidePanel.Controls.Add(this.F11BordersBox);
            this.stylesSidePanel.Controls.Add(this.F10ThemeColorsBox);
            this.stylesSidePanel.Controls.Add(this.F9ShowFormatingCheck);
            this.stylesSidePanel.Controls.Add(this.F9ShowFormatingBox);
            this.stylesSidePanel.Controls.Add(this.F8SortTextBox);
            this.stylesSidePanel.Controls.Add(this.F7TextLineSpacingBox);
            this.stylesSidePanel.Controls.Add(this.F6JustifiedBox);
            this.stylesSidePanel.Controls.Add(this.F5AlignRightBox);
            this.stylesSidePanel.Controls.Add(this.F4AlignCenterBox);
            this.stylesSidePanel.Controls.Add(this.F3AlignLeftBox);
            this.stylesSidePanel.Controls.Add(this.alignmentTextHeader);
            this.stylesSidePanel.Controls.Add(this.indentationTextHeader);
            this.stylesSidePanel.Controls.Add(this.F2IncreaseIndentBox);
            this.stylesSidePanel.Controls.Add(this.F1DecreaseIndentBox);
            this.stylesSidePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stylesSidePanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.stylesSidePanel.Font = new System.Drawing.Font("Arial", 10F);
            this.stylesSidePanel.InnerBorderColor = System.Drawing.Color.DimGray;
            this.stylesSidePanel.Location = new System.Drawing.Point(0, 45);
            this.stylesSidePanel.Name = "stylesSidePanel";
            this.stylesSidePanel.OuterBorderColor = System.Drawing.Color.DimGray;
            this.stylesSidePanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.stylesSidePanel.Size = new System.Drawing.Size(409, 589);
            this.stylesSidePanel.TabIndex = 160;
            this.stylesSidePanel.Tag = "";
            // 
            // F11BordersBox
            // 
            this.F11BordersBox.Controls.Add(this.F11BordersButton);
            this.F11BordersBox.Location = new System.Drawing.Point(20, 507);
            this.F11BordersBox.Name = "F11BordersBox";
            this.F11BordersBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F11BordersBox.ShadowHeight = 10;
            this.F11BordersBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F11BordersBox.ShadowOffset")));
            this.F11BordersBox.ShadowOn = true;
            this.F11BordersBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F11BordersBox.ShadowScale")));
            this.F11BordersBox.Size = new System.Drawing.Size(180, 49);
            this.F11BordersBox.TabIndex = 231;
            // 
            // F11BordersButton
            // 
            this.F11BordersButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems1.iPoint = new float[] { 0F, 1F };
            this.F11BordersButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems2.iPoint = new float[] { 0F, 1F };
            this.F11BordersButton.ColorHoverFillBlend = cBlendItems2;
            this.F11BordersButton.DesignerSelected = false;
            this.F11BordersButton.FillTypeAngle = 0F;
            this.F11BordersButton.ImageIndex = 0;
            this.F11BordersButton.Location = new System.Drawing.Point(3, 1);
            this.F11BordersButton.Name = "F11BordersButton";
            this.F11BordersButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F11BordersButton.Size = new System.Drawing.Size(170, 40);
            this.F11BordersButton.TabIndex = 29;
            this.F11BordersButton.Tag = "F11Borders";
            this.F11BordersButton.Text = "F11 Borders...";
            this.F11BordersButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F11BordersButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F11BordersButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F10ThemeColorsBox
            // 
            this.F10ThemeColorsBox.Controls.Add(this.F10ThemeColorsButton);
            this.F10ThemeColorsBox.Location = new System.Drawing.Point(210, 440);
            this.F10ThemeColorsBox.Name = "F10ThemeColorsBox";
            this.F10ThemeColorsBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F10ThemeColorsBox.ShadowHeight = 10;
            this.F10ThemeColorsBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F10ThemeColorsBox.ShadowOffset")));
            this.F10ThemeColorsBox.ShadowOn = true;
            this.F10ThemeColorsBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F10ThemeColorsBox.ShadowScale")));
            this.F10ThemeColorsBox.Size = new System.Drawing.Size(180, 49);
            this.F10ThemeColorsBox.TabIndex = 230;
            // 
            // F10ThemeColorsButton
            // 
            this.F10ThemeColorsButton.BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems3.iPoint = new float[] { 0F, 1F };
            this.F10ThemeColorsButton.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems4.iPoint = new float[] { 0F, 1F };
            this.F10ThemeColorsButton.ColorHoverFillBlend = cBlendItems4;
            this.F10ThemeColorsButton.DesignerSelected = false;
            this.F10ThemeColorsButton.FillTypeAngle = 0F;
            this.F10ThemeColorsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F10ThemeColorsButton.ImageIndex = 0;
            this.F10ThemeColorsButton.ImageSize = new System.Drawing.Size(50, 22);
            this.F10ThemeColorsButton.Location = new System.Drawing.Point(3, 1);
            this.F10ThemeColorsButton.Name = "F10ThemeColorsButton";
            this.F10ThemeColorsButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F10ThemeColorsButton.SideImageSize = new System.Drawing.Size(50, 22);
            this.F10ThemeColorsButton.Size = new System.Drawing.Size(170, 40);
            this.F10ThemeColorsButton.TabIndex = 29;
            this.F10ThemeColorsButton.Tag = "F10ThemeColors";
            this.F10ThemeColorsButton.Text = "F10 Colors...";
            this.F10ThemeColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F10ThemeColorsButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 8, 3);
            this.F10ThemeColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F9ShowFormatingCheck
            // 
            this.F9ShowFormatingCheck.Location = new System.Drawing.Point(-127, 646);
            this.F9ShowFormatingCheck.Name = "F9ShowFormatingCheck";
            this.F9ShowFormatingCheck.Size = new System.Drawing.Size(31, 31);
            this.F9ShowFormatingCheck.TabIndex = 229;
            this.F9ShowFormatingCheck.Tag = "F9ShowFormating";
            this.F9ShowFormatingCheck.UseVisualStyleBackColor = false;
            // 
            // F9ShowFormatingBox
            // 
            this.F9ShowFormatingBox.Controls.Add(this.F9ShowFormattingButton);
            this.F9ShowFormatingBox.Location = new System.Drawing.Point(20, 440);
            this.F9ShowFormatingBox.Name = "F9ShowFormatingBox";
            this.F9ShowFormatingBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F9ShowFormatingBox.ShadowHeight = 10;
            this.F9ShowFormatingBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F9ShowFormatingBox.ShadowOffset")));
            this.F9ShowFormatingBox.ShadowOn = true;
            this.F9ShowFormatingBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F9ShowFormatingBox.ShadowScale")));
            this.F9ShowFormatingBox.Size = new System.Drawing.Size(180, 49);
            this.F9ShowFormatingBox.TabIndex = 228;
            // 
            // F9ShowFormattingButton
            // 
            this.F9ShowFormattingButton.BorderDoubleSize = true;
            cBlendItems5.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems5.iPoint = new float[] { 0F, 1F };
            this.F9ShowFormattingButton.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems6.iPoint = new float[] { 0F, 1F };
            this.F9ShowFormattingButton.ColorHoverFillBlend = cBlendItems6;
            this.F9ShowFormattingButton.DesignerSelected = false;
            this.F9ShowFormattingButton.FillTypeAngle = 0F;
            this.F9ShowFormattingButton.ImageIndex = 0;
            this.F9ShowFormattingButton.Location = new System.Drawing.Point(3, 1);
            this.F9ShowFormattingButton.Name = "F9ShowFormattingButton";
            this.F9ShowFormattingButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F9ShowFormattingButton.Size = new System.Drawing.Size(170, 40);
            this.F9ShowFormattingButton.TabIndex = 29;
            this.F9ShowFormattingButton.Tag = "F9ShowFormatting";
            this.F9ShowFormattingButton.Text = "F9 Show formatting";
            this.F9ShowFormattingButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F9ShowFormattingButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F9ShowFormattingButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F8SortTextBox
            // 
            this.F8SortTextBox.Controls.Add(this.F8SortTextButton);
            this.F8SortTextBox.Location = new System.Drawing.Point(210, 373);
            this.F8SortTextBox.Name = "F8SortTextBox";
            this.F8SortTextBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F8SortTextBox.ShadowHeight = 10;
            this.F8SortTextBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8SortTextBox.ShadowOffset")));
            this.F8SortTextBox.ShadowOn = true;
            this.F8SortTextBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8SortTextBox.ShadowScale")));
            this.F8SortTextBox.Size = new System.Drawing.Size(180, 49);
            this.F8SortTextBox.TabIndex = 227;
            // 
            // F8SortTextButton
            // 
            this.F8SortTextButton.BorderDoubleSize = true;
            cBlendItems7.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems7.iPoint = new float[] { 0F, 1F };
            this.F8SortTextButton.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems8.iPoint = new float[] { 0F, 1F };
            this.F8SortTextButton.ColorHoverFillBlend = cBlendItems8;
            this.F8SortTextButton.DesignerSelected = false;
            this.F8SortTextButton.FillTypeAngle = 0F;
            this.F8SortTextButton.ImageIndex = 0;
            this.F8SortTextButton.Location = new System.Drawing.Point(3, 1);
            this.F8SortTextButton.Name = "F8SortTextButton";
            this.F8SortTextButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F8SortTextButton.Size = new System.Drawing.Size(170, 40);
            this.F8SortTextButton.TabIndex = 29;
            this.F8SortTextButton.Tag = "F8SortText";
            this.F8SortTextButton.Text = "F8 Sort text...";
            this.F8SortTextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F8SortTextButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F8SortTextButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F7TextLineSpacingBox
            // 
            this.F7TextLineSpacingBox.Controls.Add(this.F7TextLineSpacingButton);
            this.F7TextLineSpacingBox.Location = new System.Drawing.Point(20, 373);
            this.F7TextLineSpacingBox.Name = "F7TextLineSpacingBox";
            this.F7TextLineSpacingBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F7TextLineSpacingBox.ShadowHeight = 10;
            this.F7TextLineSpacingBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7TextLineSpacingBox.ShadowOffset")));
            this.F7TextLineSpacingBox.ShadowOn = true;
            this.F7TextLineSpacingBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7TextLineSpacingBox.ShadowScale")));
            this.F7TextLineSpacingBox.Size = new System.Drawing.Size(180, 49);
            this.F7TextLineSpacingBox.TabIndex = 226;
            // 
            // F7TextLineSpacingButton
            // 
            this.F7TextLineSpacingButton.BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems9.iPoint = new float[] { 0F, 1F };
            this.F7TextLineSpacingButton.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems10.iPoint = new float[] { 0F, 1F };
            this.F7TextLineSpacingButton.ColorHoverFillBlend = cBlendItems10;
            this.F7TextLineSpacingButton.DesignerSelected = false;
            this.F7TextLineSpacingButton.FillTypeAngle = 0F;
            this.F7TextLineSpacingButton.ImageIndex = 0;
            this.F7TextLineSpacingButton.Location = new System.Drawing.Point(3, 1);
            this.F7TextLineSpacingButton.Name = "F7TextLineSpacingButton";
            this.F7TextLineSpacingButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F7TextLineSpacingButton.Size = new System.Drawing.Size(170, 40);
            this.F7TextLineSpacingButton.TabIndex = 29;
            this.F7TextLineSpacingButton.Tag = "F7TextLineSpacing";
            this.F7TextLineSpacingButton.Text = "F7 Line spacing...";
            this.F7TextLineSpacingButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F7TextLineSpacingButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F7TextLineSpacingButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F6JustifiedBox
            // 
            this.F6JustifiedBox.Controls.Add(this.F6JustifiedButton);
            this.F6JustifiedBox.Location = new System.Drawing.Point(210, 306);
            this.F6JustifiedBox.Name = "F6JustifiedBox";
            this.F6JustifiedBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F6JustifiedBox.ShadowHeight = 10;
            this.F6JustifiedBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F6JustifiedBox.ShadowOffset")));
            this.F6JustifiedBox.ShadowOn = true;
            this.F6JustifiedBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F6JustifiedBox.ShadowScale")));
            this.F6JustifiedBox.Size = new System.Drawing.Size(180, 49);
            this.F6JustifiedBox.TabIndex = 225;
            // 
            // F6JustifiedButton
            // 
            this.F6JustifiedButton.BorderDoubleSize = true;
            cBlendItems11.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems11.iPoint = new float[] { 0F, 1F };
            this.F6JustifiedButton.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems12.iPoint = new float[] { 0F, 1F };
            this.F6JustifiedButton.ColorHoverFillBlend = cBlendItems12;
            this.F6JustifiedButton.DesignerSelected = false;
            this.F6JustifiedButton.FillTypeAngle = 0F;
            this.F6JustifiedButton.ImageIndex = 0;
            this.F6JustifiedButton.Location = new System.Drawing.Point(3, 1);
            this.F6JustifiedButton.Name = "F6JustifiedButton";
            this.F6JustifiedButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F6JustifiedButton.Size = new System.Drawing.Size(170, 40);
            this.F6JustifiedButton.TabIndex = 29;
            this.F6JustifiedButton.Tag = "F6Justified";
            this.F6JustifiedButton.Text = "F6 Justified";
            this.F6JustifiedButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F6JustifiedButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F6JustifiedButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F5AlignRightBox
            // 
            this.F5AlignRightBox.Controls.Add(this.F5AlignRightButton);
            this.F5AlignRightBox.Location = new System.Drawing.Point(20, 306);
            this.F5AlignRightBox.Name = "F5AlignRightBox";
            this.F5AlignRightBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F5AlignRightBox.ShadowHeight = 10;
            this.F5AlignRightBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5AlignRightBox.ShadowOffset")));
            this.F5AlignRightBox.ShadowOn = true;
            this.F5AlignRightBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5AlignRightBox.ShadowScale")));
            this.F5AlignRightBox.Size = new System.Drawing.Size(180, 49);
            this.F5AlignRightBox.TabIndex = 224;
            // 
            // F5AlignRightButton
            // 
            this.F5AlignRightButton.BorderDoubleSize = true;
            cBlendItems13.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems13.iPoint = new float[] { 0F, 1F };
            this.F5AlignRightButton.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems14.iPoint = new float[] { 0F, 1F };
            this.F5AlignRightButton.ColorHoverFillBlend = cBlendItems14;
            this.F5AlignRightButton.DesignerSelected = false;
            this.F5AlignRightButton.FillTypeAngle = 0F;
            this.F5AlignRightButton.ImageIndex = 0;
            this.F5AlignRightButton.Location = new System.Drawing.Point(3, 1);
            this.F5AlignRightButton.Name = "F5AlignRightButton";
            this.F5AlignRightButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F5AlignRightButton.Size = new System.Drawing.Size(170, 40);
            this.F5AlignRightButton.TabIndex = 29;
            this.F5AlignRightButton.Tag = "F5AlignRight";
            this.F5AlignRightButton.Text = "F5 Align right";
            this.F5AlignRightButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F5AlignRightButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F5AlignRightButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F4AlignCenterBox
            // 
            this.F4AlignCenterBox.Controls.Add(this.F4AlignCenterButton);
            this.F4AlignCenterBox.Location = new System.Drawing.Point(210, 239);
            this.F4AlignCenterBox.Name = "F4AlignCenterBox";
            this.F4AlignCenterBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F4AlignCenterBox.ShadowHeight = 10;
            this.F4AlignCenterBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4AlignCenterBox.ShadowOffset")));
            this.F4AlignCenterBox.ShadowOn = true;
            this.F4AlignCenterBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4AlignCenterBox.ShadowScale")));
            this.F4AlignCenterBox.Size = new System.Drawing.Size(180, 49);
            this.F4AlignCenterBox.TabIndex = 223;
            // 
            // F4AlignCenterButton
            // 
            this.F4AlignCenterButton.BorderDoubleSize = true;
            cBlendItems15.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems15.iPoint = new float[] { 0F, 1F };
            this.F4AlignCenterButton.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems16.iPoint = new float[] { 0F, 1F };
            this.F4AlignCenterButton.ColorHoverFillBlend = cBlendItems16;
            this.F4AlignCenterButton.DesignerSelected = false;
            this.F4AlignCenterButton.FillTypeAngle = 0F;
            this.F4AlignCenterButton.ImageIndex = 0;
            this.F4AlignCenterButton.Location = new System.Drawing.Point(3, 1);
            this.F4AlignCenterButton.Name = "F4AlignCenterButton";
            this.F4AlignCenterButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F4AlignCenterButton.Size = new System.Drawing.Size(170, 40);
            this.F4AlignCenterButton.TabIndex = 29;
            this.F4AlignCenterButton.Tag = "F4AlignCenter";
            this.F4AlignCenterButton.Text = "F4 Align center";
            this.F4AlignCenterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4AlignCenterButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F4AlignCenterButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F3AlignLeftBox
            // 
            this.F3AlignLeftBox.Controls.Add(this.F3AlignLeftButton);
            this.F3AlignLeftBox.Location = new System.Drawing.Point(20, 239);
            this.F3AlignLeftBox.Name = "F3AlignLeftBox";
            this.F3AlignLeftBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F3AlignLeftBox.ShadowHeight = 10;
            this.F3AlignLeftBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3AlignLeftBox.ShadowOffset")));
            this.F3AlignLeftBox.ShadowOn = true;
            this.F3AlignLeftBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3AlignLeftBox.ShadowScale")));
            this.F3AlignLeftBox.Size = new System.Drawing.Size(180, 49);
            this.F3AlignLeftBox.TabIndex = 222;
            // 
            // F3AlignLeftButton
            // 
            this.F3AlignLeftButton.BorderDoubleSize = true;
            cBlendItems17.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems17.iPoint = new float[] { 0F, 1F };
            this.F3AlignLeftButton.ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems18.iPoint = new float[] { 0F, 1F };
            this.F3AlignLeftButton.ColorHoverFillBlend = cBlendItems18;
            this.F3AlignLeftButton.DesignerSelected = false;
            this.F3AlignLeftButton.FillTypeAngle = 0F;
            this.F3AlignLeftButton.ImageIndex = 0;
            this.F3AlignLeftButton.Location = new System.Drawing.Point(3, 1);
            this.F3AlignLeftButton.Name = "F3AlignLeftButton";
            this.F3AlignLeftButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F3AlignLeftButton.Size = new System.Drawing.Size(170, 40);
            this.F3AlignLeftButton.TabIndex = 29;
            this.F3AlignLeftButton.Tag = "F3AlignLeft";
            this.F3AlignLeftButton.Text = "F3 Align left";
            this.F3AlignLeftButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F3AlignLeftButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F3AlignLeftButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // alignmentTextHeader
            // 
            this.alignmentTextHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.alignmentTextHeader.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.alignmentTextHeader.BackColorStart = System.Drawing.SystemColors.Control;
            this.alignmentTextHeader.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.alignmentTextHeader.ForeColor = System.Drawing.SystemColors.WindowText;
            this.alignmentTextHeader.LayoutLocked = false;
            this.alignmentTextHeader.Location = new System.Drawing.Point(15, 179);
            this.alignmentTextHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.alignmentTextHeader.Name = "alignmentTextHeader";
            this.alignmentTextHeader.OuterBorderColor = System.Drawing.Color.Black;
            this.alignmentTextHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.alignmentTextHeader.ShowBorder = true;
            this.alignmentTextHeader.Size = new System.Drawing.Size(375, 38);
            this.alignmentTextHeader.TabIndex = 221;
            this.alignmentTextHeader.Text = "Alignment";
            this.alignmentTextHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.alignmentTextHeader.TransparencyLocked = false;
            // 
            // indentationTextHeader
            // 
            this.indentationTextHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.indentationTextHeader.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.indentationTextHeader.BackColorStart = System.Drawing.SystemColors.Control;
            this.indentationTextHeader.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.indentationTextHeader.ForeColor = System.Drawing.SystemColors.WindowText;
            this.indentationTextHeader.LayoutLocked = false;
            this.indentationTextHeader.Location = new System.Drawing.Point(15, 26);
            this.indentationTextHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.indentationTextHeader.Name = "indentationTextHeader";
            this.indentationTextHeader.OuterBorderColor = System.Drawing.Color.Black;
            this.indentationTextHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.indentationTextHeader.ShowBorder = true;
            this.indentationTextHeader.Size = new System.Drawing.Size(375, 38);
            this.indentationTextHeader.TabIndex = 220;
            this.indentationTextHeader.Text = "Indentation";
            this.indentationTextHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.indentationTextHeader.TransparencyLocked = false;
            // 
            // F2IncreaseIndentBox
            // 
            this.F2IncreaseIndentBox.Controls.Add(this.F2IncreaseIndentButton);
            this.F2IncreaseIndentBox.Location = new System.Drawing.Point(210, 85);
            this.F2IncreaseIndentBox.Name = "F2IncreaseIndentBox";
            this.F2IncreaseIndentBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F2IncreaseIndentBox.ShadowHeight = 10;
            this.F2IncreaseIndentBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2IncreaseIndentBox.ShadowOffset")));
            this.F2IncreaseIndentBox.ShadowOn = true;
            this.F2IncreaseIndentBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2IncreaseIndentBox.ShadowScale")));
            this.F2IncreaseIndentBox.Size = new System.Drawing.Size(180, 49);
            this.F2IncreaseIndentBox.TabIndex = 219;
            // 
            // F2IncreaseIndentButton
            // 
            this.F2IncreaseIndentButton.BorderDoubleSize = true;
            cBlendItems19.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems19.iPoint = new float[] { 0F, 1F };
            this.F2IncreaseIndentButton.ColorClickFillBlend = cBlendItems19;
            cBlendItems20.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems20.iPoint = new float[] { 0F, 1F };
            this.F2IncreaseIndentButton.ColorHoverFillBlend = cBlendItems20;
            this.F2IncreaseIndentButton.DesignerSelected = false;
            this.F2IncreaseIndentButton.FillTypeAngle = 0F;
            this.F2IncreaseIndentButton.ImageIndex = 0;
            this.F2IncreaseIndentButton.Location = new System.Drawing.Point(3, 1);
            this.F2IncreaseIndentButton.Name = "F2IncreaseIndentButton";
            this.F2IncreaseIndentButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F2IncreaseIndentButton.Size = new System.Drawing.Size(170, 40);
            this.F2IncreaseIndentButton.TabIndex = 29;
            this.F2IncreaseIndentButton.Tag = "F2IncreaseIndent";
            this.F2IncreaseIndentButton.Text = "F2 Increase indent";
            this.F2IncreaseIndentButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2IncreaseIndentButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F2IncreaseIndentButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F1DecreaseIndentBox
            // 
            this.F1DecreaseIndentBox.Controls.Add(this.F1DecreaseIndentButton);
            this.F1DecreaseIndentBox.Location = new System.Drawing.Point(15, 85);
            this.F1DecreaseIndentBox.Name = "F1DecreaseIndentBox";
            this.F1DecreaseIndentBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F1DecreaseIndentBox.ShadowHeight = 10;
            this.F1DecreaseIndentBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1DecreaseIndentBox.ShadowOffset")));
            this.F1DecreaseIndentBox.ShadowOn = true;
            this.F1DecreaseIndentBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1DecreaseIndentBox.ShadowScale")));
            this.F1DecreaseIndentBox.Size = new System.Drawing.Size(180, 49);
            this.F1DecreaseIndentBox.TabIndex = 218;
            // 
            // F1DecreaseIndentButton
            // 
            this.F1DecreaseIndentButton.BorderDoubleSize = true;
            cBlendItems21.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems21.iPoint = new float[] { 0F, 1F };
            this.F1DecreaseIndentButton.ColorClickFillBlend = cBlendItems21;
            cBlendItems22.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems22.iPoint = new float[] { 0F, 1F };
            this.F1DecreaseIndentButton.ColorHoverFillBlend = cBlendItems22;
            this.F1DecreaseIndentButton.DesignerSelected = false;
            this.F1DecreaseIndentButton.FillTypeAngle = 0F;
            this.F1DecreaseIndentButton.ImageIndex = 0;
            this.F1DecreaseIndentButton.Location = new System.Drawing.Point(3, 1);
            this.F1DecreaseIndentButton.Name = "F1DecreaseIndentButton";
            this.F1DecreaseIndentButton.SideImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F1DecreaseIndentButton.Size = new System.Drawing.Size(170, 40);
            this.F1DecreaseIndentButton.TabIndex = 29;
            this.F1DecreaseIndentButton.Tag = "F1DecreaseIndent";
            this.F1DecreaseIndentButton.Text = "F1 Decrease indent";
            this.F1DecreaseIndentButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F1DecreaseIndentButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F1DecreaseIndentButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // SortTextPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.CaptionText = "Sort Text";
            this.ClientSize = new System.Drawing.Size(409, 634);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SortTextPane";
            this.ShowLogo = false;
            this.Text = "Sort Text";
            this.ADXBeforeTaskPaneShow += new ObroVik.WD.ADXBeforeTaskPaneShowEventHandler(this.StylesTaskPane_ADXBeforeTaskPaneShow);
            this.Load += new System.EventHandler(this.SortTextPane_Load);
            this.BackPanel.ResumeLayout(false);
            this.stylesSidePanel.ResumeLayout(false);
            this.F11BordersBox.ResumeLayout(false);
            this.F10ThemeColorsBox.ResumeLayout(false);
            this.F9ShowFormatingBox.ResumeLayout(false);
            this.F8SortTextBox.ResumeLayout(false);
            this.F7TextLineSpacingBox.ResumeLayout(false);
            this.F6JustifiedBox.ResumeLayout(false);
            this.F5AlignRightBox.ResumeLayout(false);
            this.F4AlignCenterBox.ResumeLayout(false);
            this.F3AlignLeftBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alignmentTextHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.indentationTextHeader)).EndInit();
            this.F2IncreaseIndentBox.ResumeLayout(false);
            this.F1DecreaseIndentBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
