/*
 * Shows eight rows of color swatches (one automatic row, six theme rows and one standard row) and
 * turns a pick into two events: a Word-style integer color and a System.Drawing.Color. Row index
 * k, from 0 to 7, pairs the ColorSection F(k+1)Section with the k-th pair of parallel static
 * lists, where position i of a Color list matches position i of its integer list. Callers must
 * call Init to fill and wire the rows, then ApplyTheme before anything that restyles buttons,
 * because those steps read the stored theme. SelectColor and SelectSection route through
 * SelectColorSet, which enables one row of F-key buttons and highlights sections. The F-key
 * buttons then pick colors by their Tag index within the active row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Controls;
using ButtonBase = BriraLin.Controls.ButtonBase;
using BriraLin.AppContainer;

namespace BriraLin.Common.GraphicLib.Controls
{
    public partial class ColorSelector : UserControl
    {
        /// <summary>
        /// Automatic row for the black variant. Only slot 0 holds a color; slots 1 to 7 are
        /// Color.Empty, and WordColorSection_OnColorSelected raises no OnColorSelected for those.
        /// ConvertColor returns slot 0 for the automatic integer value.
        /// </summary>
        public static List<Color> AutomaticColorsBlack = new List<Color>(new Color[] {
            Color.FromArgb(255, 000, 000, 000), 
            Color.Empty,
            Color.Empty,
            Color.Empty,
            Color.Empty,
            Color.Empty,
            Color.Empty,
            Color.Empty
        });
        /// <summary>
        /// White variant of the automatic row, used for row 0 when Init gets useColorFormat true.
        /// SelectColor(Color, int) compares against slot 0 with Color equality, so a named constant
        /// such as Color.White does not match this FromArgb value.
        /// </summary>
        public static List<Color> AutomaticColorsWhite = new List<Color>(new Color[] {
            Color.FromArgb(255, 255, 255, 255), 
            Color.Empty,
            Color.Empty,
            Color.Empty,
            Color.Empty,
            Color.Empty,
            Color.Empty,
            Color.Empty
        });
        /// <summary>
        /// Integer counterparts of the automatic row, position for position. Because slots 1 to 7
        /// are zero, WordColorSection_OnColorSelected skips OnWordColorSelected for them. Slot 0 is
        /// the value that SelectColor(int) and ConvertColor treat as the automatic color.
        /// </summary>
        public static List<int> WordAutomaticColors = new List<int>(new int[] {
            -16777216,
            0,
            0,
            0,
            0,
            0,
            0,
            0
        });

        /// <summary>
        /// First theme row, shown in F2Section (row index 1). Each list has eight entries, one per
        /// F-key button, and the same index in WordThemeColors1 gives the integer form.
        /// </summary>
        public static List<Color> ThemeColors1 = new List<Color>(new Color[] {
            Color.FromArgb(255, 231, 230, 230), 
            Color.FromArgb(255, 068, 084, 106),
            Color.FromArgb(255, 068, 114, 196),
            Color.FromArgb(255, 237, 125, 049),
            Color.FromArgb(255, 165, 165, 165),
            Color.FromArgb(255, 255, 192, 000),
            Color.FromArgb(255, 091, 155, 213),
            Color.FromArgb(255, 112, 173, 071)
        });
        /// <summary>
        /// Integer forms of ThemeColors1 in the same order. SelectColor(int) and ConvertColor
        /// search these lists with IndexOf, row by row, so the first list holding a value wins.
        /// </summary>
        public static List<int> WordThemeColors1 = new List<int>(new int[] {
            -570359809,
            -553582593,
            -738131969,
            -721354753,
            -704577537,
            -687800321,
            -671023105,
            -654245889
        });

        /// <summary>
        /// Second theme row, shown in F3Section (row index 2), paired by position with
        /// WordThemeColors2.
        /// </summary>
        public static List<Color> ThemeColors2 = new List<Color>(new Color[] {
            Color.FromArgb(255, 207, 205, 205), 
            Color.FromArgb(255, 213, 220, 228),
            Color.FromArgb(255, 217, 226, 243),
            Color.FromArgb(255, 251, 228, 213),
            Color.FromArgb(255, 237, 237, 237),
            Color.FromArgb(255, 255, 242, 204),
            Color.FromArgb(255, 222, 234, 246),
            Color.FromArgb(255, 226, 239, 217)
        });
        /// <summary>
        /// Integer forms of ThemeColors2, searched second in the theme loops of SelectColor(int)
        /// and ConvertColor.
        /// </summary>
        public static List<int> WordThemeColors2 = new List<int>(new int[] {
            -570366209,
            -553582797,
            -738132173,
            -721354957,
            -704577741,
            -687800525,
            -671023309,
            -654246093
        });

        /// <summary>
        /// Third theme row, shown in F4Section (row index 3), paired by position with
        /// WordThemeColors3.
        /// </summary>
        public static List<Color> ThemeColors3 = new List<Color>(new Color[] {
            Color.FromArgb(255, 174, 170, 170), 
            Color.FromArgb(255, 172, 185, 202),
            Color.FromArgb(255, 180, 198, 231),
            Color.FromArgb(255, 247, 202, 172),
            Color.FromArgb(255, 219, 219, 219),
            Color.FromArgb(255, 255, 229, 153),
            Color.FromArgb(255, 189, 214, 238),
            Color.FromArgb(255, 197, 224, 179)
        });
        /// <summary>
        /// Integer forms of ThemeColors3. For example, SelectColor(-738132122) misses the standard
        /// list and finds the value here at index 2 on the loop pass i = 2, so the active row
        /// becomes 3 and the active color 2.
        /// </summary>
        public static List<int> WordThemeColors3 = new List<int>(new int[] {
            -570376193,
            -553582746,
            -738132122,
            -721354906,
            -704577690,
            -687800474,
            -671023258,
            -654246042
        });

        /// <summary>
        /// Fourth theme row, shown in F5Section (row index 4), paired with WordThemeColors4.
        /// </summary>
        public static List<Color> ThemeColors4 = new List<Color>(new Color[] {
            Color.FromArgb(255, 116, 112, 112), 
            Color.FromArgb(255, 132, 150, 176),
            Color.FromArgb(255, 142, 170, 219),
            Color.FromArgb(255, 244, 176, 131),
            Color.FromArgb(255, 201, 201, 201),
            Color.FromArgb(255, 255, 217, 102),
            Color.FromArgb(255, 156, 194, 229),
            Color.FromArgb(255, 168, 208, 141)
        });
        /// <summary>
        /// Integer forms of ThemeColors4, searched fourth among the theme lists.
        /// </summary>
        public static List<int> WordThemeColors4 = new List<int>(new int[] {
            -570392321,
            -553582695,
            -738132071,
            -721354855,
            -704577639,
            -687800423,
            -671023207,
            -654245991
        });

        /// <summary>
        /// Fifth theme row, shown in F6Section (row index 5), paired with WordThemeColors5.
        /// </summary>
        public static List<Color> ThemeColors5 = new List<Color>(new Color[] {
            Color.FromArgb(255, 057, 055, 055), 
            Color.FromArgb(255, 050, 062, 079),
            Color.FromArgb(255, 047, 084, 150),
            Color.FromArgb(255, 196, 089, 017),
            Color.FromArgb(255, 123, 123, 123),
            Color.FromArgb(255, 191, 143, 000),
            Color.FromArgb(255, 046, 116, 181),
            Color.FromArgb(255, 083, 129, 053)
        });
        /// <summary>
        /// Integer forms of ThemeColors5, searched fifth among the theme lists.
        /// </summary>
        public static List<int> WordThemeColors5 = new List<int>(new int[] {
            -570408705,
            -553598977,
            -738148353,
            -721371137,
            -704593921,
            -687816705,
            -671039489,
            -654262273
        });

        /// <summary>
        /// Sixth theme row, shown in F7Section (row index 6), paired with WordThemeColors6.
        /// </summary>
        public static List<Color> ThemeColors6 = new List<Color>(new Color[] {
            Color.FromArgb(255, 022, 022, 022), 
            Color.FromArgb(255, 033, 041, 052),
            Color.FromArgb(255, 031, 055, 099),
            Color.FromArgb(255, 130, 059, 011),
            Color.FromArgb(255, 082, 082, 082),
            Color.FromArgb(255, 127, 095, 000),
            Color.FromArgb(255, 031, 077, 120),
            Color.FromArgb(255, 055, 086, 035)
        });
        /// <summary>
        /// Integer forms of ThemeColors6. This is the last theme list searched, and a value missing
        /// here and from every other list is not selectable.
        /// </summary>
        public static List<int> WordThemeColors6 = new List<int>(new int[] {
            -570418433,
            -553615105,
            -738164481,
            -721387265,
            -704610049,
            -687832833,
            -671055617,
            -654278401
        });

        /// <summary>
        /// Standard row, shown in F8Section (row index 7). SelectColor(Color, int) searches it for
        /// any colorType; when colorType is above 1, it is searched only after all six theme rows
        /// miss.
        /// </summary>
        public static List<Color> StandardColors = new List<Color>(new Color[] {
            Color.FromArgb(255, 255, 192, 000), 
            Color.FromArgb(255, 255, 255, 000),
            Color.FromArgb(255, 146, 208, 080),
            Color.FromArgb(255, 000, 176, 080),
            Color.FromArgb(255, 000, 176, 240),
            Color.FromArgb(255, 000, 112, 192),
            Color.FromArgb(255, 000, 032, 096),
            Color.FromArgb(255, 112, 048, 160)
        });
        /// <summary>
        /// Integer forms of StandardColors. ConvertColor and SelectColor(int) search this list
        /// before any theme list.
        /// </summary>
        public static List<int> WordStandardColors = new List<int>(new int[] {
            49407,
            65535,
            5296274,
            5287936,
            15773696,
            12611584,
            6299648,
            10498160
        });

        ///////////////////////////////////////////////////////////
        
        private ThemeInfo theme = null;

        /// <summary>
        /// Colors read once in ApplyTheme so that InitializeButton can restyle the sixteen F-key
        /// buttons without querying the theme again. This group holds the normal-state fill
        /// gradient, text and border colors.
        /// </summary>
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;
        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;
        /// <summary>
        /// Hover and click fill gradient that InitializeButton gives every button, enabled or not.
        /// </summary>
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;

        /// <summary>
        /// Left 3D border colors. InitializeButton uses the first pair for enabled buttons and the
        /// inactive pair for disabled ones.
        /// </summary>
        private Color line3DStartColor;
        private Color line3DEndColor;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;

        /// <summary>
        /// Inactive-state colors. InitializeButton applies the fill pair when a button is disabled.
        /// </summary>
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color controlInactiveForeColor;

        ///////////////////////////////////////////////////////////

        private enum ColorSets
        {
            Automatic = 0,
            /// <summary>
            /// Its value 1 is the lowest row that SelectColor accepts as a match. Rows themselves
            /// run from 0 to 7, so the standard row is index 7 and not this enum's Standard value.
            /// </summary>
            Theme = 1,
            Standard = 2
        }

        private ColorSets activeColorSet = ColorSets.Automatic;
        /// <summary>
        /// Row currently selected: 0 to 7, or -1 after ResetSelection. The F-key button handlers
        /// act only while it is above 0, so both the automatic row and no selection turn them off.
        /// </summary>
        private int activeColorSetIndex = -1;
        /// <summary>
        /// Color within the active row. The value -1 means a row was picked by its F-key without a
        /// color, which SelectColorSet treats as a request to enable that row's buttons.
        /// </summary>
        private int activeColorIndex = -1;
        /// <summary>
        /// Stored only when SelectColor(int) finds a match; a miss keeps the previous value.
        /// </summary>
        private int lastSelectedWordColor = 0;
        /// <summary>
        /// Set by SelectColor(Color, int) together with lastSelectedColorType, and only on a match.
        /// </summary>
        private Color lastSelectedColor = Color.Empty;
        private int lastSelectedColorType = 0;

        /// <summary>
        /// Chosen in Init. It picks the white or black automatic list for row 0, both when the row
        /// is filled and when a pick in row 0 is turned into a Color.
        /// </summary>
        private bool useColorFormat = false;

        /// <summary>
        /// Raised with the integer form of a pick; entries equal to 0 are never raised.
        /// </summary>
        public event WordColorSelected_EventHandler OnWordColorSelected;
        public delegate void WordColorSelected_EventHandler(int color);

        /// <summary>
        /// Raised with the Color form of a pick; Color.Empty entries are never raised.
        /// </summary>
        public event ColorSelected_EventHandler OnColorSelected;
        public delegate void ColorSelected_EventHandler(Color color);

        /// <summary>
        /// Raised when a row's F-key selector is clicked, with a row index from 1 to 7. Row 0 never
        /// raises it.
        /// </summary>
        public event FKeyColorSelectorClick_EventHandler OnFKeyColorSelectorClick;
        public delegate void FKeyColorSelectorClick_EventHandler(int sectionIndex);

        /// <summary>
        /// Raised for mouse clicks on the control itself, on any of the eight rows or on either
        /// header label, as wired in InitializeComponent.
        /// </summary>
        public event EventHandler OnColorSelectorMouseClick;

        /// <summary>
        /// Last integer color accepted by SelectColor(int); it starts at 0.
        /// </summary>
        public int LastSelectedWordColor
        {
            get { return lastSelectedWordColor; }
        }

        /// <summary>
        /// Last Color accepted by SelectColor(Color, int); it is Color.Empty until then.
        /// </summary>
        public Color LastSelectedColor
        {
            get { return lastSelectedColor; }
        }

        /// <summary>
        /// The colorType passed with the last accepted SelectColor(Color, int) call. A value above
        /// 1 lets theme rows match.
        /// </summary>
        public int LastSelectedColorType
        {
            get { return lastSelectedColorType; }
        }

        /// <summary>
        /// Builds the child controls only. The rows stay empty until Init and unstyled until
        /// ApplyTheme.
        /// </summary>
        public ColorSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills each row with its color list and subscribes this control to the row events. Each
        /// call adds another subscription, so calling it twice raises every pick twice; call it
        /// once, before SelectColor or any click.
        /// </summary>
        public void Init(bool useColorFormat = false)
        {
            this.useColorFormat = useColorFormat;

            // Only row 0 differs between the two formats: it gets the white or the black automatic
            // list.
            if(useColorFormat)
            {
                F1Section.Init(AutomaticColorsWhite, "F1");
                F1Section.OnColorSelected += new ColorSection.ColorSelected_EventHandler(WordColorSection_OnColorSelected);
                F1Section.OnColorSelectorClicked += ColorSection_OnColorSelectorClicked;
            }
            else
            {
                F1Section.Init(AutomaticColorsBlack, "F1");
                F1Section.OnColorSelected += new ColorSection.ColorSelected_EventHandler(WordColorSection_OnColorSelected);
                F1Section.OnColorSelectorClicked += ColorSection_OnColorSelectorClicked;
            }

            // Rows 1 to 6 get the theme lists in order and row 7 gets the standard list. The
            // position of each row here must match the index switch in
            // WordColorSection_OnColorSelected.
            F2Section.Init(ThemeColors1, "F2");
            F2Section.OnColorSelected += new ColorSection.ColorSelected_EventHandler(WordColorSection_OnColorSelected);
            F2Section.OnColorSelectorClicked += ColorSection_OnColorSelectorClicked;

            F3Section.Init(ThemeColors2, "F3");
            F3Section.OnColorSelected += new ColorSection.ColorSelected_EventHandler(WordColorSection_OnColorSelected);
            F3Section.OnColorSelectorClicked += ColorSection_OnColorSelectorClicked;

            F4Section.Init(ThemeColors3, "F4");
            F4Section.OnColorSelected += new ColorSection.ColorSelected_EventHandler(WordColorSection_OnColorSelected);
            F4Section.OnColorSelectorClicked += ColorSection_OnColorSelectorClicked;

            F5Section.Init(ThemeColors4, "F5");
            F5Section.OnColorSelected += new ColorSection.ColorSelected_EventHandler(WordColorSection_OnColorSelected);
            F5Section.OnColorSelectorClicked += ColorSection_OnColorSelectorClicked;

            F6Section.Init(ThemeColors5, "F6");
            F6Section.OnColorSelected += new ColorSection.ColorSelected_EventHandler(WordColorSection_OnColorSelected);
            F6Section.OnColorSelectorClicked += ColorSection_OnColorSelectorClicked;

            F7Section.Init(ThemeColors6, "F7");
            F7Section.OnColorSelected += new ColorSection.ColorSelected_EventHandler(WordColorSection_OnColorSelected);
            F7Section.OnColorSelectorClicked += ColorSection_OnColorSelectorClicked;

            F8Section.Init(StandardColors, "F8");
            F8Section.OnColorSelected += new ColorSection.ColorSelected_EventHandler(WordColorSection_OnColorSelected);
            F8Section.OnColorSelectorClicked += ColorSection_OnColorSelectorClicked;
        }

        /// <summary>
        /// Stores the theme, caches its colors and styles the headers and rows. It then leaves both
        /// F-key button rows disabled and every row enabled with nothing highlighted.
        /// </summary>
        public void ApplyTheme(ThemeInfo theme)
        {
            // Must be stored before the button calls below, because SetStandardButtonsState and
            // SetThemeButtonsState build fonts from theme.Font; ResetSelection reads it too.
            this.theme = theme;

            // Each theme part read here fills a cached field that InitializeButton uses whenever a
            // button is restyled.
            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);

            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);

            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);

            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.dialogControlInactiveForegroundColor);

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);

            // Headers use the theme font two points larger and bold; for example, a 9 pt theme
            // font gives 11 pt bold headers.
            themeColorsHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            standardColorsHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);

            // Each row styles itself from the same theme.
            F1Section.ApplyTheme(theme);
            F2Section.ApplyTheme(theme);
            F3Section.ApplyTheme(theme);
            F4Section.ApplyTheme(theme);
            F5Section.ApplyTheme(theme);
            F6Section.ApplyTheme(theme);
            F7Section.ApplyTheme(theme);
            F8Section.ApplyTheme(theme);

            // Both button rows are disabled because no row is selected yet; SelectColorSet enables
            // one row of buttons later. These calls read the colors cached above, so they must
            // come after them.
            SetStandardButtonsState(false);
            SetThemeButtonsState(false);

            // Every row starts with true, false and -1: enabled, not reset, with no color
            // highlighted.
            F1Section.SetSectionState(true, false, -1);
            F2Section.SetSectionState(true, false, -1);
            F3Section.SetSectionState(true, false, -1);
            F4Section.SetSectionState(true, false, -1);
            F5Section.SetSectionState(true, false, -1);
            F6Section.SetSectionState(true, false, -1);
            F7Section.SetSectionState(true, false, -1);
            F8Section.SetSectionState(true, false, -1);
        }

        /// <summary>
        /// Moves the selection to the swatch whose integer form equals wordColor and stores that
        /// value. An input of 0 only sets the indices to 0. Lookup order is automatic, then
        /// standard, then theme rows 1 to 6.
        /// </summary>
        public void SelectColor(int wordColor)
        {
            // Defaults to row 0, color 0. A wordColor that matches no list keeps these values but
            // skips both SelectColorSet and the stored color.
            activeColorSetIndex = 0;
            activeColorIndex = 0;

            if (wordColor != 0)
            {
                // The automatic value selects row 0, color 0 directly. The later check then fails
                // because row 0 is below ColorSets.Theme, so SelectColorSet runs only once.
                if (wordColor == WordAutomaticColors[0])
                {
                    // Automatic font color is already the black automatic color

                    SelectColorSet(activeColorSetIndex, activeColorIndex);
                    lastSelectedWordColor = wordColor;
                }
                else
                {
                    // Try to match the font color with a selectable color

                    int colorIndex = WordStandardColors.IndexOf(wordColor);

                    // A standard match takes row 7, and index i maps to
                    // F(i+1)StandardColorsButton.
                    if (colorIndex >= 0)
                    {
                        activeColorSetIndex = 7;
                        activeColorIndex = colorIndex;
                    }
                    else
                    {
                        // Lists in row order 1 to 6, so a hit at array position i means row i + 1,
                        // because row 0 is the automatic row.
                        List<int>[] themeWordColorSets = new List<int>[]
                        {
                            WordThemeColors1, WordThemeColors2, WordThemeColors3, WordThemeColors4, WordThemeColors5, WordThemeColors6
                        };

                        for (int i = 0; i < themeWordColorSets.Length; i++)
                        {
                            colorIndex = themeWordColorSets[i].IndexOf(wordColor);

                            if (colorIndex >= 0)
                            {
                                activeColorSetIndex = i + 1;
                                activeColorIndex = colorIndex;
                                break;
                            }
                        }
                    }
                }

                // Accepts only rows 1 to 7. For example, a value found at index 2 of
                // WordThemeColors3 gives row 3, color 2, and SelectColorSet(3, 2) then highlights
                // F3ThemeColorsButton if F4Section is enabled.
                if (activeColorSetIndex >= (int)ColorSets.Theme && activeColorIndex >= 0)
                {
                    SelectColorSet(activeColorSetIndex, activeColorIndex);
                    lastSelectedWordColor = wordColor;
                }
            }
        }

        /// <summary>
        /// Color counterpart of SelectColor(int). Matching uses Color equality, so the color must
        /// be built with FromArgb like the lists, not taken from a named constant.
        /// </summary>
        public void SelectColor(Color color, int colorType)
        {
            activeColorSetIndex = 0;
            activeColorIndex = 0;

            // Row 0 is matched only against the white automatic color, whichever format Init
            // chose.
            if(color.Equals(AutomaticColorsWhite[0]))
            {
                SelectColorSet(activeColorSetIndex, activeColorIndex);
                lastSelectedColor = color;
                lastSelectedColorType = colorType;
            }
            else
            {
                int colorIndex = -1;

                // With colorType above 1, the six theme rows are searched first and the standard
                // row only if all of them miss; with 0 or 1, only the standard row can match. For
                // example, FromArgb(255, 255, 192, 0) sits in ThemeColors1 at index 5 and in
                // StandardColors at index 0, so colorType 2 selects row 1, color 5, while
                // colorType 1 selects row 7, color 0.
                if (colorType > 1)
                {
                    List<Color>[] themeColorSets = new List<Color>[]
                    {
                        ThemeColors1, ThemeColors2, ThemeColors3, ThemeColors4, ThemeColors5, ThemeColors6
                    };

                    bool foundColorInTheme = false;

                    for (int i = 0; i < themeColorSets.Length; i++)
                    {
                        colorIndex = themeColorSets[i].IndexOf(color);

                        if (colorIndex >= 0)
                        {
                            foundColorInTheme = true;
                            activeColorSetIndex = i + 1;
                            activeColorIndex = colorIndex;
                            break;
                        }
                    }

                    // The standard row is searched only if no theme list held the color.
                    if (foundColorInTheme == false)
                    {
                        colorIndex = StandardColors.IndexOf(color);

                        if (colorIndex >= 0)
                        {
                            activeColorSetIndex = 7;
                            activeColorIndex = colorIndex;
                        }
                    }
                }
                else
                {
                    colorIndex = StandardColors.IndexOf(color);

                    if (colorIndex >= 0)
                    {
                        activeColorSetIndex = 7;
                        activeColorIndex = colorIndex;
                    }
                }
            }

            // Same acceptance rule as the integer overload. A miss stores nothing and leaves the
            // current selection display unchanged.
            if (activeColorSetIndex >= (int)ColorSets.Theme && activeColorIndex >= 0)
            {
                SelectColorSet(activeColorSetIndex, activeColorIndex);
                lastSelectedColor = color;
                lastSelectedColorType = colorType;
            }
        }

        /// <summary>
        /// Translates an integer color to its Color without touching any instance state. Both 0 and
        /// unknown values give Color.Empty. The automatic value always maps to black, whatever
        /// format an instance uses.
        /// </summary>
        public static Color ConvertColor(int wordColor)
        {
            if (wordColor != 0)
            {
                if (wordColor == WordAutomaticColors[0])
                {
                    return AutomaticColorsBlack[0];
                }
                else
                {
                    // Standard values are checked before the theme lists.
                    int colorIndex = WordStandardColors.IndexOf(wordColor);

                    if (colorIndex >= 0)
                    {
                        return StandardColors[colorIndex];
                    }
                    else
                    {
                        // The two arrays are parallel, so a hit at themeWordColorSets[i][k]
                        // returns themeColorSets[i][k].
                        List<int>[] themeWordColorSets = new List<int>[] { WordThemeColors1, WordThemeColors2, WordThemeColors3, WordThemeColors4, WordThemeColors5, WordThemeColors6 };
                        List<Color>[] themeColorSets = new List<Color>[] { ThemeColors1, ThemeColors2, ThemeColors3, ThemeColors4, ThemeColors5, ThemeColors6 };

                        for (int i = 0; i < themeWordColorSets.Length; i++)
                        {
                            colorIndex = themeWordColorSets[i].IndexOf(wordColor);

                            if (colorIndex >= 0)
                            {
                                return themeColorSets[i][colorIndex];
                            }
                        }
                    }
                }
            }

            return Color.Empty;
        }

        /// <summary>
        /// Row indices 0 to 7 map to F1Section through F8Section; any other index reports false.
        /// </summary>
        public bool IsSectionEnabled(int sectionIndex)
        {
            switch (sectionIndex)
            {
                case 0:
                    return F1Section.IsSectionEnabled;
                case 1:
                    return F2Section.IsSectionEnabled;
                case 2:
                    return F3Section.IsSectionEnabled;
                case 3:
                    return F4Section.IsSectionEnabled;
                case 4:
                    return F5Section.IsSectionEnabled;
                case 5:
                    return F6Section.IsSectionEnabled;
                case 6:
                    return F7Section.IsSectionEnabled;
                case 7:
                    return F8Section.IsSectionEnabled;
            }
            return false;
        }

        /// <summary>
        /// Public entry to SelectColorSet. A colorIndex of -1 selects the row without a color,
        /// which enables that row's F-key buttons.
        /// </summary>
        public void SelectSection(int sectionIndex, int colorIndex)
        {
            SelectColorSet(sectionIndex, colorIndex);
        }

        /// <summary>
        /// Row 0 always resets its slot 0 and ignores colorIndex. The other rows pass colorIndex
        /// through, -1 by default, and an out-of-range row does nothing.
        /// </summary>
        public void ResetHightlight(int sectionIndex, int colorIndex = -1)
        {
            switch (sectionIndex)
            {
                case 0:
                    F1Section.ResetHightlight(0);
                    break;
                case 1:
                    F2Section.ResetHightlight(colorIndex);
                    break;
                case 2:
                    F3Section.ResetHightlight(colorIndex);
                    break;
                case 3:
                    F4Section.ResetHightlight(colorIndex);
                    break;
                case 4:
                    F5Section.ResetHightlight(colorIndex);
                    break;
                case 5:
                    F6Section.ResetHightlight(colorIndex);
                    break;
                case 6:
                    F7Section.ResetHightlight(colorIndex);
                    break;
                case 7:
                    F8Section.ResetHightlight(colorIndex);
                    break;
            }
        }

        /// <summary>
        /// Clears the selection and resets one row, or all rows for any index outside 0 to 7. It
        /// then disables all sixteen buttons and re-enables every row. ApplyTheme must run first,
        /// because the fonts come from the stored theme.
        /// </summary>
        public void ResetSelection(int sectionIndex)
        {
            // With the row at -1, the button handlers ignore hovers and clicks until a new
            // selection is made.
            activeColorSetIndex = -1;
            activeColorIndex = -1;

            switch(sectionIndex)
            {
                case 0:
                    F1Section.ResetSelection();
                    break;
                case 1:
                    F2Section.ResetSelection();
                    break;
                case 2:
                    F3Section.ResetSelection();
                    break;
                case 3:
                    F4Section.ResetSelection();
                    break;
                case 4:
                    F5Section.ResetSelection();
                    break;
                case 5:
                    F6Section.ResetSelection();
                    break;
                case 6:
                    F7Section.ResetSelection();
                    break;
                case 7:
                    F8Section.ResetSelection();
                    break;
                default:
                    F1Section.ResetSelection();
                    F2Section.ResetSelection();
                    F3Section.ResetSelection();
                    F4Section.ResetSelection();
                    F5Section.ResetSelection();
                    F6Section.ResetSelection();
                    F7Section.ResetSelection();
                    F8Section.ResetSelection();
                    break;
            }

            // Unlike SetThemeButtonsState, this only restyles and disables the buttons; it does
            // not call Highlight(false) first.
            InitializeButton(F1ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F2ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F3ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F4ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F5ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F6ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F7ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F8ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);

            InitializeButton(F1StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F2StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F3StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F4StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F5StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F6StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F7StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);
            InitializeButton(F8StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), false);

            // Same end state as ApplyTheme: every row enabled with no highlight.
            F1Section.SetSectionState(true, false, -1);
            F2Section.SetSectionState(true, false, -1);
            F3Section.SetSectionState(true, false, -1);
            F4Section.SetSectionState(true, false, -1);
            F5Section.SetSectionState(true, false, -1);
            F6Section.SetSectionState(true, false, -1);
            F7Section.SetSectionState(true, false, -1);
            F8Section.SetSectionState(true, false, -1);
        }

        // Private methods

        private void SelectColorSet(int colorSetIndex, int colorIndex)
        {
            // Records the row and color, then updates buttons and rows. A colorIndex of -1 means
            // the row's F-key selector was used: that row's buttons become enabled and the row
            // alone is set with true. A real color index instead highlights the matching F-key
            // button.
            activeColorSetIndex = colorSetIndex;
            activeColorIndex = colorIndex;

            bool resetHighlights = colorIndex == -1;

            if (resetHighlights)
            {
                // Rows 1 to 6 share the theme buttons and row 7 uses the standard buttons; row 0
                // or an unknown row disables both sets. The state setters also clear existing
                // button highlights.
                if (colorSetIndex >= 1 && colorSetIndex < 7)
                {
                    SetThemeButtonsState(true);
                    SetStandardButtonsState(false);
                }
                else if (colorSetIndex == 7)
                {
                    SetStandardButtonsState(true);
                    SetThemeButtonsState(false);
                }
                else
                {
                    SetStandardButtonsState(false);
                    SetThemeButtonsState(false);
                }
            }
            else
            { 
                // Picking the automatic color turns both button rows off; for rows 1 to 7, button
                // enablement is left as it was.
                if (colorSetIndex == 0)
                { 
                    SetStandardButtonsState(false);
                    SetThemeButtonsState(false);
                }
            }

            // Every row is first set with false, so that only the chosen row gets true in the
            // switch below. For example, SelectColorSet(4, -1) leaves F5Section as the only row
            // set with true.
            if (resetHighlights && colorSetIndex > 0)
            {
                F1Section.SetSectionState(false, false, -1);
                F2Section.SetSectionState(false, false, -1);
                F3Section.SetSectionState(false, false, -1);
                F4Section.SetSectionState(false, false, -1);
                F5Section.SetSectionState(false, false, -1);
                F6Section.SetSectionState(false, false, -1);
                F7Section.SetSectionState(false, false, -1);
                F8Section.SetSectionState(false, false, -1);
            }

            switch (colorSetIndex)
            {
                // Row 0 has no F-key buttons, so only its section is updated.
                case 0:
                    F1Section.SetSectionState(true, true, colorIndex);
                    break;
                case 1:
                    // The button is highlighted only when a color was given and the row is
                    // enabled. The section then receives the reset flag and the color index as
                    // they came in.
                    if (resetHighlights == false)
                    {
                        if (F2Section.IsSectionEnabled)
                            HighlightThemeColorButton(colorIndex);
                    }
                    F2Section.SetSectionState(true, resetHighlights, colorIndex);
                    break;
                case 2:
                    if (resetHighlights == false)
                    {
                        if (F3Section.IsSectionEnabled)
                            HighlightThemeColorButton(colorIndex);
                    }
                    F3Section.SetSectionState(true, resetHighlights, colorIndex);
                    break;
                case 3:
                    if (resetHighlights == false)
                    {
                        if (F4Section.IsSectionEnabled)
                            HighlightThemeColorButton(colorIndex);
                    }
                    F4Section.SetSectionState(true, resetHighlights, colorIndex);
                    break;
                case 4:
                    if (resetHighlights == false)
                    {
                        if (F5Section.IsSectionEnabled)
                            HighlightThemeColorButton(colorIndex);
                    }
                    F5Section.SetSectionState(true, resetHighlights, colorIndex);
                    break;
                case 5:
                    if (resetHighlights == false)
                    {
                        if (F6Section.IsSectionEnabled)
                            HighlightThemeColorButton(colorIndex);
                    }
                    F6Section.SetSectionState(true, resetHighlights, colorIndex);
                    break;
                case 6:
                    if (resetHighlights == false)
                    {
                        if (F7Section.IsSectionEnabled)
                            HighlightThemeColorButton(colorIndex);
                    }
                    F7Section.SetSectionState(true, resetHighlights, colorIndex);
                    break;
                case 7:
                    if (resetHighlights == false)
                    {
                        // Row 7 highlights a standard button instead of a theme button.
                        if (F8Section.IsSectionEnabled)
                            HighlightStandardColorButton(colorIndex);
                    }
                    F8Section.SetSectionState(true, resetHighlights, colorIndex);
                    break;
                // Any other row index, such as -1, re-enables all rows with nothing highlighted.
                default:
                    F1Section.SetSectionState(true, false, -1);
                    F2Section.SetSectionState(true, false, -1);
                    F3Section.SetSectionState(true, false, -1);
                    F4Section.SetSectionState(true, false, -1);
                    F5Section.SetSectionState(true, false, -1);
                    F6Section.SetSectionState(true, false, -1);
                    F7Section.SetSectionState(true, false, -1);
                    F8Section.SetSectionState(true, false, -1);
                    break;
            }
        }

        /// <summary>
        /// Turns a (row, color) pick into both events and is also called by the F-key button
        /// clicks. colorIndex must be 0 to 7, because it indexes the lists directly and List throws
        /// ArgumentOutOfRangeException otherwise.
        /// </summary>
        private void WordColorSection_OnColorSelected(int sectionIndex, int colorIndex)
        {
            int wordColor = -1;

            switch (sectionIndex)
            {
                case 0:
                    wordColor = WordAutomaticColors[colorIndex];
                    break;
                case 1:
                    wordColor = WordThemeColors1[colorIndex];
                    break;
                case 2:
                    wordColor = WordThemeColors2[colorIndex];
                    break;
                case 3:
                    wordColor = WordThemeColors3[colorIndex];
                    break;
                case 4:
                    wordColor = WordThemeColors4[colorIndex];
                    break;
                case 5:
                    wordColor = WordThemeColors5[colorIndex];
                    break;
                case 6:
                    wordColor = WordThemeColors6[colorIndex];
                    break;
                case 7:
                    wordColor = WordStandardColors[colorIndex];
                    break;
            }

            // Zero entries, such as automatic slots 1 to 7, raise nothing here; the Color part
            // below still runs.
            if (wordColor != 0)
            {
                OnWordColorSelected?.Invoke(wordColor);
            }

            Color color = Color.Empty;

            switch (sectionIndex)
            {
                case 0:
                    // Row 0 follows the format chosen in Init, so the same pick gives white in
                    // color format and black otherwise.
                    if (useColorFormat)
                        color = AutomaticColorsWhite[colorIndex];
                    else
                        color = AutomaticColorsBlack[colorIndex];
                    break;
                case 1:
                    color = ThemeColors1[colorIndex];
                    break;
                case 2:
                    color = ThemeColors2[colorIndex];
                    break;
                case 3:
                    color = ThemeColors3[colorIndex];
                    break;
                case 4:
                    color = ThemeColors4[colorIndex];
                    break;
                case 5:
                    color = ThemeColors5[colorIndex];
                    break;
                case 6:
                    color = ThemeColors6[colorIndex];
                    break;
                case 7:
                    color = StandardColors[colorIndex];
                    break;
            }

            // Empty entries raise nothing; for example, row 0, slot 3 raises neither event.
            if (color != Color.Empty)
            {
                OnColorSelected?.Invoke(color);
            }
        }

        /// <summary>
        /// Handles a click on a row's selector. Row 0 only resets its highlight on slot 0. Rows 1
        /// to 7 become the active row with no color, and OnFKeyColorSelectorClick then reports the
        /// row.
        /// </summary>
        private void ColorSection_OnColorSelectorClicked(int sectionIndex)
        {
            if(sectionIndex == 0)
            {
                F1Section.ResetHightlight(0);
            }
            else
            {
                // SelectColorSet runs before the event, so handlers see the row's buttons already
                // enabled.
                SelectColorSet(sectionIndex, -1);
                OnFKeyColorSelectorClick?.Invoke(sectionIndex);
            }
        }

        /// <summary>
        /// Forwards clicks on the surface, rows and headers as one event, with this control as
        /// sender.
        /// </summary>
        private void ColorSelector_MouseClick(object sender, MouseEventArgs e)
        {
            OnColorSelectorMouseClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Restyles one F-key button from the cached theme colors, then enables or disables it. The
        /// hover and click blends are edited in place at positions 0 and 1, and InitializeComponent
        /// creates those arrays with two entries each.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            button.Font = font;

            button.ForeColor = controlForeColor;

            button.BorderColor = controlBorderInnerColor;

            button.ShowFocus = ButtonBase.eFocus.None;

            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;

            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;

            // Enabled buttons take the normal fill and active 3D line colors; disabled ones take
            // the inactive fill and line colors. Hover and click colors are the same in both
            // cases.
            if (enabled)
            {
                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;

                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;

                button.UseDisabledText = false;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;

                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;

                button.UseDisabledText = false;
            }

            // Runs after all blend colors are written and before Enabled changes.
            button.UpdateDimBlends();

            button.Enabled = enabled;
        }

        /// <summary>
        /// Clears the keyboard highlight on all eight theme buttons, then restyles them as enabled
        /// or disabled. A fresh font, two points above the theme size, is built for each button.
        /// </summary>
        private void SetThemeButtonsState(bool enabled)
        {
            F1ThemeColorsButton.Highlight(false, EventSource.Keyboard);
            F2ThemeColorsButton.Highlight(false, EventSource.Keyboard);
            F3ThemeColorsButton.Highlight(false, EventSource.Keyboard);
            F4ThemeColorsButton.Highlight(false, EventSource.Keyboard);
            F5ThemeColorsButton.Highlight(false, EventSource.Keyboard);
            F6ThemeColorsButton.Highlight(false, EventSource.Keyboard);
            F7ThemeColorsButton.Highlight(false, EventSource.Keyboard);
            F8ThemeColorsButton.Highlight(false, EventSource.Keyboard);

            InitializeButton(F1ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F2ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F3ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F4ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F5ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F6ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F7ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F8ThemeColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
        }

        /// <summary>
        /// Same steps for the eight standard buttons: clear highlights, then restyle with the given
        /// enabled state.
        /// </summary>
        private void SetStandardButtonsState(bool enabled)
        {
            F1StandardColorsButton.Highlight(false, EventSource.Keyboard);
            F2StandardColorsButton.Highlight(false, EventSource.Keyboard);
            F3StandardColorsButton.Highlight(false, EventSource.Keyboard);
            F4StandardColorsButton.Highlight(false, EventSource.Keyboard);
            F5StandardColorsButton.Highlight(false, EventSource.Keyboard);
            F6StandardColorsButton.Highlight(false, EventSource.Keyboard);
            F7StandardColorsButton.Highlight(false, EventSource.Keyboard);
            F8StandardColorsButton.Highlight(false, EventSource.Keyboard);

            InitializeButton(F1StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F2StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F3StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F4StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F5StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F6StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F7StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
            InitializeButton(F8StandardColorsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2F), enabled);
        }

        /// <summary>
        /// Colors 0 to 7 map to the F1 through F8 theme buttons, and other indices highlight
        /// nothing. Earlier highlights are not cleared here.
        /// </summary>
        private void HighlightThemeColorButton(int colorIndex)
        {
            switch (colorIndex)
            {
                case 0:
                    F1ThemeColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 1:
                    F2ThemeColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 2:
                    F3ThemeColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 3:
                    F4ThemeColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 4:
                    F5ThemeColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 5:
                    F6ThemeColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 6:
                    F7ThemeColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 7:
                    F8ThemeColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
            }
        }

        /// <summary>
        /// Same mapping for the standard row's buttons.
        /// </summary>
        private void HighlightStandardColorButton(int colorIndex)
        {
            switch (colorIndex)
            {
                case 0:
                    F1StandardColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 1:
                    F2StandardColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 2:
                    F3StandardColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 3:
                    F4StandardColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 4:
                    F5StandardColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 5:
                    F6StandardColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 6:
                    F7StandardColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
                case 7:
                    F8StandardColorsButton.Highlight(true, EventSource.Keyboard);
                    break;
            }
        }

        /******************/
        /** GUI HANDLERS **/
        /******************/

        private void ThemeColorsButtonClick(object sender, MouseEventArgs e)
        {
            // A click counts only while a row from 1 to 7 is active, and it is applied to that
            // row. The Tag holds the button's color index, from "0" for F1 up to "7" for F8.
            if (activeColorSetIndex > 0)
            {
                int colorIndex = -1;

                if (sender is SharpButton)
                {
                    string colorIndexTag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
                    // TryParse writes 0 when parsing fails, so a null or non-numeric Tag acts as
                    // color 0; -1 remains only when the sender is not a SharpButton.
                    int.TryParse(colorIndexTag, out colorIndex);
                }

                if (colorIndex >= 0)
                {
                    // Uses the active row, so clicking F3 while row 2 is active raises
                    // WordThemeColors2[2] and ThemeColors2[2].
                    WordColorSection_OnColorSelected(activeColorSetIndex, colorIndex);
                }
            }
        }

        private void ThemeColorsButtonMouseEnter(object sender, EventArgs e)
        {
            // Hovering previews the color in the active theme row. The switch covers only rows 1
            // to 6, so a theme button hover with row 7 active shows nothing.
            if (activeColorSetIndex > 0)
            {
                int colorIndex = -1;

                if (sender is SharpButton)
                {
                    string colorIndexTag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
                    int.TryParse(colorIndexTag, out colorIndex);
                }

                if (colorIndex >= 0)
                {
                    switch (activeColorSetIndex)
                    {
                        case 1:
                            F2Section.ShowColorSelection(colorIndex, true);
                            break;
                        case 2:
                            F3Section.ShowColorSelection(colorIndex, true);
                            break;
                        case 3:
                            F4Section.ShowColorSelection(colorIndex, true);
                            break;
                        case 4:
                            F5Section.ShowColorSelection(colorIndex, true);
                            break;
                        case 5:
                            F6Section.ShowColorSelection(colorIndex, true);
                            break;
                        case 6:
                            F7Section.ShowColorSelection(colorIndex, true);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the preview from ThemeColorsButtonMouseEnter for the same row and color.
        /// </summary>
        private void ThemeColorsButtonMouseLeave(object sender, EventArgs e)
        {
            if (activeColorSetIndex > 0)
            {
                int colorIndex = -1;

                if (sender is SharpButton)
                {
                    string colorIndexTag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
                    int.TryParse(colorIndexTag, out colorIndex);
                }

                if (colorIndex >= 0)
                {
                    switch (activeColorSetIndex)
                    {
                        case 1:
                            F2Section.ShowColorSelection(colorIndex, false);
                            break;
                        case 2:
                            F3Section.ShowColorSelection(colorIndex, false);
                            break;
                        case 3:
                            F4Section.ShowColorSelection(colorIndex, false);
                            break;
                        case 4:
                            F5Section.ShowColorSelection(colorIndex, false);
                            break;
                        case 5:
                            F6Section.ShowColorSelection(colorIndex, false);
                            break;
                        case 6:
                            F7Section.ShowColorSelection(colorIndex, false);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the color index the same way as the theme handler, but it only needs some row
        /// above 0 to be active.
        /// </summary>
        private void StandardColorsButtonClick(object sender, MouseEventArgs e)
        {
            if (activeColorSetIndex > 0)
            {
                int colorIndex = -1;

                if (sender is SharpButton)
                {
                    string colorIndexTag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
                    int.TryParse(colorIndexTag, out colorIndex);
                }

                if (colorIndex >= 0)
                {
                    // These buttons always belong to the standard row, so row 7 is passed
                    // whichever row is active.
                    WordColorSection_OnColorSelected(7, colorIndex);
                }
            }
        }

        /// <summary>
        /// Previews the hovered standard color in F8Section whenever any row above 0 is active.
        /// </summary>
        private void StandardColorsButtonMouseEnter(object sender, EventArgs e)
        {
            if (activeColorSetIndex > 0)
            {
                int colorIndex = -1;

                if (sender is SharpButton)
                {
                    string colorIndexTag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
                    int.TryParse(colorIndexTag, out colorIndex);
                }

                if (colorIndex >= 0)
                {
                    F8Section.ShowColorSelection(colorIndex, true);
                }
            }
        }

        /// <summary>
        /// Removes that preview from F8Section under the same row check.
        /// </summary>
        private void StandardColorsButtonMouseLeave(object sender, EventArgs e)
        {
            if (activeColorSetIndex > 0)
            {
                int colorIndex = -1;

                if (sender is SharpButton)
                {
                    string colorIndexTag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
                    int.TryParse(colorIndexTag, out colorIndex);
                }

                if (colorIndex >= 0)
                {
                    F8Section.ShowColorSelection(colorIndex, false);
                }
            }
        }
    }
}
