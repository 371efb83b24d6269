using System;
using System.Runtime.InteropServices;

namespace BriraLin.Utils
{
    /// <summary>
    /// Declarations of the Windows global memory functions that ClipboardHelper uses for clipboard
    /// data blocks.
    /// </summary>
    public static class Win32MemoryAPI
    {
        /// <summary>
        /// uFlags 8194 is GMEM_MOVEABLE | GMEM_DDESHARE, the kind of block the clipboard accepts.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalAlloc(uint uFlags, UIntPtr dwBytes);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern UIntPtr GlobalSize(IntPtr hMem);
    }
}
