using System;

namespace ObroVik.Extensions
{
    /// <summary>Side of the host window a pane is docked to.</summary>
    public enum ADXWindowLayout
    {
        Unknown = 0,
        Left = 1,
        Top = 2,
        Right = 3,
        Bottom = 4,
        Client = 5,
        DockLeft = 6,
        DockTop = 7,
        DockRight = 8,
        DockBottom = 9,
        LeftRight = 10,
        Undocked = 11
    }

    /// <summary>Office version of the host (values are the host's major version numbers).</summary>
    public enum ADXHostVersion
    {
        vUnknown = 0,
        v2000 = 9,
        v2002 = 10,
        v2003 = 11,
        v2007 = 12,
        v12 = 12,
        v2010 = 14,
        v2013 = 15,
        v2016 = 16
    }

    /// <summary>Word version, in the same numbering as the host version.</summary>
    public enum ADXWordVersion
    {
        vUnknown = 0,
        v2000 = 9,
        v2002 = 10,
        v2003 = 11,
        v2007 = 12,
        v2010 = 14,
        v2013 = 15,
        v2016 = 16
    }

    public enum ADXHostType
    {
        Unknown = 0,
        Word = 1,
        Excel = 2,
        PowerPoint = 3,
        Outlook = 4
    }

    public enum ADXDrawControlState
    {
        Up = 0,
        Focused = 1,
        Down = 2,
        Selected = 3,
        Disabled = 4
    }

    public enum ADXDrawControlType
    {
        None = 0,
        Close = 1,
        Minimize = 2,
        Previous = 3,
        Next = 4,
        Separator = 5,
        Splitter = 6,
        Menu = 7
    }

    /// <summary>Kind of host area a pane is embedded into.</summary>
    public enum AdxItemType
    {
        OlUnknown = 0,
        OlNavigationPane = 1,
        OlTodoBar = 2,
        OlReadingPane = 3,
        OfficeTaskPane = 4,
        WDMain = 5,
        WDDocument = 6
    }

    public enum AdxSkinPartKind
    {
        BackGround = 0,
        Header = 1,
        MainArea = 2,
        ButtonMinimize = 3,
        Shadow = 4
    }

    public enum AdxPaneLayout
    {
        plVertical = 0,
        plHorizontal = 1
    }

    public enum AdxTaskPanePreset
    {
        tpsDefault = 0,
        tpsXP = 1
    }

    public enum ThemeColorIndex
    {
        Default = 0,
        Office2016_Colorful = 25,
        Office2016_DarkGray = 26,
        Office2016_White = 27,
        Office2016_Black = 28,
        Office2016_MediumGray = 29
    }

    public enum HitTestType
    {
        None = 0,
        TaskPane,
        Header,
        Caption,
        Icon,
        Splitter,
        SplitterButton,
        Container,
        ContainerItem,
        BackButton,
        NextButton,
        CloseButton,
        MinimizeButton,
        Separator
    }

    public enum AdxInternalRegionState
    {
        ssUnknown = 0,
        ssNormal = 1,
        ssHidden = 2,
        ssMinimized = 3
    }

    [Flags]
    public enum BorderFlag
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8
    }

    [Flags]
    public enum DragWindowLayouts
    {
        None = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = Left | Top | Right | Bottom
    }

    public enum ADXEnabledHooks
    {
        keyboard = 0,
        callWndProc = 1,
        retWndProc = 2,
        getMessage = 3
    }

    /// <summary>Values of wParam sent with SubclassMessages.msgAdxCommand.</summary>
    public enum Comands
    {
        ProcessAllWordWindows = 1,
        DeleteFormsByHostHandle = 2
    }

    public enum ADXCommand
    {
        actFocused = 100
    }

    public enum ADXAdvCommand
    {
        None = 0
    }

    [Flags]
    public enum EventOptions
    {
        None = 0,
        LockRegionState = 1
    }

    public enum WindowsMessagesConstants
    {
        WM_ACTIVATE = 0x0006,
        WM_IME_STARTCOMPOSITION = 0x010D,
        WM_IME_ENDCOMPOSITION = 0x010E
    }

    internal delegate void DPIChangedEventHandler(IntPtr hwnd, int dpi);
    internal delegate void EraseBackgroundEventHandler(IntPtr hwndHost, IntPtr hdc);
}
