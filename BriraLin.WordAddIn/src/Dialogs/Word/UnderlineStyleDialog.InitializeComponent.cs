/*
 * Builds the underline-style picker layout. A top panel is docked to the top at 568 px high, and a
 * bottom panel fills the rest. Each panel holds rows made of a function-key button in a shadow box
 * at x=21 beside a 200x40 bordered label cell at x=76, with rows 45 px apart (y = 7, 52, 97 and so
 * on in the top panel). Each key button shares a Tag string such as "F3T" or "F2B" with its label.
 * All of them route to the same handlers (SharpButtonDown/Up and StyleLabelDown/Up), which can
 * tell the rows apart only by that Tag. The F12 and ESC buttons raise SharpButtonClick instead.
 * Only the first two labels get text here: "(none)" and "Words Only".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
  [PresenterBinding(typeof(EmptyPresenter))]
  partial class UnderlineStyleDialog
    : MyFormBase<EmptyModel>, IEmptyView
  {
    #region Private fields

    /// <summary>
    /// Docked to the top at 568 px; the bottom panel, docked Fill, starts at y=568 and takes the
    /// remaining 407 px of the 975-px BackPanel.
    /// </summary>
    private DialogPanel dialogPanelTop;
    private DialogPanel dialogPanelBottom;
    private SharpButton F1ButtonB;
    private ShadowBox shadowBox15;
    private ShadowBox shadowBox16;
    private SharpButton F2ButtonB;
    private ShadowBox shadowBox9;
    /// <summary>
    /// Bottom-panel labels are numbered 12 to 18 but tagged F1B to F7B, so the number minus 11
    /// gives the key; for example, underlineStyleLabel14 carries "F3B", the same Tag as F3ButtonB.
    /// </summary>
    private DialogPanel underlineStylePanel12;
    private DialogPanel underlineStyle12Panel;
    private SimpleLabel underlineStyleLabel12;
    private DialogPanel underlineStylePanel11;
    private DialogPanel underlineStyle11Panel;
    private SimpleLabel underlineStyleLabel11;
    private DialogPanel underlineStylePanel10;
    private DialogPanel underlineStyle10Panel;
    private SimpleLabel underlineStyleLabel10;
    private DialogPanel underlineStylePanel9;
    private DialogPanel underlineStyle9Panel;
    private SimpleLabel underlineStyleLabel9;
    private DialogPanel underlineStylePanel8;
    private DialogPanel underlineStyle8Panel;
    private SimpleLabel underlineStyleLabel8;
    private DialogPanel underlineStylePanel7;
    private DialogPanel underlineStyle7Panel;
    private SimpleLabel underlineStyleLabel7;
    private DialogPanel underlineStylePanel6;
    private DialogPanel underlineStyle6Panel;
    private SimpleLabel underlineStyleLabel6;
    private DialogPanel underlineStylePanel5;
    private DialogPanel underlineStyle5Panel;
    private SimpleLabel underlineStyleLabel5;
    private DialogPanel underlineStylePanel4;
    private DialogPanel underlineStyle4Panel;
    private SimpleLabel underlineStyleLabel4;
    private DialogPanel underlineStylePanel3;
    private DialogPanel underlineStyle3Panel;
    private SimpleLabel underlineStyleLabel3;
    private DialogPanel underlineStylePanel2;
    private DialogPanel underlineStyle2Panel;
    private SimpleLabel underlineStyleLabel2;
    private ShadowBox shadowBox10;
    private SharpButton F7ButtonB;
    private ShadowBox shadowBox11;
    private SharpButton F6ButtonB;
    private ShadowBox shadowBox12;
    private SharpButton F5ButtonB;
    private ShadowBox shadowBox13;
    private SharpButton F4ButtonB;
    private ShadowBox shadowBox14;
    private SharpButton F3ButtonB;
    private ShadowBox shadowBox8;
    private SharpButton F10ButtonT;
    private ShadowBox shadowBox7;
    private SharpButton F9ButtonT;
    private ShadowBox shadowBox6;
    private SharpButton F8ButtonT;
    private ShadowBox shadowBox5;
    private SharpButton F7ButtonT;
    private ShadowBox shadowBox4;
    private SharpButton F6ButtonT;
    private ShadowBox shadowBox3;
    private SharpButton F5ButtonT;
    private ShadowBox shadowBox2;
    private SharpButton F4ButtonT;
    private ShadowBox shadowBox1;
    private SharpButton F3ButtonT;
    private ShadowBox F1ShadowBoxT;
    private SharpButton F1ButtonT;
    private ShadowBox F2ShadowBoxT;
    private SharpButton F2ButtonT;
    private DialogPanel underlineStylePanel1;
    private DialogPanel underlineStyle1Panel;
    private SimpleLabel underlineStyleLabel1;
    private SharpButton F11ButtonT;
    private ShadowBox F12ButtonBox;
    private SharpButton F12ButtonTop;
    private ShadowBox ESCButtonBox;
    private SharpButton ESCButtonBottom;
    /// <summary>
    /// A right-docked AutoSize panel with zero width and 21 px bottom padding; it holds no
    /// controls.
    /// </summary>
    private Panel panel1;
    private DialogPanel underlineStylePanel17;
    private DialogPanel underlineStyle17Panel;
    private SimpleLabel underlineStyleLabel17;
    private DialogPanel underlineStylePanel16;
    private DialogPanel underlineStyle16Panel;
    private SimpleLabel underlineStyleLabel16;
    private DialogPanel underlineStylePanel15;
    private DialogPanel underlineStyle15Panel;
    private SimpleLabel underlineStyleLabel15;
    private DialogPanel underlineStylePanel14;
    private DialogPanel underlineStyle14Panel;
    private SimpleLabel underlineStyleLabel14;
    private DialogPanel underlineStylePanel13;
    private DialogPanel underlineStyle13Panel;
    private SimpleLabel underlineStyleLabel13;
    private DialogPanel underlineStylePanel18;
    private DialogPanel underlineStyle18Panel;
    private SimpleLabel underlineStyleLabel18;

    /// <summary>
    /// Every container's layout is suspended before its children are added and resumed only at the
    /// end, and each label is wrapped in BeginInit/EndInit, so the positions set here take effect
    /// in one pass; adding a row means repeating both pairs and giving the label and button the
    /// same Tag.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnderlineStyleDialog));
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
      this.dialogPanelTop = new BriraLin.Controls.DialogPanel();
      this.underlineStylePanel11 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle11Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel11 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel10 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle10Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel10 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel9 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle9Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel9 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel8 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle8Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel8 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel7 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle7Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel7 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel6 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle6Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel6 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel5 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle5Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel5 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel4 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle4Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel4 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel3 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle3Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel3 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel2 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle2Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel2 = new BriraLin.Controls.SimpleLabel();
      this.shadowBox9 = new BriraLin.Controls.ShadowBox();
      this.F11ButtonT = new BriraLin.Controls.SharpButton();
      this.shadowBox8 = new BriraLin.Controls.ShadowBox();
      this.F10ButtonT = new BriraLin.Controls.SharpButton();
      this.shadowBox7 = new BriraLin.Controls.ShadowBox();
      this.F9ButtonT = new BriraLin.Controls.SharpButton();
      this.shadowBox6 = new BriraLin.Controls.ShadowBox();
      this.F8ButtonT = new BriraLin.Controls.SharpButton();
      this.shadowBox5 = new BriraLin.Controls.ShadowBox();
      this.F7ButtonT = new BriraLin.Controls.SharpButton();
      this.shadowBox4 = new BriraLin.Controls.ShadowBox();
      this.F6ButtonT = new BriraLin.Controls.SharpButton();
      this.shadowBox3 = new BriraLin.Controls.ShadowBox();
      this.F5ButtonT = new BriraLin.Controls.SharpButton();
      this.shadowBox2 = new BriraLin.Controls.ShadowBox();
      this.F4ButtonT = new BriraLin.Controls.SharpButton();
      this.shadowBox1 = new BriraLin.Controls.ShadowBox();
      this.F3ButtonT = new BriraLin.Controls.SharpButton();
      this.F1ShadowBoxT = new BriraLin.Controls.ShadowBox();
      this.F1ButtonT = new BriraLin.Controls.SharpButton();
      this.F2ShadowBoxT = new BriraLin.Controls.ShadowBox();
      this.F2ButtonT = new BriraLin.Controls.SharpButton();
      this.underlineStylePanel1 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle1Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel1 = new BriraLin.Controls.SimpleLabel();
      this.F12ButtonBox = new BriraLin.Controls.ShadowBox();
      this.F12ButtonTop = new BriraLin.Controls.SharpButton();
      this.dialogPanelBottom = new BriraLin.Controls.DialogPanel();
      this.underlineStylePanel17 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle17Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel17 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel16 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle16Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel16 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel15 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle15Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel15 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel14 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle14Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel14 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel13 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle13Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel13 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel12 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle12Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel12 = new BriraLin.Controls.SimpleLabel();
      this.underlineStylePanel18 = new BriraLin.Controls.DialogPanel();
      this.underlineStyle18Panel = new BriraLin.Controls.DialogPanel();
      this.underlineStyleLabel18 = new BriraLin.Controls.SimpleLabel();
      this.shadowBox10 = new BriraLin.Controls.ShadowBox();
      this.F7ButtonB = new BriraLin.Controls.SharpButton();
      this.shadowBox11 = new BriraLin.Controls.ShadowBox();
      this.F6ButtonB = new BriraLin.Controls.SharpButton();
      this.shadowBox12 = new BriraLin.Controls.ShadowBox();
      this.F5ButtonB = new BriraLin.Controls.SharpButton();
      this.shadowBox13 = new BriraLin.Controls.ShadowBox();
      this.F4ButtonB = new BriraLin.Controls.SharpButton();
      this.shadowBox14 = new BriraLin.Controls.ShadowBox();
      this.F3ButtonB = new BriraLin.Controls.SharpButton();
      this.shadowBox15 = new BriraLin.Controls.ShadowBox();
      this.F1ButtonB = new BriraLin.Controls.SharpButton();
      this.shadowBox16 = new BriraLin.Controls.ShadowBox();
      this.F2ButtonB = new BriraLin.Controls.SharpButton();
      this.ESCButtonBox = new BriraLin.Controls.ShadowBox();
      this.ESCButtonBottom = new BriraLin.Controls.SharpButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.BackPanel.SuspendLayout();
      this.dialogPanelTop.SuspendLayout();
      this.underlineStylePanel11.SuspendLayout();
      this.underlineStyle11Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel11)).BeginInit();
      this.underlineStylePanel10.SuspendLayout();
      this.underlineStyle10Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel10)).BeginInit();
      this.underlineStylePanel9.SuspendLayout();
      this.underlineStyle9Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel9)).BeginInit();
      this.underlineStylePanel8.SuspendLayout();
      this.underlineStyle8Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel8)).BeginInit();
      this.underlineStylePanel7.SuspendLayout();
      this.underlineStyle7Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel7)).BeginInit();
      this.underlineStylePanel6.SuspendLayout();
      this.underlineStyle6Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel6)).BeginInit();
      this.underlineStylePanel5.SuspendLayout();
      this.underlineStyle5Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel5)).BeginInit();
      this.underlineStylePanel4.SuspendLayout();
      this.underlineStyle4Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel4)).BeginInit();
      this.underlineStylePanel3.SuspendLayout();
      this.underlineStyle3Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel3)).BeginInit();
      this.underlineStylePanel2.SuspendLayout();
      this.underlineStyle2Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel2)).BeginInit();
      this.shadowBox9.SuspendLayout();
      this.shadowBox8.SuspendLayout();
      this.shadowBox7.SuspendLayout();
      this.shadowBox6.SuspendLayout();
      this.shadowBox5.SuspendLayout();
      this.shadowBox4.SuspendLayout();
      this.shadowBox3.SuspendLayout();
      this.shadowBox2.SuspendLayout();
      this.shadowBox1.SuspendLayout();
      this.F1ShadowBoxT.SuspendLayout();
      this.F2ShadowBoxT.SuspendLayout();
      this.underlineStylePanel1.SuspendLayout();
      this.underlineStyle1Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel1)).BeginInit();
      this.F12ButtonBox.SuspendLayout();
      this.dialogPanelBottom.SuspendLayout();
      this.underlineStylePanel17.SuspendLayout();
      this.underlineStyle17Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel17)).BeginInit();
      this.underlineStylePanel16.SuspendLayout();
      this.underlineStyle16Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel16)).BeginInit();
      this.underlineStylePanel15.SuspendLayout();
      this.underlineStyle15Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel15)).BeginInit();
      this.underlineStylePanel14.SuspendLayout();
      this.underlineStyle14Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel14)).BeginInit();
      this.underlineStylePanel13.SuspendLayout();
      this.underlineStyle13Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel13)).BeginInit();
      this.underlineStylePanel12.SuspendLayout();
      this.underlineStyle12Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel12)).BeginInit();
      this.underlineStylePanel18.SuspendLayout();
      this.underlineStyle18Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel18)).BeginInit();
      this.shadowBox10.SuspendLayout();
      this.shadowBox11.SuspendLayout();
      this.shadowBox12.SuspendLayout();
      this.shadowBox13.SuspendLayout();
      this.shadowBox14.SuspendLayout();
      this.shadowBox15.SuspendLayout();
      this.shadowBox16.SuspendLayout();
      this.ESCButtonBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // BackPanel
      // 
      this.BackPanel.Controls.Add(this.dialogPanelBottom);
      this.BackPanel.Controls.Add(this.dialogPanelTop);
      this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.BackPanel.Size = new System.Drawing.Size(296, 975);
      // 
      // dialogPanelTop
      // 
      this.dialogPanelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
      this.dialogPanelTop.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.dialogPanelTop.BackColorStart = System.Drawing.SystemColors.Control;
      this.dialogPanelTop.BorderAppearance = BriraLin.Common.BorderAppearance.BottomLine;
      this.dialogPanelTop.BorderSize = BriraLin.Common.BorderSize.Three;
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel11);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel10);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel9);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel8);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel7);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel6);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel5);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel4);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel3);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel2);
      this.dialogPanelTop.Controls.Add(this.shadowBox9);
      this.dialogPanelTop.Controls.Add(this.shadowBox8);
      this.dialogPanelTop.Controls.Add(this.shadowBox7);
      this.dialogPanelTop.Controls.Add(this.shadowBox6);
      this.dialogPanelTop.Controls.Add(this.shadowBox5);
      this.dialogPanelTop.Controls.Add(this.shadowBox4);
      this.dialogPanelTop.Controls.Add(this.shadowBox3);
      this.dialogPanelTop.Controls.Add(this.shadowBox2);
      this.dialogPanelTop.Controls.Add(this.shadowBox1);
      this.dialogPanelTop.Controls.Add(this.F1ShadowBoxT);
      this.dialogPanelTop.Controls.Add(this.F2ShadowBoxT);
      this.dialogPanelTop.Controls.Add(this.underlineStylePanel1);
      this.dialogPanelTop.Controls.Add(this.F12ButtonBox);
      this.dialogPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.dialogPanelTop.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.dialogPanelTop.Font = new System.Drawing.Font("Arial", 10F);
      this.dialogPanelTop.InnerBorderColor = System.Drawing.Color.Black;
      this.dialogPanelTop.Location = new System.Drawing.Point(0, 0);
      this.dialogPanelTop.Name = "dialogPanelTop";
      this.dialogPanelTop.OuterBorderColor = System.Drawing.Color.Black;
      this.dialogPanelTop.Padding = new System.Windows.Forms.Padding(0);
      this.dialogPanelTop.Size = new System.Drawing.Size(296, 568);
      this.dialogPanelTop.TabIndex = 1;
      this.dialogPanelTop.Tag = "";
      // 
      // underlineStylePanel11
      // 
      this.underlineStylePanel11.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel11.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel11.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel11.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel11.Controls.Add(this.underlineStyle11Panel);
      this.underlineStylePanel11.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel11.Location = new System.Drawing.Point(76, 457);
      this.underlineStylePanel11.Name = "underlineStylePanel11";
      this.underlineStylePanel11.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel11.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel11.TabIndex = 152;
      // 
      // underlineStyle11Panel
      // 
      this.underlineStyle11Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle11Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle11Panel.Controls.Add(this.underlineStyleLabel11);
      this.underlineStyle11Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle11Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle11Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle11Panel.Name = "underlineStyle11Panel";
      this.underlineStyle11Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle11Panel.TabIndex = 0;
      // 
      // underlineStyleLabel11
      // 
      this.underlineStyleLabel11.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel11.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel11.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel11.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel11.LayoutLocked = false;
      this.underlineStyleLabel11.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel11.Name = "underlineStyleLabel11";
      this.underlineStyleLabel11.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel11.TabIndex = 0;
      this.underlineStyleLabel11.Tag = "F11T";
      this.underlineStyleLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel11.TransparencyLocked = false;
      this.underlineStyleLabel11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel10
      // 
      this.underlineStylePanel10.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel10.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel10.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel10.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel10.Controls.Add(this.underlineStyle10Panel);
      this.underlineStylePanel10.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel10.Location = new System.Drawing.Point(76, 412);
      this.underlineStylePanel10.Name = "underlineStylePanel10";
      this.underlineStylePanel10.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel10.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel10.TabIndex = 151;
      // 
      // underlineStyle10Panel
      // 
      this.underlineStyle10Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle10Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle10Panel.Controls.Add(this.underlineStyleLabel10);
      this.underlineStyle10Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle10Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle10Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle10Panel.Name = "underlineStyle10Panel";
      this.underlineStyle10Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle10Panel.TabIndex = 0;
      // 
      // underlineStyleLabel10
      // 
      this.underlineStyleLabel10.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel10.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel10.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel10.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel10.LayoutLocked = false;
      this.underlineStyleLabel10.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel10.Name = "underlineStyleLabel10";
      this.underlineStyleLabel10.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel10.TabIndex = 0;
      this.underlineStyleLabel10.Tag = "F10T";
      this.underlineStyleLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel10.TransparencyLocked = false;
      this.underlineStyleLabel10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel9
      // 
      this.underlineStylePanel9.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel9.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel9.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel9.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel9.Controls.Add(this.underlineStyle9Panel);
      this.underlineStylePanel9.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel9.Location = new System.Drawing.Point(76, 367);
      this.underlineStylePanel9.Name = "underlineStylePanel9";
      this.underlineStylePanel9.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel9.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel9.TabIndex = 150;
      // 
      // underlineStyle9Panel
      // 
      this.underlineStyle9Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle9Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle9Panel.Controls.Add(this.underlineStyleLabel9);
      this.underlineStyle9Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle9Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle9Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle9Panel.Name = "underlineStyle9Panel";
      this.underlineStyle9Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle9Panel.TabIndex = 0;
      // 
      // underlineStyleLabel9
      // 
      this.underlineStyleLabel9.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel9.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel9.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel9.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel9.LayoutLocked = false;
      this.underlineStyleLabel9.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel9.Name = "underlineStyleLabel9";
      this.underlineStyleLabel9.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel9.TabIndex = 0;
      this.underlineStyleLabel9.Tag = "F9T";
      this.underlineStyleLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel9.TransparencyLocked = false;
      this.underlineStyleLabel9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel8
      // 
      this.underlineStylePanel8.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel8.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel8.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel8.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel8.Controls.Add(this.underlineStyle8Panel);
      this.underlineStylePanel8.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel8.Location = new System.Drawing.Point(76, 322);
      this.underlineStylePanel8.Name = "underlineStylePanel8";
      this.underlineStylePanel8.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel8.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel8.TabIndex = 149;
      // 
      // underlineStyle8Panel
      // 
      this.underlineStyle8Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle8Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle8Panel.Controls.Add(this.underlineStyleLabel8);
      this.underlineStyle8Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle8Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle8Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle8Panel.Name = "underlineStyle8Panel";
      this.underlineStyle8Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle8Panel.TabIndex = 0;
      // 
      // underlineStyleLabel8
      // 
      this.underlineStyleLabel8.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel8.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel8.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel8.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel8.LayoutLocked = false;
      this.underlineStyleLabel8.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel8.Name = "underlineStyleLabel8";
      this.underlineStyleLabel8.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel8.TabIndex = 0;
      this.underlineStyleLabel8.Tag = "F8T";
      this.underlineStyleLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel8.TransparencyLocked = false;
      this.underlineStyleLabel8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel7
      // 
      this.underlineStylePanel7.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel7.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel7.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel7.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel7.Controls.Add(this.underlineStyle7Panel);
      this.underlineStylePanel7.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel7.Location = new System.Drawing.Point(76, 277);
      this.underlineStylePanel7.Name = "underlineStylePanel7";
      this.underlineStylePanel7.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel7.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel7.TabIndex = 148;
      // 
      // underlineStyle7Panel
      // 
      this.underlineStyle7Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle7Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle7Panel.Controls.Add(this.underlineStyleLabel7);
      this.underlineStyle7Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle7Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle7Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle7Panel.Name = "underlineStyle7Panel";
      this.underlineStyle7Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle7Panel.TabIndex = 0;
      // 
      // underlineStyleLabel7
      // 
      this.underlineStyleLabel7.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel7.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel7.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel7.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel7.LayoutLocked = false;
      this.underlineStyleLabel7.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel7.Name = "underlineStyleLabel7";
      this.underlineStyleLabel7.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel7.TabIndex = 0;
      this.underlineStyleLabel7.Tag = "F7T";
      this.underlineStyleLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel7.TransparencyLocked = false;
      this.underlineStyleLabel7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel6
      // 
      this.underlineStylePanel6.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel6.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel6.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel6.Controls.Add(this.underlineStyle6Panel);
      this.underlineStylePanel6.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel6.Location = new System.Drawing.Point(76, 232);
      this.underlineStylePanel6.Name = "underlineStylePanel6";
      this.underlineStylePanel6.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel6.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel6.TabIndex = 147;
      // 
      // underlineStyle6Panel
      // 
      this.underlineStyle6Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle6Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle6Panel.Controls.Add(this.underlineStyleLabel6);
      this.underlineStyle6Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle6Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle6Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle6Panel.Name = "underlineStyle6Panel";
      this.underlineStyle6Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle6Panel.TabIndex = 0;
      // 
      // underlineStyleLabel6
      // 
      this.underlineStyleLabel6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel6.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel6.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel6.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel6.LayoutLocked = false;
      this.underlineStyleLabel6.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel6.Name = "underlineStyleLabel6";
      this.underlineStyleLabel6.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel6.TabIndex = 0;
      this.underlineStyleLabel6.Tag = "F6T";
      this.underlineStyleLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel6.TransparencyLocked = false;
      this.underlineStyleLabel6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel5
      // 
      this.underlineStylePanel5.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel5.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel5.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel5.Controls.Add(this.underlineStyle5Panel);
      this.underlineStylePanel5.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel5.Location = new System.Drawing.Point(76, 187);
      this.underlineStylePanel5.Name = "underlineStylePanel5";
      this.underlineStylePanel5.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel5.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel5.TabIndex = 146;
      // 
      // underlineStyle5Panel
      // 
      this.underlineStyle5Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle5Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle5Panel.Controls.Add(this.underlineStyleLabel5);
      this.underlineStyle5Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle5Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle5Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle5Panel.Name = "underlineStyle5Panel";
      this.underlineStyle5Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle5Panel.TabIndex = 0;
      // 
      // underlineStyleLabel5
      // 
      this.underlineStyleLabel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel5.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel5.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel5.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel5.LayoutLocked = false;
      this.underlineStyleLabel5.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel5.Name = "underlineStyleLabel5";
      this.underlineStyleLabel5.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel5.TabIndex = 0;
      this.underlineStyleLabel5.Tag = "F5T";
      this.underlineStyleLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel5.TransparencyLocked = false;
      this.underlineStyleLabel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel4
      // 
      this.underlineStylePanel4.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel4.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel4.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel4.Controls.Add(this.underlineStyle4Panel);
      this.underlineStylePanel4.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel4.Location = new System.Drawing.Point(76, 142);
      this.underlineStylePanel4.Name = "underlineStylePanel4";
      this.underlineStylePanel4.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel4.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel4.TabIndex = 145;
      // 
      // underlineStyle4Panel
      // 
      this.underlineStyle4Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle4Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle4Panel.Controls.Add(this.underlineStyleLabel4);
      this.underlineStyle4Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle4Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle4Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle4Panel.Name = "underlineStyle4Panel";
      this.underlineStyle4Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle4Panel.TabIndex = 0;
      // 
      // underlineStyleLabel4
      // 
      this.underlineStyleLabel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel4.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel4.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel4.LayoutLocked = false;
      this.underlineStyleLabel4.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel4.Name = "underlineStyleLabel4";
      this.underlineStyleLabel4.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel4.TabIndex = 0;
      this.underlineStyleLabel4.Tag = "F4T";
      this.underlineStyleLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel4.TransparencyLocked = false;
      this.underlineStyleLabel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel3
      // 
      this.underlineStylePanel3.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel3.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel3.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel3.Controls.Add(this.underlineStyle3Panel);
      this.underlineStylePanel3.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel3.Location = new System.Drawing.Point(76, 97);
      this.underlineStylePanel3.Name = "underlineStylePanel3";
      this.underlineStylePanel3.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel3.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel3.TabIndex = 144;
      // 
      // underlineStyle3Panel
      // 
      this.underlineStyle3Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle3Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle3Panel.Controls.Add(this.underlineStyleLabel3);
      this.underlineStyle3Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle3Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle3Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle3Panel.Name = "underlineStyle3Panel";
      this.underlineStyle3Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle3Panel.TabIndex = 0;
      // 
      // underlineStyleLabel3
      // 
      this.underlineStyleLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel3.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel3.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel3.LayoutLocked = false;
      this.underlineStyleLabel3.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel3.Name = "underlineStyleLabel3";
      this.underlineStyleLabel3.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel3.TabIndex = 0;
      this.underlineStyleLabel3.Tag = "F3T";
      this.underlineStyleLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel3.TransparencyLocked = false;
      this.underlineStyleLabel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel2
      // 
      this.underlineStylePanel2.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel2.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel2.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel2.Controls.Add(this.underlineStyle2Panel);
      this.underlineStylePanel2.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel2.Location = new System.Drawing.Point(76, 52);
      this.underlineStylePanel2.Name = "underlineStylePanel2";
      this.underlineStylePanel2.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel2.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel2.TabIndex = 143;
      // 
      // underlineStyle2Panel
      // 
      this.underlineStyle2Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle2Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle2Panel.Controls.Add(this.underlineStyleLabel2);
      this.underlineStyle2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle2Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle2Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle2Panel.Name = "underlineStyle2Panel";
      this.underlineStyle2Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle2Panel.TabIndex = 0;
      // 
      // underlineStyleLabel2
      // 
      this.underlineStyleLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel2.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel2.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel2.LayoutLocked = false;
      this.underlineStyleLabel2.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel2.Name = "underlineStyleLabel2";
      this.underlineStyleLabel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.underlineStyleLabel2.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel2.TabIndex = 0;
      this.underlineStyleLabel2.Tag = "F2T";
      this.underlineStyleLabel2.Text = "Words Only";
      this.underlineStyleLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel2.TransparencyLocked = false;
      this.underlineStyleLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // shadowBox9
      // 
      this.shadowBox9.Controls.Add(this.F11ButtonT);
      this.shadowBox9.Location = new System.Drawing.Point(21, 456);
      this.shadowBox9.Name = "shadowBox9";
      this.shadowBox9.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox9.ShadowHeight = 10;
      this.shadowBox9.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox9.ShadowOffset")));
      this.shadowBox9.ShadowOn = true;
      this.shadowBox9.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox9.ShadowScale")));
      this.shadowBox9.Size = new System.Drawing.Size(55, 45);
      this.shadowBox9.TabIndex = 142;
      // 
      // F11ButtonT
      // 
      this.F11ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F11ButtonT.BorderDoubleSize = true;
      cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems1.iPoint = new float[] {
        0F,
        1F};
      this.F11ButtonT.ColorClickFillBlend = cBlendItems1;
      cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems2.iPoint = new float[] {
        0F,
        1F};
      this.F11ButtonT.ColorHoverFillBlend = cBlendItems2;
      this.F11ButtonT.DesignerSelected = false;
      this.F11ButtonT.ImageIndex = 0;
      this.F11ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F11ButtonT.Name = "F11ButtonT";
      this.F11ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F11ButtonT.TabIndex = 0;
      this.F11ButtonT.Tag = "F11T";
      this.F11ButtonT.Text = "F11";
      this.F11ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F11ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F11ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox8
      // 
      this.shadowBox8.Controls.Add(this.F10ButtonT);
      this.shadowBox8.Location = new System.Drawing.Point(21, 411);
      this.shadowBox8.Name = "shadowBox8";
      this.shadowBox8.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox8.ShadowHeight = 10;
      this.shadowBox8.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox8.ShadowOffset")));
      this.shadowBox8.ShadowOn = true;
      this.shadowBox8.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox8.ShadowScale")));
      this.shadowBox8.Size = new System.Drawing.Size(55, 45);
      this.shadowBox8.TabIndex = 141;
      // 
      // F10ButtonT
      // 
      this.F10ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F10ButtonT.BorderDoubleSize = true;
      cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems3.iPoint = new float[] {
        0F,
        1F};
      this.F10ButtonT.ColorClickFillBlend = cBlendItems3;
      cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems4.iPoint = new float[] {
        0F,
        1F};
      this.F10ButtonT.ColorHoverFillBlend = cBlendItems4;
      this.F10ButtonT.DesignerSelected = false;
      this.F10ButtonT.ImageIndex = 0;
      this.F10ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F10ButtonT.Name = "F10ButtonT";
      this.F10ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F10ButtonT.TabIndex = 0;
      this.F10ButtonT.Tag = "F10T";
      this.F10ButtonT.Text = "F10";
      this.F10ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F10ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F10ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox7
      // 
      this.shadowBox7.Controls.Add(this.F9ButtonT);
      this.shadowBox7.Location = new System.Drawing.Point(21, 366);
      this.shadowBox7.Name = "shadowBox7";
      this.shadowBox7.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox7.ShadowHeight = 10;
      this.shadowBox7.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox7.ShadowOffset")));
      this.shadowBox7.ShadowOn = true;
      this.shadowBox7.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox7.ShadowScale")));
      this.shadowBox7.Size = new System.Drawing.Size(55, 45);
      this.shadowBox7.TabIndex = 140;
      // 
      // F9ButtonT
      // 
      this.F9ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F9ButtonT.BorderDoubleSize = true;
      cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems5.iPoint = new float[] {
        0F,
        1F};
      this.F9ButtonT.ColorClickFillBlend = cBlendItems5;
      cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems6.iPoint = new float[] {
        0F,
        1F};
      this.F9ButtonT.ColorHoverFillBlend = cBlendItems6;
      this.F9ButtonT.DesignerSelected = false;
      this.F9ButtonT.ImageIndex = 0;
      this.F9ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F9ButtonT.Name = "F9ButtonT";
      this.F9ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F9ButtonT.TabIndex = 0;
      this.F9ButtonT.Tag = "F9T";
      this.F9ButtonT.Text = "F9";
      this.F9ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F9ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F9ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox6
      // 
      this.shadowBox6.Controls.Add(this.F8ButtonT);
      this.shadowBox6.Location = new System.Drawing.Point(21, 321);
      this.shadowBox6.Name = "shadowBox6";
      this.shadowBox6.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox6.ShadowHeight = 10;
      this.shadowBox6.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox6.ShadowOffset")));
      this.shadowBox6.ShadowOn = true;
      this.shadowBox6.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox6.ShadowScale")));
      this.shadowBox6.Size = new System.Drawing.Size(55, 45);
      this.shadowBox6.TabIndex = 139;
      // 
      // F8ButtonT
      // 
      this.F8ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F8ButtonT.BorderDoubleSize = true;
      cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems7.iPoint = new float[] {
        0F,
        1F};
      this.F8ButtonT.ColorClickFillBlend = cBlendItems7;
      cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems8.iPoint = new float[] {
        0F,
        1F};
      this.F8ButtonT.ColorHoverFillBlend = cBlendItems8;
      this.F8ButtonT.DesignerSelected = false;
      this.F8ButtonT.ImageIndex = 0;
      this.F8ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F8ButtonT.Name = "F8ButtonT";
      this.F8ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F8ButtonT.TabIndex = 0;
      this.F8ButtonT.Tag = "F8T";
      this.F8ButtonT.Text = "F8";
      this.F8ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F8ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F8ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox5
      // 
      this.shadowBox5.Controls.Add(this.F7ButtonT);
      this.shadowBox5.Location = new System.Drawing.Point(21, 276);
      this.shadowBox5.Name = "shadowBox5";
      this.shadowBox5.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox5.ShadowHeight = 10;
      this.shadowBox5.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox5.ShadowOffset")));
      this.shadowBox5.ShadowOn = true;
      this.shadowBox5.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox5.ShadowScale")));
      this.shadowBox5.Size = new System.Drawing.Size(55, 45);
      this.shadowBox5.TabIndex = 138;
      // 
      // F7ButtonT
      // 
      this.F7ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F7ButtonT.BorderDoubleSize = true;
      cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems9.iPoint = new float[] {
        0F,
        1F};
      this.F7ButtonT.ColorClickFillBlend = cBlendItems9;
      cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems10.iPoint = new float[] {
        0F,
        1F};
      this.F7ButtonT.ColorHoverFillBlend = cBlendItems10;
      this.F7ButtonT.DesignerSelected = false;
      this.F7ButtonT.ImageIndex = 0;
      this.F7ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F7ButtonT.Name = "F7ButtonT";
      this.F7ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F7ButtonT.TabIndex = 0;
      this.F7ButtonT.Tag = "F7T";
      this.F7ButtonT.Text = "F7";
      this.F7ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F7ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F7ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox4
      // 
      this.shadowBox4.Controls.Add(this.F6ButtonT);
      this.shadowBox4.Location = new System.Drawing.Point(21, 231);
      this.shadowBox4.Name = "shadowBox4";
      this.shadowBox4.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox4.ShadowHeight = 10;
      this.shadowBox4.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox4.ShadowOffset")));
      this.shadowBox4.ShadowOn = true;
      this.shadowBox4.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox4.ShadowScale")));
      this.shadowBox4.Size = new System.Drawing.Size(55, 45);
      this.shadowBox4.TabIndex = 137;
      // 
      // F6ButtonT
      // 
      this.F6ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F6ButtonT.BorderDoubleSize = true;
      cBlendItems11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems11.iPoint = new float[] {
        0F,
        1F};
      this.F6ButtonT.ColorClickFillBlend = cBlendItems11;
      cBlendItems12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems12.iPoint = new float[] {
        0F,
        1F};
      this.F6ButtonT.ColorHoverFillBlend = cBlendItems12;
      this.F6ButtonT.DesignerSelected = false;
      this.F6ButtonT.ImageIndex = 0;
      this.F6ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F6ButtonT.Name = "F6ButtonT";
      this.F6ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F6ButtonT.TabIndex = 0;
      this.F6ButtonT.Tag = "F6T";
      this.F6ButtonT.Text = "F6";
      this.F6ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F6ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F6ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox3
      // 
      this.shadowBox3.Controls.Add(this.F5ButtonT);
      this.shadowBox3.Location = new System.Drawing.Point(21, 186);
      this.shadowBox3.Name = "shadowBox3";
      this.shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox3.ShadowHeight = 10;
      this.shadowBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowOffset")));
      this.shadowBox3.ShadowOn = true;
      this.shadowBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowScale")));
      this.shadowBox3.Size = new System.Drawing.Size(55, 45);
      this.shadowBox3.TabIndex = 136;
      // 
      // F5ButtonT
      // 
      this.F5ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F5ButtonT.BorderDoubleSize = true;
      cBlendItems13.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems13.iPoint = new float[] {
        0F,
        1F};
      this.F5ButtonT.ColorClickFillBlend = cBlendItems13;
      cBlendItems14.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems14.iPoint = new float[] {
        0F,
        1F};
      this.F5ButtonT.ColorHoverFillBlend = cBlendItems14;
      this.F5ButtonT.DesignerSelected = false;
      this.F5ButtonT.ImageIndex = 0;
      this.F5ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F5ButtonT.Name = "F5ButtonT";
      this.F5ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F5ButtonT.TabIndex = 0;
      this.F5ButtonT.Tag = "F5T";
      this.F5ButtonT.Text = "F5";
      this.F5ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F5ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F5ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox2
      // 
      this.shadowBox2.Controls.Add(this.F4ButtonT);
      this.shadowBox2.Location = new System.Drawing.Point(21, 141);
      this.shadowBox2.Name = "shadowBox2";
      this.shadowBox2.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox2.ShadowHeight = 10;
      this.shadowBox2.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowOffset")));
      this.shadowBox2.ShadowOn = true;
      this.shadowBox2.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowScale")));
      this.shadowBox2.Size = new System.Drawing.Size(55, 45);
      this.shadowBox2.TabIndex = 135;
      // 
      // F4ButtonT
      // 
      this.F4ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F4ButtonT.BorderDoubleSize = true;
      cBlendItems15.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems15.iPoint = new float[] {
        0F,
        1F};
      this.F4ButtonT.ColorClickFillBlend = cBlendItems15;
      cBlendItems16.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems16.iPoint = new float[] {
        0F,
        1F};
      this.F4ButtonT.ColorHoverFillBlend = cBlendItems16;
      this.F4ButtonT.DesignerSelected = false;
      this.F4ButtonT.ImageIndex = 0;
      this.F4ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F4ButtonT.Name = "F4ButtonT";
      this.F4ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F4ButtonT.TabIndex = 0;
      this.F4ButtonT.Tag = "F4T";
      this.F4ButtonT.Text = "F4";
      this.F4ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F4ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F4ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox1
      // 
      this.shadowBox1.Controls.Add(this.F3ButtonT);
      this.shadowBox1.Location = new System.Drawing.Point(21, 96);
      this.shadowBox1.Name = "shadowBox1";
      this.shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox1.ShadowHeight = 10;
      this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
      this.shadowBox1.ShadowOn = true;
      this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
      this.shadowBox1.Size = new System.Drawing.Size(55, 45);
      this.shadowBox1.TabIndex = 134;
      // 
      // F3ButtonT
      // 
      this.F3ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F3ButtonT.BorderDoubleSize = true;
      cBlendItems17.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems17.iPoint = new float[] {
        0F,
        1F};
      this.F3ButtonT.ColorClickFillBlend = cBlendItems17;
      cBlendItems18.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems18.iPoint = new float[] {
        0F,
        1F};
      this.F3ButtonT.ColorHoverFillBlend = cBlendItems18;
      this.F3ButtonT.DesignerSelected = false;
      this.F3ButtonT.ImageIndex = 0;
      this.F3ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F3ButtonT.Name = "F3ButtonT";
      this.F3ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F3ButtonT.TabIndex = 0;
      this.F3ButtonT.Tag = "F3T";
      this.F3ButtonT.Text = "F3";
      this.F3ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F3ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F3ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // F1ShadowBoxT
      // 
      this.F1ShadowBoxT.Controls.Add(this.F1ButtonT);
      this.F1ShadowBoxT.Location = new System.Drawing.Point(21, 6);
      this.F1ShadowBoxT.Name = "F1ShadowBoxT";
      this.F1ShadowBoxT.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.F1ShadowBoxT.ShadowHeight = 10;
      this.F1ShadowBoxT.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1ShadowBoxT.ShadowOffset")));
      this.F1ShadowBoxT.ShadowOn = true;
      this.F1ShadowBoxT.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1ShadowBoxT.ShadowScale")));
      this.F1ShadowBoxT.Size = new System.Drawing.Size(55, 45);
      this.F1ShadowBoxT.TabIndex = 131;
      // 
      // F1ButtonT
      // 
      this.F1ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F1ButtonT.BorderDoubleSize = true;
      cBlendItems19.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems19.iPoint = new float[] {
        0F,
        1F};
      this.F1ButtonT.ColorClickFillBlend = cBlendItems19;
      cBlendItems20.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems20.iPoint = new float[] {
        0F,
        1F};
      this.F1ButtonT.ColorHoverFillBlend = cBlendItems20;
      this.F1ButtonT.DesignerSelected = false;
      this.F1ButtonT.ImageIndex = 0;
      this.F1ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F1ButtonT.Name = "F1ButtonT";
      this.F1ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F1ButtonT.TabIndex = 0;
      this.F1ButtonT.Tag = "F1T";
      this.F1ButtonT.Text = "F1";
      this.F1ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F1ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F1ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // F2ShadowBoxT
      // 
      this.F2ShadowBoxT.Controls.Add(this.F2ButtonT);
      this.F2ShadowBoxT.Location = new System.Drawing.Point(21, 51);
      this.F2ShadowBoxT.Name = "F2ShadowBoxT";
      this.F2ShadowBoxT.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.F2ShadowBoxT.ShadowHeight = 10;
      this.F2ShadowBoxT.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2ShadowBoxT.ShadowOffset")));
      this.F2ShadowBoxT.ShadowOn = true;
      this.F2ShadowBoxT.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2ShadowBoxT.ShadowScale")));
      this.F2ShadowBoxT.Size = new System.Drawing.Size(55, 45);
      this.F2ShadowBoxT.TabIndex = 133;
      // 
      // F2ButtonT
      // 
      this.F2ButtonT.BackColor = System.Drawing.Color.Transparent;
      this.F2ButtonT.BorderDoubleSize = true;
      cBlendItems21.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems21.iPoint = new float[] {
        0F,
        1F};
      this.F2ButtonT.ColorClickFillBlend = cBlendItems21;
      cBlendItems22.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems22.iPoint = new float[] {
        0F,
        1F};
      this.F2ButtonT.ColorHoverFillBlend = cBlendItems22;
      this.F2ButtonT.DesignerSelected = false;
      this.F2ButtonT.ImageIndex = 0;
      this.F2ButtonT.Location = new System.Drawing.Point(0, 0);
      this.F2ButtonT.Name = "F2ButtonT";
      this.F2ButtonT.Size = new System.Drawing.Size(50, 40);
      this.F2ButtonT.TabIndex = 0;
      this.F2ButtonT.Tag = "F2T";
      this.F2ButtonT.Text = "F2";
      this.F2ButtonT.TextMargin = new System.Windows.Forms.Padding(3);
      this.F2ButtonT.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F2ButtonT.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // underlineStylePanel1
      // 
      this.underlineStylePanel1.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel1.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel1.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel1.Controls.Add(this.underlineStyle1Panel);
      this.underlineStylePanel1.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel1.Location = new System.Drawing.Point(76, 7);
      this.underlineStylePanel1.Name = "underlineStylePanel1";
      this.underlineStylePanel1.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel1.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel1.TabIndex = 132;
      // 
      // underlineStyle1Panel
      // 
      this.underlineStyle1Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle1Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle1Panel.Controls.Add(this.underlineStyleLabel1);
      this.underlineStyle1Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle1Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle1Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle1Panel.Name = "underlineStyle1Panel";
      this.underlineStyle1Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle1Panel.TabIndex = 0;
      // 
      // underlineStyleLabel1
      // 
      this.underlineStyleLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel1.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel1.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel1.LayoutLocked = false;
      this.underlineStyleLabel1.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel1.Name = "underlineStyleLabel1";
      this.underlineStyleLabel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.underlineStyleLabel1.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel1.TabIndex = 0;
      this.underlineStyleLabel1.Tag = "F1T";
      this.underlineStyleLabel1.Text = "(none)";
      this.underlineStyleLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel1.TransparencyLocked = false;
      this.underlineStyleLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // F12ButtonBox
      // 
      this.F12ButtonBox.Controls.Add(this.F12ButtonTop);
      this.F12ButtonBox.Location = new System.Drawing.Point(20, 501);
      this.F12ButtonBox.Margin = new System.Windows.Forms.Padding(6);
      this.F12ButtonBox.Name = "F12ButtonBox";
      this.F12ButtonBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.F12ButtonBox.ShadowHeight = 10;
      this.F12ButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F12ButtonBox.ShadowOffset")));
      this.F12ButtonBox.ShadowOn = true;
      this.F12ButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F12ButtonBox.ShadowScale")));
      this.F12ButtonBox.Size = new System.Drawing.Size(58, 60);
      this.F12ButtonBox.TabIndex = 67;
      // 
      // F12ButtonTop
      // 
      this.F12ButtonTop.BackColor = System.Drawing.Color.Transparent;
      this.F12ButtonTop.BorderDoubleSize = true;
      cBlendItems23.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems23.iPoint = new float[] {
        0F,
        1F};
      this.F12ButtonTop.ColorClickFillBlend = cBlendItems23;
      cBlendItems24.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems24.iPoint = new float[] {
        0F,
        1F};
      this.F12ButtonTop.ColorHoverFillBlend = cBlendItems24;
      this.F12ButtonTop.DesignerSelected = false;
      this.F12ButtonTop.ImageIndex = 0;
      this.F12ButtonTop.Location = new System.Drawing.Point(1, 1);
      this.F12ButtonTop.Margin = new System.Windows.Forms.Padding(6);
      this.F12ButtonTop.Name = "F12ButtonTop";
      this.F12ButtonTop.Shape = BriraLin.Controls.ButtonBase.eShape.Norton;
      this.F12ButtonTop.Size = new System.Drawing.Size(50, 50);
      this.F12ButtonTop.TabIndex = 0;
      this.F12ButtonTop.Tag = "F12Top";
      this.F12ButtonTop.Text = "F12";
      this.F12ButtonTop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.F12ButtonTop.TextMargin = new System.Windows.Forms.Padding(3, 10, 1, 3);
      this.F12ButtonTop.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
      // 
      // dialogPanelBottom
      // 
      this.dialogPanelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
      this.dialogPanelBottom.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.dialogPanelBottom.BackColorStart = System.Drawing.SystemColors.Control;
      this.dialogPanelBottom.Controls.Add(this.underlineStylePanel17);
      this.dialogPanelBottom.Controls.Add(this.underlineStylePanel16);
      this.dialogPanelBottom.Controls.Add(this.underlineStylePanel15);
      this.dialogPanelBottom.Controls.Add(this.underlineStylePanel14);
      this.dialogPanelBottom.Controls.Add(this.underlineStylePanel13);
      this.dialogPanelBottom.Controls.Add(this.underlineStylePanel12);
      this.dialogPanelBottom.Controls.Add(this.underlineStylePanel18);
      this.dialogPanelBottom.Controls.Add(this.shadowBox10);
      this.dialogPanelBottom.Controls.Add(this.shadowBox11);
      this.dialogPanelBottom.Controls.Add(this.shadowBox12);
      this.dialogPanelBottom.Controls.Add(this.shadowBox13);
      this.dialogPanelBottom.Controls.Add(this.shadowBox14);
      this.dialogPanelBottom.Controls.Add(this.shadowBox15);
      this.dialogPanelBottom.Controls.Add(this.shadowBox16);
      this.dialogPanelBottom.Controls.Add(this.ESCButtonBox);
      this.dialogPanelBottom.Controls.Add(this.panel1);
      this.dialogPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dialogPanelBottom.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.dialogPanelBottom.Font = new System.Drawing.Font("Arial", 10F);
      this.dialogPanelBottom.Location = new System.Drawing.Point(0, 568);
      this.dialogPanelBottom.Name = "dialogPanelBottom";
      this.dialogPanelBottom.Size = new System.Drawing.Size(296, 407);
      this.dialogPanelBottom.TabIndex = 2;
      this.dialogPanelBottom.Tag = "";
      // 
      // underlineStylePanel17
      // 
      this.underlineStylePanel17.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel17.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel17.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel17.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel17.Controls.Add(this.underlineStyle17Panel);
      this.underlineStylePanel17.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel17.Location = new System.Drawing.Point(76, 294);
      this.underlineStylePanel17.Name = "underlineStylePanel17";
      this.underlineStylePanel17.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel17.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel17.TabIndex = 152;
      // 
      // underlineStyle17Panel
      // 
      this.underlineStyle17Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle17Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle17Panel.Controls.Add(this.underlineStyleLabel17);
      this.underlineStyle17Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle17Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle17Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle17Panel.Name = "underlineStyle17Panel";
      this.underlineStyle17Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle17Panel.TabIndex = 0;
      // 
      // underlineStyleLabel17
      // 
      this.underlineStyleLabel17.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel17.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel17.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel17.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel17.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel17.LayoutLocked = false;
      this.underlineStyleLabel17.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel17.Name = "underlineStyleLabel17";
      this.underlineStyleLabel17.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel17.TabIndex = 0;
      this.underlineStyleLabel17.Tag = "F6B";
      this.underlineStyleLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel17.TransparencyLocked = false;
      this.underlineStyleLabel17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel16
      // 
      this.underlineStylePanel16.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel16.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel16.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel16.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel16.Controls.Add(this.underlineStyle16Panel);
      this.underlineStylePanel16.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel16.Location = new System.Drawing.Point(76, 249);
      this.underlineStylePanel16.Name = "underlineStylePanel16";
      this.underlineStylePanel16.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel16.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel16.TabIndex = 151;
      // 
      // underlineStyle16Panel
      // 
      this.underlineStyle16Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle16Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle16Panel.Controls.Add(this.underlineStyleLabel16);
      this.underlineStyle16Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle16Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle16Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle16Panel.Name = "underlineStyle16Panel";
      this.underlineStyle16Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle16Panel.TabIndex = 0;
      // 
      // underlineStyleLabel16
      // 
      this.underlineStyleLabel16.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel16.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel16.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel16.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel16.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel16.LayoutLocked = false;
      this.underlineStyleLabel16.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel16.Name = "underlineStyleLabel16";
      this.underlineStyleLabel16.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel16.TabIndex = 0;
      this.underlineStyleLabel16.Tag = "F5B";
      this.underlineStyleLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel16.TransparencyLocked = false;
      this.underlineStyleLabel16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel15
      // 
      this.underlineStylePanel15.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel15.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel15.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel15.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel15.Controls.Add(this.underlineStyle15Panel);
      this.underlineStylePanel15.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel15.Location = new System.Drawing.Point(76, 204);
      this.underlineStylePanel15.Name = "underlineStylePanel15";
      this.underlineStylePanel15.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel15.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel15.TabIndex = 150;
      // 
      // underlineStyle15Panel
      // 
      this.underlineStyle15Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle15Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle15Panel.Controls.Add(this.underlineStyleLabel15);
      this.underlineStyle15Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle15Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle15Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle15Panel.Name = "underlineStyle15Panel";
      this.underlineStyle15Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle15Panel.TabIndex = 0;
      // 
      // underlineStyleLabel15
      // 
      this.underlineStyleLabel15.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel15.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel15.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel15.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel15.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel15.LayoutLocked = false;
      this.underlineStyleLabel15.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel15.Name = "underlineStyleLabel15";
      this.underlineStyleLabel15.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel15.TabIndex = 0;
      this.underlineStyleLabel15.Tag = "F4B";
      this.underlineStyleLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel15.TransparencyLocked = false;
      this.underlineStyleLabel15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel14
      // 
      this.underlineStylePanel14.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel14.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel14.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel14.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel14.Controls.Add(this.underlineStyle14Panel);
      this.underlineStylePanel14.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel14.Location = new System.Drawing.Point(76, 159);
      this.underlineStylePanel14.Name = "underlineStylePanel14";
      this.underlineStylePanel14.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel14.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel14.TabIndex = 149;
      // 
      // underlineStyle14Panel
      // 
      this.underlineStyle14Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle14Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle14Panel.Controls.Add(this.underlineStyleLabel14);
      this.underlineStyle14Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle14Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle14Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle14Panel.Name = "underlineStyle14Panel";
      this.underlineStyle14Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle14Panel.TabIndex = 0;
      // 
      // underlineStyleLabel14
      // 
      this.underlineStyleLabel14.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel14.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel14.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel14.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel14.LayoutLocked = false;
      this.underlineStyleLabel14.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel14.Name = "underlineStyleLabel14";
      this.underlineStyleLabel14.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel14.TabIndex = 0;
      this.underlineStyleLabel14.Tag = "F3B";
      this.underlineStyleLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel14.TransparencyLocked = false;
      this.underlineStyleLabel14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel13
      // 
      this.underlineStylePanel13.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel13.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel13.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel13.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel13.Controls.Add(this.underlineStyle13Panel);
      this.underlineStylePanel13.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel13.Location = new System.Drawing.Point(76, 114);
      this.underlineStylePanel13.Name = "underlineStylePanel13";
      this.underlineStylePanel13.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel13.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel13.TabIndex = 148;
      // 
      // underlineStyle13Panel
      // 
      this.underlineStyle13Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle13Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle13Panel.Controls.Add(this.underlineStyleLabel13);
      this.underlineStyle13Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle13Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle13Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle13Panel.Name = "underlineStyle13Panel";
      this.underlineStyle13Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle13Panel.TabIndex = 0;
      // 
      // underlineStyleLabel13
      // 
      this.underlineStyleLabel13.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel13.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel13.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel13.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel13.LayoutLocked = false;
      this.underlineStyleLabel13.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel13.Name = "underlineStyleLabel13";
      this.underlineStyleLabel13.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel13.TabIndex = 0;
      this.underlineStyleLabel13.Tag = "F2B";
      this.underlineStyleLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel13.TransparencyLocked = false;
      this.underlineStyleLabel13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel12
      // 
      this.underlineStylePanel12.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel12.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel12.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel12.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel12.Controls.Add(this.underlineStyle12Panel);
      this.underlineStylePanel12.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel12.Location = new System.Drawing.Point(76, 69);
      this.underlineStylePanel12.Name = "underlineStylePanel12";
      this.underlineStylePanel12.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel12.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel12.TabIndex = 147;
      // 
      // underlineStyle12Panel
      // 
      this.underlineStyle12Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle12Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle12Panel.Controls.Add(this.underlineStyleLabel12);
      this.underlineStyle12Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle12Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle12Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle12Panel.Name = "underlineStyle12Panel";
      this.underlineStyle12Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle12Panel.TabIndex = 0;
      // 
      // underlineStyleLabel12
      // 
      this.underlineStyleLabel12.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel12.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel12.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel12.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel12.LayoutLocked = false;
      this.underlineStyleLabel12.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel12.Name = "underlineStyleLabel12";
      this.underlineStyleLabel12.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel12.TabIndex = 0;
      this.underlineStyleLabel12.Tag = "F1B";
      this.underlineStyleLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.underlineStyleLabel12.TransparencyLocked = false;
      this.underlineStyleLabel12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // underlineStylePanel18
      // 
      this.underlineStylePanel18.BackColor = System.Drawing.SystemColors.Control;
      this.underlineStylePanel18.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStylePanel18.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStylePanel18.BorderAppearance = BriraLin.Common.BorderAppearance.All;
      this.underlineStylePanel18.Controls.Add(this.underlineStyle18Panel);
      this.underlineStylePanel18.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStylePanel18.Location = new System.Drawing.Point(76, 339);
      this.underlineStylePanel18.Name = "underlineStylePanel18";
      this.underlineStylePanel18.Padding = new System.Windows.Forms.Padding(0);
      this.underlineStylePanel18.Size = new System.Drawing.Size(200, 40);
      this.underlineStylePanel18.TabIndex = 146;
      // 
      // underlineStyle18Panel
      // 
      this.underlineStyle18Panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyle18Panel.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyle18Panel.Controls.Add(this.underlineStyleLabel18);
      this.underlineStyle18Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyle18Panel.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyle18Panel.Location = new System.Drawing.Point(1, 1);
      this.underlineStyle18Panel.Name = "underlineStyle18Panel";
      this.underlineStyle18Panel.Size = new System.Drawing.Size(198, 38);
      this.underlineStyle18Panel.TabIndex = 0;
      // 
      // underlineStyleLabel18
      // 
      this.underlineStyleLabel18.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.underlineStyleLabel18.BackColorStart = System.Drawing.SystemColors.Control;
      this.underlineStyleLabel18.Dock = System.Windows.Forms.DockStyle.Fill;
      this.underlineStyleLabel18.Fill.Style = BriraLin.Common.FillStyle.Gradient;
      this.underlineStyleLabel18.ForeColor = System.Drawing.SystemColors.WindowText;
      this.underlineStyleLabel18.LayoutLocked = false;
      this.underlineStyleLabel18.Location = new System.Drawing.Point(0, 0);
      this.underlineStyleLabel18.Name = "underlineStyleLabel18";
      this.underlineStyleLabel18.Size = new System.Drawing.Size(198, 38);
      this.underlineStyleLabel18.TabIndex = 0;
      this.underlineStyleLabel18.Tag = "F7B";
      this.underlineStyleLabel18.TransparencyLocked = false;
      this.underlineStyleLabel18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLabelDown);
      this.underlineStyleLabel18.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StyleLabelUp);
      // 
      // shadowBox10
      // 
      this.shadowBox10.Controls.Add(this.F7ButtonB);
      this.shadowBox10.Location = new System.Drawing.Point(21, 338);
      this.shadowBox10.Name = "shadowBox10";
      this.shadowBox10.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox10.ShadowHeight = 10;
      this.shadowBox10.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox10.ShadowOffset")));
      this.shadowBox10.ShadowOn = true;
      this.shadowBox10.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox10.ShadowScale")));
      this.shadowBox10.Size = new System.Drawing.Size(55, 45);
      this.shadowBox10.TabIndex = 145;
      // 
      // F7ButtonB
      // 
      this.F7ButtonB.BackColor = System.Drawing.Color.Transparent;
      this.F7ButtonB.BorderDoubleSize = true;
      cBlendItems25.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems25.iPoint = new float[] {
        0F,
        1F};
      this.F7ButtonB.ColorClickFillBlend = cBlendItems25;
      cBlendItems26.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems26.iPoint = new float[] {
        0F,
        1F};
      this.F7ButtonB.ColorHoverFillBlend = cBlendItems26;
      this.F7ButtonB.DesignerSelected = false;
      this.F7ButtonB.ImageIndex = 0;
      this.F7ButtonB.Location = new System.Drawing.Point(0, 0);
      this.F7ButtonB.Name = "F7ButtonB";
      this.F7ButtonB.Size = new System.Drawing.Size(50, 40);
      this.F7ButtonB.TabIndex = 0;
      this.F7ButtonB.Tag = "F7B";
      this.F7ButtonB.Text = "F7";
      this.F7ButtonB.TextMargin = new System.Windows.Forms.Padding(3);
      this.F7ButtonB.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F7ButtonB.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox11
      // 
      this.shadowBox11.Controls.Add(this.F6ButtonB);
      this.shadowBox11.Location = new System.Drawing.Point(21, 293);
      this.shadowBox11.Name = "shadowBox11";
      this.shadowBox11.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox11.ShadowHeight = 10;
      this.shadowBox11.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox11.ShadowOffset")));
      this.shadowBox11.ShadowOn = true;
      this.shadowBox11.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox11.ShadowScale")));
      this.shadowBox11.Size = new System.Drawing.Size(55, 45);
      this.shadowBox11.TabIndex = 144;
      // 
      // F6ButtonB
      // 
      this.F6ButtonB.BackColor = System.Drawing.Color.Transparent;
      this.F6ButtonB.BorderDoubleSize = true;
      cBlendItems27.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems27.iPoint = new float[] {
        0F,
        1F};
      this.F6ButtonB.ColorClickFillBlend = cBlendItems27;
      cBlendItems28.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems28.iPoint = new float[] {
        0F,
        1F};
      this.F6ButtonB.ColorHoverFillBlend = cBlendItems28;
      this.F6ButtonB.DesignerSelected = false;
      this.F6ButtonB.ImageIndex = 0;
      this.F6ButtonB.Location = new System.Drawing.Point(0, 0);
      this.F6ButtonB.Name = "F6ButtonB";
      this.F6ButtonB.Size = new System.Drawing.Size(50, 40);
      this.F6ButtonB.TabIndex = 0;
      this.F6ButtonB.Tag = "F6B";
      this.F6ButtonB.Text = "F6";
      this.F6ButtonB.TextMargin = new System.Windows.Forms.Padding(3);
      this.F6ButtonB.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F6ButtonB.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox12
      // 
      this.shadowBox12.Controls.Add(this.F5ButtonB);
      this.shadowBox12.Location = new System.Drawing.Point(21, 248);
      this.shadowBox12.Name = "shadowBox12";
      this.shadowBox12.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox12.ShadowHeight = 10;
      this.shadowBox12.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox12.ShadowOffset")));
      this.shadowBox12.ShadowOn = true;
      this.shadowBox12.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox12.ShadowScale")));
      this.shadowBox12.Size = new System.Drawing.Size(55, 45);
      this.shadowBox12.TabIndex = 143;
      // 
      // F5ButtonB
      // 
      this.F5ButtonB.BackColor = System.Drawing.Color.Transparent;
      this.F5ButtonB.BorderDoubleSize = true;
      cBlendItems29.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems29.iPoint = new float[] {
        0F,
        1F};
      this.F5ButtonB.ColorClickFillBlend = cBlendItems29;
      cBlendItems30.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems30.iPoint = new float[] {
        0F,
        1F};
      this.F5ButtonB.ColorHoverFillBlend = cBlendItems30;
      this.F5ButtonB.DesignerSelected = false;
      this.F5ButtonB.ImageIndex = 0;
      this.F5ButtonB.Location = new System.Drawing.Point(0, 0);
      this.F5ButtonB.Name = "F5ButtonB";
      this.F5ButtonB.Size = new System.Drawing.Size(50, 40);
      this.F5ButtonB.TabIndex = 0;
      this.F5ButtonB.Tag = "F5B";
      this.F5ButtonB.Text = "F5";
      this.F5ButtonB.TextMargin = new System.Windows.Forms.Padding(3);
      this.F5ButtonB.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F5ButtonB.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox13
      // 
      this.shadowBox13.Controls.Add(this.F4ButtonB);
      this.shadowBox13.Location = new System.Drawing.Point(21, 203);
      this.shadowBox13.Name = "shadowBox13";
      this.shadowBox13.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox13.ShadowHeight = 10;
      this.shadowBox13.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox13.ShadowOffset")));
      this.shadowBox13.ShadowOn = true;
      this.shadowBox13.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox13.ShadowScale")));
      this.shadowBox13.Size = new System.Drawing.Size(55, 45);
      this.shadowBox13.TabIndex = 142;
      // 
      // F4ButtonB
      // 
      this.F4ButtonB.BackColor = System.Drawing.Color.Transparent;
      this.F4ButtonB.BorderDoubleSize = true;
      cBlendItems31.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems31.iPoint = new float[] {
        0F,
        1F};
      this.F4ButtonB.ColorClickFillBlend = cBlendItems31;
      cBlendItems32.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems32.iPoint = new float[] {
        0F,
        1F};
      this.F4ButtonB.ColorHoverFillBlend = cBlendItems32;
      this.F4ButtonB.DesignerSelected = false;
      this.F4ButtonB.ImageIndex = 0;
      this.F4ButtonB.Location = new System.Drawing.Point(0, 0);
      this.F4ButtonB.Name = "F4ButtonB";
      this.F4ButtonB.Size = new System.Drawing.Size(50, 40);
      this.F4ButtonB.TabIndex = 0;
      this.F4ButtonB.Tag = "F4B";
      this.F4ButtonB.Text = "F4";
      this.F4ButtonB.TextMargin = new System.Windows.Forms.Padding(3);
      this.F4ButtonB.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F4ButtonB.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox14
      // 
      this.shadowBox14.Controls.Add(this.F3ButtonB);
      this.shadowBox14.Location = new System.Drawing.Point(21, 158);
      this.shadowBox14.Name = "shadowBox14";
      this.shadowBox14.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox14.ShadowHeight = 10;
      this.shadowBox14.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox14.ShadowOffset")));
      this.shadowBox14.ShadowOn = true;
      this.shadowBox14.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox14.ShadowScale")));
      this.shadowBox14.Size = new System.Drawing.Size(55, 45);
      this.shadowBox14.TabIndex = 141;
      // 
      // F3ButtonB
      // 
      this.F3ButtonB.BackColor = System.Drawing.Color.Transparent;
      this.F3ButtonB.BorderDoubleSize = true;
      cBlendItems33.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems33.iPoint = new float[] {
        0F,
        1F};
      this.F3ButtonB.ColorClickFillBlend = cBlendItems33;
      cBlendItems34.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems34.iPoint = new float[] {
        0F,
        1F};
      this.F3ButtonB.ColorHoverFillBlend = cBlendItems34;
      this.F3ButtonB.DesignerSelected = false;
      this.F3ButtonB.ImageIndex = 0;
      this.F3ButtonB.Location = new System.Drawing.Point(0, 0);
      this.F3ButtonB.Name = "F3ButtonB";
      this.F3ButtonB.Size = new System.Drawing.Size(50, 40);
      this.F3ButtonB.TabIndex = 0;
      this.F3ButtonB.Tag = "F3B";
      this.F3ButtonB.Text = "F3";
      this.F3ButtonB.TextMargin = new System.Windows.Forms.Padding(3);
      this.F3ButtonB.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F3ButtonB.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox15
      // 
      this.shadowBox15.Controls.Add(this.F1ButtonB);
      this.shadowBox15.Location = new System.Drawing.Point(21, 68);
      this.shadowBox15.Name = "shadowBox15";
      this.shadowBox15.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox15.ShadowHeight = 10;
      this.shadowBox15.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox15.ShadowOffset")));
      this.shadowBox15.ShadowOn = true;
      this.shadowBox15.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox15.ShadowScale")));
      this.shadowBox15.Size = new System.Drawing.Size(55, 45);
      this.shadowBox15.TabIndex = 139;
      // 
      // F1ButtonB
      // 
      this.F1ButtonB.BackColor = System.Drawing.Color.Transparent;
      this.F1ButtonB.BorderDoubleSize = true;
      cBlendItems35.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems35.iPoint = new float[] {
        0F,
        1F};
      this.F1ButtonB.ColorClickFillBlend = cBlendItems35;
      cBlendItems36.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems36.iPoint = new float[] {
        0F,
        1F};
      this.F1ButtonB.ColorHoverFillBlend = cBlendItems36;
      this.F1ButtonB.DesignerSelected = false;
      this.F1ButtonB.ImageIndex = 0;
      this.F1ButtonB.Location = new System.Drawing.Point(0, 0);
      this.F1ButtonB.Name = "F1ButtonB";
      this.F1ButtonB.Size = new System.Drawing.Size(50, 40);
      this.F1ButtonB.TabIndex = 0;
      this.F1ButtonB.Tag = "F1B";
      this.F1ButtonB.Text = "F1";
      this.F1ButtonB.TextMargin = new System.Windows.Forms.Padding(3);
      this.F1ButtonB.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F1ButtonB.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // shadowBox16
      // 
      this.shadowBox16.Controls.Add(this.F2ButtonB);
      this.shadowBox16.Location = new System.Drawing.Point(21, 113);
      this.shadowBox16.Name = "shadowBox16";
      this.shadowBox16.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.shadowBox16.ShadowHeight = 10;
      this.shadowBox16.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox16.ShadowOffset")));
      this.shadowBox16.ShadowOn = true;
      this.shadowBox16.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox16.ShadowScale")));
      this.shadowBox16.Size = new System.Drawing.Size(55, 45);
      this.shadowBox16.TabIndex = 140;
      // 
      // F2ButtonB
      // 
      this.F2ButtonB.BackColor = System.Drawing.Color.Transparent;
      this.F2ButtonB.BorderDoubleSize = true;
      cBlendItems37.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems37.iPoint = new float[] {
        0F,
        1F};
      this.F2ButtonB.ColorClickFillBlend = cBlendItems37;
      cBlendItems38.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems38.iPoint = new float[] {
        0F,
        1F};
      this.F2ButtonB.ColorHoverFillBlend = cBlendItems38;
      this.F2ButtonB.DesignerSelected = false;
      this.F2ButtonB.ImageIndex = 0;
      this.F2ButtonB.Location = new System.Drawing.Point(0, 0);
      this.F2ButtonB.Name = "F2ButtonB";
      this.F2ButtonB.Size = new System.Drawing.Size(50, 40);
      this.F2ButtonB.TabIndex = 0;
      this.F2ButtonB.Tag = "F2B";
      this.F2ButtonB.Text = "F2";
      this.F2ButtonB.TextMargin = new System.Windows.Forms.Padding(3);
      this.F2ButtonB.ButtonAreaUP += new BriraLin.Controls.ButtonAreaUP_EventHandler(this.SharpButtonUp);
      this.F2ButtonB.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
      // 
      // ESCButtonBox
      // 
      this.ESCButtonBox.Controls.Add(this.ESCButtonBottom);
      this.ESCButtonBox.Location = new System.Drawing.Point(21, 12);
      this.ESCButtonBox.Margin = new System.Windows.Forms.Padding(6);
      this.ESCButtonBox.Name = "ESCButtonBox";
      this.ESCButtonBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
      this.ESCButtonBox.ShadowHeight = 10;
      this.ESCButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("ESCButtonBox.ShadowOffset")));
      this.ESCButtonBox.ShadowOn = true;
      this.ESCButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("ESCButtonBox.ShadowScale")));
      this.ESCButtonBox.Size = new System.Drawing.Size(58, 56);
      this.ESCButtonBox.TabIndex = 97;
      // 
      // ESCButtonBottom
      // 
      this.ESCButtonBottom.BackColor = System.Drawing.Color.Transparent;
      this.ESCButtonBottom.BorderDoubleSize = true;
      cBlendItems39.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems39.iPoint = new float[] {
        0F,
        1F};
      this.ESCButtonBottom.ColorClickFillBlend = cBlendItems39;
      cBlendItems40.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
      cBlendItems40.iPoint = new float[] {
        0F,
        1F};
      this.ESCButtonBottom.ColorHoverFillBlend = cBlendItems40;
      this.ESCButtonBottom.DesignerSelected = false;
      this.ESCButtonBottom.ImageIndex = 0;
      this.ESCButtonBottom.Location = new System.Drawing.Point(1, 1);
      this.ESCButtonBottom.Margin = new System.Windows.Forms.Padding(6);
      this.ESCButtonBottom.Name = "ESCButtonBottom";
      this.ESCButtonBottom.Shape = BriraLin.Controls.ButtonBase.eShape.Coralee;
      this.ESCButtonBottom.Size = new System.Drawing.Size(50, 50);
      this.ESCButtonBottom.TabIndex = 0;
      this.ESCButtonBottom.Tag = "ESCBottom";
      this.ESCButtonBottom.Text = "ESC";
      this.ESCButtonBottom.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.ESCButtonBottom.TextMargin = new System.Windows.Forms.Padding(3, 3, 1, 10);
      this.ESCButtonBottom.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel1.Location = new System.Drawing.Point(296, 0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 21);
      this.panel1.Size = new System.Drawing.Size(0, 407);
      this.panel1.TabIndex = 58;
      // 
      // UnderlineStyleDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CaptionText = "Underline Style";
      this.ClientSize = new System.Drawing.Size(300, 1024);
      this.Name = "UnderlineStyleDialog";
      this.ShowLogo = false;
      this.Text = "Underline Style";
      this.Load += new System.EventHandler(this.WordPrintDialog_Load);
      this.Shown += new System.EventHandler(this.WordPrintDialog_Shown);
      this.BackPanel.ResumeLayout(false);
      this.dialogPanelTop.ResumeLayout(false);
      this.underlineStylePanel11.ResumeLayout(false);
      this.underlineStyle11Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel11)).EndInit();
      this.underlineStylePanel10.ResumeLayout(false);
      this.underlineStyle10Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel10)).EndInit();
      this.underlineStylePanel9.ResumeLayout(false);
      this.underlineStyle9Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel9)).EndInit();
      this.underlineStylePanel8.ResumeLayout(false);
      this.underlineStyle8Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel8)).EndInit();
      this.underlineStylePanel7.ResumeLayout(false);
      this.underlineStyle7Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel7)).EndInit();
      this.underlineStylePanel6.ResumeLayout(false);
      this.underlineStyle6Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel6)).EndInit();
      this.underlineStylePanel5.ResumeLayout(false);
      this.underlineStyle5Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel5)).EndInit();
      this.underlineStylePanel4.ResumeLayout(false);
      this.underlineStyle4Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel4)).EndInit();
      this.underlineStylePanel3.ResumeLayout(false);
      this.underlineStyle3Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel3)).EndInit();
      this.underlineStylePanel2.ResumeLayout(false);
      this.underlineStyle2Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel2)).EndInit();
      this.shadowBox9.ResumeLayout(false);
      this.shadowBox8.ResumeLayout(false);
      this.shadowBox7.ResumeLayout(false);
      this.shadowBox6.ResumeLayout(false);
      this.shadowBox5.ResumeLayout(false);
      this.shadowBox4.ResumeLayout(false);
      this.shadowBox3.ResumeLayout(false);
      this.shadowBox2.ResumeLayout(false);
      this.shadowBox1.ResumeLayout(false);
      this.F1ShadowBoxT.ResumeLayout(false);
      this.F2ShadowBoxT.ResumeLayout(false);
      this.underlineStylePanel1.ResumeLayout(false);
      this.underlineStyle1Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel1)).EndInit();
      this.F12ButtonBox.ResumeLayout(false);
      this.dialogPanelBottom.ResumeLayout(false);
      this.dialogPanelBottom.PerformLayout();
      this.underlineStylePanel17.ResumeLayout(false);
      this.underlineStyle17Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel17)).EndInit();
      this.underlineStylePanel16.ResumeLayout(false);
      this.underlineStyle16Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel16)).EndInit();
      this.underlineStylePanel15.ResumeLayout(false);
      this.underlineStyle15Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel15)).EndInit();
      this.underlineStylePanel14.ResumeLayout(false);
      this.underlineStyle14Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel14)).EndInit();
      this.underlineStylePanel13.ResumeLayout(false);
      this.underlineStyle13Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel13)).EndInit();
      this.underlineStylePanel12.ResumeLayout(false);
      this.underlineStyle12Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel12)).EndInit();
      this.underlineStylePanel18.ResumeLayout(false);
      this.underlineStyle18Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.underlineStyleLabel18)).EndInit();
      this.shadowBox10.ResumeLayout(false);
      this.shadowBox11.ResumeLayout(false);
      this.shadowBox12.ResumeLayout(false);
      this.shadowBox13.ResumeLayout(false);
      this.shadowBox14.ResumeLayout(false);
      this.shadowBox15.ResumeLayout(false);
      this.shadowBox16.ResumeLayout(false);
      this.ESCButtonBox.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

  }
}
