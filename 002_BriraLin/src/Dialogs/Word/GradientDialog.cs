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
    /// Gradient list of the Font dialog's text fill: No Gradient, the thirteen variations of the
    /// font colour (their direction follows the font model's gradient index), and More
    /// Gradients, which gives the index -1. A dark colour is shaded towards the opposite corner,
    /// as IsDarkColor tells the model.
    /// </summary>
    internal class GradientDialog : FunctionKeysPageDialog
    {
        private System.ComponentModel.IContainer components = null;
        private ThemeInfo theme = null;
        private Color popupItemSelectedBackgroundColor;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private Form parentDialog = null;
        private Font defaultFont = null;
        private Color gradientColor = Color.Black;

        public GradientDialog()
        {
            InitializeComponent();
            defaultSize = ScaleToDpi(new Size(260, 209));
        }

        public GradientDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
            defaultSize = ScaleToDpi(new Size(260, 209));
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
            this.Name = "GradientDialog";
            this.Text = "Gradient";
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

        /// <summary>
        /// The angle of each gradient index for a light colour (from the font model); a dark
        /// colour turns by 180 degrees. -1 is the gradient from the centre.
        /// </summary>
        private static readonly int[] Angles = new int[] { 0, 225, 270, 315, 45, 135, 180, -1, 0, 315, 225, 135, 90, 45 };

        /// <summary>
        /// The chosen gradient index; -1 for More Gradients and for nothing chosen.
        /// </summary>
        public int CurrentGradientIndex
        {
            get { return SelectedItemIndex < Angles.Length ? SelectedItemIndex : -1; }
        }

        /// <summary>
        /// Whether the colour the gradients are made of is dark (lightness below one half).
        /// </summary>
        public bool IsDarkColor
        {
            get { return gradientColor.GetBrightness() < 0.5f; }
        }

        /// <summary>
        /// wordColor is the Word colour of the text (0 or automatic shows black).
        /// </summary>
        public void SetColor(int wordColor, int gradientIndex)
        {
            Color color = BriraLin.Common.GraphicLib.Controls.ColorSelector.ConvertColor(wordColor);
            if (color == Color.Empty)
                color = ColorTranslator.FromOle(wordColor & 0xFFFFFF);
            gradientColor = color;

            string[] texts = new string[Angles.Length + 1];
            Image[] images = new Image[Angles.Length + 1];
            texts[0] = "No Gradient";
            images[0] = GetGradientImage(0);
            for (int i = 1; i < Angles.Length; i++)
            {
                texts[i] = "Variation " + i;
                images[i] = GetGradientImage(i);
            }
            texts[Angles.Length] = "More Gradients...";
            SetItems(gradientIndex, texts, images);
        }

        private Image GetGradientImage(int index)
        {
            Bitmap bitmap = new Bitmap(32, 20);
            Rectangle rect = new Rectangle(0, 0, 31, 19);
            Color light = ControlPaint.LightLight(gradientColor);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                if (index == 0)
                {
                    using (SolidBrush brush = new SolidBrush(gradientColor))
                        g.FillRectangle(brush, rect);
                }
                else if (Angles[index] < 0)
                {
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddRectangle(rect);
                        using (PathGradientBrush brush = new PathGradientBrush(path))
                        {
                            brush.CenterColor = IsDarkColor ? gradientColor : light;
                            brush.SurroundColors = new Color[] { IsDarkColor ? light : gradientColor };
                            g.FillRectangle(brush, rect);
                        }
                    }
                }
                else
                {
                    float angle = (Angles[index] + (IsDarkColor ? 180 : 0)) % 360;
                    using (LinearGradientBrush brush = new LinearGradientBrush(rect, gradientColor, light, angle))
                        g.FillRectangle(brush, rect);
                }
                g.DrawRectangle(Pens.Gray, rect);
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
