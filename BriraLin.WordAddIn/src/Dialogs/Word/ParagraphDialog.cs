/*
 * Implements the paragraph-formatting dialog of the Word add-in as a view that a presenter drives
 * through the events declared below. Its controls are grouped under four expand/collapse tabs:
 * indents, spacing, line and page breaks, and bullets and numbering. Each tab has a back panel
 * that is docked and stacked in design mode and hidden at runtime. Init runs after construction
 * and sets up the working parts: a model subscription, a key-repeat timer, a load timer, a fast
 * animation timer, one hidden picture box per tab, text length limits and two flags read from
 * ribbon command availability. Dispose stops and releases those timers once, however often it is
 * called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.Utils;
using BriraLin.WordAddIn;

using Microsoft.Win32;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(ParagraphPresenter))]
    internal partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView
    {
        /// <summary>
        /// Start and end back colors plus a text color for the highlighted state; the normal and
        /// inactive groups below use the same three-part layout.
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
        /// Panel colors for the active and inactive states, with start/end pairs for a 3D line in
        /// each state.
        /// </summary>
        private Color activePanelColor;
        private Color inactivePanelColor;
        private Color line3DStartColor;
        private Color line3DEndColor;

        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;

        /// <summary>
        /// Outer and inner border colors, kept as two separate values so the two edges can differ.
        /// </summary>
        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;

        /// <summary>
        /// Designer-declared controls. Most options appear as a ShadowBox paired with a
        /// SharpButton, with a CheckBoxEx, TextBoxEx or a set of numbered label panels beside them
        /// where the option holds a value. The constructors use the four back panels right after
        /// InitializeComponent, so those panels must exist once it returns.
        /// </summary>
        private BriraLin.Controls.DialogPanel mainPanel;
        private BriraLin.Controls.ShadowBox shadowBox3;
        private BriraLin.Controls.SharpButton EnterButton;
        private System.Windows.Forms.Panel panel1;
        private BriraLin.Controls.AdvancedFlowLayoutPanel flowPanel;
        private BriraLin.Controls.ExpandCollapsePanel spacingTab;
        private BriraLin.Controls.ExpandCollapsePanel indentsTab;
        private BriraLin.Controls.ExpandCollapsePanel linePageBreaksTab;
        private BriraLin.Controls.DialogPanel spacingBackPanel;
        private BriraLin.Controls.DialogPanel indentBackPanel;
        private BriraLin.Controls.DialogPanel linePageBreaksBackPanel;
        private BriraLin.Controls.ShadowBox CharacterSpacingESCBox;
        private BriraLin.Controls.SharpButton LinePageBreaksESCButton;
        private BriraLin.Controls.ShadowBox TextEffectsESCBox;
        private BriraLin.Controls.SharpButton SpacingESCButton;
        private BriraLin.Controls.ShadowBox TextEffectsF12Box;
        private BriraLin.Controls.SharpButton SpacingF12Button;
        private BriraLin.Controls.ShadowBox FontStyleF12Box;
        private BriraLin.Controls.SharpButton IndentsF12Button;
        private BriraLin.Controls.ExpandCollapsePanel bulletsNumberingTab;
        private BriraLin.Controls.DialogPanel bulletsNumberingBackPanel;
        private BriraLin.Controls.ShadowBox openTypeFeaturesESCBox;
        private BriraLin.Controls.SharpButton BulletsNumberingESCButton;
        private BriraLin.Controls.ShadowBox CharacterSpacingF12Box;
        private BriraLin.Controls.SharpButton LinePageBreaksF12Button;
        private BriraLin.Controls.DialogPanel alignmentPanel;
        private BriraLin.Controls.DialogPanel alignmentPanel4;
        private BriraLin.Controls.SimpleLabel alignmentLabel4;
        private BriraLin.Controls.DialogPanel alignmentPanel3;
        private BriraLin.Controls.SimpleLabel alignmentLabel3;
        private BriraLin.Controls.DialogPanel alignmentPanel2;
        private BriraLin.Controls.SimpleLabel alignmentLabel2;
        private BriraLin.Controls.DialogPanel alignmentPanel1;
        private BriraLin.Controls.SimpleLabel alignmentLabel1;
        private BriraLin.Controls.ShadowBox F5ChangeCaseBox;
        private BriraLin.Controls.SharpButton F1AlignmentButton;
        private BriraLin.Controls.DialogPanel outlineLevelBasePanel;
        private BriraLin.Controls.DialogPanel outlineLevelPanel;
        private BriraLin.Controls.DialogPanel outlineLevelPanel1;
        private BriraLin.Controls.SimpleLabel outlineLevelLabel1;
        private BriraLin.Controls.ShadowBox F4StylisticSetsBox;
        private BriraLin.Controls.SharpButton F2OutlineLevelButton;
        private CheckBoxEx F3CollapsedByDefaultCheck;
        private BriraLin.Controls.ShadowBox F5UseContextualAltBox;
        private BriraLin.Controls.SharpButton F3CollapsedByDefaultButton;
        private CheckBoxEx F4MirrorIndentsCheck;
        private BriraLin.Controls.ShadowBox shadowBox1;
        private BriraLin.Controls.SharpButton F4MirrorIndentsButton;
        private SimpleLabel indentationHeader;
        private System.Windows.Forms.Label specialTextLabel;
        private BriraLin.Controls.TextBoxEx textBoxSpecial;
        private BriraLin.Controls.ShadowBox F10SpecialBox;
        private BriraLin.Controls.SharpButton F10SpecialButton;
        private BriraLin.Controls.ShadowBox F11SpecialBox;
        private BriraLin.Controls.SharpButton F11SpecialButton;
        private BriraLin.Controls.DialogPanel specialPanel;
        private BriraLin.Controls.DialogPanel specialPanel3;
        private BriraLin.Controls.SimpleLabel specialLabel3;
        private BriraLin.Controls.DialogPanel specialPanel2;
        private BriraLin.Controls.SimpleLabel specialLabel2;
        private BriraLin.Controls.DialogPanel specialPanel1;
        private BriraLin.Controls.SimpleLabel specialLabel1;
        private BriraLin.Controls.ShadowBox F9SpecialBox;
        private BriraLin.Controls.SharpButton F9SpecialButton;
        private System.Windows.Forms.Label indentsRightTextLabel;
        private BriraLin.Controls.TextBoxEx textBoxRightIndent;
        private BriraLin.Controls.ShadowBox F7RightIndentBox;
        private BriraLin.Controls.SharpButton F7RightIndentButton;
        private BriraLin.Controls.ShadowBox F8RightIndentBox;
        private BriraLin.Controls.SharpButton F8RightIndentButton;
        private System.Windows.Forms.Label indentsLeftTextLabel;
        private BriraLin.Controls.TextBoxEx textBoxLeftIndent;
        private BriraLin.Controls.ShadowBox F5LeftIndentBox;
        private BriraLin.Controls.SharpButton F5LeftIndentButton;
        private BriraLin.Controls.ShadowBox F6LeftIndentBox;
        private BriraLin.Controls.SharpButton F6LeftIndentButton;
        private CheckBoxEx F5ParagraphsSpaceCheck;
        private BriraLin.Controls.ShadowBox F5ParagraphsSpaceBox;
        private BriraLin.Controls.SharpButton F5ParagraphsSpaceButton;
        private BriraLin.Controls.DialogPanel lineSpacingPanel;
        private BriraLin.Controls.DialogPanel lineSpacingPanel6;
        private BriraLin.Controls.SimpleLabel lineSpacingLabel6;
        private BriraLin.Controls.DialogPanel lineSpacingPanel4;
        private BriraLin.Controls.SimpleLabel lineSpacingLabel4;
        private BriraLin.Controls.DialogPanel lineSpacingPanel3;
        private BriraLin.Controls.SimpleLabel lineSpacingLabel3;
        private BriraLin.Controls.DialogPanel lineSpacingPanel2;
        private BriraLin.Controls.SimpleLabel lineSpacingLabel2;
        private BriraLin.Controls.DialogPanel lineSpacingPanel1;
        private BriraLin.Controls.SimpleLabel lineSpacingLabel1;
        private BriraLin.Controls.ShadowBox F6LineSpacingBox;
        private BriraLin.Controls.SharpButton F6LineSpacingButton;
        private System.Windows.Forms.Label lineSpacingTextLabel;
        private BriraLin.Controls.TextBoxEx textBoxLineSpacing;
        private BriraLin.Controls.ShadowBox F7LineSpacingBox;
        private BriraLin.Controls.SharpButton F7LineSpacingButton;
        private BriraLin.Controls.ShadowBox F8LineSpacingBox;
        private BriraLin.Controls.SharpButton F8LineSpacingButton;
        private System.Windows.Forms.Label spacingAfterTextLabel;
        private BriraLin.Controls.TextBoxEx textBoxSpacingAfter;
        private BriraLin.Controls.ShadowBox F3SpacingAfterBox;
        private BriraLin.Controls.SharpButton F3SpacingAfterButton;
        private BriraLin.Controls.ShadowBox F4SpacingAfterBox;
        private BriraLin.Controls.SharpButton F4SpacingAfterButton;
        private System.Windows.Forms.Label spacingBeforeTextLabel;
        private BriraLin.Controls.TextBoxEx textBoxSpacingBefore;
        private BriraLin.Controls.ShadowBox F1SpacingBeforeBox;
        private BriraLin.Controls.SharpButton F1SpacingBeforeButton;
        private BriraLin.Controls.ShadowBox F2SpacingBeforeBox;
        private BriraLin.Controls.SharpButton F2SpacingBeforeButton;
        private BriraLin.Controls.DialogPanel tightWrapPanel;
        private BriraLin.Controls.DialogPanel tightWrapPanel5;
        private BriraLin.Controls.SimpleLabel tightWrapLabel5;
        private BriraLin.Controls.DialogPanel tightWrapPanel4;
        private BriraLin.Controls.SimpleLabel tightWrapLabel4;
        private BriraLin.Controls.DialogPanel tightWrapPanel3;
        private BriraLin.Controls.SimpleLabel tightWrapLabel3;
        private BriraLin.Controls.DialogPanel tightWrapPanel2;
        private BriraLin.Controls.SimpleLabel tightWrapLabel2;
        private BriraLin.Controls.DialogPanel tightWrapPanel1;
        private BriraLin.Controls.SimpleLabel tightWrapLabel1;
        private BriraLin.Controls.ShadowBox F7TightWrapBox;
        private BriraLin.Controls.SharpButton F7TightWrapButton;
        private CheckBoxEx F6DontHyphenateCheck;
        private BriraLin.Controls.ShadowBox F6DontHyphenateBox;
        private BriraLin.Controls.SharpButton F6DontHyphenateButton;
        private CheckBoxEx F5SuppressNumbersCheck;
        private BriraLin.Controls.ShadowBox F5SuppressNumbersBox;
        private BriraLin.Controls.SharpButton F5SuppressNumbersButton;
        private CheckBoxEx F4PageBreakCheck;
        private BriraLin.Controls.ShadowBox F4PageBreakBox;
        private BriraLin.Controls.SharpButton F4PageBreakButton;
        private CheckBoxEx F3KeepTogetherCheck;
        private BriraLin.Controls.ShadowBox F3KeepTogetherBox;
        private BriraLin.Controls.SharpButton F3KeepTogetherButton;
        private CheckBoxEx F2KeepNextCheck;
        private BriraLin.Controls.ShadowBox F2KeepNextBox;
        private BriraLin.Controls.SharpButton F2KeepNextButton;
        private CheckBoxEx F1WidowOrphanCheck;
        private BriraLin.Controls.ShadowBox F1WidowOrphanBox;
        private BriraLin.Controls.SharpButton F1WidowOrphanButton;

        private SimpleLabel textboxHeader;
        private SimpleLabel formatingHeader;
        private SimpleLabel indentationLinesHeader;

        private BriraLin.Controls.ShadowBox shadowBox27;
        private BriraLin.Controls.SharpButton F4NumberingLevelButton;
        private BriraLin.Controls.ShadowBox shadowBox26;
        private BriraLin.Controls.SharpButton F2BulletsLevelButton;
        private BriraLin.Controls.ShadowBox shadowBox25;
        private BriraLin.Controls.SharpButton F6DefineNewBulletButton;
        private BriraLin.Controls.ShadowBox shadowBox24;
        private BriraLin.Controls.SharpButton F3NumberingButton;
        private BriraLin.Controls.ShadowBox shadowBox23;
        private BriraLin.Controls.SharpButton F1BulletsButton;

        #region events

        /// <summary>
        /// Events of IParagraphView. Plain EventHandler events pass only EventArgs. The
        /// Increment/Decrement pairs come in twos, one for each direction of the same setting. The
        /// custom delegate types are declared outside this code.
        /// </summary>
        public event EventHandler OnLoaded;
        public event EventHandler OnUnloaded;
        public event EventHandler OnApplyParagraph;
        public event AlignmentChanged_EventHandler OnAlignmentChanged;

        public event OutlineLevelChanged_EventHandler OnOutlineLevelChanged;
        public event CollapsedByDefaultStateChanged_EventHandler OnCollapsedByDefaultStateChanged;
        public event MirrorIndentsStateChanged_EventHandler OnMirrorIndentsStateChanged;

        public event ParagraphTextBoxChanged_EventHandler OnTextBoxChanged;
        public event EventHandler OnIncrementLeftIndent;
        public event EventHandler OnDecrementLeftIndent;
        public event EventHandler OnIncrementRightIndent;
        public event EventHandler OnDecrementRightIndent;
        public event SpecialChanged_EventHandler OnSpecialChanged;
        public event EventHandler OnIncrementSpecial;
        public event EventHandler OnDecrementSpecial;

        public event ParagraphsSpaceStateChanged_EventHandler OnParagraphsSpaceStateChanged;
        public event EventHandler OnIncrementSpacingBefore;
        public event EventHandler OnDecrementSpacingBefore;
        public event EventHandler OnIncrementSpacingAfter;
        public event EventHandler OnDecrementSpacingAfter;
        public event LineSpacingChanged_EventHandler OnLineSpacingChanged;
        public event EventHandler OnIncrementLineSpacing;
        public event EventHandler OnDecrementLineSpacing;

        public event LinePageBreaksStateChanged_EventHandler OnLinePageBreaksStateChanged;
        public event TightWrap_EventHandler OnTightWrapChanged;

        public event ShowFormatingStateChanged_EventHandler OnShowFormatingStateChanged;

        public event ThemeColorChanged_EventHandler OnThemeColorChanged;

        public event BulletChanged_EventHandler OnBulletChanged;
        public event NumberingChanged_EventHandler OnNumberingChanged;

        public event BulletLevelChanged_EventHandler OnBulletLevelChanged;
        public event NumberingLevelChanged_EventHandler OnNumberingLevelChanged;

        public event OnNumberingValuesChanged_EventHandler OnNumberingValuesChanged;
        #endregion

        /// <summary>
        /// Theme information starts null. The loaded and disposed flags both start false, and
        /// disposed is set once in Dispose so cleanup runs a single time.
        /// </summary>
        private AppContainer.ThemeInfo theme = null;
        private bool loaded = false;
        private bool disposed = false;
        private bool animationEnabled = true;
        /// <summary>
        /// AddinModule.CurrentInstance is captured here by Init. parentDialog is set only by the
        /// constructor that takes a Form and stays null with the parameterless one.
        /// </summary>
        private AddinModule module = null;
        private Form parentDialog = null;

        /// <summary>
        /// Starts at -1, outside the range of any zero-based index, and is read through
        /// CurrentActiveTabIndex. The active page defaults to the indents tab.
        /// </summary>
        private int currentActiveTabIndex = -1;
        private ActiveTabPages currentActiveTabPage = ActiveTabPages.Indents;
        /// <summary>
        /// Created in Init with a 5 ms interval; each tick calls BackColorTimer_Tick. It stays null
        /// until Init runs, which is why Dispose checks it before use.
        /// </summary>
        private System.Windows.Forms.Timer backColorTimer = null;
        private ExpandCollapsePanel prevActiveTab = null;
        private bool animationStarted = false;
        /// <summary>
        /// One picture box per tab. Init creates each one hidden and adds it to its own tab's
        /// Controls, so it is laid out inside that tab.
        /// </summary>
        private PictureBox indentsTabImage = null;
        private PictureBox spacingTabImage = null;
        private PictureBox linePageBreaksTabImage = null;
        private PictureBox bulletsNumberingTabImage = null;
        /// <summary>
        /// The last section remembered for each tab; each one starts at the ActiveTabPages value
        /// that matches its own tab.
        /// </summary>
        private ActiveTabPages lastIndentsTabSection = ActiveTabPages.Indents;
        private ActiveTabPages lastSpacingTabSection = ActiveTabPages.Spacing;
        private ActiveTabPages lastLinePageBreaksTabSection = ActiveTabPages.LinePageBreaks;
        private ActiveTabPages lastLineBulletsNumberingTabSection = ActiveTabPages.BulletsNumbering;
        /// <summary>
        /// Bitmaps for the inactive and active animation states; both start null.
        /// </summary>
        private Bitmap inactiveAnimationImage = null;
        private Bitmap activeAnimationImage = null;
        private bool lockControlsUpdate = false;
        /// <summary>
        /// Created in Init with a 500 interval; its OnRepeat event goes to
        /// ButtonRepeatTimer_OnRepeat.
        /// </summary>
        private KeyRepeater buttonRepeatTimer = null;

        /// <summary>
        /// Filled in Init from the color_placeholder resource of the add-in.
        /// </summary>
        private Bitmap themeColorImage = null;

        private ColorDialog themeColorsDlg = null;

        /// <summary>
        /// Defaults to true, but Init overwrites it with the inverse of whether the UpgradeDocument
        /// ribbon command is available.
        /// </summary>
        private bool collapsedByDefaultEnabled = true;

        private BriraLin.Controls.ShadowBox shadowBox2;
        private BriraLin.Controls.SharpButton F5NumberingValueButton;

        private BriraLin.Controls.ShadowBox shadowBox6;
        private BriraLin.Controls.SharpButton F9DefineNewListStyleButton;
        private BriraLin.Controls.ShadowBox shadowBox5;
        private BriraLin.Controls.SharpButton F8DefineNewMultilevelListButton;
        private BriraLin.Controls.ShadowBox shadowBox4;
        private BriraLin.Controls.SharpButton F7DefineNewNumberFormatButton;
        /// <summary>
        /// Defaults to false; Init sets it to true only when the TextWrapping ribbon command is
        /// available.
        /// </summary>
        private bool tightWrapEnabled = false;
        private BriraLin.Controls.ShadowBox F10SortTextBox;
        private BriraLin.Controls.SharpButton F10SortTextButton;
        private BriraLin.Controls.DialogPanel lineSpacingPanel5;
        private BriraLin.Controls.SimpleLabel lineSpacingLabel5;

        /// <summary>
        /// Created in Init with a 500 ms interval and wired to LoadTimer_Tick. It is not started
        /// there.
        /// </summary>
        private System.Windows.Forms.Timer loadTimer = null;
        /// <summary>
        /// Marked volatile so a write on one thread is seen by reads on another without a cached
        /// value. IntPtr.Zero is the null handle it starts with.
        /// </summary>
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private bool fkeyTriggered = false;
        /// <summary>
        /// Designer component container; Dispose releases it together with the timers.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Destructor
        /// <summary>
        /// Managed cleanup runs only when disposing is true and only on the first such call.
        /// base.Dispose is reached on every call, including repeated calls and calls with disposing
        /// false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!disposed)
                {
                    // Make sure that multiple calls to dispose don't cause an error.
                    disposed = true;

                    // Each timer is stopped before it is disposed so no further Tick or OnRepeat
                    // callback fires. Each field is then set to null so any later null checks
                    // treat the timer as gone.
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


                    if (loadTimer != null)
                    {
                        loadTimer.Stop();
                        loadTimer.Dispose();
                        loadTimer = null;
                    }


                    // components is null unless something was added to it, hence the check.
                    if (components != null)
                        components.Dispose();
                }
            }
            // Always called so the Form base can release its own handle and child controls after
            // the timers are gone.
            base.Dispose(disposing);
        }
        #endregion


        #region Constructors

        /// <summary>
        /// Leaves parentDialog null. Calls InitializeComponent first, because the branches below
        /// reference the back panels it creates.
        /// </summary>
        public ParagraphDialog()
            : base()
        {
            InitializeComponent();

            // In design mode all four back panels fill the dialog. Each BringToFront puts its
            // panel above the ones before it, so the last one, bulletsNumberingBackPanel, ends on
            // top.
            if (DesignMode)
            {
                spacingBackPanel.Dock = DockStyle.Fill;
                spacingBackPanel.BringToFront();

                indentBackPanel.Dock = DockStyle.Fill;
                indentBackPanel.BringToFront();


                linePageBreaksBackPanel.Dock = DockStyle.Fill;
                linePageBreaksBackPanel.BringToFront();

                bulletsNumberingBackPanel.Dock = DockStyle.Fill;
                bulletsNumberingBackPanel.BringToFront();
            }
            else
            {
                // At runtime every tab's back panel starts hidden, so none shows until some later
                // code makes it visible.
                spacingBackPanel.Visible = false;
                indentBackPanel.Visible = false;
                linePageBreaksBackPanel.Visible = false;
                bulletsNumberingBackPanel.Visible = false;
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it also keeps the owning form. It
        /// stores parentDialog last, after the controls exist.
        /// </summary>
        public ParagraphDialog(Form parentDialog)
            : base()
        {
            InitializeComponent();

            if (DesignMode)
            {
                spacingBackPanel.Dock = DockStyle.Fill;
                spacingBackPanel.BringToFront();

                indentBackPanel.Dock = DockStyle.Fill;
                indentBackPanel.BringToFront();


                linePageBreaksBackPanel.Dock = DockStyle.Fill;
                linePageBreaksBackPanel.BringToFront();

                bulletsNumberingBackPanel.Dock = DockStyle.Fill;
                bulletsNumberingBackPanel.BringToFront();
            }
            else
            {
                spacingBackPanel.Visible = false;
                indentBackPanel.Visible = false;
                linePageBreaksBackPanel.Visible = false;
                bulletsNumberingBackPanel.Visible = false;
            }

            this.parentDialog = parentDialog;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Browsable(false) keeps the property out of the designer's Properties grid. It has only a
        /// getter, so the index can change only inside this class.
        /// </summary>
        [Browsable(false)]
        public int CurrentActiveTabIndex
        {
            get { return currentActiveTabIndex; }
        }
        #endregion

        #region Override Init (Called when PresenterFactory creates this dialog)
        public override void Init(HostUIContainer container)
        {
            // base.Init runs first because the next line reads base.Model to subscribe
            // Model_OnInitialize. The model must be available once the base call returns.
            base.Init(container);
            base.Model.OnInitialize += new EventHandler(Model_OnInitialize);

            module = AddinModule.CurrentInstance;

            // Only the placeholder bitmap is loaded here; no color is chosen yet.
            themeColorImage = BriraLin.WordAddIn.Properties.Resources.color_placeholder;

            // The repeat timer is only created and wired here. Nothing in Init starts it.
            buttonRepeatTimer = new KeyRepeater();
            buttonRepeatTimer.Interval = 500;
            buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);

            // The load timer gets its 500 ms interval and handler but is not started in Init.
            loadTimer = new System.Windows.Forms.Timer();
            loadTimer.Interval = 500;
            loadTimer.Tick += new EventHandler(LoadTimer_Tick);

            // PictureBoxSizeMode.Normal draws an image at the top-left corner at its own size and
            // clips whatever extends past the box. Each box starts hidden.
            spacingTabImage = new PictureBox();
            spacingTabImage.SizeMode = PictureBoxSizeMode.Normal;
            spacingTabImage.Visible = false;
            spacingTab.Controls.Add(spacingTabImage);

            indentsTabImage = new PictureBox();
            indentsTabImage.SizeMode = PictureBoxSizeMode.Normal;
            indentsTabImage.Visible = false;
            indentsTab.Controls.Add(indentsTabImage);

            linePageBreaksTabImage = new PictureBox();
            linePageBreaksTabImage.SizeMode = PictureBoxSizeMode.Normal;
            linePageBreaksTabImage.Visible = false;
            linePageBreaksTab.Controls.Add(linePageBreaksTabImage);

            bulletsNumberingTabImage = new PictureBox();
            bulletsNumberingTabImage.SizeMode = PictureBoxSizeMode.Normal;
            bulletsNumberingTabImage.Visible = false;
            bulletsNumberingTab.Controls.Add(bulletsNumberingTabImage);

            // A 5 ms interval asks for ticks as often as the WinForms message loop can deliver
            // them, which suits a back-color animation.
            backColorTimer = new System.Windows.Forms.Timer();
            backColorTimer.Interval = 5;
            backColorTimer.Tick += new EventHandler(BackColorTimer_Tick);

            // The indent boxes accept at most 5 characters, while the spacing and line-spacing
            // boxes below accept 6. These limits cap input length only and do not check value
            // ranges.
            textBoxLeftIndent.TextMaxLength = 5;
            textBoxRightIndent.TextMaxLength = 5;

            textBoxSpacingBefore.TextMaxLength = 6;
            textBoxSpacingAfter.TextMaxLength = 6;
            textBoxLineSpacing.TextMaxLength = 6;

            // The two flags work in opposite directions. If the UpgradeDocument command is
            // available, collapsedByDefaultEnabled becomes false; if it is not, the flag becomes
            // true. tightWrapEnabled simply follows whether the TextWrapping command is available.
            collapsedByDefaultEnabled = !AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(container, "BriraLin.Word.UpgradeDocument", null);
            tightWrapEnabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(container, "BriraLin.Word.TextWrapping", null);
        }

        #endregion
    }
}
