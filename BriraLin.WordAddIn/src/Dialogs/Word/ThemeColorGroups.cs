/*
 * Fixed static data that lays out which theme parts the theme colour editor shows, in which groups
 * and in what order, each part paired with the label drawn for it. ThemeColorList draws one Group
 * at a time: it reads an Entry's Part to look up that part's colour and its Label to caption the
 * row. An Entry whose Base is not None ties an edit of that colour to ThemeGenerator.Generate, and
 * in All only the two entries of the first group carry one. A part can sit in more than one group:
 * Toolbar and Accent each appear once as a base colour and once among the colours they style, as
 * "Toolbar background" and "Button, top".
 */
using BriraLin.AppContainer;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// The colours of a theme, in the groups the theme creator lists them in, top to bottom.
    /// </summary>
    internal static class ThemeColorGroups
    {
        /// <summary>
        /// One row of the editor, pairing a theme part with its label and base-colour role; every
        /// field is readonly, so all three are fixed when the entry is built.
        /// </summary>
        internal sealed class Entry
        {
            /// <summary>Which element of the theme this colour is.</summary>
            public readonly ThemePartNames Part;
            /// <summary>
            /// Caption drawn beside the swatch; ThemeColorList ends it with an ellipsis when the
            /// row is too narrow, so long labels stay on one line.
            /// </summary>
            public readonly string Label;
            /// <summary>Whether changing this colour recolours the whole theme from it (only the two base
            /// colours in the first group), and which ThemeGenerator rule set to use when it does.</summary>
            public readonly ThemeGenerator.BaseColor Base;

            /// <summary>
            /// baseColor defaults to None, so only entries given a third argument count as base
            /// colours; every entry outside the first group in All is built with two arguments.
            /// </summary>
            public Entry(ThemePartNames part, string label, ThemeGenerator.BaseColor baseColor = ThemeGenerator.BaseColor.None)
            {
                Part = part;
                Label = label;
                Base = baseColor;
            }
        }

        /// <summary>
        /// A titled page of entries; the order of Colors is the top-to-bottom order ThemeColorList
        /// draws rows in and the order its selected row index counts in.
        /// </summary>
        internal sealed class Group
        {
            public readonly string Name;
            /// <summary>
            /// One-line help for the group; groups built with the two-argument constructor get the
            /// generic key-and-mouse hint.
            /// </summary>
            public readonly string Hint;
            /// <summary>
            /// Stored as passed, so an entry's position here is its row number in the list;
            /// reordering the entries changes which part a given row index selects.
            /// </summary>
            public readonly Entry[] Colors;

            /// <summary>
            /// Chains to the three-argument constructor with a generic hint; in All every group
            /// except "Base colors" is built this way, so they all share that hint.
            /// </summary>
            public Group(string name, params Entry[] colors)
                : this(name, "arrows choose, F12 or a double-click changes", colors) { }

            /// <summary>
            /// The entries passed after the strings become Colors in the same order; an empty list
            /// is accepted and yields a group with no rows.
            /// </summary>
            public Group(string name, string hint, params Entry[] colors)
            {
                Name = name;
                Hint = hint;
                Colors = colors;
            }
        }

        /// <summary>
        /// The groups in the order they are offered, with 2, 9, 8, 12, 10, 9, 6 and 12 entries.
        /// MaxColorsInGroup scans this array, so a new or longer group changes what it returns.
        /// </summary>
        public static readonly Group[] All = new[]
        {
            new Group("Base colors", "changing one recolors the theme from it",
                new Entry(ThemePartNames.Toolbar, "Toolbar color", ThemeGenerator.BaseColor.Toolbar),
                new Entry(ThemePartNames.Accent, "Accent color (buttons, captions)", ThemeGenerator.BaseColor.Accent)),

            new Group("Menu bar",
                new Entry(ThemePartNames.MenuGradBegin, "Background, top"),
                new Entry(ThemePartNames.MenuGradEnd, "Background, bottom"),
                new Entry(ThemePartNames.MenuDropGradBegin, "Open menu, top"),
                new Entry(ThemePartNames.MenuDropGradEnd, "Open menu, bottom"),
                new Entry(ThemePartNames.MenuSelectedGradBegin, "Selected item, top"),
                new Entry(ThemePartNames.MenuSelectedGradEnd, "Selected item, bottom"),
                new Entry(ThemePartNames.MenuBarText, "Text"),
                new Entry(ThemePartNames.MenuBorder, "Item border"),
                new Entry(ThemePartNames.MenuBarBorder, "Border")),

            new Group("Separators and 3D lines",
                new Entry(ThemePartNames.OuterSeparatorDarkLine, "Separator, dark line"),
                new Entry(ThemePartNames.OuterSeparatorLightLine, "Separator, light line"),
                new Entry(ThemePartNames.OuterSeparatorInactiveDarkLine, "Inactive separator, dark line"),
                new Entry(ThemePartNames.OuterSeparatorInactiveLightLine, "Inactive separator, light line"),
                new Entry(ThemePartNames.OuterEdgeOuterLine, "3D edge, outer line"),
                new Entry(ThemePartNames.OuterEdgeInnerLine, "3D edge, inner line"),
                new Entry(ThemePartNames.OuterEdgeOuterInactiveLine, "Inactive 3D edge, outer line"),
                new Entry(ThemePartNames.OuterEdgeInnerInactiveLine, "Inactive 3D edge, inner line")),

            new Group("Toolbar and drop-down menus",
                new Entry(ThemePartNames.Toolbar, "Toolbar background"),
                new Entry(ThemePartNames.ToolbarText, "Toolbar text"),
                new Entry(ThemePartNames.ToolbarShadow, "Shadow"),
                new Entry(ThemePartNames.FindBox, "Find box background"),
                new Entry(ThemePartNames.FindBoxText, "Find box text"),
                new Entry(ThemePartNames.MenuBackgroundGradBegin, "Menu background, top"),
                new Entry(ThemePartNames.MenuBackgroundGradEnd, "Menu background, bottom"),
                new Entry(ThemePartNames.MenuActiveBackgroundGradBegin, "Menu active background, top"),
                new Entry(ThemePartNames.MenuActiveBackgroundGradEnd, "Menu active background, bottom"),
                new Entry(ThemePartNames.MenuBackgroundBorder, "Menu border"),
                new Entry(ThemePartNames.MenuSeparatorColor, "Menu separator, dark line"),
                new Entry(ThemePartNames.LightColorToken, "Menu separator, light line")),

            new Group("Dialog window",
                new Entry(ThemePartNames.WindowBackroundGradBegin, "Background"),
                new Entry(ThemePartNames.WindowBackroundTextColor, "Text"),
                new Entry(ThemePartNames.CaptionBorder, "Border"),
                new Entry(ThemePartNames.WindowTitleGradBegin, "Caption, top"),
                new Entry(ThemePartNames.WindowTitleGradEnd, "Caption, bottom"),
                new Entry(ThemePartNames.WindowTitleTextColor, "Caption text"),
                new Entry(ThemePartNames.CaptionInnerBorder, "Caption border, inner"),
                new Entry(ThemePartNames.CaptionOuterBorder, "Caption border, outer"),
                new Entry(ThemePartNames.ActiveSection, "Active section"),
                new Entry(ThemePartNames.InactiveSection, "Inactive section")),

            new Group("Dialog buttons",
                new Entry(ThemePartNames.Accent, "Button, top"),
                new Entry(ThemePartNames.AccentBottom, "Button, bottom"),
                new Entry(ThemePartNames.ButtonText, "Button text"),
                new Entry(ThemePartNames.AccentGradBegin, "Highlighted button, top"),
                new Entry(ThemePartNames.AccentGradEnd, "Highlighted button, bottom"),
                new Entry(ThemePartNames.DefaultButtonText, "Highlighted button text"),
                new Entry(ThemePartNames.AccentGradInactiveBegin, "Inactive button, top"),
                new Entry(ThemePartNames.AccentGradInactiveEnd, "Inactive button, bottom"),
                new Entry(ThemePartNames.InactiveText, "Inactive button text")),

            new Group("Button borders",
                new Entry(ThemePartNames.InnerBorder, "Border, inner"),
                new Entry(ThemePartNames.OuterBorder, "Border, outer"),
                new Entry(ThemePartNames.InactiveInnerBorder, "Inactive border, inner"),
                new Entry(ThemePartNames.InactiveOuterBorder, "Inactive border, outer"),
                new Entry(ThemePartNames.Highlight, "Dashed control, top"),
                new Entry(ThemePartNames.DarkColorToken, "Dashed control, bottom")),

            new Group("Popup lists",
                new Entry(ThemePartNames.BoxBackground, "Window background"),
                new Entry(ThemePartNames.BoxText, "Window text"),
                new Entry(ThemePartNames.BoxBorder, "Window border"),
                new Entry(ThemePartNames.ComBoBoxItem, "Item background"),
                new Entry(ThemePartNames.ComBoBoxItemText, "Item text"),
                new Entry(ThemePartNames.ComBoBoxItemInactive, "Inactive item background"),
                new Entry(ThemePartNames.ComBoxSelected, "Selected item background"),
                new Entry(ThemePartNames.ComBoBoxItemSelected, "Selected item text"),
                new Entry(ThemePartNames.ComBoBoxInnerBorder, "Item border, inner"),
                new Entry(ThemePartNames.ComBoBoxOuterBorder, "Item border, outer"),
                new Entry(ThemePartNames.ComBoBoxInnerBorderInactive, "Inactive item border, inner"),
                new Entry(ThemePartNames.ComBoBoxOuterBorderInactive, "Inactive item border, outer"))
        };

        /// <summary>The number of colours in the longest group.</summary>
        public static int MaxColorsInGroup
        {
            // Recomputed by a linear scan on every read rather than cached; with All as shown it
            // returns 12, reached by both the toolbar group and the popup-list group.
            get
            {
                // Starting at 0 means an empty All, or one made only of empty groups, yields 0
                // rather than failing.
                int max = 0;
                foreach (var group in All)
                    if (group.Colors.Length > max) max = group.Colors.Length;
                // Only a strictly longer group replaces max, so ties leave it unchanged, which
                // makes no difference to the count returned.
                return max;
            }
        }
    }
}
