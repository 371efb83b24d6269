using System;
using System.Collections.Generic;
using System.Drawing;

namespace BriraLin.Presentation.WinForms
{
	/// <summary>
	/// The colours of a ColorSet, in a ColorSortOrder.
	/// </summary>
	internal static class ColorSets
	{
		public static List<Color> Get(ColorSet set, Color[] custom)
		{
			List<Color> colors = new List<Color>();
			switch (set)
			{
				case ColorSet.Custom:
					if (custom != null)
						colors.AddRange(custom);
					break;
				default:
					foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
					{
						Color c = Color.FromKnownColor(known);
						if (c.IsSystemColor == (set == ColorSet.System) && (set == ColorSet.System || c.A == 255))
							colors.Add(c);
					}
					break;
			}
			return colors;
		}

		public static void Sort(List<Color> colors, ColorSortOrder order)
		{
			switch (order)
			{
				case ColorSortOrder.Name:
					colors.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
					break;
				case ColorSortOrder.Brightness:
					colors.Sort((a, b) => a.GetBrightness().CompareTo(b.GetBrightness()));
					break;
				case ColorSortOrder.Hue:
					colors.Sort((a, b) => a.GetHue().CompareTo(b.GetHue()));
					break;
				case ColorSortOrder.Saturation:
					colors.Sort((a, b) => a.GetSaturation().CompareTo(b.GetSaturation()));
					break;
				case ColorSortOrder.Distance:
					colors.Sort((a, b) => (a.R * a.R + a.G * a.G + a.B * a.B).CompareTo(b.R * b.R + b.G * b.G + b.B * b.B));
					break;
			}
		}
	}
}
