namespace BriraLin.Common.GraphicLib.Controls
{
    partial class ColorSection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorSection));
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
            this.FColor8SelectorBox = new BriraLin.Controls.ShadowBox();
            this.FColor8Selector = new BriraLin.Controls.SharpButton();
            this.FColor7SelectorBox = new BriraLin.Controls.ShadowBox();
            this.FColor7Selector = new BriraLin.Controls.SharpButton();
            this.FColor6SelectorBox = new BriraLin.Controls.ShadowBox();
            this.FColor6Selector = new BriraLin.Controls.SharpButton();
            this.FColor5SelectorBox = new BriraLin.Controls.ShadowBox();
            this.FColor5Selector = new BriraLin.Controls.SharpButton();
            this.FColor4SelectorBox = new BriraLin.Controls.ShadowBox();
            this.FColor4Selector = new BriraLin.Controls.SharpButton();
            this.FColor3SelectorBox = new BriraLin.Controls.ShadowBox();
            this.FColor3Selector = new BriraLin.Controls.SharpButton();
            this.FColor2SelectorBox = new BriraLin.Controls.ShadowBox();
            this.FColor2Selector = new BriraLin.Controls.SharpButton();
            this.FColor1SelectorBox = new BriraLin.Controls.ShadowBox();
            this.FColor1Selector = new BriraLin.Controls.SharpButton();
            this.FKeySelectorBox = new BriraLin.Controls.ShadowBox();
            this.FKeySelector = new BriraLin.Controls.SharpButton();
            this.FColor8SelectorBox.SuspendLayout();
            this.FColor7SelectorBox.SuspendLayout();
            this.FColor6SelectorBox.SuspendLayout();
            this.FColor5SelectorBox.SuspendLayout();
            this.FColor4SelectorBox.SuspendLayout();
            this.FColor3SelectorBox.SuspendLayout();
            this.FColor2SelectorBox.SuspendLayout();
            this.FColor1SelectorBox.SuspendLayout();
            this.FKeySelectorBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FColor8SelectorBox
            // 
            this.FColor8SelectorBox.Controls.Add(this.FColor8Selector);
            this.FColor8SelectorBox.Location = new System.Drawing.Point(484, 4);
            this.FColor8SelectorBox.Name = "FColor8SelectorBox";
            this.FColor8SelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FColor8SelectorBox.ShadowHeight = 10;
            this.FColor8SelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FColor8SelectorBox.ShadowOffset")));
            this.FColor8SelectorBox.ShadowOn = true;
            this.FColor8SelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FColor8SelectorBox.ShadowScale")));
            this.FColor8SelectorBox.Size = new System.Drawing.Size(53, 49);
            this.FColor8SelectorBox.TabIndex = 157;
            // 
            // FColor8Selector
            // 
            this.FColor8Selector.BorderShow = false;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.FColor8Selector.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.FColor8Selector.ColorHoverFillBlend = cBlendItems2;
            this.FColor8Selector.Corners.All = ((short)(5));
            this.FColor8Selector.Corners.LowerLeft = ((short)(5));
            this.FColor8Selector.Corners.LowerRight = ((short)(5));
            this.FColor8Selector.Corners.UpperLeft = ((short)(5));
            this.FColor8Selector.Corners.UpperRight = ((short)(5));
            this.FColor8Selector.DesignerSelected = false;
            this.FColor8Selector.FillType = BriraLin.Controls.ButtonBase.eFillType.GradientPath;
            this.FColor8Selector.FillTypeAngle = 0F;
            this.FColor8Selector.FocalPoints.CenterPtX = 0.3F;
            this.FColor8Selector.FocalPoints.CenterPtY = 0.1F;
            this.FColor8Selector.FocalPoints.FocusPtX = 0.7F;
            this.FColor8Selector.FocalPoints.FocusPtY = 0.8F;
            this.FColor8Selector.ImageIndex = 0;
            this.FColor8Selector.Location = new System.Drawing.Point(5, 4);
            this.FColor8Selector.Name = "FColor8Selector";
            this.FColor8Selector.ShowLeft3DBorder = false;
            this.FColor8Selector.Size = new System.Drawing.Size(40, 38);
            this.FColor8Selector.SupportDeepPressedState = false;
            this.FColor8Selector.TabIndex = 149;
            this.FColor8Selector.Tag = "7";
            this.FColor8Selector.Text = "";
            this.FColor8Selector.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ColorButtonClick);
            // 
            // FColor7SelectorBox
            // 
            this.FColor7SelectorBox.Controls.Add(this.FColor7Selector);
            this.FColor7SelectorBox.Location = new System.Drawing.Point(427, 4);
            this.FColor7SelectorBox.Name = "FColor7SelectorBox";
            this.FColor7SelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FColor7SelectorBox.ShadowHeight = 10;
            this.FColor7SelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FColor7SelectorBox.ShadowOffset")));
            this.FColor7SelectorBox.ShadowOn = true;
            this.FColor7SelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FColor7SelectorBox.ShadowScale")));
            this.FColor7SelectorBox.Size = new System.Drawing.Size(53, 49);
            this.FColor7SelectorBox.TabIndex = 156;
            // 
            // FColor7Selector
            // 
            this.FColor7Selector.BorderShow = false;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {
        0F,
        1F};
            this.FColor7Selector.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {
        0F,
        1F};
            this.FColor7Selector.ColorHoverFillBlend = cBlendItems4;
            this.FColor7Selector.Corners.All = ((short)(5));
            this.FColor7Selector.Corners.LowerLeft = ((short)(5));
            this.FColor7Selector.Corners.LowerRight = ((short)(5));
            this.FColor7Selector.Corners.UpperLeft = ((short)(5));
            this.FColor7Selector.Corners.UpperRight = ((short)(5));
            this.FColor7Selector.DesignerSelected = false;
            this.FColor7Selector.FillType = BriraLin.Controls.ButtonBase.eFillType.GradientPath;
            this.FColor7Selector.FillTypeAngle = 0F;
            this.FColor7Selector.FocalPoints.CenterPtX = 0.3F;
            this.FColor7Selector.FocalPoints.CenterPtY = 0.1F;
            this.FColor7Selector.FocalPoints.FocusPtX = 0.7F;
            this.FColor7Selector.FocalPoints.FocusPtY = 0.8F;
            this.FColor7Selector.ImageIndex = 0;
            this.FColor7Selector.Location = new System.Drawing.Point(5, 4);
            this.FColor7Selector.Name = "FColor7Selector";
            this.FColor7Selector.ShowLeft3DBorder = false;
            this.FColor7Selector.Size = new System.Drawing.Size(40, 38);
            this.FColor7Selector.SupportDeepPressedState = false;
            this.FColor7Selector.TabIndex = 149;
            this.FColor7Selector.Tag = "6";
            this.FColor7Selector.Text = "";
            this.FColor7Selector.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ColorButtonClick);
            // 
            // FColor6SelectorBox
            // 
            this.FColor6SelectorBox.Controls.Add(this.FColor6Selector);
            this.FColor6SelectorBox.Location = new System.Drawing.Point(370, 4);
            this.FColor6SelectorBox.Name = "FColor6SelectorBox";
            this.FColor6SelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FColor6SelectorBox.ShadowHeight = 10;
            this.FColor6SelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FColor6SelectorBox.ShadowOffset")));
            this.FColor6SelectorBox.ShadowOn = true;
            this.FColor6SelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FColor6SelectorBox.ShadowScale")));
            this.FColor6SelectorBox.Size = new System.Drawing.Size(53, 49);
            this.FColor6SelectorBox.TabIndex = 155;
            // 
            // FColor6Selector
            // 
            this.FColor6Selector.BorderShow = false;
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {
        0F,
        1F};
            this.FColor6Selector.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {
        0F,
        1F};
            this.FColor6Selector.ColorHoverFillBlend = cBlendItems6;
            this.FColor6Selector.Corners.All = ((short)(5));
            this.FColor6Selector.Corners.LowerLeft = ((short)(5));
            this.FColor6Selector.Corners.LowerRight = ((short)(5));
            this.FColor6Selector.Corners.UpperLeft = ((short)(5));
            this.FColor6Selector.Corners.UpperRight = ((short)(5));
            this.FColor6Selector.DesignerSelected = false;
            this.FColor6Selector.FillType = BriraLin.Controls.ButtonBase.eFillType.GradientPath;
            this.FColor6Selector.FillTypeAngle = 0F;
            this.FColor6Selector.FocalPoints.CenterPtX = 0.3F;
            this.FColor6Selector.FocalPoints.CenterPtY = 0.1F;
            this.FColor6Selector.FocalPoints.FocusPtX = 0.7F;
            this.FColor6Selector.FocalPoints.FocusPtY = 0.8F;
            this.FColor6Selector.ImageIndex = 0;
            this.FColor6Selector.Location = new System.Drawing.Point(5, 4);
            this.FColor6Selector.Name = "FColor6Selector";
            this.FColor6Selector.ShowLeft3DBorder = false;
            this.FColor6Selector.Size = new System.Drawing.Size(40, 38);
            this.FColor6Selector.SupportDeepPressedState = false;
            this.FColor6Selector.TabIndex = 149;
            this.FColor6Selector.Tag = "5";
            this.FColor6Selector.Text = "";
            this.FColor6Selector.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ColorButtonClick);
            // 
            // FColor5SelectorBox
            // 
            this.FColor5SelectorBox.Controls.Add(this.FColor5Selector);
            this.FColor5SelectorBox.Location = new System.Drawing.Point(313, 4);
            this.FColor5SelectorBox.Name = "FColor5SelectorBox";
            this.FColor5SelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FColor5SelectorBox.ShadowHeight = 10;
            this.FColor5SelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FColor5SelectorBox.ShadowOffset")));
            this.FColor5SelectorBox.ShadowOn = true;
            this.FColor5SelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FColor5SelectorBox.ShadowScale")));
            this.FColor5SelectorBox.Size = new System.Drawing.Size(53, 49);
            this.FColor5SelectorBox.TabIndex = 154;
            // 
            // FColor5Selector
            // 
            this.FColor5Selector.BorderShow = false;
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {
        0F,
        1F};
            this.FColor5Selector.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {
        0F,
        1F};
            this.FColor5Selector.ColorHoverFillBlend = cBlendItems8;
            this.FColor5Selector.Corners.All = ((short)(5));
            this.FColor5Selector.Corners.LowerLeft = ((short)(5));
            this.FColor5Selector.Corners.LowerRight = ((short)(5));
            this.FColor5Selector.Corners.UpperLeft = ((short)(5));
            this.FColor5Selector.Corners.UpperRight = ((short)(5));
            this.FColor5Selector.DesignerSelected = false;
            this.FColor5Selector.FillType = BriraLin.Controls.ButtonBase.eFillType.GradientPath;
            this.FColor5Selector.FillTypeAngle = 0F;
            this.FColor5Selector.FocalPoints.CenterPtX = 0.3F;
            this.FColor5Selector.FocalPoints.CenterPtY = 0.1F;
            this.FColor5Selector.FocalPoints.FocusPtX = 0.7F;
            this.FColor5Selector.FocalPoints.FocusPtY = 0.8F;
            this.FColor5Selector.ImageIndex = 0;
            this.FColor5Selector.Location = new System.Drawing.Point(5, 4);
            this.FColor5Selector.Name = "FColor5Selector";
            this.FColor5Selector.ShowLeft3DBorder = false;
            this.FColor5Selector.Size = new System.Drawing.Size(40, 38);
            this.FColor5Selector.SupportDeepPressedState = false;
            this.FColor5Selector.TabIndex = 149;
            this.FColor5Selector.Tag = "4";
            this.FColor5Selector.Text = "";
            this.FColor5Selector.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ColorButtonClick);
            // 
            // FColor4SelectorBox
            // 
            this.FColor4SelectorBox.Controls.Add(this.FColor4Selector);
            this.FColor4SelectorBox.Location = new System.Drawing.Point(256, 4);
            this.FColor4SelectorBox.Name = "FColor4SelectorBox";
            this.FColor4SelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FColor4SelectorBox.ShadowHeight = 10;
            this.FColor4SelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FColor4SelectorBox.ShadowOffset")));
            this.FColor4SelectorBox.ShadowOn = true;
            this.FColor4SelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FColor4SelectorBox.ShadowScale")));
            this.FColor4SelectorBox.Size = new System.Drawing.Size(53, 49);
            this.FColor4SelectorBox.TabIndex = 153;
            // 
            // FColor4Selector
            // 
            this.FColor4Selector.BorderShow = false;
            cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {
        0F,
        1F};
            this.FColor4Selector.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {
        0F,
        1F};
            this.FColor4Selector.ColorHoverFillBlend = cBlendItems10;
            this.FColor4Selector.Corners.All = ((short)(5));
            this.FColor4Selector.Corners.LowerLeft = ((short)(5));
            this.FColor4Selector.Corners.LowerRight = ((short)(5));
            this.FColor4Selector.Corners.UpperLeft = ((short)(5));
            this.FColor4Selector.Corners.UpperRight = ((short)(5));
            this.FColor4Selector.DesignerSelected = false;
            this.FColor4Selector.FillType = BriraLin.Controls.ButtonBase.eFillType.GradientPath;
            this.FColor4Selector.FillTypeAngle = 0F;
            this.FColor4Selector.FocalPoints.CenterPtX = 0.3F;
            this.FColor4Selector.FocalPoints.CenterPtY = 0.1F;
            this.FColor4Selector.FocalPoints.FocusPtX = 0.7F;
            this.FColor4Selector.FocalPoints.FocusPtY = 0.8F;
            this.FColor4Selector.ImageIndex = 0;
            this.FColor4Selector.Location = new System.Drawing.Point(5, 4);
            this.FColor4Selector.Name = "FColor4Selector";
            this.FColor4Selector.ShowLeft3DBorder = false;
            this.FColor4Selector.Size = new System.Drawing.Size(40, 38);
            this.FColor4Selector.SupportDeepPressedState = false;
            this.FColor4Selector.TabIndex = 149;
            this.FColor4Selector.Tag = "3";
            this.FColor4Selector.Text = "";
            this.FColor4Selector.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ColorButtonClick);
            // 
            // FColor3SelectorBox
            // 
            this.FColor3SelectorBox.Controls.Add(this.FColor3Selector);
            this.FColor3SelectorBox.Location = new System.Drawing.Point(199, 4);
            this.FColor3SelectorBox.Name = "FColor3SelectorBox";
            this.FColor3SelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FColor3SelectorBox.ShadowHeight = 10;
            this.FColor3SelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FColor3SelectorBox.ShadowOffset")));
            this.FColor3SelectorBox.ShadowOn = true;
            this.FColor3SelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FColor3SelectorBox.ShadowScale")));
            this.FColor3SelectorBox.Size = new System.Drawing.Size(53, 49);
            this.FColor3SelectorBox.TabIndex = 152;
            // 
            // FColor3Selector
            // 
            this.FColor3Selector.BorderShow = false;
            cBlendItems11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {
        0F,
        1F};
            this.FColor3Selector.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {
        0F,
        1F};
            this.FColor3Selector.ColorHoverFillBlend = cBlendItems12;
            this.FColor3Selector.Corners.All = ((short)(5));
            this.FColor3Selector.Corners.LowerLeft = ((short)(5));
            this.FColor3Selector.Corners.LowerRight = ((short)(5));
            this.FColor3Selector.Corners.UpperLeft = ((short)(5));
            this.FColor3Selector.Corners.UpperRight = ((short)(5));
            this.FColor3Selector.DesignerSelected = false;
            this.FColor3Selector.FillType = BriraLin.Controls.ButtonBase.eFillType.GradientPath;
            this.FColor3Selector.FillTypeAngle = 0F;
            this.FColor3Selector.FocalPoints.CenterPtX = 0.3F;
            this.FColor3Selector.FocalPoints.CenterPtY = 0.1F;
            this.FColor3Selector.FocalPoints.FocusPtX = 0.7F;
            this.FColor3Selector.FocalPoints.FocusPtY = 0.8F;
            this.FColor3Selector.ImageIndex = 0;
            this.FColor3Selector.Location = new System.Drawing.Point(5, 4);
            this.FColor3Selector.Name = "FColor3Selector";
            this.FColor3Selector.ShowLeft3DBorder = false;
            this.FColor3Selector.Size = new System.Drawing.Size(40, 38);
            this.FColor3Selector.SupportDeepPressedState = false;
            this.FColor3Selector.TabIndex = 149;
            this.FColor3Selector.Tag = "2";
            this.FColor3Selector.Text = "";
            this.FColor3Selector.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ColorButtonClick);
            // 
            // FColor2SelectorBox
            // 
            this.FColor2SelectorBox.Controls.Add(this.FColor2Selector);
            this.FColor2SelectorBox.Location = new System.Drawing.Point(142, 4);
            this.FColor2SelectorBox.Name = "FColor2SelectorBox";
            this.FColor2SelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FColor2SelectorBox.ShadowHeight = 10;
            this.FColor2SelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FColor2SelectorBox.ShadowOffset")));
            this.FColor2SelectorBox.ShadowOn = true;
            this.FColor2SelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FColor2SelectorBox.ShadowScale")));
            this.FColor2SelectorBox.Size = new System.Drawing.Size(53, 49);
            this.FColor2SelectorBox.TabIndex = 151;
            // 
            // FColor2Selector
            // 
            this.FColor2Selector.BorderShow = false;
            cBlendItems13.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {
        0F,
        1F};
            this.FColor2Selector.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {
        0F,
        1F};
            this.FColor2Selector.ColorHoverFillBlend = cBlendItems14;
            this.FColor2Selector.Corners.All = ((short)(5));
            this.FColor2Selector.Corners.LowerLeft = ((short)(5));
            this.FColor2Selector.Corners.LowerRight = ((short)(5));
            this.FColor2Selector.Corners.UpperLeft = ((short)(5));
            this.FColor2Selector.Corners.UpperRight = ((short)(5));
            this.FColor2Selector.DesignerSelected = false;
            this.FColor2Selector.FillType = BriraLin.Controls.ButtonBase.eFillType.GradientPath;
            this.FColor2Selector.FillTypeAngle = 0F;
            this.FColor2Selector.FocalPoints.CenterPtX = 0.3F;
            this.FColor2Selector.FocalPoints.CenterPtY = 0.1F;
            this.FColor2Selector.FocalPoints.FocusPtX = 0.7F;
            this.FColor2Selector.FocalPoints.FocusPtY = 0.8F;
            this.FColor2Selector.ImageIndex = 0;
            this.FColor2Selector.Location = new System.Drawing.Point(5, 4);
            this.FColor2Selector.Name = "FColor2Selector";
            this.FColor2Selector.ShowLeft3DBorder = false;
            this.FColor2Selector.Size = new System.Drawing.Size(40, 38);
            this.FColor2Selector.SupportDeepPressedState = false;
            this.FColor2Selector.TabIndex = 149;
            this.FColor2Selector.Tag = "1";
            this.FColor2Selector.Text = "";
            this.FColor2Selector.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ColorButtonClick);
            // 
            // FColor1SelectorBox
            // 
            this.FColor1SelectorBox.Controls.Add(this.FColor1Selector);
            this.FColor1SelectorBox.Location = new System.Drawing.Point(85, 4);
            this.FColor1SelectorBox.Name = "FColor1SelectorBox";
            this.FColor1SelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FColor1SelectorBox.ShadowHeight = 10;
            this.FColor1SelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FColor1SelectorBox.ShadowOffset")));
            this.FColor1SelectorBox.ShadowOn = true;
            this.FColor1SelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FColor1SelectorBox.ShadowScale")));
            this.FColor1SelectorBox.Size = new System.Drawing.Size(53, 49);
            this.FColor1SelectorBox.TabIndex = 150;
            // 
            // FColor1Selector
            // 
            this.FColor1Selector.BorderShow = false;
            cBlendItems15.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems15.iPoint = new float[] {
        0F,
        1F};
            this.FColor1Selector.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems16.iPoint = new float[] {
        0F,
        1F};
            this.FColor1Selector.ColorHoverFillBlend = cBlendItems16;
            this.FColor1Selector.Corners.All = ((short)(5));
            this.FColor1Selector.Corners.LowerLeft = ((short)(5));
            this.FColor1Selector.Corners.LowerRight = ((short)(5));
            this.FColor1Selector.Corners.UpperLeft = ((short)(5));
            this.FColor1Selector.Corners.UpperRight = ((short)(5));
            this.FColor1Selector.DesignerSelected = false;
            this.FColor1Selector.FillType = BriraLin.Controls.ButtonBase.eFillType.GradientPath;
            this.FColor1Selector.FillTypeAngle = 0F;
            this.FColor1Selector.FocalPoints.CenterPtX = 0.3F;
            this.FColor1Selector.FocalPoints.CenterPtY = 0.1F;
            this.FColor1Selector.FocalPoints.FocusPtX = 0.7F;
            this.FColor1Selector.FocalPoints.FocusPtY = 0.8F;
            this.FColor1Selector.ImageIndex = 0;
            this.FColor1Selector.Location = new System.Drawing.Point(5, 4);
            this.FColor1Selector.Name = "FColor1Selector";
            this.FColor1Selector.ShowLeft3DBorder = false;
            this.FColor1Selector.Size = new System.Drawing.Size(40, 38);
            this.FColor1Selector.SupportDeepPressedState = false;
            this.FColor1Selector.TabIndex = 149;
            this.FColor1Selector.Tag = "0";
            this.FColor1Selector.Text = "";
            this.FColor1Selector.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ColorButtonClick);
            // 
            // FKeySelectorBox
            // 
            this.FKeySelectorBox.Controls.Add(this.FKeySelector);
            this.FKeySelectorBox.Location = new System.Drawing.Point(1, 6);
            this.FKeySelectorBox.Name = "FKeySelectorBox";
            this.FKeySelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.FKeySelectorBox.ShadowHeight = 10;
            this.FKeySelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("FKeySelectorBox.ShadowOffset")));
            this.FKeySelectorBox.ShadowOn = true;
            this.FKeySelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("FKeySelectorBox.ShadowScale")));
            this.FKeySelectorBox.Size = new System.Drawing.Size(55, 48);
            this.FKeySelectorBox.TabIndex = 148;
            // 
            // FKeySelector
            // 
            this.FKeySelector.BackColor = System.Drawing.Color.Transparent;
            this.FKeySelector.BorderDoubleSize = true;
            cBlendItems17.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems17.iPoint = new float[] {
        0F,
        1F};
            this.FKeySelector.ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems18.iPoint = new float[] {
        0F,
        1F};
            this.FKeySelector.ColorHoverFillBlend = cBlendItems18;
            this.FKeySelector.DesignerSelected = false;
            this.FKeySelector.FillTypeAngle = 0F;
            this.FKeySelector.Font = new System.Drawing.Font("Arial", 10F);
            this.FKeySelector.ImageIndex = 0;
            this.FKeySelector.Location = new System.Drawing.Point(1, 1);
            this.FKeySelector.Name = "FKeySelector";
            this.FKeySelector.Size = new System.Drawing.Size(45, 40);
            this.FKeySelector.TabIndex = 0;
            this.FKeySelector.Tag = "";
            this.FKeySelector.Text = "";
            this.FKeySelector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FKeySelector.TextMargin = new System.Windows.Forms.Padding(3);
            this.FKeySelector.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.FKeySelector_ClickButtonArea);
            // 
            // ColorSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.FColor8SelectorBox);
            this.Controls.Add(this.FColor7SelectorBox);
            this.Controls.Add(this.FColor6SelectorBox);
            this.Controls.Add(this.FColor5SelectorBox);
            this.Controls.Add(this.FColor4SelectorBox);
            this.Controls.Add(this.FColor3SelectorBox);
            this.Controls.Add(this.FColor2SelectorBox);
            this.Controls.Add(this.FColor1SelectorBox);
            this.Controls.Add(this.FKeySelectorBox);
            this.Name = "ColorSection";
            this.Size = new System.Drawing.Size(545, 60);
            this.FColor8SelectorBox.ResumeLayout(false);
            this.FColor7SelectorBox.ResumeLayout(false);
            this.FColor6SelectorBox.ResumeLayout(false);
            this.FColor5SelectorBox.ResumeLayout(false);
            this.FColor4SelectorBox.ResumeLayout(false);
            this.FColor3SelectorBox.ResumeLayout(false);
            this.FColor2SelectorBox.ResumeLayout(false);
            this.FColor1SelectorBox.ResumeLayout(false);
            this.FKeySelectorBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BriraLin.Controls.ShadowBox FKeySelectorBox;
        private BriraLin.Controls.SharpButton FKeySelector;
        private BriraLin.Controls.SharpButton FColor1Selector;
        private BriraLin.Controls.ShadowBox FColor1SelectorBox;
        private BriraLin.Controls.ShadowBox FColor2SelectorBox;
        private BriraLin.Controls.SharpButton FColor2Selector;
        private BriraLin.Controls.ShadowBox FColor3SelectorBox;
        private BriraLin.Controls.SharpButton FColor3Selector;
        private BriraLin.Controls.ShadowBox FColor4SelectorBox;
        private BriraLin.Controls.SharpButton FColor4Selector;
        private BriraLin.Controls.ShadowBox FColor5SelectorBox;
        private BriraLin.Controls.SharpButton FColor5Selector;
        private BriraLin.Controls.ShadowBox FColor6SelectorBox;
        private BriraLin.Controls.SharpButton FColor6Selector;
        private BriraLin.Controls.ShadowBox FColor7SelectorBox;
        private BriraLin.Controls.SharpButton FColor7Selector;
        private BriraLin.Controls.ShadowBox FColor8SelectorBox;
        private BriraLin.Controls.SharpButton FColor8Selector;
    }
}
