/*
 * Paints one part of the border preview (a single side, or the inner horizontal or vertical
 * divider) in the style chosen by borderIndex. Most styles are built by calling
 * DrawRectangleBorder one or more times on rectangles inset step by step. The dashed styles draw
 * straight lines themselves, and the wavy and patterned styles call the wavy-line helpers or tile
 * a recoloured resource bitmap. The method also reads instance state: per-side colours, per-side
 * width lists (only element 0 is read from those), the top/left/right/bottom flags that trim a
 * line so it does not overlap a neighbouring side, and the show3D and showShadow flags. Rectangle
 * is a struct, so every Inflate, Offset or Size change here acts on local copies and never reaches
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    internal partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
    {
        internal partial class BordersPreviewPanel : Panel
        {
            /// <summary>
            /// Draws borderType for the style in borderIndex. borderWidth holds the widths for that
            /// style: element 0 is the single width used by the solid, dashed and box styles, and
            /// elements 1 and up are line, gap, line, and so on, for the multi-line styles. It must
            /// be long enough for the case taken, or the List indexer throws
            /// ArgumentOutOfRangeException: 2 entries for 17 and 18, 4 for 8, 9, 11, 12, 14, 15, 20
            /// and 21, and 6 for 10, 13 and 16. borderStyleIndex is only compared against a
            /// neighbouring index in the paired cases.
            /// </summary>
            private void DrawBorder(Graphics g, BorderType borderType, int borderStyleIndex, int borderIndex, List<int> borderWidth, int borderPadding, Rectangle borderRect, Rectangle borderVertRect, Rectangle borderHorRect, int shadowWidth)
            {
                // The switch has no default branch, so a borderIndex outside 0 to 23 paints
                // nothing and returns without error.
                switch (borderIndex)
                {
                    // Plain single line: one DrawRectangleBorder call with width borderWidth[0].
                    // As in every multi-line style below, the outermost call passes true together
                    // with shadowWidth.
                    case 0:
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[0], borderRect, true, shadowWidth);
                        break;
                    // Indices 1 to 5 share one drawing routine and differ only in the dash pattern
                    // assigned to the pen.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        // GDI+ scales DashPattern entries by the pen width. For example, index 2
                        // drawn with a 3-pixel pen gives a 6-pixel dash, a 3-pixel space and a
                        // 6-pixel dash. Index 4 with a 2-pixel pen gives 8, 4, 4, 4 and 8 pixels.
                        float[] dashPattern;

                        // dash and space lengths alternate, measured in line widths
                        if (borderIndex == 1) dashPattern = new float[] { 1, 1 };
                        else if (borderIndex == 2) dashPattern = new float[] { 2, 1, 2 };
                        else if (borderIndex == 3) dashPattern = new float[] { 2, 3, 2 };
                        else if (borderIndex == 4) dashPattern = new float[] { 4, 2, 2, 2, 4 };
                        else dashPattern = new float[] { 3, 2, 1, 2, 1, 2, 3 };

                        // Each side uses its own colour field and element 0 of its own width list,
                        // not borderWidth. For any borderType without a case here, nothing is
                        // drawn.
                        switch (borderType)
                        {
                            case BorderType.Left:
                                // The using block disposes the pen once the line is drawn. A new
                                // pen is built for every call.
                                using (Pen p = new Pen(borderLeftColor, borderLeftWidth[0]))
                                {
                                    p.DashPattern = dashPattern;
                                    // A Pen centres its stroke on the line, so the rectangle is
                                    // narrowed by half the pen width on each side to pull the
                                    // stroke inside the left edge. With a width of 5, the integer
                                    // division 5 / 2 gives 2: X moves right by 2 and Width shrinks
                                    // by 4. A width of 1 gives 0, so there is no inset.
                                    borderRect.Inflate(borderLeftWidth[0] / 2 * -1, 0);
                                    // When a top border is present, the line starts below it. For
                                    // example, Y=10, Height=100 and a top width of 4 give Y=14 and
                                    // Height=96, so the line runs from 14 to 110.
                                    if (top)
                                    {
                                        borderRect.Size = new Size(borderRect.Width, borderRect.Height - borderTopWidth[0]);
                                        borderRect.Offset(0, borderTopWidth[0]);
                                    }
                                    // When a bottom border is present, only Height shrinks, so the
                                    // line ends above that border. Continuing the example, a
                                    // bottom width of 3 leaves Height=93 and Bottom=107.
                                    if (bottom)
                                    {
                                        borderRect.Size = new Size(borderRect.Width, borderRect.Height - borderBottomWidth[0]);
                                    }
                                    // X is already shifted inward by the Inflate, so the vertical
                                    // stroke sits just inside the original left edge.
                                    g.DrawLine(p, borderRect.X, borderRect.Top, borderRect.X, borderRect.Bottom);
                                }
                                break;
                            case BorderType.Top:
                                // Top side: the same steps as the left side with the axes swapped.
                                // The rectangle is inset vertically by half the top width, and the
                                // left and right borders shorten the line horizontally.
                                using (Pen p = new Pen(borderTopColor, borderTopWidth[0]))
                                {
                                    p.DashPattern = dashPattern;
                                    // Moves Y down by half the top width, using integer division,
                                    // so the horizontal stroke drawn at Y stays inside the top
                                    // edge.
                                    borderRect.Inflate(0, borderTopWidth[0] / 2 * -1);
                                    // Offsetting by the left width while shrinking Width by the
                                    // same amount leaves Right unchanged. Only the start of the
                                    // line moves past the left border.
                                    if (left)
                                    {
                                        borderRect.Size = new Size(borderRect.Width - borderLeftWidth[0], borderRect.Height);
                                        borderRect.Offset(borderLeftWidth[0], 0);
                                    }
                                    if (right)
                                    {
                                        borderRect.Size = new Size(borderRect.Width - borderRightWidth[0], borderRect.Height);
                                    }
                                    g.DrawLine(p, borderRect.X, borderRect.Y, borderRect.Right, borderRect.Y);
                                }
                                break;
                            // Right side: mirrors the left side, but draws at borderRect.Right,
                            // which the Inflate has pulled left by half the right width.
                            case BorderType.Right:
                                using (Pen p = new Pen(borderRightColor, borderRightWidth[0]))
                                {
                                    p.DashPattern = dashPattern;
                                    // Inflate with a negative value shrinks both edges. Right
                                    // therefore moves left by width / 2, which keeps the stroke
                                    // centred just inside the right edge.
                                    borderRect.Inflate(borderRightWidth[0] / 2 * -1, 0);
                                    if (top)
                                    {
                                        borderRect.Size = new Size(borderRect.Width, borderRect.Height - borderTopWidth[0]);
                                        borderRect.Offset(0, borderTopWidth[0]);
                                    }
                                    if (bottom)
                                    {
                                        borderRect.Size = new Size(borderRect.Width, borderRect.Height - borderBottomWidth[0]);
                                    }
                                    g.DrawLine(p, borderRect.Right, borderRect.Top, borderRect.Right, borderRect.Bottom);

                                    // The shadow is a black strip beside the line. Its gap is
                                    // Math.Max(shadowWidth / 2, 1), so shadowWidth 4 gives a
                                    // 2-pixel gap and shadowWidth 1 still gets a 1-pixel gap. Its
                                    // height adds 2 * shadowWidth to the trimmed line height, so
                                    // it reaches below the bottom side.
                                    if (showShadow)
                                    {
                                        g.FillRectangle(Brushes.Black,
                                            borderRect.Right + Math.Max(shadowWidth / 2, 1),
                                            borderRect.Top,
                                            shadowWidth,
                                            borderRect.Height + shadowWidth * 2
                                            );
                                    }
                                }
                                break;
                            case BorderType.Bottom:
                                // Bottom side: mirrors the top side and draws at
                                // borderRect.Bottom, which the vertical Inflate has raised by half
                                // the bottom width.
                                using (Pen p = new Pen(borderBottomColor, borderBottomWidth[0]))
                                {
                                    p.DashPattern = dashPattern;
                                    borderRect.Inflate(0, borderBottomWidth[0] / 2 * -1);
                                    if (left)
                                    {
                                        borderRect.Size = new Size(borderRect.Width - borderLeftWidth[0], borderRect.Height);
                                        borderRect.Offset(borderLeftWidth[0], 0);
                                    }
                                    if (right)
                                    {
                                        borderRect.Size = new Size(borderRect.Width - borderRightWidth[0], borderRect.Height);
                                    }
                                    g.DrawLine(p, borderRect.X, borderRect.Bottom, borderRect.Right, borderRect.Bottom);

                                    // This shadow lies below the line at the same minimum 1-pixel
                                    // gap. It is widened by 2 * shadowWidth so it runs past the
                                    // right end of the bottom line.
                                    if (showShadow)
                                    {
                                        g.FillRectangle(Brushes.Black,
                                            borderRect.Left,
                                            borderRect.Bottom + Math.Max(shadowWidth / 2, 1),
                                            borderRect.Width + shadowWidth * 2,
                                            shadowWidth
                                            );
                                    }
                                }
                                break;
                            case BorderType.Horizontal:
                                // The inner horizontal divider uses borderHorRect instead of
                                // borderRect. It is not inset by half its width, and the line lies
                                // along that rectangle's Top.
                                using (Pen p = new Pen(borderHorColor, borderHorWidth[0]))
                                {
                                    p.DashPattern = dashPattern;
                                    // Trims the divider so it fits between the left and right
                                    // borders. For example, X=0, Width=200, left width 3 and right
                                    // width 2 give a line from 3 to 198.
                                    if (left)
                                    {
                                        borderHorRect.Size = new Size(borderHorRect.Width - borderLeftWidth[0], borderHorRect.Height);
                                        borderHorRect.Offset(borderLeftWidth[0], 0);
                                    }
                                    if (right)
                                    {
                                        borderHorRect.Size = new Size(borderHorRect.Width - borderRightWidth[0], borderHorRect.Height);
                                    }
                                    g.DrawLine(p, borderHorRect.Left, borderHorRect.Top, borderHorRect.Right, borderHorRect.Top);
                                }
                                break;
                            case BorderType.Vertical:
                                // The inner vertical divider uses borderVertRect and is drawn
                                // along its Left. The top and bottom borders trim it the same way
                                // they trim the left and right sides.
                                using (Pen p = new Pen(borderVertColor, borderVertWidth[0]))
                                {
                                    p.DashPattern = dashPattern;
                                    if (top)
                                    {
                                        borderVertRect.Size = new Size(borderVertRect.Width, borderVertRect.Height - borderTopWidth[0]);
                                        borderVertRect.Offset(0, borderTopWidth[0]);
                                    }
                                    if (bottom)
                                    {
                                        borderVertRect.Size = new Size(borderVertRect.Width, borderVertRect.Height - borderBottomWidth[0]);
                                    }
                                    g.DrawLine(p, borderVertRect.Left, borderVertRect.Top, borderVertRect.Left, borderVertRect.Bottom);
                                }
                                break;
                        }
                        break;
                    // Two equal lines: borderWidth[0] is split into thirds, one third for each
                    // line and one third for the gap between them. The integer division drops the
                    // remainder, so 10 gives lines of 3, and any width under 3 gives lines of
                    // width 0.
                    case 6:
                        int borderBoxWidth = borderWidth[0] / 3;
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderBoxWidth, borderRect, true, shadowWidth);
                        // Insets each edge by two line widths, which covers the outer line plus a
                        // gap of the same size, before the inner line is drawn. The inner call
                        // passes false and 0, so only the outer call receives shadowWidth.
                        borderRect.Inflate(borderBoxWidth * -2, borderBoxWidth * -2);
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderBoxWidth, borderRect, false, 0);
                        break;
                    // Three equal lines with two gaps: borderWidth[0] is split into fifths.
                    case 7:
                        // For example, a width of 10 gives lines of 2. The rectangle is then inset
                        // by 4 before the middle line and by 4 more before the inner line, so the
                        // inner line sits 8 pixels inside the outer rectangle.
                        int borderBoxWidth2 = borderWidth[0] / 5;
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderBoxWidth2, borderRect, true, shadowWidth);
                        borderRect.Inflate(borderBoxWidth2 * -2, borderBoxWidth2 * -2);
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderBoxWidth2, borderRect, false, 0);
                        borderRect.Inflate(borderBoxWidth2 * -2, borderBoxWidth2 * -2);
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderBoxWidth2, borderRect, false, 0);
                        break;
                    // Two lines of different widths: outer width borderWidth[1], gap
                    // borderWidth[2], inner width borderWidth[3]. Index 9 uses the same two
                    // branches with the test reversed. Index 8 with borderStyleIndex 9 matches
                    // index 9 with any other style index, and index 8 with any other style index
                    // matches index 9 with style index 8.
                    case 8:
                        // In this branch, show3D replaces the pair of lines with a single solid
                        // line as wide as both lines and the gap together. That call passes false
                        // and 0 instead of the shadow arguments.
                        if (borderStyleIndex == 9)
                        {
                            if (show3D)
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1] + borderWidth[2] + borderWidth[3], borderRect, false, 0);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);

                                borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        } else
                        {
                            // Here show3D only changes the right and bottom sides: their outer
                            // line is widened to cover the gap as well, borderWidth[1] +
                            // borderWidth[2], so those sides look heavier. The top and left sides
                            // keep the plain outer width.
                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1] + borderWidth[2], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            // Moves inward by the outer line width plus the gap, so the inner line
                            // starts where the gap ends. For example, widths 2 and 1 inset each
                            // edge by 3.
                            borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                            DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                        }
                        break;
                    // Mirror of index 8: the branch that 8 runs for borderStyleIndex 9 runs here
                    // for any style index other than 8, and the reverse.
                    case 9:
                        if (borderStyleIndex == 8)
                        {
                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1] + borderWidth[2], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                            DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                        }
                        else
                        {
                            if (show3D)
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1] + borderWidth[2] + borderWidth[3], borderRect, false, 0);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);

                                borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        break;
                    // Three lines, each with its own width: line borderWidth[1], gap [2], line
                    // [3], gap [4], line [5]. Only the outermost call gets shadowWidth.
                    case 10:
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                        // Each inset is the previous line's width plus the following gap. For
                        // example, widths 1, 1, 3, 1, 1 inset each edge by 2, then by a further 4,
                        // before the innermost 1-pixel line.
                        borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                        borderRect.Inflate((borderWidth[3] + borderWidth[4]) * -1, (borderWidth[3] + borderWidth[4]) * -1);
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[5], borderRect, false, 0);
                        break;
                    // Same steps as index 8. borderStyleIndex 12 takes the branch where show3D
                    // merges everything into one solid line, and any other style index takes the
                    // branch where show3D widens only the right and bottom outer lines.
                    case 11:
                        if (borderStyleIndex == 12)
                        {
                            if (show3D)
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1] + borderWidth[2] + borderWidth[3], borderRect, false, 0);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);

                                borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        else
                        {
                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1] + borderWidth[2], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                            DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                        }
                        break;
                    // Mirror of index 11: borderStyleIndex 11 widens the right and bottom outer
                    // lines under show3D, and any other style index merges the lines into one when
                    // show3D is set.
                    case 12:
                        if (borderStyleIndex == 11)
                        {
                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1] + borderWidth[2], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                            DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                        }
                        else
                        {
                            if (show3D)
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1] + borderWidth[2] + borderWidth[3], borderRect, false, 0);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);

                                borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        break;
                    // Same three-line layout as index 10, with widths and gaps read from
                    // borderWidth[1] to borderWidth[5].
                    case 13:
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                        borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                        borderRect.Inflate((borderWidth[3] + borderWidth[4]) * -1, (borderWidth[3] + borderWidth[4]) * -1);
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[5], borderRect, false, 0);
                        break;
                    // Two lines whose widths swap under show3D. Both branches of the
                    // borderStyleIndex test issue the same calls, so for this index the result
                    // does not depend on the style index.
                    case 14:
                        if (borderStyleIndex == 15)
                        {
                            // With show3D on the right or bottom side, the outer line takes
                            // borderWidth[3] and the inner line takes borderWidth[1]. On all other
                            // sides, and without show3D, the outer line is [1] and the inner line
                            // is [3].
                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            // The inset is always borderWidth[1] + borderWidth[2], even when the
                            // outer line was drawn with [3]. With [1]=1, [2]=2 and [3]=4, the
                            // inner line therefore starts 3 pixels in although the outer line is 4
                            // wide.
                            borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);

                            // Inner width for this side: borderWidth[1] on the 3D right or bottom
                            // side, borderWidth[3] otherwise.
                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                       borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, false, 0);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                  borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        else
                        {
                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);

                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, false, 0);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                  borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        break;
                    // Same steps as index 14, including the two identical branches, so the width
                    // swap depends only on show3D and the side.
                    case 15:
                        if (borderStyleIndex == 14)
                        {
                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);

                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                       borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, false, 0);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                  borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        else
                        {
                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                       borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);

                            if (show3D &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                    borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, false, 0);
                            }
                            else
                            {
                                DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                                  borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        break;
                    // Three-line layout with the same width and gap reading as indices 10 and 13.
                    case 16:
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[1], borderRect, true, shadowWidth);
                        borderRect.Inflate((borderWidth[1] + borderWidth[2]) * -1, (borderWidth[1] + borderWidth[2]) * -1);
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[3], borderRect, false, 0);
                        borderRect.Inflate((borderWidth[3] + borderWidth[4]) * -1, (borderWidth[3] + borderWidth[4]) * -1);
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            borderHorColor, borderVertColor, borderType, borderWidth[5], borderRect, false, 0);
                        break;
                    // Single wavy line, drawn with width borderWidth[1]. Only the four outer sides
                    // are handled: for Horizontal or Vertical the inner switch draws nothing and
                    // the shadow test below does not match.
                    case 17:
                        // Anti-aliasing is turned on only for the curves. The previous mode is
                        // restored afterwards so later drawing on the same Graphics keeps its
                        // setting.
                        SmoothingMode sm17 = g.SmoothingMode;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        switch (borderType)
                        {
                            case BorderType.Left:
                                // Each wavy side is shortened against just one neighbour: the left
                                // side against the bottom, the top against the left, the right
                                // against the top, and the bottom against the right. The
                                // shortening is three quarters of that neighbour's width,
                                // truncated, so a width of 5 removes 3 pixels.
                                float x = borderRect.Left;
                                if (bottom)
                                {
                                    borderRect.Size = new Size(borderRect.Width, borderRect.Height -
                                        (int)(borderBottomWidth[0] * 0.75F));
                                }
                                DrawWavyLineVer(g, borderLeftColor, borderType, borderWidth[1], borderRect);
                                break;
                            case BorderType.Top:
                                float y = borderRect.Top;
                                // The top line is shortened at its left end and offset by the same
                                // amount, so its right end stays where it was.
                                if (left)
                                {
                                    borderRect.Size = new Size(borderRect.Width - (int)(borderLeftWidth[0] * 0.75F),
                                        borderRect.Height);
                                    borderRect.Offset((int)(borderLeftWidth[0] * 0.75F), 0);
                                }
                                DrawWavyLineHor(g, borderTopColor, borderType, borderWidth[1], borderRect);
                                break;
                            case BorderType.Right:
                                float x2 = borderRect.Right;
                                // The right line is shortened at its top end and moved down, which
                                // keeps its bottom end fixed.
                                if (top)
                                {
                                    borderRect.Size = new Size(borderRect.Width, borderRect.Height -
                                        (int)(borderTopWidth[0] * 0.75F));
                                    borderRect.Offset(0, (int)(borderTopWidth[0] * 0.75F));
                                }
                                DrawWavyLineVer(g, borderRightColor, borderType, borderWidth[1], borderRect);
                                break;
                            case BorderType.Bottom:
                                float y2 = borderRect.Bottom;
                                // The bottom line loses length only at its right end. Its start
                                // stays at the rectangle's Left.
                                if (right)
                                {
                                    borderRect.Size = new Size(borderRect.Width - (int)(borderRightWidth[0] * 0.75F),
                                        borderRect.Height);
                                }
                                DrawWavyLineHor(g, borderBottomColor, borderType, borderWidth[1], borderRect);
                                break;
                        }
                        // The saved mode is restored before the shadows, so the shadow rectangles
                        // are filled with the caller's smoothing setting.
                        g.SmoothingMode = sm17;

                        // The right shadow is filled in the right side's colour, using the same
                        // Math.Max(shadowWidth / 2, 1) gap as the dashed styles, and extends
                        // shadowWidth below the trimmed line.
                        if (borderType == BorderType.Right)
                        {
                            if (showShadow)
                            {
                                using (Brush b = new SolidBrush(borderRightColor))
                                {
                                    g.FillRectangle(b, borderRect.Right + Math.Max(shadowWidth / 2, 1),
                                    borderRect.Top, shadowWidth, borderRect.Height + shadowWidth);
                                }
                            }
                        }
                        else if (borderType == BorderType.Bottom)
                        {
                            // The bottom shadow is filled black and offset both right and down by
                            // the gap. Its width adds shadowWidth, so it reaches past the right
                            // end.
                            if (showShadow)
                            {
                                using (Brush b = new SolidBrush(borderBottomColor))
                                {
                                    g.FillRectangle(Brushes.Black, borderRect.Left + Math.Max(shadowWidth / 2, 1),
                                        borderRect.Bottom + Math.Max(shadowWidth / 2, 1), borderRect.Width + shadowWidth, shadowWidth);
                                }
                            }
                        }
                        break;
                    // Double wavy line: the same trimming as index 17, then a second copy of the
                    // wave moved 5 pixels toward the inside of the preview.
                    case 18:
                        SmoothingMode sm18 = g.SmoothingMode;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        // Copies the rectangle before any trimming. The shadows below are placed
                        // from this untrimmed copy, not from the shortened or offset rectangle.
                        Rectangle borderRectOrg = new Rectangle(borderRect.Location, borderRect.Size);
                        switch (borderType)
                        {
                            case BorderType.Left:
                                float x = borderRect.Left;
                                if (bottom)
                                {
                                    borderRect.Size = new Size(borderRect.Width, borderRect.Height -
                                        (int)(borderBottomWidth[0] * 0.75F));
                                }
                                DrawWavyLineVer(g, borderLeftColor, borderType, borderWidth[1], borderRect);

                                // Left and top copies move right and down by 5, and right and
                                // bottom copies move left and up by 5. The 5-pixel spacing is
                                // fixed and does not depend on borderWidth.
                                borderRect.Offset(5, 0);
                                DrawWavyLineVer(g, borderLeftColor, borderType, borderWidth[1], borderRect);
                                break;
                            case BorderType.Top:
                                float y = borderRect.Top;
                                if (left)
                                {
                                    borderRect.Size = new Size(borderRect.Width - (int)(borderLeftWidth[0] * 0.75F),
                                        borderRect.Height);
                                    borderRect.Offset((int)(borderLeftWidth[0] * 0.75F), 0);
                                }
                                DrawWavyLineHor(g, borderTopColor, borderType, borderWidth[1], borderRect);

                                borderRect.Offset(0, 5);
                                DrawWavyLineHor(g, borderTopColor, borderType, borderWidth[1], borderRect);
                                break;
                            case BorderType.Right:
                                float x2 = borderRect.Right;
                                if (top)
                                {
                                    borderRect.Size = new Size(borderRect.Width, borderRect.Height -
                                        (int)(borderTopWidth[0] * 0.75F));
                                    borderRect.Offset(0, (int)(borderTopWidth[0] * 0.75F));
                                }
                                DrawWavyLineVer(g, borderRightColor, borderType, borderWidth[1], borderRect);

                                borderRect.Offset(-5, 0);
                                DrawWavyLineVer(g, borderRightColor, borderType, borderWidth[1], borderRect);
                                break;
                            case BorderType.Bottom:
                                float y2 = borderRect.Bottom;
                                if (right)
                                {
                                    borderRect.Size = new Size(borderRect.Width - (int)(borderRightWidth[0] * 0.75F),
                                        borderRect.Height);
                                }
                                DrawWavyLineHor(g, borderBottomColor, borderType, borderWidth[1], borderRect);

                                borderRect.Offset(0, -5);
                                DrawWavyLineHor(g, borderBottomColor, borderType, borderWidth[1], borderRect);
                                break;
                        }
                        // The restore happens before the shadows, as in index 17.
                        g.SmoothingMode = sm18;

                        // Both shadows start flush against the original rectangle's right or
                        // bottom edge, with no gap, and are filled in that side's colour.
                        if (borderType == BorderType.Right)
                        {
                            if (showShadow)
                            {
                                using (Brush b = new SolidBrush(borderRightColor))
                                {
                                    // The height adds borderRightWidth[0], and the bottom strip
                                    // also adds borderRightWidth[0] to its width. For example, a
                                    // 100-pixel-tall side with a right width of 3 gets a 103-pixel
                                    // shadow.
                                    g.FillRectangle(b, borderRectOrg.Right, borderRectOrg.Top, shadowWidth, borderRectOrg.Height + borderRightWidth[0]);
                                }
                            }
                        }
                        else if (borderType == BorderType.Bottom)
                        {
                            if (showShadow)
                            {
                                using (Brush b = new SolidBrush(borderBottomColor))
                                {
                                    g.FillRectangle(b, borderRectOrg.Left, borderRectOrg.Bottom, borderRectOrg.Width + borderRightWidth[0], shadowWidth);
                                }
                            }
                        }
                        break;
                    // Patterned border: a tile bitmap from the resources is recoloured to the
                    // side's colour and repeated along the side. Vertical sides use
                    // shading_style_2 and horizontal sides use shading_style_1, and only the four
                    // outer sides are drawn.
                    case 19:
                        switch (borderType)
                        {
                            case BorderType.Left:
                                // The resource is cloned, so SetBitmapForeColor changes a copy and
                                // not the shared resource image. The clone is disposed when the
                                // using block ends.
                                using (Bitmap bm = (Bitmap)BriraLin.WordAddIn.Properties.Resources.shading_style_2.Clone())
                                {
                                    // The strip is as wide as one tile and as tall as the side.
                                    // For example, a 4×4 tile on a 100-pixel side gives a 4×100
                                    // strip, filled with 25 repeats of the tile.
                                    Bitmap patternBitmap = new Bitmap(bm.Width, borderRect.Height);
                                    SetBitmapForeColor(bm, borderLeftColor);
                                    // A TextureBrush with WrapMode.Tile repeats the recoloured
                                    // tile from the strip's origin until the whole strip is
                                    // covered.
                                    using (Graphics graph = Graphics.FromImage(patternBitmap))
                                    {
                                        using (TextureBrush textureBrush = new TextureBrush(bm, WrapMode.Tile))
                                        {
                                            graph.FillRectangle(textureBrush,
                                                0, 0, patternBitmap.Width, patternBitmap.Height);
                                        }
                                    }
                                    // The strip is drawn against the left edge. Unlike the dashed
                                    // and wavy styles, the pattern is not shortened for
                                    // neighbouring sides.
                                    g.DrawImage(patternBitmap, borderRect.Left, borderRect.Top, patternBitmap.Width, borderRect.Height);
                                }
                                break;
                            case BorderType.Top:
                                using (Bitmap bm = (Bitmap)BriraLin.WordAddIn.Properties.Resources.shading_style_1.Clone())
                                {
                                    Bitmap patternBitmap = new Bitmap(borderRect.Width, bm.Height);
                                    SetBitmapForeColor(bm, borderTopColor);
                                    using (Graphics graph = Graphics.FromImage(patternBitmap))
                                    {
                                        using (TextureBrush textureBrush = new TextureBrush(bm, WrapMode.Tile))
                                        {
                                            graph.FillRectangle(textureBrush,
                                                0, 0, patternBitmap.Width, patternBitmap.Height);
                                        }
                                    }
                                    g.DrawImage(patternBitmap, borderRect.Left, borderRect.Top, borderRect.Width, patternBitmap.Height);
                                }
                                break;
                            case BorderType.Right:
                                using (Bitmap bm = (Bitmap)BriraLin.WordAddIn.Properties.Resources.shading_style_2.Clone())
                                {
                                    Bitmap patternBitmap = new Bitmap(bm.Width, borderRect.Height);
                                    SetBitmapForeColor(bm, borderRightColor);
                                    using (Graphics graph = Graphics.FromImage(patternBitmap))
                                    {
                                        using (TextureBrush textureBrush = new TextureBrush(bm, WrapMode.Tile))
                                        {
                                            graph.FillRectangle(textureBrush,
                                                0, 0, patternBitmap.Width, patternBitmap.Height);
                                        }
                                    }
                                    // Aligned to the right edge by subtracting the strip's own
                                    // width from Right.
                                    g.DrawImage(patternBitmap, borderRect.Right - patternBitmap.Width, borderRect.Top, patternBitmap.Width, borderRect.Height);
                                }
                                break;
                            case BorderType.Bottom:
                                using (Bitmap bm = (Bitmap)BriraLin.WordAddIn.Properties.Resources.shading_style_1.Clone())
                                {
                                    Bitmap patternBitmap = new Bitmap(borderRect.Width, bm.Height);
                                    SetBitmapForeColor(bm, borderBottomColor);
                                    using (Graphics graph = Graphics.FromImage(patternBitmap))
                                    {
                                        using (TextureBrush textureBrush = new TextureBrush(bm, WrapMode.Tile))
                                        {
                                            graph.FillRectangle(textureBrush,
                                                0, 0, patternBitmap.Width, patternBitmap.Height);
                                        }
                                    }
                                    // Aligned to the bottom edge by subtracting the tile height
                                    // from Bottom, which is the strip's height.
                                    g.DrawImage(patternBitmap, borderRect.Left, borderRect.Bottom - bm.Height, borderRect.Width,
                                        patternBitmap.Height);
                                }
                                break;
                        }

                        // Black shadow strips on the outside edge: the right one starts
                        // shadowWidth below the top, and the bottom one starts shadowWidth right
                        // of the left edge. Neither has a gap from the edge.
                        if (borderType == BorderType.Right)
                        {
                            if (showShadow)
                            {
                                using (Brush b = new SolidBrush(borderRightColor))
                                {
                                    g.FillRectangle(Brushes.Black, borderRect.Right, borderRect.Top + shadowWidth, shadowWidth, borderRect.Height);
                                }
                            }
                        }
                        else if (borderType == BorderType.Bottom)
                        {
                            if (showShadow)
                            {
                                using (Brush b = new SolidBrush(borderBottomColor))
                                {
                                    g.FillRectangle(Brushes.Black, borderRect.Left + shadowWidth, borderRect.Bottom,
                                        borderRect.Width, shadowWidth);
                                }
                            }
                        }
                        break;
                    // Three shaded lines (outer width borderWidth[1], middle [2], inner [3]) in
                    // lighter and darker variants of each side's colour. The Horizontal and
                    // Vertical colours are passed as Color.Empty. Index 21 runs the same two
                    // branches with the borderStyleIndex test reversed.
                    case 20:
                        // With borderStyleIndex 21, the plain sides go dark outside and light
                        // inside. On the right or bottom side with show3D or showShadow, this
                        // flips to light outside and dark inside, and only that side's colour is
                        // passed, with the rest left as Color.Empty.
                        if (borderStyleIndex == 21)
                        {
                            if ((show3D || showShadow) &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                if (borderType == BorderType.Right)
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, LightColor(borderRightColor), Color.Empty,
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                                else
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, Color.Empty, LightColor(borderBottomColor),
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, DarkColor(borderLeftColor), DarkColor(borderTopColor), DarkColor(borderRightColor), DarkColor(borderBottomColor),
                                    Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate(borderWidth[1] * -1, borderWidth[1] * -1);
                            // The middle line always takes MiddleColor of the side colours,
                            // whatever the branch, and never receives the shadow arguments.
                            DrawRectangleBorder(g, MiddleColor(borderLeftColor), MiddleColor(borderTopColor), MiddleColor(borderRightColor), MiddleColor(borderBottomColor),
                                Color.Empty, Color.Empty, borderType, borderWidth[2], borderRect, false, 0);

                            borderRect.Inflate(borderWidth[2] * -1, borderWidth[2] * -1);
                            // On the highlighted right or bottom side, the inner line reuses width
                            // borderWidth[1] and passes shadowWidth with false. All other sides
                            // use borderWidth[3] and pass 0.
                            if ((show3D || showShadow) &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                if (borderType == BorderType.Right)
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, DarkColor(borderRightColor), Color.Empty,
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, false, shadowWidth);
                                else
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, Color.Empty, DarkColor(borderBottomColor),
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, false, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, LightColor(borderLeftColor), LightColor(borderTopColor), LightColor(borderRightColor), LightColor(borderBottomColor),
                                    Color.Empty, Color.Empty, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        else
                        {
                            // For any other borderStyleIndex the shading runs the other way: the
                            // plain sides go light outside and dark inside, while the 3D or
                            // shadowed right and bottom sides go dark outside and light inside.
                            if ((show3D || showShadow) &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                if (borderType == BorderType.Right)
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, DarkColor(borderRightColor), Color.Empty,
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                                else
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, Color.Empty, DarkColor(borderBottomColor),
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, LightColor(borderLeftColor), LightColor(borderTopColor), LightColor(borderRightColor), LightColor(borderBottomColor),
                                    Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate(borderWidth[1] * -1, borderWidth[1] * -1);
                            DrawRectangleBorder(g, MiddleColor(borderLeftColor), MiddleColor(borderTopColor), MiddleColor(borderRightColor), MiddleColor(borderBottomColor),
                                Color.Empty, Color.Empty, borderType, borderWidth[2], borderRect, false, 0);

                            borderRect.Inflate(borderWidth[2] * -1, borderWidth[2] * -1);
                            if ((show3D || showShadow) &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                if (borderType == BorderType.Right)
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, LightColor(borderRightColor), Color.Empty,
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, false, shadowWidth);
                                else
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, Color.Empty, LightColor(borderBottomColor),
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, false, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, DarkColor(borderLeftColor), DarkColor(borderTopColor), DarkColor(borderRightColor), DarkColor(borderBottomColor),
                                    Color.Empty, Color.Empty, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        break;
                    // Mirror of index 20. borderStyleIndex 20 runs the steps that index 20 runs
                    // for other style indexes, and any other style index runs index 20's style-21
                    // steps, so each pair of indexes gives opposite shading.
                    case 21:
                        if (borderStyleIndex == 20)
                        {
                            if ((show3D || showShadow) &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                if (borderType == BorderType.Right)
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, DarkColor(borderRightColor), Color.Empty,
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                                else
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, Color.Empty, DarkColor(borderBottomColor),
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, LightColor(borderLeftColor), LightColor(borderTopColor), LightColor(borderRightColor), LightColor(borderBottomColor),
                                    Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate(borderWidth[1] * -1, borderWidth[1] * -1);
                            DrawRectangleBorder(g, MiddleColor(borderLeftColor), MiddleColor(borderTopColor), MiddleColor(borderRightColor), MiddleColor(borderBottomColor),
                                Color.Empty, Color.Empty, borderType, borderWidth[2], borderRect, false, 0);

                            borderRect.Inflate(borderWidth[2] * -1, borderWidth[2] * -1);
                            if ((show3D || showShadow) &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                if (borderType == BorderType.Right)
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, LightColor(borderRightColor), Color.Empty,
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, false, shadowWidth);
                                else
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, Color.Empty, LightColor(borderBottomColor),
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, false, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, DarkColor(borderLeftColor), DarkColor(borderTopColor), DarkColor(borderRightColor), DarkColor(borderBottomColor),
                                    Color.Empty, Color.Empty, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        else
                        {
                            if ((show3D || showShadow) &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                if (borderType == BorderType.Right)
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, LightColor(borderRightColor), Color.Empty,
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                                else
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, Color.Empty, LightColor(borderBottomColor),
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, DarkColor(borderLeftColor), DarkColor(borderTopColor), DarkColor(borderRightColor), DarkColor(borderBottomColor),
                                    Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, true, shadowWidth);
                            }

                            borderRect.Inflate(borderWidth[1] * -1, borderWidth[1] * -1);
                            DrawRectangleBorder(g, MiddleColor(borderLeftColor), MiddleColor(borderTopColor), MiddleColor(borderRightColor), MiddleColor(borderBottomColor),
                                Color.Empty, Color.Empty, borderType, borderWidth[2], borderRect, false, 0);

                            borderRect.Inflate(borderWidth[2] * -1, borderWidth[2] * -1);
                            if ((show3D || showShadow) &&
                                (borderType == BorderType.Right ||
                                borderType == BorderType.Bottom))
                            {
                                if (borderType == BorderType.Right)
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, DarkColor(borderRightColor), Color.Empty,
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, false, shadowWidth);
                                else
                                    DrawRectangleBorder(g, Color.Empty, Color.Empty, Color.Empty, DarkColor(borderBottomColor),
                                        Color.Empty, Color.Empty, borderType, borderWidth[1], borderRect, false, shadowWidth);
                            }
                            else
                            {
                                DrawRectangleBorder(g, LightColor(borderLeftColor), LightColor(borderTopColor), LightColor(borderRightColor), LightColor(borderBottomColor),
                                    Color.Empty, Color.Empty, borderType, borderWidth[3], borderRect, false, 0);
                            }
                        }
                        break;
                    // Single solid line of width borderWidth[0] with the Horizontal and Vertical
                    // colours passed as Color.Empty, unlike index 0, which passes the divider
                    // colours.
                    case 22:
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            Color.Empty, Color.Empty, borderType, borderWidth[0], borderRect, true, shadowWidth);
                        break;
                    // Issues exactly the same call as index 22, so indexes 22 and 23 draw
                    // identical previews.
                    case 23:
                        DrawRectangleBorder(g, borderLeftColor, borderTopColor, borderRightColor, borderBottomColor,
                            Color.Empty, Color.Empty, borderType, borderWidth[0], borderRect, true, shadowWidth);
                        break;
                }
            }
        }
    }
}
