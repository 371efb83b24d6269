using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common.GraphicLib.Controls;
using BriraLin.Controls;
using JalviLio.WinForms.UI.ColorPicker;

namespace BriraLin.Dialogs.Word
{
    internal partial class MoreColorsDialog
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        private BriraLin.Controls.DialogPanel customColorsSidePanel;
        private BriraLin.Controls.DialogPanel lightnessPanel;
        private BriraLin.Controls.DialogPanel paddingPanel;
        private JalviLio.WinForms.UI.ColorPicker.ColorSliderVertical lightnessColorSlider;
        private BriraLin.Controls.TextBoxEx textBoxBlueR;
        private BriraLin.Controls.TextBoxEx textBoxGreenR;
        private BriraLin.Controls.TextBoxEx textBoxRedR;
        private BriraLin.Controls.RadioButtonEx HSLColorsButtonR;
        private BriraLin.Controls.ShadowBox F4ShadowBoxR;
        private BriraLin.Controls.SharpButton F4ButtonR;
        private BriraLin.Controls.RadioButtonEx RGBColorsButtonR;
        private BriraLin.Controls.ShadowBox F3ShadowBoxR;
        private BriraLin.Controls.SharpButton F3ButtonR;
        private BriraLin.Controls.ShadowBox F10ShadowBoxR;
        private BriraLin.Controls.SharpButton F10ButtonR;
        private BriraLin.Controls.ShadowBox F9ShadowBoxR;
        private BriraLin.Controls.SharpButton F9ButtonR;
        private System.Windows.Forms.Label currentColorLabelR;
        private BriraLin.Controls.DialogPanel selectedColorsPanelR;
        private BriraLin.Controls.DialogPanel currentColorPanelR;
        private BriraLin.Controls.DialogPanel newColorPanelR;
        private System.Windows.Forms.Label newColorLabelR;
        private System.Windows.Forms.Label colorModellabelR;
        private BriraLin.Controls.DialogPanel customColorPanel;
        private JalviLio.WinForms.UI.ColorPicker.ColorBox2D customColorBox;
        private BriraLin.Controls.SimpleLabel colorsWheelLabelR;
        private BriraLin.Controls.ShadowBox downArrowBoxR;
        private BriraLin.Controls.SharpButton DownArrowButtonR;
        private BriraLin.Controls.ShadowBox upArrowBoxR;
        private BriraLin.Controls.SharpButton UpArrowButtonR;
        private BriraLin.Controls.ShadowBox leftArrowBoxR;
        private BriraLin.Controls.SharpButton LeftArrowButtonR;
        private BriraLin.Controls.ShadowBox rightArrowBoxR;
        private BriraLin.Controls.SharpButton RightArrowButtonR;
        private BriraLin.Controls.ShadowBox F2ShadowBoxR;
        private BriraLin.Controls.SharpButton F2ButtonR;
        private BriraLin.Controls.ShadowBox F1ShadowBoxR;
        private BriraLin.Controls.SharpButton F1ButtonR;
        private BriraLin.Controls.ShadowBox F8ShadowBoxR;
        private BriraLin.Controls.SharpButton F8ButtonR;
        private BriraLin.Controls.ShadowBox F7ShadowBoxR;
        private BriraLin.Controls.SharpButton F7ButtonR;
        private BriraLin.Controls.ShadowBox F6ShadowBoxR;
        private BriraLin.Controls.SharpButton F6ButtonR;
        private BriraLin.Controls.ShadowBox F5ShadowBoxR;
        private BriraLin.Controls.SharpButton F5ButtonR;
        private BriraLin.Controls.ShadowBox ESCButtonRBox;
        private BriraLin.Controls.SharpButton ESCButtonR;
        private BriraLin.Controls.ShadowBox EnterButtonBox;
        private BriraLin.Controls.SharpButton EnterButton;
        private System.Windows.Forms.Panel panel1;
        private BriraLin.Controls.ShadowBox F12ButtonLBox;
        private BriraLin.Controls.SharpButton F12ButtonL;
        private System.Windows.Forms.Label newColorLabelL;
        private BriraLin.Controls.ShadowBox F1ShadowBoxL;
        private BriraLin.Controls.SharpButton F1ButtonL;
        private BriraLin.Controls.ShadowBox F2ShadowBoxL;
        private BriraLin.Controls.SharpButton F2ButtonL;
        private BriraLin.Controls.ShadowBox rightArrowBoxL;
        private BriraLin.Controls.SharpButton RightArrowButtonL;
        private BriraLin.Controls.ShadowBox leftArrowBoxL;
        private BriraLin.Controls.SharpButton LeftArrowButtonL;
        private BriraLin.Controls.ShadowBox upArrowBoxL;
        private BriraLin.Controls.SharpButton UpArrowButtonL;
        private BriraLin.Controls.ShadowBox downArrowBoxL;
        private BriraLin.Controls.SharpButton DownArrowButtonL;
        private BriraLin.Controls.DialogPanel selectedColorsPanelL;
        private BriraLin.Controls.DialogPanel currentColorPanelL;
        private BriraLin.Controls.DialogPanel newColorPanelL;
        private BriraLin.Controls.SimpleLabel infoLabelL;
        private System.Windows.Forms.Label currentColorLabelL;
        private BriraLin.Controls.DialogPanel standardColorsSidePanel;
        private BriraLin.Controls.DialogPanel grayscaleColorsPanel;
        private JalviLio.WinForms.UI.ColorPicker.ColorHexagon grayscaleColorHexagon;
        private BriraLin.Controls.DialogPanel standardColorsPanel;
        private JalviLio.WinForms.UI.ColorPicker.ColorHexagon standardColorsHexagon;
        private BriraLin.Controls.SimpleLabel standardColorsLabelL;
        private System.Windows.Forms.Padding Padding;
        private System.Drawing.Font TextFont;
        private System.Windows.Forms.Padding Margin;
        private System.Windows.Forms.Padding TextMargin;
        private System.Drawing.Size SideImageSize;
        private System.Drawing.SizeF AutoScaleDimensions;

