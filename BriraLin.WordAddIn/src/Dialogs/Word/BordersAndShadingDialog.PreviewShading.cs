/*
 * Paints the shading part of the borders-and-shading preview by filling one rectangle with a brush
 * chosen from three panel fields: the shading style index, the fill color and the pattern color.
 * There are two colour modes. When there is no fill color and the pattern color is empty or black,
 * percentage styles become flat solid tones derived from white, and textured styles become black
 * hatches on white. Otherwise GDI+ hatch brushes mix the pattern color over the fill color, with
 * black and white used for whichever color is empty. Index 1 is full shading, indices 2 to 24 are
 * percentages, 25 to 36 are textured patterns, and anything else falls to a default that paints
 * only a set fill color. The method changes none of the fields, so what it paints depends only on
 * their values at call time, and every brush it creates is disposed by a using block.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BriraLin.MVP;
using Microsoft.Office.Interop.Word;
using WordConstants = Microsoft.Office.Interop.Word.WdConstants;
using WordCollapseDir = Microsoft.Office.Interop.Word.WdCollapseDirection;



namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(BordersAndShadingPresenter))]
    internal partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
    {
        /// <summary>
        /// The object that renders the preview panel isn't a control.
        /// We have to derive from Panel and do our own rendering.
        /// </summary>
        internal partial class BordersPreviewPanel : Panel
        {
            /// <summary>
            /// Fill the given rectangle with the shading as Word would draw it.
            /// </summary>
            private void DrawShadingPattern(Graphics g, int x, int y, int width, int height)
            {
                // The first branch handles the plain case, and both tests must pass. A black
                // pattern over a red fill fails the fill test and goes to the else branch, where
                // red becomes the hatch background. Color.Equals compares more than the ARGB
                // value, so a black built with Color.FromArgb does not equal Color.Black and takes
                // the else branch even though it looks the same.
                if ((patternColor.Equals(Color.Empty) || patternColor.Equals(Color.Black)) &&
                    fillColor.Equals(Color.Empty))
                {
                    // Draw using (a) fill color or (b) white (no fill color)
                    switch (shadingStyleIndex)
                    {
                        // Index 1 is full shading; it paints plain black instead of a tone
                        // computed from white, so the preview shows a fully dark block.
                        case 1:  // Solid (100%)
                            using (Brush b = new SolidBrush(Color.Black)) // Black for legibility
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Indices 2 to 24 are the percentage styles. In this branch each is a flat
                        // SolidBrush, not a dithered hatch. Its color is ChangeColorBrightness
                        // applied to white, with a negative factor whose size grows with the
                        // percentage.
                        case 2: // 5%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.08F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 3: // 10%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.12F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Below 20% the factor is a little larger than the percentage: 5% passes
                        // -.08, 10% passes -.12, 12% passes -.14 and 15% passes -.17.
                        case 4: // 12%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.14F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 5: // 15%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.17F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // From 20% (index 6) onward the factor equals the percentage as a
                        // fraction, so 25% passes -.25 and 95% passes -.95.
                        case 6: // 20%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.20F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 7: // 25%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.25F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 8: // 30%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.30F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 9: // 35%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.35F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // The fractional steps 37.5%, 62.5% and 87.5% keep their exact value as
                        // the factor, so index 10 passes -.375.
                        case 10: // 37.5%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.375F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 11: // 40%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.40F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 12: // 45%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.45F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 13: // 50%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.50F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 14: // 55%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.55F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 15: // 60%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.60F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 16: // 62.5%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.625F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 17: // 65%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.65F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 18: // 70%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.70F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 19: // 75%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.75F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 20: // 80%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.80F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 21: // 85%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.85F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 22: // 87.5%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.875F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 23: // 90%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.90F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Index 24 (95%) is the last percentage style; indices 25 and up are
                        // textured patterns.
                        case 24: // 95%
                            using (Brush b = new SolidBrush(ChangeColorBrightness(Color.White, -.95F)))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Indices 25 to 36 are textured patterns. In this branch each is a
                        // HatchBrush whose first color, black, draws the hatch lines and whose
                        // second color, white, fills between them. These are the colors used when
                        // neither a pattern color nor a fill color is set.
                        case 25: // Dark Horizontal
                            using (HatchBrush b = new HatchBrush(HatchStyle.DarkHorizontal,  // 'Dk Horz',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        case 26: // Dark Vertical
                            using (HatchBrush b = new HatchBrush(HatchStyle.DarkVertical,    // 'Dk Vert',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        case 27: // Dark Downward Diagonal
                            using (HatchBrush b = new HatchBrush(HatchStyle.DarkDownwardDiagonal,  // 'Dk Down',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        case 28: // Dark Upward Diagonal
                            using (HatchBrush b = new HatchBrush(HatchStyle.DarkUpwardDiagonal,  // 'Dk Up',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        // Diagonal Cross maps directly to HatchStyle.DiagonalCross. The Dark
                        // styles of indices 25 to 28 draw wider lines than the Light styles used
                        // by 31 to 34.
                        case 29: // Diagonal Cross
                            using (HatchBrush b = new HatchBrush(HatchStyle.DiagonalCross,    // 'Diag Cross',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        // Thin Diagonal Cross is drawn with HatchStyle.Trellis, not with a
                        // diagonal-cross style, so its preview is a trellis grid.
                        case 30: // Thin Diagonal Cross
                            using (HatchBrush b = new HatchBrush(HatchStyle.Trellis,          // 'Thin Diag Cross',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        // The plain Horizontal, Vertical and diagonal styles (31 to 34) map to the
                        // Light hatch variants and pair with the Dark variants of 25 to 28.
                        case 31: // Horizontal
                            using (HatchBrush b = new HatchBrush(HatchStyle.LightHorizontal, // 'Horz',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        case 32: // Vertical
                            using (HatchBrush b = new HatchBrush(HatchStyle.LightVertical,   // 'Vert',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        case 33: // Downward Diagonal
                            using (HatchBrush b = new HatchBrush(HatchStyle.LightDownwardDiagonal, // 'Reverse Diag Stripe',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        case 34:// Upward Diagonal
                            using (HatchBrush b = new HatchBrush(HatchStyle.LightUpwardDiagonal, // 'Diag Stripe',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        // Cross is the only pattern here with a transparent background. Only the
                        // black grid lines are painted, and whatever was already drawn in the
                        // rectangle shows between them; every other pattern in this branch covers
                        // the area with white.
                        case 35: // Cross
                            using (HatchBrush b = new HatchBrush(HatchStyle.Cross,// 'Horz Cross',
                                                             Color.Black,                    // 'black,
                                                             Color.Transparent))
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                        // Thin Horizontal Cross uses HatchStyle.HorizontalBrick here. The else
                        // branch draws the same index with Trellis and swapped colors, so the two
                        // branches give differently shaped previews for index 36.
                        case 36: // Thin Horizontal Cross
                            using (HatchBrush b = new HatchBrush(HatchStyle.HorizontalBrick, // 'Horz Cross Fill',
                                                             Color.Black,                    // 'black,
                                                             Color.White))                   // 'white
                            {
                                g.FillRectangle(b, x, y, width, height);
                            }
                            break;

                        // Index 0 and any index above 36 reach here. This path paints only when a
                        // fill color is set, but this branch is entered only when fillColor is
                        // empty, so the rectangle keeps whatever was painted before.
                        default:
                            if (!fillColor.Equals(Color.Empty))
                            {
                                using (Brush b = new SolidBrush(fillColor))
                                    g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                    } // switch
                } // if 

                else
                {
                    // Draw using (a) fill color or (b) white (no fill color), 
                    // and (a) pattern color or (b) black
                    Color fore = fillColor.Equals(Color.Empty) ?
                        Color.White : fillColor;
                    // Empty colors are replaced by white for the fill and black for the pattern.
                    // Despite its name, back holds the pattern color and is passed first to
                    // HatchBrush, which draws its first color as the hatch lines and its second as
                    // the background. So the pattern color forms the dots or lines and the fill
                    // color shows between them. For example, a red fill with no pattern color at
                    // index 7 gives black dots on a quarter of the pixels over red.
                    Color back = patternColor.Equals(Color.Empty) ?
                        Color.Black : patternColor;

                    // Unlike the first branch, percentages here are dithered GDI+ Percent hatches.
                    // HatchStyle provides only 5, 10, 20, 25, 30, 40, 50, 60, 70, 75, 80 and 90
                    // percent, so each index takes a nearby available step, and several indices
                    // look the same in this mode.
                    switch (shadingStyleIndex)
                    {
                        // Index 1 fills with the pattern color alone, which is black when no
                        // pattern color is set, even if a fill color is.
                        case 1: // Shading 100%,
                            using (Brush b = new SolidBrush(back))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Index 2 (5%) draws 5% of the pixels in the pattern color and the rest in
                        // the fill color.
                        case 2: // 5%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent05,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 3: // 10%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent10,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Indices 3, 4 and 5, which the first branch treats as 10%, 12% and 15%,
                        // all share Percent10, so 12% and 15% look the same as 10% in this mode.
                        case 4: // 10%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent10,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 5: // 10%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent10,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 6: // 20%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent20,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 7: // 25%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent25,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 8: // 30%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent30,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Index 9, drawn as 35% in the first branch, uses Percent30 here, the same
                        // as index 8.
                        case 9: // 30%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent30,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Indices 10 and 11 (37.5% and 40%) both use Percent40.
                        case 10: // 40%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent40,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 11: // 40%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent40,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Indices 12 and 13 (45% and 50%) both use Percent50; 45% has no GDI+ step
                        // of its own.
                        case 12: // 50%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent50,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 13: // 50%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent50,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Indices 14 to 16 (55%, 60% and 62.5%) all map to Percent60, and 17 and
                        // 18 (65% and 70%) to Percent70.
                        case 14: // 60%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent60,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 15: // 60%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent60,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 16: // 60%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent60,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 17: // 70%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent70,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 18: // 70%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent70,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Index 19 (75%) has its own GDI+ step. Indices 20 and 21 (80% and 85%)
                        // share Percent80, and 22 and 23 (87.5% and 90%) share Percent90.
                        case 19: // 75%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent75,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 20: // 80%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent80,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 21: // 80%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent80,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 22: // 90%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent90,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 23: // 90%
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent90,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // HatchStyle has no 95% step, so index 24 reuses Percent05 with the colors
                        // swapped. The fill color becomes the sparse 5% of pixels and the pattern
                        // color covers the other 95%, which gives the same coverage a 95% pattern
                        // would.
                        case 24: // Reverse 95% Shading,
                            using (HatchBrush b = new HatchBrush(HatchStyle.Percent05,
                                                                                 fore,
                                                                                 back))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Patterns 25 to 35 use the same hatch styles as the first branch, but
                        // with the pattern color as the lines and the fill color as the
                        // background. For Cross, index 35, this means the background is painted
                        // rather than left transparent.
                        case 25: // Dark Horizontal 'Dk Horz',
                            using (HatchBrush b = new HatchBrush(HatchStyle.DarkHorizontal,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 26: // Dark Vertical 'Dk Vert',
                            using (HatchBrush b = new HatchBrush(HatchStyle.DarkVertical,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 27: // Dark Downward Diagonal 'Dk Down',
                            using (HatchBrush b = new HatchBrush(HatchStyle.DarkDownwardDiagonal,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 28: // Dark Upward Diagonal 'Dk Up',
                            using (HatchBrush b = new HatchBrush(HatchStyle.DarkUpwardDiagonal,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 29: // Diagonal Cross 'Diag Cross',
                            using (HatchBrush b = new HatchBrush(HatchStyle.DiagonalCross,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 30: // Thin Diagonal Cross 'Thin Diag Cross',
                            using (HatchBrush b = new HatchBrush(HatchStyle.Trellis,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 31: // Horizontal
                            using (HatchBrush b = new HatchBrush(HatchStyle.LightHorizontal,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 32: // Vertical
                            using (HatchBrush b = new HatchBrush(HatchStyle.LightVertical,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 33: // Downward Diagonal 'Reverse Diag Stripe',
                            using (HatchBrush b = new HatchBrush(HatchStyle.LightDownwardDiagonal,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 34:// Upward Diagonal  'Diag Stripe',
                            using (HatchBrush b = new HatchBrush(HatchStyle.LightUpwardDiagonal,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        case 35: // Cross 'Horz Cross',
                            using (HatchBrush b = new HatchBrush(HatchStyle.Cross,
                                                                                 back,
                                                                                 fore))
                                g.FillRectangle(b, x, y, width, height);
                            break;
                        // Index 36 uses Trellis with the colors swapped, so the fill color draws
                        // the trellis and the pattern color the background. That differs from
                        // every other pattern in this branch, and from the HorizontalBrick used
                        // for the same index in the first branch.
                        case 36: // Thin Horizontal Cross 'Horz Cross Fill',
                            using (HatchBrush b = new HatchBrush(HatchStyle.Trellis,
                                                                                 fore,
                                                                                 back))
                                g.FillRectangle(b, x, y, width, height);
                            break;

                        // Index 0 and any value above 36 paint a solid fill color only when one is
                        // set. This branch can be entered with no fill color, when the pattern
                        // color is neither empty nor black, and then the rectangle is left as it
                        // was.
                        default:
                            if (!fillColor.Equals(Color.Empty))
                            {
                                using (Brush b = new SolidBrush(fillColor))
                                    g.FillRectangle(b, x, y, width, height);
                            }
                            break;
                    }
                } // else
            }
        }
    }
}
