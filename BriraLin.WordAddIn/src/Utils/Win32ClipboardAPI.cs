using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BriraLin.Utils
{
    /// <summary>
    /// Declarations of the Windows clipboard functions that ClipboardHelper calls. The clipboard
    /// must be opened with OpenClipboard before any of the other calls and closed again with
    /// CloseClipboard.
    /// </summary>
    public static class Win32ClipboardAPI
    {
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool OpenClipboard(IntPtr hWndNewOwner);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool CloseClipboard();

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool EmptyClipboard();

        /// <summary>
        /// Passing 0 returns the first available format; 0 is returned after the last one.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint EnumClipboardFormats(uint format);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetClipboardData(uint uFormat);

        /// <summary>
        /// The clipboard takes over hMem on success; the caller must not free it.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

        /// <summary>
        /// Only registered formats (above the standard ones) have names; returns the number of
        /// characters copied, 0 when there is none.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetClipboardFormatNameW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetClipboardFormatName(uint format, [Out] StringBuilder lpszFormatName, int cchMaxCount);
    }
}
