/*
 * A Word task pane that shows the current style name, lets the user pick a style from a popup list
 * or type one with optional autocomplete, and raises OnApplyStyle when F5 Reapply is used. Keys F1
 * to F5 mirror the five buttons: key-down only highlights a button and key-up clicks it, while F1
 * held for 800 ms opens the style list through the KeyDelay timer. Work that opens a popup or
 * another pane is posted as a private window message whose WParam is a Unicode string allocated
 * with StringToCoTaskMemUni and freed in WndProc. The dirty flag decides whether F5 is enabled,
 * lockUpdate stops the autocomplete check box from re-entering its own handler, and the theme
 * colors cached by ApplyTheme feed every button restyle. ApplyTheme must therefore run before
 * anything that calls UpdateApplyButton, because that method reads theme.Font.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.WordAddIn;
using ObroVik.WD;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// The pane is the view side of the bound presenter: it raises OnLoaded, OnUnloaded,
    /// OnViewShown, OnUpdateSelection and OnApplyStyle, and reads and writes the style names
    /// through Model.
    /// </summary>
    [PresenterBinding(typeof(FontStylesPresenter))]
    internal class ApplyStylesPane : WordTaskPaneBase<FontStylesModel>, IFontStylesView
    {
        #region design time elements
        #region private members

        // Theme colors for caption
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;

        /// <summary>
        /// Fill gradient and text color for enabled buttons; InitializeButton copies them into each
        /// button when its enabled argument is true.
        /// </summary>
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;

        /// <summary>
        /// Fill gradient and text color used instead of the normal set when InitializeButton is
        /// called with enabled false, as F5 is while nothing is dirty.
        /// </summary>
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color controlInactiveForeColor;

        private Color activePanelColor;
        private Color inactivePanelColor;

        /// <summary>
        /// Gradient for the button's left 3D border, with a separate pair for the disabled state;
        /// both pairs are assigned in ApplyTheme.
        /// </summary>
        private Color line3DStartColor;
        private Color line3DEndColor;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;

        /// <summary>
        /// The inner color becomes each button's BorderColor in InitializeButton.
        /// </summary>
        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;
        #endregion
        #endregion

        #region events

        public event EventHandler OnLoaded;
        public event EventHandler OnUnloaded;
        /// <summary>
        /// Raised only by the F5 Reapply command; an exception thrown by a handler is shown in a
        /// message box and leaves dirty set.
        /// </summary>
        public event EventHandler OnApplyStyle;
        public event EventHandler OnViewShown;
        public event StyleAction_EventHandler OnStyleAction;
        /// <summary>
        /// Raised once when the dialog opens and again on every Word window selection change while
        /// the pane is open.
        /// </summary>
        public event UpdateSelection_Callback OnUpdateSelection;

        #endregion

        #region private fields
        /// <summary>
        /// Private message numbers understood only by this pane's WndProc; the close message ends
        /// the busy state and the click message carries a command string in WParam.
        /// </summary>
        private const int WM_USERPANECLOSE = 21126;
        private const int WM_USERPANECLICK = 21131;

        /// <summary>
        /// Kept so that popup items and the F5 button can be themed and sized later; it is null
        /// until ApplyTheme runs.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// Set in the Load handler; later shows raise OnLoaded only after this is true.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// False until the first ADXBeforeTaskPaneShow, which hides the pane instead of raising
        /// OnLoaded.
        /// </summary>
        private bool paneCreated = false;

        private bool useDoubleSeparators = false;
        /// <summary>
        /// Created in Init and disposed in Dispose; it drives only the F1 long-press.
        /// </summary>
        private KeyDelay buttonDelayTimer = null;

        // thread different key events because Office 2010
        // is not handling the key repeat properly
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        /// <summary>
        /// True once a style has been picked from the list, matched from typed text, or confirmed
        /// with Enter in the text box but not yet applied; cleared when the dialog opens and after
        /// a successful apply.
        /// </summary>
        private bool dirty = false;
        /// <summary>
        /// Set only while AutoCompleteStyleState writes the check box, so the CheckStateChanged
        /// raised by that write is ignored.
        /// </summary>
        private bool lockUpdate = false;
        /// <summary>
        /// Popup list built on the first STYLESLIST command and reused for every later one.
        /// </summary>
        private ListForm rollFormStyles = null;
        /// <summary>
        /// Working height recorded when the list was last filled; a different value on the next
        /// open forces a rebuild.
        /// </summary>
        private int screenWorkingHeight = 0;
        private int counter = 0;
        #endregion

        #region constructor/destructor

        /// <summary>
        /// Only builds the designer controls; the delay timer is created in Init and the colors in
        /// ApplyTheme, so both must run before keys are handled or F5 is restyled.
        /// </summary>
        public ApplyStylesPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The timer is stopped before it is disposed so that no tick can arrive afterwards, and
        /// the popup list is disposed here because the pane created and owns it.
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

        #endregion

        #region protected methods
        /// <summary>
        /// The base Init runs first, then the F1 delay timer is wired to ButtonDelayTimer_OnClick.
        /// </summary>
        public override void Init(HostUIContainer container)
        {
            base.Init(container);

            // An F1 held for 800 ms opens the style list through this timer; releasing F1 sooner
            // resets it and fires a normal button click instead.
            buttonDelayTimer = new KeyDelay();
            buttonDelayTimer.Interval = 800;
            buttonDelayTimer.OnClick += new EventHandler(ButtonDelayTimer_OnClick);

            // define the source autoComplete value as none
            StyleName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            // InitializeComponent runs in the constructor and leaves the source at None; this
            // switches it to CustomSource while the mode stays None, and AutoCompleteStyleState
            // later turns the mode on and fills the list when F4 is checked.
            StyleName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        }

        /// <summary>
        /// Caches every theme color into the fields first and then restyles the text box and
        /// buttons, because InitializeButton reads those fields.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            this.theme = theme;

            useDoubleSeparators = theme.DoubleSizeSeparators;

            Color contextButtonCaptionColor = theme.GetColorOf(ThemePartNames.HostUI_ContextButtonCaptionColor);
            Color contextButtonCaptionBackColor = theme.GetColorOf(ThemePartNames.HostUI_ContextButtonCaptionBackColor);
            Color captionForeColor = theme.GetColorOf(ThemePartNames.HostUI_CaptionForeColor);

            // active and inactive dialog background colors
            this.activePanelColor = theme.GetColorOf(ThemePartNames.Dialog_ActiveBackColor);
            this.inactivePanelColor = theme.GetColorOf(ThemePartNames.Dialog_InactiveBackColor);

            // button controll highlight colors
            this.controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightBackColor1);
            this.controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightBackColor2);
            this.controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.ControlHighlightForeColor);

            // button control colors - context dialog
            this.controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackColor1);
            this.controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackColor2);
            this.controlForeColor = theme.GetColorOf(ThemePartNames.ControlForeColor);

            // used when dialog not active
            this.controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackColor1);
            this.controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackColor2);
            this.controlInactiveForeColor = theme.GetColorOf(ThemePartNames.ControlInactiveForeColor);

            // button border colors
            this.controlBorderOuterColor = theme.GetColorOf(ThemePartNames.ControlOuterBorderColor);
            this.controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlInnerBorderColor);

            // colors used to auto enlarge sharp buttons
            this.line3DStartColor = theme.GetColorOf(ThemePartNames.Line_3D_StartColor);
            this.line3DEndColor = theme.GetColorOf(ThemePartNames.Line_3D_EndColor);
            this.line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Line_3D_Inactive_StartColor);
            this.line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Line_3D_Inactive_EndColor);

            // The text box text uses the context button caption color from the theme.
            this.StyleName.ForeColor = contextButtonCaptionColor;
            
            // Both fonts are set two points larger than the theme font; the buttons use one point
            // larger in bold.
            this.StyleName.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.StyleName.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            // F1 to F4 are styled as enabled, each with its own bold font one point above the
            // theme size.
            InitializeButton(this.F1StyleNameButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);

            InitializeButton(this.F2ModifyButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F3StylesButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(this.F4AutoCompleteButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            // F5 is passed false here whatever dirty holds; OnDialogOpen and each later edit
            // restyle it through UpdateApplyButton with the real flag.
            InitializeButton(this.F5ReapplyButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
        }

        /// <summary>
        /// Copies the model's current style name into the text box without changing dirty, so the
        /// F5 state stays as it was.
        /// </summary>
        public void RefreshSelectedStyle()
        {
            this.StyleName.Text = this.Model.CurrentStyleName;
        }

        /// <summary>
        /// A null font keeps the button's existing font. Hover and click gradients are the same in
        /// both states; only the normal fill, the left 3D border and Enabled depend on enabled.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            if (font != null)
            {
                button.Font = font;
            }

            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            // Every button gets the same focus style so keyboard focus looks alike across the
            // pane.
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.OfficeNormal;

            // set the hover and click colors
            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            
            // For example, F5 while dirty is false takes the inactive fill and inactive 3D border,
            // and Enabled becomes false.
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

            button.Enabled = enabled;
            // Called after every color and Enabled have been assigned, so it runs with the final
            // values.
            button.UpdateDimBlends();
            // Invalidate(true) also repaints the button's child controls.
            button.Invalidate(true); // need to refresh for margin changes
        }

        /// <summary>
        /// A variant that always uses the enabled fill, a white border and a required font, and
        /// does not touch Enabled, the 3D border or repainting.
        /// </summary>
        private void InitializeButton2(SharpButton button, Font font)
        {
            button.Font = font;

            // OK State
            button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
            button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;

            button.ForeColor = controlForeColor;
            button.BorderColor = Color.White;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.OfficeNormal;

            // set the hover and click colors
            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

            button.UpdateDimBlends();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The handle is kept in a volatile field because PostMessage targets it from the timer
            // and the click handlers.
            dialogHandle = Handle;
        }

        /// <summary>
        /// Each open resets the pane to the model's current style with F5 disabled, then asks for a
        /// fresh selection update.
        /// </summary>
        protected override void OnDialogOpen()
        {
            base.OnDialogOpen();

            // All work that needs the host is skipped when UIContainer is null; OnViewShown is
            // still raised either way.
            if (UIContainer != null)
            {
                // Cleared so that a pick left over from an earlier session cannot enable F5.
                dirty = false;
                this.StyleName.Text = this.Model.CurrentStyleName;

                // Subscribed on open and removed in OnDialogClosed, so selection updates are
                // raised only while the pane is open.
                UIContainer.WindowSelectionChange += new WindowSelectionChange_Callback(Container_WindowSelectionChange);
                if (OnUpdateSelection != null)
                {
                    OnUpdateSelection(this, EventArgs.Empty);
                }

                // Restyles F5 from the dirty flag that was just cleared, so it opens disabled.
                this.UpdateApplyButton();
            }

            if (OnViewShown != null) OnViewShown(this, EventArgs.Empty);
        }

        protected override void OnDialogClosed()
        {
            base.OnDialogClosed();

            if (UIContainer != null)
            {
                // A new delegate built on the same method and target is equal to the one added in
                // OnDialogOpen, so this removes that subscription.
                UIContainer.WindowSelectionChange -= new WindowSelectionChange_Callback(Container_WindowSelectionChange);
            }

            // Raised on every close, after the selection handler has been removed.
            if (OnUnloaded != null) OnUnloaded(this, EventArgs.Empty);
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Runs once when the form loads; the busy state it sets is ended by the close message in
        /// WndProc.
        /// </summary>
        private void StylesTaskPane_Load(object sender, EventArgs e)
        {
            AppLogger.Debug("ApplyStylesPane: loaded");

            this.loaded = true;

            // The panel stays disabled with the hourglass on until a WM_USERPANECLOSE message
            // arrives.
            this.HourGlass = true;
            this.BackPanel.Enabled = false;

            // Presenter handlers attached through IView.Load run before this event is raised,
            // because that accessor forwards to the same Form Load event.
            if (OnLoaded != null) OnLoaded(this, EventArgs.Empty);
        }

        /// <summary>
        /// The first show only records that the pane exists and keeps it hidden. Later shows raise
        /// OnLoaded again, but only once Load has run.
        /// </summary>
        private void StylesTaskPane_ADXBeforeTaskPaneShow(object sender, ADXBeforeTaskPaneShowEventArgs e)
        {
            if (!this.paneCreated)
            {
                // Hiding here keeps the pane out of sight on the first show.
                this.Visible = false;
                this.paneCreated = true;
            }
            else
            {
                if (this.loaded)
                {
                    // Raised on every show after the first, and only once the form has loaded.
                    if (OnLoaded != null) OnLoaded(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region message handling
        /// <summary>
        /// The base class gets first chance at the key; if it consumes the key, false is returned
        /// here. For F1 to F5, key-down only highlights the button and key-up performs the click.
        /// Repeated key-downs (stillPressed) are swallowed so auto-repeat cannot fire actions.
        /// </summary>
        public override Boolean ProcessKeyDown(Keys keyData, Boolean stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed))
                return false;

            // Each listed key returns true even when it is a repeat, so repeats are consumed with
            // no action; keys not listed return false.
            switch (keyData)
            {
                case Keys.Escape:
                    {
                        // Only the first key-down acts; Escape outside the text box hides the
                        // whole pane.
                        if (!stillPressed)
                        {
                            // While the text box has focus, Escape goes to the box to end editing
                            // instead of hiding the pane.
                            if (this.ActiveControl is SimpleTextBox)
                                return false;

                            this.Visible = false;
                        }
                    }
                    return true;

                case Keys.Enter:
                    {
                        if (!stillPressed)
                        {
                            // Enter outside the text box does nothing but is still consumed.
                            if (this.ActiveControl is SimpleTextBox)
                            {
                                // Enter in the text box marks the selection dirty, which enables
                                // F5 Reapply.
                                this.dirty = true;
                                UpdateApplyButton();
                            }
                        }
                    }
                    return true;
                    
                case Keys.F1:
                    {
                        if (!stillPressed)
                        {
                            F1StyleNameButton.Highlight(true, EventSource.KeyboardTimerStart);
                            // Reset before StartDelay so a previous pending source is cleared and
                            // the 800 ms interval starts over from this key press.
                            buttonDelayTimer.Reset();
                            buttonDelayTimer.StartDelay(F1StyleNameButton); // to trigger a click
                        }
                    }
                    return true;

                // F2 to F5 only highlight on key-down; unlike F1 they start no timer, so they act
                // only on release.
                case Keys.F2:
                    {
                        if (!stillPressed)
                        {
                            F2ModifyButton.Highlight(true, EventSource.KeyboardTimerStart);
                        }
                    }
                    return true;

                case Keys.F3:
                    {
                        if (!stillPressed)
                        {
                            F3StylesButton.Highlight(true, EventSource.KeyboardTimerStart);
                        }
                    }
                    return true;

                case Keys.F4:
                    {
                        if (!stillPressed)
                        {
                            F4AutoCompleteButton.Highlight(true, EventSource.KeyboardTimerStart);
                        }
                    }
                    return true;

                case Keys.F5:
                    {
                        if (!stillPressed)
                        {
                            F5ReapplyButton.Highlight(true, EventSource.KeyboardTimerStart);
                        }
                    }
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Mirror of ProcessKeyDown: each function key's click fires on release, after its
        /// highlight is cleared.
        /// </summary>
        public override Boolean ProcessKeyUp(Keys keyData)
        {
            // The base class gets the key first; when it reports the key as handled, nothing below
            // runs and its result is returned unchanged.
            Boolean retVal = base.ProcessKeyUp(keyData);

            if (!retVal)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        {
                            retVal = true;

                            // The first Escape only moves focus out of the text box and returns
                            // false; a second Escape then hides the pane in ProcessKeyDown.
                            if (this.ActiveControl is SimpleTextBox)
                            {
                                this.ActiveControl = this.F1StyleNameButton;
                                retVal = false; // a second esc will dismiss everything
                            }
                        }
                        break;

                    case Keys.Enter:
                        {
                            // Enter in the text box moves focus back to the F1 button; both paths
                            // return true.
                            if (this.ActiveControl is SimpleTextBox)
                            {
                                this.ActiveControl = this.F1StyleNameButton;
                                return true;
                            }
                        }
                        return true;

                    case Keys.F1:
                        {
                            retVal = true;
                            
                            // Releasing F1 cancels the pending long-press, so a quick tap performs
                            // the click and never opens the list.
                            buttonDelayTimer.Reset();

                            // client may press two keys for some reason if high down another will repeat
                            F1StyleNameButton.Highlight(false, EventSource.KeyboardTimerStart);

                            // fake the button click
                            F1StyleNameButton.PerformClick();
                        }
                        break;

                    case Keys.F2:
                        {
                            // F2 to F5 follow one pattern: clear the highlight set on key-down,
                            // then click the button, which routes through CommonButtonClick by its
                            // Tag.
                            retVal = true;

                            // client may press two keys for some reason if high down another will repeat
                            F2ModifyButton.Highlight(false, EventSource.KeyboardTimerStart);
                            
                            // fake the button click
                            F2ModifyButton.PerformClick();
                        }
                        break;

                    case Keys.F3:
                        {
                            retVal = true;

                            // client may press two keys for some reason if high down another will repeat
                            F3StylesButton.Highlight(false, EventSource.KeyboardTimerStart);

                            // fake the button click
                            F3StylesButton.PerformClick();
                        }
                        break;

                    case Keys.F4:
                        {
                            retVal = true;

                            // client may press two keys for some reason if high down another will repeat
                            F4AutoCompleteButton.Highlight(false, EventSource.KeyboardTimerStart);

                            // fake the button click
                            F4AutoCompleteButton.PerformClick();
                        }
                        break;

                    case Keys.F5:
                        {
                            retVal = true;

                            // client may press two keys for some reason if high down another will repeat
                            F5ReapplyButton.Highlight(false, EventSource.KeyboardTimerStart);

                            // fake the button click
                            F5ReapplyButton.PerformClick();
                        }
                        break;
                }
            }
            return retVal;
        }

        public override Boolean ProcessMouseMessage(Int32 message, IntPtr wParam, IntPtr lParam)
        {
            // retVal is never set to true, so this override returns false on every path.
            Boolean retVal = false;

            // A mouse release cancels any pending F1 long-press.
            if (message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP)
            {
                if (buttonDelayTimer != null)
                {
                    buttonDelayTimer.Reset();
                }
            }

            // The base class sees every mouse message; the switch below runs only when the base
            // did not handle it.
            if (!base.ProcessMouseMessage(message, wParam, lParam))
            {
                // now watch for mouse down outside of our form
                switch (message)
                {
                    case Win32.WM_LBUTTONDOWN:
                    case Win32.WM_LBUTTONDBLCLK:
                    case Win32.WM_RBUTTONDOWN:
                    case Win32.WM_RBUTTONDBLCLK:
                        {
                            Point p = MousePosition; // we can have the active ribbon control in our way

                            Point sideMenuPoint = this.BackPanel.PointToClient(Control.MousePosition);
                        }
                        break;

                    case Win32.WM_MOUSEMOVE:
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Private window messages decouple button and timer handlers from the work they trigger.
        /// WParam carries a Unicode string naming the command, and the message is marked handled by
        /// setting Result to 1.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Only the two private messages are handled here; every other message goes to the base
            // WndProc.
            switch (m.Msg)
            {
                // Undoes the busy state set in the Load handler, re-enabling the panel and
                // clearing the hourglass.
                case WM_USERPANECLOSE:
                    {
                        this.HourGlass = false;
                        this.BackPanel.Enabled = true;
                        m.Result = new System.IntPtr(1);
                    }
                    break;

                case WM_USERPANECLICK:
                    {
                        // Commands come from ButtonDelayTimer_OnClick and the side image
                        // ("STYLESLIST"), and from F3 ("STYLES"). No code shown here posts
                        // "MODIFY". An unknown string is still marked handled.
                        switch (Marshal.PtrToStringUni(m.WParam))
                        {
                            case "STYLESLIST":
                                {
                                    // The hourglass is shown while the list is built; the finally
                                    // block below clears it even if building or showing the popup
                                    // throws.
                                    this.HourGlass = true;
                                    // Clearing the active control takes focus out of the text box
                                    // before the popup opens.
                                    this.ActiveControl = null;
                                    try
                                    {
                                        // The popup is created once and reused; it is disposed
                                        // with the pane in Dispose.
                                        if (this.rollFormStyles == null)
                                        {
                                            rollFormStyles = new ListForm();
                                            rollFormStyles.EnableSelectionHover = true;

                                            // The popup's up and down buttons are labelled with
                                            // and bound to F2 and F3.
                                            rollFormStyles.UpButton.Text = "F2 Font style:";
                                            rollFormStyles.UpFKey = Keys.F2;

                                            rollFormStyles.DownButton.Text = "F3 Font style:";
                                            rollFormStyles.DownFKey = Keys.F3;

                                            // Init and ApplyTheme run once at creation, using the
                                            // theme cached by the pane's ApplyTheme; the popup
                                            // therefore assumes that ApplyTheme has already run.
                                            rollFormStyles.Init(this.UIContainer);
                                            rollFormStyles.ApplyTheme(this.theme);

                                            // The popup reports its lifecycle and item clicks back
                                            // to the pane through these three handlers.
                                            rollFormStyles.OnPopupOpened += new EventHandler(RollStyles_OnPopupOpened);
                                            rollFormStyles.OnPopupClosed += new EventHandler(RollStyles_OnPopupClosed);
                                            rollFormStyles.OnItemClick += new ItemClick_EventHandler(RollStyles_OnItemClick);
                                        }

                                        int currentScreenWorkingHeight = UIContainer.GetScreenWorkingHeight(this);
                                        // The list is rebuilt only when it is empty or when the
                                        // working height has changed since the last build, such as
                                        // after moving to another screen, so repeated opens reuse
                                        // the items.
                                        if (rollFormStyles.ItemList.Count == 0 || currentScreenWorkingHeight != screenWorkingHeight)
                                        {
                                            screenWorkingHeight = UIContainer.GetScreenWorkingHeight(this);

                                            // RemoveAll is called both before and inside the
                                            // layout block, so the list starts empty either way.
                                            rollFormStyles.RemoveAll(true);

                                            try
                                            {
                                                rollFormStyles.BeginLayout();
                                                rollFormStyles.RemoveAll(true);

                                                // AllStyles is read afresh at each rebuild; with
                                                // zero styles the popup is shown with no items.
                                                string[] items = this.Model.AllStyles;
                                                int len = items.Length;

                                                // maxVisible is the number of rows that fit on the
                                                // screen. For example, an 1040 px working height
                                                // with 40 px rows gives 26. The value is computed
                                                // but not used below.
                                                int maxVisible = screenWorkingHeight / rollFormStyles.UpButton.Height;

                                                for (int i = 0; i < len; i++)
                                                {
                                                    ListForm.InternalListBoxItem item = new ListForm.InternalListBoxItem();
                                                    item.Text = items[i];
                                                    // The Tag holds the style name;
                                                    // RollStyles_OnItemClick reads it back as a string.
                                                    item.Tag = items[i];

                                                    // Each item is initialized against the popup before
                                                    // themes are applied and before it is added.
                                                    item.Init(rollFormStyles, null);
                                                    item.ApplyTheme(theme);

                                                    rollFormStyles.AddItem(item);
                                                }
                                            }
                                            finally
                                            {
                                                // The layout is always ended, even if filling the
                                                // list fails, with the popup anchored relative to
                                                // the StyleName box.
                                                rollFormStyles.EndLayout(this.StyleName, -this.StyleName.Height, -1);
                                            }
                                        }

                                        // The entry for the current style is selected before the
                                        // popup is shown.
                                        rollFormStyles.SelectedItem(this.Model.CurrentStyleName);
                                        // After this, a chosen item goes through
                                        // RollStyles_OnItemClick and closing goes through
                                        // RollStyles_OnPopupClosed, which gives focus back to the
                                        // document.
                                        rollFormStyles.ShowPopup(this);
                                    }
                                    finally
                                    {
                                        // Runs whether or not the popup was built and shown, so
                                        // the hourglass never stays on.
                                        HourGlass = false;
                                    }
                                }
                                break;

                            case "MODIFY":
                                {
                                    // Same action as the F2 button: the ribbon command runs and
                                    // the pane is hidden.
                                    AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.UIContainer, "BriraLin.Word.ModifyStyle", null);
                                    this.Visible = false;
                                }
                                break;

                            case "STYLES":
                                {
                                    // The command is sent asynchronously only when a host and
                                    // manager exist; the pane is hidden in every case.
                                    if (this.UIContainer != null && this.UIContainer.Manager != null)
                                        this.UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.FontStylesPane", null);

                                    this.Visible = false;
                                }
                                break;
                        }
                        // Freed exactly once per message, whatever the command, so every sender
                        // must allocate the string with StringToCoTaskMemUni and must not use the
                        // pointer after posting.
                        Marshal.FreeCoTaskMem(m.WParam);

                        // A result of 1 marks the message handled even for a command this switch
                        // does not know.
                        m.Result = new System.IntPtr(1);
                    }
                    break;

                default:
                    // Every message other than the two private ones follows the normal window
                    // processing.
                    base.WndProc(ref m);
                    break;
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// The selection object from Word is not passed on; handlers get only EventArgs.Empty and
        /// read the new state themselves.
        /// </summary>
        private void Container_WindowSelectionChange(object sender, Object selectionObject)
        {
            if (OnUpdateSelection != null)
            {
                OnUpdateSelection(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adapter from the ClickButtonArea event, wired on all five buttons in
        /// InitializeComponent, to CommonButtonClick; the mouse details are dropped.
        /// </summary>
        private void SharpButtonClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CommonButtonClick(sender, System.EventArgs.Empty);
        }

        /// <summary>
        /// Maps a mouse-down to the same command path as a click.
        /// </summary>
        private void SharpButtonDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CommonButtonClick(sender, System.EventArgs.Empty);
        }
        
        /// <summary>
        /// Long-press F1 path: the highlight is cleared and the list is opened through a posted
        /// message, so the popup is built after the timer callback has returned.
        /// </summary>
        private void ButtonDelayTimer_OnClick(Object sender, EventArgs e)
        {
            // Reset stops the repeating timer, so a held F1 posts the list command once and not
            // every 800 ms.
            buttonDelayTimer.Reset();

            if (sender is SharpButton)
                (sender as SharpButton).Highlight(false, EventSource.KeyboardTimerStart);

            // The string is allocated with StringToCoTaskMemUni; WndProc reads it back and frees it.
            Win32.PostMessage(dialogHandle,
                       WM_USERPANECLICK,
                       Marshal.StringToCoTaskMemUni("STYLESLIST"),
                       IntPtr.Zero);
        }

        /// <summary>
        /// The command is the sender's Tag as a string; a null Tag or any other sender type gives
        /// an empty string, which matches no case and does nothing.
        /// </summary>
        private void CommonButtonClick(Object sender, EventArgs e)
        {
            String command = string.Empty;

            if (sender is SharpButton)
                command = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();       
            else if (sender is RadioButtonEx)
                command = (sender as RadioButtonEx).Tag == null ? "" : (sender as RadioButtonEx).Tag.ToString();       

            switch (command)
            {
                // F1 only moves focus into the style name box; typing and confirming there goes
                // through StyleName_OnApplyText.
                case "F1StyleName":
                    this.StyleName.SetFocus();
                    break;

                // Runs the ribbon command directly, not through a posted message, and then hides
                // the pane.
                case "F2Modify":
                    AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.UIContainer, "BriraLin.Word.ModifyStyle", null);
                    this.Visible = false;
                    break;

                // Posted rather than run directly, so the command runs after the click handler has
                // returned.
                case "F3Styles":
                    Win32.PostMessage(dialogHandle,
                               WM_USERPANECLICK,
                               Marshal.StringToCoTaskMemUni("STYLES"),
                               IntPtr.Zero);
                    break;

                // Passing nextState true flips the check box; for example, a checked box becomes
                // unchecked and autocomplete is switched off.
                case "F4AutoComplete":
                    AutoCompleteStyleState(command, F4AutoCompleteCheck.CheckState, true);
                    break;

                // dirty is cleared only if applying succeeds. The document is activated again in
                // every case, so focus returns to Word even after an error.
                case "F5Reapply":
                    {
                        try
                        {
                            // With no subscriber nothing is applied, yet dirty is still cleared
                            // and F5 disabled.
                            if (OnApplyStyle != null)
                                OnApplyStyle(this, EventArgs.Empty);

                            dirty = false;
                            UpdateApplyButton();
                        }
                        catch (Exception ex)
                        {
                            // The exception message is shown with the pane as owner; dirty stays
                            // set, so F5 remains enabled for another try.
                            MessageBox.Show(this, ex.Message, "The BriraLin",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.UIContainer, "BriraLin.Word.ActivateDocument", null);
                        }
                    }
                    break;
            }
        }

        #region combobox and others

        /// <summary>
        /// Clicking the small image on the F1 button opens the style list through the same posted
        /// command as a long F1 press.
        /// </summary>
        private void F1StyleNameButton_SideImageClicked(object sender, MouseEventArgs e)
        {
            Win32.PostMessage(dialogHandle,
                       WM_USERPANECLICK,
                       Marshal.StringToCoTaskMemUni("STYLESLIST"),
                       IntPtr.Zero);
        }

        private void RollStyles_OnPopupOpened(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every close of the popup, whether or not an item was chosen, sends focus back to the
        /// Word document.
        /// </summary>
        private void RollStyles_OnPopupClosed(Object sender, EventArgs e)
        {
            AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.UIContainer, "BriraLin.Word.ActivateDocument", null);
        }

        /// <summary>
        /// Only items whose Tag is a string are applied; others are ignored.
        /// </summary>
        private void RollStyles_OnItemClick(Object sender, bool keyboardPressed)
        {
            // The popup passes the clicked item as sender; keyboardPressed is not used.
            IPopupItemBase popupItem = sender as IPopupItemBase;

            if (popupItem != null && popupItem.Tag != null)
            {
                if (popupItem.Tag is string)
                {
                    String tag = (String)popupItem.Tag;

                    // apply to text box and active document
                    this.StyleName.Text = tag;
                    // The model takes the new name at once, but the document changes only when F5
                    // raises OnApplyStyle.
                    this.Model.CurrentStyleName = tag;
                    this.dirty = true;
                    UpdateApplyButton();
                }
            }
        }

        /// <summary>
        /// F5 Reapply is enabled only while dirty, meaning a style was picked or typed but not yet
        /// applied.
        /// </summary>
        private void UpdateApplyButton()
        {
            // Builds a new bold font from the theme on every call, so theme must already be set.
            InitializeButton(F5ReapplyButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), this.dirty);
        }
        #endregion

        /// <summary>
        /// The Tag of the check box is passed as the tag argument, and nextState false keeps the
        /// state the user just set.
        /// </summary>
        private void F4AutoCompleteCheck_CheckStateChanged(object sender, EventArgs e)
        {
            // auto update selected style
            if (!this.lockUpdate)
            {
                // The sender is cast to Control for the Tag and to CheckBox for the state, so this
                // handler expects a check box sender.
                AutoCompleteStyleState((String)(sender as Control).Tag, (sender as CheckBox).CheckState, false);
            }
        }

        /// <summary>
        /// Applies the autocomplete state to StyleName. If nextState is true, the passed state is
        /// flipped first and written to the check box. lockUpdate keeps the resulting
        /// CheckStateChanged from running this method again.
        /// </summary>
        private void AutoCompleteStyleState(String tag, CheckState state, Boolean nextState)
        {
            // The whole method is skipped while lockUpdate is set, which also covers the call
            // raised by its own CheckState write.
            if (!this.lockUpdate)
            {
                CheckState newState = state;

                if (nextState)
                {
                    if (state == CheckState.Checked)
                        newState = CheckState.Unchecked;
                    else
                        newState = CheckState.Checked;

                    // For example, F4 on an unchecked box gives Checked, writes it with lockUpdate
                    // set so the resulting event is ignored, and then fills the autocomplete list
                    // below.
                    this.lockUpdate = true;
                    this.F4AutoCompleteCheck.CheckState = newState;
                    this.lockUpdate = false;
                }

                if (newState == CheckState.Checked)
                {
                    // define the autocomplete property to suggest from our list and append everything else
                    // to the source we added 
                    StyleName.AutoCompleteCustomSource.Clear();
                    StyleName.AutoCompleteMode = AutoCompleteMode.Append;

                    string[] items = this.Model.AllStyles;
                    for (int i = 0; i < items.Length; i++)
                    {
                        StyleName.AutoCompleteCustomSource.Add(items[i]);
                    }
                }
                else
                { 
                    // return the default value to the autocomplete property 
                    StyleName.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }

        /// <summary>
        /// Text that is empty, or that does not match a known style, reverts to the current style
        /// name. A match is case-insensitive, but the stored text uses the list's spelling. Focus
        /// leaves the box in every case.
        /// </summary>
        private void StyleName_OnApplyText(object sender, Boolean textChanged, ref string text)
        {
            // Empty text reverts to the current name and leaves dirty unchanged.
            if (String.IsNullOrEmpty(text))
            {
                text = this.Model.CurrentStyleName;
                this.ActiveControl = null;
            }
            else
            {
                string currentValue = text;

                // The list keeps the original casing; only the comparison is lowercased.
                List<string> lowerCaseList = new List<string>(this.Model.AllStyles);
                // FindIndex returns the first case-insensitive match, or -1 when the text matches
                // no style.
                int index = lowerCaseList.FindIndex(x => x.ToLower() == currentValue.ToLower());

                if (index >= 0)
                {
                    // styles are allways case sensitive to ensure proper application
                    // this covers modified values as well, ex: list paragraph = List Paragraph
                    text = lowerCaseList[index];
                    // A match updates the model and enables F5; the style is applied only on F5.
                    this.Model.CurrentStyleName = text;
                    this.dirty = true;
                    UpdateApplyButton();
                }
                else
                {
                    // Unknown text reverts to the current name; neither dirty nor the model
                    // changes.
                    text = this.Model.CurrentStyleName;
                }

                this.ActiveControl = null;
            }
        }

        /// <summary>
        /// The handler only drops focus; it leaves the text unchanged.
        /// </summary>
        private void StyleName_OnResetText(object sender, ref string text)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Clicking the empty panel takes focus away from the text box.
        /// </summary>
        private void stylesSidePanel_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }
        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BriraLin.Controls.DialogPanel stylesSidePanel;

        #region autocomplete style name

        private BriraLin.Controls.ShadowBox F4AutoCompleteBox;
        private BriraLin.Controls.SharpButton F4AutoCompleteButton;
        private BriraLin.Controls.CheckBoxEx F4AutoCompleteCheck;
        #endregion

        #region apply button
        private BriraLin.Controls.ShadowBox shadowBox3;
        private BriraLin.Controls.SharpButton F5ReapplyButton;
        #endregion

        #region line 2
        private BriraLin.Controls.ShadowBox F2ApplyStylesBox;
        private BriraLin.Controls.SharpButton F3StylesButton;
        #endregion

        #region line 1
        private BriraLin.Controls.ShadowBox F1ClearFormattingBox;
        private BriraLin.Controls.SharpButton F1StyleNameButton;
        private BriraLin.Controls.TextBoxEx StyleName;
        private ShadowBox shadowBox1;
        private SharpButton F2ModifyButton;
        #endregion
        #endregion

        /// <summary>
        /// Builds the layout. Each button's Tag is the command string that CommonButtonClick
        /// switches on, so renaming a Tag disconnects that button from its action.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BriraLin.Dialogs.Word.ApplyStylesPane));
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems3 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems5 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems7 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems4 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems6 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems8 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems9 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems10 = new BriraLin.Controls.cBlendItems();

            this.stylesSidePanel = new BriraLin.Controls.DialogPanel();
            this.shadowBox1 = new BriraLin.Controls.ShadowBox();
            this.F2ModifyButton = new BriraLin.Controls.SharpButton();
            this.StyleName = new BriraLin.Controls.TextBoxEx();
            this.F4AutoCompleteBox = new BriraLin.Controls.ShadowBox();
            this.F4AutoCompleteButton = new BriraLin.Controls.SharpButton();
            this.F4AutoCompleteCheck = new CheckBoxEx();
            this.shadowBox3 = new BriraLin.Controls.ShadowBox();
            this.F5ReapplyButton = new BriraLin.Controls.SharpButton();
            this.F2ApplyStylesBox = new BriraLin.Controls.ShadowBox();
            this.F3StylesButton = new BriraLin.Controls.SharpButton();
            this.F1ClearFormattingBox = new BriraLin.Controls.ShadowBox();
            this.F1StyleNameButton = new BriraLin.Controls.SharpButton();
            this.BackPanel.SuspendLayout();
            this.stylesSidePanel.SuspendLayout();
            this.shadowBox1.SuspendLayout();
            this.F4AutoCompleteBox.SuspendLayout();
            this.shadowBox3.SuspendLayout();
            this.F2ApplyStylesBox.SuspendLayout();
            this.F1ClearFormattingBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Controls.Add(this.stylesSidePanel);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(440, 410);
            this.BackPanel.Controls.SetChildIndex(this.stylesSidePanel, 0);
            // 
            // stylesSidePanel
            // 
            this.stylesSidePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            this.stylesSidePanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.stylesSidePanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.stylesSidePanel.BorderAppearance = BriraLin.Common.BorderAppearance.RaisedInner;
            this.stylesSidePanel.Controls.Add(this.shadowBox1);
            this.stylesSidePanel.Controls.Add(this.StyleName);
            this.stylesSidePanel.Controls.Add(this.F4AutoCompleteBox);
            this.stylesSidePanel.Controls.Add(this.F4AutoCompleteCheck);
            this.stylesSidePanel.Controls.Add(this.shadowBox3);
            this.stylesSidePanel.Controls.Add(this.F2ApplyStylesBox);
            this.stylesSidePanel.Controls.Add(this.F1ClearFormattingBox);
            this.stylesSidePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stylesSidePanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.stylesSidePanel.Font = new System.Drawing.Font("Arial", 10F);
            this.stylesSidePanel.InnerBorderColor = System.Drawing.Color.DimGray;
            this.stylesSidePanel.Location = new System.Drawing.Point(0, 45);
            this.stylesSidePanel.Name = "stylesSidePanel";
            this.stylesSidePanel.OuterBorderColor = System.Drawing.Color.DimGray;
            this.stylesSidePanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.stylesSidePanel.Size = new System.Drawing.Size(440, 365);
            this.stylesSidePanel.TabIndex = 160;
            this.stylesSidePanel.Tag = "";
            this.stylesSidePanel.Click += new System.EventHandler(this.stylesSidePanel_Click);
            // 
            // shadowBox1
            // 
            this.shadowBox1.Controls.Add(this.F2ModifyButton);
            this.shadowBox1.Location = new System.Drawing.Point(25, 143);
            this.shadowBox1.Name = "shadowBox1";
            this.shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox1.ShadowHeight = 10;
            this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
            this.shadowBox1.ShadowOn = true;
            this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
            this.shadowBox1.Size = new System.Drawing.Size(185, 50);
            this.shadowBox1.TabIndex = 175;
            // 
            // F2ModifyButton
            // 
            this.F2ModifyButton.BackColor = System.Drawing.Color.Transparent;
            this.F2ModifyButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.F2ModifyButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {
        0F,
        1F};
            this.F2ModifyButton.ColorHoverFillBlend = cBlendItems3;
            this.F2ModifyButton.DesignerSelected = false;
            this.F2ModifyButton.FillTypeAngle = 0F;
            this.F2ModifyButton.ImageIndex = 0;
            this.F2ModifyButton.Location = new System.Drawing.Point(2, 2);
            this.F2ModifyButton.Margin = new System.Windows.Forms.Padding(6);
            this.F2ModifyButton.Name = "F2ModifyButton";
            this.F2ModifyButton.Size = new System.Drawing.Size(174, 40);
            this.F2ModifyButton.TabIndex = 151;
            this.F2ModifyButton.Tag = "F2Modify";
            this.F2ModifyButton.Text = "F2 Modify";
            this.F2ModifyButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F2ModifyButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // StyleName
            // 
            this.StyleName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.StyleName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.StyleName.BorderColor = System.Drawing.Color.Black;
            this.StyleName.Location = new System.Drawing.Point(25, 78);
            this.StyleName.Name = "StyleName";
            this.StyleName.NumbersOnly = false;
            this.StyleName.Padding = new System.Windows.Forms.Padding(2);
            this.StyleName.Size = new System.Drawing.Size(391, 40);
            this.StyleName.TabIndex = 174;
            this.StyleName.TextBackColor = System.Drawing.SystemColors.Window;
            this.StyleName.TextFont = new System.Drawing.Font("Arial", 9F);
            this.StyleName.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.StyleName.TextMaxLength = 255;
            this.StyleName.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.StyleName_OnApplyText);
            this.StyleName.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.StyleName_OnResetText);
            // 
            // F4AutoCompleteBox
            // 
            this.F4AutoCompleteBox.Controls.Add(this.F4AutoCompleteButton);
            this.F4AutoCompleteBox.Location = new System.Drawing.Point(64, 222);
            this.F4AutoCompleteBox.Name = "F4AutoCompleteBox";
            this.F4AutoCompleteBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F4AutoCompleteBox.ShadowHeight = 10;
            this.F4AutoCompleteBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4AutoCompleteBox.ShadowOffset")));
            this.F4AutoCompleteBox.ShadowOn = true;
            this.F4AutoCompleteBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4AutoCompleteBox.ShadowScale")));
            this.F4AutoCompleteBox.Size = new System.Drawing.Size(220, 48);
            this.F4AutoCompleteBox.TabIndex = 172;
            // 
            // F4AutoCompleteButton
            // 
            this.F4AutoCompleteButton.BorderDoubleSize = true;
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {
        0F,
        1F};
            this.F4AutoCompleteButton.ColorClickFillBlend = cBlendItems5;
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {
        0F,
        1F};
            this.F4AutoCompleteButton.ColorHoverFillBlend = cBlendItems7;
            this.F4AutoCompleteButton.DesignerSelected = false;
            this.F4AutoCompleteButton.FillTypeAngle = 0F;
            this.F4AutoCompleteButton.ImageIndex = 0;
            this.F4AutoCompleteButton.Location = new System.Drawing.Point(3, 1);
            this.F4AutoCompleteButton.Name = "F4AutoCompleteButton";
            this.F4AutoCompleteButton.Size = new System.Drawing.Size(210, 40);
            this.F4AutoCompleteButton.TabIndex = 29;
            this.F4AutoCompleteButton.Tag = "F4AutoComplete";
            this.F4AutoCompleteButton.Text = "F4 AutoComplete Style Name";
            this.F4AutoCompleteButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4AutoCompleteButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.F4AutoCompleteButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F4AutoCompleteCheck
            // 
            this.F4AutoCompleteCheck.Location = new System.Drawing.Point(26, 228);
            this.F4AutoCompleteCheck.Name = "F4AutoCompleteCheck";
            this.F4AutoCompleteCheck.Size = new System.Drawing.Size(31, 31);
            this.F4AutoCompleteCheck.TabIndex = 159;
            this.F4AutoCompleteCheck.Tag = "F4AutoComplete";
            this.F4AutoCompleteCheck.UseVisualStyleBackColor = false;
            this.F4AutoCompleteCheck.CheckStateChanged += new System.EventHandler(this.F4AutoCompleteCheck_CheckStateChanged);
            // 
            // shadowBox3
            // 
            this.shadowBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.shadowBox3.Controls.Add(this.F5ReapplyButton);
            this.shadowBox3.Location = new System.Drawing.Point(318, 297);
            this.shadowBox3.Name = "shadowBox3";
            this.shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox3.ShadowHeight = 10;
            this.shadowBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowOffset")));
            this.shadowBox3.ShadowOn = true;
            this.shadowBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowScale")));
            this.shadowBox3.Size = new System.Drawing.Size(111, 48);
            this.shadowBox3.TabIndex = 54;
            // 
            // F5ReapplyButton
            // 
            this.F5ReapplyButton.BorderDoubleSize = true;
            cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {
        0F,
        1F};
            this.F5ReapplyButton.ColorClickFillBlend = cBlendItems9;
            cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {
        0F,
        1F};
            this.F5ReapplyButton.ColorHoverFillBlend = cBlendItems10;
            this.F5ReapplyButton.DesignerSelected = false;
            this.F5ReapplyButton.FillTypeAngle = 0F;
            this.F5ReapplyButton.ImageIndex = 0;
            this.F5ReapplyButton.Location = new System.Drawing.Point(4, 1);
            this.F5ReapplyButton.Name = "F5ReapplyButton";
            this.F5ReapplyButton.Size = new System.Drawing.Size(100, 40);
            this.F5ReapplyButton.TabIndex = 29;
            this.F5ReapplyButton.Tag = "F5Reapply";
            this.F5ReapplyButton.Text = "F5 Reapply";
            this.F5ReapplyButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F2ApplyStylesBox
            // 
            this.F2ApplyStylesBox.Controls.Add(this.F3StylesButton);
            this.F2ApplyStylesBox.Location = new System.Drawing.Point(231, 143);
            this.F2ApplyStylesBox.Name = "F2ApplyStylesBox";
            this.F2ApplyStylesBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F2ApplyStylesBox.ShadowHeight = 10;
            this.F2ApplyStylesBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F2ApplyStylesBox.ShadowOffset")));
            this.F2ApplyStylesBox.ShadowOn = true;
            this.F2ApplyStylesBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F2ApplyStylesBox.ShadowScale")));
            this.F2ApplyStylesBox.Size = new System.Drawing.Size(185, 50);
            this.F2ApplyStylesBox.TabIndex = 156;
            // 
            // F3StylesButton
            // 
            this.F3StylesButton.BackColor = System.Drawing.Color.Transparent;
            this.F3StylesButton.BorderDoubleSize = true;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.F3StylesButton.ColorClickFillBlend = cBlendItems2;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {
        0F,
        1F};
            this.F3StylesButton.ColorHoverFillBlend = cBlendItems4;
            this.F3StylesButton.DesignerSelected = false;
            this.F3StylesButton.FillTypeAngle = 0F;
            this.F3StylesButton.ImageIndex = 0;
            this.F3StylesButton.Location = new System.Drawing.Point(2, 2);
            this.F3StylesButton.Margin = new System.Windows.Forms.Padding(6);
            this.F3StylesButton.Name = "F3StylesButton";
            this.F3StylesButton.Size = new System.Drawing.Size(174, 40);
            this.F3StylesButton.TabIndex = 151;
            this.F3StylesButton.Tag = "F3Styles";
            this.F3StylesButton.Text = "F3 Styles...";
            this.F3StylesButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F3StylesButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F1ClearFormattingBox
            // 
            this.F1ClearFormattingBox.Controls.Add(this.F1StyleNameButton);
            this.F1ClearFormattingBox.Location = new System.Drawing.Point(25, 27);
            this.F1ClearFormattingBox.Name = "F1ClearFormattingBox";
            this.F1ClearFormattingBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.F1ClearFormattingBox.ShadowHeight = 10;
            this.F1ClearFormattingBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1ClearFormattingBox.ShadowOffset")));
            this.F1ClearFormattingBox.ShadowOn = true;
            this.F1ClearFormattingBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1ClearFormattingBox.ShadowScale")));
            this.F1ClearFormattingBox.Size = new System.Drawing.Size(164, 48);
            this.F1ClearFormattingBox.TabIndex = 155;
            // 
            // F1StyleNameButton
            // 
            this.F1StyleNameButton.BackColor = System.Drawing.Color.Transparent;
            this.F1StyleNameButton.BorderDoubleSize = true;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {
        0F,
        1F};
            this.F1StyleNameButton.ColorClickFillBlend = cBlendItems6;
            cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {
        0F,
        1F};
            this.F1StyleNameButton.ColorHoverFillBlend = cBlendItems8;
            this.F1StyleNameButton.DesignerSelected = false;
            this.F1StyleNameButton.FillTypeAngle = 0F;
            this.F1StyleNameButton.ImageIndex = 0;
            this.F1StyleNameButton.Location = new System.Drawing.Point(2, 2);
            this.F1StyleNameButton.Margin = new System.Windows.Forms.Padding(6);
            this.F1StyleNameButton.Name = "F1StyleNameButton";
            this.F1StyleNameButton.SideImage = global::BriraLin.WordAddIn.Properties.Resources.ctx_menu;
            this.F1StyleNameButton.SideImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.F1StyleNameButton.SideImageEnabled = true;
            this.F1StyleNameButton.SideImageIsClickable = true;
            this.F1StyleNameButton.SideImageSize = new System.Drawing.Size(11, 11);
            this.F1StyleNameButton.Size = new System.Drawing.Size(154, 40);
            this.F1StyleNameButton.TabIndex = 151;
            this.F1StyleNameButton.Tag = "F1StyleName";
            this.F1StyleNameButton.Text = "F1 Style Name:";
            this.F1StyleNameButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.F1StyleNameButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.F1StyleNameButton.SideImageClicked += new BriraLin.Controls.SideImageClicked_EventHandler(this.F1StyleNameButton_SideImageClicked);
            // 
            // ApplyStylesPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.CaptionText = "Apply Styles";
            this.ClientSize = new System.Drawing.Size(440, 410);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ApplyStylesPane";
            this.ShowLogo = false;
            this.Text = "Apply Styles";
            this.ADXBeforeTaskPaneShow += new ObroVik.WD.ADXBeforeTaskPaneShowEventHandler(this.StylesTaskPane_ADXBeforeTaskPaneShow);
            this.Load += new System.EventHandler(this.StylesTaskPane_Load);
            this.BackPanel.ResumeLayout(false);
            this.stylesSidePanel.ResumeLayout(false);
            this.shadowBox1.ResumeLayout(false);
            this.F4AutoCompleteBox.ResumeLayout(false);
            this.shadowBox3.ResumeLayout(false);
            this.F2ApplyStylesBox.ResumeLayout(false);
            this.F1ClearFormattingBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Explicit IView.Load forwards to the Form Load event, so presenter handlers and
        /// StylesTaskPane_Load share one event.
        /// </summary>
        event EventHandler IView.Load
        {
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        /// <summary>
        /// Timer that fires OnClick with the object passed to StartDelay; a tick after Reset is
        /// dropped because Reset clears the source. Being a Windows Forms Timer, ticks arrive on
        /// the UI thread, so handlers may touch controls directly.
        /// </summary>
        private class KeyDelay : Timer
        {
            public event EventHandler OnClick;

            /// <summary>
            /// The object passed to StartDelay, handed back as the OnClick sender; null means no
            /// delay is pending.
            /// </summary>
            private Object source = null;

            /// <summary>
            /// Ticks are routed through the handler below so that a cleared source can suppress
            /// them.
            /// </summary>
            public KeyDelay()
            {
                this.Tick += new EventHandler(KeyRepeater_Tick);
            }

            /// <summary>
            /// The Timer repeats every Interval until stopped, so a listener that does not call
            /// Reset is fired again on each tick.
            /// </summary>
            private void KeyRepeater_Tick(Object sender, EventArgs e)
            {
                // A tick with no source is ignored, so Reset both stops the timer and suppresses
                // any pending tick.
                if (OnClick != null && source != null)
                    OnClick(source, e);
            }

            /// <summary>
            /// Stores the source and starts the timer; with Interval set to 800 in Init, the first
            /// OnClick comes about 800 ms later.
            /// </summary>
            public void StartDelay(Object source)
            {
                this.source = source;
                this.Start();
            }

            /// <summary>
            /// Stops the timer and drops the source, so no OnClick follows until the next
            /// StartDelay.
            /// </summary>
            public void Reset()
            {
                this.Stop();
                this.source = null;
            }
        }

        // for overriding the accept key when switching panels
        private delegate void ContextAction_EventHandler(Keys key);
    }
}
