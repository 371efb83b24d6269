/*
 * Shows a list of bookmark names in a themed popup dialog, where each entry is a button whose face
 * is a bitmap with the name drawn on it. ApplyTheme must run before SetBookmarks, because
 * SetBookmarks reads the theme, the selection colour and the font that ApplyTheme stores.
 * SetBookmarks builds one button per name inside a layout batch and then selects the entry at the
 * given index. The window handle is recorded once it is created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Common;
using BriraLin.AppContainer;
using BriraLin.Controls;


namespace BriraLin.Dialogs.Word
{
    internal partial class BookmarksDialog : FunctionKeysPageDialog
    {
        /// <summary>
        /// Background colour of the highlighted bookmark's bitmap, read from the theme in
        /// ApplyTheme.
        /// </summary>
        private Color popupItemSelectedBackgroundColor;
        private ThemeInfo theme = null;
        private volatile System.IntPtr dialogHandle = System.IntPtr.Zero;
        private Form parentDialog = null;
        /// <summary>
        /// The theme font one point larger. It is null until ApplyTheme runs, and GetNumberingImage
        /// falls back to it when given no font.
        /// </summary>
        private Font defaultFont = null;
        #region constructor


        public BookmarksDialog()
        {
            InitializeComponent();
            // Set after InitializeComponent and passed through ScaleToDpi, so the 275 by 209
            // default follows the screen DPI.
            this.defaultSize = ScaleToDpi( new Size(275, 209)); // default size
        }

        public BookmarksDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
            this.defaultSize = ScaleToDpi(new Size(275, 209)); // default size
        }
        #endregion constructor


        public override void Init(HostUIContainer container)
        {
            base.Init(container);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;
            this.popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.PopupItemSelectedBackground);
            defaultFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
        }

        /// <summary>
        /// Passing -1 as index leaves every entry unselected. Otherwise only the button at that
        /// position is painted with the selection colour and selected.
        /// </summary>
        public void SetBookmarks(int index, List<string> bookmarks)
        {
            HourGlass.Enabled = true;
            BeginLayout();

            try
            {
                for (int i = 0; i < bookmarks.Count; ++i)
                {
                    PopupImageButton button = new PopupImageButton();
                    button.ItemText.Text = string.Empty;
                    button.ItemText.Visible = false;
                    button.StatusText.Text = string.Empty;
                    button.StatusText.Visible = false;
                    button.SelectImageOnly = true;
                    // Tags are 1-based: three names give buttons tagged 1, 2 and 3.
                    button.Tag = i + 1;
                    // The image panel is made four times as wide so that the drawn name has room.
                    button.ImagePanel.Size = new Size(button.ImagePanel.Width * 4, button.ImagePanel.Height);
                    button.ImagePictureBox.Image = GetNumberingImage(bookmarks[i], defaultFont, button.ImagePictureBox, index != -1 && i == index);
                    button.ImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    button.Init(this, null);
                    button.ApplyTheme(theme);
                    button.BackColor = MainPanel.BackColor;
                    AddItem(button);
                }

                // Selection happens after all items are added, so the index refers to a button
                // that already exists.
                if (index >= 0)
                {
                    this.SelectedItemIndex = index;
                }
            }
            finally
            {

                // Runs even if building a button throws, so layout is resumed and the hourglass is
                // turned off.
                EndLayout();
                HourGlass.Enabled = false;
            }

        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The field is volatile, so a read from another thread sees the latest stored handle.
            this.dialogHandle = this.Handle;
        }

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


        private Bitmap GetNumberingImage(string text, Font font, PictureBox pictureBox, bool active)
        {
            Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
            // The text area is inset 10 pixels at each side and 2 pixels at top and bottom. For
            // example, a 100 by 30 picture box gives an 80 by 26 area starting at (10, 2).
            RectangleF rectangle = new RectangleF(10, 2, pictureBox.Width - 20, pictureBox.Height - 4);

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                if (active)
                    graphics.Clear(this.popupItemSelectedBackgroundColor);
                else
                    graphics.Clear(Color.White);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;
                // NoWrap together with EllipsisCharacter keeps a long name on one line and cuts it
                // off with an ellipsis.
                format.Trimming = StringTrimming.EllipsisCharacter;
                graphics.DrawString(text, font == null ? defaultFont : font, Brushes.Black, rectangle, format);
            }
            return bitmap;

        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
    }
}
