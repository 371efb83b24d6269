/*
 * Turns a RichTextBox into a label. It is read-only, borderless, cannot be tabbed to or selected,
 * and uses a transparent window when the Rich Edit library loads. Mouse-wheel messages go to the
 * parent, so scrolling over the text scrolls the containing control.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace BriraLin.Controls
{
    /// <summary>
    /// Read-only, mouse-transparent rich text box used as a label
    /// </summary>
    [ToolboxBitmap(typeof(RichTextLabel))]
    [DesignerCategory("Form")]
    public class RichTextLabel : RichTextBox
    {
        #region Constants
        /// <summary>
        /// Message ids; only the two wheel messages are checked in WndProc.
        /// </summary>
        const int WM_MOUSEWHEEL = 0x20a;
        const int WM_VSCROLL = 0x115;
        const int WM_SETFOCUS = 0x0007;
        const int WM_ENABLE = 0x000A;
        const int WM_SETCURSOR = 0x0020;
        const int WM_MOUSEHWHEEL = 0x020E;
        #endregion
        #region Constructor

        public RichTextLabel()
        {
            //  Defaults to a label
            ReadOnly = true;
            BorderStyle = BorderStyle.None;
            TabStop = false;

            //  The control can't be selected.
            SetStyle(ControlStyles.Selectable, false);
            // UserMouse makes the control handle mouse input itself.
            SetStyle(ControlStyles.UserMouse, true);
            // Needed so a container can set BackColor to Color.Transparent, as PopupRichTextButton
            // does.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion

        #region Process Windows Messages

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Read whenever the window handle is created, so the transparency check runs again each
        /// time the handle is rebuilt.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_TRANSPARENT = 0x20;
                CreateParams cp = base.CreateParams;
                // WS_EX_TRANSPARENT is added only when msftedit.dll can be loaded; if loading
                // fails, the window is created with the base style alone.
                if (LoadLibrary("msftedit.dll") != IntPtr.Zero)
                {
                    cp.ExStyle |= WS_EX_TRANSPARENT;
                }
                return cp;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Shows the arrow cursor instead of the text I-beam; because base.OnMouseEnter is not
            // called, MouseEnter handlers on this control are not raised.
            Cursor = Cursors.Default;
        }

        protected override void WndProc(ref Message m)
        {
            // Wheel messages are passed on only when a parent with a live handle exists; otherwise
            // the text box handles them itself.
            if ((m.Msg == WM_MOUSEWHEEL || m.Msg == WM_MOUSEHWHEEL) && Parent != null && Parent.IsHandleCreated)
            {
                // The parent's reply becomes this message's result, so the sender sees the
                // parent's answer.
                m.Result = SendMessage(Parent.Handle, m.Msg, m.WParam, m.LParam);
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        #endregion
    }
}
