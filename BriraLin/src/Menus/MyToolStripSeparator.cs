/*
 * A separator that paints its own two-color line. On drop-downs it draws horizontal bands whose
 * thickness scales with DPI; elsewhere it draws one-pixel vertical lines. DoubleSize draws an
 * inner/outer pair at both edges instead of one pair in the middle. On drop-downs the preferred
 * height also has a DPI-scaled minimum.
 */
using System.Windows.Forms;
using System.Drawing;
using BriraLin.AppContainer;
using System;

namespace BriraLin.Menus {
	public class MyToolStripSeparator : ToolStripSeparator {
		private bool doubleSize = false;
		private Color innerColor = Color.Black;
		private Color outerColor = Color.White;

		public MyToolStripSeparator() {
		}

		public bool DoubleSize {
			get { return doubleSize; }
			set { doubleSize = value; }
		}

		public Color InnerColor {
			get { return innerColor; }
			set { innerColor = value; }
		}

		public Color OuterColor {
			get { return outerColor; }
			set { outerColor = value; }
		}

		public override Size GetPreferredSize(Size constrainingSize) {
			// Overflow items and vertical owners use DefaultSize and skip the base measurement.
			if (IsOnOverflow || Owner.Orientation == Orientation.Vertical) {
				return DefaultSize;
			} else {
				Size r = base.GetPreferredSize(constrainingSize);
				if (IsOnDropDown)
					r.Height = Math.Max(r.Height, HostUIContainer.ScaleToDpi(6));
				return r;

			}
		}


		protected override void OnPaint(PaintEventArgs e) {
			if (IsOnDropDown) {
				int lineThickness = LineThickness;
				using (SolidBrush b1 = new SolidBrush(innerColor))
				using (SolidBrush b2 = new SolidBrush(outerColor)) {
					if (doubleSize) {
						// Example with Height 6 and thickness 1: inner and outer bands sit on rows
						// 0 and 1 and again on rows 4 and 5.
						e.Graphics.FillRectangle(b1, 0, 0, Width, lineThickness);
						e.Graphics.FillRectangle(b2, 0, lineThickness, Width, lineThickness);
						e.Graphics.FillRectangle(b1, 0, Height - 2 * lineThickness, Width, lineThickness);
						e.Graphics.FillRectangle(b2, 0, Height - lineThickness, Width, lineThickness);
					} else {
						// Example with Height 6 and thickness 1: the inner band is on row 2 and
						// the outer band on row 3.
						e.Graphics.FillRectangle(b1, 0, Height / 2 - lineThickness, Width, lineThickness);
						e.Graphics.FillRectangle(b2, 0, Height / 2, Width, lineThickness);
					}
				}
			} else {
				if (doubleSize) {
					// Vertical lines use one-pixel pens with no DPI scaling. The double form marks
					// both side edges.
					e.Graphics.DrawLine(new Pen(innerColor), 0, 0, 0, Height - 1);
					e.Graphics.DrawLine(new Pen(outerColor), 1, 0, 1, Height - 1);
					e.Graphics.DrawLine(new Pen(innerColor), Width - 2, 0, Width - 2, Height - 1);
					e.Graphics.DrawLine(new Pen(outerColor), Width - 1, 0, Width - 1, Height - 1);
				} else {
					e.Graphics.DrawLine(new Pen(innerColor), Width / 2 - 1, 0, Width / 2 - 1, Height);
					e.Graphics.DrawLine(new Pen(outerColor), Width / 2, 0, Width / 2, Height);
				}
			}
		}

		private static int LineThickness {
			// Half the scaled value of 2, never below 1. Example: ScaleToDpi(2) = 4 gives 2.
			get { return Math.Max(1, HostUIContainer.ScaleToDpi(2) / 2); }
		}

		private Color Get3DColor(Color baseColor) {
			Color color;

			// Bright bases get darker and dark bases lighter, in four brightness steps. Example: a
			// brightness of 0.6 uses ControlPaint.Dark.
			if (baseColor.GetBrightness() >= 0.75f)
				color = ControlPaint.DarkDark(baseColor);
			else if (baseColor.GetBrightness() >= 0.5f)
				color = ControlPaint.Dark(baseColor);
			else if (baseColor.GetBrightness() >= 0.25)
				color = ControlPaint.Light(baseColor);
			else
				color = ControlPaint.LightLight(baseColor);
			return color;
		}
	}
}
