/*
 * Provides a Windows Forms dialog for borders, page borders and shading, acting as the view bound
 * to BordersAndShadingPresenter through the PresenterBinding attribute and exposing public events
 * that a presenter can subscribe to. The constructors build the designer layout and decide whether
 * the three back panels are laid out for editing or hidden. Init, called with the host container
 * after construction, subscribes to the model's initialize event and creates the key repeater, the
 * animation timer, three hidden tab picture boxes and four colour placeholder bitmaps. It then
 * puts images on the colour and edge buttons and sets the function keys of the three apply-to
 * selectors. Dispose stops and releases both timers once, so it also works if Init never ran and
 * they are still null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
	/// <summary>
	/// Summary description for BordersAndShadingDialog.
	/// </summary>
	///
	[PresenterBinding(typeof(BordersAndShadingPresenter))]
	internal partial class BordersAndShadingDialog :
		MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
	{
		#region Enum Declarations


		#endregion Enum Declarations

		/// <summary>
		/// Colour slots for normal, highlighted and inactive control states, panels, 3D lines,
		/// control borders and selected popup items. Neither constructor nor Init assigns them, so
		/// each starts as the default Color value.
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
		private Color popupItemSelectedBackgroundColor;
		private BriraLin.Controls.DialogPanel mainPanel;

		#region Event Declarations

		/// <summary>
		/// Lifecycle events a presenter can hook: loaded, unloaded and applying the chosen
		/// settings.
		/// </summary>
		public event System.EventHandler OnLoaded;
		public event System.EventHandler OnUnloaded;
		public event System.EventHandler OnApplySettings;

		/// <summary>
		/// Change events for paragraph borders, one per setting: preset, style, colour, width, edge
		/// state and apply-to target.
		/// </summary>
		public event BordersSettingsChanged_EventHandler OnBordersSettingsChanged;
		public event BordersStyleChanged_EventHandler OnBordersStyleChanged;
		public event BordersColorChanged_EventHandler OnBordersColorChanged;
		public event BordersWidthChanged_EventHandler OnBordersWidthChanged;
		public event BordersStateChanged_EventHandler OnBordersStateChanged;
		public event BordersApplyToChanged_EventHandler OnBordersApplyToChanged;

		/// <summary>
		/// Page border events reuse the paragraph border delegate types, except apply-to, which has
		/// its own page-specific delegate.
		/// </summary>
		public event BordersSettingsChanged_EventHandler OnPageBordersSettingsChanged;
		public event BordersStyleChanged_EventHandler OnPageBordersStyleChanged;
		public event BordersColorChanged_EventHandler OnPageBordersColorChanged;
		public event BordersWidthChanged_EventHandler OnPageBordersWidthChanged;
		public event BordersStateChanged_EventHandler OnPageBordersStateChanged;
		public event PageBordersApplyToChanged_EventHandler OnPageBordersApplyToChanged;

		/// <summary>
		/// Shading style changes reuse the borders style delegate, while colour and apply-to use
		/// shading-specific delegates.
		/// </summary>
		public event ShadingColorChanged_EventHandler OnShadingColorChanged;
		public event BordersStyleChanged_EventHandler OnShadingStyleChanged;
		public event ShadingApplyToChanged_EventHandler OnShadingApplyToChanged;

		/// <summary>
		/// Distance changes are split into separate events for paragraph borders and page borders.
		/// </summary>
		public event BordersDistanceChanged_EventHandler OnBordersDistanceChanged;
		public event PageBordersDistanceChanged_EventHandler OnPageBordersDistanceChanged;

		#endregion Event Declarations

		#region Private Members

		/// <summary>
		/// Starts null; Init does not assign it.
		/// </summary>
		private ThemeInfo theme = null;
		private bool loaded = false;                      // Form loaded properly
		private bool disposed = false;
		private bool animationEnabled = true;
		private BriraLin.WordAddIn.AddinModule module = null;
		private Form parentDialog = null;
		/// <summary>
		/// Holds -1 until a tab becomes active; it is published read-only through
		/// CurrentActiveTabIndex.
		/// </summary>
		private int currentActiveTabIndex = -1;
		private ActiveTabPages currentActiveTabPage = ActiveTabPages.Borders;
		private BriraLin.Controls.ShadowBox shadowBox3;
		private BriraLin.Controls.SharpButton EnterButton;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Created with a 5 ms interval in Init and not started there; Dispose stops and disposes
		/// it.
		/// </summary>
		private Timer backColorTimer = null;
		/// <summary>
		/// Null until a tab has been activated.
		/// </summary>
		private BriraLin.Controls.ExpandCollapsePanel prevActiveTab = null;
		private BriraLin.Controls.AdvancedFlowLayoutPanel flowPanel;
		private BriraLin.Controls.ExpandCollapsePanel pageBorderTab;
		private BriraLin.Controls.ExpandCollapsePanel bordersTab;
		private BriraLin.Controls.ExpandCollapsePanel shadingTab;

		private bool animationStarted = false;
		private BriraLin.Controls.DialogPanel pageBorderBackPanel;
		private BriraLin.Controls.DialogPanel bordersBackPanel;
		private BriraLin.Controls.DialogPanel shadingBackPanel;

		/// <summary>
		/// Created in Init as hidden children of their tab panels, one per tab.
		/// </summary>
		private PictureBox bordersTabImage = null;
		private PictureBox pageBorderTabImage = null;
		private PictureBox shadingTabImage = null;
		private BriraLin.Controls.ShadowBox ShadingESCBox;
		private BriraLin.Controls.SharpButton ShadingESCButton;
		private BriraLin.Controls.ShadowBox PageBorderESCBox;
		private BriraLin.Controls.SharpButton PageBorderESCButton;
		private BriraLin.Controls.ShadowBox PageBorderF12Box;
		private BriraLin.Controls.SharpButton PageBorderF12Button;
		private BriraLin.Controls.ShadowBox BordersF12Box;
		private BriraLin.Controls.SharpButton BordersF12Button;
		private BriraLin.Controls.DialogPanel bordersSettingsPanel;
		private BriraLin.Controls.DialogPanel bordersSettingsPanel4;
		private BriraLin.Controls.SimpleLabel bordersSettingsLabel4;
		private BriraLin.Controls.DialogPanel bordersSettingsPanel3;
		private BriraLin.Controls.SimpleLabel bordersSettingsLabel3;
		private BriraLin.Controls.DialogPanel bordersSettingsPanel2;
		private BriraLin.Controls.SimpleLabel bordersSettingsLabel2;
		private BriraLin.Controls.DialogPanel bordersSettingsPanel1;
		private BriraLin.Controls.SimpleLabel bordersSettingsLabel1;
		private BriraLin.Controls.ShadowBox F1BorderSettingsBox;
		private BriraLin.Controls.SharpButton F1BordersSettingsButton;
		private BriraLin.Controls.DialogPanel bordersStyleBasePanel;
		private BriraLin.Controls.DialogPanel bordersStylePanel;
		private BriraLin.Controls.DialogPanel bordersStylePanel1;
		private BriraLin.Controls.SimpleLabel bordersStyleLabel1;
		private BriraLin.Controls.ShadowBox F2BordersStyleBox;
		private BriraLin.Controls.SharpButton F2BordersStyleButton;
		private BriraLin.Controls.ShadowBox F5BordersTopBox;
		private BriraLin.Controls.SharpButton F5BordersTopButton;
		private BriraLin.Controls.ShadowBox F9BordersOptionsBox;
		private BriraLin.Controls.SharpButton F9BordersOptionsButton;
		private SimpleLabel shadingPreviewHeader;
		private SimpleLabel shadingPattersHeader;
		private BriraLin.Controls.DialogPanel bordersSettingsPanel5;
		private BriraLin.Controls.SimpleLabel bordersSettingsLabel5;
		private BriraLin.Controls.DialogPanel bordersWidthBasePanel;
		private BriraLin.Controls.DialogPanel bordersWidthPanel;
		private BriraLin.Controls.DialogPanel bordersWidthPanel1;
		private BriraLin.Controls.SimpleLabel bordersWidthLabel1;
		private BriraLin.Controls.ShadowBox F4BordersWidthBox;
		private BriraLin.Controls.SharpButton F4BordersWidthButton;
		private BriraLin.Controls.ShadowBox F3BordersColorBox;
		private BriraLin.Controls.SharpButton F3BordersColorButton;
		private BriraLin.Controls.ShadowBox F8BordersRightBox;
		private BriraLin.Controls.SharpButton F8BordersRightButton;
		private BriraLin.Controls.ShadowBox F7BordersLeftBox;
		private BriraLin.Controls.SharpButton F7BordersLeftButton;
		private BriraLin.Controls.ShadowBox F6BordersBottomBox;
		private BriraLin.Controls.SharpButton F6BordersBottomButton;
		private BriraLin.Controls.ShadowBox bordersPreviewBox;
		private BriraLin.Controls.DialogPanel marginsPreviewPanel;
		private BordersPreviewPanel bordersPreview;
		private Label bordersPreviewLabel;
		private BriraLin.Controls.ShadowBox F8PageBorderRightBox;
		private BriraLin.Controls.SharpButton F8PageBorderRightButton;
		private BriraLin.Controls.ShadowBox F7PageBorderLeftBox;
		private BriraLin.Controls.SharpButton F7PageBorderLeftButton;
		private BriraLin.Controls.ShadowBox F6PageBorderBottomBox;
		private BriraLin.Controls.SharpButton F6PageBorderBottomButton;
		private BriraLin.Controls.ShadowBox pageBorderPreviewBox;
		private BriraLin.Controls.DialogPanel dialogPanel1;
		private BordersPreviewPanel pageBorderPreview;
		private Label pageBorderPreviewLabel;
		private BriraLin.Controls.ShadowBox F3PageBorderColorBox;
		private BriraLin.Controls.SharpButton F3PageBorderColorButton;
		private BriraLin.Controls.DialogPanel pageBorderWidthBasePanel;
		private BriraLin.Controls.DialogPanel pageBorderWidthPanel;
		private BriraLin.Controls.DialogPanel pageBorderWidthPanel1;
		private BriraLin.Controls.SimpleLabel pageBordersWidthLabel1;
		private BriraLin.Controls.ShadowBox F4PageBorderWidthBox;
		private BriraLin.Controls.SharpButton F4PageBorderWidthButton;
		private BriraLin.Controls.ShadowBox F10PageBorderOptionsBox;
		private BriraLin.Controls.SharpButton F10PageBorderOptionsButton;
		private BriraLin.Controls.ShadowBox F5PageBorderTopBox;
		private BriraLin.Controls.SharpButton F5PageBorderTopButton;
		private BriraLin.Controls.DialogPanel pageBorderStyleBasePanel;
		private BriraLin.Controls.DialogPanel pageBorderStylePanel;
		private BriraLin.Controls.DialogPanel pageBorderStylePanel1;
		private BriraLin.Controls.SimpleLabel pageBorderStyleLabel1;
		private BriraLin.Controls.ShadowBox F2PageBorderStyleBox;
		private BriraLin.Controls.SharpButton F2PageBorderStyleButton;
		private BriraLin.Controls.DialogPanel pageBorderSettingsPanel;
		private BriraLin.Controls.DialogPanel pageBorderSettingsPanel5;
		private BriraLin.Controls.SimpleLabel pageBorderSettingsLabel5;
		private BriraLin.Controls.DialogPanel pageBorderSettingsPanel4;
		private BriraLin.Controls.SimpleLabel pageBorderSettingsLabel4;
		private BriraLin.Controls.DialogPanel pageBorderSettingsPanel3;
		private BriraLin.Controls.SimpleLabel pageBorderSettingsLabel3;
		private BriraLin.Controls.DialogPanel pageBorderSettingsPanel2;
		private BriraLin.Controls.SimpleLabel pageBorderSettingsLabel2;
		private BriraLin.Controls.DialogPanel pageBorderSettingsPanel1;
		private BriraLin.Controls.SimpleLabel pageBorderSettingsLabel1;
		private BriraLin.Controls.ShadowBox F1PageBorderBox;
		private BriraLin.Controls.SharpButton F1PageBorderSettingsButton;
		private BriraLin.Controls.ShadowBox shadingPreviewBox;
		private BriraLin.Controls.DialogPanel shadingPreviewPanel;
		private BordersPreviewPanel shadingPreview;
		private BriraLin.Controls.ShadowBox F1ShadingFillColorBox;
		private BriraLin.Controls.SharpButton F1ShadingFillColorButton;
		private BriraLin.Controls.ShadowBox F3ShadingColorBox;
		private BriraLin.Controls.SharpButton F3ShadingColorButton;
		private BriraLin.Controls.DialogPanel shadingStyleBasePanel;
		private BriraLin.Controls.DialogPanel shadingStylePanel;
		private BriraLin.Controls.DialogPanel shadingStylePanel1;
		private BriraLin.Controls.SimpleLabel shadingStyleLabel1;
		private BriraLin.Controls.ShadowBox F2ShadingStyleBox;
		private BriraLin.Controls.SharpButton F2ShadingStyleButton;
		private BriraLin.Controls.OptionSelectorTopControl F11BordersApplyToOptions;
		private BriraLin.Controls.OptionSelectorTopControl F9PageBorderApplyToOptions;
		private BriraLin.Controls.OptionSelectorTopControl F4ShadingApplyToOptions;
		/// <summary>
		/// Both start null; nothing in the constructors or Init creates them.
		/// </summary>
		private Bitmap inactiveAnimationImage = null;
		private Bitmap activeAnimationImage = null;
		private bool lockControlsUpdate = false;

		/// <summary>
		/// Created in Init and released in Dispose, which checks it for null first.
		/// </summary>
		private KeyRepeater buttonRepeatTimer = null;
		private BriraLin.Controls.ShadowBox F10BordersVertBox;
		private BriraLin.Controls.SharpButton F10BordersVertButton;
		private BriraLin.Controls.ShadowBox F9BordersHorBox;
		private BriraLin.Controls.SharpButton F9BordersHorButton;
		/// <summary>
		/// Master colour swatches made in Init. The buttons receive clones, so each button's Image
		/// is a separate bitmap from the stored one.
		/// </summary>
		private Bitmap bordersColorImage = null;
		private Bitmap pageBorderColorImage = null;
		private Bitmap shadingFillColorImage = null;
		private Bitmap shadingColorImage = null;

		/// <summary>
		/// Each tab's remembered section starts as the tab's own top-level page.
		/// </summary>
		private ActiveTabPages lastBordersTabSection = ActiveTabPages.Borders;
		private ActiveTabPages lastPageBorderTabSection = ActiveTabPages.PageBorder;
		private ActiveTabPages lastShadingTabSection = ActiveTabPages.Shading;

		private ColorDialog bordersColorDlg = null;
		private Font defaultFont = null;
		private Font selectedItemDefaultFont = null;
		/// <summary>
		/// Every border and page border colour starts black. The fill colour below starts white and
		/// the pattern colour black.
		/// </summary>
		private Color currentAllBordersColor = Color.Black;
		private Color currentLeftBordersColor = Color.Black;
		private Color currentTopBordersColor = Color.Black;
		private Color currentRightBordersColor = Color.Black;
		private Color currentBottomBordersColor = Color.Black;
		private Color currentHorBordersColor = Color.Black;
		private Color currentVertBordersColor = Color.Black;
		private Color currentAllPageBordersColor = Color.Black;
		private Color currentLeftPageBordersColor = Color.Black;
		private Color currentTopPageBordersColor = Color.Black;
		private Color currentRightPageBordersColor = Color.Black;
		private Color currentBottomPageBordersColor = Color.Black;

		private Color currentFillColor = Color.White;
		private Color currentPatternColor = Color.Black;

		/// <summary>
		/// Marked volatile so every read sees the latest value written by any thread rather than a
		/// cached copy; it starts as IntPtr.Zero.
		/// </summary>
		private volatile IntPtr dialogHandle = System.IntPtr.Zero;
		private bool fkeyTriggered = false;

		///Required designer variable.
		private System.ComponentModel.IContainer components = null;

		#endregion Private Members

		/// <summary>
		/// Parameterless constructor, which leaves parentDialog null. InitializeComponent must run
		/// first because it creates the three back panels used next.
		/// </summary>
		public BordersAndShadingDialog()
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// In design mode the three panels are docked to fill and brought to the front in turn,
			// so the shading panel ends on top. At run time all three start hidden instead.
			if (DesignMode) {
				pageBorderBackPanel.Dock = DockStyle.Fill;
				pageBorderBackPanel.BringToFront();
				bordersBackPanel.Dock = DockStyle.Fill;
				bordersBackPanel.BringToFront();
				shadingBackPanel.Dock = DockStyle.Fill;
				shadingBackPanel.BringToFront();
			}
			else {
				pageBorderBackPanel.Visible = false;
				bordersBackPanel.Visible = false;
				shadingBackPanel.Visible = false;
			}
		}

		/// <summary>
		/// Same setup as the parameterless constructor, but it also keeps the given parent form; a
		/// null argument leaves the field null.
		/// </summary>
		public BordersAndShadingDialog(Form parentDialog)
		{
			InitializeComponent();

			if (DesignMode) {
				pageBorderBackPanel.Dock = DockStyle.Fill;
				pageBorderBackPanel.BringToFront();
				bordersBackPanel.Dock = DockStyle.Fill;
				bordersBackPanel.BringToFront();
				shadingBackPanel.Dock = DockStyle.Fill;
				shadingBackPanel.BringToFront();
			}
			else {
				pageBorderBackPanel.Visible = false;
				bordersBackPanel.Visible = false;
				shadingBackPanel.Visible = false;
			}

			this.parentDialog = parentDialog;
		}

		/// <summary>
		/// The disposed flag makes the cleanup run only on the first call with disposing true, so
		/// repeated calls are harmless. base.Dispose still runs on every call, including when
		/// disposing is false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing) {
				if(!this.disposed) {
					this.disposed = true;

					// Each timer is stopped before it is disposed and then nulled, so no tick or
					// repeat handler fires afterwards and a later check finds nothing to release.
					if(backColorTimer != null) {
						backColorTimer.Stop();
						backColorTimer.Dispose();
						backColorTimer = null;
					}

					if(buttonRepeatTimer != null) {
						buttonRepeatTimer.Stop();
						buttonRepeatTimer.Dispose();
						buttonRepeatTimer = null;
					}

					// Releases whatever the designer added to the components container, if it was
					// created.
					if(components != null)
						components.Dispose();

				}
			}

			base.Dispose(disposing);
		}

		#region Public Properties
		
		/// <summary>
		/// Hidden from the property browser. It returns -1 until a tab index has been stored.
		/// </summary>
		[Browsable(false)]
		public int CurrentActiveTabIndex
		{
			get { return this.currentActiveTabIndex; }
		}

		#endregion Public Properties

		#region MyFormBase Interface Members

		/// <summary>
		/// base.Init runs first so the base form is set up with the container before Model is used.
		/// Model_OnInitialize is subscribed here, so it only runs for models initialized after this
		/// point.
		/// </summary>
		public override void Init(HostUIContainer container)
		{
			base.Init(container);

			Model.OnInitialize += Model_OnInitialize;
			// Holds the add-in module instance that is current when Init runs.
			module = BriraLin.WordAddIn.AddinModule.CurrentInstance;

			// The repeater gets an interval of 500 and reports each repeat to
			// ButtonRepeatTimer_OnRepeat; it is not started here.
			buttonRepeatTimer = new KeyRepeater();
			buttonRepeatTimer.Interval = 500;
			buttonRepeatTimer.OnRepeat += ButtonRepeatTimer_OnRepeat;

			// Each tab picture box uses Normal size mode, so its image is drawn unscaled from the
			// top-left corner. It starts hidden and is parented to its tab panel, which shows it
			// only when it is made visible.
			pageBorderTabImage = new PictureBox();
			pageBorderTabImage.SizeMode = PictureBoxSizeMode.Normal;
			pageBorderTabImage.Visible = false;

			pageBorderTab.Controls.Add(pageBorderTabImage);

			bordersTabImage = new PictureBox();
			bordersTabImage.SizeMode = PictureBoxSizeMode.Normal;
			bordersTabImage.Visible = false;

			bordersTab.Controls.Add(bordersTabImage);

			shadingTabImage = new PictureBox();
			shadingTabImage.SizeMode = PictureBoxSizeMode.Normal;
			shadingTabImage.Visible = false;

			shadingTab.Controls.Add(shadingTabImage);

			// The Tick handler is wired but the timer stays stopped until something starts it.
			backColorTimer = new Timer();
			backColorTimer.Interval = 5;
			backColorTimer.Tick += BackColorTimer_Tick;

			// Four separate placeholder bitmaps are made, one per colour button, so each swatch
			// can change on its own.
			bordersColorImage = CreateColorPlaceholder();
			pageBorderColorImage = CreateColorPlaceholder();
			shadingFillColorImage = CreateColorPlaceholder();
			shadingColorImage = CreateColorPlaceholder();

			// The button gets a clone, keeping bordersColorImage as an independent master. The
			// edge buttons get top, bottom, left and right images through SetImageScaledToDpi.
			F3BordersColorButton.Image = (Image) bordersColorImage.Clone();
			F5BordersTopButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_top);
			F6BordersBottomButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_bottom);
			F7BordersLeftButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_left);
			F8BordersRightButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_right);

			// The page border buttons reuse the same edge image resources as the paragraph border
			// buttons.
			F3PageBorderColorButton.Image = (Image) pageBorderColorImage.Clone();
			F5PageBorderTopButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_top);
			F6PageBorderBottomButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_bottom);
			F7PageBorderLeftButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_left);
			F8PageBorderRightButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_right);

			// Only the paragraph borders tab gets horizontal and vertical inner edge buttons.
			F9BordersHorButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_hor);
			F10BordersVertButton.SetImageScaledToDpi(BriraLin.WordAddIn.Properties.Resources.border_vert);

			// Both shading buttons get clones of their own placeholders, matching the border
			// colour buttons.
			F1ShadingFillColorButton.Image = (Image) shadingFillColorImage.Clone();
			F3ShadingColorButton.Image = (Image) shadingColorImage.Clone();
			// All four colour buttons get the same image size, a 50 by 22 base converted through
			// HostUIContainer.ScaleToDpi, so the swatches match each other at any scaling.
			foreach(SharpButton btn in new SharpButton[] { F3BordersColorButton, F3PageBorderColorButton,
				F1ShadingFillColorButton, F3ShadingColorButton }) {
				btn.ImageSize = new Size(HostUIContainer.ScaleToDpi(50), HostUIContainer.ScaleToDpi(22));
			}

			// Each apply-to selector is initialized with this dialog and a null second argument.
			// Its FunctionKey and the key named at the start of FunctionKeyText are set together,
			// so a change to one needs the matching change to the other.
			F11BordersApplyToOptions.Init(this, null);
			F11BordersApplyToOptions.FunctionKey = Keys.F11;
			F11BordersApplyToOptions.FunctionKeyText = "F11 Apply to:";

			// The page border selector is bound to F9 with matching label text.
			F9PageBorderApplyToOptions.Init(this, null);
			F9PageBorderApplyToOptions.FunctionKey = Keys.F9;
			F9PageBorderApplyToOptions.FunctionKeyText = "F9 Apply to:";

			// The shading selector is bound to F4 with matching label text.
			F4ShadingApplyToOptions.Init(this, null);
			F4ShadingApplyToOptions.FunctionKey = Keys.F4;
			F4ShadingApplyToOptions.FunctionKeyText = "F4 Apply to:";
		}

		#endregion MyFormBase Interface Members
	}
}
