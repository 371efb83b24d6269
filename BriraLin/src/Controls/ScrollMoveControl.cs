/*
 * A transparent overlay control that shows itself at a given location and size, and captures an
 * image of its own drawing whenever it becomes visible. ShowFrame sets the bounds and raises
 * OnBeforeShow on the first showing, then sets Visible. That fires VisibleChanged, which runs
 * CreateFrames to render the control into imageDefaultFrame. In that bitmap, pixels of the back
 * colour are made transparent. The control owns and disposes its frame bitmaps.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;


namespace BriraLin.Controls
{
    /// <summary>
    /// Moved and resized on each ShowFrame call; its rendered appearance is read back through
    /// ImageDefaultFrame.
    /// </summary>
    public class ScrollMoveControl : System.Windows.Forms.UserControl
    {
        //--------------------------------------------------------------------------------------------------------
        public enum MoveDirections : int
        {
            Default = 0,

            Forward = 1,

            Backward = 2
        }

        //--------------------------------------------------------------------------------------------------------
        public event EventHandler OnBeforeShow;

        //--------------------------------------------------------------------------------------------------------
        private ScrollListManager manager = null;

        /// <summary>
        /// Null until the control is first made visible; replaced, and the old one disposed, on
        /// every CreateFrames call.
        /// </summary>
        private Bitmap imageDefaultFrame = null;

        private Bitmap imageMoveUpFrame = null;

        private Bitmap imageMoveDownFrame = null;
        
        private const int WS_EX_NOACTIVATE = 134217728;

		private const int WM_MOUSEACTIVATE = 33;

		private const int MA_NOACTIVATE = 3;

        private const int WM_SETFOCUS = 7;

        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();

        [DllImport("user32")]
        public static extern int SetForegroundWindow(IntPtr hWnd);

		private System.ComponentModel.IContainer components = null;

        //--------------------------------------------------------------------------------------------------------
		public ScrollMoveControl()
		{
            // SupportsTransparentBackColor must be enabled before BackColor is set to Transparent
            // below, since WinForms rejects a transparent back colour otherwise.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            BackColor = System.Drawing.Color.Transparent;

			InitializeComponent();
		}

        //--------------------------------------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			// Bitmaps hold GDI resources, so they are released here on explicit disposal rather
			// than left to finalization.
			if( disposing )
			{
                if(imageDefaultFrame != null)
                {
                    imageDefaultFrame.Dispose();
                    imageDefaultFrame = null;
                }

                if(imageMoveUpFrame != null)
                {
                    imageMoveUpFrame.Dispose();
                    imageMoveUpFrame = null;
                }

                if(imageMoveUpFrame != null)
                {
                    imageMoveDownFrame.Dispose();
                    imageMoveDownFrame = null;
                }

				if(components != null)
					components.Dispose();
			}

			base.Dispose( disposing );
		}

        //--------------------------------------------------------------------------------------------------------
        [DefaultValue(typeof(System.Drawing.Color), "Transparent")]
        public override System.Drawing.Color BackColor
        {
            // Overridden only to carry the DefaultValue attribute, matching the constructor, so
            // the designer treats Transparent as the default.
            get
            { 
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
            }
        }

        //--------------------------------------------------------------------------------------------------------
        public Bitmap ImageDefaultFrame
        {
            get
            {
                // Because CreateFrames disposes the previous bitmap, a reference held across a
                // later showing may point to a disposed image.
                return imageDefaultFrame;
            }
        }

        //--------------------------------------------------------------------------------------------------------
        public void ShowFrame(IWin32Window parent, Point location, Size size)
        {
            // Only a hidden control raises OnBeforeShow, after its bounds are set, so handlers see
            // the final location and size. Setting Visible last triggers the frame capture at that
            // size.
            if(!Visible)
            {
                Location = location;

                Size = size;

                if(OnBeforeShow != null) OnBeforeShow(this, EventArgs.Empty);

                BringToFront();
                
                Visible = true;
            }
            else
            {
                // When the control is already visible, it is just moved, resized and raised in
                // z-order, without the event or a new capture.
                Location = location;

                Size = size;

                BringToFront();
            }
        }

        //--------------------------------------------------------------------------------------------------------
        public void HideFrame()
        {
            // Hiding fires VisibleChanged too, but the handler captures a frame only when Visible
            // is true.
            Visible = false;
        }

        //--------------------------------------------------------------------------------------------------------
        internal void SetScrollManager(ScrollListManager manager)
        {
            // Only stored.
            this.manager = manager;
        }

        #region Private Mehods

        //----------------------------------------------------------------------------------------------------
        internal void CreateFrames(int width, int height)   
        {
            // Disposes the previous frame before replacing it, so repeated showings do not
            // accumulate GDI bitmaps.
            if(imageDefaultFrame != null)
                imageDefaultFrame.Dispose();

            Size  = new Size(width, height);

            imageDefaultFrame = new Bitmap(Size.Width, Size.Height);

            // Renders the control's current painting into the bitmap, at the full control size.
            DrawToBitmap(imageDefaultFrame, 
                         new Rectangle(0, 0, Size.Width, Size.Height));
        
            // Pixels equal to the back colour become transparent, leaving only what was drawn.
            imageDefaultFrame.MakeTransparent(BackColor);
        }

        #endregion

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        private void ScrollMoveForm_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every transition to visible, so the frame reflects the size set by
            // ShowFrame.
            if(Visible)
                CreateFrames(Width, Height);
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ScrollMoveForm
            // 
            this.ClientSize = new Size(100, 100);
            this.Name = "ScrollMoveForm";
            this.VisibleChanged += new EventHandler(ScrollMoveForm_VisibleChanged);
            this.ResumeLayout(false);
		}

		#endregion
    }
}
