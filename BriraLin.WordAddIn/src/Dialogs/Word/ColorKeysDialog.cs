using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Common.GraphicLib.Controls;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Base of the colour dialogs: the colour selector (F1 automatic, F2 to F7 a theme row, F8 the
    /// standard row, then F1 to F8 a colour of that row) and F9 More Colors. A picked colour goes
    /// to SetColor at once and closes the dialog with OK.
    /// </summary>
    internal abstract class ColorKeysDialog<TModel> : KeyButtonsDialog<TModel>
    {
        protected readonly ColorSelector colorSelector;
        private readonly SharpButton F9MoreColorsButton;
        private readonly ColorSelectorKeys colorKeys;

        protected ColorKeysDialog(string name, string text)
        {
            this.SuspendLayout();
            this.colorSelector = new ColorSelector();
            this.colorSelector.Location = new Point(0, 0);
            this.mainPanel.Controls.Add(this.colorSelector);
            this.colorKeys = new ColorSelectorKeys(colorSelector, ApplyColor);
            this.F9MoreColorsButton = NewKeyButton("F9  More Colors...", 10, colorSelector.Bottom + 8, colorSelector.Width - 20);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(colorSelector.Width + 2, F9MoreColorsButton.Bottom + 12 + 46);
            this.Name = name;
            this.Text = text;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the picked colour (its Word code and its RGB colour); false leaves the dialog open.
        /// </summary>
        protected abstract bool SetColor(int wordColor, Color color);

        /// <summary>
        /// Shows the current colour in the More Colors dialog.
        /// </summary>
        protected abstract void SetActiveColor(MoreColorsDialog dlg);

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            colorSelector.Init();
            colorSelector.OnWordColorSelected += new ColorSelector.WordColorSelected_EventHandler(ColorSelector_OnWordColorSelected);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            colorSelector.ApplyTheme(theme);
        }

        private void ColorSelector_OnWordColorSelected(int wordColor)
        {
            ApplyColor(wordColor, ColorSelector.ConvertColor(wordColor));
        }

        private void ApplyColor(int wordColor, Color color)
        {
            if (!SetColor(wordColor, color))
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ShowMoreColors()
        {
            using (MoreColorsDialog dlg = new MoreColorsDialog(this))
            {
                dlg.CaptionText = "More Colors";
                dlg.Init(UIContainer);
                dlg.ApplyTheme(theme);
                SetActiveColor(dlg);
                dlg.SetWindowPosition();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    ApplyColor(dlg.SelectedWordColor, dlg.SelectedColor);
            }
        }

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed))
                return true;
            if (stillPressed)
                return false;
            if (colorKeys.ProcessColorKey(keyData))
                return true;
            if (keyData == Keys.F9)
            {
                ShowMoreColors();
                return true;
            }
            return false;
        }

        protected override void CommonButtonClick(object sender, MouseEventArgs e)
        {
            if (sender == F9MoreColorsButton)
                ShowMoreColors();
        }
    }
}
