/*
 * Shows a document's rendered pages as PictureBox thumbnails inside one FlowPanel. The panel is
 * either a single page that scrolls in both directions, or a grid of pages sized to the control.
 * Callers set the document size with SetDocumentSize, add one image per page with AddPage, then
 * call SetPageView to choose the page, scale and grid. Two externally supplied ScrollBarEx
 * controls drive the view. The vertical bar either scrolls through all pages as one long strip of
 * per-page steps, or acts as a plain page-number selector. Page switches are reported through
 * OnBeforePageChanged and OnPageChanged, and the lockScroll and lockPagesChange flags keep those
 * paths from re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Controls
{

    /// <summary>
    /// Holds the page thumbnails, the current scale and the visible page list, and keeps the two
    /// attached scroll bars in step with where ViewPanel sits.
    /// </summary>
    public class ThumbPageView : UserControlBase
    {
        /// <summary>
        /// Raised from the vertical scroll handler with the 1-based target page before the view
        /// switches; lockPagesChange is set during the call, so a handler that calls SetPageView is
        /// ignored.
        /// </summary>
        public event ThumbPageView_OnPageChanged OnBeforePageChanged;
        /// <summary>
        /// Raised after the scroll handler has switched pages, with the new 1-based page number,
        /// also under lockPagesChange.
        /// </summary>
        public event ThumbPageView_OnPageChanged OnPageChanged;
        /// <summary>
        /// Raised by SetPageView after an accepted change of page, scale or grid has been laid out.
        /// </summary>
        public event EventHandler OnScaleChanged;

        /// <summary>
        /// Its layout engine is always a PrintPreviewPaneLayout, supplied by
        /// ViewPanel_LayoutCreate; the row and column properties cast to that type.
        /// </summary>
        public FlowPanel ViewPanel;
        private Label noPreviewLabel;

        /// <summary>
        /// Margin in pixels around every PictureBox; single-page layout adds it twice to each side
        /// of the panel.
        /// </summary>
        private const int pictureBoxMargins = 5;
        /// <summary>
        /// Reference page size from SetDocumentSize; every scale calculation divides by these, and
        /// SetPageView does nothing while either is zero.
        /// </summary>
        private int docWidth = 0;
        private int docHeight = 0;
        /// <summary>
        /// One PictureBox per added page, indexed by page number minus one; pageSizes runs in
        /// parallel with it.
        /// </summary>
        private List<PictureBox> pages = new List<PictureBox>();
        private List<Size> pageSizes = new List<Size>();
        /// <summary>
        /// 1-based numbers of the pages currently in ViewPanel, in display order; the first entry
        /// is the current page.
        /// </summary>
        private List<int> currentPageIndexes = new List<int>();
        private int displayPagesCount = 1;
        /// <summary>
        /// Scale as a percentage, clamped by SetPageView to 10..500 with zero mapped to 10.
        /// </summary>
        private uint currentScale = 10;
        private Padding docMargins = Padding.Empty;
        private ScrollBarEx horScrollBar = null;
        private ScrollBarEx vertScrollBar = null;
        /// <summary>
        /// Set while SetPageView or SetPageViewVert run so that scroll events raised by
        /// SetScrollParameters do not move the panel again.
        /// </summary>
        private bool lockScroll = false;
        /// <summary>
        /// Set while page-change events are raised, so SetPageView and SetPageViewVert return at
        /// once if a handler calls them.
        /// </summary>
        private bool lockPagesChange = false;
        /// <summary>
        /// Set once the user scrolls by hand; single-page layout then keeps the scrolled position
        /// instead of recentring, until the scale drops to DefaultScale or below.
        /// </summary>
        private bool horScrollWasMoved = false;
        private bool vertScrollWasMoved = false;
        /// <summary>
        /// Width of the text area passed to SetDocumentSize, used only by ScaleByText.
        /// </summary>
        private int textWidth = 0;
        /// <summary>
        /// Largest page width and height seen by AddPage, in host-DPI pixels; SetPageView uses them
        /// to decide how many pages fit side by side.
        /// </summary>
        private int maxDocWidth = 0;
        private int maxDocHeight = 0;
        private IContainer components = null;

        public ThumbPageView()
        {
            InitializeComponent();
        }

        #region IDisposable

        /// <summary>
        /// Removes and disposes the page boxes before the designer components, then lets the base
        /// class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RemovePages();
                if (currentPageIndexes != null)
                    currentPageIndexes.Clear();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the font of the text displayed by the control.
        /// </summary>
        public override Font Font 
        { 
            get { return base.Font; }
            // Keeps the "no preview" label in the same font as the control.
            set 
            { 
                base.Font = value;
                noPreviewLabel.Font = value;
            }
        }

        /// <summary>
        /// Number of pages added since the last RemovePages.
        /// </summary>
        public int PageCount
        {
            get { return pages.Count; }
        }

        [Browsable(false)]
        public uint DefaultScale
        {
            // Scale that fits the page's longer side into the display area less 10 pixels.
            // Example: doc 800×1000, display height 510 gives 100*(510-10)/1000 = 50. Returns 0
            // until a document size is set.
            get
            {
                if (docHeight > 0 && docWidth > 0)
                {
                    if (docHeight > docWidth)
                        return (uint)(100d * (this.DisplayRectangle.Height - 10) / docHeight);
                    else
                        return (uint)(100d * (this.DisplayRectangle.Width - 10) / docWidth);
                }
                return 0;
            }
        }

        /// <summary>
        /// Largest scale at which a rows×columns grid of doc-sized pages fits, with 10 pixels taken
        /// from each cell. Example: display 600×400, 2 rows, 3 columns, doc 200×300: width 190/2 =
        /// 95, height 190/3 = 63, result 63. Zero rows or columns throws on the integer division.
        /// </summary>
        public uint GetScaleByRowColumns(int rows, int columns)
        {
            int widthNoMargins = (this.DisplayRectangle.Width / columns) - 10;
            uint scaleWidth = (uint)(widthNoMargins / (docWidth / 100.0));
            int heightNoMargins = (this.DisplayRectangle.Height / rows) - 10;
            uint scaleHeight = (uint)(heightNoMargins / (docHeight / 100.0));
            return Math.Min(scaleWidth, scaleHeight);
        }

        [Browsable(false)]
        public uint ScaleByWidth
        {
            // Scale that makes docWidth match the display width widened by 10 and both horizontal
            // paddings; 0 with no document width.
            get
            {
                if (docWidth > 0)
                {
                    return (uint)(100d * (this.DisplayRectangle.Width + 10 + Padding.Left + Padding.Right) / docWidth);
                }
                return 0;
            }
        }

        [Browsable(false)]
        public uint ScaleByText
        {
            // Scale at which textWidth fills the display width plus horizontal padding; 0 when no
            // text width was given.
            get
            {
                if (textWidth > 0)
                {
                    return (uint)(100d * (this.DisplayRectangle.Width + Padding.Left + Padding.Right) / textWidth);
                }
                return 0;
            }
        }

        [Browsable(false)]
        public double PageWidthCenterOffset
        {
            // Horizontal point, as a fraction of page width, that sits midway between the text
            // margins. Example: width 800, left margin 100, right 60 gives 0.5 + 40/800 = 0.55. It
            // is 0.5 when the margins are equal.
            get
            {
                double hpos = 0.5;
                if (docWidth > 0)
                {
                    if (docMargins.Left != docMargins.Right)
                    {
                        double tmp;
                        if (docMargins.Left > docMargins.Right)
                        {
                            tmp = (100d * (docMargins.Left - docMargins.Right) / docWidth);
                            hpos += tmp / 100;
                        }
                        else
                        {
                            tmp = (100d * (docMargins.Right - docMargins.Left) / docWidth);
                            hpos -= tmp / 100;
                        }
                    }
                }
                return hpos;
            }
        }

        [Browsable(false)]
        public double PageHeightCenterOffset
        {
            // Vertical counterpart of PageWidthCenterOffset, shifting 0.5 by the top/bottom margin
            // difference divided by docHeight.
            get
            {
                double vpos = 0.5;
                if (docWidth > 0)
                {
                    if (docMargins.Top != docMargins.Bottom)
                    {
                        double tmp;
                        if (docMargins.Top > docMargins.Bottom)
                        {
                            tmp = (100d * (docMargins.Top - docMargins.Bottom) / docHeight);
                            vpos += tmp / 100;
                        }
                        else
                        {
                            tmp = (100d * (docMargins.Bottom - docMargins.Top) / docHeight);
                            vpos -= tmp / 100;
                        }
                    }
                }
                return vpos;
            }
        }

        [Browsable(false)]
        public uint CurrentScale
        {
            get { return currentScale; }
        }

        [Browsable(false)]
        public List<int> CurrentPageIndexes
        {
            get { return currentPageIndexes; }
        }

        [Browsable(false)]
        public int CurrentPageNumber
        {
            // First visible page, or 0 when nothing is shown.
            get
            {
                if (currentPageIndexes != null && currentPageIndexes.Count > 0)
                    return currentPageIndexes[0];
                return 0;
            }
        }

        public ScrollBarEx HorScrollBar
        {
            get { return horScrollBar; }
            // Detaches the scroll handler from the old bar before attaching it to the new one, so
            // a replaced bar no longer moves the view.
            set
            {
                if (horScrollBar != null)
                    horScrollBar.Scroll -= HorScrollBar_Scroll;

                horScrollBar = value;

                if (horScrollBar != null)
                    horScrollBar.Scroll += HorScrollBar_Scroll;
            }
        }

        public ScrollBarEx VertScrollBar
        {
            get { return vertScrollBar; }
            set
            {
                if (vertScrollBar != null)
                    vertScrollBar.Scroll -= VertScrollBar_Scroll;

                vertScrollBar = value;

                if (vertScrollBar != null)
                    vertScrollBar.Scroll += VertScrollBar_Scroll;
            }
        }

        [Browsable(false)]
        [DefaultValue(typeof(Color), "Transparent")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            // The null check covers calls made before InitializeComponent creates ViewPanel; both
            // gradient colours are set so the panel fill stays one solid colour.
            set
            {
                base.BackColor = value;
                if (ViewPanel != null)
                {
                    ViewPanel.Fill.Color1 = value;
                    ViewPanel.Fill.Color2 = value;
                }
            }
        }

        [Browsable(false)]
        public int PageRowsCount
        {
            // Grid rows last set on the layout engine by SetPageView.
            get
            {
                return ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Rows;
            }
        }

        [Browsable(false)]
        public int PageColumnsCount
        {
            get
            {
                return ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Columns;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Stores the reference page size, text width and margins, and makes the page panel visible
        /// again after NoPreviewAvailable or NoPages. The panel is resized to the raw document size
        /// only when pages were cleared or the size actually changed.
        /// </summary>
        public void SetDocumentSize(Size size, int textWidth, Padding margins, bool removePages)
        {
            if (removePages)
                RemovePages();
            bool resizeDoc = false;
            if (docWidth != size.Width || docHeight != size.Height)
            {
                docWidth = size.Width;
                docHeight = size.Height;
                resizeDoc = true;
            }
            this.textWidth = textWidth;
            docMargins = margins;

            if (noPreviewLabel.Visible)
                noPreviewLabel.Visible = false;
            if (!ViewPanel.Visible)
                ViewPanel.Visible = true;

            // Non-short-circuit OR; both operands are plain booleans, so it acts like ||.
            if (removePages | resizeDoc)
            {
                ViewPanel.SuspendLayout();
                ViewPanel.Width = docWidth;
                ViewPanel.Height = docHeight;
                ViewPanel.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Wraps the image in a zoom-mode PictureBox and records its size converted to host DPI.
        /// Example: 1700 pixels at 200 dpi with a host DPI of 96 becomes 1700/200*96 = 816. The
        /// image is not copied.
        /// </summary>
        public void AddPage(Image image)
        {
            PictureBox pictureBox = new PictureBox();
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Image = image;
            pictureBox.Margin = new Padding(pictureBoxMargins);
            pages.Add(pictureBox);

            Size pageSize = new Size();
            pageSize.Width = (int)(image.Width / image.HorizontalResolution * BriraLin.AppContainer.HostUIContainer.DPI);
            pageSize.Height = (int)(image.Height / image.VerticalResolution * BriraLin.AppContainer.HostUIContainer.DPI);
            // Track the largest page so the grid in SetPageView is sized for the biggest page.
            if (maxDocWidth < pageSize.Width)
                maxDocWidth = pageSize.Width;
            if (maxDocHeight < pageSize.Height)
                maxDocHeight = pageSize.Height;
            pageSizes.Add(pageSize);
        }

        /// <summary>
        /// Empties the panel before disposing the boxes, so no disposed control stays in it; also
        /// clears the visible-page list and sizes.
        /// </summary>
        public void RemovePages()
        {
            ViewPanel.Controls.Clear();
            currentPageIndexes.Clear();
            foreach (PictureBox pb in pages)
                pb.Dispose();
            pages.Clear();
            pageSizes.Clear();
        }

        /// <summary>
        /// Hides the pages and shows the "not available" label. Both scroll bars must already be
        /// assigned, since they are disabled without a null check.
        /// </summary>
        public void NoPreviewAvailable()
        {
            ViewPanel.Visible = false;
            noPreviewLabel.Visible = true;
            horScrollBar.Enabled = false;
            vertScrollBar.Enabled = false;
        }

        /// <summary>
        /// Same as NoPreviewAvailable but leaves the label hidden, so the control shows only its
        /// background.
        /// </summary>
        public void NoPages()
        {
            ViewPanel.Visible = false;
            noPreviewLabel.Visible = false;
            horScrollBar.Enabled = false;
            vertScrollBar.Enabled = false;
        }

        /// <summary>
        /// Lays out pageNumber at the given scale, either alone or as the first page of a grid. It
        /// does nothing when no document size is set, while an event handler is running, or when
        /// the page is out of range. It also does nothing when the page is already visible with the
        /// same scale and no new positive rows/columns differ. startPage scrolls to the top of the
        /// page, and setScrollParameters false leaves the bars untouched, as the scroll handler
        /// needs.
        /// </summary>
        public void SetPageView(int pageNumber, uint scale, bool startPage = false, int rows = 0, int columns = 0, bool setScrollParameters = true)
        {
            if (docWidth == 0 || docHeight == 0)
                return;

            if (lockPagesChange)
                return;
            // Suppress scroll-bar feedback; the finally block clears it, releases the window lock
            // and repaints even if layout throws.
            lockScroll = true;
            try
            {
                // Drawing is locked on this handle until the finally block passes IntPtr.Zero, so
                // the many intermediate moves are not painted.
                Common.Win32.LockWindowUpdate(this.Handle);
                
                if (pageNumber >= 1 && pageNumber <= pages.Count 
                    && (currentPageIndexes.Contains(pageNumber) == false || currentScale != scale 
                        || (rows > 0 && rows != PageRowsCount) || (columns > 0 && columns != PageColumnsCount)))
                {
                    if (scale > 500)
                        scale = 500;
                    else if (scale == 0)
                        scale = 10;
                    currentScale = scale;

                    // Zooming back to the fit scale drops any manual scroll offsets so the page is
                    // centred again.
                    if (currentScale <= DefaultScale)
                    {
                        horScrollWasMoved = false;
                        vertScrollWasMoved = false;
                    }

                    int pageNewWidth = (int)(docWidth / 100.0 * currentScale);
                    int pageNewHeight = (int)(docHeight / 100.0 * currentScale);

                    int pageMaxWidth = (int)(maxDocWidth / 100.0 * currentScale);
                    int pageMaxHeight = (int)(maxDocHeight / 100.0 * currentScale);

                    // How many of the largest pages, with 10 pixels spacing, fit across and down.
                    // Example: display width 1000, largest page 400 at 100% gives 1000/410 = 2 per
                    // row.
                    int pageCountInRow = this.DisplayRectangle.Width / (pageMaxWidth + 10);
                    int pageCountInCol = this.DisplayRectangle.Height / (pageMaxHeight + 10);

                    // More than one page fits, so a grid is used. Positive rows and columns can
                    // only lower the fitted counts, never raise them.
                    if (pageCountInRow > 1 || pageCountInCol > 1)
                    {
                        // user defined or auto
                        if (rows * columns >= 1)
                        {
                            if (rows < pageCountInCol)
                                pageCountInCol = rows;
                            if (columns < pageCountInRow)
                                pageCountInRow = columns;
                        }
                        displayPagesCount = pageCountInRow * pageCountInCol;

                        ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Rows = pageCountInCol;
                        ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Columns = pageCountInRow;

                        // When the requested page is already within the visible slots and the grid
                        // has room for the whole list, the view stays anchored at the current
                        // first page. Example: [5,6,7,8] shown, page 7 requested, 4 slots, so page
                        // 5 stays first.
                        if (currentPageIndexes.Contains(pageNumber) && currentPageIndexes.IndexOf(pageNumber) < displayPagesCount)
                        {
                            if (displayPagesCount < currentPageIndexes.Count)
                            {
                                while (currentPageIndexes.Count > displayPagesCount)
                                {
                                    if (currentPageIndexes[0] != pageNumber)
                                        currentPageIndexes.RemoveAt(0);
                                    else
                                        // when switching from not visible pageNumber
                                        currentPageIndexes.RemoveAt(currentPageIndexes.Count - 1);
                                }
                            }
                            else
                            {
                                pageNumber = currentPageIndexes[0];
                            }
                        }
                        // Rebuild the list from the anchor page forward until the slots are filled
                        // or pages run out. Example: 4 slots, page 3 of 5 gives [3,4,5].
                        currentPageIndexes.Clear();
                        currentPageIndexes.Add(pageNumber);
                        if (displayPagesCount > 1)
                        {
                            int cnt = displayPagesCount - 1;

                            for (int i = pageNumber + 1; i <= pages.Count; i++)
                            {
                                currentPageIndexes.Add(i);
                                cnt--;
                                if (cnt == 0)
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // only one page is displaying really
                        currentPageIndexes.Clear();
                        currentPageIndexes.Add(pageNumber);
                        ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Rows = 1;
                        ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Columns = 1;
                    }

                    // A single visible page can also come from the grid branch, e.g. the last
                    // page, and is laid out the same way.
                    if (currentPageIndexes.Count == 1)
                    {
                        ViewPanel.SuspendLayout();

                        // The panel is a square whose side is the page's longer scaled side plus
                        // margins on both sides.
                        ViewPanel.Width = Math.Max(pageNewWidth + pictureBoxMargins * 2, pageNewHeight + pictureBoxMargins * 2);
                        ViewPanel.Height = ViewPanel.Width;
                        Point p1 = ViewPanel.Location;

                        int pageLeftMarginNew = (int)(docMargins.Left / 100.0 * currentScale);
                        int pageTopMarginNew = (int)(docMargins.Top / 100.0 * currentScale);
                        // Centre horizontally unless the user scrolled. If the page is wider than
                        // the control, shift it so half of the left text margin stays visible.
                        // Example: offset -105, scaled margin 60, margin 60 gives X = -(60-30) =
                        // -30.
                        if (!horScrollWasMoved)
                        {
                            p1.X = (this.Width - ViewPanel.Width) / 2;
                            if (p1.X < 0 && pageLeftMarginNew + p1.X < docMargins.Left / 2)
                                p1.X = (pageLeftMarginNew - docMargins.Left / 2) * -1;
                        }
                        if (!vertScrollWasMoved)
                        {
                            p1.Y = (this.Height - ViewPanel.Height) / 2;
                            if (p1.Y < 0 && pageTopMarginNew + p1.Y < docMargins.Top / 2)
                                p1.Y = (pageTopMarginNew - docMargins.Top / 2) * -1;
                        }

                        PictureBox pictureBox = pages[currentPageIndexes[0] - 1];
                        pictureBox.Location = Point.Empty;
                        pictureBox.Width = pageNewWidth;
                        pictureBox.Height = pageNewHeight;
                        ViewPanel.Controls.Clear();
                        ViewPanel.Controls.Add(pictureBox);

                        // Horizontal range is the overflow in pixels and the bar value is the
                        // pixel offset, matching HorScrollBar_Scroll. Precedence makes this (value
                        // >= 0 && moved) || startPage, so startPage alone keeps the bar's
                        // position.
                        if (ViewPanel.Width > this.Width) // horizontal scrolling is needed
                        {
                            int hscr = ViewPanel.Width - this.Width;
                            int hposDef = p1.X < 0 ? Math.Abs(p1.X) : 0;
                            int hscrStep = hscr / 10;
                            if (horScrollBar.Value >= 0 && horScrollWasMoved || startPage)
                                hposDef = horScrollBar.Value;
                            if (hposDef > hscr)
                                hposDef = Math.Max(0, hscr);
                            p1.X = hposDef * -1;
                            if (setScrollParameters)
                                SetScrollParameters(horScrollBar, 0, hscr, hposDef, hscrStep);
                        }
                        else
                        {
                            if (setScrollParameters)
                                SetScrollParameters(horScrollBar, 0, 1, 0, 1);
                        }

                        if (ViewPanel.Height > this.Height) // vertical scrolling is needed
                        {
                            // The vertical range is one overflow step per page, so page n covers
                            // values from (n-1)*step up. Example: panel 510, control 310, 5 pages
                            // gives step 200 and range 1000; startPage on page 3 puts the bar at
                            // 400.
                            int vscr = (ViewPanel.Height - this.Height) * pages.Count;
                            int vscrStep = vscr / 10;
                            int vposDef = 0;
                            if (startPage)
                            {
                                p1.Y = 0;
                                vposDef = (pageNumber - 1) * (ViewPanel.Height - this.Height);
                            }
                            else
                            {
                                if (vertScrollBar.Value >= 0 && vertScrollWasMoved)
                                {
                                    // it was set on scroll
                                    if (p1.Y < 0)
                                        // simple previous page
                                        vposDef = (pageNumber - 1) * (ViewPanel.Height - this.Height) + Math.Abs(p1.Y);
                                    else
                                        vposDef = (pageNumber - 1) * (ViewPanel.Height - this.Height);
                                }
                                else
                                {
                                    if (p1.Y < 0)
                                        // simple previous page
                                        vposDef = (pageNumber - 1) * (ViewPanel.Height - this.Height) + Math.Abs(p1.Y);
                                    else
                                        vposDef = (pageNumber - 1) * (ViewPanel.Height - this.Height);
                                }

                                // If too little of the page would remain below the top edge to
                                // fill the control, the panel is moved down by the shortfall and
                                // the bar value is worked out again.
                                int pageTop = (pageNumber - 1) * ViewPanel.Height;
                                int pageBottom = pageTop + ViewPanel.Height;
                                int visiblePart = pageBottom - Math.Abs(p1.Y);
                                if (visiblePart < this.Height)
                                {
                                    p1.Y += this.Height - visiblePart;
                                    if (p1.Y < 0)
                                        // simple previous page
                                        vposDef = (pageNumber - 1) * (ViewPanel.Height - this.Height) + Math.Abs(p1.Y);
                                    else
                                        vposDef = (pageNumber - 1) * (ViewPanel.Height - this.Height);
                                }
                            }

                            if (setScrollParameters)
                                SetScrollParameters(vertScrollBar, 0, vscr, vposDef, vscrStep);
                        }
                        else
                        {
                            // No vertical overflow, so the bar becomes a page selector from 1 to
                            // the page count, which the scroll handler's else branch reads as a
                            // page number.
                            if (setScrollParameters)
                                SetScrollParameters(vertScrollBar, 1, pages.Count, pageNumber, 1);
                        }
                        ViewPanel.Location = p1;
                        ViewPanel.ResumeLayout(true);
                    }
                    else
                    {
                        // multiple pages is displayed
                        ViewPanel.SuspendLayout();
                        // Grid mode fills the display rectangle and lets PrintPreviewPaneLayout
                        // place each box, each sized from its own page size rather than the
                        // reference size.
                        ViewPanel.Location = new Point(this.DisplayRectangle.Left, this.DisplayRectangle.Top);
                        ViewPanel.Width = this.DisplayRectangle.Width;
                        ViewPanel.Height = this.DisplayRectangle.Height;

                        ViewPanel.Controls.Clear();
                        for (int i = 0; i < currentPageIndexes.Count; i++)
                        {
                            PictureBox pictureBox = pages[currentPageIndexes[i] - 1];
                            pictureBox.Width = (int)(pageSizes[currentPageIndexes[i] - 1].Width / 100.0 * currentScale);
                            pictureBox.Height = (int)(pageSizes[currentPageIndexes[i] - 1].Height / 100.0 * currentScale);
                            ViewPanel.Controls.Add(pictureBox);
                        }

                        ViewPanel.ResumeLayout(true);

                        // In grid mode the vertical bar is always a page selector.
                        if (setScrollParameters)
                            SetScrollParameters(vertScrollBar, 1, pages.Count, pageNumber, 1);
                    }

                    if (OnScaleChanged != null)
                        OnScaleChanged(this, EventArgs.Empty);
                }
            }
            finally
            {
                lockScroll = false;
                Common.Win32.LockWindowUpdate(IntPtr.Zero);
                this.Refresh();
            }
        }

        /// <summary>
        /// Switches the single-page view to pageNumber during vertical scrolling, keeping the bar's
        /// current value. The panel's Y is set so that value falls inside the new page's step.
        /// Example: step 200, value 650, page 4 gives Y = -(650-600) = -50. Called only from
        /// VertScrollBar_Scroll, after the scale and panel size have been set by SetPageView.
        /// </summary>
        private void SetPageViewVert(int pageNumber, bool forward, bool setScrollParameters = true)
        {
            if (lockPagesChange)
                return;
            lockScroll = true;
            Common.Win32.LockWindowUpdate(this.Handle);
            try
            {
                if (pageNumber >= 1 && pageNumber <= pages.Count && currentPageIndexes.Contains(pageNumber) == false)
                {
                    int pageNewWidth = (int)(docWidth / 100.0 * currentScale);
                    int pageNewHeight = (int)(docHeight / 100.0 * currentScale);

                    currentPageIndexes.Clear();
                    currentPageIndexes.Add(pageNumber);

                    ViewPanel.Width = Math.Max(pageNewWidth + pictureBoxMargins * 2, pageNewHeight + pictureBoxMargins * 2);
                    ViewPanel.Height = ViewPanel.Width;

                    PictureBox pictureBox = pages[currentPageIndexes[0] - 1];
                    pictureBox.Location = Point.Empty;
                    pictureBox.Width = pageNewWidth;
                    pictureBox.Height = pageNewHeight;
                    ViewPanel.Controls.Clear();
                    ViewPanel.Controls.Add(pictureBox);

                    Point p1 = Point.Empty;

                    // get scroll values after first step
                    p1.X = ViewPanel.Location.X;
                    int scrPosNew;
                    if (forward)
                    {
                        scrPosNew = vertScrollBar.Value;
                        p1.Y = (scrPosNew - (ViewPanel.Height - this.Height) * (pageNumber - 1)) * -1;
                    }
                    else
                    {
                        scrPosNew = vertScrollBar.Value;
                        p1.Y = (scrPosNew - (ViewPanel.Height - this.Height) * (pageNumber - 1)) * -1;
                    }
                    if (setScrollParameters)
                        SetScrollParameters(vertScrollBar, 0, vertScrollBar.Maximum, scrPosNew, vertScrollBar.LargeChange);
                    ViewPanel.Location = p1;
                }
            }
            finally
            {
                lockScroll = false;
                Common.Win32.LockWindowUpdate(IntPtr.Zero);
                this.Refresh();
            }
        }

        /// <summary>
        /// Skips a missing bar or an inverted range. An empty range is widened by one so the bar
        /// always has at least one step. The fourth argument is always 1 and the step is passed
        /// last.
        /// </summary>
        private void SetScrollParameters(ScrollBarEx control, int minValue, int maxValue, int value, int step)
        {
            if (control != null && maxValue >= minValue)
            {
                control.SetValueRange(
                    minValue,
                    minValue == maxValue ? minValue + 1 : maxValue,
                    value,
                    1,
                    step);
            }
        }

        /// <summary>
        /// The bar value is the panel's negative X offset; marking the manual move makes later
        /// SetPageView calls keep it.
        /// </summary>
        private void HorScrollBar_Scroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
        {
            if (!lockScroll)
            {
                horScrollWasMoved = true;
                Point p1 = ViewPanel.Location;
                if (ViewPanel.Width > this.Width) // horizontal scrolling is needed
                    p1.X = e.NewValue * -1;
                ViewPanel.Location = new Point(p1.X, p1.Y);
            }
        }

        /// <summary>
        /// With one overflowing page, the value is split into a page and an offset within it.
        /// Example: step 200, value 650 gives page 650/200+1 = 4. A jump of more than one page
        /// first steps the current page to one before the target so the switch lands on it.
        /// Otherwise the value is taken as a page number and SetPageView is called without touching
        /// the bars, to avoid feedback.
        /// </summary>
        private void VertScrollBar_Scroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
        {
            if (!lockScroll)
            {
                if (CurrentPageIndexes.Count == 1 && ViewPanel.Height > this.Height)
                {
                    vertScrollWasMoved = true;
                    bool forceForward = false;
                    bool forceBack = false;
                    int currentPageNumber = CurrentPageIndexes[0];
                    int step = ViewPanel.Height - this.Height;
                    Point p1 = ViewPanel.Location;
                    int actualPageNumber = e.NewValue / step + 1;
                    if (actualPageNumber - currentPageNumber > 1)
                    {
                        currentPageNumber = actualPageNumber - 1;
                        forceForward = true;
                    }
                    else if (currentPageNumber - actualPageNumber > 1)
                    {
                        currentPageNumber = actualPageNumber + 1;
                        forceBack = true;
                    }
                    // Offset of the value inside the current page's step; beyond one step moves to
                    // the next page, zero or above moves to the previous one, otherwise the panel
                    // just slides.
                    p1.Y = (e.NewValue - ((currentPageNumber - 1) * step)) * -1;

                    // Non-short-circuit OR of two booleans; forceForward alone forces a page
                    // switch.
                    if (Math.Abs(p1.Y) > step | forceForward)
                    {
                        if (currentPageNumber < pages.Count)
                        {
                            if (OnBeforePageChanged != null)
                            {
                                lockPagesChange = true;
                                try
                                {
                                    OnBeforePageChanged(this, currentPageNumber + 1);
                                }
                                finally
                                {
                                    lockPagesChange = false;
                                }
                            }
                            SetPageViewVert(currentPageNumber + 1, true);
                            if (OnPageChanged != null)
                            {
                                lockPagesChange = true;
                                try
                                {
                                    OnPageChanged(this, currentPageNumber + 1);
                                }
                                finally
                                {
                                    lockPagesChange = false;
                                }
                            }
                        }
                        else
                        {
                            // Already on the last page, so the panel just moves without a page
                            // switch.
                            ViewPanel.Location = new Point(p1.X, p1.Y);
                        }
                    }
                    else if ((p1.Y >= 0) | forceBack)
                    {
                        if (currentPageNumber > 1)
                        {
                            if (OnBeforePageChanged != null)
                            {
                                lockPagesChange = true;
                                try
                                {
                                    OnBeforePageChanged(this, currentPageNumber - 1);
                                }
                                finally
                                {
                                    lockPagesChange = false;
                                }
                            }
                            SetPageViewVert(currentPageNumber - 1, false);
                            if (OnPageChanged != null)
                            {
                                lockPagesChange = true;
                                try
                                {
                                    OnPageChanged(this, currentPageNumber - 1);
                                }
                                finally
                                {
                                    lockPagesChange = false;
                                }
                            }
                        }
                        else
                        {
                            ViewPanel.Location = new Point(p1.X, p1.Y);
                        }
                    }
                    else
                    {
                        ViewPanel.Location = new Point(p1.X, p1.Y);
                    }
                }
                else
                {
                    // Events are raised only for values within the page count, while SetPageView
                    // itself ignores out-of-range pages.
                    if (OnBeforePageChanged != null && e.NewValue <= pages.Count)
                    {
                        lockPagesChange = true;
                        try
                        {
                            OnBeforePageChanged(this, e.NewValue);
                        }
                        finally
                        {
                            lockPagesChange = false;
                        }
                    }
                    SetPageView(e.NewValue, currentScale, false, PageRowsCount, PageColumnsCount, false);
                    if (OnPageChanged != null && e.NewValue <= pages.Count)
                    {
                        lockPagesChange = true;
                        try
                        {
                            OnPageChanged(this, e.NewValue);
                        }
                        finally
                        {
                            lockPagesChange = false;
                        }
                    }
                }
            }
        }

        #endregion

        #region Protected methods

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Supplies the layout engine that the row and column properties and SetPageView cast to.
        /// </summary>
        private void ViewPanel_LayoutCreate(object sender, Common.LayoutCreateEventArgs e)
        {
            e.LayoutEngine = new PrintPreviewPaneLayout();
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ViewPanel = new FlowPanel();
            this.noPreviewLabel = new Label();
            this.SuspendLayout();
            // 
            // ViewPanel
            // 
            this.ViewPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ViewPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ViewPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.ViewPanel.Fill.Style = Common.FillStyle.Solid;
            this.ViewPanel.Location = new System.Drawing.Point(13, 13);
            this.ViewPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ViewPanel.Name = "ViewPanel";
            this.ViewPanel.Size = new System.Drawing.Size(56, 57);
            this.ViewPanel.TabIndex = 2;
            this.ViewPanel.LayoutCreate += new System.EventHandler<BriraLin.Common.LayoutCreateEventArgs>(this.ViewPanel_LayoutCreate);
            // 
            // noPreviewLabel
            // 
            this.noPreviewLabel.BackColor = System.Drawing.Color.Transparent;
            this.noPreviewLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noPreviewLabel.Location = new System.Drawing.Point(10, 10);
            this.noPreviewLabel.Name = "noPreviewLabel";
            this.noPreviewLabel.Size = new System.Drawing.Size(218, 102);
            this.noPreviewLabel.TabIndex = 3;
            this.noPreviewLabel.Text = "Preview is not available for this layout";
            this.noPreviewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.noPreviewLabel.Visible = false;
            // 
            // ThumbPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ViewPanel);
            this.Controls.Add(this.noPreviewLabel);
            this.Name = "ThumbPageView";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.Size = new System.Drawing.Size(238, 122);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