        #endregion

        #region State

        private Form parentDialog = null;
        private ThemeInfo theme = null;
        private Color activePanelColor = SystemColors.Control;
        private Color inactivePanelColor = SystemColors.ControlDark;
        private ActiveSides activeSide = ActiveSides.None;
        private Timer backColorTimer = null;
        private KeyRepeater buttonRepeatTimer = null;
        private StandardColorsModes currentStandardColorsMode = StandardColorsModes.Standard;
        private CustomColorsModes currentCustomColorsMode = CustomColorsModes.ColorBox;
        private CustomColorsFormat currentCustomColorsFormat = CustomColorsFormat.RGB;
        private Color currentStandardColor = Color.Empty;
        private Color currentGreyscaleColor = Color.Empty;
        private Color currentColorRgb = Color.Black;
        private HslColor currentColorHsl = HslColor.FromColor(Color.Black);
        private bool lockUpdate = false;
        private bool loaded = false;
        private bool dirty = false;

        #endregion

        public MoreColorsDialog()
        {
            InitializeComponent();

            backColorTimer = new Timer();
            backColorTimer.Interval = 5;
            backColorTimer.Tick += new EventHandler(BackColorTimer_Tick);

            buttonRepeatTimer = new KeyRepeater();
            buttonRepeatTimer.Interval = 500;
            buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);
        }

        /// <summary>
        /// The dialog opened from another dialog, which it returns to.
        /// </summary>
        public MoreColorsDialog(Form parentDialog)
            : this()
        {
            this.parentDialog = parentDialog;
        }

        #region Colour

        /// <summary>
        /// The colour chosen: from the standard colours (or the greys) when the left side is
        /// active, the custom colour when the right side is.
        /// </summary>
        public Color SelectedColor
        {
            get
            {
                if (activeSide == ActiveSides.Right)
                    return currentColorRgb;
                Color color = currentStandardColorsMode == StandardColorsModes.Grayscale ? currentGreyscaleColor : currentStandardColor;
                return color.IsEmpty ? currentColorRgb : color;
            }
        }

        /// <summary>
        /// The chosen colour as Word keeps an RGB colour: red in the low byte, then green and
        /// blue.
        /// </summary>
        public int SelectedWordColor
        {
            get
            {
                Color color = SelectedColor;
                return color.R | (color.G << 8) | (color.B << 16);
            }
        }

        /// <summary>
        /// Shows color as the current colour and starts the custom colour from it.
        /// </summary>
        public void SetActiveColor(Color color)
        {
            if (color.IsEmpty)
                return;
            color = Color.FromArgb(255, color);
            currentColorPanelL.BackColor = color;
            currentColorPanelR.BackColor = color;
            lockUpdate = true;
            try
            {
                currentStandardColor = color;
                currentGreyscaleColor = color.R == color.G && color.G == color.B ? color : Color.Empty;
                UpdateRgbValues(color);
                newColorPanelL.BackColor = color;
                newColorPanelR.BackColor = color;
                UpdateCustomColorsFields(currentCustomColorsFormat);
            }
            finally
            {
                lockUpdate = false;
            }
        }

        /// <summary>
        /// Shows a Word colour (an RGB value, the automatic colour or a theme colour) as the
        /// current colour.
        /// </summary>
        public void SetActiveWordColor(int wordColor)
        {
            Color color = ColorSelector.ConvertColor(wordColor);
            if (color.IsEmpty && wordColor >= 0)
                color = Color.FromArgb(255, wordColor & 0xFF, (wordColor >> 8) & 0xFF, (wordColor >> 16) & 0xFF);
            SetActiveColor(color);
        }

        #endregion

        #region Sides

        /// <summary>
        /// Makes the standard colours (left) or the custom colour (right) the side that takes the
        /// keys. With animate the side panels fade in; a click at pt inside the side moves the
        /// focus there unless it is on a text box.
        /// </summary>
        private void ActivateSide(ActiveSides side, bool animate, Point pt)
        {
            Control sidePanel = side == ActiveSides.Left ? (Control)standardColorsSidePanel : side == ActiveSides.Right ? customColorsSidePanel : null;
            if (sidePanel == null)
            {
                activeSide = ActiveSides.None;
                ActiveControl = null;
                return;
            }

            if (activeSide != side)
            {
                activeSide = side;
                SetStandardColorsMode(currentStandardColorsMode);
                SetCustomColorsMode(currentCustomColorsMode);

                if (animate)
                {
                    activePanelColor = Color.FromArgb(25, activePanelColor);
                    inactivePanelColor = Color.FromArgb(25, inactivePanelColor);
                    backColorTimer.Start();
                }
                else
                {
                    standardColorsSidePanel.BackColor = side == ActiveSides.Left ? activePanelColor : inactivePanelColor;
                    customColorsSidePanel.BackColor = side == ActiveSides.Right ? activePanelColor : inactivePanelColor;
                }
                ActiveControl = sidePanel;
            }
            else if (pt != Point.Empty)
            {
                Control control = sidePanel.GetChildAtPoint(sidePanel.PointToClient(PointToScreen(pt)));
                if (!(control is TextBoxEx))
                    ActiveControl = sidePanel;
            }
        }

        /// <summary>
        /// A section key (Escape, F12) of the other side was pressed: its button is pressed while
        /// it belongs to the active side. False when the button is not on the active side, so the
        /// caller switches sides instead.
        /// </summary>
        private bool PressSectionButton(SharpButton button, Keys key)
        {
            if (button == null || !button.Enabled || !button.Visible)
                return false;
            bool onLeft = standardColorsSidePanel.Contains(button) || button.Parent == standardColorsSidePanel;
            bool onRight = customColorsSidePanel.Contains(button) || button.Parent == customColorsSidePanel;
            if ((activeSide == ActiveSides.Left && !onLeft) || (activeSide == ActiveSides.Right && !onRight))
                return false;
            button.PerformClick();
            return true;
        }

        #endregion

        /// <summary>
        /// Gives a command button the theme's colours, its font, and the look of its state.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            if (font != null)
                button.Font = font;
            if (theme != null)
            {
                button.ForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
                button.BorderColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
                button.ColorHoverFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
                button.ColorHoverFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
                button.ColorClickFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
                button.ColorClickFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
                button.ColorFillBlend.iColor[0] = theme.GetColorOf(enabled ? ThemePartNames.dialogControlBackgroundStartColor : ThemePartNames.dialogControlInactiveBackgroundStartColor);
                button.ColorFillBlend.iColor[1] = theme.GetColorOf(enabled ? ThemePartNames.dialogControlBackgroundEndColor : ThemePartNames.dialogControlInactiveBackgroundEndColor);
                button.Left3DBorderColor1 = theme.GetColorOf(enabled ? ThemePartNames.menuActiveLineStartColor : ThemePartNames.menuActiveLineInactiveStartColor);
                button.Left3DBorderColor2 = theme.GetColorOf(enabled ? ThemePartNames.menuActiveLineEndColor : ThemePartNames.menuActiveLineInactiveEndColor);
            }
            button.UseDisabledText = false;
            button.Enabled = enabled;
            button.UpdateDimBlends();
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;
            // The side labels sit on the active and on the inactive face in turn: the active face is the general
            // background and the labels take its text, which reads on the inactive face too (the dialog background is
            // light in Dark Gray, under dark dialog text).
            activePanelColor = theme.GetColorOf(ThemePartNames.backgroundColor);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            foreach (Control label in new Control[] { newColorLabelL, currentColorLabelL, colorModellabelR, newColorLabelR, currentColorLabelR, textBoxRedR, textBoxGreenR, textBoxBlueR })
                label.ForeColor = theme.GetColorOf(ThemePartNames.foregroundColor);
        }

        private void WordPrintDialog_Load(object sender, EventArgs e)
        {
            lockUpdate = true;
            try
            {
                SetStandardColorsMode(currentStandardColorsMode);
                SetCustomColorsMode(currentCustomColorsMode);
                UpdateCustomColorsFields(currentCustomColorsFormat);
            }
            finally
            {
                lockUpdate = false;
            }
            ActivateSide(ActiveSides.Left, false, Point.Empty);
        }

        /// <summary>
        /// Changes count as changes of the colour only from now on.
        /// </summary>
        private void WordPrintDialog_Shown(object sender, EventArgs e)
        {
            loaded = true;
        }
    }
}
