using BriraLin.Controls;
using BriraLin.AppContainer;

namespace BriraLin.Common.GraphicLib.Controls
{
    partial class ColorSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorSelector));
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
            BriraLin.Controls.cBlendItems cBlendItems23 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems24 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems25 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems26 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems27 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems28 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems29 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems30 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems31 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems32 = new BriraLin.Controls.cBlendItems();
            this.F8Section = new ColorSection();
            this.shadowBox8 = new BriraLin.Controls.ShadowBox();
            this.F8StandardColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox9 = new BriraLin.Controls.ShadowBox();
            this.F7StandardColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox10 = new BriraLin.Controls.ShadowBox();
            this.F6StandardColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox11 = new BriraLin.Controls.ShadowBox();
            this.F5StandardColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox12 = new BriraLin.Controls.ShadowBox();
            this.F4StandardColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox13 = new BriraLin.Controls.ShadowBox();
            this.F3StandardColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox14 = new BriraLin.Controls.ShadowBox();
            this.F2StandardColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox15 = new BriraLin.Controls.ShadowBox();
            this.F1StandardColorsButton = new BriraLin.Controls.SharpButton();
            this.standardColorsHeader = new BriraLin.Controls.SimpleLabel();
            this.F7Section = new ColorSection();
            this.F6Section = new ColorSection();
            this.F5Section = new ColorSection();
            this.F4Section = new ColorSection();
            this.F3Section = new ColorSection();
            this.F2Section = new ColorSection();
            this.shadowBox7 = new BriraLin.Controls.ShadowBox();
            this.F8ThemeColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox6 = new BriraLin.Controls.ShadowBox();
            this.F7ThemeColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox5 = new BriraLin.Controls.ShadowBox();
            this.F6ThemeColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox4 = new BriraLin.Controls.ShadowBox();
            this.F5ThemeColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox3 = new BriraLin.Controls.ShadowBox();
            this.F4ThemeColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox2 = new BriraLin.Controls.ShadowBox();
            this.F3ThemeColorsButton = new BriraLin.Controls.SharpButton();
            this.shadowBox1 = new BriraLin.Controls.ShadowBox();
            this.F2ThemeColorsButton = new BriraLin.Controls.SharpButton();
            this.F4FontSizeBox = new BriraLin.Controls.ShadowBox();
            this.F1ThemeColorsButton = new BriraLin.Controls.SharpButton();
            this.themeColorsHeader = new BriraLin.Controls.SimpleLabel();
            this.F1Section = new ColorSection();
            this.shadowBox8.SuspendLayout();
            this.shadowBox9.SuspendLayout();
            this.shadowBox10.SuspendLayout();
            this.shadowBox11.SuspendLayout();
            this.shadowBox12.SuspendLayout();
            this.shadowBox13.SuspendLayout();
            this.shadowBox14.SuspendLayout();
            this.shadowBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.standardColorsHeader)).BeginInit();
            this.shadowBox7.SuspendLayout();
            this.shadowBox6.SuspendLayout();
            this.shadowBox5.SuspendLayout();
            this.shadowBox4.SuspendLayout();
            this.shadowBox3.SuspendLayout();
            this.shadowBox2.SuspendLayout();
            this.shadowBox1.SuspendLayout();
            this.F4FontSizeBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.themeColorsHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // F8Section
            // 
            this.F8Section.Location = new System.Drawing.Point(9, 651);
            this.F8Section.Name = "F8Section";
            this.F8Section.Size = new System.Drawing.Size(545, 60);
            this.F8Section.TabIndex = 172;
            this.F8Section.Tag = "7";
            this.F8Section.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // shadowBox8
            // 
            this.shadowBox8.Controls.Add(this.F8StandardColorsButton);
            this.shadowBox8.Location = new System.Drawing.Point(493, 590);
            this.shadowBox8.Name = "shadowBox8";
            this.shadowBox8.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox8.ShadowHeight = 10;
            this.shadowBox8.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox8.ShadowOffset")));
            this.shadowBox8.ShadowOn = true;
            this.shadowBox8.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox8.ShadowScale")));
            this.shadowBox8.Size = new System.Drawing.Size(54, 48);
            this.shadowBox8.TabIndex = 171;
            // 
            // F8StandardColorsButton
            // 
            this.F8StandardColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F8StandardColorsButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems1.iPoint = new float[] { 0F, 1F };
            this.F8StandardColorsButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems2.iPoint = new float[] { 0F, 1F };
            this.F8StandardColorsButton.ColorHoverFillBlend = cBlendItems2;
            this.F8StandardColorsButton.DesignerSelected = false;
            this.F8StandardColorsButton.FillTypeAngle = 0F;
            this.F8StandardColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F8StandardColorsButton.ImageIndex = 0;
            this.F8StandardColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F8StandardColorsButton.Name = "F8StandardColorsButton";
            this.F8StandardColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F8StandardColorsButton.TabIndex = 0;
            this.F8StandardColorsButton.Tag = "7";
            this.F8StandardColorsButton.Text = "F8";
            this.F8StandardColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F8StandardColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F8StandardColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.StandardColorsButtonClick);
            this.F8StandardColorsButton.MouseEnter += new System.EventHandler(this.StandardColorsButtonMouseEnter);
            this.F8StandardColorsButton.MouseLeave += new System.EventHandler(this.StandardColorsButtonMouseLeave);
            // 
            // shadowBox9
            // 
            this.shadowBox9.Controls.Add(this.F7StandardColorsButton);
            this.shadowBox9.Location = new System.Drawing.Point(436, 590);
            this.shadowBox9.Name = "shadowBox9";
            this.shadowBox9.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox9.ShadowHeight = 10;
            this.shadowBox9.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox9.ShadowOffset")));
            this.shadowBox9.ShadowOn = true;
            this.shadowBox9.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox9.ShadowScale")));
            this.shadowBox9.Size = new System.Drawing.Size(54, 48);
            this.shadowBox9.TabIndex = 170;
            // 
            // F7StandardColorsButton
            // 
            this.F7StandardColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F7StandardColorsButton.BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems3.iPoint = new float[] { 0F, 1F };
            this.F7StandardColorsButton.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems4.iPoint = new float[] { 0F, 1F };
            this.F7StandardColorsButton.ColorHoverFillBlend = cBlendItems4;
            this.F7StandardColorsButton.DesignerSelected = false;
            this.F7StandardColorsButton.FillTypeAngle = 0F;
            this.F7StandardColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F7StandardColorsButton.ImageIndex = 0;
            this.F7StandardColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F7StandardColorsButton.Name = "F7StandardColorsButton";
            this.F7StandardColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F7StandardColorsButton.TabIndex = 0;
            this.F7StandardColorsButton.Tag = "6";
            this.F7StandardColorsButton.Text = "F7";
            this.F7StandardColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F7StandardColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F7StandardColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.StandardColorsButtonClick);
            this.F7StandardColorsButton.MouseEnter += new System.EventHandler(this.StandardColorsButtonMouseEnter);
            this.F7StandardColorsButton.MouseLeave += new System.EventHandler(this.StandardColorsButtonMouseLeave);
            // 
            // shadowBox10
            // 
            this.shadowBox10.Controls.Add(this.F6StandardColorsButton);
            this.shadowBox10.Location = new System.Drawing.Point(380, 590);
            this.shadowBox10.Name = "shadowBox10";
            this.shadowBox10.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox10.ShadowHeight = 10;
            this.shadowBox10.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox10.ShadowOffset")));
            this.shadowBox10.ShadowOn = true;
            this.shadowBox10.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox10.ShadowScale")));
            this.shadowBox10.Size = new System.Drawing.Size(54, 48);
            this.shadowBox10.TabIndex = 169;
            // 
            // F6StandardColorsButton
            // 
            this.F6StandardColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F6StandardColorsButton.BorderDoubleSize = true;
            cBlendItems5.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems5.iPoint = new float[] { 0F, 1F };
            this.F6StandardColorsButton.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems6.iPoint = new float[] { 0F, 1F };
            this.F6StandardColorsButton.ColorHoverFillBlend = cBlendItems6;
            this.F6StandardColorsButton.DesignerSelected = false;
            this.F6StandardColorsButton.FillTypeAngle = 0F;
            this.F6StandardColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F6StandardColorsButton.ImageIndex = 0;
            this.F6StandardColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F6StandardColorsButton.Name = "F6StandardColorsButton";
            this.F6StandardColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F6StandardColorsButton.TabIndex = 0;
            this.F6StandardColorsButton.Tag = "5";
            this.F6StandardColorsButton.Text = "F6";
            this.F6StandardColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F6StandardColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F6StandardColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.StandardColorsButtonClick);
            this.F6StandardColorsButton.MouseEnter += new System.EventHandler(this.StandardColorsButtonMouseEnter);
            this.F6StandardColorsButton.MouseLeave += new System.EventHandler(this.StandardColorsButtonMouseLeave);
            // 
            // shadowBox11
            // 
            this.shadowBox11.Controls.Add(this.F5StandardColorsButton);
            this.shadowBox11.Location = new System.Drawing.Point(324, 590);
            this.shadowBox11.Name = "shadowBox11";
            this.shadowBox11.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox11.ShadowHeight = 10;
            this.shadowBox11.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox11.ShadowOffset")));
            this.shadowBox11.ShadowOn = true;
            this.shadowBox11.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox11.ShadowScale")));
            this.shadowBox11.Size = new System.Drawing.Size(54, 48);
            this.shadowBox11.TabIndex = 168;
            // 
            // F5StandardColorsButton
            // 
            this.F5StandardColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F5StandardColorsButton.BorderDoubleSize = true;
            cBlendItems7.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems7.iPoint = new float[] { 0F, 1F };
            this.F5StandardColorsButton.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems8.iPoint = new float[] { 0F, 1F };
            this.F5StandardColorsButton.ColorHoverFillBlend = cBlendItems8;
            this.F5StandardColorsButton.DesignerSelected = false;
            this.F5StandardColorsButton.FillTypeAngle = 0F;
            this.F5StandardColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F5StandardColorsButton.ImageIndex = 0;
            this.F5StandardColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F5StandardColorsButton.Name = "F5StandardColorsButton";
            this.F5StandardColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F5StandardColorsButton.TabIndex = 0;
            this.F5StandardColorsButton.Tag = "4";
            this.F5StandardColorsButton.Text = "F5";
            this.F5StandardColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F5StandardColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F5StandardColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.StandardColorsButtonClick);
            this.F5StandardColorsButton.MouseEnter += new System.EventHandler(this.StandardColorsButtonMouseEnter);
            this.F5StandardColorsButton.MouseLeave += new System.EventHandler(this.StandardColorsButtonMouseLeave);
            // 
            // shadowBox12
            // 
            this.shadowBox12.Controls.Add(this.F4StandardColorsButton);
            this.shadowBox12.Location = new System.Drawing.Point(267, 590);
            this.shadowBox12.Name = "shadowBox12";
            this.shadowBox12.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox12.ShadowHeight = 10;
            this.shadowBox12.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox12.ShadowOffset")));
            this.shadowBox12.ShadowOn = true;
            this.shadowBox12.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox12.ShadowScale")));
            this.shadowBox12.Size = new System.Drawing.Size(54, 48);
            this.shadowBox12.TabIndex = 167;
            // 
            // F4StandardColorsButton
            // 
            this.F4StandardColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F4StandardColorsButton.BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems9.iPoint = new float[] { 0F, 1F };
            this.F4StandardColorsButton.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems10.iPoint = new float[] { 0F, 1F };
            this.F4StandardColorsButton.ColorHoverFillBlend = cBlendItems10;
            this.F4StandardColorsButton.DesignerSelected = false;
            this.F4StandardColorsButton.FillTypeAngle = 0F;
            this.F4StandardColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F4StandardColorsButton.ImageIndex = 0;
            this.F4StandardColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F4StandardColorsButton.Name = "F4StandardColorsButton";
            this.F4StandardColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F4StandardColorsButton.TabIndex = 0;
            this.F4StandardColorsButton.Tag = "3";
            this.F4StandardColorsButton.Text = "F4";
            this.F4StandardColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F4StandardColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F4StandardColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.StandardColorsButtonClick);
            this.F4StandardColorsButton.MouseEnter += new System.EventHandler(this.StandardColorsButtonMouseEnter);
            this.F4StandardColorsButton.MouseLeave += new System.EventHandler(this.StandardColorsButtonMouseLeave);
            // 
            // shadowBox13
            // 
            this.shadowBox13.Controls.Add(this.F3StandardColorsButton);
            this.shadowBox13.Location = new System.Drawing.Point(210, 590);
            this.shadowBox13.Name = "shadowBox13";
            this.shadowBox13.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox13.ShadowHeight = 10;
            this.shadowBox13.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox13.ShadowOffset")));
            this.shadowBox13.ShadowOn = true;
            this.shadowBox13.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox13.ShadowScale")));
            this.shadowBox13.Size = new System.Drawing.Size(54, 48);
            this.shadowBox13.TabIndex = 166;
            // 
            // F3StandardColorsButton
            // 
            this.F3StandardColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F3StandardColorsButton.BorderDoubleSize = true;
            cBlendItems11.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems11.iPoint = new float[] { 0F, 1F };
            this.F3StandardColorsButton.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems12.iPoint = new float[] { 0F, 1F };
            this.F3StandardColorsButton.ColorHoverFillBlend = cBlendItems12;
            this.F3StandardColorsButton.DesignerSelected = false;
            this.F3StandardColorsButton.FillTypeAngle = 0F;
            this.F3StandardColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F3StandardColorsButton.ImageIndex = 0;
            this.F3StandardColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F3StandardColorsButton.Name = "F3StandardColorsButton";
            this.F3StandardColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F3StandardColorsButton.TabIndex = 0;
            this.F3StandardColorsButton.Tag = "2";
            this.F3StandardColorsButton.Text = "F3";
            this.F3StandardColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F3StandardColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F3StandardColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.StandardColorsButtonClick);
            this.F3StandardColorsButton.MouseEnter += new System.EventHandler(this.StandardColorsButtonMouseEnter);
            this.F3StandardColorsButton.MouseLeave += new System.EventHandler(this.StandardColorsButtonMouseLeave);
            // 
            // shadowBox14
            // 
            this.shadowBox14.Controls.Add(this.F2StandardColorsButton);
            this.shadowBox14.Location = new System.Drawing.Point(153, 590);
            this.shadowBox14.Name = "shadowBox14";
            this.shadowBox14.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox14.ShadowHeight = 10;
            this.shadowBox14.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox14.ShadowOffset")));
            this.shadowBox14.ShadowOn = true;
            this.shadowBox14.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox14.ShadowScale")));
            this.shadowBox14.Size = new System.Drawing.Size(54, 48);
            this.shadowBox14.TabIndex = 165;
            // 
            // F2StandardColorsButton
            // 
            this.F2StandardColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F2StandardColorsButton.BorderDoubleSize = true;
            cBlendItems13.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems13.iPoint = new float[] { 0F, 1F };
            this.F2StandardColorsButton.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems14.iPoint = new float[] { 0F, 1F };
            this.F2StandardColorsButton.ColorHoverFillBlend = cBlendItems14;
            this.F2StandardColorsButton.DesignerSelected = false;
            this.F2StandardColorsButton.FillTypeAngle = 0F;
            this.F2StandardColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F2StandardColorsButton.ImageIndex = 0;
            this.F2StandardColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F2StandardColorsButton.Name = "F2StandardColorsButton";
            this.F2StandardColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F2StandardColorsButton.TabIndex = 0;
            this.F2StandardColorsButton.Tag = "1";
            this.F2StandardColorsButton.Text = "F2";
            this.F2StandardColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F2StandardColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F2StandardColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.StandardColorsButtonClick);
            this.F2StandardColorsButton.MouseEnter += new System.EventHandler(this.StandardColorsButtonMouseEnter);
            this.F2StandardColorsButton.MouseLeave += new System.EventHandler(this.StandardColorsButtonMouseLeave);
            // 
            // shadowBox15
            // 
            this.shadowBox15.Controls.Add(this.F1StandardColorsButton);
            this.shadowBox15.Location = new System.Drawing.Point(96, 590);
            this.shadowBox15.Name = "shadowBox15";
            this.shadowBox15.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox15.ShadowHeight = 10;
            this.shadowBox15.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox15.ShadowOffset")));
            this.shadowBox15.ShadowOn = true;
            this.shadowBox15.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox15.ShadowScale")));
            this.shadowBox15.Size = new System.Drawing.Size(54, 48);
            this.shadowBox15.TabIndex = 164;
            // 
            // F1StandardColorsButton
            // 
            this.F1StandardColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F1StandardColorsButton.BorderDoubleSize = true;
            cBlendItems15.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems15.iPoint = new float[] { 0F, 1F };
            this.F1StandardColorsButton.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems16.iPoint = new float[] { 0F, 1F };
            this.F1StandardColorsButton.ColorHoverFillBlend = cBlendItems16;
            this.F1StandardColorsButton.DesignerSelected = false;
            this.F1StandardColorsButton.FillTypeAngle = 0F;
            this.F1StandardColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F1StandardColorsButton.ImageIndex = 0;
            this.F1StandardColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F1StandardColorsButton.Name = "F1StandardColorsButton";
            this.F1StandardColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F1StandardColorsButton.TabIndex = 0;
            this.F1StandardColorsButton.Tag = "0";
            this.F1StandardColorsButton.Text = "F1";
            this.F1StandardColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F1StandardColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F1StandardColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.StandardColorsButtonClick);
            this.F1StandardColorsButton.MouseEnter += new System.EventHandler(this.StandardColorsButtonMouseEnter);
            this.F1StandardColorsButton.MouseLeave += new System.EventHandler(this.StandardColorsButtonMouseLeave);
            // 
            // standardColorsHeader
            // 
            this.standardColorsHeader.BackColor = System.Drawing.Color.DarkGray;
            this.standardColorsHeader.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.standardColorsHeader.BackColorStart = System.Drawing.SystemColors.Control;
            this.standardColorsHeader.Fill.Style = FillStyle.None;
            this.standardColorsHeader.ForeColor = System.Drawing.SystemColors.WindowText;
            this.standardColorsHeader.LayoutLocked = false;
            this.standardColorsHeader.Location = new System.Drawing.Point(13, 545);
            this.standardColorsHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.standardColorsHeader.Name = "standardColorsHeader";
            this.standardColorsHeader.OuterBorderColor = System.Drawing.Color.Black;
            this.standardColorsHeader.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.standardColorsHeader.Size = new System.Drawing.Size(530, 30);
            this.standardColorsHeader.TabIndex = 163;
            this.standardColorsHeader.Text = "Standard Colors";
            this.standardColorsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.standardColorsHeader.TransparencyLocked = false;
            this.standardColorsHeader.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // F7Section
            // 
            this.F7Section.Location = new System.Drawing.Point(9, 477);
            this.F7Section.Name = "F7Section";
            this.F7Section.Size = new System.Drawing.Size(545, 60);
            this.F7Section.TabIndex = 162;
            this.F7Section.Tag = "6";
            this.F7Section.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // F6Section
            // 
            this.F6Section.Location = new System.Drawing.Point(9, 417);
            this.F6Section.Name = "F6Section";
            this.F6Section.Size = new System.Drawing.Size(545, 60);
            this.F6Section.TabIndex = 161;
            this.F6Section.Tag = "5";
            this.F6Section.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // F5Section
            // 
            this.F5Section.Location = new System.Drawing.Point(9, 357);
            this.F5Section.Name = "F5Section";
            this.F5Section.Size = new System.Drawing.Size(545, 60);
            this.F5Section.TabIndex = 160;
            this.F5Section.Tag = "4";
            this.F5Section.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // F4Section
            // 
            this.F4Section.Location = new System.Drawing.Point(9, 297);
            this.F4Section.Name = "F4Section";
            this.F4Section.Size = new System.Drawing.Size(545, 60);
            this.F4Section.TabIndex = 159;
            this.F4Section.Tag = "3";
            this.F4Section.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // F3Section
            // 
            this.F3Section.Location = new System.Drawing.Point(9, 237);
            this.F3Section.Name = "F3Section";
            this.F3Section.Size = new System.Drawing.Size(545, 60);
            this.F3Section.TabIndex = 158;
            this.F3Section.Tag = "2";
            this.F3Section.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // F2Section
            // 
            this.F2Section.Location = new System.Drawing.Point(9, 177);
            this.F2Section.Name = "F2Section";
            this.F2Section.Size = new System.Drawing.Size(545, 60);
            this.F2Section.TabIndex = 157;
            this.F2Section.Tag = "1";
            this.F2Section.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // shadowBox7
            // 
            this.shadowBox7.Controls.Add(this.F8ThemeColorsButton);
            this.shadowBox7.Location = new System.Drawing.Point(493, 116);
            this.shadowBox7.Name = "shadowBox7";
            this.shadowBox7.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox7.ShadowHeight = 10;
            this.shadowBox7.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox7.ShadowOffset")));
            this.shadowBox7.ShadowOn = true;
            this.shadowBox7.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox7.ShadowScale")));
            this.shadowBox7.Size = new System.Drawing.Size(54, 48);
            this.shadowBox7.TabIndex = 156;
            // 
            // F8ThemeColorsButton
            // 
            this.F8ThemeColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F8ThemeColorsButton.BorderDoubleSize = true;
            cBlendItems17.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems17.iPoint = new float[] { 0F, 1F };
            this.F8ThemeColorsButton.ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems18.iPoint = new float[] { 0F, 1F };
            this.F8ThemeColorsButton.ColorHoverFillBlend = cBlendItems18;
            this.F8ThemeColorsButton.DesignerSelected = false;
            this.F8ThemeColorsButton.FillTypeAngle = 0F;
            this.F8ThemeColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F8ThemeColorsButton.ImageIndex = 0;
            this.F8ThemeColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F8ThemeColorsButton.Name = "F8ThemeColorsButton";
            this.F8ThemeColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F8ThemeColorsButton.TabIndex = 0;
            this.F8ThemeColorsButton.Tag = "7";
            this.F8ThemeColorsButton.Text = "F8";
            this.F8ThemeColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F8ThemeColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F8ThemeColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ThemeColorsButtonClick);
            this.F8ThemeColorsButton.MouseEnter += new System.EventHandler(this.ThemeColorsButtonMouseEnter);
            this.F8ThemeColorsButton.MouseLeave += new System.EventHandler(this.ThemeColorsButtonMouseLeave);
            // 
            // shadowBox6
            // 
            this.shadowBox6.Controls.Add(this.F7ThemeColorsButton);
            this.shadowBox6.Location = new System.Drawing.Point(436, 116);
            this.shadowBox6.Name = "shadowBox6";
            this.shadowBox6.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox6.ShadowHeight = 10;
            this.shadowBox6.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox6.ShadowOffset")));
            this.shadowBox6.ShadowOn = true;
            this.shadowBox6.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox6.ShadowScale")));
            this.shadowBox6.Size = new System.Drawing.Size(54, 48);
            this.shadowBox6.TabIndex = 155;
            // 
            // F7ThemeColorsButton
            // 
            this.F7ThemeColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F7ThemeColorsButton.BorderDoubleSize = true;
            cBlendItems19.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems19.iPoint = new float[] { 0F, 1F };
            this.F7ThemeColorsButton.ColorClickFillBlend = cBlendItems19;
            cBlendItems20.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems20.iPoint = new float[] { 0F, 1F };
            this.F7ThemeColorsButton.ColorHoverFillBlend = cBlendItems20;
            this.F7ThemeColorsButton.DesignerSelected = false;
            this.F7ThemeColorsButton.FillTypeAngle = 0F;
            this.F7ThemeColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F7ThemeColorsButton.ImageIndex = 0;
            this.F7ThemeColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F7ThemeColorsButton.Name = "F7ThemeColorsButton";
            this.F7ThemeColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F7ThemeColorsButton.TabIndex = 0;
            this.F7ThemeColorsButton.Tag = "6";
            this.F7ThemeColorsButton.Text = "F7";
            this.F7ThemeColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F7ThemeColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F7ThemeColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ThemeColorsButtonClick);
            this.F7ThemeColorsButton.MouseEnter += new System.EventHandler(this.ThemeColorsButtonMouseEnter);
            this.F7ThemeColorsButton.MouseLeave += new System.EventHandler(this.ThemeColorsButtonMouseLeave);
            // 
            // shadowBox5
            // 
            this.shadowBox5.Controls.Add(this.F6ThemeColorsButton);
            this.shadowBox5.Location = new System.Drawing.Point(379, 116);
            this.shadowBox5.Name = "shadowBox5";
            this.shadowBox5.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox5.ShadowHeight = 10;
            this.shadowBox5.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox5.ShadowOffset")));
            this.shadowBox5.ShadowOn = true;
            this.shadowBox5.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox5.ShadowScale")));
            this.shadowBox5.Size = new System.Drawing.Size(54, 48);
            this.shadowBox5.TabIndex = 154;
            // 
            // F6ThemeColorsButton
            // 
            this.F6ThemeColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F6ThemeColorsButton.BorderDoubleSize = true;
            cBlendItems21.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems21.iPoint = new float[] { 0F, 1F };
            this.F6ThemeColorsButton.ColorClickFillBlend = cBlendItems21;
            cBlendItems22.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems22.iPoint = new float[] { 0F, 1F };
            this.F6ThemeColorsButton.ColorHoverFillBlend = cBlendItems22;
            this.F6ThemeColorsButton.DesignerSelected = false;
            this.F6ThemeColorsButton.FillTypeAngle = 0F;
            this.F6ThemeColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F6ThemeColorsButton.ImageIndex = 0;
            this.F6ThemeColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F6ThemeColorsButton.Name = "F6ThemeColorsButton";
            this.F6ThemeColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F6ThemeColorsButton.TabIndex = 0;
            this.F6ThemeColorsButton.Tag = "5";
            this.F6ThemeColorsButton.Text = "F6";
            this.F6ThemeColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F6ThemeColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F6ThemeColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ThemeColorsButtonClick);
            this.F6ThemeColorsButton.MouseEnter += new System.EventHandler(this.ThemeColorsButtonMouseEnter);
            this.F6ThemeColorsButton.MouseLeave += new System.EventHandler(this.ThemeColorsButtonMouseLeave);
            // 
            // shadowBox4
            // 
            this.shadowBox4.Controls.Add(this.F5ThemeColorsButton);
            this.shadowBox4.Location = new System.Drawing.Point(322, 116);
            this.shadowBox4.Name = "shadowBox4";
            this.shadowBox4.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox4.ShadowHeight = 10;
            this.shadowBox4.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox4.ShadowOffset")));
            this.shadowBox4.ShadowOn = true;
            this.shadowBox4.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox4.ShadowScale")));
            this.shadowBox4.Size = new System.Drawing.Size(54, 48);
            this.shadowBox4.TabIndex = 153;
            // 
            // F5ThemeColorsButton
            // 
            this.F5ThemeColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F5ThemeColorsButton.BorderDoubleSize = true;
            cBlendItems23.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems23.iPoint = new float[] { 0F, 1F };
            this.F5ThemeColorsButton.ColorClickFillBlend = cBlendItems23;
            cBlendItems24.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems24.iPoint = new float[] { 0F, 1F };
            this.F5ThemeColorsButton.ColorHoverFillBlend = cBlendItems24;
            this.F5ThemeColorsButton.DesignerSelected = false;
            this.F5ThemeColorsButton.FillTypeAngle = 0F;
            this.F5ThemeColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F5ThemeColorsButton.ImageIndex = 0;
            this.F5ThemeColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F5ThemeColorsButton.Name = "F5ThemeColorsButton";
            this.F5ThemeColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F5ThemeColorsButton.TabIndex = 0;
            this.F5ThemeColorsButton.Tag = "4";
            this.F5ThemeColorsButton.Text = "F5";
            this.F5ThemeColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F5ThemeColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F5ThemeColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ThemeColorsButtonClick);
            this.F5ThemeColorsButton.MouseEnter += new System.EventHandler(this.ThemeColorsButtonMouseEnter);
            this.F5ThemeColorsButton.MouseLeave += new System.EventHandler(this.ThemeColorsButtonMouseLeave);
            // 
            // shadowBox3
            // 
            this.shadowBox3.Controls.Add(this.F4ThemeColorsButton);
            this.shadowBox3.Location = new System.Drawing.Point(265, 116);
            this.shadowBox3.Name = "shadowBox3";
            this.shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox3.ShadowHeight = 10;
            this.shadowBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowOffset")));
            this.shadowBox3.ShadowOn = true;
            this.shadowBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowScale")));
            this.shadowBox3.Size = new System.Drawing.Size(54, 48);
            this.shadowBox3.TabIndex = 152;
            // 
            // F4ThemeColorsButton
            // 
            this.F4ThemeColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F4ThemeColorsButton.BorderDoubleSize = true;
            cBlendItems25.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems25.iPoint = new float[] { 0F, 1F };
            this.F4ThemeColorsButton.ColorClickFillBlend = cBlendItems25;
            cBlendItems26.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems26.iPoint = new float[] { 0F, 1F };
            this.F4ThemeColorsButton.ColorHoverFillBlend = cBlendItems26;
            this.F4ThemeColorsButton.DesignerSelected = false;
            this.F4ThemeColorsButton.FillTypeAngle = 0F;
            this.F4ThemeColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F4ThemeColorsButton.ImageIndex = 0;
            this.F4ThemeColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F4ThemeColorsButton.Name = "F4ThemeColorsButton";
            this.F4ThemeColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F4ThemeColorsButton.TabIndex = 0;
            this.F4ThemeColorsButton.Tag = "3";
            this.F4ThemeColorsButton.Text = "F4";
            this.F4ThemeColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F4ThemeColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F4ThemeColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ThemeColorsButtonClick);
            this.F4ThemeColorsButton.MouseEnter += new System.EventHandler(this.ThemeColorsButtonMouseEnter);
            this.F4ThemeColorsButton.MouseLeave += new System.EventHandler(this.ThemeColorsButtonMouseLeave);
            // 
            // shadowBox2
            // 
            this.shadowBox2.Controls.Add(this.F3ThemeColorsButton);
            this.shadowBox2.Location = new System.Drawing.Point(208, 116);
            this.shadowBox2.Name = "shadowBox2";
            this.shadowBox2.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox2.ShadowHeight = 10;
            this.shadowBox2.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowOffset")));
            this.shadowBox2.ShadowOn = true;
            this.shadowBox2.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowScale")));
            this.shadowBox2.Size = new System.Drawing.Size(54, 48);
            this.shadowBox2.TabIndex = 151;
            // 
            // F3ThemeColorsButton
            // 
            this.F3ThemeColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F3ThemeColorsButton.BorderDoubleSize = true;
            cBlendItems27.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems27.iPoint = new float[] { 0F, 1F };
            this.F3ThemeColorsButton.ColorClickFillBlend = cBlendItems27;
            cBlendItems28.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems28.iPoint = new float[] { 0F, 1F };
            this.F3ThemeColorsButton.ColorHoverFillBlend = cBlendItems28;
            this.F3ThemeColorsButton.DesignerSelected = false;
            this.F3ThemeColorsButton.FillTypeAngle = 0F;
            this.F3ThemeColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F3ThemeColorsButton.ImageIndex = 0;
            this.F3ThemeColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F3ThemeColorsButton.Name = "F3ThemeColorsButton";
            this.F3ThemeColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F3ThemeColorsButton.TabIndex = 0;
            this.F3ThemeColorsButton.Tag = "2";
            this.F3ThemeColorsButton.Text = "F3";
            this.F3ThemeColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F3ThemeColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F3ThemeColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ThemeColorsButtonClick);
            this.F3ThemeColorsButton.MouseEnter += new System.EventHandler(this.ThemeColorsButtonMouseEnter);
            this.F3ThemeColorsButton.MouseLeave += new System.EventHandler(this.ThemeColorsButtonMouseLeave);
            // 
            // shadowBox1
            // 
            this.shadowBox1.Controls.Add(this.F2ThemeColorsButton);
            this.shadowBox1.Location = new System.Drawing.Point(152, 116);
            this.shadowBox1.Name = "shadowBox1";
            this.shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.shadowBox1.ShadowHeight = 10;
            this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
            this.shadowBox1.ShadowOn = true;
            this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
            this.shadowBox1.Size = new System.Drawing.Size(54, 48);
            this.shadowBox1.TabIndex = 150;
            // 
            // F2ThemeColorsButton
            // 
            this.F2ThemeColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F2ThemeColorsButton.BorderDoubleSize = true;
            cBlendItems29.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems29.iPoint = new float[] { 0F, 1F };
            this.F2ThemeColorsButton.ColorClickFillBlend = cBlendItems29;
            cBlendItems30.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems30.iPoint = new float[] { 0F, 1F };
            this.F2ThemeColorsButton.ColorHoverFillBlend = cBlendItems30;
            this.F2ThemeColorsButton.DesignerSelected = false;
            this.F2ThemeColorsButton.FillTypeAngle = 0F;
            this.F2ThemeColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F2ThemeColorsButton.ImageIndex = 0;
            this.F2ThemeColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F2ThemeColorsButton.Name = "F2ThemeColorsButton";
            this.F2ThemeColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F2ThemeColorsButton.TabIndex = 0;
            this.F2ThemeColorsButton.Tag = "1";
            this.F2ThemeColorsButton.Text = "F2";
            this.F2ThemeColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F2ThemeColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F2ThemeColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ThemeColorsButtonClick);
            this.F2ThemeColorsButton.MouseEnter += new System.EventHandler(this.ThemeColorsButtonMouseEnter);
            this.F2ThemeColorsButton.MouseLeave += new System.EventHandler(this.ThemeColorsButtonMouseLeave);
            // 
            // F4FontSizeBox
            // 
            this.F4FontSizeBox.Controls.Add(this.F1ThemeColorsButton);
            this.F4FontSizeBox.Location = new System.Drawing.Point(96, 116);
            this.F4FontSizeBox.Name = "F4FontSizeBox";
            this.F4FontSizeBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F4FontSizeBox.ShadowHeight = 10;
            this.F4FontSizeBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4FontSizeBox.ShadowOffset")));
            this.F4FontSizeBox.ShadowOn = true;
            this.F4FontSizeBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4FontSizeBox.ShadowScale")));
            this.F4FontSizeBox.Size = new System.Drawing.Size(54, 48);
            this.F4FontSizeBox.TabIndex = 149;
            // 
            // F1ThemeColorsButton
            // 
            this.F1ThemeColorsButton.BackColor = System.Drawing.Color.Transparent;
            this.F1ThemeColorsButton.BorderDoubleSize = true;
            cBlendItems31.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems31.iPoint = new float[] { 0F, 1F };
            this.F1ThemeColorsButton.ColorClickFillBlend = cBlendItems31;
            cBlendItems32.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems32.iPoint = new float[] { 0F, 1F };
            this.F1ThemeColorsButton.ColorHoverFillBlend = cBlendItems32;
            this.F1ThemeColorsButton.DesignerSelected = false;
            this.F1ThemeColorsButton.FillTypeAngle = 0F;
            this.F1ThemeColorsButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F1ThemeColorsButton.ImageIndex = 0;
            this.F1ThemeColorsButton.Location = new System.Drawing.Point(1, 1);
            this.F1ThemeColorsButton.Name = "F1ThemeColorsButton";
            this.F1ThemeColorsButton.Size = new System.Drawing.Size(45, 40);
            this.F1ThemeColorsButton.TabIndex = 0;
            this.F1ThemeColorsButton.Tag = "0";
            this.F1ThemeColorsButton.Text = "F1";
            this.F1ThemeColorsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F1ThemeColorsButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.F1ThemeColorsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.ThemeColorsButtonClick);
            this.F1ThemeColorsButton.MouseEnter += new System.EventHandler(this.ThemeColorsButtonMouseEnter);
            this.F1ThemeColorsButton.MouseLeave += new System.EventHandler(this.ThemeColorsButtonMouseLeave);
            // 
            // themeColorsHeader
            // 
            this.themeColorsHeader.BackColor = System.Drawing.Color.DarkGray;
            this.themeColorsHeader.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.themeColorsHeader.BackColorStart = System.Drawing.SystemColors.Control;
            this.themeColorsHeader.Fill.Style = FillStyle.None;
            this.themeColorsHeader.ForeColor = System.Drawing.SystemColors.WindowText;
            this.themeColorsHeader.LayoutLocked = false;
            this.themeColorsHeader.Location = new System.Drawing.Point(13, 71);
            this.themeColorsHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.themeColorsHeader.Name = "themeColorsHeader";
            this.themeColorsHeader.OuterBorderColor = System.Drawing.Color.Black;
            this.themeColorsHeader.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.themeColorsHeader.Size = new System.Drawing.Size(530, 30);
            this.themeColorsHeader.TabIndex = 124;
            this.themeColorsHeader.Text = "Theme Colors";
            this.themeColorsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.themeColorsHeader.TransparencyLocked = false;
            this.themeColorsHeader.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // F1Section
            // 
            this.F1Section.Location = new System.Drawing.Point(9, 4);
            this.F1Section.Name = "F1Section";
            this.F1Section.Size = new System.Drawing.Size(545, 60);
            this.F1Section.TabIndex = 0;
            this.F1Section.Tag = "0";
            this.F1Section.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            // 
            // ColorSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.F8Section);
            this.Controls.Add(this.shadowBox8);
            this.Controls.Add(this.shadowBox9);
            this.Controls.Add(this.shadowBox10);
            this.Controls.Add(this.shadowBox11);
            this.Controls.Add(this.shadowBox12);
            this.Controls.Add(this.shadowBox13);
            this.Controls.Add(this.shadowBox14);
            this.Controls.Add(this.shadowBox15);
            this.Controls.Add(this.standardColorsHeader);
            this.Controls.Add(this.F7Section);
            this.Controls.Add(this.F6Section);
            this.Controls.Add(this.F5Section);
            this.Controls.Add(this.F4Section);
            this.Controls.Add(this.F3Section);
            this.Controls.Add(this.F2Section);
            this.Controls.Add(this.shadowBox7);
            this.Controls.Add(this.shadowBox6);
            this.Controls.Add(this.shadowBox5);
            this.Controls.Add(this.shadowBox4);
            this.Controls.Add(this.shadowBox3);
            this.Controls.Add(this.shadowBox2);
            this.Controls.Add(this.shadowBox1);
            this.Controls.Add(this.F4FontSizeBox);
            this.Controls.Add(this.themeColorsHeader);
            this.Controls.Add(this.F1Section);
            this.Name = "ColorSelector";
            this.Size = new System.Drawing.Size(550, 720);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ColorSelector_MouseClick);
            this.shadowBox8.ResumeLayout(false);
            this.shadowBox9.ResumeLayout(false);
            this.shadowBox10.ResumeLayout(false);
            this.shadowBox11.ResumeLayout(false);
            this.shadowBox12.ResumeLayout(false);
            this.shadowBox13.ResumeLayout(false);
            this.shadowBox14.ResumeLayout(false);
            this.shadowBox15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.standardColorsHeader)).EndInit();
            this.shadowBox7.ResumeLayout(false);
            this.shadowBox6.ResumeLayout(false);
            this.shadowBox5.ResumeLayout(false);
            this.shadowBox4.ResumeLayout(false);
            this.shadowBox3.ResumeLayout(false);
            this.shadowBox2.ResumeLayout(false);
            this.shadowBox1.ResumeLayout(false);
            this.F4FontSizeBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.themeColorsHeader)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ColorSection F1Section;
        private BriraLin.Controls.SimpleLabel themeColorsHeader;
        private BriraLin.Controls.ShadowBox F4FontSizeBox;
        private BriraLin.Controls.SharpButton F1ThemeColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox1;
        private BriraLin.Controls.SharpButton F2ThemeColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox2;
        private BriraLin.Controls.SharpButton F3ThemeColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox3;
        private BriraLin.Controls.SharpButton F4ThemeColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox4;
        private BriraLin.Controls.SharpButton F5ThemeColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox5;
        private BriraLin.Controls.SharpButton F6ThemeColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox6;
        private BriraLin.Controls.SharpButton F7ThemeColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox7;
        private BriraLin.Controls.SharpButton F8ThemeColorsButton;
        private ColorSection F2Section;
        private ColorSection F3Section;
        private ColorSection F4Section;
        private ColorSection F5Section;
        private ColorSection F6Section;
        private ColorSection F7Section;
        private BriraLin.Controls.SimpleLabel standardColorsHeader;
        private BriraLin.Controls.ShadowBox shadowBox8;
        private BriraLin.Controls.SharpButton F8StandardColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox9;
        private BriraLin.Controls.SharpButton F7StandardColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox10;
        private BriraLin.Controls.SharpButton F6StandardColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox11;
        private BriraLin.Controls.SharpButton F5StandardColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox12;
        private BriraLin.Controls.SharpButton F4StandardColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox13;
        private BriraLin.Controls.SharpButton F3StandardColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox14;
        private BriraLin.Controls.SharpButton F2StandardColorsButton;
        private BriraLin.Controls.ShadowBox shadowBox15;
        private BriraLin.Controls.SharpButton F1StandardColorsButton;
        private ColorSection F8Section;
    }
}
