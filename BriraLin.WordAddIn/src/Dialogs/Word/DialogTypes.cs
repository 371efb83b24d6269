using System;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// What the borders preview panel draws. Box, Text and the inner-line values are the shape;
    /// ShowShadow, Show3D, TableContext and Paragraphs are modifiers the panel strips off before
    /// comparing the shape. The composed values match the shapes: Grid | Box is All, HorOnly | Grid
    /// and Box | Hor are Horizontal, VertOnly | Grid and Box | Vert are Vertical.
    /// </summary>
    [Flags]
    internal enum BordersAndShadowPreviewStyle
    {
        None = 0,
        Box = 0x01,
        Grid = 0x02,
        All = Box | Grid,
        HorOnly = Box | 0x04,
        Hor = Grid | 0x04,
        Horizontal = Box | Grid | 0x04,
        VertOnly = Box | 0x08,
        Vert = Grid | 0x08,
        Vertical = Box | Grid | 0x08,
        Text = 0x10,
        ShowShadow = 0x20,
        Show3D = 0x40,
        TableContext = 0x80,
        Paragraphs = 0x100
    }

    /// <summary>
    /// Paragraph alignments as the paragraph pane compares them with the model's alignment, which
    /// holds Word's paragraph alignment values.
    /// </summary>
    internal enum AlignmentType
    {
        wdAlignParagraphLeft = 0,
        wdAlignParagraphCenter = 1,
        wdAlignParagraphRight = 2,
        wdAlignParagraphJustify = 3
    }

    /// <summary>
    /// The field numbers the Sort Text dialog passes with OnDropDownItemChanged: 1 and 2 are the
    /// first key's field and type, 3 and 4 the second key's, 5 and 6 the third key's, 7 the language.
    /// </summary>
    internal enum ParagraphSortComboBoxIndex
    {
        SortBy = 1,
        DirectionSortBy = 2,
        ThenBy1 = 3,
        DirectionThenBy1 = 4,
        ThenBy2 = 5,
        DirectionThenBy2 = 6,
        LanguageIndex = 7
    }

    /// <summary>
    /// Kind of the page colour the Page Color model read: an RGB colour is Standard, a mixed fill
    /// is Mixed, any other colour type is Custom.
    /// </summary>
    internal enum ColorFormatColorType
    {
        Standard,
        Custom,
        Mixed
    }

    /// <summary>
    /// Tab indexes of the Paragraph dialog as SetTabState takes them; Dialog stands for the
    /// dialog-level controls.
    /// </summary>
    internal static class ParagraphTab
    {
        public const int Indents = 0;
        public const int Spacing = 1;
        public const int LineBreaks = 2;
        public const int BulletsNumbering = 3;
        public const int Dialog = 4;
    }

    /// <summary>
    /// Window messages the add-in posts to its own panes. MID_UPDATECOMMAND carries the command
    /// name as a Unicode string in wParam; MID_INITBONDCOMMAND asks whether a window takes such
    /// commands.
    /// </summary>
    internal enum MessageIDs
    {
        MID_INITBONDCOMMAND = 21130,
        MID_UPDATECOMMAND = 21131
    }

    /// <summary>
    /// Modes of DocumentProperties (printer driver settings).
    /// </summary>
    internal static class DriverConsts
    {
        public const int DM_OUT_BUFFER = 2;
        public const int DM_IN_PROMPT = 4;
        public const int DM_IN_BUFFER = 8;
    }
}
