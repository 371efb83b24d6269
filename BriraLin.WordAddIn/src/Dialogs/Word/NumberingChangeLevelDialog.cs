/*
 * Fills a popup page with one image button for each numbering entry whose text is not null, so the
 * user can pick a numbering level. Each button shows an in-memory image: the numbering text,
 * pushed further right for later entries, with a grey bar that starts right where the text ends.
 * The entry at the requested index is painted with the theme's hovered-item colour. Because
 * skipped entries leave no button, its button position is counted separately before it is
 * selected. ApplyTheme must run before SetNumberingLevel, since the theme, the highlight colour
 * and the fallback font are cached there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Popup page of numbering-level choices on FunctionKeysPageDialog, filled by
    /// SetNumberingLevel.
    /// </summary>
    internal class NumberingChangeLevelDialog : FunctionKeysPageDialog
    {
        /// <summary>
        /// Theme colour used behind the active entry's text in its image.
        /// </summary>
        private Color popupItemSelectedBackgroundColor;

        #region Private Member Variables

        private ThemeInfo theme = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private System.Windows.Forms.Form parentDialog = null;
        /// <summary>
        /// Used to measure and draw any entry whose font is null; it is assigned only in
        /// ApplyTheme.
        /// </summary>
        private System.Drawing.Font defaultFont = null;
        private System.ComponentModel.IContainer components = null;

        #endregion Private Member Variables

        public NumberingChangeLevelDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the given form; nothing in this class reads it afterwards.
        /// </summary>
        public NumberingChangeLevelDialog(System.Windows.Forms.Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
        }

        /// <summary>
        /// Disposes the designer container when present, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
        }

        /// <summary>
        /// The theme is applied to the base class first. The theme, the hovered-item colour and a
        /// regular font one point larger than the theme font are then kept for building buttons.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            // Save theme data in dialog
            this.theme = theme;
            popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.PopupBarItemHoveredBackground);
            defaultFont = new System.Drawing.Font(theme.Font.FontFamily, theme.Font.Size + 1, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Builds buttons for the non-null entries in array order and selects the button made from
        /// the entry at index. The hourglass shows for the whole rebuild.
        /// </summary>
        public void SetNumberingLevel(int index, NumberingInfo[] numberings)
        {
            HourGlass.Enabled = true;

            // Begin and end layout are paired through finally, so a failure partway through still
            // ends layout and hides the hourglass.
            BeginLayout();
            try
            {
                int addedCount = 0;
                int selectedPosition = -1;
                for (int i = 0; i < numberings.Length; i++)
                {

                    NumberingInfo numbering = numberings[Math.Min(i, numberings.Length - 1)];
                    // Entries with null text get no button, so later buttons move up one place;
                    // the button position of the entry at index is kept for SelectedItemIndex.
                    if (numbering.text != null)
                    {
                        PopupImageButton item = new PopupImageButton();
                        item.ItemText.Text = string.Empty;
                        item.ItemText.Visible = false;
                        item.StatusText.Text = string.Empty;
                        item.StatusText.Visible = false;

                        item.SelectImageOnly = true;

                        // One-based array position of the entry, not its button position.
                        item.Tag = i + 1;

                        // Computed before the panel is widened, using integer division from left
                        // to right. For a width of 60 and four entries: 60*4/5=48, 48*3=144,
                        // 144/4=36, so the offsets are 0, 36, 72 and 108.
                        int offset = (item.ImagePanel.Width * 4 / 5) * 3 / numberings.Length * i;
                        // The image panel becomes four times its width, with the same height.
                        item.ImagePanel.Size = new Size(item.ImagePanel.Width * 4, item.ImagePanel.Height);
                        // The entry at index is drawn with the highlight background; all others
                        // are drawn on white.
                        item.ImagePictureBox.Image = this.GetNumberingLevelImage(numbering.text, numbering.font, item.ImagePictureBox, (i == index), offset);
                        item.ImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

                        item.Init(this, null);
                        item.ApplyTheme(theme);
                        item.BackColor = MainPanel.BackColor;

                        // Example: for entries [A, null, C] with index 2, A becomes button 0 and C
                        // becomes button 1, so selectedPosition is 1.
                        if (i == index)
                            selectedPosition = addedCount;
                        AddItem(item);
                        addedCount++;
                    }
                }

                // Nothing is selected when index is negative or points at an entry that got no
                // button.
                if (index >= 0 && selectedPosition >= 0)
                {
                    this.SelectedItemIndex = selectedPosition;
                }
            }
            finally
            {
                EndLayout();
                HourGlass.Enabled = false;
            }
        }

        #region Pop-Up Dialog Relative Funtions

        /// <summary>
        /// After the base creates the window, its handle goes into a volatile field, so a read from
        /// any thread gets the stored value.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dialogHandle = this.Handle;
        }

        #endregion Pop-Up Dialog Relative Funtions

        #region Key Events

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            return base.ProcessKeyDown(keyData, stillPressed);
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            return base.ProcessKeyUp(keyData);
        }

        #endregion Key Events

        #region Mouse Events

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        #endregion Mouse Events

        /// <summary>
        /// Paints into a new bitmap sized like the picture box. The text sits left-aligned and
        /// vertically centred in a box starting 10+offset px in, with 10 px spare on the right and
        /// 2 px at the top and bottom.
        /// </summary>
        private Bitmap GetNumberingLevelImage(string text, System.Drawing.Font font, PictureBox pictureBox, bool active, int offset)
        {
            Bitmap bm = new Bitmap(pictureBox.Width, pictureBox.Height);
            RectangleF rf = new RectangleF(10 + offset, 2, pictureBox.Width - 20 - offset, pictureBox.Height - 4);

            using (Graphics g = Graphics.FromImage(bm))
            {
                if (active)
                    g.Clear(popupItemSelectedBackgroundColor);
                else
                    g.Clear(Color.White);
                // Measures with the same font fallback as the drawing call below, so the bar lines
                // up with the drawn text.
                System.Drawing.SizeF size = g.MeasureString(text, (font == null) ? defaultFont : font);
                // The bar starts exactly where the measured text ends and reaches 11 px short of
                // the right edge, 3 px high and vertically centred. For a width of 200, an offset
                // of 36 and text 24 px wide: x=70 and width=200-20-36-24-1=119, so the bar ends at
                // 189.
                Rectangle underline = new Rectangle(10 + offset + (int)size.Width, (pictureBox.Height - 3) / 2, pictureBox.Width - 20 - offset - (int)size.Width - 1, 3);
                System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Near;
                format.LineAlignment = System.Drawing.StringAlignment.Center;
                g.DrawString(text, (font == null) ? defaultFont : font, Brushes.Black, rf, format);
                g.FillRectangle(Brushes.LightGray, underline);
            }

            return bm;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        #region Component Designer generated code

        /// <summary>
        /// Panel and caption sizes are set at a 96 DPI baseline, and Dpi scaling adjusts them for
        /// the screen. Layout is suspended while they are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Fill.Style = FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(276, 160);
            // 
            // Caption
            // 
            this.Caption.Fill.Style = FillStyle.None;
            this.Caption.Size = new System.Drawing.Size(276, 45);
            // 
            // NumberingChangeLevelDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(280, 209);
            this.Name = "NumberingChangeLevelDialog";
            this.Text = "Bullets";
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
