/*
 * Provides a toolbar search box: an optional caption followed by a text box whose border is
 * painted to match the tool strip's professional colour table. FindControl lays out the caption
 * and a panel holding the inner MyTextBoxControl, and recomputes its own size whenever the
 * caption, the sizing string or the font changes. Init must be called with the hosting ToolStrip
 * so that Renderer, and through it the inner box's border colours, come from that strip. The inner
 * box intercepts non-client paint messages and redraws its frame when focus or mouse hover
 * changes, when the box is Fixed3D and the owner's renderer is professional.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BriraLin.Menus
{
    /// <summary>
    /// Composite control that draws two one-pixel separator lines at its left edge, then the
    /// caption, then the edit box panel. Horizontal positions are derived from separatorSize,
    /// labelWidth and editboxMargin.
    /// </summary>
    public class FindControl : UserControl
    {

        /// <summary>
        /// Text box that draws its own flat frame in the non-client area. Hovered or focused, the
        /// frame takes the owner's MenuItemBorder colour; otherwise it uses BorderColor; disabled,
        /// it uses system grey colours.
        /// </summary>
        public class MyTextBoxControl : TextBox
        {
            #region Fields
            /// <summary>
            /// Set once by Dispose so that a second Dispose call does not unhook or dispose the
            /// font again.
            /// </summary>
            bool disposed = false;
            /// <summary>
            /// Records whether OnUserPreferenceChanged is attached to the static SystemEvents
            /// event, so unhooking is only tried after a hook.
            /// </summary>
            private bool alreadyHooked;
            /// <summary>
            /// Hover state backing MouseIsOver; it selects the highlight border colour in
            /// WmNCPaint.
            /// </summary>
            private bool mouseIsOver;
            private FindControl ownerItem;
            /// <summary>
            /// False while the font is the constructor's default; only then does a Window
            /// preference change reassign the font.
            /// </summary>
            private bool isFontSet = true;
            private Font defaultFont = new Font("Arial", 9f);
            private Color borderColor = Color.Black;
            #endregion

            #region Construction

            /// <summary>
            /// Applies the Arial 9 default through base.Font so the overridden Font setter does not
            /// mark the font as explicitly set.
            /// </summary>
            public MyTextBoxControl()
            {
                base.Font = defaultFont;
                isFontSet = false;
            }

            /// <summary>
            /// Detaches the static SystemEvents handler before the control goes away, since a
            /// static event keeps a reference to its subscribers.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (!disposed)
                    {
                        disposed = true;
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

            #region Public Properties
            /// <summary>
            /// Set by FindControl.Init; while null, IsPopupTextBox is false and the default frame
            /// is drawn.
            /// </summary>
            public FindControl Owner
            {
                get { return ownerItem; }
                set { ownerItem = value; }
            }

            /// <summary>
            /// Frame colour used when the box is neither hovered nor focused; setting it does not
            /// repaint, so callers invalidate afterwards.
            /// </summary>
            public Color BorderColor
            {
                get { return borderColor; }
                set { borderColor = value; }
            }
            #endregion//Public Properties

            #region Event - Handling
            /// <summary>
            /// Passing true attaches the preference handler and false detaches it; detaching is
            /// skipped when nothing was attached.
            /// </summary>
            private void HookStaticEvents(bool hook)
            {
                if (hook)
                {
                    try
                    {
                        Microsoft.Win32.SystemEvents.UserPreferenceChanged +=
                            new Microsoft.Win32.UserPreferenceChangedEventHandler(OnUserPreferenceChanged);
                    }
                    finally
                    {
                        // The flag is set in finally so it is recorded even if the subscription
                        // throws.
                        alreadyHooked = true;
                    }
                }
                else if (alreadyHooked)
                {
                    try
                    {
                        Microsoft.Win32.SystemEvents.UserPreferenceChanged -=
                            new Microsoft.Win32.UserPreferenceChangedEventHandler(OnUserPreferenceChanged);
                    }
                    finally
                    {
                        alreadyHooked = false;
                    }
                }
            }
            #endregion//Event - Handling

            #region Internal Implementation
            /// <summary>
            /// True only for a Fixed3D box whose owner's renderer is a
            /// ToolStripProfessionalRenderer; every custom-frame path checks this first.
            /// </summary>
            private bool IsPopupTextBox
            {
                get
                {
                    if (BorderStyle != BorderStyle.Fixed3D)
                        return false;
                    else
                        return ((Owner != null) && ((Owner.Renderer as ToolStripProfessionalRenderer) != null));
                }
            }

            /// <summary>
            /// Forces an immediate repaint of just the frame area so WmNCPaint redraws the border
            /// after focus or hover changes.
            /// </summary>
            private void InvalidateNonClient()
            {
                if (IsPopupTextBox)
                {
                    // Client rectangle in window coordinates, used to cut the client area out of
                    // the whole-window region.
                    RECT rectClientAbsolutePos = AbsoluteClientRECT;

                    // Start as zero handles so the cleanup below deletes only the regions that
                    // were actually created.
                    HandleRef hrgnUpdate = NullHandleRef;
                    HandleRef hrgnClient = NullHandleRef;
                    HandleRef hrgn = NullHandleRef;
                    try
                    {
                        // Region covering the whole window, from (0,0) to (Width,Height).
                        hrgn = new HandleRef(this, CreateRectRgn(0, 0, Width, Height));
                        hrgnClient = new HandleRef(this, CreateRectRgn(
                            rectClientAbsolutePos.left,
                            rectClientAbsolutePos.top,
                            rectClientAbsolutePos.right,
                            rectClientAbsolutePos.bottom));

                        // An empty destination region that CombineRgn fills with the combination
                        // of the two regions above.
                        hrgnUpdate = new HandleRef(this, CreateRectRgn(0, 0, 0, 0));
                        
                        // Mode 3 combines the whole-window region with the client region; the
                        // resulting hrgnUpdate is what RedrawWindow repaints.
                        CombineRgn(hrgnUpdate, hrgn, hrgnClient, 3);

                        RECT rectEmpty = new RECT();
                        // The flags request a frame repaint that is invalidated, erased and
                        // painted before the call returns, limited to hrgnUpdate.
                        RedrawWindow(new HandleRef(this, Handle), ref rectEmpty, hrgnUpdate,
                            /*RDW_FRAME*/0x400 | /*RDW_INVALIDATE*/0x1 | /*RDW_UPDATENOW*/0x100 |
                            /*RDW_ERASE*/0x4 | /*RDW_ERASENOW*/0x200);
                    }
                    finally
                    {
                        // Each DeleteObject sits in its own try so that a failure freeing one GDI
                        // region still frees the other two.
                        try
                        {
                            if (hrgnUpdate.Handle != IntPtr.Zero) DeleteObject(hrgnUpdate);
                        }
                        finally
                        {
                            try
                            {
                                if (hrgnClient.Handle != IntPtr.Zero) DeleteObject(hrgnClient);
                            }
                            finally
                            {
                                if (hrgn.Handle != IntPtr.Zero) DeleteObject(hrgn);
                            }
                        }
                    }
                }
            }
            #endregion//Internal Implementation

            #region PInvoke
            /// <summary>
            /// Win32 entry points used to find the client area inside the window and to create,
            /// combine, redraw with and free regions and device contexts.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "AdjustWindowRectEx", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern bool AdjustWindowRectEx(ref RECT lpRect, int dwStyle, bool bMenu, int dwExStyle);
            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetClientRect", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern bool GetClientRect(HandleRef hWnd,
                       [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref RECT rect);

            [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteObject", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
            private static extern bool IntDeleteObject(HandleRef hObject);

            /// <summary>
            /// Thin wrapper so callers use the region helpers by their Win32 names.
            /// </summary>
            private static bool DeleteObject(HandleRef hObject)
            {
                return IntDeleteObject(hObject);
            }
            [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreateRectRgn", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
            private static extern IntPtr IntCreateRectRgn(int x1, int y1, int x2, int y2);
            private static IntPtr CreateRectRgn(int x1, int y1, int x2, int y2)
            {
                return IntCreateRectRgn(x1, y1, x2, y2);
            }
            [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CombineRgn", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
            private static extern int CombineRgn(HandleRef hRgn, HandleRef hRgn1, HandleRef hRgn2, int nCombineMode);

            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "RedrawWindow", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern bool RedrawWindow(HandleRef hwnd, ref RECT rcUpdate, HandleRef hrgnUpdate, int flags);
            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowDC", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern IntPtr IntGetWindowDC(HandleRef hWnd);

            private static IntPtr GetWindowDC(HandleRef hWnd)
            {
                return IntGetWindowDC(hWnd);
            }
            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseDC", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern int IntReleaseDC(HandleRef hWnd, HandleRef hDC);

            private static int ReleaseDC(HandleRef hWnd, HandleRef hDC)
            {
                return IntReleaseDC(hWnd, hDC);
            }
            /// <summary>
            /// Sequential layout so the struct matches the Win32 RECT passed by reference to the
            /// user32 calls.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
            private struct RECT
            {
                public int left;
                public int top;
                public int right;
                public int bottom;
                /// <summary>
                /// Converts position plus size to edges; for example (10, 20, 30, 40) gives left
                /// 10, top 20, right 40, bottom 60.
                /// </summary>
                public static RECT FromXYWH(int x, int y, int width, int height)
                {
                    return new RECT(x, y, x + width, y + height);
                }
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

                /// <summary>
                /// Width and height from the edges; a RECT of (2,2,102,21) gives 100 by 19.
                /// </summary>
                public Size Size
                {
                    get
                    {
                        return new Size(this.right - this.left, this.bottom - this.top);
                    }
                }
            }

            /// <summary>
            /// Shared zero handle used to mark a region as not yet created.
            /// </summary>
            private static HandleRef NullHandleRef = new HandleRef(null, IntPtr.Zero);
            #endregion//PInvoke

            #region Properties
            /// <summary>
            /// Client rectangle shifted into window coordinates: an empty RECT adjusted for the
            /// window styles comes back with left and top set to minus the border size.
            /// </summary>
            private RECT AbsoluteClientRECT
            {
                get
                {
                    RECT rcAbsoluteClient = new RECT();
                    CreateParams cp = CreateParams;
                    // With a 2-pixel border, for example, this leaves the RECT at left -2 and top
                    // -2, so borderLeft and borderTop become 2.
                    AdjustWindowRectEx(ref rcAbsoluteClient, cp.Style, false, cp.ExStyle);
                    int borderLeft = -rcAbsoluteClient.left;
                    int borderTop = -rcAbsoluteClient.top;

                    // GetClientRect overwrites the RECT with (0,0,w,h); adding the border offsets
                    // then gives (2,2,w+2,h+2) in the example.
                    GetClientRect(new HandleRef(this, Handle), ref rcAbsoluteClient);
                    rcAbsoluteClient.left += borderLeft;
                    rcAbsoluteClient.right += borderLeft;
                    rcAbsoluteClient.top += borderTop;
                    rcAbsoluteClient.bottom += borderTop;

                    return rcAbsoluteClient;
                }
            }

            /// <summary>
            /// Rectangle form of AbsoluteClientRECT, used by WmNCPaint to fill the strips between
            /// the frame and the client area.
            /// </summary>
            private Rectangle AbsoluteClientRectangle
            {
                get
                {
                    RECT r = AbsoluteClientRECT;
                    return Rectangle.FromLTRB(r.top, r.top, r.right, r.bottom);
                }
            }
            /// <summary>
            /// Colours from the owner's professional renderer when there is one; otherwise a fresh
            /// default ProfessionalColorTable.
            /// </summary>
            private ProfessionalColorTable ColorTable
            {
                get
                {
                    if (Owner != null)
                    {
                        ToolStripProfessionalRenderer tspr = Owner.Renderer as ToolStripProfessionalRenderer;
                        if (tspr != null)
                        {
                            return tspr.ColorTable;
                        }
                    }
                    return new ProfessionalColorTable();
                }
            }

            #region Font
            /// <summary>
            /// Any font assigned through this property counts as explicitly set and is then kept
            /// across Window preference changes.
            /// </summary>
            public override System.Drawing.Font Font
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
            #endregion//Font
            #endregion//Properties

            #region Events
            /// <summary>
            /// Focus changes switch the frame colour, so the frame is repainted on both gaining and
            /// losing focus.
            /// </summary>
            protected override void OnGotFocus(EventArgs e)
            {
                base.OnGotFocus(e);
                InvalidateNonClient();
            }

            protected override void OnLostFocus(EventArgs e)
            {
                base.OnLostFocus(e);
                InvalidateNonClient();
            }

            /// <summary>
            /// Hover is tracked through MouseIsOver, whose setter decides whether a repaint is
            /// needed.
            /// </summary>
            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                MouseIsOver = true;
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                MouseIsOver = false;
            }

            /// <summary>
            /// Reacts only to Window-category preference changes and only while no font has been
            /// explicitly set.
            /// </summary>
            private void OnUserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
            {
                if ((e.Category == Microsoft.Win32.UserPreferenceCategory.Window) && (!isFontSet))
                {
                    Font = defaultFont;
                }
            }

            /// <summary>
            /// Subscribes to preference changes while visible and unsubscribes when hidden, but
            /// never during or after disposal.
            /// </summary>
            protected override void OnVisibleChanged(EventArgs e)
            {
                base.OnVisibleChanged(e);
                if (!this.Disposing && !IsDisposed)
                {
                    HookStaticEvents(Visible);
                }
            }

            /// <summary>
            /// Handles WM_NCPAINT: non-popup boxes get default painting; popup boxes get a flat
            /// background and a one-pixel border drawn straight onto the window DC.
            /// </summary>
            private void WmNCPaint(ref Message m)
            {
                if (!IsPopupTextBox)
                {
                    base.WndProc(ref m);
                }
                else
                {
                    // A zero device context makes the method throw a Win32Exception built from the
                    // last Win32 error.
                    HandleRef windowDC = new HandleRef(this, GetWindowDC(new HandleRef(this, m.HWnd)));
                    if (windowDC.Handle == IntPtr.Zero)
                    {
                        throw new System.ComponentModel.Win32Exception();
                    }
                    try
                    {
                        // Hover or focus selects the renderer's MenuItemBorder colour; otherwise
                        // the configured BorderColor is used.
                        Color borderColor = MouseIsOver || Focused ? ColorTable.MenuItemBorder : this.borderColor;
                        Color bgColor = BackColor;
                        // A disabled box overrides both colours with system greys regardless of
                        // hover or focus.
                        if (!Enabled)
                        {
                            borderColor = SystemColors.ControlDark;
                            bgColor = SystemColors.Control;
                        }
                        // The Graphics works on the whole-window DC, so coordinates start at the
                        // window's outer top-left corner.
                        using (Graphics screen = Graphics.FromHdcInternal(windowDC.Handle))
                        {
                            Rectangle rctBorder = AbsoluteClientRectangle;
                            using (Brush bgBrush = new SolidBrush(bgColor))
                            {
                                // Four fills paint the top, left, bottom and right strips around
                                // the client rectangle in the background colour.
                                screen.FillRectangle(bgBrush, 0, 0, Width, rctBorder.Top);
                                screen.FillRectangle(bgBrush, 0, 0, rctBorder.Left, Height);
                                screen.FillRectangle(bgBrush, 0, rctBorder.Bottom, Width, (Height - rctBorder.Height));
                                screen.FillRectangle(bgBrush, rctBorder.Right, 0, (Width - rctBorder.Right), Height);
                            }
                            using (Pen p = new Pen(borderColor))
                            {
                                // The border is drawn last so it sits on top of the filled strips;
                                // the -1 keeps the right and bottom edges inside the window.
                                screen.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                            }
                        }
                    }
                    finally
                    {
                        // The window DC is always released, even if drawing throws.
                        ReleaseDC(new HandleRef(this, Handle), windowDC);
                    }
                    // A zero result reports that the message has been handled here, as the custom
                    // frame replaced default painting.
                    m.Result = IntPtr.Zero;
                }
            }

            /// <summary>
            /// Only WM_NCPAINT is diverted; every other message goes to the base TextBox.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                const int WM_NCPAINT = 0x0085;
                if (m.Msg == WM_NCPAINT)
                {
                    WmNCPaint(ref m);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            #endregion//Events

            #region Properties
            /// <summary>
            /// Hover flag that repaints the frame only when the value actually changes.
            /// </summary>
            internal bool MouseIsOver
            {
                get { return mouseIsOver; }
                set
                {
                    if (mouseIsOver != value)
                    {
                        mouseIsOver = value;
                        // While focused the frame already shows the highlight colour, so a hover
                        // change alone needs no repaint.
                        if (!Focused) InvalidateNonClient();
                    }
                }
            }
            #endregion//Properties
        }
        #region Fields

        /// <summary>
        /// When true and enabled, the caption is drawn with a drop shadow instead of plain text.
        /// </summary>
        bool allow3DText = false;
        private ToolStrip container = null;
        /// <summary>
        /// Stored by Init.
        /// </summary>
        private MyToolStripFindBox owner = null;
        private string labelText = String.Empty;
        private string sizeString = String.Empty;
        /// <summary>
        /// Stored and returned only; the caption drawing uses its own StringFormat alignment.
        /// </summary>
        private ContentAlignment textAlign = ContentAlignment.MiddleLeft;

        private Color innerSeparatorColor = Color.Black;
        private Color outerSeparatorColor = Color.White;
        /// <summary>
        /// Measured caption width from UpdateControlSize; PlaceEditBox uses it to place the edit
        /// box after the caption.
        /// </summary>
        private int labelWidth = 0;

        private MyTextBoxControl textBox;
        private Panel editboxPanel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Width reserved at the left for the separator lines before the caption starts.
        /// </summary>
        const int separatorSize = 6;
        const int editboxMargin = 2;

        #endregion

        #region Construction

        /// <summary>
        /// After the designer setup, the sizes are reset: the control is 108 by 21, and the 100 by
        /// 19 panel sits at x = 8, just right of the separator area.
        /// </summary>
        public FindControl()
        {
            InitializeComponent();

            Size = new Size(108, 21);
            editboxPanel.Location = new Point(separatorSize + 2, 0);
            editboxPanel.Size = new Size(100, 19);
            textBox.Location = new Point(0, 0);
            textBox.Size = editboxPanel.Size;
        }

            #endregion

        #region Public Properties
        /// <summary>
        /// Direct access to the inner box; the wrapper properties below forward to it with fallback
        /// values for when it is null.
        /// </summary>
        public MyTextBoxControl TextBox
        {
            get { return textBox; }
        }

        /// <summary>
        /// Read during OnPaint; setting it does not repaint by itself.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Browsable(true)]
        public bool Allow3DText
        {
            get
            {
                return allow3DText;
            }
            set
            {
                allow3DText = value;
            }
        }
        /// <summary>
        /// Setting the caption recomputes the control width.
        /// </summary>
        public string LabelText
        {
            get
            {
                return labelText;
            }
            set
            {
                labelText = value;
                UpdateControlSize();
            }
        }
        public string SizeString
        {
            get
            {
                return sizeString;
            }
            set
            {
                sizeString = value;
                UpdateControlSize();
            }
        }
        /// <summary>
        /// Forwards to the inner box and returns 32768 when there is no box.
        /// </summary>
        public int MaxLength
        {
            get
            {
                if (TextBox != null)
                    return TextBox.MaxLength;
                else
                    return 32768;
            }
            set
            {
                if (TextBox != null)
                    TextBox.MaxLength = value;
            }
        }
        /// <summary>
        /// Null until Init supplies a container; the inner box then gets no professional colours.
        /// </summary>
        public ToolStripRenderer Renderer
        {
            get
            {
                if (container != null)
                    return container.Renderer;
                else
                    return null;
            }
        }

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; }
        }

        /// <summary>
        /// Also gives the inner box the same family one point smaller, e.g. 10 pt becomes 9 pt, and
        /// resizes the control; a null font changes only the base font.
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
                if (value != null)
                {
                    // Goes through the inner box's Font setter, so the box keeps this font across
                    // system preference changes.
                    textBox.Font = new Font(value.FontFamily, value.Size - 1);
                    UpdateControlSize();
                }
            }
        }
        /// <summary>
        /// Setting the border colour invalidates the inner box so the new colour is applied on its
        /// next paint.
        /// </summary>
        public Color TextBoxBorderColor
        {
            get
            {
                if (TextBox != null)
                    return TextBox.BorderColor;
                else
                    return Color.Black;
            }

            set
            {
                if (TextBox != null)
                {
                    TextBox.BorderColor = value;
                    TextBox.Invalidate();
                }
            }
        }
        public Color TextBoxBackgroundColor
        {
            get
            {
                if (TextBox != null)
                    return TextBox.BackColor;
                else
                    return Color.White;
            }
            set
            {
                if (TextBox != null)
                {
                    TextBox.BackColor = value;
                    TextBox.Invalidate();
                }
            }
        }
        public Color TextBoxForegroundColor
        {
            get
            {
                if (TextBox != null)
                    return TextBox.ForeColor;
                else
                    return Color.Black;
            }
            set
            {
                if (TextBox != null)
                {
                    TextBox.ForeColor = value;
                    TextBox.Invalidate();
                }
            }
        }
        public int TextBoxSelectionStart
        {
            get
            {
                if (TextBox != null)
                    return TextBox.SelectionStart;
                else
                    return 0;
            }
            set
            {
                if (TextBox != null)
                    TextBox.SelectionStart = value;
            }
        }
        public int TextBoxSelectionLength
        {
            get
            {
                if (TextBox != null)
                    return TextBox.SelectionLength;
                else
                    return 0;
            }
            set
            {
                if (TextBox != null)
                    TextBox.SelectionLength = value;
            }
        }
        public string TextBoxSelectedText
        {
            get
            {
                if (TextBox != null)
                    return TextBox.SelectedText;
                else
                    return String.Empty;
            }
            set
            {
                if (TextBox != null)
                    TextBox.SelectedText = value;
            }
        }

        /// <summary>
        /// Pass-throughs to the base control colours; OnPaint uses ForeColor for an enabled
        /// caption.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        /// <summary>
        /// Colour of the first separator line, at x = 0.
        /// </summary>
        public Color InnerSeparatorColor
        {
            get
            {
                return innerSeparatorColor;
            }
            set
            {
                innerSeparatorColor = value;
            }
        }
        public Color OuterSeparatorColor
        {
            get
            {
                return outerSeparatorColor;
            }
            set
            {
                outerSeparatorColor = value;
            }
        }

        /// <summary>
        /// Reports the inner text box's focus, not that of this container.
        /// </summary>
        public override bool Focused
        {
            get
            {
                return textBox.Focused;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must be called before the inner box can use the container's renderer colours; it also
        /// links the box back to this control as its Owner.
        /// </summary>
        public void Init(ToolStrip container, MyToolStripFindBox owner)
        {
            this.owner = owner;
            this.container = container;
            textBox.Owner = this;
        }

        #endregion

        #region Internal Implementation

        /// <summary>
        /// Measures the sizing string and caption, resizes the edit box and panel, and sets the
        /// control width to separator + caption + margin + panel.
        /// </summary>
        private void UpdateControlSize()
        {
            int maxLabelWidth = 0;
            using (Graphics g = CreateGraphics())
            {
                if (!String.IsNullOrEmpty(sizeString))
                {
                    // The box is sized to fit the sizing string but never narrower than 50 pixels;
                    // a 40-pixel measurement becomes 50.
                    int maxItemTextWidth = (int)g.MeasureString(sizeString, textBox.Font).Width;
                    if (maxItemTextWidth < 50)
                        maxItemTextWidth = 50;
                    textBox.Size = new Size(maxItemTextWidth, textBox.Height);
                }
                if (!String.IsNullOrEmpty(labelText))
                {
                    // The trailing period adds a little spare width beyond the measured caption.
                    maxLabelWidth = (int)g.MeasureString(labelText + ".", Font).Width;
                }
            }
            labelWidth = maxLabelWidth;

            // The panel tracks the text box size so the box fills it exactly.
            editboxPanel.Size = new Size(textBox.Width, textBox.Height);
            PlaceEditBox();
            // Example: caption 30 and box 50 give a width of 6 + 30 + 2 + 50 = 88; the height only
            // grows, never below box height plus the margin.
            Size = new Size(separatorSize + maxLabelWidth + editboxMargin + editboxPanel.Width, Math.Max(Height, textBox.Height + editboxMargin));
        }

        /// <summary>
        /// Places the panel after the separator area, caption and margin, and centres it
        /// vertically.
        /// </summary>
        private void PlaceEditBox()
        {
            // Integer centring clamped at zero: client height 22 and panel 19 give a top of 1, and
            // a taller panel gives 0.
            int newBoxTop = Math.Max(0, (ClientSize.Height - editboxPanel.Height) / 2);
            editboxPanel.Location = new Point(separatorSize + labelWidth + editboxMargin, newBoxTop);
        }

        /// <summary>
        /// Re-centres the edit box whenever the control is resized, including the resize done at
        /// the end of UpdateControlSize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceEditBox();
        }
        # endregion Internal Implementation
        #region Events & drawing code

        #region Drawing
        /// <summary>
        /// Left empty so no background fill is done by this control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // transparent background
        }

        /// <summary>
        /// Draws the separator lines and then the caption; the edit box is a child control and
        /// paints itself.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Pen innerPen = new Pen(innerSeparatorColor))
            {
                // Inner separator at x = 0 and outer separator at x = 1, each spanning the full
                // height.
                e.Graphics.DrawLine(innerPen, 0, 0, 0, Height);
            }
            using (Pen outerPen = new Pen(outerSeparatorColor))
            {
                e.Graphics.DrawLine(outerPen, 1, 0, 1, Height);
            }

            if (!String.IsNullOrEmpty(labelText))
            {
                // The caption is measured again at paint time against the client width to size its
                // drawing rectangle.
                int actualLabelWidth = (int)e.Graphics.MeasureString(labelText, Font, ClientRectangle.Width).Width;
                RectangleF rect = new RectangleF(separatorSize, (float)ClientRectangle.Top,
                    actualLabelWidth, (float)ClientRectangle.Height);

                // A single line, vertically centred and left-aligned, with no trimming.
                StringFormat drawFmt = new StringFormat();
                drawFmt.FormatFlags = StringFormatFlags.NoWrap;
                drawFmt.LineAlignment = StringAlignment.Center;
                drawFmt.Alignment = StringAlignment.Near;
                drawFmt.Trimming = StringTrimming.None;
                // Disabled controls draw the caption in GrayText and ignore Allow3DText.
                if (Enabled)
                {
                    if (allow3DText)
                    {
                        RenderDropshadowText(e.Graphics, labelText, Font, ForeColor, Color.Black, 255, rect, drawFmt);
                    }
                    else
                    {
                        using (Brush brush = new SolidBrush(ForeColor))
                        {
                            e.Graphics.DrawString(labelText, Font, brush, rect, drawFmt);
                        }
                    }
                }
                else
                {
                    using (Brush brush = new SolidBrush(SystemColors.GrayText))
                    {
                        e.Graphics.DrawString(labelText, Font, brush, rect, drawFmt);
                    }
                }

            }
        }

        /// <summary>
        /// Draws the text twice: first the shadow shifted by 2 pixels, then the foreground at the
        /// original position on top.
        /// </summary>
        private void RenderDropshadowText(Graphics graphics, string text, Font font,
            Color foreground, Color shadow, int shadowAlpha, RectangleF textRect, StringFormat format)
        {
            //Draw the drop shadow first
            for (int i = 1; i >= 0; --i)
            {

                // i = 1 is the shadow pass with the given alpha applied to the shadow colour; i =
                // 0 is the foreground pass.
                Color fillClr = i < 1 ? foreground : Color.FromArgb(shadowAlpha, shadow);

                //simulate the drop shadow by drawing slightly offset from the text
                using (SolidBrush txtBkgrdBrush = new SolidBrush(fillClr))
                {
                    Rectangle r = new Rectangle();
                    // With textRect at (6, 0) the shadow lands at (8, 2) and the foreground at (6,
                    // 0); fractional coordinates are truncated.
                    r.X = (int)textRect.X + (i * 2);
                    r.Y = (int)textRect.Y + (i * 2);
                    r.Width = (int)textRect.Width;
                    r.Height = (int)textRect.Height;
                    graphics.DrawString(text, font, txtBkgrdBrush, r, format);
                }
            }
        }
        # endregion Drawing
        #endregion

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new BriraLin.Menus.FindControl.MyTextBoxControl();
            this.editboxPanel = new System.Windows.Forms.Panel();
            this.editboxPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BorderColor = System.Drawing.Color.Black;
            this.textBox.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.Owner = null;
            this.textBox.Size = new System.Drawing.Size(100, 21);
            this.textBox.TabIndex = 1;
            // 
            // editboxPanel
            // 
            this.editboxPanel.Controls.Add(this.textBox);
            this.editboxPanel.Location = new System.Drawing.Point(60, 0);
            this.editboxPanel.Name = "editboxPanel";
            this.editboxPanel.Size = new System.Drawing.Size(112, 24);
            this.editboxPanel.TabIndex = 2;
            // 
            // FindControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.editboxPanel);
            this.DoubleBuffered = true;
            this.Name = "FindControl";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Size = new System.Drawing.Size(203, 22);
            this.editboxPanel.ResumeLayout(false);
            this.editboxPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
