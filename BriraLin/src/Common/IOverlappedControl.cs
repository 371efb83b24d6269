/*
 * Declares a control that can switch into an overlapping mode and hold an image together with its
 * rectangle.
 */
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Common;

namespace BriraLin.Common {
	public interface IOverlappedControl {

		bool OverlapingMode { get; set; }

		Image OverlappedImage { get; set; }
		Rectangle OverlappedRectangle { get; set; }
	}

}
