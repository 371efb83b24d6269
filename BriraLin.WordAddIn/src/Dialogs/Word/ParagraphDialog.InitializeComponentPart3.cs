/*
 * Lays out the paragraph dialog's spacing keys, line-spacing choices and page-break options,
 * sending clicks and edits to shared handlers that tell controls apart by Tag.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Office.Interop.Word;
using BriraLin.MVP;
using BriraLin.Controls;


using Font = System.Drawing.Font;

using Word = Microsoft.Office.Interop.Word;
using SysTask = System.Threading.Tasks.Task;

using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(ParagraphPresenter))]
    partial class ParagraphDialog :  MyFormBase<ParagraphModel>, IParagraphView
    {

        #region Initialize Controls

        /// <summary>
        /// Shadow offsets and scales are read from the form's resource file, so each named key must
        /// exist there.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParagraphDialog));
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

            // lineSpacingPanel3
            // 
            lineSpacingPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);

            lineSpacingPanel3.Size = new System.Drawing.Size(148, 30);

            lineSpacingPanel3.TabIndex = 2;
            // 
            // lineSpacingLabel3
            // 
            lineSpacingLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            lineSpacingLabel3.BackColorStart = System.Drawing.SystemColors.Control;
            lineSpacingLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            lineSpacingLabel3.Fill.Style = BriraLin.Common.FillStyle.None;
            lineSpacingLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            lineSpacingLabel3.LayoutLocked = false;
            lineSpacingLabel3.Location = new System.Drawing.Point(0, 0);
            lineSpacingLabel3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            lineSpacingLabel3.Name = "lineSpacingLabel3";
            lineSpacingLabel3.Size = new System.Drawing.Size(148, 29);
            lineSpacingLabel3.TabIndex = 2;
            lineSpacingLabel3.Tag = "2";
            lineSpacingLabel3.Text = "Double";
            lineSpacingLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lineSpacingLabel3.TransparencyLocked = false;
            lineSpacingLabel3.Click += new System.EventHandler(LineSpacingClick);
            // 
            // lineSpacingPanel2
            // 
            lineSpacingPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            lineSpacingPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            lineSpacingPanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Border3D;
            lineSpacingPanel2.Controls.Add(this.lineSpacingLabel2);
            lineSpacingPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            lineSpacingPanel2.Fill.Style = BriraLin.Common.FillStyle.None;
            lineSpacingPanel2.Location = new System.Drawing.Point(1, 31);
            lineSpacingPanel2.Margin = new System.Windows.Forms.Padding(6);
            lineSpacingPanel2.Name = "lineSpacingPanel2";
            lineSpacingPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            lineSpacingPanel2.Size = new System.Drawing.Size(148, 30);
            lineSpacingPanel2.TabIndex = 1;
            // 
            // lineSpacingLabel2
            // 
            lineSpacingLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            lineSpacingLabel2.BackColorStart = System.Drawing.SystemColors.Control;
            lineSpacingLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            lineSpacingLabel2.Fill.Style = BriraLin.Common.FillStyle.None;
            lineSpacingLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            lineSpacingLabel2.LayoutLocked = false;
            lineSpacingLabel2.Location = new System.Drawing.Point(0, 0);
            lineSpacingLabel2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            lineSpacingLabel2.Name = "lineSpacingLabel2";
            lineSpacingLabel2.Size = new System.Drawing.Size(148, 29);
            lineSpacingLabel2.TabIndex = 1;
            lineSpacingLabel2.Tag = "1";
            lineSpacingLabel2.Text = "1.5 lines";
            lineSpacingLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lineSpacingLabel2.TransparencyLocked = false;
            lineSpacingLabel2.Click += new System.EventHandler(LineSpacingClick);
            // 
            // lineSpacingPanel1
            // 
            lineSpacingPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            lineSpacingPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            lineSpacingPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Border3D;
            lineSpacingPanel1.Controls.Add(this.lineSpacingLabel1);
            lineSpacingPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            lineSpacingPanel1.Fill.Style = BriraLin.Common.FillStyle.None;
            lineSpacingPanel1.Location = new System.Drawing.Point(1, 1);
            lineSpacingPanel1.Margin = new System.Windows.Forms.Padding(6);
            lineSpacingPanel1.Name = "lineSpacingPanel1";
            lineSpacingPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            lineSpacingPanel1.Size = new System.Drawing.Size(148, 30);
            lineSpacingPanel1.TabIndex = 0;
            // 
            // lineSpacingLabel1
            // 
            lineSpacingLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            lineSpacingLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            lineSpacingLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            lineSpacingLabel1.Fill.Style = BriraLin.Common.FillStyle.None;
            lineSpacingLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            lineSpacingLabel1.LayoutLocked = false;
            lineSpacingLabel1.Location = new System.Drawing.Point(0, 0);
            lineSpacingLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            lineSpacingLabel1.Name = "lineSpacingLabel1";
            lineSpacingLabel1.Size = new System.Drawing.Size(148, 29);
            lineSpacingLabel1.TabIndex = 0;
            lineSpacingLabel1.Tag = "0";
            lineSpacingLabel1.Text = "Single";
            lineSpacingLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lineSpacingLabel1.TransparencyLocked = false;
            lineSpacingLabel1.Click += new System.EventHandler(LineSpacingClick);
            // 
            // F6lineSpacingBox
            // 
            F6LineSpacingBox.Controls.Add(this.F6LineSpacingButton);
            F6LineSpacingBox.Location = new System.Drawing.Point(717, 43);
            F6LineSpacingBox.Margin = new System.Windows.Forms.Padding(6);
            F6LineSpacingBox.Name = "F6LineSpacingBox";
            F6LineSpacingBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F6LineSpacingBox.ShadowHeight = 10;
            F6LineSpacingBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F6LineSpacingBox.ShadowOffset")));
            F6LineSpacingBox.ShadowOn = true;
            F6LineSpacingBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F6LineSpacingBox.ShadowScale")));
            F6LineSpacingBox.Size = new System.Drawing.Size(187, 95);
            F6LineSpacingBox.TabIndex = 195;
            F6LineSpacingBox.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(F6LineSpacingBox_OnBeforePaint);
            // 
            // F6lineSpacingButton
            // 
            F6LineSpacingButton.BackColor = System.Drawing.Color.Transparent;
            F6LineSpacingButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            F6LineSpacingButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            F6LineSpacingButton.ColorHoverFillBlend = cBlendItems2;
            F6LineSpacingButton.DesignerSelected = false;
            F6LineSpacingButton.FillTypeAngle = 0F;
            F6LineSpacingButton.ImageIndex = 0;
            F6LineSpacingButton.Location = new System.Drawing.Point(23, 33);
            F6LineSpacingButton.Margin = new System.Windows.Forms.Padding(6);
            F6LineSpacingButton.Name = "F6LineSpacingButton";
            F6LineSpacingButton.Size = new System.Drawing.Size(150, 40);
            F6LineSpacingButton.TabIndex = 0;
            F6LineSpacingButton.Tag = "F6LineSpacing";
            F6LineSpacingButton.Text = "F6 Line Spacing";
            F6LineSpacingButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            F6LineSpacingButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // lineSpacingTextLabel
            // 
            lineSpacingTextLabel.AutoSize = true;
            lineSpacingTextLabel.Location = new System.Drawing.Point(916, 210);
            lineSpacingTextLabel.Name = "lineSpacingTextLabel";
            lineSpacingTextLabel.Size = new System.Drawing.Size(20, 15);
            lineSpacingTextLabel.TabIndex = 194;
            lineSpacingTextLabel.Text = "At:";
            // 
            // textBoxLineSpacing
            // 
            this.textBoxLineSpacing.AllowFloatNumbers = true;
            this.textBoxLineSpacing.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxLineSpacing.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxLineSpacing.BorderColor = System.Drawing.Color.Black;
            this.textBoxLineSpacing.LabelAlignment = System.Windows.Forms.TabAlignment.Right;
            this.textBoxLineSpacing.Location = new System.Drawing.Point(941, 206);
            this.textBoxLineSpacing.Name = "textBoxLineSpacing";
            this.textBoxLineSpacing.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.textBoxLineSpacing.Size = new System.Drawing.Size(51, 25);
            this.textBoxLineSpacing.TabIndex = 193;
            this.textBoxLineSpacing.Tag = "LineSpacing";
            this.textBoxLineSpacing.Text = "0";
            this.textBoxLineSpacing.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxLineSpacing.TextFont = new System.Drawing.Font("Arial", 9F);
            this.textBoxLineSpacing.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLineSpacing.TextMaxLength = 7;
            this.textBoxLineSpacing.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(ApplyTextClick);
            this.textBoxLineSpacing.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(ResetTextClick);

            // 
            // F7lineSpacingBox
            // 
            F7LineSpacingBox.Controls.Add(this.F7LineSpacingButton);
            F7LineSpacingBox.Location = new System.Drawing.Point(908, 236);
            F7LineSpacingBox.Name = "F7LineSpacingBox";
            F7LineSpacingBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F7LineSpacingBox.ShadowHeight = 10;
            F7LineSpacingBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7LineSpacingBox.ShadowOffset")));
            F7LineSpacingBox.ShadowOn = true;
            F7LineSpacingBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7LineSpacingBox.ShadowScale")));
            F7LineSpacingBox.Size = new System.Drawing.Size(58, 50);
            F7LineSpacingBox.TabIndex = 192;
            // 
            // F7lineSpacingButton
            // 
            F7LineSpacingButton.BackColor = System.Drawing.Color.Transparent;
            F7LineSpacingButton.BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {
        0F,
        1F};
            F7LineSpacingButton.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {
        0F,
        1F};
            F7LineSpacingButton.ColorHoverFillBlend = cBlendItems4;
            F7LineSpacingButton.DesignerSelected = false;
            F7LineSpacingButton.FillTypeAngle = 0F;
            F7LineSpacingButton.Font = new System.Drawing.Font("Arial", 10F);
            F7LineSpacingButton.ImageIndex = 0;
            F7LineSpacingButton.Location = new System.Drawing.Point(4, 1);
            F7LineSpacingButton.Name = "F7LineSpacingButton";
            F7LineSpacingButton.Shape = BriraLin.Controls.ButtonBase.eShape.Rect3;
            F7LineSpacingButton.Size = new System.Drawing.Size(45, 40);
            F7LineSpacingButton.TabIndex = 0;
            F7LineSpacingButton.Tag = "F7LineSpacing";
            F7LineSpacingButton.Text = "F7";
            F7LineSpacingButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            F7LineSpacingButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            F7LineSpacingButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(SharpButtonClick);
            // 
            // F8lineSpacingBox
            // 
            F8LineSpacingBox.Controls.Add(this.F8LineSpacingButton);
            F8LineSpacingBox.Location = new System.Drawing.Point(969, 236);
            F8LineSpacingBox.Name = "F8LineSpacingBox";
            F8LineSpacingBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F8LineSpacingBox.ShadowHeight = 10;
            F8LineSpacingBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8LineSpacingBox.ShadowOffset")));
            F8LineSpacingBox.ShadowOn = true;
            F8LineSpacingBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8LineSpacingBox.ShadowScale")));
            F8LineSpacingBox.Size = new System.Drawing.Size(58, 50);
            F8LineSpacingBox.TabIndex = 191;
            // 
            // F8lineSpacingButton
            // 
            F8LineSpacingButton.BackColor = System.Drawing.Color.Transparent;
            F8LineSpacingButton.BorderDoubleSize = true;
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {
        0F,
        1F};
            F8LineSpacingButton.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {
        0F,
        1F};
            F8LineSpacingButton.ColorHoverFillBlend = cBlendItems6;
            F8LineSpacingButton.DesignerSelected = false;
            F8LineSpacingButton.FillTypeAngle = 0F;
            F8LineSpacingButton.Font = new System.Drawing.Font("Arial", 10F);
            F8LineSpacingButton.ImageIndex = 0;
            F8LineSpacingButton.Location = new System.Drawing.Point(4, 1);
            F8LineSpacingButton.Name = "F8LineSpacingButton";
            F8LineSpacingButton.Shape = BriraLin.Controls.ButtonBase.eShape.Rect3Inv;
            F8LineSpacingButton.Size = new System.Drawing.Size(45, 40);
            F8LineSpacingButton.TabIndex = 0;
            F8LineSpacingButton.Tag = "F8LineSpacing";
            F8LineSpacingButton.Text = "F8";
            F8LineSpacingButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F8LineSpacingButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            F8LineSpacingButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(SharpButtonClick);
            // 
            // spacingAfterTextLabel
            // 
            spacingAfterTextLabel.AutoSize = true;
            spacingAfterTextLabel.Location = new System.Drawing.Point(372, 79);
            spacingAfterTextLabel.Name = "spacingAfterTextLabel";
            spacingAfterTextLabel.Size = new System.Drawing.Size(31, 15);
            spacingAfterTextLabel.TabIndex = 190;
            spacingAfterTextLabel.Text = "After";
            // 
            // textBoxSpacingAfter
            // 
            this.textBoxSpacingAfter.AllowFloatNumbers = true;
            this.textBoxSpacingAfter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxSpacingAfter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxSpacingAfter.BorderColor = System.Drawing.Color.Black;
            this.textBoxSpacingAfter.LabelAlignment = System.Windows.Forms.TabAlignment.Right;
            this.textBoxSpacingAfter.LabelText = "pt";
            this.textBoxSpacingAfter.Location = new System.Drawing.Point(409, 74);
            this.textBoxSpacingAfter.Name = "textBoxSpacingAfter";
            this.textBoxSpacingAfter.NumbersOnly = false;
            this.textBoxSpacingAfter.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.textBoxSpacingAfter.Size = new System.Drawing.Size(80, 25);
            this.textBoxSpacingAfter.TabIndex = 189;
            this.textBoxSpacingAfter.Tag = "SpacingAfter";
            this.textBoxSpacingAfter.Text = "0";
            this.textBoxSpacingAfter.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxSpacingAfter.TextFont = new System.Drawing.Font("Arial", 9F);
            this.textBoxSpacingAfter.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSpacingAfter.TextMaxLength = 7;
            this.textBoxSpacingAfter.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(ApplyTextClick);
            this.textBoxSpacingAfter.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(ResetTextClick);

            // 
            // F3spacingAfterBox
            // 
            F3SpacingAfterBox.Controls.Add(this.F3SpacingAfterButton);
            F3SpacingAfterBox.Location = new System.Drawing.Point(379, 104);
            F3SpacingAfterBox.Name = "F3SpacingAfterBox";
            F3SpacingAfterBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F3SpacingAfterBox.ShadowHeight = 10;
            F3SpacingAfterBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3SpacingAfterBox.ShadowOffset")));
            F3SpacingAfterBox.ShadowOn = true;
            F3SpacingAfterBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3SpacingAfterBox.ShadowScale")));
            F3SpacingAfterBox.Size = new System.Drawing.Size(58, 50);
            F3SpacingAfterBox.TabIndex = 188;
            // 
            // F3spacingAfterButton
            // 
            F3SpacingAfterButton.BackColor = System.Drawing.Color.Transparent;
            F3SpacingAfterButton.BorderDoubleSize = true;
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {
        0F,
        1F};
            F3SpacingAfterButton.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {
        0F,
        1F};
            F3SpacingAfterButton.ColorHoverFillBlend = cBlendItems8;
            F3SpacingAfterButton.DesignerSelected = false;
            F3SpacingAfterButton.FillTypeAngle = 0F;
            F3SpacingAfterButton.Font = new System.Drawing.Font("Arial", 10F);
            F3SpacingAfterButton.ImageIndex = 0;
            F3SpacingAfterButton.Location = new System.Drawing.Point(4, 1);
            F3SpacingAfterButton.Name = "F3SpacingAfterButton";
            F3SpacingAfterButton.Shape = BriraLin.Controls.ButtonBase.eShape.Rect3;
            F3SpacingAfterButton.Size = new System.Drawing.Size(45, 40);
            F3SpacingAfterButton.TabIndex = 0;
            F3SpacingAfterButton.Tag = "F3SpacingAfter";
            F3SpacingAfterButton.Text = "F3";
            F3SpacingAfterButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            F3SpacingAfterButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            F3SpacingAfterButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(SharpButtonClick);
            // 
            // F4spacingAfterBox
            // 
            F4SpacingAfterBox.Controls.Add(this.F4SpacingAfterButton);
            F4SpacingAfterBox.Location = new System.Drawing.Point(440, 104);
            F4SpacingAfterBox.Name = "F4SpacingAfterBox";
            F4SpacingAfterBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F4SpacingAfterBox.ShadowHeight = 10;
            F4SpacingAfterBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4SpacingAfterBox.ShadowOffset")));
            F4SpacingAfterBox.ShadowOn = true;
            F4SpacingAfterBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4SpacingAfterBox.ShadowScale")));
            F4SpacingAfterBox.Size = new System.Drawing.Size(58, 50);
            F4SpacingAfterBox.TabIndex = 187;
            // 
            // F4spacingAfterButton
            // 
            F4SpacingAfterButton.BackColor = System.Drawing.Color.Transparent;
            F4SpacingAfterButton.BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {
        0F,
        1F};
            F4SpacingAfterButton.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {
        0F,
        1F};
            F4SpacingAfterButton.ColorHoverFillBlend = cBlendItems10;
            F4SpacingAfterButton.DesignerSelected = false;
            F4SpacingAfterButton.FillTypeAngle = 0F;
            F4SpacingAfterButton.Font = new System.Drawing.Font("Arial", 10F);
            F4SpacingAfterButton.ImageIndex = 0;
            F4SpacingAfterButton.Location = new System.Drawing.Point(4, 1);
            F4SpacingAfterButton.Name = "F4SpacingAfterButton";
            F4SpacingAfterButton.Shape = BriraLin.Controls.ButtonBase.eShape.Rect3Inv;
            F4SpacingAfterButton.Size = new System.Drawing.Size(45, 40);
            F4SpacingAfterButton.TabIndex = 0;
            F4SpacingAfterButton.Tag = "F4SpacingAfter";
            F4SpacingAfterButton.Text = "F4";
            F4SpacingAfterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F4SpacingAfterButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            F4SpacingAfterButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(SharpButtonClick);
            // 
            // spacingBeforeTextLabel
            // 
            spacingBeforeTextLabel.AutoSize = true;
            spacingBeforeTextLabel.Location = new System.Drawing.Point(168, 79);
            spacingBeforeTextLabel.Name = "spacingBeforeTextLabel";
            spacingBeforeTextLabel.Size = new System.Drawing.Size(43, 15);
            spacingBeforeTextLabel.TabIndex = 186;
            spacingBeforeTextLabel.Text = "Before";
            // 
            // textBoxSpacingBefore
            // 
            this.textBoxSpacingBefore.AllowFloatNumbers = true;
            this.textBoxSpacingBefore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxSpacingBefore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxSpacingBefore.BorderColor = System.Drawing.Color.Black;
            this.textBoxSpacingBefore.LabelAlignment = System.Windows.Forms.TabAlignment.Right;
            this.textBoxSpacingBefore.LabelText = "pt";
            this.textBoxSpacingBefore.Location = new System.Drawing.Point(217, 74);
            this.textBoxSpacingBefore.Name = "textBoxSpacingBefore";
            this.textBoxSpacingBefore.NumbersOnly = false;
            this.textBoxSpacingBefore.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.textBoxSpacingBefore.Size = new System.Drawing.Size(80, 25);
            this.textBoxSpacingBefore.TabIndex = 185;
            this.textBoxSpacingBefore.Tag = "SpacingBefore";
            this.textBoxSpacingBefore.Text = "0";
            this.textBoxSpacingBefore.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxSpacingBefore.TextFont = new System.Drawing.Font("Arial", 9F);
            this.textBoxSpacingBefore.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSpacingBefore.TextMaxLength = 7;
            this.textBoxSpacingBefore.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(ApplyTextClick);
            this.textBoxSpacingBefore.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(ResetTextClick);

            // 
            // F1spacingBeforeBox
            // 
            F1SpacingBeforeBox.Controls.Add(this.F1SpacingBeforeButton);
            F1SpacingBeforeBox.Location = new System.Drawing.Point(187, 104);
            F1SpacingBeforeBox.Name = "F1SpacingBeforeBox";
            F1SpacingBeforeBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F1SpacingBeforeBox.ShadowHeight = 10;
            F1SpacingBeforeBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1SpacingBeforeBox.ShadowOffset")));
            F1SpacingBeforeBox.ShadowOn = true;
            F1SpacingBeforeBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1SpacingBeforeBox.ShadowScale")));
            F1SpacingBeforeBox.Size = new System.Drawing.Size(58, 50);
            F1SpacingBeforeBox.TabIndex = 184;
            // 
            // F1spacingBeforeButton
            // 
            F1SpacingBeforeButton.BackColor = System.Drawing.Color.Transparent;
            F1SpacingBeforeButton.BorderDoubleSize = true;
            cBlendItems11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {
        0F,
        1F};
            F1SpacingBeforeButton.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {
        0F,
        1F};
            F1SpacingBeforeButton.ColorHoverFillBlend = cBlendItems12;
            F1SpacingBeforeButton.DesignerSelected = false;
            F1SpacingBeforeButton.FillTypeAngle = 0F;
            F1SpacingBeforeButton.Font = new System.Drawing.Font("Arial", 10F);
            F1SpacingBeforeButton.ImageIndex = 0;
            F1SpacingBeforeButton.Location = new System.Drawing.Point(4, 1);
            F1SpacingBeforeButton.Name = "F1SpacingBeforeButton";
            F1SpacingBeforeButton.Shape = BriraLin.Controls.ButtonBase.eShape.Rect3;
            F1SpacingBeforeButton.Size = new System.Drawing.Size(45, 40);
            F1SpacingBeforeButton.TabIndex = 0;
            F1SpacingBeforeButton.Tag = "F1SpacingBefore";
            F1SpacingBeforeButton.Text = "F1";
            F1SpacingBeforeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            F1SpacingBeforeButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            F1SpacingBeforeButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(SharpButtonClick);
            // 
            // F2spacingBeforeBox
            // 
            F2SpacingBeforeBox.Controls.Add(this.F2SpacingBeforeButton);
            F2SpacingBeforeBox.Location = new System.Drawing.Point(248, 104);
            F2SpacingBeforeBox.Name = "F2SpacingBeforeBox";
            F2SpacingBeforeBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F2SpacingBeforeBox.ShadowHeight = 10;
            F2SpacingBeforeBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2SpacingBeforeBox.ShadowOffset")));
            F2SpacingBeforeBox.ShadowOn = true;
            F2SpacingBeforeBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2SpacingBeforeBox.ShadowScale")));
            F2SpacingBeforeBox.Size = new System.Drawing.Size(58, 50);
            F2SpacingBeforeBox.TabIndex = 183;
            // 
            // F2spacingBeforeButton
            // 
            F2SpacingBeforeButton.BackColor = System.Drawing.Color.Transparent;
            F2SpacingBeforeButton.BorderDoubleSize = true;
            cBlendItems13.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {
        0F,
        1F};
            F2SpacingBeforeButton.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {
        0F,
        1F};
            F2SpacingBeforeButton.ColorHoverFillBlend = cBlendItems14;
            F2SpacingBeforeButton.DesignerSelected = false;
            F2SpacingBeforeButton.FillTypeAngle = 0F;
            F2SpacingBeforeButton.Font = new System.Drawing.Font("Arial", 10F);
            F2SpacingBeforeButton.ImageIndex = 0;
            F2SpacingBeforeButton.Location = new System.Drawing.Point(4, 1);
            F2SpacingBeforeButton.Name = "F2SpacingBeforeButton";
            F2SpacingBeforeButton.Shape = BriraLin.Controls.ButtonBase.eShape.Rect3Inv;
            F2SpacingBeforeButton.Size = new System.Drawing.Size(45, 40);
            F2SpacingBeforeButton.TabIndex = 0;
            F2SpacingBeforeButton.Tag = "F2SpacingBefore";
            F2SpacingBeforeButton.Text = "F2";
            F2SpacingBeforeButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F2SpacingBeforeButton.TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            F2SpacingBeforeButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(SharpButtonClick);
            // 
            // textEffectsESCBox
            // 
            TextEffectsESCBox.Controls.Add(this.SpacingESCButton);
            TextEffectsESCBox.Location = new System.Drawing.Point(14, 8);
            TextEffectsESCBox.Margin = new System.Windows.Forms.Padding(6);
            TextEffectsESCBox.Name = "TextEffectsESCBox";
            TextEffectsESCBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            TextEffectsESCBox.ShadowHeight = 10;
            TextEffectsESCBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("TextEffectsESCBox.ShadowOffset")));
            TextEffectsESCBox.ShadowOn = true;
            TextEffectsESCBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("TextEffectsESCBox.ShadowScale")));
            TextEffectsESCBox.Size = new System.Drawing.Size(64, 63);
            TextEffectsESCBox.TabIndex = 96;
            // 
            // spacingESCButton
            // 
            SpacingESCButton.BackColor = System.Drawing.Color.Transparent;
            SpacingESCButton.BorderDoubleSize = true;
            cBlendItems15.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems15.iPoint = new float[] {
        0F,
        1F};
            SpacingESCButton.ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems16.iPoint = new float[] {
        0F,
        1F};
            SpacingESCButton.ColorHoverFillBlend = cBlendItems16;
            SpacingESCButton.DesignerSelected = false;
            SpacingESCButton.FillTypeAngle = 0F;
            SpacingESCButton.ImageIndex = 0;
            SpacingESCButton.Location = new System.Drawing.Point(1, 1);
            SpacingESCButton.Margin = new System.Windows.Forms.Padding(6);
            SpacingESCButton.Name = "SpacingESCButton";
            SpacingESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.ProhibitedSign;
            SpacingESCButton.Size = new System.Drawing.Size(50, 50);
            SpacingESCButton.TabIndex = 0;
            SpacingESCButton.Tag = "SpacingESC";
            SpacingESCButton.Text = "ESC";
            SpacingESCButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            SpacingESCButton.TextMargin = new System.Windows.Forms.Padding(3, 3, 1, 10);
            SpacingESCButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // textEffectsF12Box
            // 
            TextEffectsF12Box.Controls.Add(this.SpacingF12Button);
            TextEffectsF12Box.Location = new System.Drawing.Point(1177, 335);
            TextEffectsF12Box.Margin = new System.Windows.Forms.Padding(6);
            TextEffectsF12Box.Name = "TextEffectsF12Box";
            TextEffectsF12Box.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            TextEffectsF12Box.ShadowHeight = 10;
            TextEffectsF12Box.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("TextEffectsF12Box.ShadowOffset")));
            TextEffectsF12Box.ShadowOn = true;
            TextEffectsF12Box.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("TextEffectsF12Box.ShadowScale")));
            TextEffectsF12Box.Size = new System.Drawing.Size(64, 61);
            TextEffectsF12Box.TabIndex = 67;
            // 
            // spacingF12Button
            // 
            SpacingF12Button.BackColor = System.Drawing.Color.Transparent;
            SpacingF12Button.BorderDoubleSize = true;
            cBlendItems17.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems17.iPoint = new float[] {
        0F,
        1F};
            SpacingF12Button.ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems18.iPoint = new float[] {
        0F,
        1F};
            SpacingF12Button.ColorHoverFillBlend = cBlendItems18;
            SpacingF12Button.DesignerSelected = false;
            SpacingF12Button.FillTypeAngle = 0F;
            SpacingF12Button.ImageIndex = 0;
            SpacingF12Button.Location = new System.Drawing.Point(1, 1);
            SpacingF12Button.Margin = new System.Windows.Forms.Padding(6);
            SpacingF12Button.Name = "SpacingF12Button";
            SpacingF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.Round;
            SpacingF12Button.Size = new System.Drawing.Size(50, 50);
            SpacingF12Button.TabIndex = 0;
            SpacingF12Button.Tag = "SpacingF12";
            SpacingF12Button.Text = "F12";
            SpacingF12Button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            SpacingF12Button.TextMargin = new System.Windows.Forms.Padding(3, 10, 1, 3);
            SpacingF12Button.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // linePageBreaksTab
            // 
            linePageBreaksTab.AnimationHeightInterval = 30;
            linePageBreaksTab.BackColor = System.Drawing.Color.LightGray;
            linePageBreaksTab.BorderAppearance = BriraLin.Common.BorderAppearance.Border3DInnerShadow;
            linePageBreaksTab.BorderSize = BriraLin.Common.BorderSize.Default;
            linePageBreaksTab.Controls.Add(this.linePageBreaksBackPanel);
            linePageBreaksTab.ExpandedHeight = 450;
            linePageBreaksTab.LayoutLocked = false;
            linePageBreaksTab.Location = new System.Drawing.Point(6, 116);
            linePageBreaksTab.Margin = new System.Windows.Forms.Padding(6);
            linePageBreaksTab.Name = "linePageBreaksTab";
            linePageBreaksTab.OuterBorderColor = System.Drawing.Color.White;
            linePageBreaksTab.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            linePageBreaksTab.Size = new System.Drawing.Size(1251, 43);
            linePageBreaksTab.TabIndex = 0;
            linePageBreaksTab.Tag = "LinePageBreaks";
            linePageBreaksTab.Text = "Line and Page Breaks";
            linePageBreaksTab.TransparencyLocked = false;
            linePageBreaksTab.UseAnimation = false;
            linePageBreaksTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(ExpandCollapseHandler);
            linePageBreaksTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(BeforeExpandCollapseHandler);
            linePageBreaksTab.AnimationStarted += new System.EventHandler(AnimationStartedHandler);
            linePageBreaksTab.AnimationStopped += new System.EventHandler(AnimationStoppedHandler);
            linePageBreaksTab.AnimationProgress += new System.EventHandler<BriraLin.Controls.AnimationProgressEventArgs>(AnimationProgressHandler);
            linePageBreaksTab.Layout += new System.Windows.Forms.LayoutEventHandler(this.linePageBreaksTab_Layout);
            linePageBreaksTab.Resize += new System.EventHandler(this.linePageBreaksTab_Resize);
            // 
            // linePageBreaksBackPanel
            // 
            linePageBreaksBackPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            linePageBreaksBackPanel.BackColorStart = System.Drawing.SystemColors.Control;
            linePageBreaksBackPanel.Controls.Add(this.F4PageBreakCheck);
            linePageBreaksBackPanel.Controls.Add(this.F4PageBreakBox);
            linePageBreaksBackPanel.Controls.Add(this.F3KeepTogetherCheck);
            linePageBreaksBackPanel.Controls.Add(this.F3KeepTogetherBox);
            linePageBreaksBackPanel.Controls.Add(this.F2KeepNextCheck);
            linePageBreaksBackPanel.Controls.Add(this.F2KeepNextBox);
            linePageBreaksBackPanel.Controls.Add(this.F1WidowOrphanCheck);
            linePageBreaksBackPanel.Controls.Add(this.F1WidowOrphanBox);
            linePageBreaksBackPanel.Controls.Add(this.tightWrapPanel);
            linePageBreaksBackPanel.Controls.Add(this.F7TightWrapBox);
            linePageBreaksBackPanel.Controls.Add(this.F6DontHyphenateCheck);
            linePageBreaksBackPanel.Controls.Add(this.F6DontHyphenateBox);
            linePageBreaksBackPanel.Controls.Add(this.F5SuppressNumbersCheck);
            linePageBreaksBackPanel.Controls.Add(this.F5SuppressNumbersBox);
            linePageBreaksBackPanel.Controls.Add(this.textboxHeader);
            linePageBreaksBackPanel.Controls.Add(this.formatingHeader);
            linePageBreaksBackPanel.Controls.Add(this.indentationLinesHeader);


            linePageBreaksBackPanel.Controls.Add(this.CharacterSpacingF12Box);
            linePageBreaksBackPanel.Controls.Add(this.CharacterSpacingESCBox);


            linePageBreaksBackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            linePageBreaksBackPanel.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            linePageBreaksBackPanel.Location = new System.Drawing.Point(2, 54);
            linePageBreaksBackPanel.Margin = new System.Windows.Forms.Padding(6);
            linePageBreaksBackPanel.Name = "linePageBreaksBackPanel";
            linePageBreaksBackPanel.Size = new System.Drawing.Size(1249, 548);
            linePageBreaksBackPanel.TabIndex = 1;
            // 
            // F4pageBreakCheck
            // 
            F4PageBreakCheck.Location = new System.Drawing.Point(145, 324);
            F4PageBreakCheck.Name = "F4PageBreakCheck";
            F4PageBreakCheck.Size = new System.Drawing.Size(31, 31);
            F4PageBreakCheck.TabIndex = 206;
            F4PageBreakCheck.Tag = "F4PageBreak";
            F4PageBreakCheck.UseVisualStyleBackColor = false;
            F4PageBreakCheck.CheckStateChanged += new System.EventHandler(this.LinePageBreaksChecks_CheckStateChanged);
            // 
            // F4pageBreakBox
            // 
            F4PageBreakBox.Controls.Add(this.F4PageBreakButton);
            F4PageBreakBox.Location = new System.Drawing.Point(185, 318);
            F4PageBreakBox.Name = "F4PageBreakBox";
            F4PageBreakBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F4PageBreakBox.ShadowHeight = 10;
            F4PageBreakBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4PageBreakBox.ShadowOffset")));
            F4PageBreakBox.ShadowOn = true;
            F4PageBreakBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4PageBreakBox.ShadowScale")));
            F4PageBreakBox.Size = new System.Drawing.Size(231, 49);
            F4PageBreakBox.TabIndex = 205;
            // 
            // F4pageBreakButton
            // 
            F4PageBreakButton.BorderDoubleSize = true;
            cBlendItems19.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems19.iPoint = new float[] {
        0F,
        1F};
            F4PageBreakButton.ColorClickFillBlend = cBlendItems19;
            cBlendItems20.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems20.iPoint = new float[] {
        0F,
        1F};
            F4PageBreakButton.ColorHoverFillBlend = cBlendItems20;
            F4PageBreakButton.DesignerSelected = false;
            F4PageBreakButton.FillTypeAngle = 0F;
            F4PageBreakButton.ImageIndex = 0;
            F4PageBreakButton.Location = new System.Drawing.Point(3, 1);
            F4PageBreakButton.Name = "F4PageBreakButton";
            F4PageBreakButton.Size = new System.Drawing.Size(215, 40);
            F4PageBreakButton.TabIndex = 29;
            F4PageBreakButton.Tag = "F4PageBreak";
            F4PageBreakButton.Text = "F4 Page break before";
            F4PageBreakButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F4PageBreakButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            F4PageBreakButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // F3keepTogetherCheck
            // 
            F3KeepTogetherCheck.Location = new System.Drawing.Point(145, 260);
            F3KeepTogetherCheck.Name = "F3KeepTogetherCheck";
            F3KeepTogetherCheck.Size = new System.Drawing.Size(31, 31);
            F3KeepTogetherCheck.TabIndex = 204;
            F3KeepTogetherCheck.Tag = "F3KeepTogether";
            F3KeepTogetherCheck.UseVisualStyleBackColor = false;
            F3KeepTogetherCheck.CheckStateChanged += new System.EventHandler(this.LinePageBreaksChecks_CheckStateChanged);
            // 
            // F3keepTogetherBox
            // 
            F3KeepTogetherBox.Controls.Add(this.F3KeepTogetherButton);
            F3KeepTogetherBox.Location = new System.Drawing.Point(185, 254);
            F3KeepTogetherBox.Name = "F3KeepTogetherBox";
            F3KeepTogetherBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F3KeepTogetherBox.ShadowHeight = 10;
            F3KeepTogetherBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3KeepTogetherBox.ShadowOffset")));
            F3KeepTogetherBox.ShadowOn = true;
            F3KeepTogetherBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3KeepTogetherBox.ShadowScale")));
            F3KeepTogetherBox.Size = new System.Drawing.Size(231, 49);
            F3KeepTogetherBox.TabIndex = 203;
            // 
            // F3keepTogetherButton
            // 
            F3KeepTogetherButton.BorderDoubleSize = true;
            cBlendItems21.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems21.iPoint = new float[] {
        0F,
        1F};
            F3KeepTogetherButton.ColorClickFillBlend = cBlendItems21;
            cBlendItems22.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems22.iPoint = new float[] {
        0F,
        1F};
            F3KeepTogetherButton.ColorHoverFillBlend = cBlendItems22;
            F3KeepTogetherButton.DesignerSelected = false;
            F3KeepTogetherButton.FillTypeAngle = 0F;
            F3KeepTogetherButton.ImageIndex = 0;
            F3KeepTogetherButton.Location = new System.Drawing.Point(3, 1);
            F3KeepTogetherButton.Name = "F3KeepTogetherButton";
            F3KeepTogetherButton.Size = new System.Drawing.Size(215, 40);
            F3KeepTogetherButton.TabIndex = 29;
            F3KeepTogetherButton.Tag = "F3KeepTogether";
            F3KeepTogetherButton.Text = "F3 Keep line together";
            F3KeepTogetherButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F3KeepTogetherButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            F3KeepTogetherButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // F2keepNextCheck
            // 
            F2KeepNextCheck.Location = new System.Drawing.Point(145, 196);
            F2KeepNextCheck.Name = "F2KeepNextCheck";
            F2KeepNextCheck.Size = new System.Drawing.Size(31, 31);
            F2KeepNextCheck.TabIndex = 202;
            F2KeepNextCheck.Tag = "F2KeepNext";
            F2KeepNextCheck.UseVisualStyleBackColor = false;
            F2KeepNextCheck.CheckStateChanged += new System.EventHandler(this.LinePageBreaksChecks_CheckStateChanged);
            // 
            // F2keepNextBox
            // 
            F2KeepNextBox.Controls.Add(this.F2KeepNextButton);
            F2KeepNextBox.Location = new System.Drawing.Point(185, 190);
            F2KeepNextBox.Name = "F2KeepNextBox";
            F2KeepNextBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            F2KeepNextBox.ShadowHeight = 10;
            F2KeepNextBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2KeepNextBox.ShadowOffset")));
            F2KeepNextBox.ShadowOn = true;
            F2KeepNextBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2KeepNextBox.ShadowScale")));
            F2KeepNextBox.Size = new System.Drawing.Size(231, 49);
            F2KeepNextBox.TabIndex = 201;
            // 
            // F2keepNextButton
            // 
            F2KeepNextButton.BorderDoubleSize = true;
            cBlendItems23.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems23.iPoint = new float[] {
        0F,
        1F};
            F2KeepNextButton.ColorClickFillBlend = cBlendItems23;
            cBlendItems24.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems24.iPoint = new float[] {
        0F,
        1F};
            F2KeepNextButton.ColorHoverFillBlend = cBlendItems24;
            F2KeepNextButton.DesignerSelected = false;
            F2KeepNextButton.FillTypeAngle = 0F;
            F2KeepNextButton.ImageIndex = 0;
            F2KeepNextButton.Location = new System.Drawing.Point(3, 1);
            F2KeepNextButton.Name = "F2KeepNextButton";
            F2KeepNextButton.Size = new System.Drawing.Size(215, 40);
            F2KeepNextButton.TabIndex = 29;
            F2KeepNextButton.Tag = "F2KeepNext";
            F2KeepNextButton.Text = "F2 Keep with next";
            F2KeepNextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            F2KeepNextButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            F2KeepNextButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(SharpButtonClick);
            // 
            // F1widowOrphanCheck
            // 
            F1WidowOrphanCheck.Location = new System.Drawing.Point(145, 132);
            F1WidowOrphanCheck.Name = "F1WidowOrphanCheck";
            F1WidowOrphanCheck.Size = new System.Drawing.Size(31, 31);
            F1WidowOrphanCheck.TabIndex = 200;
            F1WidowOrphanCheck.Tag = "F1WidowOrphan";
            F1WidowOrphanCheck.UseVisualStyleBackColor = false;
            F1WidowOrphanCheck.CheckStateChanged += new System.EventHandler(this.LinePageBreaksChecks_CheckStateChanged);
            // 
            // F1WidowOrphanBox
            // 
            F1WidowOrphanBox.Controls.Add(this.F1WidowOrphanButton);
        }

        #endregion
        
    }
}
