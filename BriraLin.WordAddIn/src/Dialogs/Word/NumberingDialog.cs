/*
 * Shows the available numbering formats as a popup list of image buttons, one for each entry with
 * non-null text, each image holding that entry's text drawn on a single line. Text too long for
 * the button is cut off with an ellipsis. The entry at the requested index is painted with the
 * theme's hovered-item colour and becomes the selected button. Its button position is counted
 * separately because null entries add no button. ApplyTheme must come before SetNumberingValue,
 * since the theme, the highlight colour and the fallback font are cached there.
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
    /// Numbering format picker page on FunctionKeysPageDialog, filled by SetNumberingValue.
    /// </summary>
    internal class NumberingDialog : FunctionKeysPageDialog
    {
        /// <summary>
        /// Background colour of the active entry's image, taken from the theme in ApplyTheme.
        /// </summary>
        private Color popupItemSelectedBackgroundColor;

        #region Private Member Variables

        private ThemeInfo theme = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private System.Windows.Forms.Form parentDialog = null;
        /// <summary>
        /// Font for entries whose font is null; it is only set by ApplyTheme.
        /// </summary>
        private System.Drawing.Font defaultFont = null;
        private System.ComponentModel.IContainer components = null;

        #endregion Private Member Variables

        /// <summary>
        /// After the designer setup, records a default size of 275x209 scaled to the current DPI by
        /// the base class helper.
        /// </summary>
        public NumberingDialog()
        {
            InitializeComponent();
            this.defaultSize = FunctionKeysPageDialog.ScaleToDpi(new Size(275, 209));
        }

        /// <summary>
        /// Same setup as the parameterless constructor, and also keeps the given form in
        /// parentDialog.
        /// </summary>
        public NumberingDialog(System.Windows.Forms.Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
            this.defaultSize = FunctionKeysPageDialog.ScaleToDpi(new Size(275, 209));
        }

        /// <summary>
        /// Releases the designer container when it exists, then runs the base cleanup.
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
        /// The base class applies the theme first. The theme, the hover colour and a regular font
        /// one point above the theme size are then stored for the button images.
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
        /// Adds a button for each entry with non-null text, in array order. Each button's Tag is
        /// its one-based array position, and the entry at index is highlighted and selected.
        /// </summary>
        public void SetNumberingValue(int index, NumberingInfo[] numberings)
        {
            HourGlass.Enabled = true;

            // Layout is deferred while the buttons are added. Ending it and clearing the hourglass
            // sit in finally, so they happen even if an entry fails.
            BeginLayout();
            try
            {
                int addedCount = 0;
                int selectedPosition = -1;
                for (int i = 0; i < numberings.Length; i++)
                {
                    NumberingInfo numbering = numberings[(i >= numberings.Length) ? (numberings.Length - 1) : i];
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

                        // Entries skipped for null text still use up their number, so tags may not
                        // be consecutive.
                        item.Tag = i + 1;

                        // Every image panel is widened to four times its width. Unlike the level
                        // pages, there is no indent per entry.
                        item.ImagePanel.Size = new Size(item.ImagePanel.Width * 4, item.ImagePanel.Height);
                        // Only the entry at index gets the highlight background.
                        item.ImagePictureBox.Image = this.GetNumberingImage(numbering.text, numbering.font, item.ImagePictureBox, (i == index));
                        item.ImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

                        item.Init(this, null);
                        item.ApplyTheme(theme);
                        item.BackColor = MainPanel.BackColor;

                        // Example: for entries [null, B, C] with index 2, B becomes button 0 and C
                        // becomes button 1, so C's position 1 is what gets selected.
                        if (i == index)
                            selectedPosition = addedCount;
                        AddItem(item);
                        addedCount++;
                    }
                }

                // A negative index, or an index whose entry had null text, leaves nothing
                // selected.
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
        /// Copies the newly created handle into a volatile field, so any thread reading it sees the
        /// stored value.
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
        /// Returns a new bitmap the size of the picture box, cleared to the hover colour when
        /// active and to white otherwise. The text goes in a box inset 10 px on each side and 2 px
        /// at the top and bottom.
        /// </summary>
        private Bitmap GetNumberingImage(string text, System.Drawing.Font font, PictureBox pictureBox, bool active)
        {
            Bitmap bm = new Bitmap(pictureBox.Width, pictureBox.Height);
            RectangleF rf = new RectangleF(10, 2, pictureBox.Width - 20, pictureBox.Height - 4);

            using (Graphics g = Graphics.FromImage(bm))
            {
                if (active)
                    g.Clear(popupItemSelectedBackgroundColor);
                else
                    g.Clear(Color.White);

                System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Near;
                format.LineAlignment = System.Drawing.StringAlignment.Center;
                // NoWrap keeps the text on one line. EllipsisCharacter ends text that is too wide
                // for the box with an ellipsis.
                format.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
                // Uses the entry's own font, or the themed fallback when that font is null.
                g.DrawString(text, (font == null) ? defaultFont : font, Brushes.Black, rf, format);
            }

            return bm;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sizes the panel and caption for a 270x209 client area at 96 DPI, and Dpi auto-scaling
        /// resizes them on other screens.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Fill.Style = FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(266, 160);
            // 
            // Caption
            // 
            this.Caption.Fill.Style = FillStyle.None;
            this.Caption.Size = new System.Drawing.Size(266, 45);
            // 
            // NumberingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(270, 209);
            this.Name = "NumberingDialog";
            this.Text = "Numbering";
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
