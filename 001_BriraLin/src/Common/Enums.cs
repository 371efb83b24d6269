using System;
using System.Runtime.InteropServices;

namespace BriraLin.Common
{
    [ComVisible(false)]
    public enum ADXRegistryRootKeys
    {
        /// <summary>
        /// These values are the predefined Windows registry root handles written as signed ints.
        /// CurrentConfig and PerformanceData do not follow member order.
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

    /// <summary>
    /// Object ids are negative numbers stored as uint. For example, 0xFFFFFFFF is -1 and 0xFFFFFFFC
    /// is -4.
    /// </summary>
    public enum AccessibleObjectID : uint
    {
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
    /// Flags can be combined. For example, Left | Top equals 5.
    /// </summary>
    [Flags]
    public enum BorderAppearance
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8
    }

    public enum BorderSize
    {
        Single,
        Etched
    }

    /// <summary>
    /// Chooses the layout that SaveToXML writes.
    /// </summary>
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
        /// Manual is fixed at 10 so it stays apart from the input sources before it.
        /// </summary>
        Manual = 10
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
        PathGradient
    }
}
