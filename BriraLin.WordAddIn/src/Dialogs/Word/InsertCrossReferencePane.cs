/*
 * Runs a Word task pane for inserting cross-references. The user picks a reference type with F1,
 * an insert format with F2, toggles options with F3 to F5, moves through the item list with F6 and
 * F7, reloads with F8 and inserts with F9. Each choice is written straight into the bound model,
 * and the view raises events at init, load, show, apply and close for outside code to handle.
 * Loading runs in a fixed order: Load starts a 200 ms timer, its tick raises OnInitModel and
 * starts a background operation that raises OnLoaded, and OnAsyncOperationComplete then rebuilds
 * the format options and item list on the UI thread. Reference-type changes are debounced through
 * one DelayTimer whose source carries a packed index, while a second DelayTimer repeats F6 and F7
 * while a key or mouse button is held. Shortcuts highlight a button on key-down and act on key-up,
 * and a close during a background run waits until that run completes.
 */
using ObroVik.WD;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.WordAddIn;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// The attribute binds this view to InsertCrossReferencePresenter. Inside this class, the view
    /// only raises its events and writes model properties; it never calls the presenter directly.
    /// </summary>
    [PresenterBinding(typeof(InsertCrossReferencePresenter))]
    internal class InsertCrossReferencePane : WordTaskPaneBase<InsertCrossReferenceModel>, IInsertCrossReferenceView
    {
        /// <summary>
        /// Message numbers that WndProc compares against m.Msg. This one and the key-up one below
        /// are answered with a result of 1 and never reach base.WndProc.
        /// </summary>
        private const int WM_BASE_SHORTCUT_KEYS_CHECK_KEY = 21126;
        private const int WM_BASE_SHORTCUT_KEYS_CHECK_KEY_UP = 21131;
        /// <summary>
        /// When this message arrives, WndProc re-posts it to the item list and then also passes it
        /// on to the base handler.
        /// </summary>
        private const int WM_BASE_SIMULATE_MOUSEWHEEL_AT_PREVIEW_ONLY = 21125;

        /// <summary>
        /// These colour fields start as default Color values and are filled only by ApplyTheme.
        /// InitializeButton copies them into buttons, so ApplyTheme must run before any button is
        /// initialized, or the buttons get empty colours.
        /// </summary>
        Color controlHighlightedBackColorStart, controlHighlightedBackColorEnd, controlHighlightedForeColor;
        Color controlBackColorStart, controlBackColorEnd, controlForeColor;
        Color controlInactiveBackColorStart, controlInactiveBackColorEnd, controlInactiveForeColor;
        Color activePanelColor, inactivePanelColor;
        Color line3DStartColor, line3DEndColor, line3DInactiveStartColor, line3DInactiveEndColor;
        Color controlBorderOuterColor, controlBorderInnerColor;
        Color popupItemSelectedBackgroundColor;
        /// <summary>
        /// Stays null until ApplyTheme runs. OnDialogOpen, SelectRefTypes, UpdateNumberedItems and
        /// the F6, F7 and F8 paths all read theme.Font, so they throw if they are reached before a
        /// theme is applied.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// This field hides the base member of the same name. It is set in the Load handler and
        /// tells ADXBeforeTaskPaneShow that loadTimer exists and can be restarted.
        /// </summary>
        private new bool loaded = false;
        /// <summary>
        /// Set on the first ADXBeforeTaskPaneShow, so that only the first show takes the hidden
        /// branch.
        /// </summary>
        private bool paneCreated = false;
        private bool useDoubleSeparators = false;
        /// <summary>
        /// Only the constructor that takes a form sets this field; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private System.Windows.Forms.Form parentDialog = null;
        /// <summary>
        /// Becomes true when any of the three option check boxes changes and is only read through
        /// Dirty. Changes to the separator text do not set it.
        /// </summary>
        private bool dirty = false;
        /// <summary>
        /// Keyed by reference-type index 0 to 7. Each value is the list of insert formats that
        /// SelectRefTypes loads into insertRefs for that type. Init fills it once, and the lists
        /// are not changed afterwards.
        /// </summary>
        private System.Collections.Generic.SortedList<int, List<string>> insertRefsCollection = new System.Collections.Generic.SortedList<int, List<string>>();
        /// <summary>
        /// Cleared on every left or right mouse-button up in ProcessMouseMessage, and exposed
        /// through the MouseStillPressed override.
        /// </summary>
        private bool mouseStillPressed = false;
        /// <summary>
        /// Set by ApplyTheme to the theme font one point larger. The buttons and list items build
        /// their own fonts of the same size instead of reading this field.
        /// </summary>
        private Font defaultFont = null;
        private System.ComponentModel.IContainer components = null;

        private DialogPanel dialogPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label numberedItemLabel;
        private ShadowBox F8InsertBox;
        private SharpButton F9InsertButton;
        private ShadowBox F3InsertHyperlinkBox;
        private SharpButton F3InsertHyperlinkButton;
        private CheckBoxEx insertHyperlinkCheck;
        private OptionSelectorTopControl refTypes;
        private BriraLin.Controls.ListBox numberedItemsList;
        private ShadowBox F4IncludeAboveBelowBox;
        private SharpButton F4IncludeAboveBelowButton;
        private CheckBoxEx includeAboveBelowCheck;
        private ShadowBox F5SeparateNumbersBox;
        private SharpButton F5SeparateNumbersButton;
        private CheckBoxEx separateNumbersCheck;
        private OptionSelectorTopControl insertRefs;
        private BriraLin.Controls.TextBoxEx separateNumbersrText;
        private ShadowBox F7DownBox;
        private SharpButton F7NextButton;
        private ShadowBox F6UpBox;
        private SharpButton F6PreviousButton;
        private ShadowBox F8RefreshBox;
        private SharpButton F8RefreshButton;
        private DialogPanel numberedItemsPanel;

        /// <summary>
        /// Hooks SizeChanged first and then calls the handler once by hand, so the list width is
        /// fitted to the F6 column before any resize event happens.
        /// </summary>
        public InsertCrossReferencePane()
        {
            InitializeComponent();
            this.numberedItemsPanel.SizeChanged += new EventHandler(this.numberedItemsPanel_SizeChanged);
            this.numberedItemsPanel_SizeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Does the same setup as the parameterless constructor, then keeps the given form.
        /// </summary>
        public InsertCrossReferencePane(System.Windows.Forms.Form parentDialog) 
        {
            InitializeComponent();
            this.numberedItemsPanel.SizeChanged += new EventHandler(this.numberedItemsPanel_SizeChanged);
            this.numberedItemsPanel_SizeChanged(this, EventArgs.Empty);

            this.parentDialog = parentDialog;
        }

        protected override void Dispose(bool disposing)
        {
            // The timers are created in Init and not kept in components, so each is stopped and
            // disposed here by hand.
            if (disposing)
            {
                // The null checks cover a pane that is disposed before Init has created the
                // timers. Setting each field to null afterwards makes a second Dispose call skip
                // them.
                if(selectionTimer != null)
                {
                    selectionTimer.Stop();
                    selectionTimer.Dispose();
                    selectionTimer = null;
                }
                if (threadTimer != null)
                {
                    threadTimer.Stop();
                    threadTimer.Dispose();
                    threadTimer = null;
                }
                if (buttonRepeatTimer != null)
                {
                    buttonRepeatTimer.Stop();
                    buttonRepeatTimer.Dispose();
                    buttonRepeatTimer = null;
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Read-only for callers. Browsable(false) keeps it out of the designer property grid.
        /// </summary>
        [Browsable(false)]
        public bool Dirty
        {
            get { return dirty; }
        }

        /// <summary>
        /// Overrides the base flag. The setter lets other code mark a press in progress, and
        /// ProcessMouseMessage clears the flag on button-up.
        /// </summary>
        [Browsable(false)]
        public override bool MouseStillPressed
        {
            get { return mouseStillPressed; }
            set
            {
                mouseStillPressed = value;
            }
        }

        /// <summary>
        /// OnInitModel and OnLoaded come from LoadTimer_Tick, and OnLoaded is raised inside the
        /// delegate given to RunAsyncOperation, not directly in the tick. OnViewShown follows each
        /// task-pane show, OnApply comes from F9, and OnUnloaded from OnDialogClosed.
        /// </summary>
        public event EventHandler OnLoaded;
        public event EventHandler OnInitModel;
        public event EventHandler OnUnloaded;
        public event System.EventHandler OnApply;
        public event EventHandler OnViewShown;
        /// <summary>
        /// Created once by the Load handler and restarted on later shows by ADXBeforeTaskPaneShow.
        /// It stops itself on its first tick, so each start gives exactly one tick.
        /// </summary>
        private System.Windows.Forms.Timer loadTimer = null;
        /// <summary>
        /// Returned by CanSelectionHover. Nothing here changes it, so hover selection stays on.
        /// </summary>
        private bool enableSelectionHover = true;
        private DelayTimer selectionTimer = null;
        private DelayTimer threadTimer = null;
        private int prevSelectedIndex = -1;
        /// <summary>
        /// Drives the repeat of F6 and F7 while a key or mouse button is held. Its interval
        /// switches between 500 and 50 ms during a hold and is set back to 500 on key-up or
        /// mouse-up.
        /// </summary>
        private DelayTimer buttonRepeatTimer = null;

        /// <summary>
        /// Creates the three DelayTimers, sets up both option selectors and fills
        /// insertRefsCollection. Every key, click and selection handler uses these timers or this
        /// map, so Init must run before any of them.
        /// </summary>
        public override void Init(AppContainer.HostUIContainer container)
        {
            base.Init(container);
            
            selectionTimer = new DelayTimer();
            // The reference type is acted on only after 500 ms without a further change, because
            // refTypes_OnSelectedItemChanged restarts this timer on each change.
            selectionTimer.Interval = 500;
            selectionTimer.OnRepeat += SelectionTimer_Tick;

            threadTimer = new DelayTimer();
            // Ticks 200 ms after a StartRepeat call.
            threadTimer.Interval = 200;
            threadTimer.OnRepeat += ThreadTimer_Tick;

            buttonRepeatTimer = new DelayTimer();
            // The first repeat comes 500 ms after the press. ButtonRepeatTimer_OnRepeat then
            // shortens the interval to 50 ms for the rest of the hold.
            buttonRepeatTimer.Interval = 500;
            buttonRepeatTimer.OnRepeat += ButtonRepeatTimer_OnRepeat;

            this.refTypes.Init(this, null);
            // The order defines the indexes used across this class: 0 = numbered item through 7 =
            // table. It must stay in step with the keys of insertRefsCollection and the switch in
            // SelectRefTypes.
            this.refTypes.AddOptions(new string[] { "Numbered item", 
                                                            "Heading",
                                                            "Bookmark",
                                                            "Footnote",
                                                            "Endnote",
                                                            "Equation",
                                                            "Figure",
                                                            "Table"} );
            // The switch in ProcessKeyDown has no case for F1 or F2. These keys act only through
            // the two selectors, which see every key before that switch does.
            this.refTypes.FunctionKey = Keys.F1;
            this.refTypes.FunctionKeyText = "F1 Reference type:";

            this.insertRefs.Init(this, null);
            // These starting options are the same as the list for key 0, numbered item.
            // SelectRefTypes clears and reloads them on the first completed load anyway.
            this.insertRefs.AddOptions(new string[] { "Page number",
                                                             "Paragraph number",
                                                             "Paragraph number (no context)",
                                                             "Paragraph number (full context)",
                                                             "Paragraph text",
                                                             "Above/below",} );
            this.insertRefs.FunctionKey = Keys.F2;
            this.insertRefs.FunctionKeyText = "F2 Insert reference:";

            // The keys match the refTypes option order, and each list is the insertRefs option set
            // for that type. Indexes inside these lists are the insertToIndex values that
            // SelectRefTypes tests, so reordering any list means changing those tests too.
            this.insertRefsCollection.Add(0, new List<string>(new string[] { "Page number",
                                                                                        "Paragraph number",
                                                                                        "Paragraph number (no context)",
                                                                                        "Paragraph number (full context)",
                                                                                        "Paragraph text",
                                                                                        "Above/below" }));

            this.insertRefsCollection.Add(1, new List<string>(new string[] { "Heading text",
                                                                                        "Page number",
                                                                                        "Heading number",
                                                                                        "Heading number (no context)",
                                                                                        "Heading number (full context)",
                                                                                        "Above/below" }));
            this.insertRefsCollection.Add(2, new List<string>(new string[] { "Bookmark text",
                                                                                        "Page number",
                                                                                        "Paragraph number",
                                                                                        "Paragraph number (no context)",
                                                                                        "Paragraph number (full context)",
                                                                                        "Above/below" }));
            // Footnote and endnote have only four formats. A type change always restarts the
            // format at 0 through the packed timer source, so an index of 4 or 5 from a six-entry
            // list is never carried over to these lists.
            this.insertRefsCollection.Add(3, new List<string>(new string[] { "Footnote number",
                                                                                        "Page number",
                                                                                        "Above/Below",
                                                                                        "Footnote number (formatted)" }));
            this.insertRefsCollection.Add(4, new List<string>(new string[] { "Endnote number",
                                                                                        "Page number",
                                                                                        "Above/below",
                                                                                        "Endnote number (formatted)" }));
            // Equation, figure and table use the same five formats, which is why SelectRefTypes
            // handles cases 5 to 7 together. In these lists, index 3 is the page number.
            this.insertRefsCollection.Add(5, new List<string>(new string[] { "Entire caption",
                                                                                        "Only label and number",
                                                                                        "Only caption text",
                                                                                        "Page number",
                                                                                        "Above/below" }));
            this.insertRefsCollection.Add(6, new List<string>(new string[] { "Entire caption",
                                                                                        "Only label and number",
                                                                                        "Only caption text",
                                                                                        "Page number",
                                                                                        "Above/below" }));
            this.insertRefsCollection.Add(7, new List<string>(new string[] { "Entire caption",
                                                                                        "Only label and number",
                                                                                        "Only caption text",
                                                                                        "Page number",
                                                                                        "Above/below" }));  
        }

        /// <summary>
        /// Stores the theme and its colours in fields, then themes the child controls. The
        /// InitializeButton calls come last because they copy the colour fields set above them. F9
        /// is set up disabled, while the option buttons start enabled until SelectRefTypes narrows
        /// them.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;
            this.useDoubleSeparators = theme.DoubleSizeSeparators;

            Color numberedItemsTextColor = theme.GetColorOf(ThemePartNames.TextBoxGroupedTextForeColor);

            activePanelColor = theme.GetColorOf(ThemePartNames.PanelFormActiveColor);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.PanelFormInactiveColor);
            // A fixed background colour is set here whatever the theme. It is the same value the
            // designer assigns.
            dialogPanel.BackColor = Color.FromArgb(255, 255, 203);

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightedBackColorStart);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightedBackColorEnd);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.ControlHighlightedForeColor);

            controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackColorStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackColorEnd);
            controlForeColor = theme.GetColorOf(ThemePartNames.ControlForeColor);

            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackColorStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackColorEnd);
            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.ControlInactiveForeColor);

            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.ControlBorderOuterColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlBorderInnerColor);

            line3DStartColor = theme.GetColorOf(ThemePartNames.Lines3DStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Lines3DEndColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Lines3DInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Lines3DInactiveEndColor);

            popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.PopupItemSelectedBackGroundColor);

            // The theme size plus one is used for every button and list-item font in this class,
            // while the item label uses plus two. Each call builds new Font objects.
            defaultFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            this.refTypes.ApplyTheme(this.theme);
            this.insertRefs.ApplyTheme(this.theme);
            numberedItemsList.BackColor = System.Drawing.Color.White;
            // The item list is initialized here and not in Init, so its Init runs again each time
            // a theme is applied.
            numberedItemsList.Init(this.UIContainer);
            numberedItemsList.ApplyTheme(theme);
            numberedItemsList.MainPanel.BackColor = System.Drawing.Color.White;
            this.numberedItemLabel.Font = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.separateNumbersrText.ForeColor = numberedItemsTextColor;
            this.separateNumbersrText.Font = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.separateNumbersrText.TextFont = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.separateNumbersrText.TextBackColor = numberedItemsTextColor;
            this.separateNumbersrText.TextForeColor = Color.White;
            // The boolean argument is the enabled state. F3 to F8 start enabled here, and
            // SelectRefTypes later disables the options that the current type and format do not
            // allow.
            this.InitializeButton(this.F3InsertHyperlinkButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            this.InitializeButton(this.F5SeparateNumbersButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            this.InitializeButton(this.F4IncludeAboveBelowButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            this.InitializeButton(this.F5SeparateNumbersButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            this.InitializeButton(this.F6PreviousButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            this.InitializeButton(this.F7NextButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            this.InitializeButton(this.F8RefreshButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            this.InitializeButton(this.F9InsertButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
        }

        /// <summary>
        /// Applies theme colors for the enabled or inactive look and sets Enabled. The theme colors
        /// must be loaded first by ApplyTheme. emulateDisabled is not read.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled, bool emulateDisabled = false)
        {
            // Setting button colors
            if (font != null)
            {
                // A null font leaves the button's current font unchanged.
                button.Font = font;
            }
            button.ForeColor = this.controlForeColor;
            button.BorderColor = this.controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.FocusDots;
            // The hover and click fills take the highlighted pair in both states. Only the resting
            // fill and the left 3D edge change between the enabled and the inactive look.
            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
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
            // Enabled is set after the colours, and UpdateDimBlends then recomputes the drawn
            // blends from the values just assigned.
            button.Enabled = enabled;
            button.UpdateDimBlends();
            // Invalidate(true) repaints the whole pane and all its children on every call.
            // SelectRefTypes calls this method up to six times per change, so each of those calls
            // triggers a full repaint.
            this.Invalidate(true);
        }

        /// <summary>
        /// Stays IntPtr.Zero until the window handle exists.
        /// </summary>
        private volatile IntPtr dialogHandle = IntPtr.Zero;

        /// <summary>
        /// The handle is cached in a volatile field so it can be read off the UI thread, where
        /// reading Handle is not allowed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.dialogHandle = this.Handle;
        }
        protected override void OnDialogOpen()
        {
            base.OnDialogOpen();
            // The handler added here is removed in OnDialogClosed with the same method, so each
            // open and close pair adds and then removes one subscription.
            if (this.UIContainer != null)
                this.UIContainer.DocumentUpdated += this.Container_DocumentUpdated;

            // Insertion starts disabled on every open, until an item is selected.
            this.InitializeButton(this.F9InsertButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
            // Only values above 0 are reset. A selector still at -1, the designer value, is left
            // alone. Setting the index may raise OnSelectedItemChanged, and outside an async run
            // that starts the reference-type debounce.
            if (this.refTypes.SelectedItemIndex > 0)
                this.refTypes.SelectedItemIndex = 0;
            if (this.insertRefs.SelectedItemIndex > 0)
                this.insertRefs.SelectedItemIndex = 0;
        }

        protected override void OnDialogClosed()
        {
            base.OnDialogClosed();
            if (this.UIContainer != null)
                this.UIContainer.DocumentUpdated -= this.Container_DocumentUpdated;
            if (this.IsAsyncBusy)
            {
                // Closing during a background run is deferred the same way as Escape.
                this.Model.ExitPending = true;
                // EndAsyncIndication("exit") makes OnAsyncOperationComplete receive "exit", and
                // that branch posts the actual close.
                this.EndAsyncIndication("exit");
            }
            // OnUnloaded is raised even when the close has only been deferred, so its listeners
            // run before the background operation ends.
            if (this.OnUnloaded != null)
                this.OnUnloaded(this, EventArgs.Empty);
            // Asks the add-in to run a ribbon command by its string name once the pane has closed.
            // The name must match a command the add-in handles.
            AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
        }

        public override bool CanSelectionHover()
        {
            // enableSelectionHover is never changed here, so this always reports true.
            return enableSelectionHover;
        }

        void Container_DocumentUpdated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Load only marks the pane as loaded and starts the one-shot loadTimer. All model work
        /// waits for the timer's tick.
        /// </summary>
        private void InsertCrossReferenceDialog_Load(object sender, EventArgs e)
        {
            AppLogger.Debug("InsertCrossReferencePane: loaded");
            this.loaded = true;
            this.loadTimer = new System.Windows.Forms.Timer();
            this.loadTimer.Interval = 200;
            this.loadTimer.Tick += this.LoadTimer_Tick;
            this.loadTimer.Start();
        }

        /// <summary>
        /// A single tick: it stops itself, gives the model the window, and loads the data in the
        /// background. The 200 ms delay lets the pane finish showing before the work starts.
        /// </summary>
        private void LoadTimer_Tick(object sender, EventArgs e)
        {
            this.loadTimer.Stop();
            // The window is given to the model before OnInitModel is raised, so handlers of that
            // event already see it.
            this.Model.Window = this.WindowObj;
            if (this.OnInitModel != null)
                this.OnInitModel(this, EventArgs.Empty);
            // Start a background thread to complete the model state
            AsyncProcessDelegate d = () =>
            {
                if (this.OnLoaded != null)
                    this.OnLoaded(this, EventArgs.Empty);
                // Keeps the busy indication up for at least one second after loading.
                Thread.Sleep(1000);
            };
            // The "firstLoad" state sends OnAsyncOperationComplete down the branch that resets to
            // type 0, format 0, and the item list for type 0.
            this.RunAsyncOperation(d, "firstLoad");
        }

        private void InsertCrossReferenceDialog_ADXBeforeTaskPaneShow(object sender, ADXBeforeTaskPaneShowEventArgs e)
        {
            // On the first show the pane is kept hidden and only marked as created. Later shows
            // rerun the load timer to reinitialize the model, but only after Load has created that
            // timer.
            if (!this.paneCreated)
            {
                this.Visible = false;
                this.paneCreated = true;
            }
            else
            {
                if (this.loaded)
                {
                    // A restart repeats the whole load, including OnInitModel and the "firstLoad"
                    // reset, so the selectors go back to the first type and format.
                    this.loadTimer.Start();
                }
            }
        }

        private void InsertCrossReferenceDialog_ADXAfterTaskPaneShow(object sender, ADXAfterTaskPaneShowEventArgs e)
        {
            // Raised after every show, whether or not loading has finished.
            if (this.OnViewShown != null)
                this.OnViewShown(this, EventArgs.Empty);
        }

        public override Rectangle GetScrollableArea(ref int vScrollPosition)
        {
            // No scrollable area is reported, and vScrollPosition is left unchanged.
            return Rectangle.Empty;
        }

        /// <summary>
        /// Offers each key to the base, then to refTypes, insertRefs and the item list, in that
        /// order. The first one that returns true ends the chain, so only keys that none of them
        /// claimed reach the switch below.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            bool result = base.ProcessKeyDown(keyData, stillPressed);
          
            if(!result)
			{
                result = this.refTypes.ProcessKeyDown(keyData, stillPressed);
            }

            if (!result)
            {
                result = this.insertRefs.ProcessKeyDown(keyData, stillPressed);
            }

            if(!result)
			{
				result = this.numberedItemsList.ProcessKeyDown(keyData, stillPressed);
			}

            if (!result)
            {
                // The first key-down of a press only highlights the button; the action runs on
                // key-up in ProcessKeyUp. F6 and F7 are the exception: they move the selection on
                // key-down and start the repeat timer.
                switch (keyData)
                {
                    case Keys.Escape:
                        if (!stillPressed)
                        {
                            // Focus leaves the separator text box before a shortcut acts, so the
                            // key is not taken as text input and the typed separator is committed
                            // first.
                            if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                                this.ActiveControl = null;
                            // While a background operation runs, closing is only requested. The
                            // pane closes when OnAsyncOperationComplete receives "exit".
                            if (this.IsAsyncBusy)
                            {
                                this.Model.ExitPending = true;
                                this.EndAsyncIndication("exit");
                            }
                            else
                            {
                                // DialogResult is set to Cancel before PostClose, so code reading
                                // the result after closing sees Cancel.
                                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                this.PostClose(false);
                            }
                        }
                        // result is set to true for auto-repeated key-downs as well, so a held
                        // shortcut key never falls through to other handlers.
                        result = true;
                        break;
                    case Keys.F3:
                        if (!stillPressed)
                        {
                            if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                                this.ActiveControl = null;
                            // The check-box toggle itself runs on key-up, through PerformClick in
                            // ProcessKeyUp.
                            this.F3InsertHyperlinkButton.Highlight(true, EventSource.shortCut);
                        }
                        result = true;
                        break;
                    case Keys.F4:
                        if (!stillPressed)
                        {
                            if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                                this.ActiveControl = null;
                            this.F4IncludeAboveBelowButton.Highlight(true, EventSource.shortCut);
                        }
                        result = true;
                        break;
                    case Keys.F5:
                        if (!stillPressed)
                        {
                            if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                                this.ActiveControl = null;
                            this.F5SeparateNumbersButton.Highlight(true, EventSource.shortCut);
                        }
                        result = true;
                        break;
                    case Keys.F6:
                        if (!stillPressed)
                        {
                            if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                                this.ActiveControl = null;
                            this.F6PreviousButton.Highlight(true, EventSource.shortCut);
                            // With nothing selected yet, the first F6/F7 press only selects item 0
                            // and enables insertion instead of moving. Holding the key then
                            // repeats the move through buttonRepeatTimer.
                            if (this.numberedItemsList.SelectedItemIndex == -1)
                            {
                                // Selecting item 0 here does not go through CommonButtonClick, so
                                // Model.SelectedItemIndex gets this value only when the key is
                                // released.
                                this.numberedItemsList.SelectedItemIndex = 0;
                                // inserttion allowed
                                this.InitializeButton(this.F9InsertButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                            }
                            else
                                this.F6PreviousButton.PerformClick();
                            // Repeat starts on key-down. ProcessKeyUp stops it and restores the
                            // 500 ms interval.
                            this.buttonRepeatTimer.StartRepeat(this.F6PreviousButton);
                        }
                        result = true;
                        break;
                    case Keys.F7:
                        if (!stillPressed)
                        {
                            if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                                this.ActiveControl = null;
                            this.F7NextButton.Highlight(true, EventSource.shortCut);
                            if (this.numberedItemsList.SelectedItemIndex == -1)
                            {
                                this.numberedItemsList.SelectedItemIndex = 0;
                                // inserttion allowed
                                this.InitializeButton(this.F9InsertButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                            }
                            else
                                this.F7NextButton.PerformClick();
                            this.buttonRepeatTimer.StartRepeat(this.F7NextButton);
                        }
                        result = true;
                        break;
                    case Keys.F8:
                        if (!stillPressed)
                        {
                            if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                                this.ActiveControl = null;
                            // The refresh only starts on key-up, after the highlight is cleared.
                            this.F8RefreshButton.Highlight(true, EventSource.shortCut);
                        }
                        result = true;
                        break;
                    case Keys.F9:
                        if (!stillPressed)
                        {
                            if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                                this.ActiveControl = null;
                            // Only the highlight is shown here. Insertion itself is requested on
                            // key-up through PerformClick.
                            this.F9InsertButton.Highlight(true, EventSource.shortCut);
                        }
                        result = true;
                        break;
                    // F10 to F12 are consumed so they do not reach the host application while the
                    // pane has focus.
                    case Keys.F10:
                    case Keys.F11:
                    case Keys.F12:
                        if (!stillPressed)
                        {
                            if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                                this.ActiveControl = null;
                        }
                        result = true;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same chain as ProcessKeyDown, but the repeat timer is stopped before the
        /// chain runs. A key claimed by the base or by a selector therefore still ends a button
        /// repeat.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
			bool result = base.ProcessKeyUp(keyData);

            // Any key-up stops the button repeat and resets it to the initial 500 ms delay. This
            // undoes the faster 50 ms rate set once repeating has begun.
            if (this.buttonRepeatTimer != null)
            {
                if (this.buttonRepeatTimer.Enabled)
                    this.buttonRepeatTimer.StopRepeat();
                this.buttonRepeatTimer.Interval = 500;
            }

            if (!result)
                result = this.refTypes.ProcessKeyUp(keyData);

            if (!result)
                result = this.insertRefs.ProcessKeyUp(keyData);

            if(!result)
				result = this.numberedItemsList.ProcessKeyUp(keyData);

            if (!result)
            {
                switch (keyData)
                {
                    // Escape is left unhandled while the separator text box has focus, so the key
                    // does not close the pane.
                    case Keys.Escape:
                        result = true;
                        // This will avoid the shortcut close the dialog when editing the separator in control
                        if (this.ActiveControl is BriraLin.Controls.SimpleTextBox)
                        {
                            result = false;
                        }
                        break;
                    // Shortcut actions fire on key-up, paired with the Highlight(true) shown on
                    // key-down. Auto-repeated key-downs with stillPressed set do nothing.
                    case Keys.F3:
                        result = true;
                        this.F3InsertHyperlinkButton.Highlight(false, EventSource.shortCut);
                        this.F3InsertHyperlinkButton.PerformClick();
                        break;
                    case Keys.F4:
                        result = true;
                        this.F4IncludeAboveBelowButton.Highlight(false, EventSource.shortCut);
                        this.F4IncludeAboveBelowButton.PerformClick();
                        break;
                    case Keys.F5:
                        result = true;
                        this.F5SeparateNumbersButton.Highlight(false, EventSource.shortCut);
                        this.F5SeparateNumbersButton.PerformClick();
                        break;
                    case Keys.F6:
                        result = true;
                        // The model is updated on key-up, not on every repeated step, so a held
                        // key syncs the selection only once at the end.
                        this.Model.SelectedItemIndex = this.numberedItemsList.SelectedItemIndex;
                        this.F6PreviousButton.Highlight(false, EventSource.shortCut);
                        break;
                    case Keys.F7:
                        result = true;
                        this.Model.SelectedItemIndex = this.numberedItemsList.SelectedItemIndex;
                        this.F7NextButton.Highlight(false, EventSource.shortCut);
                        break;
                    case Keys.F8:
                        result = true;
                        this.F8RefreshButton.Highlight(false, EventSource.shortCut);
                        this.F8RefreshButton.PerformClick();
                        break;
                    case Keys.F9:
                        result = true;
                        this.F9InsertButton.Highlight(false, EventSource.shortCut);
                        this.F9InsertButton.PerformClick();
                        break;
                    case Keys.F10:
                    case Keys.F11:
                    case Keys.F12:
                        // F10 to F12 are also swallowed on key-up, matching the key-down handling.
                        result = true;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns false, so mouse messages are never reported as handled here. Its effects
        /// are stopping the button repeat and clearing mouseStillPressed on left or right
        /// button-up.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool result = false;

            if (message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP)
            {
                // A mouse-up ends the repeat and restores the 500 ms first delay, in the same way
                // a key-up does.
                if (this.buttonRepeatTimer != null)
                {
                    this.buttonRepeatTimer.StopRepeat();
                    this.buttonRepeatTimer.Interval = 500;
                }
            }

            if (!result)
            {
                if (!base.ProcessMouseMessage(message, wParam, lParam))
                {
                    switch (message)
                    {
                        case Win32.WM_LBUTTONDOWN:
                        case Win32.WM_LBUTTONDBLCLK:
                        case Win32.WM_RBUTTONDOWN:
                        case Win32.WM_RBUTTONDBLCLK:
                            break;
                        case Win32.WM_LBUTTONUP:
                        case Win32.WM_RBUTTONUP:
                            break;
                    }
                }
                if (!result)
                {
                    // mouseStillPressed is cleared on every left or right button-up, whether or
                    // not the base handled the message, because result is still false at this
                    // point.
                    if (message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP)
                    {
                        this.mouseStillPressed = false;
                    }
                }
            }

            return result;
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Returning 1 here marks the shortcut keys as handled by this pane, without
                // passing the message to the base handler.
                case WM_BASE_SHORTCUT_KEYS_CHECK_KEY:
                    {
                        m.Result = (IntPtr)1;
                    }
                    return;
				case WM_BASE_SHORTCUT_KEYS_CHECK_KEY_UP:
					{
						m.Result = (IntPtr)1;
					}
					return;
                 // PostMessage queues the message, so the item list handles it only after this
                 // WndProc call has returned. The parameters are passed on unchanged.
                 case WM_BASE_SIMULATE_MOUSEWHEEL_AT_PREVIEW_ONLY:
                    // Send the Mouse Wheel event to a hidden control
                    if (this.numberedItemsList != null)
                        Win32.PostMessage(this.numberedItemsList.Handle, WM_BASE_SIMULATE_MOUSEWHEEL_AT_PREVIEW_ONLY, m.WParam, m.LParam);
                    // Unlike the two key-check cases, this case sets Result and then breaks, so
                    // base.WndProc still runs for this message.
                    m.Result = (IntPtr)1;
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Mouse clicks on any of the seven SharpButtons come here, and CommonButtonClick
        /// dispatches them by their Tag text.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
            this.CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Only F6 and F7 wire ButtonAreaDown, so only those two buttons repeat while the mouse
        /// button is held. The button itself becomes the timer source.
        /// </summary>
        private void SharpButtonDown(object sender, MouseEventArgs e)
        {
            this.buttonRepeatTimer.StartRepeat(sender);
        }

        /// <summary>
        /// Dispatch is by Tag string, so the Tag values set in InitializeComponent must match these
        /// case labels exactly. A sender that is not a SharpButton, or has no Tag, gets an empty
        /// tag, matches no case and does nothing.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            string tag = string.Empty;
            if (sender is SharpButton)
                tag = ((sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString());

            switch (tag)
            {
                case "F3InsertHyperlink":
                    // Toggling Checked raises the box's CheckedChanged handler, which copies the
                    // new state into the model and sets dirty.
                    this.insertHyperlinkCheck.Checked = !this.insertHyperlinkCheck.Checked;
                    break;
                case "F4IncludeAboveBelow":
                    this.includeAboveBelowCheck.Checked = !this.includeAboveBelowCheck.Checked;
                    break;
                case "F5SeparateNumbers":
                    this.separateNumbersCheck.Checked = !this.separateNumbersCheck.Checked;
                    // Focus goes to the separator box with its text selected, so typing replaces
                    // the separator right away.
                    this.separateNumbersrText.SetFocus();
                    this.separateNumbersrText.SelectAll();
                    break;
                case "ESC":
                    break;
                case "F6Previous":
                    if (this.numberedItemsList.ItemList.Count > 0)
                    {
                        // With nothing selected (-1) or the first item selected (0), F6 does
                        // nothing.
                        if (this.numberedItemsList.SelectedItemIndex > 0)
                        {
                            this.numberedItemsList.SelectPreviousItem();
                            this.Model.SelectedItemIndex = this.numberedItemsList.SelectedItemIndex;
                            if (!this.F9InsertButton.Enabled)
                                // inserttion allowed
                                this.InitializeButton(this.F9InsertButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                        }
                    }
                    break;
                case "F7Next":
                    if (this.numberedItemsList.ItemList.Count > 0)
                    {
                        // The check always passes for any valid selection. Stopping at the last
                        // item is left to SelectNextItem.
                        if (this.numberedItemsList.SelectedItemIndex <= this.numberedItemsList.ItemList.Count - 1)
                        {
                            this.numberedItemsList.SelectNextItem();
                            this.Model.SelectedItemIndex = this.numberedItemsList.SelectedItemIndex;
                            if (!this.F9InsertButton.Enabled)
                                // inserttion allowed
                                this.InitializeButton(this.F9InsertButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                        }
                    }
                    break;
                case "F8Refresh":
                    // The model refresh runs inside RunAsyncOperation. The "refresh" state makes
                    // OnAsyncOperationComplete rebuild the options and item list from the model's
                    // current type and format.
                    AsyncProcessDelegate d = () =>
                    {
                        this.Model.Refresh();
                        Thread.Sleep(1000);
                    };
                    // The list is emptied and insertion is disabled before the refresh, so an item
                    // from the old list cannot be inserted while the model reloads.
                    this.numberedItemsList.RemoveAll(true);
                    this.numberedItemsList.Update();
                    this.InitializeButton(this.F9InsertButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                    this.RunAsyncOperation(d, "refresh");
                    break;
                case "F9Insert":
                    // OnApply is only raised here. The view neither reads a result nor closes
                    // afterwards, so the pane stays open after an insert.
                    if (this.OnApply != null)
                        this.OnApply(this, EventArgs.Empty);
                    break;
            }
        }

        private void refTypes_OnSelectedItemChanged(object sender, int index)
        {
            if (!this.IsAsyncBusy)
            {
                // Restarting the timer on every change means only the last selection made within
                // 500 ms is acted on. This keeps the model from reloading while the user scrolls
                // through the types.
                if (this.selectionTimer.Enabled)
                    this.selectionTimer.StopRepeat();
                // Packs the reference-type index into the high 16 bits of the timer source;
                // SelectionTimer_Tick unpacks it with >> 16 and & 0xFFFF. The low 16 bits stay 0
                // here, so a debounced type change always restarts the insert format at index 0.
                // Example: index 5 gives 5 << 16 = 327680, which unpacks to type 5 and format 0.
                this.selectionTimer.StartRepeat(index << 16);
            }
        }

        /// <summary>
        /// A format change is applied at once without the debounce and keeps the current reference
        /// type. SelectRefTypes then writes the new format to the model.
        /// </summary>
        private void insertRefs_OnSelectedItemChanged(object sender, int index)
        {
            if (!this.IsAsyncBusy)
            {
                SelectRefTypes(this.refTypes.SelectedItemIndex, index);
            }
        }

        /// <summary>
        /// Rebuilds the insert-format options for the reference type and enables only the options
        /// valid for that type and format pair. index must be a key of insertRefsCollection, 0 to
        /// 7, or the lookup throws.
        /// </summary>
        private void SelectRefTypes(int index, int insertToIndex)
        {
            // Options are replaced, not merged, because each type has its own list length, 4 to 6
            // entries. The theme must be reapplied to the newly added option controls.
            this.insertRefs.ClearOptions();
            // ToArray gives the selector its own array, so the lists in insertRefsCollection are
            // not touched when the selector is later cleared or edited.
            this.insertRefs.AddOptions(this.insertRefsCollection[index].ToArray());
            this.insertRefs.ApplyTheme(this.theme);
            // Setting these indexes may raise OnSelectedItemChanged again. The handlers ignore it
            // only while IsAsyncBusy, so callers outside an async run can re-enter this method
            // through insertRefs_OnSelectedItemChanged.
            this.refTypes.SelectedItemIndex = index;
            this.insertRefs.SelectedItemIndex = insertToIndex;
            // Reset button states
            this.insertHyperlinkCheck.Enabled = false;
            this.includeAboveBelowCheck.Enabled = false;
            this.separateNumbersCheck.Enabled = false;
            this.separateNumbersrText.Enabled = false;

            this.InitializeButton(this.F3InsertHyperlinkButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
            this.InitializeButton(this.F4IncludeAboveBelowButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
            this.InitializeButton(this.F5SeparateNumbersButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);

            // Enable/disable controls
            switch (index)
            {
                case 0: //(case "Numbered item":
                    // Every case from 0 to 7 enables the hyperlink option, so F3 is available for
                    // all eight types; only above/below and the separator vary between them.
                    this.insertHyperlinkCheck.Enabled = true;
                    this.InitializeButton(this.F3InsertHyperlinkButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    // For numbered items, formats 0 to 3 (page number and the three
                    // paragraph-number forms) allow above/below. Format 3, the full-context
                    // number, also allows a custom separator.
                    if (insertToIndex >= 0 && insertToIndex <= 3)
                    {
                        this.includeAboveBelowCheck.Enabled = true;
                        this.InitializeButton(this.F4IncludeAboveBelowButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    }
                    // Example: a numbered item with format 3 enables F3, F4 and F5. With format 4,
                    // paragraph text, only F3 stays on.
                    if (insertToIndex == 3)
                    {
                        this.separateNumbersCheck.Enabled = true;
                        this.separateNumbersrText.Enabled = true;
                        this.InitializeButton(this.F5SeparateNumbersButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    }
                    break;
                case 1:// "Heading":
                    // Headings never get the separator option, not even at format 4, "Heading
                    // number (full context)".
                    this.insertHyperlinkCheck.Enabled = true;
                    this.InitializeButton(this.F3InsertHyperlinkButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    // Headings and bookmarks start with a text format at 0, so the number and page
                    // formats are 1 to 4, one higher than for numbered items.
                    if (insertToIndex >= 1 && insertToIndex <= 4)
                    {
                        this.includeAboveBelowCheck.Enabled = true;
                        this.InitializeButton(this.F4IncludeAboveBelowButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    }
                    break;
                case 2: // Bookmark
                    this.insertHyperlinkCheck.Enabled = true;
                    this.InitializeButton(this.F3InsertHyperlinkButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    if (insertToIndex >= 1 && insertToIndex <= 4)
                    {
                        this.includeAboveBelowCheck.Enabled = true;
                        this.InitializeButton(this.F4IncludeAboveBelowButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    }
                    // For a bookmark, 4 is "Paragraph number (full context)", the only bookmark
                    // format that takes a separator.
                    if (insertToIndex == 4)
                    {
                        this.separateNumbersCheck.Enabled = true;
                        this.separateNumbersrText.Enabled = true;
                        this.InitializeButton(this.F5SeparateNumbersButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    }
                    break;
                case 3: // "Footnote":
                    this.insertHyperlinkCheck.Enabled = true;
                    this.InitializeButton(this.F3InsertHyperlinkButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    // "Footnote number" == 0 || "Page number" == 1 || "Footnote number (formatted)" == 3
                    if ((insertToIndex >= 0 && insertToIndex <= 1) || insertToIndex == 3)
                    {
                        this.includeAboveBelowCheck.Enabled = true;
                        this.InitializeButton(this.F4IncludeAboveBelowButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    }
                    break;
                case 4: // "Endnote":
                    this.insertHyperlinkCheck.Enabled = true;
                    this.InitializeButton(this.F3InsertHyperlinkButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    // "Endnote number" == 0 || "Page number" == 1 || "Endnote number (formatted)" == 3
                    if ((insertToIndex >= 0 && insertToIndex <= 1) || insertToIndex == 3)
                    {
                        this.includeAboveBelowCheck.Enabled = true;
                        this.InitializeButton(this.F4IncludeAboveBelowButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    }
                    break;
                case 5: // "Equation":
                case 6: // "Figure":
                case 7: // "Table":
                    this.insertHyperlinkCheck.Enabled = true;
                    this.InitializeButton(this.F3InsertHyperlinkButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    // == "Page Number"
                    if (insertToIndex == 3)
                    {
                        this.includeAboveBelowCheck.Enabled = true;
                        this.InitializeButton(this.F4IncludeAboveBelowButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    }
                    break;
            }
            // Save the state when "parsing" the dialog
            this.Model.InsertRefsIndex = insertToIndex;
        }

        /// <summary>
        /// Adds one PopupTextButton for each string that GetNumberedItems returns for the type. The
        /// work sits between BeginLayout and EndLayout, so the list lays itself out once. It only
        /// appends to whatever the list already holds; SelectionTimer_Tick and the F8 refresh empty
        /// the list first.
        /// </summary>
        private void UpdateNumberedItems(int index)
        {
            this.numberedItemsList.BeginLayout();
            List<string> numberedItems = null;

            // An empty result adds nothing and leaves the list blank.
            numberedItems = this.Model.GetNumberedItems(index);
            for (int i = 0; i < numberedItems.Count; i++)
            {
                string itemText = numberedItems[i];
                PopupTextButton pButton = new PopupTextButton();
                pButton.BorderedSelection = true;
                pButton.ItemText.Font = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
                pButton.ItemText.Text = itemText;
                // Tags are 1-based positions in the model list, while list selection indexes are
                // 0-based.
                pButton.Tag = i + 1;
                // The row height of 35 is passed through ScaleToDpi, so it follows the display
                // scaling.
                pButton.Height = HostUIContainer.ScaleToDpi(35);
                // Each item is initialized against this pane and the list, then themed, before it
                // is added.
                pButton.Init(this, this.numberedItemsList);
                pButton.ApplyTheme(this.theme);
                this.numberedItemsList.AddItem(pButton);
            }
            this.numberedItemsList.EndLayout(false);
        }

        private void SelectionTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first turns this into a single shot. StopRepeat clears the source, and
            // without it the timer would tick every 500 ms with the same packed value.
            this.selectionTimer.StopRepeat();
            // The sender is the object passed to StartRepeat, not the timer itself. It must be a
            // boxed int in the packed form that refTypes_OnSelectedItemChanged builds, or this
            // cast throws.
            int group = (int)sender;
            int refTypesIndex = group >> 16;
            int insertRefsIndex = group & 0xFFFF;
            // When the item list for this type is not loaded yet, the model is changed on a
            // background operation and the list is left empty. OnAsyncOperationComplete rebuilds
            // the controls from Model.ReferenceTypeIndex and Model.InsertRefsIndex, not from
            // insertRefsIndex unpacked here.
            if (!this.Model.IsLoaded(refTypesIndex))
            {
                AsyncProcessDelegate d = () =>
                {
                    // The comparison runs inside the delegate, so choosing the type that is
                    // already current keeps the model's selected item.
                    if(this.Model.ReferenceTypeIndex != refTypesIndex)
                    {
                        this.Model.ReferenceTypeIndex = refTypesIndex;
                        // A new reference type resets the model selection to the first item,
                        // because indexes from the old type's list mean nothing in the new one.
                        this.Model.SelectedItemIndex = 0;
                    }
                    Thread.Sleep(1000);
                };
                // The list is cleared before the async run so stale items of the previous type are
                // not shown or selectable while loading.
                this.numberedItemsList.RemoveAll(true);
                this.numberedItemsList.Update();
                // The format is written on the UI thread before the run starts, so
                // OnAsyncOperationComplete reads the new format from the model.
                this.Model.InsertRefsIndex = insertRefsIndex;
                // The boxed packed value becomes the async state. It is not unpacked again; the
                // completion path rebuilds everything from the model.
                this.RunAsyncOperation(d, sender);
            }
            else
            {
                // The finally block turns the hourglass off even if a rebuild step throws.
                this.HourGlass = true;
                try
                {
                    if (this.Model.ReferenceTypeIndex != refTypesIndex)
                    {
                        this.Model.ReferenceTypeIndex = refTypesIndex;
                        this.Model.SelectedItemIndex = 0;
                    }
                    // Already loaded: everything runs synchronously on the UI thread under the
                    // hourglass, so the list is rebuilt at once.
                    this.numberedItemsList.RemoveAll(true);
                    this.numberedItemsList.Update();
                    // SelectRefTypes runs before UpdateNumberedItems, in the same order as
                    // OnAsyncOperationComplete, so both the options and the item list follow
                    // refTypesIndex.
                    this.SelectRefTypes(refTypesIndex, insertRefsIndex);
                    this.UpdateNumberedItems(refTypesIndex);
                }
                finally
                {
                    this.HourGlass = false;
                }
            }
        }

        /// <summary>
        /// In this class the state is one of "firstLoad" from LoadTimer_Tick, "refresh" from F8, a
        /// boxed packed int from SelectionTimer_Tick, or "exit". Only "exit" skips the rebuild.
        /// </summary>
        protected override void OnAsyncOperationComplete(object state)
        {
            // "exit" comes from EndAsyncIndication when Escape or closing happens during a
            // background run. The close is deferred to here so it happens after the work finishes.
            if (state is string && (string)state == "exit")
            {
                // This is the same close that Escape performs in ProcessKeyDown when no run is
                // active.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.PostClose(false);
            }
            else
            {
                this.HourGlass = true;
                try
                {
                    // "firstLoad" always starts on the first reference type and first format. Any
                    // other state, such as "refresh" or a packed selection value, restores what
                    // the model holds.
                    if (state is string && (string)state == "firstLoad")
                    {
                        this.SelectRefTypes(0, 0);
                        this.UpdateNumberedItems(0);
                    }
                    else
                    {
                        this.SelectRefTypes(this.Model.ReferenceTypeIndex, this.Model.InsertRefsIndex);
                        this.UpdateNumberedItems(this.Model.ReferenceTypeIndex);
                    }
                }
                finally
                {
                    this.HourGlass = false;
                }
            }
        }

        private void ThreadTimer_Tick(object sender, EventArgs e)
        {
            this.threadTimer.StopRepeat();
            // This timer is created in Init but nothing shown starts it. The same packing as the
            // selection timer is assumed, yet only the low 16 bits are read and stored as
            // ReferenceTypeIndex.
            int group = (int)sender;
            int insertRefsIndex = group & 0xFFFF;
            if (this.Model.ReferenceTypeIndex != insertRefsIndex)
            {
                this.Model.ReferenceTypeIndex = insertRefsIndex;
                this.Model.SelectedItemIndex = 0;
            }
        }

        private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
        {
            // At start of repeating the speed is 500. We can change it to 50 
            // BUT make sure to restore it to its initial value when the key is relased. The function
            // ProcessKeyUp has the logic.
            if (sender is SharpButton)
            {
                // After the first 500 ms delay, repeats speed up to 50 ms. For example, holding F7
                // for one second moves about ten more items after the first.
                if (this.buttonRepeatTimer.Interval != 50)
                    this.buttonRepeatTimer.Interval = 50;
                // Each repeat calls CommonButtonClick directly, so every F6 or F7 step during a
                // hold also writes Model.SelectedItemIndex.
                this.CommonButtonClick(sender, EventArgs.Empty);
            }
            else
            {
                // A source that is not a SharpButton ends the repeat; both branches stop it
                // whatever the mouse state.
                if (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.None)
                {
                    buttonRepeatTimer.StopRepeat();
                }
                else
                    buttonRepeatTimer.StopRepeat();
            } 
        }

        /// <summary>
        /// Scrolling and the wheel subscription follow visibility: showing the pane enables both
        /// and hiding it disables both. The -= works with a new delegate because delegates of the
        /// same method on the same target compare equal, so each show and hide stay paired.
        /// </summary>
        private void InsertCrossReferenceDialog_VisibleChanged(object sender, EventArgs e)
        {
            if (this.numberedItemsList != null)
            {
                if (this.Visible)
                {
                    this.numberedItemsList.ScrollableList.Enable();
                    this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
                }
                else
                {
                    this.numberedItemsList.ScrollableList.Disable();
                    this.MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
                }
            }
        }

        private void OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void numberedItemsList_OnItemClick(object sender, bool keyboardPressed)
        {
            // prevSelectedIndex is never updated in the shown code and stays -1, so every click
            // with a selection pushes it to the model and enables insertion.
            if (this.prevSelectedIndex != this.numberedItemsList.SelectedItemIndex)
            {
                this.Model.SelectedItemIndex = this.numberedItemsList.SelectedItemIndex;
                // inserttion allowed
                this.InitializeButton(this.F9InsertButton, new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            }
        }

        /// <summary>
        /// Each of the three check-box handlers copies Checked into its model property and sets
        /// dirty. insertHyperlinkCheck is set to checked in InitializeComponent before its handler
        /// is attached, so the model only learns its state on the first toggle.
        /// </summary>
        private void insertHyperlinkCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.Model.InsertHyperlinkState = this.insertHyperlinkCheck.Checked;
            this.dirty = true;
        }

        private void includeAboveBelowCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.Model.IncludeAboveBelowState = this.includeAboveBelowCheck.Checked;
            this.dirty = true;
        }

        private void separateNumbersCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.Model.SeparateNumbersState = this.separateNumbersCheck.Checked;
            this.dirty = true;
        }

        private void separateNumbersrText_TextChanged(object sender, EventArgs e)
        {
            // The separator is stored trimmed, so leading or trailing spaces typed by the user
            // never reach the model.
            this.Model.SeparatorString = this.separateNumbersrText.Text.Trim();
        }

        private void InsertCrossReferencePane_Resize(object sender, EventArgs e)
        {
            // The list fills the space from its top to 10 px above the panel bottom. At 70 px or
            // less, the last size is kept so the list does not collapse. For example, 725 - 500 -
            // 10 = 215.
            int numberedItemsListHeight = (this.dialogPanel.Height - this.numberedItemsPanel.Top - 10);
            if (numberedItemsListHeight > 70)
            {
                // The panel is anchored top-left in the designer, so its size changes only here
                // and in numberedItemsPanel_SizeChanged. Its width always comes from
                // NumberedItemsWidth.
                this.numberedItemsPanel.Size = new Size(this.NumberedItemsWidth(), numberedItemsListHeight);
            }
        }

        private int NumberedItemsWidth()
        {
            // The list ends 4 DPI-scaled pixels left of the F6 button column. Negative or zero
            // widths, seen before layout is done, keep the current width.
            int listWidth = (this.F6UpBox.Left - HostUIContainer.ScaleToDpi(4) - this.numberedItemsPanel.Left);
            // For example, with F6UpBox at 366, a scaled gap of 4 and the panel at 14, the width
            // is 366 - 4 - 14 = 348, which is the designer width.
            return (listWidth > 0 ? listWidth : this.numberedItemsPanel.Width);
        }
        
        private void numberedItemsPanel_SizeChanged(object sender, EventArgs e)
        {
            int listWidth = NumberedItemsWidth();
            // Setting Width raises SizeChanged again. The second pass finds the width already
            // equal and stops, so there is no loop.
            if (this.numberedItemsPanel.Width != listWidth)
                this.numberedItemsPanel.Width = listWidth;
        }

        /// <summary>
        /// Builds the controls, sets their designer positions, sizes and Tag strings, and attaches
        /// every event handler used above. The Tag values are the keys CommonButtonClick switches
        /// on. The SuspendLayout and ResumeLayout pairs batch layout while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertCrossReferencePane));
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
            this.dialogPanel = new BriraLin.Controls.DialogPanel();
            this.numberedItemsPanel = new BriraLin.Controls.DialogPanel();
            this.numberedItemsList = new BriraLin.Controls.ListBox();
            this.F8RefreshBox = new BriraLin.Controls.ShadowBox();
            this.F8RefreshButton = new BriraLin.Controls.SharpButton();
            this.F7DownBox = new BriraLin.Controls.ShadowBox();
            this.F7NextButton = new BriraLin.Controls.SharpButton();
            this.F6UpBox = new BriraLin.Controls.ShadowBox();
            this.F6PreviousButton = new BriraLin.Controls.SharpButton();
            this.numberedItemLabel = new System.Windows.Forms.Label();
            this.separateNumbersrText = new BriraLin.Controls.TextBoxEx();
            this.F8InsertBox = new BriraLin.Controls.ShadowBox();
            this.F9InsertButton = new BriraLin.Controls.SharpButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refTypes = new BriraLin.Controls.OptionSelectorTopControl();
            this.F4IncludeAboveBelowBox = new BriraLin.Controls.ShadowBox();
            this.F4IncludeAboveBelowButton = new BriraLin.Controls.SharpButton();
            this.insertRefs = new BriraLin.Controls.OptionSelectorTopControl();
            this.includeAboveBelowCheck = new BriraLin.Controls.CheckBoxEx();
            this.F3InsertHyperlinkBox = new BriraLin.Controls.ShadowBox();
            this.F3InsertHyperlinkButton = new BriraLin.Controls.SharpButton();
            this.insertHyperlinkCheck = new BriraLin.Controls.CheckBoxEx();
            this.F5SeparateNumbersBox = new BriraLin.Controls.ShadowBox();
            this.F5SeparateNumbersButton = new BriraLin.Controls.SharpButton();
            this.separateNumbersCheck = new BriraLin.Controls.CheckBoxEx();
            this.BackPanel.SuspendLayout();
            this.dialogPanel.SuspendLayout();
            this.numberedItemsPanel.SuspendLayout();
            this.F8RefreshBox.SuspendLayout();
            this.F7DownBox.SuspendLayout();
            this.F6UpBox.SuspendLayout();
            this.F8InsertBox.SuspendLayout();
            this.F4IncludeAboveBelowBox.SuspendLayout();
            this.F3InsertHyperlinkBox.SuspendLayout();
            this.F5SeparateNumbersBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Controls.Add(this.dialogPanel);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Empty;
            this.BackPanel.Size = new System.Drawing.Size(480, 770);
            this.BackPanel.Controls.SetChildIndex(this.dialogPanel, 0);
            // 
            // dialogPanel
            // 
            this.dialogPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            this.dialogPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.dialogPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.dialogPanel.Controls.Add(this.numberedItemsPanel);
            this.dialogPanel.Controls.Add(this.F8RefreshBox);
            this.dialogPanel.Controls.Add(this.F7DownBox);
            this.dialogPanel.Controls.Add(this.F6UpBox);
            this.dialogPanel.Controls.Add(this.numberedItemLabel);
            this.dialogPanel.Controls.Add(this.separateNumbersrText);
            this.dialogPanel.Controls.Add(this.F8InsertBox);
            this.dialogPanel.Controls.Add(this.panel1);
            this.dialogPanel.Controls.Add(this.refTypes);
            this.dialogPanel.Controls.Add(this.F4IncludeAboveBelowBox);
            this.dialogPanel.Controls.Add(this.insertRefs);
            this.dialogPanel.Controls.Add(this.includeAboveBelowCheck);
            this.dialogPanel.Controls.Add(this.F3InsertHyperlinkBox);
            this.dialogPanel.Controls.Add(this.insertHyperlinkCheck);
            this.dialogPanel.Controls.Add(this.F5SeparateNumbersBox);
            this.dialogPanel.Controls.Add(this.separateNumbersCheck);
            this.dialogPanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.dialogPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogPanel.Fill.Style = BriraLin.Common.FillStyle.Empty;
            this.dialogPanel.Location = new System.Drawing.Point(0, 45);
            this.dialogPanel.Name = "dialogPanel";
            this.dialogPanel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.dialogPanel.Size = new System.Drawing.Size(480, 725);
            this.dialogPanel.TabIndex = 2;
            this.dialogPanel.Tag = "";
            // 
            // numberedItemsPanel
            // 
            this.numberedItemsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.numberedItemsPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.numberedItemsPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.numberedItemsPanel.BorderAppearance = BriraLin.Common.BorderAppearance.ThreeD;
            this.numberedItemsPanel.BorderSize = BriraLin.Common.BorderSize.One;
            this.numberedItemsPanel.Controls.Add(this.numberedItemsList);
            this.numberedItemsPanel.Fill.Style = BriraLin.Common.FillStyle.Empty;
            this.numberedItemsPanel.InnerBorderColor = System.Drawing.Color.Black;
            this.numberedItemsPanel.Location = new System.Drawing.Point(14, 500);
            this.numberedItemsPanel.Name = "numberedItemsPanel";
            this.numberedItemsPanel.OuterBorderColor = System.Drawing.Color.Black;
            this.numberedItemsPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numberedItemsPanel.Size = new System.Drawing.Size(348, 215);
            this.numberedItemsPanel.TabIndex = 216;
            // 
            // numberedItemsList
            // 
            this.numberedItemsList.AllowSmooze = true;
            this.numberedItemsList.BackColor = System.Drawing.SystemColors.Control;
            this.numberedItemsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberedItemsList.EnableSelectionHover = true;
            this.numberedItemsList.InnerBorderColor = System.Drawing.Color.Black;
            this.numberedItemsList.ItemOnPageCount = 0;
            this.numberedItemsList.KeyboardLocked = false;
            this.numberedItemsList.LastItemIndex = -1;
            this.numberedItemsList.Location = new System.Drawing.Point(2, 2);
            this.numberedItemsList.MouseLocked = false;
            this.numberedItemsList.MouseStillPressed = false;
            this.numberedItemsList.Name = "numberedItemsList";
            this.numberedItemsList.OuterBorderColor = System.Drawing.Color.Black;
            this.numberedItemsList.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.numberedItemsList.SelectedItemIndex = -1;
            this.numberedItemsList.ShowRightLeftPadding = false;
            this.numberedItemsList.Size = new System.Drawing.Size(344, 211);
            this.numberedItemsList.StartItemIndex = 0;
            this.numberedItemsList.TabIndex = 204;
            this.numberedItemsList.OnItemClick += new ItemClick_EventHandler(this.numberedItemsList_OnItemClick);
            // 
            // F8RefreshBox
            // 
            this.F8RefreshBox.Controls.Add(this.F8RefreshButton);
            this.F8RefreshBox.Location = new System.Drawing.Point(366, 609);
            this.F8RefreshBox.Name = "F8RefreshBox";
            this.F8RefreshBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F8RefreshBox.ShadowHeight = 10;
            this.F8RefreshBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8RefreshBox.ShadowOffset")));
            this.F8RefreshBox.ShadowOn = true;
            this.F8RefreshBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8RefreshBox.ShadowScale")));
            this.F8RefreshBox.Size = new System.Drawing.Size(110, 48);
            this.F8RefreshBox.TabIndex = 211;
            // 
            // F8RefreshButton
            // 
            this.F8RefreshButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.F8RefreshButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.F8RefreshButton.ColorHoverFillBlend = cBlendItems2;
            this.F8RefreshButton.DesignerSelected = false;
            this.F8RefreshButton.FillTypeAngle = 0F;
            this.F8RefreshButton.ImageIndex = 0;
            this.F8RefreshButton.Location = new System.Drawing.Point(3, 1);
            this.F8RefreshButton.Name = "F8RefreshButton";
            this.F8RefreshButton.Size = new System.Drawing.Size(100, 40);
            this.F8RefreshButton.TabIndex = 29;
            this.F8RefreshButton.Tag = "F8Refresh";
            this.F8RefreshButton.Text = "F8 Refresh";
            this.F8RefreshButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F8RefreshButton.TextMargin = new System.Windows.Forms.Padding(8, 2, 2, 2);
            this.F8RefreshButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F7DownBox
            // 
            this.F7DownBox.Controls.Add(this.F7NextButton);
            this.F7DownBox.Location = new System.Drawing.Point(366, 556);
            this.F7DownBox.Name = "F7DownBox";
            this.F7DownBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F7DownBox.ShadowHeight = 10;
            this.F7DownBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F7DownBox.ShadowOffset")));
            this.F7DownBox.ShadowOn = true;
            this.F7DownBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F7DownBox.ShadowScale")));
            this.F7DownBox.Size = new System.Drawing.Size(110, 48);
            this.F7DownBox.TabIndex = 210;
            // 
            // F7NextButton
            // 
            this.F7NextButton.BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {
        0F,
        1F};
            this.F7NextButton.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {
        0F,
        1F};
            this.F7NextButton.ColorHoverFillBlend = cBlendItems4;
            this.F7NextButton.DesignerSelected = false;
            this.F7NextButton.FillTypeAngle = 0F;
            this.F7NextButton.ImageIndex = 0;
            this.F7NextButton.Location = new System.Drawing.Point(3, 1);
            this.F7NextButton.Name = "F7NextButton";
            this.F7NextButton.Size = new System.Drawing.Size(100, 40);
            this.F7NextButton.TabIndex = 29;
            this.F7NextButton.Tag = "F7Next";
            this.F7NextButton.Text = "F7 Next";
            this.F7NextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F7NextButton.TextMargin = new System.Windows.Forms.Padding(8, 2, 2, 2);
            this.F7NextButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.F7NextButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // F6UpBox
            // 
            this.F6UpBox.Controls.Add(this.F6PreviousButton);
            this.F6UpBox.Location = new System.Drawing.Point(366, 502);
            this.F6UpBox.Name = "F6UpBox";
            this.F6UpBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F6UpBox.ShadowHeight = 10;
            this.F6UpBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F6UpBox.ShadowOffset")));
            this.F6UpBox.ShadowOn = true;
            this.F6UpBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F6UpBox.ShadowScale")));
            this.F6UpBox.Size = new System.Drawing.Size(110, 48);
            this.F6UpBox.TabIndex = 209;
            // 
            // F6PreviousButton
            // 
            this.F6PreviousButton.BorderDoubleSize = true;
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {
        0F,
        1F};
            this.F6PreviousButton.ColorClickFillBlend = cBlendItems5;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {
        0F,
        1F};
            this.F6PreviousButton.ColorHoverFillBlend = cBlendItems6;
            this.F6PreviousButton.DesignerSelected = false;
            this.F6PreviousButton.FillTypeAngle = 0F;
            this.F6PreviousButton.ImageIndex = 0;
            this.F6PreviousButton.Location = new System.Drawing.Point(3, 1);
            this.F6PreviousButton.Name = "F6PreviousButton";
            this.F6PreviousButton.Size = new System.Drawing.Size(100, 40);
            this.F6PreviousButton.TabIndex = 29;
            this.F6PreviousButton.Tag = "F6Previous";
            this.F6PreviousButton.Text = "F6 Previous";
            this.F6PreviousButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F6PreviousButton.TextMargin = new System.Windows.Forms.Padding(8, 2, 2, 2);
            this.F6PreviousButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.F6PreviousButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // numberedItemLabel
            // 
            this.numberedItemLabel.AutoSize = true;
            this.numberedItemLabel.BackColor = System.Drawing.Color.Transparent;
            this.numberedItemLabel.Location = new System.Drawing.Point(14, 477);
            this.numberedItemLabel.Name = "numberedItemLabel";
            this.numberedItemLabel.Size = new System.Drawing.Size(150, 15);
            this.numberedItemLabel.TabIndex = 192;
            this.numberedItemLabel.Text = "For which numbered item:";
            // 
            // separateNumbersrText
            // 
            this.separateNumbersrText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.separateNumbersrText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.separateNumbersrText.BorderColor = System.Drawing.Color.Black;
            this.separateNumbersrText.Location = new System.Drawing.Point(273, 421);
            this.separateNumbersrText.MaxNumber = 9;
            this.separateNumbersrText.Name = "separateNumbersrText";
            this.separateNumbersrText.NumbersOnly = false;
            this.separateNumbersrText.Padding = new System.Windows.Forms.Padding(2);
            this.separateNumbersrText.Size = new System.Drawing.Size(40, 25);
            this.separateNumbersrText.TabIndex = 208;
            this.separateNumbersrText.Tag = "SeparateNumbers";
            this.separateNumbersrText.TextBackColor = System.Drawing.SystemColors.Window;
            this.separateNumbersrText.TextFont = new System.Drawing.Font("Arial", 9F);
            this.separateNumbersrText.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.separateNumbersrText.TextMaxLength = 10;
            this.separateNumbersrText.TextChanged += new System.EventHandler(this.separateNumbersrText_TextChanged);
            // 
            // F8InsertBox
            // 
            this.F8InsertBox.Controls.Add(this.F9InsertButton);
            this.F8InsertBox.Location = new System.Drawing.Point(366, 663);
            this.F8InsertBox.Name = "F8InsertBox";
            this.F8InsertBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F8InsertBox.ShadowHeight = 10;
            this.F8InsertBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F8InsertBox.ShadowOffset")));
            this.F8InsertBox.ShadowOn = true;
            this.F8InsertBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F8InsertBox.ShadowScale")));
            this.F8InsertBox.Size = new System.Drawing.Size(110, 48);
            this.F8InsertBox.TabIndex = 185;
            // 
            // F9InsertButton
            // 
            this.F9InsertButton.BorderDoubleSize = true;
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {
        0F,
        1F};
            this.F9InsertButton.ColorClickFillBlend = cBlendItems7;
            cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {
        0F,
        1F};
            this.F9InsertButton.ColorHoverFillBlend = cBlendItems8;
            this.F9InsertButton.DesignerSelected = false;
            this.F9InsertButton.FillTypeAngle = 0F;
            this.F9InsertButton.ImageIndex = 0;
            this.F9InsertButton.Location = new System.Drawing.Point(3, 1);
            this.F9InsertButton.Name = "F9InsertButton";
            this.F9InsertButton.Size = new System.Drawing.Size(100, 40);
            this.F9InsertButton.TabIndex = 29;
            this.F9InsertButton.Tag = "F9Insert";
            this.F9InsertButton.Text = "F9 Insert";
            this.F9InsertButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F9InsertButton.TextMargin = new System.Windows.Forms.Padding(8, 2, 2, 2);
            this.F9InsertButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(480, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 21);
            this.panel1.Size = new System.Drawing.Size(0, 724);
            this.panel1.TabIndex = 58;
            // 
            // refTypes
            // 
            this.refTypes.BackColor = System.Drawing.SystemColors.Control;
            this.refTypes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refTypes.FunctionKey = System.Windows.Forms.Keys.None;
            this.refTypes.FunctionKeyText = "";
            this.refTypes.KeyboardLocked = false;
            this.refTypes.Location = new System.Drawing.Point(6, 6);
            this.refTypes.MouseLocked = false;
            this.refTypes.MouseStillPressed = false;
            this.refTypes.Name = "refTypes";
            this.refTypes.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.refTypes.SelectedItemIndex = -1;
            this.refTypes.Size = new System.Drawing.Size(230, 127);
            this.refTypes.TabIndex = 190;
            this.refTypes.OnSelectedItemChanged += new BriraLin.Controls.OptionSelectorTopControl.SelectedItem_Changed(this.refTypes_OnSelectedItemChanged);
            // 
            // F4IncludeAboveBelowBox
            // 
            this.F4IncludeAboveBelowBox.Controls.Add(this.F4IncludeAboveBelowButton);
            this.F4IncludeAboveBelowBox.Location = new System.Drawing.Point(285, 354);
            this.F4IncludeAboveBelowBox.Name = "F4IncludeAboveBelowBox";
            this.F4IncludeAboveBelowBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F4IncludeAboveBelowBox.ShadowHeight = 10;
            this.F4IncludeAboveBelowBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4IncludeAboveBelowBox.ShadowOffset")));
            this.F4IncludeAboveBelowBox.ShadowOn = true;
            this.F4IncludeAboveBelowBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4IncludeAboveBelowBox.ShadowScale")));
            this.F4IncludeAboveBelowBox.Size = new System.Drawing.Size(189, 48);
            this.F4IncludeAboveBelowBox.TabIndex = 207;
            // 
            // F4IncludeAboveBelowButton
            // 
            this.F4IncludeAboveBelowButton.BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {
        0F,
        1F};
            this.F4IncludeAboveBelowButton.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {
        0F,
        1F};
            this.F4IncludeAboveBelowButton.ColorHoverFillBlend = cBlendItems10;
            this.F4IncludeAboveBelowButton.DesignerSelected = false;
            this.F4IncludeAboveBelowButton.FillTypeAngle = 0F;
            this.F4IncludeAboveBelowButton.ImageIndex = 0;
            this.F4IncludeAboveBelowButton.Location = new System.Drawing.Point(4, 1);
            this.F4IncludeAboveBelowButton.Name = "F4IncludeAboveBelowButton";
            this.F4IncludeAboveBelowButton.Size = new System.Drawing.Size(177, 40);
            this.F4IncludeAboveBelowButton.TabIndex = 29;
            this.F4IncludeAboveBelowButton.Tag = "F4IncludeAboveBelow";
            this.F4IncludeAboveBelowButton.Text = "F4 Include above/below";
            this.F4IncludeAboveBelowButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4IncludeAboveBelowButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F4IncludeAboveBelowButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // insertRefs
            // 
            this.insertRefs.BackColor = System.Drawing.SystemColors.Control;
            this.insertRefs.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.insertRefs.FunctionKey = System.Windows.Forms.Keys.None;
            this.insertRefs.FunctionKeyText = "";
            this.insertRefs.KeyboardLocked = false;
            this.insertRefs.Location = new System.Drawing.Point(243, 6);
            this.insertRefs.MouseLocked = false;
            this.insertRefs.MouseStillPressed = false;
            this.insertRefs.Name = "insertRefs";
            this.insertRefs.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.insertRefs.SelectedItemIndex = -1;
            this.insertRefs.Size = new System.Drawing.Size(230, 127);
            this.insertRefs.TabIndex = 203;
            this.insertRefs.OnSelectedItemChanged += new BriraLin.Controls.OptionSelectorTopControl.SelectedItem_Changed(this.insertRefs_OnSelectedItemChanged);
            // 
            // includeAboveBelowCheck
            // 
            this.includeAboveBelowCheck.Location = new System.Drawing.Point(249, 361);
            this.includeAboveBelowCheck.Name = "includeAboveBelowCheck";
            this.includeAboveBelowCheck.Size = new System.Drawing.Size(31, 31);
            this.includeAboveBelowCheck.TabIndex = 206;
            this.includeAboveBelowCheck.Text = "checkBoxEx1";
            this.includeAboveBelowCheck.UseVisualStyleBackColor = false;
            this.includeAboveBelowCheck.CheckedChanged += new System.EventHandler(this.includeAboveBelowCheck_CheckedChanged);
            // 
            // F3InsertHyperlinkBox
            // 
            this.F3InsertHyperlinkBox.Controls.Add(this.F3InsertHyperlinkButton);
            this.F3InsertHyperlinkBox.Location = new System.Drawing.Point(286, 300);
            this.F3InsertHyperlinkBox.Name = "F3InsertHyperlinkBox";
            this.F3InsertHyperlinkBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F3InsertHyperlinkBox.ShadowHeight = 10;
            this.F3InsertHyperlinkBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3InsertHyperlinkBox.ShadowOffset")));
            this.F3InsertHyperlinkBox.ShadowOn = true;
            this.F3InsertHyperlinkBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3InsertHyperlinkBox.ShadowScale")));
            this.F3InsertHyperlinkBox.Size = new System.Drawing.Size(188, 48);
            this.F3InsertHyperlinkBox.TabIndex = 202;
            // 
            // F3InsertHyperlinkButton
            // 
            this.F3InsertHyperlinkButton.BorderDoubleSize = true;
            cBlendItems11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {
        0F,
        1F};
            this.F3InsertHyperlinkButton.ColorClickFillBlend = cBlendItems11;
            cBlendItems12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {
        0F,
        1F};
            this.F3InsertHyperlinkButton.ColorHoverFillBlend = cBlendItems12;
            this.F3InsertHyperlinkButton.DesignerSelected = false;
            this.F3InsertHyperlinkButton.FillTypeAngle = 0F;
            this.F3InsertHyperlinkButton.ImageIndex = 0;
            this.F3InsertHyperlinkButton.Location = new System.Drawing.Point(4, 1);
            this.F3InsertHyperlinkButton.Name = "F3InsertHyperlinkButton";
            this.F3InsertHyperlinkButton.Size = new System.Drawing.Size(176, 40);
            this.F3InsertHyperlinkButton.TabIndex = 29;
            this.F3InsertHyperlinkButton.Tag = "F3InsertHyperlink";
            this.F3InsertHyperlinkButton.Text = "F3 Hyperlink";
            this.F3InsertHyperlinkButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F3InsertHyperlinkButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F3InsertHyperlinkButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // insertHyperlinkCheck
            // 
            this.insertHyperlinkCheck.Checked = true;
            this.insertHyperlinkCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.insertHyperlinkCheck.Location = new System.Drawing.Point(249, 307);
            this.insertHyperlinkCheck.Name = "insertHyperlinkCheck";
            this.insertHyperlinkCheck.Size = new System.Drawing.Size(31, 31);
            this.insertHyperlinkCheck.TabIndex = 201;
            this.insertHyperlinkCheck.Text = "checkBoxEx1";
            this.insertHyperlinkCheck.UseVisualStyleBackColor = false;
            this.insertHyperlinkCheck.CheckedChanged += new System.EventHandler(this.insertHyperlinkCheck_CheckedChanged);
            // 
            // F5SeparateNumbersBox
            // 
            this.F5SeparateNumbersBox.Controls.Add(this.F5SeparateNumbersButton);
            this.F5SeparateNumbersBox.Location = new System.Drawing.Point(57, 410);
            this.F5SeparateNumbersBox.Name = "F5SeparateNumbersBox";
            this.F5SeparateNumbersBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F5SeparateNumbersBox.ShadowHeight = 10;
            this.F5SeparateNumbersBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F5SeparateNumbersBox.ShadowOffset")));
            this.F5SeparateNumbersBox.ShadowOn = true;
            this.F5SeparateNumbersBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F5SeparateNumbersBox.ShadowScale")));
            this.F5SeparateNumbersBox.Size = new System.Drawing.Size(210, 48);
            this.F5SeparateNumbersBox.TabIndex = 205;
            // 
            // F5SeparateNumbersButton
            // 
            this.F5SeparateNumbersButton.BorderDoubleSize = true;
            cBlendItems13.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {
        0F,
        1F};
            this.F5SeparateNumbersButton.ColorClickFillBlend = cBlendItems13;
            cBlendItems14.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {
        0F,
        1F};
            this.F5SeparateNumbersButton.ColorHoverFillBlend = cBlendItems14;
            this.F5SeparateNumbersButton.DesignerSelected = false;
            this.F5SeparateNumbersButton.FillTypeAngle = 0F;
            this.F5SeparateNumbersButton.ImageIndex = 0;
            this.F5SeparateNumbersButton.Location = new System.Drawing.Point(4, 1);
            this.F5SeparateNumbersButton.Name = "F5SeparateNumbersButton";
            this.F5SeparateNumbersButton.Size = new System.Drawing.Size(200, 40);
            this.F5SeparateNumbersButton.TabIndex = 29;
            this.F5SeparateNumbersButton.Tag = "F5SeparateNumbers";
            this.F5SeparateNumbersButton.Text = "F5 Separate numbers with:";
            this.F5SeparateNumbersButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F5SeparateNumbersButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F5SeparateNumbersButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // separateNumbersCheck
            // 
            this.separateNumbersCheck.Location = new System.Drawing.Point(20, 417);
            this.separateNumbersCheck.Name = "separateNumbersCheck";
            this.separateNumbersCheck.Size = new System.Drawing.Size(31, 31);
            this.separateNumbersCheck.TabIndex = 204;
            this.separateNumbersCheck.Text = "checkBoxEx1";
            this.separateNumbersCheck.UseVisualStyleBackColor = false;
            this.separateNumbersCheck.CheckedChanged += new System.EventHandler(this.separateNumbersCheck_CheckedChanged);
            // 
            // InsertCrossReferencePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CaptionText = "Insert Cross-Reference";
            this.ClientSize = new System.Drawing.Size(480, 770);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "InsertCrossReferencePane";
            this.ShowLogo = false;
            this.Text = "Insert Cross-Reference";
            this.ADXBeforeTaskPaneShow += new ObroVik.WD.ADXBeforeTaskPaneShowEventHandler(this.InsertCrossReferenceDialog_ADXBeforeTaskPaneShow);
            this.ADXAfterTaskPaneShow += new ObroVik.WD.ADXAfterTaskPaneShowEventHandler(this.InsertCrossReferenceDialog_ADXAfterTaskPaneShow);
            this.Load += new System.EventHandler(this.InsertCrossReferenceDialog_Load);
            this.VisibleChanged += new System.EventHandler(this.InsertCrossReferenceDialog_VisibleChanged);
            this.Resize += new System.EventHandler(this.InsertCrossReferencePane_Resize);
            this.BackPanel.ResumeLayout(false);
            this.dialogPanel.ResumeLayout(false);
            this.dialogPanel.PerformLayout();
            this.numberedItemsPanel.ResumeLayout(false);
            this.F8RefreshBox.ResumeLayout(false);
            this.F7DownBox.ResumeLayout(false);
            this.F6UpBox.ResumeLayout(false);
            this.F8InsertBox.ResumeLayout(false);
            this.F4IncludeAboveBelowBox.ResumeLayout(false);
            this.F3InsertHyperlinkBox.ResumeLayout(false);
            this.F5SeparateNumbersBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Forwards IView.Load to the form's own Load event, so handlers added through the
        /// interface run on the same event as InsertCrossReferenceDialog_Load.
        /// </summary>
        event EventHandler BriraLin.MVP.IView.Load
        {
            add
            {
                Load += value;
            }
            remove
            {
                Load -= value;
            }
        }

        /// <summary>
        /// A WinForms timer that hands the object from StartRepeat to OnRepeat as the sender.
        /// Because it is a WinForms timer, handlers run on the UI thread.
        /// </summary>
        private class DelayTimer : System.Windows.Forms.Timer
        {
            public event EventHandler OnRepeat;
            /// <summary>
            /// Non-null only between StartRepeat and StopRepeat. A plain Stop leaves the source
            /// set.
            /// </summary>
            private object source = null;

            public DelayTimer()
            {
                // Tick is hooked once here. OnRepeat subscribers receive the stored source as
                // sender instead of the timer itself.
                this.Tick += new EventHandler(this.KeyRepeater_Tick);
            }

            /// <summary>
            /// Ticks with no source are dropped, so a tick that lands after StopRepeat does
            /// nothing.
            /// </summary>
            private void KeyRepeater_Tick(object sender, EventArgs e)
            {
                if (this.OnRepeat != null && this.source != null)
                    this.OnRepeat(this.source, e);
            }

            /// <summary>
            /// Replaces the source each time it is called. When the timer is already enabled, Start
            /// does not restart the interval countdown, which is why refTypes_OnSelectedItemChanged
            /// stops the timer before restarting it.
            /// </summary>
            public void StartRepeat(object source)
            {
                this.source = source;
                this.Start();
            }

            public void StopRepeat()
            {
                // The timer is stopped before the source is cleared.
                this.Stop();
                this.source = null;
            }
        }
    }
}
