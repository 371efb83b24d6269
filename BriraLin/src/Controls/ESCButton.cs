/*
 * A user control that wraps one SimpleLabel, docked to fill it and captioned "ESC". Its appearance
 * properties forward to the label, and the label's Click and MouseClick are re-raised as
 * OnEscClick and OnEscMouseClick with this control as sender. A left mouse-down on the label sets
 * Pressed, which saves the label's gradient colors and hot-tracking flag, swaps the two colors,
 * turns hot tracking off and shifts the text by one DPI-scaled pixel. Mouse-up writes the saved
 * values back. While pressed, the label's PaintOver handler draws a translucent inset bevel in
 * colors that ApplyTheme takes from the theme.
 */
using BriraLin.AppContainer;
using BriraLin.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Controls
{
#pragma warning disable CA1001 // Types that own disposable fields should be disposable
    public class EscButton : UserControlBase
#pragma warning restore CA1001 // Types that own disposable fields should be disposable
    {
        private bool pressed = false;
        /// <summary>
        /// These defaults hold until ApplyTheme replaces them; PaintOver draws them at alpha 200
        /// and 160.
        /// </summary>
        private Color pressedShadowColor = Color.FromArgb(16, 16, 16);
        private Color pressedLightColor = Color.White;

        /// <summary>
        /// This snapshot is taken when Pressed becomes true and written back when it becomes false,
        /// so it holds meaningful values only after a first press.
        /// </summary>
        private Color releasedBackColorStart;
        private Color releasedBackColorEnd;

        private bool releasedHotTracking;

        public SimpleLabel TextLabel;

        public EscButton()
        {
            InitializeComponent();
            // The label is created inside InitializeComponent, so these subscriptions must come
            // after that call; Click and MouseClick are wired inside it.
            TextLabel.MouseDown += new MouseEventHandler(TextLabel_MouseDown);
            TextLabel.MouseUp += new MouseEventHandler(TextLabel_MouseUp);
            TextLabel.PaintOver += new PaintEventHandler(TextLabel_PaintOver);
        }

        public event EventHandler OnEscClick;
        public event EventHandler OnEscMouseClick;

        [System.ComponentModel.DefaultValue(ArrowPosition.Left)]
        [System.ComponentModel.Category("Advanced Appearance")]
        public ArrowPosition ArrowPosition
        {
            get
            {
                // Every forwarding property checks for a null label, returning a fallback on reads
                // and dropping writes, so it can be used before InitializeComponent has run.
                if (TextLabel != null)
                    return TextLabel.ArrowPosition;
                else
                    return ArrowPosition.Left;
            }
            set
            {
                if (TextLabel != null)
                    TextLabel.ArrowPosition = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("Advanced Appearance")]
        public bool ShowArrow
        {
            get
            {
                if (TextLabel != null)
                    return TextLabel.ShowArrow;
                else
                    return false;
            }
            set
            {
                if (TextLabel != null)
                    TextLabel.ShowArrow = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("Advanced Appearance")]
        public bool EnableHotTracking
        {
            get
            {
                if (TextLabel != null)
                    return TextLabel.EnableHotTracking;
                else
                    return false;
            }
            set
            {
                if (TextLabel != null)
                    TextLabel.EnableHotTracking = value;
            }
        }

        public override Color BackColor
        {
            get => base.BackColor;
            // InitializeComponent sets BackColor after the label exists, so this override is how
            // the label receives SystemColors.Control.
            set
            {
                base.BackColor = value;
                if (TextLabel != null)
                    TextLabel.BackColor = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Advanced Appearance")]
        public Color BackColorStart
        {
            get
            {
                // Without a label, both gradient ends read as the plain BackColor.
                if (TextLabel != null)
                    return TextLabel.BackColorStart;
                else
                    return BackColor;
            }
            set
            {
                if (TextLabel != null)
                    TextLabel.BackColorStart = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Advanced Appearance")]
        public Color BackColorEnd
        {
            get
            {
                if (TextLabel != null)
                    return TextLabel.BackColorEnd;
                else
                    return BackColor;
            }
            set
            {
                if (TextLabel != null)
                    TextLabel.BackColorEnd = value;
            }
        }

        public override Color ForeColor
        {
            get => base.ForeColor;
            set
            {
                base.ForeColor = value;
                if (TextLabel != null)
                    TextLabel.ForeColor = value;
            }
        }

        /// <summary>
        /// The DefaultValue attribute only tells the designer what counts as unchanged; the real
        /// value is whatever the label holds.
        /// </summary>
        [System.ComponentModel.Category("Advanced Appearance")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Purple")]
        public Color HighlightedBackgroundStartColor
        {
            get
            {
                if (TextLabel != null)
                    return TextLabel.HighlightedBackgroundStartColor;
                else
                    return BackColor;
            }
            set
            {
                if (TextLabel != null)
                    TextLabel.HighlightedBackgroundStartColor = value;
            }
        }

        [System.ComponentModel.Category("Advanced Appearance")]
        [System.ComponentModel.DefaultValue(typeof(Color), "MediumPurple")]
        public Color HighlightedBackgroundEndColor
        {
            get
            {
                if (TextLabel != null)
                    return TextLabel.HighlightedBackgroundEndColor;
                else
                    return BackColor;
            }
            set
            {
                if (TextLabel != null)
                    TextLabel.HighlightedBackgroundEndColor = value;
            }
        }

        [System.ComponentModel.Category("Advanced Appearance")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
        public Color HighlightedForeColor
        {
            get
            {
                if (TextLabel != null)
                    return TextLabel.HighlightedForeColor;
                else
                    return ForeColor;
            }
            set
            {
                if (TextLabel != null)
                    TextLabel.HighlightedForeColor = value;
            }
        }

        public override void Init(IDialogBase parentForm, ITargetControl ownerControl = null)
        {
            base.Init(parentForm, ownerControl);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            // New theme colors take effect on the next paint of a pressed button.
            pressedShadowColor = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
            pressedLightColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
        }

        private void TextLabel_Click(object sender, EventArgs e)
        {

            if (OnEscClick != null)
                OnEscClick(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void TextLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (OnEscMouseClick != null)
                OnEscMouseClick(this, e);
        }

        [System.ComponentModel.Browsable(false)]
        public bool Pressed
        {
            get => pressed;
            set
            {
                // The equality check makes a repeated press a no-op; otherwise a second true would
                // save the already swapped colors as the released ones, and release would leave
                // them swapped.
                if (pressed != value && TextLabel != null && !IsDisposed)
                {
                    pressed = value;
                    int custom1PixelSize = HostUIContainer.ScaleToDpi(1);
                    if (pressed)
                    {
                        releasedBackColorStart = TextLabel.BackColorStart;
                        releasedBackColorEnd = TextLabel.BackColorEnd;
                        releasedHotTracking = TextLabel.EnableHotTracking;
                        TextLabel.EnableHotTracking = false;
                        // Swapping inverts the 90-degree gradient; for example, the designer's
                        // Control→ControlDark becomes ControlDark→Control while pressed.
                        TextLabel.BackColorStart = releasedBackColorEnd;
                        TextLabel.BackColorEnd = releasedBackColorStart;
                        TextLabel.TextVertOffset = custom1PixelSize;
                        TextLabel.TextHorOffset = custom1PixelSize;
                    }
                    else
                    {
                        TextLabel.BackColorStart = releasedBackColorStart;
                        TextLabel.BackColorEnd = releasedBackColorEnd;
                        TextLabel.EnableHotTracking = releasedHotTracking;
                        TextLabel.TextVertOffset = 0;
                        TextLabel.TextHorOffset = 0;
                    }
                    // Refresh repaints at once, so the bevel from PaintOver appears or disappears
                    // together with the color change.
                    TextLabel.Refresh();
                }
            }
        }

        private void TextLabel_PaintOver(object sender, PaintEventArgs e)
        {
            if (!pressed) return;
            var cr = TextLabel.ClientRectangle;
            var shadowSize = HostUIContainer.ScaleToDpi(2);
            var whiteSize = HostUIContainer.ScaleToDpi(1);
            // At a scale of 1 on a 65x45 label, the shadow is a 65x2 band at the top and a 2x43
            // band at x=0, y=2. The light lines are 63x1 at y=44 starting at x=2, and 1x42 at x=64
            // starting at y=2.
            using (var shadowBrush = new SolidBrush(Color.FromArgb(200, pressedShadowColor))) {
                e.Graphics.FillRectangle(shadowBrush, cr.Left, cr.Top, cr.Width, shadowSize);
                e.Graphics.FillRectangle(shadowBrush, cr.Left, cr.Top + shadowSize, shadowSize, cr.Height - shadowSize);
            }

            using (var whiteBrush = new SolidBrush(Color.FromArgb(160, pressedLightColor))) {
                e.Graphics.FillRectangle(whiteBrush, cr.Left + shadowSize, cr.Bottom - whiteSize, cr.Width - shadowSize, whiteSize);
                e.Graphics.FillRectangle(whiteBrush, cr.Right - whiteSize, cr.Top + shadowSize, whiteSize, cr.Height - shadowSize - whiteSize);
            }
        }

        private void TextLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button presses the control, but MouseUp releases it for any button.
            if (e.Button == MouseButtons.Left)
                Pressed = true;
        }

        private void TextLabel_MouseUp(object sender, MouseEventArgs e)
        {
            Pressed = false;
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released before the base
            // control is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TextLabel = new BriraLin.Controls.SimpleLabel();
            ((System.ComponentModel.ISupportInitialize)(TextLabel)).BeginInit();
            SuspendLayout();
            // 
            // TextLabel
            // 
            TextLabel.Allow3DText = true;
            TextLabel.BackColorEnd = SystemColors.ControlDark;
            TextLabel.BackColorStart = SystemColors.Control;
            TextLabel.Dock = DockStyle.Fill;
            TextLabel.Fill.GradientAngle = 90F;
            TextLabel.Fill.GradientCenter = -0.5F;
            TextLabel.Fill.Style = BriraLin.Common.FillStyle.LinearGradient;
            TextLabel.ImageAlign = ContentAlignment.MiddleLeft;
            TextLabel.LayoutLocked = false;
            TextLabel.Location = new Point(0, 0);
            TextLabel.Name = "TextLabel";
            TextLabel.Padding = new Padding(2, 0, 6, 0);
            TextLabel.Size = new Size(65, 45);
            TextLabel.TabIndex = 2;
            TextLabel.Text = "ESC";
            TextLabel.TextAlign = ContentAlignment.MiddleRight;
            TextLabel.TransparencyLocked = false;
            TextLabel.Click += new EventHandler(TextLabel_Click);
            TextLabel.MouseClick += new MouseEventHandler(TextLabel_MouseClick);
            // 
            // EscButton
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(TextLabel);
            BackColor = SystemColors.Control;
            Name = "EscButton";
            Size = new Size(65, 45);
            ((System.ComponentModel.ISupportInitialize)TextLabel).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
