/*
 * Declares managed views of the OLE picture COM interfaces for interop. IPictureDisp and Picture
 * carry the same GUID and identical dual-interface members, so they are two managed names for one
 * dispatch interface. IPicture is the IUnknown-based interface under a different GUID. Handles are
 * typed as 32-bit int, and sizes and source offsets are in HIMETRIC units.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BriraLin.Common {

	[ComImport, ComConversionLoss, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB"), DefaultMember("Handle")]
	public interface IPictureDisp {

		[DispId(0), ComAliasName("stdole.OLE_HANDLE")]
		int Handle { [DispId(0)] get; }

		[DispId(2), ComAliasName("stdole.OLE_HANDLE")]
		int hPal { [DispId(2)] get; [DispId(2)] set; }

		[DispId(3)]
		short Type { [DispId(3)] get; }

		/// <summary>
		/// HIMETRIC is hundredths of a millimetre, so a picture one inch wide reports 2540 here.
		/// </summary>
		[DispId(4), ComAliasName("stdole.OLE_XSIZE_HIMETRIC")]
		int Width { [DispId(4)] get; }

		[DispId(5), ComAliasName("stdole.OLE_YSIZE_HIMETRIC")]
		int Height { [DispId(5)] get; }

		/// <summary>
		/// With PreserveSig on a void method the native HRESULT is not checked, so a failing Render
		/// raises no exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
		void Render(int hdc, int x, int y, int cx, int cy, [ComAliasName("stdole.OLE_XPOS_HIMETRIC")] int xSrc, [ComAliasName("stdole.OLE_YPOS_HIMETRIC")] int ySrc, [ComAliasName("stdole.OLE_XSIZE_HIMETRIC")] int cxSrc, [ComAliasName("stdole.OLE_YSIZE_HIMETRIC")] int cySrc, IntPtr prcWBounds);
	}

	/// <summary>
	/// Calls on an IUnknown-based interface go through the vtable in declaration order, so members
	/// here must stay in exactly this order; the DispId attributes do not pick the slot.
	/// </summary>
	[ComConversionLoss, Guid("7BF80980-BF32-101A-8BBB-00AA00300CAB"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPicture {

		[DispId(0x60010000), ComAliasName("stdole.OLE_HANDLE")]
		int Handle { [return: ComAliasName("stdole.OLE_HANDLE")] get; }

		[DispId(0x60010001), ComAliasName("stdole.OLE_HANDLE")]
		int hPal { [return: ComAliasName("stdole.OLE_HANDLE")] get; }

		[DispId(0x60010002)]
		short Type { get; }

		[DispId(0x60010003), ComAliasName("stdole.OLE_XSIZE_HIMETRIC")]
		int Width { [return: ComAliasName("stdole.OLE_XSIZE_HIMETRIC")] get; }

		[DispId(0x60010004), ComAliasName("stdole.OLE_YSIZE_HIMETRIC")]
		int Height { [return: ComAliasName("stdole.OLE_YSIZE_HIMETRIC")] get; }

		void Render([In] int hdc, [In] int x, [In] int y, [In] int cx, [In] int cy, [In, ComAliasName("stdole.OLE_XPOS_HIMETRIC")] int xSrc, [In, ComAliasName("stdole.OLE_YPOS_HIMETRIC")] int ySrc, [In, ComAliasName("stdole.OLE_XSIZE_HIMETRIC")] int cxSrc, [In, ComAliasName("stdole.OLE_YSIZE_HIMETRIC")] int cySrc, [In] IntPtr prcWBounds);

		void SetHPal([In, ComAliasName("stdole.OLE_HANDLE")] int hPal);

		[DispId(0x60010007)]
		int CurDC { get; }

		void SelectPicture([In] int hdcIn, out int phdcOut, [ComAliasName("stdole.OLE_HANDLE")] out int phbmpOut);

		[DispId(0x60010009)]
		bool KeepOriginalFormat { get; [param: In] set; }

		void PictureChanged();

		void SaveAsFile([In] IntPtr pstm, [In] bool fSaveMemCopy, out int pcbSize);

		[DispId(0x6001000d)]
		int Attributes { get; }

		void SetHdc([In, ComAliasName("stdole.OLE_HANDLE")] int hdc);
	}

	/// <summary>
	/// Dual interfaces are also called through the vtable, so this member order must keep matching
	/// IPictureDisp's layout.
	/// </summary>
	[ComImport, DefaultMember("Handle"), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB"), ComConversionLoss]
	public interface Picture {

		[DispId(0), ComAliasName("stdole.OLE_HANDLE")]
		int Handle { [DispId(0)] get; }

		[DispId(2), ComAliasName("stdole.OLE_HANDLE")]
		int hPal { [DispId(2)] get; [DispId(2)] set; }

		[DispId(3)]
		short Type { [DispId(3)] get; }

		[DispId(4), ComAliasName("stdole.OLE_XSIZE_HIMETRIC")]
		int Width { [DispId(4)] get; }

		[DispId(5), ComAliasName("stdole.OLE_YSIZE_HIMETRIC")]
		int Height { [DispId(5)] get; }

		[MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
		void Render(int hdc, int x, int y, int cx, int cy, [ComAliasName("stdole.OLE_XPOS_HIMETRIC")] int xSrc, [ComAliasName("stdole.OLE_YPOS_HIMETRIC")] int ySrc, [ComAliasName("stdole.OLE_XSIZE_HIMETRIC")] int cxSrc, [ComAliasName("stdole.OLE_YSIZE_HIMETRIC")] int cySrc, IntPtr prcWBounds);
	}

}
