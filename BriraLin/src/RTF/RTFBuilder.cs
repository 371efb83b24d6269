/*
 * Declares RTF enums: flag sets for border sides and alignment, and a list of font choices.
 */
using System;

namespace BriraLin.RTF {
	[Flags()]
	public enum RTFBorderSide {

		None = 0,
		Left = 1,
		Right = 2,
		Top = 4,
		Bottom = 8,
		/// <summary>
		/// Default ORs the four side bits, 1+2+4+8 = 15; DoubleThickness and DoubleBorder sit above
		/// them, so Left|DoubleBorder is 33.
		/// </summary>
		Default = Left | Right | Top | Bottom,
		DoubleThickness = 16,
		DoubleBorder = 32,
	}

	[Flags()]
	public enum RTFAlignment {

		/// <summary>
		/// Each row uses its own bit group (top 1 to 4, middle 16 to 64, bottom 256 to 1024), so
		/// TopLeft|MiddleLeft|BottomLeft = 273 masks the left column.
		/// </summary>
		None = 0,
		TopLeft = 1,
		TopCenter = 2,
		TopRight = 4,
		MiddleLeft = 16,
		MiddleCenter = 32,
		MiddleRight = 64,
		BottomLeft = 256,
		BottomCenter = 512,
		BottomRight = 1024,
	}

	public enum RTFFont {

		Arial,
		ArialBlack,
		BookmanOldStyle,
		Broadway,
		CenturyGothic,
		Consolas,
		CordiaNew,
		CourierNew,
		FontTimesNewRoman,
		Garamond,
		Georgia,
		Impact,
		LucidaConsole,
		Symbol,
		WingDings,
		MSSansSerif,
	}
}
