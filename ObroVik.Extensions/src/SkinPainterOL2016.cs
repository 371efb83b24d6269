/*
 * Adds 2016 theme support to the flat painter. The skin bitmap is picked by theme from an embedded
 * resource, and InitThemeColor sets the button and window colors for each theme and decides
 * isFluent. When isFluent is set and pane.IsSupportFluent() is true, the background is filled with
 * FluentBack and the main area gets a rounded panel in FluentFront outlined in Border. Otherwise
 * the pane's BackColor is used. Text is dark gray or white depending on the theme.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Reflection;


namespace ObroVik.Extensions
{
    //**********************************************************************
    // Purpose: Represents the Painter class for Outlook 2016
    //**********************************************************************
    internal class SkinPainterOL2016 : SkinPainterOL2013
    {
        internal SkinPainterOL2016(ADXContainerControl owner) : base(owner) { }

        #region Color of UI  (Hover\Pressed)
        /// <summary>
        /// Loaded on the first read and cached in skinBitmap; later reads return the cache without
        /// checking the theme again.
        /// </summary>
        internal override Bitmap SkinResourceBitmap
        {
            get
            {
                if (skinBitmap == null)
                {
                    // DarkGray and Black use the dark image, and every other theme uses the silver
                    // one.
                    string imageName = "Skin2013silver.png";
                    if (pane.ThemeIndex == ThemeColorIndex.Office2016_DarkGray || pane.ThemeIndex == ThemeColorIndex.Office2016_Black)
                        imageName = "Skin2016dark.png";
                    Assembly asm = Assembly.GetExecutingAssembly();
                    // The resource name is Utils.GetResourcePath(), then a dot, then the image
                    // name.
                    System.IO.Stream stream = asm.GetManifestResourceStream(Utils.GetResourcePath() + "." + imageName);
                    Bitmap m_sd = new Bitmap(stream);
                    if (m_sd != null)
                    {
                        // A Bitmap built from a stream needs that stream open for its whole
                        // lifetime. So the image is copied into a new Bitmap, the stream-backed
                        // one is disposed, and then the stream is closed.
                        skinBitmap = new Bitmap((Image)m_sd);
                        m_sd.Dispose();
                    }
                    stream.Dispose();
                }
                return skinBitmap;
            }
        }

        internal override void InitThemeColor(ThemeColorIndex index)
        {
            // The parent's button colors remain for themes other than DarkGray and Black, because
            // the default case changes only the window colors.
            base.InitThemeColor(index);
            switch (pane.ThemeIndex)
            {
                case ThemeColorIndex.Office2016_DarkGray:
                    BtnColor.FocusedBegin = Color.FromArgb(92, 92, 92);
                    BtnColor.FocusedEnd = Color.FromArgb(92, 92, 92);
                    BtnColor.SelectedBegin = Color.FromArgb(66, 66, 66);
                    BtnColor.SelectedEnd = Color.FromArgb(66, 66, 66);
                    WndColor.Background = OfficeColor.cl2016DarkWndBack;
                    WndColor.Border = Color.FromArgb(42, 42, 42);
                    WndColor.FluentBack = Color.FromArgb(82, 82, 82);
                    WndColor.FluentFront = Color.FromArgb(77, 77, 77);
                    break;
                case ThemeColorIndex.Office2016_Black:
                    BtnColor.FocusedBegin = Color.FromArgb(61, 61, 61);
                    BtnColor.FocusedEnd = Color.FromArgb(61, 61, 61);
                    BtnColor.SelectedBegin = Color.FromArgb(31, 31, 31);
                    BtnColor.SelectedEnd = Color.FromArgb(31, 31, 31);
                    WndColor.Background = OfficeColor.cl2016BlackWndBack;
                    WndColor.Border = Color.FromArgb(9, 9, 9);
                    WndColor.FluentBack = Color.FromArgb(8, 8, 8);
                    WndColor.FluentFront = Color.FromArgb(41, 41, 41);
                    break;
                default:
                    WndColor.Background = Color.White;
                    WndColor.Border = Color.FromArgb(217, 217, 217);
                    WndColor.FluentBack = Color.FromArgb(240, 240, 240);
                    WndColor.FluentFront = Color.White;
                    break;
            }
            // Either check turns Fluent on; drawing also requires pane.IsSupportFluent().
            isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("outlook");
        }
        #endregion

        #region Drawing

        protected internal override void DrawBackGround(Graphics dc, Rectangle rect)
        {
            if (isFluent && pane.IsSupportFluent())
                FillColor(dc, rect, WndColor.FluentBack);
            else
               FillColor(dc, rect, pane.BackColor);
        }

        internal override void DrawMainArea(Graphics dc, Rectangle rect)
        {
            // The inherited main-area drawing is empty, so only the rounded panel below is
            // painted.
            base.DrawMainArea(dc, rect);
            if (isFluent && pane.IsSupportFluent())
            {
                // rect is a copy. Taking one pixel off the width and height keeps the right and
                // bottom outline lines inside the area.
                rect.Width--; rect.Height--;
                // Anti-aliasing smooths the rounded corners, and the mode stays set on dc after
                // this call.
                dc.SmoothingMode = SmoothingMode.HighQuality;
                // The corner value 7 goes through pane.GetDPISize before drawing.
                DrawRoundedRect(dc, rect, pane.GetDPISize(7), WndColor.Border, WndColor.FluentFront);
            }
        }

        internal override Color GetPaneTextColor(ADXDrawControlState state)
        {
            // White, MediumGray and Colorful get dark gray, DarkGray and Black get white, and any
            // other theme gets black; state is not used.
            Color cl = Color.Black;
            switch (pane.ThemeIndex)
            {
                case ThemeColorIndex.Office2016_White:
                case ThemeColorIndex.Office2016_MediumGray:
                case ThemeColorIndex.Office2016_Colorful:
                    cl = Color.FromArgb(59, 59, 59);
                    break;
                case ThemeColorIndex.Office2016_DarkGray:
                case ThemeColorIndex.Office2016_Black:
                    cl = Color.White;
                    break;
            }
            return cl;
        }
        #endregion
    }
}
