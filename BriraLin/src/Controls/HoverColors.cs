/*
 * Makes a hover color by adding 20 to each RGB channel, capping at 255 and keeping alpha;
 * Transparent is returned unchanged.
 */
namespace BriraLin.Controls
{
    using System.Drawing;

    internal static class HoverColors
    {
        private const int hoverLightening = 20;

        public static Color Lighten(Color color)
        {
            if (color == Color.Transparent)
                return color;
            // For example, (250, 100, 0) becomes (255, 120, 20), because the red channel is
            // capped.
            return Color.FromArgb(color.A, Clamp(color.R + hoverLightening),
                Clamp(color.G + hoverLightening), Clamp(color.B + hoverLightening));
        }

        private static int Clamp(int value)
        {
            return value < 0 ? 0 : value > 255 ? 255 : value;
        }
    }
}
