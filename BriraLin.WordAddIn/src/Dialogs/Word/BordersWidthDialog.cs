/*
 * Presents a popup list of up to nine border widths, from 1/4 pt to 6 pt, each shown as a bitmap
 * that holds the width label and a sample line drawn in the current border style and color.
 * SetWidthValue creates one image button per supported width, renders each through GetWidthImage
 * and selects the one matching the current width. When the selection changes,
 * DoSelectedItemChanged redraws the previous item on white and the new one on the theme hover
 * color. All drawing funnels into DrawLineByIndex, which takes a pixel thickness from
 * GetLineHeightByIndex and paints one of 24 style patterns. ApplyTheme must run before any
 * rendering, because the instance drawing path reads the stored theme's font and hover color.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using JalviLio.WinForms.UI.ColorPicker;

using Word = Microsoft.Office.Interop.Word;

using BriraLin.Controls;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// 边框宽度菜单对话框
    /// </summary>
    ///
    internal class BordersWidthDialog : FunctionKeysPageDialog
    {
        #region Fields

        /// <summary>
        /// Theme stored by ApplyTheme. GetWidthImage reads its Font for every label, so this must
        /// be set before SetWidthValue or SelectedImage runs, or that read throws on null.
        /// </summary>
        ThemeInfo theme = null;

        /// <summary>
        /// Window handle recorded in OnHandleCreated. It stays IntPtr.Zero until the handle exists,
        /// and because it is volatile, each read sees the latest write whatever thread reads it.
        /// </summary>
        volatile IntPtr dialogHandle = IntPtr.Zero;

        /// <summary>
        /// Form handed to the second constructor; null when the parameterless constructor built the
        /// dialog.
        /// </summary>
        Form parentDialog = null;
        /// <summary>
        /// Style number last given to SetWidthValue, reused by every later redraw and by
        /// SelectedImage so all images keep one pattern. While it is -1 no DrawLineByIndex case
        /// matches, so only the label would be drawn.
        /// </summary>
        int currentStyleIndex = -1;
        /// <summary>
        /// Line color last given to SetWidthValue. Redraws on selection change and SelectedImage
        /// reuse it so they match the first rendering.
        /// </summary>
        Color currentBordersColor = Color.Empty;

        /// <summary>
        /// Position in ItemList of the item currently painted as selected, or -1 before any
        /// selection. DoSelectedItemChanged repaints that item as inactive before painting the new
        /// one.
        /// </summary>
        int prevSelectedIndex = -1;
        /// <summary>
        /// Background for the selected item's bitmap, taken from the theme's hover color in
        /// ApplyTheme. Unselected bitmaps are cleared to white instead.
        /// </summary>
        Color popupItemSelectedBackgroundColor;

        #endregion

        #region Ctor

        /// <summary>
        /// Builds the designer controls and sets defaultSize from a 250×209 size passed through
        /// ScaleToDpi. No parent form is recorded on this path.
        /// </summary>
        public BordersWidthDialog()
        {
            InitializeComponent();

            defaultSize = ScaleToDpi(new Size(250, 209));
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but also keeps the given form in
        /// parentDialog.
        /// </summary>
        public BordersWidthDialog(Form parentDialog)
        {
            InitializeComponent();

            this.parentDialog = parentDialog;

            defaultSize = ScaleToDpi(new Size(250, 209));
        }
        #endregion

        #region Properties

        /// <summary>
        /// Renders the selected width as a new 150×38 bitmap on every read, in the selected (hover)
        /// colors, with the stored style and color. It returns null when nothing is selected.
        /// Button tags hold the width index plus one, so the subtraction recovers the index that
        /// GetTextByIndex and GetLineHeightByIndex expect.
        /// </summary>
        public Image SelectedImage
        {
            get
            {
                if (SelectedItemIndex >= 0)
                    return GetWidthImage((int)((PopupFunctionButton)this.ItemList[SelectedItemIndex]).Tag - 1, currentStyleIndex, 150, 38, true, currentBordersColor);
                else
                    return null;
            }
        }
        #endregion

        #region Methods public

        /// <summary>
        /// Lets the base dialog initialize against the container first, then turns on selection
        /// hover for this list.
        /// </summary>
        public override void Init(HostUIContainer container)
        {
            base.Init(container);

            this.EnableSelectionHover = true;
        }

        /// <summary>
        /// Runs the base theming, then keeps the theme and its hover color for later bitmap
        /// rendering. Because GetWidthImage depends on both values, this has to precede
        /// SetWidthValue.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            this.theme = theme;
            popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.HoverColor);
        }

        /// <summary>
        /// Adds one button for each width index 0–8 that appears in supportedIndexes and selects
        /// the one equal to widthIndex. Example: supportedIndexes {1, 3, 4} with widthIndex 4 adds
        /// buttons for 1/2, 1 and 1 1/2 pt; if the list started empty, width 4 lands at list
        /// position 2 and becomes the selection. If widthIndex is not supported, nothing is
        /// selected. The style and color are stored first so later redraws match.
        /// </summary>
        public void SetWidthValue(int widthIndex, int styleIndex, List<int> supportedIndexes, Color bordersColor)
        {
            // Shows the wait cursor and suspends layout while buttons are added. The finally block
            // undoes both even if building a button throws.
            HourGlass.Enabled = true;
            this.BeginLayout();

            try
            {
                this.currentStyleIndex = styleIndex;
                this.currentBordersColor = bordersColor;

                int currentIndex = -1;
                // Runs over nine width indexes, matching the nine labels in GetTextByIndex and the
                // nine rows per style in GetLineHeightByIndex. Indexes in supportedIndexes outside
                // 0–8 are therefore ignored.
                for (int i = 0; i <= 8; i++)
                {
                    // A null supportedIndexes list throws here. Duplicate entries make no
                    // difference, because the loop counter, not the list, decides which buttons
                    // get created.
                    if (supportedIndexes.Contains(i) == false)
                        continue;

                    PopupFunctionButton btn = new PopupFunctionButton();
                    // Hides the text and status parts so that the bitmap alone, which already
                    // contains the label, fills the button.
                    btn.ItemText.Text = string.Empty;
                    btn.ItemText.Visible = false;
                    btn.StatusText.Text = string.Empty;
                    btn.StatusText.Visible = false;
                    btn.ItemPanel.BorderAppearance = BorderAppearance.All;

                    // Stores the width index plus one. Every reader of Tag subtracts one: index 0
                    // (1/4 pt) is stored as 1.
                    btn.Tag = i + 1;
                    btn.ImagePictureBox.BorderStyle = BorderStyle.None;
                    // Widens the picture box to four times its default width before the bitmap is
                    // created, so the image is rendered at the widened size with room for both
                    // label and sample line.
                    btn.ImagePictureBox.Size = new Size(btn.ImagePictureBox.Width * 4, btn.ImagePictureBox.Height);
                    // Only the button whose index equals widthIndex starts with the hover
                    // background; all others start white.
                    btn.ImagePictureBox.Image = GetWidthImage(i, styleIndex, btn.ImagePictureBox.Width, btn.ImagePictureBox.Height, (i == widthIndex), this.currentBordersColor);
                    // CenterImage together with Dock Fill keeps the fixed-size bitmap centered if
                    // the box is later resized.
                    btn.ImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    btn.ImagePictureBox.Dock = DockStyle.Fill;

                    // Both back colors are assigned after Init and ApplyTheme, so these
                    // assignments come last and are the values left on the button.
                    btn.Init(this, null);
                    btn.ApplyTheme(theme);
                    btn.BackColor = MainPanel.BackColor;
                    // A white item panel matches the white background of unselected bitmaps.
                    btn.ItemPanel.BackColor = Color.White;

                    AddItem(btn);

                    // Records the list position rather than the width index. The two differ
                    // whenever lower widths were skipped, and the position is what
                    // SelectedItemIndex takes.
                    if (i == widthIndex)
                        currentIndex = this.ItemList.Count - 1;
                }

                // Selection is changed only when the requested width was among the added buttons.
                if (currentIndex >= 0)
                    SelectedItemIndex = currentIndex;
            }
            finally
            {
                // Always restores layout and the normal cursor, whether or not the loop finished.
                this.EndLayout();
                HourGlass.Enabled = false;
            }
        }
        #endregion

        #region Methods protected

        /// <summary>
        /// Repaints the previously selected item on a white background, then the newly selected one
        /// on the hover color, and finally records the new position. Example: moving from position
        /// 0 to 2 redraws item 0 as inactive and item 2 as active, then stores 2. If the same index
        /// is chosen again, that item is simply redrawn as active.
        /// </summary>
        protected override void DoSelectedItemChanged(int index)
        {
            PopupFunctionButton btn;

            if (prevSelectedIndex >= 0)
            {
                btn = (PopupFunctionButton)this.ItemList[prevSelectedIndex];
                btn.ImagePictureBox.Image = GetWidthImage((int)btn.Tag - 1, currentStyleIndex, btn.ImagePictureBox.Width, btn.ImagePictureBox.Height, false, this.currentBordersColor);
            }

            btn = (PopupFunctionButton)this.ItemList[index];
            btn.ImagePictureBox.Image = GetWidthImage((int)btn.Tag - 1, currentStyleIndex, btn.ImagePictureBox.Width, btn.ImagePictureBox.Height, true, this.currentBordersColor);

            // Stored after both repaints so the next change knows which item to restore to white.
            prevSelectedIndex = SelectedItemIndex;
        }

        /// <summary>
        /// Records the window handle once the base class has raised handle creation.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Get handle
            base.OnHandleCreated(e);
            this.dialogHandle = this.Handle;
        }
        #endregion

        #region Methods public (override)

        /// <summary>
        /// Passes keys straight to the base dialog; this list adds no key handling of its own.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            return base.ProcessKeyDown(keyData, stillPressed);
        }

        /// <summary>
        /// Passes key releases straight to the base dialog.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            return base.ProcessKeyUp(keyData);
        }

        /// <summary>
        /// Passes mouse messages straight to the base dialog unchanged.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Draws one list item: the label for the width index on the left and the style sample to
        /// its right, on the hover color when active or white otherwise. Example: width 150 and
        /// height 38 put the line band at y = (38 − 3) / 2 = 17. With a measured sample-text width
        /// of 50, the band starts at x = 10 + 50 + 2 + 10 = 72 and is 150 − 20 − 50 − 3 − 20 = 57
        /// pixels wide.
        /// </summary>
        private Bitmap GetWidthImage(int index, int styleIndex, int width, int height, bool active, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            // Label area inset 10 pixels on each side and 2 pixels top and bottom; the text is
            // vertically centered inside it.
            RectangleF textDrawRC = new RectangleF(10, 2, width - 20, height - 4);
            // Label font is one point larger than the theme font, in the same family.
            Font textFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (active)
                    g.Clear(popupItemSelectedBackgroundColor);
                else
                    g.Clear(Color.White);

                string itemText = GetTextByIndex(index);

                // Measures one fixed sample string rather than the actual label, so the line
                // starts at the same x in every item no matter how long its own label is.
                SizeF itemTextSize = g.MeasureString("1 1/2 pt", textFont);
                StringFormat textFormat = new StringFormat();
                textFormat.Alignment = StringAlignment.Near;
                textFormat.LineAlignment = StringAlignment.Center;
                g.DrawString(itemText, textFont, Brushes.Black, textDrawRC, textFormat);

                // The line band is always 3 pixels tall and centered vertically. DrawLineByIndex
                // centers thicker patterns on it, so they can extend above and below the band.
                Rectangle drawRC = new Rectangle(10 + (int)itemTextSize.Width + 2 + 10, (height - 3) / 2, width - 20 - (int)itemTextSize.Width - 3 - 20, 3);
                DrawLineByIndex(g, index, styleIndex, drawRC, color);
            }

            return bmp;
        }

        /// <summary>
        /// Maps width index 0–8 to its point label; any other index yields null.
        /// </summary>
        private static string GetTextByIndex(int index)
        {
            switch (index)
            {
                case 0: //0.25
                    return "1/4 pt";
                case 1://0.5
                    return "1/2 pt";
                case 2://0.75
                    return "3/4 pt";
                case 3://1.0
                    return "1 pt";
                case 4://1.5
                    return "1 1/2 pt";
                case 5://2.25
                    return "2 1/4 pt";
                case 6://3.0
                    return "3 pt";
                case 7://4.5
                    return "4 1/2 pt";
                case 8://6.0
                    return "6 pt";
            }

            return null;
        }

        /// <summary>
        /// Static counterpart of GetWidthImage for callers that have no dialog instance. The caller
        /// supplies the font and both colors, and no theme is read. The label is always drawn in
        /// black; foreColor colors only the sample line. Layout is the same, so with equal sizes
        /// the line starts at the same x as in the list items.
        /// </summary>
        public static Image GetImageByIndex(int index, int styleIndex, int width, int height, Font font, Color backColor, Color foreColor)
        {
            Bitmap bmp = new Bitmap(width, height);
            RectangleF textDrawRC = new RectangleF(10, 2, width - 20, height - 4);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(backColor);

                string itemText = GetTextByIndex(index);

                SizeF itemTextSize = g.MeasureString("1 1/2 pt", font);
                StringFormat textFormat = new StringFormat();
                textFormat.Alignment = StringAlignment.Near;
                textFormat.LineAlignment = StringAlignment.Center;
                g.DrawString(itemText, font, Brushes.Black, textDrawRC, textFormat);

                Rectangle drawRC = new Rectangle(10 + (int)itemTextSize.Width + 2 + 10, (height - 3) / 2, width - 20 - (int)itemTextSize.Width - 3 - 20, 3);
                DrawLineByIndex(g, index, styleIndex, drawRC, foreColor);
            }

            return bmp;
        }

        /// <summary>
        /// Paints the style sample for styleIndex at the thickness given by GetLineHeightByIndex,
        /// centered on drawingRect. drawingRect is the 3-pixel band from the callers, so in the
        /// centering math, Bottom − Top is 3. Style numbers outside 0–23 match no case and draw
        /// nothing.
        /// </summary>
        private static void DrawLineByIndex(Graphics g, int index, int styleIndex, Rectangle drawingRect, Color color)
        {
            int lineHeight = GetLineHeightByIndex(index, styleIndex);

            switch (styleIndex)
            {
                // Solid bar lineHeight pixels tall, centered on the band. Example: lineHeight 7
                // gives a top of band top + (3 − 7) / 2 = band top − 2, filling 7 rows from there.
                case 0:
                    {
                    Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineHeight) / 2, drawingRect.Width, lineHeight);
                    using (var fillingBrush = new SolidBrush(color))
                    {
                        g.FillRectangle(fillingBrush, drawFillingRect);
                    }
                    }
                    break;
                // Dashed line stroked on the band's middle row with a pen lineHeight wide. GDI+
                // scales DashPattern entries by the pen width, so {1, 1} gives dashes and gaps
                // each lineHeight pixels long.
                case 1:
                    {
                        float[] dashArray = new float[] { 1, 1 };
                        Rectangle drawRC = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top) / 2, drawingRect.Width, lineHeight);

                        using (var pen = new Pen(color, lineHeight))
                        {
                            pen.DashPattern = dashArray;
                            g.DrawLine(pen, drawRC.X, drawRC.Y, drawRC.Right, drawRC.Y);
                        }
                    }
                    break;
                // Same stroke as style 1 with a {2, 1, 2} pattern, giving longer dashes.
                case 2:
                    {
                        float[] dashArray = new float[] { 2, 1, 2 };
                        Rectangle drawRC = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top) / 2, drawingRect.Width, lineHeight);

                        using (var pen = new Pen(color, lineHeight))
                        {
                            pen.DashPattern = dashArray;
                            g.DrawLine(pen, drawRC.X, drawRC.Y, drawRC.Right, drawRC.Y);
                        }
                    }
                    break;
                // Same stroke with a {2, 3, 2} pattern, giving wider gaps between dashes.
                case 3:
                    {
                        float[] dashArray = new float[] { 2, 3, 2 };
                        Rectangle drawRC = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top) / 2, drawingRect.Width, lineHeight);

                        using (var pen = new Pen(color, lineHeight))
                        {
                            pen.DashPattern = dashArray;
                            g.DrawLine(pen, drawRC.X, drawRC.Y, drawRC.Right, drawRC.Y);
                        }
                    }
                    break;
                // Same stroke with a five-entry pattern that mixes long and short dashes.
                case 4:
                    {
                        float[] dashArray = new float[] { 4, 2, 2, 2, 4 };
                        Rectangle drawRC = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top) / 2, drawingRect.Width, lineHeight);

                        using (var pen = new Pen(color, lineHeight))
                        {
                            pen.DashPattern = dashArray;
                            g.DrawLine(pen, drawRC.X, drawRC.Y, drawRC.Right, drawRC.Y);
                        }
                    }
                    break;
                // Same stroke with a seven-entry pattern of one long dash, two short dashes and
                // another long dash.
                case 5:
                    {
                        float[] dashArray = new float[] { 3, 2, 1, 2, 1, 2, 3 };
                        Rectangle drawRC = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top) / 2, drawingRect.Width, lineHeight);

                        using (var pen = new Pen(color, lineHeight))
                        {
                            pen.DashPattern = dashArray;
                            g.DrawLine(pen, drawRC.X, drawRC.Y, drawRC.Right, drawRC.Y);
                        }
                    }
                    break;
                // Two bars, each lineHeight tall, above and below the band's middle row with a gap
                // of lineHeight between them. Example: lineHeight 2 starts at middle row top + 1,
                // fills rows top − 1 and top, then moves down 4 and fills rows top + 3 and top +
                // 4.
                case 6:
                    {
                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top) / 2, drawingRect.Width, lineHeight);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            drawFillingRect.Offset(new Point(0, -lineHeight));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                            drawFillingRect.Offset(new Point(0, lineHeight * 2));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Three bars, each lineHeight tall, placed 2 × lineHeight apart so the gaps equal
                // the bar height. Example: lineHeight 2 gives a start of top + 1, so the bars
                // begin at top − 3, top + 1 and top + 5.
                case 7:
                    {
                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineHeight / 2) / 2, drawingRect.Width, lineHeight);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            drawFillingRect.Offset(new Point(0, -lineHeight * 2));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                            drawFillingRect.Offset(new Point(0, lineHeight * 2));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                            drawFillingRect.Offset(new Point(0, lineHeight * 2));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Thick bar lineHeight tall, then a 1-pixel line with a 1-pixel gap: the offset is
                // the bar height plus one. Example: lineHeight 2 fills rows top and top + 1, then
                // row top + 3.
                case 8:
                    {
                        int rectHeight = lineHeight;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - rectHeight) / 2, drawingRect.Width, rectHeight);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Size = new Size(drawFillingRect.Width, 1);
                            drawFillingRect.Offset(new Point(0, rectHeight + 1));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Reverse of style 8: a 1-pixel line first, then the thick bar starting 2 rows
                // lower, leaving a 1-pixel gap.
                case 9:
                    {
                        int rectHeight = lineHeight;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - rectHeight) / 2, drawingRect.Width, 1);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Size = new Size(drawFillingRect.Width, rectHeight);
                            drawFillingRect.Offset(new Point(0, 2));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Thin, thick, thin, each separated by a 1-pixel gap. The last offset uses the
                // thick bar's height before it is shrunk back to 1 pixel.
                case 10:
                    {
                        int rectHeight = lineHeight;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - rectHeight) / 2, drawingRect.Width, 1);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Size = new Size(drawFillingRect.Width, rectHeight);
                            drawFillingRect.Offset(new Point(0, 2));
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Offset(new Point(0, drawFillingRect.Height + 1));
                            drawFillingRect.Size = new Size(drawFillingRect.Width, 1);
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Thick bar followed by a thinner one half its height (at least 1), with a gap of
                // the same half height. Example: lineHeight 3 gives half 1 and a centering total
                // of 5, so the thick bar fills rows top − 1 to top + 1 and the thin one fills row
                // top + 3.
                case 11:
                    {
                        int rectHeight = lineHeight;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - (rectHeight + Math.Max((rectHeight / 2) * 2, 1))) / 2, drawingRect.Width, rectHeight);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Size = new Size(drawFillingRect.Width, Math.Max(rectHeight / 2, 1));
                            drawFillingRect.Offset(new Point(0, rectHeight + Math.Max(rectHeight / 2, 1)));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Reverse of style 11: the half-height line first, then the full bar 2 × half
                // lower, so the gap equals half.
                case 12:
                    {
                        int rectHeight = lineHeight;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - (rectHeight + Math.Max((rectHeight / 2) * 2, 1))) / 2, drawingRect.Width, Math.Max(rectHeight / 2, 1));
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Size = new Size(drawFillingRect.Width, rectHeight);
                            drawFillingRect.Offset(new Point(0, Math.Max(rectHeight / 2, 1) * 2));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Half-height line, full bar, half-height line, with half-height gaps.
                // sampleRectHeight plus rectHeight is the total height that is centered on the
                // band.
                case 13:
                    {
                        int rectHeight = lineHeight;

                        int sampleRectHeight = rectHeight + Math.Max((rectHeight / 2) * 2, 1);

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - (rectHeight + sampleRectHeight)) / 2, drawingRect.Width, Math.Max(rectHeight / 2, 1));
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Size = new Size(drawFillingRect.Width, rectHeight);
                            drawFillingRect.Offset(new Point(0, Math.Max(rectHeight / 2, 1) * 2));
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Offset(new Point(0, drawFillingRect.Height + Math.Max(rectHeight / 2, 1)));
                            drawFillingRect.Size = new Size(drawFillingRect.Width, Math.Max(rectHeight / 2, 1));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // 3-pixel bar, a gap of lineHeight + 1, then a 2-pixel bar. The total of 3 +
                // lineHeight + 1 + 2 = lineHeight + 6 is what gets centered.
                case 14:
                    {
                        int rectHeight = lineHeight + 6;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - rectHeight) / 2, drawingRect.Width, 3);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Size = new Size(drawFillingRect.Width, 2);
                            drawFillingRect.Offset(new Point(0, lineHeight + 4));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Mirror of style 14: a 2-pixel bar, a gap of lineHeight + 1, then a 3-pixel bar,
                // again lineHeight + 6 tall in total.
                case 15:
                    {
                        int rectHeight = lineHeight + 6;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - rectHeight) / 2, drawingRect.Width, 2);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Size = new Size(drawFillingRect.Width, 3);
                            drawFillingRect.Offset(new Point(0, lineHeight + 3));
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // 2-pixel, 3-pixel and 2-pixel bars, each pair separated by lineHeight + 1. The
                // total of 2 × lineHeight + 9 is what the centering subtracts.
                case 16:
                    {
                        int sampleRectHeight = lineHeight + 9;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - sampleRectHeight - lineHeight) / 2, drawingRect.Width, 2);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Size = new Size(drawFillingRect.Width, 3);
                            drawFillingRect.Offset(new Point(0, lineHeight + 3));
                            g.FillRectangle(fillingBrush, drawFillingRect);

                            drawFillingRect.Offset(new Point(0, drawFillingRect.Height + lineHeight + 1));
                            drawFillingRect.Size = new Size(drawFillingRect.Width, 2);
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Wavy line on the band's middle row. GetLineHeightByIndex gives this style
                // thickness 1 only at width index 4, so only that width draws with the larger 0.4
                // scale.
                case 17:
                    {
                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top) / 2, drawingRect.Width, 2);

                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        DrawWavyLineHor(g, drawFillingRect.Left, drawFillingRect.Top, drawFillingRect.Width, drawFillingRect.Right, lineHeight > 0 ? 0.4f : 0.0f, color);
                    }
                    break;
                case 18:
                    {
                        int rectHeight = 6;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - rectHeight) / 2, drawingRect.Width, rectHeight);

                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        DrawWavyLineHor(g, drawFillingRect.Left, drawFillingRect.Top, drawFillingRect.Width, drawFillingRect.Right, 0, color);

                        drawFillingRect.Offset(0, 5);
                        DrawWavyLineHor(g, drawFillingRect.Left, drawFillingRect.Top, drawFillingRect.Width, drawFillingRect.Right, 0, color);
                    }
                    break;
                // Ignores lineHeight. It fills a 3-pixel strip that starts at the band top, since
                // (3 − 4) / 2 truncates to 0, with a tiled resource pattern recolored to the
                // requested color.
                case 19:
                    {
                        int rectHeight = 4;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - rectHeight) / 2, drawingRect.Width, rectHeight - 1);

                        // Recolors a Clone of the resource image, so the resource object itself
                        // keeps its original pixels.
                        using (Bitmap orignalImg = (Bitmap)BriraLin.WordAddIn.Properties.Resources.shading_style_1.Clone())
                        {
                            // The pattern is tiled into a helper bitmap from its own origin and
                            // then drawn into place, so the tiling starts at the strip's top-left
                            // corner.
                            Bitmap helperImg = new Bitmap(drawFillingRect.Width, drawFillingRect.Height);

                            SetBitmapForeColor(orignalImg, color);

                            using (Graphics g2 = Graphics.FromImage(helperImg))
                            {
                                using (TextureBrush tb = new TextureBrush(orignalImg, System.Drawing.Drawing2D.WrapMode.Tile))
                                {
                                    g2.FillRectangle(tb, 0, 0, helperImg.Width, helperImg.Height);
                                }
                            }

                            g.DrawImage(helperImg, drawFillingRect);
                        }
                    }
                    break;
                // Three stacked bands: a light band min(lineHeight, 2) tall, a middle band
                // lineHeight + 1 tall, and a dark band min(lineHeight, 2) tall. Example:
                // lineHeight 3 starts at top + (3 − 6) / 2 = top − 1, with a 2-row light band, a
                // 4-row middle band from top + 1, and a 2-row dark band from top + 5.
                case 20:
                    {
                        int sampleRectHeight = lineHeight + 3;
                        int subRectHeight = lineHeight <= 2 ? lineHeight : 2;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - sampleRectHeight) / 2, drawingRect.Width, subRectHeight);
                        using (var fillingBrush = new SolidBrush(LightColor(color)))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }

                        drawFillingRect.Offset(new Point(0, subRectHeight));
                        drawFillingRect.Size = new Size(drawFillingRect.Width, lineHeight + 1);
                        using (var fillingBrush = new SolidBrush(MiddleColor(color)))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }

                        drawFillingRect.Offset(new Point(0, lineHeight + 1));
                        drawFillingRect.Size = new Size(drawFillingRect.Width, subRectHeight);
                        using (var fillingBrush = new SolidBrush(DarkColor(color)))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Same three bands as style 20 with the dark and light colors swapped, so the dark
                // band is on top.
                case 21:
                    {
                        int sampleRectHeight = lineHeight + 3;
                        int subRectHeight = lineHeight <= 2 ? lineHeight : 2;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - sampleRectHeight) / 2, drawingRect.Width, subRectHeight);
                        using (var fillingBrush = new SolidBrush(DarkColor(color)))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }

                        drawFillingRect.Offset(new Point(0, subRectHeight));
                        drawFillingRect.Size = new Size(drawFillingRect.Width, lineHeight + 1);
                        using (var fillingBrush = new SolidBrush(MiddleColor(color)))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }

                        drawFillingRect.Offset(new Point(0, lineHeight + 1));
                        drawFillingRect.Size = new Size(drawFillingRect.Width, subRectHeight);
                        using (var fillingBrush = new SolidBrush(LightColor(color)))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
                // Colored bar lineHeight + 1 tall, then a gray bar of the same height whose top is
                // always 6 rows below the colored bar's top, since (lineHeight + 1) + 5 −
                // lineHeight = 6. The gap between them is 5 − lineHeight.
                case 22:
                    {
                        int sampleRectHeight = lineHeight + 6;
                        int subRectHeight = lineHeight <= 2 ? lineHeight : 2;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - sampleRectHeight) / 2, drawingRect.Width, lineHeight + 1);
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }

                        drawFillingRect.Offset(new Point(0, drawFillingRect.Height + 5 - lineHeight));
                        g.FillRectangle(Brushes.Gray, drawFillingRect);
                    }
                    break;
                // Same layout as style 22 with the gray bar on top and the colored bar below.
                case 23:
                    {
                        int sampleRectHeight = lineHeight + 6;
                        int subRectHeight = lineHeight <= 2 ? lineHeight : 2;

                        Rectangle drawFillingRect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - sampleRectHeight) / 2, drawingRect.Width, lineHeight + 1);
                        g.FillRectangle(Brushes.Gray, drawFillingRect);

                        drawFillingRect.Offset(new Point(0, drawFillingRect.Height + 5 - lineHeight));
                        using (var fillingBrush = new SolidBrush(color))
                        {
                            g.FillRectangle(fillingBrush, drawFillingRect);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the pixel thickness for a width index within a style. Styles 0–7 use 2 for
        /// indexes 0–3 and 3–7 for indexes 4–8. Styles 8–10, 14–16, 20 and 21 use 1, then 2–6.
        /// Styles 11–13 use 1, then jump to 3–7. Style 17 uses 0 except 1 at index 4. Styles 22 and
        /// 23 use 0, then 1–5. Styles 18, 19 and unlisted numbers keep 1. In every listed style the
        /// four smallest widths share one thickness.
        /// </summary>
        private static int GetLineHeightByIndex(int index, int styleIndex)
        {
            int lineHeight = 1;
            switch (styleIndex)
            {
                case 0:
                    lineHeight = 2;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 1:
                    lineHeight = 2;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 2:
                    lineHeight = 2;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 3:
                    lineHeight = 2;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 4:
                    lineHeight = 2;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 5:
                    lineHeight = 2;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 6:
                    lineHeight = 2;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 7:
                    lineHeight = 2;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 8:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 2;
                            break;
                        case 5:
                            lineHeight = 3;
                            break;
                        case 6:
                            lineHeight = 4;
                            break;
                        case 7:
                            lineHeight = 5;
                            break;
                        case 8:
                            lineHeight = 6;
                            break;
                    }
                    break;
                case 9:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 2;
                            break;
                        case 5:
                            lineHeight = 3;
                            break;
                        case 6:
                            lineHeight = 4;
                            break;
                        case 7:
                            lineHeight = 5;
                            break;
                        case 8:
                            lineHeight = 6;
                            break;
                    }
                    break;
                case 10:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 2;
                            break;
                        case 5:
                            lineHeight = 3;
                            break;
                        case 6:
                            lineHeight = 4;
                            break;
                        case 7:
                            lineHeight = 5;
                            break;
                        case 8:
                            lineHeight = 6;
                            break;
                    }
                    break;
                case 11:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 12:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 13:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 3;
                            break;
                        case 5:
                            lineHeight = 4;
                            break;
                        case 6:
                            lineHeight = 5;
                            break;
                        case 7:
                            lineHeight = 6;
                            break;
                        case 8:
                            lineHeight = 7;
                            break;
                    }
                    break;
                case 14:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 2;
                            break;
                        case 5:
                            lineHeight = 3;
                            break;
                        case 6:
                            lineHeight = 4;
                            break;
                        case 7:
                            lineHeight = 5;
                            break;
                        case 8:
                            lineHeight = 6;
                            break;
                    }
                    break;
                case 15:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 2;
                            break;
                        case 5:
                            lineHeight = 3;
                            break;
                        case 6:
                            lineHeight = 4;
                            break;
                        case 7:
                            lineHeight = 5;
                            break;
                        case 8:
                            lineHeight = 6;
                            break;
                    }
                    break;
                case 16:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 2;
                            break;
                        case 5:
                            lineHeight = 3;
                            break;
                        case 6:
                            lineHeight = 4;
                            break;
                        case 7:
                            lineHeight = 5;
                            break;
                        case 8:
                            lineHeight = 6;
                            break;
                    }
                    break;
                case 17:
                    lineHeight = 0;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 1;
                            break;
                    }
                    break;
                case 18:
                    break;
                case 19:
                    break;
                case 20:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 2;
                            break;
                        case 5:
                            lineHeight = 3;
                            break;
                        case 6:
                            lineHeight = 4;
                            break;
                        case 7:
                            lineHeight = 5;
                            break;
                        case 8:
                            lineHeight = 6;
                            break;
                    }
                    break;
                case 21:
                    lineHeight = 1;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 2;
                            break;
                        case 5:
                            lineHeight = 3;
                            break;
                        case 6:
                            lineHeight = 4;
                            break;
                        case 7:
                            lineHeight = 5;
                            break;
                        case 8:
                            lineHeight = 6;
                            break;
                    }
                    break;
                case 22:
                case 23:
                    lineHeight = 0;
                    switch (index)
                    {
                        case 4:
                            lineHeight = 1;
                            break;
                        case 5:
                            lineHeight = 2;
                            break;
                        case 6:
                            lineHeight = 3;
                            break;
                        case 7:
                            lineHeight = 4;
                            break;
                        case 8:
                            lineHeight = 5;
                            break;
                    }
                    break;
            }

            return lineHeight;
        }

        /// <summary>
        /// Replaces every pixel that is exactly opaque black with foreColor and leaves all other
        /// pixels unchanged, modifying the bitmap in place pixel by pixel.
        /// </summary>
        private static void SetBitmapForeColor(Bitmap bitmap, Color foreColor)
        {
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Color pixColor = bitmap.GetPixel(x, y);

                    // Compares full ARGB values, so partially transparent or dark-gray pixels do
                    // not count as black and keep their color.
                    if (pixColor.ToArgb() == Color.Black.ToArgb())
                    {
                        bitmap.SetPixel(x, y, foreColor);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a sine wave left to right from (leftOffset, topOffset), joining points sampled
        /// every 0.1 radian. Both axes are multiplied by the scale 1.4 + freqOffset, so the
        /// amplitude is that many pixels and one period is 2π times it, about 8.8 pixels at 1.4 or
        /// 11.3 at 1.8. The first segment has zero length, since both points start at zero.
        /// </summary>
        private static void DrawWavyLineHor(Graphics g, int leftOffset, int topOffset, int width, int endPoint, float freqOffset, Color color)
        {
            float lastX = 0;
            float lastY = 0;
            float y = 0;
            float yFixValue = topOffset;
            // One value scales both the horizontal spacing and the wave height.
            float freqOffsetValue = 1.4f + freqOffset;

            using (var fillingBrush = new SolidBrush(color))
            {
                Pen pn = new Pen(fillingBrush, 1);

                // The loop bound is in unscaled units, while the drawn x grows 1.4 times or more
                // as fast, so the endPoint check below normally stops drawing first.
                for (float x = 0.0f; x < width; x += 0.1f)
                {
                    y = (float)Math.Sin(x);
                    g.DrawLine(pn,
                               lastX * freqOffsetValue + leftOffset,
                               lastY * freqOffsetValue + yFixValue,
                               x * freqOffsetValue + leftOffset,
                               y * freqOffsetValue + yFixValue);
                    lastX = x;
                    lastY = y;

                    // Stops once the drawn x passes endPoint. Example: leftOffset 72, endPoint 129
                    // and scale 1.4 stop when x exceeds about 40.7, long before x reaches a width
                    // of 57.
                    if (x * freqOffsetValue + leftOffset > endPoint)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 亮色
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private static Color LightColor(Color color)
        {
            // Opaque black maps to light gray. Other colors with lightness at most 0.6 gain 30
            // percent of their lightness, capped at 1, and saturation is kept. Example: L 0.5
            // becomes 0.65 and L 0.6 becomes 0.78, while L 0.7 is returned unchanged.
            if (color.ToArgb() == Color.Black.ToArgb())
            {
                return Color.LightGray;
            }

            HslColor hslColor = HslColor.FromColor(color);

            if (hslColor.L <= 0.6)
                hslColor.L = Math.Min(hslColor.L + (hslColor.L * 0.3), 1.0);

            return hslColor.RgbValue;
        }

        /// <summary>
        /// Opaque black maps to gray. Lighter colors are darkened in tiers and their saturation is
        /// multiplied by 1.92, capped at 1. Colors with lightness at most 0.6 pass through
        /// unchanged. Example: white (L 1, S 0) becomes L 0.6 with S still 0, which is a mid gray;
        /// L 0.9 becomes 0.765.
        /// </summary>
        private static Color MiddleColor(Color color)
        {
            if (color.ToArgb() == Color.Black.ToArgb())
            {
                return Color.Gray;
            }

            HslColor hslColor = HslColor.FromColor(color);
            // Tiers are tested from the highest threshold down and only the first match applies,
            // so moving a test would change which factor a color receives.
            if (hslColor.L > 0.99)
            {
                hslColor.L = Math.Max(hslColor.L - (hslColor.L * 0.4), 0.0);
                hslColor.S = Math.Min(hslColor.S + (hslColor.S * (1 - 0.08)), 1.0);
            }
            else if (hslColor.L > 0.83)
            {
                hslColor.L = Math.Max(hslColor.L - (hslColor.L * 0.15), 0.0);
                hslColor.S = Math.Min(hslColor.S + (hslColor.S * (1 - 0.08)), 1.0);
            }
            else if (hslColor.L > 0.8)
            {
                hslColor.L = Math.Max(hslColor.L - (hslColor.L * 0.1), 0.0);
                hslColor.S = Math.Min(hslColor.S + (hslColor.S * (1 - 0.08)), 1.0);
            }
            else if (hslColor.L > 0.6)
            {
                hslColor.L = Math.Max(hslColor.L - (hslColor.L * 0.2), 0.0);
                hslColor.S = Math.Min(hslColor.S + (hslColor.S * (1 - 0.08)), 1.0);
            }

            return hslColor.RgbValue;
        }

        /// <summary>
        /// Opaque black is returned as is. Other colors lose 70, 35, 20 or 40 percent of their
        /// lightness by tier, and in the upper tiers their saturation is multiplied by 5 or 3,
        /// capped at 1. Example: white drops to L 0.3, and with S 0 it stays a gray. A color at L
        /// 0.5 drops to 0.3 with its saturation unchanged.
        /// </summary>
        private static Color DarkColor(Color color)
        {
            if (color.ToArgb() == Color.Black.ToArgb())
            {
                return color;
            }

            HslColor hslColor = HslColor.FromColor(color);
            //L = Max(L - L * FloatValue, 0.0)

            if (hslColor.L > 0.99)
            {
                hslColor.L = Math.Max(hslColor.L - (hslColor.L * 0.7), 0.0);
                hslColor.S = Math.Min(hslColor.S + (hslColor.S * 4), 1.0);
            }
            else if (hslColor.L > 0.83)
            {
                hslColor.L = Math.Max(hslColor.L - (hslColor.L * 0.35), 0.0);
                hslColor.S = Math.Min(hslColor.S + (hslColor.S * 4), 1.0);
            }
            else if (hslColor.L > 0.8)
            {
                hslColor.L = Math.Max(hslColor.L - (hslColor.L * 0.2), 0.0);
                hslColor.S = Math.Min(hslColor.S + (hslColor.S * 4), 1.0);
            }
            else if (hslColor.L > 0.6)
            {
                hslColor.L = Math.Max(hslColor.L - (hslColor.L * 0.4), 0.0);
                hslColor.S = Math.Min(hslColor.S + (hslColor.S * 2), 1.0);
            }
            else
            {
                hslColor.L = Math.Max(hslColor.L - (hslColor.L * 0.4), 0.0);
            }

            return hslColor.RgbValue;
        }
        #endregion

        #region Windows message processing

        /// <summary>
        /// Passes every window message to the base form unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.BackPanel.Size = new System.Drawing.Size(176, 160);
            // 
            // Caption
            // 
            this.Caption.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.Caption.Size = new System.Drawing.Size(176, 45);
            // 
            // BordersWidthDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(180, 209);
            this.Name = "BordersWidthDialog";
            this.Text = "Bullets";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
