/*
 * Collects shared enums for scroll and move input sources, shadow effect types and log levels,
 * plus Win32 interop types: POINT and MSG mirror the native point and window-message structures,
 * and IStream declares the COM stream interface.
 */
using System;

namespace BriraLin.Common {
    public enum ScrollMode {

        None,
        Keyboard,
        MouseClick,
        MouseTrack,
        PageScroll,
		MouseWheel
    }

	/// <summary>
	/// MoveMode shares some names with ScrollMode but not their numbers: MouseWheel is 3 here and 5
	/// in ScrollMode, so converting between them must go by name, not by casting.
	/// </summary>
	public enum MoveMode {

		None,
		Keyboard,
		MouseClick,
		MouseWheel
	}

    public enum ShadowEffectType {

        Glow,
        FrameShadow,
        Bottom
    }

	/// <summary>
	/// Declaration order gives Debug 0 up to Fatal 4, so comparing underlying values ranks levels
	/// in this order.
	/// </summary>
	public enum LogLevel {

		Debug,
		Info,
		Warn,
		Error,
		Fatal
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	public struct POINT {

		public int x;
		public int y;
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	public struct MSG {

		public IntPtr hwnd;
		public int message;
		public IntPtr wParam;
		public IntPtr lParam;
		public int time;
		public POINT pt;
	}

	/// <summary>
	/// As an IUnknown-based interface it is called by vtable slot, so the method order must stay as
	/// declared.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("0000000C-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	public interface IStream {

		int Read(IntPtr buf, int len);

		int Write(IntPtr buf, int len);

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)]
		long Seek([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long dlibMove, int dwOrigin);

		void SetSize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long libNewSize);

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)]
		long CopyTo([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pstm, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long cb, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] long[] pcbRead);

		void Commit(int grfCommitFlags);

		void Revert();

		void LockRegion([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long libOffset, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long cb, int dwLockType);

		void UnlockRegion([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long libOffset, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I8)] long cb, int dwLockType);

		void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pStatstg, int grfStatFlag);

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IStream Clone();
	}
}
