/*
 * A Word task pane with eleven paragraph-formatting actions, each bound to a button and to one of
 * the keys F1 to F11. A button click or key release does not act right away. Instead it posts a
 * private update message to the pane's own window, carrying a command string in unmanaged memory.
 * WndProc later reads that string and does one of three things: raises an event for the bound
 * presenter's listeners, opens a dialog, or starts a Word command. It then frees the string. Model
 * state decides which buttons are drawn as selected, and every repaint goes through
 * InitializeButton, so ApplyTheme must have run first.
 */
using ObroVik.WD;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Common.GraphicLib;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.WordAddIn;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(SortTextPresenter))]
    internal partial class SortTextPane : WordTaskPaneBase<SortTextModel>, ISortTextView
    {
        #region colors
        /// <summary>
        /// Theme colors cached by ApplyTheme and read by InitializeButton each time a button is
        /// repainted. They stay at default values until a theme has been applied.
        /// </summary>
        Color controlHighlightedBackColorStart;
        Color controlHighlightedBackColorEnd;
        Color controlHighlightedForeColor;
        Color controlBackColorStart;
        Color controlBackColorEnd;
        Color controlForeColor;
        Color controlInactiveBackColorStart;
        Color controlInactiveBackColorEnd;
        Color controlInactiveForeColor;
        Color activePanelColor;
        Color inactivePanelColor;
        Color line3DStartColor;
        Color line3DEndColor;
        Color line3DInactiveStartColor;
        Color line3DInactiveEndColor;
        Color controlBorderOuterColor;
        Color controlBorderInnerColor;
        #endregion
        #region events
        /// <summary>
        /// Raised toward listeners and never handled here. Indent, alignment, line spacing,
        /// show-formatting and color events carry the user's choice. Selection and paragraph events
        /// ask listeners to refresh the model, which then reaches this pane through
        /// OnSelectionUpdated, OnDocumentUpdated or the model's OnInitialize event.
        /// </summary>
        public event EventHandler OnLoaded;
        public event EventHandler OnUnloaded;
        public event EventHandler OnApplyStyle;
        public event StyleAction_EventHandler OnStyleAction;
        public event UpdateSelection_Callback OnUpdateSelection;
        public event UpdateIndent_Callback OnUpdateIndent;
        public event ParagraphUpdate_Callback OnParagraphUpdate;
        public event UpdateAlignment_Callback OnUpdateAlignment;
        public event UpdateLineSpacing_Callback OnUpdateLineSpacing;
        public event EventHandler OnUpdateShowFormatting;
        public event SortTextThemeColorChanged_EventHandler OnThemeColorChanged;
        #endregion

        /// <summary>
        /// Set by ApplyTheme. Its font is read by every method that rebuilds a button font, so
        /// those methods fail on a null reference if they run before a theme is applied.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// Becomes true in the Load handler. After that, each later before-show notification raises
        /// OnLoaded again.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// False only until the first before-show notification, which hides the pane instead of
        /// re-raising OnLoaded.
        /// </summary>
        private bool paneCreated = false;
        private bool useDoubleSeparators = false;
        /// <summary>
        /// Meant to fire one delayed click. ProcessMouseMessage cancels it on any mouse button
        /// release.
        /// </summary>
        private KeyDelay buttonDelayTimer = null;
        /// <summary>
        /// One-shot timer that postpones the ribbon availability checks for indent and outdent
        /// until the pane is up.
        /// </summary>
        private KeyDelay initSettingsTimer = null;
        /// <summary>
        /// Target window for every posted update message; it is IntPtr.Zero until the handle
        /// exists. It is refreshed in OnHandleCreated, so a re-created handle is picked up.
        /// </summary>
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private bool dirty = false;
        private bool lockUpdate = false;
        // buttons
        private bool indentEnabled = true;
        /// <summary>
        /// Together with indentEnabled, this starts as true, so F1 and F2 are drawn enabled until
        /// InitSettingsTimer_Tick queries Word for the real state.
        /// </summary>
        private bool outdentEnabled = true;
        private RollForm rollFormStyles = null;
        private int screenWorkingHeight = 0;
        private StyleContextMenuDialog styleContextMenuDlg = null;
        /// <summary>
        /// Created lazily on the first THEMECOLOR command and reused after that. Its color-selected
        /// event is wired once, at creation.
        /// </summary>
        private ColorDialog themeColorDlg = null;
        /// <summary>
        /// Template bitmap for the F10 color swatch. Callers always pass a clone of it, because
        /// FillBitmap paints into the bitmap it is given.
        /// </summary>
        private Bitmap themeColorImage = null;

        public SortTextPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops both timers before disposing them so neither can tick into a half-disposed pane.
        /// It also releases the roll form and the designer container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (buttonDelayTimer != null)
                {
                    buttonDelayTimer.Stop();
                    buttonDelayTimer.Dispose();
                    buttonDelayTimer = null;
                }
                if (initSettingsTimer != null)
                {
                    initSettingsTimer.Stop();
                    initSettingsTimer.Dispose();
                    initSettingsTimer = null;
                }
                if (rollFormStyles != null)
                {
                    rollFormStyles.Dispose();
                    rollFormStyles = null;
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs after the base has attached the host container. It wires model initialization,
        /// builds both timers and assigns the side icons. The F10 side image ends up as a clone of
        /// the color placeholder, not the resource assigned just before it.
        /// </summary>
        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            // When the model reports it is initialized, the buttons are repainted from its state
            // via InitializeControls.
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
            themeColorImage = BriraLin.WordAddIn.Properties.Resources.color_placeholder2;

            // The 800 ms interval means the OnClick handler fires about 0.8 s after StartDelay,
            // unless a mouse button release resets it first.
            buttonDelayTimer = new KeyDelay();
            buttonDelayTimer.Interval = 800;
            buttonDelayTimer.OnClick += new EventHandler(ButtonDelayTimer_OnClick);
            F1DecreaseIndentButton.SideImage = BriraLin.WordAddIn.Properties.Resources.outdent;
            F2IncreaseIndentButton.SideImage = BriraLin.WordAddIn.Properties.Resources.indent;
            F3AlignLeftButton.SideImage = BriraLin.WordAddIn.Properties.Resources.align_left;
            F4AlignCenterButton.SideImage = BriraLin.WordAddIn.Properties.Resources.align_center;
            F5AlignRightButton.SideImage = BriraLin.WordAddIn.Properties.Resources.align_right;
            F6JustifiedButton.SideImage = BriraLin.WordAddIn.Properties.Resources.align_justify;
            F7TextLineSpacingButton.SideImage = BriraLin.WordAddIn.Properties.Resources.line_spacing_opt;
            F8SortTextButton.SideImage = BriraLin.WordAddIn.Properties.Resources.para_sort;
            F9ShowFormattingButton.SideImage = BriraLin.WordAddIn.Properties.Resources.para_marks;
            F10ThemeColorsButton.SideImage = BriraLin.WordAddIn.Properties.Resources.para_colors;
            F11BordersButton.SideImage = BriraLin.WordAddIn.Properties.Resources.para_borders;
            F10ThemeColorsButton.SideImage = (Bitmap)themeColorImage.Clone();

            // Delay the initialization of certain settings after the pane is displayed
            initSettingsTimer = new KeyDelay();
            // This timer uses the plain Tick event, not OnClick. It never gets a source through
            // StartDelay, so KeyDelay's own tick handler does nothing for it.
            initSettingsTimer.Interval = 800;
            initSettingsTimer.Tick += new EventHandler(InitSettingsTimer_Tick);
            initSettingsTimer.Start();
        }

        /// <summary>
        /// Caches every theme color into fields, then sets header and button fonts. Headers use the
        /// theme size plus 2 points and buttons the theme size plus 1 point, both bold. For
        /// example, a 9 pt theme font gives 11 pt headers and 10 pt buttons.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;
            this.useDoubleSeparators = theme.DoubleSizeSeparators;
            // panel colors
            Color panelStartColor = theme.GetColorOf(ThemePartNames.DialogBackEnd);
            Color panelEndColor = theme.GetColorOf(ThemePartNames.DialogBackStart);
            Color gripColor = theme.GetColorOf(ThemePartNames.DialogCaptionEnd);
            activePanelColor = theme.GetColorOf(ThemePartNames.PaneActive);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.PaneInActive);
            // button colors
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightedBackEnd);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightedBackStart);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.ControlHighlightedFore);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackEnd);
            controlForeColor = theme.GetColorOf(ThemePartNames.ControlFore);
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackEnd);
            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.ControlInactiveFore);
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.ControlBorderInner);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlBorderOuter);
            line3DStartColor = theme.GetColorOf(ThemePartNames.Edge3DBorderStart);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Edge3DBorderEnd);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Edge3DInactiveBorderStart);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Edge3DInactiveBorderEnd);

            // Captions
            indentationTextHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2F, FontStyle.Bold);
            // Each header gets its own Font instance, built from the theme's family.
            alignmentTextHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2F, FontStyle.Bold);
            // Buttons
            InitializeButton(F1DecreaseIndentButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), outdentEnabled);
            // F1 and F2 use the cached availability flags, so re-applying a theme after the
            // delayed check keeps their enabled state. All other buttons are forced enabled here.
            InitializeButton(F2IncreaseIndentButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), indentEnabled);
            InitializeButton(F3AlignLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F4AlignCenterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F5AlignRightButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F6JustifiedButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F7TextLineSpacingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F8SortTextButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F9ShowFormattingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F10ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F11BordersButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
        }

        /// <summary>
        /// Stops the timer first so this runs only once. It then asks Word whether the increase and
        /// decrease indent ribbon commands are available.
        /// </summary>
        private void InitSettingsTimer_Tick(object sender, EventArgs e)
        {
            // Delayed initialization
            initSettingsTimer.Stop();
            indentEnabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(UIContainer, "BriraLin.Word.IndentIncreaseWord");
            outdentEnabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(UIContainer, "BriraLin.Word.IndentDecreaseWord");
            // A null font makes InitializeButton keep the font ApplyTheme already set and refresh
            // only colors and the enabled state.
            InitializeButton(F1DecreaseIndentButton, null, outdentEnabled);
            InitializeButton(F2IncreaseIndentButton, null, indentEnabled);
        }

        /// <summary>
        /// Repaints the buttons that reflect the current selection. Alignment is redrawn via
        /// SetAlignmentState, F7 is drawn selected when the model has a line spacing index, F10's
        /// swatch is refilled from the current theme color, and F11 is drawn selected when the
        /// selection has borders.
        /// </summary>
        public void OnSelectionUpdated()
        {
            SetAlignmentState();
            // Index 0 or higher counts as a recognised spacing and shows F7 as selected. A
            // negative index shows it as plain.
            if (Model.CurrentLineSpacingIndex >= 0)
                InitializeButton(F7TextLineSpacingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true, true);
            else
                InitializeButton(F7TextLineSpacingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            // A fresh clone is filled every time, so the template bitmap itself is never painted.
            UpdateBitmap(F10ThemeColorsButton, (Bitmap)themeColorImage.Clone(), GetFontColorFromWordColor(Model.CurrentThemeColor));
            if (Model.HasBorders)
                InitializeButton(F11BordersButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true, true);
            else
                InitializeButton(F11BordersButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
        }

        /// <summary>
        /// Refreshes the document-wide state: F9 is drawn selected when formatting marks are shown,
        /// and the F10 swatch is redrawn.
        /// </summary>
        public void OnDocumentUpdated()
        {
            if (Model.CurrentShowFormatting)
                InitializeButton(F9ShowFormattingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true, true);
            else
                InitializeButton(F9ShowFormattingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            UpdateBitmap(F10ThemeColorsButton, (Bitmap)themeColorImage.Clone(), GetFontColorFromWordColor(Model.CurrentThemeColor));
        }

        /// <summary>
        /// Central repaint for one button. It sets the hover and click blends to the highlighted
        /// colors, then picks the normal fill from three cases: disabled (inactive colors), enabled
        /// and selected (highlighted colors lightened), or enabled (normal colors). The font is
        /// replaced only when one is given.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled, bool selected = false)
        {
            if (font != null)
            {
                button.Font = font;
            }
            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.Both;
            // Writes into the existing iColor arrays in place. The designer gives every button its
            // own cBlendItems objects for hover and click, so these writes affect only this
            // button.
            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            if (enabled)
            {
                // The selected state is the highlighted gradient lightened by DimTheColor with +50
                // per channel, so it is visibly different from the hover fill.
                if (selected)
                {
                    button.ColorFillBlend.iColor[0] = DimTheColor(controlHighlightedBackColorStart, 50); ;
                    button.ColorFillBlend.iColor[1] = DimTheColor(controlHighlightedBackColorEnd, 50); ;
                    button.Left3DBorderColor1 = line3DStartColor;
                    button.Left3DBorderColor2 = line3DEndColor;
                    button.UseDisabledText = false;
                }
                else
                {
                    button.ColorFillBlend.iColor[0] = controlBackColorStart;
                    button.ColorFillBlend.iColor[1] = controlBackColorEnd;
                    button.Left3DBorderColor1 = line3DStartColor;
                    button.Left3DBorderColor2 = line3DEndColor;
                    button.UseDisabledText = false;
                }
            }
            else
            {
                // Disabled buttons take the inactive gradient and inactive 3D edge colors.
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
                button.UseDisabledText = false;
            }
            // Enabled is set after the colors, then UpdateDimBlends and Invalidate(true) redraw
            // the button and its children with the new blends.
            button.Enabled = enabled;
            button.UpdateDimBlends();
            button.Invalidate(true);
        }

        /// <summary>
        /// Like InitializeButton, but always enabled and never selected. It always sets the fill to
        /// the normal colors, the border to white, and the given font.
        /// </summary>
        private void InitializeButton2(SharpButton button, Font font)
        {
            button.Font = font;
            button.ColorFillBlend.iColor[0] = controlBackColorStart;
            button.ColorFillBlend.iColor[1] = controlBackColorEnd;
            button.ForeColor = controlForeColor;
            button.BorderColor = Color.White;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.Both;
            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.UpdateDimBlends();
        }

        // This only gets called from ThemeColors color dialog
        private void ThemeColors_OnColorSelected(object sender, int color)
        {
            // The color dialog passes -1 to ask for the custom color picker. This does not open it
            // directly; it posts MORECOLORS so that dialog opens from a later message.
            if (color == -1)
            {
                Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("MORECOLORS"), (IntPtr)1);
                return;
            }
            // Zero means no color was chosen: the swatch and listeners are left alone, but the
            // document is still reactivated below.
            if (color != 0)
            {
                UpdateBitmap(F10ThemeColorsButton, (Bitmap)themeColorImage.Clone(), GetFontColorFromWordColor(color));
                OnThemeColorChanged?.Invoke(color);
            }
            // Returns focus to the Word document after every choice except -1.
            AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
        }

        /// <summary>
        /// Maps a Word color value to a drawing Color. It first tries ColorSelector.ConvertColor.
        /// If that returns Color.Empty, it reads the integer as an OLE color through
        /// ColorTranslator.FromOle.
        /// </summary>
        private Color GetFontColorFromWordColor(int wordColor)
        {
            Color fontColor = BriraLin.Common.GraphicLib.Controls.ColorSelector.ConvertColor(wordColor);
            if (fontColor.Equals(Color.Empty))
                fontColor = ColorTranslator.FromOle(wordColor);
            return fontColor;
        }

        /// <summary>
        /// Disposes the button's previous image before assigning the new one, so repeated swatch
        /// updates do not pile up undisposed bitmaps. The given image becomes owned by the button.
        /// </summary>
        private void UpdateBitmap(SharpButton button, Image image, Color fillColor)
        {
            if (button.Image != null)
            {
                button.Image.Dispose();
                button.Image = null;
            }
            button.Image = (Image)FillBitmap((Bitmap)image, new Size(40, 14), fillColor);
        }

        /// <summary>
        /// Paints a 40x14 solid rectangle centred in the bitmap and returns that same bitmap. For a
        /// 50x22 bitmap the rectangle starts at ((50-40)/2, (22-14)/2) = (5, 4). If the bitmap is
        /// smaller than 40x14, the offsets go negative and the drawing is clipped to the bitmap.
        /// </summary>
        private Bitmap FillBitmap(Bitmap bm, Size sizeRect, Color color)
        {
            // A color whose ARGB value equals Color.Empty's skips the painting, and the bitmap
            // comes back unchanged.
            if (color.ToArgb() != Color.Empty.ToArgb())
            {
                using (Graphics g = Graphics.FromImage(bm))
                {
                    Rectangle rect = new Rectangle((bm.Width - sizeRect.Width) / 2, (bm.Height - sizeRect.Height) / 2, sizeRect.Width, sizeRect.Height);
                    using (Brush br = new SolidBrush(color))
                    {
                        g.FillRectangle(br, rect);
                    }
                }
            }
            return bm;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Every later PostMessage targets this handle, and WndProc on this window handles
            // those messages.
            dialogHandle = this.Handle;
        }

        /// <summary>
        /// Subscribes to host notifications only while the dialog is open. It also checks right
        /// away whether sorting is available so F8 starts in the right state.
        /// </summary>
        protected override void OnDialogOpen()
        {
            base.OnDialogOpen();
            if (UIContainer != null)
            {
                dirty = false;
                // Each handler below asks listeners to refresh the model. The selection handler
                // also re-checks sort availability.
                UIContainer.WindowSelectionChange += new WindowSelectionChange_Callback(Container_WindowSelectionChange);
                UIContainer.CommandBarsUpdate += new CommandBarsUpdate_Callback(UIContainer_CommandBarsUpdate);
                UIContainer.WindowFocused += new WindowFocused_Callback(UIContainer_WindowFocused);
                UIContainer.DocumentUpdated += new DocumentUpdated_Callback(UIContainer_DocumentUpdated);
                UpdateSortTextButton();
            }
        }

        /// <summary>
        /// Removes the same four handlers added in OnDialogOpen. Delegates built from the same
        /// target and method compare equal, so the new instances remove the earlier ones.
        /// </summary>
        protected override void OnDialogClosed()
        {
            base.OnDialogClosed();
            if (UIContainer != null)
            {
                UIContainer.WindowSelectionChange -= new WindowSelectionChange_Callback(Container_WindowSelectionChange);
                UIContainer.CommandBarsUpdate -= new CommandBarsUpdate_Callback(UIContainer_CommandBarsUpdate);
                UIContainer.WindowFocused -= new WindowFocused_Callback(UIContainer_WindowFocused);
                UIContainer.DocumentUpdated -= new DocumentUpdated_Callback(UIContainer_DocumentUpdated);
            }
            // Raised after unsubscribing, so listeners are told after the pane has stopped
            // reacting to host events.
            OnUnloaded?.Invoke(this, EventArgs.Empty);
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            InitializeControls();
        }

        /// <summary>
        /// Paints the initial button state from the model. F10's swatch is filled only when the
        /// current theme color is non-zero. When it is zero, the swatch keeps whatever it showed
        /// before.
        /// </summary>
        private void InitializeControls()
        {
            SetAlignmentState();
            if (Model.CurrentLineSpacingIndex >= 0)
                InitializeButton(F7TextLineSpacingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true, true);
            else
                InitializeButton(F7TextLineSpacingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);

            if (Model.CurrentShowFormatting)
                InitializeButton(F9ShowFormattingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true, true);
            else
                InitializeButton(F9ShowFormattingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);

            if (Model.CurrentThemeColor != 0)
            {
                UpdateBitmap(F10ThemeColorsButton, (Bitmap)themeColorImage.Clone(), GetFontColorFromWordColor(Model.CurrentThemeColor));
            }
        }

        /// <summary>
        /// Marks the pane as loaded and raises OnLoaded once for the first load. Later shows raise
        /// it again from the before-show handler.
        /// </summary>
        private void SortTextPane_Load(object sender, EventArgs e)
        {
            AppLogger.Debug("SortTextPane: loaded");
            loaded = true;
            OnLoaded?.Invoke(this, EventArgs.Empty);
        }

        // Because this task pane is modal, we want to delay it from being shown initially.
        // The pane will then load after setting the visible property to true and fault layout because of it.
        // Reference: https://www.add-in-express.com/forum/read.php?FID=7&TID=21716
        private void StylesTaskPane_ADXBeforeTaskPaneShow(object sender, ADXBeforeTaskPaneShowEventArgs e)
        {
            // The first notification only hides the pane and records that it exists. Every later
            // one raises OnLoaded again, but only if the Load event has already run.
            if (!paneCreated)
            {
                this.Visible = false;
                paneCreated = true;
            }
            else
            {
                if (loaded)
                {
                    OnLoaded?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The base class gets the key first. Only keys it did not handle reach the switch. F1 to
        /// F11 only highlight their button on the initial press, and auto-repeats while the key is
        /// held are still reported as handled. The action itself runs in ProcessKeyUp.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            bool retVal = base.ProcessKeyDown(keyData, stillPressed);
            if (!retVal)
            {
                switch (keyData)
                {
                    // Escape hides the pane on the first press. It returns false when a
                    // SimpleTextBox has focus, so the text box receives the key.
                    case Keys.Escape:
                        if (!stillPressed)
                        {
                            if (this.ActiveControl is SimpleTextBox)
                            {
                                return false;
                            }
                            this.Visible = false;
                        }
                        retVal = true;
                        break;
                    // Highlighting only on key down gives visual feedback while the key is held.
                    // Returning true keeps the function keys away from other handlers while the
                    // pane has them.
                    case Keys.F1:
                        if (!stillPressed)
                        {
                            F1DecreaseIndentButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F2:
                        if (!stillPressed)
                        {
                            F2IncreaseIndentButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F3:
                        if (!stillPressed)
                        {
                            F3AlignLeftButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F4:
                        if (!stillPressed)
                        {
                            F4AlignCenterButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F5:
                        if (!stillPressed)
                        {
                            F5AlignRightButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F6:
                        if (!stillPressed)
                        {
                            F6JustifiedButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F7:
                        if (!stillPressed)
                        {
                            F7TextLineSpacingButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F8:
                        if (!stillPressed)
                        {
                            F8SortTextButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F9:
                        if (!stillPressed)
                        {
                            F9ShowFormattingButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F10:
                        if (!stillPressed)
                        {
                            F10ThemeColorsButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                    case Keys.F11:
                        if (!stillPressed)
                        {
                            F11BordersButton.Highlight(true);
                        }
                        retVal = true;
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Key release completes the action: each function key removes the highlight set in
        /// ProcessKeyDown and then clicks its button, so one press and release runs one command.
        /// Escape is claimed here but does nothing on release.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            bool retVal = base.ProcessKeyUp(keyData);
            if (!retVal)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        retVal = true;
                        break;
                    case Keys.F1:
                        {
                            retVal = true;
                            F1DecreaseIndentButton.Highlight(false);
                            // The highlight is cleared before the click, so the button is already
                            // back to normal when the command is posted.
                            F1DecreaseIndentButton.PerformClick();
                            break;
                        }
                    case Keys.F2:
                        {
                            retVal = true;
                            F2IncreaseIndentButton.Highlight(false);
                            F2IncreaseIndentButton.PerformClick();
                            break;
                        }
                    case Keys.F3:
                        {
                            retVal = true;
                            F3AlignLeftButton.Highlight(false);
                            F3AlignLeftButton.PerformClick();
                            break;
                        }
                    case Keys.F4:
                        {
                            retVal = true;
                            F4AlignCenterButton.Highlight(false);
                            F4AlignCenterButton.PerformClick();
                            break;
                        }
                    case Keys.F5:
                        {
                            retVal = true;
                            F5AlignRightButton.Highlight(false);
                            F5AlignRightButton.PerformClick();
                            break;
                        }
                    case Keys.F6:
                        {
                            retVal = true;
                            F6JustifiedButton.Highlight(false);
                            F6JustifiedButton.PerformClick();
                            break;
                        }
                    case Keys.F7:
                        {
                            retVal = true;
                            F7TextLineSpacingButton.Highlight(false);
                            F7TextLineSpacingButton.PerformClick();
                            break;
                        }
                    case Keys.F8:
                        {
                            retVal = true;
                            F8SortTextButton.Highlight(false);
                            F8SortTextButton.PerformClick();
                            break;
                        }
                    case Keys.F9:
                        {
                            retVal = true;
                            F9ShowFormattingButton.Highlight(false);
                            F9ShowFormattingButton.PerformClick();
                            break;
                        }
                    case Keys.F10:
                        {
                            retVal = true;
                            F10ThemeColorsButton.Highlight(false);
                            F10ThemeColorsButton.PerformClick();
                            break;
                        }
                    case Keys.F11:
                        {
                            retVal = true;
                            F11BordersButton.Highlight(false);
                            F11BordersButton.PerformClick();
                            break;
                        }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Any left or right mouse button release cancels a pending delayed click, whether or not
        /// the base class handles the message.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool retVal = false;

            if (message == (int)Win32.WM.WM_LBUTTONUP || message == (int)Win32.WM.WM_RBUTTONUP)
            {
                if (buttonDelayTimer != null)
                {
                    buttonDelayTimer.Reset();
                }
            }

            // The positions are read only for button-down and double-click messages, and only when
            // the base did not handle the message.
            if (!base.ProcessMouseMessage(message, wParam, lParam))
            {
                Point ptMC;
                Point ptPC;
                switch (message)
                {
                    case (int)Win32.WM.WM_LBUTTONDOWN:
                    case (int)Win32.WM.WM_LBUTTONDBLCLK:
                    case (int)Win32.WM.WM_RBUTTONDOWN:
                    case (int)Win32.WM.WM_RBUTTONDBLCLK:
                        ptMC = MousePosition;
                        ptPC = BackPanel.PointToClient(MousePosition);
                        break;
                    case (int)Win32.WM.WM_MOUSEMOVE:
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Two private messages are handled here and all others go to the base. MID_UPDATECOMMAND
        /// carries, in WParam, a Unicode string allocated with StringToCoTaskMemUni by whoever
        /// posted it. This handler owns that memory and frees it after the command switch.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Answers 1 to report that the pane handles this message. No other work is done.
                case (int)MessageIDs.MID_INITBONDCOMMAND:
                {
                    m.Result = (IntPtr)1;
                    break;
                }

                    // Used by non-Office commands
                case (int)MessageIDs.MID_UPDATECOMMAND:
                {
                    // An unrecognised command string falls through the switch untouched. Its
                    // memory is still freed below.
                    switch (Marshal.PtrToStringUni(m.WParam))
                    {
                        // Raises the indent event with false for decrease and true for increase,
                        // then returns focus to the document.
                        case "OUTNDENT":
                            {
                                OnUpdateIndent?.Invoke(false);
                                AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
                                break;
                            }
                        case "INDENT":
                            {
                                OnUpdateIndent?.Invoke(true);
                                AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
                                break;
                            }
                        case "ALIGNLEFT":
                            {
                                // The second argument is true when the paragraph already has the
                                // requested alignment. For example, pressing F3 on a left-aligned
                                // paragraph passes (left, true), and pressing it on a centred
                                // paragraph passes (left, false).
                                OnUpdateAlignment?.Invoke((int)AlignmentType.wdAlignParagraphLeft, Model.CurrentParagraphAlignment == (int)AlignmentType.wdAlignParagraphLeft);
                                AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
                                break;
                            }
                        case "ALIGNCENTER":
                            {
                                OnUpdateAlignment?.Invoke((int)AlignmentType.wdAlignParagraphCenter, Model.CurrentParagraphAlignment == (int)AlignmentType.wdAlignParagraphCenter);
                                AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
                                break;
                            }
                        case "ALIGNRIGHT":
                            {
                                OnUpdateAlignment?.Invoke((int)AlignmentType.wdAlignParagraphRight, Model.CurrentParagraphAlignment == (int)AlignmentType.wdAlignParagraphRight);
                                AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
                                break;
                            }
                        case "ALIGNJUSTIFIED":
                            {
                                OnUpdateAlignment?.Invoke((int)AlignmentType.wdAlignParagraphJustify, Model.CurrentParagraphAlignment == (int)AlignmentType.wdAlignParagraphJustify);
                                AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
                                break;
                            }

                        case "TEXTLINESPACING":
                            {
                                // The line spacing picker is primed from the model: the current
                                // index, and whether spacing before and after can be added. It is
                                // positioned before being shown modally over the host manager.
                                using (LineSpacingDialog dlg = new LineSpacingDialog(this))
                                {
                                    dlg.CaptionText = "Line Spacing";
                                    dlg.EnableSelectionHover = true;
                                    dlg.Init(UIContainer);
                                    dlg.ApplyTheme(theme);
                                    dlg.SetLineSpacing(Model.CurrentLineSpacingIndex, Model.CanAddSpacingBefore, Model.CanAddSpacingAfter);
                                    dlg.SetWindowPosition();

                                    // modal dialogs cannot be called from another command or message handler
                                    if (dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK)
                                    {
                                        // Item 6 does not apply a spacing value. It posts
                                        // LINESPACINGOPTIONS so the options command runs from its
                                        // own message after this one finishes. Any other index
                                        // goes to OnUpdateLineSpacing.
                                        if (dlg.SelectedItemIndex == 6) // line spacing options
                                            Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("LINESPACINGOPTIONS"), IntPtr.Zero);
                                        else
                                            OnUpdateLineSpacing?.Invoke(dlg.SelectedItemIndex);
                                    }
                                    // Runs whether the dialog was accepted or cancelled, so the
                                    // document always gets focus back.
                                    AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
                                }
                            }
                            break;

                        case "LINESPACINGOPTIONS":
                            {
                                // Sort, borders and line spacing options run as asynchronous host
                                // commands and are skipped when there is no container or manager.
                                // These branches do not reactivate the document.
                                if (UIContainer != null && UIContainer.Manager != null)
                                {
                                    UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.LineSpacingOptions");
                                }
                            }
                            break;

                        case "SORTTEXT":
                            {
                                if (UIContainer != null && UIContainer.Manager != null)
                                {
                                    UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.ParagraphSortDialog");
                                }
                            }
                            break;

                        case "SHOWFORMATTING":
                            {
                                OnUpdateShowFormatting?.Invoke(this, EventArgs.Empty);
                                AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
                                break;
                            }

                        case "THEMECOLOR":
                            {
                                // Built once. Each later THEMECOLOR command re-applies the current
                                // theme and rebuilds the dialog's content.
                                if (themeColorDlg == null)
                                {
                                    themeColorDlg = new ColorDialog();
                                    themeColorDlg.ShowGradientButton = false;
                                    themeColorDlg.OnColorSelected += new ColorDialog.ColorSelected_EventHandler(ThemeColors_OnColorSelected);
                                    themeColorDlg.Init(UIContainer);
                                }
                                themeColorDlg.ApplyTheme(theme);
                                // EndLayout is in finally so the layout is closed even if clearing
                                // the colors or setting the active one throws. It anchors the
                                // popup to the F10 button.
                                try
                                {
                                    themeColorDlg.BeginLayout();
                                    themeColorDlg.RemoveAll(true);
                                    themeColorDlg.SetActiveColor(Model.CurrentThemeColor);
                                }
                                finally
                                {
                                    themeColorDlg.EndLayout(F10ThemeColorsButton, 0, -1);
                                }
                                // This popup is not modal. The user's choice comes back later
                                // through ThemeColors_OnColorSelected.
                                themeColorDlg.ShowPopup(this);
                            }
                            break;

                        case "MORECOLORS":
                            {
                                // Modal picker seeded with the current Word color. On OK, the
                                // swatch uses the picker's drawing color directly, while listeners
                                // receive its Word color value.
                                using (MoreColorsDialog dlg = new MoreColorsDialog(this))
                                {
                                    dlg.CaptionText = "More Colors";
                                    dlg.Init(UIContainer);
                                    dlg.ApplyTheme(theme);
                                    dlg.SetActiveWordColor(Model.CurrentThemeColor);
                                    dlg.SetWindowPosition();

                                    // modal dialogs cannot be called from another command or message handler
                                    if (dlg.ShowDialog((IWin32Window)UIContainer.Manager) == DialogResult.OK)
                                    {
                                        UpdateBitmap(F10ThemeColorsButton, (Bitmap)themeColorImage.Clone(), dlg.SelectedColor);
                                        OnThemeColorChanged?.Invoke(dlg.SelectedWordColor);
                                    }
                                }
                                // modal dialogs prevent activation changes. Reactivate the document.
                                AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument");
                            }
                            break;

                        case "BORDERS":
                            {
                                if (UIContainer != null && UIContainer.Manager != null)
                                {
                                    UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.BordersAndShading1Dialog");
                                }
                            }
                            break;
                    }
                    // Freed after every branch, including unknown strings, which balances the
                    // allocation made by the poster.
                    Marshal.FreeCoTaskMem(m.WParam);
                    m.Result = (IntPtr)1;
                }
                break;

                // Every other message, including the standard window messages, goes through the
                // normal processing of the base class.
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// A selection change asks listeners to refresh selection state, then re-checks whether
        /// sorting is available.
        /// </summary>
        private void Container_WindowSelectionChange(object sender, object selectionObject)
        {
            OnUpdateSelection?.Invoke(this, EventArgs.Empty);
            UpdateSortTextButton();
        }

        /// <summary>
        /// Ribbon refreshes and document updates only ask listeners to re-read paragraph state.
        /// They do not repaint buttons directly.
        /// </summary>
        private void UIContainer_CommandBarsUpdate(object sender, EventArgs e)
        {
            OnParagraphUpdate?.Invoke(this, EventArgs.Empty);
        }

        // Handle the problem when the ThemeColor property is sometimes different
        private void UIContainer_WindowFocused(object sender, EventArgs e)
        {
            // When the window is focused, the paragraph state is also refreshed and the F10 swatch
            // is redrawn from the model's current theme color.
            OnParagraphUpdate?.Invoke(this, EventArgs.Empty);
            UpdateBitmap(F10ThemeColorsButton, (Bitmap)themeColorImage.Clone(), GetFontColorFromWordColor(Model.CurrentThemeColor));
        }

        private void UIContainer_DocumentUpdated(object sender, EventArgs e)
        {
            OnParagraphUpdate?.Invoke(this, EventArgs.Empty);
        }

        #region delayed key repeating timer
        /// <summary>
        /// A WinForms timer that, on each tick, raises OnClick with the object given to StartDelay.
        /// It keeps ticking at its interval until stopped, so a one-shot use needs the OnClick
        /// handler to call Reset.
        /// </summary>
        private class KeyDelay : Timer
        {
            public event EventHandler OnClick;
            /// <summary>
            /// Null means no delayed click is pending. KeyRepeater_Tick then does nothing, which
            /// makes a late tick after Reset harmless.
            /// </summary>
            private object source = null;

            public KeyDelay()
            {
                this.Tick += new EventHandler(KeyRepeater_Tick);
            }

            /// <summary>
            /// OnClick is raised only when a listener exists and StartDelay has supplied a source.
            /// The source is passed as the sender.
            /// </summary>
            private void KeyRepeater_Tick(object sender, EventArgs e)
            {
                if (OnClick != null && source != null)
                    OnClick(source, e);
            }

            /// <summary>
            /// Stores the object to report and starts or continues the timer. If the timer is
            /// already running, a new call replaces the source.
            /// </summary>
            public void StartDelay(object source)
            {
                this.source = source;
                this.Start();
            }

            /// <summary>
            /// Stops the timer and clears the source, so no pending click fires afterwards.
            /// </summary>
            public void Reset()
            {
                this.Stop();
                this.source = null;
            }

        }
        #endregion

        #region button clicks
        /// <summary>
        /// Designer-wired click handler for all eleven buttons. Every click is routed through
        /// CommonButtonClick.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
        }

        private void SharpButtonDown(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Resets the timer first so it fires only once. If the sender is a button, its highlight
        /// is removed, and a STYLESLIST update is then posted to the pane.
        /// </summary>
        private void ButtonDelayTimer_OnClick(object sender, EventArgs e)
        {
            buttonDelayTimer.Reset();
            if (sender is SharpButton)
            {
                ((SharpButton)sender).Highlight(false);
            }
            // The command string is allocated here, and WndProc frees it when it handles the
            // message.
            Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("STYLESLIST"), IntPtr.Zero);
        }

        /// <summary>
        /// Maps the sender's Tag to a command string and posts it to the pane's window. The command
        /// runs later from WndProc, not inside the click handler. The tag names match the Tag
        /// values set in the designer.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            string tag = string.Empty;
            // Only SharpButton and RadioButtonEx tags are read. A null tag or any other sender
            // type gives an empty string, which matches no case, so nothing is posted.
            if (sender is SharpButton)
                tag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
            else if (sender is RadioButtonEx)
                tag = (sender as RadioButtonEx).Tag == null ? "" : (sender as RadioButtonEx).Tag.ToString();
            switch (tag)
            {
                case "F1DecreaseIndent":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("OUTNDENT"), IntPtr.Zero);
                        break;
                    }
                case "F2IncreaseIndent":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("INDENT"), IntPtr.Zero);
                        break;
                    }
                case "F3AlignLeft":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("ALIGNLEFT"), IntPtr.Zero);
                        break;
                    }
                case "F4AlignCenter":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("ALIGNCENTER"), IntPtr.Zero);
                        break;
                    }
                case "F5AlignRight":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("ALIGNRIGHT"), IntPtr.Zero);
                        break;
                    }
                case "F6Justified":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("ALIGNJUSTIFIED"), IntPtr.Zero);
                        break;
                    }
                case "F7TextLineSpacing":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("TEXTLINESPACING"), IntPtr.Zero);
                        break;
                    }
                case "F8SortText":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("SORTTEXT"), IntPtr.Zero);
                        break;
                    }
                case "F9ShowFormatting":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("SHOWFORMATTING"), IntPtr.Zero);
                        break;
                    }
                case "F10ThemeColors":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("THEMECOLOR"), IntPtr.Zero);
                        break;
                    }
                case "F11Borders":
                    {
                        Win32.PostMessage(dialogHandle, (uint)MessageIDs.MID_UPDATECOMMAND, Marshal.StringToCoTaskMemUni("BORDERS"), IntPtr.Zero);
                        break;
                    }
            }

        }

        // Minimize the interval that this may get called because it will tie up the UI
        private void UpdateSortTextButton()
        {
            // Queries Word's sort command on every call. InitializeButton runs only when F8's
            // enabled state actually changes, which avoids repainting on each selection change.
            if (AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(UIContainer, "BriraLin.Word.SortDialog"))
            {
                if (!F8SortTextButton.Enabled)
                    InitializeButton(F8SortTextButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            }
            else
            {
                if (F8SortTextButton.Enabled)
                    InitializeButton(F8SortTextButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), false);
            }
        }

        /// <summary>
        /// Redraws all four alignment buttons as plain, then marks the one that matches the model's
        /// paragraph alignment. An alignment value outside these four cases leaves none of them
        /// selected.
        /// </summary>
        private void SetAlignmentState()
        {
            // Clear alignment button state
            InitializeButton(F3AlignLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F4AlignCenterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F5AlignRightButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            InitializeButton(F6JustifiedButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true);
            // The clearing above must come first. Without it, a button selected for an earlier
            // alignment would stay highlighted next to the new one.
            switch (Model.CurrentParagraphAlignment)
            {
                case (int)AlignmentType.wdAlignParagraphLeft:
                    InitializeButton(F3AlignLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true, true);
                    break;
                case (int)AlignmentType.wdAlignParagraphCenter:
                    InitializeButton(F4AlignCenterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true, true);
                    break;
                case (int)AlignmentType.wdAlignParagraphRight:
                    InitializeButton(F5AlignRightButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true, true);
                    break;
                case (int)AlignmentType.wdAlignParagraphJustify:
                    InitializeButton(F6JustifiedButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1F, FontStyle.Bold), true, true);
                    break;
            }
        }

        /// <summary>
        /// Adds DimDegree to each RGB channel, clamps each channel to 0 to 255, and returns an
        /// opaque color. For example, (200, 100, 50) with +50 gives (250, 150, 100), and (230, 240,
        /// 10) gives (255, 255, 60). A negative degree darkens the color the same way.
        /// </summary>
        private Color DimTheColor(Color DimColor, int DimDegree)
        {
            // Returns Transparent, or any color with a degree of 0, unchanged, and keeps its
            // alpha. All other results have alpha forced to 255.
            if (DimColor == Color.Transparent || DimDegree == 0) return DimColor; // cannot change the unknown
            int r = DimColor.R + DimDegree;
            int g = DimColor.G + DimDegree;
            int b = DimColor.B + DimDegree;
            // Clamping on both ends keeps Color.FromArgb from throwing on values above 255 or
            // below 0.
            if (r > 255) r = 255;
            if (g > 255) g = 255;
            if (b > 255) b = 255;
            if (r < 0) r = 0;
            if (g < 0) g = 0;
            if (b < 0) b = 0;
            return Color.FromArgb(255, r, g, b);
        }

        #endregion
    }
}
