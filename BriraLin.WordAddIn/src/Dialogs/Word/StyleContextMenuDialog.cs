/*
 * Shows a themed popup of style actions: an ESC button and buttons F1 to F6, each of which can be
 * chosen with its function key or with a mouse click. Every choice goes through CommonButtonClick.
 * That method matches the button's Tag string, sets DialogResult, raises OnAction for F1 to F6 and
 * then posts the close. ApplyTheme first caches theme colours in fields and then restyles each
 * button from them. ShowPopup rewrites the F3, F4 and F6 captions from the model for the current
 * StyleName before the base shows the popup, so StyleName has to be set before showing.
 * BeginLayout must come before EndLayout, which then moves focus to the back panel so that the key
 * handlers receive input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using Microsoft.Win32;
using Tasks = System.Threading.Tasks;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Popup built on PopupWindowBase. Mouse clicks arrive through each button's ClickButtonArea
    /// event. Key presses arrive through ProcessKeyDown and ProcessKeyUp, and both paths end in
    /// CommonButtonClick.
    /// </summary>
    internal class StyleContextMenuDialog : PopupWindowBase
    {
        /// <summary>
        /// Raised with the function key of the chosen action, whether it came from the keyboard or
        /// a mouse click; Escape never raises it.
        /// </summary>
        public delegate void OnAction_EventHandler(Keys key);
        /// <summary>
        /// Handlers are invoked synchronously from CommonButtonClick, after DialogResult is set and
        /// before PostClose. A handler that throws therefore stops that PostClose call from
        /// running.
        /// </summary>
        public event OnAction_EventHandler OnAction;

        /// <summary>
        /// Holds the last theme passed to ApplyTheme; it is null until then.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// Colours cached by ApplyTheme. The control and 3D line colours are read by
        /// InitializeButton, and every field is Color.Empty until ApplyTheme runs.
        /// </summary>
        private Color activePanelColor;
        private Color inactivePanelColor;
        private Color line3DStartColor;
        private Color line3DEndColor;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;
        private Color controlForeColor;
        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color controlInactiveForeColor;
        private Form parentDialog = null;
        /// <summary>
        /// When false, ProcessKeyDown reports every key as unhandled and ProcessKeyUp resets this
        /// to true on the next key-up.
        /// </summary>
        private bool keyboardEnabled = true;
        /// <summary>
        /// Consulted only in ShowPopup, and only when it is not null.
        /// </summary>
        private FontStylesModel model = null;
        /// <summary>
        /// Passed as is to both model lookups in ShowPopup; nothing in this class checks it for
        /// null or empty.
        /// </summary>
        private string styleName = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;

        /// <summary>
        /// Designer controls. Each SharpButton sits inside its own ShadowBox, and each button's Tag
        /// string selects its action in CommonButtonClick.
        /// </summary>
        private BriraLin.Controls.ShadowBox ESCButtonRBox;
        private BriraLin.Controls.SharpButton ESCButton;
        private BriraLin.Controls.ShadowBox shadowBox1;
        private BriraLin.Controls.SharpButton F1UpdateStyleButton;
        private BriraLin.Controls.ShadowBox shadowBox2;
        private BriraLin.Controls.SharpButton F2ModifyButton;
        /// <summary>
        /// Both splitters are disabled and cannot take a tab stop, so they serve as fixed black
        /// 2-pixel divider bars, one docked at the top and one at the bottom.
        /// </summary>
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;
        private BriraLin.Controls.ShadowBox shadowBox5;
        private BriraLin.Controls.SharpButton F5RenameButton;
        private BriraLin.Controls.ShadowBox shadowBox4;
        private BriraLin.Controls.SharpButton F4DeleteAllButton;
        private BriraLin.Controls.ShadowBox shadowBox3;
        private BriraLin.Controls.SharpButton F3SelectAllButton;
        private BriraLin.Controls.ShadowBox shadowBox6;
        private BriraLin.Controls.SharpButton F6AddRemoveButton;
        /// <summary>
        /// panel1 docks at the top and holds ESC, F1 and F2. panel2 docks at the bottom and holds
        /// F6. F3 to F5 sit directly on BackPanel between the two splitters.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public StyleContextMenuDialog() : base()
        {
            // Builds the controls with designer colours; theme colours arrive only when ApplyTheme
            // is called.
            InitializeComponent();
        }
        /// <summary>
        /// The model may be left null by the parameterless constructor; ShowPopup then skips the
        /// count and gallery lookups.
        /// </summary>
        public StyleContextMenuDialog(FontStylesModel model) :base()
        {
            // The model is stored before the controls are built. Neither constructor calls
            // ApplyTheme, so buttons keep their designer look until it is called.
            this.model = model;
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the explicit dispose path; base.Dispose runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Setting this to false silences key-downs only until the next key-up, because
        /// ProcessKeyUp turns it back on. For example, with F3 held, setting false then releasing
        /// F3 performs no click, and the next F3 press works.
        /// </summary>
        public bool KeyboardEnabled
        {
            get
            {
                return keyboardEnabled;
            }
            set
            {
                keyboardEnabled = value;
            }
        }
        /// <summary>
        /// Read only when ShowPopup runs, so changing it while the popup is shown leaves the
        /// captions as they were.
        /// </summary>
        public string StyleName
        {
            get
            {
                return styleName;
            }
            set
            {
                styleName = value;
            }
        }
        /// <summary>
        /// Forwards to the base; the dialog adds nothing to initialisation.
        /// </summary>
        public override void Init(HostUIContainer container)
        {
            base.Init(container);
        }
        /// <summary>
        /// Caches the theme colours in fields before InitializeButton runs, since InitializeButton
        /// reads those fields; calling it first would paint buttons with default colours.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            // The base applies its own theme handling first, and only then is the theme stored and
            // its colours read.
            base.ApplyTheme(theme);
            this.theme = theme;

            Color colorBackgroundColorTop = theme.GetColorOf(ThemePartNames.UIDialogBackgroundTopColor);
            Color colorBackgroundColorBottom = theme.GetColorOf(ThemePartNames.UIDialogBackgroundBottomColor);
            activePanelColor = theme.GetColorOf(ThemePartNames.UIMainDialogActivePanel);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.UIMainDialogInactivePanel);
            // The highlight colours feed both the hover and the click blends, and the normal and
            // inactive colours are chosen per button in InitializeButton.
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.UIControlHighlightBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.UIControlHighlightBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.UIControlHighlightForeColor);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.UIControlBackgroundTopColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.UIControlBackgroundBottomColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.UIControlForeColor);
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.UIControlInactiveBackgroundTopColor);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.UIControlInactiveBackgroundBottomColor);
            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.UIControlInactiveForeColor);
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.UIControlBorderOuterColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.UIControlBorderInnerColor);
            line3DStartColor = theme.GetColorOf(ThemePartNames.UILine3DHorizontalStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.UILine3DHorizontalEndColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.UILine3DInactiveHorizontalStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.UILine3DInactiveHorizontalEndColor);

            // The background is fixed to the same colour as the designer value instead of a theme
            // colour, and the back panel is matched to it.
            BackColor = Color.FromArgb(255, 255, 203);
            BackPanel.BackColor = this.BackColor;
            // Every button gets a bold font one point larger than the theme font and is enabled.
            InitializeButton(F1UpdateStyleButton,
                new Font(theme.Font.FontFamily, theme.Font.Size + 1.0f*1, FontStyle.Bold),
                true);
            // Each call creates its own Font from the same recipe; for example, a 9 pt theme font
            // gives every button 10 pt bold.
            InitializeButton(F2ModifyButton,
                new Font(theme.Font.FontFamily, theme.Font.Size + 1.0f * 1, FontStyle.Bold),
                true);
            InitializeButton(F3SelectAllButton,
                new Font(theme.Font.FontFamily, theme.Font.Size + 1.0f * 1, FontStyle.Bold),
                true);
            InitializeButton(F4DeleteAllButton,
                new Font(theme.Font.FontFamily, theme.Font.Size + 1.0f*1, FontStyle.Bold),
                true);
            InitializeButton(F5RenameButton,
                new Font(theme.Font.FontFamily, theme.Font.Size + 1.0f * 1, FontStyle.Bold),
                true);
            InitializeButton(F6AddRemoveButton,
                new Font(theme.Font.FontFamily, theme.Font.Size + 1.0f * 1, FontStyle.Bold),
                true);
            // ESC is styled the same way as the function keys and is also enabled.
            InitializeButton(ESCButton,
                new Font(theme.Font.FontFamily, theme.Font.Size + 1.0f * 1, FontStyle.Bold),
                true);
        }
   
        /// <summary>
        /// A null font leaves the button's current font unchanged. The hover and click blends are
        /// indexed 0 and 1, so each blend needs at least two colour slots, which the designer
        /// provides.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            if (font != null)
            {
                button.Font = font;
            }
            // Fore colour, border and focus style are set the same way whether the button is
            // enabled or not; only the fill and the left 3D edge depend on the flag.
            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.FlashRectangle;
            // Hover and click use the same highlight gradient, so a pressed button and a hovered
            // button look alike.
            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            // UseDisabledText is set to false in both branches, so caption drawing does not change
            // with the enabled state.
            if (enabled)
            {
                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;
                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;
                button.UseDisabledText = false;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
                button.UseDisabledText = false;
            }
            // Enabled is set after the colours, then the dim blends are rebuilt and the button
            // repainted so the new colours show at once.
            button.Enabled = enabled;
            button.UpdateDimBlends();
            button.Invalidate(true);
        }

        /// <summary>
        /// Button captions are refreshed from the model on every show, so counts and the gallery
        /// caption reflect the document at that moment. With no model the designer captions stay,
        /// including "(No Data)" and "Remove from Style Gallery".
        /// </summary>
        public override void ShowPopup(IDialogBase ownerDialog) 
        {
            if (model != null)
            {
                // The count has three outcomes: -1 means no data, 0 means the style exists but is
                // unused, and any other value is shown as a number, e.g. 7 gives "F3 Select All: 7
                // Instance(s)".
                var count = model.GetInstancesCountByStyleName(styleName);
                if (count == -1)
                {
                    // F3 and F4 always carry the same suffix because both are built from one
                    // count.
                    F3SelectAllButton.Text = "F3 Select All: (No Data)";
                    F4DeleteAllButton.Text = "F4 Delete All: (No Data)";
                }
                else if (count == 0)
                {
                    F3SelectAllButton.Text = "F3 Select All: Non Currently Used";
                    F4DeleteAllButton.Text = "F4 Delete All: Non Currently Used";
                }
                else
                {
                    // The count is formatted with no format string, so for example 1200 appears as
                    // "1200" with no group separator.
                    F3SelectAllButton.Text = String.Format("F3 Select All: {0} Instance(s)", count);
                    F4DeleteAllButton.Text = String.Format("F4 Delete All: {0} Instance(s)", count);
                }
                // True means the style is currently in the gallery, so the button offers removal;
                // false offers adding.
                var quickStyleState = model.GetQuickStyleState(styleName);
                if (quickStyleState)
                    F6AddRemoveButton.Text = "F6 Remove from Style Gallery";
                else
                    F6AddRemoveButton.Text = "F6 Add to Style Gallery";
            }
            // The base runs after all captions are set, so the popup appears with current text.
            base.ShowPopup(ownerDialog); 
        }
        /// <summary>
        /// Forwards to the base unchanged.
        /// </summary>
        public override void RemoveAll(bool release)
        {
            base.RemoveAll(release);
        }

        /// <summary>
        /// Set by BeginLayout and cleared after EndLayout, so an EndLayout call without a preceding
        /// BeginLayout is ignored.
        /// </summary>
        bool layoutStarted = false;
        public override void BeginLayout()
        {
            // The flag is set before the base call so that the EndLayout that follows is honoured.
            this.layoutStarted = true;
            base.BeginLayout();
        }
        /// <summary>
        /// The ownerControl and overlapping values are passed through unchanged; only the item
        /// height is overridden.
        /// </summary>
        public override void EndLayout(Control ownerControl, int overlapping, int itemHeight = -1)
        {
            if (!this.layoutStarted)
                return;

            // The requested item height is discarded and -1 is always passed to the base.
            base.EndLayout(ownerControl, overlapping, -1);

            try
            {
                // Focus is moved to the back panel after layout so key input reaches the popup
                // rather than a button; the finally block clears the flag even if Select throws.
                this.BackPanel.Select();
            }
            finally
            {
                this.layoutStarted = false;
            }
        }

        /// <summary>
        /// Key handling is split: key-down only highlights the matching button and key-up performs
        /// the click, so an action fires once per press even while the key auto-repeats. Every key
        /// in the switch is reported as handled, including Return, which does nothing here but is
        /// kept from reaching anything else.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            // When keyboard handling is off, this returns false and the key is left to others.
            if (keyboardEnabled)
            {
                // The base gets the first chance at every key, so only keys it leaves unhandled
                // reach the switch below.
                bool handled = base.ProcessKeyDown(keyData, stillPressed);
                if (handled == false)
                {
                    // Cases compare the whole key value, so a value that carries modifier bits
                    // matches no case and falls to default.
                    switch (keyData)
                    {
                        case Keys.Escape:
                            // Escape closes on the first key-down rather than on key-up, unlike
                            // the function keys; repeat key-downs while it is held are swallowed.
                            if (!stillPressed)
                            {
                                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                // DialogResult is set before PostClose so the close carries
                                // Cancel, and OnAction is not raised.
                                PostClose(false);
                            }
                            return true;
                        case Keys.Return:
                            return true;
                        case Keys.F1:
                            if (!stillPressed)
                            {
                                F1UpdateStyleButton.Highlight(true, EventSource.ByKeyboard);
                            }
                            return true;
                        case Keys.F2:
                            if (!stillPressed)
                            {
                                F2ModifyButton.Highlight(true, EventSource.ByKeyboard);
                            }
                            return true;
                        case Keys.F3:
                            if (!stillPressed)
                            {
                                F3SelectAllButton.Highlight(true, EventSource.ByKeyboard);
                            }
                            return true;                            
                        case Keys.F4:
                            if (!stillPressed)
                            {
                                F4DeleteAllButton.Highlight(true, EventSource.ByKeyboard);
                            }
                            return true;
                        case Keys.F5:
                            if (!stillPressed)
                            {
                                F5RenameButton.Highlight(true, EventSource.ByKeyboard);
                            }
                            return true;
                        case Keys.F6:
                            if (!stillPressed)
                            {
                                F6AddRemoveButton.Highlight(true, EventSource.ByKeyboard);
                            }
                            return true;
                        // Unlisted keys break out and reach the final return false, so they are
                        // reported as unhandled.
                        default:
                            break;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Always returns true, so no key-up escapes this popup whether or not it matched a case or
        /// keyboard handling is enabled.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            if (keyboardEnabled)
            {
                // As on key-down, the base sees the key first, and anything it handles skips the
                // switch.
                bool handled = base.ProcessKeyUp(keyData);
                if (handled == false)
                {
                    switch (keyData)
                    {
                        // Escape already closed the popup on key-down and Return has no action, so
                        // their key-ups only get swallowed.
                        case Keys.Escape:
                            break;
                        case Keys.Return:
                            break;
                        // Highlight is cleared before PerformClick because the click can close the
                        // popup; the button must not be left in its pressed look.
                        case Keys.F1:
                            {
                                F1UpdateStyleButton.Highlight(false, EventSource.ByKeyboard);
                                F1UpdateStyleButton.PerformClick();
                            }
                            break;
                        case Keys.F2:
                            {
                                F2ModifyButton.Highlight(false, EventSource.ByKeyboard);
                                F2ModifyButton.PerformClick();
                            }
                            break;
                        case Keys.F3:
                            {
                                F3SelectAllButton.Highlight(false, EventSource.ByKeyboard);
                                F3SelectAllButton.PerformClick();
                            }
                            break;
                        case Keys.F4:
                            {
                                F4DeleteAllButton.Highlight(false, EventSource.ByKeyboard);
                                F4DeleteAllButton.PerformClick();
                            }
                            break;
                        case Keys.F5:
                            {
                                F5RenameButton.Highlight(false, EventSource.ByKeyboard);
                                F5RenameButton.PerformClick();
                            }
                            break;
                        case Keys.F6:
                            {
                                F6AddRemoveButton.Highlight(false, EventSource.ByKeyboard);
                                F6AddRemoveButton.PerformClick();
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // A key-up that arrives while disabled performs nothing but turns keyboard
                // handling back on.
                keyboardEnabled = true;
            }
            return true;
        }
        /// <summary>
        /// Always returns false, so mouse messages are never reported as handled here whatever the
        /// base does.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool handled = false;
            // The base still processes every message, but its result does not change the value
            // returned here.
            if (base.ProcessMouseMessage(message, wParam, lParam) == false)
            {
            }
            return handled;
        }

        /// <summary>
        /// Message 21131 is answered with a result of 1 and never reaches the base window
        /// procedure, so any default handling of that message is suppressed for this popup.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 21131:
                    {
                        m.Result = new IntPtr(1);
                        return;
                    }
                default:
                    break;
            }
            // Every other message goes to the base window procedure unchanged.
            base.WndProc(ref m);
        }     
   
        /// <summary>
        /// Adapts the buttons' mouse click event to the shared handler; the mouse arguments are not
        /// used.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
            // The mouse arguments are replaced by EventArgs.Empty, which the shared handler never
            // reads.
            CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Actions are chosen by the sender's Tag string, so the Tag values set in
        /// InitializeComponent must match these cases exactly. A null Tag or an unknown sender type
        /// becomes an empty string and falls to the default case, doing nothing.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            // A C# switch on a string compares ordinally and case-sensitively, so Tag values must
            // match these cases letter for letter.
            string strTag = string.Empty;
            if (sender is SharpButton)
                strTag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
            else if (sender is RadioButtonEx)
                strTag = (sender as RadioButtonEx).Tag == null ? "" : (sender as RadioButtonEx).Tag.ToString();
                        
            switch (strTag)
            {
                // The ESC button follows the Escape key path: a Cancel result, no OnAction, then
                // the close.
                case "ESC":
                    {
                        DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        PostClose(false);
                    }
                    break;
                case "F1UpdateStyle":
                    {
                        // DialogResult is set and OnAction raised before PostClose, so subscribers
                        // see an OK result and can still act while the popup is open. If no one
                        // subscribes, the popup just closes with OK.
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        OnAction?.Invoke(Keys.F1);
                        PostClose(false);
                    }
                    break;
                // The remaining cases repeat the F1 pattern, each with its own key. Adding an
                // action therefore needs a Tag value, a case here and key cases in both key
                // handlers.
                case "F2Modify":
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        OnAction?.Invoke(Keys.F2);
                        PostClose(false);
                    }
                    break;
                case "F3SelectAll":
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        OnAction?.Invoke(Keys.F3);
                        PostClose(false);
                    }
                    break;
                case "F4DeleteAll":
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        OnAction?.Invoke(Keys.F4);
                        PostClose(false);
                    }
                    break;
                case "F5Rename":
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        OnAction?.Invoke(Keys.F5);
                        PostClose(false);
                    }
                    break;
                case "F6AddRemove":
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        OnAction?.Invoke(Keys.F6);
                        PostClose(false);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the control tree inside SuspendLayout and ResumeLayout(false) pairs. It nests
        /// each SharpButton in a ShadowBox and wires every ClickButtonArea event to
        /// SharpButtonClick. Shadow offsets and scales are loaded from the class's resource file
        /// through ComponentResourceManager, and each hover and click blend gets two colours at
        /// points 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleContextMenuDialog));
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems12 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems13 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems14 = new BriraLin.Controls.cBlendItems();
            ESCButtonRBox = new BriraLin.Controls.ShadowBox();
            ESCButton = new BriraLin.Controls.SharpButton();
            shadowBox1 = new BriraLin.Controls.ShadowBox();
            F1UpdateStyleButton = new BriraLin.Controls.SharpButton();
            shadowBox2 = new BriraLin.Controls.ShadowBox();
            F2ModifyButton = new BriraLin.Controls.SharpButton();
            splitter1 = new System.Windows.Forms.Splitter();
            shadowBox3 = new BriraLin.Controls.ShadowBox();
            F3SelectAllButton = new BriraLin.Controls.SharpButton();
            shadowBox4 = new BriraLin.Controls.ShadowBox();
            F4DeleteAllButton = new BriraLin.Controls.SharpButton();
            shadowBox5 = new BriraLin.Controls.ShadowBox();
            F5RenameButton = new BriraLin.Controls.SharpButton();
            shadowBox6 = new BriraLin.Controls.ShadowBox();
            F6AddRemoveButton = new BriraLin.Controls.SharpButton();
            splitter2 = new System.Windows.Forms.Splitter();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            BackPanel.SuspendLayout();
            ESCButtonRBox.SuspendLayout();
            shadowBox1.SuspendLayout();
            shadowBox2.SuspendLayout();
            shadowBox3.SuspendLayout();
            shadowBox4.SuspendLayout();
            shadowBox5.SuspendLayout();
            shadowBox6.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.BackColor = System.Drawing.Color.Transparent;
            this.BackPanel.Controls.Add(this.splitter2);
            this.BackPanel.Controls.Add(this.shadowBox5);
            this.BackPanel.Controls.Add(this.shadowBox4);
            this.BackPanel.Controls.Add(this.shadowBox3);
            this.BackPanel.Controls.Add(this.splitter1);
            this.BackPanel.Controls.Add(this.panel1);
            this.BackPanel.Controls.Add(this.panel2);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(339, 443);
            // 
            // ESCButtonRBox
            // 
            this.ESCButtonRBox.Controls.Add(this.ESCButton);
            this.ESCButtonRBox.Location = new System.Drawing.Point(9, 8);
            this.ESCButtonRBox.Name = "ESCButtonRBox";
            this.ESCButtonRBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ESCButtonRBox.ShadowHeight = 10;
            this.ESCButtonRBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("ESCButtonRBox.ShadowOffset")));
            this.ESCButtonRBox.ShadowOn = true;
            this.ESCButtonRBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("ESCButtonRBox.ShadowScale")));
            this.ESCButtonRBox.Size = new System.Drawing.Size(60, 49);
            this.ESCButtonRBox.TabIndex = 64;
            // 
            // ESCButton
            // 
            this.ESCButton.BackColor = System.Drawing.Color.Transparent;
            this.ESCButton.BorderDoubleSize = true;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.ESCButton.ColorClickFillBlend = cBlendItems2;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] {
        0F,
        1F};
            this.ESCButton.ColorHoverFillBlend = cBlendItems3;
            this.ESCButton.DesignerSelected = false;
            this.ESCButton.FillTypeAngle = 0F;
            this.ESCButton.ImageIndex = 0;
            this.ESCButton.Location = new System.Drawing.Point(1, 1);
            this.ESCButton.Name = "ESCButton";
            this.ESCButton.Shape = BriraLin.Controls.ButtonBase.eShape.ButtonStandard;
            this.ESCButton.Size = new System.Drawing.Size(50, 40);
            this.ESCButton.TabIndex = 0;
            this.ESCButton.Tag = "ESC";
            this.ESCButton.Text = "ESC";
            this.ESCButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ESCButton.TextMargin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.ESCButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // shadowBox1
            // 
            this.shadowBox1.Controls.Add(this.F1UpdateStyleButton);
            this.shadowBox1.Location = new System.Drawing.Point(34, 70);
            this.shadowBox1.Name = "shadowBox1";
            this.shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox1.ShadowHeight = 10;
            this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
            this.shadowBox1.ShadowOn = true;
            this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
            this.shadowBox1.Size = new System.Drawing.Size(265, 50);
            this.shadowBox1.TabIndex = 161;
            // 
            // F1UpdateStyleButton
            // 
            this.F1UpdateStyleButton.BackColor = System.Drawing.Color.Transparent;
            this.F1UpdateStyleButton.BorderDoubleSize = true;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] {
        0F,
        1F};
            this.F1UpdateStyleButton.ColorClickFillBlend = cBlendItems4;
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems5.iPoint = new float[] {
        0F,
        1F};
            this.F1UpdateStyleButton.ColorHoverFillBlend = cBlendItems5;
            this.F1UpdateStyleButton.DesignerSelected = false;
            this.F1UpdateStyleButton.FillTypeAngle = 0F;
            this.F1UpdateStyleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F1UpdateStyleButton.ImageIndex = 0;
            this.F1UpdateStyleButton.ImageSize = new System.Drawing.Size(50, 22);
            this.F1UpdateStyleButton.Location = new System.Drawing.Point(2, 2);
            this.F1UpdateStyleButton.Margin = new System.Windows.Forms.Padding(6);
            this.F1UpdateStyleButton.Name = "F1UpdateStyleButton";
            this.F1UpdateStyleButton.Size = new System.Drawing.Size(255, 40);
            this.F1UpdateStyleButton.TabIndex = 151;
            this.F1UpdateStyleButton.Tag = "F1UpdateStyle";
            this.F1UpdateStyleButton.Text = "F1 Update Style to Match Selection";
            this.F1UpdateStyleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F1UpdateStyleButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.F1UpdateStyleButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // shadowBox2
            // 
            this.shadowBox2.Controls.Add(this.F2ModifyButton);
            this.shadowBox2.Location = new System.Drawing.Point(34, 126);
            this.shadowBox2.Name = "shadowBox2";
            this.shadowBox2.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox2.ShadowHeight = 10;
            this.shadowBox2.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowOffset")));
            this.shadowBox2.ShadowOn = true;
            this.shadowBox2.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox2.ShadowScale")));
            this.shadowBox2.Size = new System.Drawing.Size(265, 50);
            this.shadowBox2.TabIndex = 162;
            // 
            // F2ModifyButton
            // 
            this.F2ModifyButton.BackColor = System.Drawing.Color.Transparent;
            this.F2ModifyButton.BorderDoubleSize = true;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems6.iPoint = new float[] {
        0F,
        1F};
            this.F2ModifyButton.ColorClickFillBlend = cBlendItems6;
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems7.iPoint = new float[] {
        0F,
        1F};
            this.F2ModifyButton.ColorHoverFillBlend = cBlendItems7;
            this.F2ModifyButton.DesignerSelected = false;
            this.F2ModifyButton.FillTypeAngle = 0F;
            this.F2ModifyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F2ModifyButton.ImageIndex = 0;
            this.F2ModifyButton.ImageSize = new System.Drawing.Size(50, 22);
            this.F2ModifyButton.Location = new System.Drawing.Point(2, 2);
            this.F2ModifyButton.Margin = new System.Windows.Forms.Padding(6);
            this.F2ModifyButton.Name = "F2ModifyButton";
            this.F2ModifyButton.Size = new System.Drawing.Size(255, 40);
            this.F2ModifyButton.TabIndex = 151;
            this.F2ModifyButton.Tag = "F2Modify";
            this.F2ModifyButton.Text = "F2 Modify...";
            this.F2ModifyButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2ModifyButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.F2ModifyButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Black;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(2, 180);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(335, 2);
            this.splitter1.TabIndex = 164;
            this.splitter1.TabStop = false;
            // 
            // shadowBox3
            // 
            this.shadowBox3.Controls.Add(this.F3SelectAllButton);
            this.shadowBox3.Location = new System.Drawing.Point(36, 188);
            this.shadowBox3.Name = "shadowBox3";
            this.shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox3.ShadowHeight = 10;
            this.shadowBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowOffset")));
            this.shadowBox3.ShadowOn = true;
            this.shadowBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowScale")));
            this.shadowBox3.Size = new System.Drawing.Size(265, 50);
            this.shadowBox3.TabIndex = 165;
            // 
            // F3SelectAllButton
            // 
            this.F3SelectAllButton.BackColor = System.Drawing.Color.Transparent;
            this.F3SelectAllButton.BorderDoubleSize = true;
            cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems8.iPoint = new float[] {
        0F,
        1F};
            this.F3SelectAllButton.ColorClickFillBlend = cBlendItems8;
            cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems9.iPoint = new float[] {
        0F,
        1F};
            this.F3SelectAllButton.ColorHoverFillBlend = cBlendItems9;
            this.F3SelectAllButton.DesignerSelected = false;
            this.F3SelectAllButton.FillTypeAngle = 0F;
            this.F3SelectAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F3SelectAllButton.ImageIndex = 0;
            this.F3SelectAllButton.ImageSize = new System.Drawing.Size(50, 22);
            this.F3SelectAllButton.Location = new System.Drawing.Point(2, 2);
            this.F3SelectAllButton.Margin = new System.Windows.Forms.Padding(6);
            this.F3SelectAllButton.Name = "F3SelectAllButton";
            this.F3SelectAllButton.Size = new System.Drawing.Size(255, 40);
            this.F3SelectAllButton.TabIndex = 151;
            this.F3SelectAllButton.Tag = "F3SelectAll";
            this.F3SelectAllButton.Text = "F3 Select All: (No Data)";
            this.F3SelectAllButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F3SelectAllButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.F3SelectAllButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // shadowBox4
            // 
            this.shadowBox4.Controls.Add(this.F4DeleteAllButton);
            this.shadowBox4.Location = new System.Drawing.Point(36, 244);
            this.shadowBox4.Name = "shadowBox4";
            this.shadowBox4.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox4.ShadowHeight = 10;
            this.shadowBox4.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox4.ShadowOffset")));
            this.shadowBox4.ShadowOn = true;
            this.shadowBox4.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox4.ShadowScale")));
            this.shadowBox4.Size = new System.Drawing.Size(265, 50);
            this.shadowBox4.TabIndex = 166;
            // 
            // F4DeleteAllButton
            // 
            this.F4DeleteAllButton.BackColor = System.Drawing.Color.Transparent;
            this.F4DeleteAllButton.BorderDoubleSize = true;
            cBlendItems10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems10.iPoint = new float[] {
        0F,
        1F};
            this.F4DeleteAllButton.ColorClickFillBlend = cBlendItems10;
            cBlendItems11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems11.iPoint = new float[] {
        0F,
        1F};
            this.F4DeleteAllButton.ColorHoverFillBlend = cBlendItems11;
            this.F4DeleteAllButton.DesignerSelected = false;
            this.F4DeleteAllButton.FillTypeAngle = 0F;
            this.F4DeleteAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F4DeleteAllButton.ImageIndex = 0;
            this.F4DeleteAllButton.ImageSize = new System.Drawing.Size(50, 22);
            this.F4DeleteAllButton.Location = new System.Drawing.Point(2, 2);
            this.F4DeleteAllButton.Margin = new System.Windows.Forms.Padding(6);
            this.F4DeleteAllButton.Name = "F4DeleteAllButton";
            this.F4DeleteAllButton.Size = new System.Drawing.Size(255, 40);
            this.F4DeleteAllButton.TabIndex = 151;
            this.F4DeleteAllButton.Tag = "F4DeleteAll";
            this.F4DeleteAllButton.Text = "F4 Delete All: (No Data)";
            this.F4DeleteAllButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4DeleteAllButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.F4DeleteAllButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // shadowBox5
            // 
            this.shadowBox5.Controls.Add(this.F5RenameButton);
            this.shadowBox5.Location = new System.Drawing.Point(36, 300);
            this.shadowBox5.Name = "shadowBox5";
            this.shadowBox5.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox5.ShadowHeight = 10;
            this.shadowBox5.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox5.ShadowOffset")));
            this.shadowBox5.ShadowOn = true;
            this.shadowBox5.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox5.ShadowScale")));
            this.shadowBox5.Size = new System.Drawing.Size(265, 50);
            this.shadowBox5.TabIndex = 167;
            // 
            // F5RenameButton
            // 
            this.F5RenameButton.BackColor = System.Drawing.Color.Transparent;
            this.F5RenameButton.BorderDoubleSize = true;
            cBlendItems12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems12.iPoint = new float[] {
        0F,
        1F};
            this.F5RenameButton.ColorClickFillBlend = cBlendItems12;
            cBlendItems13.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems13.iPoint = new float[] {
        0F,
        1F};
            this.F5RenameButton.ColorHoverFillBlend = cBlendItems13;
            this.F5RenameButton.DesignerSelected = false;
            this.F5RenameButton.FillTypeAngle = 0F;
            this.F5RenameButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F5RenameButton.ImageIndex = 0;
            this.F5RenameButton.ImageSize = new System.Drawing.Size(50, 22);
            this.F5RenameButton.Location = new System.Drawing.Point(2, 2);
            this.F5RenameButton.Margin = new System.Windows.Forms.Padding(6);
            this.F5RenameButton.Name = "F5RenameButton";
            this.F5RenameButton.Size = new System.Drawing.Size(255, 40);
            this.F5RenameButton.TabIndex = 151;
            this.F5RenameButton.Tag = "F5Rename";
            this.F5RenameButton.Text = "F5 Rename...";
            this.F5RenameButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F5RenameButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.F5RenameButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // shadowBox6
            // 
            this.shadowBox6.Controls.Add(this.F6AddRemoveButton);
            this.shadowBox6.Location = new System.Drawing.Point(34, 6);
            this.shadowBox6.Name = "shadowBox6";
            this.shadowBox6.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox6.ShadowHeight = 10;
            this.shadowBox6.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox6.ShadowOffset")));
            this.shadowBox6.ShadowOn = true;
            this.shadowBox6.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox6.ShadowScale")));
            this.shadowBox6.Size = new System.Drawing.Size(265, 50);
            this.shadowBox6.TabIndex = 168;
            // 
            // F6AddRemoveButton
            // 
            this.F6AddRemoveButton.BackColor = System.Drawing.Color.Transparent;
            this.F6AddRemoveButton.BorderDoubleSize = true;
            cBlendItems14.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems14.iPoint = new float[] {
        0F,
        1F};
            this.F6AddRemoveButton.ColorClickFillBlend = cBlendItems14;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.F6AddRemoveButton.ColorHoverFillBlend = cBlendItems1;
            this.F6AddRemoveButton.DesignerSelected = false;
            this.F6AddRemoveButton.FillTypeAngle = 0F;
            this.F6AddRemoveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.F6AddRemoveButton.ImageIndex = 0;
            this.F6AddRemoveButton.ImageSize = new System.Drawing.Size(50, 22);
            this.F6AddRemoveButton.Location = new System.Drawing.Point(2, 2);
            this.F6AddRemoveButton.Margin = new System.Windows.Forms.Padding(6);
            this.F6AddRemoveButton.Name = "F6AddRemoveButton";
            this.F6AddRemoveButton.Size = new System.Drawing.Size(255, 40);
            this.F6AddRemoveButton.TabIndex = 151;
            this.F6AddRemoveButton.Tag = "F6AddRemove";
            this.F6AddRemoveButton.Text = "F6 Remove from Style Gallery";
            this.F6AddRemoveButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F6AddRemoveButton.TextMargin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.F6AddRemoveButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.Black;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(2, 352);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(335, 2);
            this.splitter2.TabIndex = 169;
            this.splitter2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ESCButtonRBox);
            this.panel1.Controls.Add(this.shadowBox2);
            this.panel1.Controls.Add(this.shadowBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(335, 178);
            this.panel1.TabIndex = 170;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.shadowBox6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(2, 354);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(335, 87);
            this.panel2.TabIndex = 171;
            // 
            // StyleContextMenuDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            this.ClientSize = new System.Drawing.Size(339, 443);
            this.Name = "StyleContextMenuDialog";
            this.Text = "Colors";
            this.BackPanel.ResumeLayout(false);
            this.ESCButtonRBox.ResumeLayout(false);
            this.shadowBox1.ResumeLayout(false);
            this.shadowBox2.ResumeLayout(false);
            this.shadowBox3.ResumeLayout(false);
            this.shadowBox4.ResumeLayout(false);
            this.shadowBox5.ResumeLayout(false);
            this.shadowBox6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
