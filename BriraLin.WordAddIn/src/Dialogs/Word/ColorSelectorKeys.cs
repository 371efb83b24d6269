using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Common.GraphicLib.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// The keys of a colour selector, for the colour dialogs (ColorKeysDialog) and the colour popup
    /// (ColorDialog): F1 picks the automatic colour; F2 to F7 choose a theme row and F8 the standard
    /// row, and the next F1 to F8 picks that row's colour, which goes to the owner's handler.
    /// </summary>
    internal class ColorSelectorKeys
    {
        public delegate void ColorPicked_EventHandler(int wordColor, Color color);

        private readonly ColorSelector colorSelector;
        private readonly ColorPicked_EventHandler colorPicked;
        /// <summary>
        /// The selector row chosen by the first function key (1 to 7), or -1 before one is.
        /// </summary>
        private int activeColorRow = -1;

        public ColorSelectorKeys(ColorSelector colorSelector, ColorPicked_EventHandler colorPicked)
        {
            this.colorSelector = colorSelector;
            this.colorPicked = colorPicked;
        }

        /// <summary>
        /// Forgets a row chosen and not used.
        /// </summary>
        public void Reset()
        {
            activeColorRow = -1;
        }

        public bool ProcessColorKey(Keys keyData)
        {
            if (keyData < Keys.F1 || keyData > Keys.F8)
                return false;
            int key = keyData - Keys.F1;

            if (activeColorRow < 0)
            {
                if (key == 0)
                    PickColor(0, 0);
                else
                {
                    activeColorRow = key;
                    colorSelector.SelectSection(key, -1);
                }
            }
            else
                PickColor(activeColorRow, key);
            return true;
        }

        private void PickColor(int row, int index)
        {
            List<int>[] wordColors = new List<int>[] { ColorSelector.WordAutomaticColors, ColorSelector.WordThemeColors1, ColorSelector.WordThemeColors2,
                ColorSelector.WordThemeColors3, ColorSelector.WordThemeColors4, ColorSelector.WordThemeColors5, ColorSelector.WordThemeColors6, ColorSelector.WordStandardColors };
            List<Color>[] colors = new List<Color>[] { ColorSelector.AutomaticColorsBlack, ColorSelector.ThemeColors1, ColorSelector.ThemeColors2,
                ColorSelector.ThemeColors3, ColorSelector.ThemeColors4, ColorSelector.ThemeColors5, ColorSelector.ThemeColors6, ColorSelector.StandardColors };

            activeColorRow = -1;
            if (row < 0 || row >= wordColors.Length || index < 0 || index >= wordColors[row].Count || wordColors[row][index] == 0)
                return;
            colorSelector.SelectSection(row, index);
            colorPicked(wordColors[row][index], colors[row][index]);
        }
    }
}
