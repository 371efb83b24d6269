using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BriraLin.Controls
{
	public class SimpleTextBox : TextBox
	{
		private bool disposed = false;
		private bool alreadyHooked = false;
		private bool isFontSet = true;
		private bool mouseIsOver = false;
		private Font defaultFont = new Font("Arial", 9);
		private Color borderColor = Color.Black;
		private Control ownerControl = null;
		private string previousText = string.Empty;
		private bool resetTextInProgress = false;

		#region APIs

		[StructLayout(LayoutKind.Sequential)]
		private struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;

			public RECT(int left, int top, int right, int bottom)
			{
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}
			public RECT(Rectangle r)
			{
				this.left = r.Left;
				this.top = r.Top;
				this.right = r.Right;
				this.bottom = r.Bottom;
			}
			public static RECT FromXYWH(int x, int y, int width, int height)
			{
				return new RECT(x, y, x + width, y + height);
			}
			public Size Size
			{
				get
				{
					return new Size(this.right - this.left, this.bottom - this.top);
				}
			}
		}

		[DllImport("user32.dll")]
		static extern bool AdjustWindowRectEx(ref RECT lpRect, int dwStyle, bool bMenu, int dwExStyle);

		[DllImport("user32.dll")]
		static extern bool GetClientRect(HandleRef hWnd, [In, Out] ref RECT rect);

		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(HandleRef hObject);

		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateRectRgn(int x1, int y1, int x2, int y2);

		[DllImport("gdi32.dll")]
		private static extern int CombineRgn(HandleRef hRgn, HandleRef hRgn1, HandleRef hRgn2, int nCombineMode);

		[DllImport("user32.dll")]
		private static extern bool RedrawWindow(HandleRef hwnd, ref RECT rcUpdate, HandleRef hrgnUpdate, int flags);

		[DllImport("user32.dll")]
		private static extern IntPtr GetWindowDC(HandleRef hWnd);

		[DllImport("user32.dll")]
		private static extern int ReleaseDC(HandleRef hWnd, HandleRef hDC);

		private static HandleRef NullHandleRef = new HandleRef(null, IntPtr.Zero);

		#endregion // APIs

		#region Events

		public event OnApplyText_EventHandler OnApplyText;
		public event OnResetText_EventHandler OnResetText;

		#endregion  // Events

		#region Constructor & Destructor

		public SimpleTextBox()
		{
			// The Font override sets isFontSet, so it is cleared afterwards to mark the font as
			// the default.
			this.Font = defaultFont;
			isFontSet = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!disposed)
				{
					// The flag makes a second Dispose skip the unhook and font disposal.
					disposed = true;
					// SystemEvents is static and holds a reference to this handler, so it is
					// unhooked here.
					HookStaticEvents(false);

					if (defaultFont != null)
					{
						defaultFont.Dispose();
						defaultFont = null;
					}
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Public Methods

		public override string Text
		{
			get { return base.Text; }

			set
			{
				base.Text = value;
				// Assigning Text also makes it the committed text, so Escape restores it and a
				// later focus loss reports no change.
				this.previousText = (value == null ? String.Empty : value);
			}
		}

		[Browsable(false)]
		public Control Owner
		{
			get { return this.ownerControl; }
			internal set { this.ownerControl = value; }
		}

		public Color BorderColor
		{
			get { return this.borderColor; }
			set { borderColor = value; }
		}

		public override void ResetText()
		{
			// The flag stops OnLostFocus from committing while a reset is running, for instance if
			// a listener moves focus.
			resetTextInProgress = true;
			try
			{
				if (OnResetText != null)
					OnResetText(this, ref this.previousText);
				base.Text = this.previousText;
			}
			finally
			{
				resetTextInProgress = false;
			}
		}

		public void ApplyText(bool textChanged)
		{
			// Committing the current text first means an unchanged result from the listener still
			// counts as committed.
			previousText = this.Text;
			if (this.OnApplyText != null)
			{
				string newText = this.Text;
				OnApplyText(this, textChanged, ref newText);
				if (newText != this.Text)
				{
					previousText = newText;
					this.Text = newText;
				}
			}
		}
		#endregion

		#region Private Methods

		private void HookStaticEvents(bool hook)
		{
			if (hook)
			{
				try
				{
					Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(OnUserPreferenceChanged);
				}
				finally
				{
					alreadyHooked = true;
				}
			}
			else if (alreadyHooked)
			{
				try
				{
					Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(OnUserPreferenceChanged);
				}
				finally
				{
					alreadyHooked = false;
				}
			}
		}

		//
		// A popup textbox has a 3D border and is owned by a scrollable control;
		// such a textbox gets its non-client area painted flat.
		//
		private bool IsPopupTextBox
		{
			get { return (this.BorderStyle == BorderStyle.Fixed3D && ownerControl is ScrollableControl); }
		}

		//
		// Forces a redraw of the non-client area (the part outside the client
		// rectangle), so that our WM_NCPAINT handler draws the border.
		//
		private void InvalidateNonClient()
		{
			if (IsPopupTextBox)
			{
				RECT ry = AbsoluteClientRECT;

				HandleRef rgnEntire = NullHandleRef;
				HandleRef rgnClient = NullHandleRef;
				HandleRef rgnClip = NullHandleRef;

				try
				{
					rgnEntire = new HandleRef(this, CreateRectRgn(0, 0, Width, Height));
					rgnClient = new HandleRef(this, CreateRectRgn(ry.left, ry.top, ry.right, ry.bottom));
					rgnClip = new HandleRef(this, CreateRectRgn(0, 0, 0, 0));

					// Whole window XOR client rectangle leaves just the frame ring, so only the
					// border is repainted.
					CombineRgn(rgnClip, rgnEntire, rgnClient, 3 /*RGN_XOR*/);
					RECT emptyrect = new RECT();
					RedrawWindow(new HandleRef(this, Handle), ref emptyrect, rgnClip, 0x705);
				}
				finally
				{
					// Nested finally blocks make each DeleteObject run even if an earlier one
					// throws; zero handles were never created and are skipped.
					try
					{
						if (rgnClip.Handle != IntPtr.Zero)
							DeleteObject(rgnClip);
					}
					finally
					{
						try
						{
							if (rgnClient.Handle != IntPtr.Zero)
								DeleteObject(rgnClient);
						}
						finally
						{
							if (rgnEntire.Handle != IntPtr.Zero)
								DeleteObject(rgnEntire);
						}
					}
				}
			}
		}
		#endregion

		#region Event Handlers

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			InvalidateNonClient();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			InvalidateNonClient();

			if (!resetTextInProgress)
			{
				// textChanged compares with the last commit: committed "abc" and now "abd" gives
				// true.
				this.ApplyText(previousText != this.Text);
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			this.MouseIsOver = true;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.MouseIsOver = false;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
		}

		private void OnUserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
		{
			// Once a caller sets Font, preference changes no longer replace it.
			if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window && !this.isFontSet)
			{
				this.Font = defaultFont;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// No subscription is made while disposing, after Dispose has already unhooked.
			if (!this.Disposing && !this.IsDisposed)
			{
				HookStaticEvents(this.Visible);
			}
		}
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Return and Escape never reach base.OnKeyDown, so KeyDown subscribers do not see
				// them.
				case System.Windows.Forms.Keys.Return:
					ApplyText(previousText != this.Text);
					break;

				case System.Windows.Forms.Keys.Escape:
					ResetText();
					break;

				default:
					base.OnKeyDown(e); break;
			}
		}
		#endregion

		#region WNDPROC Maessages

		//
		// Handle basic painting of the edit control...
		//
		private void WmNCPaint(ref Message m)
		{
			// if we're not a popup edit control, do the default thing, and return...
			if (!IsPopupTextBox)
			{
				base.WndProc(ref m);
				return;
			}

			//
			// We will paint the non-client area of the control ourselves (with a black border f.
			// example.
			//
			HandleRef dc = new HandleRef(this, GetWindowDC(new HandleRef(this, m.HWnd)));
			// GetWindowDC returned no device context; nothing can be painted, so the failure is
			// raised rather than ignored.
			if (dc.Handle == IntPtr.Zero)
				throw new Win32Exception();

			try
			{
				Color borderColor2 = this.borderColor;
				Color backColor2 = this.BackColor;

				//
				// The control paints its own client area; we only paint the bit around it.
				// A disabled text box is painted gray, so the surrounding area is painted
				// in the disabled colors as well.
				//
				if (!this.Enabled)
				{
					borderColor2 = SystemColors.ControlDark;
					backColor2 = SystemColors.Control;
				}

				using (Graphics g = Graphics.FromHdcInternal(dc.Handle))
				{
					//
					// Paint filler rect in background color around the control.
					//
					Rectangle clientRect = this.AbsoluteClientRectangle;
					using (Brush b = new SolidBrush(backColor2))
					{
						// The filler is painted before the border so the border lands on top of
						// it.
						g.FillRectangle(b, 0, 0, this.Width, clientRect.Top);
						g.FillRectangle(b, 0, 0, clientRect.Left, this.Height);
						g.FillRectangle(b, 0, clientRect.Bottom, this.Width, this.Height - clientRect.Height);
						g.FillRectangle(b, clientRect.Right, 0, this.Width - clientRect.Right, this.Height);
					}

					//
					// Draw border rectangle
					//
					using (Pen p = new Pen(borderColor2))
					{
						// Width - 1 and Height - 1 keep the outline on the last pixel row and
						// column instead of just outside the window.
						g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
					}
				}
			}
			finally
			{
				// The DC is released in finally so a failing paint does not leak it.
				ReleaseDC(new HandleRef(this, this.Handle), dc);
			}

			m.Result = IntPtr.Zero;
		}

		/// <summary>
		/// Message 0x85 goes to WmNCPaint; everything else takes the default path.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case 0x85: WmNCPaint(ref m); break;
				default: base.WndProc(ref m); break;
			}
		}
		#endregion

		#region Properties

		//
		// The client area of this control, in absolute coordinates (i.e. relative
		// to the upper-left corner of the control.
		//
		private RECT AbsoluteClientRECT
		{
			get
			{
				RECT ry = new RECT();
				CreateParams cp = this.CreateParams;

				// For an empty rectangle AdjustWindowRectEx yields negative left and top equal to
				// the frame thickness. With a 2 px frame left becomes -2, so cx is 2 and a client
				// rect of (0,0,w,h) shifts to (2,2,w+2,h+2).
				AdjustWindowRectEx(ref ry, cp.Style, false, cp.ExStyle);
				int cx = -ry.left;
				int cy = -ry.top;

				GetClientRect(new HandleRef(this, this.Handle), ref ry);

				ry.left += cx;
				ry.right += cx;
				ry.top += cy;
				ry.bottom += cy;

				return ry;
			}
		}
		
		private Rectangle AbsoluteClientRectangle
		{
			get
			{
				RECT ry = AbsoluteClientRECT;
				return Rectangle.FromLTRB(ry.top, ry.top, ry.right, ry.bottom);
			}
		}

/// <summary>
/// Overriden for tracking when the font is set for setting default font.
/// </summary>
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
				isFontSet = true;
			}
		}

/// <summary>
/// Tracks whether the mouse cursor is hovering over this textbox.  Does not reflect whether the form has focus.
/// Triggers border redraw.
/// </summary>
		internal bool MouseIsOver
		{
			get { return mouseIsOver; }
			set
			{
				if (mouseIsOver != value)
				{
					mouseIsOver = value;

					// Always update when it gets false, even if it might have the focus, so we can clean up if needed
					if (!this.Focused)
						InvalidateNonClient();
				}
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
	}
}
