/*
 * A header-style toggle in which a ShadowBox fills the control and holds a bordered, gradient
 * SimpleLabel showing the caption. A mouse-down on the control, the box or the label runs
 * MouseDownHandler. It raises BeforeExpandCollapse with the current state so a subscriber can
 * cancel, then flips IsExpanded, whose setter raises ExpandCollapse with the new state. Most
 * appearance properties forward to the label or the shadow box. MakeGrayscale3 is a standalone
 * static helper that returns a gray copy of an image.
 */
using BriraLin.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Controls
{
	public class ExpandCollapseButton : UserControl, ILayoutSupport
	{
		[System.ComponentModel.Category("ExpandCollapseButton")]
		[System.ComponentModel.Description("Occurs when the button has expanded or collapsed.")]
		[System.ComponentModel.Browsable(true)]
		public event EventHandler<ExpandCollapseEventArgs> ExpandCollapse;

		[System.ComponentModel.Category("ExpandCollapseButton")]
		[System.ComponentModel.Description("Occurs before the button has expanded or collapsed.")]
		[System.ComponentModel.Browsable(true)]
		public event EventHandler<BeforeExpandCollapseEventArgs> BeforeExpandCollapse;

		/// <summary>
		/// Starts collapsed and changes only through IsExpanded.
		/// </summary>
		private bool _isExpanded = false;
		private System.Drawing.Color backColorStart = SystemColors.Control;
		private System.Drawing.Color backColorEnd = SystemColors.ControlDark;
		private System.Drawing.Color outerBorderColor = Color.DarkGray;
		private System.Drawing.Color innerBorderColor = Color.White;
		private bool transparencyLocked = false;

		private ShadowBox shadowBox1;
		private SimpleLabel textLabel;

		public ExpandCollapseButton()
        {
			// SupportsTransparentBackColor has to be set before BackColor becomes Transparent,
			// because WinForms rejects a transparent back color on controls without that style.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

			this.BackColor = System.Drawing.Color.Transparent;
			// This matches the DefaultValue declared on Font; the label does not exist yet, so it
			// is not forwarded here.
			this.Font = new Font("Arial", 9, FontStyle.Regular);


			InitializeComponent();
			_isExpanded = false;
        }

		#region Advanced Design

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
		public override System.Drawing.Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		public override System.Drawing.Color ForeColor
		{
			// Reads come from the label, so a color set directly on the label shows here as well.
			get
			{
				if (textLabel != null)
					return textLabel.ForeColor;
				else
					return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
				if (textLabel != null)
					textLabel.ForeColor = value;
			}
		}

		[System.ComponentModel.DefaultValue(typeof(Font), "Arial, 9pt, style=Regular")]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
				if (textLabel != null)
					textLabel.Font = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Color BackColorStart
		{
			get { return backColorStart; }
			set
			{
				// Forwards only on a real change; the initial field values match what
				// InitializeComponent gives the label.
				if (backColorStart != value)
				{
					backColorStart = value;
					if (textLabel != null)
						textLabel.BackColorStart = backColorStart;
				}
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Color BackColorEnd
		{
			get { return backColorEnd; }
			set
			{
				if (backColorEnd != value)
				{
					backColorEnd = value;
					if (textLabel != null)
						textLabel.BackColorEnd = backColorEnd;
				}
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool EnableGradient
        {
			get
            {
				// Any fill style other than LinearGradient reads as false, and assigning false
				// selects None.
				if (textLabel != null)
					return textLabel.Fill.Style == Common.FillStyle.LinearGradient;
				else
					return false;
            }
			set
            {
				if (textLabel != null)
					textLabel.Fill.Style = value ? Common.FillStyle.LinearGradient : Common.FillStyle.None;
            }
        }

		[System.ComponentModel.Browsable(false)]
		public bool EnableShadow
		{
			get
			{
				if (shadowBox1 != null)
					return shadowBox1.ShadowOn;
				else
					return false;
			}
			set
			{
				if (shadowBox1 != null)
                    shadowBox1.ShadowOn = value;
			}
		}

		public override string Text
		{
			get
			{
				if (textLabel != null)
					return textLabel.Text;
				else
					return base.Text;
			}
			// The value goes only to the label and is dropped when there is no label, so base.Text
			// is never updated through this setter.
			set
			{
				if (textLabel != null)
					textLabel.Text = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("ExpandCollapseButton")]
		[System.ComponentModel.Description("Expand or collapse button.")]
		public bool IsExpanded
		{
			get { return _isExpanded; }
			// Raises ExpandCollapse on every assignment, including one that leaves the value
			// unchanged.
			set
			{
				_isExpanded = value;
				OnExpandCollapse();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool LayoutLocked
		{
			// Always reports false, and assignments are discarded.
			get { return false; }
			set { }
		}

		[System.ComponentModel.Browsable(false)]
		public bool TransparencyLocked
        {
			get => transparencyLocked;
			set 
            {
				transparencyLocked = value;
				if (textLabel != null)
					textLabel.TransparencyLocked = value;
            }
        }

		#endregion

		#region Event function

		protected virtual void OnExpandCollapse()
		{
			// Copying the delegate to a local keeps the null check and the call on the same
			// handler list.
			EventHandler<ExpandCollapseEventArgs> handler = ExpandCollapse;
			if (handler != null)
			{
				handler(this, new ExpandCollapseEventArgs(_isExpanded));
			}
		}

		#endregion

		// 회색변환
		public static System.Drawing.Bitmap MakeGrayscale3(System.Drawing.Image original)
		{
			//create a blank bitmap the same size as original
			System.Drawing.Bitmap newBitmap = new System.Drawing.Bitmap(original.Width, original.Height);

			//get a graphics object from the new image
			using (Graphics g = Graphics.FromImage(newBitmap))
			{
				
				//create the grayscale ColorMatrix
				System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
				 new float[][]
				 {
					 new float[] {.3f, .3f, .3f, 0, 0},
					 new float[] {.59f, .59f, .59f, 0, 0},
					 new float[] {.11f, .11f, .11f, 0, 0},
					 new float[] {0, 0, 0, 1, 0},
					 new float[] {0, 0, 0, 0, 1}
				 });

				//create some image attributes
				System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

				//set the color matrix attribute
				attributes.SetColorMatrix(colorMatrix);

				//draw the original image on the new image
				//using the grayscale color matrix
				g.DrawImage(original, new System.Drawing.Rectangle(0, 0, original.Width, original.Height),
				   0, 0, original.Width, original.Height, System.Drawing.GraphicsUnit.Pixel, attributes);

				//dispose the Graphics object
				g.Dispose();
			}
			// The caller owns the returned bitmap. Each color channel of a pixel becomes
			// 0.3R+0.59G+0.11B and alpha is kept; for example, (100,200,50) becomes about 153 in
			// all three channels.
			return newBitmap;
		}

		private void MouseDownHandler(object sender, MouseEventArgs e)
		{
			// Without subscribers, cancel stays false and the toggle always happens.
			bool cancel = false;
			var bhandler = BeforeExpandCollapse;
			if (bhandler != null)
			{
				// The arguments carry the state before the flip, so subscribers see the value that
				// is about to change.
				var eb = new BeforeExpandCollapseEventArgs(_isExpanded);
				bhandler(this, eb);
				cancel = eb.Cancel;
			}

			if (!cancel)
			{
				// Going through the property raises ExpandCollapse; for example, a collapsed
				// button with no cancel becomes expanded and reports true.
				IsExpanded = !IsExpanded;
			}
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Standard designer disposal: the components container is released before the base
			// control is disposed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpandCollapseButton));
			this.shadowBox1 = new BriraLin.Controls.ShadowBox();
			this.textLabel = new BriraLin.Controls.SimpleLabel();
			this.shadowBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textLabel)).BeginInit();
			this.SuspendLayout();
			// 
			// shadowBox1
			// 
			this.shadowBox1.Controls.Add(this.textLabel);
			this.shadowBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.shadowBox1.Location = new System.Drawing.Point(0, 0);
			this.shadowBox1.Name = "shadowBox1";
			this.shadowBox1.Padding = new System.Windows.Forms.Padding(8, 5, 8, 7);
			this.shadowBox1.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.shadowBox1.ShadowHeight = 10;
			this.shadowBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowOffset")));
			this.shadowBox1.ShadowOn = true;
			this.shadowBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox1.ShadowScale")));
			this.shadowBox1.Size = new System.Drawing.Size(638, 39);
			this.shadowBox1.TabIndex = 0;
			this.shadowBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownHandler);
			// 
			// textLabel
			// 
			this.textLabel.Allow3DText = true;
			this.textLabel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.textLabel.BackColorStart = System.Drawing.SystemColors.Control;
			this.textLabel.BorderSize = BriraLin.Common.BorderSize.Etched;
			this.textLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textLabel.Fill.GradientAngle = 90F;
			this.textLabel.Fill.GradientCenter = -0.5F;
			this.textLabel.Fill.Style = BriraLin.Common.FillStyle.LinearGradient;
			this.textLabel.InnerBorderColor = System.Drawing.Color.Black;
			this.textLabel.LayoutLocked = false;
			this.textLabel.Location = new System.Drawing.Point(8, 5);
			this.textLabel.Name = "textLabel";
			this.textLabel.OuterBorderColor = System.Drawing.Color.Black;
			this.textLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.textLabel.ShowBorder = true;
			this.textLabel.Size = new System.Drawing.Size(622, 27);
			this.textLabel.TabIndex = 0;
			this.textLabel.Text = "Caption";
			this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.textLabel.TransparencyLocked = false;
			this.textLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownHandler);
			// 
			// ExpandCollapseButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.shadowBox1);
			this.Name = "ExpandCollapseButton";
			this.Size = new System.Drawing.Size(638, 39);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownHandler);
			this.shadowBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textLabel)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
