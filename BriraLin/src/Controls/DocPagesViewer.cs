using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BriraLin.Common;
using System.Diagnostics;

namespace BriraLin.Controls
{
    public class DocPagesViewer : UserControlBase
    {
        public event DocPagesViewer_OnPageChanged OnBeforePageChanged;
        public event DocPagesViewer_OnPageChanged OnPageChanged;
        public event EventHandler OnScaleChanged;
        public event DocPagesViewer_OnBeforePageShow OnBeforePageShow;
        private const int pictureBoxMargins = 5;

        private int docWidth = 0;
        private int docHeight = 0;
        private List<PictureBox> pages = new List<PictureBox>();
        private List<Size> pageSizes = new List<Size>();
        private List<int> currentPageIndexes = new List<int>();
        private int displayPagesCount = 1;
        private uint currentScale = 10;
        private Padding docMargins = Padding.Empty;
        private int textWidth = 0;
        private int maxDocWidth = 0;
        private int maxDocHeight = 0;

        private System.ComponentModel.IContainer components = null;

        public DocPagesViewer()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RemovePages();
                if (currentPageIndexes != null) currentPageIndexes.Clear();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; noPreviewLabel.Font = value; }
        }
        public int PageCount
        {
            get { return pages.Count; }
        }
        [System.ComponentModel.Browsable(false)]
        public uint DefaultScale
        {
            get
            {
                if (docHeight > 0 && docWidth > 0)
                    if (docHeight > docWidth)
                        return (uint)(100d * (this.DisplayRectangle.Height - (2 * pictureBoxMargins)) / (double)docHeight);
                    else
                        return (uint)(100d * (this.DisplayRectangle.Width - (2 * pictureBoxMargins)) / (double)docWidth);
                else return 0;
            }
        }
        public uint GetScaleByRowColumns(int rows, int columns)
        {
            int newWidth = (this.DisplayRectangle.Width / columns) - (2 * pictureBoxMargins);
            uint width_scale = (uint)((newWidth) / (docWidth / 100d));

            int newHeight = (this.DisplayRectangle.Height / rows) - (2 * pictureBoxMargins);
            uint height_scale = (uint)((newHeight) / (docHeight / 100d));

            return Math.Min(width_scale, height_scale);
        }
        [System.ComponentModel.Browsable(false)]
        public uint ScaleByWidth
        {
            get
            {
                if (docWidth > 0)
                    return (uint)(100d * ((this.DisplayRectangle.Width) + (2 * pictureBoxMargins) + Padding.Left + Padding.Right) / (double)docWidth);
                else return 0;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public uint ScaleByText
        {
            get
            {
                if (textWidth > 0)
                    return (uint)(100d * ((this.DisplayRectangle.Width) + (Padding.Left) + (Padding.Right)) / (double)textWidth);
                else return 0;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public double PageWidthCenterOffset
        {
            get
            {
                double margins_offset = 0.5;
                if (docWidth > 0)
                    if (!(docMargins.Left == docMargins.Right))
                    {
                        if (docMargins.Left > docMargins.Right)
                        {
                            double k = 100d * (docMargins.Left - docMargins.Right) / docWidth;
                            margins_offset += k / 100d;
                        }
                        else
                        {
                            double k = 100d * (docMargins.Right - docMargins.Left) / docWidth;
                            margins_offset -= k / 100d;
                        }
                    }
                return margins_offset;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public double PageHeightCenterOffset
        {
            get
            {
                double margins_offset = 0.5;
                if (docWidth > 0)
                    if (!(docMargins.Top == docMargins.Bottom))
                    {
                        if (docMargins.Top > docMargins.Bottom)
                        {
                            double k = 100d * (docMargins.Top - docMargins.Bottom) / docHeight;
                            margins_offset += k / 100d;
                        }
                        else
                        {
                            double k = 100d * (docMargins.Bottom - docMargins.Top) / docHeight;
                            margins_offset -= k / 100d;
                        }
                    }
                return margins_offset;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public uint CurrentScale
        {
            get { return currentScale; }
        }
        [System.ComponentModel.Browsable(false)]
        public List<int> CurrentPageIndexes
        {
            get { return currentPageIndexes; }
        }
        [System.ComponentModel.Browsable(false)]
        public int CurrentPageNumber
        {
            get
            {
                if (currentPageIndexes != null && currentPageIndexes.Count > 0)
                    return currentPageIndexes[0];
                else
                    return 0;
            }
        }

        private ScrollBarEx horScrollBar = null;
        public ScrollBarEx HorScrollBar
        {
            get { return horScrollBar; }
            set
            {
                if (horScrollBar != null) horScrollBar.Scroll -= HorScrollBar_Scroll;
                horScrollBar = value;
                if (horScrollBar != null) horScrollBar.Scroll += HorScrollBar_Scroll;
            }
        }
        private ScrollBarEx vertScrollBar = null;
        public ScrollBarEx VertScrollBar
        {
            get { return vertScrollBar; }
            set
            {
                if (vertScrollBar != null) vertScrollBar.Scroll -= VertScrollBar_Scroll;
                vertScrollBar = value;
                if (vertScrollBar != null) vertScrollBar.Scroll += VertScrollBar_Scroll;
            }
        }
        private bool lockScroll = false;
        private bool lockPagesChange=false;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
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
        [System.ComponentModel.Browsable(false)]
        public int PageRowsCount
        {
            get
            {
                return ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Rows;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public int PageColumnsCount
        {
            get
            {
                return ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Columns;
            }
        }
        public void SetDocumentSize(Size size, int textWidth, Padding margins, bool removePages = false)
        {
            if (removePages) RemovePages();
            bool changed = false;
            if (docWidth != size.Width || docHeight != size.Height)
            {
                docWidth = size.Width;
                docHeight = size.Height;
                changed = true;
            }
            this.textWidth = textWidth;
            this.docMargins = margins;
            if (noPreviewLabel.Visible) noPreviewLabel.Visible = false;
            if (!ViewPanel.Visible) ViewPanel.Visible = true;
            if (removePages || changed)
            {
                ViewPanel.SuspendLayout();
                ViewPanel.Width = docWidth;
                ViewPanel.Height = docHeight;
                ViewPanel.ResumeLayout(true);
            }
        }
        public void AddPage(Image image, int width, int height)
        {
            PictureBox pb = new PictureBox();
            pb.BorderStyle = BorderStyle.FixedSingle;
            pb.SizeMode = PictureBoxSizeMode.Zoom;
            pb.Image = image;
            pb.Margin = new Padding(pictureBoxMargins);
            pages.Add(pb);
            Size pg_size = new Size();
            if (image != null)
            {
                pg_size.Width = (int)(image.Width / image.HorizontalResolution * BriraLin.AppContainer.HostUIContainer.DPI);
                pg_size.Height = (int)(image.Height / image.VerticalResolution * BriraLin.AppContainer.HostUIContainer.DPI);
            }
            else
            {
                pg_size.Width = (int)(width / 96f * BriraLin.AppContainer.HostUIContainer.DPI);
                pg_size.Height = (int)(height / 96f * BriraLin.AppContainer.HostUIContainer.DPI);
            }
            if (maxDocWidth < pg_size.Width) maxDocWidth = pg_size.Width;
            if (maxDocHeight < pg_size.Height) maxDocHeight = pg_size.Height;
            pageSizes.Add(pg_size);
        }
        public void RemovePages()
        {
            ViewPanel.Controls.Clear();
            currentPageIndexes.Clear();
            foreach (PictureBox pb in pages) pb.Dispose();
            pages.Clear();
            pageSizes.Clear();
            maxDocWidth = 0;
            maxDocHeight = 0;
        }
        public void NoPreviewAvailable()
        {
            ViewPanel.Visible = false;
            noPreviewLabel.Visible = true;
            horScrollBar.Enabled = false;
            vertScrollBar.Enabled = false;
        }
        public void NoPages()
        {
            ViewPanel.Visible = false;
            noPreviewLabel.Visible = false;
            horScrollBar.Enabled = false;
            vertScrollBar.Enabled = false;
        }
        public void SetPageView(int pageNumber, uint scale, bool startPage = false, int rows = 0, int columns = 0, bool setScrollParameters = true)
        {
            if (docWidth == 0 || docHeight == 0) return;
            if (lockPagesChange) return;
            Stopwatch swatch = Stopwatch.StartNew();
            long layoutTime = 0;
            this.lockScroll = true;
            try
            {
                BriraLin.Common.Win32.LockWindowUpdate(this.Handle);
                if (pageNumber >= 1 && pageNumber <= pages.Count && (!currentPageIndexes.Contains(pageNumber) || currentScale != scale || (rows > 0 && rows != PageRowsCount) || (columns > 0 && columns != PageColumnsCount)))
                {
                    if (scale > 500) scale = 500;
                    else if (scale == 0) scale = 10;
                    currentScale = scale;
                    if (currentScale <= DefaultScale)
                    {
                        horScrollWasMoved = false;
                        vertScrollWasMoved = false;
                    }
                    int doc_width = (int)(docWidth / 100d * currentScale);
                    int doc_height = (int)(docHeight / 100d * currentScale);
                    int page_max_width = (int)(maxDocWidth / 100d * currentScale);
                    int page_max_height = (int)(maxDocHeight / 100d * currentScale);
                    int pages_in_width = this.DisplayRectangle.Width / (page_max_width + pictureBoxMargins * 2);
                    int pages_in_height = this.DisplayRectangle.Height / (page_max_height + pictureBoxMargins * 2);

                    if (pages_in_width > 1 || pages_in_height > 1)
                    {
                        if (rows * columns >= 1)
                        {
                            if (rows < pages_in_height) pages_in_height = rows;
                            if (columns < pages_in_width) pages_in_width = columns;
                        }

                        displayPagesCount = pages_in_width * pages_in_height;
                        ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Rows = pages_in_height;
                        ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Columns = pages_in_width;
                        if (currentPageIndexes.Contains(pageNumber) && currentPageIndexes.IndexOf(pageNumber) < displayPagesCount)
                        {
                            if (displayPagesCount < currentPageIndexes.Count)
                            {
                                while (currentPageIndexes.Count > displayPagesCount)
                                    if (currentPageIndexes[0] != pageNumber)
                                        currentPageIndexes.RemoveAt(0);
                                    else
                                        currentPageIndexes.RemoveAt(currentPageIndexes.Count - 1);
                            }
                            else pageNumber = currentPageIndexes[0];
                        }
                        currentPageIndexes.Clear();
                        currentPageIndexes.Add(pageNumber);

                        if (displayPagesCount > 1)
                        {
                            int j = displayPagesCount - 1;
                            for (int i = pageNumber + 1; i <= pages.Count; i++)
                            {
                                currentPageIndexes.Add(i);
                                if (--j == 0) break;
                            }
                        }
                    }
                    else
                    {
                        currentPageIndexes.Clear();
                        currentPageIndexes.Add(pageNumber);
                        ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Rows = 1;
                        ((PrintPreviewPaneLayout)ViewPanel.LayoutEngine).Columns = 1;
                    }
                    if (currentPageIndexes.Count == 1)
                    {
                        ViewPanel.SuspendLayout();
                        ViewPanel.Width = Math.Max(doc_width + pictureBoxMargins * 2, doc_height + pictureBoxMargins * 2);
                        ViewPanel.Height = ViewPanel.Width;
                        Point newLocation = ViewPanel.Location;

                        int doc_margins_left = (int)(docMargins.Left / 100d * currentScale);
                        int doc_margins_top = (int)(docMargins.Top / 100d * currentScale);
                        if (!horScrollWasMoved)
                        {
                            newLocation.X = (this.Width - ViewPanel.Width) / 2;
                            if (newLocation.X < 0 && doc_margins_left + newLocation.X < docMargins.Left / 2) newLocation.X = (doc_margins_left - docMargins.Left / 2) * -1;
                        }
                        if (!vertScrollWasMoved)
                        {
                            newLocation.Y = (this.Height - ViewPanel.Height) / 2;
                            if (newLocation.Y < 0 && doc_margins_top + newLocation.Y < docMargins.Top / 2) newLocation.Y = (doc_margins_top - docMargins.Top / 2) * -1;
                        }
                        PictureBox pb = pages[currentPageIndexes[0] - 1];
                        pb.Location = Point.Empty;
                        pb.Width = doc_width;
                        pb.Height = doc_height;
                        ViewPanel.Controls.Clear();

                        if (OnBeforePageShow != null) OnBeforePageShow(this, pb, currentPageIndexes[0] - 1);

                        ViewPanel.Controls.Add(pb);

                        if (ViewPanel.Width > this.Width)
                        {
                            int max_value_x = ViewPanel.Width - this.Width;
                            int value_x = newLocation.X < 0 ? Math.Abs(newLocation.X) : 0;
                            int step_x = max_value_x / 10;
                            if ((horScrollBar.Value >= 0 && horScrollWasMoved) || startPage) value_x = horScrollBar.Value;
                            if (value_x > max_value_x) value_x = Math.Max(0, max_value_x);
                            newLocation.X = value_x * -1;
                            if (setScrollParameters) SetScrollParameters(horScrollBar, 0, max_value_x, value_x, step_x);
                        }
                        else
                        {
                            if (setScrollParameters) SetScrollParameters(horScrollBar, 0, 1, 0, 1);
                        }
                        if (ViewPanel.Height > this.Height)
                        {
                            int max_value_y = ViewPanel.Height - this.Height;
                            int value_y = newLocation.Y < 0 ? Math.Abs(newLocation.Y) : 0;
                            int step_y = max_value_y / 10;
                            if ((vertScrollBar.Value >= 0 && vertScrollWasMoved) || startPage) value_y = vertScrollBar.Value;
                            if (value_y > max_value_y) value_y = Math.Max(0, max_value_y);
                            newLocation.Y = value_y * -1;
                            if (setScrollParameters) SetScrollParameters(vertScrollBar, 0, max_value_y, value_y, step_y);
                        }
                        else
                        {
                            if (setScrollParameters) SetScrollParameters(vertScrollBar, 0, 1, 0, 1);
                        }

                        ViewPanel.Location = newLocation;
                        ViewPanel.ResumeLayout(true);
                    }
                    else
                    {
                        ViewPanel.SuspendLayout();
                        ViewPanel.Location = new Point(this.DisplayRectangle.Left, this.DisplayRectangle.Top);
                        ViewPanel.Width = this.DisplayRectangle.Width;
                        ViewPanel.Height = this.DisplayRectangle.Height;
                        ViewPanel.Controls.Clear();
                        for (int i = 0; i < currentPageIndexes.Count; i++)
                        {
                            PictureBox pb = pages[currentPageIndexes[i] - 1];

                            pb.Width = (int)(pageSizes[currentPageIndexes[i] - 1].Width / 100d * currentScale);
                            pb.Height = (int)(pageSizes[currentPageIndexes[i] - 1].Height / 100d * currentScale);

                            if (OnBeforePageShow != null) OnBeforePageShow(this, pb, currentPageIndexes[i] - 1);

                            ViewPanel.Controls.Add(pb);
                        }
                        ViewPanel.ResumeLayout(true);

                        if (setScrollParameters) SetScrollParameters(vertScrollBar, 0, 1, 0, 1);
                    }
                    if (OnScaleChanged != null) OnScaleChanged(this, EventArgs.Empty);
                }
            }
            finally
            {
                this.lockScroll = false;
                layoutTime = swatch.ElapsedMilliseconds;
                BriraLin.Common.Win32.LockWindowUpdate(IntPtr.Zero);
                this.Refresh();
                AppLogger.Debug($"DocPagesViewer: page {pageNumber}, {currentPageIndexes.Count} shown at {currentScale}%, laid out in {layoutTime} ms, drawn at {swatch.ElapsedMilliseconds} ms (visible={Visible})");
            }
        }
        private void SetScrollParameters(ScrollBarEx control, int minValue, int maxValue, int value, int step)
        {
            if (control != null)
            {
                if (maxValue >= minValue)
                {
                    control.SetValueRange(minValue, minValue == maxValue ? minValue + 1 : maxValue, value, 1, step);
                }
            }
        }
        private bool horScrollWasMoved = false;
        private void HorScrollBar_Scroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
        {
            if (!lockScroll)
            {
                horScrollWasMoved = true;
                Point newLocation = ViewPanel.Location;
                if (ViewPanel.Width > this.Width)
                    newLocation.X = e.NewValue * -1;
                ViewPanel.Location = new Point(newLocation.X, newLocation.Y);
            }
        }
        private bool vertScrollWasMoved = false;
        private void VertScrollBar_Scroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
        {
            if (!lockScroll)
            {
                vertScrollWasMoved = true;
                Point newLocation = ViewPanel.Location;
                if (ViewPanel.Height > this.Height)
                    newLocation.Y = e.NewValue * -1;
                ViewPanel.Location = new Point(newLocation.X, newLocation.Y);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }
        private void ViewPanel_LayoutCreate(object sender, LayoutCreateEventArgs e)
        {
            e.LayoutEngine = new PrintPreviewPaneLayout();
        }
        public FlowPanel ViewPanel;
        private Label noPreviewLabel;
        private void InitializeComponent()
        {
            this.ViewPanel = new BriraLin.Controls.FlowPanel();
            this.noPreviewLabel = new Label();
            this.SuspendLayout();
            // 
            // ViewPanel
            // 
            this.ViewPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.ViewPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.ViewPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.ViewPanel.Location = new System.Drawing.Point(13, 13);
            this.ViewPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ViewPanel.Name = "ViewPanel";
            this.ViewPanel.Size = new System.Drawing.Size(56, 57);
            this.ViewPanel.TabIndex = 2;
            this.ViewPanel.LayoutCreate += new EventHandler<BriraLin.Common.LayoutCreateEventArgs>(this.ViewPanel_LayoutCreate);
            // noPreviewLabel
            this.noPreviewLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noPreviewLabel.Location = new System.Drawing.Point(10, 10);
            this.noPreviewLabel.Name = "noPreviewLabel";
            this.noPreviewLabel.Size = new System.Drawing.Size(218, 102);
            this.noPreviewLabel.TabIndex = 3;
            this.noPreviewLabel.Text = "Preview is not available for this layout";
            this.noPreviewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.noPreviewLabel.Visible = false;
            // 
            // DocPagesViewer
#if !mono
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
#endif
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ViewPanel);
            this.Controls.Add(this.noPreviewLabel);
            this.Name = "DocPagesViewer";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.Size = new System.Drawing.Size(238, 122);
            this.ResumeLayout(false);
        }
    }
}
