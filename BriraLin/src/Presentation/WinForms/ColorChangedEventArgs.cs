using System;
using System.Drawing;

namespace BriraLin.Presentation.WinForms
{
	/// <summary>
	/// The colour a colour picker changed to.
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
