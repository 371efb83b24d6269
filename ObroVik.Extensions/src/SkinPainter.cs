using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    /// <summary>Window colours of a skin.</summary>
    internal class WndColor
    {
        public Color Background = SystemColors.Control;
        public Color Border = SystemColors.ControlDark;
        public Color Shadow = SystemColors.ControlDark;
        public Color FluentBack = Color.FromArgb(240, 240, 240);
        public Color FluentFront = Color.White;
    }

    /// <summary>Button colours of a skin (hover and pressed).</summary>
    internal class BtnColor
    {
        public Color FocusedBegin = Color.FromArgb(255, 231, 162);
        public Color FocusedEnd = Color.FromArgb(255, 231, 162);
        public Color SelectedBegin = Color.FromArgb(255, 200, 120);
        public Color SelectedEnd = Color.FromArgb(255, 200, 120);
    }

    /// <summary>Colours of the header menu (the list of a pane's items).</summary>
    internal class MenuColor
    {
        public Color ItemBackground = SystemColors.Menu;
        public Color ItemIconArea = SystemColors.MenuHighlight;
    }

    /// <summary>Colours of the embedded form area.</summary>
    internal class ItemColor
    {
        public Color Border = SystemColors.ControlDark;
    }

    /// <summary>What a pane part hands to its owner's draw handlers.</summary>
    internal class DrawArgs : EventArgs
    {
        internal DrawArgs(AdxPanePart part, Graphics dc, Rectangle bounds)
        {
            this.Part = part;
            this.Graphics = dc;
            this.Bounds = bounds;
        }

        internal AdxPanePart Part { get; private set; }
        internal Graphics Graphics { get; private set; }
        internal Rectangle Bounds { get; private set; }
        internal bool Handled { get; set; }
    }

    internal class DrawControlArgs : DrawArgs
    {
        internal DrawControlArgs(AdxPanePart part, Graphics dc, Rectangle bounds, ADXDrawControlType controlType, ADXDrawControlState state, float alpha)
            : base(part, dc, bounds)
        {
            this.ControlType = controlType;
            this.State = state;
            this.Alpha = alpha;
        }

        internal ADXDrawControlType ControlType { get; private set; }
        internal ADXDrawControlState State { get; private set; }
        internal float Alpha { get; private set; }
    }

    internal class DrawContainerControlArgs : DrawArgs
    {
        internal DrawContainerControlArgs(AdxPanePart part, Graphics dc, Rectangle bounds, Rectangle clientBounds)
            : base(part, dc, bounds)
        {
            this.ClientBounds = clientBounds;
        }

        internal Rectangle ClientBounds { get; private set; }
    }

    internal class DrawContainerItemArgs : DrawArgs
    {
        internal DrawContainerItemArgs(AdxPanePart part, Graphics dc, Rectangle bounds, ADXContainerItem item, ADXDrawControlState state, float alpha)
            : base(part, dc, bounds)
        {
            this.Item = item;
            this.State = state;
            this.Alpha = alpha;
        }

        internal ADXContainerItem Item { get; private set; }
        internal ADXDrawControlState State { get; private set; }
        internal float Alpha { get; private set; }
    }

    /// <summary>
    /// Paints the pane chrome (background, header, buttons, splitter, borders) of a container
    /// control. Subclasses give each host and Office version its look. The button glyphs come
    /// from a skin bitmap: a resource when the assembly carries one, otherwise drawn here once.
    /// </summary>
    internal class SkinPainter : IDisposable
    {
        /// <summary>Size of one cell of the skin bitmap (at 96 dpi).</summary>
        protected const int SkinCell = 16;

        protected ADXContainerControl pane;
        protected ADXHostVersion appVersion = ADXHostVersion.vUnknown;
        protected bool newDesign = false;
        internal bool isFluent = false;
        protected Bitmap skinBitmap = null;

        internal WndColor WndColor = new WndColor();
        internal BtnColor BtnColor = new BtnColor();
        internal MenuColor MenuColor = new MenuColor();
        internal ItemColor ItemColor = new ItemColor();

        internal SkinPainter(ADXContainerControl owner)
        {
            this.pane = owner;
            if (owner != null)
            {
                this.appVersion = owner.AppVersion;
                this.newDesign = owner.NewDesign;
            }
        }

        internal ADXContainerControl Pane
        {
            get { return pane; }
        }

        /// <summary>Re-reads the pane's version and design and sets the theme colours.</summary>
        internal void Initialize()
        {
            if (pane != null)
            {
                appVersion = pane.AppVersion;
                newDesign = pane.NewDesign;
                InitThemeColor(pane.ThemeIndex);
            }
        }

        internal virtual void InitThemeColor(ThemeColorIndex index)
        {
            isFluent = false;
            WndColor.Background = SystemColors.Control;
            WndColor.Border = SystemColors.ControlDark;
            WndColor.Shadow = SystemColors.ControlDark;
            if (appVersion >= ADXHostVersion.v2013)
            {
                WndColor.Background = Color.White;
                WndColor.Border = Color.FromArgb(212, 212, 212);
                BtnColor.FocusedBegin = BtnColor.FocusedEnd = Color.FromArgb(205, 230, 247);
                BtnColor.SelectedBegin = BtnColor.SelectedEnd = Color.FromArgb(146, 192, 224);
            }
            MenuColor.ItemBackground = WndColor.Background;
            MenuColor.ItemIconArea = BtnColor.FocusedBegin;
            ItemColor.Border = WndColor.Border;
        }

        #region skin bitmap

        /// <summary>
        /// The skin image: one row of SkinCell-square cells per control state (Up, Focused, Down,
        /// Selected, Disabled), one column per control type; then a background strip.
        /// </summary>
        internal virtual Bitmap SkinResourceBitmap
        {
            get
            {
                if (skinBitmap == null)
                    skinBitmap = CreateSkinBitmap();
                return skinBitmap;
            }
        }

        private static readonly ADXDrawControlType[] glyphs = {
            ADXDrawControlType.Close, ADXDrawControlType.Minimize, ADXDrawControlType.Previous,
            ADXDrawControlType.Next, ADXDrawControlType.Splitter, ADXDrawControlType.Menu };

        protected virtual Bitmap CreateSkinBitmap()
        {
            int states = 5;
            Bitmap bmp = new Bitmap(SkinCell * (glyphs.Length + 1), SkinCell * (states + 1), PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                for (int s = 0; s < states; s++)
                {
                    Color c = s == (int)ADXDrawControlState.Disabled ? Color.Gray : Color.FromArgb(68, 68, 68);
                    using (Pen p = new Pen(c, 1.5f))
                    {
                        for (int i = 0; i < glyphs.Length; i++)
                            DrawGlyph(g, p, new Rectangle(i * SkinCell, s * SkinCell, SkinCell, SkinCell), glyphs[i]);
                    }
                }
                using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, states * SkinCell, bmp.Width, SkinCell), WndColor.Background, ControlPaint.Light(WndColor.Background), LinearGradientMode.Horizontal))
                    g.FillRectangle(b, 0, states * SkinCell, bmp.Width, SkinCell);
            }
            return bmp;
        }

        private static void DrawGlyph(Graphics g, Pen p, Rectangle cell, ADXDrawControlType type)
        {
            Rectangle r = Rectangle.Inflate(cell, -4, -4);
            int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
            switch (type)
            {
                case ADXDrawControlType.Close:
                    g.DrawLine(p, r.Left, r.Top, r.Right, r.Bottom);
                    g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Top);
                    break;
                case ADXDrawControlType.Minimize:
                    g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Bottom);
                    break;
                case ADXDrawControlType.Previous:
                    g.DrawLines(p, new Point[] { new Point(cx + 2, r.Top), new Point(cx - 2, cy), new Point(cx + 2, r.Bottom) });
                    break;
                case ADXDrawControlType.Next:
                    g.DrawLines(p, new Point[] { new Point(cx - 2, r.Top), new Point(cx + 2, cy), new Point(cx - 2, r.Bottom) });
                    break;
                case ADXDrawControlType.Splitter:
                    for (int i = -1; i <= 1; i++)
                        g.FillRectangle(p.Brush, cx - 1 + i * 3, cy - 1, 2, 2);
                    break;
                case ADXDrawControlType.Menu:
                    g.DrawLines(p, new Point[] { new Point(r.Left, cy - 2), new Point(cx, cy + 2), new Point(r.Right, cy - 2) });
                    break;
            }
        }

        internal Rectangle GetSkinRect(ADXDrawControlType type, ADXDrawControlState state)
        {
            int column = Array.IndexOf(glyphs, type);
            if (column < 0)
                return Rectangle.Empty;
            int row = state == ADXDrawControlState.Disabled ? (int)ADXDrawControlState.Disabled : 0;
            return new Rectangle(column * SkinCell, row * SkinCell, SkinCell, SkinCell);
        }

        internal Rectangle GetSkinRect(AdxSkinPartKind kind, ADXDrawControlState state)
        {
            Rectangle actual;
            return GetSkinRect(kind, state, out actual);
        }

        internal Rectangle GetSkinRect(AdxSkinPartKind kind, ADXDrawControlState state, out Rectangle actualSrc)
        {
            Rectangle r;
            switch (kind)
            {
                case AdxSkinPartKind.ButtonMinimize:
                    r = GetSkinRect(ADXDrawControlType.Minimize, state);
                    break;
                case AdxSkinPartKind.BackGround:
                    r = new Rectangle(0, 5 * SkinCell, SkinCell * (glyphs.Length + 1), SkinCell);
                    break;
                default:
                    r = new Rectangle(0, 5 * SkinCell, SkinCell, SkinCell);
                    break;
            }
            actualSrc = r;
            return r;
        }

        /// <summary>The destination of a skin image centred in a button, scaled to the pane's DPI.</summary>
        internal Rectangle GetImageRect(Rectangle btnRect, Rectangle imageRect)
        {
            int w = pane != null ? pane.GetDPISize(imageRect.Width) : imageRect.Width;
            int h = pane != null ? pane.GetDPISize(imageRect.Height) : imageRect.Height;
            return new Rectangle(btnRect.Left + (btnRect.Width - w) / 2, btnRect.Top + (btnRect.Height - h) / 2, w, h);
        }

        internal void DrawImage(Graphics dc, Rectangle dest, Rectangle src)
        {
            DrawImage(dc, dest, src, 1f);
        }

        internal void DrawImage(Graphics dc, Rectangle dest, Rectangle src, float alpha)
        {
            if (src.IsEmpty || dest.IsEmpty)
                return;
            Bitmap bmp = SkinResourceBitmap;
            if (bmp == null)
                return;
            if (alpha >= 1f)
            {
                dc.DrawImage(bmp, dest, src, GraphicsUnit.Pixel);
                return;
            }
            using (ImageAttributes attr = new ImageAttributes())
            {
                ColorMatrix cm = new ColorMatrix();
                cm.Matrix33 = alpha;
                attr.SetColorMatrix(cm);
                dc.DrawImage(bmp, dest, src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, attr);
            }
        }

        /// <summary>Draws a skin image stretched over a rectangle.</summary>
        internal void DrawImageByParts(Graphics dc, Rectangle dest, Rectangle src, Rectangle actualSrc, float alpha)
        {
            DrawImage(dc, dest, actualSrc.IsEmpty ? src : actualSrc, alpha);
        }

        #endregion

        #region primitives

        internal void FillColor(Graphics dc, Rectangle rect, Color color)
        {
            using (SolidBrush b = new SolidBrush(color))
                dc.FillRectangle(b, rect);
        }

        internal void DrawFrame(Graphics dc, Rectangle rect, int width, Color color)
        {
            using (Pen p = new Pen(color))
            {
                Rectangle r = rect;
                for (int i = 0; i < width && r.Width >= 0 && r.Height >= 0; i++)
                {
                    dc.DrawRectangle(p, r);
                    r.Inflate(-1, -1);
                }
            }
        }

        internal void DrawFrame3D(Graphics dc, Rectangle rect, int width, Border3DStyle style, Border3DSide sides)
        {
            Rectangle r = rect;
            for (int i = 0; i < width && r.Width > 0 && r.Height > 0; i++)
            {
                ControlPaint.DrawBorder3D(dc, r, style, sides);
                r.Inflate(-1, -1);
            }
        }

        internal bool DrawGradient(Graphics dc, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return false;
            bool vertical = pane == null || pane.PaneLayout == AdxPaneLayout.plVertical;
            using (LinearGradientBrush b = new LinearGradientBrush(rect, ControlPaint.Light(WndColor.Background), WndColor.Background,
                vertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
                dc.FillRectangle(b, rect);
            return true;
        }

        /// <summary>The background of an Office task pane: the window colour with its border.</summary>
        internal bool DrawCTPBackground(Graphics dc, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return false;
            FillColor(dc, rect, WndColor.Background);
            return true;
        }

        /// <summary>
        /// Fills with the host's own gradient colour, taken from the skin background strip at the
        /// theme offset; false when there is nothing to sample.
        /// </summary>
        internal bool DrawHostGradient(Graphics dc, Rectangle rect, int offset)
        {
            Bitmap bmp = SkinResourceBitmap;
            if (bmp == null || rect.Width <= 0 || rect.Height <= 0)
                return false;
            Rectangle src = GetSkinRect(AdxSkinPartKind.BackGround, ADXDrawControlState.Up);
            int x = Math.Max(src.Left, Math.Min(src.Right - 1, src.Left + offset));
            FillColor(dc, rect, bmp.GetPixel(x, src.Top + src.Height / 2));
            return true;
        }

        internal void DrawRoundedRect(Graphics dc, Rectangle rect, int radius, Color border, Color fill)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            int d = Math.Max(1, Math.Min(radius * 2, Math.Min(rect.Width, rect.Height)));
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(rect.Left, rect.Top, d, d, 180, 90);
                path.AddArc(rect.Right - d, rect.Top, d, d, 270, 90);
                path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
                path.AddArc(rect.Left, rect.Bottom - d, d, d, 90, 90);
                path.CloseFigure();
                using (SolidBrush b = new SolidBrush(fill))
                    dc.FillPath(b, path);
                using (Pen p = new Pen(border))
                    dc.DrawPath(p, path);
            }
        }

        #endregion

        #region parts

        protected internal virtual void DrawBackGround(Graphics dc, Rectangle rect)
        {
            FillColor(dc, rect, pane != null ? pane.BackColor : WndColor.Background);
        }

        internal virtual void DrawMainArea(Graphics dc, Rectangle rect)
        {
        }

        internal virtual void DrawHeader(Graphics dc, Rectangle rect, int BorderSize)
        {
            if (pane != null && pane.IsHeaderHighlight())
                FillColor(dc, rect, BtnColor.FocusedBegin);
        }

        internal virtual void DrawHeaderBorder(Graphics dc, Rectangle rect, int width)
        {
            if (width > 0)
                DrawFrame(dc, new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 1), width, WndColor.Border);
        }

        internal virtual void DrawHeaderMinimize(Graphics dc, Rectangle rect, int BorderSize)
        {
            DrawHeader(dc, rect, BorderSize);
        }

        internal virtual void DrawBorder(Graphics dc, Rectangle rect, int depth)
        {
            if (depth > 0)
                DrawFrame(dc, rect, depth, ItemColor.Border);
        }

        internal virtual void DrawSplitter(Graphics dc, Rectangle rect)
        {
            FillColor(dc, rect, pane != null ? pane.BackColor : WndColor.Background);
        }

        internal virtual void DrawSplitterButton(Graphics dc, Rectangle rect, ADXDrawControlState state)
        {
            if (state == ADXDrawControlState.Focused)
                FillColor(dc, rect, BtnColor.FocusedBegin);
            else if (state == ADXDrawControlState.Down || state == ADXDrawControlState.Selected)
                FillColor(dc, rect, BtnColor.SelectedBegin);
            Rectangle src = GetSkinRect(ADXDrawControlType.Splitter, state);
            DrawImage(dc, GetImageRect(rect, src), src);
        }

        internal virtual void DrawSeparator(Graphics dc, Rectangle rect)
        {
            using (Pen p = new Pen(WndColor.Border))
            {
                if (rect.Width >= rect.Height)
                    dc.DrawLine(p, rect.Left, rect.Top + rect.Height / 2, rect.Right, rect.Top + rect.Height / 2);
                else
                    dc.DrawLine(p, rect.Left + rect.Width / 2, rect.Top, rect.Left + rect.Width / 2, rect.Bottom);
            }
        }

        internal virtual void DrawPaneButton(Graphics dc, Rectangle btnRect, ADXDrawControlType btnImage, ADXDrawControlState state, float alpha)
        {
            if (btnImage == ADXDrawControlType.Splitter)
            {
                DrawSplitterButton(dc, btnRect, state);
                return;
            }
            if (btnImage == ADXDrawControlType.Separator)
            {
                DrawSeparator(dc, btnRect);
                return;
            }
            switch (state)
            {
                case ADXDrawControlState.Focused:
                    FillColor(dc, btnRect, BtnColor.FocusedBegin);
                    break;
                case ADXDrawControlState.Down:
                case ADXDrawControlState.Selected:
                    FillColor(dc, btnRect, BtnColor.SelectedBegin);
                    break;
            }
            Rectangle src = GetSkinRect(btnImage, state);
            DrawImage(dc, GetImageRect(btnRect, src), src, state == ADXDrawControlState.Disabled ? 0.5f * alpha : alpha);
        }

        internal virtual void DrawGalleryItem(Graphics dc, Rectangle rect, ADXContainerItem item, ADXDrawControlState state, float alpha)
        {
            switch (state)
            {
                case ADXDrawControlState.Focused:
                    FillColor(dc, rect, BtnColor.FocusedBegin);
                    break;
                case ADXDrawControlState.Down:
                case ADXDrawControlState.Selected:
                    FillColor(dc, rect, BtnColor.SelectedBegin);
                    break;
            }
        }

        internal virtual void DrawMenuItem(Graphics dc, MenuItem menuItem, Rectangle rect, Font font, DrawItemState state, AdxTaskPanePreset preset)
        {
            bool selected = (state & DrawItemState.Selected) == DrawItemState.Selected;
            FillColor(dc, rect, selected ? MenuColor.ItemIconArea : MenuColor.ItemBackground);
            TextRenderer.DrawText(dc, menuItem.Text, font, rect, SystemColors.MenuText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        /// <summary>The soft shadow around a floating or docked pane.</summary>
        internal virtual void DrawShadow(Graphics dc, Rectangle rect)
        {
            DrawShadow(dc, rect, AdxSkinPartKind.Shadow);
        }

        internal void DrawShadow(Graphics dc, Rectangle rect, AdxSkinPartKind kind)
        {
            for (int i = 0; i < 4; i++)
            {
                using (Pen p = new Pen(Color.FromArgb(40 - i * 10, Color.Black)))
                    dc.DrawRectangle(p, Rectangle.Inflate(rect, -i, -i));
            }
        }

        internal virtual Color GetPaneTextColor(ADXDrawControlState state)
        {
            return state == ADXDrawControlState.Disabled ? SystemColors.GrayText : SystemColors.ControlText;
        }

        /// <summary>Draws the icon of item index (-1: the pane's own icon).</summary>
        internal virtual void DrawIconIndex(Graphics dc, Rectangle rect, int index)
        {
            Image icon = pane != null ? pane.GetItemIcon(index) : null;
            if (icon == null || rect.Width <= 0 || rect.Height <= 0)
                return;
            int w = Math.Min(rect.Width, pane.TaskIconWidth), h = Math.Min(rect.Height, pane.TaskIconHeight);
            dc.DrawImage(icon, new Rectangle(rect.Left + (rect.Width - w) / 2, rect.Top + (rect.Height - h) / 2, w, h));
        }

        /// <summary>Draws the caption of item index (-1: the pane's own caption).</summary>
        internal virtual void DrawPaneTextIndex(Graphics dc, Rectangle rect, int index, ADXDrawControlState state)
        {
            if (pane == null || rect.Width <= 0 || rect.Height <= 0)
                return;
            string text = pane.GetItemText(index);
            if (String.IsNullOrEmpty(text))
                return;
            TextRenderer.DrawText(dc, text, pane.CaptionFont, rect, GetPaneTextColor(state),
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        #endregion

        public virtual void Dispose()
        {
            if (skinBitmap != null)
            {
                skinBitmap.Dispose();
                skinBitmap = null;
            }
        }
    }
}
