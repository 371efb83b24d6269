/*
 * Holds two helpers nested in the borders-and-shading dialog: a timer that re-raises an event for
 * one stored source while it runs, and a double-buffered panel that paints a preview of borders,
 * shading, shadow, 3D edges and sample text or lines. SetBorders copies every setting into the
 * panel's fields, splits four flag bits off the preview style, and invalidates. UpdateMargins
 * changes only the margins. OnPaint then reads the fields in a fixed order: it shrinks a content
 * rectangle, fills shading, draws each enabled border over it, and finally draws text or sample
 * lines.
 */
namespace BriraLin.Dialogs.Word
{
    using MVP;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    internal partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
    {
        /// <summary>
        /// Windows Forms timer that, once StartRepeat hands it a source, raises OnRepeat on every
        /// Tick with that source as the sender until StopRepeat clears it. Its interval is not set
        /// here, so callers set Interval before starting it.
        /// </summary>
        private class KeyRepeater : Timer
        {
            public event EventHandler OnRepeat;
            /// <summary>
            /// A null source marks the repeater as idle. The Tick handler checks it, so a tick that
            /// arrives after StopRepeat raises nothing.
            /// </summary>
            private object source = null;
            public KeyRepeater()
            {
                Tick += KeyRepeater_Tick;
            }
            private void KeyRepeater_Tick(object sender, EventArgs e)
            {
                // Both checks are needed: with no subscriber there is nothing to call, and with no
                // source the repeat has been stopped or was never started.
                if (OnRepeat != null && source != null)
                    OnRepeat(source, e);
            }
            /// <summary>
            /// The source is stored before Start so the first tick already has a sender. Calling
            /// this again while running only swaps the source, and the timer keeps going.
            /// </summary>
            public void StartRepeat(object source)
            {
                this.source = source;
                Start();
            }
            public void StopRepeat()
            {
                // Stopping first and then clearing the source leaves the repeater idle. Because
                // the tick handler checks the source too, a stray tick after this does nothing.
                Stop();
                source = null;
            }
        }

        internal partial class BordersPreviewPanel : Panel
        {
            /// <summary>
            /// Set to 20 pixels on each side by the constructor. OnPaint does not read it.
            /// </summary>
            private Padding margins = Padding.Empty;
            /// <summary>
            /// Captured from the panel's Size once, in the constructor, so later resizing does not
            /// change it. OnPaint divides by its width and height and stops drawing when either one
            /// is zero or negative.
            /// </summary>
            private Size docSize = Size.Empty;
            /// <summary>
            /// Style index passed to every DrawBorder call. OnPaint also compares it with 8, 11, 14
            /// and with 9, 12, 15 to choose which side gets the 3D edge.
            /// </summary>
            private int borderStyleIndex = 0;
            private bool left;
            private int borderLeftIndex = 0;
            /// <summary>
            /// Width lists, one per side, are stored by reference. OnPaint reads only element 0 as
            /// a pixel thickness, so a list must hold at least one item whenever its side is
            /// enabled, and all four outer lists must whenever the shadow flag is set.
            /// </summary>
            private List<int> borderLeftWidth;
            private bool top;
            private int borderTopIndex = 0;
            private List<int> borderTopWidth;
            private bool right;
            private int borderRightIndex = 0;
            private List<int> borderRightWidth;
            private bool bottom;
            private int borderBottomIndex = 0;
            private List<int> borderBottomWidth;
            private bool horizontal;
            private int borderHorIndex = 0;
            private List<int> borderHorWidth;
            private bool vertical;
            private int borderVertIndex = 0;
            private List<int> borderVertWidth;
            /// <summary>
            /// Margins in pixels, subtracted from the sample-line areas. SetBorders forces them to
            /// zero in table context.
            /// </summary>
            private int leftMargin = 0;
            private int topMargin = 0;
            private int rightMargin = 0;
            private int bottomMargin = 0;
            /// <summary>
            /// Borders are drawn only when this is greater than zero. Shading and sample lines are
            /// drawn either way.
            /// </summary>
            private int borderSettings;
            private bool showShadow;
            private bool show3D;
            private Color borderLeftColor;
            private Color borderTopColor;
            private Color borderRightColor;
            private Color borderBottomColor;
            private Color borderHorColor;
            private Color borderVertColor;
            private Color fillColor;
            private Color patternColor;
            private int shadingStyleIndex;
            /// <summary>
            /// Holds the style with the ShowShadow, Show3D, TableContext and Paragraphs bits
            /// removed, so OnPaint can compare it for equality with Text, All, Horizontal or
            /// Vertical.
            /// </summary>
            private BordersAndShadowPreviewStyle previewStyle;
            private bool tableContext;
            private bool paragraphsSelected = false;
            private string text;
            private Font textFont;
            private Size initialSize = Size.Empty;
            private Point initialLocation = Point.Empty;
            /// <summary>
            /// DoubleBuffered makes each repaint draw off-screen first, so the many layered draw
            /// calls in OnPaint do not flicker.
            /// </summary>
            public BordersPreviewPanel()
            {
                margins = new Padding(20, 20, 20, 20);
                docSize = Size;
                DoubleBuffered = true;
            }
            /// <summary>
            /// Stores every setting and invalidates, so nothing is drawn here. Drawing happens on
            /// the next paint. The width lists are kept as references, so changes the caller makes
            /// to them later show up on the following repaint.
            /// </summary>
            public void SetBorders(int borderStyleIndex,
                                   bool left, int borderLeftIndex, List<int> borderLeftWidth,
                                   bool top, int borderTopIndex, List<int> borderTopWidth,
                                   bool right, int borderRightIndex, List<int> borderRightWidth,
                                   bool bottom, int borderBottomIndex, List<int> borderBottomWidth,
                                   bool horizontal, int borderHorIndex, List<int> borderHorWidth,
                                   bool vertical, int borderVertIndex, List<int> borderVertWidth,
                                   string text, Font textFont, int borderSettings,
                                   Color borderLeftColor, Color borderTopColor, Color borderRightColor,
                                   Color borderBottomColor, Color borderHorColor, Color borderVertColor,
                                   Color fillColor, Color patternColor, int shadingStyleIndex,
                                   int leftMargin, int topMargin, int rightMargin, int bottomMargin,
                                   BordersAndShadowPreviewStyle previewStyle)
            {
                this.borderStyleIndex = borderStyleIndex;
                this.left = left; this.borderLeftIndex = borderLeftIndex; this.borderLeftWidth = borderLeftWidth;
                this.top = top; this.borderTopIndex = borderTopIndex; this.borderTopWidth = borderTopWidth;
                this.right = right; this.borderRightIndex = borderRightIndex; this.borderRightWidth = borderRightWidth;
                this.bottom = bottom; this.borderBottomIndex = borderBottomIndex; this.borderBottomWidth = borderBottomWidth;
                this.horizontal = horizontal; this.borderHorIndex = borderHorIndex; this.borderHorWidth = borderHorWidth;
                this.vertical = vertical; this.borderVertIndex = borderVertIndex; this.borderVertWidth = borderVertWidth;
                this.text = text;
                this.textFont = textFont;
                this.borderSettings = borderSettings;
                // Each flag is tested by masking it out of previewStyle and comparing with the
                // flag itself. All four are tested before previewStyle is stripped, which happens
                // a few lines below.
                showShadow = (previewStyle & BordersAndShadowPreviewStyle.ShowShadow) == BordersAndShadowPreviewStyle.ShowShadow;
                show3D = (previewStyle & BordersAndShadowPreviewStyle.Show3D) == BordersAndShadowPreviewStyle.Show3D;
                tableContext = (previewStyle & BordersAndShadowPreviewStyle.TableContext) == BordersAndShadowPreviewStyle.TableContext;
                paragraphsSelected = (previewStyle & BordersAndShadowPreviewStyle.Paragraphs) == BordersAndShadowPreviewStyle.Paragraphs;
                this.borderLeftColor = borderLeftColor; this.borderTopColor = borderTopColor; this.borderRightColor = borderRightColor;
                this.borderBottomColor = borderBottomColor; this.borderHorColor = borderHorColor; this.borderVertColor = borderVertColor;
                // Clearing the four flag bits leaves only the base style. Without this, a style
                // such as Text plus ShowShadow would fail every equality test in OnPaint.
                this.previewStyle = previewStyle & ~(BordersAndShadowPreviewStyle.ShowShadow | BordersAndShadowPreviewStyle.Show3D | BordersAndShadowPreviewStyle.TableContext | BordersAndShadowPreviewStyle.Paragraphs);
                if (!tableContext)
                {
                    // A margin equal to 9999999 is replaced with 0. Any other value is kept as
                    // given.
                    this.topMargin = (topMargin == 9999999) ? 0 : topMargin;
                    this.bottomMargin = (bottomMargin == 9999999) ? 0 : bottomMargin;
                    this.leftMargin = (leftMargin == 9999999) ? 0 : leftMargin;
                    this.rightMargin = (rightMargin == 9999999) ? 0 : rightMargin;
                }
                else
                {
                    // no cell margins in this preview
                    this.topMargin = 0;
                    this.bottomMargin = 0;
                    this.leftMargin = 0;
                    this.rightMargin = 0;
                }
                this.fillColor = fillColor;
                // An empty pattern color is replaced with black, so shading always has a real
                // foreground color.
                this.patternColor = (patternColor.Equals(Color.Empty)) ? Color.Black : patternColor;
                this.shadingStyleIndex = shadingStyleIndex;
                Invalidate();
            }
            /// <summary>
            /// Sets the margins directly and repaints. Unlike SetBorders, it applies no 9999999
            /// replacement and ignores table context. Note that the parameter order is top, bottom,
            /// left, right.
            /// </summary>
            public void UpdateMargins(int top, int bottom, int left, int right)
            {
                topMargin = top;
                bottomMargin = bottom;
                leftMargin = left;
                rightMargin = right;
                Invalidate();
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                int docWidth = docSize.Width;
                int docHeight = docSize.Height;

                // ensure that the available space is valid
                if (docWidth <= 0 || docHeight <= 0)
                    return;

                // compute doc's scale
                float docWidthScale = 100.0f / docWidth;
                float docHeightScale = 100.0f / docHeight;
                // compute the scaled dimensions used for printing
                float scaledWidth = docWidthScale * DisplayRectangle.Width;
                float scaledHeight = docHeightScale * DisplayRectangle.Height;
                // other dimensions
                //      corner rectangle size in the corner
                const int rectSize = 15;
                //      predetermined distance between the panel's sides and borders
                const int predefinedDistance = 2;
                //      predetermined distance of the content area within the panel (the borders, shading)
                const int predefinedDtoB = rectSize + predefinedDistance + 1;
                //      predetermined distance of the text area within the panel (the borders, shading)
                const int extraDistance = 5;
                //      normally the drawn borders' outer corners are shifted with this amount of pixels
                const int borderShift = 1;
                // Stays 0 unless a shadow is shown. It is passed to every DrawBorder call.
                int shadowWidth = 0;
                //      background and corner rectangles
                if (previewStyle != BordersAndShadowPreviewStyle.Text)
                {
                    // Four dotted corner marks, one in each panel corner, each 15 pixels square
                    // and 2 pixels in from the edge. Each mark draws only its two sides that face
                    // the panel's centre, so together they outline the page area. They are skipped
                    // in Text style.
                    ControlPaint.DrawBorder(e.Graphics,
                              new Rectangle(predefinedDistance, predefinedDistance, rectSize, rectSize),
                              Color.Black, 0, ButtonBorderStyle.Dotted,
                              Color.Black, 0, ButtonBorderStyle.Dotted,
                              Color.Black, 1, ButtonBorderStyle.Dotted,
                              Color.Black, 1, ButtonBorderStyle.Dotted);
                    ControlPaint.DrawBorder(e.Graphics,
                              new Rectangle(DisplayRectangle.Right - predefinedDistance - rectSize, predefinedDistance, rectSize, rectSize),
                              Color.Black, 1, ButtonBorderStyle.Dotted,
                              Color.Black, 0, ButtonBorderStyle.Dotted,
                              Color.Black, 0, ButtonBorderStyle.Dotted,
                              Color.Black, 1, ButtonBorderStyle.Dotted);
                    ControlPaint.DrawBorder(e.Graphics,
                              new Rectangle(predefinedDistance, DisplayRectangle.Bottom - predefinedDistance - rectSize, rectSize, rectSize),
                              Color.Black, 0, ButtonBorderStyle.Dotted,
                              Color.Black, 1, ButtonBorderStyle.Dotted,
                              Color.Black, 1, ButtonBorderStyle.Dotted,
                              Color.Black, 0, ButtonBorderStyle.Dotted);
                    ControlPaint.DrawBorder(e.Graphics,
                              new Rectangle(DisplayRectangle.Right - predefinedDistance - rectSize,
                                            DisplayRectangle.Bottom - predefinedDistance - rectSize, rectSize, rectSize),
                              Color.Black, 1, ButtonBorderStyle.Dotted,
                              Color.Black, 1, ButtonBorderStyle.Dotted,
                              Color.Black, 0, ButtonBorderStyle.Dotted,
                              Color.Black, 0, ButtonBorderStyle.Dotted);
                }
                // borders and shading
                //      standard points
                Point p1 = new Point(predefinedDtoB, predefinedDtoB);                                         // upper left corner
                Point p2 = new Point(DisplayRectangle.Width - predefinedDtoB * 2, predefinedDtoB);            // upper right corner
                Point p3 = new Point(DisplayRectangle.Width - predefinedDtoB * 2, DisplayRectangle.Height - predefinedDtoB * 2); // lower right corner
                Point p4 = new Point(predefinedDtoB, DisplayRectangle.Height - predefinedDtoB * 2);           // lower left corner
                //      clipping rectangle
                Rectangle maxRectangle = new Rectangle(predefinedDtoB - borderShift, predefinedDtoB - borderShift,
                                                       DisplayRectangle.Width - predefinedDtoB * 2 + borderShift,
                                                       DisplayRectangle.Height - predefinedDtoB * 2 + borderShift);
                // An empty or null text shows the word Text, so the text style always has
                // something to measure and draw.
                string previewText = string.IsNullOrEmpty(text) ? "Text" : text;

                // *  *  *  *  *  *  *  *  *  *  *  *
                //    TEXT'S AREA (PART I)
                // *  *  *  *  *  *  *  *  *  *  *  *
                //      size of the text area and the top border's with are the same by default
                if (previewStyle == BordersAndShadowPreviewStyle.Text)
                {
                    // The box is shrunk toward its centre until it fits the text plus the side
                    // border widths (1 for a disabled side) plus 4, but never wider than the
                    // content width minus 2. Example: a width of 265 with 80-pixel text and
                    // 3-pixel left and right borders gives 90. The box is inflated by minus 87 on
                    // each side and ends up 91 wide, centred.
                    SizeF textSize = e.Graphics.MeasureString(previewText, textFont);
                    int width = Math.Min(
                                    (int)(textSize.Width) +
                                    ((left) ? borderLeftWidth[0] : 1) + ((right) ? borderRightWidth[0] : 1) + 4,
                                    maxRectangle.Width - 2);
                    int height = Math.Min(
                                     (int)(textSize.Height) +
                                     ((top) ? borderTopWidth[0] : 1) + ((bottom) ? borderBottomWidth[0] : 1) + 4,
                                     maxRectangle.Height - 2);
                    maxRectangle.Inflate(-(int)((maxRectangle.Width - width) / 2.0f), -(int)((maxRectangle.Height - height) / 2.0f));
                }

                // *  *  *  *  *  *  *  *  *  *  *  *
                //    SHADOW (if exists)
                // *  *  *  *  *  *  *  *  *  *  *  *
                if (showShadow)
                {
                    // The shadow width is the largest of the four outer widths, whether or not
                    // those sides are enabled.
                    shadowWidth = borderLeftWidth[0];
                    shadowWidth = Math.Max(shadowWidth, borderTopWidth[0]);
                    shadowWidth = Math.Max(shadowWidth, borderRightWidth[0]);
                    shadowWidth = Math.Max(shadowWidth, borderBottomWidth[0]);
                    // position correction (left-up position) in case it's 'text' previewstyle
                    if (previewStyle == BordersAndShadowPreviewStyle.Text)
                        maxRectangle.Offset((int)((shadowWidth / 2.0f) * -1), (int)((shadowWidth / 2.0f) * -1));
                    else
                        maxRectangle.Inflate(shadowWidth * -1, shadowWidth * -1);
                }

                // *  *  *  *  *  *  *  *  *  *  *  *
                //    SHADING
                // *  *  *  *  *  *  *  *  *  *  *  *


                // baseline is the area borders surrounds
                int baseline = (left && right) ? borderRightWidth[0] * 2 : ((left || right) ? borderRightWidth[0] : 0);
                // Shading is drawn before any border so the borders paint over its edges. It
                // starts just inside the left and top borders when they are enabled.
                DrawShadingPattern(e.Graphics,
                                   maxRectangle.X + ((left) ? borderLeftWidth[0] : 0),
                                   maxRectangle.Y + ((top) ? borderTopWidth[0] : 0),
                                   maxRectangle.Right - maxRectangle.X - 
                                   baseline,
                                   maxRectangle.Bottom - maxRectangle.Y - 
                                   ((top && bottom) ? borderBottomWidth[0] * 2 : ((top || bottom) ? borderBottomWidth[0] : 0)));

                // paint borders if selected
                if(borderSettings > 0)
                {
                    // compute position of horizontal/vertical borders
                    int middleLeftPos = maxRectangle.Left + (int)((maxRectangle.Width - (vertical ? borderVertWidth[0] : 1)) / 2.0f);
                    int middleTopPos = maxRectangle.Top + (int)((maxRectangle.Height - (horizontal ? borderHorWidth[0] : 1)) / 2.0f);

                    // calculate hor and vert border's rectangle in advance
                    Rectangle horBorders = new Rectangle(middleLeftPos,
                                                         maxRectangle.Y,
                                                        (vertical) ? borderVertWidth[0]: 1,
                                                        maxRectangle.Height - 1);
                    Rectangle verBorders = new Rectangle(maxRectangle.X,
                                                         middleTopPos,
                                                         maxRectangle.Width - 1,
                                                         (horizontal) ? borderHorWidth[0] : 1);

                    // paint the selected borders
                    //      left
                    if (left)
                        DrawBorder(e.Graphics, BorderType.Left, borderStyleIndex, borderLeftIndex, borderLeftWidth,
                                   predefinedDtoB, maxRectangle, horBorders, verBorders, shadowWidth);
                    //      top
                    if (top)
                        DrawBorder(e.Graphics, BorderType.Top, borderStyleIndex, borderTopIndex, borderTopWidth,
                                   predefinedDtoB, maxRectangle, horBorders, verBorders, shadowWidth);
                    //      right
                    if (right)
                        DrawBorder(e.Graphics, BorderType.Right, borderStyleIndex, borderRightIndex, borderRightWidth,
                                   predefinedDtoB, maxRectangle, horBorders, verBorders, shadowWidth);
                    //      bottom
                    if (bottom)
                        DrawBorder(e.Graphics, BorderType.Bottom, borderStyleIndex, borderBottomIndex, borderBottomWidth,
                                   predefinedDtoB, maxRectangle, horBorders, verBorders, shadowWidth);
                    //      horizontal
                    if (horizontal && (previewStyle == BordersAndShadowPreviewStyle.All ||
                                       previewStyle == BordersAndShadowPreviewStyle.Horizontal || paragraphsSelected))
                    {
                        DrawBorder(e.Graphics, BorderType.Horizontal, borderStyleIndex, borderHorIndex, borderHorWidth,
                                   predefinedDtoB, maxRectangle, horBorders, verBorders, shadowWidth);
                    }
                    //      vertical
                    if (vertical && (previewStyle == BordersAndShadowPreviewStyle.All ||
                                     previewStyle == BordersAndShadowPreviewStyle.Vertical))
                    {
                        DrawBorder(e.Graphics, BorderType.Vertical, borderStyleIndex, borderVertIndex, borderVertWidth, 
                                   predefinedDtoB, maxRectangle, horBorders, verBorders, shadowWidth);
                    }
                    // **** 3D Borders (if selected) ****
                    if (show3D)
                    {
                        // At most one 3D edge is drawn. The outset indexes use the right side's
                        // settings, or the bottom side's when right is off. The inset indexes use
                        // left, falling back to top. Any other index draws no 3D edge.
                        if (borderStyleIndex == 8 || borderStyleIndex == 11 || borderStyleIndex == 14)  // outset - (right or bottom)
                        {
                            if (right)
                                Draw3DBorder(e.Graphics, borderStyleIndex, borderRightIndex, borderRightWidth, maxRectangle);
                            else if (bottom)
                                Draw3DBorder(e.Graphics, borderStyleIndex, borderBottomIndex, borderBottomWidth, maxRectangle);
                        }
                        else if (borderStyleIndex == 9 || borderStyleIndex == 12 || borderStyleIndex == 15) // inset (left or top)
                        {
                            if (left)
                                Draw3DBorder(e.Graphics, borderStyleIndex, borderLeftIndex, borderLeftWidth, maxRectangle);
                            else if (top)
                                Draw3DBorder(e.Graphics, borderStyleIndex, borderTopIndex, borderTopWidth, maxRectangle);
                        }
                    }
                }

                // paint the text, if needed
                if (previewStyle == BordersAndShadowPreviewStyle.Text)
                {
                    // The text is centred both ways on a single line and cut at a character if it
                    // does not fit.
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.Character;
                    sf.FormatFlags |= StringFormatFlags.NoWrap;
                    Rectangle textRect = maxRectangle;
                    // The text box is inset by half of each pair of border widths plus 2. Example:
                    // a 3-pixel left border with right off gives 3 + 1 + 2 = 6, so 3 pixels come
                    // off each side.
                    int width = ((left) ? borderLeftWidth[0] : 1) + ((right) ? borderRightWidth[0] : 1) + 2;
                    int height = ((top) ? borderTopWidth[0] : 1) + ((bottom) ? borderBottomWidth[0] : 1) + 2;
                    textRect.Inflate((int)-(width / 2.0f), (int)(-(height / 2.0f)));
                    e.Graphics.DrawString(previewText, textFont, Brushes.Black, textRect, sf);
                }
                //    otherwise draw sample lines into the shading areas
                else
                {
                    // Rectangles that receive the grey sample lines standing in for document text.
                    List<Rectangle> shadingAreas = new List<Rectangle>();
                    //  table
                    if (previewStyle == BordersAndShadowPreviewStyle.All || previewStyle == BordersAndShadowPreviewStyle.Horizontal || previewStyle == BordersAndShadowPreviewStyle.Vertical)
                    {
                        // Recomputed here because the border block, which computes the same
                        // strips, runs only when borderSettings is greater than zero.
                        int middleLeftPos = maxRectangle.Left + (int)((maxRectangle.Width - (vertical ? borderVertWidth[0] : 1)) / 2.0f);
                        int middleTopPos = maxRectangle.Top + (int)((maxRectangle.Height - (horizontal ? borderHorWidth[0] : 1)) / 2.0f);
                        Rectangle horBorders = new Rectangle(middleLeftPos, maxRectangle.Y,
                                                             (vertical) ? borderVertWidth[0] : 1, maxRectangle.Height - 1);
                        Rectangle verBorders = new Rectangle(maxRectangle.X, middleTopPos,
                                                             maxRectangle.Width - 1, (horizontal) ? borderHorWidth[0] : 1);

                        // __________________________________
                        // |               |                 | 
                        // |       I       |       II        |
                        // |_______________|_________________|
                        // |               |                 | 
                        // |      III      |        IV       |
                        // |_______________|_________________|
                        // 
                        // In a rectangle of a 2x2 table, compute an area inside each cell
                        int posLeft, posTop;

                        // .: cell I  :.
                        posLeft = maxRectangle.X + leftMargin + ((left) ? borderLeftWidth[0] : 0) + extraDistance;
                        posTop = maxRectangle.Y + topMargin + ((top) ? borderTopWidth[0] : 0) + extraDistance;
                        Rectangle shadingArea1 = new Rectangle(posLeft, posTop,
                                                               horBorders.Left - extraDistance - rightMargin - posLeft,
                                                               verBorders.Top - extraDistance - bottomMargin - posTop);
                        shadingAreas.Add(shadingArea1);

                        // .: cell II  :.
                        posLeft = horBorders.X + horBorders.Width + leftMargin + extraDistance;
                        Rectangle shadingArea2 = new Rectangle(posLeft, posTop,
                                                               maxRectangle.Right - ((right) ? borderRightWidth[0] : 0) - extraDistance - rightMargin - posLeft,
                                                               verBorders.Top - extraDistance - bottomMargin - posTop);
                        shadingAreas.Add(shadingArea2);

                        // .: cell III  :.
                        posLeft = maxRectangle.X + leftMargin + ((left) ? borderLeftWidth[0] : 0) + extraDistance;
                        // The lower cells start below the bottom edge of the middle strip that
                        // crosses the box.
                        posTop = verBorders.Top + verBorders.Height + topMargin + extraDistance;
                        Rectangle shadingArea3 = new Rectangle(posLeft, posTop,
                                                               horBorders.Left - extraDistance - rightMargin - posLeft,
                                                               maxRectangle.Bottom - ((bottom) ? borderBottomWidth[0] : 0) - extraDistance - bottomMargin - posTop);
                        shadingAreas.Add(shadingArea3);

                        // .: cell IV  :.
                        posLeft = horBorders.X + horBorders.Width + leftMargin + extraDistance;
                        posTop = verBorders.Top + verBorders.Height + topMargin + extraDistance;
                        Rectangle shadingArea4 = new Rectangle(posLeft, posTop,
                                                               maxRectangle.Right - ((right) ? borderRightWidth[0] : 0) - extraDistance - rightMargin - posLeft,
                                                               maxRectangle.Bottom - ((bottom) ? borderBottomWidth[0] : 0) - extraDistance - bottomMargin - posTop);
                        shadingAreas.Add(shadingArea4);
                    }
                    //  paragraphs
                    else
                    {
                        // For paragraphs, the area spans the content width minus both margins and
                        // the enabled side borders.
                        int posLeft = maxRectangle.X + leftMargin + ((left) ? borderLeftWidth[0] : 0);
                        int areaWidth = maxRectangle.Width - leftMargin - rightMargin - ((left) ? borderLeftWidth[0] : 0) - ((right) ? borderRightWidth[0] : 0);
                        if (paragraphsSelected)
                        {
                            // With paragraphs selected, the area splits into two blocks above and
                            // below the middle line. Each block loses 5 pixels on each side
                            // horizontally only.
                            int middleTopPos = maxRectangle.Top + (int)((maxRectangle.Height - (horizontal ? borderHorWidth[0] : 1)) / 2.0f);
                            Rectangle verBorders = new Rectangle(maxRectangle.X, middleTopPos,
                                                                 maxRectangle.Width - 1, (horizontal) ? borderHorWidth[0] : 1);

                            // *.: at the beginning  :.*
                            int posTop = maxRectangle.Y + topMargin + ((top) ? borderTopWidth[0] : 0) + extraDistance;
                            Rectangle shadingArea1 = new Rectangle(posLeft, posTop, areaWidth,
                                                                   verBorders.Top - extraDistance - bottomMargin - posTop);
                            shadingArea1.Inflate(-extraDistance, 0);
                            shadingAreas.Add(shadingArea1);

                            // *.: next block  :.*
                            posTop = verBorders.Top + verBorders.Height + topMargin + extraDistance;
                            Rectangle shadingArea4 = new Rectangle(posLeft, posTop, areaWidth,
                                                                   maxRectangle.Bottom - ((bottom) ? borderBottomWidth[0] : 0) - extraDistance - bottomMargin - posTop);
                            shadingArea4.Inflate(-extraDistance, 0);
                            shadingAreas.Add(shadingArea4);
                        }
                        else
                        {
                            // A single block that fills the space inside the margins and enabled
                            // borders, then shrinks by 5 pixels on every side.
                            Rectangle shadingArea = new Rectangle(posLeft,
                                                                  maxRectangle.Y + topMargin + ((top) ? borderTopWidth[0] : 0),
                                                                  areaWidth,
                                                                  maxRectangle.Height - topMargin - bottomMargin - ((top) ? borderTopWidth[0] : 0) - ((bottom) ? borderBottomWidth[0] : 0));
                            shadingArea.Inflate(-extraDistance, -extraDistance);
                            shadingAreas.Add(shadingArea);
                        }
                    }

                    // graph through selected shading rectangle areas
                    using (Pen pen = new Pen(Brushes.DarkGray, 3))
                    {
                        for (int i = 0; i < shadingAreas.Count; i++)
                        {
                            int topStart = shadingAreas[i].Y;
                            // Each area gets a first line indented by 30 percent of its width,
                            // full-width lines every 7 pixels (a 4-pixel gap plus the 3-pixel
                            // pen), and a last line ending 30 percent short. The first and last
                            // lines are drawn even when the area is tiny.
                            int diff = (int)((shadingAreas[i].Width / 100f) * 30);

                            e.Graphics.DrawLine(pen, shadingAreas[i].X + diff, topStart, shadingAreas[i].Right, topStart);
                            topStart += (4 + (int)pen.Width);
                            // Full lines continue while the next line plus the pen width stays
                            // within the bottom minus the pen width. Example: Y = 40, Bottom = 70,
                            // width 100 gives diff 30, the first line at 40, full lines at 47, 54
                            // and 61, and the last line at 68.
                            while (topStart + pen.Width <= shadingAreas[i].Bottom - pen.Width)
                            {
                                e.Graphics.DrawLine(pen, shadingAreas[i].X, topStart, shadingAreas[i].Right, topStart);
                                topStart += (4 + (int)pen.Width);
                            }
                            e.Graphics.DrawLine(pen, shadingAreas[i].X, topStart, shadingAreas[i].Right - diff, topStart);
                        }
                    }
                }
            }

            /// <summary>
            /// Changes the brighness of a Color values when correctionFactor wihin -1.0f .. 1.0f bounds
            /// </summary>
            /// <param name="color">The color to be processed</param>
            /// <param name="correctionFactor">The factor that correct the brightness</param>
            /// <returns>The Color</returns>
            private Color ChangeColorBrightness(Color color, float correctionFactor)
            {
                float red = color.R;
                float green = color.G;
                float blue = color.B;

                // A negative factor scales each channel toward 0 by multiplying by 1 plus the
                // factor, so R = 100 at -0.5 becomes 50. Alpha is kept unchanged.
                if (correctionFactor < 0)
                {
                    correctionFactor = 1 + correctionFactor;
                    red = red * correctionFactor;
                    green = green * correctionFactor;
                    blue = blue * correctionFactor;
                }
                else
                {
                    // A positive factor moves each channel that fraction of the way to 255, so R =
                    // 100 at 0.5 becomes 177. The factor has to stay within -1 to 1, because
                    // Color.FromArgb rejects channel values outside 0 to 255.
                    red = (255f - red) * correctionFactor + red;
                    green = (255f - green) * correctionFactor + green;
                    blue = (255f - blue) * correctionFactor + blue;
                }
                return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
            }
        }
    }    
}
