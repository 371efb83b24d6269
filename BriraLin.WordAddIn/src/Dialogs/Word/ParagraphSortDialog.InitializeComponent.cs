/*
 * Builds two collapsible sections, for sort keys and for options, whose buttons and text boxes
 * share handlers and carry Tags.
 */
#nullable enable

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
   internal partial class ParagraphSortDialog : MyFormBase<ParagraphSortModel>, IParagraphSortView
   {
      #region Windows Form Designer generated code

      /// <summary>
      /// Layout stays suspended until every child control is configured, then resumes.
      /// </summary>
      private void InitializeComponent()
      {
         components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(ParagraphSortDialog));
         cBlendItems f11NoHeaderRowClickBlend = new cBlendItems();
         cBlendItems f11NoHeaderRowHoverBlend = new cBlendItems();
         cBlendItems f10HeaderRowClickBlend = new cBlendItems();
         cBlendItems f10HeaderRowHoverBlend = new cBlendItems();
         cBlendItems f9SortDirectionClickBlend = new cBlendItems();
         cBlendItems f9SortDirectionHoverBlend = new cBlendItems();
         cBlendItems f8TypeClickBlend = new cBlendItems();
         cBlendItems f8TypeHoverBlend = new cBlendItems();
         cBlendItems f7SortByClickBlend = new cBlendItems();
         cBlendItems f7SortByHoverBlend = new cBlendItems();
         cBlendItems f6SortDirectionClickBlend = new cBlendItems();
         cBlendItems f6SortDirectionHoverBlend = new cBlendItems();
         cBlendItems f5TypeClickBlend = new cBlendItems();
         cBlendItems f5TypeHoverBlend = new cBlendItems();
         cBlendItems f4SortByClickBlend = new cBlendItems();
         cBlendItems f4SortByHoverBlend = new cBlendItems();
         cBlendItems f3SortDirectionClickBlend = new cBlendItems();
         cBlendItems f3SortDirectionHoverBlend = new cBlendItems();
         cBlendItems f2TypeClickBlend = new cBlendItems();
         cBlendItems f2TypeHoverBlend = new cBlendItems();
         cBlendItems f1SortByClickBlend = new cBlendItems();
         cBlendItems f1SortByHoverBlend = new cBlendItems();
         cBlendItems sortByF12ClickBlend = new cBlendItems();
         cBlendItems sortByF12HoverBlend = new cBlendItems();
         cBlendItems f6SortingLanguageClickBlend = new cBlendItems();
         cBlendItems f6SortingLanguageHoverBlend = new cBlendItems();
         cBlendItems f5CaseSensitiveClickBlend = new cBlendItems();
         cBlendItems f5CaseSensitiveHoverBlend = new cBlendItems();
         cBlendItems f4SortColumnClickBlend = new cBlendItems();
         cBlendItems f4SortColumnHoverBlend = new cBlendItems();
         cBlendItems f2CommasClickBlend = new cBlendItems();
         cBlendItems f2CommasHoverBlend = new cBlendItems();
         cBlendItems f3OtherClickBlend = new cBlendItems();
         cBlendItems f3OtherHoverBlend = new cBlendItems();
         cBlendItems f1TabsClickBlend = new cBlendItems();
         cBlendItems f1TabsHoverBlend = new cBlendItems();
         cBlendItems optionsESCClickBlend = new cBlendItems();
         cBlendItems optionsESCHoverBlend = new cBlendItems();
         cBlendItems enterClickBlend = new cBlendItems();
         cBlendItems enterHoverBlend = new cBlendItems();
         mainPanel = new DialogPanel();
         flowPanel = new AdvancedFlowLayoutPanel();
         sortByTab = new ExpandCollapsePanel();
         sortByBackPanel = new DialogPanel();
         directionBottomPanel = new DialogPanel();
         directionBottomPanel2 = new DialogPanel();
         directionBottomLabel2 = new SimpleLabel();
         directionBottomPanel1 = new DialogPanel();
         directionBottomLabel1 = new SimpleLabel();
         directionMiddlePanel = new DialogPanel();
         directionMiddlePanel2 = new DialogPanel();
         directionMiddleLabel2 = new SimpleLabel();
         directionMiddlePanel1 = new DialogPanel();
         directionMiddleLabel1 = new SimpleLabel();
         F11NoHeaderRowCheck = new RadioButtonEx();
         F10HeaderRowCheck = new RadioButtonEx();
         F11NoHeaderRowBox = new ShadowBox();
         F11NoHeaderRowButton = new SharpButton();
         F10HeaderRowBox = new ShadowBox();
         F10HeaderRowButton = new SharpButton();
         F9SortDirectionBox = new ShadowBox();
         F9SortDirectionButton = new SharpButton();
         F8TypeText = new TextBoxEx();
         F8TypeBox = new ShadowBox();
         F8TypeButton = new SharpButton();
         F7SortByText = new TextBoxEx();
         F7SortByBox = new ShadowBox();
         F7SortByButton = new SharpButton();
         thenByHeader2 = new SimpleLabel();
         F6SortDirectionBox = new ShadowBox();
         F6SortDirectionButton = new SharpButton();
         F5TypeText = new TextBoxEx();
         shadowBox4 = new ShadowBox();
         F5TypeButton = new SharpButton();
         F4SortByText = new TextBoxEx();
         F4SortByBox = new ShadowBox();
         F4SortByButton = new SharpButton();
         thenByHeader1 = new SimpleLabel();
         directionTopPanel = new DialogPanel();
         directionTopPanel2 = new DialogPanel();
         directionTopLabel2 = new SimpleLabel();
         directionTopPanel1 = new DialogPanel();
         directionTopLabel1 = new SimpleLabel();
         F3SortDirectionBox = new ShadowBox();
         F3SortDirectionButton = new SharpButton();
         F2TypeText = new TextBoxEx();
         F2TypeBox = new ShadowBox();
         F2TypeButton = new SharpButton();
         F1SortByText = new TextBoxEx();
         F1SortByBox = new ShadowBox();
         F1SortByButton = new SharpButton();
         SortByF12Box = new ShadowBox();
         SortByF12Button = new SharpButton();
         optionsTab = new ExpandCollapsePanel();
         optionsBackPanel = new DialogPanel();
         sortLanguageHeader = new SimpleLabel();
         sortOptionsHeader = new SimpleLabel();
         separateFieldsAtHeader = new SimpleLabel();
         F3OtherCheck = new RadioButtonEx();
         F6SortingLanguageText = new TextBoxEx();
         F6SortingLanguageBox = new ShadowBox();
         F6SortingLanguageButton = new SharpButton();
         F2CommasCheck = new RadioButtonEx();
         F1TabsCheck = new RadioButtonEx();
         F5CaseSensitiveBox = new ShadowBox();
         F5CaseSensitiveButton = new SharpButton();
         F4SortColumnBox = new ShadowBox();
         F4SortColumnButton = new SharpButton();
         textBoxOther = new TextBoxEx();
         F5CaseSensitiveCheck = new CheckBoxEx();
         F2CommandsBox = new ShadowBox();
         F2CommasButton = new SharpButton();
         F3OtherBox = new ShadowBox();
         F3OtherButton = new SharpButton();
         F1SortColumnsCheck = new CheckBoxEx();
         F1TabsBox = new ShadowBox();
         F1TabsButton = new SharpButton();
         OptionsESCBox = new ShadowBox();
         OptionsESCButton = new SharpButton();
         shadowBox3 = new ShadowBox();
         EnterButton = new SharpButton();
         panel1 = new Panel();
         BackPanel.SuspendLayout();
         mainPanel.SuspendLayout();
         flowPanel.SuspendLayout();
         sortByTab.SuspendLayout();
         sortByBackPanel.SuspendLayout();
         directionBottomPanel.SuspendLayout();
         directionBottomPanel2.SuspendLayout();
         ((ISupportInitialize)directionBottomLabel2).BeginInit();
         directionBottomPanel1.SuspendLayout();
         ((ISupportInitialize)directionBottomLabel1).BeginInit();
         directionMiddlePanel.SuspendLayout();
         directionMiddlePanel2.SuspendLayout();
         ((ISupportInitialize)directionMiddleLabel2).BeginInit();
         directionMiddlePanel1.SuspendLayout();
         ((ISupportInitialize)directionMiddleLabel1).BeginInit();
         F11NoHeaderRowBox.SuspendLayout();
         F10HeaderRowBox.SuspendLayout();
         F9SortDirectionBox.SuspendLayout();
         F8TypeBox.SuspendLayout();
         F7SortByBox.SuspendLayout();
         ((ISupportInitialize)thenByHeader2).BeginInit();
         F6SortDirectionBox.SuspendLayout();
         shadowBox4.SuspendLayout();
         F4SortByBox.SuspendLayout();
         ((ISupportInitialize)thenByHeader1).BeginInit();
         directionTopPanel.SuspendLayout();
         directionTopPanel2.SuspendLayout();
         ((ISupportInitialize)directionTopLabel2).BeginInit();
         directionTopPanel1.SuspendLayout();
         ((ISupportInitialize)directionTopLabel1).BeginInit();
         F3SortDirectionBox.SuspendLayout();
         F2TypeBox.SuspendLayout();
         F1SortByBox.SuspendLayout();
         SortByF12Box.SuspendLayout();
         optionsTab.SuspendLayout();
         optionsBackPanel.SuspendLayout();
         ((ISupportInitialize)sortLanguageHeader).BeginInit();
         ((ISupportInitialize)sortOptionsHeader).BeginInit();
         ((ISupportInitialize)separateFieldsAtHeader).BeginInit();
         F6SortingLanguageBox.SuspendLayout();
         F5CaseSensitiveBox.SuspendLayout();
         F4SortColumnBox.SuspendLayout();
         F2CommandsBox.SuspendLayout();
         F3OtherBox.SuspendLayout();
         F1TabsBox.SuspendLayout();
         OptionsESCBox.SuspendLayout();
         shadowBox3.SuspendLayout();
         SuspendLayout();
         //
         // BackPanel
         //
         BackPanel.Controls.Add(mainPanel);
         BackPanel.Fill.Style = FillStyle.Solid;
         BackPanel.Margin = new Padding(8);
         BackPanel.Size = new Size(1276, 821);
         //
         // Caption
         //
         Caption.CaptionText = "Paragraph Sort Text";
         Caption.Fill.Style = FillStyle.Solid;
         Caption.Size = new Size(1276, 45);
         //
         // mainPanel
         //
         mainPanel.BackColor = Color.LightGray;
         mainPanel.BackColorEnd = SystemColors.ControlDark;
         mainPanel.BackColorStart = SystemColors.Control;
         mainPanel.Controls.Add(flowPanel);
         mainPanel.Controls.Add(shadowBox3);
         mainPanel.Controls.Add(panel1);
         mainPanel.Dock = DockStyle.Fill;
         mainPanel.Fill.Style = FillStyle.Solid;
         mainPanel.Font = new Font("Arial", 10f);
         mainPanel.Location = new Point(0, 0);
         mainPanel.Margin = new Padding(6);
         mainPanel.Name = "mainPanel";
         mainPanel.Size = new Size(1276, 821);
         mainPanel.TabIndex = 2;
         mainPanel.Tag = "";
         //
         // flowPanel
         //
         flowPanel.Controls.Add(sortByTab);
         flowPanel.Controls.Add(optionsTab);
         flowPanel.FlowDirection = FlowDirection.TopDown;
         flowPanel.Location = new Point(6, 14);
         flowPanel.Margin = new Padding(6);
         flowPanel.Name = "flowPanel";
         flowPanel.Size = new Size(1264, 700);
         flowPanel.TabIndex = 1;
         flowPanel.WrapContents = false;
         flowPanel.LayoutCreate += flowPanel_LayoutCreate;
         //
         // sortByTab
         //
         sortByTab.AnimationHeightInterval = 30;
         sortByTab.BackColor = Color.LightGray;
         sortByTab.BorderAppearance = BorderAppearance.All;
         sortByTab.BorderSize = BorderSize.Thin;
         sortByTab.Controls.Add(sortByBackPanel);
         sortByTab.ExpandedHeight = 600;
         sortByTab.IsExpanded = false;
         sortByTab.LayoutLocked = false;
         sortByTab.Location = new Point(6, 6);
         sortByTab.Margin = new Padding(6);
         sortByTab.Name = "sortByTab";
         sortByTab.OuterBorderColor = Color.White;
         sortByTab.Padding = new Padding(0, 0, 0, 0);
         sortByTab.Size = new Size(1251, 600);
         sortByTab.TabIndex = 3;
         sortByTab.Tag = "SortBy";
         sortByTab.Text = "Sort By";
         sortByTab.TransparencyLocked = false;
         sortByTab.UseAnimation = false;
         sortByTab.ExpandCollapse += ExpandCollapseHandler;
         sortByTab.BeforeExpandCollapse += BeforeExpandCollapseHandler;
         sortByTab.AnimationStarted += AnimationStartedHandler;
         sortByTab.AnimationStopped += AnimationStoppedHandler;
         sortByTab.AnimationProgress += AnimationProgressHandler;
         sortByTab.Layout += sortByTab_Layout;
         sortByTab.Resize += sortByTab_Resize;
         //
         // sortByBackPanel
         //
         sortByBackPanel.BackColorEnd = SystemColors.ControlDark;
         sortByBackPanel.BackColorStart = SystemColors.Control;
         sortByBackPanel.Controls.Add(directionBottomPanel);
         sortByBackPanel.Controls.Add(directionMiddlePanel);
         sortByBackPanel.Controls.Add(F11NoHeaderRowCheck);
         sortByBackPanel.Controls.Add(F10HeaderRowCheck);
         sortByBackPanel.Controls.Add(F11NoHeaderRowBox);
         sortByBackPanel.Controls.Add(F10HeaderRowBox);
         sortByBackPanel.Controls.Add(F9SortDirectionBox);
         sortByBackPanel.Controls.Add(F8TypeText);
         sortByBackPanel.Controls.Add(F8TypeBox);
         sortByBackPanel.Controls.Add(F7SortByText);
         sortByBackPanel.Controls.Add(F7SortByBox);
         sortByBackPanel.Controls.Add(thenByHeader2);
         sortByBackPanel.Controls.Add(F6SortDirectionBox);
         sortByBackPanel.Controls.Add(F5TypeText);
         sortByBackPanel.Controls.Add(shadowBox4);
         sortByBackPanel.Controls.Add(F4SortByText);
         sortByBackPanel.Controls.Add(F4SortByBox);
         sortByBackPanel.Controls.Add(thenByHeader1);
         sortByBackPanel.Controls.Add(directionTopPanel);
         sortByBackPanel.Controls.Add(F3SortDirectionBox);
         sortByBackPanel.Controls.Add(F2TypeText);
         sortByBackPanel.Controls.Add(F2TypeBox);
         sortByBackPanel.Controls.Add(F1SortByText);
         sortByBackPanel.Controls.Add(F1SortByBox);
         sortByBackPanel.Controls.Add(SortByF12Box);
         sortByBackPanel.Fill.Style = FillStyle.Solid;
         sortByBackPanel.ForeColor = Color.FromArgb(0, 0, 0);
         sortByBackPanel.Location = new Point(2, 54);
         sortByBackPanel.Margin = new Padding(6);
         sortByBackPanel.Name = "sortByBackPanel";
         sortByBackPanel.Size = new Size(1249, 657);
         sortByBackPanel.TabIndex = 1;
         //
         // directionBottomPanel
         //
         directionBottomPanel.BackColor = SystemColors.Control;
         directionBottomPanel.BackColorEnd = SystemColors.ControlDark;
         directionBottomPanel.BackColorStart = SystemColors.Control;
         directionBottomPanel.BorderAppearance = BorderAppearance.All;
         directionBottomPanel.Controls.Add(directionBottomPanel2);
         directionBottomPanel.Controls.Add(directionBottomPanel1);
         directionBottomPanel.Fill.Style = FillStyle.Solid;
         directionBottomPanel.Location = new Point(766, 362);
         directionBottomPanel.Margin = new Padding(6);
         directionBottomPanel.Name = "directionBottomPanel";
         directionBottomPanel.Padding = new Padding(0, 0, 0, 0);
         directionBottomPanel.Size = new Size(150, 61);
         directionBottomPanel.TabIndex = 248;
         //
         // directionBottomPanel2
         //
         directionBottomPanel2.BackColorEnd = SystemColors.ControlDark;
         directionBottomPanel2.BackColorStart = SystemColors.Control;
         directionBottomPanel2.BorderAppearance = BorderAppearance.None;
         directionBottomPanel2.Controls.Add(directionBottomLabel2);
         directionBottomPanel2.Dock = DockStyle.Fill;
         directionBottomPanel2.Fill.Style = FillStyle.Solid;
         directionBottomPanel2.Location = new Point(1, 31);
         directionBottomPanel2.Margin = new Padding(6);
         directionBottomPanel2.Name = "directionBottomPanel2";
         directionBottomPanel2.Padding = new Padding(0, 0, 0, 0);
         directionBottomPanel2.Size = new Size(148, 30);
         directionBottomPanel2.TabIndex = 1;
         //
         // directionBottomLabel2
         //
         directionBottomLabel2.BackColorEnd = SystemColors.ControlDark;
         directionBottomLabel2.BackColorStart = SystemColors.Control;
         directionBottomLabel2.Dock = DockStyle.Fill;
         directionBottomLabel2.Fill.Style = FillStyle.Solid;
         directionBottomLabel2.ForeColor = SystemColors.WindowText;
         directionBottomLabel2.LayoutLocked = false;
         directionBottomLabel2.Location = new Point(0, 0);
         directionBottomLabel2.Margin = new Padding(6, 0, 6, 0);
         directionBottomLabel2.Name = "directionBottomLabel2";
         directionBottomLabel2.Size = new Size(148, 29);
         directionBottomLabel2.TabIndex = 1;
         directionBottomLabel2.Tag = "3:1";
         directionBottomLabel2.Text = "Descending";
         directionBottomLabel2.TextAlign = ContentAlignment.MiddleCenter;
         directionBottomLabel2.TransparencyLocked = false;
         directionBottomLabel2.Click += SortDirectionClick;
         //
         // directionBottomPanel1
         //
         directionBottomPanel1.BackColorEnd = SystemColors.ControlDark;
         directionBottomPanel1.BackColorStart = SystemColors.Control;
         directionBottomPanel1.BorderAppearance = BorderAppearance.Bottom;
         directionBottomPanel1.Controls.Add(directionBottomLabel1);
         directionBottomPanel1.Dock = DockStyle.Top;
         directionBottomPanel1.Fill.Style = FillStyle.Solid;
         directionBottomPanel1.Location = new Point(1, 1);
         directionBottomPanel1.Margin = new Padding(6);
         directionBottomPanel1.Name = "directionBottomPanel1";
         directionBottomPanel1.Padding = new Padding(0, 0, 0, 0);
         directionBottomPanel1.Size = new Size(148, 30);
         directionBottomPanel1.TabIndex = 0;
         //
         // directionBottomLabel1
         //
         directionBottomLabel1.BackColorEnd = SystemColors.ControlDark;
         directionBottomLabel1.BackColorStart = SystemColors.Control;
         directionBottomLabel1.Dock = DockStyle.Fill;
         directionBottomLabel1.Fill.Style = FillStyle.Solid;
         directionBottomLabel1.ForeColor = SystemColors.WindowText;
         directionBottomLabel1.LayoutLocked = false;
         directionBottomLabel1.Location = new Point(0, 0);
         directionBottomLabel1.Margin = new Padding(6, 0, 6, 0);
         directionBottomLabel1.Name = "directionBottomLabel1";
         directionBottomLabel1.Size = new Size(148, 29);
         directionBottomLabel1.TabIndex = 0;
         directionBottomLabel1.Tag = "3:0";
         directionBottomLabel1.Text = "Ascending";
         directionBottomLabel1.TextAlign = ContentAlignment.MiddleCenter;
         directionBottomLabel1.TransparencyLocked = false;
         directionBottomLabel1.Click += SortDirectionClick;
         //
         // directionMiddlePanel
         //
         directionMiddlePanel.BackColor = SystemColors.Control;
         directionMiddlePanel.BackColorEnd = SystemColors.ControlDark;
         directionMiddlePanel.BackColorStart = SystemColors.Control;
         directionMiddlePanel.BorderAppearance = BorderAppearance.All;
         directionMiddlePanel.Controls.Add(directionMiddlePanel2);
         directionMiddlePanel.Controls.Add(directionMiddlePanel1);
         directionMiddlePanel.Fill.Style = FillStyle.Solid;
         directionMiddlePanel.Location = new Point(763, 194);
         directionMiddlePanel.Margin = new Padding(6);
         directionMiddlePanel.Name = "directionMiddlePanel";
         directionMiddlePanel.Padding = new Padding(0, 0, 0, 0);
         directionMiddlePanel.Size = new Size(150, 61);
         directionMiddlePanel.TabIndex = 247;
         //
         // directionMiddlePanel2
         //
         directionMiddlePanel2.BackColorEnd = SystemColors.ControlDark;
         directionMiddlePanel2.BackColorStart = SystemColors.Control;
         directionMiddlePanel2.BorderAppearance = BorderAppearance.None;
         directionMiddlePanel2.Controls.Add(directionMiddleLabel2);
         directionMiddlePanel2.Dock = DockStyle.Fill;
         directionMiddlePanel2.Fill.Style = FillStyle.Solid;
         directionMiddlePanel2.Location = new Point(1, 31);
         directionMiddlePanel2.Margin = new Padding(6);
         directionMiddlePanel2.Name = "directionMiddlePanel2";
         directionMiddlePanel2.Padding = new Padding(0, 0, 0, 0);
         directionMiddlePanel2.Size = new Size(148, 30);
         directionMiddlePanel2.TabIndex = 1;
         //
         // directionMiddleLabel2
         //
         directionMiddleLabel2.BackColorEnd = SystemColors.ControlDark;
         directionMiddleLabel2.BackColorStart = SystemColors.Control;
         directionMiddleLabel2.Dock = DockStyle.Fill;
         directionMiddleLabel2.Fill.Style = FillStyle.Solid;
         directionMiddleLabel2.ForeColor = SystemColors.WindowText;
         directionMiddleLabel2.LayoutLocked = false;
         directionMiddleLabel2.Location = new Point(0, 0);
         directionMiddleLabel2.Margin = new Padding(6, 0, 6, 0);
         directionMiddleLabel2.Name = "directionMiddleLabel2";
         directionMiddleLabel2.Size = new Size(148, 29);
         directionMiddleLabel2.TabIndex = 1;
         directionMiddleLabel2.Tag = "2:1";
         directionMiddleLabel2.Text = "Descending";
         directionMiddleLabel2.TextAlign = ContentAlignment.MiddleCenter;
         directionMiddleLabel2.TransparencyLocked = false;
         directionMiddleLabel2.Click += SortDirectionClick;
         //
         // directionMiddlePanel1
         //
         directionMiddlePanel1.BackColorEnd = SystemColors.ControlDark;
         directionMiddlePanel1.BackColorStart = SystemColors.Control;
         directionMiddlePanel1.BorderAppearance = BorderAppearance.Bottom;
         directionMiddlePanel1.Controls.Add(directionMiddleLabel1);
         directionMiddlePanel1.Dock = DockStyle.Top;
         directionMiddlePanel1.Fill.Style = FillStyle.Solid;
         directionMiddlePanel1.Location = new Point(1, 1);
         directionMiddlePanel1.Margin = new Padding(6);
         directionMiddlePanel1.Name = "directionMiddlePanel1";
         directionMiddlePanel1.Padding = new Padding(0, 0, 0, 0);
         directionMiddlePanel1.Size = new Size(148, 30);
         directionMiddlePanel1.TabIndex = 0;
         //
         // directionMiddleLabel1
         //
         directionMiddleLabel1.BackColorEnd = SystemColors.ControlDark;
         directionMiddleLabel1.BackColorStart = SystemColors.Control;
         directionMiddleLabel1.Dock = DockStyle.Fill;
         directionMiddleLabel1.Fill.Style = FillStyle.Solid;
         directionMiddleLabel1.ForeColor = SystemColors.WindowText;
         directionMiddleLabel1.LayoutLocked = false;
         directionMiddleLabel1.Location = new Point(0, 0);
         directionMiddleLabel1.Margin = new Padding(6, 0, 6, 0);
         directionMiddleLabel1.Name = "directionMiddleLabel1";
         directionMiddleLabel1.Size = new Size(148, 29);
         directionMiddleLabel1.TabIndex = 0;
         directionMiddleLabel1.Tag = "2:0";
         directionMiddleLabel1.Text = "Ascending";
         directionMiddleLabel1.TextAlign = ContentAlignment.MiddleCenter;
         directionMiddleLabel1.TransparencyLocked = false;
         directionMiddleLabel1.Click += SortDirectionClick;
         //
         // F11NoHeaderRowCheck
         //
         F11NoHeaderRowCheck.EllipseColor = Color.Transparent;
         F11NoHeaderRowCheck.InnerEllipseColor1 = Color.Transparent;
         F11NoHeaderRowCheck.Location = new Point(326, 480);
         F11NoHeaderRowCheck.Name = "F11NoHeaderRowCheck";
         F11NoHeaderRowCheck.Size = new Size(30, 30);
         F11NoHeaderRowCheck.TabIndex = 246;
         F11NoHeaderRowCheck.UseVisualStyleBackColor = false;
         F11NoHeaderRowCheck.CheckedChanged += F11NoHeaderRowCheck_CheckedChanged;
         //
         // F10HeaderRowCheck
         //
         F10HeaderRowCheck.EllipseColor = Color.Transparent;
         F10HeaderRowCheck.InnerEllipseColor1 = Color.Transparent;
         F10HeaderRowCheck.Location = new Point(27, 480);
         F10HeaderRowCheck.Name = "F10HeaderRowCheck";
         F10HeaderRowCheck.Size = new Size(30, 30);
         F10HeaderRowCheck.TabIndex = 245;
         F10HeaderRowCheck.UseVisualStyleBackColor = false;
         F10HeaderRowCheck.CheckedChanged += F10HeaderRowCheck_CheckedChanged;
         //
         // F11NoHeaderRowBox
         //
         F11NoHeaderRowBox.Controls.Add(F11NoHeaderRowButton);
         F11NoHeaderRowBox.Location = new Point(366, 474);
         F11NoHeaderRowBox.Name = "F11NoHeaderRowBox";
         F11NoHeaderRowBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F11NoHeaderRowBox.ShadowHeight = 10;
         F11NoHeaderRowBox.ShadowOffset = (PointF)resources.GetObject("F11NoHeaderRowBox.ShadowOffset");
         F11NoHeaderRowBox.ShadowOn = true;
         F11NoHeaderRowBox.ShadowScale = (PointF)resources.GetObject("F11NoHeaderRowBox.ShadowScale");
         F11NoHeaderRowBox.Size = new Size(196, 48);
         F11NoHeaderRowBox.TabIndex = 243;
         //
         // F11NoHeaderRowButton
         //
         F11NoHeaderRowButton.BorderDoubleSize = true;
         f11NoHeaderRowClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f11NoHeaderRowClickBlend.iPoint = new float[] { 0f, 1f };
         F11NoHeaderRowButton.ColorClickFillBlend = f11NoHeaderRowClickBlend;
         f11NoHeaderRowHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f11NoHeaderRowHoverBlend.iPoint = new float[] { 0f, 1f };
         F11NoHeaderRowButton.ColorHoverFillBlend = f11NoHeaderRowHoverBlend;
         F11NoHeaderRowButton.DesignerSelected = false;
         F11NoHeaderRowButton.FillTypeAngle = 0f;
         F11NoHeaderRowButton.ImageIndex = 0;
         F11NoHeaderRowButton.Location = new Point(3, 1);
         F11NoHeaderRowButton.Name = "F11NoHeaderRowButton";
         F11NoHeaderRowButton.Size = new Size(185, 40);
         F11NoHeaderRowButton.TabIndex = 29;
         F11NoHeaderRowButton.Tag = "F11NoHeaderRow";
         F11NoHeaderRowButton.Text = "F11 No header row";
         F11NoHeaderRowButton.TextAlign = ContentAlignment.MiddleLeft;
         F11NoHeaderRowButton.TextMargin = new Padding(10, 2, 2, 2);
         F11NoHeaderRowButton.ClickButtonArea += SharpButtonClick;
         //
         // F10HeaderRowBox
         //
         F10HeaderRowBox.Controls.Add(F10HeaderRowButton);
         F10HeaderRowBox.Location = new Point(67, 474);
         F10HeaderRowBox.Name = "F10HeaderRowBox";
         F10HeaderRowBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F10HeaderRowBox.ShadowHeight = 10;
         F10HeaderRowBox.ShadowOffset = (PointF)resources.GetObject("F10HeaderRowBox.ShadowOffset");
         F10HeaderRowBox.ShadowOn = true;
         F10HeaderRowBox.ShadowScale = (PointF)resources.GetObject("F10HeaderRowBox.ShadowScale");
         F10HeaderRowBox.Size = new Size(196, 48);
         F10HeaderRowBox.TabIndex = 241;
         //
         // F10HeaderRowButton
         //
         F10HeaderRowButton.BorderDoubleSize = true;
         f10HeaderRowClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f10HeaderRowClickBlend.iPoint = new float[] { 0f, 1f };
         F10HeaderRowButton.ColorClickFillBlend = f10HeaderRowClickBlend;
         f10HeaderRowHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f10HeaderRowHoverBlend.iPoint = new float[] { 0f, 1f };
         F10HeaderRowButton.ColorHoverFillBlend = f10HeaderRowHoverBlend;
         F10HeaderRowButton.DesignerSelected = false;
         F10HeaderRowButton.FillTypeAngle = 0f;
         F10HeaderRowButton.ImageIndex = 0;
         F10HeaderRowButton.Location = new Point(3, 1);
         F10HeaderRowButton.Name = "F10HeaderRowButton";
         F10HeaderRowButton.Size = new Size(185, 40);
         F10HeaderRowButton.TabIndex = 29;
         F10HeaderRowButton.Tag = "F10HeaderRow";
         F10HeaderRowButton.Text = "F10 Header row";
         F10HeaderRowButton.TextAlign = ContentAlignment.MiddleLeft;
         F10HeaderRowButton.TextMargin = new Padding(10, 2, 2, 2);
         F10HeaderRowButton.ClickButtonArea += SharpButtonClick;
         //
         // F9SortDirectionBox
         //
         F9SortDirectionBox.Controls.Add(F9SortDirectionButton);
         F9SortDirectionBox.Location = new Point(630, 347);
         F9SortDirectionBox.Margin = new Padding(6);
         F9SortDirectionBox.Name = "F9SortDirectionBox";
         F9SortDirectionBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F9SortDirectionBox.ShadowHeight = 10;
         F9SortDirectionBox.ShadowOffset = (PointF)resources.GetObject("F9SortDirectionBox.ShadowOffset");
         F9SortDirectionBox.ShadowOn = true;
         F9SortDirectionBox.ShadowScale = (PointF)resources.GetObject("F9SortDirectionBox.ShadowScale");
         F9SortDirectionBox.Size = new Size(100, 90);
         F9SortDirectionBox.TabIndex = 239;
         F9SortDirectionBox.OnBeforePaint += F9SortDirectionBox_OnBeforePaint;
         //
         // F9SortDirectionButton
         //
         F9SortDirectionButton.BackColor = Color.Transparent;
         F9SortDirectionButton.BorderDoubleSize = true;
         f9SortDirectionClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f9SortDirectionClickBlend.iPoint = new float[] { 0f, 1f };
         F9SortDirectionButton.ColorClickFillBlend = f9SortDirectionClickBlend;
         f9SortDirectionHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f9SortDirectionHoverBlend.iPoint = new float[] { 0f, 1f };
         F9SortDirectionButton.ColorHoverFillBlend = f9SortDirectionHoverBlend;
         F9SortDirectionButton.DesignerSelected = false;
         F9SortDirectionButton.FillTypeAngle = 0f;
         F9SortDirectionButton.ImageIndex = 0;
         F9SortDirectionButton.Location = new Point(27, 24);
         F9SortDirectionButton.Margin = new Padding(6);
         F9SortDirectionButton.Name = "F9SortDirectionButton";
         F9SortDirectionButton.Size = new Size(45, 40);
         F9SortDirectionButton.TabIndex = 0;
         F9SortDirectionButton.Tag = "F9SortDirection";
         F9SortDirectionButton.Text = "F9";
         F9SortDirectionButton.TextMargin = new Padding(3);
         F9SortDirectionButton.ClickButtonArea += SharpButtonClick;
         //
         // F8TypeText
         //
         F8TypeText.AutoCompleteMode = AutoCompleteMode.None;
         F8TypeText.AutoCompleteSource = AutoCompleteSource.None;
         F8TypeText.BorderColor = Color.Black;
         F8TypeText.Location = new Point(326, 396);
         F8TypeText.Name = "F8TypeText";
         F8TypeText.NumbersOnly = false;
         F8TypeText.Padding = new Padding(2);
         F8TypeText.Size = new Size(267, 40);
         F8TypeText.TabIndex = 238;
         F8TypeText.Tag = "F8Type";
         F8TypeText.TextBackColor = SystemColors.Window;
         F8TypeText.TextFont = new Font("Arial", 9f);
         F8TypeText.TextForeColor = SystemColors.WindowText;
         F8TypeText.TextMaxLength = 255;
         F8TypeText.OnApplyText += ApplyTextClick;
         F8TypeText.OnResetText += ResetTextClick;
         //
         // F8TypeBox
         //
         F8TypeBox.Controls.Add(F8TypeButton);
         F8TypeBox.Location = new Point(326, 345);
         F8TypeBox.Name = "F8TypeBox";
         F8TypeBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F8TypeBox.ShadowHeight = 10;
         F8TypeBox.ShadowOffset = (PointF)resources.GetObject("F8TypeBox.ShadowOffset");
         F8TypeBox.ShadowOn = true;
         F8TypeBox.ShadowScale = (PointF)resources.GetObject("F8TypeBox.ShadowScale");
         F8TypeBox.Size = new Size(141, 48);
         F8TypeBox.TabIndex = 237;
         //
         // F8TypeButton
         //
         F8TypeButton.BackColor = Color.Transparent;
         F8TypeButton.BorderDoubleSize = true;
         f8TypeClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f8TypeClickBlend.iPoint = new float[] { 0f, 1f };
         F8TypeButton.ColorClickFillBlend = f8TypeClickBlend;
         f8TypeHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f8TypeHoverBlend.iPoint = new float[] { 0f, 1f };
         F8TypeButton.ColorHoverFillBlend = f8TypeHoverBlend;
         F8TypeButton.DesignerSelected = false;
         F8TypeButton.FillTypeAngle = 0f;
         F8TypeButton.ImageIndex = 0;
         F8TypeButton.Location = new Point(2, 2);
         F8TypeButton.Margin = new Padding(6);
         F8TypeButton.Name = "F8TypeButton";
         F8TypeButton.SideImage = BriraLin.WordAddIn.Properties.Resources.ctx_menu;
         F8TypeButton.SideImageAlign = ContentAlignment.BottomRight;
         F8TypeButton.SideImageEnabled = true;
         F8TypeButton.SideImageIsClickable = true;
         F8TypeButton.SideImageSize = new Size(11, 11);
         F8TypeButton.Size = new Size(130, 40);
         F8TypeButton.TabIndex = 151;
         F8TypeButton.Tag = "F8Type";
         F8TypeButton.Text = "F8 Type:";
         F8TypeButton.TextAlign = ContentAlignment.MiddleLeft;
         F8TypeButton.TextMargin = new Padding(10, 3, 3, 3);
         F8TypeButton.ClickButtonArea += SharpButtonClick;
         F8TypeButton.SideImageClicked += F8TypeButton_SideImageClicked;
         //
         // F7SortByText
         //
         F7SortByText.AutoCompleteMode = AutoCompleteMode.None;
         F7SortByText.AutoCompleteSource = AutoCompleteSource.None;
         F7SortByText.BorderColor = Color.Black;
         F7SortByText.Location = new Point(27, 396);
         F7SortByText.Name = "F7SortByText";
         F7SortByText.NumbersOnly = false;
         F7SortByText.Padding = new Padding(2);
         F7SortByText.Size = new Size(267, 40);
         F7SortByText.TabIndex = 236;
         F7SortByText.Tag = "F7SortBy";
         F7SortByText.TextBackColor = SystemColors.Window;
         F7SortByText.TextFont = new Font("Arial", 9f);
         F7SortByText.TextForeColor = SystemColors.WindowText;
         F7SortByText.TextMaxLength = 255;
         F7SortByText.OnApplyText += ApplyTextClick;
         F7SortByText.OnResetText += ResetTextClick;
         //
         // F7SortByBox
         //
         F7SortByBox.Controls.Add(F7SortByButton);
         F7SortByBox.Location = new Point(27, 345);
         F7SortByBox.Name = "F7SortByBox";
         F7SortByBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F7SortByBox.ShadowHeight = 10;
         F7SortByBox.ShadowOffset = (PointF)resources.GetObject("F7SortByBox.ShadowOffset");
         F7SortByBox.ShadowOn = true;
         F7SortByBox.ShadowScale = (PointF)resources.GetObject("F7SortByBox.ShadowScale");
         F7SortByBox.Size = new Size(141, 48);
         F7SortByBox.TabIndex = 235;
         //
         // F7SortByButton
         //
         F7SortByButton.BackColor = Color.Transparent;
         F7SortByButton.BorderDoubleSize = true;
         f7SortByClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f7SortByClickBlend.iPoint = new float[] { 0f, 1f };
         F7SortByButton.ColorClickFillBlend = f7SortByClickBlend;
         f7SortByHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f7SortByHoverBlend.iPoint = new float[] { 0f, 1f };
         F7SortByButton.ColorHoverFillBlend = f7SortByHoverBlend;
         F7SortByButton.DesignerSelected = false;
         F7SortByButton.FillTypeAngle = 0f;
         F7SortByButton.ImageIndex = 0;
         F7SortByButton.Location = new Point(2, 2);
         F7SortByButton.Margin = new Padding(6);
         F7SortByButton.Name = "F7SortByButton";
         F7SortByButton.SideImage = BriraLin.WordAddIn.Properties.Resources.ctx_menu;
         F7SortByButton.SideImageAlign = ContentAlignment.BottomRight;
         F7SortByButton.SideImageEnabled = true;
         F7SortByButton.SideImageIsClickable = true;
         F7SortByButton.SideImageSize = new Size(11, 11);
         F7SortByButton.Size = new Size(130, 40);
         F7SortByButton.TabIndex = 151;
         F7SortByButton.Tag = "F7SortBy";
         F7SortByButton.Text = "F7 Sort By:";
         F7SortByButton.TextAlign = ContentAlignment.MiddleLeft;
         F7SortByButton.TextMargin = new Padding(10, 3, 3, 3);
         F7SortByButton.ClickButtonArea += SharpButtonClick;
         F7SortByButton.SideImageClicked += F7SortByButton_SideImageClicked;
         //
         // thenByHeader2
         //
         thenByHeader2.BackColor = Color.WhiteSmoke;
         thenByHeader2.BackColorEnd = SystemColors.ControlDark;
         thenByHeader2.BackColorStart = SystemColors.Control;
         thenByHeader2.Fill.Style = FillStyle.Solid;
         thenByHeader2.ForeColor = SystemColors.WindowText;
         thenByHeader2.LayoutLocked = false;
         thenByHeader2.Location = new Point(26, 289);
         thenByHeader2.Margin = new Padding(6, 0, 6, 0);
         thenByHeader2.Name = "thenByHeader2";
         thenByHeader2.OuterBorderColor = Color.Black;
         thenByHeader2.Padding = new Padding(10, 0, 0, 0);
         thenByHeader2.ShowBorder = true;
         thenByHeader2.Size = new Size(1202, 38);
         thenByHeader2.TabIndex = 234;
         thenByHeader2.Text = "Then by:";
         thenByHeader2.TextAlign = ContentAlignment.MiddleLeft;
         thenByHeader2.TransparencyLocked = false;
         //
         // F6SortDirectionBox
         //
         F6SortDirectionBox.Controls.Add(F6SortDirectionButton);
         F6SortDirectionBox.Location = new Point(630, 182);
         F6SortDirectionBox.Margin = new Padding(6);
         F6SortDirectionBox.Name = "F6SortDirectionBox";
         F6SortDirectionBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F6SortDirectionBox.ShadowHeight = 10;
         F6SortDirectionBox.ShadowOffset = (PointF)resources.GetObject("F6SortDirectionBox.ShadowOffset");
         F6SortDirectionBox.ShadowOn = true;
         F6SortDirectionBox.ShadowScale = (PointF)resources.GetObject("F6SortDirectionBox.ShadowScale");
         F6SortDirectionBox.Size = new Size(100, 90);
         F6SortDirectionBox.TabIndex = 232;
         F6SortDirectionBox.OnBeforePaint += F6SortDirectionBox_OnBeforePaint;
         //
         // F6SortDirectionButton
         //
         F6SortDirectionButton.BackColor = Color.Transparent;
         F6SortDirectionButton.BorderDoubleSize = true;
         f6SortDirectionClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f6SortDirectionClickBlend.iPoint = new float[] { 0f, 1f };
         F6SortDirectionButton.ColorClickFillBlend = f6SortDirectionClickBlend;
         f6SortDirectionHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f6SortDirectionHoverBlend.iPoint = new float[] { 0f, 1f };
         F6SortDirectionButton.ColorHoverFillBlend = f6SortDirectionHoverBlend;
         F6SortDirectionButton.DesignerSelected = false;
         F6SortDirectionButton.FillTypeAngle = 0f;
         F6SortDirectionButton.ImageIndex = 0;
         F6SortDirectionButton.Location = new Point(27, 24);
         F6SortDirectionButton.Margin = new Padding(6);
         F6SortDirectionButton.Name = "F6SortDirectionButton";
         F6SortDirectionButton.Size = new Size(45, 40);
         F6SortDirectionButton.TabIndex = 0;
         F6SortDirectionButton.Tag = "F6SortDirection";
         F6SortDirectionButton.Text = "F6";
         F6SortDirectionButton.TextMargin = new Padding(3);
         F6SortDirectionButton.ClickButtonArea += SharpButtonClick;
         //
         // F5TypeText
         //
         F5TypeText.AutoCompleteMode = AutoCompleteMode.None;
         F5TypeText.AutoCompleteSource = AutoCompleteSource.None;
         F5TypeText.BorderColor = Color.Black;
         F5TypeText.Location = new Point(326, 231);
         F5TypeText.Name = "F5TypeText";
         F5TypeText.NumbersOnly = false;
         F5TypeText.Padding = new Padding(2);
         F5TypeText.Size = new Size(267, 40);
         F5TypeText.TabIndex = 231;
         F5TypeText.Tag = "F5Type";
         F5TypeText.TextBackColor = SystemColors.Window;
         F5TypeText.TextFont = new Font("Arial", 9f);
         F5TypeText.TextForeColor = SystemColors.WindowText;
         F5TypeText.TextMaxLength = 255;
         F5TypeText.OnApplyText += ApplyTextClick;
         F5TypeText.OnResetText += ResetTextClick;
         //
         // shadowBox4
         //
         shadowBox4.Controls.Add(F5TypeButton);
         shadowBox4.Location = new Point(326, 180);
         shadowBox4.Name = "shadowBox4";
         shadowBox4.ShadowColor = Color.FromArgb(32, 32, 32);
         shadowBox4.ShadowHeight = 10;
         shadowBox4.ShadowOffset = (PointF)resources.GetObject("shadowBox4.ShadowOffset");
         shadowBox4.ShadowOn = true;
         shadowBox4.ShadowScale = (PointF)resources.GetObject("shadowBox4.ShadowScale");
         shadowBox4.Size = new Size(141, 48);
         shadowBox4.TabIndex = 230;
         //
         // F5TypeButton
         //
         F5TypeButton.BackColor = Color.Transparent;
         F5TypeButton.BorderDoubleSize = true;
         f5TypeClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f5TypeClickBlend.iPoint = new float[] { 0f, 1f };
         F5TypeButton.ColorClickFillBlend = f5TypeClickBlend;
         f5TypeHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f5TypeHoverBlend.iPoint = new float[] { 0f, 1f };
         F5TypeButton.ColorHoverFillBlend = f5TypeHoverBlend;
         F5TypeButton.DesignerSelected = false;
         F5TypeButton.FillTypeAngle = 0f;
         F5TypeButton.ImageIndex = 0;
         F5TypeButton.Location = new Point(2, 2);
         F5TypeButton.Margin = new Padding(6);
         F5TypeButton.Name = "F5TypeButton";
         F5TypeButton.SideImage = BriraLin.WordAddIn.Properties.Resources.ctx_menu;
         F5TypeButton.SideImageAlign = ContentAlignment.BottomRight;
         F5TypeButton.SideImageEnabled = true;
         F5TypeButton.SideImageIsClickable = true;
         F5TypeButton.SideImageSize = new Size(11, 11);
         F5TypeButton.Size = new Size(130, 40);
         F5TypeButton.TabIndex = 151;
         F5TypeButton.Tag = "F5Type";
         F5TypeButton.Text = "F5 Type:";
         F5TypeButton.TextAlign = ContentAlignment.MiddleLeft;
         F5TypeButton.TextMargin = new Padding(10, 3, 3, 3);
         F5TypeButton.ClickButtonArea += SharpButtonClick;
         F5TypeButton.SideImageClicked += F5TypeButton_SideImageClicked;
         //
         // F4SortByText
         //
         F4SortByText.AutoCompleteMode = AutoCompleteMode.None;
         F4SortByText.AutoCompleteSource = AutoCompleteSource.None;
         F4SortByText.BorderColor = Color.Black;
         F4SortByText.Location = new Point(27, 231);
         F4SortByText.Name = "F4SortByText";
         F4SortByText.NumbersOnly = false;
         F4SortByText.Padding = new Padding(2);
         F4SortByText.Size = new Size(267, 40);
         F4SortByText.TabIndex = 229;
         F4SortByText.Tag = "F4SortBy";
         F4SortByText.TextBackColor = SystemColors.Window;
         F4SortByText.TextFont = new Font("Arial", 9f);
         F4SortByText.TextForeColor = SystemColors.WindowText;
         F4SortByText.TextMaxLength = 255;
         F4SortByText.OnApplyText += ApplyTextClick;
         F4SortByText.OnResetText += ResetTextClick;
         //
         // F4SortByBox
         //
         F4SortByBox.Controls.Add(F4SortByButton);
         F4SortByBox.Location = new Point(27, 180);
         F4SortByBox.Name = "F4SortByBox";
         F4SortByBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F4SortByBox.ShadowHeight = 10;
         F4SortByBox.ShadowOffset = (PointF)resources.GetObject("F4SortByBox.ShadowOffset");
         F4SortByBox.ShadowOn = true;
         F4SortByBox.ShadowScale = (PointF)resources.GetObject("F4SortByBox.ShadowScale");
         F4SortByBox.Size = new Size(141, 48);
         F4SortByBox.TabIndex = 228;
         //
         // F4SortByButton
         //
         F4SortByButton.BackColor = Color.Transparent;
         F4SortByButton.BorderDoubleSize = true;
         f4SortByClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f4SortByClickBlend.iPoint = new float[] { 0f, 1f };
         F4SortByButton.ColorClickFillBlend = f4SortByClickBlend;
         f4SortByHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f4SortByHoverBlend.iPoint = new float[] { 0f, 1f };
         F4SortByButton.ColorHoverFillBlend = f4SortByHoverBlend;
         F4SortByButton.DesignerSelected = false;
         F4SortByButton.FillTypeAngle = 0f;
         F4SortByButton.ImageIndex = 0;
         F4SortByButton.Location = new Point(2, 2);
         F4SortByButton.Margin = new Padding(6);
         F4SortByButton.Name = "F4SortByButton";
         F4SortByButton.SideImage = BriraLin.WordAddIn.Properties.Resources.ctx_menu;
         F4SortByButton.SideImageAlign = ContentAlignment.BottomRight;
         F4SortByButton.SideImageEnabled = true;
         F4SortByButton.SideImageIsClickable = true;
         F4SortByButton.SideImageSize = new Size(11, 11);
         F4SortByButton.Size = new Size(130, 40);
         F4SortByButton.TabIndex = 151;
         F4SortByButton.Tag = "F4SortBy";
         F4SortByButton.Text = "F4 Sort By:";
         F4SortByButton.TextAlign = ContentAlignment.MiddleLeft;
         F4SortByButton.TextMargin = new Padding(10, 3, 3, 3);
         F4SortByButton.ClickButtonArea += SharpButtonClick;
         F4SortByButton.SideImageClicked += F4SortByButton_SideImageClicked;
         //
         // thenByHeader1
         //
         thenByHeader1.BackColor = Color.WhiteSmoke;
         thenByHeader1.BackColorEnd = SystemColors.ControlDark;
         thenByHeader1.BackColorStart = SystemColors.Control;
         thenByHeader1.Fill.Style = FillStyle.Solid;
         thenByHeader1.ForeColor = SystemColors.WindowText;
         thenByHeader1.LayoutLocked = false;
         thenByHeader1.Location = new Point(26, 124);
         thenByHeader1.Margin = new Padding(6, 0, 6, 0);
         thenByHeader1.Name = "thenByHeader1";
         thenByHeader1.OuterBorderColor = Color.Black;
         thenByHeader1.Padding = new Padding(10, 0, 0, 0);
         thenByHeader1.ShowBorder = true;
         thenByHeader1.Size = new Size(1202, 38);
         thenByHeader1.TabIndex = 227;
         thenByHeader1.Text = "Then by:";
         thenByHeader1.TextAlign = ContentAlignment.MiddleLeft;
         thenByHeader1.TransparencyLocked = false;
         //
         // directionTopPanel
         //
         directionTopPanel.BackColor = SystemColors.Control;
         directionTopPanel.BackColorEnd = SystemColors.ControlDark;
         directionTopPanel.BackColorStart = SystemColors.Control;
         directionTopPanel.BorderAppearance = BorderAppearance.All;
         directionTopPanel.Controls.Add(directionTopPanel2);
         directionTopPanel.Controls.Add(directionTopPanel1);
         directionTopPanel.Fill.Style = FillStyle.Solid;
         directionTopPanel.Location = new Point(762, 31);
         directionTopPanel.Margin = new Padding(6);
         directionTopPanel.Name = "directionTopPanel";
         directionTopPanel.Padding = new Padding(0, 0, 0, 0);
         directionTopPanel.Size = new Size(150, 61);
         directionTopPanel.TabIndex = 226;
         //
         // directionTopPanel2
         //
         directionTopPanel2.BackColorEnd = SystemColors.ControlDark;
         directionTopPanel2.BackColorStart = SystemColors.Control;
         directionTopPanel2.BorderAppearance = BorderAppearance.None;
         directionTopPanel2.Controls.Add(directionTopLabel2);
         directionTopPanel2.Dock = DockStyle.Fill;
         directionTopPanel2.Fill.Style = FillStyle.Solid;
         directionTopPanel2.Location = new Point(1, 31);
         directionTopPanel2.Margin = new Padding(6);
         directionTopPanel2.Name = "directionTopPanel2";
         directionTopPanel2.Padding = new Padding(0, 0, 0, 0);
         directionTopPanel2.Size = new Size(148, 30);
         directionTopPanel2.TabIndex = 1;
         //
         // directionTopLabel2
         //
         directionTopLabel2.BackColorEnd = SystemColors.ControlDark;
         directionTopLabel2.BackColorStart = SystemColors.Control;
         directionTopLabel2.Dock = DockStyle.Fill;
         directionTopLabel2.Fill.Style = FillStyle.Solid;
         directionTopLabel2.ForeColor = SystemColors.WindowText;
         directionTopLabel2.LayoutLocked = false;
         directionTopLabel2.Location = new Point(0, 0);
         directionTopLabel2.Margin = new Padding(6, 0, 6, 0);
         directionTopLabel2.Name = "directionTopLabel2";
         directionTopLabel2.Size = new Size(148, 29);
         directionTopLabel2.TabIndex = 1;
         directionTopLabel2.Tag = "1:1";
         directionTopLabel2.Text = "Descending";
         directionTopLabel2.TextAlign = ContentAlignment.MiddleCenter;
         directionTopLabel2.TransparencyLocked = false;
         directionTopLabel2.Click += SortDirectionClick;
         //
         // directionTopPanel1
         //
         directionTopPanel1.BackColorEnd = SystemColors.ControlDark;
         directionTopPanel1.BackColorStart = SystemColors.Control;
         directionTopPanel1.BorderAppearance = BorderAppearance.Bottom;
         directionTopPanel1.Controls.Add(directionTopLabel1);
         directionTopPanel1.Dock = DockStyle.Top;
         directionTopPanel1.Fill.Style = FillStyle.Solid;
         directionTopPanel1.Location = new Point(1, 1);
         directionTopPanel1.Margin = new Padding(6);
         directionTopPanel1.Name = "directionTopPanel1";
         directionTopPanel1.Padding = new Padding(0, 0, 0, 0);
         directionTopPanel1.Size = new Size(148, 30);
         directionTopPanel1.TabIndex = 0;
         //
         // directionTopLabel1
         //
         directionTopLabel1.BackColorEnd = SystemColors.ControlDark;
         directionTopLabel1.BackColorStart = SystemColors.Control;
         directionTopLabel1.Dock = DockStyle.Fill;
         directionTopLabel1.Fill.Style = FillStyle.Solid;
         directionTopLabel1.ForeColor = SystemColors.WindowText;
         directionTopLabel1.LayoutLocked = false;
         directionTopLabel1.Location = new Point(0, 0);
         directionTopLabel1.Margin = new Padding(6, 0, 6, 0);
         directionTopLabel1.Name = "directionTopLabel1";
         directionTopLabel1.Size = new Size(148, 29);
         directionTopLabel1.TabIndex = 0;
         directionTopLabel1.Tag = "1:0";
         directionTopLabel1.Text = "Ascending";
         directionTopLabel1.TextAlign = ContentAlignment.MiddleCenter;
         directionTopLabel1.TransparencyLocked = false;
         directionTopLabel1.Click += SortDirectionClick;
         //
         // F3SortDirectionBox
         //
         F3SortDirectionBox.Controls.Add(F3SortDirectionButton);
         F3SortDirectionBox.Location = new Point(630, 17);
         F3SortDirectionBox.Margin = new Padding(6);
         F3SortDirectionBox.Name = "F3SortDirectionBox";
         F3SortDirectionBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F3SortDirectionBox.ShadowHeight = 10;
         F3SortDirectionBox.ShadowOffset = (PointF)resources.GetObject("F3SortDirectionBox.ShadowOffset");
         F3SortDirectionBox.ShadowOn = true;
         F3SortDirectionBox.ShadowScale = (PointF)resources.GetObject("F3SortDirectionBox.ShadowScale");
         F3SortDirectionBox.Size = new Size(100, 90);
         F3SortDirectionBox.TabIndex = 225;
         F3SortDirectionBox.OnBeforePaint += F3SortDirectionBox_OnBeforePaint;
         //
         // F3SortDirectionButton
         //
         F3SortDirectionButton.BackColor = Color.Transparent;
         F3SortDirectionButton.BorderDoubleSize = true;
         f3SortDirectionClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f3SortDirectionClickBlend.iPoint = new float[] { 0f, 1f };
         F3SortDirectionButton.ColorClickFillBlend = f3SortDirectionClickBlend;
         f3SortDirectionHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f3SortDirectionHoverBlend.iPoint = new float[] { 0f, 1f };
         F3SortDirectionButton.ColorHoverFillBlend = f3SortDirectionHoverBlend;
         F3SortDirectionButton.DesignerSelected = false;
         F3SortDirectionButton.FillTypeAngle = 0f;
         F3SortDirectionButton.ImageIndex = 0;
         F3SortDirectionButton.Location = new Point(27, 24);
         F3SortDirectionButton.Margin = new Padding(6);
         F3SortDirectionButton.Name = "F3SortDirectionButton";
         F3SortDirectionButton.Size = new Size(45, 40);
         F3SortDirectionButton.TabIndex = 0;
         F3SortDirectionButton.Tag = "F3SortDirection";
         F3SortDirectionButton.Text = "F3";
         F3SortDirectionButton.TextMargin = new Padding(3);
         F3SortDirectionButton.ClickButtonArea += SharpButtonClick;
         //
         // F2TypeText
         //
         F2TypeText.AutoCompleteMode = AutoCompleteMode.None;
         F2TypeText.AutoCompleteSource = AutoCompleteSource.None;
         F2TypeText.BorderColor = Color.Black;
         F2TypeText.Location = new Point(326, 66);
         F2TypeText.Name = "F2TypeText";
         F2TypeText.NumbersOnly = false;
         F2TypeText.Padding = new Padding(2);
         F2TypeText.Size = new Size(267, 40);
         F2TypeText.TabIndex = 224;
         F2TypeText.Tag = "F2Type";
         F2TypeText.TextBackColor = SystemColors.Window;
         F2TypeText.TextFont = new Font("Arial", 9f);
         F2TypeText.TextForeColor = SystemColors.WindowText;
         F2TypeText.TextMaxLength = 255;
         F2TypeText.OnApplyText += ApplyTextClick;
         F2TypeText.OnResetText += ResetTextClick;
         //
         // F2TypeBox
         //
         F2TypeBox.Controls.Add(F2TypeButton);
         F2TypeBox.Location = new Point(326, 15);
         F2TypeBox.Name = "F2TypeBox";
         F2TypeBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F2TypeBox.ShadowHeight = 10;
         F2TypeBox.ShadowOffset = (PointF)resources.GetObject("F2TypeBox.ShadowOffset");
         F2TypeBox.ShadowOn = true;
         F2TypeBox.ShadowScale = (PointF)resources.GetObject("F2TypeBox.ShadowScale");
         F2TypeBox.Size = new Size(141, 48);
         F2TypeBox.TabIndex = 223;
         //
         // F2TypeButton
         //
         F2TypeButton.BackColor = Color.Transparent;
         F2TypeButton.BorderDoubleSize = true;
         f2TypeClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f2TypeClickBlend.iPoint = new float[] { 0f, 1f };
         F2TypeButton.ColorClickFillBlend = f2TypeClickBlend;
         f2TypeHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f2TypeHoverBlend.iPoint = new float[] { 0f, 1f };
         F2TypeButton.ColorHoverFillBlend = f2TypeHoverBlend;
         F2TypeButton.DesignerSelected = false;
         F2TypeButton.FillTypeAngle = 0f;
         F2TypeButton.ImageIndex = 0;
         F2TypeButton.Location = new Point(2, 2);
         F2TypeButton.Margin = new Padding(6);
         F2TypeButton.Name = "F2TypeButton";
         F2TypeButton.SideImage = BriraLin.WordAddIn.Properties.Resources.ctx_menu;
         F2TypeButton.SideImageAlign = ContentAlignment.BottomRight;
         F2TypeButton.SideImageEnabled = true;
         F2TypeButton.SideImageIsClickable = true;
         F2TypeButton.SideImageSize = new Size(11, 11);
         F2TypeButton.Size = new Size(130, 40);
         F2TypeButton.TabIndex = 151;
         F2TypeButton.Tag = "F2Type";
         F2TypeButton.Text = "F2 Type:";
         F2TypeButton.TextAlign = ContentAlignment.MiddleLeft;
         F2TypeButton.TextMargin = new Padding(10, 3, 3, 3);
         F2TypeButton.ClickButtonArea += SharpButtonClick;
         F2TypeButton.SideImageClicked += F2TypeButton_SideImageClicked;
         //
         // F1SortByText
         //
         F1SortByText.AutoCompleteMode = AutoCompleteMode.None;
         F1SortByText.AutoCompleteSource = AutoCompleteSource.None;
         F1SortByText.BorderColor = Color.Black;
         F1SortByText.Location = new Point(27, 66);
         F1SortByText.Name = "F1SortByText";
         F1SortByText.NumbersOnly = false;
         F1SortByText.Padding = new Padding(2);
         F1SortByText.Size = new Size(267, 40);
         F1SortByText.TabIndex = 222;
         F1SortByText.Tag = "F1SortBy";
         F1SortByText.TextBackColor = SystemColors.Window;
         F1SortByText.TextFont = new Font("Arial", 9f);
         F1SortByText.TextForeColor = SystemColors.WindowText;
         F1SortByText.TextMaxLength = 255;
         F1SortByText.OnApplyText += ApplyTextClick;
         F1SortByText.OnResetText += ResetTextClick;
         //
         // F1SortByBox
         //
         F1SortByBox.Controls.Add(F1SortByButton);
         F1SortByBox.Location = new Point(27, 15);
         F1SortByBox.Name = "F1SortByBox";
         F1SortByBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F1SortByBox.ShadowHeight = 10;
         F1SortByBox.ShadowOffset = (PointF)resources.GetObject("F1SortByBox.ShadowOffset");
         F1SortByBox.ShadowOn = true;
         F1SortByBox.ShadowScale = (PointF)resources.GetObject("F1SortByBox.ShadowScale");
         F1SortByBox.Size = new Size(141, 48);
         F1SortByBox.TabIndex = 221;
         //
         // F1SortByButton
         //
         F1SortByButton.BackColor = Color.Transparent;
         F1SortByButton.BorderDoubleSize = true;
         f1SortByClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f1SortByClickBlend.iPoint = new float[] { 0f, 1f };
         F1SortByButton.ColorClickFillBlend = f1SortByClickBlend;
         f1SortByHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f1SortByHoverBlend.iPoint = new float[] { 0f, 1f };
         F1SortByButton.ColorHoverFillBlend = f1SortByHoverBlend;
         F1SortByButton.DesignerSelected = false;
         F1SortByButton.FillTypeAngle = 0f;
         F1SortByButton.ImageIndex = 0;
         F1SortByButton.Location = new Point(2, 2);
         F1SortByButton.Margin = new Padding(6);
         F1SortByButton.Name = "F1SortByButton";
         F1SortByButton.SideImage = BriraLin.WordAddIn.Properties.Resources.ctx_menu;
         F1SortByButton.SideImageAlign = ContentAlignment.BottomRight;
         F1SortByButton.SideImageEnabled = true;
         F1SortByButton.SideImageIsClickable = true;
         F1SortByButton.SideImageSize = new Size(11, 11);
         F1SortByButton.Size = new Size(130, 40);
         F1SortByButton.TabIndex = 151;
         F1SortByButton.Tag = "F1SortBy";
         F1SortByButton.Text = "F1 Sort By:";
         F1SortByButton.TextAlign = ContentAlignment.MiddleLeft;
         F1SortByButton.TextMargin = new Padding(10, 3, 3, 3);
         F1SortByButton.ClickButtonArea += SharpButtonClick;
         F1SortByButton.SideImageClicked += F1SortByButton_SideImageClicked;
         //
         // SortByF12Box
         //
         SortByF12Box.Controls.Add(SortByF12Button);
         SortByF12Box.Location = new Point(1179, 485);
         SortByF12Box.Margin = new Padding(6);
         SortByF12Box.Name = "SortByF12Box";
         SortByF12Box.ShadowColor = Color.FromArgb(32, 32, 32);
         SortByF12Box.ShadowHeight = 10;
         SortByF12Box.ShadowOffset = (PointF)resources.GetObject("SortByF12Box.ShadowOffset");
         SortByF12Box.ShadowOn = true;
         SortByF12Box.ShadowScale = (PointF)resources.GetObject("SortByF12Box.ShadowScale");
         SortByF12Box.Size = new Size(64, 61);
         SortByF12Box.TabIndex = 220;
         //
         // SortByF12Button
         //
         SortByF12Button.BackColor = Color.Transparent;
         SortByF12Button.BorderDoubleSize = true;
         sortByF12ClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         sortByF12ClickBlend.iPoint = new float[] { 0f, 1f };
         SortByF12Button.ColorClickFillBlend = sortByF12ClickBlend;
         sortByF12HoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         sortByF12HoverBlend.iPoint = new float[] { 0f, 1f };
         SortByF12Button.ColorHoverFillBlend = sortByF12HoverBlend;
         SortByF12Button.DesignerSelected = false;
         SortByF12Button.FillTypeAngle = 0f;
         SortByF12Button.ImageIndex = 0;
         SortByF12Button.Location = new Point(1, 1);
         SortByF12Button.Margin = new Padding(6);
         SortByF12Button.Name = "SortByF12Button";
         SortByF12Button.Shape = BriraLin.Controls.ButtonBase.eShape.FunctionKey;
         SortByF12Button.Size = new Size(50, 50);
         SortByF12Button.TabIndex = 0;
         SortByF12Button.Tag = "SortByF12";
         SortByF12Button.Text = "F12";
         SortByF12Button.TextAlign = ContentAlignment.TopCenter;
         SortByF12Button.TextMargin = new Padding(3, 10, 1, 3);
         SortByF12Button.ClickButtonArea += SharpButtonClick;
         //
         // optionsTab
         //
         optionsTab.AnimationHeightInterval = 30;
         optionsTab.BackColor = Color.LightGray;
         optionsTab.BorderAppearance = BorderAppearance.All;
         optionsTab.BorderSize = BorderSize.Thin;
         optionsTab.Controls.Add(optionsBackPanel);
         optionsTab.ExpandedHeight = 600;
         optionsTab.LayoutLocked = false;
         optionsTab.Location = new Point(6, 618);
         optionsTab.Margin = new Padding(6);
         optionsTab.Name = "optionsTab";
         optionsTab.OuterBorderColor = Color.White;
         optionsTab.Padding = new Padding(0, 0, 0, 0);
         optionsTab.Size = new Size(1251, 43);
         optionsTab.TabIndex = 4;
         optionsTab.Tag = "Options";
         optionsTab.Text = "Options";
         optionsTab.TransparencyLocked = false;
         optionsTab.UseAnimation = false;
         optionsTab.ExpandCollapse += ExpandCollapseHandler;
         optionsTab.BeforeExpandCollapse += BeforeExpandCollapseHandler;
         optionsTab.AnimationStarted += AnimationStartedHandler;
         optionsTab.AnimationStopped += AnimationStoppedHandler;
         optionsTab.AnimationProgress += AnimationProgressHandler;
         optionsTab.Layout += optionsTab_Layout;
         optionsTab.Resize += optionsTab_Resize;
         //
         // optionsBackPanel
         //
         optionsBackPanel.BackColorEnd = SystemColors.ControlDark;
         optionsBackPanel.BackColorStart = SystemColors.Control;
         optionsBackPanel.Controls.Add(sortLanguageHeader);
         optionsBackPanel.Controls.Add(sortOptionsHeader);
         optionsBackPanel.Controls.Add(separateFieldsAtHeader);
         optionsBackPanel.Controls.Add(F3OtherCheck);
         optionsBackPanel.Controls.Add(F6SortingLanguageText);
         optionsBackPanel.Controls.Add(F6SortingLanguageBox);
         optionsBackPanel.Controls.Add(F2CommasCheck);
         optionsBackPanel.Controls.Add(F1TabsCheck);
         optionsBackPanel.Controls.Add(F5CaseSensitiveBox);
         optionsBackPanel.Controls.Add(F4SortColumnBox);
         optionsBackPanel.Controls.Add(textBoxOther);
         optionsBackPanel.Controls.Add(F5CaseSensitiveCheck);
         optionsBackPanel.Controls.Add(F2CommandsBox);
         optionsBackPanel.Controls.Add(F3OtherBox);
         optionsBackPanel.Controls.Add(F1SortColumnsCheck);
         optionsBackPanel.Controls.Add(F1TabsBox);
         optionsBackPanel.Controls.Add(OptionsESCBox);
         optionsBackPanel.Fill.Style = FillStyle.Solid;
         optionsBackPanel.ForeColor = Color.FromArgb(0, 0, 0);
         optionsBackPanel.Location = new Point(2, 54);
         optionsBackPanel.Margin = new Padding(6);
         optionsBackPanel.Name = "optionsBackPanel";
         optionsBackPanel.Size = new Size(1249, 609);
         optionsBackPanel.TabIndex = 1;
         //
         // sortLanguageHeader
         //
         sortLanguageHeader.BackColor = Color.WhiteSmoke;
         sortLanguageHeader.BackColorEnd = SystemColors.ControlDark;
         sortLanguageHeader.BackColorStart = SystemColors.Control;
         sortLanguageHeader.Fill.Style = FillStyle.Solid;
         sortLanguageHeader.ForeColor = SystemColors.WindowText;
         sortLanguageHeader.LayoutLocked = false;
         sortLanguageHeader.Location = new Point(138, 337);
         sortLanguageHeader.Margin = new Padding(6, 0, 6, 0);
         sortLanguageHeader.Name = "sortLanguageHeader";
         sortLanguageHeader.OuterBorderColor = Color.Black;
         sortLanguageHeader.Padding = new Padding(0, 0, 0, 0);
         sortLanguageHeader.ShowBorder = true;
         sortLanguageHeader.Size = new Size(447, 38);
         sortLanguageHeader.TabIndex = 256;
         sortLanguageHeader.Text = "Sorting Language";
         sortLanguageHeader.TextAlign = ContentAlignment.MiddleCenter;
         sortLanguageHeader.TransparencyLocked = false;
         //
         // sortOptionsHeader
         //
         sortOptionsHeader.BackColor = Color.WhiteSmoke;
         sortOptionsHeader.BackColorEnd = SystemColors.ControlDark;
         sortOptionsHeader.BackColorStart = SystemColors.Control;
         sortOptionsHeader.Fill.Style = FillStyle.Solid;
         sortOptionsHeader.ForeColor = SystemColors.WindowText;
         sortOptionsHeader.LayoutLocked = false;
         sortOptionsHeader.Location = new Point(670, 44);
         sortOptionsHeader.Margin = new Padding(6, 0, 6, 0);
         sortOptionsHeader.Name = "sortOptionsHeader";
         sortOptionsHeader.OuterBorderColor = Color.Black;
         sortOptionsHeader.Padding = new Padding(0, 0, 0, 0);
         sortOptionsHeader.ShowBorder = true;
         sortOptionsHeader.Size = new Size(280, 38);
         sortOptionsHeader.TabIndex = 255;
         sortOptionsHeader.Text = "Sort Options";
         sortOptionsHeader.TextAlign = ContentAlignment.MiddleCenter;
         sortOptionsHeader.TransparencyLocked = false;
         //
         // separateFieldsAtHeader
         //
         separateFieldsAtHeader.BackColor = Color.WhiteSmoke;
         separateFieldsAtHeader.BackColorEnd = SystemColors.ControlDark;
         separateFieldsAtHeader.BackColorStart = SystemColors.Control;
         separateFieldsAtHeader.Fill.Style = FillStyle.Solid;
         separateFieldsAtHeader.ForeColor = SystemColors.WindowText;
         separateFieldsAtHeader.LayoutLocked = false;
         separateFieldsAtHeader.Location = new Point(138, 44);
         separateFieldsAtHeader.Margin = new Padding(6, 0, 6, 0);
         separateFieldsAtHeader.Name = "separateFieldsAtHeader";
         separateFieldsAtHeader.OuterBorderColor = Color.Black;
         separateFieldsAtHeader.Padding = new Padding(0, 0, 0, 0);
         separateFieldsAtHeader.ShowBorder = true;
         separateFieldsAtHeader.Size = new Size(350, 38);
         separateFieldsAtHeader.TabIndex = 254;
         separateFieldsAtHeader.Text = "Separate Fields At";
         separateFieldsAtHeader.TextAlign = ContentAlignment.MiddleCenter;
         separateFieldsAtHeader.TransparencyLocked = false;
         //
         // F3OtherCheck
         //
         F3OtherCheck.EllipseColor = Color.Transparent;
         F3OtherCheck.InnerEllipseColor1 = Color.Transparent;
         F3OtherCheck.Location = new Point(141, 246);
         F3OtherCheck.Name = "F3OtherCheck";
         F3OtherCheck.Size = new Size(30, 30);
         F3OtherCheck.TabIndex = 253;
         F3OtherCheck.Tag = "F3OtherCheck";
         F3OtherCheck.UseVisualStyleBackColor = false;
         F3OtherCheck.CheckedChanged += F3OtherCheck_CheckedChanged;
         //
         // F6SortingLanguageText
         //
         F6SortingLanguageText.AutoCompleteMode = AutoCompleteMode.None;
         F6SortingLanguageText.AutoCompleteSource = AutoCompleteSource.None;
         F6SortingLanguageText.BorderColor = Color.Black;
         F6SortingLanguageText.Location = new Point(155, 450);
         F6SortingLanguageText.Name = "F6SortingLanguageText";
         F6SortingLanguageText.NumbersOnly = false;
         F6SortingLanguageText.Padding = new Padding(2);
         F6SortingLanguageText.Size = new Size(408, 40);
         F6SortingLanguageText.TabIndex = 252;
         F6SortingLanguageText.Tag = "F6SortingLanguage";
         F6SortingLanguageText.TextBackColor = SystemColors.Window;
         F6SortingLanguageText.TextFont = new Font("Arial", 9f);
         F6SortingLanguageText.TextForeColor = SystemColors.WindowText;
         F6SortingLanguageText.TextMaxLength = 255;
         F6SortingLanguageText.OnApplyText += ApplyTextClick;
         F6SortingLanguageText.OnResetText += ResetTextClick;
         //
         // F6SortingLanguageBox
         //
         F6SortingLanguageBox.Controls.Add(F6SortingLanguageButton);
         F6SortingLanguageBox.Location = new Point(155, 399);
         F6SortingLanguageBox.Name = "F6SortingLanguageBox";
         F6SortingLanguageBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F6SortingLanguageBox.ShadowHeight = 10;
         F6SortingLanguageBox.ShadowOffset = (PointF)resources.GetObject("F6SortingLanguageBox.ShadowOffset");
         F6SortingLanguageBox.ShadowOn = true;
         F6SortingLanguageBox.ShadowScale = (PointF)resources.GetObject("F6SortingLanguageBox.ShadowScale");
         F6SortingLanguageBox.Size = new Size(242, 48);
         F6SortingLanguageBox.TabIndex = 251;
         //
         // F6SortingLanguageButton
         //
         F6SortingLanguageButton.BackColor = Color.Transparent;
         F6SortingLanguageButton.BorderDoubleSize = true;
         f6SortingLanguageClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f6SortingLanguageClickBlend.iPoint = new float[] { 0f, 1f };
         F6SortingLanguageButton.ColorClickFillBlend = f6SortingLanguageClickBlend;
         f6SortingLanguageHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f6SortingLanguageHoverBlend.iPoint = new float[] { 0f, 1f };
         F6SortingLanguageButton.ColorHoverFillBlend = f6SortingLanguageHoverBlend;
         F6SortingLanguageButton.DesignerSelected = false;
         F6SortingLanguageButton.FillTypeAngle = 0f;
         F6SortingLanguageButton.ImageIndex = 0;
         F6SortingLanguageButton.Location = new Point(2, 2);
         F6SortingLanguageButton.Margin = new Padding(6);
         F6SortingLanguageButton.Name = "F6SortingLanguageButton";
         F6SortingLanguageButton.SideImage = BriraLin.WordAddIn.Properties.Resources.ctx_menu;
         F6SortingLanguageButton.SideImageAlign = ContentAlignment.BottomRight;
         F6SortingLanguageButton.SideImageEnabled = true;
         F6SortingLanguageButton.SideImageIsClickable = true;
         F6SortingLanguageButton.SideImageSize = new Size(11, 11);
         F6SortingLanguageButton.Size = new Size(233, 40);
         F6SortingLanguageButton.TabIndex = 151;
         F6SortingLanguageButton.Tag = "F6SortingLanguage";
         F6SortingLanguageButton.Text = "F6 Sorting language...";
         F6SortingLanguageButton.TextMargin = new Padding(3);
         F6SortingLanguageButton.ClickButtonArea += SharpButtonClick;
         F6SortingLanguageButton.SideImageClicked += F6SortingLanguageButton_SideImageClicked;
         //
         // F2CommasCheck
         //
         F2CommasCheck.EllipseColor = Color.Transparent;
         F2CommasCheck.InnerEllipseColor1 = Color.Transparent;
         F2CommasCheck.Location = new Point(141, 182);
         F2CommasCheck.Name = "F2CommasCheck";
         F2CommasCheck.Size = new Size(30, 30);
         F2CommasCheck.TabIndex = 250;
         F2CommasCheck.Tag = "F2CommasCheck";
         F2CommasCheck.UseVisualStyleBackColor = false;
         F2CommasCheck.CheckedChanged += F2CommasCheck_CheckedChanged;
         //
         // F1TabsCheck
         //
         F1TabsCheck.EllipseColor = Color.Transparent;
         F1TabsCheck.InnerEllipseColor1 = Color.Transparent;
         F1TabsCheck.Location = new Point(141, 117);
         F1TabsCheck.Name = "F1TabsCheck";
         F1TabsCheck.Size = new Size(30, 30);
         F1TabsCheck.TabIndex = 249;
         F1TabsCheck.Tag = "F1TabsCheck";
         F1TabsCheck.UseVisualStyleBackColor = false;
         F1TabsCheck.CheckedChanged += F1TabsCheck_CheckedChanged;
         //
         // F5CaseSensitiveBox
         //
         F5CaseSensitiveBox.Controls.Add(F5CaseSensitiveButton);
         F5CaseSensitiveBox.Location = new Point(730, 174);
         F5CaseSensitiveBox.Name = "F5CaseSensitiveBox";
         F5CaseSensitiveBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F5CaseSensitiveBox.ShadowHeight = 10;
         F5CaseSensitiveBox.ShadowOffset = (PointF)resources.GetObject("F5CaseSensitiveBox.ShadowOffset");
         F5CaseSensitiveBox.ShadowOn = true;
         F5CaseSensitiveBox.ShadowScale = (PointF)resources.GetObject("F5CaseSensitiveBox.ShadowScale");
         F5CaseSensitiveBox.Size = new Size(196, 48);
         F5CaseSensitiveBox.TabIndex = 248;
         //
         // F5CaseSensitiveButton
         //
         F5CaseSensitiveButton.BorderDoubleSize = true;
         f5CaseSensitiveClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f5CaseSensitiveClickBlend.iPoint = new float[] { 0f, 1f };
         F5CaseSensitiveButton.ColorClickFillBlend = f5CaseSensitiveClickBlend;
         f5CaseSensitiveHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f5CaseSensitiveHoverBlend.iPoint = new float[] { 0f, 1f };
         F5CaseSensitiveButton.ColorHoverFillBlend = f5CaseSensitiveHoverBlend;
         F5CaseSensitiveButton.DesignerSelected = false;
         F5CaseSensitiveButton.FillTypeAngle = 0f;
         F5CaseSensitiveButton.ImageIndex = 0;
         F5CaseSensitiveButton.Location = new Point(3, 1);
         F5CaseSensitiveButton.Name = "F5CaseSensitiveButton";
         F5CaseSensitiveButton.Size = new Size(185, 40);
         F5CaseSensitiveButton.TabIndex = 29;
         F5CaseSensitiveButton.Tag = "F5CaseSensitive";
         F5CaseSensitiveButton.Text = "F5 Case sensitive";
         F5CaseSensitiveButton.TextAlign = ContentAlignment.MiddleLeft;
         F5CaseSensitiveButton.TextMargin = new Padding(10, 2, 2, 2);
         F5CaseSensitiveButton.ClickButtonArea += SharpButtonClick;
         //
         // F4SortColumnBox
         //
         F4SortColumnBox.Controls.Add(F4SortColumnButton);
         F4SortColumnBox.Location = new Point(730, 108);
         F4SortColumnBox.Name = "F4SortColumnBox";
         F4SortColumnBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F4SortColumnBox.ShadowHeight = 10;
         F4SortColumnBox.ShadowOffset = (PointF)resources.GetObject("F4SortColumnBox.ShadowOffset");
         F4SortColumnBox.ShadowOn = true;
         F4SortColumnBox.ShadowScale = (PointF)resources.GetObject("F4SortColumnBox.ShadowScale");
         F4SortColumnBox.Size = new Size(196, 48);
         F4SortColumnBox.TabIndex = 247;
         //
         // F4SortColumnButton
         //
         F4SortColumnButton.BorderDoubleSize = true;
         f4SortColumnClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f4SortColumnClickBlend.iPoint = new float[] { 0f, 1f };
         F4SortColumnButton.ColorClickFillBlend = f4SortColumnClickBlend;
         f4SortColumnHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f4SortColumnHoverBlend.iPoint = new float[] { 0f, 1f };
         F4SortColumnButton.ColorHoverFillBlend = f4SortColumnHoverBlend;
         F4SortColumnButton.DesignerSelected = false;
         F4SortColumnButton.FillTypeAngle = 0f;
         F4SortColumnButton.ImageIndex = 0;
         F4SortColumnButton.Location = new Point(3, 1);
         F4SortColumnButton.Name = "F4SortColumnButton";
         F4SortColumnButton.Size = new Size(185, 40);
         F4SortColumnButton.TabIndex = 29;
         F4SortColumnButton.Tag = "F4SortColumn";
         F4SortColumnButton.Text = "F4 Sort column only";
         F4SortColumnButton.TextAlign = ContentAlignment.MiddleLeft;
         F4SortColumnButton.TextMargin = new Padding(10, 2, 2, 2);
         F4SortColumnButton.ClickButtonArea += SharpButtonClick;
         //
         // textBoxOther
         //
         textBoxOther.AutoCompleteMode = AutoCompleteMode.None;
         textBoxOther.AutoCompleteSource = AutoCompleteSource.None;
         textBoxOther.BorderColor = Color.Black;
         textBoxOther.Location = new Point(435, 241);
         textBoxOther.Name = "textBoxOther";
         textBoxOther.NumbersOnly = false;
         textBoxOther.Padding = new Padding(2);
         textBoxOther.Size = new Size(40, 40);
         textBoxOther.TabIndex = 228;
         textBoxOther.Tag = "Other";
         textBoxOther.Text = "_";
         textBoxOther.TextBackColor = SystemColors.Window;
         textBoxOther.TextFont = new Font("Arial", 9f);
         textBoxOther.TextForeColor = SystemColors.WindowText;
         textBoxOther.TextMaxLength = 255;
         textBoxOther.OnApplyText += ApplyTextClick;
         textBoxOther.OnResetText += ResetTextClick;
         //
         // F5CaseSensitiveCheck
         //
         F5CaseSensitiveCheck.Location = new Point(688, 182);
         F5CaseSensitiveCheck.Name = "F5CaseSensitiveCheck";
         F5CaseSensitiveCheck.Size = new Size(31, 31);
         F5CaseSensitiveCheck.TabIndex = 227;
         F5CaseSensitiveCheck.Tag = "F5CaseSensitive";
         F5CaseSensitiveCheck.UseVisualStyleBackColor = false;
         F5CaseSensitiveCheck.CheckStateChanged += F5CaseSensitiveCheck_CheckStateChanged;
         //
         // F2CommandsBox
         //
         F2CommandsBox.Controls.Add(F2CommasButton);
         F2CommandsBox.Location = new Point(182, 174);
         F2CommandsBox.Name = "F2CommandsBox";
         F2CommandsBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F2CommandsBox.ShadowHeight = 10;
         F2CommandsBox.ShadowOffset = (PointF)resources.GetObject("F2CommandsBox.ShadowOffset");
         F2CommandsBox.ShadowOn = true;
         F2CommandsBox.ShadowScale = (PointF)resources.GetObject("F2CommandsBox.ShadowScale");
         F2CommandsBox.Size = new Size(245, 49);
         F2CommandsBox.TabIndex = 226;
         //
         // F2CommasButton
         //
         F2CommasButton.BorderDoubleSize = true;
         f2CommasClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f2CommasClickBlend.iPoint = new float[] { 0f, 1f };
         F2CommasButton.ColorClickFillBlend = f2CommasClickBlend;
         f2CommasHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f2CommasHoverBlend.iPoint = new float[] { 0f, 1f };
         F2CommasButton.ColorHoverFillBlend = f2CommasHoverBlend;
         F2CommasButton.DesignerSelected = false;
         F2CommasButton.FillTypeAngle = 0f;
         F2CommasButton.ImageIndex = 0;
         F2CommasButton.Location = new Point(3, 1);
         F2CommasButton.Name = "F2CommasButton";
         F2CommasButton.Size = new Size(235, 40);
         F2CommasButton.TabIndex = 29;
         F2CommasButton.Tag = "F2Commas";
         F2CommasButton.Text = "F2 Commas";
         F2CommasButton.TextAlign = ContentAlignment.MiddleLeft;
         F2CommasButton.TextMargin = new Padding(10, 2, 2, 2);
         F2CommasButton.ClickButtonArea += SharpButtonClick;
         //
         // F3OtherBox
         //
         F3OtherBox.Controls.Add(F3OtherButton);
         F3OtherBox.Location = new Point(182, 239);
         F3OtherBox.Name = "F3OtherBox";
         F3OtherBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F3OtherBox.ShadowHeight = 10;
         F3OtherBox.ShadowOffset = (PointF)resources.GetObject("F3OtherBox.ShadowOffset");
         F3OtherBox.ShadowOn = true;
         F3OtherBox.ShadowScale = (PointF)resources.GetObject("F3OtherBox.ShadowScale");
         F3OtherBox.Size = new Size(245, 49);
         F3OtherBox.TabIndex = 224;
         //
         // F3OtherButton
         //
         F3OtherButton.BorderDoubleSize = true;
         f3OtherClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f3OtherClickBlend.iPoint = new float[] { 0f, 1f };
         F3OtherButton.ColorClickFillBlend = f3OtherClickBlend;
         f3OtherHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f3OtherHoverBlend.iPoint = new float[] { 0f, 1f };
         F3OtherButton.ColorHoverFillBlend = f3OtherHoverBlend;
         F3OtherButton.DesignerSelected = false;
         F3OtherButton.FillTypeAngle = 0f;
         F3OtherButton.ImageIndex = 0;
         F3OtherButton.Location = new Point(3, 1);
         F3OtherButton.Name = "F3OtherButton";
         F3OtherButton.Size = new Size(235, 40);
         F3OtherButton.TabIndex = 29;
         F3OtherButton.Tag = "F3Other";
         F3OtherButton.Text = "F3 Other";
         F3OtherButton.TextAlign = ContentAlignment.MiddleLeft;
         F3OtherButton.TextMargin = new Padding(10, 2, 2, 2);
         F3OtherButton.ClickButtonArea += SharpButtonClick;
         //
         // F1SortColumnsCheck
         //
         F1SortColumnsCheck.Location = new Point(688, 116);
         F1SortColumnsCheck.Name = "F1SortColumnsCheck";
         F1SortColumnsCheck.Size = new Size(31, 31);
         F1SortColumnsCheck.TabIndex = 219;
         F1SortColumnsCheck.Tag = "F1SortColumns";
         F1SortColumnsCheck.UseVisualStyleBackColor = false;
         F1SortColumnsCheck.CheckStateChanged += F1SortColumnsCheck_CheckStateChanged;
         //
         // F1TabsBox
         //
         F1TabsBox.Controls.Add(F1TabsButton);
         F1TabsBox.Location = new Point(182, 108);
         F1TabsBox.Name = "F1TabsBox";
         F1TabsBox.ShadowColor = Color.FromArgb(32, 32, 32);
         F1TabsBox.ShadowHeight = 10;
         F1TabsBox.ShadowOffset = (PointF)resources.GetObject("F1TabsBox.ShadowOffset");
         F1TabsBox.ShadowOn = true;
         F1TabsBox.ShadowScale = (PointF)resources.GetObject("F1TabsBox.ShadowScale");
         F1TabsBox.Size = new Size(245, 49);
         F1TabsBox.TabIndex = 216;
         //
         // F1TabsButton
         //
         F1TabsButton.BorderDoubleSize = true;
         f1TabsClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f1TabsClickBlend.iPoint = new float[] { 0f, 1f };
         F1TabsButton.ColorClickFillBlend = f1TabsClickBlend;
         f1TabsHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         f1TabsHoverBlend.iPoint = new float[] { 0f, 1f };
         F1TabsButton.ColorHoverFillBlend = f1TabsHoverBlend;
         F1TabsButton.DesignerSelected = false;
         F1TabsButton.FillTypeAngle = 0f;
         F1TabsButton.ImageIndex = 0;
         F1TabsButton.Location = new Point(3, 1);
         F1TabsButton.Name = "F1TabsButton";
         F1TabsButton.Size = new Size(235, 40);
         F1TabsButton.TabIndex = 29;
         F1TabsButton.Tag = "F1Tabs";
         F1TabsButton.Text = "F1 Tabs";
         F1TabsButton.TextAlign = ContentAlignment.MiddleLeft;
         F1TabsButton.TextMargin = new Padding(10, 2, 2, 2);
         F1TabsButton.ClickButtonArea += SharpButtonClick;
         //
         // OptionsESCBox
         //
         OptionsESCBox.Controls.Add(OptionsESCButton);
         OptionsESCBox.Location = new Point(14, 8);
         OptionsESCBox.Margin = new Padding(6);
         OptionsESCBox.Name = "OptionsESCBox";
         OptionsESCBox.ShadowColor = Color.FromArgb(32, 32, 32);
         OptionsESCBox.ShadowHeight = 10;
         OptionsESCBox.ShadowOffset = (PointF)resources.GetObject("OptionsESCBox.ShadowOffset");
         OptionsESCBox.ShadowOn = true;
         OptionsESCBox.ShadowScale = (PointF)resources.GetObject("OptionsESCBox.ShadowScale");
         OptionsESCBox.Size = new Size(64, 62);
         OptionsESCBox.TabIndex = 67;
         //
         // OptionsESCButton
         //
         OptionsESCButton.BackColor = Color.Transparent;
         OptionsESCButton.BorderDoubleSize = true;
         optionsESCClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         optionsESCClickBlend.iPoint = new float[] { 0f, 1f };
         OptionsESCButton.ColorClickFillBlend = optionsESCClickBlend;
         optionsESCHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         optionsESCHoverBlend.iPoint = new float[] { 0f, 1f };
         OptionsESCButton.ColorHoverFillBlend = optionsESCHoverBlend;
         OptionsESCButton.DesignerSelected = false;
         OptionsESCButton.FillTypeAngle = 0f;
         OptionsESCButton.ImageIndex = 0;
         OptionsESCButton.Location = new Point(1, 1);
         OptionsESCButton.Margin = new Padding(6);
         OptionsESCButton.Name = "OptionsESCButton";
         OptionsESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.EscapeKey;
         OptionsESCButton.Size = new Size(50, 50);
         OptionsESCButton.TabIndex = 0;
         OptionsESCButton.Tag = "OptionsESC";
         OptionsESCButton.Text = "ESC";
         OptionsESCButton.TextAlign = ContentAlignment.BottomCenter;
         OptionsESCButton.TextMargin = new Padding(3, 3, 1, 10);
         OptionsESCButton.ClickButtonArea += SharpButtonClick;
         //
         // shadowBox3
         //
         shadowBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         shadowBox3.Controls.Add(EnterButton);
         shadowBox3.Location = new Point(1147, 754);
         shadowBox3.Margin = new Padding(6);
         shadowBox3.Name = "shadowBox3";
         shadowBox3.ShadowColor = Color.FromArgb(32, 32, 32);
         shadowBox3.ShadowHeight = 10;
         shadowBox3.ShadowOffset = (PointF)resources.GetObject("shadowBox3.ShadowOffset");
         shadowBox3.ShadowOn = true;
         shadowBox3.ShadowScale = (PointF)resources.GetObject("shadowBox3.ShadowScale");
         shadowBox3.Size = new Size(117, 56);
         shadowBox3.TabIndex = 54;
         //
         // EnterButton
         //
         EnterButton.BorderDoubleSize = true;
         enterClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         enterClickBlend.iPoint = new float[] { 0f, 1f };
         EnterButton.ColorClickFillBlend = enterClickBlend;
         enterHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
         enterHoverBlend.iPoint = new float[] { 0f, 1f };
         EnterButton.ColorHoverFillBlend = enterHoverBlend;
         EnterButton.DesignerSelected = false;
         EnterButton.FillTypeAngle = 0f;
         EnterButton.ImageIndex = 0;
         EnterButton.Location = new Point(8, 1);
         EnterButton.Margin = new Padding(6);
         EnterButton.Name = "EnterButton";
         EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.EnterKey;
         EnterButton.Size = new Size(100, 45);
         EnterButton.TabIndex = 29;
         EnterButton.Text = "Enter";
         EnterButton.TextAlign = ContentAlignment.MiddleLeft;
         EnterButton.TextMargin = new Padding(22, 2, 2, 2);
         EnterButton.ClickButtonArea += EnterButton_ClickButtonArea;
         //
         // panel1
         //
         panel1.AutoSize = true;
         panel1.Dock = DockStyle.Right;
         panel1.Location = new Point(1276, 0);
         panel1.Margin = new Padding(6);
         panel1.Name = "panel1";
         panel1.Padding = new Padding(0, 0, 0, 40);
         panel1.Size = new Size(0, 821);
         panel1.TabIndex = 58;
         //
         // ParagraphSortDialog
         //
         AutoScaleDimensions = new SizeF(96f, 96f);
         AutoScaleMode = AutoScaleMode.Dpi;
         CaptionText = "Paragraph Sort Text";
         ClientSize = new Size(1280, 870);
         Margin = new Padding(8);
         Name = "ParagraphSortDialog";
         Text = "Paragraph Sort Text";
         Load += ParagraphDialog_Load;
         BackPanel.ResumeLayout(false);
         mainPanel.ResumeLayout(false);
         mainPanel.PerformLayout();
         flowPanel.ResumeLayout(false);
         sortByTab.ResumeLayout(false);
         sortByBackPanel.ResumeLayout(false);
         directionBottomPanel.ResumeLayout(false);
         directionBottomPanel2.ResumeLayout(false);
         ((ISupportInitialize)directionBottomLabel2).EndInit();
         directionBottomPanel1.ResumeLayout(false);
         ((ISupportInitialize)directionBottomLabel1).EndInit();
         directionMiddlePanel.ResumeLayout(false);
         directionMiddlePanel2.ResumeLayout(false);
         ((ISupportInitialize)directionMiddleLabel2).EndInit();
         directionMiddlePanel1.ResumeLayout(false);
         ((ISupportInitialize)directionMiddleLabel1).EndInit();
         F11NoHeaderRowBox.ResumeLayout(false);
         F10HeaderRowBox.ResumeLayout(false);
         F9SortDirectionBox.ResumeLayout(false);
         F8TypeBox.ResumeLayout(false);
         F7SortByBox.ResumeLayout(false);
         ((ISupportInitialize)thenByHeader2).EndInit();
         F6SortDirectionBox.ResumeLayout(false);
         shadowBox4.ResumeLayout(false);
         F4SortByBox.ResumeLayout(false);
         ((ISupportInitialize)thenByHeader1).EndInit();
         directionTopPanel.ResumeLayout(false);
         directionTopPanel2.ResumeLayout(false);
         ((ISupportInitialize)directionTopLabel2).EndInit();
         directionTopPanel1.ResumeLayout(false);
         ((ISupportInitialize)directionTopLabel1).EndInit();
         F3SortDirectionBox.ResumeLayout(false);
         F2TypeBox.ResumeLayout(false);
         F1SortByBox.ResumeLayout(false);
         SortByF12Box.ResumeLayout(false);
         optionsTab.ResumeLayout(false);
         optionsBackPanel.ResumeLayout(false);
         ((ISupportInitialize)sortLanguageHeader).EndInit();
         ((ISupportInitialize)sortOptionsHeader).EndInit();
         ((ISupportInitialize)separateFieldsAtHeader).EndInit();
         F6SortingLanguageBox.ResumeLayout(false);
         F5CaseSensitiveBox.ResumeLayout(false);
         F4SortColumnBox.ResumeLayout(false);
         F2CommandsBox.ResumeLayout(false);
         F3OtherBox.ResumeLayout(false);
         F1TabsBox.ResumeLayout(false);
         OptionsESCBox.ResumeLayout(false);
         shadowBox3.ResumeLayout(false);
         ResumeLayout(false);
      }

      #endregion
   }
}
