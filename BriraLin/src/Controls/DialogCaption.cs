/*
 * Builds a dialog caption strip: an escape button docked left, two vertical separators, and a text
 * label filling the rest that can carry a logo image. Init must be called with the owning dialog
 * before dragging or escape-closing do anything, since both check the stored owner for null.
 * ApplyTheme reads colors from a theme and pushes them into the strip and each child, brightening
 * the escape button's hover colors. A mouse press on the label starts a drag, each mouse move
 * repositions the owner form, and releasing the button ends it. An escape click lets subscribers
 * claim it first; otherwise the owner is closed or asked to post a close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Common;
using BriraLin.AppContainer;

namespace BriraLin.Controls
{
    public partial class DialogCaption : DialogPanel, IUIElement
    {
        public event MouseEventHandler OnCaptionMouseClick = null;
        public event EscapeClickFn OnEscapeClick = null;
        public event EscapeClickFn OnEscapeMouseClick = null;
        /// <summary>
        /// Set by a press on the label and cleared on release; while true, label mouse moves
        /// relocate the owner form.
        /// </summary>
        private bool drag = false;
        /// <summary>
        /// Press position in the label's own coordinates, subtracted from later mouse positions to
        /// place the form.
        /// </summary>
        private Point startPoint = new Point(0, 0);
        /// <summary>
        /// Colors of the two-pixel top and left edge drawn in OnPaint; ApplyTheme replaces these
        /// defaults.
        /// </summary>
        private System.Drawing.Color line3DStartColor = System.Drawing.SystemColors.ControlDark;
        private System.Drawing.Color line3DEndColor = System.Drawing.SystemColors.Control;
        private IDialogBase ownerForm = null;
        private bool showLogo = true;
        /// <summary>
        /// Amount added to each RGB channel of the escape button's hover colors by DimTheColor.
        /// </summary>
        private int _DimFactorHover = 20;
        /// <summary>
        /// Makes sure the padding is grown only once, even if Init runs more than once.
        /// </summary>
        private bool paddingsInitialized = false;

        #region Custom Properties
        [Category("Advanced Appearance")]
        public string CaptionText
        {
            get { return this.TextLabel.Text; }
            set { this.TextLabel.Text = value; }
        }

        [Browsable(false)]
        public EscButton ShownEscapeButton
        {
            // Null unless the button exists, is visible and is enabled, so callers get a button
            // only when it can be used.
            get { return (this.EscButton != null && this.EscButton.Visible && this.EscButton.Enabled) ? this.EscButton : null; }
        }

        [Category("Advanced Appearance")]
        public bool ShowLogo
        {
            get { return this.showLogo; }
            // True puts the logo resource on the label; false removes the label image.
            set { this.showLogo = value; if (this.showLogo) this.TextLabel.Image = Resources.Bond_full_logo_white_100; else this.TextLabel.Image = null; }
        }
        #endregion

        #region Override Properties
        [DefaultValue(typeof(Font), "Arial, 9pt, style=Regular")]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [Browsable(false)]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            // Any assigned value is discarded, so the border style stays whatever the base class
            // holds.
            set { }
        }

        [Browsable(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [Browsable(false)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        [Browsable(false)]
        public bool MouseLocked
        {
            // Always reports false and ignores writes.
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public bool KeyboardLocked
        {
            get { return false; }
            set {  }
        }
        #endregion

        public DialogCaption() : base()
        {
            this.Font = new Font("Arial", 9, System.Drawing.FontStyle.Regular);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the owner, widens Left and Top padding by 2 on the first call only (for example
        /// 0,0 becomes 2,2), matching the two-pixel edge drawn in OnPaint, then hands the owner to
        /// the escape button.
        /// </summary>
        public void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            this.ownerForm = ownerForm;
            if (!this.paddingsInitialized)
            {
                this.paddingsInitialized = true;
                Padding newPadding = this.Padding;
                newPadding.Left += 2;
                newPadding.Top += 2;
                this.Padding = newPadding;
            }
            this.EscButton.Init(this.ownerForm, null);
        }

        public new Size AdjustControlSize(bool resize)
        {
            // Returns the current size; the resize flag is not used.
            return this.Size;
        }

        public void ApplyTheme(ThemeInfo theme)
        {
            Color bkc = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);

            Color bkStart = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundStartColor);
            Color bkEnd = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundEndColor);
            Color foreColor = theme.GetColorOf(ThemePartNames.dialogCaptionForegroundColor);

            Color outerBorder = theme.GetColorOf(ThemePartNames.dialogCaptionBorderOuterColor);
            Color innerBorder = theme.GetColorOf(ThemePartNames.dialogCaptionBorderInnerColor);

            Color separatorOuter = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);
            Color separatorInner = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);

            Color hiStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            Color hiEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            Color hiFore = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);

            Color line3Start = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            Color line3End = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            // The strip itself takes the gradient start color as its plain background.
            this.BackColor = bkStart;
            this.ForeColor = foreColor;

            this.OuterBorderColor = outerBorder;
            this.InnerBorderColor = innerBorder;
            this.line3DStartColor = line3Start;
            this.line3DEndColor = line3End;

            this.EscButton.BackColorStart = bkStart;
            this.EscButton.BackColorEnd = bkEnd;
            this.EscButton.ForeColor = foreColor;
            this.EscButton.InnerBorderColor = separatorInner;
            this.EscButton.OuterBorderColor = separatorOuter;
            // Hover colors are brightened, for example (240,250,100) becomes (255,255,120) with
            // the factor of 20.
            this.EscButton.HighlightedBackgroundStartColor = DimTheColor(hiStart, this._DimFactorHover);
            this.EscButton.HighlightedBackgroundEndColor = DimTheColor(hiEnd, this._DimFactorHover);
            this.EscButton.HighlightedForeColor = hiFore;
            this.EscButton.ApplyTheme(theme);
            // Button text is two points above the theme font and the caption label 4.5 points
            // above it, so a 9pt theme gives 11pt and 13.5pt.
            this.EscButton.TextLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);

            this.VSeparator1.BackColorStart = bkStart;
            this.VSeparator1.BackColorEnd = bkEnd;
            this.VSeparator1.FirstLineColor = separatorInner;
            this.VSeparator1.SecondLineColor = separatorOuter;
            this.VSeparator1.Font = theme.Font;

            this.VSeparator2.BackColorStart = bkStart;
            this.VSeparator2.BackColorEnd = bkEnd;
            this.VSeparator2.FirstLineColor = separatorInner;
            this.VSeparator2.SecondLineColor = separatorOuter;
            this.VSeparator2.Font = theme.Font;

            this.TextLabel.BackColorStart = bkStart;
            this.TextLabel.BackColorEnd = bkEnd;
            this.TextLabel.ForeColor = foreColor;
            this.TextLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 4.5f);
        }

        private void TextLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Subscribers hear of the press before the drag starts.
            if(this.OnCaptionMouseClick != null) this.OnCaptionMouseClick(this, e);
            this.startPoint = e.Location;
            drag = true;
        }

        private void TextLabel_MouseMove(object sender, MouseEventArgs e)
        {
            if (drag && this.ownerForm != null)
            {
                Point p = new Point(e.X, e.Y);
                Point newPoint = this.PointToScreen(p);
                // Form location is the caption's screen origin plus the mouse movement since the
                // press: pressed at (10,5), now at (30,15), caption origin (400,300) gives
                // (420,310).
                Point FNP = new Point(newPoint.X - this.startPoint.X, newPoint.Y - this.startPoint.Y);
                ((Form)this.ownerForm).Location = FNP;
            }
        }

        private void TextLabel_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release stops the drag.
            drag = false;
        }

        private void EscButton_OnEscClick(object sender, EventArgs e)
        {
            // Passed by reference; a subscriber that sets it to true stops the default close.
            bool handled = false;
            if (this.OnEscapeClick != null) this.OnEscapeClick(this, ref handled);
            if (!handled)
            {
                if (this.ownerForm != null)
                {
                    // If the owner allows closing, it is closed with a Cancel result; otherwise
                    // PostClose(false) is called on it instead.
                    if (this.ownerForm.CanClose())
                    {
                        ((Form)this.ownerForm).DialogResult = DialogResult.Cancel;
                        ((Form)this.ownerForm).Close();
                    }
                    else
                    {
                        this.ownerForm.PostClose(false);
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The edge is drawn only at run time, not in the designer.
            if (!this.DesignMode)
            {
                Rectangle r = this.ClientRectangle;
                using (Pen line = new Pen(this.line3DStartColor))
                {
                    // Outer line along the top row and left column; with width 582 the top line
                    // spans x 0 to 581.
                    e.Graphics.DrawLine(line, 0, 0, r.Width - 1, 0);
                    e.Graphics.DrawLine(line, 0, 0, 0, r.Height - 1);
                }
                using (Pen line = new Pen(this.line3DEndColor))
                {
                    // Inner line one pixel further in, spanning x 1 to 580 for the same width.
                    e.Graphics.DrawLine(line, 1, 1, r.Width - 2, 1);
                    e.Graphics.DrawLine(line, 1, 1, 1, r.Height - 2);
                }
            }
        }

        private void EscButton_OnEscMouseClick(object sender, EventArgs e)
        {
            bool handled = false;
            // The handled flag is not read afterwards, so no default action follows this event.
            if (this.OnEscapeMouseClick != null) this.OnEscapeMouseClick(this, ref handled);
        }

        private static Color DimTheColor(Color DimColor, int DimDegree)
        {
            // Transparent or a zero degree returns the color unchanged; otherwise each channel is
            // shifted and clamped to 0 through 255, so a negative degree darkens, and the result
            // is built without alpha and so is opaque.
            if (DimColor == Color.Transparent || DimDegree == 0) return DimColor;
            else
            {
                int Red = DimColor.R + DimDegree;
                int Green = DimColor.G + DimDegree;
                int Blue = DimColor.B + DimDegree;
                if (Red > 255) Red = 255;
                if (Green > 255) Green = 255;
                if (Blue > 255) Blue = 255;
                if (Red < 0) Red = 0;
                if (Green < 0) Green = 0;
                if (Blue < 0) Blue = 0;
                return Color.FromArgb(Red, Green, Blue);
            }
        }
    }
}
