/*
 * The Word print preview and print dialog form, bound by attribute to PrintPreviewPresenter and
 * exposing IPrintPreviewView over a PrintPreviewModel. The constructor builds the child controls,
 * and Init then wires them to the form, so Init must run after construction. Init creates two
 * timers and the magnifier cursor, sets input limits and subscribes to mouse wheel events. Dispose
 * raises ViewFinalize first and then releases everything Init and the model hold, including the
 * page image descriptors in Model.PagesList.
 */
using ObroVik.MSO;
using BriraLin.AppContainer;
using BriraLin.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    using Controls;
    /// <summary>
    /// Переопределяем диалог предварительного просмотра и печати в Word
    /// </summary>
    [PresenterBinding(typeof(PrintPreviewPresenter))]
    internal partial class PrintPreviewDialog : MyFormBase<PrintPreviewModel>, IPrintPreviewView
    {
        /// <summary>
        /// Child controls created by InitializeComponent. They are null until the constructor has
        /// run, and Init dereferences several of them.
        /// </summary>
        private DialogPanel dialogPanelLeft;
        private DialogPanel dialogPanelPreview;
        private ShadowBox shadowBoxF5;
        private DropdownButton ddButtonF5;
        private ShadowBox shadowBoxF4;
        private DropdownButton ddButtonF4;
        private ShadowBox shadowBoxF3;
        private DropdownButton ddButtonF3;
        private ShadowBox F12ButtonLBox;
        private SharpButton F12ButtonL;
        private ShadowBox shadowBox3;
        private SharpButton EnterButton;
        private ScrollBarEx ScrollBarExHor;
        private Panel panel1;
        private ScrollBarEx ScrollBarExVert;
        private DialogPanel docViewPanel;
        private DocPagesViewer docPagesViewer;
        private ShadowBox zoomToPagePanel;
        private WideButton ZoomToPageButton;
        private ShadowBox ESCButtonRBox;
        private SharpButton ESCButtonR;
        private ShadowBox F2RShadowBox;
        private SharpButton F2ButtonR;
        private ShadowBox F1RShadowBox;
        private SharpButton F1ButtonR;
        private Label labelSettings;
        private Label labelPrinter;
        private SimpleLabel labelOfPages;
        private TextBoxEx textBoxPages;
        private TextBoxEx textBoxScale;
        private ShadowBox shadowBox2;
        private SharpButton F4ButtonR;
        private ShadowBox F3RShadowBox;
        private SharpButton F3ButtonR;
        private TrackBarEx scaleTrackBar;
        private Label labelZoom;
        private WideCheckBox ShowRulerButton;
        private ShadowBox shadowBox5;
        private WideCheckBox MagnifierButton;
        private ShadowBox shadowBox4;
        private ShadowBox F7ShadowBoxL;
        private SharpButton F7ButtonL;
        private DialogPanel zoomLevelsPanel;
        private DialogPanel zoomLevel1Panel;
        private DialogPanel zoomLevel4Panel;
        private DialogPanel zoomLevel3Panel;
        private DialogPanel zoomLevel2Panel;
        private SimpleLabel zoomLevel4Label;
        private SimpleLabel zoomLevel3Label;
        private SimpleLabel zoomLevel2Label;
        private SimpleLabel zoomLevel1Label;
        private DialogPanel zoomLevel5Panel;
        private SimpleLabel zoomLevel5Label;
        private ShadowBox shadowBox9;
        private WideButton PgDnButton;
        private ShadowBox shadowBox8;
        private WideButton PgUpButton;
        private ShadowBox shadowBox7;
        private WideButton ShrinkButton;
        private Label labelPageNumber;
        private ShadowBox shadowBox1;
        private WideButton PrintPreviewButton;
        private ShadowBox shadowBox6;
        private WideButton OptionsButton;
        private ShadowBox shadowBox10;
        private WideButton ZoomButton;


        private ThemeInfo theme = null;
        private bool loaded = false;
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
        private bool useDoubleSeparators = false;
        /// <summary>
        /// Stays null until Init creates it, which is why Dispose checks it for null before
        /// stopping it.
        /// </summary>
        private Timer backColorTimer = null;
        /// <summary>
        /// Like backColorTimer, this is created in Init and released in Dispose.
        /// </summary>
        private KeyRepeater buttonRepeatTimer = null;
        private ActiveSides activeSide = ActiveSides.None;
        private object _clickedButton = null;
        /// <summary>
        /// Marked volatile so that a read on any thread sees the latest written handle rather than
        /// a cached value.
        /// </summary>
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private PrintSetup.DocumentZoomLevels currentZoomLevel = PrintSetup.DocumentZoomLevels.None;

        private bool checkButtonChecked = false;
        private string actionNameOnClose = string.Empty;
        private bool printerWasChanged = true;
        private Cursor magnifierCursor = null;
        private uint magnifierInitialPageScale = 0;
        private uint savedScale = 0;
        private int savedPageRowsCount = 0;
        private int savedPageColumnsCount = 0;
        private int savedOrientation = -1;
        private bool dirty = false; //буфер вьювера текущих страниц был обновлен
        /// <summary>
        /// Drop-down forms owned by this dialog. Each one is disposed and set to null in Dispose
        /// when it is not null.
        /// </summary>
        private DropDownForm dropdownFormMargins = null;
        private DropDownForm dropdownFormPortrait = null;
        private DropDownForm dropdownFormPaperSize = null;
        /// <summary>
        /// Static, so a single value is shared by every instance of the dialog rather than kept per
        /// form.
        /// </summary>
        private static long formDrawing = 0;
        private int counter = 0;
        private int lastMultiPageRows = 0;
        private int lastMultiPageColumns = 0;
        /// <summary>
        /// Designer component container. It is disposed last among the managed resources in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private const string RegistryValueName = "PrintPreviewSettings";
        /// <summary>
        /// Конструктор
        /// </summary>
        public PrintPreviewDialog()
        {
            // Creates the child controls. Init relies on them existing, so it must be called only
            // after this constructor.
            InitializeComponent();
        }
        /// <summary>
        /// Освобождаете используемые ресурсы
        /// </summary>
        /// <param name="disposing">True - освободить управляемые ресурсы</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose. On the finalizer path,
            // control goes straight to base.Dispose.
            if (disposing)
            {
                // Raised before anything is released, so subscribers can still use the form, its
                // model and its timers while handling it.
                if (ViewFinalize != null) ViewFinalize(this, EventArgs.Empty);
                if (backColorTimer != null)
                {
                    // Stopped before disposal so that no further Tick arrives. The field is then
                    // set to null, so a repeated Dispose skips this block.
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

                if (dropdownFormMargins != null)
                {
                    dropdownFormMargins.Dispose();
                    dropdownFormMargins = null;
                }
                if (dropdownFormPortrait != null)
                {
                    dropdownFormPortrait.Dispose();
                    dropdownFormPortrait = null;
                }
                if (dropdownFormPaperSize != null)
                {
                    dropdownFormPaperSize.Dispose();
                    dropdownFormPaperSize = null;
                }
                // Releases the cursor that Init loaded from the embedded resource.
                if (magnifierCursor != null) magnifierCursor.Dispose();
                // Each page image descriptor is disposed, then the list is cleared. This leaves
                // the model with no references to disposed images.
                if (Model.PagesList != null)
                {
                    foreach (BriraLin.Common.DocPageImageDescriptor desc in Model.PagesList)
                    {
                        desc.Dispose();
                    }
                    Model.PagesList.Clear();
                }
                if (components != null) components.Dispose();
            }
            // Called on both the disposing and finalizer paths so the base form always completes
            // its own cleanup.
            base.Dispose(disposing);
        }

        public override void Init(HostUIContainer container)
        {
            // Base initialization runs first. The control setup below follows it and depends on
            // the container passed here.
            base.Init(container);
            this.MouseWheel += new MouseEventHandler(WordPrintDialog_MouseWheel);
            // Each custom button and check box is bound to this form as its owner, with null as
            // the second argument.
            this.ddButtonF5.Init(this, null);
            this.ddButtonF3.Init(this, null);
            this.ddButtonF4.Init(this, null);
            this.ddButtonF5.Init(this, null);
            PrintPreviewButton.Init(this, null);
            OptionsButton.Init(this, null);
            ZoomButton.Init(this, null);
            ZoomToPageButton.Init(this, null);
            ShowRulerButton.Init(this, null);
            MagnifierButton.Init(this, null);
            ShrinkButton.Init(this, null);
            PgUpButton.Init(this, null);
            PgDnButton.Init(this, null);
            
            // A Windows Forms timer, so Tick runs on the UI thread. A 5 ms interval asks for the
            // fastest ticks, but the real rate is limited by the system timer resolution.
            backColorTimer = new Timer();
            backColorTimer.Interval = 5;
            backColorTimer.Tick += new System.EventHandler(this.BackColorTimer_Tick);
            // A KeyRepeater with an interval of 500 whose OnRepeat event is handled by
            // ButtonRepeatTimer_OnRepeat.
            buttonRepeatTimer = new KeyRepeater();
            buttonRepeatTimer.Interval = 500;
            buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);
            // A limit of three characters caps the typed page and scale values at three digits,
            // for example 999 at most.
            textBoxPages.TextMaxLength = 3;
            textBoxScale.TextMaxLength = 3;
            // The stream wraps the embedded Magnifier resource bytes. The Cursor is constructed
            // while the stream is open, and the using block disposes the stream afterwards.
            using(System.IO.MemoryStream ms = new System.IO.MemoryStream(BriraLin.WordAddIn.Properties.Resources.Magnifier))
                magnifierCursor = new Cursor(ms);
        }

    }
}
