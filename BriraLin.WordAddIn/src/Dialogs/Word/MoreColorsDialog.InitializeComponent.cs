/*
 * Builds a two-pane color picker, with preset hexagons on the left and a custom box, lightness
 * slider and RGB fields on the right.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Controls;
using BriraLin.MVP;
using JalviLio.WinForms.UI.ColorPicker;

namespace BriraLin.Dialogs.Word
{
    internal partial class MoreColorsDialog : MyFormBase<EmptyModel>, IEmptyView
    {
		/// <summary>
		/// Layout stays suspended while children are added, so sizes and positions are applied in
		/// one pass at the end.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoreColorsDialog));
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
            BriraLin.Controls.cBlendItems cBlendItems33 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems34 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems35 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems36 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems37 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems38 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems39 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems40 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems41 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems42 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems43 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems44 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems45 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems46 = new BriraLin.Controls.cBlendItems();
            this.customColorsSidePanel = new BriraLin.Controls.DialogPanel();
            this.lightnessPanel = new BriraLin.Controls.DialogPanel();
            this.paddingPanel = new BriraLin.Controls.DialogPanel();
            this.lightnessColorSlider = new JalviLio.WinForms.UI.ColorPicker.ColorSliderVertical();
            this.textBoxBlueR = new BriraLin.Controls.TextBoxEx();
            this.textBoxGreenR = new BriraLin.Controls.TextBoxEx();
            this.textBoxRedR = new BriraLin.Controls.TextBoxEx();
            this.HSLColorsButtonR = new BriraLin.Controls.RadioButtonEx();
            this.F4ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F4ButtonR = new BriraLin.Controls.SharpButton();
            this.RGBColorsButtonR = new BriraLin.Controls.RadioButtonEx();
            this.F3ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F3ButtonR = new BriraLin.Controls.SharpButton();
            this.F10ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F10ButtonR = new BriraLin.Controls.SharpButton();
            this.F9ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F9ButtonR = new BriraLin.Controls.SharpButton();
            this.currentColorLabelR = new System.Windows.Forms.Label();
            this.selectedColorsPanelR = new BriraLin.Controls.DialogPanel();
            this.currentColorPanelR = new BriraLin.Controls.DialogPanel();
            this.newColorPanelR = new BriraLin.Controls.DialogPanel();
            this.newColorLabelR = new System.Windows.Forms.Label();
            this.colorModellabelR = new System.Windows.Forms.Label();
            this.customColorPanel = new BriraLin.Controls.DialogPanel();
            this.customColorBox = new JalviLio.WinForms.UI.ColorPicker.ColorBox2D();
            this.colorsWheelLabelR = new BriraLin.Controls.SimpleLabel();
            this.downArrowBoxR = new BriraLin.Controls.ShadowBox();
            this.DownArrowButtonR = new BriraLin.Controls.SharpButton();
            this.upArrowBoxR = new BriraLin.Controls.ShadowBox();
            this.UpArrowButtonR = new BriraLin.Controls.SharpButton();
            this.leftArrowBoxR = new BriraLin.Controls.ShadowBox();
            this.LeftArrowButtonR = new BriraLin.Controls.SharpButton();
            this.rightArrowBoxR = new BriraLin.Controls.ShadowBox();
            this.RightArrowButtonR = new BriraLin.Controls.SharpButton();
            this.F2ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F2ButtonR = new BriraLin.Controls.SharpButton();
            this.F1ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F1ButtonR = new BriraLin.Controls.SharpButton();
            this.F8ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F8ButtonR = new BriraLin.Controls.SharpButton();
            this.F7ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F7ButtonR = new BriraLin.Controls.SharpButton();
            this.F6ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F6ButtonR = new BriraLin.Controls.SharpButton();
            this.F5ShadowBoxR = new BriraLin.Controls.ShadowBox();
            this.F5ButtonR = new BriraLin.Controls.SharpButton();
            this.ESCButtonRBox = new BriraLin.Controls.ShadowBox();
            this.ESCButtonR = new BriraLin.Controls.SharpButton();
            this.EnterButtonBox = new BriraLin.Controls.ShadowBox();
            this.EnterButton = new BriraLin.Controls.SharpButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.F12ButtonLBox = new BriraLin.Controls.ShadowBox();
            this.F12ButtonL = new BriraLin.Controls.SharpButton();
            this.newColorLabelL = new System.Windows.Forms.Label();
            this.F1ShadowBoxL = new BriraLin.Controls.ShadowBox();
            this.F1ButtonL = new BriraLin.Controls.SharpButton();
            this.F2ShadowBoxL = new BriraLin.Controls.ShadowBox();
            this.F2ButtonL = new BriraLin.Controls.SharpButton();
            this.rightArrowBoxL = new BriraLin.Controls.ShadowBox();
            this.RightArrowButtonL = new BriraLin.Controls.SharpButton();
            this.leftArrowBoxL = new BriraLin.Controls.ShadowBox();
            this.LeftArrowButtonL = new BriraLin.Controls.SharpButton();
            this.upArrowBoxL = new BriraLin.Controls.ShadowBox();
            this.UpArrowButtonL = new BriraLin.Controls.SharpButton();
            this.downArrowBoxL = new BriraLin.Controls.ShadowBox();
            this.DownArrowButtonL = new BriraLin.Controls.SharpButton();
            this.selectedColorsPanelL = new BriraLin.Controls.DialogPanel();
            this.currentColorPanelL = new BriraLin.Controls.DialogPanel();
            this.newColorPanelL = new BriraLin.Controls.DialogPanel();
            this.infoLabelL = new BriraLin.Controls.SimpleLabel();
            this.currentColorLabelL = new System.Windows.Forms.Label();
            this.standardColorsSidePanel = new BriraLin.Controls.DialogPanel();
            this.grayscaleColorsPanel = new BriraLin.Controls.DialogPanel();
            this.grayscaleColorHexagon = new JalviLio.WinForms.UI.ColorPicker.ColorHexagon();
            this.standardColorsPanel = new BriraLin.Controls.DialogPanel();
            this.standardColorsHexagon = new JalviLio.WinForms.UI.ColorPicker.ColorHexagon();
            this.standardColorsLabelL = new BriraLin.Controls.SimpleLabel();
            ((System.Windows.Forms.Control)this.BackPanel).SuspendLayout();
            ((System.Windows.Forms.Control)this.customColorsSidePanel).SuspendLayout();
            ((System.Windows.Forms.Control)this.lightnessPanel).SuspendLayout();
            ((System.Windows.Forms.Control)this.paddingPanel).SuspendLayout();
            ((System.Windows.Forms.Control)this.F4ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.F3ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.F10ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.F9ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.selectedColorsPanelR).SuspendLayout();
            ((System.Windows.Forms.Control)this.customColorPanel).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorsWheelLabelR)).BeginInit();
            ((System.Windows.Forms.Control)this.downArrowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.upArrowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.leftArrowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.rightArrowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.F2ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.F1ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.F8ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.F7ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.F6ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.F5ShadowBoxR).SuspendLayout();
            ((System.Windows.Forms.Control)this.ESCButtonRBox).SuspendLayout();
            ((System.Windows.Forms.Control)this.EnterButtonBox).SuspendLayout();
            ((System.Windows.Forms.Control)this.F12ButtonLBox).SuspendLayout();
            ((System.Windows.Forms.Control)this.F1ShadowBoxL).SuspendLayout();
            ((System.Windows.Forms.Control)this.F2ShadowBoxL).SuspendLayout();
            ((System.Windows.Forms.Control)this.rightArrowBoxL).SuspendLayout();
            ((System.Windows.Forms.Control)this.leftArrowBoxL).SuspendLayout();
            ((System.Windows.Forms.Control)this.upArrowBoxL).SuspendLayout();
            ((System.Windows.Forms.Control)this.downArrowBoxL).SuspendLayout();
            ((System.Windows.Forms.Control)this.selectedColorsPanelL).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoLabelL)).BeginInit();
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).SuspendLayout();
            ((System.Windows.Forms.Control)this.grayscaleColorsPanel).SuspendLayout();
            ((System.Windows.Forms.Control)this.standardColorsPanel).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.standardColorsLabelL)).BeginInit();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            ((System.Windows.Forms.Control)this.BackPanel).Controls.Add((System.Windows.Forms.Control)this.customColorsSidePanel);
            ((System.Windows.Forms.Control)this.BackPanel).Controls.Add((System.Windows.Forms.Control)this.standardColorsSidePanel);
            ((BriraLin.Controls.DialogPanel)this.BackPanel).Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.BackPanel).Size = new System.Drawing.Size(1156, 711);
            // 
            // Caption
            // 
            this.Caption.CaptionText = "More Colors";
            ((BriraLin.Controls.DialogPanel)this.Caption).Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.Caption).Size = new System.Drawing.Size(1156, 45);
            // 
            // customColorsSidePanel
            // 
            ((System.Windows.Forms.Control)this.customColorsSidePanel).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.customColorsSidePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.customColorsSidePanel.BackColorStart = System.Drawing.SystemColors.Control;
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.lightnessPanel);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.textBoxBlueR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.textBoxGreenR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.textBoxRedR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.HSLColorsButtonR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F4ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.RGBColorsButtonR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F3ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F10ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F9ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.currentColorLabelR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.selectedColorsPanelR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.newColorLabelR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.colorModellabelR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.customColorPanel);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.colorsWheelLabelR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.downArrowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.upArrowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.leftArrowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.rightArrowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F2ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F1ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F8ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F7ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F6ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F5ShadowBoxR);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.ESCButtonRBox);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.EnterButtonBox);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.panel1);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Dock = System.Windows.Forms.DockStyle.Fill;
            this.customColorsSidePanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Font = new System.Drawing.Font("Arial", 10F);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Location = new System.Drawing.Point(561, 0);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Name = "customColorsSidePanel";
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Size = new System.Drawing.Size(595, 711);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).TabIndex = 2;
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Tag = "";
            ((System.Windows.Forms.Control)this.customColorsSidePanel).Paint += new System.Windows.Forms.PaintEventHandler(this.customColorsSidePanel_Paint);
            // 
            // lightnessPanel
            // 
            this.lightnessPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.lightnessPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.lightnessPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Separator;
            this.lightnessPanel.BorderSize = BriraLin.Common.BorderSize.Thin;
            ((System.Windows.Forms.Control)this.lightnessPanel).Controls.Add((System.Windows.Forms.Control)this.paddingPanel);
            this.lightnessPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.lightnessPanel.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            ((System.Windows.Forms.Control)this.lightnessPanel).Location = new System.Drawing.Point(375, 88);
            ((System.Windows.Forms.Control)this.lightnessPanel).Name = "lightnessPanel";
            this.lightnessPanel.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.lightnessPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            ((System.Windows.Forms.Control)this.lightnessPanel).Size = new System.Drawing.Size(64, 324);
            ((System.Windows.Forms.Control)this.lightnessPanel).TabIndex = 164;
            // 
            // paddingPanel
            // 
            this.paddingPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.paddingPanel.BackColorStart = System.Drawing.SystemColors.Control;
            ((System.Windows.Forms.Control)this.paddingPanel).Controls.Add((System.Windows.Forms.Control)this.lightnessColorSlider);
            ((System.Windows.Forms.Control)this.paddingPanel).Dock = System.Windows.Forms.DockStyle.Fill;
            this.paddingPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.paddingPanel).Location = new System.Drawing.Point(2, 2);
            ((System.Windows.Forms.Control)this.paddingPanel).Name = "paddingPanel";
            this.paddingPanel.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((System.Windows.Forms.Control)this.paddingPanel).Size = new System.Drawing.Size(60, 320);
            ((System.Windows.Forms.Control)this.paddingPanel).TabIndex = 165;
            // 
            // lightnessColorSlider
            // 
            this.lightnessColorSlider.ColorMode = JalviLio.WinForms.UI.ColorPicker.ColorModes.RGB_NoAlpha;
            this.lightnessColorSlider.ColorRGB = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((System.Windows.Forms.Control)this.lightnessColorSlider).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.lightnessColorSlider).Location = new System.Drawing.Point(3, 3);
            ((System.Windows.Forms.Control)this.lightnessColorSlider).Name = "lightnessColorSlider";
            this.lightnessColorSlider.NubColor = System.Drawing.Color.Empty;
            this.lightnessColorSlider.Position = 0D;
            ((System.Windows.Forms.Control)this.lightnessColorSlider).Size = new System.Drawing.Size(54, 314);
            ((System.Windows.Forms.Control)this.lightnessColorSlider).TabIndex = 163;
            this.lightnessColorSlider.ColorChanged += new JalviLio.WinForms.UI.ColorPicker.ColorSliderVertical.ColorChangedEventHandler(this.lightnessColorSlider_ColorChanged);
            // 
            // textBoxBlueR
            // 
            this.textBoxBlueR.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxBlueR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxBlueR.BorderColor = System.Drawing.Color.Black;
            this.textBoxBlueR.LabelText = "B";
            ((System.Windows.Forms.Control)this.textBoxBlueR).Location = new System.Drawing.Point(314, 601);
            ((System.Windows.Forms.Control)this.textBoxBlueR).Name = "textBoxBlueR";
            ((System.Windows.Forms.Control)this.textBoxBlueR).Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
            ((System.Windows.Forms.Control)this.textBoxBlueR).Size = new System.Drawing.Size(75, 25);
            ((System.Windows.Forms.Control)this.textBoxBlueR).TabIndex = 162;
            ((System.Windows.Forms.Control)this.textBoxBlueR).Tag = "Blue";
            ((System.Windows.Forms.Control)this.textBoxBlueR).Text = "0";
            this.textBoxBlueR.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBlueR.TextFont = new System.Drawing.Font("Arial", 9F);
            this.textBoxBlueR.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBlueR.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            this.textBoxBlueR.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            // 
            // textBoxGreenR
            // 
            this.textBoxGreenR.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxGreenR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxGreenR.BorderColor = System.Drawing.Color.Black;
            this.textBoxGreenR.LabelText = "G";
            ((System.Windows.Forms.Control)this.textBoxGreenR).Location = new System.Drawing.Point(179, 601);
            ((System.Windows.Forms.Control)this.textBoxGreenR).Name = "textBoxGreenR";
            ((System.Windows.Forms.Control)this.textBoxGreenR).Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
            ((System.Windows.Forms.Control)this.textBoxGreenR).Size = new System.Drawing.Size(75, 25);
            ((System.Windows.Forms.Control)this.textBoxGreenR).TabIndex = 161;
            ((System.Windows.Forms.Control)this.textBoxGreenR).Tag = "Green";
            ((System.Windows.Forms.Control)this.textBoxGreenR).Text = "0";
            this.textBoxGreenR.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxGreenR.TextFont = new System.Drawing.Font("Arial", 9F);
            this.textBoxGreenR.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxGreenR.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            this.textBoxGreenR.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            // 
            // textBoxRedR
            // 
            this.textBoxRedR.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRedR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxRedR.BorderColor = System.Drawing.Color.Black;
            this.textBoxRedR.LabelText = "R";
            ((System.Windows.Forms.Control)this.textBoxRedR).Location = new System.Drawing.Point(43, 600);
            ((System.Windows.Forms.Control)this.textBoxRedR).Name = "textBoxRedR";
            ((System.Windows.Forms.Control)this.textBoxRedR).Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
            ((System.Windows.Forms.Control)this.textBoxRedR).Size = new System.Drawing.Size(75, 25);
            ((System.Windows.Forms.Control)this.textBoxRedR).TabIndex = 160;
            ((System.Windows.Forms.Control)this.textBoxRedR).Tag = "Red";
            ((System.Windows.Forms.Control)this.textBoxRedR).Text = "0";
            this.textBoxRedR.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxRedR.TextFont = new System.Drawing.Font("Arial", 9F);
            this.textBoxRedR.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRedR.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
            this.textBoxRedR.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
            // 
            // HSLColorsButtonR
            // 
            ((System.Windows.Forms.RadioButton)this.HSLColorsButtonR).AutoCheck = false;
            this.HSLColorsButtonR.EllipseColor = System.Drawing.Color.White;
            this.HSLColorsButtonR.InnerEllipseColor1 = System.Drawing.Color.White;
            this.HSLColorsButtonR.InnerEllipseColor2 = System.Drawing.SystemColors.Control;
            ((System.Windows.Forms.Control)this.HSLColorsButtonR).Location = new System.Drawing.Point(240, 524);
            ((System.Windows.Forms.Control)this.HSLColorsButtonR).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)this.HSLColorsButtonR).Name = "HSLColorsButtonR";
            this.HSLColorsButtonR.OuterEllipseColor = System.Drawing.SystemColors.ControlDark;
            ((System.Windows.Forms.Control)this.HSLColorsButtonR).Size = new System.Drawing.Size(31, 31);
            ((System.Windows.Forms.Control)this.HSLColorsButtonR).TabIndex = 155;
            ((System.Windows.Forms.Control)this.HSLColorsButtonR).Tag = "HSLColors";
            ((System.Windows.Forms.ButtonBase)this.HSLColorsButtonR).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)this.HSLColorsButtonR).Click += new System.EventHandler(this.ColorModeRadioClick);
            // 
            // F4ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F4ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F4ButtonR);
            ((System.Windows.Forms.Control)this.F4ShadowBoxR).Location = new System.Drawing.Point(281, 517);
            ((System.Windows.Forms.Control)this.F4ShadowBoxR).Margin = new System.Windows.Forms.Padding(6);
            ((System.Windows.Forms.Control)this.F4ShadowBoxR).Name = "F4ShadowBoxR";
            this.F4ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F4ShadowBoxR.ShadowHeight = 10;
            this.F4ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4ShadowBoxR.ShadowOffset")));
            this.F4ShadowBoxR.ShadowOn = true;
            this.F4ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F4ShadowBoxR).Size = new System.Drawing.Size(96, 49);
            ((System.Windows.Forms.Control)this.F4ShadowBoxR).TabIndex = 154;
            // 
            // F4ButtonR
            // 
            ((System.Windows.Forms.Control)this.F4ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F4ButtonR).BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems1.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F4ButtonR).ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems2.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F4ButtonR).ColorHoverFillBlend = cBlendItems2;
            ((BriraLin.Controls.ButtonBase)this.F4ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F4ButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F4ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F4ButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.F4ButtonR).Margin = new System.Windows.Forms.Padding(6);
            ((System.Windows.Forms.Control)this.F4ButtonR).Name = "F4ButtonR";
            ((System.Windows.Forms.Control)this.F4ButtonR).Size = new System.Drawing.Size(86, 40);
            ((System.Windows.Forms.Control)this.F4ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F4ButtonR).Tag = "HSLColors";
            ((System.Windows.Forms.Control)this.F4ButtonR).Text = "F4 HSL";
            ((BriraLin.Controls.ButtonBase)this.F4ButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F4ButtonR).ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // RGBColorsButtonR
            // 
            ((System.Windows.Forms.RadioButton)this.RGBColorsButtonR).AutoCheck = false;
            ((System.Windows.Forms.RadioButton)this.RGBColorsButtonR).Checked = true;
            this.RGBColorsButtonR.EllipseColor = System.Drawing.Color.White;
            this.RGBColorsButtonR.InnerEllipseColor1 = System.Drawing.Color.White;
            this.RGBColorsButtonR.InnerEllipseColor2 = System.Drawing.SystemColors.Control;
            ((System.Windows.Forms.Control)this.RGBColorsButtonR).Location = new System.Drawing.Point(82, 524);
            ((System.Windows.Forms.Control)this.RGBColorsButtonR).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)this.RGBColorsButtonR).Name = "RGBColorsButtonR";
            this.RGBColorsButtonR.OuterEllipseColor = System.Drawing.SystemColors.ControlDark;
            ((System.Windows.Forms.Control)this.RGBColorsButtonR).Size = new System.Drawing.Size(31, 31);
            ((System.Windows.Forms.Control)this.RGBColorsButtonR).TabIndex = 153;
            ((System.Windows.Forms.Control)this.RGBColorsButtonR).Tag = "RGBColors";
            ((System.Windows.Forms.ButtonBase)this.RGBColorsButtonR).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)this.RGBColorsButtonR).Click += new System.EventHandler(this.ColorModeRadioClick);
            // 
            // F3ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F3ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F3ButtonR);
            ((System.Windows.Forms.Control)this.F3ShadowBoxR).Location = new System.Drawing.Point(123, 517);
            ((System.Windows.Forms.Control)this.F3ShadowBoxR).Margin = new System.Windows.Forms.Padding(6);
            ((System.Windows.Forms.Control)this.F3ShadowBoxR).Name = "F3ShadowBoxR";
            this.F3ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F3ShadowBoxR.ShadowHeight = 10;
            this.F3ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3ShadowBoxR.ShadowOffset")));
            this.F3ShadowBoxR.ShadowOn = true;
            this.F3ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F3ShadowBoxR).Size = new System.Drawing.Size(96, 49);
            ((System.Windows.Forms.Control)this.F3ShadowBoxR).TabIndex = 152;
            // 
            // F3ButtonR
            // 
            ((System.Windows.Forms.Control)this.F3ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F3ButtonR).BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems3.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F3ButtonR).ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems4.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F3ButtonR).ColorHoverFillBlend = cBlendItems4;
            ((BriraLin.Controls.ButtonBase)this.F3ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F3ButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F3ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F3ButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.F3ButtonR).Margin = new System.Windows.Forms.Padding(6);
            ((System.Windows.Forms.Control)this.F3ButtonR).Name = "F3ButtonR";
            ((System.Windows.Forms.Control)this.F3ButtonR).Size = new System.Drawing.Size(86, 40);
            ((System.Windows.Forms.Control)this.F3ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F3ButtonR).Tag = "RGBColors";
            ((System.Windows.Forms.Control)this.F3ButtonR).Text = "F3 RGB";
            ((BriraLin.Controls.ButtonBase)this.F3ButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F3ButtonR).ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F10ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F10ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F10ButtonR);
            ((System.Windows.Forms.Control)this.F10ShadowBoxR).Location = new System.Drawing.Point(368, 630);
            ((System.Windows.Forms.Control)this.F10ShadowBoxR).Name = "F10ShadowBoxR";
            this.F10ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F10ShadowBoxR.ShadowHeight = 10;
            this.F10ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F10ShadowBoxR.ShadowOffset")));
            this.F10ShadowBoxR.ShadowOn = true;
            this.F10ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F10ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F10ShadowBoxR).Size = new System.Drawing.Size(55, 49);
            ((System.Windows.Forms.Control)this.F10ShadowBoxR).TabIndex = 151;
            // 
            // F10ButtonR
            // 
            ((System.Windows.Forms.Control)this.F10ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).BorderDoubleSize = true;
            cBlendItems5.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems5.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems6.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).ColorHoverFillBlend = cBlendItems6;
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F10ButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.F10ButtonR).Name = "F10ButtonR";
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow3;
            ((System.Windows.Forms.Control)this.F10ButtonR).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F10ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F10ButtonR).Tag = "F10R";
            ((System.Windows.Forms.Control)this.F10ButtonR).Text = "F10";
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).TextMargin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F10ButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F9ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F9ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F9ButtonR);
            ((System.Windows.Forms.Control)this.F9ShadowBoxR).Location = new System.Drawing.Point(311, 630);
            ((System.Windows.Forms.Control)this.F9ShadowBoxR).Name = "F9ShadowBoxR";
            this.F9ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F9ShadowBoxR.ShadowHeight = 10;
            this.F9ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F9ShadowBoxR.ShadowOffset")));
            this.F9ShadowBoxR.ShadowOn = true;
            this.F9ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F9ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F9ShadowBoxR).Size = new System.Drawing.Size(55, 49);
            ((System.Windows.Forms.Control)this.F9ShadowBoxR).TabIndex = 150;
            // 
            // F9ButtonR
            // 
            ((System.Windows.Forms.Control)this.F9ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).BorderDoubleSize = true;
            cBlendItems7.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems7.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems8.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).ColorHoverFillBlend = cBlendItems8;
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F9ButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.F9ButtonR).Name = "F9ButtonR";
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow4;
            ((System.Windows.Forms.Control)this.F9ButtonR).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F9ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F9ButtonR).Tag = "F9R";
            ((System.Windows.Forms.Control)this.F9ButtonR).Text = "F9";
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            ((BriraLin.Controls.ButtonBase)this.F9ButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // currentColorLabelR
            // 
            this.currentColorLabelR.AutoSize = true;
            this.currentColorLabelR.Location = new System.Drawing.Point(478, 584);
            this.currentColorLabelR.Name = "currentColorLabelR";
            this.currentColorLabelR.Size = new System.Drawing.Size(56, 16);
            this.currentColorLabelR.TabIndex = 149;
            this.currentColorLabelR.Text = "Current";
            // 
            // selectedColorsPanelR
            // 
            this.selectedColorsPanelR.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.selectedColorsPanelR.BackColorStart = System.Drawing.SystemColors.Control;
            this.selectedColorsPanelR.BorderAppearance = BriraLin.Common.BorderAppearance.Separator;
            ((System.Windows.Forms.Control)this.selectedColorsPanelR).Controls.Add((System.Windows.Forms.Control)this.currentColorPanelR);
            ((System.Windows.Forms.Control)this.selectedColorsPanelR).Controls.Add((System.Windows.Forms.Control)this.newColorPanelR);
            this.selectedColorsPanelR.Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.selectedColorsPanelR).Location = new System.Drawing.Point(479, 479);
            ((System.Windows.Forms.Control)this.selectedColorsPanelR).Name = "selectedColorsPanelR";
            this.selectedColorsPanelR.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            ((System.Windows.Forms.Control)this.selectedColorsPanelR).Size = new System.Drawing.Size(89, 100);
            ((System.Windows.Forms.Control)this.selectedColorsPanelR).TabIndex = 148;
            // 
            // currentColorPanelR
            // 
            ((System.Windows.Forms.Control)this.currentColorPanelR).BackColor = System.Drawing.Color.White;
            this.currentColorPanelR.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.currentColorPanelR.BackColorStart = System.Drawing.SystemColors.Control;
            this.currentColorPanelR.BorderAppearance = BriraLin.Common.BorderAppearance.BottomThin;
            ((System.Windows.Forms.Control)this.currentColorPanelR).Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentColorPanelR.Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.currentColorPanelR).Location = new System.Drawing.Point(1, 51);
            ((System.Windows.Forms.Control)this.currentColorPanelR).Name = "currentColorPanelR";
            this.currentColorPanelR.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            ((System.Windows.Forms.Control)this.currentColorPanelR).Size = new System.Drawing.Size(87, 48);
            ((System.Windows.Forms.Control)this.currentColorPanelR).TabIndex = 1;
            // 
            // newColorPanelR
            // 
            ((System.Windows.Forms.Control)this.newColorPanelR).BackColor = System.Drawing.Color.Black;
            this.newColorPanelR.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.newColorPanelR.BackColorStart = System.Drawing.SystemColors.Control;
            ((System.Windows.Forms.Control)this.newColorPanelR).Dock = System.Windows.Forms.DockStyle.Top;
            this.newColorPanelR.Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.newColorPanelR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.newColorPanelR).Name = "newColorPanelR";
            ((System.Windows.Forms.Control)this.newColorPanelR).Size = new System.Drawing.Size(87, 50);
            ((System.Windows.Forms.Control)this.newColorPanelR).TabIndex = 0;
            // 
            // newColorLabelR
            // 
            this.newColorLabelR.AutoSize = true;
            this.newColorLabelR.Location = new System.Drawing.Point(334, 524);
            this.newColorLabelR.Name = "newColorLabelR";
            this.newColorLabelR.Size = new System.Drawing.Size(34, 16);
            this.newColorLabelR.TabIndex = 147;
            this.newColorLabelR.Text = "New";
            // 
            // colorModellabelR
            // 
            this.colorModellabelR.AutoSize = true;
            this.colorModellabelR.Location = new System.Drawing.Point(83, 491);
            this.colorModellabelR.Name = "colorModellabelR";
            this.colorModellabelR.Size = new System.Drawing.Size(88, 16);
            this.colorModellabelR.TabIndex = 146;
            this.colorModellabelR.Text = "Color model:";
            // 
            // customColorPanel
            // 
            this.customColorPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.customColorPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.customColorPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Separator;
            this.customColorPanel.BorderSize = BriraLin.Common.BorderSize.Thin;
            ((System.Windows.Forms.Control)this.customColorPanel).Controls.Add((System.Windows.Forms.Control)this.customColorBox);
            this.customColorPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.customColorPanel.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            ((System.Windows.Forms.Control)this.customColorPanel).Location = new System.Drawing.Point(43, 91);
            ((System.Windows.Forms.Control)this.customColorPanel).Name = "customColorPanel";
            this.customColorPanel.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.customColorPanel.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            ((System.Windows.Forms.Control)this.customColorPanel).Size = new System.Drawing.Size(318, 317);
            ((System.Windows.Forms.Control)this.customColorPanel).TabIndex = 145;
            // 
            // customColorBox
            // 
            this.customColorBox.ColorMode = JalviLio.WinForms.UI.ColorPicker.ColorModes.RGB_NoAlpha;
            this.customColorBox.ColorRGB = System.Drawing.Color.Red;
            ((System.Windows.Forms.Control)this.customColorBox).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.customColorBox).Location = new System.Drawing.Point(4, 4);
            ((System.Windows.Forms.Control)this.customColorBox).Name = "customColorBox";
            ((System.Windows.Forms.Control)this.customColorBox).Size = new System.Drawing.Size(310, 309);
            ((System.Windows.Forms.Control)this.customColorBox).TabIndex = 163;
            this.customColorBox.ColorChanged += new JalviLio.WinForms.UI.ColorPicker.ColorBox2D.ColorChangedEventHandler(this.customColorBox_ColorChanged);
            // 
            // colorsWheelLabelR
            // 
            ((System.Windows.Forms.Control)this.colorsWheelLabelR).BackColor = System.Drawing.Color.WhiteSmoke;
            this.colorsWheelLabelR.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.colorsWheelLabelR.BackColorStart = System.Drawing.SystemColors.Control;
            ((BriraLin.Controls.ShapeLabel)this.colorsWheelLabelR).Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.colorsWheelLabelR).ForeColor = System.Drawing.SystemColors.WindowText;
            ((BriraLin.Controls.ShapeLabel)this.colorsWheelLabelR).LayoutLocked = false;
            ((System.Windows.Forms.Control)this.colorsWheelLabelR).Location = new System.Drawing.Point(105, 19);
            ((System.Windows.Forms.Control)this.colorsWheelLabelR).Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            ((System.Windows.Forms.Control)this.colorsWheelLabelR).Name = "colorsWheelLabelR";
            this.colorsWheelLabelR.OuterBorderColor = System.Drawing.Color.Black;
            this.colorsWheelLabelR.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            ((System.Windows.Forms.Control)this.colorsWheelLabelR).Size = new System.Drawing.Size(472, 33);
            ((System.Windows.Forms.Control)this.colorsWheelLabelR).TabIndex = 142;
            ((System.Windows.Forms.Control)this.colorsWheelLabelR).Text = "Custom colors:";
            ((System.Windows.Forms.Label)this.colorsWheelLabelR).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ((BriraLin.Controls.ShapeLabel)this.colorsWheelLabelR).TransparencyLocked = false;
            // 
            // downArrowBoxR
            // 
            ((System.Windows.Forms.Control)this.downArrowBoxR).Controls.Add((System.Windows.Forms.Control)this.DownArrowButtonR);
            ((System.Windows.Forms.Control)this.downArrowBoxR).Location = new System.Drawing.Point(491, 285);
            ((System.Windows.Forms.Control)this.downArrowBoxR).Name = "downArrowBoxR";
            this.downArrowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.downArrowBoxR.ShadowHeight = 10;
            this.downArrowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("downArrowBoxR.ShadowOffset")));
            this.downArrowBoxR.ShadowOn = true;
            this.downArrowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("downArrowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.downArrowBoxR).Size = new System.Drawing.Size(55, 54);
            ((System.Windows.Forms.Control)this.downArrowBoxR).TabIndex = 141;
            // 
            // DownArrowButtonR
            // 
            ((System.Windows.Forms.Control)this.DownArrowButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems9.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems10.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).ColorHoverFillBlend = cBlendItems10;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.DownArrowButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.DownArrowButtonR).Name = "DownArrowButtonR";
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.DownArrow3;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).SideImageSize = new System.Drawing.Size(16, 16);
            ((System.Windows.Forms.Control)this.DownArrowButtonR).Size = new System.Drawing.Size(45, 45);
            ((System.Windows.Forms.Control)this.DownArrowButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.DownArrowButtonR).Tag = "DownArrowR";
            ((System.Windows.Forms.Control)this.DownArrowButtonR).Text = "";
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // upArrowBoxR
            // 
            ((System.Windows.Forms.Control)this.upArrowBoxR).Controls.Add((System.Windows.Forms.Control)this.UpArrowButtonR);
            ((System.Windows.Forms.Control)this.upArrowBoxR).Location = new System.Drawing.Point(491, 178);
            ((System.Windows.Forms.Control)this.upArrowBoxR).Name = "upArrowBoxR";
            this.upArrowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.upArrowBoxR.ShadowHeight = 10;
            this.upArrowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("upArrowBoxR.ShadowOffset")));
            this.upArrowBoxR.ShadowOn = true;
            this.upArrowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("upArrowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.upArrowBoxR).Size = new System.Drawing.Size(55, 54);
            ((System.Windows.Forms.Control)this.upArrowBoxR).TabIndex = 140;
            // 
            // UpArrowButtonR
            // 
            ((System.Windows.Forms.Control)this.UpArrowButtonR).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)this.UpArrowButtonR).BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).BorderDoubleSize = true;
            cBlendItems11.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems11.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems12.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).ColorHoverFillBlend = cBlendItems12;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.UpArrowButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.UpArrowButtonR).Name = "UpArrowButtonR";
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.UpArrow3;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).SideImageSize = new System.Drawing.Size(16, 16);
            ((System.Windows.Forms.Control)this.UpArrowButtonR).Size = new System.Drawing.Size(45, 45);
            ((System.Windows.Forms.Control)this.UpArrowButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.UpArrowButtonR).Tag = "UpArrowR";
            ((System.Windows.Forms.Control)this.UpArrowButtonR).Text = "";
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // leftArrowBoxR
            // 
            ((System.Windows.Forms.Control)this.leftArrowBoxR).Controls.Add((System.Windows.Forms.Control)this.LeftArrowButtonR);
            ((System.Windows.Forms.Control)this.leftArrowBoxR).Location = new System.Drawing.Point(460, 232);
            ((System.Windows.Forms.Control)this.leftArrowBoxR).Name = "leftArrowBoxR";
            this.leftArrowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.leftArrowBoxR.ShadowHeight = 10;
            this.leftArrowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("leftArrowBoxR.ShadowOffset")));
            this.leftArrowBoxR.ShadowOn = true;
            this.leftArrowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("leftArrowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.leftArrowBoxR).Size = new System.Drawing.Size(60, 53);
            ((System.Windows.Forms.Control)this.leftArrowBoxR).TabIndex = 139;
            ((System.Windows.Forms.Control)this.leftArrowBoxR).Paint += new System.Windows.Forms.PaintEventHandler(this.leftArrowBoxR_Paint);
            // 
            // LeftArrowButtonR
            // 
            ((System.Windows.Forms.Control)this.LeftArrowButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).BorderDoubleSize = true;
            cBlendItems13.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems13.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems14.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).ColorHoverFillBlend = cBlendItems14;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.LeftArrowButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.LeftArrowButtonR).Name = "LeftArrowButtonR";
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow4;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).SideImageSize = new System.Drawing.Size(16, 16);
            ((System.Windows.Forms.Control)this.LeftArrowButtonR).Size = new System.Drawing.Size(45, 45);
            ((System.Windows.Forms.Control)this.LeftArrowButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.LeftArrowButtonR).Tag = "LeftArrowR";
            ((System.Windows.Forms.Control)this.LeftArrowButtonR).Text = "";
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // rightArrowBoxR
            // 
            ((System.Windows.Forms.Control)this.rightArrowBoxR).Controls.Add((System.Windows.Forms.Control)this.RightArrowButtonR);
            ((System.Windows.Forms.Control)this.rightArrowBoxR).Location = new System.Drawing.Point(521, 232);
            ((System.Windows.Forms.Control)this.rightArrowBoxR).Name = "rightArrowBoxR";
            this.rightArrowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.rightArrowBoxR.ShadowHeight = 10;
            this.rightArrowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("rightArrowBoxR.ShadowOffset")));
            this.rightArrowBoxR.ShadowOn = true;
            this.rightArrowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("rightArrowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.rightArrowBoxR).Size = new System.Drawing.Size(56, 53);
            ((System.Windows.Forms.Control)this.rightArrowBoxR).TabIndex = 138;
            ((System.Windows.Forms.Control)this.rightArrowBoxR).Paint += new System.Windows.Forms.PaintEventHandler(this.rightArrowBoxR_Paint);
            // 
            // RightArrowButtonR
            // 
            ((System.Windows.Forms.Control)this.RightArrowButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).BorderDoubleSize = true;
            cBlendItems15.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems15.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).ColorClickFillBlend = cBlendItems15;
            cBlendItems16.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems16.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).ColorHoverFillBlend = cBlendItems16;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.RightArrowButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.RightArrowButtonR).Name = "RightArrowButtonR";
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow3;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).SideImageSize = new System.Drawing.Size(16, 16);
            ((System.Windows.Forms.Control)this.RightArrowButtonR).Size = new System.Drawing.Size(45, 45);
            ((System.Windows.Forms.Control)this.RightArrowButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.RightArrowButtonR).Tag = "RightArrowR";
            ((System.Windows.Forms.Control)this.RightArrowButtonR).Text = "";
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F2ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F2ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F2ButtonR);
            ((System.Windows.Forms.Control)this.F2ShadowBoxR).Location = new System.Drawing.Point(386, 418);
            ((System.Windows.Forms.Control)this.F2ShadowBoxR).Name = "F2ShadowBoxR";
            this.F2ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F2ShadowBoxR.ShadowHeight = 10;
            this.F2ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2ShadowBoxR.ShadowOffset")));
            this.F2ShadowBoxR.ShadowOn = true;
            this.F2ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F2ShadowBoxR).Size = new System.Drawing.Size(54, 47);
            ((System.Windows.Forms.Control)this.F2ShadowBoxR).TabIndex = 134;
            // 
            // F2ButtonR
            // 
            ((System.Windows.Forms.Control)this.F2ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F2ButtonR).BorderDoubleSize = true;
            cBlendItems17.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems17.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F2ButtonR).ColorClickFillBlend = cBlendItems17;
            cBlendItems18.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems18.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F2ButtonR).ColorHoverFillBlend = cBlendItems18;
            ((BriraLin.Controls.ButtonBase)this.F2ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F2ButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F2ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F2ButtonR).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)this.F2ButtonR).Name = "F2ButtonR";
            ((System.Windows.Forms.Control)this.F2ButtonR).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F2ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F2ButtonR).Tag = "F2R";
            ((System.Windows.Forms.Control)this.F2ButtonR).Text = "F2";
            ((BriraLin.Controls.ButtonBase)this.F2ButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F2ButtonR).ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F1ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F1ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F1ButtonR);
            ((System.Windows.Forms.Control)this.F1ShadowBoxR).Location = new System.Drawing.Point(43, 418);
            ((System.Windows.Forms.Control)this.F1ShadowBoxR).Name = "F1ShadowBoxR";
            this.F1ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F1ShadowBoxR.ShadowHeight = 10;
            this.F1ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1ShadowBoxR.ShadowOffset")));
            this.F1ShadowBoxR.ShadowOn = true;
            this.F1ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F1ShadowBoxR).Size = new System.Drawing.Size(54, 47);
            ((System.Windows.Forms.Control)this.F1ShadowBoxR).TabIndex = 133;
            // 
            // F1ButtonR
            // 
            ((System.Windows.Forms.Control)this.F1ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F1ButtonR).BorderDoubleSize = true;
            cBlendItems19.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems19.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F1ButtonR).ColorClickFillBlend = cBlendItems19;
            cBlendItems20.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems20.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F1ButtonR).ColorHoverFillBlend = cBlendItems20;
            ((BriraLin.Controls.ButtonBase)this.F1ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F1ButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F1ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F1ButtonR).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)this.F1ButtonR).Name = "F1ButtonR";
            ((System.Windows.Forms.Control)this.F1ButtonR).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F1ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F1ButtonR).Tag = "F1R";
            ((System.Windows.Forms.Control)this.F1ButtonR).Text = "F1";
            ((BriraLin.Controls.ButtonBase)this.F1ButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F1ButtonR).ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F8ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F8ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F8ButtonR);
            ((System.Windows.Forms.Control)this.F8ShadowBoxR).Location = new System.Drawing.Point(233, 630);
            ((System.Windows.Forms.Control)this.F8ShadowBoxR).Name = "F8ShadowBoxR";
            this.F8ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F8ShadowBoxR.ShadowHeight = 10;
            this.F8ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8ShadowBoxR.ShadowOffset")));
            this.F8ShadowBoxR.ShadowOn = true;
            this.F8ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F8ShadowBoxR).Size = new System.Drawing.Size(55, 49);
            ((System.Windows.Forms.Control)this.F8ShadowBoxR).TabIndex = 69;
            // 
            // F8ButtonR
            // 
            ((System.Windows.Forms.Control)this.F8ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).BorderDoubleSize = true;
            cBlendItems21.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems21.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).ColorClickFillBlend = cBlendItems21;
            cBlendItems22.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems22.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).ColorHoverFillBlend = cBlendItems22;
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F8ButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.F8ButtonR).Name = "F8ButtonR";
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow3;
            ((System.Windows.Forms.Control)this.F8ButtonR).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F8ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F8ButtonR).Tag = "F8R";
            ((System.Windows.Forms.Control)this.F8ButtonR).Text = "F8";
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).TextMargin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F8ButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F7ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F7ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F7ButtonR);
            ((System.Windows.Forms.Control)this.F7ShadowBoxR).Location = new System.Drawing.Point(176, 630);
            ((System.Windows.Forms.Control)this.F7ShadowBoxR).Name = "F7ShadowBoxR";
            this.F7ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F7ShadowBoxR.ShadowHeight = 10;
            this.F7ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7ShadowBoxR.ShadowOffset")));
            this.F7ShadowBoxR.ShadowOn = true;
            this.F7ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F7ShadowBoxR).Size = new System.Drawing.Size(55, 49);
            ((System.Windows.Forms.Control)this.F7ShadowBoxR).TabIndex = 68;
            // 
            // F7ButtonR
            // 
            ((System.Windows.Forms.Control)this.F7ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).BorderDoubleSize = true;
            cBlendItems23.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems23.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).ColorClickFillBlend = cBlendItems23;
            cBlendItems24.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems24.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).ColorHoverFillBlend = cBlendItems24;
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F7ButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.F7ButtonR).Name = "F7ButtonR";
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow4;
            ((System.Windows.Forms.Control)this.F7ButtonR).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F7ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F7ButtonR).Tag = "F7R";
            ((System.Windows.Forms.Control)this.F7ButtonR).Text = "F7";
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            ((BriraLin.Controls.ButtonBase)this.F7ButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F6ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F6ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F6ButtonR);
            ((System.Windows.Forms.Control)this.F6ShadowBoxR).Location = new System.Drawing.Point(98, 630);
            ((System.Windows.Forms.Control)this.F6ShadowBoxR).Name = "F6ShadowBoxR";
            this.F6ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F6ShadowBoxR.ShadowHeight = 10;
            this.F6ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F6ShadowBoxR.ShadowOffset")));
            this.F6ShadowBoxR.ShadowOn = true;
            this.F6ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F6ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F6ShadowBoxR).Size = new System.Drawing.Size(55, 50);
            ((System.Windows.Forms.Control)this.F6ShadowBoxR).TabIndex = 65;
            // 
            // F6ButtonR
            // 
            ((System.Windows.Forms.Control)this.F6ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).BorderDoubleSize = true;
            cBlendItems25.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems25.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).ColorClickFillBlend = cBlendItems25;
            cBlendItems26.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems26.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).ColorHoverFillBlend = cBlendItems26;
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).FillTypeAngle = 0F;
            ((System.Windows.Forms.Control)this.F6ButtonR).Font = new System.Drawing.Font("Arial", 10F);
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F6ButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.F6ButtonR).Name = "F6ButtonR";
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow3;
            ((System.Windows.Forms.Control)this.F6ButtonR).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F6ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F6ButtonR).Tag = "F6R";
            ((System.Windows.Forms.Control)this.F6ButtonR).Text = "F6";
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).TextMargin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F6ButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F5ShadowBoxR
            // 
            ((System.Windows.Forms.Control)this.F5ShadowBoxR).Controls.Add((System.Windows.Forms.Control)this.F5ButtonR);
            ((System.Windows.Forms.Control)this.F5ShadowBoxR).Location = new System.Drawing.Point(38, 630);
            ((System.Windows.Forms.Control)this.F5ShadowBoxR).Name = "F5ShadowBoxR";
            this.F5ShadowBoxR.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F5ShadowBoxR.ShadowHeight = 10;
            this.F5ShadowBoxR.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5ShadowBoxR.ShadowOffset")));
            this.F5ShadowBoxR.ShadowOn = true;
            this.F5ShadowBoxR.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5ShadowBoxR.ShadowScale")));
            ((System.Windows.Forms.Control)this.F5ShadowBoxR).Size = new System.Drawing.Size(58, 50);
            ((System.Windows.Forms.Control)this.F5ShadowBoxR).TabIndex = 64;
            // 
            // F5ButtonR
            // 
            ((System.Windows.Forms.Control)this.F5ButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).BorderDoubleSize = true;
            cBlendItems27.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems27.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).ColorClickFillBlend = cBlendItems27;
            cBlendItems28.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems28.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).ColorHoverFillBlend = cBlendItems28;
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).FillTypeAngle = 0F;
            ((System.Windows.Forms.Control)this.F5ButtonR).Font = new System.Drawing.Font("Arial", 10F);
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F5ButtonR).Location = new System.Drawing.Point(4, 1);
            ((System.Windows.Forms.Control)this.F5ButtonR).Name = "F5ButtonR";
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow4;
            ((System.Windows.Forms.Control)this.F5ButtonR).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F5ButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F5ButtonR).Tag = "F5R";
            ((System.Windows.Forms.Control)this.F5ButtonR).Text = "F5";
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).TextMargin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            ((BriraLin.Controls.ButtonBase)this.F5ButtonR).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // ESCButtonRBox
            // 
            ((System.Windows.Forms.Control)this.ESCButtonRBox).Controls.Add((System.Windows.Forms.Control)this.ESCButtonR);
            ((System.Windows.Forms.Control)this.ESCButtonRBox).Location = new System.Drawing.Point(22, 20);
            ((System.Windows.Forms.Control)this.ESCButtonRBox).Name = "ESCButtonRBox";
            this.ESCButtonRBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ESCButtonRBox.ShadowHeight = 10;
            this.ESCButtonRBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("ESCButtonRBox.ShadowOffset")));
            this.ESCButtonRBox.ShadowOn = true;
            this.ESCButtonRBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("ESCButtonRBox.ShadowScale")));
            ((System.Windows.Forms.Control)this.ESCButtonRBox).Size = new System.Drawing.Size(60, 49);
            ((System.Windows.Forms.Control)this.ESCButtonRBox).TabIndex = 63;
            // 
            // ESCButtonR
            // 
            ((System.Windows.Forms.Control)this.ESCButtonR).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).BorderDoubleSize = true;
            cBlendItems29.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems29.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).ColorClickFillBlend = cBlendItems29;
            cBlendItems30.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems30.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).ColorHoverFillBlend = cBlendItems30;
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.ESCButtonR).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.ESCButtonR).Name = "ESCButtonR";
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow4;
            ((System.Windows.Forms.Control)this.ESCButtonR).Size = new System.Drawing.Size(50, 40);
            ((System.Windows.Forms.Control)this.ESCButtonR).TabIndex = 0;
            ((System.Windows.Forms.Control)this.ESCButtonR).Tag = "ESCR";
            ((System.Windows.Forms.Control)this.ESCButtonR).Text = "ESC";
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).TextMargin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.ESCButtonR).ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // EnterButtonBox
            // 
            ((System.Windows.Forms.Control)this.EnterButtonBox).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ((System.Windows.Forms.Control)this.EnterButtonBox).Controls.Add((System.Windows.Forms.Control)this.EnterButton);
            ((System.Windows.Forms.Control)this.EnterButtonBox).Location = new System.Drawing.Point(480, 654);
            ((System.Windows.Forms.Control)this.EnterButtonBox).Name = "EnterButtonBox";
            this.EnterButtonBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.EnterButtonBox.ShadowHeight = 10;
            this.EnterButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("EnterButtonBox.ShadowOffset")));
            this.EnterButtonBox.ShadowOn = true;
            this.EnterButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("EnterButtonBox.ShadowScale")));
            ((System.Windows.Forms.Control)this.EnterButtonBox).Size = new System.Drawing.Size(109, 54);
            ((System.Windows.Forms.Control)this.EnterButtonBox).TabIndex = 54;
            // 
            // EnterButton
            // 
            ((BriraLin.Controls.ButtonBase)this.EnterButton).BorderDoubleSize = true;
            cBlendItems31.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems31.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.EnterButton).ColorClickFillBlend = cBlendItems31;
            cBlendItems32.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems32.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.EnterButton).ColorHoverFillBlend = cBlendItems32;
            ((BriraLin.Controls.ButtonBase)this.EnterButton).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.EnterButton).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.EnterButton).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.EnterButton).Location = new System.Drawing.Point(4, 1);
            ((System.Windows.Forms.Control)this.EnterButton).Name = "EnterButton";
            ((BriraLin.Controls.ButtonBase)this.EnterButton).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow3;
            ((System.Windows.Forms.Control)this.EnterButton).Size = new System.Drawing.Size(100, 45);
            ((System.Windows.Forms.Control)this.EnterButton).TabIndex = 29;
            ((System.Windows.Forms.Control)this.EnterButton).Text = "Enter";
            ((BriraLin.Controls.ButtonBase)this.EnterButton).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ((BriraLin.Controls.ButtonBase)this.EnterButton).TextMargin = new System.Windows.Forms.Padding(22, 2, 2, 2);
            ((BriraLin.Controls.ButtonBase)this.EnterButton).ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.EnterButton_ClickButtonArea);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(595, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 21);
            this.panel1.Size = new System.Drawing.Size(0, 711);
            this.panel1.TabIndex = 58;
            // 
            // F12ButtonLBox
            // 
            ((System.Windows.Forms.Control)this.F12ButtonLBox).Controls.Add((System.Windows.Forms.Control)this.F12ButtonL);
            ((System.Windows.Forms.Control)this.F12ButtonLBox).Location = new System.Drawing.Point(488, 652);
            ((System.Windows.Forms.Control)this.F12ButtonLBox).Name = "F12ButtonLBox";
            this.F12ButtonLBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F12ButtonLBox.ShadowHeight = 10;
            this.F12ButtonLBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F12ButtonLBox.ShadowOffset")));
            this.F12ButtonLBox.ShadowOn = true;
            this.F12ButtonLBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F12ButtonLBox.ShadowScale")));
            ((System.Windows.Forms.Control)this.F12ButtonLBox).Size = new System.Drawing.Size(57, 48);
            ((System.Windows.Forms.Control)this.F12ButtonLBox).TabIndex = 60;
            // 
            // F12ButtonL
            // 
            ((System.Windows.Forms.Control)this.F12ButtonL).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).BorderDoubleSize = true;
            cBlendItems33.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems33.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).ColorClickFillBlend = cBlendItems33;
            cBlendItems34.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems34.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).ColorHoverFillBlend = cBlendItems34;
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F12ButtonL).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.F12ButtonL).Name = "F12ButtonL";
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow3;
            ((System.Windows.Forms.Control)this.F12ButtonL).Size = new System.Drawing.Size(50, 40);
            ((System.Windows.Forms.Control)this.F12ButtonL).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F12ButtonL).Tag = "F12L";
            ((System.Windows.Forms.Control)this.F12ButtonL).Text = "F12";
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).TextMargin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F12ButtonL).ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // newColorLabelL
            // 
            this.newColorLabelL.AutoSize = true;
            this.newColorLabelL.Location = new System.Drawing.Point(437, 479);
            this.newColorLabelL.Name = "newColorLabelL";
            this.newColorLabelL.Size = new System.Drawing.Size(34, 16);
            this.newColorLabelL.TabIndex = 63;
            this.newColorLabelL.Text = "New";
            // 
            // F1ShadowBoxL
            // 
            ((System.Windows.Forms.Control)this.F1ShadowBoxL).Controls.Add((System.Windows.Forms.Control)this.F1ButtonL);
            ((System.Windows.Forms.Control)this.F1ShadowBoxL).Location = new System.Drawing.Point(19, 87);
            ((System.Windows.Forms.Control)this.F1ShadowBoxL).Name = "F1ShadowBoxL";
            this.F1ShadowBoxL.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F1ShadowBoxL.ShadowHeight = 10;
            this.F1ShadowBoxL.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1ShadowBoxL.ShadowOffset")));
            this.F1ShadowBoxL.ShadowOn = true;
            this.F1ShadowBoxL.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1ShadowBoxL.ShadowScale")));
            ((System.Windows.Forms.Control)this.F1ShadowBoxL).Size = new System.Drawing.Size(54, 47);
            ((System.Windows.Forms.Control)this.F1ShadowBoxL).TabIndex = 132;
            // 
            // F1ButtonL
            // 
            ((System.Windows.Forms.Control)this.F1ButtonL).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F1ButtonL).BorderDoubleSize = true;
            cBlendItems35.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems35.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F1ButtonL).ColorClickFillBlend = cBlendItems35;
            cBlendItems36.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems36.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F1ButtonL).ColorHoverFillBlend = cBlendItems36;
            ((BriraLin.Controls.ButtonBase)this.F1ButtonL).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F1ButtonL).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F1ButtonL).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F1ButtonL).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)this.F1ButtonL).Name = "F1ButtonL";
            ((System.Windows.Forms.Control)this.F1ButtonL).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F1ButtonL).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F1ButtonL).Tag = "F1L";
            ((System.Windows.Forms.Control)this.F1ButtonL).Text = "F1";
            ((BriraLin.Controls.ButtonBase)this.F1ButtonL).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F1ButtonL).ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F2ShadowBoxL
            // 
            ((System.Windows.Forms.Control)this.F2ShadowBoxL).Controls.Add((System.Windows.Forms.Control)this.F2ButtonL);
            ((System.Windows.Forms.Control)this.F2ShadowBoxL).Location = new System.Drawing.Point(19, 389);
            ((System.Windows.Forms.Control)this.F2ShadowBoxL).Name = "F2ShadowBoxL";
            this.F2ShadowBoxL.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F2ShadowBoxL.ShadowHeight = 10;
            this.F2ShadowBoxL.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2ShadowBoxL.ShadowOffset")));
            this.F2ShadowBoxL.ShadowOn = true;
            this.F2ShadowBoxL.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2ShadowBoxL.ShadowScale")));
            ((System.Windows.Forms.Control)this.F2ShadowBoxL).Size = new System.Drawing.Size(54, 47);
            ((System.Windows.Forms.Control)this.F2ShadowBoxL).TabIndex = 133;
            // 
            // F2ButtonL
            // 
            ((System.Windows.Forms.Control)this.F2ButtonL).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.F2ButtonL).BorderDoubleSize = true;
            cBlendItems37.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems37.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F2ButtonL).ColorClickFillBlend = cBlendItems37;
            cBlendItems38.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems38.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.F2ButtonL).ColorHoverFillBlend = cBlendItems38;
            ((BriraLin.Controls.ButtonBase)this.F2ButtonL).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.F2ButtonL).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.F2ButtonL).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.F2ButtonL).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)this.F2ButtonL).Name = "F2ButtonL";
            ((System.Windows.Forms.Control)this.F2ButtonL).Size = new System.Drawing.Size(45, 40);
            ((System.Windows.Forms.Control)this.F2ButtonL).TabIndex = 0;
            ((System.Windows.Forms.Control)this.F2ButtonL).Tag = "F2L";
            ((System.Windows.Forms.Control)this.F2ButtonL).Text = "F2";
            ((BriraLin.Controls.ButtonBase)this.F2ButtonL).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.F2ButtonL).ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // rightArrowBoxL
            // 
            ((System.Windows.Forms.Control)this.rightArrowBoxL).Controls.Add((System.Windows.Forms.Control)this.RightArrowButtonL);
            ((System.Windows.Forms.Control)this.rightArrowBoxL).Location = new System.Drawing.Point(488, 232);
            ((System.Windows.Forms.Control)this.rightArrowBoxL).Name = "rightArrowBoxL";
            this.rightArrowBoxL.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.rightArrowBoxL.ShadowHeight = 10;
            this.rightArrowBoxL.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("rightArrowBoxL.ShadowOffset")));
            this.rightArrowBoxL.ShadowOn = true;
            this.rightArrowBoxL.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("rightArrowBoxL.ShadowScale")));
            ((System.Windows.Forms.Control)this.rightArrowBoxL).Size = new System.Drawing.Size(57, 53);
            ((System.Windows.Forms.Control)this.rightArrowBoxL).TabIndex = 134;
            // 
            // RightArrowButtonL
            // 
            ((System.Windows.Forms.Control)this.RightArrowButtonL).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).BorderDoubleSize = true;
            cBlendItems39.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems39.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).ColorClickFillBlend = cBlendItems39;
            cBlendItems40.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems40.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).ColorHoverFillBlend = cBlendItems40;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.RightArrowButtonL).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.RightArrowButtonL).Name = "RightArrowButtonL";
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow3;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).SideImageSize = new System.Drawing.Size(16, 16);
            ((System.Windows.Forms.Control)this.RightArrowButtonL).Size = new System.Drawing.Size(45, 45);
            ((System.Windows.Forms.Control)this.RightArrowButtonL).TabIndex = 0;
            ((System.Windows.Forms.Control)this.RightArrowButtonL).Tag = "RightArrowL";
            ((System.Windows.Forms.Control)this.RightArrowButtonL).Text = "";
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.RightArrowButtonL).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // leftArrowBoxL
            // 
            ((System.Windows.Forms.Control)this.leftArrowBoxL).Controls.Add((System.Windows.Forms.Control)this.LeftArrowButtonL);
            ((System.Windows.Forms.Control)this.leftArrowBoxL).Location = new System.Drawing.Point(427, 232);
            ((System.Windows.Forms.Control)this.leftArrowBoxL).Name = "leftArrowBoxL";
            this.leftArrowBoxL.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.leftArrowBoxL.ShadowHeight = 10;
            this.leftArrowBoxL.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("leftArrowBoxL.ShadowOffset")));
            this.leftArrowBoxL.ShadowOn = true;
            this.leftArrowBoxL.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("leftArrowBoxL.ShadowScale")));
            ((System.Windows.Forms.Control)this.leftArrowBoxL).Size = new System.Drawing.Size(60, 53);
            ((System.Windows.Forms.Control)this.leftArrowBoxL).TabIndex = 135;
            // 
            // LeftArrowButtonL
            // 
            ((System.Windows.Forms.Control)this.LeftArrowButtonL).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).BorderDoubleSize = true;
            cBlendItems41.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems41.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).ColorClickFillBlend = cBlendItems41;
            cBlendItems42.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems42.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).ColorHoverFillBlend = cBlendItems42;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.LeftArrowButtonL).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.LeftArrowButtonL).Name = "LeftArrowButtonL";
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).Shape = BriraLin.Controls.ButtonBase.eShape.Arrow4;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).SideImageSize = new System.Drawing.Size(16, 16);
            ((System.Windows.Forms.Control)this.LeftArrowButtonL).Size = new System.Drawing.Size(45, 45);
            ((System.Windows.Forms.Control)this.LeftArrowButtonL).TabIndex = 0;
            ((System.Windows.Forms.Control)this.LeftArrowButtonL).Tag = "LeftArrowL";
            ((System.Windows.Forms.Control)this.LeftArrowButtonL).Text = "";
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.LeftArrowButtonL).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // upArrowBoxL
            // 
            ((System.Windows.Forms.Control)this.upArrowBoxL).Controls.Add((System.Windows.Forms.Control)this.UpArrowButtonL);
            ((System.Windows.Forms.Control)this.upArrowBoxL).Location = new System.Drawing.Point(458, 178);
            ((System.Windows.Forms.Control)this.upArrowBoxL).Name = "upArrowBoxL";
            this.upArrowBoxL.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.upArrowBoxL.ShadowHeight = 10;
            this.upArrowBoxL.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("upArrowBoxL.ShadowOffset")));
            this.upArrowBoxL.ShadowOn = true;
            this.upArrowBoxL.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("upArrowBoxL.ShadowScale")));
            ((System.Windows.Forms.Control)this.upArrowBoxL).Size = new System.Drawing.Size(55, 54);
            ((System.Windows.Forms.Control)this.upArrowBoxL).TabIndex = 136;
            // 
            // UpArrowButtonL
            // 
            ((System.Windows.Forms.Control)this.UpArrowButtonL).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)this.UpArrowButtonL).BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).BorderDoubleSize = true;
            cBlendItems43.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems43.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).ColorClickFillBlend = cBlendItems43;
            cBlendItems44.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems44.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).ColorHoverFillBlend = cBlendItems44;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.UpArrowButtonL).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.UpArrowButtonL).Name = "UpArrowButtonL";
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).Shape = BriraLin.Controls.ButtonBase.eShape.UpArrow3;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).SideImageSize = new System.Drawing.Size(16, 16);
            ((System.Windows.Forms.Control)this.UpArrowButtonL).Size = new System.Drawing.Size(45, 45);
            ((System.Windows.Forms.Control)this.UpArrowButtonL).TabIndex = 0;
            ((System.Windows.Forms.Control)this.UpArrowButtonL).Tag = "UpArrowL";
            ((System.Windows.Forms.Control)this.UpArrowButtonL).Text = "";
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.UpArrowButtonL).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // downArrowBoxL
            // 
            ((System.Windows.Forms.Control)this.downArrowBoxL).Controls.Add((System.Windows.Forms.Control)this.DownArrowButtonL);
            ((System.Windows.Forms.Control)this.downArrowBoxL).Location = new System.Drawing.Point(458, 285);
            ((System.Windows.Forms.Control)this.downArrowBoxL).Name = "downArrowBoxL";
            this.downArrowBoxL.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.downArrowBoxL.ShadowHeight = 10;
            this.downArrowBoxL.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("downArrowBoxL.ShadowOffset")));
            this.downArrowBoxL.ShadowOn = true;
            this.downArrowBoxL.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("downArrowBoxL.ShadowScale")));
            ((System.Windows.Forms.Control)this.downArrowBoxL).Size = new System.Drawing.Size(55, 54);
            ((System.Windows.Forms.Control)this.downArrowBoxL).TabIndex = 137;
            // 
            // DownArrowButtonL
            // 
            ((System.Windows.Forms.Control)this.DownArrowButtonL).BackColor = System.Drawing.Color.Transparent;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).BorderDoubleSize = true;
            cBlendItems45.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems45.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).ColorClickFillBlend = cBlendItems45;
            cBlendItems46.iColor = new System.Drawing.Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems46.iPoint = new float[] { 0F, 1F };
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).ColorHoverFillBlend = cBlendItems46;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).DesignerSelected = false;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).FillTypeAngle = 0F;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).ImageIndex = 0;
            ((System.Windows.Forms.Control)this.DownArrowButtonL).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.DownArrowButtonL).Name = "DownArrowButtonL";
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).Shape = BriraLin.Controls.ButtonBase.eShape.DownArrow3;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).SideImageSize = new System.Drawing.Size(16, 16);
            ((System.Windows.Forms.Control)this.DownArrowButtonL).Size = new System.Drawing.Size(45, 45);
            ((System.Windows.Forms.Control)this.DownArrowButtonL).TabIndex = 0;
            ((System.Windows.Forms.Control)this.DownArrowButtonL).Tag = "DownArrowL";
            ((System.Windows.Forms.Control)this.DownArrowButtonL).Text = "";
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).TextMargin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            ((BriraLin.Controls.ButtonBase)this.DownArrowButtonL).ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // selectedColorsPanelL
            // 
            this.selectedColorsPanelL.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.selectedColorsPanelL.BackColorStart = System.Drawing.SystemColors.Control;
            this.selectedColorsPanelL.BorderAppearance = BriraLin.Common.BorderAppearance.Separator;
            ((System.Windows.Forms.Control)this.selectedColorsPanelL).Controls.Add((System.Windows.Forms.Control)this.currentColorPanelL);
            ((System.Windows.Forms.Control)this.selectedColorsPanelL).Controls.Add((System.Windows.Forms.Control)this.newColorPanelL);
            this.selectedColorsPanelL.Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.selectedColorsPanelL).Location = new System.Drawing.Point(438, 498);
            ((System.Windows.Forms.Control)this.selectedColorsPanelL).Name = "selectedColorsPanelL";
            this.selectedColorsPanelL.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            ((System.Windows.Forms.Control)this.selectedColorsPanelL).Size = new System.Drawing.Size(89, 100);
            ((System.Windows.Forms.Control)this.selectedColorsPanelL).TabIndex = 138;
            // 
            // currentColorPanelL
            // 
            ((System.Windows.Forms.Control)this.currentColorPanelL).BackColor = System.Drawing.Color.White;
            this.currentColorPanelL.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.currentColorPanelL.BackColorStart = System.Drawing.SystemColors.Control;
            this.currentColorPanelL.BorderAppearance = BriraLin.Common.BorderAppearance.BottomThin;
            ((System.Windows.Forms.Control)this.currentColorPanelL).Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentColorPanelL.Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.currentColorPanelL).Location = new System.Drawing.Point(1, 51);
            ((System.Windows.Forms.Control)this.currentColorPanelL).Name = "currentColorPanelL";
            this.currentColorPanelL.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            ((System.Windows.Forms.Control)this.currentColorPanelL).Size = new System.Drawing.Size(87, 48);
            ((System.Windows.Forms.Control)this.currentColorPanelL).TabIndex = 1;
            // 
            // newColorPanelL
            // 
            ((System.Windows.Forms.Control)this.newColorPanelL).BackColor = System.Drawing.Color.Black;
            this.newColorPanelL.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.newColorPanelL.BackColorStart = System.Drawing.SystemColors.Control;
            ((System.Windows.Forms.Control)this.newColorPanelL).Dock = System.Windows.Forms.DockStyle.Top;
            this.newColorPanelL.Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.newColorPanelL).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)this.newColorPanelL).Name = "newColorPanelL";
            ((System.Windows.Forms.Control)this.newColorPanelL).Size = new System.Drawing.Size(87, 50);
            ((System.Windows.Forms.Control)this.newColorPanelL).TabIndex = 0;
            // 
            // infoLabelL
            // 
            ((System.Windows.Forms.Control)this.infoLabelL).BackColor = System.Drawing.Color.WhiteSmoke;
            this.infoLabelL.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.infoLabelL.BackColorStart = System.Drawing.SystemColors.Control;
            ((BriraLin.Controls.ShapeLabel)this.infoLabelL).Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.infoLabelL).ForeColor = System.Drawing.SystemColors.WindowText;
            ((BriraLin.Controls.ShapeLabel)this.infoLabelL).LayoutLocked = false;
            ((System.Windows.Forms.Control)this.infoLabelL).Location = new System.Drawing.Point(76, 498);
            ((System.Windows.Forms.Control)this.infoLabelL).Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            ((System.Windows.Forms.Control)this.infoLabelL).Name = "infoLabelL";
            this.infoLabelL.OuterBorderColor = System.Drawing.Color.Black;
            this.infoLabelL.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            ((System.Windows.Forms.Control)this.infoLabelL).Size = new System.Drawing.Size(315, 48);
            ((System.Windows.Forms.Control)this.infoLabelL).TabIndex = 139;
            ((System.Windows.Forms.Control)this.infoLabelL).Text = "Press F1 or F2, then use keyboard cursor keys to select the color, then press Ent" +
    "er.";
            ((BriraLin.Controls.ShapeLabel)this.infoLabelL).TransparencyLocked = false;
            // 
            // currentColorLabelL
            // 
            this.currentColorLabelL.AutoSize = true;
            this.currentColorLabelL.Location = new System.Drawing.Point(437, 603);
            this.currentColorLabelL.Name = "currentColorLabelL";
            this.currentColorLabelL.Size = new System.Drawing.Size(56, 16);
            this.currentColorLabelL.TabIndex = 140;
            this.currentColorLabelL.Text = "Current";
            // 
            // standardColorsSidePanel
            // 
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            this.standardColorsSidePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.standardColorsSidePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.standardColorsSidePanel.BorderAppearance = BriraLin.Common.BorderAppearance.LeftRightThin;
            this.standardColorsSidePanel.BorderSize = BriraLin.Common.BorderSize.Thin;
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.grayscaleColorsPanel);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.standardColorsPanel);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.standardColorsLabelL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.currentColorLabelL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.infoLabelL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.selectedColorsPanelL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.downArrowBoxL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.upArrowBoxL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.leftArrowBoxL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.rightArrowBoxL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F2ShadowBoxL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F1ShadowBoxL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.newColorLabelL);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Controls.Add((System.Windows.Forms.Control)this.F12ButtonLBox);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Dock = System.Windows.Forms.DockStyle.Left;
            this.standardColorsSidePanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Font = new System.Drawing.Font("Arial", 10F);
            this.standardColorsSidePanel.InnerBorderColor = System.Drawing.Color.Black;
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Name = "standardColorsSidePanel";
            this.standardColorsSidePanel.OuterBorderColor = System.Drawing.Color.Black;
            this.standardColorsSidePanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Size = new System.Drawing.Size(561, 711);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).TabIndex = 1;
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).Tag = "";
            // 
            // grayscaleColorsPanel
            // 
            this.grayscaleColorsPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.grayscaleColorsPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.grayscaleColorsPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Separator;
            this.grayscaleColorsPanel.BorderSize = BriraLin.Common.BorderSize.Thin;
            ((System.Windows.Forms.Control)this.grayscaleColorsPanel).Controls.Add((System.Windows.Forms.Control)this.grayscaleColorHexagon);
            this.grayscaleColorsPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.grayscaleColorsPanel.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            ((System.Windows.Forms.Control)this.grayscaleColorsPanel).Location = new System.Drawing.Point(75, 389);
            ((System.Windows.Forms.Control)this.grayscaleColorsPanel).Name = "grayscaleColorsPanel";
            this.grayscaleColorsPanel.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            this.grayscaleColorsPanel.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            ((System.Windows.Forms.Control)this.grayscaleColorsPanel).Size = new System.Drawing.Size(335, 90);
            ((System.Windows.Forms.Control)this.grayscaleColorsPanel).TabIndex = 143;
            // 
            // grayscaleColorHexagon
            // 
            ((System.Windows.Forms.Control)this.grayscaleColorHexagon).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.grayscaleColorHexagon).Location = new System.Drawing.Point(4, 4);
            ((System.Windows.Forms.Control)this.grayscaleColorHexagon).Name = "grayscaleColorHexagon";
            this.grayscaleColorHexagon.SelectedColor = System.Drawing.Color.Empty;
            this.grayscaleColorHexagon.ShowStandardColors = false;
            ((System.Windows.Forms.Control)this.grayscaleColorHexagon).Size = new System.Drawing.Size(327, 82);
            ((System.Windows.Forms.Control)this.grayscaleColorHexagon).TabIndex = 145;
            this.grayscaleColorHexagon.ColorChanged += new JalviLio.WinForms.UI.ColorPicker.ColorHexagon.ColorChangedEventHandler(this.grayscaleColorHexagon_ColorChanged);
            // 
            // standardColorsPanel
            // 
            ((System.Windows.Forms.Panel)this.standardColorsPanel).AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.standardColorsPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.standardColorsPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.standardColorsPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Separator;
            this.standardColorsPanel.BorderSize = BriraLin.Common.BorderSize.Thin;
            ((System.Windows.Forms.Control)this.standardColorsPanel).Controls.Add((System.Windows.Forms.Control)this.standardColorsHexagon);
            this.standardColorsPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.standardColorsPanel.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            ((System.Windows.Forms.Control)this.standardColorsPanel).Location = new System.Drawing.Point(75, 87);
            ((System.Windows.Forms.Control)this.standardColorsPanel).Name = "standardColorsPanel";
            this.standardColorsPanel.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            this.standardColorsPanel.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            ((System.Windows.Forms.Control)this.standardColorsPanel).Size = new System.Drawing.Size(335, 300);
            ((System.Windows.Forms.Control)this.standardColorsPanel).TabIndex = 142;
            // 
            // standardColorsHexagon
            // 
            ((System.Windows.Forms.Control)this.standardColorsHexagon).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.standardColorsHexagon).Location = new System.Drawing.Point(4, 4);
            ((System.Windows.Forms.Control)this.standardColorsHexagon).Name = "standardColorsHexagon";
            this.standardColorsHexagon.SelectedColor = System.Drawing.Color.Empty;
            this.standardColorsHexagon.ShowGradientColors = false;
            ((System.Windows.Forms.Control)this.standardColorsHexagon).Size = new System.Drawing.Size(327, 292);
            ((System.Windows.Forms.Control)this.standardColorsHexagon).TabIndex = 144;
            this.standardColorsHexagon.ColorChanged += new JalviLio.WinForms.UI.ColorPicker.ColorHexagon.ColorChangedEventHandler(this.standardColorsHexagon_ColorChanged);
            // 
            // standardColorsLabelL
            // 
            ((System.Windows.Forms.Control)this.standardColorsLabelL).BackColor = System.Drawing.Color.WhiteSmoke;
            this.standardColorsLabelL.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.standardColorsLabelL.BackColorStart = System.Drawing.SystemColors.Control;
            ((BriraLin.Controls.ShapeLabel)this.standardColorsLabelL).Fill.Style = BriraLin.Common.FillStyle.Solid;
            ((System.Windows.Forms.Control)this.standardColorsLabelL).ForeColor = System.Drawing.SystemColors.WindowText;
            ((BriraLin.Controls.ShapeLabel)this.standardColorsLabelL).LayoutLocked = false;
            ((System.Windows.Forms.Control)this.standardColorsLabelL).Location = new System.Drawing.Point(75, 19);
            ((System.Windows.Forms.Control)this.standardColorsLabelL).Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            ((System.Windows.Forms.Control)this.standardColorsLabelL).Name = "standardColorsLabelL";
            this.standardColorsLabelL.OuterBorderColor = System.Drawing.Color.Black;
            this.standardColorsLabelL.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            ((System.Windows.Forms.Control)this.standardColorsLabelL).Size = new System.Drawing.Size(461, 33);
            ((System.Windows.Forms.Control)this.standardColorsLabelL).TabIndex = 141;
            ((System.Windows.Forms.Control)this.standardColorsLabelL).Text = "Standard colors:";
            ((System.Windows.Forms.Label)this.standardColorsLabelL).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ((BriraLin.Controls.ShapeLabel)this.standardColorsLabelL).TransparencyLocked = false;
            // 
            // MoreColorsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CaptionText = "More Colors";
            this.ClientSize = new System.Drawing.Size(1160, 760);
            this.Name = "MoreColorsDialog";
            this.Text = "More Colors";
            this.Load += new System.EventHandler(this.WordPrintDialog_Load);
            this.Shown += new System.EventHandler(this.WordPrintDialog_Shown);
            ((System.Windows.Forms.Control)this.BackPanel).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.customColorsSidePanel).PerformLayout();
            ((System.Windows.Forms.Control)this.lightnessPanel).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.paddingPanel).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F4ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F3ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F10ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F9ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.selectedColorsPanelR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.customColorPanel).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorsWheelLabelR)).EndInit();
            ((System.Windows.Forms.Control)this.downArrowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.upArrowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.leftArrowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.rightArrowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F2ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F1ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F8ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F7ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F6ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F5ShadowBoxR).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.ESCButtonRBox).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.EnterButtonBox).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F12ButtonLBox).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F1ShadowBoxL).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.F2ShadowBoxL).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.rightArrowBoxL).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.leftArrowBoxL).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.upArrowBoxL).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.downArrowBoxL).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.selectedColorsPanelL).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoLabelL)).EndInit();
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.standardColorsSidePanel).PerformLayout();
            ((System.Windows.Forms.Control)this.grayscaleColorsPanel).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.standardColorsPanel).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.standardColorsLabelL)).EndInit();
            this.ResumeLayout(false);

		}
    }
}
