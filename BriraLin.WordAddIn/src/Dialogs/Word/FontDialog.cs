/*
 * A Windows Forms dialog that acts as the view for font formatting in a Word add-in: it raises one
 * event per user action, and the presenter named in the class attribute can subscribe to them. The
 * constructor builds the designer controls and, at run time, hides the four back panels. Init must
 * run after construction, because it reads controls that InitializeComponent creates. It hooks the
 * model's initialization event, gives the three color buttons placeholder images, adds a hidden
 * picture box to each of the four expandable tabs, and creates a back-color timer and a button
 * repeat timer. Dispose releases the owned helpers once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Threading;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using BriraLin;
using BriraLin.AppContainer;
using VBA = System.Reflection;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.Dialogs;
using BriraLin.Dialogs.Word;
using BriraLin.WordAddIn;
using Color = System.Drawing.Color;
using BriraLin.Menus;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(FontsPresenter))]
    internal partial class FontDialog : MyFormBase<FontsModel>, IFontsView
    {
        #region Events

        /// <summary>
        /// The field initializers set each event below to null, which is also the default, so any
        /// code that raises one must check for null before invoking it.
        /// </summary>
        public event EventHandler OnLoaded = null;
        public event EventHandler OnUnloaded = null;

        /// <summary>
        /// The requests that carry no data, such as apply, increment and decrement, use a plain
        /// EventHandler. Selections and changes use their own typed delegates, so they can carry an
        /// argument.
        /// </summary>
        public event EventHandler OnApplyFont = null;
        public event FontSelected_EventHandler OnFontSelected = null;
        public event EventHandler OnIncrementFont = null;
        public event EventHandler OnDecrementFont = null;

        public event CharacterCaseChanged_EventHandler OnCharacterCaseChanged = null;

        public event FontEffectStateChanged_EventHandler OnFontEffectStateChanged = null;

        public event UnderlineStyleChanged_EventHandler OnUnderlineStyleChanged = null;

        public event NumberStylesChanged_EventHandler OnNumberStylesChanged = null;

        public event LigaturesChanged_EventHandler OnLigaturesChanged = null;

        public event StylisticSetChanged_EventHandler OnStylisticSetChanged = null;

        public event CharactersScalingChanged_EventHandler OnCharactersScalingChanged = null;

        public event CharactersSpacingChanged_EventHandler OnCharactersSpacingChanged = null;

        /// <summary>
        /// Spacing, position and kerning each follow one pattern: a typed change event plus a
        /// data-less increment and decrement pair. These match textBoxSpacing, textBoxPosition and
        /// textBoxKerning.
        /// </summary>
        public event EventHandler OnIncrementCharactersSpacing = null;
        public event EventHandler OnDecrementCharactersSpacing = null;

        public event CharactersPositionChanged_EventHandler OnCharactersPositionChanged = null;

        public event EventHandler OnIncrementCharactersPosition = null;
        public event EventHandler OnDecrementCharactersPosition = null;

        public event CharactersKerningChanged_EventHandler OnCharactersKerningChanged = null;
        public event EventHandler OnIncrementCharactersKerning = null;
        public event EventHandler OnDecrementCharactersKerning = null;

        public event ContextualAlternatesChanged_EventHandler OnContextualAlternatesChanged = null;

        public event FontTextBoxChanged_EventHandler OnTextBoxChanged = null;

        public event ColorChanged_EventHandler OnColorChanged = null;
        #endregion Events

        #region Local Members
        /// <summary>
        /// The colors come in groups for three states (highlighted, normal and inactive). Each
        /// group has a start and end back color, which read as a gradient pair, and one foreground
        /// color.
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
        /// These are panel colors for the active and inactive states, plus start and end pairs for
        /// a 3D line and for the control's outer and inner border.
        /// </summary>
        private Color activePanelColor;
        private Color inactivePanelColor;
        private Color line3DStartColor;
        private Color line3DEndColor;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;
        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;

        /// <summary>
        /// The theme starts as null. loaded, disposed and dirty all start false.
        /// </summary>
        private BriraLin.AppContainer.ThemeInfo theme = null;
        private bool loaded = false;
        private bool disposed = false;
        /// <summary>
        /// Outside code can read this flag only through the read-only Dirty property.
        /// </summary>
        private bool dirty = false;
        private bool lockControlsUpdate = false;
        private bool animationEnabled = true;
        private AddinModule module = null;
        private bool useDoubleSeparators = false;
        private Form parentDialog = null;
        /// <summary>
        /// This starts at -1, which CurrentActiveTabIndex returns until something assigns it.
        /// </summary>
        int currentActiveTabIndex = -1;
        ActiveTabPages currentActiveTabPage = ActiveTabPages.FontStyle;
        /// <summary>
        /// The timer stays null until Init creates it, so Dispose checks for null before stopping
        /// it and releasing it.
        /// </summary>
        System.Windows.Forms.Timer backColorTimer = null;
        private KeyRepeater buttonRepeatTimer = null;
        /// <summary>
        /// This starts as null and holds an ExpandCollapsePanel reference.
        /// </summary>
        private ExpandCollapsePanel prevActiveTab = null;
        private bool animationStarted = false;
        private PictureBox textEffectsTabImage = null;
        private PictureBox fontStyleTabImage = null;
        private PictureBox characterSpacingTabImage = null;
        private PictureBox openTypeFeaturesTabImage = null;
        /// <summary>
        /// Each of the four tab-section trackers starts at the ActiveTabPages value that matches
        /// its own tab.
        /// </summary>
        private ActiveTabPages lastFontStyleTabSection = ActiveTabPages.FontStyle;
        private ActiveTabPages lastTextEffectsTabSection = ActiveTabPages.TextEffects;
        private ActiveTabPages lastCharacterSpacingTabSection = ActiveTabPages.CharacterSpacing;
        private ActiveTabPages lastOpenTypeFeaturesTabSection = ActiveTabPages.OpenTypeFeatures;
        private CenterOnPageAlignment currentCenterAlignment = CenterOnPageAlignment.None;
        /// <summary>
        /// The two animation bitmaps start as null.
        /// </summary>
        private Bitmap inactiveAnimationImage = null;
        private Bitmap activeAnimationImage = null;
        private RollForm rollFormTextEffectsSize = null;
        private RollForm rollFormPrintQuality = null;
        /// <summary>
        /// The screen working height starts at 0. The default font-style rectangle and default size
        /// start empty.
        /// </summary>
        private int screenWorkingHeight = 0;
        private RectangleF defaultFontStyle = RectangleF.Empty;
        private SizeF defaultSize = SizeF.Empty;
        /// <summary>
        /// IsManagerFocused and Dispose both test this for null before using it.
        /// </summary>
        private XmlUIManager uiManager = null;
        private MyMenuStrip topMenu = null;
        private bool selectFontModeActive = false;
        private BriraLin.Menus.MyToolStripMenuItem selectFontItem = null;
        private bool selectFontKeyPressed = false;
        private bool selectFontMenuOpen = false;
        private Keys lastMenuFontKeyPressed = Keys.None;
        /// <summary>
        /// This starts at -1, which CurrentLastUsedFontIndex returns until it is assigned.
        /// </summary>
        int currentLastUsedFontIndex = -1;
        CharacterScale currentCharacterScale = CharacterScale.None;
        private ColorDialog fontColorsDlg = null;
        private ColorDialog textHighlightColorsDlg = null;
        private ColorDialog underlineColorsDlg = null;
        /// <summary>
        /// Init sets all three image fields to the same placeholder resource.
        /// </summary>
        private Bitmap fontColorImage = null;
        private Bitmap textHighlightColorImage = null;
        private Bitmap underlineColorImage = null;
        private DropDownForm dropdownNumberStyles = null;
        /// <summary>
        /// The volatile modifier makes each read see the latest write from any thread rather than a
        /// cached value. The handle starts as IntPtr.Zero.
        /// </summary>
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private bool fkeyTriggered = false;
        #endregion Local Members

        #region Designer Members
        /// <summary>
        /// The designer's component container. Dispose releases it after the other owned objects,
        /// and only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DialogPanel mainPanel;
        private ShadowBox shadowBox3;
        private SharpButton EnterButton;
        private System.Windows.Forms.Panel panel1;
        private AdvancedFlowLayoutPanel flowPanel;
        private ExpandCollapsePanel textEffectsTab;
        private ExpandCollapsePanel fontStyleTab;
        private ExpandCollapsePanel characterSpacingTab;
        private DialogPanel textEffectsBackPanel;
        private DialogPanel fontStyleBackPanel;
        private DialogPanel characterSpacingBackPanel;
        private ShadowBox CharacterSpacingESCBox;
        private SharpButton CharacterSpacingESCButton;
        private ShadowBox TextEffectsESCBox;
        private SharpButton TextEffectsESCButton;
        private ShadowBox TextEffectsF12Box;
        private SharpButton TextEffectsF12Button;
        private ShadowBox FontStyleF12Box;
        private SharpButton FontStyleF12Button;
        private ExpandCollapsePanel openTypeFeaturesTab;
        private DialogPanel openTypeFeaturesBackPanel;
        private ShadowBox openTypeFeaturesESCBox;
        private SharpButton OpenTypeFeaturesESCButton;
        private ShadowBox CharacterSpacingF12Box;
        private SharpButton CharacterSpacingF12Button;
        private ShadowBox F2DiffOddEvenBox;
        private RadioButtonEx FontSelectButton;
        private DialogPanel selectedFontBackPanel;
        private DialogPanel selectedFontPanel;
        private SimpleLabel selectedFontLabel;
        private DialogPanel topMenuPanel;
        private RadioButtonEx LastUsedFontButton;
        private DialogPanel lastUsedFontPanel;
        private DialogPanel lastUsedFontPanel4;
        private SimpleLabel lastUsedFontLabel4;
        private DialogPanel lastUsedFontPanel3;
        private SimpleLabel lastUsedFontLabel3;
        private DialogPanel lastUsedFontPanel2;
        private SimpleLabel lastUsedFontLabel2;
        private DialogPanel lastUsedFontPanel1;
        private SimpleLabel lastUsedFontLabel1;
        private ShadowBox F2LastUsedFontsBox;
        private SharpButton F2LastUsedFontsButton;
        private TextBoxEx textBoxFontSize;
        private ShadowBox F3FontSizeBox;
        private SharpButton F3FontSizeButton;
        private ShadowBox F4FontSizeBox;
        private SharpButton F4FontSizeButton;
        private DialogPanel changeCasePanel;
        private DialogPanel changeCasePanel5;
        private SimpleLabel changeCaseLabel5;
        private DialogPanel changeCasePanel4;
        private SimpleLabel changeCaseLabel4;
        private DialogPanel changeCasePanel3;
        private SimpleLabel changeCaseLabel3;
        private DialogPanel changeCasePanel2;
        private SimpleLabel changeCaseLabel2;
        private DialogPanel changeCasePanel1;
        private SimpleLabel changeCaseLabel1;
        private ShadowBox F5ChangeCaseBox;
        private SharpButton F5ChangeCaseButton;
        private SharpButton F6ClearAllFormattingButton;
        private CheckBoxEx F10DblStrikethroughCheck;
        private ShadowBox F10DblStrikethroughBox;
        private SharpButton F10DblStrikethroughButton;
        private CheckBoxEx F9StrikethroughCheck;
        private ShadowBox F9StrikethroughBox;
        private SharpButton F9StrikethroughButton;
        private CheckBoxEx F8ItalicCheck;
        private ShadowBox F8ItalicBox;
        private SharpButton F8ItalicButton;
        private ShadowBox F6ClearAllFormattingBox;
        private CheckBoxEx F7BoldCheck;
        private ShadowBox F7BoldBox;
        private SharpButton F7BoldButton;
        private CheckBoxEx F11HiddenCheck;
        private ShadowBox F11HiddenBox;
        private SharpButton F11HiddenButton;
        private ShadowBox F5FontColorsBox;
        private SharpButton F5FontColorsButton;
        private ShadowBox shadowBox1;
        private SharpButton F4TextHighlightColorButton;
        private ShadowBox F3StylisticSetsBox;
        private SharpButton F3StylisticSetsButton;
        private ShadowBox F2LigaturesBox;
        private SharpButton F2LigaturesButton;
        private ShadowBox F1NumberStylesBox;
        private SharpButton F1NumberStylesButton;
        private CheckBoxEx F6SubscriptCheck;
        private ShadowBox F6SubscriptBox;
        private SharpButton F6SubscriptButton;
        private CheckBoxEx F11UnderlineColorCheck;
        private ShadowBox F11UnderlineColorBox;
        private SharpButton F11UnderlineColorButton;
        private CheckBoxEx F10UnderlineStyleCheck;
        private ShadowBox F10UnderlineStyleBox;
        private SharpButton F10UnderlineStyleButton;
        private CheckBoxEx F7SuperscriptCheck;
        private ShadowBox F7SuperscriptBox;
        private SharpButton F7SuperscriptButton;
        private CheckBoxEx F8SmallCapsCheck;
        private ShadowBox F8SmallCapsBox;
        private SharpButton F8SmallCapsButton;
        private CheckBoxEx F9AllCapsCheck;
        private ShadowBox F9AllCapsBox;
        private SharpButton F9AllCapsButton;
        private CheckBoxEx F8KerningCheck;
        private ShadowBox F8KerningBox;
        private SharpButton F8KerningButton;
        private DialogPanel positionPanel;
        private DialogPanel positionPanel3;
        private SimpleLabel positionLabel3;
        private DialogPanel positionPanel2;
        private SimpleLabel positionLabel2;
        private DialogPanel positionPanel1;
        private SimpleLabel positionLabel1;
        private ShadowBox F5PositionBox;
        private SharpButton F5PositionButton;
        private TextBoxEx textBoxPosition;
        private ShadowBox F6PositionBox;
        private SharpButton F6PositionButton;
        private ShadowBox F7PositionBox;
        private SharpButton F7PositionButton;
        private DialogPanel scaleLevelsPanel;
        private DialogPanel scaleLevel6Panel;
        private SimpleLabel scaleLevel6Label;
        private DialogPanel scaleLevel5Panel;
        private SimpleLabel scaleLevel5Label;
        private DialogPanel scaleLevel4Panel;
        private SimpleLabel scaleLevel4Label;
        private DialogPanel scaleLevel3Panel;
        private SimpleLabel scaleLevel3Label;
        private DialogPanel scaleLevel2Panel;
        private SimpleLabel scaleLevel2Label;
        private DialogPanel scaleLevel1Panel;
        private SimpleLabel scaleLevel1Label;
        private ShadowBox F1ScaleBox;
        private SharpButton F1ScaleButton;
        private SimpleLabel scaleHeader;
        private DialogPanel scaleLevel8Panel;
        private SimpleLabel scaleLevel8Label;
        private DialogPanel scaleLevel7Panel;
        private SimpleLabel scaleLevel7Label;
        private TextBoxEx textBoxSpacing;
        private ShadowBox F3SpacingBox;
        private SharpButton F3SpacingButton;
        private ShadowBox F4SpacingBox;
        private SharpButton F4SpacingButton;
        private TextBoxEx textBoxKerning;
        private ShadowBox F9KerningBox;
        private SharpButton F9KerningButton;
        private ShadowBox F10KerningBox;
        private SharpButton F10KerningButton;
        private DialogPanel spacingPanel;
        private DialogPanel spacingPanel3;
        private SimpleLabel spacingLabel3;
        private DialogPanel spacingPanel2;
        private SimpleLabel spacingLabel2;
        private DialogPanel spacingPanel1;
        private SimpleLabel spacingLabel1;
        private ShadowBox F2SpacingBox;
        private SharpButton F2SpacingButton;
        private System.Windows.Forms.Label bySpacingTextLabel;
        private System.Windows.Forms.Label byPositionTextLabel;
        private System.Windows.Forms.Label kerningTextLabel;
        private DialogPanel ligaturesPanel;
        private DialogPanel ligaturesPanel5;
        private SimpleLabel ligaturesLabel5;
        private DialogPanel ligaturesPanel4;
        private SimpleLabel ligaturesLabel4;
        private DialogPanel ligaturesPanel3;
        private SimpleLabel ligaturesLabel3;
        private DialogPanel ligaturesPanel2;
        private SimpleLabel ligaturesLabel2;
        private DialogPanel ligaturesPanel1;
        private SimpleLabel ligaturesLabel1;
        private ShadowBox F1LigaturesBox;
        private SharpButton F1LigaturesButton;
        private CheckBoxEx F5ContextualAltCheck;
        private ShadowBox F5UseContextualAltBox;
        private SharpButton F5UseContextualAltButton;
        private DialogPanel underlineStylePanel;
        private DialogPanel underlineStylePanel1;
        private SimpleLabel underlineStyleLabel1;
        private SharpButton F4UnderlineStyleButton;
        private DialogPanel numberFormsPanel;
        private DialogPanel numberFormsPanel3;
        private SimpleLabel numberFormsLabel3;
        private DialogPanel numberFormsPanel2;
        private SimpleLabel numberFormsLabel2;
        private DialogPanel numberFormsPanel1;
        private SimpleLabel numberFormsLabel1;
        private ShadowBox F3NumberFormsBox;
        private SharpButton F3NumberFormsButton;
        private DialogPanel numberSpacingPanel;
        private DialogPanel numberSpacingPanel3;
        private SimpleLabel numberSpacingLabel3;
        private DialogPanel numberSpacingPanel2;
        private SimpleLabel numberSpacingLabel2;
        private DialogPanel numberSpacingPanel1;
        private SimpleLabel numberSpacingLabel1;
        private ShadowBox F2NumberSpacingBox;
        private SharpButton F2NumberSpacingButton;
        private ShadowBox F4StylisticSetsBox;
        private DialogPanel underlineStyleBasePanel;
        #endregion Designer Members

        #region ctors
        /// <summary>
        /// InitializeComponent must come first, because both branches use the back panels it
        /// creates. Callers must call Init separately after construction.
        /// </summary>
        public FontDialog()
        {
            InitializeComponent();

            // When DesignMode reports true, each back panel fills its parent and is brought to the
            // front. This lets the panels be seen and edited.
            if (this.DesignMode)
            {
                this.textEffectsBackPanel.Dock = DockStyle.Fill;
                this.textEffectsBackPanel.BringToFront();

                this.fontStyleBackPanel.Dock = DockStyle.Fill;
                this.fontStyleBackPanel.BringToFront();

                this.characterSpacingBackPanel.Dock = DockStyle.Fill;
                this.characterSpacingBackPanel.BringToFront();

                this.openTypeFeaturesBackPanel.Dock = DockStyle.Fill;
                this.openTypeFeaturesBackPanel.BringToFront();
            }
            else
            {
                // At run time all four back panels start hidden.
                this.textEffectsBackPanel.Visible = false;
                this.fontStyleBackPanel.Visible = false;
                this.characterSpacingBackPanel.Visible = false;
                this.openTypeFeaturesBackPanel.Visible = false;
            }
        }

        /// <summary>
        /// This chains to the parameterless constructor, so InitializeComponent and the panel setup
        /// run before parentDialog is stored. When the parameterless constructor is used directly,
        /// parentDialog stays null.
        /// </summary>
        public FontDialog(System.Windows.Forms.Form parentDialog) : this()
        {
            this.parentDialog = parentDialog;
        }
        #endregion ctors

        #region Methods

        /// <summary>
        /// Releases the owned helpers once, when called with disposing true. A second call skips
        /// that block because of the disposed flag. Each field is set to null after release, so
        /// later null checks treat it as gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!this.disposed)
                {
                    // The flag is set before any release. If releasing one helper throws, a later
                    // call will still not try to release the helpers again.
                    this.disposed = true;

                    if (this.dropdownNumberStyles != null)
                    {
                        this.dropdownNumberStyles.Dispose();
                        this.dropdownNumberStyles = null;
                    }

                    // Both timers are stopped before they are disposed, so neither raises another
                    // tick or repeat while the dialog is being torn down.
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

                    if (this.rollFormTextEffectsSize != null)
                    {
                        this.rollFormTextEffectsSize.Dispose();
                        this.rollFormTextEffectsSize = null;
                    }

                    if (this.rollFormPrintQuality != null)
                    {
                        this.rollFormPrintQuality.Dispose();
                        this.rollFormPrintQuality = null;
                    }

                    if (this.uiManager != null)
                    {
                        this.uiManager.Dispose();
                        this.uiManager = null;
                    }

                    if (this.topMenu != null)
                    {
                        this.topMenu.Dispose();
                        this.topMenu = null;
                    }

                    // Designer components are released last, after the helpers created in code.
                    if (components != null) components.Dispose();
                }
            }
            // The base call sits outside both guards. It runs on every call, whatever disposing or
            // the disposed flag holds.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Browsable(false) keeps this get-only property out of the designer's property grid. The
        /// same applies to the two properties below.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int CurrentActiveTabIndex
        {
            get { return this.currentActiveTabIndex; }
        }
        /// <summary>
        /// Returns the stored index. It stays -1 until that field is assigned.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int CurrentLastUsedFontIndex
        {
            get
            {
                return this.currentLastUsedFontIndex;
            }
        }
        /// <summary>
        /// Returns the dirty flag as is, with no setter, so outside code cannot clear or set it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Dirty
        {
            get { return this.dirty; }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so a null uiManager gives false instead of throwing. An
        /// existing manager gives its own Focused value.
        /// </summary>
        public bool IsManagerFocused
        {
            get
            {
                return this.uiManager != null && this.uiManager.Focused;
            }
        }

        /// <summary>
        /// Prepares the run-time parts that the constructor leaves out. It must be called after
        /// construction and after the host container is ready.
        /// </summary>
        public override void Init(HostUIContainer container)
        {
            // The base initialization runs first. The next line reads Model, so Model must be
            // non-null by then or a NullReferenceException follows.
            base.Init(container);
            this.Model.OnInitialize += new EventHandler(Model_OnInitialize);

            // Stores the add-in's current module instance in a field.
            this.module = AddinModule.CurrentInstance;
            // All three image fields receive the same placeholder resource. Each button gets its
            // own copy through Clone, so disposing or replacing one button's image leaves the
            // fields and the other buttons untouched.
            this.fontColorImage = BriraLin.WordAddIn.Properties.Resources.color_placeholder;
            this.textHighlightColorImage = BriraLin.WordAddIn.Properties.Resources.color_placeholder;
            this.underlineColorImage = BriraLin.WordAddIn.Properties.Resources.color_placeholder;
            this.F5FontColorsButton.Image = (Image)this.fontColorImage.Clone();
            this.F4TextHighlightColorButton.Image = (Image)this.textHighlightColorImage.Clone();
            this.F11UnderlineColorButton.Image = (Image)this.underlineColorImage.Clone();

            // Each tab gets a hidden child picture box. Normal size mode draws an image at its
            // top-left corner without scaling. The same four steps repeat for the font-style,
            // character-spacing and OpenType-features tabs.
            this.textEffectsTabImage = new System.Windows.Forms.PictureBox();
            this.textEffectsTabImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.textEffectsTabImage.Visible = false;
            this.textEffectsTab.Controls.Add(this.textEffectsTabImage);

            this.fontStyleTabImage = new System.Windows.Forms.PictureBox();
            this.fontStyleTabImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.fontStyleTabImage.Visible = false;
            this.fontStyleTab.Controls.Add(this.fontStyleTabImage);

            this.characterSpacingTabImage = new System.Windows.Forms.PictureBox();
            this.characterSpacingTabImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.characterSpacingTabImage.Visible = false;
            this.characterSpacingTab.Controls.Add(this.characterSpacingTabImage);

            this.openTypeFeaturesTabImage = new System.Windows.Forms.PictureBox();
            this.openTypeFeaturesTabImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.openTypeFeaturesTabImage.Visible = false;
            this.openTypeFeaturesTab.Controls.Add(this.openTypeFeaturesTabImage);

            // A Windows Forms timer raises Tick on the UI thread, so the handler can touch
            // controls directly. The timer is created here but not started. Its 5 ms interval is
            // only a request, because the system timer limits how often ticks actually arrive.
            this.backColorTimer = new System.Windows.Forms.Timer();
            this.backColorTimer.Interval = 5;
            this.backColorTimer.Tick += new EventHandler(BackColorTimer_Tick);

            // The repeat timer is given an Interval of 500 and has its OnRepeat handler wired.
            // Dispose stops it and releases it.
            this.buttonRepeatTimer = new KeyRepeater();
            this.buttonRepeatTimer.Interval = 500;
            this.buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);

            // Sets the text length limits for each box: 2 for font size, 9 for spacing, 2 for
            // position and 2 for kerning. For example, the font size box can hold "12" or "72" but
            // not "100".
            this.textBoxFontSize.TextMaxLength = 2;
            this.textBoxSpacing.TextMaxLength = 9;
            this.textBoxPosition.TextMaxLength = 2;
            this.textBoxKerning.TextMaxLength = 2;
        }
        #endregion Methods
    }
}
