using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Text highlight colour list of the Font dialog: the fifteen highlight colours and No Color,
    /// each with its swatch. The index is the font model's highlight colour index.
    /// </summary>
    internal class HighlightColorDialog : FunctionKeysPageDialog
    {
        private System.ComponentModel.IContainer components = null;
        private ThemeInfo theme = null;
        private Color popupItemSelectedBackgroundColor;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private Form parentDialog = null;
        private Font defaultFont = null;

        public HighlightColorDialog()
        {
            InitializeComponent();
            defaultSize = ScaleToDpi(new Size(240, 209));
        }

        public HighlightColorDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
            defaultSize = ScaleToDpi(new Size(240, 209));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.Name = "HighlightColorDialog";
            this.Text = "Highlighting";
            this.ResumeLayout(false);
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            this.EnableSelectionHover = true;
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;
            popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.PopupItemSelectedBackgroundColor);
            // The item font is one point larger than the theme font.
            defaultFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
        }

        private static readonly string[] ColorNames = new string[] { "Yellow", "Bright Green", "Turquoise", "Pink", "Blue", "Red", "Dark Blue",
            "Teal", "Green", "Violet", "Dark Red", "Dark Yellow", "Gray 50%", "Gray 25%", "Black", "No Color" };
        private static readonly Color[] Colors = new Color[] { Color.FromArgb(255, 255, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 255),
            Color.FromArgb(255, 0, 255), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 0, 0), Color.FromArgb(0, 0, 128), Color.FromArgb(0, 128, 128),
            Color.FromArgb(0, 128, 0), Color.FromArgb(128, 0, 128), Color.FromArgb(128, 0, 0), Color.FromArgb(128, 128, 0), Color.FromArgb(128, 128, 128),
            Color.FromArgb(192, 192, 192), Color.FromArgb(0, 0, 0), Color.Empty };

        /// <summary>
        /// The chosen highlight colour index, or -1 when nothing is chosen.
        /// </summary>
        public int CurrentColorIndex
        {
            get { return SelectedItemIndex; }
        }

        public void SetColor(int index)
        {
            Image[] images = new Image[Colors.Length];
            for (int i = 0; i < Colors.Length; i++)
                images[i] = GetColorImage(Colors[i]);
            SetItems(index, ColorNames, images);
        }

        /// <summary>
        /// A 16 x 16 swatch; No Color is an empty square.
        /// </summary>
        private static Image GetColorImage(Color color)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                if (color != Color.Empty)
                {
                    using (SolidBrush brush = new SolidBrush(color))
                        g.FillRectangle(brush, 0, 0, 15, 15);
                }
                g.DrawRectangle(Pens.Gray, 0, 0, 15, 15);
            }
            return bitmap;
        }

        /// <summary>
        /// Adds one item per text, with its picture when images is given; the theme must have been
        /// applied first. A negative index leaves nothing selected.
        /// </summary>
        private void SetItems(int index, string[] itemTexts, Image[] images)
        {
            HourGlass.Enabled = true;
            BeginLayout();
            try
            {
                for (int i = 0; i < itemTexts.Length; i++)
                {
                    PopupImageButton item = new PopupImageButton();
                    item.ItemText.Text = itemTexts[i];
                    item.ItemBackColor = Color.White;
                    item.StatusText.Text = String.Empty;
                    item.StatusText.Visible = false;
                    item.SelectImageOnly = false;
                    item.ShowSingleBorder = true;
                    // Tags are one-based, so each tag equals the item's index + 1.
                    item.Tag = i + 1;
                    if (images != null && images[i] != null)
                        item.ImagePictureBox.Image = images[i];
                    else
                    {
                        item.ItemText.Padding = new Padding(10, 2, 10, 2);
                        item.ImagePanel.Visible = false;
                    }
                    item.Init(this, null);
                    item.ApplyTheme(theme);
                    item.BackColor = MainPanel.BackColor;
                    AddItem(item);
                }

                if (index >= 0 && index < itemTexts.Length)
                    SelectedItemIndex = index;
            }
            finally
            {
                EndLayout();
                HourGlass.Enabled = false;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dialogHandle = this.Handle;
        }

        /// <summary>
        /// Centres the list over the dialog that opened it, kept on the screen.
        /// </summary>
        public override void SetWindowPosition()
        {
            if (parentDialog == null)
            {
                base.SetWindowPosition();
                return;
            }
            Rectangle area = Screen.FromControl(parentDialog).WorkingArea;
            int left = parentDialog.Left + (parentDialog.Width - this.Width) / 2;
            int top = parentDialog.Top + (parentDialog.Height - this.Height) / 2;
            left = Math.Max(area.Left, Math.Min(left, area.Right - this.Width));
            top = Math.Max(area.Top, Math.Min(top, area.Bottom - this.Height));
            SetDesktopLocation(left, top);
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

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
    }
}
