/*
 * Declares the fields, constructors, disposal and setup of a Word page setup dialog built on
 * MyFormBase with a PageSetup2Model and implementing IPageSetup2View. It lays out paper, margins
 * and layout sections as three expandable tabs, each with a back panel of keyed buttons, text
 * boxes and option panels. A constructor first builds the controls and hides the three back
 * panels. Init must then run to attach hidden tab images and create three timers, which stay idle
 * here. Dispose stops and releases those timers and two roll forms. The print settings, apply-to
 * scope, dirty flag and active tab index are shared state, exposed to callers through read-only
 * properties.
 */
using BriraLin.AppContainer;
using BriraLin.Controls;
using BriraLin.WordAddIn;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AppResources = BriraLin.WordAddIn.Properties.Resources;

namespace BriraLin.Dialogs.Word
{
  internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
  {
    /// <summary>
    /// Highlight, normal and inactive palettes, each a start and end pair plus a text colour. They
    /// are read from SystemColors and ControlPaint once, when the instance is created, so a Windows
    /// colour change made later does not reach an open dialog.
    /// </summary>
    private Color controlHighlightedBackColorStart = ControlPaint.Light(SystemColors.Highlight, 1f);
    private Color controlHighlightedBackColorEnd = SystemColors.Highlight;
    private Color controlHighlightedForeColor = SystemColors.HighlightText;
    private Color controlBackColorStart = Color.White;
    private Color controlBackColorEnd = ControlPaint.Dark(SystemColors.Control);
    private Color controlForeColor = Color.Black;
    private Color controlInactiveBackColorStart = SystemColors.Control;
    private Color controlInactiveBackColorEnd = ControlPaint.Dark(SystemColors.Control);
    private Color controlInactiveForeColor = ControlPaint.Dark(SystemColors.Control);
    /// <summary>
    /// Panel background for the active section and a near-white tint of the control colour for
    /// inactive ones.
    /// </summary>
    private Color activePanelColor = Color.White;
    private Color inactivePanelColor = ControlPaint.LightLight(SystemColors.Control);
    /// <summary>
    /// The active and inactive 3D line pairs start with identical values.
    /// </summary>
    private Color line3DStartColor = ControlPaint.Dark(SystemColors.Control);
    private Color line3DEndColor = ControlPaint.LightLight(SystemColors.Control);
    private Color line3DInactiveStartColor = ControlPaint.Dark(SystemColors.Control);
    private Color line3DInactiveEndColor = ControlPaint.LightLight(SystemColors.Control);
    /// <summary>
    /// Outer border is a darkened control colour and the inner border is white.
    /// </summary>
    private Color controlBorderOuterColor = ControlPaint.Dark(SystemColors.Control);
    private Color controlBorderInnerColor = Color.White;

    /// <summary>
    /// Child controls that InitializeComponent must create. The constructors touch the three back
    /// panels straight after it returns, and Init adds a picture box to each of the three tabs, so
    /// renaming or removing any of these breaks those calls.
    /// </summary>
    private DialogPanel mainPanel;
    private ShadowBox shadowBox3;
    private SharpButton EnterButton;
    private Panel panel1;
    private AdvancedFlowLayoutPanel flowPanel;
    /// <summary>
    /// The three expandable tabs (paper, margins, layout). Each later receives its own hidden
    /// PictureBox in Init.
    /// </summary>
    private ExpandCollapsePanel paperTab;
    private ExpandCollapsePanel marginsTab;
    private ExpandCollapsePanel layoutTab;
    /// <summary>
    /// Back panels holding each section's controls. They are hidden at run time by the constructors
    /// and filled and raised only in design mode.
    /// </summary>
    private DialogPanel paperBackPanel;
    private DialogPanel marginsBackPanel;
    private DialogPanel marginsLeftPanel;
    private DialogPanel marginsRightPanel;
    private ShadowBox MarginsLeftF12Box;
    private SharpButton MarginsLeftF12Button;
    private DialogPanel layoutBackPanel;
    private ShadowBox MarginsRightESCBox;
    private SharpButton MarginsRightESCButton;
    private ShadowBox MarginsRightF12Box;
    private SharpButton MarginsRightF12Button;
    private ShadowBox LayoutESCBox;
    private SharpButton LayoutESCButton;
    private TextBoxEx bottomMarginsText;
    private ShadowBox F7MarginsLeftBox;
    private SharpButton F7MarginsLeftButton;
    private ShadowBox F8MarginsLeftBox;
    private SharpButton F8MarginsLeftButton;
    private TextBoxEx topMarginsText;
    private ShadowBox F1MarginsLeftBox;
    private SharpButton F1MarginsLeftButton;
    private ShadowBox F2MarginsLeftBox;
    private SharpButton F2MarginsLeftButton;
    private TextBoxEx rightMarginsText;
    private ShadowBox F5MarginsLeftBox;
    private SharpButton F5MarginsLeftButton;
    private ShadowBox F6MarginsLeftBox;
    private SharpButton F6MarginsLeftButton;
    private TextBoxEx leftMarginsText;
    private ShadowBox F3MarginsLeftBox;
    private SharpButton F3MarginsLeftButton;
    private ShadowBox F4MarginsLeftBox;
    private SharpButton F4MarginsLeftButton;
    private ShadowBox marginsPreviewBox;
    private DialogPanel marginsPreviewPanel;
    private PagePreviewPanel marginsPagePreview;
    private System.Windows.Forms.Label marginsPreviewLabel;
    private DialogPanel portraitPanel;
    private DialogPanel dialogPanel2;
    private SimpleLabel portraitLabel;
    private SimpleLabel landscapeLabel;
    private ShadowBox F4OrientationBox;
    private SharpButton F4OrientationButton;
    private DialogPanel landscapePanel;
    private DialogPanel dialogPanel3;
    private PictureBox landscapePictureBox;
    private PictureBox portraitPictureBox;
    private DialogPanel landscapeImagePanel;
    private DialogPanel portraitImagePanel;
    private TextBoxEx gutterText;
    private ShadowBox shadowBox1;
    private SharpButton F1GutterButton;
    private ShadowBox shadowBox2;
    private SharpButton F2GutterButton;
    private ShadowBox F3GutterPositionBox;
    private SharpButton F3GutterPositionButton;
    private DialogPanel gutterPosPanel;
    private DialogPanel gutterPanel3;
    private SimpleLabel gutterLabel3;
    private DialogPanel gutterPanel2;
    private SimpleLabel gutterLabel2;
    private DialogPanel gutterPanel1;
    private SimpleLabel gutterLabel1;
    private DialogPanel multiplePagesPanel;
    private DialogPanel multiplePagesPanel4;
    private SimpleLabel multiplePagesLabel4;
    private DialogPanel multiplePagesPanel3;
    private SimpleLabel multiplePagesLabel3;
    private DialogPanel multiplePagesPanel2;
    private SimpleLabel multiplePagesLabel2;
    private DialogPanel multiplePagesPanel1;
    private SimpleLabel multiplePagesLabel1;
    private ShadowBox F5MultiplePagesBox;
    private SharpButton F5MultiplePagesButton;
    private ShadowBox F6ApplyToBox1;
    private SharpButton F6ApplyToButton1;
    private DialogPanel applyToPanel1;
    private DialogPanel applyToPanel12;
    private SimpleLabel applyToLabel12;
    private DialogPanel applyToPanel11;
    private SimpleLabel applyToLabel11;
    private System.Windows.Forms.Label paperWidthLabel;
    private ShadowBox PaperESCBox;
    private SharpButton PaperESCButton;
    private ShadowBox paperSizeBox;
    private DialogPanel paperSizePanel;
    private SimpleLabel PaperSizeValue;
    private SharpButton F1PaperSizeButton;
    private SharpButton F2PaperSizeButton;
    private ShadowBox PaperF12Box;
    private SharpButton PaperF12Button;
    private ShadowBox F12BordersBox;
    private SharpButton F11BordersButton;
    private ShadowBox F11LineNumbersBox;
    private SharpButton F10LineNumbersButton;
    private SimpleLabel layoutSectionHeader;
    private TextBoxEx footerText;
    private ShadowBox F6FooterBox;
    private SharpButton F6FooterButton;
    private ShadowBox F7FooterBox;
    private SharpButton F7FooterButton;
    private TextBoxEx headerText;
    private ShadowBox F4HeaderBox;
    private SharpButton F4HeaderButton;
    private ShadowBox F5HeaderBox;
    private SharpButton F5HeaderButton;
    private TextBoxEx paperWidthTextBox;
    private ShadowBox paperWidthBox1;
    private SharpButton F3PaperWidthButton;
    private ShadowBox paperWidthBox2;
    private SharpButton F4PaperWidthButton;
    private TextBoxEx paperHeightTextBox;
    private ShadowBox paperHeightBox1;
    private SharpButton F5PaperHeightButton;
    private ShadowBox paperHeightBox2;
    private SharpButton F6PaperHeightButton;
    private System.Windows.Forms.Label paperHeightLabel;
    private DialogPanel applyToPanel2;
    private DialogPanel applyToPanel22;
    private SimpleLabel applyToLabel22;
    private DialogPanel applyToPanel21;
    private SimpleLabel applyToLabel21;
    private ShadowBox F9ApplyToBox2;
    private SharpButton F9ApplyToButton2;
    private ShadowBox F10PrintOptionsBox;
    private SharpButton F10PrintOptionsButton;
    private SimpleLabel paperSourceHeader;
    private ShadowBox F7PaperSourceBox;
    private SharpButton F7PaperSourceButton;
    private DialogPanel paperSource1;
    private DialogPanel paperSource1Panel7;
    private SimpleLabel paperSource1Label7;
    private DialogPanel paperSource1Panel6;
    private SimpleLabel paperSource1Label6;
    private DialogPanel paperSource1Panel5;
    private SimpleLabel paperSource1Label5;
    private DialogPanel paperSource1Panel4;
    private SimpleLabel paperSource1Label4;
    private DialogPanel paperSource1Panel3;
    private SimpleLabel paperSource1Label3;
    private DialogPanel paperSource1Panel2;
    private SimpleLabel paperSource1Label2;
    private DialogPanel paperSource1Panel1;
    private SimpleLabel paperSource1Label1;
    private ShadowBox F8PaperSourceBox;
    private SharpButton F8PaperSourceButton;
    private DialogPanel paperSource2;
    private DialogPanel paperSource2Panel7;
    private SimpleLabel paperSource2Label7;
    private DialogPanel paperSource2Panel6;
    private SimpleLabel paperSource2Label6;
    private DialogPanel paperSource2Panel5;
    private SimpleLabel paperSource2Label5;
    private DialogPanel paperSource2Panel4;
    private SimpleLabel paperSource2Label4;
    private DialogPanel paperSource2Panel3;
    private SimpleLabel paperSource2Label3;
    private DialogPanel paperSource2Panel2;
    private SimpleLabel paperSource2Label2;
    private DialogPanel paperSource2Panel1;
    private SimpleLabel paperSource2Label1;
    private ShadowBox F2DiffOddEvenBox;
    private SharpButton F2DiffOddEvenButton;
    private SimpleLabel layoutHeaderFooterHeader;
    private ShadowBox F1SectionStartBox;
    private SharpButton F1SectionStartButton;
    private DialogPanel sectionStartPanel;
    private DialogPanel sectionStartPanel5;
    private SimpleLabel sectionStartLabel5;
    private DialogPanel sectionStartPanel4;
    private SimpleLabel sectionStartLabel4;
    private DialogPanel sectionStartPanel3;
    private SimpleLabel sectionStartLabel3;
    private DialogPanel sectionStartPanel2;
    private SimpleLabel sectionStartLabel2;
    private DialogPanel sectionStartPanel1;
    private SimpleLabel sectionStartLabel1;
    private ShadowBox F3DiffFirstPageBox;
    private SharpButton F3DiffFirstPageButton;
    private ShadowBox F8VerticalAlignBox;
    private SharpButton F8VerticalAlignButton;
    private DialogPanel verticalAlignPanel;
    private DialogPanel verticalAlignPanel4;
    private SimpleLabel verticalAlignLabel4;
    private DialogPanel verticalAlignPanel3;
    private SimpleLabel verticalAlignLabel3;
    private DialogPanel verticalAlignPanel2;
    private SimpleLabel verticalAlignLabel2;
    private DialogPanel verticalAlignPanel1;
    private SimpleLabel verticalAlignLabel1;
    private SimpleLabel layoutPageHeader;
    private DialogPanel applyToPanel3;
    private DialogPanel applyToPanel32;
    private SimpleLabel applyToLabel32;
    private DialogPanel applyToPanel31;
    private SimpleLabel applyToLabel31;
    private ShadowBox F9ApplyToBox3;
    private SharpButton F9ApplyToButton3;
    /// <summary>
    /// Check boxes for different odd/even and first-page headers, next to the F2 and F3 buttons of
    /// the layout tab.
    /// </summary>
    private CheckBoxEx diffOddEvenPageCheck;
    private CheckBoxEx diffFirstPageCheck;
    private System.Windows.Forms.Label cmLabel1;
    private System.Windows.Forms.Label cmLabel3;
    private System.Windows.Forms.Label cmLabel4;
    private System.Windows.Forms.Label cmLabel2;
    private DialogPanel applyToPanel13;
    private SimpleLabel applyToLabel13;
    private DialogPanel applyToPanel23;
    private SimpleLabel applyToLabel23;
    private DialogPanel applyToPanel33;
    private SimpleLabel applyToLabel33;

    /// <summary>
    /// Theme information, null until assigned.
    /// </summary>
    private AppContainer.ThemeInfo theme = null;
    /// <summary>
    /// Flags start false. The disposed flag lets Dispose run its cleanup only once.
    /// </summary>
    private bool loaded = false;
    private bool disposed = false;
    /// <summary>
    /// Reported to callers through the Dirty property; nothing in this part sets it.
    /// </summary>
    private bool dirty = false;
    private AddinModule module = null;
    private PrintModel printModel = null;
    /// <summary>
    /// Public Apply event for subscribers; it is not raised in this part.
    /// </summary>
    public event System.EventHandler Apply;
    private bool useDoubleSeparators = false;
    /// <summary>
    /// Set only by the constructor that takes a parent form; it stays null with the parameterless
    /// constructor.
    /// </summary>
    private System.Windows.Forms.Form parentDialog = null;
    /// <summary>
    /// Starts at -1 with no active page (ActiveTabPages.None), and CurrentActiveTabIndex reports it
    /// as is.
    /// </summary>
    private int currentActiveTabIndex = -1;
    private ActiveTabPages currentActiveTabPage = ActiveTabPages.None;
    
    /// <summary>
    /// Created in Init and released in Dispose. They are null before Init and after Dispose, so the
    /// null checks in Dispose also cover a dialog disposed without Init.
    /// </summary>
    private Timer backColorTimer = null;
    private Timer checkPageSizeNameTimer = null;
    private KeyRepeater buttonRepeatTimer = null;
    /// <summary>
    /// Previously active tab, with a flag for whether an animation has begun; both start empty.
    /// </summary>
    private ExpandCollapsePanel prevActiveTab = null;   
    private bool animationStarted = false;
  
    /// <summary>
    /// Hidden picture boxes that Init creates and adds to each tab's control collection.
    /// </summary>
    private PictureBox paperTabImage = null;
    private PictureBox marginsTabImage = null;
    private PictureBox layoutTabImage = null;

    /// <summary>
    /// Section to return to for each tab, defaulting to the paper section, the left margins and the
    /// layout section.
    /// </summary>
    private ActiveTabPages lastPaperTabSection = ActiveTabPages.Paper;
    private ActiveTabPages lastMarginsTabSection = ActiveTabPages.MarginsLeft;
    private ActiveTabPages lastLayoutTabSection = ActiveTabPages.Layout;
    private CenterOnPageAlignment currentCenterAlignment = CenterOnPageAlignment.None;

    /// <summary>
    /// Bitmaps for the inactive and active animation frames, null until created.
    /// </summary>
    private Bitmap inactiveAnimationImage = null;
    private Bitmap activeAnimationImage = null;

    /// <summary>
    /// Roll forms for paper size and print quality. Dispose releases them when they are set.
    /// </summary>
    private RollForm rollFormPaperSize = null;
    private RollForm rollFormPrintQuality = null;

    /// <summary>
    /// Allocated with the dialog, so the PrintSettings property never returns null. The scope
    /// defaults to the whole document.
    /// </summary>
    private PrintSetup.PrintSettings currentPrintSettings = new PrintSetup.PrintSettings();
    private PrintSetup.ApplyToScope applyToScope = PrintSetup.ApplyToScope.WholeDocument;

    /// <summary>
    /// Paper trays begin as an empty list. Working height, margins and size start at zero or Empty.
    /// </summary>
    private List<WdPaperTray> paperSources = new List<WdPaperTray>();
    private int screenWorkingHeight = 0;
    private RectangleF defaultMargins = RectangleF.Empty;
    private SizeF defaultSize = SizeF.Empty;
    /// <summary>
    /// volatile makes each read of the handle see the latest write from any thread.
    /// </summary>
    private volatile IntPtr dialogHandle = IntPtr.Zero;

    /// <summary>
    /// Designer component container, disposed in Dispose when not null.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Parameterless constructor with no parent form, so parentDialog remains null.
    /// </summary>
    public PageSetup2Dialog() : base()
    {
      InitializeComponent();
      // In design mode each back panel fills the form and is brought to the front, so the last one
      // (layout) ends on top and can be edited.
      if (this.DesignMode)
      {
        paperBackPanel.Dock = DockStyle.Fill;
        paperBackPanel.BringToFront();

        marginsBackPanel.Dock = DockStyle.Fill;
        marginsBackPanel.BringToFront();

        layoutBackPanel.Dock = DockStyle.Fill;
        layoutBackPanel.BringToFront();
      }
      else
      {
        // At run time all three back panels start hidden, whichever tab is chosen later.
        paperBackPanel.Visible = false;
        marginsBackPanel.Visible = false;
        layoutBackPanel.Visible = false;
      }
    }

    /// <summary>
    /// Same set-up as the parameterless constructor, then stores the given parent form.
    /// </summary>
    public PageSetup2Dialog(Form parentDialog) : base()
    {
      InitializeComponent();
      if (this.DesignMode)
      {
        paperBackPanel.Dock = DockStyle.Fill;
        paperBackPanel.BringToFront();

        marginsBackPanel.Dock = DockStyle.Fill;
        marginsBackPanel.BringToFront();

        layoutBackPanel.Dock = DockStyle.Fill;
        layoutBackPanel.BringToFront();
      }
      else
      {
        paperBackPanel.Visible = false;
        marginsBackPanel.Visible = false;
        layoutBackPanel.Visible = false;
      }
      // The form is stored only after InitializeComponent and the panel set-up have run.
      this.parentDialog = parentDialog;
    }

    /// <summary>
    /// Releases owned resources only on an explicit dispose. The finalizer path (disposing false)
    /// goes straight to the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // The flag is set before any cleanup starts, so a repeated call skips every release step.
        if (!disposed)
        {
          disposed = true;

          #region Cleanup timers

          if (backColorTimer != null)
          {
            // Each timer is stopped before it is disposed and then set to null, so no further
            // ticks reach a dialog being torn down.
            backColorTimer.Stop();
            backColorTimer.Dispose();
            backColorTimer = null;
          }

          if (checkPageSizeNameTimer != null)
          {
            checkPageSizeNameTimer.Stop();
            checkPageSizeNameTimer.Dispose();
            checkPageSizeNameTimer = null;
          }

          if (buttonRepeatTimer != null)
          {
            buttonRepeatTimer.Stop();
            buttonRepeatTimer.Dispose();
            buttonRepeatTimer = null;
          }

          if (rollFormPaperSize != null)
          {
            rollFormPaperSize.Dispose();
            rollFormPaperSize = null;
          }

          if (rollFormPrintQuality != null)
          {
            rollFormPrintQuality.Dispose();
            rollFormPrintQuality = null;
          }

          #endregion

          // The designer container disposes the components registered with it.
          if (components != null) components.Dispose();
        }
      }
      // The base class is disposed on every call, including repeated ones and the finalizer path.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Must run after construction, since the controls it uses come from InitializeComponent. The
    /// base Init with the host container runs first.
    /// </summary>
    public override void Init(BriraLin.AppContainer.HostUIContainer container)
    {
      base.Init(container);

      // Takes the add-in module's current instance; nothing here checks it for null.
      this.module = AddinModule.CurrentInstance;

      // Each picture box keeps its image at natural size (Normal) and starts hidden inside its
      // tab.
      paperTabImage = new PictureBox();
      paperTabImage.SizeMode = PictureBoxSizeMode.Normal;
      paperTabImage.Visible = false;
      paperTab.Controls.Add(paperTabImage);

      marginsTabImage = new PictureBox();
      marginsTabImage.SizeMode = PictureBoxSizeMode.Normal;
      marginsTabImage.Visible = false;
      marginsTab.Controls.Add(marginsTabImage);

      layoutTabImage = new PictureBox();
      layoutTabImage.SizeMode = PictureBoxSizeMode.Normal;
      layoutTabImage.Visible = false;
      layoutTab.Controls.Add(layoutTabImage);

      // Back colour timer ticks every 5 ms. Like the other two, it is created here but not
      // started.
      this.backColorTimer = new Timer();
      this.backColorTimer.Interval = 5;
      this.backColorTimer.Tick += new EventHandler(this.BackColorTimer_Tick);

      // Key repeater with a 500 ms interval that raises OnRepeat.
      this.buttonRepeatTimer = new KeyRepeater();
      this.buttonRepeatTimer.Interval = 500;
      this.buttonRepeatTimer.OnRepeat += new EventHandler(this.ButtonRepeatTimer_OnRepeat);

      // Page size name check timer, at a 400 ms interval.
      this.checkPageSizeNameTimer = new Timer();
      this.checkPageSizeNameTimer.Interval = 400;
      this.checkPageSizeNameTimer.Tick += new EventHandler(this.CheckPageSizeNameTimer_Tick);
    }

    /// <summary>
    /// Browsable(false) keeps these read-only properties out of the designer's Properties window.
    /// </summary>
    [Browsable(false)]
    public int CurrentActiveTabIndex
    {
      get
      {
        return this.currentActiveTabIndex;
      }
    }

    /// <summary>
    /// True once the dialog has marked its state as changed, otherwise false.
    /// </summary>
    [Browsable(false)]
    public bool Dirty
    {
      get
      {
        return this.dirty;
      }
    }

    /// <summary>
    /// Returns the dialog's own settings object, not a copy, so a caller's changes affect the
    /// dialog.
    /// </summary>
    [Browsable(false)]
    public PrintSetup.PrintSettings PrintSettings
    {
      get
      {
        return this.currentPrintSettings;
      }
    }

    /// <summary>
    /// Scope for applying the settings, WholeDocument unless changed elsewhere.
    /// </summary>
    [Browsable(false)]
    public PrintSetup.ApplyToScope ApplyTo
    {
      get
      {
        return this.applyToScope;
      }
    }
  }
}
