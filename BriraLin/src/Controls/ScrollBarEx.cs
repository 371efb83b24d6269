/*
 * Holds the colours used to paint the extended scroll bar: a static set of built-in defaults, and
 * a palette type that fills the same slots from a theme. FromTheme reads seven theme colours and
 * darkens or lightens them through HSLColor and HoverColors. It lays out thumb, inactive-thumb,
 * background and track arrays just like the defaults. MakeDefault copies a palette into the static
 * arrays in place, so any later reader of ScrollBarExDefaultColors sees the themed colours.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Drawing2D;

using BriraLin.Common;
using BriraLin.AppContainer;

namespace BriraLin.Controls {
    /// <summary>
    /// Shared, writable colour tables. MakeDefault overwrites these arrays element by element
    /// rather than replacing them, so references taken to them stay current.
    /// </summary>
    public static class ScrollBarExDefaultColors {
        /// <summary>
        /// Default colours for scroll bar thumbs
        /// </summary>
        public static Color[,] ThumbColors = new Color[3,8];
        /// <summary>
        /// The static constructor assigns none of these eight entries, so they stay default(Color)
        /// until a palette's MakeDefault copies values in.
        /// </summary>
        public static Color[] ThumbInactiveColors = new Color[8];
        /// <summary>
        /// Default colours for scroll bar backgrounds
        /// </summary>
        public static Color[] BackgroundColors = new Color[5];
        /// <summary>
        /// Default colours for the tracks of scroll bars
        /// </summary>
        public static Color[] TrackColors = new Color[2];

        /// <summary>
        /// Fills all 24 thumb entries as three rows of eight, all five background entries and both
        /// track entries with fixed RGB values. It runs once, before the first access to any of
        /// these fields.
        /// </summary>
        static ScrollBarExDefaultColors() {
            ThumbColors[0,0] = Color.FromArgb(96, 111, 148);
            ThumbColors[0,1] = Color.FromArgb(232, 233, 233);
            ThumbColors[0,2] = Color.FromArgb(230, 233, 241);
            ThumbColors[0,3] = Color.FromArgb(233, 237, 242);
            ThumbColors[0,4] = Color.FromArgb(209, 218, 228);
            ThumbColors[0,5] = Color.FromArgb(218, 227, 235);
            ThumbColors[0,6] = Color.FromArgb(190, 202, 219);
            ThumbColors[0,7] = Color.FromArgb(96, 11, 148);
            ThumbColors[1,0] = Color.FromArgb(60, 110, 176);
            ThumbColors[1,1] = Color.FromArgb(187, 204, 228);
            ThumbColors[1,2] = Color.FromArgb(205, 227, 254);
            ThumbColors[1,3] = Color.FromArgb(252, 253, 255);
            ThumbColors[1,4] = Color.FromArgb(170, 207, 247);
            ThumbColors[1,5] = Color.FromArgb(219, 232, 251);
            ThumbColors[1,6] = Color.FromArgb(190, 202, 219);
            ThumbColors[1,7] = Color.FromArgb(233, 233, 235);
            ThumbColors[2,0] = Color.FromArgb(23, 73, 138);
            ThumbColors[2,1] = Color.FromArgb(154, 184, 225);
            ThumbColors[2,2] = Color.FromArgb(166, 202, 250);
            ThumbColors[2,3] = Color.FromArgb(221, 235, 251);
            ThumbColors[2,4] = Color.FromArgb(110, 166, 240);
            ThumbColors[2,5] = Color.FromArgb(194, 218, 248);
            ThumbColors[2,6] = Color.FromArgb(190, 202, 219);
            ThumbColors[2,7] = Color.FromArgb(194, 211, 231);
		
            BackgroundColors[0] = Color.FromArgb(235, 237, 239);
            BackgroundColors[1] = Color.FromArgb(252, 252, 252);
            BackgroundColors[2] = Color.FromArgb(247, 247, 247);
            BackgroundColors[3] = Color.FromArgb(238, 238, 238);
            BackgroundColors[4] = Color.FromArgb(240, 240, 240);

        	TrackColors[0] = Color.FromArgb(204, 204, 204);
            TrackColors[1] = Color.FromArgb(220, 220, 220);
        }
    }
    public sealed class ScrollBarExPalette {
        /// <summary>
        /// Colours for the thumb
        /// </summary>
        public readonly Color[,] ThumbColors = new Color[3, 8];
        public readonly Color[] ThumbInactiveColors = new Color[8];
        public readonly Color[] BackgroundColors = new Color[5];
        public readonly Color[] TrackColors = new Color[2];
        /// <summary>
        /// Builds a palette only from the theme's dialog colours and reads nothing from
        /// ScrollBarExDefaultColors. The result leaves the defaults untouched until MakeDefault is
        /// called on it.
        /// </summary>
        public static ScrollBarExPalette FromTheme(ThemeInfo theme) {
            ScrollBarExPalette p = new ScrollBarExPalette();

            Color baseColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            Color hoverHighlightStartColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            Color hoverHighlightEndColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            Color hoverStartColor = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            Color hoverEndColor = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            Color inactiveStartColor = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            Color inactiveEndColor = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
            

            // Each shade comes from its own conversion of baseColor, so Dark(3), Dark(5) and
            // Dark(1) each apply to the theme colour itself rather than stacking.
            HSLColor cs0 = (HSLColor)baseColor;
            cs0.Dark(3);
            HSLColor cs1 = (HSLColor)baseColor;
            cs1.Dark(5);
            HSLColor cs3 = (HSLColor)baseColor;
            cs3.Dark(1);
            // Background slot 0 gets Dark(5) and slot 1 gets Dark(1). Slots 2 to 4 share Dark(3),
            // which both track slots also reuse.
            p.BackgroundColors[0] = cs1;
            p.BackgroundColors[1] = cs3;
            p.BackgroundColors[2] = cs0;
            p.BackgroundColors[3] = cs0;
            p.BackgroundColors[4] = cs0;

            p.TrackColors[0] = cs0;
            p.TrackColors[1] = cs0;
            
            // Thumb rows 1 and 2 start from the highlight colours after HoverColors.Lighten; row 0
            // uses the plain control background colours.
            Color thumbHoverColor = HoverColors.Lighten(hoverHighlightStartColor);
            Color thumbHoverAdornColor = HoverColors.Lighten(hoverHighlightEndColor);

            HSLColor th1 = (HSLColor)thumbHoverColor;
            th1.Dark(10);
            HSLColor th2 = (HSLColor)thumbHoverColor;
            th2.Dark(15);
            HSLColor th3 = (HSLColor)thumbHoverColor;
            th3.Dark(20);
            HSLColor th4 = (HSLColor)thumbHoverColor;
            th4.Dark(40);

            HSLColor th0a = (HSLColor)hoverStartColor;
            th0a.Dark(10);
            HSLColor th0b = (HSLColor)hoverStartColor;
            th0b.Dark(15);
            HSLColor th0c = (HSLColor)hoverStartColor;
            th0c.Dark(20);
            HSLColor th0d = (HSLColor)hoverStartColor;
            th0d.Dark(40);

            // Every thumb row, and the inactive array, follow one slot layout. Slot 0 is the start
            // colour darkened by 40, slots 1 and 7 the start colour, and slot 3 the end colour.
            // Slots 2 and 4 are darkened by 10, slot 6 by 15 and slot 5 by 20.
            p.ThumbColors[0, 0] = th0d;
            p.ThumbColors[0, 1] = hoverStartColor;
            p.ThumbColors[0, 2] = th0a;
            p.ThumbColors[0, 3] = hoverEndColor;
            p.ThumbColors[0, 4] = th0a;
            p.ThumbColors[0, 5] = th0c;
            p.ThumbColors[0, 6] = th0b;
            p.ThumbColors[0, 7] = hoverStartColor;

            // Rows 1 and 2 receive identical values, so a themed palette draws no difference
            // between them.
            p.ThumbColors[1, 0] = th4;
            p.ThumbColors[1, 1] = thumbHoverColor;
            p.ThumbColors[1, 2] = th1;
            p.ThumbColors[1, 3] = thumbHoverAdornColor;
            p.ThumbColors[1, 4] = th1;
            p.ThumbColors[1, 5] = th3;
            p.ThumbColors[1, 6] = th2;
            p.ThumbColors[1, 7] = thumbHoverColor;

            p.ThumbColors[2, 0] = th4;
            p.ThumbColors[2, 1] = thumbHoverColor;
            p.ThumbColors[2, 2] = th1;
            p.ThumbColors[2, 3] = thumbHoverAdornColor;
            p.ThumbColors[2, 4] = th1;
            p.ThumbColors[2, 5] = th3;
            p.ThumbColors[2, 6] = th2;
            p.ThumbColors[2, 7] = thumbHoverColor;

            // The inactive shades apply the same darkening amounts (10, 15, 20, 40) to the
            // inactive start colour. The inactive end colour fills slot 3 unchanged.
            HSLColor th5 = (HSLColor)inactiveStartColor;
            th5.Dark(10);
            HSLColor th6 = (HSLColor)inactiveStartColor;
            th6.Dark(15);
            HSLColor th7 = (HSLColor)inactiveStartColor;
            th7.Dark(20);
            HSLColor th8 = (HSLColor)inactiveStartColor;
            th8.Dark(40);

            p.ThumbInactiveColors[0] = th8;
            p.ThumbInactiveColors[1] = inactiveStartColor;
            p.ThumbInactiveColors[2] = th5;
            p.ThumbInactiveColors[3] = inactiveEndColor;
            p.ThumbInactiveColors[4] = th5;
            p.ThumbInactiveColors[5] = th7;
            p.ThumbInactiveColors[6] = th6;
            p.ThumbInactiveColors[7] = inactiveStartColor;

            return p;
        }
        /// <summary>
        /// Each source and target pair has equal dimensions (3 by 8, 8, 5 and 2), so passing the
        /// source Length fills every target element exactly.
        /// </summary>
        public void MakeDefault() {
            // Array.Copy walks two-dimensional arrays in row-major order, so the 24 elements map
            // one to one. For example, [1,0] is flat index 8 in both.
            Array.Copy(ThumbColors, ScrollBarExDefaultColors.ThumbColors, ThumbColors.Length);
            Array.Copy(ThumbInactiveColors, ScrollBarExDefaultColors.ThumbInactiveColors, ThumbInactiveColors.Length);
            Array.Copy(BackgroundColors, ScrollBarExDefaultColors.BackgroundColors, BackgroundColors.Length);
            Array.Copy(TrackColors, ScrollBarExDefaultColors.TrackColors, TrackColors.Length);
        }
    }
}
