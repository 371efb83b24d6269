/*
 * Arranges a container's child controls into a grid of Rows by Columns, centring the whole block
 * vertically and each row horizontally inside the display rectangle. Layout first measures every
 * row, then places the controls in a second pass that walks the child collection the same way, so
 * both passes must step through the controls in the same order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;

namespace BriraLin.Controls
{
	public class PrintPreviewPaneLayout : LayoutEngine
	{
		private int columns = 1;
		private int rows = 1;

		public PrintPreviewPaneLayout()
		{
			;
		}

		public int Columns
		{
			get { return columns; }
			set
			{
				// Values below 1 are ignored and the previous count is kept.
				if (value < 1)
					return;

				columns = value;
			}
		}

		public int Rows
		{
			get { return rows; }
			set
			{
				if (value < 1)
					return;

				rows = value;
			}
		}

		public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
		{
			// Only a layout triggered by a change of the Parent property rearranges anything; all
			// other layouts leave positions as they are.
			if (layoutEventArgs.AffectedProperty == "Parent")
			{
				Control parent = container as Control;
				Rectangle dr = parent.DisplayRectangle;

				if (columns >= 1 && rows >= 1 && parent.Controls.Count > 0)
				{
					int x, y;

					Point loc = Point.Empty;
					Control c;

                    List<Size> sizes = new List<Size>();
					int controlIndex = 0;
					int rowHeight;
					int rowWidth;
					int totalHeight = 0;

					// Get size info about each row
					for (int r = 0; r < rows; r++)
					{
						rowHeight = 0;
						rowWidth = 0;

						for (int cols = 0; cols < columns; cols++)
						{
							if (controlIndex >= parent.Controls.Count)
								break;

							c = parent.Controls[controlIndex++];
							// A hidden control still uses up its grid cell, because controlIndex
							// has already moved past it.
							if (!c.Visible)
								continue;

							rowWidth += c.Width + c.Margin.Right;

							if (rowHeight < c.Height + c.Margin.Bottom)
								rowHeight = c.Height + c.Margin.Bottom;
						}

                        sizes.Add(new Size(rowWidth, rowHeight));
						totalHeight += rowHeight;
					}

					// Layout each control into a grid matrix
					controlIndex = 0;
                    // Goes negative when the rows are taller than the display area, which places
                    // the top row above it.
                    y = (dr.Height - totalHeight) / 2;

					for (int r = 0; r < rows; r++)
					{
                        Size rowSize = sizes[r];

						// Example: a display 500 wide and two 200-wide controls with right margins
						// of 10 give a row width of 420 and x = 40.
						x = (dr.Width - rowSize.Width) / 2;
						loc = new Point(x, y);

						for (int cols = 0; cols < columns; cols++)
						{
							// Controls beyond Rows times Columns are never reached and keep their
							// old locations.
							if (controlIndex >= parent.Controls.Count)
								return false;

							c = parent.Controls[controlIndex++];
							if (!c.Visible)
								continue;

							c.Location = loc;

							loc.X += c.Width + c.Margin.Right;
						}

						y += rowSize.Height;
					}
				}
			}

			// Returning false tells the caller that the container's parent need not be laid out
			// again.
			return false;
		}
	}
}
