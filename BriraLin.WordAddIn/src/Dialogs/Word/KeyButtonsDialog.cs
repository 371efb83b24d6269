using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Base of the dialogs laid out in code on one panel (mainPanel): a function-key button before
    /// each text box, radio button or check box, headers, values and an Enter button. The
    /// function-key buttons report to CommonButtonClick, the radio buttons and check boxes to
    /// CommonControlClick, the Enter button to EnterButton_ClickButtonArea. A dialog opened from
    /// another is centred over it.
    /// </summary>
    internal class KeyButtonsDialog<TModel> : MyFormBase<TModel>
    {
        private readonly Form parentDialog;
        protected readonly DialogPanel mainPanel;

        public KeyButtonsDialog() : this(null)
        {
        }

        public KeyButtonsDialog(Form parentDialog)
        {
            this.parentDialog = parentDialog;
            mainPanel = new DialogPanel();
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Name = "mainPanel";
            BackPanel.Controls.Add(mainPanel);
        }

        /// <summary>
        /// Gives the panel and every control on it the theme's colours and fonts: headers bold and
        /// two points larger, buttons bold and one point larger, the rest one point larger.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            mainPanel.BackColor = theme.GetColorOf(ThemePartNames.dialogPanelActiveBackgroundColor);
            Color fore = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Font headerFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            Font textFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            foreach (Control control in mainPanel.Controls)
            {
                if (control is SharpButton)
                    InitializeKeyButton((SharpButton)control, buttonFont);
                else if (control is SimpleLabel)
                {
                    control.Font = "value".Equals(control.Tag) ? textFont : headerFont;
                    control.ForeColor = fore;
                }
                else if (control is TextBoxEx)
                {
                    TextBoxEx text = (TextBoxEx)control;
                    text.Font = textFont;
                    text.TextFont = textFont;
                    text.ForeColor = fore;
                }
                else
                {
                    control.Font = textFont;
                    control.ForeColor = fore;
                }
            }
            Invalidate(true);
        }

        /// <summary>
        /// Centres the dialog over the one that opened it, kept on the screen.
        /// </summary>
        public override void SetWindowPosition()
        {
            if (parentDialog == null)
                base.SetWindowPosition();
            else
                CentreOver(parentDialog);
        }

        protected void InitializeKeyButton(SharpButton button, Font font)
        {
            button.Font = font;
            button.ForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            button.BorderColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.Always;
            button.ColorHoverFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            button.ColorHoverFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            button.ColorClickFillBlend.iColor[0] = button.ColorHoverFillBlend.iColor[0];
            button.ColorClickFillBlend.iColor[1] = button.ColorHoverFillBlend.iColor[1];
            button.ColorFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            button.ColorFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            button.Left3DBorderColor1 = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            button.Left3DBorderColor2 = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
            button.UseDisabledText = false;
            button.UpdateDimBlends();
        }

        protected virtual void CommonButtonClick(object sender, MouseEventArgs e)
        {
        }

        protected virtual void CommonControlClick(object sender, EventArgs e)
        {
        }

        protected virtual void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
        }

        protected void FocusText(TextBoxEx text)
        {
            if (!text.Enabled)
                return;
            text.SetFocus();
            text.SelectAll();
        }

        protected SharpButton NewKeyButton(string text, int left, int top, int width = 44)
        {
            SharpButton button = new SharpButton();
            button.Text = text;
            button.Location = new Point(left, top);
            button.Size = new Size(width, 26);
            button.ClickButtonArea += new ClickButtonArea_EventHandler(CommonButtonClick);
            mainPanel.Controls.Add(button);
            return button;
        }

        protected TextBoxEx NewText(string label, int left, int top, int width)
        {
            TextBoxEx text = new TextBoxEx();
            text.LabelText = label;
            text.Location = new Point(left, top);
            text.Size = new Size(width, 26);
            mainPanel.Controls.Add(text);
            return text;
        }

        /// <summary>
        /// The radio button draws only its ring, so its text is a label beside it that clicks it.
        /// </summary>
        protected RadioButtonEx NewRadio(string text, int left, int top, int width)
        {
            RadioButtonEx radio = new RadioButtonEx();
            radio.Location = new Point(left, top);
            radio.Size = new Size(22, 26);
            // Each dialog keeps its own groups, so a click only reports itself.
            radio.AutoCheck = false;
            radio.Click += new EventHandler(CommonControlClick);
            mainPanel.Controls.Add(radio);
            if (!string.IsNullOrEmpty(text))
            {
                Label label = new Label();
                label.Text = text;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.BackColor = Color.Transparent;
                label.Location = new Point(left + 24, top);
                label.Size = new Size(Math.Max(0, width - 24), 26);
                label.Click += delegate { CommonControlClick(radio, EventArgs.Empty); };
                mainPanel.Controls.Add(label);
            }
            return radio;
        }

        protected CheckBoxEx NewCheck(string text, int left, int top, int width)
        {
            CheckBoxEx check = new CheckBoxEx();
            check.Text = text;
            check.Location = new Point(left, top);
            check.Size = new Size(width, 26);
            check.AutoCheck = false;
            check.Click += new EventHandler(CommonControlClick);
            mainPanel.Controls.Add(check);
            return check;
        }

        /// <summary>
        /// A label that shows a value chosen with its function key.
        /// </summary>
        protected SimpleLabel NewValue(string text, int left, int top, int width)
        {
            SimpleLabel label = NewHeader(text, left, top + 2, width);
            label.Tag = "value";
            return label;
        }

        protected SimpleLabel NewHeader(string text, int left, int top, int width)
        {
            SimpleLabel label = new SimpleLabel();
            label.Text = text;
            label.Location = new Point(left, top);
            label.Size = new Size(width, 24);
            mainPanel.Controls.Add(label);
            return label;
        }

        protected SharpButton NewEnterButton(string text, int left, int top)
        {
            SharpButton button = new SharpButton();
            button.Text = text;
            button.Location = new Point(left, top);
            button.Size = new Size(100, 28);
            button.ClickButtonArea += new ClickButtonArea_EventHandler(EnterButton_ClickButtonArea);
            mainPanel.Controls.Add(button);
            return button;
        }
    }
}
