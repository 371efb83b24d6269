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
    internal class GradientDialog : FunctionKeysListDialog
    {
        private Color gradientColor = Color.Black;

        public GradientDialog(Form parentDialog) : base(parentDialog, "Gradient", 260)
        {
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
    }
}
