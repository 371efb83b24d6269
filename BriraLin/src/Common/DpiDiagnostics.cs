using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Common
{
	/// <summary>
	/// Writes the measured layout of popup lists to the debug log, to trace scaling problems on
	/// displays with a DPI other than 96.
	/// </summary>
	public static class DpiDiagnostics
	{
		public static void LogPopupLayout(Control popup, Size defaultSize, int defaultItemHeight, int itemOnPageCount,
										  bool scrollEnabled, System.Collections.ICollection itemList, Control scrollPanel)
		{
			if (popup == null)
				return;

			float dpi = 96f;
			try
			{
				using (Graphics g = popup.CreateGraphics())
					dpi = g.DpiY;
			}
			catch (Exception)
			{
			}

			AppLogger.Debug(string.Format(
				"{0}: dpi {1}, size {2}x{3} (default {4}x{5}), item height {6}, {7} items, {8} per page, scroll {9}, panel {10}",
				popup.GetType().Name, dpi, popup.Width, popup.Height, defaultSize.Width, defaultSize.Height,
				defaultItemHeight, itemList != null ? itemList.Count : 0, itemOnPageCount, scrollEnabled ? "on" : "off",
				scrollPanel != null ? scrollPanel.Width + "x" + scrollPanel.Height : "-"));
		}
	}
}
