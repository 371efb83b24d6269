/*
 * A numeric spinner that shows a float value in an edit box, lowers it with a left button and
 * raises it with a right button, and keeps it within configured bounds. Steps come from mouse
 * presses on the buttons, from key and mouse messages the host forwards to ProcessKeyDown,
 * ProcessKeyUp and ProcessMouseMessage, and from text committed in the edit box. A nested timer
 * repeats the step while a button or function key stays held, and stops at a bound or on release.
 * When a target control reports a scroll in progress, steps wait. Init must run before any key or
 * button handling because it creates the timer, and ApplyTheme supplies the colours and theme that
 * button restyling reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.Controls
{
    public class SpinEditControl : UserControlBase
    {
        /// <summary>
        /// forward is true for increments from the right side and false for decrements; after typed
        /// input it is true when the new value is not below the old one.
        /// </summary>
        public delegate void SpinEditValue_Changed(
            object sender,
            float value,
            bool forward);

        /// <summary>
        /// The button and function-key paths raise this after every step, even when the value sat
        /// at a bound and did not move, so handlers must tolerate repeated equal values.
        /// </summary>
        public event SpinEditValue_Changed OnValueChanged;

        /// <summary>
        /// Stays null until ApplyTheme runs, and UpdateButtonsState does nothing while it is null.
        /// </summary>
        private ThemeInfo theme = null;
        private HostUIContainer uiContainer = null;

        /// <summary>
        /// These colour fields are filled by ApplyTheme and read by InitializeButton2, so
        /// ApplyTheme must run before buttons are restyled.
        /// </summary>
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;

        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;

        private Color menuBackColorStart;
        private Color menuBackColorEnd;
        private Color menuForeColor;

        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;

        private Point startPoint = new Point(0, 0);

        private Color controlBorderInnerColor;
        private Color controlBorderOuterColor;
        /// <summary>
        /// Start out as system colours and are replaced with the theme's active-line colours in
        /// ApplyTheme.
        /// </summary>
        private Color line3DStartColor = SystemColors.ControlDark;
        private Color line3DEndColor = SystemColors.Control;

        private bool editMode = false;

        private BriraLin.Dialogs.QCBCreateForm createQCBForm = null;
        private bool editable = false;
        private bool deleted = false;

        private Dictionary<string, UIItemInfo> qcbNewItemList = new Dictionary<string, UIItemInfo>();
        private BriraLin.Menus.MyToolStripTitle titleItem = null;

        private Color customMenuBackColorStart = Color.FromArgb(77, 71, 198);
        private Color customMenuBackColorEnd = Color.FromArgb(43, 39, 127);

        private bool selectorActive = false;

        private int flowPanelHeight = 0;

        private bool autoLayoutEnabled = false;

        public new const int DefaultHeigth = 90;

        /// <summary>
        /// Copied to the edit box only in Init, so it must be set before Init to take effect there.
        /// </summary>
        private int textMaxLength = 3;

        /// <summary>
        /// Keys.None until set; ProcessKeyDown and ProcessKeyUp compare incoming keys against these
        /// two.
        /// </summary>
        private Keys functionKeyLeft = Keys.None;
        private Keys functionKeyRight = Keys.None;

        /// <summary>
        /// Kept current by the edit box Enter and Leave handlers; Return and Escape are only
        /// consumed while it is true.
        /// </summary>
        private bool editBoxFocused = false;

        /// <summary>
        /// Created in Init, so the key, mouse and button handlers that use it need Init to have run
        /// first.
        /// </summary>
        private KeyRepeater buttonRepeatTimer = null;

        /// <summary>
        /// The stored value; stepping starts from the edit box text rather than from this field and
        /// writes back here only when the result differs from that text.
        /// </summary>
        private float currentValue = 0.0F;

        private bool numbersOnly = true;
        private int maxNumber = 10;
        private int minNumber = 0;
        private bool allowFloatNumbers = false;
        private bool allowNegativeNumbers = false;

        private bool showEditBox = true;

        /// <summary>
        /// Set when a step or the Value setter clamps to a bound; while set, no new repeat is
        /// started, and each step or bound change clears it again.
        /// </summary>
        private bool limitReached = false;

        /// <summary>
        /// When non-null and its IsScrollInProgress is true, every step path defers the step
        /// instead of applying it.
        /// </summary>
        private ITargetControl targetControlBase = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label rightLabel;
        private TextBoxEx editBox;
        private ShadowBox LeftBox;
        private SharpButton LeftButton;
        private ShadowBox RightBox;
        private SharpButton RightButton;
        private System.Windows.Forms.Label leftLabel;

        /// <summary>
        /// Parameterless form for the designer; it leaves the container null and editable false.
        /// </summary>
        public SpinEditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the host container and editable flag before the child controls are built.
        /// </summary>
        public SpinEditControl(HostUIContainer container, bool editable)
        {
            this.uiContainer = container;
            this.editable = editable;
            InitializeComponent();
        }

        /// <summary>
        /// The repeater is stopped before disposal so no further tick can step the value, and a
        /// UIItemInfo held in Tag is disposed with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.buttonRepeatTimer != null)
                {
                    this.buttonRepeatTimer.Stop();
                    this.buttonRepeatTimer.Dispose();
                    this.buttonRepeatTimer = null;
                }
                if (this.Tag is UIItemInfo)
                {
                    (this.Tag as UIItemInfo).Dispose();
                    this.Tag = null;
                }
                if (this.components != null) this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        [Browsable(false)]
        public HostUIContainer UIContainer
        {
            get
            {
                return uiContainer;
            }
        }

        /// <summary>
        /// Lets the host supply the control whose scroll state gates stepping.
        /// </summary>
        [Browsable(false)]
        public ITargetControl TargetControl
        {
            get
            {
                return this.targetControlBase;
            }
            set
            {
                this.targetControlBase = value;
            }
        }

        [Category("BriraLin")]
        public int TextMaxLength
        {
            get { return this.textMaxLength; }
            set
            {
                this.textMaxLength = value;
            }
        }

        /// <summary>
        /// Key that acts like pressing the left, decrementing button.
        /// </summary>
        [Browsable(false)]
        public Keys FunctionKeyLeft
        {
            get
            {
                return this.functionKeyLeft;
            }
            set
            {
                this.functionKeyLeft = value;
            }
        }

        [Browsable(false)]
        public Keys FunctionKeyRight
        {
            get
            {
                return this.functionKeyRight;
            }
            set
            {
                this.functionKeyRight = value;
            }
        }

        /// <summary>
        /// Reads and writes the caption drawn on the left button; with no button it reads as empty
        /// and ignores writes.
        /// </summary>
        [Browsable(false)]
        public String FunctionKeyLeftText
        {
            get
            {
                if (LeftButton != null)
                    return LeftButton.Text;
                else
                    return String.Empty;
            }
            set
            {
                if (LeftButton != null)
                    LeftButton.Text = value;
            }
        }
        [Browsable(false)]
        public String FunctionKeyRightText
        {
            get
            {
                if (RightButton != null)
                    return RightButton.Text;
                else
                    return String.Empty;
            }
            set
            {
                if (RightButton != null)
                    RightButton.Text = value;
            }
        }

        /// <summary>
        /// Changing the bound does not re-clamp the current value; it only clears the limit flag so
        /// repeating can start again.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(10)]
        public int MaxNumber
        {
            get
            {
                return maxNumber;
            }
            set
            {
                maxNumber = value;
                limitReached = false;
            }
        }

        /// <summary>
        /// Also resets the stored value to the new minimum without rewriting the edit box text, so
        /// the display keeps its old text until Value is set.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(0)]
        public int MinNumber
        {
            get
            {
                return minNumber;
            }
            set
            {
                minNumber = value;
                currentValue = value;
                limitReached = false;
            }
        }

        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool NumbersOnly
        {
            get
            {
                return numbersOnly;
            }
            set
            {
                numbersOnly = value;
            }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool AllowFloatNumbers
        {
            get
            {
                return allowFloatNumbers;
            }
            set
            {
                allowFloatNumbers = value;
            }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool AllowNegativeNumbers
        {
            get
            {
                return allowNegativeNumbers;
            }
            set
            {
                allowNegativeNumbers = value;
            }
        }


        /// <summary>
        /// The setter clamps into [MinNumber, MaxNumber] and rewrites the edit box but raises no
        /// OnValueChanged. Example: with bounds 0 and 10, setting 12.34 stores 10, sets the limit
        /// flag and shows "10", or "10.0" when floats are allowed.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(0)]
        public float Value
        {
            get
            {
                return currentValue;
            }
            set
            {
                currentValue = value;
                limitReached = false;
                if (currentValue < minNumber)
                {
                    currentValue = minNumber;
                    limitReached = true;
                }
                else if (currentValue > maxNumber)
                {
                    currentValue = maxNumber;
                    limitReached = true;
                }

                // "{0:f1}" always shows one decimal place, in the current culture's format, which
                // the stepping methods parse back with Convert.ToSingle.
                if (allowFloatNumbers)
                    editBox.Text = String.Format("{0:f1}", currentValue);
                else
                    editBox.Text = currentValue.ToString();
                
            }
        }

        /// <summary>
        /// Hiding the edit box also hides the unit label, centres the left label and lets it take
        /// the whole width.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool ShowEditBox
        {
            get
            {
                return showEditBox;
            }
            set
            {
                showEditBox = value;
                editBox.Visible = value;
                rightLabel.Visible = value;
                if (value)
                    leftLabel.TextAlign = ContentAlignment.MiddleRight;
                else
                    leftLabel.TextAlign = ContentAlignment.MiddleCenter;

                UpdateLeftLabelSize();
            }
        }

        [Category("BriraLin")]
        public String LeftLabelText
        {
            get
            {
                if (leftLabel != null)
                    return leftLabel.Text;
                else
                    return String.Empty;
            }
            set
            {
                if (leftLabel != null)
                    leftLabel.Text = value;
            }
        }
        
        /// <summary>
        /// Hides the base property so that enabling or disabling also restyles both buttons;
        /// setting Enabled through a base-typed reference skips that restyling.
        /// </summary>
        [Category("BriraLin")]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                UpdateButtonsState();
            }
        }

        #region global

        /// <summary>
        /// Creates the repeater with a 200 ms interval and copies the numeric settings to the edit
        /// box; MinNumber is not among them, and later changes to these properties are not
        /// forwarded.
        /// </summary>
        public override void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            base.Init(ownerForm, ownerControl);
            buttonRepeatTimer = new KeyRepeater();
            buttonRepeatTimer.Interval = 200;
            buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);

            editBox.TextMaxLength = textMaxLength;
            editBox.MaxNumber = maxNumber;
            editBox.AllowFloatNumbers = allowFloatNumbers;
            editBox.AllowNegativeNumbers = allowNegativeNumbers;
            editBox.NumbersOnly = numbersOnly;
        }

        /// <summary>
        /// Stores the theme, reads its colours into the fields, then styles the buttons, edit box
        /// and labels with fonts sized relative to the theme font.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;

            Color dialogBackgroundColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            Color dialogForegroundColor = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Color captionColorStart = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundStartColor);
            Color captionColorEnd = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundEndColor);

            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);

            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);

            //Control highlight background
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            //Control highlight background
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);

            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);

            //Control background
            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            //Control background
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            //Control foreground
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);

            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);

            Color menuBorderColor = theme.GetColorOf(ThemePartNames.popupBorderColor);

            Color menuItemColorStart = theme.GetColorOf(ThemePartNames.menuItemBorder);

            Color menuGroupColor1 = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
            Color menuItemColorEnd = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);

            Color menuActiveColor1 = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            Color menuActiveColor2 = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            this.BackColor = Color.Transparent;
            this.ForeColor = dialogForegroundColor;

            this.OuterBorderColor = controlBorderOuterColor;
            this.InnerBorderColor = controlBorderInnerColor;
            // The buttons' 3D edge uses the theme's active-line colours, set here before the
            // buttons are styled.
            line3DStartColor = menuActiveColor1;
            line3DEndColor = menuActiveColor2;

            // Both buttons get a bold font one point above the theme size and a look that matches
            // the current Enabled state.
            InitializeButton2(this.LeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), this.Enabled);
            InitializeButton2(this.RightButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), this.Enabled);


            this.editBox.ForeColor = dialogForegroundColor;
            this.editBox.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.editBox.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            this.leftLabel.ForeColor = dialogForegroundColor;
            this.leftLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            this.rightLabel.ForeColor = dialogForegroundColor;
            this.rightLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);

        }

        /// <summary>
        /// Applies only the enabled colour set, without touching Enabled or repainting;
        /// InitializeButton2 is the variant that also handles the disabled look.
        /// </summary>
        private void InitializeButton(
            SharpButton button,
            Font font)
        {
            button.Font = font;
            button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
            button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;
            button.ForeColor = this.controlForeColor;
            button.BorderColor = this.controlBorderInnerColor;
            button.ShowFocus = SharpButton.eFocus.None;

            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

            button.Left3DBorderColor1 = line3DStartColor;
            button.Left3DBorderColor2 = line3DEndColor;
            button.UseDisabledText = false;
        }

        /// <summary>
        /// A null font keeps the button's current font. The enabled flag chooses between normal and
        /// inactive fill and edge colours; the method then sets Enabled, rebuilds the dimmed blends
        /// and repaints the button and its children.
        /// </summary>
        private void InitializeButton2(
            SharpButton button,
            Font font, bool enabled)
        {
            if (font != null)
            {
                button.Font = font;
            }
            button.ForeColor = this.controlForeColor;
            button.BorderColor = this.controlBorderInnerColor;
            button.ShowFocus = SharpButton.eFocus.None;

            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

            if (enabled)
            {
                button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;

                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;
                button.UseDisabledText = false;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = this.controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlInactiveBackColorEnd;

                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
                button.UseDisabledText = false;
            }
            button.Enabled = enabled;
            button.UpdateDimBlends();
            button.Invalidate(true);
        }

        /// <summary>
        /// Does nothing before ApplyTheme has stored a theme, and builds new fonts on every call.
        /// </summary>
        private void UpdateButtonsState()
        {
            if (theme != null)
            {
                InitializeButton2(this.LeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), this.Enabled);
                InitializeButton2(this.RightButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), this.Enabled);
            }
        }

        /// <summary>
        /// On a first press of a function key it highlights the button and resets the repeat
        /// interval. Unless a scroll is in progress, it stops any repeat, steps once, raises the
        /// event and starts repeating only if the value moved. A still-pressed call only starts
        /// repeating when the timer is idle and no bound was hit. Returns true when the key was
        /// consumed.
        /// </summary>
        public bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (keyData == functionKeyLeft)
            {
                if (stillPressed)
                {
                    if (!limitReached)
                    {
                        if (!buttonRepeatTimer.Enabled)
                            buttonRepeatTimer.StartRepeat(this.LeftButton);
                    }
                }
                else
                {
                    // A scroll in progress on the target defers the step, but the button is still
                    // highlighted.
                    bool lastMessageAccepted = true;
                    if (this.targetControlBase != null)
                    {
                        lastMessageAccepted = !this.targetControlBase.IsScrollInProgress;
                    }

                    this.LeftButton.Highlight(true, EventSource.Keyboard);
                    buttonRepeatTimer.Interval = 200;
                    if (lastMessageAccepted)
                    {
                        if (buttonRepeatTimer.Enabled)
                            buttonRepeatTimer.StopRepeat();

                        // Steps from the edit box text; currentValue is updated through ref only
                        // when the result differs.
                        bool valueChanged = DecrementField(editBox, ref currentValue);

                        OnValueChanged?.Invoke(this, this.currentValue, false);

                        // At a bound the step returns false, so no repeat is started and a held
                        // key stops stepping.
                        if (valueChanged)
                        {
                            buttonRepeatTimer.StartRepeat(this.LeftButton);
                        }
                    }
                }

                return true;

            }
            else if (keyData == functionKeyRight)
            {
                if (stillPressed)
                {
                    if (!limitReached)
                    {
                        if (!buttonRepeatTimer.Enabled)
                            buttonRepeatTimer.StartRepeat(this.RightButton);
                    }
                }
                else
                {
                    bool lastMessageAccepted = true;
                    if (this.targetControlBase != null)
                    {
                        lastMessageAccepted = !this.targetControlBase.IsScrollInProgress;
                    }

                    this.RightButton.Highlight(true, EventSource.Keyboard);
                    buttonRepeatTimer.Interval = 200;
                    if (lastMessageAccepted)
                    {
                        if (buttonRepeatTimer.Enabled)
                            buttonRepeatTimer.StopRepeat();

                        bool valueChanged = IncrementField(editBox, ref currentValue);

                        OnValueChanged?.Invoke(this, this.currentValue, true);

                        if (valueChanged)
                        {
                            buttonRepeatTimer.StartRepeat(this.RightButton);
                        }
                    }
                }
                return true;
            }
            else if (keyData == Keys.Return)
            {
                // Return and Escape are consumed only while this control is the form's active
                // control and the edit box has focus; on the first press focus is cleared so the
                // edit box leaves edit mode.
                if (((Form)this.OwnerForm).ActiveControl == this && this.editBoxFocused)
                {
                    if (!stillPressed)
                    {
                        if (this.OwnerForm != null)
                        {
                            ((Form)this.OwnerForm).ActiveControl = null;
                        }
                    }
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                if (((Form)this.OwnerForm).ActiveControl == this && this.editBoxFocused)
                {
                    if (!stillPressed)
                    {
                        if (this.OwnerForm != null)
                        {
                            ((Form)this.OwnerForm).ActiveControl = null;
                        }
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Releasing either function key ends repeating and removes the highlight, then focuses the
        /// edit box and selects all text so that typing replaces it.
        /// </summary>
        public bool ProcessKeyUp(Keys keyData)
        {
            if (keyData == functionKeyLeft)
            {
                if (buttonRepeatTimer.Enabled)
                    buttonRepeatTimer.StopRepeat();

                this.LeftButton.Highlight(false, EventSource.Keyboard);

                editBox.SetFocus();
                editBox.SelectAll();
                return true;
            }
            else if (keyData == functionKeyRight)
            {
                if (buttonRepeatTimer.Enabled)
                    buttonRepeatTimer.StopRepeat();

                this.RightButton.Highlight(false, EventSource.Keyboard);

                editBox.SetFocus();
                editBox.SelectAll();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any left or right mouse-button release ends a running repeat, restores the 200 ms
        /// interval and clears both highlights. It always returns false, so the message is never
        /// marked as handled.
        /// </summary>
        public bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool processHandled = false;

            if (message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP)
            {
                if (this.buttonRepeatTimer.Enabled)
                {
                    this.buttonRepeatTimer.Interval = 200;
                    this.buttonRepeatTimer.StopRepeat();
                }
                this.LeftButton.Highlight(false, EventSource.Keyboard);
                this.RightButton.Highlight(false, EventSource.Keyboard);
            }

            return processHandled;
        }

        #endregion

        /// <summary>
        /// Resize and layout both recompute the left label width so it stays clear of the edit box.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            UpdateLeftLabelSize();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            UpdateLeftLabelSize();
        }


        private void editBox_Enter(object sender, EventArgs e)
        {
            this.editBoxFocused = true;
        }

        private void editBox_Leave(object sender, EventArgs e)
        {
            this.editBoxFocused = false;
        }

        /// <summary>
        /// The sender is the button passed to StartRepeat. When the left mouse button is not held,
        /// the repeat is treated as key-driven and stops once the matching function key's state
        /// lacks the 256 bit. Otherwise, if no scroll is in progress, the timer is restarted around
        /// one step; if a scroll is in progress, the step is skipped and the interval drops to 100
        /// ms so the next attempt comes sooner.
        /// </summary>
        private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
        {
            if (sender is SharpButton)
            {
                SharpButton button = (SharpButton)sender;
                if (Control.MouseButtons != MouseButtons.Left)
                {
                    if ((String)button.Tag == "Left")
                    {
                        if ((Win32.GetKeyState((int)functionKeyLeft) & 256) != 256)
                        {
                            buttonRepeatTimer.StopRepeat();
                            return;
                        }
                    }
                    else if ((String)button.Tag == "Right")
                    {
                        if ((Win32.GetKeyState((int)functionKeyRight) & 256) != 256)
                        {
                            buttonRepeatTimer.StopRepeat();
                            return;
                        }
                    }
                }

                bool lastMessageAccepted = true;
                if (this.targetControlBase != null)
                {
                    lastMessageAccepted = !this.targetControlBase.IsScrollInProgress;
                }

                if (lastMessageAccepted)
                {
                    // Stopping before the step and restarting after it means a step that hits a
                    // bound leaves the timer stopped.
                    buttonRepeatTimer.StopRepeat();

                    CommonButtonClick(sender, EventArgs.Empty);
                    if (!limitReached)
                    {
                        buttonRepeatTimer.StartRepeat(sender);
                    }
                }
                else
                {
                    // The 100 ms interval stays in place until a key press, button press or mouse
                    // release sets 200 ms again.
                    if (buttonRepeatTimer.Interval != 100)
                        buttonRepeatTimer.Interval = 100;
                }
            }
        }

        /// <summary>
        /// Stops any earlier repeat and resets the interval, steps once unless a scroll is in
        /// progress, and then starts repeating unless a bound was hit. A deferred step is therefore
        /// retried on the first tick.
        /// </summary>
        private void SharpButtonDown(object sender, MouseEventArgs e)
        {
            bool lastMessageAccepted = true;
            if (this.targetControlBase != null)
            {
                lastMessageAccepted = !this.targetControlBase.IsScrollInProgress;
            }

            buttonRepeatTimer.StopRepeat();
            buttonRepeatTimer.Interval = 200;

            if (lastMessageAccepted)
            {
                CommonButtonClick(sender, EventArgs.Empty);
            }

            if (!limitReached)
            {
                buttonRepeatTimer.StartRepeat(sender);
            }
        }

        /// <summary>
        /// Dispatches on the button's Tag, "Left" to decrement and "Right" to increment, as set in
        /// InitializeComponent; any other tag, or a sender that is not a SharpButton, does nothing.
        /// The event is raised even when the value did not move.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            String tag = String.Empty;

            if (sender is SharpButton)
                tag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();

            switch (tag)
            {
                case "Left":
                    DecrementField(editBox, ref currentValue);
                    OnValueChanged?.Invoke(this, this.currentValue, false);
                    break;
                case "Right":
                    IncrementField(editBox, ref currentValue);
                    OnValueChanged?.Invoke(this, this.currentValue, true);
                    break;
            }
        }

        /// <summary>
        /// Handles text committed in the edit box. Empty or unparsable text counts as 0, and the
        /// result is clamped to [MinNumber, MaxNumber] and written back through text in the display
        /// format. Example: with bounds 0 and 10, "15" becomes 10 and the text "10". The event is
        /// raised only when the stored value changes. The finally block clears ActiveControl so
        /// focus leaves the edit box even if an exception escapes.
        /// </summary>
        private void ApplyTextClick(object sender, bool textChanged, ref String text)
        {
            try
            {
            //checking whether entered value is within specified borders
            float value;
            if (!Single.TryParse(String.IsNullOrEmpty(text) ? "0" : text, out value))
                value = 0;
            if (value < minNumber)
                value = minNumber;
            else if (value > maxNumber)
                value = maxNumber;

            // Computed before the update, so it is true when the new value is at or above the old
            // one.
            bool labelChanged = this.currentValue <= value;

            //plausibility of entered value
            if (allowFloatNumbers)
                text = String.Format("{0:f1}", value);
            else
                text = value.ToString();
            if (this.currentValue != value)
            {
                    this.currentValue = value;
                    OnValueChanged?.Invoke(this, this.currentValue, labelChanged);
                }
            }
            finally
            {
                this.ActiveControl = null;
            }
        }

        /// <summary>
        /// Changes no value; it only moves focus off the edit box when the text is reset.
        /// </summary>
        private void ResetTextClick(object sender, ref String text)
        {
            try
            {
            }
            finally
            {
                this.ActiveControl = null;
            }
        }

        /// <summary>
        /// Parses the edit box text, using 0 and logging a warning if the conversion throws, then
        /// subtracts one, or 0.1 rounded to one decimal when floats are allowed. The lower bound is
        /// -MaxNumber when negatives are allowed and MinNumber otherwise. The text is always
        /// rewritten in display format; the ref value and a true result follow only if the number
        /// changed from the parsed text. Example: text "abc" with MinNumber 0 parses as 0, steps to
        /// -1 and clamps to 0, so the text becomes "0" and the method returns false.
        /// </summary>
        private bool DecrementField(TextBoxEx textBox, ref float propertValue)
        {
            float editBoxValue = 0.0F;

            try
            {
                editBoxValue = Convert.ToSingle(textBox.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            float oldValue = editBoxValue;

            if (allowFloatNumbers)
            {
                // Rounding to one decimal removes float drift such as 0.3 - 0.1 giving 0.19999,
                // and keeps values on 0.1 steps.
                editBoxValue = (float)Math.Round((editBoxValue - 0.1F), 1, MidpointRounding.ToEven);
            }
            else
            {
                editBoxValue--;
            }
            // Cleared on every step so that moving away from a bound allows repeating again.
            limitReached = false;
            if (allowNegativeNumbers)
            {
                if (editBoxValue < (maxNumber * -1))
                {
                    editBoxValue = (maxNumber * -1);
                    limitReached = true;
                }
            }
            else
            {
                if (editBoxValue < minNumber)
                {
                    editBoxValue = minNumber;
                    limitReached = true;
                }
            }
            if (allowFloatNumbers)
                textBox.Text = String.Format("{0:f1}", editBoxValue);
            else
                textBox.Text = editBoxValue.ToString();
            if (oldValue != editBoxValue)
            {
                propertValue = editBoxValue;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirrors DecrementField but adds one or 0.1 and clamps only to MaxNumber. Example: with
        /// floats allowed and MaxNumber 10, "9.9" becomes "10.0" and returns true; the next step
        /// computes 10.1, clamps to 10, sets the limit flag and returns false.
        /// </summary>
        private bool IncrementField(TextBoxEx textBox, ref float propertValue)
        {
            float editBoxValue = 0.0F;

            try
            {
                editBoxValue = Convert.ToSingle(textBox.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            float oldValue = editBoxValue;

            if (allowFloatNumbers)
            {
                editBoxValue = (float)Math.Round((editBoxValue + 0.1F), 1, MidpointRounding.ToEven);
            }
            else
            {
                editBoxValue++;
            }
            limitReached = false;
            if (editBoxValue > maxNumber)
            {
                editBoxValue = maxNumber;
                limitReached = true;
            }


            if (allowFloatNumbers)
                textBox.Text = String.Format("{0:f1}", editBoxValue);
            else
                textBox.Text = editBoxValue.ToString();
            if (oldValue != editBoxValue)
            {
                propertValue = editBoxValue;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Guards against layout or resize calls made before both children exist. With the edit box
        /// shown, the label ends five DPI-scaled pixels left of it; for example, an edit box at 44
        /// and a label at 0 give a width of 39 where ScaleToDpi(5) returns 5. With the edit box
        /// hidden, the label spans the control's width less one.
        /// </summary>
        private void UpdateLeftLabelSize()
        {
            if (this.leftLabel != null && this.editBox != null)
            {
                if (this.showEditBox)
                {
                    this.leftLabel.Width = this.editBox.Left - HostUIContainer.ScaleToDpi(5) - this.leftLabel.Left;
                }
                else
                {
                    this.leftLabel.Width = this.Width - 1;
                }
            }
        }

        /// <summary>
        /// Builds the child controls. Both buttons route ButtonAreaDown to SharpButtonDown, their
        /// Tags "Left" and "Right" drive CommonButtonClick and the repeat key checks, and the edit
        /// box's apply, reset, Enter and Leave events are wired to this control's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpinEditControl));
            cBlendItems leftClickBlend = new cBlendItems();
            cBlendItems leftHoverBlend = new cBlendItems();
            cBlendItems rightClickBlend = new cBlendItems();
            cBlendItems rightHoverBlend = new cBlendItems();
            this.rightLabel = new System.Windows.Forms.Label();
            this.editBox = new TextBoxEx();
            this.LeftBox = new ShadowBox();
            this.LeftButton = new SharpButton();
            this.RightBox = new ShadowBox();
            this.RightButton = new SharpButton();
            this.leftLabel = new System.Windows.Forms.Label();
            this.LeftBox.SuspendLayout();
            this.RightBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightLabel
            // 
            this.rightLabel.Anchor = AnchorStyles.Right;
            this.rightLabel.AutoSize = true;
            this.rightLabel.Location = new Point(106, 9);
            this.rightLabel.Name = "rightLabel";
            this.rightLabel.Size = new Size(17, 15);
            this.rightLabel.TabIndex = 202;
            this.rightLabel.Text = "pt";
            this.rightLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // editBox
            // 
            this.editBox.Anchor = AnchorStyles.Right;
            this.editBox.AutoCompleteMode = AutoCompleteMode.None;
            this.editBox.AutoCompleteSource = AutoCompleteSource.None;
            this.editBox.BorderColor = Color.Black;
            this.editBox.Location = new Point(44, 5);
            this.editBox.Name = "editBox";
            this.editBox.Padding = new Padding(0, 2, 2, 2);
            this.editBox.Size = new Size(57, 25);
            this.editBox.TabIndex = 200;
            this.editBox.Tag = "";
            this.editBox.Text = "0";
            this.editBox.TextBackColor = SystemColors.Window;
            this.editBox.TextFont = new Font("Arial", 9F);
            this.editBox.TextForeColor = SystemColors.WindowText;
            this.editBox.OnApplyText += new OnApplyText_EventHandler(this.ApplyTextClick);
            this.editBox.OnResetText += new OnResetText_EventHandler(this.ResetTextClick);
            this.editBox.Enter += new EventHandler(this.editBox_Enter);
            this.editBox.Leave += new EventHandler(this.editBox_Leave);
            // 
            // LeftBox
            // 
            this.LeftBox.Anchor = AnchorStyles.Right;
            this.LeftBox.Controls.Add(this.LeftButton);
            this.LeftBox.Location = new Point(14, 34);
            this.LeftBox.Name = "LeftBox";
            this.LeftBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.LeftBox.ShadowHeight = 10;
            this.LeftBox.ShadowOffset = (PointF)resources.GetObject("LeftBox.ShadowOffset");
            this.LeftBox.ShadowOn = true;
            this.LeftBox.ShadowScale = (PointF)resources.GetObject("LeftBox.ShadowScale");
            this.LeftBox.Size = new Size(58, 48);
            this.LeftBox.TabIndex = 201;
            // 
            // LeftButton
            // 
            this.LeftButton.Anchor = AnchorStyles.Right;
            this.LeftButton.BackColor = Color.Transparent;
            this.LeftButton.BorderDoubleSize = true;
            leftClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            leftClickBlend.iPoint = new float[] { 0F, 1F };
            this.LeftButton.ColorClickFillBlend = leftClickBlend;
            leftHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            leftHoverBlend.iPoint = new float[] { 0F, 1F };
            this.LeftButton.ColorHoverFillBlend = leftHoverBlend;
            this.LeftButton.DesignerSelected = false;
            this.LeftButton.FillTypeAngle = 0F;
            this.LeftButton.Font = new Font("Arial", 10F);
            this.LeftButton.ImageIndex = 0;
            this.LeftButton.Location = new Point(4, 1);
            this.LeftButton.Name = "LeftButton";
            this.LeftButton.Shape = SharpButton.eShape.SharpButtonLeft;
            this.LeftButton.Size = new Size(45, 40);
            this.LeftButton.TabIndex = 0;
            this.LeftButton.Tag = "Left";
            this.LeftButton.Text = "Fn";
            this.LeftButton.TextAlign = ContentAlignment.MiddleRight;
            this.LeftButton.TextMargin = new Padding(3, 3, 8, 3);
            this.LeftButton.ButtonAreaDown += new ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // RightBox
            // 
            this.RightBox.Anchor = AnchorStyles.Right;
            this.RightBox.Controls.Add(this.RightButton);
            this.RightBox.Location = new Point(74, 34);
            this.RightBox.Name = "RightBox";
            this.RightBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.RightBox.ShadowHeight = 10;
            this.RightBox.ShadowOffset = (PointF)resources.GetObject("RightBox.ShadowOffset");
            this.RightBox.ShadowOn = true;
            this.RightBox.ShadowScale = (PointF)resources.GetObject("RightBox.ShadowScale");
            this.RightBox.Size = new Size(56, 48);
            this.RightBox.TabIndex = 199;
            // 
            // RightButton
            // 
            this.RightButton.BackColor = Color.Transparent;
            this.RightButton.BorderDoubleSize = true;
            rightClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            rightClickBlend.iPoint = new float[] { 0F, 1F };
            this.RightButton.ColorClickFillBlend = rightClickBlend;
            rightHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            rightHoverBlend.iPoint = new float[] { 0F, 1F };
            this.RightButton.ColorHoverFillBlend = rightHoverBlend;
            this.RightButton.DesignerSelected = false;
            this.RightButton.FillTypeAngle = 0F;
            this.RightButton.Font = new Font("Arial", 10F);
            this.RightButton.ImageIndex = 0;
            this.RightButton.Location = new Point(4, 1);
            this.RightButton.Name = "RightButton";
            this.RightButton.Shape = SharpButton.eShape.SharpButtonRight;
            this.RightButton.Size = new Size(45, 40);
            this.RightButton.TabIndex = 0;
            this.RightButton.Tag = "Right";
            this.RightButton.Text = "Fn";
            this.RightButton.TextAlign = ContentAlignment.MiddleLeft;
            this.RightButton.TextMargin = new Padding(9, 3, 3, 3);
            this.RightButton.ButtonAreaDown += new ButtonAreaDown_EventHandler(this.SharpButtonDown);
            // 
            // leftLabel
            // 
            this.leftLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.leftLabel.Location = new Point(0, 9);
            this.leftLabel.Name = "leftLabel";
            this.leftLabel.Size = new Size(40, 15);
            this.leftLabel.TabIndex = 203;
            this.leftLabel.Text = "Label";
            this.leftLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SpinEditControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.leftLabel);
            this.Controls.Add(this.rightLabel);
            this.Controls.Add(this.editBox);
            this.Controls.Add(this.LeftBox);
            this.Controls.Add(this.RightBox);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SpinEditControl";
            this.Padding = new Padding(4, 0, 4, 0);
            this.Size = new Size(144, 87);
            this.LeftBox.ResumeLayout(false);
            this.RightBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A Windows Forms timer, so ticks arrive on the UI thread; each tick raises OnRepeat with
        /// the stored source as sender instead of the timer itself.
        /// </summary>
        private class KeyRepeater : Timer
        {
            public event EventHandler OnRepeat;
            /// <summary>
            /// The object being repeated; null while stopped, and ticks are ignored while it is
            /// null.
            /// </summary>
            private Object source = null;
            public KeyRepeater()
            {
                base.Tick += new EventHandler(KeyRepeater_Tick);
            }

            private void KeyRepeater_Tick(object sender, EventArgs e)
            {
                // Passing the source as sender is why the repeat handler tests whether the sender
                // is a SharpButton.
                if (OnRepeat != null && source != null)
                    OnRepeat(source, e);
            }

            /// <summary>
            /// Records the source and enables the timer; callers stop it first when they want the
            /// interval to restart.
            /// </summary>
            public void StartRepeat(Object source)
            {
                this.source = source;
                base.Start();
            }

            public void StopRepeat()
            {
                // Clearing the source after stopping makes any tick that still arrives do nothing.
                this.Stop();
                this.source = null;
            }
        }
    }
}
