/*
 * A borderless, topmost popup window that appears next to a control without taking focus, and
 * hides itself when the owning form loses focus, moves or is clicked. Show(Control) works out a
 * screen position and passes it to the private Show, which sets OwnerControl. Setting OwnerControl
 * wires the parent form's events, and those of an active MDI container, to Pop. Pop hides the
 * window and raises Popped, while Popup is raised after showing. Setting OwnerControl to null, as
 * Dispose does, removes those handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BriraLin.Controls.Design
{
	public class PopupForm : Form
	{
		[System.Runtime.InteropServices.DllImport("User32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)] 
		internal static extern int ShowWindow (IntPtr hWnd, short cmdShow);
		private System.ComponentModel.IContainer components = null;
		private Form mdiParent;
		private Control owner;
		private Form parentForm;

		public event EventHandler Popped;
		public event EventHandler Popup;

		public PopupForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				OwnerControl = null;
				Parent = null;
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		public Control OwnerControl
		{
			get
			{
				return owner;
			}
			set
			{
				// Handlers are removed from the forms saved when they were added. New delegates
				// can be used for this because delegate removal matches on target and method.
				if (owner != null)
				{
					if (owner.Parent != parentForm)
						owner.Parent.MouseDown -= new MouseEventHandler(ParentMouseEvent);

					parentForm.LostFocus -= new EventHandler(ParentEvent);
					parentForm.MouseDown -= new MouseEventHandler(ParentMouseEvent);
					parentForm.Move -= new EventHandler(ParentEvent);
					if (mdiParent != null)
					{
						mdiParent.LostFocus -= new EventHandler(ParentEvent);
						mdiParent.MouseDown -= new MouseEventHandler(ParentMouseEvent);
						mdiParent.Move -= new EventHandler(ParentEvent);
					}
					parentForm = null;
					mdiParent = null;
				}

				owner = value;
				if (value != null)
				{
					parentForm = owner.FindForm();
					// The MDI container is whatever form is active at the moment of assignment.
					if (Form.ActiveForm != null && Form.ActiveForm.IsMdiContainer)
					{
						mdiParent = Form.ActiveForm;
						mdiParent.LostFocus += new EventHandler(ParentEvent);
						mdiParent.MouseDown += new MouseEventHandler(ParentMouseEvent);
						mdiParent.Move += new EventHandler(ParentEvent);
					}

					parentForm.LostFocus += new EventHandler(ParentEvent);
					parentForm.MouseDown += new MouseEventHandler(ParentMouseEvent);
					parentForm.Move += new EventHandler(ParentEvent);
					// When the owner sits inside a nested container, a click on that container
					// also closes the popup.
					if (owner.Parent != parentForm)
						owner.Parent.MouseDown += new MouseEventHandler(ParentMouseEvent);
				}
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;

				createParams.ExStyle |= 0x08; // WS_EX_TOPMOST
				return createParams;
			}
		}

		public virtual void Pop()
		{
			Hide();
			if (Popped != null)
				Popped(this, new EventArgs());
		}

		void ParentEvent(object sender, EventArgs e)
		{
			Pop();
		}

		void ParentMouseEvent(object sender, MouseEventArgs e)
		{
			Pop();
		}

		void Show(Control owner, Point location)
		{
			OwnerControl = owner;
			Location = location;
			// The width is read before ShowWindow and written back afterwards, so the width set
			// before showing is kept.
			int width = Width;
			PopupForm.ShowWindow(Handle, 4);	// 4: SW_SHOWNOACTIVATE
			Width = width;
			OnPopup(new EventArgs());
		}

		public void Show(Control owner)
		{
			// Aligns the popup's right edge with the owner's right edge, just below it. For
			// example, owner Right 200, Bottom 50 and Width 100 give the parent point (100, 50).
			Point point = owner.Parent.PointToScreen(new Point(owner.Right - Width, owner.Bottom));
			// Only the primary monitor's height is checked. On overflow the popup is placed above
			// the owner instead.
			if (point.Y + Height > SystemInformation.PrimaryMonitorSize.Height)
				point = owner.Parent.PointToScreen(new Point(owner.Right - Width, owner.Top - Height));
			Show(owner, point);
		}

		protected void Show()
		{
			base.Show();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			Pop();
		}

		protected virtual void OnPopup(EventArgs e)
		{
			if (Popup != null)
				Popup(this, e);
		}

		protected override void WndProc (ref Message m)
		{
			const int WM_MOUSEACTIVATE = 0x21;
			// Answering MA_NOACTIVATE stops a click on the popup from activating it, so the parent
			// form keeps focus and does not close the popup.
			if (m.Msg == WM_MOUSEACTIVATE)
			{
				const int MA_NOACTIVATE = 3;
				m.Result = (IntPtr) MA_NOACTIVATE;
				return;
			}
			base.WndProc (ref m);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			ClientSize = new System.Drawing.Size(100, 100);
			ControlBox = false;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "PopupForm";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "PopupForm";
		}
		#endregion
	}
}
