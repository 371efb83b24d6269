/*
 * Shows a popup grid of 24 line styles and draws each style as a small bitmap preview.
 * SetStyleValue builds one PopupFunctionButton per index 0 to 23, storing the index in Tag and an
 * image from GetItemImage. GetItemImage copies a placeholder resource and has DrawLineByIndex
 * paint the style for that index in the chosen color. The drawing methods are static, so
 * GetSelectedImage can produce the same preview without a dialog instance. The theme stored by
 * ApplyTheme is handed to every button SetStyleValue creates, and selection changes keep
 * prevSelectedIndex in step with SelectedItemIndex.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.AppContainer;
using Microsoft.Office.Core;
using JalviLio.WinForms.UI.ColorPicker;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// A popup page whose items are line-style previews; an item's index in the grid is also the
    /// case number that DrawLineByIndex uses to draw it.
    /// </summary>
    internal class BordersStyleDialog : FunctionKeysPageDialog
    {
        /// <summary>
        /// Read from the theme's paragraph panel background part each time ApplyTheme runs.
        /// </summary>
        private Color popupItemSelectedBackgroundColor;
        /// <summary>
        /// Last theme given to ApplyTheme; SetStyleValue passes it to each new button, and it is
        /// null until ApplyTheme has run.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// Set once the window handle exists; volatile so that a read on another thread sees the
        /// latest handle rather than a cached IntPtr.Zero.
        /// </summary>
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        /// <summary>
        /// Only the second constructor sets this; the parameterless one leaves it null.
        /// </summary>
        private Form parentDialog = null;
        /// <summary>
        /// Holds -1 until SetStyleValue selects a non-negative index or the selection changes.
        /// </summary>
        private int prevSelectedIndex = -1;
        private IContainer components = null;

        public BordersStyleDialog()
        {
            InitializeComponent();
            // The 250×209 size goes through ScaleToDpi before it becomes defaultSize, so the
            // stored size already matches the current display scaling.
            defaultSize = FunctionKeysPageDialog.ScaleToDpi(new Size(250, 209));
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it also keeps a reference to the owning
        /// form.
        /// </summary>
        public BordersStyleDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
            defaultSize = FunctionKeysPageDialog.ScaleToDpi(new Size(250, 209));
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container created for designer components is released here; everything else
            // goes through the base Dispose.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            // Turned on after base.Init, so the base setup runs first and this setting is applied
            // on top of it.
            EnableSelectionHover = true;
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            // The theme is stored for later button creation, in addition to being passed to the
            // base.
            this.theme = theme;
            popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.ParagraphPanelBackground);
        }

        public void SetStyleValue(int index, Color color)
        {
            // Every call appends 24 more items through AddItem. The hourglass and BeginLayout
            // bracket the whole batch, and the finally block undoes both even if building an image
            // throws.
            HourGlass.Enabled = true;
            BeginLayout();
            try
            {
                // The count of 24 matches cases 0 to 23 in DrawLineByIndex; an index outside that
                // range hits no case and leaves only the placeholder image.
                for (int i = 0; i < 24; i++)
                {
                    PopupFunctionButton button = new PopupFunctionButton();
                    // Text and status labels are emptied and hidden so the image alone fills the
                    // item.
                    button.ItemText.Text = string.Empty;
                    button.ItemText.Visible = false;
                    button.StatusText.Text = string.Empty;
                    button.StatusText.Visible = false;

                    button.ItemPanel.BorderAppearance = BorderAppearance.All;
                    button.ImagePictureBox.BorderStyle = BorderStyle.None;
                    // Each button gets its own bitmap from GetItemImage, drawn in the color passed
                    // to this method.
                    button.ImagePictureBox.Image = GetItemImage(i, color);
                    button.ImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    button.ImagePictureBox.Dock = DockStyle.Fill;

                    // The Tag carries the style index, so a handler can recover which line style a
                    // button stands for.
                    button.Tag = i;
                    button.Init(this, null); 
                    button.ApplyTheme(theme);
                    // These colors are set after ApplyTheme, so they are the last values written
                    // and the theme cannot overwrite them here.
                    button.BackColor = this.MainPanel.BackColor;
                    button.ItemPanel.BackColor = Color.White;
                    AddItem(button);
                }
                // Selection is set only after all items are added, because the index refers to
                // items that must already exist; a negative index leaves the selection untouched.
                if (index >=0)
                {
                    SelectedItemIndex = index;
                    prevSelectedIndex = index;
                }
            }
            finally
            {
                EndLayout();
                HourGlass.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the preview for a chosen style without creating the dialog. Any negative index
        /// (for example -1, meaning no choice) gives null, and the caller owns the returned bitmap.
        /// </summary>
        public static Image GetSelectedImage(int index, Color color)
        {
            if (index >= 0) 
                return GetItemImage(index, color);
            return null;
        }


        /// <summary>
        /// Ignores the argument and copies the dialog's current SelectedItemIndex.
        /// </summary>
        protected override void DoSelectedItemChanged(int index)
        {
            prevSelectedIndex = SelectedItemIndex;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Captured here because the handle only exists once the window has been created.
            dialogHandle = this.Handle;
        }


        /// <summary>
        /// These overrides only forward to the base class and add no behavior.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            return base.ProcessKeyDown(keyData, stillPressed);
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            return base.ProcessKeyUp(keyData);
        }

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        /// <summary>
        /// Builds one preview: the placeholder is cloned so each call draws on a fresh bitmap, and
        /// the caller owns the returned image.
        /// </summary>
        public static Bitmap GetItemImage(int index, Color color)
        {
            Bitmap bitmap = (Bitmap)BriraLin.WordAddIn.Properties.Resources.item_placeholder.Clone();
            // The drawing area is inset 10 pixels left and right and 5 pixels top and bottom; for
            // a 60×20 placeholder this gives (10, 5, 40, 10).
            Rectangle bounds = new Rectangle(10, 5, bitmap.Width - 20, bitmap.Height - 10);
            // The Graphics is disposed before return, so all drawing is done by the time the
            // bitmap is handed back.
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                DrawLineByIndex(g, index, bounds, color);
            }
            return bitmap;
        }

        /// <summary>
        /// Each case centers a band of lineheight pixels vertically with Top + (Bottom - Top -
        /// lineheight) / 2 and then offsets copies of it. `lineheight` is declared in case 0 but is
        /// in scope for the whole switch, so every later case assigns it before use and depends on
        /// that declaration.
        /// </summary>
        private static void DrawLineByIndex(Graphics g, int index, Rectangle drawingRect, Color color)
        {
            // A color whose ARGB value equals Color.Empty, such as Color.Empty itself, is drawn as
            // black.
            Color foreColor = (color.ToArgb() == Color.Empty.ToArgb()) ? Color.Black : color;
            switch (index)
            {

                case 0:            
                        int lineheight = 2;
                        // For a drawing rectangle with Top 5 and Bottom 15, a 2-pixel band gets
                        // Top 5 + (10 - 2) / 2 = 9, covering rows 9 and 10. The same numbers are
                        // used in the examples below.
                        Rectangle rect = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        { 
                            g.FillRectangle(brush, rect);
                        }
                    break;
                case 1:
                        lineheight = 2;
                        Rectangle rect1 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        // Dotted line: a 2-pixel pen drawn along the top edge of the centered
                        // band.
                        using (Pen pen = new Pen(foreColor, 2f))
                        {
                            pen.DashStyle = DashStyle.Dot;
                            g.DrawLine(pen, rect1.X, rect1.Y, rect1.Right, rect1.Y);
                        }
                    break;
                case 2:
                        lineheight = 2;
                        // DashPattern entries are multiplied by the pen width, so with this
                        // 2-pixel pen {2, 1, 2} means 4-pixel dashes around a 2-pixel gap.
                        float[] dashPattern = { 2, 1, 2 };
                        Rectangle rect2 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Pen pen = new Pen(foreColor, 2f))
                        {
                            pen.DashPattern = dashPattern;
                            g.DrawLine(pen, rect2.X, rect2.Y, rect2.Right, rect2.Y);
                        }
                    break;
                case 3:
                        lineheight = 2;
                        float[] dashPattern1 = { 2, 3, 2 };
                        Rectangle rect3 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Pen pen = new Pen(foreColor, 2f))
                        {
                            pen.DashPattern = dashPattern1;
                            g.DrawLine(pen, rect3.X, rect3.Y, rect3.Right, rect3.Y);
                        }
                    break;
                case 4:
                        lineheight = 2;
                        float[] dashPattern2 = { 4, 2, 2, 2, 4 };
                        Rectangle rect4 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Pen pen = new Pen(foreColor, 2f))
                        {
                            pen.DashPattern = dashPattern2;
                            g.DrawLine(pen, rect4.X, rect4.Y, rect4.Right, rect4.Y);
                        }
                    break;
                case 5:
                        lineheight = 2;
                        float[] dashPattern3 = { 3, 2, 1, 2, 1, 2, 3 };
                        Rectangle rect5 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Pen pen = new Pen(foreColor, 2f))
                        {
                            // The same pen setup as the dashed cases before it, with a longer
                            // pattern of mixed dash and gap lengths.
                            pen.DashPattern = dashPattern3;
                            g.DrawLine(pen, rect5.X, rect5.Y, rect5.Right, rect5.Y);
                        }
                    break;
                // Double line: two 2-pixel bars at the center offset by -2 and then +4. With
                // center Top 9 this gives rows 7–8 and 11–12, with two empty rows between them.
                case 6:
                        lineheight = 2;
                        Rectangle rect6 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect6.Offset(new Point(0, -2));
                            g.FillRectangle(brush, rect6);
                            // Offset is relative to the current position, so +4 after -2 puts the
                            // second bar 2 below center.
                            rect6.Offset(new Point(0, 4));
                            g.FillRectangle(brush, rect6);
                        }
                    break;
                // Triple line: three 2-pixel bars at -4, 0 and +4 from center, which gives rows
                // 5–6, 9–10 and 13–14 in the example.
                case 7:
                        lineheight = 2;
                        Rectangle rect7 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect7.Offset(new Point(0, -4));
                            g.FillRectangle(brush, rect7);
                            rect7.Offset(new Point(0, 4));
                            g.FillRectangle(brush, rect7);
                            rect7.Offset(new Point(0, 4));
                            g.FillRectangle(brush, rect7);
                        }
                    break;
                // Thick over thin: the 6-pixel band is centered at Top 7 and moved up 1 to rows
                // 6–11. The 2-pixel band is re-centered at 9 and moved down 4 to rows 13–14,
                // leaving row 12 empty.
                case 8:
                        lineheight = 6;
                        Rectangle rect8 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect8.Offset(new Point(0, -1));
                            g.FillRectangle(brush, rect8);
                            lineheight = 2;
                            rect8 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect8.Offset(new Point(0, 4));
                            g.FillRectangle(brush, rect8);
                        }
                    break;
                // Thin over thick: a 2-pixel bar at 9 - 3 = rows 6–7, then a 6-pixel bar at 7 + 2
                // = rows 9–14.
                case 9:
                        lineheight = 2;
                        Rectangle rect9 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect9.Offset(new Point(0, -3));
                            g.FillRectangle(brush, rect9);
                            lineheight = 6;
                            rect9 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect9.Offset(new Point(0, 2));
                            g.FillRectangle(brush, rect9);
                        }
                    break;
                // Thin, thick, thin: rows 4–5, 7–12 and 14–15 in the example. Each band is
                // re-centered from the drawing rectangle before its offset, so the offsets are
                // relative to center, not to the previous band.
                case 10:
                        lineheight = 2;
                        Rectangle rect10 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect10.Offset(new Point(0, -5));
                            g.FillRectangle(brush, rect10);
                            lineheight = 6;
                            rect10 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect10.Offset(new Point(0, 0));
                            g.FillRectangle(brush, rect10);
                            lineheight = 2;
                            rect10 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect10.Offset(new Point(0, 5));
                            g.FillRectangle(brush, rect10);
                        }
                    break;
                // A 3-pixel band centers at 5 + (10 - 3) / 2 = 8 because of integer division. Here
                // the 6-pixel bar sits at rows 5–10 and the 3-pixel bar at 8 + 5 = rows 13–15.
                case 11:
                        lineheight = 6;
                        Rectangle rect11 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect11.Offset(new Point(0, -2));
                            g.FillRectangle(brush, rect11);
                            lineheight = 3;
                            rect11 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect11.Offset(new Point(0, 5));
                            g.FillRectangle(brush, rect11);
                        }
                    break;
                // Medium over thick: a 3-pixel bar at rows 5–7, then a 6-pixel bar at rows 10–15.
                case 12:
                        lineheight = 3;
                        Rectangle rect12 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect12.Offset(new Point(0, -3));
                            g.FillRectangle(brush, rect12);
                            lineheight = 6;
                            rect12 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect12.Offset(new Point(0, 3));
                            g.FillRectangle(brush, rect12);
                        }
                    break;
                // Thin, thick, thin with wider gaps than case 10: rows 3–4, 7–12 and 15–16. The
                // outer bars reach beyond the inset drawing rectangle, into the bitmap margin.
                case 13:
                        lineheight = 2;
                        Rectangle rect13 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect13.Offset(new Point(0, -6));
                            g.FillRectangle(brush, rect13);
                            lineheight = 6;
                            rect13 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect13.Offset(new Point(0, 0));
                            g.FillRectangle(brush, rect13);
                            lineheight = 2;
                            rect13 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect13.Offset(new Point(0, 6));
                            g.FillRectangle(brush, rect13);
                        }
                    break;
                // Medium over thin: 3-pixel rows 6–8, then 2-pixel rows 14–15.
                case 14:
                        lineheight = 3;
                        Rectangle rect14 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect14.Offset(new Point(0, -2));
                            g.FillRectangle(brush, rect14);
                            lineheight = 2;
                            rect14 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect14.Offset(new Point(0, 5));
                            g.FillRectangle(brush, rect14);
                        }
                    break;
                // Thin over medium: 2-pixel rows 6–7, then 3-pixel rows 13–15.
                case 15:
                        lineheight = 2;
                        Rectangle rect15 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect15.Offset(new Point(0, -3));
                            g.FillRectangle(brush, rect15);
                            lineheight = 3;
                            rect15 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect15.Offset(new Point(0, 5));
                            g.FillRectangle(brush, rect15);
                        }
                    break;
                // Widely spaced thin, medium, thin: rows 1–2, 8–10 and 16–17 in the example, which
                // spreads the style over nearly the whole bitmap height.
                case 16:
                        lineheight = 2;
                        Rectangle rect16 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            rect16.Offset(new Point(0, -8));
                            g.FillRectangle(brush, rect16);
                            lineheight = 3;
                            rect16 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect16.Offset(new Point(0, 0));
                            g.FillRectangle(brush, rect16);
                            lineheight = 2;
                            rect16 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                            rect16.Offset(new Point(0, 7));
                            g.FillRectangle(brush, rect16);
                        }
                    break;
                case 17:
                        lineheight = 2;
                        Rectangle rect17 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        // Antialiasing stays set on this Graphics, but the Graphics belongs to a
                        // single GetItemImage call, so it affects only this bitmap.
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        DrawWavyLineHor(g, rect17.Left, rect17.Top, rect17.Width, rect17.Right, foreColor);
                    break;
                // Double wave: the first wave runs along the top of a 6-pixel centered band (row 7
                // in the example), and the second runs 5 pixels lower.
                case 18:
                        lineheight = 6;
                        Rectangle rect18 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        DrawWavyLineHor(g, rect18.Left, rect18.Top, rect18.Width, rect18.Right, foreColor);
                        rect18.Offset(0, 5);
                        DrawWavyLineHor(g, rect18.Left, rect18.Top, rect18.Width, rect18.Right, foreColor);
                    break;
                case 19:
                        // The band is centered for height 4 but drawn 3 pixels tall, so for Top 5,
                        // Bottom 15 it starts at row 8 and covers rows 8–10.
                        lineheight = 4;
                        float[] dashPattern4 = { 2, 1, 1, 1, 2 };
                        Rectangle rect19 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight - 1);
                        // The recoloring below changes the cloned copy's pixels, not the bitmap
                        // returned by the resource property.
                        using (Bitmap shadingPattern = (Bitmap)BriraLin.WordAddIn.Properties.Resources.shading_style_1.Clone())                          
                        {
                           
                            // The pattern is tiled into a bitmap exactly the band's size and then
                            // drawn at the band's position, so the tiling starts at the band's own
                            // top-left corner.
                            Bitmap b = new Bitmap(rect19.Width, rect19.Height);
                            SetBitmapForeColor(shadingPattern, foreColor);
                            using (Graphics g1 = Graphics.FromImage(b))
                            {
                                using (TextureBrush brush = new TextureBrush(shadingPattern, WrapMode.Tile))
                                {
                                    g1.FillRectangle(brush, 0, 0, b.Width, b.Height);
                                }
                            }
                            g.DrawImage(b, rect19);
                        }
                    break;
                // Three-tone band, light on top, middle, dark below: rows 5–6, 7–12 and 13–14 in
                // the example, which together form one solid 10-pixel band.
                case 20:
                        lineheight = 2;
                        Rectangle rect20 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect20.Offset(new Point(0, -4));
                        using (Brush brush = new SolidBrush(LightColor(foreColor)))
                        {
                            g.FillRectangle(brush, rect20);
                        }
                        lineheight = 6;
                        rect20 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect20.Offset(new Point(0, 0));
                        using (Brush brush = new SolidBrush(MiddleColor(foreColor)))
                        {
                            g.FillRectangle(brush, rect20);
                        }
                        lineheight = 2;
                        rect20 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect20.Offset(new Point(0, 4));
                        using (Brush brush = new SolidBrush(DarkColor(foreColor)))
                        {
                            g.FillRectangle(brush, rect20);
                        }
                    break;
                // The same geometry as case 20 with the light and dark shades swapped.
                case 21:
                        lineheight = 2;
                        Rectangle rect21 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect21.Offset(new Point(0, -4));
                        using (Brush brush = new SolidBrush(DarkColor(foreColor)))
                        {                                               
                            g.FillRectangle(brush, rect21);
                        }

                        lineheight = 6;
                        rect21 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect21.Offset(new Point(0, 0));
                        using (Brush brush = new SolidBrush(MiddleColor(foreColor)))
                        {                           
                            g.FillRectangle(brush, rect21);
                        }

                        lineheight = 2;
                        rect21 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect21.Offset(new Point(0, 4));
                        using (Brush brush = new SolidBrush(LightColor(foreColor)))
                        {
                            g.FillRectangle(brush, rect21);
                        }
                    break;
                // A 2-pixel line in the chosen color at rows 5–6 over a gray line at rows 13–14.
                case 22:
                        lineheight = 2;
                        Rectangle rect22 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect22.Offset(new Point(0, -4));
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            g.FillRectangle(brush, rect22);
                        }
                        lineheight = 2;
                        rect22 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect22.Offset(new Point(0, 4));
                        // Brushes.Gray is a shared, cached brush, so it is used directly without a
                        // using block.
                        g.FillRectangle(Brushes.Gray, rect22);
                    break;
                // The mirror of case 22: gray on top, the chosen color below.
                case 23:

                        lineheight = 2;
                        Rectangle rect23 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect23.Offset(new Point(0, -4));
                        g.FillRectangle(Brushes.Gray, rect23);
                        
                        lineheight = 2;
                        rect23 = new Rectangle(drawingRect.Left, drawingRect.Top + (drawingRect.Bottom - drawingRect.Top - lineheight) / 2, drawingRect.Width, lineheight);
                        rect23.Offset(new Point(0, 4));
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            g.FillRectangle(brush, rect23);
                        }
                    break;
            }
        }

        /// <summary>
        /// Replaces pixels in place. SetPixel works only on non-indexed pixel formats, so the
        /// bitmap passed in must use one.
        /// </summary>
        private static void SetBitmapForeColor(Bitmap bitmap, Color foreColor)
        {
            Color pixel;
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    pixel = bitmap.GetPixel(x, y);
                    // Comparing ARGB values matches only opaque pure black (0xFF000000);
                    // dark-gray, antialiased or semi-transparent pixels keep their color.
                    if (pixel.ToArgb() == Color.Black.ToArgb())
                    {
                        bitmap.SetPixel(x, y, foreColor);
                    }
                }
            }
        }

        /// <summary>
        /// Plots y = sin(x) as short segments, with x stepping by 0.1 and both axes scaled by 1.4.
        /// This gives a wave about 1.4 pixels above and below topOffset, with a period of roughly
        /// 2π × 1.4 ≈ 8.8 pixels.
        /// </summary>
        private static void DrawWavyLineHor(Graphics g, int leftOffset, int topOffset, int width, int endPoint, Color color)
        {
          
                // xPrev and yPrev start at 0, and sin(0) is 0, so the first segment has zero
                // length at (leftOffset, topOffset).
                float xPrev = 0;
                float yPrev = 0;
                float y = 0;

                float p = topOffset;
                float xAxisValue = 1.4f;
                 using(Brush brush = new SolidBrush(color))
                    {
                    Pen pen = new Pen(brush, 1.0f);

                    // The loop limit uses unscaled x, while drawn positions grow 1.4 times faster,
                    // so the endPoint check below ends the loop first. With leftOffset 10 and
                    // endPoint 50, it stops once x passes about 28.6, after roughly 286 segments.
                    for (float x = 0; x < width; x = x + 0.1f)
                    {
                        y = (float)Math.Sin(x);
                        g.DrawLine(pen, xPrev * xAxisValue + leftOffset, yPrev * xAxisValue + p, x * xAxisValue + leftOffset, y * xAxisValue + p);
                        xPrev = x;
                        yPrev = y;
                        // The test comes after drawing, so the last segment can reach up to 0.14
                        // pixels past endPoint.
                        if (x * xAxisValue + leftOffset > endPoint)
                        {
                            break;
                        }
                    }
                }
        }
       
        /// <summary>
        /// Gives the lighter shade for the three-tone styles. Black maps to LightGray. Otherwise,
        /// lightness up to 0.6 is raised by 30% and capped at 1 (0.5 becomes 0.65), and any color
        /// lighter than 0.6 is returned unchanged.
        /// </summary>
        private static Color LightColor(Color color)
        {
            if (color.ToArgb() == Color.Black.ToArgb())
            {
                return Color.LightGray;
            }
            else
            {
                HslColor hslColor = HslColor.FromColor(color);
                if (hslColor.L <= 0.6) hslColor.L = Math.Min(hslColor.L + hslColor.L * 0.3, 1);
                return hslColor.RgbValue;
            }
        }

        /// <summary>
        /// Gives the middle shade for the three-tone styles. Black maps to Gray. The lightness
        /// bands are tested from the top down, so their order decides which cut applies. Every band
        /// above 0.6 also multiplies saturation by 1.92, capped at 1. Colors at or below 0.6 are
        /// unchanged.
        /// </summary>
        private static Color MiddleColor(Color color)
        {
            if (color.ToArgb() == Color.Black.ToArgb())
            {
                return Color.Gray;
            }
            else
            {
                HslColor hslColor = HslColor.FromColor(color);
                if (hslColor.L > 0.99)
                {
                    // For white (L 1, S 0) lightness drops 40% to 0.6 and saturation stays 0, so
                    // the result is a mid gray.
                    hslColor.L = Math.Max(hslColor.L - hslColor.L * 0.4, 0);
                    hslColor.S = Math.Min(hslColor.S + hslColor.S * 0.92, 1);
                }
                else if (hslColor.L > 0.83)
                {
                    // Example: L 0.9, S 0.5 becomes L 0.765, S 0.96.
                    hslColor.L = Math.Max(hslColor.L - hslColor.L * 0.15, 0);
                    hslColor.S = Math.Min(hslColor.S + hslColor.S * 0.92, 1);
                }
                else if (hslColor.L > 0.8)
                {
                    hslColor.L = Math.Max(hslColor.L - hslColor.L * 0.1, 0);
                    hslColor.S = Math.Min(hslColor.S + hslColor.S * 0.92, 1);
                }
                else if (hslColor.L > 0.6)
                {
                    hslColor.L = Math.Max(hslColor.L - hslColor.L * 0.2, 0);
                    hslColor.S = Math.Min(hslColor.S + hslColor.S * 0.92, 1);
                }
                return hslColor.RgbValue;
            }
        }

        /// <summary>
        /// Gives the darker shade for the three-tone styles. Black comes back unchanged. Other
        /// colors lose between 20% and 70% of their lightness depending on their band. Saturation
        /// is multiplied by 5 in the top three bands and by 3 in the fourth, capped at 1.
        /// </summary>
        private static Color DarkColor(Color color)
        {
            if (color.ToArgb() == Color.Black.ToArgb())
            {
                return color;
            }
            else
            {
                HslColor hslColor = HslColor.FromColor(color);
                if (hslColor.L > 0.99)
                {
                    // White becomes L 0.3; its saturation of 0 stays 0, so white gives a dark
                    // gray, below the 0.6 that MiddleColor gives.
                    hslColor.L = Math.Max(hslColor.L - hslColor.L * 0.7, 0);
                    hslColor.S = Math.Min(hslColor.S + hslColor.S * 4, 1);
                }
                else if (hslColor.L > 0.83)
                {
                    hslColor.L = Math.Max(hslColor.L - hslColor.L * 0.35, 0);
                    hslColor.S = Math.Min(hslColor.S + hslColor.S * 4, 1);
                }
                else if (hslColor.L > 0.8)
                {
                    hslColor.L = Math.Max(hslColor.L - hslColor.L * 0.2, 0);
                    hslColor.S = Math.Min(hslColor.S + hslColor.S * 4, 1);
                }
                else if (hslColor.L > 0.6)
                {
                    hslColor.L = Math.Max(hslColor.L - hslColor.L * 0.4, 0);
                    hslColor.S = Math.Min(hslColor.S + hslColor.S * 2, 1);
                }
                else
                {
                    // Colors at or below 0.6 lightness lose 40% of it and keep their saturation: L
                    // 0.5 becomes 0.3.
                    hslColor.L = Math.Max(hslColor.L - hslColor.L * 0.4, 0);
                }
                return hslColor.RgbValue;
            }
        }

        /// <summary>
        /// Forwards every message to the base procedure unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        /// <summary>
        /// Designer-style layout. AutoScaleMode.Dpi, with 96 as the base DPI, scales these sizes on
        /// displays with other DPI settings, and SuspendLayout/ResumeLayout keep the property
        /// changes from each triggering a layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackPanel.Fill.Style = FillStyle.Solid;
            this.BackPanel.Size = new Size(176, 160);
            this.Caption.Fill.Style = FillStyle.Solid;
            this.Caption.Size = new Size(176, 45);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(180, 209);
            this.Name = "BordersStyleDialog";
            this.Text = "Bullets";
            this.ResumeLayout(false);
        }
    }
}
