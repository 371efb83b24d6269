/*
 * Internal interface through which the host forwards UI refresh, theme changes, app activation,
 * focus-lock updates, and key and mouse input. The ref flags let an implementation report handling
 * or allow the UI update.
 */
using System;
using System.Windows.Forms;

namespace BriraLin.AppContainer
{
    internal interface IHostUICallback
    {
        void OnUpdateUI();
        void OnThemeChanged(string themeName);
        void OnActivateApp(bool active, IntPtr prevHandle);
        void OnLockFocusAppUpdate(bool active, ref bool allowUIUpdate);
        void OnKeyDown(int key, Keys modifiers, bool stillPressed, ref bool handled);
        void OnKeyUp(int key, Keys modifiers, ref bool handled);
        void OnMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled);
    }
}
