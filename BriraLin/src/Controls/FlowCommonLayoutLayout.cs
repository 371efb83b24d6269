using BriraLin.Common;
using System.Windows.Forms.Layout;

namespace BriraLin.Controls
{
	/// <summary>
	/// Layout engine that is designed for the <see cref="FlowLayoutPanel"/> and <see cref="CollapsiblePanel"/>.
	/// This layout engine addresses all the overlapping issues inherent with the default layout engine that ships
	/// with Microsoft.NET.
	/// </summary>
	public class FlowCommonLayoutLayout : LayoutEngine
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FlowCommonLayoutLayout"/> class.
		/// </summary>
		public FlowCommonLayoutLayout()
		{ }

		/// <summary>
		/// Causes the control to to be stacked from top to bottom of the parent control respecting display rectangle and margins.
		/// </summary>
		/// <param name="container">The <see cref="Control"/> hosting layout logic.</param>
		/// <param name="layoutEventArgs">The event arguments describing the state of the <see cref="Control"/> being layed out.</param>
		/// <returns><see langword="false"/> in all cases.</returns>
		public override bool Layout(object container, System.Windows.Forms.LayoutEventArgs layoutEventArgs)
		{
			// Assumes the container is a Control; any other object leaves c null and the next line
			// throws.
			System.Windows.Forms.Control c = container as System.Windows.Forms.Control;
			System.Drawing.Rectangle displayRectangle = c.DisplayRectangle;
			System.Drawing.Point curLoc = displayRectangle.Location;
			foreach (System.Windows.Forms.Control ctl in c.Controls)
			{
				// Hidden controls and ILayoutSupport controls with LayoutLocked set take no space
				// and keep their own location.
				if (ctl.Visible && !(ctl is ILayoutSupport && ((ILayoutSupport)ctl).LayoutLocked))
				{
					// Each control is placed at the running cursor pushed in by its left and top
					// margin.
					curLoc.Offset(ctl.Margin.Left, ctl.Margin.Top);
					ctl.Location = curLoc;
					if (ctl.AutoSize)
					{
						//we need to change the preferred width to the display rectangle to not overlap other controls
						ctl.Size = ctl.GetPreferredSize(displayRectangle.Size);// includes the margins
					}
					// X goes back to the display rectangle's left edge, so margins never build up
					// sideways from one row to the next.
					curLoc.X = displayRectangle.X; //hard reset x
					// The next control starts below this one plus its bottom margin; its top
					// margin is added when it is placed.
					curLoc.Y += ctl.Height + ctl.Margin.Bottom;
				}//end visibile if
			}//end foreach
			// Returning false tells the caller the parent need not lay itself out again.
			return false;
		}
	}
}
