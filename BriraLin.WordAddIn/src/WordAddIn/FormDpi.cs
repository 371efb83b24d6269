using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BriraLin.WordAddIn
{
    /// <summary>
    /// The DPI of the display a window is on: Control.DeviceDpi where the WinForms runtime has it (.NET Framework
    /// 4.7 and later), else the DPI that the window's graphics report (runtimes without per-monitor DPI, such as
    /// Mono's WinForms).
    /// </summary>
    internal static class FormDpi
    {
        private static readonly PropertyInfo deviceDpi = typeof(Control).GetProperty("DeviceDpi");

        public static int Of(Control control)
        {
            if (deviceDpi != null)
                return (int)deviceDpi.GetValue(control, null);
            using (Graphics graphics = control.CreateGraphics())
                return (int)Math.Round(graphics.DpiX);
        }
    }
}
