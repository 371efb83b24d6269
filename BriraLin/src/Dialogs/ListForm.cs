/*
 * Shows a popup list that the owner window never loses activation to. The rows are painted by
 * their own items inside an owner-drawn list box, and up and down arrow buttons plus a custom
 * scroll bar move through them. BeginLayout must come before EndLayout, which copies the base
 * ItemList into the list box, sizes the window and decides whether scrolling is needed. Keys,
 * arrow clicks, wheel and scroll-bar events all change SelectedItemIndex or vScrollBar.Value and
 * keep endPageIndex pointing at the last visible row. scrollMode records which input acted last,
 * and rows read it while painting to decide whether to draw the mouse-track frame. Return, Escape,
 * F-keys and mouse clicks end the session by posting WM_LIST_CLICK or clearing the selection and
 * then calling PostClose.
 */
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ListBox = System.Windows.Forms.ListBox;

namespace BriraLin.Dialogs
{
    /// <summary>
    /// The selection lives in the base SelectedItemIndex and is mirrored into scrollPanel.
    /// vScrollBar.Value is the index of the first visible row. Wherever that value changes,
    /// endPageIndex is mostly recomputed as Value + itemOnPageCount - 1, so code reading
    /// endPageIndex expects that pairing.
    /// </summary>
    public class ListForm : PopupWindowBase
    {
        //========================================================================c
        //
        // InternalListBoxItem
        //
        //========================================================================c
        public class InternalListBoxItem : IPopupItemBase, IDisposable
        {
            //--------------------------------------------------------------------c
            // Properties
            //--------------------------------------------------------------------c

            private String text;
            /// <summary>
            /// The text painted by drawItem; InternalListBox.GetPreferredSize also measures it to
            /// widen the popup.
            /// </summary>
            public string Text
            {
                get { return text; }
                set { text = value; }
            }

            private Object tag;
            /// <summary>
            /// ListForm.GetValue returns this for the selected row; the item never reads it itself.
            /// </summary>
            public Object Tag
            {
                get { return tag; }
                set { tag = value; }
            }

            //----------------------------------------------------------------c
            //
            // FKEY
            //
            //----------------------------------------------------------------c

            public Control FKeyControl { get { return null; } }
            /// <summary>
            /// The F-key members exist only to satisfy IPopupItemBase: the getters return null or
            /// false and the setters discard the value, so a list row has no F-key button.
            /// </summary>
            public Font FButtonFont { get { return null; } set { } }
            public String FButtonText { get { return null; } set { } }
            public Boolean ShowFButton { get { return false; } set { } }

            private bool enabled;
            /// <summary>
            /// Init sets this to true; nothing in this class reads it back.
            /// </summary>
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }

            private IDialogBase ownerForm;
            /// <summary>
            /// Set only through Init. drawItem dereferences it for a highlighted row, so Init must
            /// run before the mouse highlights any row.
            /// </summary>
            public IDialogBase OwnerDialog
            {
                get { return ownerForm; }
            }

            private Boolean mouseLocked;
            /// <summary>
            /// A plain stored flag with no side effects here.
            /// </summary>
            public Boolean MouseLocked
            {
                get { return mouseLocked; }
                set { mouseLocked = value; }
            }

            private bool selected;
            /// <summary>
            /// Setting true on an attached row moves the list box selection to this row. A row is
            /// attached once EndLayout has set Parent and a non-negative Index. Setting false only
            /// clears the flag and leaves the list box selection unchanged.
            /// </summary>
            public bool Selected
            {
                get { return selected; }
                set
                {
                    selected = value;
                    if (parent != null)
                    {
                        if (index >= 0 && selected)
                        {
                            parent.SelectedIndex = index;
                        }
                    }
                }
            }

            private bool highlighted = false;
            /// <summary>
            /// Turning the highlight on also arms shouldBeUnhighlighted, so the first repaint after
            /// the highlight is removed erases its frame once.
            /// </summary>
            public bool Highlighted
            {
                get { return highlighted; }
                set
                {
                    highlighted = value;
                    if (highlighted)
                        shouldBeUnhighlighted = true;
                }
            }

            /// <summary>
            /// Icons drawn to the right of the text. The item owns them, and Dispose disposes each
            /// one.
            /// </summary>
            private List<Image> images = new List<Image>();
            public List<Image> Images { get { return images; } }

            //--------------------------------------------------------------------c
            // Properties
            //--------------------------------------------------------------------c
            public Font TextFont
            {
                // Replaced by ApplyTheme. drawItem paints nothing at all while it is null, so a
                // row needs a theme before it becomes visible.
                get { return textFont; }
                set { textFont = value; }
            }

            //--------------------------------------------------------------------c
            // Attributes
            //--------------------------------------------------------------------c

            private Font textFont;
            /// <summary>
            /// These are captured by ApplyTheme. backColor fills the row and is also the colour
            /// used to erase frames left by selection or highlight.
            /// </summary>
            private ThemeInfo theme;
            private Color backColor;
            private Color foreColor;

            /// <summary>
            /// Set when the row gets highlighted and consumed by the first unhighlighted paint, so
            /// the erase happens once per highlight.
            /// </summary>
            private bool shouldBeUnhighlighted = false;

            private ListBox parent;
            /// <summary>
            /// The list box hosting this row, assigned by EndLayout. Selected uses it to push the
            /// selection, and drawItem uses its form and Left to place icons.
            /// </summary>
            public ListBox Parent { get { return parent; } set { parent = value; } }

            private int index = -1;
            /// <summary>
            /// The row's position in the list box, -1 until EndLayout numbers the rows in ItemList
            /// order.
            /// </summary>
            public int Index { get { return index; } set { index = value; } }

            /// <summary>
            /// Guards Dispose so the images are disposed only on the first call.
            /// </summary>
            bool dispose = false;
            public InternalListBoxItem()
            {

            }

