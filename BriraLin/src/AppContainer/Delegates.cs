/*
 * Declares the callback signatures used between the host container, the rebar manager and the
 * modules. Several handlers return results through out and ref parameters. CreateHostCommands
 * returns two XML file names, and the client pane and custom UI callbacks hand back a pane or a
 * rebar. Key and mouse handlers set handled to report that they dealt with the input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriraLin.AppContainer
{
    public delegate void CommandBarsUpdate_Callback(object sender, EventArgs e);

    public delegate void CreateHostCommands_Callback(HostUIContainer sender, out string xmlUIFileName, out string xmlCustomUIFileName);

    public delegate void DocumentCompleted_Callback(object sender, bool clear);

    public delegate void DocumentUpdated_Callback(object sender, EventArgs e);

    public delegate void ItemInfoExecute_Callback(UIItemInfo info);

    public delegate void KDDMStateUpdated_Callback(object sender, bool enabled, bool refresh);

    public delegate void NotifyModule_Callback(object sender, string eventName);

    /// <summary>
    /// The ref pane lets a handler supply or replace the container used for the rebar.
    /// </summary>
    public delegate void OnCreateClientPane_Callback(AppRebar rebar, ref HostUIContainer pane);

    public delegate void OnCreateCustomUI_Callback(AppRebarManager sender, IntPtr hwndMainWnd, out AppRebar rebar);

    public delegate void OnKeyDown_Callback(AppRebar rebar, int keyCode, Keys modifiers, bool stillPressed, ref bool handled);

    public delegate void OnKeyUp_Callback(AppRebar rebar, int key, Keys modifiers, ref bool handled);

    public delegate void OnMouseMessage_Callback(AppRebar rebar, int message, IntPtr wParam, IntPtr lParam, ref bool handled);

    public delegate void OnProtectedViewStateChanged_Callback(AppRebarManager sender, IntPtr mainHwnd, bool enabled);

    public delegate void QCBsReloaded_Callback(object sender, List<string> qcbsIDs, bool reset);

    /// <summary>
    /// Carries the same four lists that the selection dialog collects (selected, order, deleted and
    /// modified), plus a viewPortUpdate flag.
    /// </summary>
    public delegate void QCBsUpdated_Callback(object sender, List<string> qcbSelected, List<string> qcbOrder, List<string> qcbDeleted, List<MenuInfo> qcbModified, bool viewPortUpdate);

    public delegate void ThemeLoaded_Callback(string[] themes);

    public delegate void ThemeSelected_Callback(HostUIContainer sender, string themeName);

    public delegate void ThemeUpdate_Callback(HostUIContainer sender, string[] themes);

    public delegate void UIBlocked_Callback(object sender);

    public delegate void WindowFocused_Callback(object sender, EventArgs e);

    public delegate void WindowSelectionChange_Callback(object sender, object selectionObject);
}
