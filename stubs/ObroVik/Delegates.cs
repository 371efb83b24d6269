// Stand-in for the ObroVik framework core (ObroVik.MSO): the enums, event arguments and delegates through which the
// framework reports host (Word) events to an add-in module. Only the members the add-in uses.
using System;
using System.ComponentModel;

namespace ObroVik.MSO
{
    /// <summary>Office applications a module can be loaded into.</summary>
    [Flags] public enum ADXOfficeHostApp { ohaNone = 0, ohaExcel = 1, ohaWord = 2, ohaOutlook = 4, ohaPowerPoint = 8 }

    /// <summary>Office colour schemes (UI themes) a host reports.</summary>
    public enum OfficeColorScheme
    {
        msoOfficeColorSchemeBlue, msoOfficeColorSchemeSilver, msoOfficeColorSchemeBlack, msoOfficeColorSchemeWhite,
        msoOfficeColorSchemeLightGray, msoOfficeColorSchemeDarkGray, msoOfficeColorSchemeColorful
    }

    public class ADXCancelEventArgs : CancelEventArgs { }

    public class ADXHostBeforeActionEventArgs : ADXCancelEventArgs
    {
        public ADXHostBeforeActionEventArgs(object hostObject) { HostObject = hostObject; }
        /// <summary>The host object the action is about (a Word document).</summary>
        public object HostObject { get; private set; }
    }

    public class ADXHostBeforeSaveEventArgs : ADXHostBeforeActionEventArgs
    {
        public ADXHostBeforeSaveEventArgs(object hostObject, bool saveAsUI) : base(hostObject) { SaveAsUI = saveAsUI; }
        public bool SaveAsUI { get; set; }
    }

    public class ADXKeyDownEventArgs : EventArgs
    {
        public int VirtualKey { get; private set; }
        public bool Handled { get; set; }
    }

    public class ADXSendMessageEventArgs : EventArgs
    {
        public ADXSendMessageEventArgs(int message, IntPtr wParam, IntPtr lParam) { Message = message; WParam = wParam; LParam = lParam; }
        public int Message { get; private set; }
        public IntPtr WParam { get; private set; }
        public IntPtr LParam { get; private set; }
    }

    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXSendMessage_EventHandler(object sender, ADXSendMessageEventArgs e);
    public delegate void ADXKeyDown_EventHandler(object sender, ADXKeyDownEventArgs e);
    public delegate void OfficeColorSchemeChanged_EventHandler(object sender, OfficeColorScheme theme);
    public delegate void ADXHostActiveObject_EventHandler(object sender, object hostObj);
    public delegate void ADXHostWindow_EventHandler(object sender, object hostObj, object window);
    public delegate void ADXHostBeforeAction_EventHandler(object sender, ADXHostBeforeActionEventArgs e);
    public delegate void ADXHostBeforeSave_EventHandler(object sender, ADXHostBeforeSaveEventArgs e);
    public delegate void ADXRibbonBeforeCreate_EventHandler(object sender, string ribbonId);
    public delegate void ADXRibbonLoaded_EventHandler(object sender, IRibbonUI ribbon);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXRibbonCommand_EventHandler(object sender, IRibbonControl control, bool pressed, ADXCancelEventArgs e);
    public delegate void ADXBackstage_EventHandler(object sender, object context);
}
