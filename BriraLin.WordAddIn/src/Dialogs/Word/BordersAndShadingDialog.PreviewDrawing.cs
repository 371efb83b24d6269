/*
 * Nested helpers for the Borders and Shading dialog's preview panel that paint border edges and
 * recolor images. DrawRectangleBorder paints one side, or one inner line, of a rectangle with
 * ControlPaint.DrawBorder, and can add a black drop shadow on the right and bottom sides.
 * Draw3DBorder adds white inset lines for a few index pairs, and the two wavy-line methods trace
 * sine curves along one edge. LightColor, MiddleColor and DarkColor derive lighter and darker
 * shades from one color in HSL space, and SetBitmapForeColor swaps black pixels in a bitmap for a
 * chosen color. The Horizontal and Vertical cases also read the panel's side flags and width
 * lists, so those must be set before painting.
 */
using BriraLin.MVP;
using BriraLin.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    internal partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
    {
        public enum ActiveTabPages
        {
            None,
            Borders,
            PageBorder,
            Shading,
        }

        internal partial class BordersPreviewPanel : Panel
        {
            /// <summary>
            /// Names the four outer sides plus the inner horizontal and vertical lines. The
            /// wavy-line methods only test for Top or Left, so any other value is drawn on the
            /// bottom or right edge.
            /// </summary>
            private enum BorderType
            {
                Left,
                Top,
                Right,
                Bottom,
                Horizontal,
                Vertical,
            }

            /// <summary>
            /// Draws a white inner line inside an existing border for index pairs 8/9 and 11/12.
            /// Every other index in the switch draws nothing. borderWidth must hold at least four
            /// entries for the drawing cases. Index 1 is the inset offset, index 2 is the white
            /// line width, and index 1 or 3 is taken from the size. Rectangle is a struct, so the
            /// Offset and Size changes only touch this copy.
            /// </summary>
            private void Draw3DBorder(Graphics g, int borderStyleIndex, int borderIndex, List<int> borderWidth, Rectangle borderRect)
            {
                switch (borderIndex)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        break;
                    // The size reduction depends on the partner style. With style 9 it uses entry
                    // 3, otherwise entry 1. Example: rect (0,0,100,50) and widths {_,2,1,3} with
                    // style 9 move the rect to (2,2) and size it 96x46, then draw a 1-pixel white
                    // outline.
                    case 8:
                        if (borderStyleIndex == 9)
                        {
                            borderRect.Offset(borderWidth[1], borderWidth[1]);
                            borderRect.Size = new Size(borderRect.Width - borderWidth[3] - 1, borderRect.Height - borderWidth[3] - 1);
                            ControlPaint.DrawBorder(g, borderRect,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid);
                        }
                        else
                        {
                            borderRect.Offset(borderWidth[1], borderWidth[1]);
                            borderRect.Size = new Size(borderRect.Width - borderWidth[1] - 1, borderRect.Height - borderWidth[1] - 1);
                            ControlPaint.DrawBorder(g, borderRect,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid);
                        }
                        break;
                    // This mirrors case 8 with the entries swapped. With partner style 8 it uses
                    // entry 1, and with any other style it uses entry 3.
                    case 9:
                        if (borderStyleIndex == 8)
                        {
                            borderRect.Offset(borderWidth[1], borderWidth[1]);
                            borderRect.Size = new Size(borderRect.Width - borderWidth[1] - 1, borderRect.Height - borderWidth[1] - 1);
                            ControlPaint.DrawBorder(g, borderRect,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid);
                        }
                        else
                        {
                            borderRect.Offset(borderWidth[1], borderWidth[1]);
                            borderRect.Size = new Size(borderRect.Width - borderWidth[3] - 1, borderRect.Height - borderWidth[3] - 1);
                            ControlPaint.DrawBorder(g, borderRect,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid);
                        }
                        break;
                    // Indexes 10, 13 and 14–18 are listed but draw nothing, so calls with them
                    // leave the graphics untouched.
                    case 10:
                        break;
                    // Unlike 8/9, this pair subtracts the white line width (entry 2) instead of 1
                    // from the size. With partner style 12 it uses entry 3, otherwise entry 1.
                    case 11:
                        if (borderStyleIndex == 12)
                        {
                            borderRect.Offset(borderWidth[1], borderWidth[1]);
                            borderRect.Size = new Size(borderRect.Width - borderWidth[3] - borderWidth[2], borderRect.Height - borderWidth[3] - borderWidth[2]);
                            ControlPaint.DrawBorder(g, borderRect,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid);
                        }
                        else
                        {
                            borderRect.Offset(borderWidth[1], borderWidth[1]);
                            borderRect.Size = new Size(borderRect.Width - borderWidth[1] - borderWidth[2], borderRect.Height - borderWidth[1] - borderWidth[2]);
                            ControlPaint.DrawBorder(g, borderRect,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid);
                        }
                        break;
                    // This mirrors case 11. With partner style 11 it uses entry 1, and with any
                    // other style it uses entry 3.
                    case 12:
                        if (borderStyleIndex == 11)
                        {
                            borderRect.Offset(borderWidth[1], borderWidth[1]);
                            borderRect.Size = new Size(borderRect.Width - borderWidth[1] - borderWidth[2], borderRect.Height - borderWidth[1] - borderWidth[2]);
                            ControlPaint.DrawBorder(g, borderRect,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid);
                        }
                        else
                        {
                            borderRect.Offset(borderWidth[1], borderWidth[1]);
                            borderRect.Size = new Size(borderRect.Width - borderWidth[3] - borderWidth[2], borderRect.Height - borderWidth[3] - borderWidth[2]);
                            ControlPaint.DrawBorder(g, borderRect,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid,
                                Color.White, borderWidth[2], ButtonBorderStyle.Solid);
                        }
                        break;
                    case 13:
                        break;
                    case 14:
                    case 15:
                        break;
                    case 16:
                        break;
                    case 17:
                        break;
                    case 18:
                        break;
                }
            }

            /// <summary>
            /// Paints only the side picked by borderType in its matching color, and leaves the
            /// other three sides as None with width 0. Only the Right and Bottom cases read
            /// drawShadow and shadowWidth.
            /// </summary>
            private void DrawRectangleBorder(Graphics g, Color colorLeft, Color colorTop, Color colorRight, Color colorBottom, Color colorHor, Color colorVert, BorderType borderType, int borderWidth, Rectangle borderRect, bool drawShadow, int shadowWidth)
            {
                switch (borderType)
                {
                    case BorderType.Left:
                        ControlPaint.DrawBorder(g, borderRect,
                            colorLeft, borderWidth, ButtonBorderStyle.Solid,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            Color.Transparent, 0, ButtonBorderStyle.None);
                        break;
                    case BorderType.Top:
                        ControlPaint.DrawBorder(g, borderRect,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            colorTop, borderWidth, ButtonBorderStyle.Solid,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            Color.Transparent, 0, ButtonBorderStyle.None);
                        break;
                    case BorderType.Right:
                        ControlPaint.DrawBorder(g, borderRect,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            colorRight, borderWidth, ButtonBorderStyle.Solid,
                            Color.Transparent, 0, ButtonBorderStyle.None);
                        // The shadow is a black strip of shadowWidth just outside the right edge,
                        // shifted down by shadowWidth. Example: rect (10,10,80,40) with shadow 3
                        // fills x=90, y=13, 3x40.
                        if (drawShadow)
                        {
                            Rectangle borderRect1 = new Rectangle(borderRect.Location, borderRect.Size);
                            borderRect1.Offset(shadowWidth, shadowWidth);
                            g.FillRectangle(Brushes.Black, borderRect.Right, borderRect.Top + shadowWidth, shadowWidth, borderRect.Height);
                        }
                        break;
                    case BorderType.Bottom:
                        ControlPaint.DrawBorder(g, borderRect,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            colorBottom, borderWidth, ButtonBorderStyle.Solid);
                        // Together with the right strip, this gives an L-shaped drop shadow.
                        // Example: rect (10,10,80,40) with shadow 3 fills x=13, y=50, 80x3.
                        if (drawShadow)
                        {
                            Rectangle borderRect1 = new Rectangle(borderRect.Location, borderRect.Size);
                            borderRect1.Offset(shadowWidth, shadowWidth);
                            g.FillRectangle(Brushes.Black, borderRect.Left + shadowWidth, borderRect.Bottom, borderRect.Width, shadowWidth);
                        }
                        break;
                    case BorderType.Horizontal:
                        // Shrinks the rect vertically around its centre to a band about
                        // borderWidth tall. Example: height 40 and width 2 give (int)(20−1)=19, so
                        // Inflate(0,−19) leaves a 2-pixel band starting 19 pixels down. An odd
                        // height such as 41 gives 19 as well, leaving 3 pixels.
                        borderRect.Inflate(0, (int)(borderRect.Height / 2f - borderWidth / 2f) * -1);
                        // When the left side is drawn, the line is shortened and shifted right by
                        // the first left-width entry so it starts after the left border. The right
                        // flag only shortens it.
                        if (left)
                        {
                            borderRect.Size = new Size(borderRect.Width - borderLeftWidth[0], borderRect.Height);
                            borderRect.Offset(borderLeftWidth[0], 0);
                        }
                        if (right)
                        {
                            borderRect.Size = new Size(borderRect.Width - borderRightWidth[0], borderRect.Height);
                        }
                        // The line is painted as the bottom side of the thin band, in colorHor.
                        ControlPaint.DrawBorder(g, borderRect,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            colorHor, borderWidth, ButtonBorderStyle.Solid);
                        break;
                    case BorderType.Vertical:
                        // This is the vertical counterpart of the Horizontal case. It narrows the
                        // rect to a centred strip, trims it by the top and bottom widths when
                        // those sides are set, and paints the strip's right side in colorVert.
                        borderRect.Inflate((int)(borderRect.Width / 2f - borderWidth / 2f) * -1, 0);
                        if (top)
                        {
                            borderRect.Size = new Size(borderRect.Width, borderRect.Height - borderTopWidth[0]);
                            borderRect.Offset(0, borderTopWidth[0]);
                        }
                        if (bottom)
                        {
                            borderRect.Size = new Size(borderRect.Width, borderRect.Height - borderBottomWidth[0]);
                        }
                        ControlPaint.DrawBorder(g, borderRect,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            Color.Transparent, 0, ButtonBorderStyle.None,
                            colorVert, borderWidth, ButtonBorderStyle.Solid,
                            Color.Transparent, 0, ButtonBorderStyle.None);
                        break;
                }
            }

            /// <summary>
            /// Traces y = sin(x) in 0.1-radian steps as short line segments. Both axes are scaled
            /// by distance, so the wave rises and falls by distance pixels around the top or bottom
            /// edge. The first segment runs from the left edge to itself, because x and sin(x) both
            /// start at 0.
            /// </summary>
            private static void DrawWavyLineHor(Graphics g, Color color, BorderType borderType, int borderWidth, Rectangle borderRect)
            {
                float xp = 0f, yp = 0f, curX;
                float borderY = borderType == BorderType.Top ? borderRect.Top : borderRect.Bottom;
                // A zero border width gives a tighter, flatter wave (1.4) than any other width
                // (1.8).
                float distance = borderWidth == 0 ? 1.4f : 1.8f;

                using (var pen = new Pen(color, 1.0f))
                {
                    // The loop bound compares unscaled x with the width. The real stop is the
                    // scaled-position check below. Example: a width of 100 with distance 1.8 stops
                    // once x passes about 55.6.
                    for (float x = 0.0f; x < borderRect.Width; x += 0.1f)
                    {
                        curX = (float)Math.Sin(x);
                        g.DrawLine(pen, xp * distance + borderRect.Left, yp * distance + borderY, x * distance + borderRect.Left, curX * distance + borderY);
                        xp = x;
                        yp = curX;
                        // The check runs after drawing, so the last segment can extend past the
                        // right edge by up to one step (0.1 × distance pixels).
                        if (x * distance + borderRect.Left > borderRect.Right)
                        {
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Same as DrawWavyLineHor with the axes swapped: the sine value moves x around the
            /// left or right edge while y advances down the rect.
            /// </summary>
            private static void DrawWavyLineVer(Graphics g, Color color, BorderType borderType, int borderWidth, Rectangle borderRect)
            {
                float xp = 0f, yp = 0f, curY;
                float borderX = borderType == BorderType.Left ? borderRect.Left : borderRect.Right;
                float distance = borderWidth == 0 ? 1.4f : 1.8f;

                using (var pen = new Pen(color, 1.0f))
                {
                    for (float y = 0.0f; y < borderRect.Height; y += 0.1f)
                    {
                        curY = (float)Math.Sin(y);
                        g.DrawLine(pen, xp * distance + borderX, yp * distance + borderRect.Top, curY * distance + borderX, y * distance + borderRect.Top);
                        yp = y;
                        xp = curY;
                        // The check runs after the segment is drawn, so the last one may reach
                        // slightly below the bottom edge.
                        if (y * distance + borderRect.Top > borderRect.Bottom)
                        {
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Recolors the bitmap in place, pixel by pixel. Only pixels whose ARGB exactly equals
            /// opaque black change, so anti-aliased, near-black or semi-transparent dark pixels
            /// stay as they are. SetPixel is not supported on indexed pixel formats.
            /// </summary>
            private void SetBitmapForeColor(Bitmap bitmap, Color foreColor)
            {
                Color pixelColor;
                for (int i = 0; i < bitmap.Width; i++)
                {
                    for (int j = 0; j < bitmap.Height; j++)
                    {
                        pixelColor = bitmap.GetPixel(i, j);
                        if (pixelColor.ToArgb() == Color.Black.ToArgb())
                        {
                            bitmap.SetPixel(i, j, foreColor);
                        }
                    }
                }
            }

            /// <summary>
            /// Opaque black maps straight to LightGray. Any other color has its HSL lightness
            /// raised by 30% when it is at most 0.6. Example: L=0.5 becomes 0.65. Colors already
            /// lighter than 0.6 are returned with their lightness unchanged.
            /// </summary>
            private Color LightColor(Color color)
            {
                if (color.ToArgb() == Color.Black.ToArgb())
                {
                    return Color.LightGray;
                }

                var customColor = JalviLio.WinForms.UI.ColorPicker.HslColor.FromColor(color);
                if (customColor.L <= 0.6)
                    customColor.L = Math.Min(customColor.L + (customColor.L * 0.3), 1);

                return customColor.RgbValue;
            }

            /// <summary>
            /// Opaque black maps to Gray. Lighter colors are darkened in bands, and their
            /// saturation is multiplied by 1.92, capped at 1. Colors with L at most 0.6 fall
            /// through unchanged.
            /// </summary>
            private Color MiddleColor(Color color)
            {
                if (color.ToArgb() == Color.Black.ToArgb())
                {
                    return Color.Gray;
                }

                var customColor = JalviLio.WinForms.UI.ColorPicker.HslColor.FromColor(color);
                // Examples: L=1.0 becomes 0.6, L=0.9 becomes 0.765, L=0.82 becomes 0.738 and L=0.7
                // becomes 0.56. The middle bands darken less than the outer ones.
                if (customColor.L > 0.99)
                {
                    customColor.L = Math.Max(customColor.L - (customColor.L * 0.4), 0);
                    customColor.S = Math.Min(customColor.S + (customColor.S * 0.92), 1);
                }
                else if (customColor.L > 0.83)
                {
                    customColor.L = Math.Max(customColor.L - (customColor.L * 0.15), 0);
                    customColor.S = Math.Min(customColor.S + (customColor.S * 0.92), 1);
                }
                else if (customColor.L > 0.8)
                {
                    customColor.L = Math.Max(customColor.L - (customColor.L * 0.1), 0);
                    customColor.S = Math.Min(customColor.S + (customColor.S * 0.92), 1);
                }
                else if (customColor.L > 0.6)
                {
                    customColor.L = Math.Max(customColor.L - (customColor.L * 0.2), 0);
                    customColor.S = Math.Min(customColor.S + (customColor.S * 0.92), 1);
                }

                return customColor.RgbValue;
            }

            /// <summary>
            /// Black is returned as is. Every other color is darkened more strongly than in
            /// MiddleColor, and saturation is boosted in the upper bands. Colors at or below 0.6
            /// lightness lose 40% of their lightness with saturation kept.
            /// </summary>
            private Color DarkColor(Color color)
            {
                if (color.ToArgb() == Color.Black.ToArgb())
                {
                    return color;
                }

                var customColor = JalviLio.WinForms.UI.ColorPicker.HslColor.FromColor(color);
                // Example: white (L=1, S=0) becomes L=0.3. Its saturation stays 0, because
                // boosting zero gives zero, so white turns into a dark gray.
                if (customColor.L > 0.99)
                {
                    customColor.L = Math.Max(customColor.L - (customColor.L * 0.7), 0);
                    customColor.S = Math.Min(customColor.S + (customColor.S * 4), 1);
                }
                else if (customColor.L > 0.83)
                {
                    // Example: L=0.9 becomes 0.585, with saturation multiplied by 5 and capped at
                    // 1.
                    customColor.L = Math.Max(customColor.L - (customColor.L * 0.35), 0);
                    customColor.S = Math.Min(customColor.S + (customColor.S * 4), 1);
                }
                else if (customColor.L > 0.8)
                {
                    customColor.L = Math.Max(customColor.L - (customColor.L * 0.2), 0);
                    customColor.S = Math.Min(customColor.S + (customColor.S * 4), 1);
                }
                else if (customColor.L > 0.6)
                {
                    // In this band saturation is tripled rather than multiplied by 5. Example:
                    // L=0.7 becomes 0.42.
                    customColor.L = Math.Max(customColor.L - (customColor.L * 0.4), 0);
                    customColor.S = Math.Min(customColor.S + (customColor.S * 2), 1);
                }
                else
                {
                    customColor.L = Math.Max(customColor.L - (customColor.L * 0.4), 0);
                }

                return customColor.RgbValue;
            }
        }
    }
}
