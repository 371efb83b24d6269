namespace JalviLio.WinForms.UI.ColorPicker {
	/// <summary>
	/// Selects which channel the picker holds fixed while the other two are edited on the plane.
	/// </summary>
	public enum ColorModes {

		Red,
		Green,
		Blue,
		Hue,
		Saturation,
		Luminance,
		/// <summary>
		/// RGB colour without alpha: the box spans hue and saturation, the slider the lightness.
		/// </summary>
		RGB_NoAlpha
	}
}
