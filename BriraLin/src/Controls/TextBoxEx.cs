using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// The dialogs' edit field: a bordered SimpleTextBox (its Owner is this control, the dialog's
    /// ActiveControl while it has the focus) with an optional caption (LabelText, placed
    /// beside or above the box by LabelAlignment). Enter or Tab applies the text (OnApplyText,
    /// whose handler may rewrite it); leaving the box with changed text applies it too; Escape restores it (OnResetText). With NumbersOnly set, only
    /// digits are accepted, plus a decimal separator (AllowFloatNumbers) and a leading minus
    /// (AllowNegativeNumbers), and a value above MaxNumber is refused.
    /// </summary>
    public class TextBoxEx : ScrollableControl
    {
        [Category("BriraLin")]
        public event OnApplyText_EventHandler OnApplyText;
        [Category("BriraLin")]
        public event OnResetText_EventHandler OnResetText;

        private readonly SimpleTextBox textBox;
        private string labelText = string.Empty;
        private TabAlignment labelAlignment = TabAlignment.Left;
        private Color borderColor = SystemColors.ControlDark;
        private bool numbersOnly = false;
        private bool allowFloatNumbers = false;
        private bool allowNegativeNumbers = false;
        private int maxNumber = int.MaxValue;
        private string appliedText = string.Empty;
        private bool applying = false;

        public TextBoxEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                   | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;

            textBox = new SimpleTextBox();
            textBox.Owner = this;
            textBox.BorderStyle = BorderStyle.None;
            textBox.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            textBox.KeyPress += textBox_KeyPress;
            // The SimpleTextBox takes Enter (and its own focus loss, which Leave below covers) and Escape itself.
            textBox.OnApplyText += delegate (object sender, bool changed, ref string text) { if (textBox.Focused) Apply(); text = textBox.Text; };
            textBox.OnResetText += delegate (object sender, ref string text) { Reset(); text = textBox.Text; };
            textBox.Leave += delegate { if (textBox.Text != appliedText) Apply(); };
            Controls.Add(textBox);
            Size = new Size(100, 25);
        }

        #region Properties

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return textBox.Text; }
            set
            {
                textBox.Text = value ?? string.Empty;
                appliedText = textBox.Text;
            }
        }

        [Category("BriraLin")]
        [DefaultValue("")]
        public string LabelText
        {
            get { return labelText; }
            set { labelText = value ?? string.Empty; PerformLayout(); Invalidate(); }
        }

        /// <summary>
        /// Where the caption goes: Left (default) before the box, Right after it, Top above it.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(TabAlignment.Left)]
        public TabAlignment LabelAlignment
        {
            get { return labelAlignment; }
            set { labelAlignment = value; PerformLayout(); Invalidate(); }
        }

        [Category("BriraLin")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Font TextFont
        {
            get { return textBox.Font; }
            set { textBox.Font = value; PerformLayout(); }
        }

        [Category("BriraLin")]
        public Color TextForeColor
        {
            get { return textBox.ForeColor; }
            set { textBox.ForeColor = value; }
        }

        [Category("BriraLin")]
        public Color TextBackColor
        {
            get { return textBox.BackColor; }
            set { textBox.BackColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(32767)]
        public int TextMaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool NumbersOnly
        {
            get { return numbersOnly; }
            set { numbersOnly = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool AllowFloatNumbers
        {
            get { return allowFloatNumbers; }
            set { allowFloatNumbers = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool AllowNegativeNumbers
        {
            get { return allowNegativeNumbers; }
            set { allowNegativeNumbers = value; }
        }

        /// <summary>
        /// Largest number accepted when NumbersOnly is set.
        /// </summary>
        [Category("BriraLin")]
        public int MaxNumber
        {
            get { return maxNumber; }
            set { maxNumber = value; }
        }

        [Category("BriraLin")]
        public AutoCompleteMode AutoCompleteMode
        {
            get { return textBox.AutoCompleteMode; }
            set { textBox.AutoCompleteMode = value; }
        }

        [Category("BriraLin")]
        public AutoCompleteSource AutoCompleteSource
        {
            get { return textBox.AutoCompleteSource; }
            set { textBox.AutoCompleteSource = value; }
        }

        [Category("BriraLin")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AutoCompleteStringCollection AutoCompleteCustomSource
        {
            get { return textBox.AutoCompleteCustomSource; }
            set { textBox.AutoCompleteCustomSource = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Puts the keyboard focus into the edit box.
        /// </summary>
        public void SetFocus()
        {
            textBox.Focus();
        }

        public void SelectAll()
        {
            textBox.SelectAll();
        }

        /// <summary>
        /// Raises OnApplyText with the current text and takes back the text the handler leaves.
        /// </summary>
        private void Apply()
        {
            if (applying)
                return;
            applying = true;
            try
            {
                ApplyCore();
            }
            finally
            {
                applying = false;
            }
        }

        private void ApplyCore()
        {
            string text = textBox.Text;
            bool changed = text != appliedText;
            OnApplyText_EventHandler handler = OnApplyText;
            if (handler != null)
                handler(this, changed, ref text);
            if (text != textBox.Text)
                textBox.Text = text;
            appliedText = textBox.Text;
        }

        private void Reset()
        {
            string text = appliedText;
            // Back before the handler runs: a handler that moves the focus away would apply the box's text.
            textBox.Text = text;
            OnResetText_EventHandler handler = OnResetText;
            if (handler != null)
                handler(this, ref text);
            textBox.Text = text ?? string.Empty;
            textBox.SelectAll();
        }

        /// <summary>
        /// Whether text would be acceptable in a numbers-only box.
        /// </summary>
        public bool IsAcceptedNumber(string text)
        {
            if (!numbersOnly || string.IsNullOrEmpty(text))
                return true;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (text == "-" && allowNegativeNumbers)
                return true;
            NumberStyles styles = (allowNegativeNumbers ? NumberStyles.AllowLeadingSign : NumberStyles.None)
                                | (allowFloatNumbers ? NumberStyles.AllowDecimalPoint : NumberStyles.None);
            double value;
            if (!double.TryParse(text.EndsWith(sep) ? text + "0" : text, styles, CultureInfo.CurrentCulture, out value))
                return false;
            return value <= maxNumber;
        }

        #endregion

        #region Key handling

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!numbersOnly || char.IsControl(e.KeyChar))
                return;

            string proposed = textBox.Text.Substring(0, textBox.SelectionStart) + e.KeyChar
                            + textBox.Text.Substring(textBox.SelectionStart + textBox.SelectionLength);
            if (!IsAcceptedNumber(proposed))
                e.Handled = true;
        }

        #endregion

        #region Layout and painting

        private Rectangle LabelBounds()
        {
            if (string.IsNullOrEmpty(labelText))
                return Rectangle.Empty;
            Size size = TextRenderer.MeasureText(labelText, Font);
            if (labelAlignment == TabAlignment.Top)
                return new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, size.Height);
            if (labelAlignment == TabAlignment.Right)
                return new Rectangle(Width - Padding.Right - size.Width - 2, Padding.Top, size.Width + 2, Height - Padding.Vertical);
            return new Rectangle(Padding.Left, Padding.Top, size.Width + 2, Height - Padding.Vertical);
        }

        private Rectangle BoxBounds()
        {
            Rectangle label = LabelBounds();
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical));
            if (label.IsEmpty)
                return r;
            if (labelAlignment == TabAlignment.Top)
                return new Rectangle(r.Left, label.Bottom, r.Width, Math.Max(0, r.Bottom - label.Bottom));
            if (labelAlignment == TabAlignment.Right)
                return new Rectangle(r.Left, r.Top, Math.Max(0, label.Left - r.Left), r.Height);
            return new Rectangle(label.Right, r.Top, Math.Max(0, r.Right - label.Right), r.Height);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle box = BoxBounds();
            int h = textBox.PreferredHeight;
            textBox.SetBounds(box.Left + 3, box.Top + Math.Max(1, (box.Height - h) / 2), Math.Max(0, box.Width - 6), h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle label = LabelBounds();
            if (!label.IsEmpty)
                TextRenderer.DrawText(e.Graphics, labelText, Font, label, Enabled ? ForeColor : SystemColors.GrayText,
                                      TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);

            Rectangle box = BoxBounds();
            if (box.Width <= 0 || box.Height <= 0)
                return;
            using (SolidBrush brush = new SolidBrush(textBox.BackColor))
                e.Graphics.FillRectangle(brush, box);
            using (Pen pen = new Pen(Enabled ? borderColor : SystemColors.GrayText))
                e.Graphics.DrawRectangle(pen, box.X, box.Y, box.Width - 1, box.Height - 1);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            textBox.Enabled = Enabled;
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textBox.Focus();
        }

        #endregion
    }
}
