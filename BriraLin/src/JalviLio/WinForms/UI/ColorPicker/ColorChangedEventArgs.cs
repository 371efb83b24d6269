using System;
using System.Drawing;

namespace JalviLio.WinForms.UI.ColorPicker
{
	/// <summary>
	/// The colour a picker control changed to.
	/// </summary>
	public class ColorChangedEventArgs : EventArgs
	{
		public ColorChangedEventArgs(Color color)
		{
			Color = color;
		}

		public Color Color { get; private set; }
	}
}
