/*
 * Lays out the section-start list, header, footer, borders, line-number and Enter/ESC buttons,
 * then resumes layout and ends initialization of the dialog's controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using ButtonBase = BriraLin.Controls.ButtonBase;

namespace BriraLin.Dialogs.Word;

internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
{
    /// <summary>
    /// The five section-start labels share one SectionStartClick handler and carry Tags "0" through
    /// "4".
    /// </summary>
    private void InitializeComponentPart6()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PageSetup2Dialog));
        cBlendItems bordersClickBlend = new cBlendItems();
        cBlendItems bordersHoverBlend = new cBlendItems();
        cBlendItems lineNumbersClickBlend = new cBlendItems();
        cBlendItems lineNumbersHoverBlend = new cBlendItems();
        cBlendItems footerF6ClickBlend = new cBlendItems();
        cBlendItems footerF6HoverBlend = new cBlendItems();
        cBlendItems footerF7ClickBlend = new cBlendItems();
        cBlendItems footerF7HoverBlend = new cBlendItems();
        cBlendItems headerF4ClickBlend = new cBlendItems();
        cBlendItems headerF4HoverBlend = new cBlendItems();
        cBlendItems headerF5ClickBlend = new cBlendItems();
        cBlendItems headerF5HoverBlend = new cBlendItems();
        cBlendItems escClickBlend = new cBlendItems();
        cBlendItems escHoverBlend = new cBlendItems();
        cBlendItems enterClickBlend = new cBlendItems();
        cBlendItems enterHoverBlend = new cBlendItems();
        sectionStartPanel.Controls.Add(sectionStartPanel5);
        sectionStartPanel.Controls.Add(sectionStartPanel4);
        sectionStartPanel.Controls.Add(sectionStartPanel3);
        sectionStartPanel.Controls.Add(sectionStartPanel2);
        sectionStartPanel.Controls.Add(sectionStartPanel1);
        sectionStartPanel.Fill.Style = FillStyle.Solid;
        sectionStartPanel.Location = new Point(122, 157);
        sectionStartPanel.Margin = new Padding(6);
        sectionStartPanel.Name = "sectionStartPanel";
        sectionStartPanel.Padding = new Padding(0);
        sectionStartPanel.Size = new Size(250, 152);
        sectionStartPanel.TabIndex = 122;
        sectionStartPanel5.BackColorEnd = SystemColors.ControlDark;
        sectionStartPanel5.BackColorStart = SystemColors.Control;
        sectionStartPanel5.Controls.Add(sectionStartLabel5);
        sectionStartPanel5.Dock = DockStyle.Fill;
        sectionStartPanel5.Fill.Style = FillStyle.Solid;
        sectionStartPanel5.Location = new Point(1, 121);
        sectionStartPanel5.Margin = new Padding(6);
        sectionStartPanel5.Name = "sectionStartPanel5";
        sectionStartPanel5.Size = new Size(248, 30);
        sectionStartPanel5.TabIndex = 4;
        sectionStartLabel5.BackColorEnd = SystemColors.ControlDark;
        sectionStartLabel5.BackColorStart = SystemColors.Control;
        sectionStartLabel5.Dock = DockStyle.Fill;
        sectionStartLabel5.Fill.Style = FillStyle.Solid;
        sectionStartLabel5.ForeColor = SystemColors.WindowText;
        sectionStartLabel5.LayoutLocked = false;
        sectionStartLabel5.Location = new Point(0, 0);
        sectionStartLabel5.Margin = new Padding(6, 0, 6, 0);
        sectionStartLabel5.Name = "sectionStartLabel5";
        sectionStartLabel5.Size = new Size(248, 30);
        sectionStartLabel5.TabIndex = 1;
        sectionStartLabel5.Tag = "4";
        sectionStartLabel5.Text = "Odd page";
        sectionStartLabel5.TextAlign = ContentAlignment.MiddleCenter;
        sectionStartLabel5.TransparencyLocked = false;
        sectionStartLabel5.Click += SectionStartClick;
        sectionStartPanel4.BackColorEnd = SystemColors.ControlDark;
        sectionStartPanel4.BackColorStart = SystemColors.Control;
        sectionStartPanel4.BorderAppearance = BorderAppearance.Top;
        sectionStartPanel4.Controls.Add(sectionStartLabel4);
        sectionStartPanel4.Dock = DockStyle.Top;
        sectionStartPanel4.Fill.Style = FillStyle.Solid;
        sectionStartPanel4.Location = new Point(1, 91);
        sectionStartPanel4.Margin = new Padding(6);
        sectionStartPanel4.Name = "sectionStartPanel4";
        sectionStartPanel4.Padding = new Padding(0);
        sectionStartPanel4.Size = new Size(248, 30);
        sectionStartPanel4.TabIndex = 3;
        sectionStartLabel4.BackColorEnd = SystemColors.ControlDark;
        sectionStartLabel4.BackColorStart = SystemColors.Control;
        sectionStartLabel4.Dock = DockStyle.Fill;
        sectionStartLabel4.Fill.Style = FillStyle.Solid;
        sectionStartLabel4.ForeColor = SystemColors.WindowText;
        sectionStartLabel4.LayoutLocked = false;
        sectionStartLabel4.Location = new Point(0, 0);
        sectionStartLabel4.Margin = new Padding(6, 0, 6, 0);
        sectionStartLabel4.Name = "sectionStartLabel4";
        sectionStartLabel4.Size = new Size(248, 29);
        sectionStartLabel4.TabIndex = 1;
        sectionStartLabel4.Tag = "3";
        sectionStartLabel4.Text = "Even page";
        sectionStartLabel4.TextAlign = ContentAlignment.MiddleCenter;
        sectionStartLabel4.TransparencyLocked = false;
        sectionStartLabel4.Click += SectionStartClick;
        sectionStartPanel3.BackColorEnd = SystemColors.ControlDark;
        sectionStartPanel3.BackColorStart = SystemColors.Control;
        sectionStartPanel3.BorderAppearance = BorderAppearance.Top;
        sectionStartPanel3.Controls.Add(sectionStartLabel3);
        sectionStartPanel3.Dock = DockStyle.Top;
        sectionStartPanel3.Fill.Style = FillStyle.Solid;
        sectionStartPanel3.Location = new Point(1, 61);
        sectionStartPanel3.Margin = new Padding(6);
        sectionStartPanel3.Name = "sectionStartPanel3";
        sectionStartPanel3.Padding = new Padding(0);
        sectionStartPanel3.Size = new Size(248, 30);
        sectionStartPanel3.TabIndex = 2;
        sectionStartLabel3.BackColorEnd = SystemColors.ControlDark;
        sectionStartLabel3.BackColorStart = SystemColors.Control;
        sectionStartLabel3.Dock = DockStyle.Fill;
        sectionStartLabel3.Fill.Style = FillStyle.Solid;
        sectionStartLabel3.ForeColor = SystemColors.WindowText;
        sectionStartLabel3.LayoutLocked = false;
        sectionStartLabel3.Location = new Point(0, 0);
        sectionStartLabel3.Margin = new Padding(6, 0, 6, 0);
        sectionStartLabel3.Name = "sectionStartLabel3";
        sectionStartLabel3.Size = new Size(248, 29);
        sectionStartLabel3.TabIndex = 1;
        sectionStartLabel3.Tag = "2";
        sectionStartLabel3.Text = "New page";
        sectionStartLabel3.TextAlign = ContentAlignment.MiddleCenter;
        sectionStartLabel3.TransparencyLocked = false;
        sectionStartLabel3.Click += SectionStartClick;
        sectionStartPanel2.BackColorEnd = SystemColors.ControlDark;
        sectionStartPanel2.BackColorStart = SystemColors.Control;
        sectionStartPanel2.BorderAppearance = BorderAppearance.Top;
        sectionStartPanel2.Controls.Add(sectionStartLabel2);
        sectionStartPanel2.Dock = DockStyle.Top;
        sectionStartPanel2.Fill.Style = FillStyle.Solid;
        sectionStartPanel2.Location = new Point(1, 31);
        sectionStartPanel2.Margin = new Padding(6);
        sectionStartPanel2.Name = "sectionStartPanel2";
        sectionStartPanel2.Padding = new Padding(0);
        sectionStartPanel2.Size = new Size(248, 30);
        sectionStartPanel2.TabIndex = 1;
        sectionStartLabel2.BackColorEnd = SystemColors.ControlDark;
        sectionStartLabel2.BackColorStart = SystemColors.Control;
        sectionStartLabel2.Dock = DockStyle.Fill;
        sectionStartLabel2.Fill.Style = FillStyle.Solid;
        sectionStartLabel2.ForeColor = SystemColors.WindowText;
        sectionStartLabel2.LayoutLocked = false;
        sectionStartLabel2.Location = new Point(0, 0);
        sectionStartLabel2.Margin = new Padding(6, 0, 6, 0);
        sectionStartLabel2.Name = "sectionStartLabel2";
        sectionStartLabel2.Size = new Size(248, 29);
        sectionStartLabel2.TabIndex = 1;
        sectionStartLabel2.Tag = "1";
        sectionStartLabel2.Text = "New column";
        sectionStartLabel2.TextAlign = ContentAlignment.MiddleCenter;
        sectionStartLabel2.TransparencyLocked = false;
        sectionStartLabel2.Click += SectionStartClick;
        sectionStartPanel1.BackColorEnd = SystemColors.ControlDark;
        sectionStartPanel1.BackColorStart = SystemColors.Control;
        sectionStartPanel1.BorderAppearance = BorderAppearance.Top;
        sectionStartPanel1.Controls.Add(sectionStartLabel1);
        sectionStartPanel1.Dock = DockStyle.Top;
        sectionStartPanel1.Fill.Style = FillStyle.Solid;
        sectionStartPanel1.Location = new Point(1, 1);
        sectionStartPanel1.Margin = new Padding(6);
        sectionStartPanel1.Name = "sectionStartPanel1";
        sectionStartPanel1.Padding = new Padding(0);
        sectionStartPanel1.Size = new Size(248, 30);
        sectionStartPanel1.TabIndex = 0;
        sectionStartLabel1.BackColorEnd = SystemColors.ControlDark;
        sectionStartLabel1.BackColorStart = SystemColors.Control;
        sectionStartLabel1.Dock = DockStyle.Fill;
        sectionStartLabel1.Fill.Style = FillStyle.Solid;
        sectionStartLabel1.ForeColor = SystemColors.WindowText;
        sectionStartLabel1.LayoutLocked = false;
        sectionStartLabel1.Location = new Point(0, 0);
        sectionStartLabel1.Margin = new Padding(6, 0, 6, 0);
        sectionStartLabel1.Name = "sectionStartLabel1";
        sectionStartLabel1.Size = new Size(248, 29);
        sectionStartLabel1.TabIndex = 0;
        sectionStartLabel1.Tag = "0";
        sectionStartLabel1.Text = "Continuous";
        sectionStartLabel1.TextAlign = ContentAlignment.MiddleCenter;
        sectionStartLabel1.TransparencyLocked = false;
        sectionStartLabel1.Click += SectionStartClick;
        F12BordersBox.Controls.Add(F11BordersButton);
        F12BordersBox.Location = new Point(980, 386);
        F12BordersBox.Margin = new Padding(6);
        F12BordersBox.Name = "F12BordersBox";
        F12BordersBox.ShadowColor = Color.FromArgb(32, 32, 32);
        F12BordersBox.ShadowHeight = 10;
        F12BordersBox.ShadowOffset = (PointF)componentResourceManager.GetObject("F12BordersBox.ShadowOffset");
        F12BordersBox.ShadowOn = true;
        F12BordersBox.ShadowScale = (PointF)componentResourceManager.GetObject("F12BordersBox.ShadowScale");
        F12BordersBox.Size = new Size(205, 50);
        F12BordersBox.TabIndex = 117;
        F11BordersButton.BorderDoubleSize = true;
        bordersClickBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        bordersClickBlend.iPoint = new float[2] { 0f, 1f };
        F11BordersButton.ColorClickFillBlend = bordersClickBlend;
        bordersHoverBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        bordersHoverBlend.iPoint = new float[2] { 0f, 1f };
        F11BordersButton.ColorHoverFillBlend = bordersHoverBlend;
        F11BordersButton.DesignerSelected = false;
        F11BordersButton.FillTypeAngle = 0f;
        F11BordersButton.ImageIndex = 0;
        F11BordersButton.Location = new Point(8, 1);
        F11BordersButton.Margin = new Padding(6);
        F11BordersButton.Name = "F11BordersButton";
        F11BordersButton.Size = new Size(188, 40);
        F11BordersButton.TabIndex = 29;
        F11BordersButton.Tag = "F11Borders";
        F11BordersButton.Text = "F11 Borders...";
        F11BordersButton.TextAlign = ContentAlignment.MiddleLeft;
        F11BordersButton.TextMargin = new Padding(10, 2, 2, 2);
        F11BordersButton.ClickButtonArea += SharpButtonClick;
        F11LineNumbersBox.Controls.Add(F10LineNumbersButton);
        F11LineNumbersBox.Location = new Point(980, 308);
        F11LineNumbersBox.Margin = new Padding(6);
        F11LineNumbersBox.Name = "F11LineNumbersBox";
        F11LineNumbersBox.ShadowColor = Color.FromArgb(32, 32, 32);
        F11LineNumbersBox.ShadowHeight = 10;
        F11LineNumbersBox.ShadowOffset = (PointF)componentResourceManager.GetObject("F11LineNumbersBox.ShadowOffset");
        F11LineNumbersBox.ShadowOn = true;
        F11LineNumbersBox.ShadowScale = (PointF)componentResourceManager.GetObject("F11LineNumbersBox.ShadowScale");
        F11LineNumbersBox.Size = new Size(204, 50);
        F11LineNumbersBox.TabIndex = 116;
        F10LineNumbersButton.BorderDoubleSize = true;
        lineNumbersClickBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        lineNumbersClickBlend.iPoint = new float[2] { 0f, 1f };
        F10LineNumbersButton.ColorClickFillBlend = lineNumbersClickBlend;
        lineNumbersHoverBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        lineNumbersHoverBlend.iPoint = new float[2] { 0f, 1f };
        F10LineNumbersButton.ColorHoverFillBlend = lineNumbersHoverBlend;
        F10LineNumbersButton.DesignerSelected = false;
        F10LineNumbersButton.FillTypeAngle = 0f;
        F10LineNumbersButton.ImageIndex = 0;
        F10LineNumbersButton.Location = new Point(8, 1);
        F10LineNumbersButton.Margin = new Padding(6);
        F10LineNumbersButton.Name = "F10LineNumbersButton";
        F10LineNumbersButton.Size = new Size(188, 40);
        F10LineNumbersButton.TabIndex = 29;
        F10LineNumbersButton.Tag = "F10LineNumbers";
        F10LineNumbersButton.Text = "F10 Line numbers...";
        F10LineNumbersButton.TextAlign = ContentAlignment.MiddleLeft;
        F10LineNumbersButton.TextMargin = new Padding(10, 2, 2, 2);
        F10LineNumbersButton.ClickButtonArea += SharpButtonClick;
        layoutSectionHeader.BackColor = Color.WhiteSmoke;
        layoutSectionHeader.BackColorEnd = SystemColors.ControlDark;
        layoutSectionHeader.BackColorStart = SystemColors.Control;
        layoutSectionHeader.Fill.Style = FillStyle.Solid;
        layoutSectionHeader.ForeColor = SystemColors.WindowText;
        layoutSectionHeader.InnerBorderColor = Color.Black;
        layoutSectionHeader.LayoutLocked = false;
        layoutSectionHeader.Location = new Point(120, 22);
        layoutSectionHeader.Margin = new Padding(6, 0, 6, 0);
        layoutSectionHeader.Name = "layoutSectionHeader";
        layoutSectionHeader.OuterBorderColor = Color.Black;
        layoutSectionHeader.Padding = new Padding(0);
        layoutSectionHeader.ShowBorder = true;
        layoutSectionHeader.Size = new Size(252, 38);
        layoutSectionHeader.TabIndex = 115;
        layoutSectionHeader.Text = "Section";
        layoutSectionHeader.TextAlign = ContentAlignment.MiddleCenter;
        layoutSectionHeader.TransparencyLocked = false;
        footerText.AutoCompleteMode = AutoCompleteMode.None;
        footerText.AutoCompleteSource = AutoCompleteSource.None;
        footerText.BorderColor = Color.Black;
        footerText.LabelText = "Footer:";
        footerText.Location = new Point(991, 124);
        footerText.Margin = new Padding(6);
        footerText.Name = "footerText";
        footerText.Padding = new Padding(0, 2, 2, 2);
        footerText.Size = new Size(118, 31);
        footerText.TabIndex = 113;
        footerText.Tag = "Footer";
        footerText.TextBackColor = SystemColors.Window;
        footerText.TextFont = new Font("Arial", 9f);
        footerText.TextForeColor = SystemColors.WindowText;
        footerText.OnApplyText += ApplyTextClick;
        footerText.OnResetText += ResetTextClick;
        F6FooterBox.Controls.Add(F6FooterButton);
        F6FooterBox.Location = new Point(1015, 158);
        F6FooterBox.Margin = new Padding(6);
        F6FooterBox.Name = "F6FooterBox";
        F6FooterBox.ShadowColor = Color.FromArgb(32, 32, 32);
        F6FooterBox.ShadowHeight = 10;
        F6FooterBox.ShadowOffset = (PointF)componentResourceManager.GetObject("F6FooterBox.ShadowOffset");
        F6FooterBox.ShadowOn = true;
        F6FooterBox.ShadowScale = (PointF)componentResourceManager.GetObject("F6FooterBox.ShadowScale");
        F6FooterBox.Size = new Size(58, 54);
        F6FooterBox.TabIndex = 112;
        F6FooterButton.BackColor = Color.Transparent;
        F6FooterButton.BorderDoubleSize = true;
        footerF6ClickBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        footerF6ClickBlend.iPoint = new float[2] { 0f, 1f };
        F6FooterButton.ColorClickFillBlend = footerF6ClickBlend;
        footerF6HoverBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        footerF6HoverBlend.iPoint = new float[2] { 0f, 1f };
        F6FooterButton.ColorHoverFillBlend = footerF6HoverBlend;
        F6FooterButton.DesignerSelected = false;
        F6FooterButton.FillTypeAngle = 0f;
        F6FooterButton.Font = new Font("Arial", 10f);
        F6FooterButton.ImageIndex = 0;
        F6FooterButton.Location = new Point(4, 1);
        F6FooterButton.Margin = new Padding(6);
        F6FooterButton.Name = "F6FooterButton";
        F6FooterButton.Shape = ButtonBase.eShape.ArrowRight;
        F6FooterButton.Size = new Size(45, 40);
        F6FooterButton.TabIndex = 0;
        F6FooterButton.Tag = "F6Footer";
        F6FooterButton.Text = "F6";
        F6FooterButton.TextAlign = ContentAlignment.MiddleRight;
        F6FooterButton.TextMargin = new Padding(3, 3, 8, 3);
        F6FooterButton.ButtonAreaDown += SharpButtonDown;
        F7FooterBox.Controls.Add(F7FooterButton);
        F7FooterBox.Location = new Point(1076, 158);
        F7FooterBox.Margin = new Padding(6);
        F7FooterBox.Name = "F7FooterBox";
        F7FooterBox.ShadowColor = Color.FromArgb(32, 32, 32);
        F7FooterBox.ShadowHeight = 10;
        F7FooterBox.ShadowOffset = (PointF)componentResourceManager.GetObject("F7FooterBox.ShadowOffset");
        F7FooterBox.ShadowOn = true;
        F7FooterBox.ShadowScale = (PointF)componentResourceManager.GetObject("F7FooterBox.ShadowScale");
        F7FooterBox.Size = new Size(58, 54);
        F7FooterBox.TabIndex = 111;
        F7FooterButton.BackColor = Color.Transparent;
        F7FooterButton.BorderDoubleSize = true;
        footerF7ClickBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        footerF7ClickBlend.iPoint = new float[2] { 0f, 1f };
        F7FooterButton.ColorClickFillBlend = footerF7ClickBlend;
        footerF7HoverBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        footerF7HoverBlend.iPoint = new float[2] { 0f, 1f };
        F7FooterButton.ColorHoverFillBlend = footerF7HoverBlend;
        F7FooterButton.DesignerSelected = false;
        F7FooterButton.FillTypeAngle = 0f;
        F7FooterButton.Font = new Font("Arial", 10f);
        F7FooterButton.ImageIndex = 0;
        F7FooterButton.Location = new Point(5, 1);
        F7FooterButton.Margin = new Padding(6);
        F7FooterButton.Name = "F7FooterButton";
        F7FooterButton.Shape = ButtonBase.eShape.ArrowLeft;
        F7FooterButton.Size = new Size(45, 40);
        F7FooterButton.TabIndex = 0;
        F7FooterButton.Tag = "F7Footer";
        F7FooterButton.Text = "F7";
        F7FooterButton.TextAlign = ContentAlignment.MiddleLeft;
        F7FooterButton.TextMargin = new Padding(9, 3, 3, 3);
        F7FooterButton.ButtonAreaDown += SharpButtonDown;
        headerText.AutoCompleteMode = AutoCompleteMode.None;
        headerText.AutoCompleteSource = AutoCompleteSource.None;
        headerText.BorderColor = Color.Black;
        headerText.LabelText = "Header:";
        headerText.Location = new Point(785, 125);
        headerText.Margin = new Padding(6);
        headerText.Name = "headerText";
        headerText.Padding = new Padding(0, 2, 2, 2);
        headerText.Size = new Size(123, 31);
        headerText.TabIndex = 110;
        headerText.Tag = "Header";
        headerText.TextBackColor = SystemColors.Window;
        headerText.TextFont = new Font("Arial", 9f);
        headerText.TextForeColor = SystemColors.WindowText;
        headerText.OnApplyText += ApplyTextClick;
        headerText.OnResetText += ResetTextClick;
        F4HeaderBox.Controls.Add(F4HeaderButton);
        F4HeaderBox.Location = new Point(811, 159);
        F4HeaderBox.Margin = new Padding(6);
        F4HeaderBox.Name = "F4HeaderBox";
        F4HeaderBox.ShadowColor = Color.FromArgb(32, 32, 32);
        F4HeaderBox.ShadowHeight = 10;
        F4HeaderBox.ShadowOffset = (PointF)componentResourceManager.GetObject("F4HeaderBox.ShadowOffset");
        F4HeaderBox.ShadowOn = true;
        F4HeaderBox.ShadowScale = (PointF)componentResourceManager.GetObject("F4HeaderBox.ShadowScale");
        F4HeaderBox.Size = new Size(58, 54);
        F4HeaderBox.TabIndex = 114;
        F4HeaderButton.BackColor = Color.Transparent;
        F4HeaderButton.BorderDoubleSize = true;
        headerF4ClickBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        headerF4ClickBlend.iPoint = new float[2] { 0f, 1f };
        F4HeaderButton.ColorClickFillBlend = headerF4ClickBlend;
        headerF4HoverBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        headerF4HoverBlend.iPoint = new float[2] { 0f, 1f };
        F4HeaderButton.ColorHoverFillBlend = headerF4HoverBlend;
        F4HeaderButton.DesignerSelected = false;
        F4HeaderButton.FillTypeAngle = 0f;
        F4HeaderButton.Font = new Font("Arial", 10f);
        F4HeaderButton.ImageIndex = 0;
        F4HeaderButton.Location = new Point(5, 1);
        F4HeaderButton.Margin = new Padding(6);
        F4HeaderButton.Name = "F4HeaderButton";
        F4HeaderButton.Shape = ButtonBase.eShape.ArrowRight;
        F4HeaderButton.Size = new Size(45, 40);
        F4HeaderButton.TabIndex = 0;
        F4HeaderButton.Tag = "F4Header";
        F4HeaderButton.Text = "F4";
        F4HeaderButton.TextAlign = ContentAlignment.MiddleRight;
        F4HeaderButton.TextMargin = new Padding(3, 3, 8, 3);
        F4HeaderButton.ButtonAreaDown += SharpButtonDown;
        F5HeaderBox.Controls.Add(F5HeaderButton);
        F5HeaderBox.Location = new Point(872, 159);
        F5HeaderBox.Margin = new Padding(6);
        F5HeaderBox.Name = "F5HeaderBox";
        F5HeaderBox.ShadowColor = Color.FromArgb(32, 32, 32);
        F5HeaderBox.ShadowHeight = 10;
        F5HeaderBox.ShadowOffset = (PointF)componentResourceManager.GetObject("F5HeaderBox.ShadowOffset");
        F5HeaderBox.ShadowOn = true;
        F5HeaderBox.ShadowScale = (PointF)componentResourceManager.GetObject("F5HeaderBox.ShadowScale");
        F5HeaderBox.Size = new Size(58, 54);
        F5HeaderBox.TabIndex = 109;
        F5HeaderButton.BackColor = Color.Transparent;
        F5HeaderButton.BorderDoubleSize = true;
        headerF5ClickBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        headerF5ClickBlend.iPoint = new float[2] { 0f, 1f };
        F5HeaderButton.ColorClickFillBlend = headerF5ClickBlend;
        headerF5HoverBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        headerF5HoverBlend.iPoint = new float[2] { 0f, 1f };
        F5HeaderButton.ColorHoverFillBlend = headerF5HoverBlend;
        F5HeaderButton.DesignerSelected = false;
        F5HeaderButton.FillTypeAngle = 0f;
        F5HeaderButton.Font = new Font("Arial", 10f);
        F5HeaderButton.ImageIndex = 0;
        F5HeaderButton.Location = new Point(5, 1);
        F5HeaderButton.Margin = new Padding(6);
        F5HeaderButton.Name = "F5HeaderButton";
        F5HeaderButton.Shape = ButtonBase.eShape.ArrowLeft;
        F5HeaderButton.Size = new Size(45, 40);
        F5HeaderButton.TabIndex = 0;
        F5HeaderButton.Tag = "F5Header";
        F5HeaderButton.Text = "F5";
        F5HeaderButton.TextAlign = ContentAlignment.MiddleLeft;
        F5HeaderButton.TextMargin = new Padding(9, 3, 3, 3);
        F5HeaderButton.ButtonAreaDown += SharpButtonDown;
        LayoutESCBox.Controls.Add(LayoutESCButton);
        LayoutESCBox.Location = new Point(14, 8);
        LayoutESCBox.Margin = new Padding(6);
        LayoutESCBox.Name = "LayoutESCBox";
        LayoutESCBox.ShadowColor = Color.FromArgb(32, 32, 32);
        LayoutESCBox.ShadowHeight = 10;
        LayoutESCBox.ShadowOffset = (PointF)componentResourceManager.GetObject("LayoutESCBox.ShadowOffset");
        LayoutESCBox.ShadowOn = true;
        LayoutESCBox.ShadowScale = (PointF)componentResourceManager.GetObject("LayoutESCBox.ShadowScale");
        LayoutESCBox.Size = new Size(56, 56);
        LayoutESCBox.TabIndex = 67;
        LayoutESCButton.BackColor = Color.Transparent;
        LayoutESCButton.BorderDoubleSize = true;
        escClickBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        escClickBlend.iPoint = new float[2] { 0f, 1f };
        LayoutESCButton.ColorClickFillBlend = escClickBlend;
        escHoverBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        escHoverBlend.iPoint = new float[2] { 0f, 1f };
        LayoutESCButton.ColorHoverFillBlend = escHoverBlend;
        LayoutESCButton.DesignerSelected = false;
        LayoutESCButton.FillTypeAngle = 0f;
        LayoutESCButton.ImageIndex = 0;
        LayoutESCButton.Location = new Point(1, 1);
        LayoutESCButton.Margin = new Padding(6);
        LayoutESCButton.Name = "LayoutESCButton";
        LayoutESCButton.Shape = ButtonBase.eShape.RoundedSquare;
        LayoutESCButton.Size = new Size(45, 45);
        LayoutESCButton.TabIndex = 0;
        LayoutESCButton.Tag = "LayoutESC";
        LayoutESCButton.Text = "ESC";
        LayoutESCButton.TextAlign = ContentAlignment.BottomCenter;
        LayoutESCButton.TextMargin = new Padding(3, 3, 1, 10);
        LayoutESCButton.ClickButtonArea += SharpButtonClick;
        shadowBox3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        shadowBox3.Controls.Add(EnterButton);
        shadowBox3.Location = new Point(1174, 769);
        shadowBox3.Margin = new Padding(6);
        shadowBox3.Name = "shadowBox3";
        shadowBox3.ShadowColor = Color.FromArgb(32, 32, 32);
        shadowBox3.ShadowHeight = 10;
        shadowBox3.ShadowOffset = (PointF)componentResourceManager.GetObject("shadowBox3.ShadowOffset");
        shadowBox3.ShadowOn = true;
        shadowBox3.ShadowScale = (PointF)componentResourceManager.GetObject("shadowBox3.ShadowScale");
        shadowBox3.Size = new Size(118, 56);
        shadowBox3.TabIndex = 54;
        EnterButton.BorderDoubleSize = true;
        enterClickBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        enterClickBlend.iPoint = new float[2] { 0f, 1f };
        EnterButton.ColorClickFillBlend = enterClickBlend;
        enterHoverBlend.iColor = new Color[2]
        {
            SystemColors.ControlDark,
            SystemColors.ControlLight
        };
        enterHoverBlend.iPoint = new float[2] { 0f, 1f };
        EnterButton.ColorHoverFillBlend = enterHoverBlend;
        EnterButton.DesignerSelected = false;
        EnterButton.FillTypeAngle = 0f;
        EnterButton.ImageIndex = 0;
        EnterButton.Location = new Point(8, 1);
        EnterButton.Margin = new Padding(6);
        EnterButton.Name = "EnterButton";
        EnterButton.Shape = ButtonBase.eShape.ArrowLeft;
        EnterButton.Size = new Size(100, 45);
        EnterButton.TabIndex = 29;
        EnterButton.Text = "Enter";
        EnterButton.TextAlign = ContentAlignment.MiddleLeft;
        EnterButton.TextMargin = new Padding(22, 2, 2, 2);
        EnterButton.ClickButtonArea += EnterButton_ClickButtonArea;
        panel1.AutoSize = true;
        panel1.Dock = DockStyle.Right;
        panel1.Location = new Point(1298, 0);
        panel1.Margin = new Padding(6);
        panel1.Name = "panel1";
        panel1.Padding = new Padding(0, 0, 0, 40);
        panel1.Size = new Size(0, 831);
        panel1.TabIndex = 58;
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        base.CaptionText = "Page Setup";
        base.ClientSize = new Size(1302, 880);
        base.Margin = new Padding(8);
        base.Name = "PageSetupDialog";
        Text = "Page Setup";
        base.Load += new EventHandler(PageSetupDialog_Load);
        BackPanel.ResumeLayout(false);
        mainPanel.ResumeLayout(false);
        mainPanel.PerformLayout();
        flowPanel.ResumeLayout(false);
        marginsTab.ResumeLayout(false);
        marginsBackPanel.ResumeLayout(false);
        marginsRightPanel.ResumeLayout(false);
        applyToPanel1.ResumeLayout(false);
        applyToPanel13.ResumeLayout(false);
        applyToLabel13.EndInit();
        applyToPanel12.ResumeLayout(false);
        applyToLabel12.EndInit();
        applyToPanel11.ResumeLayout(false);
        applyToLabel11.EndInit();
        F6ApplyToBox1.ResumeLayout(false);
        multiplePagesPanel.ResumeLayout(false);
        multiplePagesPanel4.ResumeLayout(false);
        multiplePagesLabel4.EndInit();
        multiplePagesPanel3.ResumeLayout(false);
        multiplePagesLabel3.EndInit();
        multiplePagesPanel2.ResumeLayout(false);
        multiplePagesLabel2.EndInit();
        multiplePagesPanel1.ResumeLayout(false);
        multiplePagesLabel1.EndInit();
        F5MultiplePagesBox.ResumeLayout(false);
        gutterPosPanel.ResumeLayout(false);
        gutterPanel3.ResumeLayout(false);
        gutterLabel3.EndInit();
        gutterPanel2.ResumeLayout(false);
        gutterLabel2.EndInit();
        gutterPanel1.ResumeLayout(false);
        gutterLabel1.EndInit();
        F3GutterPositionBox.ResumeLayout(false);
        shadowBox1.ResumeLayout(false);
        shadowBox2.ResumeLayout(false);
        landscapePanel.ResumeLayout(false);
        landscapeLabel.EndInit();
        dialogPanel3.ResumeLayout(false);
        landscapeImagePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(landscapePictureBox)).EndInit();
        portraitPanel.ResumeLayout(false);
        portraitLabel.EndInit();
        dialogPanel2.ResumeLayout(false);
        portraitImagePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(portraitPictureBox)).EndInit();
        F4OrientationBox.ResumeLayout(false);
        MarginsRightF12Box.ResumeLayout(false);
        MarginsRightESCBox.ResumeLayout(false);
        marginsLeftPanel.ResumeLayout(false);
        marginsLeftPanel.PerformLayout();
        marginsPreviewBox.ResumeLayout(false);
        marginsPreviewBox.PerformLayout();
        marginsPreviewPanel.ResumeLayout(false);
        F5MarginsLeftBox.ResumeLayout(false);
        F6MarginsLeftBox.ResumeLayout(false);
        F3MarginsLeftBox.ResumeLayout(false);
        F4MarginsLeftBox.ResumeLayout(false);
        F7MarginsLeftBox.ResumeLayout(false);
        F8MarginsLeftBox.ResumeLayout(false);
        F1MarginsLeftBox.ResumeLayout(false);
        F2MarginsLeftBox.ResumeLayout(false);
        MarginsLeftF12Box.ResumeLayout(false);
        paperTab.ResumeLayout(false);
        paperBackPanel.ResumeLayout(false);
        paperBackPanel.PerformLayout();
        F8PaperSourceBox.ResumeLayout(false);
        paperSource2.ResumeLayout(false);
        paperSource2Panel7.ResumeLayout(false);
        paperSource2Label7.EndInit();
        paperSource2Panel6.ResumeLayout(false);
        paperSource2Label6.EndInit();
        paperSource2Panel5.ResumeLayout(false);
        paperSource2Label5.EndInit();
        paperSource2Panel4.ResumeLayout(false);
        paperSource2Label4.EndInit();
        paperSource2Panel3.ResumeLayout(false);
        paperSource2Label3.EndInit();
        paperSource2Panel2.ResumeLayout(false);
        paperSource2Label2.EndInit();
        paperSource2Panel1.ResumeLayout(false);
        paperSource2Label1.EndInit();
        paperSourceHeader.EndInit();
        F7PaperSourceBox.ResumeLayout(false);
        paperSource1.ResumeLayout(false);
        paperSource1Panel7.ResumeLayout(false);
        paperSource1Label7.EndInit();
        paperSource1Panel6.ResumeLayout(false);
        paperSource1Label6.EndInit();
        paperSource1Panel5.ResumeLayout(false);
        paperSource1Label5.EndInit();
        paperSource1Panel4.ResumeLayout(false);
        paperSource1Label4.EndInit();
        paperSource1Panel3.ResumeLayout(false);
        paperSource1Label3.EndInit();
        paperSource1Panel2.ResumeLayout(false);
        paperSource1Label2.EndInit();
        paperSource1Panel1.ResumeLayout(false);
        paperSource1Label1.EndInit();
        F10PrintOptionsBox.ResumeLayout(false);
        applyToPanel2.ResumeLayout(false);
        applyToPanel23.ResumeLayout(false);
        applyToLabel23.EndInit();
        applyToPanel22.ResumeLayout(false);
        applyToLabel22.EndInit();
        applyToPanel21.ResumeLayout(false);
        applyToLabel21.EndInit();
        F9ApplyToBox2.ResumeLayout(false);
        paperHeightBox1.ResumeLayout(false);
        paperHeightBox2.ResumeLayout(false);
        paperWidthBox1.ResumeLayout(false);
        paperWidthBox2.ResumeLayout(false);
        PaperESCBox.ResumeLayout(false);
        paperSizeBox.ResumeLayout(false);
        paperSizePanel.ResumeLayout(false);
        PaperSizeValue.EndInit();
        PaperF12Box.ResumeLayout(false);
        layoutTab.ResumeLayout(false);
        layoutBackPanel.ResumeLayout(false);
        F8VerticalAlignBox.ResumeLayout(false);
        verticalAlignPanel.ResumeLayout(false);
        verticalAlignPanel4.ResumeLayout(false);
        verticalAlignLabel4.EndInit();
        verticalAlignPanel3.ResumeLayout(false);
        verticalAlignLabel3.EndInit();
        verticalAlignPanel2.ResumeLayout(false);
        verticalAlignLabel2.EndInit();
        verticalAlignPanel1.ResumeLayout(false);
        verticalAlignLabel1.EndInit();
        layoutPageHeader.EndInit();
        applyToPanel3.ResumeLayout(false);
        applyToPanel33.ResumeLayout(false);
        applyToLabel33.EndInit();
        applyToPanel32.ResumeLayout(false);
        applyToLabel32.EndInit();
        applyToPanel31.ResumeLayout(false);
        applyToLabel31.EndInit();
        F9ApplyToBox3.ResumeLayout(false);
        F3DiffFirstPageBox.ResumeLayout(false);
        F2DiffOddEvenBox.ResumeLayout(false);
        layoutHeaderFooterHeader.EndInit();
        F1SectionStartBox.ResumeLayout(false);
        sectionStartPanel.ResumeLayout(false);
        sectionStartPanel5.ResumeLayout(false);
        sectionStartLabel5.EndInit();
        sectionStartPanel4.ResumeLayout(false);
        sectionStartLabel4.EndInit();
        sectionStartPanel3.ResumeLayout(false);
        sectionStartLabel3.EndInit();
        sectionStartPanel2.ResumeLayout(false);
        sectionStartLabel2.EndInit();
        sectionStartPanel1.ResumeLayout(false);
        sectionStartLabel1.EndInit();
        F12BordersBox.ResumeLayout(false);
        F11LineNumbersBox.ResumeLayout(false);
        layoutSectionHeader.EndInit();
        F6FooterBox.ResumeLayout(false);
        F7FooterBox.ResumeLayout(false);
        F4HeaderBox.ResumeLayout(false);
        F5HeaderBox.ResumeLayout(false);
        LayoutESCBox.ResumeLayout(false);
        shadowBox3.ResumeLayout(false);
        ResumeLayout(false);
    }
}
