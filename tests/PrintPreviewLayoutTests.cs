using System.Drawing;
using System.Windows.Forms;
using BriraLin.Controls;
using Xunit;

namespace BriraLin.Tests
{
	// The page grid of the Print and Print Preview dialogs: pages are laid out row by row, each row centred.
	public class PrintPreviewLayoutTests
	{
		private static Panel Grid(int width, int height, params Size[] pages)
		{
			var panel = new Panel { Size = new Size(width, height), Padding = Padding.Empty };
			foreach (var size in pages)
				panel.Controls.Add(new Control { Size = size, Margin = Padding.Empty });
			return panel;
		}

		[Fact]
		public void RowsAreCentredAndAHiddenPageKeepsItsCell()
		{
			var panel = Grid(400, 300, new Size(100, 100), new Size(100, 100), new Size(50, 40), new Size(50, 40));
			panel.Controls[2].Visible = false;
			var layout = new PrintPreviewPaneLayout { Columns = 2, Rows = 2 };

			layout.Layout(panel, new LayoutEventArgs(panel, "Parent"));

			// content height 100 + 40 = 140, centred in 300
			Assert.Equal(new Point(100, 80), panel.Controls[0].Location);
			Assert.Equal(new Point(200, 80), panel.Controls[1].Location);
			// the second row holds only the visible 50-wide page, centred on its own width
			Assert.Equal(new Point(175, 180), panel.Controls[3].Location);
		}
	}
}
