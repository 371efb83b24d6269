/*
 * Declares the color-changed delegate and enums for panel style, color set, sort order and a Z
 * axis.
 */
namespace BriraLin.Presentation.WinForms {
	public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

	public enum ColorPanelStyle {

		Office2000,
		OfficeXP,
		VisualStudio
	}

	public enum ColorSet {

		System,
		Web,
		Custom
	}

	public enum ColorSortOrder {

		Name,
		Brightness,
		Hue,
		Saturation,
		Distance,
		Unsorted
	}

	public enum ZAxis {

		/// <summary>
		/// Members are lowercase and ordered red, blue, green, so blue has value 1 and green 2.
		/// </summary>
		red,
		blue,
		green
	}
}
