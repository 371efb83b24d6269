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
    internal class HighlightColorDialog : FunctionKeysListDialog
    {
        public HighlightColorDialog(Form parentDialog) : base(parentDialog, "Highlighting", 240)
        {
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
    }
}
