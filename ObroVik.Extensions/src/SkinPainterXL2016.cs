/*
 * Adds 2016 themes and Fluent mode to the flat painter. InitThemeColor sets every button and
 * window color for each theme, then turns isFluent on when either check succeeds. For panes that
 * support Fluent, it also makes WndColor.Background the FluentFront color. With Fluent on and
 * supported, the background is a FluentBack fill and the main area gets a rounded FluentFront
 * panel outlined in Border. Otherwise the background repeats the parent's edge lines, now for
 * every theme. Pane text is white for the dark themes and the parent's color for the rest.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ObroVik.Extensions
{
    //**********************************************************************
    // Purpose: Represents the Painter class for Excel 2016
    //**********************************************************************
    internal class SkinPainterXL2016 : SkinPainterXL2013
    {
        internal SkinPainterXL2016(ADXContainerControl owner) : base(owner) { }

        #region Color of UI  (Hover\Pressed)
        internal override void InitThemeColor(ThemeColorIndex index)
        {
            // Every case below sets all four button colors, so the parent's hover and pressed
            // colors never survive; the base call still supplies the other theme colors.
            base.InitThemeColor(index);
            switch (pane.ThemeIndex)
            {
                case ThemeColorIndex.Office2016_DarkGray:
                    BtnColor.FocusedBegin = Color.FromArgb(92, 92, 92);
                    BtnColor.FocusedEnd = Color.FromArgb(92, 92, 92);
                    BtnColor.SelectedBegin = Color.FromArgb(66, 66, 66);
                    BtnColor.SelectedEnd = Color.FromArgb(66, 66, 66);
                    WndColor.FluentBack = Color.FromArgb(82, 82, 82);
                    WndColor.FluentFront = Color.FromArgb(77, 77, 77);
                    WndColor.Background = OfficeColor.cl2016DarkWndBack;
                    WndColor.Border = Color.FromArgb(42, 42, 42);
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
                    BtnColor.FocusedBegin = Color.FromArgb(245, 245, 245);
                    BtnColor.FocusedEnd = Color.FromArgb(245, 245, 245);
                    BtnColor.SelectedBegin = Color.FromArgb(235, 235, 235);
                    BtnColor.SelectedEnd = Color.FromArgb(235, 235, 235);
                    break;
            }

            // This must come after the switch so that, when Fluent is on and supported, Background
            // takes the FluentFront value just set for the theme.
            isFluent = Utils.IsOffice2406() || AdxMSOTheme.IsFluent2016("excel");
            if(isFluent && pane.IsSupportFluent())
                WndColor.Background = WndColor.FluentFront;
        }
        #endregion

        #region Drawing

        protected internal override void DrawBackGround(Graphics dc, Rectangle rect)
        {
            // The Fluent fill replaces both the BackColor fill and the edge lines.
            if (isFluent && pane.IsSupportFluent())
                FillColor(dc, rect, WndColor.FluentBack);
            else
            {
                // Unlike the parent, the edge lines are drawn under DarkGray as well.
                FillColor(dc, rect, pane.BackColor);
                ADXWindowLayout wl = pane.FormLayout;
                Pen p = new Pen(WndColor.Border);

                switch (wl)
                {
                    case ADXWindowLayout.Left:
                        dc.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Top);
                        break;
                    case ADXWindowLayout.Right:
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Left, rect.Bottom);
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Top);
                        break;
                    case ADXWindowLayout.Top:
                        dc.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Top);
                        break;
                    case ADXWindowLayout.Bottom:
                        dc.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Top);
                        break;
                    case ADXWindowLayout.Undocked:
                        break;
                }

                p.Dispose();
            }
        }

        internal override Color GetPaneTextColor(ADXDrawControlState state)
        {
            // DarkGray and Black give white; other themes keep the parent's fixed dark gray.
            return (pane.ThemeIndex == ThemeColorIndex.Office2016_Black || pane.ThemeIndex == ThemeColorIndex.Office2016_DarkGray) ? Color.White : base.GetPaneTextColor(state); 
        }

        /// <summary>
        /// Left empty, so no splitter is painted.
        /// </summary>
        internal override void DrawSplitter(Graphics dc, Rectangle rect) { }

        internal override void DrawMainArea(Graphics dc, Rectangle rect)
        {
            // The inherited main area is drawn first, then the rounded panel goes on top when
            // Fluent applies.
            base.DrawMainArea(dc, rect);
            if (isFluent && pane.IsSupportFluent())
            {
                // rect is a copy. Trimming one pixel keeps the right and bottom outline inside the
                // area.
                rect.Width--; rect.Height--;
                dc.SmoothingMode = SmoothingMode.HighQuality;
                // The corner value 6 passes through pane.GetDPISize, and the smoothing mode set
                // above stays on dc afterwards.
                DrawRoundedRect(dc, rect, pane.GetDPISize(6), WndColor.Border, WndColor.FluentFront);
            }
        }
        #endregion
    }
}
