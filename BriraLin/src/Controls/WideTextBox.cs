using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// A wide dialog field whose whole face is an edit box (EditText) on a themed DialogPanel.
    /// PerformClick(true) puts it into edit mode (focus, text selected). Key presses are offered
    /// to OnPreviewKey first; Enter applies the text (OnApplyText, whose handler may rewrite it)
    /// and Escape restores the last applied text (OnResetText).
    /// </summary>
    public class WideTextBox : DialogPanel
    {
        [Category("BriraLin")]
        public event OnApplyText_EventHandler OnApplyText;
        [Category("BriraLin")]
        public event OnResetText_EventHandler OnResetText;
        [Category("BriraLin")]
        public event KeyPressEventHandler OnPreviewKey;

        private readonly TextBox editText;
        private string appliedText = string.Empty;
        private bool mouseLocked = false;
        private bool keyboardLocked = false;

        public WideTextBox()
        {
            editText = new TextBox();
            editText.BorderStyle = BorderStyle.None;
            editText.KeyPress += editText_KeyPress;
            editText.KeyDown += editText_KeyDown;
            editText.Leave += delegate { if (editText.Text != appliedText) Apply(); };
            Controls.Add(editText);
            Size = new Size(200, 40);
        }

        /// <summary>
        /// The edit box.
        /// </summary>
        [Browsable(false)]
        public TextBox EditText
        {
            get { return editText; }
        }

        [Browsable(false)]
        public bool MouseLocked
        {
            get { return mouseLocked; }
            set { mouseLocked = value; }
        }

        [Browsable(false)]
        public bool KeyboardLocked
        {
            get { return keyboardLocked; }
            set { keyboardLocked = value; editText.ReadOnly = value; }
        }

        /// <summary>
        /// With edit true, moves the focus into the edit box and selects its text.
        /// </summary>
        public void PerformClick(bool edit)
        {
            if (!Enabled)
                return;
            OnClick(EventArgs.Empty);
            if (edit)
            {
                appliedText = editText.Text;
                editText.Focus();
                editText.SelectAll();
            }
        }

        private void Apply()
        {
            string text = editText.Text;
            bool changed = text != appliedText;
            OnApplyText_EventHandler handler = OnApplyText;
            if (handler != null)
                handler(this, changed, ref text);
            if (text != editText.Text)
                editText.Text = text;
            appliedText = editText.Text;
        }

        private void editText_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEventHandler handler = OnPreviewKey;
            if (handler != null)
                handler(this, e);
        }

        private void editText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Apply();
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                string text = appliedText;
                // Back before the handler runs: a handler that moves the focus away would apply the box's text.
                editText.Text = text;
                OnResetText_EventHandler handler = OnResetText;
                if (handler != null)
                    handler(this, ref text);
                editText.Text = text ?? string.Empty;
                editText.SelectAll();
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int border = BorderWidth;
            Rectangle r = new Rectangle(Padding.Left + border + 4, 0, Math.Max(0, Width - Padding.Horizontal - 2 * border - 8), Height);
            int h = editText.PreferredHeight;
            editText.SetBounds(r.Left, Math.Max(border, (Height - h) / 2), r.Width, h);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            editText.Font = Font;
            PerformLayout();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (BackColor.A == 255)
                editText.BackColor = BackColor;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            editText.Enabled = Enabled;
        }
    }
}
