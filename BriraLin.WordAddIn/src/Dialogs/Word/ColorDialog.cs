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
    /// Colour popup of the Word dialogs and panes. It shows the automatic, theme and standard
    /// colours of a ColorSelector, a "More Colors..." button and, unless ShowGradientButton is
    /// false, a "Gradient..." button. OnColorSelected reports the Word colour that was picked; -1
    /// asks the owner to open its More Colors dialog and -2 its gradient dialog. The popup closes
    /// after every pick. Its keys are the selector's (ColorSelectorKeys), F9 More Colors and ESC.
    /// </summary>
    internal class ColorDialog : PopupWindowBase
    {
        public delegate void ColorSelected_EventHandler(object sender, int color);

        public event ColorSelected_EventHandler OnColorSelected;

        private const int MoreColorsRequest = -1;
        private const int GradientRequest = -2;

        private ColorSelector colorSelector;
        private ColorSelectorKeys colorKeys;
        private SharpButton moreColorsButton;
        private SharpButton gradientButton;
        private bool showGradientButton = true;
        private bool layoutStarted = false;

        public ColorDialog()
        {
            colorSelector = new ColorSelector();
            colorSelector.Location = Point.Empty;
            colorSelector.OnWordColorSelected += new ColorSelector.WordColorSelected_EventHandler(ColorSelector_OnWordColorSelected);
            colorKeys = new ColorSelectorKeys(colorSelector, (wordColor, color) => RaiseColorSelected(wordColor));

            moreColorsButton = new SharpButton();
            moreColorsButton.Text = "F9  More Colors...";
            moreColorsButton.ClickButtonArea += new ClickButtonArea_EventHandler(MoreColorsButton_ClickButtonArea);

            gradientButton = new SharpButton();
            gradientButton.Text = "Gradient...";
            gradientButton.ClickButtonArea += new ClickButtonArea_EventHandler(GradientButton_ClickButtonArea);

            BackPanel.Controls.Add(colorSelector);
            BackPanel.Controls.Add(moreColorsButton);
            BackPanel.Controls.Add(gradientButton);
        }

        /// <summary>
        /// The gradient button is shown only where the owner has a gradient dialog (the font
        /// colours); the borders and shading colours hide it.
        /// </summary>
        public bool ShowGradientButton
        {
            get { return showGradientButton; }
            set { showGradientButton = value; }
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            // The selector subscribes its sections on Init, so it is initialised once here, when
            // the popup is created.
            colorSelector.Init();
        }

        public override void ApplyTheme(ThemeInfo info)
        {
            base.ApplyTheme(info);
            colorSelector.ApplyTheme(info);

            Color controlBackColorStart = info.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            Color controlBackColorEnd = info.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            Color controlForeColor = info.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            Color controlBorderInnerColor = info.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            Color controlHighlightedBackColorStart = info.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            Color controlHighlightedBackColorEnd = info.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);

            foreach (SharpButton button in new SharpButton[] { moreColorsButton, gradientButton })
            {
                button.Font = new Font(info.Font.FontFamily, info.Font.Size + 1, FontStyle.Regular);
                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;
                button.ForeColor = controlForeColor;
                button.BorderColor = controlBorderInnerColor;
                button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;
                button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
                button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
                button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
                button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
                button.UpdateDimBlends();
            }
        }

        public override void BeginLayout()
        {
            layoutStarted = true;
            colorKeys.Reset();
            base.BeginLayout();
        }

        /// <summary>
        /// Shows the given Word colour as the selected one. ApplyTheme must have run first.
        /// </summary>
        public void SetActiveColor(int wordColor)
        {
            colorSelector.SelectColor(wordColor);
        }

        /// <summary>
        /// Stacks the selector and the buttons and anchors the popup to ownerControl.
        /// </summary>
        public override void EndLayout(Control ownerControl, int overlapping = 0, int itemHeight = -1)
        {
            // Stray calls without BeginLayout are ignored, as in the other popups.
            if (!layoutStarted)
                return;
            layoutStarted = false;

            int width = colorSelector.Width;
            int buttonHeight = Math.Max(moreColorsButton.Font.Height + 12, 28);
            int top = colorSelector.Bottom + 2;

            moreColorsButton.SetBounds(0, top, width, buttonHeight);
            top += buttonHeight + 2;

            gradientButton.Visible = showGradientButton;
            if (showGradientButton)
            {
                gradientButton.SetBounds(0, top, width, buttonHeight);
                top += buttonHeight + 2;
            }

            ClientSize = new Size(width + (ClientSize.Width - BackPanel.Width), top + (ClientSize.Height - BackPanel.Height));

            base.EndLayout(ownerControl, overlapping, itemHeight);
        }

        /// <summary>
        /// The keys act on release, so the owner dialog, which has the keys again once the popup
        /// has closed, does not get the release of the key that closed it.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            return base.ProcessKeyDown(keyData, stillPressed) || (keyData >= Keys.F1 && keyData <= Keys.F9) || keyData == Keys.Escape;
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            if (base.ProcessKeyUp(keyData) || colorKeys.ProcessColorKey(keyData))
                return true;
            if (keyData == Keys.F9)
                RaiseColorSelected(MoreColorsRequest);
            else if (keyData == Keys.Escape)
                PostClose(true);
            else
                return false;
            return true;
        }

        private void ColorSelector_OnWordColorSelected(int color)
        {
            RaiseColorSelected(color);
        }

        private void MoreColorsButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            RaiseColorSelected(MoreColorsRequest);
        }

        private void GradientButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            RaiseColorSelected(GradientRequest);
        }

        private void RaiseColorSelected(int color)
        {
            // The owner's handler may post a request to itself (More Colors, Gradient); the popup
            // closes after it has returned.
            OnColorSelected?.Invoke(this, color);
            PostClose(true);
        }
    }
}
