namespace BriraLin.AppContainer
{
    public enum DropDownClosedReason
    {
        AppFocusChange,
        AppClicked,
        ItemClicked,
        Keyboard,
        CloseCalled,
        /// <summary>
        /// The dialogs close themselves with this reason after ShowDialog returns.
        /// </summary>
        ForceDropDownClose
    }

    public enum DropDownDirection
    {
        AboveLeft,
        AboveRight,
        BelowLeft,
        BelowRight,
        Left,
        Right,
        /// <summary>
        /// Default is fixed at 7, so Row is 8 and RowWrap is 9. Values 6 and 7 are therefore not
        /// consecutive with Right.
        /// </summary>
        Default = 7,
        Row,
        RowWrap
    }

    /// <summary>
    /// The values are implicit, so inserting a member renumbers every member after it.
    /// </summary>
    public enum HostUICommandTypes
    {
        Unknown,
        Menu,
        QCB,
        KDDM,
        MenuSeparator,
        PopupMenu,
        PopupMenuSeparator,
        Command,
        InlineCommand,
        ComplexControl,
        Dialog,
        Pane,
        DropDown
    }

    public enum HostUITypes
    {
        Unknown,
        BriraLinApp,
        Excel,
        Outlook,
        PowerPoint,
        Word
    }

    /// <summary>
    /// Theme colours are looked up by these names. Renaming or reordering a member changes what
    /// GetColorOf reads.
    /// </summary>
    public enum ThemePartNames
    {
        backgroundColor,
        foregroundColor,
        menuBackgroundStartColor,
        menuBackgroundEndColor,
        menuBackgroundStartColorActive,
        menuBackgroundEndColorActive,
        menuForegroundColor,
        menuItemSelectedStartColor,
        menuItemSelectedEndColor,
        menuItemBorder,
        menuBorderColor,
        menuSeparatorInnerColor,
        menuSeparatorOuterColor,
        menuSeparatorInactiveInnerColor,
        menuSeparatorInactiveOuterColor,
        menuActiveLineStartColor,
        menuActiveLineEndColor,
        menuActiveLineInactiveStartColor,
        menuActiveLineInactiveEndColor,
        popupBackgroundStartColor,
        popupBackgroundEndColor,
        popupBackgroundStartColorActive,
        popupBackgroundEndColorActive,
        popupBorderColor,
        popupSeparatorInnerColor,
        popupSeparatorOuterColor,
        findTextBoxBackgroundColor,
        findTextBoxForegroundColor,
        dialogBackgroundColor,
        dialogForegroundColor,
        dialogBorderColor,
        dialogCaptionBackgroundStartColor,
        dialogCaptionBackgroundEndColor,
        dialogCaptionForegroundColor,
        dialogCaptionBorderInnerColor,
        dialogCaptionBorderOuterColor,
        dialogControlBorderInnerColor,
        dialogControlBorderOuterColor,
        dialogControlBorderInactiveInnerColor,
        dialogControlBorderInactiveOuterColor,
        dialogControlHighlightedBackgroundStartColor,
        dialogControlHighlightedBackgroundEndColor,
        dialogControlHighlightedForeColor,
        dialogControlBackgroundStartColor,
        dialogControlBackgroundEndColor,
        dialogControlForegroundColor,
        dialogControlInactiveBackgroundStartColor,
        dialogControlInactiveBackgroundEndColor,
        dialogControlInactiveForegroundColor,
        dialogDashedControlBackgroundStartColor,
        dialogDashedControlBackgroundEndColor,
        shadowColor,
        dialogPanelActiveBackgroundColor,
        dialogPanelInactiveBackgroundColor,
        popupWindowBackgroundColor,
        popupWindowForegroundColor,
        popupWindowBorderColor,
        popupItemBackgroundColor,
        popupItemForegroundColor,
        popupItemInactiveBackgroundColor,
        popupItemSelectedBackgroundColor,
        popupItemSelectedForegroundColor,
        popupItemBorderInnerColor,
        popupItemBorderOuterColor,
        popupItemBorderInactiveInnerColor,
        popupItemBorderInactiveOuterColor
    }

    public enum UIItemInfoActivationWay
    {
        Unknown,
        Mouse,
        Keyboard
    }

    public enum UIItemInfoTypes
    {
        Unknown,
        Command,
        Popup,
        Dialog,
        Menu
    }

    public enum UserActivityType
    {
        Unknown,
        Mouse,
        Keyboard
    }
}
