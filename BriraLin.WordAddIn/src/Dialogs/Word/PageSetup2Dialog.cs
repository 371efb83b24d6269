/*
 * Page-setup dialog for the Word add-in, built as a Windows Forms form over a PageSetup2Model and
 * bound to PageSetup2Presenter through the PresenterBinding attribute. Both constructors build the
 * control tree and then either dock the paper, margins and layout back panels for design mode or
 * hide them at run time. Init must run after construction: it calls base.Init, hooks the model's
 * OnInitialize event, adds a hidden image box to each of the three expand/collapse tabs and
 * creates three timers without starting them. Dispose stops and releases those timers and the two
 * roll forms once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.WordAddIn;
using BriraLin.Controls;
using BriraLin.MVP;
using Microsoft.Office.Interop.Word;
using System.Threading;
using static BriraLin.Dialogs.Word.PageSetup2Dialog;


namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(PageSetup2Presenter))]
    partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {
        /// <summary>
        /// Colours grouped by control state (highlighted, normal, inactive) plus panel, 3D line and
        /// border colours; each starts as default(Color), which is Color.Empty, until it is
        /// assigned.
        /// </summary>
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color controlInactiveForeColor;
        private Color activePanelColor;
        private Color inactivePanelColor;
        private Color line3DStartColor;
        private Color line3DEndColor;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;
        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;
        #region Control Declarations

        /// <summary>
        /// Control fields have no access modifier, so they are private; paperBackPanel,
        /// marginsBackPanel and layoutBackPanel must be set by InitializeComponent, because both
        /// constructors use them right after that call.
        /// </summary>
        DialogPanel mainPanel;
        ShadowBox shadowBox3;
        SharpButton EnterButton;
        Panel panel1;
        AdvancedFlowLayoutPanel flowPanel;
        ExpandCollapsePanel paperTab;
        ExpandCollapsePanel marginsTab;
        ExpandCollapsePanel layoutTab;
        DialogPanel paperBackPanel;
        DialogPanel marginsBackPanel;
        DialogPanel marginsLeftPanel;
        DialogPanel marginsRightPanel;
        ShadowBox MarginsLeftF12Box;
        SharpButton MarginsLeftF12Button;
        DialogPanel layoutBackPanel;
        ShadowBox MarginsRightESCBox;
        SharpButton MarginsRightESCButton;
        ShadowBox MarginsRightF12Box;
        SharpButton MarginsRightF12Button;
        ShadowBox LayoutESCBox;
        SharpButton LayoutESCButton;
        TextBoxEx bottomMarginsText;
        ShadowBox F7MarginsLeftBox;
        SharpButton F7MarginsLeftButton;
        ShadowBox F8MarginsLeftBox;
        SharpButton F8MarginsLeftButton;
        TextBoxEx topMarginsText;
        ShadowBox F1MarginsLeftBox;
        SharpButton F1MarginsLeftButton;
        ShadowBox F2MarginsLeftBox;
        SharpButton F2MarginsLeftButton;
        TextBoxEx rightMarginsText;
        ShadowBox F5MarginsLeftBox;
        SharpButton F5MarginsLeftButton;
        ShadowBox F6MarginsLeftBox;
        SharpButton F6MarginsLeftButton;
        TextBoxEx leftMarginsText;
        ShadowBox F3MarginsLeftBox;
        SharpButton F3MarginsLeftButton;
        ShadowBox F4MarginsLeftBox;
        SharpButton F4MarginsLeftButton;
        ShadowBox marginsPreviewBox;
        DialogPanel marginsPreviewPanel;
        PagePreviewPanel marginsPagePreview;
        System.Windows.Forms.Label marginsPreviewLabel;
        DialogPanel portraitPanel;
        DialogPanel dialogPanel2;
        SimpleLabel portraitLabel;
        SimpleLabel landscapeLabel;
        ShadowBox F4OrientationBox;
        SharpButton F4OrientationButton;
        DialogPanel landscapePanel;
        DialogPanel dialogPanel3;
        PictureBox	landscapePictureBox;
        PictureBox	portraitPictureBox;
        DialogPanel landscapeImagePanel;
        DialogPanel portraitImagePanel;
        TextBoxEx gutterText;
        ShadowBox shadowBox1;
        SharpButton F1GutterButton;
        ShadowBox shadowBox2;
        SharpButton F2GutterButton;
        ShadowBox F3GutterPositionBox;
        SharpButton F3GutterPositionButton;
        DialogPanel gutterPosPanel;
        DialogPanel gutterPanel3;
        SimpleLabel gutterLabel3;
        DialogPanel gutterPanel2;
        SimpleLabel gutterLabel2;
        DialogPanel gutterPanel1;
        SimpleLabel gutterLabel1;
        DialogPanel multiplePagesPanel;
        DialogPanel multiplePagesPanel4;
        SimpleLabel multiplePagesLabel4;
        DialogPanel multiplePagesPanel3;
        SimpleLabel multiplePagesLabel3;
        DialogPanel multiplePagesPanel2;
        SimpleLabel multiplePagesLabel2;
        DialogPanel multiplePagesPanel1;
        SimpleLabel multiplePagesLabel1;
        ShadowBox F5MultiplePagesBox;
        SharpButton F5MultiplePagesButton;
        ShadowBox F6ApplyToBox1;
        SharpButton F6ApplyToButton1;
        DialogPanel applyToPanel1;
        DialogPanel applyToPanel12;
        SimpleLabel applyToLabel12;
        DialogPanel applyToPanel11;
        SimpleLabel applyToLabel11;
        System.Windows.Forms.Label paperWidthLabel;
        ShadowBox PaperESCBox;
        SharpButton PaperESCButton;
        ShadowBox paperSizeBox;
        DialogPanel paperSizePanel;
        SimpleLabel PaperSizeValue;
        SharpButton F1PaperSizeButton;
        SharpButton F2PaperSizeButton;
        ShadowBox PaperF12Box;
        SharpButton PaperF12Button;
        ShadowBox F12BordersBox;
        SharpButton F11BordersButton;
        ShadowBox F11LineNumbersBox;
        SharpButton F10LineNumbersButton;
        SimpleLabel layoutSectionHeader;
        TextBoxEx footerText;
        ShadowBox F6FooterBox;
        SharpButton F6FooterButton;
        ShadowBox F7FooterBox;
        SharpButton F7FooterButton;
        TextBoxEx headerText;
        ShadowBox F4HeaderBox;
        SharpButton F4HeaderButton;
        ShadowBox F5HeaderBox;
        SharpButton F5HeaderButton;
		TextBoxEx paperWidthTextBox;
		ShadowBox paperWidthBox1;
		SharpButton F3PaperWidthButton;
		ShadowBox paperWidthBox2;
		SharpButton F4PaperWidthButton;
		TextBoxEx paperHeightTextBox;
		ShadowBox paperHeightBox1;
		SharpButton F5PaperHeightButton;
		ShadowBox paperHeightBox2;
		SharpButton F6PaperHeightButton;
		System.Windows.Forms.Label paperHeightLabel;
		DialogPanel applyToPanel2;
        DialogPanel applyToPanel22;
        SimpleLabel applyToLabel22;
        DialogPanel applyToPanel21;
        SimpleLabel applyToLabel21;
        ShadowBox F9ApplyToBox2;
        SharpButton F9ApplyToButton2;
        ShadowBox F10PrintOptionsBox;
        SharpButton F10PrintOptionsButton;
        SimpleLabel paperSourceHeader;
        ShadowBox F7PaperSourceBox;
        SharpButton F7PaperSourceButton;
		DialogPanel paperSource1;
		DialogPanel paperSource1Panel7;
		SimpleLabel paperSource1Label7;
		DialogPanel paperSource1Panel6;
		SimpleLabel paperSource1Label6;
		DialogPanel paperSource1Panel5;
		SimpleLabel paperSource1Label5;
		DialogPanel paperSource1Panel4;
		SimpleLabel paperSource1Label4;
		DialogPanel paperSource1Panel3;
		SimpleLabel paperSource1Label3;
		DialogPanel paperSource1Panel2;
		SimpleLabel paperSource1Label2;
		DialogPanel paperSource1Panel1;
		SimpleLabel paperSource1Label1;
        ShadowBox F8PaperSourceBox;
        SharpButton F8PaperSourceButton;
        DialogPanel paperSource2;
        DialogPanel paperSource2Panel7;
        SimpleLabel paperSource2Label7;
        DialogPanel paperSource2Panel6;
        SimpleLabel paperSource2Label6;
        DialogPanel paperSource2Panel5;
        SimpleLabel paperSource2Label5;
        DialogPanel paperSource2Panel4;
        SimpleLabel paperSource2Label4;
        DialogPanel paperSource2Panel3;
        SimpleLabel paperSource2Label3;
        DialogPanel paperSource2Panel2;
        SimpleLabel paperSource2Label2;
        DialogPanel paperSource2Panel1;
        SimpleLabel paperSource2Label1;
        ShadowBox F2DiffOddEvenBox;
        SharpButton F2DiffOddEvenButton;
        SimpleLabel layoutHeaderFooterHeader;
        ShadowBox F1SectionStartBox;
        SharpButton F1SectionStartButton;
        DialogPanel sectionStartPanel;
        DialogPanel sectionStartPanel5;
        SimpleLabel sectionStartLabel5;
        DialogPanel sectionStartPanel4;
        SimpleLabel sectionStartLabel4;
        DialogPanel sectionStartPanel3;
        SimpleLabel sectionStartLabel3;
        DialogPanel sectionStartPanel2;
        SimpleLabel sectionStartLabel2;
        DialogPanel sectionStartPanel1;
        SimpleLabel sectionStartLabel1;
        ShadowBox F3DiffFirstPageBox;
        SharpButton F3DiffFirstPageButton;
        ShadowBox F8VerticalAlignBox;
        SharpButton F8VerticalAlignButton;
        DialogPanel verticalAlignPanel;
        DialogPanel verticalAlignPanel4;
        SimpleLabel verticalAlignLabel4;
        DialogPanel verticalAlignPanel3;
        SimpleLabel verticalAlignLabel3;
        DialogPanel verticalAlignPanel2;
        SimpleLabel verticalAlignLabel2;
        DialogPanel verticalAlignPanel1;
        SimpleLabel verticalAlignLabel1;
        SimpleLabel layoutPageHeader;
        DialogPanel applyToPanel3;
        DialogPanel applyToPanel32;
        SimpleLabel applyToLabel32;
        DialogPanel applyToPanel31;
        SimpleLabel applyToLabel31;
        ShadowBox F9ApplyToBox3;
        SharpButton F9ApplyToButton3;
        CheckBoxEx diffOddEvenPageCheck;
        CheckBoxEx diffFirstPageCheck;
        System.Windows.Forms.Label cmLabel1;
        System.Windows.Forms.Label cmLabel3;
        System.Windows.Forms.Label cmLabel4;
		System.Windows.Forms.Label cmLabel2;
		DialogPanel applyToPanel13;
		SimpleLabel applyToLabel13;
		DialogPanel applyToPanel23;
		SimpleLabel applyToLabel23;
		DialogPanel applyToPanel33;
		SimpleLabel applyToLabel33;
        /// <summary>
        /// Public events for subscribers such as the bound presenter; OnApplySettings uses its own
        /// delegate type instead of EventHandler.
        /// </summary>
        public event EventHandler OnLoaded;
        public event EventHandler OnUnloaded;
        public event PageSetupSettingsChanged_EventHandler OnApplySettings;
        private AppContainer.ThemeInfo theme = null;
        private bool loaded = false;
        /// <summary>
        /// Set by the first Dispose(true) call so the timers, roll forms and components are
        /// released only once even if Dispose runs again.
        /// </summary>
        private bool disposed = false;
        private bool dirty = false;
        AddinModule module = null;
        PrintModel printModel = null;
        bool useDoubleSeparators = false;
        /// <summary>
        /// Stays null when the parameterless constructor is used; only the Form overload stores a
        /// value.
        /// </summary>
        Form	parentDialog = null;
        /// <summary>
        /// Starts at -1 together with ActiveTabPages.None, so no tab counts as active until one is
        /// chosen.
        /// </summary>
        int currentActiveTabIndex = -1;
        ActiveTabPages currentActiveTabPage = ActiveTabPages.None;
        /// <summary>
        /// Created in Init, not here, so these stay null if Init is never called; Dispose checks
        /// each one for null for that reason.
        /// </summary>
        System.Windows.Forms.Timer backColorTimer = null;
        System.Windows.Forms.Timer checkPageSizeNameTimer = null;
        KeyRepeater buttonRepeatTimer = null;
        ExpandCollapsePanel prevActiveTab = null;
        bool animationStarted = false;
        PictureBox paperTabImage = null;
        PictureBox marginsTabImage = null;
        PictureBox layoutTabImage = null;
        /// <summary>
        /// One remembered section per tab, seeded with Paper, MarginsLeft and Layout so each tab
        /// has a section to return to before any has been visited.
        /// </summary>
        ActiveTabPages lastPaperTabSection = ActiveTabPages.Paper;
        ActiveTabPages lastMarginsTabSection = ActiveTabPages.MarginsLeft;
        ActiveTabPages lastLayoutTabSection = ActiveTabPages.Layout;
        CenterOnPageAlignment currentCenterAlignment = CenterOnPageAlignment.None;
        Bitmap inactiveAnimationImage = null;
        Bitmap activeAnimationImage = null;
        RollForm rollFormPaperSize = null;
        RollForm rollFormPrintQuality = null;
        PrintSetup.PrintSettings currentPrintSettings = default(PrintSetup.PrintSettings);
        PrintSetup.ApplyToScope applyToScope = PrintSetup.ApplyToScope.WholeDocument;
        /// <summary>
        /// Created when the field is initialised, so code can add to or read the list without a
        /// null check.
        /// </summary>
        List<WdPaperTray> paperSources = new List<WdPaperTray>();
        int screenWorkingHeight = 0;
        /// <summary>
        /// RectangleF.Empty and SizeF.Empty are all-zero values that mean nothing has been recorded
        /// yet; a real zero-sized page or zero margins would look the same.
        /// </summary>
        RectangleF defaultMargins = RectangleF.Empty;
        SizeF defaultSize = SizeF.Empty;
        /// <summary>
        /// volatile makes every read and write of the handle go straight to the field, so a thread
        /// other than the UI thread sees the latest value instead of a cached one.
        /// </summary>
        volatile IntPtr dialogHandle = IntPtr.Zero;
        /// <summary>
        /// Container for designer-created components; Dispose releases it last, after the timers
        /// and roll forms.
        /// </summary>
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Parameterless constructor: InitializeComponent must run first so the back panels exist
        /// before either branch touches them.
        /// </summary>
        public PageSetup2Dialog()
        {
            this.InitializeComponent();
            // In design mode the three back panels are docked to fill and brought to the front one
            // after another, so layoutBackPanel, brought forward last, ends up on top.
            if (this.DesignMode == true)
            {
				this.paperBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				this.paperBackPanel.BringToFront();
				this.marginsBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				this.marginsBackPanel.BringToFront();
				this.layoutBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				this.layoutBackPanel.BringToFront();
            }
            else
            {
                // At run time all three back panels start hidden, so none of them shows until code
                // makes one visible.
                this.paperBackPanel.Visible = false;
				this.marginsBackPanel.Visible = false;
                this.layoutBackPanel.Visible = false;
			}
        }


        /// <summary>
        /// Runs the same setup as the parameterless constructor and then stores the parent form;
        /// parentDialog is not checked, so null is accepted.
        /// </summary>
        public PageSetup2Dialog(Form parentDialog)
        {
            this.InitializeComponent();

            if (this.DesignMode == true)
            {
                this.paperBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				this.paperBackPanel.BringToFront();
                this.marginsBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				this.marginsBackPanel.BringToFront();
                this.layoutBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				this.layoutBackPanel.BringToFront();
            }
            else
            {
				this.paperBackPanel.Visible = false;
				this.marginsBackPanel.Visible = false;
                this.layoutBackPanel.Visible = false;
			}

            this.parentDialog = parentDialog;
        }


        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases managed objects; on a finalizer call (disposing
            // false) the method goes straight to base.Dispose.
            if (disposing)
            {
                if (this.disposed == false)
                {
                    this.disposed = true;

                    // Each timer is stopped before it is disposed so no further Tick or repeat
                    // handler fires during teardown, then set to null so later null checks skip
                    // it.
                    if (this.backColorTimer != null)
                    {
                        this.backColorTimer.Stop();
                        this.backColorTimer.Dispose();
                        this.backColorTimer = null;
                    }

                    if (this.checkPageSizeNameTimer != null)
                    {
                        this.checkPageSizeNameTimer.Stop();
                        this.checkPageSizeNameTimer.Dispose();
                        this.checkPageSizeNameTimer = null;
                    }

                    if (this.buttonRepeatTimer != null)
                    {
                        this.buttonRepeatTimer.Stop();
                        this.buttonRepeatTimer.Dispose();
                        this.buttonRepeatTimer = null;
                    }

					// The roll forms are not created in this code, so each is disposed only if it
					// has been assigned.
					if (this.rollFormPaperSize != null)
					{
						this.rollFormPaperSize.Dispose();
						this.rollFormPaperSize = null;
					}

					if (this.rollFormPrintQuality != null)
					{
						this.rollFormPrintQuality.Dispose();
						this.rollFormPrintQuality = null;
					}

					// components stays null unless InitializeComponent assigns it, hence the
					// guard.
					if (components != null) components.Dispose();
                }
            }
            // Called on every path, including repeat calls and finalizer calls, so the base form
            // always runs its own cleanup.
            base.Dispose(disposing);
        }

		#region Initialize Methods

		/// <summary>
		/// Second stage of setup, run after the constructor: the base class gets the host container
		/// first, then the dialog adds its own runtime objects.
		/// </summary>
		public override void Init(AppContainer.HostUIContainer container)
		{
			base.Init(container);
			// Subscribes after base.Init because it relies on base.Init having set base.Model; a
			// null model would throw here.
			base.Model.OnInitialize += new EventHandler(this.Model_OnInitialize);

			// Reads the add-in module from the static CurrentInstance; if that is still null at
			// this point, module stays null.
			this.module = AddinModule.CurrentInstance;

			// Each tab gets an unscaled (SizeMode Normal), hidden PictureBox added to its
			// Controls, so the image is disposed along with the tab panel.
			this.paperTabImage = new PictureBox();
			this.paperTabImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
			this.paperTabImage.Visible = false;
			this.paperTab.Controls.Add(this.paperTabImage);

			this.marginsTabImage = new PictureBox();
			this.marginsTabImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
			this.marginsTabImage.Visible = false;
			this.marginsTab.Controls.Add(this.marginsTabImage);

			this.layoutTabImage = new PictureBox();
			this.layoutTabImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
			this.layoutTabImage.Visible = false;
			this.layoutTab.Controls.Add(this.layoutTabImage);

			// The Windows Forms timer raises Tick on the UI thread, and the system timer
			// resolution makes the real gap longer than the 5 ms requested; it is created stopped.
			this.backColorTimer = new System.Windows.Forms.Timer();
            this.backColorTimer.Interval = 5;
            this.backColorTimer.Tick += new EventHandler(this.BackColorTimer_Tick);

			// KeyRepeater is set to a 500 ms interval and raises OnRepeat to
			// ButtonRepeatTimer_OnRepeat; it is not started here.
			this.buttonRepeatTimer = new KeyRepeater();
            this.buttonRepeatTimer.Interval = 500;
			this.buttonRepeatTimer.OnRepeat += new EventHandler(this.ButtonRepeatTimer_OnRepeat);

			// Ticks every 400 ms once started and calls CheckPageSizeNameTimer_Tick on the UI
			// thread; like the other two timers it is created stopped.
			this.checkPageSizeNameTimer = new System.Windows.Forms.Timer();
			this.checkPageSizeNameTimer.Interval = 400;
			this.checkPageSizeNameTimer.Tick += new EventHandler(this.CheckPageSizeNameTimer_Tick);
		}

		#endregion
	}
}