            /// <summary>
            /// A second call skips the image loop but still calls SuppressFinalize. RemoveAll and
            /// InternalListBox.Dispose can both reach this method.
            /// </summary>
            public virtual void Dispose()
            {
                if (!dispose)
                {
                    dispose = true;
                    foreach (var image in this.Images)
                    {
                        image.Dispose();
                    }
                }
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Declared for IPopupItemBase; this class never raises it.
            /// </summary>
            public event EventHandler OnFKeyClicked;

            //--------------------------------------------------------------------c
            // IPopupItemBase members
            //--------------------------------------------------------------------c

            public void Init( IDialogBase ownerForm, ITargetControl ownerControl = null )
            {
                // ownerControl is ignored. The row keeps only the owning dialog, whose ScrollMode
                // it reads while painting.
                this.ownerForm = ownerForm;
                enabled = true;
            }

            /// <summary>
            /// Returns Size.Empty because the row size comes from the list box ItemHeight, not from
            /// the item.
            /// </summary>
            public Size AdjustControlSize( bool resize )
            {
                return Size.Empty;
            }

            /// <summary>
            /// textFont is built from the theme font but one size unit larger, matching the font
            /// ApplyTheme gives the arrow buttons.
            /// </summary>
            public void ApplyTheme( ThemeInfo theme )
            {
                this.theme = theme;
                backColor = theme.GetColorOf(ThemePartNames.popupWindowBackgroundColor);
                foreColor = theme.GetColorOf(ThemePartNames.popupWindowForegroundColor);
                textFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            }

            /// <summary>
            /// The item never highlights itself through this call. Mouse highlighting goes through
            /// the Highlighted property, driven by InternalListBox.ProcessMouseMove.
            /// </summary>
            public bool HighlightItem( bool state, EventSource source )
            {
                return false;
            }

            /// <summary>
            /// Rows have no F-key button, so there is nothing to highlight.
            /// </summary>
            public bool HighlightFKeyButton( bool state, EventSource source )
            {
                return false;
            }

            /// <summary>
            /// Does nothing; clicks on rows are handled by ListForm through the list box Click and
            /// SelectedIndexChanged events.
            /// </summary>
            public void PerformClick()
            {
            }

            /// <summary>
            /// Called from InternalListBox.OnDrawItem with the list box Margin and its shared
            /// StringFormat. Painting goes in layers: background, then selection frame or its
            /// erasure, then text, then icons, then the mouse-track highlight or its one-time
            /// erase. Later layers overdraw earlier ones.
            /// </summary>
            public void drawItem( DrawItemEventArgs e, Padding margin, StringFormat aligment )
            {
                if (textFont != null)
                {
                    // fill the background
                    using (Brush brush = new SolidBrush(backColor))
                    {
                        e.Graphics.FillRectangle(brush, e.Bounds);
                    }

                    // A selected row gets a two-pixel black frame made of two rectangles inset by
                    // 0 and 1 pixel. With bounds 200 by 26 at the origin these are 198 by 24 at
                    // (0,0) and 196 by 22 at (1,1).
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        using (var selectedPen = new Pen(Color.Black))
                        {
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(e.Bounds.X, e.Bounds.Y,
                                e.Bounds.Width - 2, e.Bounds.Height - 2));

                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1,
                                e.Bounds.Width - 4, e.Bounds.Height - 4));

                        }
                    }
                    else
                    {

                        // An unselected row redraws the same two rectangles in the background
                        // colour, wiping a frame left over from an earlier selection.
                        using (Pen pen = new Pen(backColor))
                        {
                            e.Graphics.DrawRectangle(pen, new Rectangle(e.Bounds.X, e.Bounds.Y,
                                e.Bounds.Width - 2, e.Bounds.Height - 2));
                            e.Graphics.DrawRectangle(pen, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1,
                                e.Bounds.Width - 4, e.Bounds.Height - 4));
                        }
                    }

                    // The left edge moves in by the whole horizontal margin, and the width loses
                    // the right margin plus the horizontal margin. With a margin of 3 on every
                    // side and bounds (0,0,200,26), the text box is (6,3,191,20).
                    var textrect = new Rectangle(e.Bounds.X + margin.Horizontal, e.Bounds.Y + margin.Top, e.Bounds.Width - margin.Right - margin.Horizontal, e.Bounds.Height - margin.Bottom - margin.Top);

                    // The list box format keeps the text on one line, vertically centred and left
                    // aligned, with no trimming.
                    e.Graphics.DrawString(this.Text, textFont, Brushes.Black, textrect, aligment); //draw the text over it

                    // draw icons
                    if (this.images.Count > 0)
                    {
                        // Icons start just past the measured text, using the same formula as
                        // InternalListBox.GetPreferredSize so the popup width fits them. The
                        // formula adds one "W" as spacing, twice the list box Left, and the form's
                        // horizontal padding. Example: text plus W measuring 80, Left 1 and
                        // padding 2 and 2 give x = 86. Without a form, icons start at 0.
                        int labelMaxWidth = 0;
                        var form = Parent.FindForm();
                        if (form != null)
                        {
                            labelMaxWidth = (int)(e.Graphics.MeasureString(Text + (images.Count > 0 ? "W" : String.Empty), textFont).Width + Parent.Left * 2 + form.Padding.Left + form.Padding.Right);
                        }
                        int baseX = labelMaxWidth;
                        for (int index = 0; index < images.Count; index++)
                        {
                            // Each icon is DPI-scaled and centred on the text box, one pixel up. A
                            // text box at y 3 and 20 high with a 16-pixel icon gives y = 3 + 10 -
                            // 8 - 1 = 4. The next icon starts after this width plus the scaled
                            // ImagePadding.
                            var size = InternalListBox.ScaledImageSize(images[index]);
                            var imageBounds = new Rectangle(
                                baseX,
                                textrect.Y + textrect.Height / 2 - size.Height / 2 - 1,
                                size.Width,
                                size.Height
                                );
                            e.Graphics.DrawImage(images[index], imageBounds);
                            baseX += size.Width + HostUIContainer.ScaleToDpi(InternalListBox.ImagePadding);
                        }
                    }

                    // The hover frame is drawn only while the owner is in MouseTrack mode. After
                    // keyboard or wheel input, a row still flagged as highlighted paints without
                    // it.
                    if (highlighted)
                    {
                        if (ownerForm.ScrollMode == ScrollMode.MouseTrack)
                        {
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(e.Bounds.X, e.Bounds.Y,
                                e.Bounds.Width - 2, e.Bounds.Height - 2));
                        }
                    }
                    else
                    {
                        // The outer frame is erased in the background colour only when the row is
                        // not selected, because a selected row must keep its black frame.
                        if (shouldBeUnhighlighted)
                        {
                            shouldBeUnhighlighted = false;
                            if (!((e.State & DrawItemState.Selected) == DrawItemState.Selected))
                            {
                                using (Pen pen = new Pen(backColor))
                                {
                                    e.Graphics.DrawRectangle(pen, new Rectangle(e.Bounds.X, e.Bounds.Y,
                                        e.Bounds.Width - 2, e.Bounds.Height - 2));
                                }
                            }
                        }
                    }
                }
            }
        }

        //===================================================================c
        //
        // ATTRIBUTES
        //
        //===================================================================c

        // Constants----------------------------------------------------------c

        private const int MA_NOACTIVATE = 3;
        /// <summary>
        /// A private message number posted to this window's own handle, with the chosen index in
        /// wParam and 1 in lParam, to report a row choice made by Return or by mouse.
        /// </summary>
        private const uint WM_LIST_CLICK = 21125;

        //--------------------------------------------------------------------c
        // Theme Colors
        //--------------------------------------------------------------------c

        private Color controlBackColorStart;
        /// <summary>
        /// Captured by ApplyTheme. The normal, highlighted and 3D-line colours feed the arrow
        /// buttons' blends and borders.
        /// </summary>
        private Color controlBackColorEnd;
        private Color controlForeColor;

        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;

        private Color line3DStartColor;
        private Color line3DEndColor;

        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;

        //--------------------------------------------------------------------c
        // Theme
        //--------------------------------------------------------------------c

        private ThemeInfo theme = null;

        //----------------------------------------------------------------c
        //
        // PopupWindow Level Variable
        //
        //----------------------------------------------------------------c

        private ScrollMode scrollMode = ScrollMode.None;
        /// <summary>
        /// Starts as the design size captured in the constructor. EndLayout overwrites the width
        /// with the owner control's width and uses the height as the base for the scrolling layout.
        /// </summary>
        private Size defaultSize = new Size( 200, 180 );
        /// <summary>
        /// Captured after InitializeComponent; its X is reused by ScrollingListLocation.
        /// </summary>
        private Point scrollPanelDefaultLocation = Point.Empty;
        /// <summary>
        /// The row height before DPI scaling is 26. The constructor applies it to scrollPanel, and
        /// EndLayout uses it to size a page.
        /// </summary>
        private int defaultItemHeight;

        // User Configuration-------------------------------------------------c

        private int itemOnPageCount = 10;

        //===================================================================c
        //
        // members
        //
        //===================================================================c

        // are scroll buttons visible?
        private bool scrollEnabled = false;
        /// <summary>
        /// Index of the last row of the visible page. With Value 12 and 10 rows per page it is 21.
        /// The arrow handlers compare the selection against it to decide when to scroll.
        /// </summary>
        private int endPageIndex = 0;

        // keyboard control
        private bool keyStillPressed = false;
        /// <summary>
        /// Cached so UpButton and DownButton are told about highlight changes only when the state
        /// really changes.
        /// </summary>
        private bool pageUpButtonHighlighted = false;
        private bool pageDownButtonHighlighted = false;

        // mouse tracking
        private bool enableSelectionHover = false; // this switch determines whether moving focus with keyboard will also move selector
        /// <summary>
        /// Created in Init and dereferenced by ProcessMouseMessage and the button-down handlers, so
        /// Init must run before mouse input reaches the form.
        /// </summary>
        private KeyRepeater buttonRepeatTimer = null;
        /// <summary>
        /// Extra keys that act like the Up and Down arrows; Keys.None adds none.
        /// </summary>
        private Keys upFKey = Keys.None;
        private Keys downFKey = Keys.None;
        /// <summary>
        /// Screen position of the last move that was handled. A WM_MOUSEMOVE at the same point is
        /// ignored, so it cannot switch scrollMode back to MouseTrack after keyboard use.
        /// </summary>
        private Point lastMouseLocation = Point.Empty;
        private bool selectedItemLock = false; // this is to prevent reading SelectedIndex while scrollPanel set its index internally
        private bool itemClicked = false; // indicates that item was clicked with mouse and we need to close window

        /// <summary>
        /// When set, EndLayout shows the arrows and scroll bar even if every row fits on one page.
        /// </summary>
        private bool scrollBarAlwaysShown = false;

        //--------------------------------------------------------------------c
        // Construction/Destruction/Initialization
        //--------------------------------------------------------------------c
        public ListForm()
        {
            // The design size and list location are captured immediately after
            // InitializeComponent, before any layout changes them.
            InitializeComponent();
            defaultSize = Size;
            scrollPanelDefaultLocation = scrollPanel.Location;
            defaultItemHeight = HostUIContainer.ScaleToDpi(26);
            scrollPanel.ItemHeight = defaultItemHeight;

            // Clicking the custom scroll bar does not move focus, in line with the no-activation
            // handling in WndProc.
            vScrollBar.FocusOnClick = false;
        }

        protected override void WndProc( ref Message m)
        {
            // need to prevent this window from being activated
            // note that using CreateParams.ExStyle & ~WS_EX_NOACTIVATE
            // produces weird looking window on Crossover. The window
            // is always active and it covers host UI when it is shown
            // and certain other UI has to be shown above the host UI.
            // Plus it is annoying for the user - when the UI is present,
            // the host window looks inactive and the user can't do anything
            // with host UI.

            if( m.Msg == Win32.WM_MOUSEACTIVATE )
                m.Result = (IntPtr) MA_NOACTIVATE;
            else
                base.WndProc( ref m );
        }

        /// <summary>
        /// The repeat timer is stopped before it is disposed, so no pending Tick reaches
        /// ButtonRepeatTimer_OnRepeat during teardown.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (buttonRepeatTimer != null)
                {
                    buttonRepeatTimer.Stop();
                    buttonRepeatTimer.Dispose();
                    buttonRepeatTimer = null;
                }
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------c
        // members
        //--------------------------------------------------------------------c

        [Browsable(false)]
        public int ItemHeight
        {
            // Falls back to the scaled default when scrollPanel is null.
            get
            {
                if (scrollPanel != null)
                {
                    return scrollPanel.ItemHeight;
                }
                else
                    return defaultItemHeight;
            }
        }

        [Browsable(false)]
        public override ScrollMode ScrollMode
        {
            // The last input source that moved the list. Rows read it while painting, and
            // CanSelectionHover reads it too.
            get { return scrollMode; }
        }

        [Browsable(true)]
        [Category("BriraLin")]
        public Keys UpFKey
        {
            get { return upFKey; }
            set { upFKey = value; }
        }

        [Browsable(true)]
        [Category("BriraLin")]
        public Keys DownFKey
        {
            get { return downFKey; }
            set { downFKey = value; }
        }

        [Browsable(true)]
        [Category("BriraLin")]
        public bool EnableSelectionHover
        {
            get { return enableSelectionHover; }
            set { enableSelectionHover = value; }
        }

        [Browsable(true)]
        [Category("BriraLin")]
        public int ItemOnPageCount
        {
            get { return itemOnPageCount; }
            // Any value outside 1..100 becomes 10, so 0 or 150 both give 10. The value is read at
            // call time by layout and every scroll calculation, and EndLayout sizes the window
            // from it.
            set
            {
                if( itemOnPageCount != value )
                {
                    itemOnPageCount = value;
                    if (itemOnPageCount < 1 || itemOnPageCount > 100)
                        itemOnPageCount = 10;
                }
            }
        }

        [Browsable(false)]
        public bool ScrollBarAlwaysShown
        {
            get { return scrollBarAlwaysShown; }
            set { scrollBarAlwaysShown = value; }
        }

        //--------------------------------------------------------------------c
        // API
        //--------------------------------------------------------------------c

        public Object GetValue()
        {
            // Returns the Tag of the selected row. It returns null when there is no selection,
            // when the index is out of range, or after Escape or an F-key has reset
            // SelectedItemIndex to -1.
            Object retVal = null;
            if (SelectedItemIndex >= 0 && SelectedItemIndex < ItemList.Count)
            {
                InternalListBoxItem val = (InternalListBoxItem)ItemList[SelectedItemIndex];
                if (val != null)
                    retVal = val.Tag;
            }
            return retVal;
        }

        //--------------------------------------------------------------------c
        // IPopupWindow members
        //--------------------------------------------------------------------c

        public override void Init( HostUIContainer container )
        {
            // The base Init runs first. The repeat timer starts with a 500 ms delay, and
            // ButtonRepeatTimer_OnRepeat shortens it once repeating begins.
            base.Init( container );

            BackPanel.BorderSize = BorderSize.Single;

            buttonRepeatTimer = new KeyRepeater();
            buttonRepeatTimer.Interval = 500;
            buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);
        }

        public override void ApplyTheme( ThemeInfo info )
        {
            base.ApplyTheme( info );
            theme = info;

            // Popup background and foreground colours go to the panels and the list, and each item
            // reads the same two parts in its own ApplyTheme.
            Color tBackColor = theme.GetColorOf(ThemePartNames.popupWindowBackgroundColor);
            Color tForeColor = theme.GetColorOf(ThemePartNames.popupWindowForegroundColor);

            TopPanel.BackColor = tBackColor;
            TopPanel.ForeColor = tForeColor;

            BottomPanel.BackColor = tBackColor;
            BottomPanel.ForeColor = tForeColor;

            scrollPanel.BackColor = tBackColor;

            // Only the inner border colour is used below, for the scroll bar and arrow button
            // borders.
            Color outer = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            Color inner = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);

            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);

            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);

            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);

            vScrollBar.BorderColor = inner; // scrollbar color

            // Both arrow buttons get the same treatment: a small arrow image, a font one unit
            // larger than the theme font, the normal fill blend, highlighted hover and click
            // blends, and the 3D line colours.
            UpButton.Image = UIContainer.GetSmallImage(Resources.whiteArrowUp);
            UpButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            UpButton.ColorFillBlend.iColor[ 0 ] = controlBackColorStart;
            UpButton.ColorFillBlend.iColor[ 1 ] = controlBackColorEnd;
            UpButton.ForeColor = controlForeColor;
            UpButton.BorderColor = inner;
            UpButton.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;

            UpButton.ColorHoverFillBlend.iColor[ 0 ] = controlHighlightedBackColorStart;
            UpButton.ColorHoverFillBlend.iColor[ 1 ] = controlHighlightedBackColorEnd;

            UpButton.ColorClickFillBlend.iColor[ 0 ] = controlHighlightedBackColorStart;
            UpButton.ColorClickFillBlend.iColor[ 1 ] = controlHighlightedBackColorEnd;

            UpButton.Left3DBorderColor1 = line3DStartColor;
            UpButton.Left3DBorderColor2 = line3DEndColor;
            UpButton.UseDisabledText = false;

            // UpdateDimBlends is called only after every colour is assigned, then the button is
            // scaled for DPI.
            UpButton.UpdateDimBlends();
            PopupLayout.ScaleArrowButton(UpButton);

            UpButtonBox.BackColor = tBackColor;


            DownButton.Image = UIContainer.GetSmallImage(Resources.whiteArrowDown);
            DownButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            DownButton.ColorFillBlend.iColor[ 0 ] = controlBackColorStart;
            DownButton.ColorFillBlend.iColor[ 1 ] = controlBackColorEnd;
            DownButton.ForeColor = controlForeColor;
            DownButton.BorderColor = inner;
            DownButton.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;

            DownButton.ColorHoverFillBlend.iColor[ 0 ] = controlHighlightedBackColorStart;
            DownButton.ColorHoverFillBlend.iColor[ 1 ] = controlHighlightedBackColorEnd;

            DownButton.ColorClickFillBlend.iColor[ 0 ] = controlHighlightedBackColorStart;
            DownButton.ColorClickFillBlend.iColor[ 1 ] = controlHighlightedBackColorEnd;

            DownButton.Left3DBorderColor1 = line3DStartColor;
            DownButton.Left3DBorderColor2 = line3DEndColor;
            DownButton.UseDisabledText = false;

            DownButton.UpdateDimBlends();
            PopupLayout.ScaleArrowButton(DownButton);

            DownButtonBox.BackColor = tBackColor;
        }

        public override void ShowPopup( IDialogBase ownerDialog )
        {
            // Clearing itemClicked stops a stale click from an earlier showing from closing this
            // one on its first selection change. ActiveControl is set before the base shows the
            // window.
            itemClicked = false;
            ActiveControl = vScrollBar;
            base.ShowPopup( ownerDialog );
        }

        //-----------------------------------------------------------------------c
        public override void RemoveAll( Boolean release = true )
        {
            // dispose items if neccessary
            foreach( object item in scrollPanel.Items )
            {
                // Each disposable row is disposed, which frees its images, before the list is
                // emptied and the base clears its own state.
                if (item is IDisposable)
                {
                    ((IDisposable)item).Dispose();
                }
            }
            scrollPanel.Items.Clear();

            base.RemoveAll(release);
        }

        /// <summary>
        /// Set by BeginLayout and cleared in EndLayout's finally block. An EndLayout without a
        /// preceding BeginLayout returns at once.
        /// </summary>
        private Boolean layoutStarted = false;
        public override void BeginLayout()
        {
            layoutStarted = true;
            base.BeginLayout();
        }

        /// <summary>
        /// The lock is raised before the base changes the selection, so list box selection events
        /// raised meanwhile do not write back into SelectedItemIndex. After that the page is moved
        /// to show the row, and the list box selection is cleared when no row matched the tag.
        /// </summary>
        public override void SelectedItem( object itemTag )
        {
            selectedItemLock = true;
            base.SelectedItem( itemTag );
            try
            {
                UpdateScrollPosition();
                if (SelectedItemIndex == -1)
                    scrollPanel.SelectedIndex = -1;
            }
            finally
            {
                selectedItemLock = false;
            }
        }

        public override void EndLayout(Control ownerControl, Int32 overlapping = 0, Int32 itemHeight = -1)
        {
            if (!layoutStarted)
                return;

            // The base always receives -1 as the row height, whatever the caller passed.
            base.EndLayout(ownerControl, overlapping, -1);

            int selected = -1;

            try
            {
                // The popup is at least as wide as the control it drops from, because later sizing
                // takes the maximum with this width.
                defaultSize.Width = ownerControl.Width;

                if (ItemList.Count > 0)
                {
                    this.Size = defaultSize;

                    // The scroll range top is the number of rows that do not fit, with a minimum
                    // of 1. For example, 25 rows with 10 per page give 15, and 5 rows give 1.
                    int newMax = ItemList.Count - itemOnPageCount;
                    if (newMax < 1)
                        newMax = 1;
                    // Scrolling is needed when the rows outnumber a page, or when
                    // ScrollBarAlwaysShown forces it.
                    scrollEnabled = ItemList.Count > itemOnPageCount || scrollBarAlwaysShown;
                    this.vScrollBar.SetValueRange(0, newMax, null, null);
                    this.vScrollBar.SmallChange = 1;
                    this.vScrollBar.LargeChange = 2;

                    // add items
                    int maxWidth = 0;
                    int index = 0;
                    Size mySize = Size.Empty;
                    int calcHeight = 0;

                    int currentItemHeight = 0;
                    // Rows are added one by one, and PreferredSize is read after each add.
                    // InternalListBox.GetPreferredSize measures only the last row, so maxWidth
                    // ends up as the widest row plus the scroll bar width.
                    foreach (var item in ItemList)
                    {
                        // Remembers the first row flagged Selected.
                        if (item.Selected && selected == -1)
                            selected = index;
                        ((InternalListBoxItem)item).Parent = scrollPanel;
                        scrollPanel.Items.Add(item);
                        ((InternalListBoxItem)item).Index = index;

                        mySize = scrollPanel.PreferredSize;

                        currentItemHeight = scrollPanel.ItemHeight;
                        if (mySize.Width + vScrollBar.Width > maxWidth)
                            maxWidth = (int)Math.Round((double)mySize.Width + vScrollBar.Width);
                        calcHeight += currentItemHeight;
                        ++index;
                    }

                    // The list is exactly one page high: 10 rows of 26 pixels with zero margins
                    // give 260.
                    scrollPanel.Size = new Size(maxWidth, defaultItemHeight * itemOnPageCount + scrollPanel.Margin.Top + scrollPanel.Margin.Bottom);

                    if (scrollEnabled)
                    {
                        vScrollBar.Visible = true;
                        TopPanel.Visible = true;
                        BottomPanel.Visible = true;
                        scrollPanel.Location = ScrollingListLocation;

                        // Width is the widest row plus the list's left offset on both sides, the
                        // scroll bar and the form padding. If that is narrower than the owner
                        // control, the owner's width is used instead.
                        var newWidth = (int)Math.Ceiling((double)(maxWidth + scrollPanel.Left * 2 + vScrollBar.Width + Padding.Left + Padding.Right));
                        // Height grows from the design height by one row per extra page row. A
                        // design height of 120 with 26-pixel rows and 10 per page gives 120 + 234
                        // = 354.
                        var newHeight = (int)Math.Ceiling((double)(defaultSize.Height + (defaultItemHeight) * (itemOnPageCount - 1)));
                        this.Size = new Size(Math.Max(newWidth, defaultSize.Width), newHeight);
                    }
                    else
                    {
                        vScrollBar.Visible = false;
                        TopPanel.Visible = false;
                        BottomPanel.Visible = false;

                        // The border is 0 pixels without a border, 2 when etched, and 1 otherwise.
                        // The list sits one pixel inside it, matching BackPanel_Resize.
                        var borderSize = this.BackPanel.BorderAppearance == BorderAppearance.NoBorder ? 0 : (this.BackPanel.BorderSize == BorderSize.Etched ? 2 : 1);
                        scrollPanel.Location = new System.Drawing.Point(borderSize + 1, borderSize + 1);

                        var newWidth = (int)Math.Ceiling((maxWidth + borderSize * 2.0 + scrollPanel.Left * 2.0 + Padding.Left + Padding.Right));
                        // Height is a page of rows plus both borders, 4 pixels and the padding.
                        // For example, 10 rows of 26 with a 1-pixel border and no padding give 260
                        // + 2 + 4 = 266.
                        var newHeight = (int)Math.Ceiling(
                            (double)((defaultItemHeight) * itemOnPageCount + borderSize * 2
                            + 4
                            + Padding.Top + Padding.Bottom)
                            );
                        this.Size = new Size(Math.Max(newWidth, defaultSize.Width), newHeight);
                    }


                    // Every layout starts scrolled to the top, so endPageIndex becomes the page
                    // size minus one.
                    this.vScrollBar.Value = 0;
                    endPageIndex = vScrollBar.Value + itemOnPageCount - 1;


                }
                else
                {
                    // With no rows, the scroll bar is hidden with range 0..1, the list is one row
                    // high, and the window returns to its design size.
                    vScrollBar.Visible = false;
                    scrollEnabled = false;
                    this.vScrollBar.Minimum = 0;
                    this.vScrollBar.Maximum = 1;
                    this.vScrollBar.SmallChange = 1;
                    this.vScrollBar.LargeChange = 2;
                    this.vScrollBar.Value = 0;
                    endPageIndex = vScrollBar.Value + itemOnPageCount - 1;

                    scrollPanel.Size = new Size(scrollPanel.Width, defaultItemHeight);

                    this.Size = defaultSize;
                }

                CheckUIState();

                // BackPanel takes focus within the form once layout is finished.
                BackPanel.Select();
            }
            finally
            {
                // Cleared even when layout throws, so a later BeginLayout and EndLayout pair works
                // again.
                layoutStarted = false;
            }
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            // The base gets the first chance. If it declines, every released key is reported as
            // handled, and releasing an up or down key removes the arrow button's keyboard
            // highlight.
            var result = base.ProcessKeyUp(keyData);
            if (!result)
            {
                result = true;
                keyStillPressed = false;
                if (keyData == upFKey || keyData == Keys.Up)
                {
                    HighlightPageUpButton(false);
                }
                else if (keyData == downFKey || keyData == Keys.Down)
                {
                    HighlightPageDownButton(false);
                }
            }
            return result;
        }

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {

            // The base handles the key first, and only keys it declines reach the list logic
            // below. Unrecognised keys return false.
            if (!base.ProcessKeyDown(keyData, stillPressed))
            {
                if (keyData == upFKey || keyData == Keys.Up)
                {
                    // The arrow button is highlighted only on the first press, not on auto-repeat.
                    // Without scrolling, the top panel is hidden, so the click handler is called
                    // directly instead of through the button.
                    keyStillPressed = stillPressed;
                    scrollMode = ScrollMode.Keyboard;
                    if (!stillPressed)
                        HighlightPageUpButton(true);
                    if (TopPanel.Visible)
                        UpButton.PerformClick();
                    else
                        UpButton_ClickButtonArea(UpButton, null);
                    return true;
                }
                else if (keyData == downFKey || keyData == Keys.Down)
                {
                    // Same as the Up branch, using the bottom panel and DownButton.
                    keyStillPressed = stillPressed;
                    scrollMode = ScrollMode.Keyboard;
                    if (!stillPressed)
                        HighlightPageDownButton(true);
                    if (BottomPanel.Visible)
                        DownButton.PerformClick();
                    else
                        DownButton_ClickButtonArea(DownButton, null);
                    return true;
                }
                else if (keyData == Keys.Return)
                {
                    // simulate a mouse click on the current SelectedIndex
                    Win32.PostMessage(Handle, WM_LIST_CLICK, (IntPtr)SelectedItemIndex, (IntPtr)1);
                    // The list click for the current selection is posted before the close request,
                    // so both go to this window's message queue in that order.
                    PostClose(false);
                    return true;
                }
                else if (keyData == Keys.Escape)
                {
                    // Escape clears the selection before closing, so GetValue afterwards returns
                    // null.
                    SelectedItemIndex = -1;
                    PostClose(false);
                    return true;
                }
                else if (keyData >= Keys.F1 && keyData <= Keys.F12)
                {
                    // F1 to F12 clear the selection and close only on the first press and only if
                    // CanClose agrees. The key counts as handled either way.
                    SelectedItemIndex = -1;
                    if (CanClose() && !stillPressed)
                    {
                        PostClose(false);
                    }
                    return true;
                }
            }

            return false;
        }

        public override bool ProcessMouseMessage(Int32 message, IntPtr wParam, IntPtr lParam)
        {
            bool retVal = false;
            // Releasing either mouse button stops a running arrow repeat and restores the 500 ms
            // delay, so the next press waits the full delay again.
            if( message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP )
            {
                if (buttonRepeatTimer.Enabled)
                {
                    buttonRepeatTimer.Interval = 500;
                    buttonRepeatTimer.StopRepeat();
                }
            }
            switch( message )
            {
                case Win32.WM_MOUSEMOVE:
                    // lParam is read as a mouse hook structure whose point is in screen
                    // coordinates, which is why it is compared with the form's Location, Right and
                    // Bottom.
                    Win32.MOUSEHOOKSTRUCT m = ( Win32.MOUSEHOOKSTRUCT )Marshal.PtrToStructure( lParam, typeof( Win32.MOUSEHOOKSTRUCT ) );
                    if( m.pt.x != lastMouseLocation.X || m.pt.y != lastMouseLocation.Y )
                    {
                        scrollMode = ScrollMode.MouseTrack;
                        lastMouseLocation.X = m.pt.x;
                        lastMouseLocation.Y = m.pt.y;
                        Point formWindowLocation = Location;
                        Point formWindowBottomRight = new Point( Right, Bottom );
                        // The bounds test includes the right and bottom edges. Only moves inside
                        // the window are forwarded to the list for row highlighting.
                        if( lastMouseLocation.X >= formWindowLocation.X &&
                            lastMouseLocation.X <= formWindowBottomRight.X &&
                            lastMouseLocation.Y >= formWindowLocation.Y &&
                            lastMouseLocation.Y <= formWindowBottomRight.Y)
                        {
                            scrollPanel.ProcessMouseMove(new Point(lastMouseLocation.X, lastMouseLocation.Y));
                        }
                    }
                    break;
            }

            if( !base.ProcessMouseMessage( message, wParam, lParam ) )
            {
            }

            // retVal is never changed, so this method returns false for every message.
            return retVal;
        }

        public override bool CanSelectionHover()
        {
            // For example, with EnableSelectionHover on, hover selection is refused right after an
            // arrow key and allowed again after the next mouse move sets MouseTrack.
            return enableSelectionHover && (scrollMode != ScrollMode.Keyboard ) && (scrollMode != ScrollMode.MouseWheel);
            // moving selector with mouse interferes with mouse scrolling - if the UI scrolls under pointer, the item gets selected - which
            // is definitely wrong
        }

        public override Point GetPreferedLocation()
        {
            // Uses the owner control's top-left corner in screen coordinates, raised by
            // Overlapping. An owner at screen (300,400) with Overlapping 5 gives (300,395).
            Rectangle rect = new Rectangle( OwnerControl.Parent.PointToScreen( OwnerControl.Location ), OwnerControl.Size );
            return new Point( rect.X, rect.Y - Overlapping );
        }

        public override Rectangle GetScrollableArea( ref Int32 vScrollPosition )
        {
            // Returns the list's screen rectangle; vScrollPosition is left untouched.
            return new Rectangle( scrollPanel.Parent.PointToScreen( scrollPanel.Location ), scrollPanel.Size );
        }

        private void UpdateScrollPosition()
        {
            // Computes the top row that shows the selection. A selection below page-1 becomes the
            // top row itself; otherwise the result is clamped so the last page stays full. With 10
            // per page and 30 rows: selection 9 gives 0, then 1, so rows 1..10 show it second from
            // last. Selection 20 is a page multiple, giving 20 - 8 = 12. Selection 25 gives 21,
            // clamped to 20. With no selection the list goes to the top.
            if( SelectedItemIndex >= 0 && SelectedItemIndex < ItemList.Count )
            {
                int up = SelectedItemIndex;
                if( up >= itemOnPageCount - 1 )
                {
                    int i = up / itemOnPageCount * itemOnPageCount;
                    if( i == up )
                    {
                        i -= itemOnPageCount - 2;
                    }
                    else
                    {
                        i++;
                    }
                    up = i;

                    if( ItemList.Count - up < itemOnPageCount )
                        up = ItemList.Count - itemOnPageCount;
                }

                if( vScrollBar.Value != up )
                {
                    vScrollBar.Value = up;
                    endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
                }
            }
            else
            {
                vScrollBar.Value = 0;
                endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
            }
        }

        private Point ScrollingListLocation
        {
            // The list sits just below the top arrow panel, 3 scaled pixels down, at the design X.
            get { return new Point( scrollPanelDefaultLocation.X, TopPanel.Bottom + HostUIContainer.ScaleToDpi(3) );}
        }

        //-----------------------------------------------------------------------c
        //
        // chaining functions
        //
        //-----------------------------------------------------------------------c

        private void BackPanel_Resize( object sender, EventArgs e )
        {
            // Keeps the list fitted when BackPanel resizes. With scrolling, it goes under the top
            // panel, with the bottom panel width minus 1.8 times its Left; a Left of 1 gives 173 -
            // 1 = 172. Without scrolling it fills BackPanel inside the border, less 4 pixels; 200
            // by 266 with a 1-pixel border gives 196 by 262.
            if( scrollPanel != null )
            {
                if( scrollEnabled )
                {
                    scrollPanel.Location = ScrollingListLocation;
                    scrollPanel.Size = new Size( BottomPanel.Width - ( int )( scrollPanel.Left * 1.8f ), scrollPanel.Height );
                }
                else
                {
                    var borderSize = this.BackPanel.BorderAppearance == BorderAppearance.NoBorder ? 0 : (this.BackPanel.BorderSize == BorderSize.Etched ? 2 : 1);
                    scrollPanel.Location = new Point( borderSize + 1, borderSize + 1 );
                    scrollPanel.Size = new Size( BackPanel.Width - borderSize * 2 - 4, BackPanel.Height - borderSize * 2  - 4);
                }
            }
        }

        private void RevealSelection()
        {
            // Does nothing when no scrolling is needed or no row is selected.
            if( !scrollEnabled || SelectedItemIndex < 0 ) return;

            // ensure the item bearing index equal to SelectedItemIndex is visible
            int count = ItemList.Count;
            int pageItemCount = itemOnPageCount;
            // maxPosition is the highest valid top row; 30 rows with 10 per page give 20.
            int maxPosition = Math.Max( 0, count - pageItemCount );

            // note indices below are document coordinates (scroll position is in document coordinates)
            int selectedItemIndex = SelectedItemIndex; // index of item that has to bey visible
            // The current top comes from the list box itself, clamped into 0..maxPosition, because
            // vScrollBar.Value may not match it.
            int pageFirstVisibleItemIndex = Math.Min( Math.Max( scrollPanel.TopIndex, 0 ), maxPosition ); // index of item that is at the top of the list box currently

            int pageStartLowerBound = selectedItemIndex >= count - 1 ? count - pageItemCount : selectedItemIndex - pageItemCount + 2; // -pageItemCount+2 ensures that after moving to some item and cliking on UpButton we will move to bring next (previous) two items into view
            int pageStartUpperBound = selectedItemIndex <= 0 ? 0 : selectedItemIndex - 1; // -1 ensures that after moving to some item and clicking on DownButton we will move to bring previous (next) two items into view

            // The current top is moved only as far as needed into the range bounded by
            // pageStartLowerBound and pageStartUpperBound. With 30 rows, 10 per page, selection 15
            // and top 0, the range is 7..14, so the top becomes 7 and rows 7..16 show.
            int srcolPosition = pageFirstVisibleItemIndex;
            if( srcolPosition < pageStartLowerBound )
                srcolPosition = pageStartLowerBound;
            else if( srcolPosition > pageStartUpperBound )
                srcolPosition = pageStartUpperBound;

            // limit
            srcolPosition = Math.Min( Math.Max( srcolPosition, 0 ), maxPosition );

            // update UI if neccessary
            if( srcolPosition != pageFirstVisibleItemIndex )
                scrollPanel.SetScrollPosition( srcolPosition );
            // The list box and the scroll bar are each updated only if they differ, and
            // endPageIndex follows the new top.
            if( srcolPosition != vScrollBar.Value )
                vScrollBar.Value = srcolPosition;
            endPageIndex = srcolPosition + pageItemCount - 1;
        }

        private void UpButton_ClickButtonArea( Object sender, MouseEventArgs e )
        {
            // Arrow clicks count as keyboard mode, which suppresses hover selection and the
            // mouse-track frame. RevealSelection runs first, so the move starts from a visible
            // selection.
            scrollMode = ScrollMode.Keyboard;

            RevealSelection();

            // The lock keeps scrollPanel_SelectedIndexChanged from copying the list box index back
            // while SelectedItemIndex changes here.
            selectedItemLock = true;
            try
            {
                if( SelectedItemIndex > 0 )
                {
                    SelectedItemIndex--;

                    if( scrollEnabled )
                    {
                        // When the new selection is the top visible row and the list is not at the
                        // top, the list scrolls up one row so one row above it stays in view.
                        if( SelectedItemIndex == vScrollBar.Value && vScrollBar.Value > 0 )
                        {
                            vScrollBar.Value--;
                            endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
                        }
                        else if( SelectedItemIndex < vScrollBar.Value || SelectedItemIndex > endPageIndex )
                        {
                            // A selection outside the visible page jumps to the start of its page,
                            // or to the last full page near the end. With 30 rows and 10 per page,
                            // selection 25 gives start 20, and 20 + 10 reaches 30, so the top is
                            // 20.
                            int i = SelectedItemIndex / itemOnPageCount;
                            i *= itemOnPageCount;
                            if( vScrollBar.Value != i )
                            {
                                if( i + itemOnPageCount >= ItemList.Count )
                                {
                                    vScrollBar.Value = ItemList.Count - itemOnPageCount;
                                }
                                else
                                {
                                    vScrollBar.Value = i;
                                }
                                endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
                            }
                        }
                    }
                }
                else
                {
                    // At row 0 or with no selection, Up only makes sure the list is at the top.
                    if (vScrollBar.Value > 0) // going to another page
                    {
                        vScrollBar.Value = 0;
                        endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
                    }
                }
            }
            finally
            {
                selectedItemLock = false;
            }
        }

        private void DownButton_ClickButtonArea( Object sender, MouseEventArgs e )
        {
            // Mirrors UpButton_ClickButtonArea: keyboard mode, the selection revealed first, and
            // the lock held during the change.
            scrollMode = ScrollMode.Keyboard;

            RevealSelection();

            selectedItemLock = true;
            try
            {
                // The test admits -1, so Down with no selection selects row 0.
                if( SelectedItemIndex >= -1 )
                {
                    if( SelectedItemIndex < ItemList.Count - 1 )
                    {
                        SelectedItemIndex++;

                        if( scrollEnabled )
                        {
                            // When the selection reaches the last visible row and more rows
                            // follow, the list scrolls down one row so the next row shows.
                            if( SelectedItemIndex == endPageIndex && endPageIndex < ItemList.Count - 1 )
                            {
                                vScrollBar.Value++;
                                endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
                            }
                            else if( SelectedItemIndex < vScrollBar.Value || SelectedItemIndex > endPageIndex )
                            {
                                // A selection outside the page jumps to its page start, or to the
                                // last full page when that start is within a page of the end.
                                int i = SelectedItemIndex / itemOnPageCount;
                                i *= itemOnPageCount;

                                if( vScrollBar.Value != i )
                                {
                                    if( i + itemOnPageCount >= ItemList.Count )
                                    {
                                        vScrollBar.Value = ItemList.Count - itemOnPageCount;
                                    }
                                    else
                                    {
                                        vScrollBar.Value = i;
                                        endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        {
                            // At the last item, Down only makes sure the final page is shown. With
                            // fewer items than a page the top stays at 0.
                            vScrollBar.Value = Math.Max(0, ItemList.Count - itemOnPageCount);
                            endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
                        }
                    }
                }
            }
            finally
            {
                selectedItemLock = false;
            }
        }

        //--------------------------------------------------------------------c
        //
        // additional UI update functions
        //
        //--------------------------------------------------------------------c

        private void HighlightPageUpButton( bool state )
        {
            // Tells UpButton only about real changes and marks keyboard as the highlight source.
            if( pageUpButtonHighlighted != state )
            {
                pageUpButtonHighlighted = state;
                UpButton.Highlight( pageUpButtonHighlighted, EventSource.Keyboard );
            }
        }

        private void HighlightPageDownButton( bool state )
        {
            // Same as HighlightPageUpButton, for DownButton.
            if( pageDownButtonHighlighted != state )
            {
                pageDownButtonHighlighted = state;
                DownButton.Highlight( pageDownButtonHighlighted, EventSource.Keyboard );
            }
        }

        private void CheckUIState( int activeSelectorPosition = 0 )
        {
        }

        //--------------------------------------------------------------------c
        //
        // react to IPopupItemBase events
        //
        //--------------------------------------------------------------------c

        protected override void DoItemClick( Int32 itemIndex, Boolean keyboardPressed )
        {
            // Forwards to the base with no extra handling.
            base.DoItemClick( itemIndex, keyboardPressed );
        }

        // repeating keys & buttons
        private void ButtonRepeatTimer_OnRepeat( Object sender, EventArgs e )
        {
            // The repeat stops if no mouse button is still held, which covers a release the form
            // never saw.
            if (Control.MouseButtons == MouseButtons.None)
            {
                buttonRepeatTimer.StopRepeat();
            }
            else if (sender is SharpButton)
            {
                // The first tick comes after the 500 ms delay, and each tick after that comes
                // every 100 ms while the button is held.
                if (buttonRepeatTimer.Interval != 100)
                    buttonRepeatTimer.Interval = 100;
                // Picks the button by the Tag string InitializeComponent gives each arrow button.
                // Any other Tag does nothing, and a sender that is not a SharpButton stops the
                // repeat.
                switch ((String)((SharpButton)sender).Tag)
                {
                    case "UpButton":
                        UpButton.PerformClick();
                        break;
                    case "DownButton":
                        DownButton.PerformClick();
                        break;
                }
            }
            else
                buttonRepeatTimer.StopRepeat();
        }

        //------------------------------------------------------------c

        private void UpButton_ButtonAreaDown(Object sender, MouseEventArgs e)
        {
            // Repeating starts with the pressed button as the source. ProcessMouseMessage or the
            // tick handler stops it.
            buttonRepeatTimer.StartRepeat(sender);
        }

        /// <summary>
        /// Same as UpButton_ButtonAreaDown, for DownButton.
        /// </summary>
        private void DownButton_ButtonAreaDown(Object sender, MouseEventArgs e)
        {
            buttonRepeatTimer.StartRepeat(sender);
        }

        private void RollForm_VisibleChanged( object sender, EventArgs e )
        {
            // Wheel handlers are attached while the window is visible and removed when it hides,
            // so each showing has one subscription per source.
            if( Visible )
            {
                MouseWheel += OnMouseWheel;
                scrollPanel.MouseWheel += ScrollPanel_MouseWheel;
            }
            else
            {
                MouseWheel -= OnMouseWheel;
                scrollPanel.MouseWheel -= ScrollPanel_MouseWheel;
            }
        }

        //--------------------------------------------------------------------c
        // VScrollBar Events
        //--------------------------------------------------------------------c

        private void vScrollBar_BeforeScroll( Object sender, Boolean thumbStillPressed, Boolean directionChanged, ScrollEventArgs e )
        {
            // A thumb drag counts as MouseTrack, and any other scroll except ThumbPosition counts
            // as MouseClick. ThumbPosition keeps the current mode, so a wheel or arrow change is
            // still reported as its own source.
            if (scrollEnabled)
            {
                if (e.Type == ScrollEventType.ThumbTrack)
                    scrollMode = ScrollMode.MouseTrack;
                else if (e.Type != ScrollEventType.ThumbPosition)
                    scrollMode = ScrollMode.MouseClick;
                // ThumpPosition means the control animates scroll itself and sends events along the way - or due to
                // explicit assignment to the Value

                if (e.Type != ScrollEventType.ThumbTrack)
                {
                    if (scrollMode != ScrollMode.MouseWheel)
                    {
                    }
                }
            }
        }

        //-------------------------------------------------------------------c
        private void vScrollBar_Scroll( Object sender, Boolean thumbStillPressed, Boolean directionChanged, ScrollEventArgs e )
        {
            // Every scroll event except EndScroll moves the list box to the scroll bar value.
            // endPageIndex is updated on all events, EndScroll included.
            if (scrollEnabled)
            {
                if (e.Type != ScrollEventType.EndScroll)
                {
                    switch (e.Type)
                    {
                        case ScrollEventType.ThumbTrack:
                            scrollPanel.SetScrollPosition(vScrollBar.Value);
                            break;
                        default:
                            scrollPanel.SetScrollPosition(vScrollBar.Value);
                            break;
                    }
                }

                endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
            }
        }

        private void OnMouseWheel( object sender, MouseEventArgs e )
        {
            MouseWheelInternal(e);
        }

        private void ScrollPanel_MouseWheel( object sender, MouseEventArgs e )
        {
            MouseWheelInternal(e);
        }

        private void MouseWheelInternal( MouseEventArgs e )
        {
            // determine how many lines has to be scrolled
            // user defined wheel scroll lines - see Mouse settings in Control Panel
            int scrollLines = e.Delta * SystemInformation.MouseWheelScrollLines / 120;
            if( scrollLines < 0 )
            {
                if( vScrollBar.Value < vScrollBar.Maximum )
                {
                    scrollMode = ScrollMode.MouseWheel;
                    vScrollBar.Value += 1;
                    endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
                }
            }
            else if (scrollLines > 0)
            {
                if( vScrollBar.Value > vScrollBar.Minimum )
                {
                    scrollMode = ScrollMode.MouseWheel;
                    vScrollBar.Value -= 1;
                    endPageIndex = vScrollBar.Value + itemOnPageCount - 1;
                }
            }
        }

        //--------------------------------------------------------------------c
        // scrollPanel Events
        //--------------------------------------------------------------------c

        private void scrollPanel_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The list box index is copied into SelectedItemIndex unless a handler in this class
            // holds the lock while changing it.
            if (!selectedItemLock)
            {
                SelectedItemIndex = scrollPanel.SelectedIndex;
            }
            // The flag from scrollPanel_Click turns this selection change into a choice. The list
            // click is posted with the new index and the popup asks to close, just as with Return.
            if (itemClicked)
            {
                itemClicked = false;
                // simulate a mouse click on the current SelectedIndex
                Win32.PostMessage(Handle, WM_LIST_CLICK, (IntPtr)SelectedItemIndex, (IntPtr)1);
                PostClose(false);
            }
        }

        private void scrollPanel_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the next selection change acts on it.
            itemClicked = true;
        }

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        private BriraLin.Controls.ShadowBox UpButtonBox;
        private BriraLin.Controls.ShadowBox DownButtonBox;
        private BriraLin.Controls.DialogPanel BottomPanel;
        private BriraLin.Controls.DialogPanel TopPanel;
        /// <summary>
        /// The arrow buttons are public, unlike the other child controls.
        /// </summary>
        public BriraLin.Controls.SharpButton UpButton;
        public BriraLin.Controls.SharpButton DownButton;
        private BriraLin.Controls.ScrollBarEx vScrollBar;
        private InternalListBox scrollPanel;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BriraLin.Controls.cBlendItems resources0 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems resources1 = new BriraLin.Controls.cBlendItems();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListForm));
            BriraLin.Controls.cBlendItems resources2 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems resources3 = new BriraLin.Controls.cBlendItems();
            this.UpButtonBox = new BriraLin.Controls.ShadowBox();
            this.UpButton = new BriraLin.Controls.SharpButton();
            this.DownButtonBox = new BriraLin.Controls.ShadowBox();
            this.DownButton = new BriraLin.Controls.SharpButton();
            this.TopPanel = new BriraLin.Controls.DialogPanel();
            this.BottomPanel = new BriraLin.Controls.DialogPanel();
            this.vScrollBar = new BriraLin.Controls.ScrollBarEx();
            this.scrollPanel = new BriraLin.Dialogs.ListForm.InternalListBox();
            this.BackPanel.SuspendLayout();
            this.UpButtonBox.SuspendLayout();
            this.DownButtonBox.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Controls.Add(this.scrollPanel);
            this.BackPanel.Controls.Add(this.BottomPanel);
            this.BackPanel.Controls.Add(this.TopPanel);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(177, 118);
            this.BackPanel.Resize += new System.EventHandler(this.BackPanel_Resize);
            // 
            // UpButtonBox
            // 
            this.UpButtonBox.Controls.Add(this.UpButton);
            this.UpButtonBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UpButtonBox.Location = new System.Drawing.Point(0, 0);
            this.UpButtonBox.Name = "UpButtonBox";
            this.UpButtonBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.UpButtonBox.ShadowHeight = 10;
            this.UpButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("UpButtonBox.ShadowOffset")));
            this.UpButtonBox.ShadowOn = true;
            this.UpButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("UpButtonBox.ShadowScale")));
            this.UpButtonBox.Size = new System.Drawing.Size(173, 42);
            this.UpButtonBox.TabIndex = 48;
            // 
            // UpButton
            // 
            resources0.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            resources0.iPoint = new float[] {
        0F,
        1F};
            this.UpButton.ColorClickFillBlend = resources0;
            resources1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            resources1.iPoint = new float[] {
        0F,
        1F};
            this.UpButton.ColorHoverFillBlend = resources1;
            this.UpButton.DesignerSelected = false;
            this.UpButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.UpButton.FillTypeAngle = 0F;
            this.UpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpButton.ImageIndex = 0;
            this.UpButton.Location = new System.Drawing.Point(0, 0);
            this.UpButton.Name = "UpButton";
            this.UpButton.SideImageSize = new System.Drawing.Size(16, 16);
            this.UpButton.Size = new System.Drawing.Size(173, 35);
            this.UpButton.TabIndex = 31;
            this.UpButton.Tag = "UpButton";
            this.UpButton.Text = "Up Button";
            this.UpButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.UpButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.UpButton.TextShadowShow = false;
            this.UpButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.UpButton_ClickButtonArea);
            this.UpButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.UpButton_ButtonAreaDown);
            // 
            // DownButtonBox
            // 
            this.DownButtonBox.Controls.Add(this.DownButton);
            this.DownButtonBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownButtonBox.Location = new System.Drawing.Point(0, 0);
            this.DownButtonBox.Name = "DownButtonBox";
            this.DownButtonBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DownButtonBox.ShadowHeight = 10;
            this.DownButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DownButtonBox.ShadowOffset")));
            this.DownButtonBox.ShadowOn = true;
            this.DownButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DownButtonBox.ShadowScale")));
            this.DownButtonBox.Size = new System.Drawing.Size(173, 40);
            this.DownButtonBox.TabIndex = 49;
            // 
            // DownButton
            // 
            resources2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            resources2.iPoint = new float[] {
        0F,
        1F};
            this.DownButton.ColorClickFillBlend = resources2;
            resources3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            resources3.iPoint = new float[] {
        0F,
        1F};
            this.DownButton.ColorHoverFillBlend = resources3;
            this.DownButton.DesignerSelected = false;
            this.DownButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DownButton.FillTypeAngle = 0F;
            this.DownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DownButton.ImageIndex = 0;
            this.DownButton.Location = new System.Drawing.Point(0, 5);
            this.DownButton.Name = "DownButton";
            this.DownButton.SideImageSize = new System.Drawing.Size(16, 16);
            this.DownButton.Size = new System.Drawing.Size(173, 35);
            this.DownButton.TabIndex = 32;
            this.DownButton.Tag = "DownButton";
            this.DownButton.Text = "Down Button";
            this.DownButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DownButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DownButton.TextShadowShow = false;
            this.DownButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DownButton_ClickButtonArea);
            this.DownButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.DownButton_ButtonAreaDown);
            // 
            // TopPanel
            // 
            this.TopPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.TopPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.TopPanel.Controls.Add(this.UpButtonBox);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.TopPanel.Location = new System.Drawing.Point(2, 2);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(173, 42);
            this.TopPanel.TabIndex = 52;
            this.TopPanel.Tag = "";
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.BottomPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.BottomPanel.Controls.Add(this.DownButtonBox);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.BottomPanel.Location = new System.Drawing.Point(2, 76);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(173, 40);
            this.BottomPanel.TabIndex = 53;
            this.BottomPanel.Tag = "";
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.Location = new System.Drawing.Point(177, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.ProgressTimerInterval = 100;
            this.vScrollBar.Size = new System.Drawing.Size(23, 118);
            this.vScrollBar.TabIndex = 55;
            this.vScrollBar.Visible = false;
            this.vScrollBar.Scroll += new BriraLin.Controls.ScrollEventHandler2(this.vScrollBar_Scroll);
            this.vScrollBar.BeforeScroll += new BriraLin.Controls.ScrollEventHandler2(this.vScrollBar_BeforeScroll);
            // 
            // scrollPanel
            // 
            this.scrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.scrollPanel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.scrollPanel.Location = new System.Drawing.Point(1, 47);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(174, 26);
            this.scrollPanel.TabIndex = 54;
            this.scrollPanel.Click += new System.EventHandler(this.scrollPanel_Click);
            this.scrollPanel.SelectedIndexChanged += new System.EventHandler(this.scrollPanel_SelectedIndexChanged);
            // 
            // ListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(200, 118);
            this.Controls.Add(this.vScrollBar);
            this.Name = "ListForm";
            this.Text = "DropDownForm";
            this.VisibleChanged += new System.EventHandler(this.RollForm_VisibleChanged);
            this.Controls.SetChildIndex(this.vScrollBar, 0);
            this.Controls.SetChildIndex(this.BackPanel, 0);
            this.BackPanel.ResumeLayout(false);
            this.UpButtonBox.ResumeLayout(false);
            this.DownButtonBox.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        //========================================================================c
        //
        // KeyRepeater
        //
        //========================================================================c

        private class KeyRepeater : Timer
        {
            /// <summary>
            /// Raised on each tick with the pressed button, not the timer, as sender.
            /// </summary>
            public event EventHandler OnRepeat;

            /// <summary>
            /// The control passed to StartRepeat, cleared by StopRepeat. Ticks with no source are
            /// ignored.
            /// </summary>
            Object source = null;
            public KeyRepeater()
            {
                Tick += new EventHandler( KeyRepeater_Tick );
            }

            private void KeyRepeater_Tick( Object sender, EventArgs e )
            {
                if( OnRepeat != null && source != null )
                    OnRepeat( source, e ); // reroute events to internal scroll box
            }

            public void StartRepeat( Object source )
            {
                // The first tick arrives after the current Interval, which is 500 ms at the start
                // of each repeat.
                this.source = source;
                Start();
            }

            public void StopRepeat()
            {
                // The timer is stopped before the source is cleared, so a stopped repeater
                // forwards nothing.
                Stop();
                source = null;
            }
        }

        //========================================================================c
        //
        // InternalListBox
        //
        //========================================================================c
        public class InternalListBox : ListBox
        {
            /// <summary>
            /// Shared by every row's drawItem and set up once in the constructor.
            /// </summary>
            private StringFormat format = null;

            /// <summary>
            /// Win32 scroll-bar selectors, messages and request codes used with GetScrollPos,
            /// SetScrollPos and WM_VSCROLL below.
            /// </summary>
            private const int SBS_HORZ = 0;
            private const int SBS_VERT = 1;
            private const int WM_SCROLL = 0x0114;
            private const int WM_VSCROLL = 0x0115;
            private const int SB_LINEUP = 0;
            private const int SB_LINELEFT = 0;
            private const int SB_LINEDOWN = 1;
            private const int SB_LINERIGHT = 1;
            private const int SB_PAGEUP = 2;
            private const int SB_PAGELEFT = 2;
            private const int SB_PAGEDOWN = 3;
            private const int SB_PAGERIGTH = 3;
            private const int SB_PAGETOP = 6;
            private const int SB_LEFT = 6;
            private const int SB_PAGEBOTTOM = 7;
            private const int SB_RIGHT = 7;
            private const int SB_ENDSCROLL = 8;
            private const int SB_THUMBPOSITION = 4;

            [DllImport("user32.dll")]
            private static extern int GetScrollPos(IntPtr hWnd, int nBar);
            [DllImport("user32.dll")]
            private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

            /// <summary>
            /// Gap between icons, in unscaled pixels, scaled with ScaleToDpi wherever it is used.
            /// </summary>
            public const int ImagePadding = 5;

            /// <summary>
            /// Used both when drawing icons and when measuring row width, so the two agree.
            /// </summary>
            public static Size ScaledImageSize(Image image)
            {
                return new Size(HostUIContainer.ScaleToDpi(image.Width), HostUIContainer.ScaleToDpi(image.Height));
            }

            public InternalListBox()
            {
                format = new StringFormat();
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Near;
                format.Trimming = StringTrimming.None;
            }

            private Boolean disposed = false;
            /// <summary>
            /// On the first call every disposable row is disposed before the base cleanup runs;
            /// later calls only reach the base.
            /// </summary>
            protected override void Dispose(Boolean disposing)
            {
                if (!disposed)
                {
                    disposed = true;
                    foreach (var item in Items)
                    {
                        if (item is IDisposable)
                        {
                            ((IDisposable)item).Dispose();
                        }
                    }
                }
                base.Dispose(disposing);
            }

            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    // Removing WS_VSCROLL hides the native scroll bar. ListForm's vScrollBar
                    // drives scrolling instead, through SetScrollPosition.
                    cp.Style &= ~ Win32.WS_VSCROLL; // without scroll updsown buttons disappear, but parent can update its size without rasing Resize event
                    return cp;
                }
            }

            /// <summary>
            /// The row currently highlighted by the mouse, or -1 for none.
            /// </summary>
            private int prevHighlightedIndex = -1;
            protected override void OnDrawItem( DrawItemEventArgs e )
            {
                // Painting is handed to the row with this list box's Margin and the shared format.
                // Nothing is drawn while the list is empty.
                if (Items.Count > 0)
                {
                    InternalListBoxItem item = (InternalListBoxItem)Items[e.Index];
                    item.drawItem(e, this.Margin, format);
                }
            }

            public override Size GetPreferredSize(Size proposedSize)
            {
                // Measures only the last row, which is enough because EndLayout reads this after
                // each add. The width is text plus "W" when there are icons, plus twice Left and
                // the form padding, plus two paddings and each icon with its padding. If
                // ScaleToDpi leaves values unchanged, 80 of text with Left 1, no padding and one
                // 16-pixel icon gives 82 + 10 + 21 = 113. The wider size is returned only when it
                // exceeds the current width.
                if (Items.Count > 0)
                {
                    var form = FindForm();
                    if (form != null)
                    {
                        using (System.Drawing.Graphics gr = CreateGraphics())
                        {
                            InternalListBoxItem item = (InternalListBoxItem)Items[Items.Count - 1];
                            int lastItemWidth = (int)(gr.MeasureString(item.Text + (item.Images.Count > 0 ? "W" : String.Empty), Font).Width + Left * 2 + form.Padding.Left + form.Padding.Right);
                            if (item.Images.Count > 0)
                            {
                                var padding = HostUIContainer.ScaleToDpi(ImagePadding);
                                lastItemWidth += padding * 2;
                                foreach (var image in item.Images)
                                {
                                    lastItemWidth += ScaledImageSize(image).Width + padding;
                                }
                            }

                            if (Width < lastItemWidth)
                            {
                                return new Size(lastItemWidth, Height);
                            }
                        }
                    }
                }
                return base.GetPreferredSize(proposedSize);
            }

            protected override void OnMeasureItem( MeasureItemEventArgs e )
            {
                base.OnMeasureItem( e );
            }

            public Int32 GetScrollPosition()
            {
                // Reads the native vertical scroll position of this list box.
                return GetScrollPos( Handle, SBS_VERT );
            }

            public void SetScrollPosition( Int32 position)
            {
                // The native thumb is set first, then a WM_VSCROLL with SB_THUMBPOSITION in the
                // low word and the position in the high word is posted, so the list box scrolls
                // later from its queue. Position 7 gives 4 + 0x70000. Nothing is posted if
                // SetScrollPos returns -1.
                if (SetScrollPos(Handle, SBS_VERT, position, true) != -1)
                {
                    Win32.PostMessage(Handle, WM_VSCROLL, (IntPtr)(SB_THUMBPOSITION + 0x10000 * position), IntPtr.Zero);
                }
            }

            internal void ProcessMouseMove(Point point)
            {
                // The screen point is converted to a row index. The old highlight is cleared when
                // the pointer is over a different row or off every row, and only the affected row
                // rectangles are repainted.
                int index = IndexFromPoint(this.PointToClient(point));
                if (prevHighlightedIndex >= 0 && prevHighlightedIndex < Items.Count)
                {
                    if (index != prevHighlightedIndex)
                    {
                        ((InternalListBoxItem)Items[prevHighlightedIndex]).Highlighted = false;
                        Invalidate(GetItemRectangle(prevHighlightedIndex), false);
                        prevHighlightedIndex = -1;
                    }
                }
                if (index >= 0)
                {
                    // A row already highlighted is left alone, so a move within one row causes no
                    // repaint.
                    if (!((InternalListBoxItem)Items[index]).Highlighted)
                    {
                        ((InternalListBoxItem)Items[index]).Highlighted = true;
                        prevHighlightedIndex = index;
                        // Invalidate
                        Invalidate(GetItemRectangle(index), false);
                    }
                }
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);

                // Leaving the list clears the mouse highlight, and the row's next paint erases its
                // frame.
                if (prevHighlightedIndex >= 0 && prevHighlightedIndex < Items.Count)
                {
                    ((InternalListBoxItem)Items[prevHighlightedIndex]).Highlighted = false;
                    Invalidate(GetItemRectangle(prevHighlightedIndex), false);
                    prevHighlightedIndex = -1;
                }
            }
        }
    }
}
