/*
 * Draws one ThemeColorGroups.Group as fixed-height rows, each holding a colour swatch, its label
 * and its hex value, and tracks one selected row by index. Nothing is drawn or selectable until
 * ShowGroup supplies a group and a colour function; before that OnPaint only clears the background
 * and SelectedEntry is null. Row colours come from that function, while the list's own background,
 * text, highlight and border colours and its font come from ApplyTheme. MoveSelection, a mouse
 * press and a group switch all repaint and raise SelectedEntryChanged. A double-click's first
 * press has already selected its row through OnMouseDown, so ColorActivated handlers can read
 * SelectedEntry.
 */
using BriraLin.AppContainer;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// The theme's colours, drawn as a list: a coloured swatch with the element's name beside it and its
    /// #RRGGBB beside that, showing exactly one group's colours at a time (see ThemeColorGroups). A click
    /// or MoveSelection picks a row (SelectedEntryChanged on a change of selection); a double-click on a
    /// row raises ColorActivated.
    /// </summary>
    internal class ThemeColorList : Control
    {
        private ThemeColorGroups.Group group = null;
        private Func<ThemePartNames, Color> colorOf = null;
        /// <summary>
        /// Index into group.Colors; MoveSelection and OnMouseDown keep it inside the group, and
        /// ShowGroup resets it to 0 whenever a different group is shown.
        /// </summary>
        private int selectedIndex = 0;

        /// <summary>
        /// Chrome colours; these defaults are used until ApplyTheme replaces them from a ThemeInfo.
        /// </summary>
        private Color backColor = Color.White;
        private Color foreColor = Color.Black;
        private Color mutedColor = Color.Gray;
        private Color selectedStartColor = Color.LightGray;
        private Color selectedEndColor = Color.Gray;
        private Color selectedForeColor = Color.Black;
        private Color borderColor = Color.Black;

        public ThemeColorList()
        {
            // Owner-drawn and double-buffered: OnPaint clears and paints the whole surface itself,
            // and ResizeRedraw repaints on resize because row and text widths follow Width.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>The fixed height of one row at 96 DPI.</summary>
        public static int RowHeight96 { get { return 36; } }

        /// <summary>
        /// Device-pixel row height shared by RowAt and OnPaint, so a click maps to the same row
        /// that was painted there.
        /// </summary>
        private int RowHeight { get { return HostUIContainer.ScaleToDpi(RowHeight96); } }

        public ThemeColorGroups.Group Group { get { return group; } }

        public ThemeColorGroups.Entry SelectedEntry
        {
            get
            {
                // Null when no group is shown, and also for an empty group, where index 0 is
                // already out of range.
                if (group == null || selectedIndex < 0 || selectedIndex >= group.Colors.Length) return null;
                return group.Colors[selectedIndex];
            }
        }

        public event EventHandler SelectedEntryChanged;

        /// <summary>Raised by a double-click on a row.</summary>
        public event EventHandler ColorActivated;

        /// <summary>
        /// The selection survives only when the very same Group object is shown again, such as a
        /// repaint with a new colour function. SelectedEntryChanged is raised on every call, even
        /// when the selected entry is unchanged, and a null newGroup leaves the list empty.
        /// </summary>
        public void ShowGroup(ThemeColorGroups.Group newGroup, Func<ThemePartNames, Color> colorOfPart)
        {
            if (!ReferenceEquals(newGroup, group))
            {
                // Start each group on its top entry: a selection left over from another group would point
                // at a different element by index.
                selectedIndex = 0;
            }
            group = newGroup;
            colorOf = colorOfPart;
            Invalidate();
            SelectedEntryChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ApplyTheme(ThemeInfo theme)
        {
            backColor = theme.GetColorOf(ThemePartNames.WindowBackroundGradBegin);
            foreColor = theme.GetColorOf(ThemePartNames.WindowBackroundTextColor);
            // Text colour moved 40% toward the background for the hex values; for example, black
            // on white gives (102, 102, 102).
            mutedColor = Blend(foreColor, backColor, 0.4f);
            selectedStartColor = theme.GetColorOf(ThemePartNames.AccentGradBegin);
            selectedEndColor = theme.GetColorOf(ThemePartNames.AccentGradEnd);
            selectedForeColor = theme.GetColorOf(ThemePartNames.DefaultButtonText);
            borderColor = theme.GetColorOf(ThemePartNames.InnerBorder);
            // Two units larger than the theme font and always regular weight, whatever the theme's
            // style.
            Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            // Keeps the inherited BackColor in step with the colour OnPaint clears with.
            BackColor = backColor;
            Invalidate();
        }

        public void MoveSelection(int delta)
        {
            if (group == null || group.Colors.Length == 0) return;
            // Clamps rather than wraps: with 12 entries, index 10 plus 5 gives 11, and index 0
            // minus 1 stays 0, raising no event.
            int newIndex = Math.Max(0, Math.Min(group.Colors.Length - 1, selectedIndex + delta));
            if (newIndex != selectedIndex)
            {
                selectedIndex = newIndex;
                Invalidate();
                SelectedEntryChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private int RowAt(Point location)
        {
            if (group == null) return -1;
            // Rows start at Y = 0 with no scroll offset; with 36-pixel rows, Y = 80 is row 2, and
            // any Y below the last row gives -1.
            int row = location.Y / RowHeight;
            return (row >= 0 && row < group.Colors.Length) ? row : -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int row = RowAt(e.Location);
            // Presses outside the rows, or on the row already selected, change nothing and raise
            // no event.
            if (row >= 0 && row != selectedIndex)
            {
                selectedIndex = row;
                Invalidate();
                SelectedEntryChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Fires only over a row, never on empty space below the last entry.
            if (RowAt(e.Location) >= 0) ColorActivated?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var graphics = e.Graphics;
            // Cleared before the null check so an empty list still shows the themed background.
            graphics.Clear(backColor);
            if (group == null || colorOf == null) return;

            int rowHeight = RowHeight;
            // Layout sizes; where ScaleToDpi returns its argument unchanged, a row is 36 high and
            // the swatch is 46 by 24, leaving a 6-pixel margin above and below it.
            int padding = HostUIContainer.ScaleToDpi(8);
            int swatchWidth = HostUIContainer.ScaleToDpi(46);
            int swatchHeight = rowHeight - HostUIContainer.ScaleToDpi(12);
            int hexWidth = HostUIContainer.ScaleToDpi(100);
            TextFormatFlags textFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;

            for (int index = 0; index < group.Colors.Length; index++)
            {
                var entry = group.Colors[index];
                var row = new Rectangle(0, index * rowHeight, Width, rowHeight);

                Color rowForeColor = foreColor;
                Color rowMutedColor = mutedColor;
                // The selected row gets a vertical gradient in the highlighted-button colours, so
                // its text switches to that button's text colour.
                if (index == selectedIndex)
                {
                    using (var background = new System.Drawing.Drawing2D.LinearGradientBrush(row, selectedStartColor,
                        selectedEndColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                    {
                        graphics.FillRectangle(background, row);
                    }
                    rowForeColor = selectedForeColor;
                    // The hex also takes the selected text colour, because the muted colour was
                    // blended against the unselected background.
                    rowMutedColor = selectedForeColor;
                }

                Color swatchColor = colorOf(entry.Part);
                // Vertically centred in its row: with a row 36 high and a swatch 24 high, the
                // swatch starts 6 pixels below the row's top.
                var swatch = new Rectangle(row.Left + padding, row.Top + (rowHeight - swatchHeight) / 2,
                    swatchWidth, swatchHeight);
                using (var brush = new SolidBrush(swatchColor))
                {
                    graphics.FillRectangle(brush, swatch);
                }
                using (var pen = new Pen(borderColor))
                {
                    graphics.DrawRectangle(pen, swatch);
                }

                // On a row 400 wide with the sizes above, the swatch ends at 54, the label starts
                // at 62 and is 222 wide, ending 8 pixels before the hex column.
                var labelRect = new Rectangle(swatch.Right + padding, row.Top,
                    row.Width - swatch.Right - padding * 3 - hexWidth, rowHeight);
                TextRenderer.DrawText(graphics, entry.Label, Font, labelRect, rowForeColor, textFlags);

                // Hex column, 100 wide and right-aligned, placed padding in from the right edge;
                // at width 400 it starts at 292.
                var hexRect = new Rectangle(row.Right - padding - hexWidth, row.Top, hexWidth, rowHeight);
                TextRenderer.DrawText(graphics, ToHex(swatchColor), Font, hexRect, rowMutedColor,
                    textFlags | TextFormatFlags.Right);
            }
        }

        /// <summary>#RRGGBB.</summary>
        public static string ToHex(Color color)
        {
            // Alpha is ignored; for example, (255, 128, 0) gives #FF8000.
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        private static Color Blend(Color a, Color b, float amountOfB)
        {
            // Per-channel linear interpolation from a toward b, truncating toward zero; the colour
            // built has alpha 255 whatever the inputs' alpha.
            return Color.FromArgb(
                (int)(a.R + (b.R - a.R) * amountOfB),
                (int)(a.G + (b.G - a.G) * amountOfB),
                (int)(a.B + (b.B - a.B) * amountOfB));
        }
    }
}
