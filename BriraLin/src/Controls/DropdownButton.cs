/*
 * Implements a themed two-part button: a narrow left part (FKeyButton) and a wider body
 * (LabelParent) that holds up to three text lines and a down-arrow label, with a thin VSeparator
 * between them. ApplyTheme caches theme colours in fields. SetEnabled and HighlightFKeyButton then
 * copy the active, inactive or dimmed highlighted set into the child labels. Mouse input in this
 * class comes through the owner dialog's OnProcessMouseMessage hook, registered in Init: a
 * button-down inside the bounds shows a pressed look, and a button-up inside posts a private
 * window message that WndProc turns into OnFKeyClicked. AdjustControls recomputes the text-line
 * layout whenever content, size or pressed state changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.Controls
{
    #region DropdownButton

    /// <summary>
    /// A line whose text is null or empty is hidden, so a button with only Label2Text set shows a
    /// single line centred vertically in the body.
    /// </summary>
    public class DropdownButton : DialogPanel, IUIElement, IShadowSupport
    {
        /// <summary>
        /// Private window message id that the mouse hook posts to this control's own handle when a
        /// click completes. WndProc intercepts it and does not pass it to the base, so it must not
        /// clash with any other message id this control relies on.
        /// </summary>
        private const int BDNM_Click = 21125;

        private ThemeInfo _theme = null;
        private IDialogBase ownerForm = null;

        /// <summary>
        /// Highlight state: whether the left part and body show the highlighted colours, and which
        /// input source set them. In HighlightFKeyButton only that same source can clear the
        /// highlight.
        /// </summary>
        private bool fkeyButtonHighlighted = false;
        private UserActivityType fkeyButtonHighlightedWith = UserActivityType.Unknown;
        /// <summary>
        /// Set by a left or right button-down inside the control and cleared by the next button-up
        /// anywhere. While it is set, moving the pointer in and out toggles the pressed look, and
        /// the button-up decides whether a click is raised.
        /// </summary>
        private bool mouseDownMode = false;

        /// <summary>
        /// Active-state colours cached by ApplyTheme. Until ApplyTheme runs they hold the default
        /// empty Color. SetEnabled and HighlightFKeyButton read these fields, not the theme.
        /// </summary>
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlBackColor;
        private Color controlForeColor;
        private Color borderOuterColor;
        private Color borderInnerColor;
        private Color separatorOuterColor;
        private Color separatorInnerColor;
        private Color line3DStartColor;
        private Color line3DEndColor;

        /// <summary>
        /// Disabled-state colours, applied by SetEnabled(false). The separator pair is loaded from
        /// the same theme parts as the inactive border pair.
        /// </summary>
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color controlInactiveForeColor;
        private Color borderInactiveOuterColor;
        private Color borderInactiveInnerColor;
        private Color separatorInactiveOuterColor;
        private Color separatorInactiveInnerColor;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;

        private int _DimFactorHover = 20;       //Dim color value for mouse hover control
        /// <summary>
        /// When false, UpdateDimColors passes highlight colours through unchanged instead of
        /// lightening them by _DimFactorHover.
        /// </summary>
        private bool useDimming = true;     //Dim color

        /// <summary>
        /// Child controls created and docked in InitializeComponent; Label1-3 and labelDown live
        /// inside LabelParent, not directly in this panel.
        /// </summary>
        private VSeparator Separator;
        private SimpleLabel FKeyButton;
        private SimpleLabel LabelParent;
        private SimpleLabel Label1;
        private SimpleLabel Label2;
        private SimpleLabel Label3;
        private SimpleLabel labelDown;
        private System.ComponentModel.IContainer components = null;

        public DropdownButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on explicit disposal. Unhooking from the owner form here
            // stops the form's event from holding a reference to this control and calling into it
            // after disposal.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                if (ownerForm != null)
                {
                    ownerForm.OnProcessMouseMessage -= ownerForm_OnProcessMouseMessage;
                    ownerForm = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Properties

        [Category("BriraLin")]
        public event EventHandler OnFKeyClicked;

        /// <summary>
        /// ApplyTheme replaces this font with a bold one two points larger than the theme font, so
        /// a font set here before ApplyTheme is overwritten.
        /// </summary>
        [Category("BriraLin")]
        public Font FButtonFont
        {
            get { return FKeyButton.Font; }
            set { FKeyButton.Font = value; }
        }

        [Category("BriraLin")]
        [DefaultValue("")]
        public string FButtonText
        {
            get { return FKeyButton.Text; }
            set { FKeyButton.Text = value; }
        }

        /// <summary>
        /// Setting an image re-runs AdjustControls, because the image width is subtracted from the
        /// width of the text lines and, for left alignments, added to their left edge.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(null)]
        public Image Image
        {
            get { return LabelParent.Image; }
            set
            {
                LabelParent.Image = value;
                AdjustControls();
            }
        }

        /// <summary>
        /// Only the three Left and three Right alignments move labelDown and the text lines. The
        /// Center alignments leave Left and labelDown's position as last set, but the width is
        /// still narrowed by the image width.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment ImageAlign
        {
            get { return LabelParent.ImageAlign; }
            set
            {
                LabelParent.ImageAlign = value;
                AdjustControls();
            }
        }

        /// <summary>
        /// Setting any of the three line texts re-runs AdjustControls, which shows or hides that
        /// line. Label1 sits at the top, Label2 in the centre and Label3 at the bottom beside
        /// labelDown.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue("")]
        public string Label1Text
        {
            get { return Label1.Text; }
            set
            {
                Label1.Text = value;
                AdjustControls();
            }
        }

        [Category("BriraLin")]
        [DefaultValue("")]
        public string Label2Text
        {
            get { return Label2.Text; }
            set
            {
                Label2.Text = value;
                AdjustControls();
            }
        }

        [Category("BriraLin")]
        [DefaultValue("")]
        public string Label3Text
        {
            get { return Label3.Text; }
            set
            {
                Label3.Text = value;
                AdjustControls();
            }
        }

        /// <summary>
        /// Changing visibility does not re-run AdjustControls, so Label3 keeps the width that
        /// leaves room for labelDown even when labelDown is hidden.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool LabelDropDownVisible
        {
            get { return labelDown.Visible; }
            set
            {
                labelDown.Visible = value;
            }
        }


        /// <summary>
        /// Hides the base Enabled so that enabling also swaps the child colour sets through
        /// SetEnabled. The highlight flags are cleared without a repaint, so the next
        /// HighlightFKeyButton(true, ...) starts from the unhighlighted case. Being declared new,
        /// this is skipped by code that holds a plain Control reference.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                SetEnabled(value);
                base.Enabled = value;
                fkeyButtonHighlighted = false;
                fkeyButtonHighlightedWith = UserActivityType.Unknown;
            }
        }

        [Browsable(false)]
        public bool MouseLocked
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public bool KeyboardLocked
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Every pressed path in this class sets FKeyButton.TextVertOffset to 1, and every release
        /// path sets it back to 0.
        /// </summary>
        [Browsable(false)]
        public bool IsButtonPressed
        {
            get { return FKeyButton.TextVertOffset > 0; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the current Size whatever resize is; the layout comes from docking and
        /// AdjustControls.
        /// </summary>
        public Size AdjustControlSize(bool resize)
        {
            return Size;
        }

        /// <summary>
        /// A null theme is ignored and the previous colours stay. The left part gets a new bold
        /// font two points above the theme size (a 9 pt theme font gives 11 pt). The separator and
        /// body use the theme font as is.
        /// </summary>
        public void ApplyTheme(ThemeInfo theme)
        {
            if (theme == null) return;

            // Load theme values
            _theme = theme;
            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            borderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            borderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            separatorOuterColor = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);
            separatorInnerColor = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
            borderInactiveOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveOuterColor);
            borderInactiveInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveInnerColor);
            separatorInactiveOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveOuterColor);
            separatorInactiveInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveInnerColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);

            controlBackColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);

            base.ForeColor = controlForeColor;
            base.BackColor = controlBackColor;
            OuterBorderColor = borderOuterColor;
            InnerBorderColor = borderInnerColor;
            FKeyButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            FKeyButton.BackColorStart = controlBackColorStart;
            FKeyButton.BackColorEnd = controlBackColorEnd;
            FKeyButton.ForeColor = controlForeColor;
            FKeyButton.InnerBorderColor = separatorInnerColor;
            FKeyButton.OuterBorderColor = separatorOuterColor;
            FKeyButton.HighlightedBackgroundStartColor = controlHighlightedBackColorStart;
            FKeyButton.HighlightedBackgroundEndColor = controlHighlightedBackColorEnd;
            FKeyButton.HighlightedForeColor = controlHighlightedForeColor;
            FKeyButton.Left3DBorderColor1 = line3DStartColor;
            FKeyButton.Left3DBorderColor2 = line3DEndColor;
            Separator.BackColorStart = controlBackColorStart;
            Separator.BackColorEnd = controlBackColorEnd;
            Separator.FirstLineColor = separatorInnerColor;
            Separator.SecondLineColor = separatorOuterColor;
            Separator.Font = theme.Font;
            LabelParent.BackColorStart = controlBackColorStart;
            LabelParent.BackColorEnd = controlBackColorEnd;
            LabelParent.ForeColor = controlForeColor;
            LabelParent.InnerBorderColor = separatorInnerColor;
            LabelParent.OuterBorderColor = separatorOuterColor;
            LabelParent.HighlightedBackgroundStartColor = controlHighlightedBackColorStart;
            LabelParent.HighlightedBackgroundEndColor = controlHighlightedBackColorEnd;
            LabelParent.HighlightedForeColor = controlForeColor;
            LabelParent.Left3DBorderColor1 = line3DStartColor;
            LabelParent.Left3DBorderColor2 = line3DEndColor;
            LabelParent.Font = theme.Font;
        }

        /// <summary>
        /// Subscribes to the owner dialog's mouse message hook, through which this class handles
        /// press, hover and click. With a null owner no subscription is made. Dispose removes the
        /// subscription.
        /// </summary>
        public void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            this.ownerForm = ownerForm;

            if (this.ownerForm != null)
                this.ownerForm.OnProcessMouseMessage += ownerForm_OnProcessMouseMessage;
        }

        /// <summary>
        /// Returns true when the visual state changed. It returns false when the control is
        /// disabled, when it is already in the requested state, or when asked to clear a highlight
        /// set by the other source. For example, after a mouse highlight,
        /// HighlightFKeyButton(false, Keyboard) returns false and the highlight stays, and a second
        /// HighlightFKeyButton(true, Mouse) returns false with no repaint.
        /// </summary>
        public bool HighlightFKeyButton(bool state, UserActivityType source)
        {
            if (!Enabled) return false;

            // Switching an existing mouse highlight to the keyboard keeps the highlight colours;
            // it only adds the pressed look and records Keyboard as the owning source.
            if (state && fkeyButtonHighlighted && source == UserActivityType.Keyboard && fkeyButtonHighlightedWith != UserActivityType.Keyboard)
            {
                // In case  mouse was hovering the element before and then somebody wants to get back to keyboard access, we need to 
                // re-render the UI as the first right click may be the one that has focused the control but will not execute any actions... 
                // If not clicked then the focus is removed after any click outside this control.  
                fkeyButtonHighlightedWith = source;
                FKeyButton.TextVertOffset = 1;
                FKeyButton.ShowLeft3DBorder = false;
                LabelParent.TextVertOffset = 1;
                LabelParent.ShowLeft3DBorder = false;
                AdjustControls(1);
                DoControlStateChanged(null);
                FKeyButton.Refresh();
                LabelParent.Refresh();
                return true;
            }

            if (fkeyButtonHighlighted != state)
            {
                if (state)
                {
                    fkeyButtonHighlighted = state;
                    fkeyButtonHighlightedWith = source;
                    // Background gradients are lightened by UpdateDimColors, while the fore colour
                    // is applied undimmed.
                    FKeyButton.BackColorStart = UpdateDimColors(controlHighlightedBackColorStart);
                    FKeyButton.BackColorEnd = UpdateDimColors(controlHighlightedBackColorEnd);
                    FKeyButton.ForeColor = controlHighlightedForeColor;
                    LabelParent.BackColorStart = UpdateDimColors(controlHighlightedBackColorStart);
                    LabelParent.BackColorEnd = UpdateDimColors(controlHighlightedBackColorEnd);
                    LabelParent.ForeColor = controlHighlightedForeColor;

                    // A keyboard highlight, or a mouse highlight while a button is held, also
                    // shows the pressed look: text shifted down one pixel, left 3D border hidden,
                    // and the body lines relaid with offset 1.
                    if (this.mouseDownMode || source == UserActivityType.Keyboard)
                    {
                        FKeyButton.TextVertOffset = 1;
                        FKeyButton.ShowLeft3DBorder = false;
                        LabelParent.TextVertOffset = 1;
                        LabelParent.ShowLeft3DBorder = false;
                        AdjustControls(1);
                        DoControlStateChanged(null);
                    }
                    FKeyButton.Refresh();
                    LabelParent.Refresh();
                }
                else
                {
                    // Only the source that set the highlight may clear it; for example, the
                    // pointer leaving while the keyboard owns the highlight returns false and
                    // changes nothing.
                    if (fkeyButtonHighlightedWith == source)
                    {
                        fkeyButtonHighlighted = state;
                        FKeyButton.BackColorStart = controlBackColorStart;
                        FKeyButton.BackColorEnd = controlBackColorEnd;
                        FKeyButton.ForeColor = controlForeColor;
                        LabelParent.BackColorStart = controlBackColorStart;
                        LabelParent.BackColorEnd = controlBackColorEnd;
                        LabelParent.ForeColor = controlForeColor;

                        // Only a keyboard release restores the raised look here. For the mouse,
                        // the hook handler restores it on button-up or when the pointer leaves
                        // while pressed.
                        if (source == UserActivityType.Keyboard)
                        {
                            FKeyButton.TextVertOffset = 0;
                            FKeyButton.ShowLeft3DBorder = true;
                            LabelParent.TextVertOffset = 0;
                            LabelParent.ShowLeft3DBorder = true;
                            AdjustControls();
                            DoControlStateChanged(null);
                        }
                        FKeyButton.Refresh();
                        LabelParent.Refresh();
                    }
                    else
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Raises OnFKeyClicked at once on the caller's thread, unlike a mouse click, which is
        /// delivered later through the posted message in WndProc. With no handlers attached nothing
        /// happens.
        /// </summary>
        public void PerformClick()
        {
            OnFKeyClicked?.Invoke(this, EventArgs.Empty);
        }

        protected override void DoControlStateChanged(object[] properties)
        {
            base.DoControlStateChanged(properties);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Copies either the active or the inactive colour set into the left part, the separator,
        /// the body and the panel's own borders. Highlight colours are not touched here; the
        /// Enabled setter clears the highlight flags after this call.
        /// </summary>
        private void SetEnabled(bool value)
        {
            if (value)
            {
                // Change object properties
                FKeyButton.BackColorStart = controlBackColorStart;
                FKeyButton.BackColorEnd = controlBackColorEnd;
                FKeyButton.ForeColor = controlForeColor;
                FKeyButton.InnerBorderColor = separatorInnerColor;
                FKeyButton.OuterBorderColor = separatorOuterColor;
                FKeyButton.Left3DBorderColor1 = line3DStartColor;
                FKeyButton.Left3DBorderColor2 = line3DEndColor;
                Separator.BackColorStart = controlBackColorStart;
                Separator.BackColorEnd = controlBackColorEnd;
                Separator.FirstLineColor = separatorInnerColor;
                Separator.SecondLineColor = separatorOuterColor;
                LabelParent.BackColorStart = controlBackColorStart;
                LabelParent.BackColorEnd = controlBackColorEnd;
                LabelParent.ForeColor = controlForeColor;
                LabelParent.InnerBorderColor = separatorInnerColor;
                LabelParent.OuterBorderColor = separatorOuterColor;
                LabelParent.Left3DBorderColor1 = line3DStartColor;
                LabelParent.Left3DBorderColor2 = line3DEndColor;
                OuterBorderColor = borderOuterColor;
                InnerBorderColor = borderInnerColor;
            }
            else
            {
                FKeyButton.BackColorStart = controlInactiveBackColorStart;
                FKeyButton.BackColorEnd = controlInactiveBackColorEnd;
                FKeyButton.ForeColor = controlInactiveForeColor;
                FKeyButton.InnerBorderColor = separatorInactiveInnerColor;
                FKeyButton.OuterBorderColor = separatorInactiveOuterColor;
                FKeyButton.Left3DBorderColor1 = line3DInactiveStartColor;
                FKeyButton.Left3DBorderColor2 = line3DInactiveEndColor;
                Separator.BackColorStart = controlInactiveBackColorStart;
                Separator.BackColorEnd = controlInactiveBackColorEnd;
                Separator.FirstLineColor = separatorInactiveInnerColor;
                Separator.SecondLineColor = separatorInactiveOuterColor;
                LabelParent.BackColorStart = controlInactiveBackColorStart;
                LabelParent.BackColorEnd = controlInactiveBackColorEnd;
                LabelParent.ForeColor = controlInactiveForeColor;
                LabelParent.InnerBorderColor = separatorInactiveInnerColor;
                LabelParent.OuterBorderColor = separatorInactiveOuterColor;
                LabelParent.Left3DBorderColor1 = line3DInactiveStartColor;
                LabelParent.Left3DBorderColor2 = line3DInactiveEndColor;
                OuterBorderColor = borderInactiveOuterColor;
                InnerBorderColor = borderInactiveInnerColor;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Relays the text lines on every resize. The null check covers size changes raised
            // before InitializeComponent has created LabelParent.
            if (this.LabelParent != null)
                AdjustControls();
        }

        /// <summary>
        /// Receives mouse messages the owner dialog forwards for the whole dialog, so each case
        /// tests the pointer against this control's screen rectangle. Setting handled to true marks
        /// the message as consumed; a message already handled elsewhere is ignored.
        /// </summary>
        private void ownerForm_OnProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (handled) return;

            switch (message)
            {
                // A button-up counts anywhere. If a press started here, the raised look is
                // restored and a click is posted only when the release is inside the bounds, so
                // pressing and then dragging off cancels the click. mouseDownMode is cleared even
                // when no press started here.
                case Win32.WM_LBUTTONUP:
                case Win32.WM_RBUTTONUP:
                    handled = false;

                    if (ownerForm != null && Enabled)
                    {
                        Point mousePos = Control.MousePosition;
                        var visibleTopLeft = PointToScreen(Point.Empty);
                        var visibleBottomRight = PointToScreen(new Point(Width, Height));

                        if (mouseDownMode)
                        {
                            handled = true;

                            FKeyButton.TextVertOffset = 0;
                            FKeyButton.ShowLeft3DBorder = true;
                            LabelParent.TextVertOffset = 0;
                            LabelParent.ShowLeft3DBorder = true;
                            AdjustControls();
                            DoControlStateChanged(null);

                            // The bounds test is inclusive and uses the point (Width, Height), one
                            // pixel past the last client pixel. For example, with the client
                            // origin at screen (100, 50) and a size of 220x42, x from 100 to 320
                            // and y from 50 to 92 count as inside. Posting lets the hook return
                            // before click handlers run.
                            if (mousePos.X >= visibleTopLeft.X && mousePos.X <= visibleBottomRight.X && mousePos.Y >= visibleTopLeft.Y &&
                                mousePos.Y <= visibleBottomRight.Y)
                                Win32.PostMessage(this.Handle, BDNM_Click, IntPtr.Zero, IntPtr.Zero);
                        }

                        mouseDownMode = false;
                    }
                    break;

                // A button-down starts a press only inside the bounds and reads the current cursor
                // position, not the message parameters. Outside, handled stays false.
                case Win32.WM_LBUTTONDOWN:
                case Win32.WM_RBUTTONDOWN:
                    handled = false;

                    if (ownerForm != null && Enabled)
                    {
                        Point mousePos = Control.MousePosition;
                        var visibleTopLeft = PointToScreen(Point.Empty);
                        var visibleBottomRight = PointToScreen(new Point(Width, Height));

                        if (mousePos.X >= visibleTopLeft.X && mousePos.X <= visibleBottomRight.X && mousePos.Y >= visibleTopLeft.Y &&
                            mousePos.Y <= visibleBottomRight.Y)
                        {
                            handled = true;

                            mouseDownMode = true;

                            FKeyButton.TextVertOffset = 1;
                            FKeyButton.ShowLeft3DBorder = false;
                            LabelParent.TextVertOffset = 1;
                            LabelParent.ShowLeft3DBorder = false;
                            AdjustControls(1);
                            DoControlStateChanged(null);
                        }
                    }
                    break;

                // Hover reads the point from the MOUSEHOOKSTRUCT in lParam. handled takes
                // HighlightFKeyButton's result, so it is true only on the move that actually
                // changes the highlight; further moves inside return false.
                case Win32.WM_MOUSEMOVE:
                    if (ownerForm != null && Enabled)
                    {
                        var mh = (Win32.MOUSEHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(Win32.MOUSEHOOKSTRUCT));
                        var visibleTopLeft = PointToScreen(Point.Empty);
                        var visibleBottomRight = PointToScreen(new Point(Width, Height));

                        if (mh.pt.x >= visibleTopLeft.X && mh.pt.x <= visibleBottomRight.X && mh.pt.y >= visibleTopLeft.Y && mh.pt.y <= visibleBottomRight.Y)
                        {
                            handled = HighlightFKeyButton(true, UserActivityType.Mouse);

                            // While a press is held, re-entering shows the pressed look again and
                            // leaving shows the raised one. This matches the button-up test that
                            // decides whether a click is raised.
                            if (this.mouseDownMode)
                            {
                                FKeyButton.TextVertOffset = 1;
                                FKeyButton.ShowLeft3DBorder = false;
                                LabelParent.TextVertOffset = 1;
                                LabelParent.ShowLeft3DBorder = false;
                                AdjustControls(1);
                                DoControlStateChanged(null);
                            }
                        }
                        else
                        {
                            handled = HighlightFKeyButton(false, UserActivityType.Mouse);

                            if (this.mouseDownMode)
                            {
                                FKeyButton.TextVertOffset = 0;
                                FKeyButton.ShowLeft3DBorder = true;
                                LabelParent.TextVertOffset = 0;
                                LabelParent.ShowLeft3DBorder = true;
                                AdjustControls();
                                DoControlStateChanged(null);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// offset is 1 for the pressed look and 0 otherwise; it moves labelDown and all three lines
        /// down together. Line heights come from measuring the fixed string "Text", so they follow
        /// the font, not the content.
        /// </summary>
        private void AdjustControls(int offset = 0)
        {
            Label1.Visible = !string.IsNullOrEmpty(Label1.Text);
            Label2.Visible = !string.IsNullOrEmpty(Label2.Text);
            Label3.Visible = !string.IsNullOrEmpty(Label3.Text);

            using (Graphics gr = CreateGraphics())
            {
                Label1.Height = gr.MeasureString("Text", Label1.Font).ToSize().Height;
                Label2.Height = gr.MeasureString("Text", Label2.Font).ToSize().Height;
                Label3.Height = gr.MeasureString("Text", Label3.Font).ToSize().Height;
            }

            if (Image != null)
            {
                if (ImageAlign == ContentAlignment.TopLeft ||
                    ImageAlign == ContentAlignment.MiddleLeft ||
                    ImageAlign == ContentAlignment.BottomLeft)
                {
                    labelDown.Location = new Point(LabelParent.Width - labelDown.Width - LabelParent.Padding.Right,
                    LabelParent.Height - labelDown.Height - LabelParent.Padding.Bottom - 2 + offset);
                    // With a left-aligned image the lines start right of the image, after a 6 px
                    // gap. For example, a 32 px image with left padding 2 puts them at x 40.
                    // labelDown stays at the right edge.
                    Label1.Left = Label2.Left = Label3.Left = Image.Width + LabelParent.Padding.Left + 6;
                }

                if (ImageAlign == ContentAlignment.TopRight ||
                    ImageAlign == ContentAlignment.MiddleRight ||
                    ImageAlign == ContentAlignment.BottomRight)
                {
                    // With a right-aligned image, labelDown moves to the left edge and the lines
                    // start near the left, leaving the right side to the image.
                    labelDown.Location = new Point(LabelParent.Padding.Left,
                    LabelParent.Height - labelDown.Height - LabelParent.Padding.Bottom - 2 + offset);
                    Label1.Left = Label2.Left = Label3.Left = LabelParent.Padding.Left + 2;
                }

                Label1.Width = Label2.Width = LabelParent.Width - Image.Width - LabelParent.Padding.Horizontal;
                Label3.Width = Label2.Width - labelDown.Width - 2;
            }
            else
            {
                // With the designer sizes (body 174x38, Padding 2,1,0,0, labelDown 19x15) and no
                // image, labelDown goes to (155, 21). The lines start at x 4 with width 172, and
                // Label3 is 172 - 19 - 2 = 151 wide so it stays clear of the arrow.
                labelDown.Location = new Point(LabelParent.Width - labelDown.Width - LabelParent.Padding.Right,
                    LabelParent.Height - labelDown.Height - LabelParent.Padding.Bottom - 2 + offset);
                Label1.Left = Label2.Left = Label3.Left = 2 + LabelParent.Padding.Left;
                Label1.Width = Label2.Width = LabelParent.Width - LabelParent.Padding.Horizontal;
                Label3.Width = Label2.Width - labelDown.Width - 2;
            }

            // With body height 38 and 15 px lines: Label1 sits at 1 + 1 = 2, Label2 at (38 - 15) /
            // 2 = 11 by integer division, and Label3 at 38 - 0 - 15 - 2 = 21. An offset of 1 adds
            // one to each.
            Label1.Top = LabelParent.Padding.Top + 1 + offset;
            Label2.Top = ((LabelParent.Height - Label2.Height) / 2) + offset;
            Label3.Top = LabelParent.Height - LabelParent.Padding.Bottom - Label2.Height - 2 + offset;
        }

        /// <summary>
        /// Lightens highlight colours by _DimFactorHover (20) when useDimming is set; otherwise
        /// returns the input.
        /// </summary>
        private Color UpdateDimColors(Color inputColor)
        {
            if (useDimming)
            {
                return DimTheColor(inputColor, _DimFactorHover);
            }
            else
                return inputColor;
        }

        /// <summary>
        /// Adds DimDegree to each of R, G and B and clamps to 0-255, so a positive degree lightens
        /// and a negative one darkens. For example, (200, 240, 10) with 20 gives (220, 255, 30).
        /// Transparent and a zero degree return the input. Any other result is fully opaque,
        /// because alpha is not carried over.
        /// </summary>
        private static Color DimTheColor(Color DimColor, int DimDegree)
        {
            if (DimColor == Color.Transparent) return DimColor;
            if (DimDegree == 0) return DimColor;

            var IntDimA = DimColor.R + DimDegree;
            var IntDimB = DimColor.G + DimDegree;
            var IntDimC = DimColor.B + DimDegree;

            if (IntDimA > 255) IntDimA = 255;
            if (IntDimB > 255) IntDimB = 255;
            if (IntDimC > 255) IntDimC = 255;
            if (IntDimA < 0) IntDimA = 0;
            if (IntDimB < 0) IntDimB = 0;
            if (IntDimC < 0) IntDimC = 0;

            return Color.FromArgb(IntDimA, IntDimB, IntDimC);
        }

        /// <summary>
        /// Converts to grey with weights 0.3, 0.59 and 0.11, truncating and keeping alpha. For
        /// example, (100, 200, 50) gives 30 + 118 + 5.5 = 153.5, so the grey level is 153.
        /// </summary>
        public static Color GrayTheColor(Color GrayColor)
        {
            var IntGray = (int)((GrayColor.R * 0.3) + (GrayColor.G * 0.59) + (GrayColor.B * 0.11));
            return Color.FromArgb(GrayColor.A, IntGray, IntGray, IntGray);
        }

        /// <summary>
        /// Consumes the posted click message, raising OnFKeyClicked and setting the result to 1
        /// without calling the base. Every other message goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == BDNM_Click)
            {
                OnFKeyClicked?.Invoke(this, EventArgs.Empty);
                m.Result = new IntPtr(1); // some message processed
                return;
            }

            base.WndProc(ref m);
        }

        #endregion
        #region UI

        /// <summary>
        /// Builds the child controls. LabelParent (Fill) is added before Separator and FKeyButton
        /// (both Left), and WinForms docks the last-added control first. So FKeyButton takes the
        /// leftmost 40 px, the 2 px separator follows and the body fills the rest, matching the
        /// designer x positions 2, 42 and 44. The three text lines start hidden until
        /// AdjustControls finds text.
        /// </summary>
        private void InitializeComponent()
        {
            this.FKeyButton = new BriraLin.Controls.SimpleLabel();
            this.LabelParent = new BriraLin.Controls.SimpleLabel();
            this.Label1 = new BriraLin.Controls.SimpleLabel();
            this.Label2 = new BriraLin.Controls.SimpleLabel();
            this.Label3 = new BriraLin.Controls.SimpleLabel();
            this.labelDown = new BriraLin.Controls.SimpleLabel();
            this.Separator = new BriraLin.Controls.VSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.FKeyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelParent)).BeginInit();
            this.LabelParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Separator)).BeginInit();
            this.SuspendLayout();
            // 
            // FKeyButton
            // 
            this.FKeyButton.Allow3DText = true;
            this.FKeyButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.FKeyButton.BackColorStart = System.Drawing.SystemColors.Control;
            this.FKeyButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.FKeyButton.Fill.GradientAngle = 90F;
            this.FKeyButton.Fill.GradientCenter = -0.5F;
            this.FKeyButton.Fill.Style = BriraLin.Common.FillStyle.LinearGradient;
            this.FKeyButton.LayoutLocked = false;
            this.FKeyButton.Location = new System.Drawing.Point(2, 2);
            this.FKeyButton.Name = "FKeyButton";
            this.FKeyButton.ShowLeft3DBorder = true;
            this.FKeyButton.Size = new System.Drawing.Size(40, 38);
            this.FKeyButton.TabIndex = 1;
            this.FKeyButton.Text = "F";
            this.FKeyButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FKeyButton.TransparencyLocked = false;
            // 
            // LabelParent
            // 
            this.LabelParent.Allow3DText = true;
            this.LabelParent.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.LabelParent.BackColorStart = System.Drawing.SystemColors.Control;
            this.LabelParent.Controls.Add(this.Label1);
            this.LabelParent.Controls.Add(this.Label2);
            this.LabelParent.Controls.Add(this.Label3);
            this.LabelParent.Controls.Add(this.labelDown);
            this.LabelParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelParent.Fill.GradientAngle = 90F;
            this.LabelParent.Fill.GradientCenter = -0.5F;
            this.LabelParent.Fill.Style = BriraLin.Common.FillStyle.LinearGradient;
            this.LabelParent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelParent.LayoutLocked = false;
            this.LabelParent.Location = new System.Drawing.Point(44, 2);
            this.LabelParent.Name = "LabelParent";
            this.LabelParent.Padding = new System.Windows.Forms.Padding(2, 1, 0, 0);
            this.LabelParent.ShowLeft3DBorder = true;
            this.LabelParent.Size = new System.Drawing.Size(174, 38);
            this.LabelParent.TabIndex = 2;
            this.LabelParent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelParent.TransparencyLocked = false;
            // 
            // Label1
            // 
            this.Label1.Allow3DText = true;
            this.Label1.AutoEllipsis = true;
            this.Label1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.Label1.BackColorStart = System.Drawing.SystemColors.Control;
            this.Label1.Fill.Style = BriraLin.Common.FillStyle.None;
            this.Label1.LayoutLocked = false;
            this.Label1.Location = new System.Drawing.Point(0, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(0, 15);
            this.Label1.TabIndex = 0;
            this.Label1.TransparencyLocked = false;
            this.Label1.Visible = false;
            // 
            // Label2
            // 
            this.Label2.Allow3DText = true;
            this.Label2.AutoEllipsis = true;
            this.Label2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.Label2.BackColorStart = System.Drawing.SystemColors.Control;
            this.Label2.Fill.Style = BriraLin.Common.FillStyle.None;
            this.Label2.LayoutLocked = false;
            this.Label2.Location = new System.Drawing.Point(0, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(0, 15);
            this.Label2.TabIndex = 1;
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label2.TransparencyLocked = false;
            this.Label2.Visible = false;
            // 
            // Label3
            // 
            this.Label3.Allow3DText = true;
            this.Label3.AutoEllipsis = true;
            this.Label3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.Label3.BackColorStart = System.Drawing.SystemColors.Control;
            this.Label3.Fill.Style = BriraLin.Common.FillStyle.None;
            this.Label3.LayoutLocked = false;
            this.Label3.Location = new System.Drawing.Point(0, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(0, 15);
            this.Label3.TabIndex = 2;
            this.Label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Label3.TransparencyLocked = false;
            this.Label3.Visible = false;
            // 
            // labelDown
            // 
            this.labelDown.Allow3DText = true;
            this.labelDown.AutoSize = true;
            this.labelDown.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.labelDown.BackColorStart = System.Drawing.SystemColors.Control;
            this.labelDown.Fill.Style = BriraLin.Common.FillStyle.None;
            this.labelDown.LayoutLocked = false;
            this.labelDown.Location = new System.Drawing.Point(183, 27);
            this.labelDown.Name = "labelDown";
            this.labelDown.Size = new System.Drawing.Size(19, 15);
            this.labelDown.TabIndex = 56;
            this.labelDown.Text = "▼";
            this.labelDown.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelDown.TransparencyLocked = false;
            // 
            // Separator
            // 
            this.Separator.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.Separator.BackColorStart = System.Drawing.SystemColors.Control;
            this.Separator.Dock = System.Windows.Forms.DockStyle.Left;
            this.Separator.DoubleSize = false;
            this.Separator.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.Separator.LayoutLocked = false;
            this.Separator.Location = new System.Drawing.Point(42, 2);
            this.Separator.MinimumSize = new System.Drawing.Size(2, 0);
            this.Separator.Name = "Separator";
            this.Separator.Size = new System.Drawing.Size(2, 38);
            this.Separator.TabIndex = 3;
            this.Separator.TransparencyLocked = false;
            // 
            // DropdownButton
            // 
            this.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.BorderSize = BriraLin.Common.BorderSize.Etched;
            this.Controls.Add(this.LabelParent);
            this.Controls.Add(this.Separator);
            this.Controls.Add(this.FKeyButton);
            this.Fill.Style = BriraLin.Common.FillStyle.None;
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Size = new System.Drawing.Size(220, 42);
            ((System.ComponentModel.ISupportInitialize)(this.FKeyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelParent)).EndInit();
            this.LabelParent.ResumeLayout(false);
            this.LabelParent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Separator)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
