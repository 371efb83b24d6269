using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Controls;

namespace BriraLin.Common
{
	/// <summary>
	/// Layout helpers shared by the popup lists (DropDownForm, ListForm, RollForm).
	/// </summary>
	public static class PopupLayout
	{
		/// <summary>
		/// Height of the tallest item control in the list, and never less than defaultItemHeight.
		/// Items that are not controls are skipped.
		/// </summary>
		public static int ItemHeightOf(System.Collections.IEnumerable itemList, int defaultItemHeight)
		{
			int height = defaultItemHeight;
			if (itemList == null)
				return height;

			foreach (object item in itemList)
			{
				Control control = item as Control;
				if (control != null)
					height = Math.Max(height, control.Height);
			}
			return height;
		}

		/// <summary>
		/// Sizes the scroll arrow image of an up/down button to the button's height at the current
		/// DPI: the image keeps its aspect ratio and is at most half the button height.
		/// </summary>
		public static void ScaleArrowButton(SharpButton button)
		{
			if (button == null || button.Image == null)
				return;

			int side = Math.Max(8, button.Height / 2);
			Size image = button.Image.Size;
			if (image.Width <= 0 || image.Height <= 0)
				return;

			float ratio = Math.Min((float)side / image.Width, (float)side / image.Height);
			button.ImageSize = new Size(Math.Max(1, (int)(image.Width * ratio)), Math.Max(1, (int)(image.Height * ratio)));
		}
	}
}
