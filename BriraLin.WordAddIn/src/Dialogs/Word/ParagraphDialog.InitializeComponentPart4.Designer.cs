using BriraLin.Common;
using BriraLin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word;

internal partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView, global::BriraLin.MVP.IView<ParagraphModel>, global::BriraLin.MVP.IView
{
	private void InitializeComponentPart4()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ParagraphDialog));
		cBlendItems colorClickFillBlend = new cBlendItems();
		cBlendItems colorHoverFillBlend = new cBlendItems();
		cBlendItems colorClickFillBlend2 = new cBlendItems();
		cBlendItems colorHoverFillBlend2 = new cBlendItems();
		cBlendItems colorClickFillBlend3 = new cBlendItems();
		cBlendItems colorHoverFillBlend3 = new cBlendItems();
		cBlendItems colorClickFillBlend4 = new cBlendItems();
		cBlendItems colorHoverFillBlend4 = new cBlendItems();
		cBlendItems colorClickFillBlend5 = new cBlendItems();
		cBlendItems colorHoverFillBlend5 = new cBlendItems();
		cBlendItems colorClickFillBlend6 = new cBlendItems();
		cBlendItems colorHoverFillBlend6 = new cBlendItems();
		cBlendItems colorClickFillBlend7 = new cBlendItems();
		cBlendItems colorHoverFillBlend7 = new cBlendItems();
		cBlendItems colorClickFillBlend8 = new cBlendItems();
		cBlendItems colorHoverFillBlend8 = new cBlendItems();
		cBlendItems colorClickFillBlend9 = new cBlendItems();
		cBlendItems colorHoverFillBlend9 = new cBlendItems();
		cBlendItems colorClickFillBlend10 = new cBlendItems();
		cBlendItems colorHoverFillBlend10 = new cBlendItems();
		cBlendItems colorClickFillBlend11 = new cBlendItems();
		cBlendItems colorHoverFillBlend11 = new cBlendItems();
		F1WidowOrphanBox.Location = new Point(185, 126);
		F1WidowOrphanBox.Name = "F1WidowOrphanBox";
		F1WidowOrphanBox.ShadowColor = Color.FromArgb(32, 32, 32);
		F1WidowOrphanBox.ShadowHeight = 10;
		F1WidowOrphanBox.ShadowOffset = (PointF)resources.GetObject("F1WidowOrphanBox.ShadowOffset");
		F1WidowOrphanBox.ShadowOn = true;
		F1WidowOrphanBox.ShadowScale = (PointF)resources.GetObject("F1WidowOrphanBox.ShadowScale");
		F1WidowOrphanBox.Size = new Size(231, 49);
		F1WidowOrphanBox.TabIndex = 199;
		F1WidowOrphanButton.BorderDoubleSize = true;
		colorClickFillBlend.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend.iPoint = new float[2] { 0f, 1f };
		F1WidowOrphanButton.ColorClickFillBlend = colorClickFillBlend;
		colorHoverFillBlend.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend.iPoint = new float[2] { 0f, 1f };
		F1WidowOrphanButton.ColorHoverFillBlend = colorHoverFillBlend;
		F1WidowOrphanButton.DesignerSelected = false;
		F1WidowOrphanButton.FillTypeAngle = 0f;
		F1WidowOrphanButton.ImageIndex = 0;
		F1WidowOrphanButton.Location = new Point(3, 1);
		F1WidowOrphanButton.Name = "F1WidowOrphanButton";
		F1WidowOrphanButton.Size = new Size(215, 40);
		F1WidowOrphanButton.TabIndex = 29;
		F1WidowOrphanButton.Tag = "F1WidowOrphan";
		F1WidowOrphanButton.Text = "F1 Widow/Orphan control";
		F1WidowOrphanButton.TextAlign = ContentAlignment.MiddleLeft;
		F1WidowOrphanButton.TextMargin = new Padding(10, 2, 2, 2);
		F1WidowOrphanButton.ClickButtonArea += SharpButtonClick;
		tightWrapPanel.BackColor = SystemColors.Control;
		tightWrapPanel.BackColorEnd = SystemColors.ControlDark;
		tightWrapPanel.BackColorStart = SystemColors.Control;
		tightWrapPanel.BorderAppearance = BorderAppearance.Button3D;
		tightWrapPanel.Controls.Add(tightWrapPanel5);
		tightWrapPanel.Controls.Add(tightWrapPanel4);
		tightWrapPanel.Controls.Add(tightWrapPanel3);
		tightWrapPanel.Controls.Add(tightWrapPanel2);
		tightWrapPanel.Controls.Add(tightWrapPanel1);
		tightWrapPanel.Fill.Style = FillStyle.Gradient;
		tightWrapPanel.Location = new Point(935, 188);
		tightWrapPanel.Margin = new Padding(6);
		tightWrapPanel.Name = "tightWrapPanel";
		tightWrapPanel.Padding = new Padding(0);
		tightWrapPanel.Size = new Size(150, 152);
		tightWrapPanel.TabIndex = 212;
		tightWrapPanel5.BackColorEnd = SystemColors.ControlDark;
		tightWrapPanel5.BackColorStart = SystemColors.Control;
		tightWrapPanel5.Controls.Add(tightWrapLabel5);
		tightWrapPanel5.Dock = DockStyle.Fill;
		tightWrapPanel5.Fill.Style = FillStyle.Gradient;
		tightWrapPanel5.Location = new Point(1, 121);
		tightWrapPanel5.Margin = new Padding(6);
		tightWrapPanel5.Name = "tightWrapPanel5";
		tightWrapPanel5.Size = new Size(148, 30);
		tightWrapPanel5.TabIndex = 4;
		tightWrapLabel5.BackColorEnd = SystemColors.ControlDark;
		tightWrapLabel5.BackColorStart = SystemColors.Control;
		tightWrapLabel5.Dock = DockStyle.Fill;
		tightWrapLabel5.Fill.Style = FillStyle.Gradient;
		tightWrapLabel5.ForeColor = SystemColors.WindowText;
		tightWrapLabel5.LayoutLocked = false;
		tightWrapLabel5.Location = new Point(0, 0);
		tightWrapLabel5.Margin = new Padding(6, 0, 6, 0);
		tightWrapLabel5.Name = "tightWrapLabel5";
		tightWrapLabel5.Size = new Size(148, 30);
		tightWrapLabel5.TabIndex = 4;
		tightWrapLabel5.Tag = "4";
		tightWrapLabel5.Text = "Last Line Only";
		tightWrapLabel5.TextAlign = ContentAlignment.MiddleCenter;
		tightWrapLabel5.TransparencyLocked = false;
		tightWrapLabel5.Click += new EventHandler(TightWrapClick);
		tightWrapPanel4.BackColorEnd = SystemColors.ControlDark;
		tightWrapPanel4.BackColorStart = SystemColors.Control;
		tightWrapPanel4.BorderAppearance = BorderAppearance.Rectangle;
		tightWrapPanel4.Controls.Add(tightWrapLabel4);
		tightWrapPanel4.Dock = DockStyle.Top;
		tightWrapPanel4.Fill.Style = FillStyle.Gradient;
		tightWrapPanel4.Location = new Point(1, 91);
		tightWrapPanel4.Margin = new Padding(6);
		tightWrapPanel4.Name = "tightWrapPanel4";
		tightWrapPanel4.Padding = new Padding(0);
		tightWrapPanel4.Size = new Size(148, 30);
		tightWrapPanel4.TabIndex = 3;
		tightWrapLabel4.BackColorEnd = SystemColors.ControlDark;
		tightWrapLabel4.BackColorStart = SystemColors.Control;
		tightWrapLabel4.Dock = DockStyle.Fill;
		tightWrapLabel4.Fill.Style = FillStyle.Gradient;
		tightWrapLabel4.ForeColor = SystemColors.WindowText;
		tightWrapLabel4.LayoutLocked = false;
		tightWrapLabel4.Location = new Point(0, 0);
		tightWrapLabel4.Margin = new Padding(6, 0, 6, 0);
		tightWrapLabel4.Name = "tightWrapLabel4";
		tightWrapLabel4.Size = new Size(148, 29);
		tightWrapLabel4.TabIndex = 3;
		tightWrapLabel4.Tag = "3";
		tightWrapLabel4.Text = "First Line Only";
		tightWrapLabel4.TextAlign = ContentAlignment.MiddleCenter;
		tightWrapLabel4.TransparencyLocked = false;
		tightWrapLabel4.Click += new EventHandler(TightWrapClick);
		tightWrapPanel3.BackColorEnd = SystemColors.ControlDark;
		tightWrapPanel3.BackColorStart = SystemColors.Control;
		tightWrapPanel3.BorderAppearance = BorderAppearance.Rectangle;
		tightWrapPanel3.Controls.Add(tightWrapLabel3);
		tightWrapPanel3.Dock = DockStyle.Top;
		tightWrapPanel3.Fill.Style = FillStyle.Gradient;
		tightWrapPanel3.Location = new Point(1, 61);
		tightWrapPanel3.Margin = new Padding(6);
		tightWrapPanel3.Name = "tightWrapPanel3";
		tightWrapPanel3.Padding = new Padding(0);
		tightWrapPanel3.Size = new Size(148, 30);
		tightWrapPanel3.TabIndex = 2;
		tightWrapLabel3.BackColorEnd = SystemColors.ControlDark;
		tightWrapLabel3.BackColorStart = SystemColors.Control;
		tightWrapLabel3.Dock = DockStyle.Fill;
		tightWrapLabel3.Fill.Style = FillStyle.Gradient;
		tightWrapLabel3.ForeColor = SystemColors.WindowText;
		tightWrapLabel3.LayoutLocked = false;
		tightWrapLabel3.Location = new Point(0, 0);
		tightWrapLabel3.Margin = new Padding(6, 0, 6, 0);
		tightWrapLabel3.Name = "tightWrapLabel3";
		tightWrapLabel3.Size = new Size(148, 29);
		tightWrapLabel3.TabIndex = 2;
		tightWrapLabel3.Tag = "2";
		tightWrapLabel3.Text = "First and Last Lines";
		tightWrapLabel3.TextAlign = ContentAlignment.MiddleCenter;
		tightWrapLabel3.TransparencyLocked = false;
		tightWrapLabel3.Click += new EventHandler(TightWrapClick);
		tightWrapPanel2.BackColorEnd = SystemColors.ControlDark;
		tightWrapPanel2.BackColorStart = SystemColors.Control;
		tightWrapPanel2.BorderAppearance = BorderAppearance.Rectangle;
		tightWrapPanel2.Controls.Add(tightWrapLabel2);
		tightWrapPanel2.Dock = DockStyle.Top;
		tightWrapPanel2.Fill.Style = FillStyle.Gradient;
		tightWrapPanel2.Location = new Point(1, 31);
		tightWrapPanel2.Margin = new Padding(6);
		tightWrapPanel2.Name = "tightWrapPanel2";
		tightWrapPanel2.Padding = new Padding(0);
		tightWrapPanel2.Size = new Size(148, 30);
		tightWrapPanel2.TabIndex = 1;
		tightWrapLabel2.BackColorEnd = SystemColors.ControlDark;
		tightWrapLabel2.BackColorStart = SystemColors.Control;
		tightWrapLabel2.Dock = DockStyle.Fill;
		tightWrapLabel2.Fill.Style = FillStyle.Gradient;
		tightWrapLabel2.ForeColor = SystemColors.WindowText;
		tightWrapLabel2.LayoutLocked = false;
		tightWrapLabel2.Location = new Point(0, 0);
		tightWrapLabel2.Margin = new Padding(6, 0, 6, 0);
		tightWrapLabel2.Name = "tightWrapLabel2";
		tightWrapLabel2.Size = new Size(148, 29);
		tightWrapLabel2.TabIndex = 1;
		tightWrapLabel2.Tag = "1";
		tightWrapLabel2.Text = "All";
		tightWrapLabel2.TextAlign = ContentAlignment.MiddleCenter;
		tightWrapLabel2.TransparencyLocked = false;
		tightWrapLabel2.Click += new EventHandler(TightWrapClick);
		tightWrapPanel1.BackColorEnd = SystemColors.ControlDark;
		tightWrapPanel1.BackColorStart = SystemColors.Control;
		tightWrapPanel1.BorderAppearance = BorderAppearance.Rectangle;
		tightWrapPanel1.Controls.Add(tightWrapLabel1);
		tightWrapPanel1.Dock = DockStyle.Top;
		tightWrapPanel1.Fill.Style = FillStyle.Gradient;
		tightWrapPanel1.Location = new Point(1, 1);
		tightWrapPanel1.Margin = new Padding(6);
		tightWrapPanel1.Name = "tightWrapPanel1";
		tightWrapPanel1.Padding = new Padding(0);
		tightWrapPanel1.Size = new Size(148, 30);
		tightWrapPanel1.TabIndex = 0;
		tightWrapLabel1.BackColorEnd = SystemColors.ControlDark;
		tightWrapLabel1.BackColorStart = SystemColors.Control;
		tightWrapLabel1.Dock = DockStyle.Fill;
		tightWrapLabel1.Fill.Style = FillStyle.Gradient;
		tightWrapLabel1.ForeColor = SystemColors.WindowText;
		tightWrapLabel1.LayoutLocked = false;
		tightWrapLabel1.Location = new Point(0, 0);
		tightWrapLabel1.Margin = new Padding(6, 0, 6, 0);
		tightWrapLabel1.Name = "tightWrapLabel1";
		tightWrapLabel1.Size = new Size(148, 29);
		tightWrapLabel1.TabIndex = 0;
		tightWrapLabel1.Tag = "0";
		tightWrapLabel1.Text = "None";
		tightWrapLabel1.TextAlign = ContentAlignment.MiddleCenter;
		tightWrapLabel1.TransparencyLocked = false;
		tightWrapLabel1.Click += new EventHandler(TightWrapClick);
		F7TightWrapBox.Controls.Add(F7TightWrapButton);
		F7TightWrapBox.Location = new Point(912, 92);
		F7TightWrapBox.Margin = new Padding(6);
		F7TightWrapBox.Name = "F7TightWrapBox";
		F7TightWrapBox.ShadowColor = Color.FromArgb(32, 32, 32);
		F7TightWrapBox.ShadowHeight = 10;
		F7TightWrapBox.ShadowOffset = (PointF)resources.GetObject("F7TightWrapBox.ShadowOffset");
		F7TightWrapBox.ShadowOn = true;
		F7TightWrapBox.ShadowScale = (PointF)resources.GetObject("F7TightWrapBox.ShadowScale");
		F7TightWrapBox.Size = new Size(187, 95);
		F7TightWrapBox.TabIndex = 211;
		F7TightWrapBox.OnBeforePaint += new BriraLin.Controls.BeforePaint_EventHandler(F7TightWrapBox_OnBeforePaint);
		F7TightWrapButton.BackColor = Color.Transparent;
		F7TightWrapButton.BorderDoubleSize = true;
		colorClickFillBlend2.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend2.iPoint = new float[2] { 0f, 1f };
		F7TightWrapButton.ColorClickFillBlend = colorClickFillBlend2;
		colorHoverFillBlend2.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend2.iPoint = new float[2] { 0f, 1f };
		F7TightWrapButton.ColorHoverFillBlend = colorHoverFillBlend2;
		F7TightWrapButton.DesignerSelected = false;
		F7TightWrapButton.FillTypeAngle = 0f;
		F7TightWrapButton.ImageIndex = 0;
		F7TightWrapButton.Location = new Point(23, 33);
		F7TightWrapButton.Margin = new Padding(6);
		F7TightWrapButton.Name = "F7TightWrapButton";
		F7TightWrapButton.Size = new Size(150, 40);
		F7TightWrapButton.TabIndex = 0;
		F7TightWrapButton.Tag = "F7TightWrap";
		F7TightWrapButton.Text = "F7 Tight wrap";
		F7TightWrapButton.TextMargin = new Padding(3);
		F7TightWrapButton.ClickButtonArea += SharpButtonClick;
		F6DontHyphenateCheck.Location = new Point(509, 196);
		F6DontHyphenateCheck.Name = "F6DontHyphenateCheck";
		F6DontHyphenateCheck.Size = new Size(31, 31);
		F6DontHyphenateCheck.TabIndex = 210;
		F6DontHyphenateCheck.Tag = "F6DontHyphenate";
		F6DontHyphenateCheck.UseVisualStyleBackColor = false;
		F6DontHyphenateCheck.CheckStateChanged += LinePageBreaksChecks_CheckStateChanged;
		F6DontHyphenateBox.Controls.Add(F6DontHyphenateButton);
		F6DontHyphenateBox.Location = new Point(549, 190);
		F6DontHyphenateBox.Name = "F6DontHyphenateBox";
		F6DontHyphenateBox.ShadowColor = Color.FromArgb(32, 32, 32);
		F6DontHyphenateBox.ShadowHeight = 10;
		F6DontHyphenateBox.ShadowOffset = (PointF)resources.GetObject("F6DontHyphenateBox.ShadowOffset");
		F6DontHyphenateBox.ShadowOn = true;
		F6DontHyphenateBox.ShadowScale = (PointF)resources.GetObject("F6DontHyphenateBox.ShadowScale");
		F6DontHyphenateBox.Size = new Size(231, 49);
		F6DontHyphenateBox.TabIndex = 209;
		F6DontHyphenateButton.BorderDoubleSize = true;
		colorClickFillBlend3.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend3.iPoint = new float[2] { 0f, 1f };
		F6DontHyphenateButton.ColorClickFillBlend = colorClickFillBlend3;
		colorHoverFillBlend3.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend3.iPoint = new float[2] { 0f, 1f };
		F6DontHyphenateButton.ColorHoverFillBlend = colorHoverFillBlend3;
		F6DontHyphenateButton.DesignerSelected = false;
		F6DontHyphenateButton.FillTypeAngle = 0f;
		F6DontHyphenateButton.ImageIndex = 0;
		F6DontHyphenateButton.Location = new Point(3, 1);
		F6DontHyphenateButton.Name = "F6DontHyphenateButton";
		F6DontHyphenateButton.Size = new Size(215, 40);
		F6DontHyphenateButton.TabIndex = 29;
		F6DontHyphenateButton.Tag = "F6DontHyphenate";
		F6DontHyphenateButton.Text = "F6 Don't hyphenate";
		F6DontHyphenateButton.TextAlign = ContentAlignment.MiddleLeft;
		F6DontHyphenateButton.TextMargin = new Padding(10, 2, 2, 2);
		F6DontHyphenateButton.ClickButtonArea += SharpButtonClick;
		F5SuppressNumbersCheck.Location = new Point(509, 132);
		F5SuppressNumbersCheck.Name = "F5SuppressNumbersCheck";
		F5SuppressNumbersCheck.Size = new Size(31, 31);
		F5SuppressNumbersCheck.TabIndex = 208;
		F5SuppressNumbersCheck.Tag = "F5SuppressNumbers";
		F5SuppressNumbersCheck.UseVisualStyleBackColor = false;
		F5SuppressNumbersCheck.CheckStateChanged += LinePageBreaksChecks_CheckStateChanged;
		F5SuppressNumbersBox.Controls.Add(F5SuppressNumbersButton);
		F5SuppressNumbersBox.Location = new Point(549, 126);
		F5SuppressNumbersBox.Name = "F5SuppressNumbersBox";
		F5SuppressNumbersBox.ShadowColor = Color.FromArgb(32, 32, 32);
		F5SuppressNumbersBox.ShadowHeight = 10;
		F5SuppressNumbersBox.ShadowOffset = (PointF)resources.GetObject("F5SuppressNumbersBox.ShadowOffset");
		F5SuppressNumbersBox.ShadowOn = true;
		F5SuppressNumbersBox.ShadowScale = (PointF)resources.GetObject("F5SuppressNumbersBox.ShadowScale");
		F5SuppressNumbersBox.Size = new Size(231, 49);
		F5SuppressNumbersBox.TabIndex = 207;
		F5SuppressNumbersButton.BorderDoubleSize = true;
		colorClickFillBlend4.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend4.iPoint = new float[2] { 0f, 1f };
		F5SuppressNumbersButton.ColorClickFillBlend = colorClickFillBlend4;
		colorHoverFillBlend4.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend4.iPoint = new float[2] { 0f, 1f };
		F5SuppressNumbersButton.ColorHoverFillBlend = colorHoverFillBlend4;
		F5SuppressNumbersButton.DesignerSelected = false;
		F5SuppressNumbersButton.FillTypeAngle = 0f;
		F5SuppressNumbersButton.ImageIndex = 0;
		F5SuppressNumbersButton.Location = new Point(3, 1);
		F5SuppressNumbersButton.Name = "F5SuppressNumbersButton";
		F5SuppressNumbersButton.Size = new Size(215, 40);
		F5SuppressNumbersButton.TabIndex = 29;
		F5SuppressNumbersButton.Tag = "F5SuppressNumbers";
		F5SuppressNumbersButton.Text = "F5 Suppress line numbers";
		F5SuppressNumbersButton.TextAlign = ContentAlignment.MiddleLeft;
		F5SuppressNumbersButton.TextMargin = new Padding(10, 2, 2, 2);
		F5SuppressNumbersButton.ClickButtonArea += SharpButtonClick;
		textboxHeader.BackColor = Color.WhiteSmoke;
		textboxHeader.BackColorEnd = SystemColors.ControlDark;
		textboxHeader.BackColorStart = SystemColors.Control;
		textboxHeader.Fill.Style = FillStyle.Gradient;
		textboxHeader.ForeColor = SystemColors.WindowText;
		textboxHeader.LayoutLocked = false;
		textboxHeader.Location = new Point(852, 48);
		textboxHeader.Margin = new Padding(6, 0, 6, 0);
		textboxHeader.Name = "textboxHeader";
		textboxHeader.OuterBorderColor = Color.Black;
		textboxHeader.Padding = new Padding(0);
		textboxHeader.ShowBorder = true;
		textboxHeader.Size = new Size(300, 38);
		textboxHeader.TabIndex = 179;
		textboxHeader.Text = "Textbox options";
		textboxHeader.TextAlign = ContentAlignment.MiddleCenter;
		textboxHeader.TransparencyLocked = false;
		formatingHeader.BackColor = Color.WhiteSmoke;
		formatingHeader.BackColorEnd = SystemColors.ControlDark;
		formatingHeader.BackColorStart = SystemColors.Control;
		formatingHeader.Fill.Style = FillStyle.Gradient;
		formatingHeader.ForeColor = SystemColors.WindowText;
		formatingHeader.LayoutLocked = false;
		formatingHeader.Location = new Point(491, 48);
		formatingHeader.Margin = new Padding(6, 0, 6, 0);
		formatingHeader.Name = "formatingHeader";
		formatingHeader.OuterBorderColor = Color.Black;
		formatingHeader.Padding = new Padding(0);
		formatingHeader.ShowBorder = true;
		formatingHeader.Size = new Size(300, 38);
		formatingHeader.TabIndex = 178;
		formatingHeader.Text = "Formatting exceptions";
		formatingHeader.TextAlign = ContentAlignment.MiddleCenter;
		formatingHeader.TransparencyLocked = false;
		indentationLinesHeader.BackColor = Color.WhiteSmoke;
		indentationLinesHeader.BackColorEnd = SystemColors.ControlDark;
		indentationLinesHeader.BackColorStart = SystemColors.Control;
		indentationLinesHeader.Fill.Style = FillStyle.Gradient;
		indentationLinesHeader.ForeColor = SystemColors.WindowText;
		indentationLinesHeader.LayoutLocked = false;
		indentationLinesHeader.Location = new Point(129, 48);
		indentationLinesHeader.Margin = new Padding(6, 0, 6, 0);
		indentationLinesHeader.Name = "indentationLinesHeader";
		indentationLinesHeader.OuterBorderColor = Color.Black;
		indentationLinesHeader.Padding = new Padding(0);
		indentationLinesHeader.ShowBorder = true;
		indentationLinesHeader.Size = new Size(300, 38);
		indentationLinesHeader.TabIndex = 177;
		indentationLinesHeader.Text = "Indentation";
		indentationLinesHeader.TextAlign = ContentAlignment.MiddleCenter;
		indentationLinesHeader.TransparencyLocked = false;
		CharacterSpacingF12Box.Controls.Add(LinePageBreaksF12Button);
		CharacterSpacingF12Box.Location = new Point(1177, 335);
		CharacterSpacingF12Box.Margin = new Padding(6);
		CharacterSpacingF12Box.Name = "CharacterSpacingF12Box";
		CharacterSpacingF12Box.ShadowColor = Color.FromArgb(32, 32, 32);
		CharacterSpacingF12Box.ShadowHeight = 10;
		CharacterSpacingF12Box.ShadowOffset = (PointF)resources.GetObject("CharacterSpacingF12Box.ShadowOffset");
		CharacterSpacingF12Box.ShadowOn = true;
		CharacterSpacingF12Box.ShadowScale = (PointF)resources.GetObject("CharacterSpacingF12Box.ShadowScale");
		CharacterSpacingF12Box.Size = new Size(64, 61);
		CharacterSpacingF12Box.TabIndex = 68;
		LinePageBreaksF12Button.BackColor = Color.Transparent;
		LinePageBreaksF12Button.BorderDoubleSize = true;
		colorClickFillBlend5.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend5.iPoint = new float[2] { 0f, 1f };
		LinePageBreaksF12Button.ColorClickFillBlend = colorClickFillBlend5;
		colorHoverFillBlend5.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend5.iPoint = new float[2] { 0f, 1f };
		LinePageBreaksF12Button.ColorHoverFillBlend = colorHoverFillBlend5;
		LinePageBreaksF12Button.DesignerSelected = false;
		LinePageBreaksF12Button.FillTypeAngle = 0f;
		LinePageBreaksF12Button.ImageIndex = 0;
		LinePageBreaksF12Button.Location = new Point(1, 1);
		LinePageBreaksF12Button.Margin = new Padding(6);
		LinePageBreaksF12Button.Name = "LinePageBreaksF12Button";
		LinePageBreaksF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.TopRight;
		LinePageBreaksF12Button.Size = new Size(50, 50);
		LinePageBreaksF12Button.TabIndex = 0;
		LinePageBreaksF12Button.Tag = "LinePageBreaksF12";
		LinePageBreaksF12Button.Text = "F12";
		LinePageBreaksF12Button.TextAlign = ContentAlignment.TopCenter;
		LinePageBreaksF12Button.TextMargin = new Padding(3, 10, 1, 3);
		LinePageBreaksF12Button.ClickButtonArea += SharpButtonClick;
		CharacterSpacingESCBox.Controls.Add(LinePageBreaksESCButton);
		CharacterSpacingESCBox.Location = new Point(14, 8);
		CharacterSpacingESCBox.Margin = new Padding(6);
		CharacterSpacingESCBox.Name = "CharacterSpacingESCBox";
		CharacterSpacingESCBox.ShadowColor = Color.FromArgb(32, 32, 32);
		CharacterSpacingESCBox.ShadowHeight = 10;
		CharacterSpacingESCBox.ShadowOffset = (PointF)resources.GetObject("CharacterSpacingESCBox.ShadowOffset");
		CharacterSpacingESCBox.ShadowOn = true;
		CharacterSpacingESCBox.ShadowScale = (PointF)resources.GetObject("CharacterSpacingESCBox.ShadowScale");
		CharacterSpacingESCBox.Size = new Size(64, 62);
		CharacterSpacingESCBox.TabIndex = 67;
		LinePageBreaksESCButton.BackColor = Color.Transparent;
		LinePageBreaksESCButton.BorderDoubleSize = true;
		colorClickFillBlend6.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend6.iPoint = new float[2] { 0f, 1f };
		LinePageBreaksESCButton.ColorClickFillBlend = colorClickFillBlend6;
		colorHoverFillBlend6.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend6.iPoint = new float[2] { 0f, 1f };
		LinePageBreaksESCButton.ColorHoverFillBlend = colorHoverFillBlend6;
		LinePageBreaksESCButton.DesignerSelected = false;
		LinePageBreaksESCButton.FillTypeAngle = 0f;
		LinePageBreaksESCButton.ImageIndex = 0;
		LinePageBreaksESCButton.Location = new Point(1, 1);
		LinePageBreaksESCButton.Margin = new Padding(6);
		LinePageBreaksESCButton.Name = "LinePageBreaksESCButton";
		LinePageBreaksESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.BottomRight;
		LinePageBreaksESCButton.Size = new Size(50, 50);
		LinePageBreaksESCButton.TabIndex = 0;
		LinePageBreaksESCButton.Tag = "LinePageBreaksESC";
		LinePageBreaksESCButton.Text = "ESC";
		LinePageBreaksESCButton.TextAlign = ContentAlignment.BottomCenter;
		LinePageBreaksESCButton.TextMargin = new Padding(3, 3, 1, 10);
		LinePageBreaksESCButton.ClickButtonArea += SharpButtonClick;
		bulletsNumberingTab.AnimationHeightInterval = 30;
		bulletsNumberingTab.BackColor = Color.LightGray;
		bulletsNumberingTab.BorderAppearance = BorderAppearance.Button3D;
		bulletsNumberingTab.BorderSize = BorderSize.Thin;
		bulletsNumberingTab.Controls.Add(bulletsNumberingBackPanel);
		bulletsNumberingTab.ExpandedHeight = 450;
		bulletsNumberingTab.LayoutLocked = false;
		bulletsNumberingTab.Location = new Point(6, 171);
		bulletsNumberingTab.Margin = new Padding(6);
		bulletsNumberingTab.Name = "bulletsNumberingTab";
		bulletsNumberingTab.OuterBorderColor = Color.White;
		bulletsNumberingTab.Padding = new Padding(0);
		bulletsNumberingTab.Size = new Size(1251, 43);
		bulletsNumberingTab.TabIndex = 1;
		bulletsNumberingTab.Tag = "BulletsNumbering";
		bulletsNumberingTab.Text = "Bullets and Numbering";
		bulletsNumberingTab.TransparencyLocked = false;
		bulletsNumberingTab.UseAnimation = false;
		bulletsNumberingTab.ExpandCollapse += new EventHandler<ExpandCollapseEventArgs>(ExpandCollapseHandler);
		bulletsNumberingTab.BeforeExpandCollapse += new EventHandler<BeforeExpandCollapseEventArgs>(BeforeExpandCollapseHandler);
		bulletsNumberingTab.AnimationStarted += new EventHandler(AnimationStartedHandler);
		bulletsNumberingTab.AnimationStopped += new EventHandler(AnimationStoppedHandler);
		bulletsNumberingTab.AnimationProgress += new EventHandler<AnimationProgressEventArgs>(AnimationProgressHandler);
		bulletsNumberingTab.Layout += new LayoutEventHandler(bulletsNumberingTab_Layout);
		bulletsNumberingTab.Resize += new EventHandler(bulletsNumberingTab_Resize);
		bulletsNumberingBackPanel.BackColorEnd = SystemColors.ControlDark;
		bulletsNumberingBackPanel.BackColorStart = SystemColors.Control;
		bulletsNumberingBackPanel.Controls.Add(F10SortTextBox);
		bulletsNumberingBackPanel.Controls.Add(shadowBox6);
		bulletsNumberingBackPanel.Controls.Add(shadowBox5);
		bulletsNumberingBackPanel.Controls.Add(shadowBox4);
		bulletsNumberingBackPanel.Controls.Add(shadowBox2);
		bulletsNumberingBackPanel.Controls.Add(shadowBox27);
		bulletsNumberingBackPanel.Controls.Add(shadowBox26);
		bulletsNumberingBackPanel.Controls.Add(shadowBox25);
		bulletsNumberingBackPanel.Controls.Add(shadowBox24);
		bulletsNumberingBackPanel.Controls.Add(shadowBox23);
		bulletsNumberingBackPanel.Controls.Add(openTypeFeaturesESCBox);
		bulletsNumberingBackPanel.Fill.Style = FillStyle.Gradient;
		bulletsNumberingBackPanel.ForeColor = Color.FromArgb(0, 0, 0);
		bulletsNumberingBackPanel.Location = new Point(2, 54);
		bulletsNumberingBackPanel.Margin = new Padding(6);
		bulletsNumberingBackPanel.Name = "bulletsNumberingBackPanel";
		bulletsNumberingBackPanel.Size = new Size(1249, 490);
		bulletsNumberingBackPanel.TabIndex = 1;
		F10SortTextBox.Controls.Add(F10SortTextButton);
		F10SortTextBox.Location = new Point(720, 316);
		F10SortTextBox.Name = "F10SortTextBox";
		F10SortTextBox.ShadowColor = Color.FromArgb(32, 32, 32);
		F10SortTextBox.ShadowHeight = 10;
		F10SortTextBox.ShadowOffset = (PointF)resources.GetObject("F10SortTextBox.ShadowOffset");
		F10SortTextBox.ShadowOn = true;
		F10SortTextBox.ShadowScale = (PointF)resources.GetObject("F10SortTextBox.ShadowScale");
		F10SortTextBox.Size = new Size(290, 49);
		F10SortTextBox.TabIndex = 218;
		F10SortTextButton.BorderDoubleSize = true;
		colorClickFillBlend7.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend7.iPoint = new float[2] { 0f, 1f };
		F10SortTextButton.ColorClickFillBlend = colorClickFillBlend7;
		colorHoverFillBlend7.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend7.iPoint = new float[2] { 0f, 1f };
		F10SortTextButton.ColorHoverFillBlend = colorHoverFillBlend7;
		F10SortTextButton.DesignerSelected = false;
		F10SortTextButton.FillTypeAngle = 0f;
		F10SortTextButton.ImageIndex = 0;
		F10SortTextButton.Location = new Point(3, 1);
		F10SortTextButton.Name = "F10SortTextButton";
		F10SortTextButton.Size = new Size(280, 40);
		F10SortTextButton.TabIndex = 29;
		F10SortTextButton.Tag = "F10SortText";
		F10SortTextButton.Text = "F10 Sort Text...";
		F10SortTextButton.TextAlign = ContentAlignment.MiddleLeft;
		F10SortTextButton.TextMargin = new Padding(10, 2, 2, 2);
		F10SortTextButton.ClickButtonArea += SharpButtonClick;
		shadowBox6.Controls.Add(F9DefineNewListStyleButton);
		shadowBox6.Location = new Point(223, 316);
		shadowBox6.Name = "shadowBox6";
		shadowBox6.ShadowColor = Color.FromArgb(32, 32, 32);
		shadowBox6.ShadowHeight = 10;
		shadowBox6.ShadowOffset = (PointF)resources.GetObject("shadowBox6.ShadowOffset");
		shadowBox6.ShadowOn = true;
		shadowBox6.ShadowScale = (PointF)resources.GetObject("shadowBox6.ShadowScale");
		shadowBox6.Size = new Size(290, 49);
		shadowBox6.TabIndex = 216;
		F9DefineNewListStyleButton.BorderDoubleSize = true;
		colorClickFillBlend8.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend8.iPoint = new float[2] { 0f, 1f };
		F9DefineNewListStyleButton.ColorClickFillBlend = colorClickFillBlend8;
		colorHoverFillBlend8.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend8.iPoint = new float[2] { 0f, 1f };
		F9DefineNewListStyleButton.ColorHoverFillBlend = colorHoverFillBlend8;
		F9DefineNewListStyleButton.DesignerSelected = false;
		F9DefineNewListStyleButton.FillTypeAngle = 0f;
		F9DefineNewListStyleButton.ImageIndex = 0;
		F9DefineNewListStyleButton.Location = new Point(3, 1);
		F9DefineNewListStyleButton.Name = "F9DefineNewListStyleButton";
		F9DefineNewListStyleButton.Size = new Size(280, 40);
		F9DefineNewListStyleButton.TabIndex = 29;
		F9DefineNewListStyleButton.Tag = "F9DefineNewListStyle";
		F9DefineNewListStyleButton.Text = "F9 Define New List Style...";
		F9DefineNewListStyleButton.TextAlign = ContentAlignment.MiddleLeft;
		F9DefineNewListStyleButton.TextMargin = new Padding(10, 2, 2, 2);
		F9DefineNewListStyleButton.ClickButtonArea += SharpButtonClick;
		shadowBox5.Controls.Add(F8DefineNewMultilevelListButton);
		shadowBox5.Location = new Point(720, 245);
		shadowBox5.Name = "shadowBox5";
		shadowBox5.ShadowColor = Color.FromArgb(32, 32, 32);
		shadowBox5.ShadowHeight = 10;
		shadowBox5.ShadowOffset = (PointF)resources.GetObject("shadowBox5.ShadowOffset");
		shadowBox5.ShadowOn = true;
		shadowBox5.ShadowScale = (PointF)resources.GetObject("shadowBox5.ShadowScale");
		shadowBox5.Size = new Size(290, 49);
		shadowBox5.TabIndex = 215;
		F8DefineNewMultilevelListButton.BorderDoubleSize = true;
		colorClickFillBlend9.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend9.iPoint = new float[2] { 0f, 1f };
		F8DefineNewMultilevelListButton.ColorClickFillBlend = colorClickFillBlend9;
		colorHoverFillBlend9.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend9.iPoint = new float[2] { 0f, 1f };
		F8DefineNewMultilevelListButton.ColorHoverFillBlend = colorHoverFillBlend9;
		F8DefineNewMultilevelListButton.DesignerSelected = false;
		F8DefineNewMultilevelListButton.FillTypeAngle = 0f;
		F8DefineNewMultilevelListButton.ImageIndex = 0;
		F8DefineNewMultilevelListButton.Location = new Point(3, 1);
		F8DefineNewMultilevelListButton.Name = "F8DefineNewMultilevelListButton";
		F8DefineNewMultilevelListButton.Size = new Size(280, 40);
		F8DefineNewMultilevelListButton.TabIndex = 29;
		F8DefineNewMultilevelListButton.Tag = "F8DefineNewMultilevelList";
		F8DefineNewMultilevelListButton.Text = "F8 Define New Multilevel List...";
		F8DefineNewMultilevelListButton.TextAlign = ContentAlignment.MiddleLeft;
		F8DefineNewMultilevelListButton.TextMargin = new Padding(10, 2, 2, 2);
		F8DefineNewMultilevelListButton.ClickButtonArea += SharpButtonClick;
		shadowBox4.Controls.Add(F7DefineNewNumberFormatButton);
		shadowBox4.Location = new Point(223, 245);
		shadowBox4.Name = "shadowBox4";
		shadowBox4.ShadowColor = Color.FromArgb(32, 32, 32);
		shadowBox4.ShadowHeight = 10;
		shadowBox4.ShadowOffset = (PointF)resources.GetObject("shadowBox4.ShadowOffset");
		shadowBox4.ShadowOn = true;
		shadowBox4.ShadowScale = (PointF)resources.GetObject("shadowBox4.ShadowScale");
		shadowBox4.Size = new Size(290, 49);
		shadowBox4.TabIndex = 214;
		F7DefineNewNumberFormatButton.BorderDoubleSize = true;
		colorClickFillBlend10.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend10.iPoint = new float[2] { 0f, 1f };
		F7DefineNewNumberFormatButton.ColorClickFillBlend = colorClickFillBlend10;
		colorHoverFillBlend10.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend10.iPoint = new float[2] { 0f, 1f };
		F7DefineNewNumberFormatButton.ColorHoverFillBlend = colorHoverFillBlend10;
		F7DefineNewNumberFormatButton.DesignerSelected = false;
		F7DefineNewNumberFormatButton.FillTypeAngle = 0f;
		F7DefineNewNumberFormatButton.ImageIndex = 0;
		F7DefineNewNumberFormatButton.Location = new Point(3, 1);
		F7DefineNewNumberFormatButton.Name = "F7DefineNewNumberFormatButton";
		F7DefineNewNumberFormatButton.Size = new Size(280, 40);
		F7DefineNewNumberFormatButton.TabIndex = 29;
		F7DefineNewNumberFormatButton.Tag = "F7DefineNewNumberFormat";
		F7DefineNewNumberFormatButton.Text = "F7 Define New Number Format...";
		F7DefineNewNumberFormatButton.TextAlign = ContentAlignment.MiddleLeft;
		F7DefineNewNumberFormatButton.TextMargin = new Padding(10, 2, 2, 2);
		F7DefineNewNumberFormatButton.ClickButtonArea += SharpButtonClick;
		shadowBox2.Controls.Add(F5NumberingValueButton);
		shadowBox2.Location = new Point(223, 174);
		shadowBox2.Name = "shadowBox2";
		shadowBox2.ShadowColor = Color.FromArgb(32, 32, 32);
		shadowBox2.ShadowHeight = 10;
		shadowBox2.ShadowOffset = (PointF)resources.GetObject("shadowBox2.ShadowOffset");
		shadowBox2.ShadowOn = true;
		shadowBox2.ShadowScale = (PointF)resources.GetObject("shadowBox2.ShadowScale");
		shadowBox2.Size = new Size(290, 49);
		shadowBox2.TabIndex = 213;
		F5NumberingValueButton.BorderDoubleSize = true;
		colorClickFillBlend11.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorClickFillBlend11.iPoint = new float[2] { 0f, 1f };
		F5NumberingValueButton.ColorClickFillBlend = colorClickFillBlend11;
		colorHoverFillBlend11.iColor = new Color[2]
		{
			SystemColors.ControlDark,
			SystemColors.ControlLight
		};
		colorHoverFillBlend11.iPoint = new float[2] { 0f, 1f };
		F5NumberingValueButton.ColorHoverFillBlend = colorHoverFillBlend11;
		F5NumberingValueButton.DesignerSelected = false;
		F5NumberingValueButton.FillTypeAngle = 0f;
		F5NumberingValueButton.ImageIndex = 0;
		F5NumberingValueButton.Location = new Point(3, 1);
		F5NumberingValueButton.Name = "F5NumberingValueButton";
		F5NumberingValueButton.Size = new Size(280, 40);
		F5NumberingValueButton.TabIndex = 29;
		F5NumberingValueButton.Tag = "F5NumberingValue";
		F5NumberingValueButton.Text = "F5 Numbering - Set Numbering Value";
		F5NumberingValueButton.TextAlign = ContentAlignment.MiddleLeft;
		F5NumberingValueButton.TextMargin = new Padding(10, 2, 2, 2);
		F5NumberingValueButton.ClickButtonArea += SharpButtonClick;
		shadowBox27.Controls.Add(F4NumberingLevelButton);
		shadowBox27.Location = new Point(720, 104);
		shadowBox27.Name = "shadowBox27";
		shadowBox27.ShadowColor = Color.FromArgb(32, 32, 32);
		shadowBox27.ShadowHeight = 10;
		shadowBox27.ShadowOffset = (PointF)resources.GetObject("shadowBox27.ShadowOffset");
		shadowBox27.ShadowOn = true;
		shadowBox27.ShadowScale = (PointF)resources.GetObject("shadowBox27.ShadowScale");
		shadowBox27.Size = new Size(290, 49);
	}
}
