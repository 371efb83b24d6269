/*
 * Sets up part of the dialog's layout, nesting the gutter, orientation and margin controls and
 * sending their clicks, each with a distinct Tag, to shared handlers.
 */
namespace BriraLin.Dialogs.Word
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BriraLin.Common;
    using BriraLin.Controls;
    using BriraLin.MVP;
    using ButtonBase = BriraLin.Controls.ButtonBase;
    using static BriraLin.AppContainer.Commands.Word.WordCommands;

    internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {
        /// <summary>
        /// Shadow offsets and scales come from the dialog's resources, so a missing resource entry
        /// makes these casts fail.
        /// </summary>
        private void InitializeComponentPart2()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSetup2Dialog));

            this.F5MultiplePagesBox.Controls.Add(this.F5MultiplePagesButton);
            this.F5MultiplePagesBox.Location = new System.Drawing.Point(161, 155);
            this.F5MultiplePagesBox.Margin = new Padding(6);
            this.F5MultiplePagesBox.Name = "F5MultiplePagesBox";
            this.F5MultiplePagesBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.F5MultiplePagesBox.ShadowHeight = 10;
            this.F5MultiplePagesBox.ShadowOffset = ((PointF)(resources.GetObject("F5MultiplePagesBox.ShadowOffset")));
            this.F5MultiplePagesBox.ShadowOn = true;
            this.F5MultiplePagesBox.ShadowScale = ((PointF)(resources.GetObject("F5MultiplePagesBox.ShadowScale")));
            this.F5MultiplePagesBox.Size = new System.Drawing.Size(215, 95);
            this.F5MultiplePagesBox.TabIndex = 113;
            this.F5MultiplePagesBox.OnBeforePaint += new BeforePaint_EventHandler(this.F5MultiplePagesBox_OnBeforePaint);
            //
            // F5MultiplePagesButton
            //
            this.F5MultiplePagesButton.BackColor = System.Drawing.Color.Transparent;
            this.F5MultiplePagesButton.BorderDoubleSize = true;
            var blendItems9 = new cBlendItems();
            blendItems9.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems9.iPoint = new float[] { 0F, 1F };
            this.F5MultiplePagesButton.ColorClickFillBlend = blendItems9;
            var blendItems10 = new cBlendItems();
            blendItems10.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems10.iPoint = new float[] { 0F, 1F };
            this.F5MultiplePagesButton.ColorHoverFillBlend = blendItems10;
            this.F5MultiplePagesButton.DesignerSelected = false;
            this.F5MultiplePagesButton.FillTypeAngle = 0F;
            this.F5MultiplePagesButton.ImageIndex = 0;
            this.F5MultiplePagesButton.Location = new System.Drawing.Point(26, 27);
            this.F5MultiplePagesButton.Margin = new Padding(6);
            this.F5MultiplePagesButton.Name = "F5MultiplePagesButton";
            this.F5MultiplePagesButton.Size = new System.Drawing.Size(175, 40);
            this.F5MultiplePagesButton.TabIndex = 0;
            this.F5MultiplePagesButton.Tag = "F5MultiplePages";
            this.F5MultiplePagesButton.Text = "F5 Multiple pages";
            this.F5MultiplePagesButton.TextMargin = new Padding(3);
            this.F5MultiplePagesButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            // gutterPosPanel
            //
            this.gutterPosPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gutterPosPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.gutterPosPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.gutterPosPanel.BorderAppearance = BorderAppearance.RaisedInner;
            this.gutterPosPanel.Controls.Add(this.gutterPanel3);
            this.gutterPosPanel.Controls.Add(this.gutterPanel2);
            this.gutterPosPanel.Controls.Add(this.gutterPanel1);
            this.gutterPosPanel.Fill.Style = FillStyle.RectangleCenter;
            this.gutterPosPanel.Location = new System.Drawing.Point(296, 117);
            this.gutterPosPanel.Margin = new Padding(6);
            this.gutterPosPanel.Name = "gutterPosPanel";
            this.gutterPosPanel.Padding = new Padding(0);
            this.gutterPosPanel.Size = new System.Drawing.Size(249, 30);
            this.gutterPosPanel.TabIndex = 112;
            //
            // gutterPanel3
            //
            this.gutterPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.gutterPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.gutterPanel3.BorderAppearance = BorderAppearance.None;
            this.gutterPanel3.Controls.Add(this.gutterLabel3);
            this.gutterPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gutterPanel3.Fill.Style = FillStyle.RectangleCenter;
            this.gutterPanel3.Location = new System.Drawing.Point(168, 1);
            this.gutterPanel3.Margin = new Padding(6);
            this.gutterPanel3.Name = "gutterPanel3";
            this.gutterPanel3.Padding = new Padding(0);
            this.gutterPanel3.Size = new System.Drawing.Size(80, 28);
            this.gutterPanel3.TabIndex = 2;
            //
            // gutterLabel3
            //
            this.gutterLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.gutterLabel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.gutterLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gutterLabel3.Fill.Style = FillStyle.RectangleCenter;
            this.gutterLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gutterLabel3.LayoutLocked = false;
            this.gutterLabel3.Location = new System.Drawing.Point(0, 0);
            this.gutterLabel3.Margin = new Padding(6, 0, 6, 0);
            this.gutterLabel3.Name = "gutterLabel3";
            this.gutterLabel3.Size = new System.Drawing.Size(79, 28);
            this.gutterLabel3.TabIndex = 1;
            this.gutterLabel3.Tag = "2";
            this.gutterLabel3.Text = "Right";
            this.gutterLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gutterLabel3.TransparencyLocked = false;
            this.gutterLabel3.Click += new System.EventHandler(this.GutterPosClick);
            //
            // gutterPanel2
            //
            this.gutterPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.gutterPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.gutterPanel2.BorderAppearance = BorderAppearance.Single;
            this.gutterPanel2.Controls.Add(this.gutterLabel2);
            this.gutterPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.gutterPanel2.Fill.Style = FillStyle.RectangleCenter;
            this.gutterPanel2.Location = new System.Drawing.Point(82, 1);
            this.gutterPanel2.Margin = new Padding(6);
            this.gutterPanel2.Name = "gutterPanel2";
            this.gutterPanel2.Padding = new Padding(0);
            this.gutterPanel2.Size = new System.Drawing.Size(86, 28);
            this.gutterPanel2.TabIndex = 1;
            //
            // gutterLabel2
            //
            this.gutterLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.gutterLabel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.gutterLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gutterLabel2.Fill.Style = FillStyle.RectangleCenter;
            this.gutterLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gutterLabel2.LayoutLocked = false;
            this.gutterLabel2.Location = new System.Drawing.Point(0, 0);
            this.gutterLabel2.Margin = new Padding(6, 0, 6, 0);
            this.gutterLabel2.Name = "gutterLabel2";
            this.gutterLabel2.Size = new System.Drawing.Size(85, 28);
            this.gutterLabel2.TabIndex = 1;
            this.gutterLabel2.Tag = "1";
            this.gutterLabel2.Text = "Top";
            this.gutterLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gutterLabel2.TransparencyLocked = false;
            this.gutterLabel2.Click += new System.EventHandler(this.GutterPosClick);
            //
            // gutterPanel1
            //
            this.gutterPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.gutterPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.gutterPanel1.BorderAppearance = BorderAppearance.Single;
            this.gutterPanel1.Controls.Add(this.gutterLabel1);
            this.gutterPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.gutterPanel1.Fill.Style = FillStyle.RectangleCenter;
            this.gutterPanel1.Location = new System.Drawing.Point(1, 1);
            this.gutterPanel1.Margin = new Padding(6);
            this.gutterPanel1.Name = "gutterPanel1";
            this.gutterPanel1.Padding = new Padding(0);
            this.gutterPanel1.Size = new System.Drawing.Size(81, 28);
            this.gutterPanel1.TabIndex = 0;
            //
            // gutterLabel1
            //
            this.gutterLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.gutterLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.gutterLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gutterLabel1.Fill.Style = FillStyle.RectangleCenter;
            this.gutterLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gutterLabel1.LayoutLocked = false;
            this.gutterLabel1.Location = new System.Drawing.Point(0, 0);
            this.gutterLabel1.Margin = new Padding(6, 0, 6, 0);
            this.gutterLabel1.Name = "gutterLabel1";
            this.gutterLabel1.Size = new System.Drawing.Size(80, 28);
            this.gutterLabel1.TabIndex = 0;
            this.gutterLabel1.Tag = "0";
            this.gutterLabel1.Text = "Left";
            this.gutterLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gutterLabel1.TransparencyLocked = false;
            this.gutterLabel1.Click += new System.EventHandler(this.GutterPosClick);
            //
            // F3GutterPositionBox
            //
            this.F3GutterPositionBox.Controls.Add(this.F3GutterPositionButton);
            this.F3GutterPositionBox.Location = new System.Drawing.Point(298, 21);
            this.F3GutterPositionBox.Margin = new Padding(6);
            this.F3GutterPositionBox.Name = "F3GutterPositionBox";
            this.F3GutterPositionBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.F3GutterPositionBox.ShadowHeight = 10;
            this.F3GutterPositionBox.ShadowOffset = ((PointF)(resources.GetObject("F3GutterPositionBox.ShadowOffset")));
            this.F3GutterPositionBox.ShadowOn = true;
            this.F3GutterPositionBox.ShadowScale = ((PointF)(resources.GetObject("F3GutterPositionBox.ShadowScale")));
            this.F3GutterPositionBox.Size = new System.Drawing.Size(244, 95);
            this.F3GutterPositionBox.TabIndex = 110;
            this.F3GutterPositionBox.OnBeforePaint += new BeforePaint_EventHandler(this.F3GutterPositionBox_OnBeforePaint);
            //
            // F3GutterPositionButton
            //
            this.F3GutterPositionButton.BackColor = System.Drawing.Color.Transparent;
            this.F3GutterPositionButton.BorderDoubleSize = true;
            var blendItems11 = new cBlendItems();
            blendItems11.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems11.iPoint = new float[] { 0F, 1F };
            this.F3GutterPositionButton.ColorClickFillBlend = blendItems11;
            var blendItems12 = new cBlendItems();
            blendItems12.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems12.iPoint = new float[] { 0F, 1F };
            this.F3GutterPositionButton.ColorHoverFillBlend = blendItems12;
            this.F3GutterPositionButton.DesignerSelected = false;
            this.F3GutterPositionButton.FillTypeAngle = 0F;
            this.F3GutterPositionButton.ImageIndex = 0;
            this.F3GutterPositionButton.Location = new System.Drawing.Point(29, 26);
            this.F3GutterPositionButton.Margin = new Padding(6);
            this.F3GutterPositionButton.Name = "F3GutterPositionButton";
            this.F3GutterPositionButton.Size = new System.Drawing.Size(189, 40);
            this.F3GutterPositionButton.TabIndex = 0;
            this.F3GutterPositionButton.Tag = "F3GutterPosition";
            this.F3GutterPositionButton.Text = "F3 Gutter position";
            this.F3GutterPositionButton.TextMargin = new Padding(3);
            this.F3GutterPositionButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            // gutterText
            //
            this.gutterText.AllowFloatNumbers = true;
            this.gutterText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.gutterText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.gutterText.BorderColor = System.Drawing.Color.Black;
            this.gutterText.LabelText = "Gutter:";
            this.gutterText.Location = new System.Drawing.Point(122, 40);
            this.gutterText.Margin = new Padding(6);
            this.gutterText.MaxNumber = 99;
            this.gutterText.Name = "gutterText";
            this.gutterText.Padding = new Padding(0, 2, 2, 2);
            this.gutterText.Size = new System.Drawing.Size(115, 30);
            this.gutterText.TabIndex = 109;
            this.gutterText.Tag = "Gutter";
            this.gutterText.TextBackColor = System.Drawing.SystemColors.Window;
            this.gutterText.TextFont = new System.Drawing.Font("Arial", 9F);
            this.gutterText.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.gutterText.TextMaxLength = 6;
            this.gutterText.OnApplyText += new OnApplyText_EventHandler(this.ApplyTextClick);
            this.gutterText.OnResetText += new OnResetText_EventHandler(this.ResetTextClick);
            //
            // shadowBox1
            //
            this.shadowBox1.Controls.Add(this.F1GutterButton);
            this.shadowBox1.Location = new System.Drawing.Point(143, 75);
            this.shadowBox1.Margin = new Padding(6);
            this.shadowBox1.Name = "shadowBox1";
            this.shadowBox1.ShadowColor = Color.FromArgb(32, 32, 32);
            this.shadowBox1.ShadowHeight = 10;
            this.shadowBox1.ShadowOffset = ((PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
            this.shadowBox1.ShadowOn = true;
            this.shadowBox1.ShadowScale = ((PointF)(resources.GetObject("shadowBox1.ShadowScale")));
            this.shadowBox1.Size = new System.Drawing.Size(58, 50);
            this.shadowBox1.TabIndex = 108;
            //
            // F1GutterButton
            //
            this.F1GutterButton.BackColor = System.Drawing.Color.Transparent;
            this.F1GutterButton.BorderDoubleSize = true;
            var blendItems13 = new cBlendItems();
            blendItems13.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems13.iPoint = new float[] { 0F, 1F };
            this.F1GutterButton.ColorClickFillBlend = blendItems13;
            var blendItems14 = new cBlendItems();
            blendItems14.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems14.iPoint = new float[] { 0F, 1F };
            this.F1GutterButton.ColorHoverFillBlend = blendItems14;
            this.F1GutterButton.DesignerSelected = false;
            this.F1GutterButton.FillTypeAngle = 0F;
            this.F1GutterButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F1GutterButton.ImageIndex = 0;
            this.F1GutterButton.Location = new System.Drawing.Point(5, 1);
            this.F1GutterButton.Margin = new Padding(6);
            this.F1GutterButton.Name = "F1GutterButton";
            this.F1GutterButton.Shape = ButtonBase.eShape.Trapezoid7;
            this.F1GutterButton.Size = new System.Drawing.Size(45, 40);
            this.F1GutterButton.TabIndex = 0;
            this.F1GutterButton.Tag = "F1Gutter";
            this.F1GutterButton.Text = "F1";
            this.F1GutterButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F1GutterButton.TextMargin = new Padding(3, 3, 8, 3);
            this.F1GutterButton.ButtonAreaDown += new ButtonAreaDown_EventHandler(this.SharpButtonDown);
            //
            // shadowBox2
            //
            this.shadowBox2.Controls.Add(this.F2GutterButton);
            this.shadowBox2.Location = new System.Drawing.Point(203, 75);
            this.shadowBox2.Margin = new Padding(6);
            this.shadowBox2.Name = "shadowBox2";
            this.shadowBox2.ShadowColor = Color.FromArgb(32, 32, 32);
            this.shadowBox2.ShadowHeight = 10;
            this.shadowBox2.ShadowOffset = ((PointF)(resources.GetObject("shadowBox2.ShadowOffset")));
            this.shadowBox2.ShadowOn = true;
            this.shadowBox2.ShadowScale = ((PointF)(resources.GetObject("shadowBox2.ShadowScale")));
            this.shadowBox2.Size = new System.Drawing.Size(58, 50);
            this.shadowBox2.TabIndex = 107;
            //
            // F2GutterButton
            //
            this.F2GutterButton.BackColor = System.Drawing.Color.Transparent;
            this.F2GutterButton.BorderDoubleSize = true;
            var blendItems15 = new cBlendItems();
            blendItems15.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems15.iPoint = new float[] { 0F, 1F };
            this.F2GutterButton.ColorClickFillBlend = blendItems15;
            var blendItems16 = new cBlendItems();
            blendItems16.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems16.iPoint = new float[] { 0F, 1F };
            this.F2GutterButton.ColorHoverFillBlend = blendItems16;
            this.F2GutterButton.DesignerSelected = false;
            this.F2GutterButton.FillTypeAngle = 0F;
            this.F2GutterButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F2GutterButton.ImageIndex = 0;
            this.F2GutterButton.Location = new System.Drawing.Point(6, 1);
            this.F2GutterButton.Margin = new Padding(6);
            this.F2GutterButton.Name = "F2GutterButton";
            this.F2GutterButton.Shape = ButtonBase.eShape.Trapezoid6;
            this.F2GutterButton.Size = new System.Drawing.Size(45, 40);
            this.F2GutterButton.TabIndex = 0;
            this.F2GutterButton.Tag = "F2Gutter";
            this.F2GutterButton.Text = "F2";
            this.F2GutterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2GutterButton.TextMargin = new Padding(9, 3, 3, 3);
            this.F2GutterButton.ButtonAreaDown += new ButtonAreaDown_EventHandler(this.SharpButtonDown);
            //
            // landscapePanel
            //
            this.landscapePanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.landscapePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.landscapePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.landscapePanel.BorderAppearance = BorderAppearance.RaisedInner;
            this.landscapePanel.BorderSize = BorderSize.One;
            this.landscapePanel.Controls.Add(this.landscapeLabel);
            this.landscapePanel.Controls.Add(this.dialogPanel3);
            this.landscapePanel.Fill.Style = FillStyle.RectangleCenter;
            this.landscapePanel.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.landscapePanel.Location = new System.Drawing.Point(25, 384);
            this.landscapePanel.Margin = new Padding(6);
            this.landscapePanel.Name = "landscapePanel";
            this.landscapePanel.Padding = new Padding(0);
            this.landscapePanel.Size = new System.Drawing.Size(108, 119);
            this.landscapePanel.TabIndex = 106;
            this.landscapePanel.Tag = "1";
            this.landscapePanel.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // landscapeLabel
            //
            this.landscapeLabel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.landscapeLabel.BackColorStart = System.Drawing.SystemColors.Control;
            this.landscapeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.landscapeLabel.Fill.Style = FillStyle.RectangleCenter;
            this.landscapeLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.landscapeLabel.LayoutLocked = false;
            this.landscapeLabel.Location = new System.Drawing.Point(2, 90);
            this.landscapeLabel.Margin = new Padding(6, 0, 6, 0);
            this.landscapeLabel.Name = "landscapeLabel";
            this.landscapeLabel.Size = new System.Drawing.Size(104, 27);
            this.landscapeLabel.TabIndex = 1;
            this.landscapeLabel.Tag = "1";
            this.landscapeLabel.Text = "Landscape";
            this.landscapeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.landscapeLabel.TransparencyLocked = false;
            this.landscapeLabel.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // dialogPanel3
            //
            this.dialogPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.dialogPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.dialogPanel3.BorderAppearance = BorderAppearance.RaisedTop;
            this.dialogPanel3.BorderSize = BorderSize.One;
            this.dialogPanel3.Controls.Add(this.landscapeImagePanel);
            this.dialogPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogPanel3.Fill.Style = FillStyle.RectangleCenter;
            this.dialogPanel3.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.dialogPanel3.Location = new System.Drawing.Point(2, 2);
            this.dialogPanel3.Margin = new Padding(6);
            this.dialogPanel3.Name = "dialogPanel3";
            this.dialogPanel3.Padding = new Padding(0, 2, 0, 2);
            this.dialogPanel3.Size = new System.Drawing.Size(104, 88);
            this.dialogPanel3.TabIndex = 96;
            this.dialogPanel3.Tag = "1";
            this.dialogPanel3.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // landscapeImagePanel
            //
            this.landscapeImagePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.landscapeImagePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.landscapeImagePanel.BorderSize = BorderSize.One;
            this.landscapeImagePanel.Controls.Add(this.landscapePictureBox);
            this.landscapeImagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.landscapeImagePanel.Fill.Style = FillStyle.RectangleCenter;
            this.landscapeImagePanel.InnerBorderColor = System.Drawing.Color.Black;
            this.landscapeImagePanel.Location = new System.Drawing.Point(0, 2);
            this.landscapeImagePanel.Margin = new Padding(6);
            this.landscapeImagePanel.Name = "landscapeImagePanel";
            this.landscapeImagePanel.OuterBorderColor = System.Drawing.Color.Black;
            this.landscapeImagePanel.Padding = new Padding(5, 3, 5, 5);
            this.landscapeImagePanel.Size = new System.Drawing.Size(104, 82);
            this.landscapeImagePanel.TabIndex = 0;
            this.landscapeImagePanel.Tag = "1";
            this.landscapeImagePanel.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // landscapePictureBox
            //
            this.landscapePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.landscapePictureBox.Location = new System.Drawing.Point(5, 3);
            this.landscapePictureBox.Margin = new Padding(6);
            this.landscapePictureBox.Name = "landscapePictureBox";
            this.landscapePictureBox.Size = new System.Drawing.Size(94, 74);
            this.landscapePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.landscapePictureBox.TabIndex = 0;
            this.landscapePictureBox.TabStop = false;
            this.landscapePictureBox.Tag = "1";
            this.landscapePictureBox.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // portraitPanel
            //
            this.portraitPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.portraitPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.portraitPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.portraitPanel.BorderAppearance = BorderAppearance.RaisedInner;
            this.portraitPanel.BorderSize = BorderSize.One;
            this.portraitPanel.Controls.Add(this.portraitLabel);
            this.portraitPanel.Controls.Add(this.dialogPanel2);
            this.portraitPanel.Fill.Style = FillStyle.RectangleCenter;
            this.portraitPanel.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.portraitPanel.Location = new System.Drawing.Point(25, 252);
            this.portraitPanel.Margin = new Padding(6);
            this.portraitPanel.Name = "portraitPanel";
            this.portraitPanel.Padding = new Padding(0);
            this.portraitPanel.Size = new System.Drawing.Size(108, 119);
            this.portraitPanel.TabIndex = 105;
            this.portraitPanel.Tag = "0";
            this.portraitPanel.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // portraitLabel
            //
            this.portraitLabel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.portraitLabel.BackColorStart = System.Drawing.SystemColors.Control;
            this.portraitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portraitLabel.Fill.Style = FillStyle.RectangleCenter;
            this.portraitLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.portraitLabel.LayoutLocked = false;
            this.portraitLabel.Location = new System.Drawing.Point(2, 90);
            this.portraitLabel.Margin = new Padding(6, 0, 6, 0);
            this.portraitLabel.Name = "portraitLabel";
            this.portraitLabel.Size = new System.Drawing.Size(104, 27);
            this.portraitLabel.TabIndex = 2;
            this.portraitLabel.Tag = "0";
            this.portraitLabel.Text = "Portrait";
            this.portraitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.portraitLabel.TransparencyLocked = false;
            this.portraitLabel.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // dialogPanel2
            //
            this.dialogPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.dialogPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.dialogPanel2.BorderAppearance = BorderAppearance.RaisedTop;
            this.dialogPanel2.BorderSize = BorderSize.One;
            this.dialogPanel2.Controls.Add(this.portraitImagePanel);
            this.dialogPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogPanel2.Fill.Style = FillStyle.RectangleCenter;
            this.dialogPanel2.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.dialogPanel2.Location = new System.Drawing.Point(2, 2);
            this.dialogPanel2.Margin = new Padding(6);
            this.dialogPanel2.Name = "dialogPanel2";
            this.dialogPanel2.Padding = new Padding(0, 2, 0, 2);
            this.dialogPanel2.Size = new System.Drawing.Size(104, 88);
            this.dialogPanel2.TabIndex = 96;
            this.dialogPanel2.Tag = "0";
            this.dialogPanel2.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // portraitImagePanel
            //
            this.portraitImagePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.portraitImagePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.portraitImagePanel.BorderSize = BorderSize.One;
            this.portraitImagePanel.Controls.Add(this.portraitPictureBox);
            this.portraitImagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portraitImagePanel.Fill.Style = FillStyle.RectangleCenter;
            this.portraitImagePanel.InnerBorderColor = System.Drawing.Color.Black;
            this.portraitImagePanel.Location = new System.Drawing.Point(0, 2);
            this.portraitImagePanel.Margin = new Padding(6);
            this.portraitImagePanel.Name = "portraitImagePanel";
            this.portraitImagePanel.OuterBorderColor = System.Drawing.Color.Black;
            this.portraitImagePanel.Padding = new Padding(5, 3, 5, 5);
            this.portraitImagePanel.Size = new System.Drawing.Size(104, 82);
            this.portraitImagePanel.TabIndex = 0;
            this.portraitImagePanel.Tag = "0";
            this.portraitImagePanel.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // portraitPictureBox
            //
            this.portraitPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portraitPictureBox.Location = new System.Drawing.Point(5, 3);
            this.portraitPictureBox.Margin = new Padding(6);
            this.portraitPictureBox.Name = "portraitPictureBox";
            this.portraitPictureBox.Size = new System.Drawing.Size(94, 74);
            this.portraitPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.portraitPictureBox.TabIndex = 0;
            this.portraitPictureBox.TabStop = false;
            this.portraitPictureBox.Tag = "0";
            this.portraitPictureBox.Click += new System.EventHandler(this.OrientationBoxClick);
            //
            // F4OrientationBox
            //
            this.F4OrientationBox.Controls.Add(this.F4OrientationButton);
            this.F4OrientationBox.Location = new System.Drawing.Point(25, 155);
            this.F4OrientationBox.Margin = new Padding(6);
            this.F4OrientationBox.Name = "F4OrientationBox";
            this.F4OrientationBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.F4OrientationBox.ShadowHeight = 10;
            this.F4OrientationBox.ShadowOffset = ((PointF)(resources.GetObject("F4OrientationBox.ShadowOffset")));
            this.F4OrientationBox.ShadowOn = true;
            this.F4OrientationBox.ShadowScale = ((PointF)(resources.GetObject("F4OrientationBox.ShadowScale")));
            this.F4OrientationBox.Size = new System.Drawing.Size(108, 95);
            this.F4OrientationBox.TabIndex = 104;
            this.F4OrientationBox.OnBeforePaint += new BeforePaint_EventHandler(this.F4OrientationBox_OnBeforePaint);
            //
            // F4OrientationButton
            //
            this.F4OrientationButton.BackColor = System.Drawing.Color.Transparent;
            this.F4OrientationButton.BorderDoubleSize = true;
            var blendItems17 = new cBlendItems();
            blendItems17.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems17.iPoint = new float[] { 0F, 1F };
            this.F4OrientationButton.ColorClickFillBlend = blendItems17;
            var blendItems18 = new cBlendItems();
            blendItems18.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems18.iPoint = new float[] { 0F, 1F };
            this.F4OrientationButton.ColorHoverFillBlend = blendItems18;
            this.F4OrientationButton.DesignerSelected = false;
            this.F4OrientationButton.FillTypeAngle = 0F;
            this.F4OrientationButton.ImageIndex = 0;
            this.F4OrientationButton.Location = new System.Drawing.Point(29, 27);
            this.F4OrientationButton.Margin = new Padding(6);
            this.F4OrientationButton.Name = "F4OrientationButton";
            this.F4OrientationButton.Size = new System.Drawing.Size(45, 40);
            this.F4OrientationButton.TabIndex = 0;
            this.F4OrientationButton.Tag = "F4Orientation";
            this.F4OrientationButton.Text = "F4";
            this.F4OrientationButton.TextMargin = new Padding(3);
            this.F4OrientationButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            // MarginsRightF12Box
            //
            this.MarginsRightF12Box.Controls.Add(this.MarginsRightF12Button);
            this.MarginsRightF12Box.Location = new System.Drawing.Point(571, 478);
            this.MarginsRightF12Box.Margin = new Padding(6);
            this.MarginsRightF12Box.Name = "MarginsRightF12Box";
            this.MarginsRightF12Box.ShadowColor = Color.FromArgb(32, 32, 32);
            this.MarginsRightF12Box.ShadowHeight = 10;
            this.MarginsRightF12Box.ShadowOffset = ((PointF)(resources.GetObject("MarginsRightF12Box.ShadowOffset")));
            this.MarginsRightF12Box.ShadowOn = true;
            this.MarginsRightF12Box.ShadowScale = ((PointF)(resources.GetObject("MarginsRightF12Box.ShadowScale")));
            this.MarginsRightF12Box.Size = new System.Drawing.Size(58, 50);
            this.MarginsRightF12Box.TabIndex = 65;
            //
            // MarginsRightF12Button
            //
            this.MarginsRightF12Button.BackColor = System.Drawing.Color.Transparent;
            this.MarginsRightF12Button.BorderDoubleSize = true;
            var blendItems21 = new cBlendItems();
            blendItems21.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems21.iPoint = new float[] { 0F, 1F };
            this.MarginsRightF12Button.ColorClickFillBlend = blendItems21;
            var blendItems22 = new cBlendItems();
            blendItems22.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems22.iPoint = new float[] { 0F, 1F };
            this.MarginsRightF12Button.ColorHoverFillBlend = blendItems22;
            this.MarginsRightF12Button.DesignerSelected = false;
            this.MarginsRightF12Button.FillTypeAngle = 0F;
            this.MarginsRightF12Button.ImageIndex = 0;
            this.MarginsRightF12Button.Location = new System.Drawing.Point(1, 1);
            this.MarginsRightF12Button.Margin = new Padding(6);
            this.MarginsRightF12Button.Name = "MarginsRightF12Button";
            this.MarginsRightF12Button.Shape = ButtonBase.eShape.Trapezoid5;
            this.MarginsRightF12Button.Size = new System.Drawing.Size(45, 45);
            this.MarginsRightF12Button.TabIndex = 0;
            this.MarginsRightF12Button.Tag = "MarginsRightF12";
            this.MarginsRightF12Button.Text = "F12";
            this.MarginsRightF12Button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.MarginsRightF12Button.TextMargin = new Padding(3, 10, 1, 3);
            this.MarginsRightF12Button.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            // MarginsRightESCBox
            //
            this.MarginsRightESCBox.Controls.Add(this.MarginsRightESCButton);
            this.MarginsRightESCBox.Location = new System.Drawing.Point(12, 13);
            this.MarginsRightESCBox.Margin = new Padding(6);
            this.MarginsRightESCBox.Name = "MarginsRightESCBox";
            this.MarginsRightESCBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.MarginsRightESCBox.ShadowHeight = 10;
            this.MarginsRightESCBox.ShadowOffset = ((PointF)(resources.GetObject("MarginsRightESCBox.ShadowOffset")));
            this.MarginsRightESCBox.ShadowOn = true;
            this.MarginsRightESCBox.ShadowScale = ((PointF)(resources.GetObject("MarginsRightESCBox.ShadowScale")));
            this.MarginsRightESCBox.Size = new System.Drawing.Size(58, 50);
            this.MarginsRightESCBox.TabIndex = 64;
            //
            // MarginsRightESCButton
            //
            this.MarginsRightESCButton.BackColor = System.Drawing.Color.Transparent;
            this.MarginsRightESCButton.BorderDoubleSize = true;
            var blendItems23 = new cBlendItems();
            blendItems23.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems23.iPoint = new float[] { 0F, 1F };
            this.MarginsRightESCButton.ColorClickFillBlend = blendItems23;
            var blendItems24 = new cBlendItems();
            blendItems24.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems24.iPoint = new float[] { 0F, 1F };
            this.MarginsRightESCButton.ColorHoverFillBlend = blendItems24;
            this.MarginsRightESCButton.DesignerSelected = false;
            this.MarginsRightESCButton.FillTypeAngle = 0F;
            this.MarginsRightESCButton.ImageIndex = 0;
            this.MarginsRightESCButton.Location = new System.Drawing.Point(3, 1);
            this.MarginsRightESCButton.Margin = new Padding(6);
            this.MarginsRightESCButton.Name = "MarginsRightESCButton";
            this.MarginsRightESCButton.Shape = ButtonBase.eShape.Trapezoid7;
            this.MarginsRightESCButton.Size = new System.Drawing.Size(45, 40);
            this.MarginsRightESCButton.TabIndex = 0;
            this.MarginsRightESCButton.Tag = "MarginsRightESC";
            this.MarginsRightESCButton.Text = "ESC";
            this.MarginsRightESCButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.MarginsRightESCButton.TextMargin = new Padding(3);
            this.MarginsRightESCButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
            //
            // marginsLeftPanel
            //
            this.marginsLeftPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.marginsLeftPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.marginsLeftPanel.BorderAppearance = BorderAppearance.Single;
            this.marginsLeftPanel.BorderSize = BorderSize.One;
            this.marginsLeftPanel.Controls.Add(this.cmLabel4);
            this.marginsLeftPanel.Controls.Add(this.cmLabel2);
            this.marginsLeftPanel.Controls.Add(this.cmLabel3);
            this.marginsLeftPanel.Controls.Add(this.cmLabel1);
            this.marginsLeftPanel.Controls.Add(this.marginsPreviewBox);
            this.marginsLeftPanel.Controls.Add(this.rightMarginsText);
            this.marginsLeftPanel.Controls.Add(this.F5MarginsLeftBox);
            this.marginsLeftPanel.Controls.Add(this.F6MarginsLeftBox);
            this.marginsLeftPanel.Controls.Add(this.leftMarginsText);
            this.marginsLeftPanel.Controls.Add(this.F3MarginsLeftBox);
            this.marginsLeftPanel.Controls.Add(this.F4MarginsLeftBox);
            this.marginsLeftPanel.Controls.Add(this.bottomMarginsText);
            this.marginsLeftPanel.Controls.Add(this.F7MarginsLeftBox);
            this.marginsLeftPanel.Controls.Add(this.F8MarginsLeftBox);
            this.marginsLeftPanel.Controls.Add(this.topMarginsText);
            this.marginsLeftPanel.Controls.Add(this.F1MarginsLeftBox);
            this.marginsLeftPanel.Controls.Add(this.F2MarginsLeftBox);
            this.marginsLeftPanel.Controls.Add(this.MarginsLeftF12Box);
            this.marginsLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.marginsLeftPanel.Fill.Style = FillStyle.RectangleCenter;
            this.marginsLeftPanel.InnerBorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.marginsLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.marginsLeftPanel.Margin = new Padding(6);
            this.marginsLeftPanel.Name = "marginsLeftPanel";
            this.marginsLeftPanel.OuterBorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.marginsLeftPanel.Padding = new Padding(0);
            this.marginsLeftPanel.Size = new System.Drawing.Size(614, 536);
            this.marginsLeftPanel.TabIndex = 0;
            //
            // cmLabel4
            //
            this.cmLabel4.AutoSize = true;
            this.cmLabel4.Location = new System.Drawing.Point(336, 407);
            this.cmLabel4.Margin = new Padding(6, 0, 6, 0);
            this.cmLabel4.Name = "cmLabel4";
            this.cmLabel4.Size = new System.Drawing.Size(24, 15);
            this.cmLabel4.TabIndex = 86;
            this.cmLabel4.Text = "cm";
            //
            // cmLabel2
            //
            this.cmLabel2.AutoSize = true;
            this.cmLabel2.Location = new System.Drawing.Point(149, 224);
            this.cmLabel2.Margin = new Padding(6, 0, 6, 0);
            this.cmLabel2.Name = "cmLabel2";
            this.cmLabel2.Size = new System.Drawing.Size(24, 15);
            this.cmLabel2.TabIndex = 85;
            this.cmLabel2.Text = "cm";
            //
            // cmLabel3
            //
            this.cmLabel3.AutoSize = true;
            this.cmLabel3.Location = new System.Drawing.Point(507, 223);
            this.cmLabel3.Margin = new Padding(6, 0, 6, 0);
            this.cmLabel3.Name = "cmLabel3";
            this.cmLabel3.Size = new System.Drawing.Size(24, 15);
            this.cmLabel3.TabIndex = 84;
            this.cmLabel3.Text = "cm";
            //
            // cmLabel1
            //
            this.cmLabel1.AutoSize = true;
            this.cmLabel1.Location = new System.Drawing.Point(335, 48);
            this.cmLabel1.Margin = new Padding(6, 0, 6, 0);
            this.cmLabel1.Name = "cmLabel1";
            this.cmLabel1.Size = new System.Drawing.Size(24, 15);
            this.cmLabel1.TabIndex = 83;
            this.cmLabel1.Text = "cm";
            //
            // marginsPreviewBox
            //
            this.marginsPreviewBox.Controls.Add(this.marginsPreviewPanel);
            this.marginsPreviewBox.Controls.Add(this.marginsPreviewLabel);
            this.marginsPreviewBox.Location = new System.Drawing.Point(194, 140);
            this.marginsPreviewBox.Margin = new Padding(6);
            this.marginsPreviewBox.Name = "marginsPreviewBox";
            this.marginsPreviewBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.marginsPreviewBox.ShadowHeight = 10;
            this.marginsPreviewBox.ShadowOffset = ((PointF)(resources.GetObject("marginsPreviewBox.ShadowOffset")));
            this.marginsPreviewBox.ShadowOn = true;
            this.marginsPreviewBox.ShadowScale = ((PointF)(resources.GetObject("marginsPreviewBox.ShadowScale")));
            this.marginsPreviewBox.Size = new System.Drawing.Size(187, 224);
            this.marginsPreviewBox.TabIndex = 82;
            //
            // marginsPreviewPanel
            //
            this.marginsPreviewPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.marginsPreviewPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.marginsPreviewPanel.BorderAppearance = BorderAppearance.RaisedInner;
            this.marginsPreviewPanel.Controls.Add(this.marginsPagePreview);
            this.marginsPreviewPanel.Fill.Style = FillStyle.RectangleCenter;
            this.marginsPreviewPanel.InnerBorderColor = System.Drawing.Color.Black;
            this.marginsPreviewPanel.Location = new System.Drawing.Point(44, 41);
            this.marginsPreviewPanel.Margin = new Padding(6);
            this.marginsPreviewPanel.Name = "marginsPreviewPanel";
            this.marginsPreviewPanel.OuterBorderColor = System.Drawing.Color.Black;
            this.marginsPreviewPanel.Padding = new Padding(0);
            this.marginsPreviewPanel.Size = new System.Drawing.Size(100, 150);
            this.marginsPreviewPanel.TabIndex = 0;
            //
            // marginsPagePreview
            //
            this.marginsPagePreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.marginsPagePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginsPagePreview.Location = new System.Drawing.Point(1, 1);
            this.marginsPagePreview.Margin = new Padding(6);
            this.marginsPagePreview.Name = "marginsPagePreview";
            this.marginsPagePreview.Size = new System.Drawing.Size(98, 148);
            this.marginsPagePreview.TabIndex = 0;
            //
            // marginsPreviewLabel
            //
            this.marginsPreviewLabel.AutoSize = true;
            this.marginsPreviewLabel.Location = new System.Drawing.Point(44, 12);
            this.marginsPreviewLabel.Margin = new Padding(6, 0, 6, 0);
            this.marginsPreviewLabel.Name = "marginsPreviewLabel";
            this.marginsPreviewLabel.Size = new System.Drawing.Size(50, 15);
            this.marginsPreviewLabel.TabIndex = 1;
            this.marginsPreviewLabel.Text = "Preview";
            //
            // rightMarginsText
            //
            this.rightMarginsText.AllowFloatNumbers = true;
            this.rightMarginsText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.rightMarginsText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.rightMarginsText.BorderColor = System.Drawing.Color.Black;
            this.rightMarginsText.LabelAlignment = System.Windows.Forms.TabAlignment.Top;
            this.rightMarginsText.LabelText = "Right:";
            this.rightMarginsText.Location = new System.Drawing.Point(435, 195);
            this.rightMarginsText.Margin = new Padding(6);
            this.rightMarginsText.MaxNumber = 99;
            this.rightMarginsText.Name = "rightMarginsText";
            this.rightMarginsText.Padding = new Padding(2, 0, 2, 2);
            this.rightMarginsText.Size = new System.Drawing.Size(65, 50);
            this.rightMarginsText.TabIndex = 80;
            this.rightMarginsText.Tag = "RightMargins";
            this.rightMarginsText.TextBackColor = System.Drawing.SystemColors.Window;
            this.rightMarginsText.TextFont = new System.Drawing.Font("Arial", 9F);
            this.rightMarginsText.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.rightMarginsText.TextMaxLength = 6;
            this.rightMarginsText.OnApplyText += new OnApplyText_EventHandler(this.ApplyTextClick);
            this.rightMarginsText.OnResetText += new OnResetText_EventHandler(this.ResetTextClick);
            //
            // F5MarginsLeftBox
            //
            this.F5MarginsLeftBox.Controls.Add(this.F5MarginsLeftButton);
            this.F5MarginsLeftBox.Location = new System.Drawing.Point(407, 249);
            this.F5MarginsLeftBox.Margin = new Padding(6);
            this.F5MarginsLeftBox.Name = "F5MarginsLeftBox";
            this.F5MarginsLeftBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.F5MarginsLeftBox.ShadowHeight = 10;
            this.F5MarginsLeftBox.ShadowOffset = ((PointF)(resources.GetObject("F5MarginsLeftBox.ShadowOffset")));
            this.F5MarginsLeftBox.ShadowOn = true;
            this.F5MarginsLeftBox.ShadowScale = ((PointF)(resources.GetObject("F5MarginsLeftBox.ShadowScale")));
            this.F5MarginsLeftBox.Size = new System.Drawing.Size(58, 50);
            this.F5MarginsLeftBox.TabIndex = 79;
            //
            // F5MarginsLeftButton
            //
            this.F5MarginsLeftButton.BackColor = System.Drawing.Color.Transparent;
            this.F5MarginsLeftButton.BorderDoubleSize = true;
            var blendItems41 = new cBlendItems();
            blendItems41.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems41.iPoint = new float[] { 0F, 1F };
            this.F5MarginsLeftButton.ColorClickFillBlend = blendItems41;
            var blendItems42 = new cBlendItems();
            blendItems42.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            blendItems42.iPoint = new float[] { 0F, 1F };
            this.F5MarginsLeftButton.ColorHoverFillBlend = blendItems42;
            this.F5MarginsLeftButton.DesignerSelected = false;
            this.F5MarginsLeftButton.FillTypeAngle = 0F;
            this.F5MarginsLeftButton.Font = new System.Drawing.Font("Arial", 10F);
            this.F5MarginsLeftButton.ImageIndex = 0;
            this.F5MarginsLeftButton.Location = new System.Drawing.Point(5, 1);
            this.F5MarginsLeftButton.Margin = new Padding(6);
            this.F5MarginsLeftButton.Name = "F5MarginsLeftButton";
            this.F5MarginsLeftButton.Shape = ButtonBase.eShape.Trapezoid7;
            this.F5MarginsLeftButton.Size = new System.Drawing.Size(45, 40);
            this.F5MarginsLeftButton.TabIndex = 0;
            this.F5MarginsLeftButton.Tag = "F5MarginsLeft";
            this.F5MarginsLeftButton.Text = "F5";
            this.F5MarginsLeftButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F5MarginsLeftButton.TextMargin = new Padding(3, 3, 8, 3);
            this.F5MarginsLeftButton.ButtonAreaDown += new ButtonAreaDown_EventHandler(this.SharpButtonDown);
            //
            // F6MarginsLeftBox
            //
            this.F6MarginsLeftBox.Controls.Add(this.F6MarginsLeftButton);
            this.F6MarginsLeftBox.Location = new System.Drawing.Point(467, 249);
            this.F6MarginsLeftBox.Margin = new Padding(6);
            this.F6MarginsLeftBox.Name = "F6MarginsLeftBox";
            this.F6MarginsLeftBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.F6MarginsLeftBox.ShadowHeight = 10;
            this.F6MarginsLeftBox.ShadowOffset = ((PointF)(resources.GetObject("F6MarginsLeftBox.ShadowOffset")));
            this.F6MarginsLeftBox.ShadowOn = true;
            this.F6MarginsLeftBox.ShadowScale = ((PointF)(resources.GetObject("F6MarginsLeftBox.ShadowScale")));
            this.F6MarginsLeftBox.Size = new System.Drawing.Size(58, 50);
            this.F6MarginsLeftBox.TabIndex = 78;
        }
    }
}
