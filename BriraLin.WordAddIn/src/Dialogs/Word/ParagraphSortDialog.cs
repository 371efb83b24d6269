/*
 * Provides the themed paragraph-sort dialog form, bound to ParagraphSortPresenter through the
 * PresenterBinding attribute and backed by a ParagraphSortModel. Both constructors build the
 * designer layout; at run time they hide the two back panels, and in design mode they dock them to
 * fill instead. Init runs after construction: it hooks the model's OnInitialize event and creates
 * the key repeat and delay timers, the hidden tab picture boxes and the back-color timer.
 * ApplyTheme then copies the theme's colors into fields and styles every panel, label, text box
 * and button, so InitializeButton must run after those fields are filled. Dispose stops and
 * releases the timers and the roll-down list forms once, guarded by a flag.
 */
using System;
using System.ComponentModel;
using WinForms = System.Windows.Forms;
using System.Drawing;

using BriraLin.MVP;
using BriraLin.Controls;
using BriraLin.Common;
using BriraLin.AppContainer;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
	/// <summary>
	/// Summary description for ParagraphSortDialog.
	/// </summary>
    [PresenterBinding(typeof(ParagraphSortPresenter))]
    internal partial class ParagraphSortDialog : MyFormBase<ParagraphSortModel>, IParagraphSortView
    {
        /// <summary>
        /// Gradient and text colors for the highlighted, normal and inactive states of controls.
        /// ApplyTheme fills them and InitializeButton reads them, so until a theme is applied they
        /// all hold Color.Empty.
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
        /// <summary>
        /// ApplyTheme sets inactivePanelColor on the main panel and on both tabs; activePanelColor
        /// is only stored.
        /// </summary>
        private Color activePanelColor, inactivePanelColor;
        /// <summary>
        /// InitializeButton uses these as a button's left 3D border pair: the plain pair when the
        /// button is enabled, the inactive pair when it is not.
        /// </summary>
        private Color line3DStartColor, line3DEndColor;
        private Color line3DInactiveStartColor, line3DInactiveEndColor;
        /// <summary>
        /// The outer and inner pair go on every direction panel and label, and the inner color also
        /// becomes each button's BorderColor.
        /// </summary>
        private Color controlBorderOuterColor, controlBorderInnerColor;

        /// <summary>
        /// Holds the theme from the last ApplyTheme call; null before then.
        /// </summary>
        private ThemeInfo theme = null;
        private bool loaded = false;
        /// <summary>
        /// Set the first time Dispose runs with disposing true, so a second call skips the cleanup
        /// and goes straight to the base class.
        /// </summary>
        private bool disposed = false;
        private bool animationEnabled = true;
        private Controls.DialogPanel mainPanel;
        private BriraLin.Controls.ShadowBox shadowBox3;
        private BriraLin.Controls.SharpButton EnterButton;
        private WinForms.Panel panel1;
        /// <summary>
        /// Assigned in Init with an "as" cast from AddinModule.CurrentInstance, so it is null when
        /// the current instance is not an AddinModule.
        /// </summary>
        private AddinModule module = null;
        /// <summary>
        /// Only the constructor that takes a form sets this; with the parameterless constructor it
        /// stays null.
        /// </summary>
        private WinForms.Form parentDialog = null;

        /// <summary>
        /// Starts at -1, which matches neither 0 (SortBy) nor 1 (Options); CurrentActiveTabIndex
        /// returns it as it stands.
        /// </summary>
        private int currentActiveTabIndex = -1;
        private ActiveTabPages currentActiveTabPage = ActiveTabPages.SortBy;
        /// <summary>
        /// Created in Init with a 5 interval and the BackColorTimer_Tick handler; stopped, disposed
        /// and set to null in Dispose.
        /// </summary>
        WinForms.Timer backColorTimer = null;
        private ExpandCollapsePanel prevActiveTab = null;
        private bool animationStarted = false;
        /// <summary>
        /// Created in Init with Normal size mode, hidden, and added to the matching tab's controls.
        /// </summary>
        private WinForms.PictureBox sortByTabImage = null;
        private WinForms.PictureBox optionsTabImage = null;
		/// <summary>
		/// Both sections start on their own tab's first section: SortBy for the sort tab and
		/// Options for the options tab.
		/// </summary>
		private ActiveTabPages lastSortByTabSection = ActiveTabPages.SortBy;
		private ActiveTabPages lastOptionsTabSection = ActiveTabPages.Options;
        private Bitmap inactiveAnimationImage = null;
        private Bitmap activeAnimationImage = null;

		/// <summary>
		/// Constant name string for a stored value holding the sort options.
		/// </summary>
		private const string RegistryValueName = "SortTextOptions";

        /// <summary>
        /// Public events of the view; whoever holds the dialog attaches handlers to them.
        /// </summary>
        public event System.EventHandler OnLoaded;
        public event System.EventHandler OnUnloaded;
        public event System.EventHandler OnApplyParagraphSort;
        public event SortDirectionChanged_EventHandler OnSortDirectionChanged;
        public event DropDownItemChanged_EventHandler OnDropDownItemChanged;
		
        private bool lockControlsUpdate = false;
        /// <summary>
        /// Both helpers are created in Init, the repeater with a 500 interval and the delay with
        /// 800, and are stopped and disposed in Dispose.
        /// </summary>
        private KeyRepeater buttonRepeatTimer = null;
        private KeyDelay buttonDelayTimer = null;

        /// <summary>
        /// The roll-down list forms for the sort-by, type and language fields. They stay null until
        /// something creates them, which is why Dispose checks each one for null.
        /// </summary>
        private RollForm rollFormF1SortBy = null;
        private RollForm rollFormF2Type = null;
        private RollForm rollFormF4SortBy = null;
        private RollForm rollFormF5Type = null;
        private RollForm rollFormF7SortBy = null;
        private RollForm rollFormF8Type = null;
        private RollForm rollFormF6Languages = null;

        /// <summary>
        /// Screen's Working Height in pixels.
        /// </summary>
        private int screenWorkingHeight = 0;

        private bool fkeyTriggered = false;
        /// <summary>
        /// Declared volatile, so a read on any thread sees the latest write to the handle and not a
        /// cached copy.
        /// </summary>
        private volatile IntPtr dialogHandle = IntPtr.Zero;

        private Controls.AdvancedFlowLayoutPanel flowPanel;
        private Controls.ExpandCollapsePanel sortByTab;
        private Controls.DialogPanel sortByBackPanel;
        private Controls.ExpandCollapsePanel optionsTab;
        private Controls.DialogPanel optionsBackPanel;
        private Controls.CheckBoxEx F1SortColumnsCheck;
        private Controls.ShadowBox F1TabsBox;
        private Controls.SharpButton F1TabsButton;
        private Controls.ShadowBox OptionsESCBox;
        private Controls.SharpButton OptionsESCButton;
        private Controls.ShadowBox SortByF12Box;
        private Controls.SharpButton SortByF12Button;
        private Controls.CheckBoxEx F5CaseSensitiveCheck;
        private Controls.ShadowBox F2CommandsBox;
        private Controls.SharpButton F2CommasButton;
        private Controls.ShadowBox F3OtherBox;
        private Controls.SharpButton F3OtherButton;
        private Controls.TextBoxEx F2TypeText;
        private Controls.ShadowBox F2TypeBox;
        private Controls.SharpButton F2TypeButton;
        private Controls.TextBoxEx F1SortByText;
        private Controls.ShadowBox F1SortByBox;
        private Controls.SharpButton F1SortByButton;
        private Controls.DialogPanel directionTopPanel;
        private Controls.DialogPanel directionTopPanel2;
        private Controls.SimpleLabel directionTopLabel2;
        private Controls.DialogPanel directionTopPanel1;
        private Controls.SimpleLabel directionTopLabel1;
        private Controls.ShadowBox F3SortDirectionBox;
        private Controls.SharpButton F3SortDirectionButton;
        private Controls.ShadowBox F9SortDirectionBox;
        private Controls.SharpButton F9SortDirectionButton;
        private Controls.TextBoxEx F8TypeText;
        private Controls.ShadowBox F8TypeBox;
        private Controls.SharpButton F8TypeButton;
        private Controls.TextBoxEx F7SortByText;
        private Controls.ShadowBox F7SortByBox;
        private Controls.SharpButton F7SortByButton;
        private Controls.SimpleLabel thenByHeader2;
        private Controls.ShadowBox F6SortDirectionBox;
        private Controls.SharpButton F6SortDirectionButton;
        private Controls.TextBoxEx F5TypeText;
        private Controls.ShadowBox shadowBox4;
        private Controls.SharpButton F5TypeButton;
        private Controls.TextBoxEx F4SortByText;
        private Controls.ShadowBox F4SortByBox;
        private Controls.SharpButton F4SortByButton;
        private Controls.SimpleLabel thenByHeader1;
        private Controls.ShadowBox F11NoHeaderRowBox;
        private Controls.SharpButton F11NoHeaderRowButton;
        private Controls.ShadowBox F10HeaderRowBox;
        private Controls.SharpButton F10HeaderRowButton;
        private Controls.RadioButtonEx F11NoHeaderRowCheck;
        private Controls.RadioButtonEx F10HeaderRowCheck;
        private Controls.TextBoxEx F6SortingLanguageText;
        private Controls.ShadowBox F6SortingLanguageBox;
        private Controls.SharpButton F6SortingLanguageButton;
        private Controls.RadioButtonEx F2CommasCheck;
        private Controls.RadioButtonEx F1TabsCheck;
        private Controls.ShadowBox F5CaseSensitiveBox;
        private Controls.SharpButton F5CaseSensitiveButton;
        private Controls.ShadowBox F4SortColumnBox;
        private Controls.SharpButton F4SortColumnButton;
        private Controls.TextBoxEx textBoxOther;
        private Controls.DialogPanel directionBottomPanel;
        private Controls.DialogPanel directionBottomPanel2;
        private Controls.SimpleLabel directionBottomLabel2;
        private Controls.DialogPanel directionBottomPanel1;
        private Controls.SimpleLabel directionBottomLabel1;
        private Controls.DialogPanel directionMiddlePanel;
        private Controls.DialogPanel directionMiddlePanel2;
        private Controls.SimpleLabel directionMiddleLabel2;
        private Controls.DialogPanel directionMiddlePanel1;
        private Controls.SimpleLabel directionMiddleLabel1;
        private Controls.RadioButtonEx F3OtherCheck;
        private Controls.SimpleLabel sortLanguageHeader;
        private Controls.SimpleLabel sortOptionsHeader;
        private Controls.SimpleLabel separateFieldsAtHeader;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region

        /// <summary>
        /// Builds the form with no parent dialog, so parentDialog stays null.
        /// </summary>
        public ParagraphSortDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // In design mode both back panels are docked to fill and brought to the front so they
            // can be edited. At run time they are hidden instead.
            if (DesignMode)
            {
                this.sortByBackPanel.Dock = WinForms.DockStyle.Fill;
                this.sortByBackPanel.BringToFront();

                this.optionsBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.optionsBackPanel.BringToFront();
            }
            else
            {
                // Hidden at start; Visible is set to false on both, and neither constructor shows
                // them again.
                this.sortByBackPanel.Visible = false;
                this.optionsBackPanel.Visible = false;
            }
            
        }

        /// <summary>
        /// Same setup as the parameterless constructor, plus it keeps the given form in
        /// parentDialog after the layout is built.
        /// </summary>
        public ParagraphSortDialog(WinForms.Form parentDialog)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

             // Same design-mode and run-time split as in the parameterless constructor.
             if (DesignMode)
             {
                this.sortByBackPanel.Dock = WinForms.DockStyle.Fill;
                this.sortByBackPanel.BringToFront();

                this.optionsBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.optionsBackPanel.BringToFront();
            }
            else
            {
                this.sortByBackPanel.Visible = false;
                this.optionsBackPanel.Visible = false;
            }
            // Stored last, after InitializeComponent and the panel setup.
            this.parentDialog = parentDialog;
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed cleanup runs only when disposing is true and only once. The flag is set
            // before any release, so a Dispose that re-enters during cleanup finds it already set.
            if (disposing)
            {
                if (!this.disposed)
                {
                    this.disposed = true;

                    // Each timer is stopped before it is disposed and then set to null, so no tick
                    // reaches a disposed object and later null checks skip it.
                    if (backColorTimer != null)
                    {
                        backColorTimer.Stop();
                        backColorTimer.Dispose();
                        backColorTimer = null;
                    }
                    if (buttonRepeatTimer != null)
                    {
                        buttonRepeatTimer.Stop();
                        buttonRepeatTimer.Dispose();
                        buttonRepeatTimer = null;
                    }
                    if (buttonDelayTimer != null)
                    {
                        buttonDelayTimer.Stop();
                        buttonDelayTimer.Dispose();
                        buttonDelayTimer = null;
                    }
                    // The lists are forms of their own (owned by the dialog, which Mono's Form.Dispose does not
                    // dispose with it): they end, and their workers with them, with the dialog.
                    foreach (RollForm form in new RollForm[] { rollFormF1SortBy, rollFormF2Type, rollFormF4SortBy, rollFormF5Type,
                        rollFormF7SortBy, rollFormF8Type, rollFormF6Languages })
                    {
                        // A list that was never created is still null and is skipped.
                        if (form != null)
                            form.Dispose();
                    }
                    // components holds what the designer registered; it may be null when nothing
                    // was registered.
                    if (components != null)
                        components.Dispose();
                }
            }
            // The base Dispose runs on every call, whether or not this class did its own cleanup.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Returns Index of active tab - 0 if SortBy, 1 if Options.
        /// </summary>
        [Browsable(false)]
        public Int32 CurrentActiveTabIndex
        {
            // Returns the stored index as it stands, -1 until a tab is recorded as active.
            get { return this.currentActiveTabIndex; }
        }

        #region MVP.....

        /// <summary>
        /// Runs after construction, once the host container exists. It wires the model, timers and
        /// tab images that ApplyTheme and the later handlers rely on.
        /// </summary>
        public override void Init(HostUIContainer container)
        {
            // The base Init runs first; base.Model is read on the next line.
            base.Init(container);

            // Subscribes to the model's OnInitialize so Model_OnInitialize runs when the model
            // raises it.
            base.Model.OnInitialize += new System.EventHandler(Model_OnInitialize);
            this.module = BriraLin.WordAddIn.AddinModule.CurrentInstance as AddinModule;

            // The repeater raises OnRepeat to ButtonRepeatTimer_OnRepeat, and the delay raises
            // OnClick to ButtonDelayTimer_OnClick. Their intervals are 500 and 800, so the delay
            // is the longer of the two.
            this.buttonRepeatTimer = new KeyRepeater();
            this.buttonRepeatTimer.Interval = 500;
            this.buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);
            this.buttonDelayTimer = new KeyDelay();
            this.buttonDelayTimer.Interval = 800;
            this.buttonDelayTimer.OnClick += new EventHandler(ButtonDelayTimer_OnClick);

            // Each picture box is hidden and placed inside its tab, ready to show an image there
            // later; Normal size mode draws the image at its own size.
            this.sortByTabImage = new WinForms.PictureBox();
            this.sortByTabImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;            
            this.sortByTabImage.Visible = false;
            this.sortByTab.Controls.Add(this.sortByTabImage);

            this.optionsTabImage = new WinForms.PictureBox();
            this.optionsTabImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.optionsTabImage.Visible = false;
            this.optionsTab.Controls.Add(this.optionsTabImage);

            // A System.Windows.Forms.Timer starts disabled, so the 5 interval and Tick handler set
            // here have no effect until the timer is started.
            this.backColorTimer = new WinForms.Timer();
            this.backColorTimer.Interval = 5;

            this.backColorTimer.Tick += new EventHandler(BackColorTimer_Tick);
            // Limits the free-text field next to the Other option to 5 characters.
            this.textBoxOther.TextMaxLength = 5;
        }

        /// <summary>
        /// Must run after Init and after the color fields are declared: every InitializeButton call
        /// below reads the fields this method fills first.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {	
            base.ApplyTheme(theme);

            // Keeps the theme so later code can read it.
            this.theme = theme;
            Color activeControlsPanelBackColor = theme.GetColorOf(ThemePartNames.ActiveControlsBackColor);
            Color controlsPanelBackColor = theme.GetColorOf(ThemePartNames.ControlsBackColor);
            Color tabButtonForeColor = theme.GetColorOf(ThemePartNames.TabButtonForeColor);
            // The main panel starts with the inactive panel color.
            this.activePanelColor = theme.GetColorOf(ThemePartNames.ActiveDialogPanelBackColor);
            this.inactivePanelColor = theme.GetColorOf(ThemePartNames.InactiveDialogPanelBackColor);
            this.mainPanel.BackColor = this.inactivePanelColor;

            // These assignments must come before any InitializeButton call, or the buttons would
            // be painted with Color.Empty.
            this.controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightedBackColorStart);
            this.controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightedBackColorEnd);
            this.controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.ControlHighlightedForeColor);
            this.controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackColorStart);
            this.controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackColorEnd);
            this.controlForeColor = theme.GetColorOf(ThemePartNames.ControlForeColor);
            this.controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackColorStart);
            this.controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackColorEnd);
            this.controlInactiveForeColor = theme.GetColorOf(ThemePartNames.ControlInactiveForeColor);
            this.controlBorderOuterColor = theme.GetColorOf(ThemePartNames.ControlBorderOuterColor);
            this.controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlBorderInnerColor);
            this.line3DStartColor = theme.GetColorOf(ThemePartNames.Line3DStartColor);
            this.line3DEndColor = theme.GetColorOf(ThemePartNames.Line3DEndColor);
            this.line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Line3DInactiveStartColor);
            this.line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Line3DInactiveEndColor);

            this.sortByTab.BackColor = this.inactivePanelColor;
            // Sizes are offsets from the theme font. With a 9-point theme font, tab headers and
            // text boxes get 11 points, and the bold F-key buttons get 10 points.
            this.sortByTab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            this.sortByTab.HeaderControl.ForeColor = this.controlForeColor;
            this.optionsTab.BackColor = this.inactivePanelColor;
            this.optionsTab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            this.optionsTab.HeaderControl.ForeColor = this.controlForeColor;
            
            // The footer buttons are set up enabled, with the bold font one point larger.
            InitializeButton(this.SortByF12Button, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.OptionsESCButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            
            // Each text box gets the same regular font twice, once as the control Font and once as
            // TextFont.
            this.F1SortByText.ForeColor = tabButtonForeColor;
            this.F1SortByText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F1SortByText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F2TypeText.ForeColor = tabButtonForeColor;
            this.F2TypeText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F2TypeText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F4SortByText.ForeColor = tabButtonForeColor;
            this.F4SortByText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F4SortByText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F5TypeText.ForeColor = tabButtonForeColor;
            this.F5TypeText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F5TypeText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F7SortByText.ForeColor = tabButtonForeColor;
            this.F7SortByText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F7SortByText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F8TypeText.ForeColor = tabButtonForeColor;
            this.F8TypeText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F8TypeText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);

            // Both "then by" headers use a bold font two points larger.
            this.thenByHeader1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            this.thenByHeader2.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);

            // The top, middle and bottom direction groups are styled alike: the outer panel and
            // its two sub-panels get the controls back color and the border pair, and each label
            // gets the tab button fore color, a bold font one point up and a one-pixel border.
            this.directionTopPanel.BackColor = controlsPanelBackColor;
            this.directionTopPanel.OuterBorderColor = this.controlBorderOuterColor;
            this.directionTopPanel.InnerBorderColor = this.controlBorderInnerColor;
            this.directionTopPanel1.BackColor = controlsPanelBackColor;
            this.directionTopPanel1.OuterBorderColor = this.controlBorderOuterColor;
            this.directionTopPanel1.InnerBorderColor = this.controlBorderInnerColor;
            this.directionTopLabel1.ForeColor = tabButtonForeColor;
            this.directionTopLabel1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            this.directionTopLabel1.BorderSize = BorderSize.One;
            this.directionTopLabel1.OuterBorderColor = this.controlBorderOuterColor;
            this.directionTopLabel1.InnerBorderColor = this.controlBorderInnerColor;
            this.directionTopPanel2.BackColor = controlsPanelBackColor;
            this.directionTopPanel2.OuterBorderColor = this.controlBorderOuterColor;
            this.directionTopPanel2.InnerBorderColor = this.controlBorderInnerColor;
            this.directionTopLabel2.ForeColor = tabButtonForeColor;
            this.directionTopLabel2.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            this.directionTopLabel2.BorderSize = BorderSize.One;
            this.directionTopLabel2.OuterBorderColor = this.controlBorderOuterColor;
            this.directionTopLabel2.InnerBorderColor = this.controlBorderInnerColor;

            this.directionMiddlePanel.BackColor = controlsPanelBackColor;
            this.directionMiddlePanel.OuterBorderColor = this.controlBorderOuterColor;
            this.directionMiddlePanel.InnerBorderColor = this.controlBorderInnerColor;
            this.directionMiddlePanel1.BackColor = controlsPanelBackColor;
            this.directionMiddlePanel1.OuterBorderColor = this.controlBorderOuterColor;
            this.directionMiddlePanel1.InnerBorderColor = this.controlBorderInnerColor;
            this.directionMiddleLabel1.ForeColor = tabButtonForeColor;
            this.directionMiddleLabel1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            this.directionMiddleLabel1.BorderSize = BorderSize.One;
            this.directionMiddleLabel1.OuterBorderColor = this.controlBorderOuterColor;
            this.directionMiddleLabel1.InnerBorderColor = this.controlBorderInnerColor;
            this.directionMiddlePanel2.BackColor = controlsPanelBackColor;
            this.directionMiddlePanel2.OuterBorderColor = this.controlBorderOuterColor;
            this.directionMiddlePanel2.InnerBorderColor = this.controlBorderInnerColor;
            this.directionMiddleLabel2.ForeColor = tabButtonForeColor;
            this.directionMiddleLabel2.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            this.directionMiddleLabel2.BorderSize = BorderSize.One;
            this.directionMiddleLabel2.OuterBorderColor = this.controlBorderOuterColor;
            this.directionMiddleLabel2.InnerBorderColor = this.controlBorderInnerColor;

            this.directionBottomPanel.BackColor = controlsPanelBackColor;
            this.directionBottomPanel.OuterBorderColor = this.controlBorderOuterColor;
            this.directionBottomPanel.InnerBorderColor = this.controlBorderInnerColor;
            this.directionBottomPanel1.BackColor = controlsPanelBackColor;
            this.directionBottomPanel1.OuterBorderColor = this.controlBorderOuterColor;
            this.directionBottomPanel1.InnerBorderColor = this.controlBorderInnerColor;
            this.directionBottomLabel1.ForeColor = tabButtonForeColor;
            this.directionBottomLabel1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            this.directionBottomLabel1.BorderSize = BorderSize.One;
            this.directionBottomLabel1.OuterBorderColor = this.controlBorderOuterColor;
            this.directionBottomLabel1.InnerBorderColor = this.controlBorderInnerColor;
            this.directionBottomPanel2.BackColor = controlsPanelBackColor;
            this.directionBottomPanel2.OuterBorderColor = this.controlBorderOuterColor;
            this.directionBottomPanel2.InnerBorderColor = this.controlBorderInnerColor;
            this.directionBottomLabel2.ForeColor = tabButtonForeColor;
            this.directionBottomLabel2.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            this.directionBottomLabel2.BorderSize = BorderSize.One;
            this.directionBottomLabel2.OuterBorderColor = this.controlBorderOuterColor;
            this.directionBottomLabel2.InnerBorderColor = this.controlBorderInnerColor;

            // Every function-key button, F1 to F11, is set up enabled with the same bold font one
            // point larger.
            InitializeButton(this.F1SortByButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F2TypeButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F3SortDirectionButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F4SortByButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F5TypeButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F6SortDirectionButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F7SortByButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F8TypeButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F9SortDirectionButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F10HeaderRowButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F11NoHeaderRowButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);

            // The options tab headers get the same bold, two-point-larger font as the "then by"
            // headers.
            this.separateFieldsAtHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            this.sortOptionsHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            this.sortLanguageHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            // The Other text box and the sorting language box get the same styling as the sort-by
            // and type text boxes above.
            this.textBoxOther.ForeColor = tabButtonForeColor;
            this.textBoxOther.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.textBoxOther.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F6SortingLanguageText.ForeColor = tabButtonForeColor;
            this.F6SortingLanguageText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.F6SortingLanguageText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);

            // The options tab's function-key buttons are set up enabled with the same bold font.
            InitializeButton(this.F1TabsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F2CommasButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F3OtherButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F4SortColumnButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F5CaseSensitiveButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F6SortingLanguageButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            // The Enter button gets a regular font two points larger and no bold.
            InitializeButton(this.EnterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2), true);
            
            // Called once for tab 0 and once for tab 1, each with ActiveTabPages.None and false.
            // This is the last step, after every color and font above is in place.
            SetTabState(0, ActiveTabPages.None, false);
            SetTabState(1, ActiveTabPages.None, false);
        }

        #region Private Methods...
        #region UI
        #region Button
        /// <summary>
        /// Paints one SharpButton from the stored theme colors and sets its enabled state. It reads
        /// the color fields, so it gives the intended look only after ApplyTheme has filled them.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, Boolean enabled)
        {
            // A null font leaves the button's current font in place.
            if (font != null)
            {
                button.Font = font;
            }
            // Fore color and border come from the normal-state fields whether or not the button is
            // enabled.
            button.ForeColor = this.controlForeColor;
            button.BorderColor = this.controlBorderInnerColor;
            button.ShowFocus = ButtonBase.eFocus.Always;
            // Hover and click share the highlighted gradient: index 0 is the start color and index
            // 1 the end color.
            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

            // The enabled flag chooses the fill gradient and 3D border pair: normal colors when
            // true, inactive colors when false. UseDisabledText is false in both branches.
            if (enabled)
            {
                button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;
                button.Left3DBorderColor1 = this.line3DStartColor;
                button.Left3DBorderColor2 = this.line3DEndColor;
                button.UseDisabledText = false;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = this.controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = this.line3DInactiveStartColor;
                button.Left3DBorderColor2 = this.line3DInactiveEndColor;
                button.UseDisabledText = false;
            }
            // Enabled is set only after all colors are assigned. UpdateDimBlends then runs on the
            // final colors, and Invalidate(true) repaints the form and all its child controls.
            button.Enabled = enabled;
            button.UpdateDimBlends();
            this.Invalidate(true); // to avoid drawing problems
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
