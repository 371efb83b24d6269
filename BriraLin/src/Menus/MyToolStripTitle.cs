/*
 * A label that can't be selected and serves as a right-aligned title inside a tool strip, with
 * Title mapped onto Text. When LongestTtitle is set, the preferred width becomes that string's
 * measured width instead of the label's own. The separator color properties always return black
 * and white and ignore assignments.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using BriraLin.AppContainer;
using System.ComponentModel.Design;

namespace BriraLin.Menus {
	public class MyToolStripTitle : ToolStripLabel {
		bool disposed = false;
		Font defaultFont = new Font("Arial", 9.0f);
		string longestTitle = null;

		public MyToolStripTitle(ToolStrip container)
			: base() {
			TextAlign = ContentAlignment.MiddleRight;
		}

		protected override void Dispose(bool disposing) {
			if (!disposed) {
				disposed = true;
			}
			base.Dispose(disposing);
		}

		static Control CreateControlInstance() {
			ToolStripTitleControl ctrl = new ToolStripTitleControl();
			ctrl.BorderStyle = BorderStyle.None;
			return ctrl;
		}

		public string Title {
			get { return Text; }
			set { Text = value; }
		}

		[Browsable(false)]
		public string LongestTtitle {
			get { return longestTitle; }
			set { longestTitle = value; }
		}

		public Color InnerSeparatorColor {
			get { return Color.Black; }
			set { }
		}

		public Color OuterSeparatorColor {
			get { return Color.White; }
			set { }
		}

		public override Font Font {
			get {
				return base.Font;
			}
			set {
				base.Font = value;
			}
		}

		public override Color BackColor {
			get { return base.BackColor; }
			set {
				base.BackColor = value;
			}
		}

		public override Color ForeColor {
			get { return base.ForeColor; }
			set {
				base.ForeColor = value;
			}
		}

		protected override Size DefaultSize {
			// Default size is 10×22.
			get { return new Size(10, 22); }
		}

		public override bool CanSelect {
			// Always false, so the strip never selects this item.
			get { return false; }
		}

		internal bool ShouldSerializeFont() {
			// The designer writes Font only when it is a different object from defaultFont; the
			// comparison is by reference.
			return defaultFont != Font;
		}

		protected override bool ProcessDialogKey(Keys keyData) {
			return base.ProcessDialogKey(keyData);
		}


		public override Size GetPreferredSize(Size constrainingSize) {
			Size r = base.GetPreferredSize(constrainingSize);
			// Width comes from longestTitle and height from the base size, so titles of any length
			// get the same width. Owner must be non-null here.
			if (!string.IsNullOrEmpty(longestTitle)) {
				using (Graphics g = Owner.CreateGraphics()) {
					SizeF sZ = g.MeasureString(Text, Font);
					r = new Size((int)(g.MeasureString(longestTitle, Font).Width), r.Height);
				}
			}
			return r;
		}

		protected override void OnPaint(PaintEventArgs e) {
			if (Owner != null) {
			}

			base.OnPaint(e);
		}

	}
}
