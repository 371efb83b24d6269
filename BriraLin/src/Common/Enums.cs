/*
 * Shared enumerations for registry roots and hives, accessible object IDs, drawing styles and
 * event sources. CustomXMLFileType selects which layout the export command writes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraLin.Common
{
    [ComVisible(false)]
    public enum ADXRegistryRootKeys
    {
        /// <summary>
        /// These are the Windows predefined registry key handles as signed 32-bit values.
        /// HKEY_CLASSES_ROOT is 0x80000000, which is -2147483648. PerformanceData (0x80000004)
        /// therefore sits numerically between Users and CurrentConfig.
        /// </summary>
        rrkClassesRoot = -2147483648,
        rrkCurrentUser = -2147483647,
        rrkLocalMachine = -2147483646,
        rrkUsers = -2147483645,
        rrkCurrentConfig = -2147483643,
        rrkDynData = -2147483642,
        rrkPerformanceData = -2147483644
    }

    public enum ADXTargetRegistryHive
    {
        trh32Bits,
        trh64Bits
    }

    public enum AccessibleObjectID : uint
    {
        /// <summary>
        /// Windows OBJID constants. The negative IDs are stored as uint, so OBJID_SYSMENU, which is
        /// -1, becomes 0xFFFFFFFF, and each following ID is one less.
        /// </summary>
        OBJID_WINDOW = 0x00000000,
        OBJID_SYSMENU = 0xFFFFFFFF,
        OBJID_TITLEBAR = 0xFFFFFFFE,
        OBJID_MENU = 0xFFFFFFFD,
        OBJID_CLIENT = 0xFFFFFFFC,
        OBJID_VSCROLL = 0xFFFFFFFB,
        OBJID_HSCROLL = 0xFFFFFFFA,
        OBJID_SIZEGRIP = 0xFFFFFFF9,
        OBJID_CARET = 0xFFFFFFF8,
        OBJID_CURSOR = 0xFFFFFFF7,
        OBJID_ALERT = 0xFFFFFFF6,
        OBJID_SOUND = 0xFFFFFFF5
    }

    public enum ArrowPosition
    {
        Up,
        Down,
        Left,
        Right
    }

    public enum ArrowSideDirection
    {
        None,
        Up,
        Down,
        Left,
        Right
    }

    /// <summary>
    /// Only None through Bottom and their unions are bit flags. Values from 16 up are separate
    /// styles that overlap those bits: Border3D is 17, which is 16 | Left, so HasFlag(Left) is true
    /// for it. Many names are aliases of one value; Rectangle, AllBorders and All are all 15.
    /// </summary>
    [Flags]
    public enum BorderAppearance
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
        All = Left | Right | Top | Bottom,
        AllBorders = All,
        AllRaised = 16,
        Border3D = 17,
        Border3DInnerShadow = 18,
        BorderTopDown = Top | Bottom,
        BottomAndRight = Bottom | Right,
        BottomBorderOnly = Bottom,
        BottomLine = Bottom,
        BottomThin = 19,
        Button3D = 20,
        Default = 21,
        Double = 22,
        Flat = 23,
        FullOuterAndInner = 24,
        GrooveBottom = 25,
        Inset = 26,
        LeftLine = Left,
        LeftRight = Left | Right,
        LeftRightThin = 27,
        Left_Right = Left | Right,
        Near = 28,
        NoBorder = None,
        NoShadowControlsAllowed = 29,
        Outline = 30,
        Outset = 31,
        Outside = 32,
        RaisedInner = 33,
        RaisedTop = 34,
        Rectangle = All,
        RoundRecessed = 35,
        Rounded = 36,
        Separator = 37,
        Single = 38,
        Solid = 39,
        Surrounded = 40,
        TabHeaderOnly = 41,
        ThickBottom = 42,
        ThickLeft = 43,
        ThickRight = 44,
        ThickTop = 45,
        ThreeD = 46,
        TopAndLeft = Top | Left,
        TopFlat = 47,
        TopLeft = Top | Left,
        TopLine = Top,
        TopRight = Top | Right,
        Top_Left_Bottom_Right = All,
        eUp = 48
    }

    public enum BorderSize
    {
        Single,
        Etched,
        BORDER_SIZE_NORMAL,
        Default,
        Double,
        FullSize,
        None,
        Normal,
        One,
        OneAndHalf,
        OnePixel,
        OnePixelInset,
        SixPixels,
        Thick,
        Thin,
        Three
    }

    public enum CustomXMLFileType
    {
        QCBsXML,
        KDDMXML
    }

    public enum DisplaySizes
    {
        Normal,
        Small
    }

    public enum EventSource
    {
        Unknown,
        MouseHover,
        MouseClick,
        Keyboard,
        /// <summary>
        /// Manual restarts numbering at 10, so ByKeyboard is 11 and shortCut is 19. The values 4 to
        /// 9 have no name.
        /// </summary>
        Manual = 10,
        ByKeyboard,
        Dialog,
        InternalCall,
        KeyboardInput,
        KeyboardKey,
        KeyboardShortcut,
        KeyboardTimerStart,
        Mouse,
        shortCut
    }

    public enum FillStyle
    {
        None,
        Solid,
        Image,
        Pattern,
        LinearGradient,
        ABALinearGradient,
        RadialGradient,
        RectangularGradient,
        PathGradient,
        Color,
        Empty,
        Gradient,
        NoFill,
        NoFilling,
        Rectangle,
        RectangleCenter,
        SolidColor,
        Transparent,
        eSolid
    }
}
