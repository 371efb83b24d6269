namespace BriraLin.Dialogs.Word
{
    using BriraLin.AppContainer;
    using BriraLin.Common;
    using BriraLin.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class BulletsDialog : FunctionKeysPageDialog
    {
        private IContainer components = null;
        private Color popupItemSelectedBackgroundColor;
        private ThemeInfo theme = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private Form parentDialog = null;
        private Font defaultFont = null;

        public BulletsDialog()
        {
            this.InitializeComponent();

            this.defaultSize = FunctionKeysPageDialog.ScaleToDpi(new Size(180, 209));
        }

        public BulletsDialog(Form parentDialog)
        {
            this.InitializeComponent();

            this.parentDialog = parentDialog;

            this.defaultSize = FunctionKeysPageDialog.ScaleToDpi(new Size(180, 209));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            this.theme = theme;
            this.popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.SplitMenuItemSelected);
            this.defaultFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
        }

        public void SetBulletValue(int index, BulletInfo[] bullets)
        {
            HourGlass.Enabled = true;

            this.BeginLayout();
            try
            {
                for (int i = 0; i < bullets.Length; i++)
                {
                    BulletInfo info = bullets[i];
                    if (info.text != null)
                    {
                        PopupImageButton button = new PopupImageButton();
                        button.ItemText.Text = string.Empty;
                        button.ItemText.Visible = false;
                        button.StatusText.Text = string.Empty;
                        button.StatusText.Visible = false;
                        button.SelectImageOnly = true;
                        button.Tag = (i + 1);

                        button.ImagePictureBox.Image = this.GetBulletImage(info.text, info.font, button.ImagePictureBox, (i == index));

                        if (info.image != null && (info.image.Width > button.ImagePictureBox.Width || info.image.Height > button.ImagePictureBox.Height))
                            button.ImagePictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                        else
                            button.ImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

                        button.Init(this, null);
                        button.ApplyTheme(theme);
                        button.BackColor = this.MainPanel.BackColor;

                        this.AddItem(button);
                    }
                }

                if (index >= 0)
                {
                    base.SelectedItemIndex = index;
                }
            }
            finally
            {
                this.EndLayout();
                HourGlass.Enabled = false;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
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

        private Bitmap GetBulletImage(string text, Font font, PictureBox pictureBox, bool active)
        {
            Bitmap image = new Bitmap(pictureBox.Width, pictureBox.Height);
            RectangleF rect = new RectangleF(2, 2, pictureBox.Width - 4, pictureBox.Height - 4);

            using (Graphics g = Graphics.FromImage(image))
            {
                if (active)
                    g.Clear(this.popupItemSelectedBackgroundColor);
                else
                    g.Clear(Color.White);

                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;

                g.DrawString(text, (font == null ? this.defaultFont : font), Brushes.Black, rect, drawFormat);
            }

            return image;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            base.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Transparent;
            base.BackPanel.Size = new System.Drawing.Size(176, 160);
            // 
            // Caption
            // 
            base.Caption.Fill.Style = BriraLin.Common.FillStyle.Transparent;
            base.Caption.Size = new System.Drawing.Size(176, 45);
            // 
            // BulletsDialog
            //
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.ClientSize = new System.Drawing.Size(180, 209);
            base.Name = "BulletsDialog";
            this.Text = "Bullets";
            this.ResumeLayout(false);
        }
    }
}
