/*
 * Drives the margins and paper side of a Word page-setup dialog. It switches the F-key shortcut
 * buttons between the left and right halves of the margins tab, and fades the active tab's panel
 * colors in on a timer. It keeps each collapsible tab's back panel and image fitted below its
 * header, applies orientation changes to the shared print settings and the preview, and steps
 * margin and gutter text boxes in tenths. It also paints connector brackets with arrowheads around
 * four shortcut buttons. The methods share currentPrintSettings, the dirty flag, the loaded flag
 * and the two panel colors, and SetOrientation must store the new orientation before
 * RotatePreviewPane reads it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObroVik.WD;
using BriraLin.Common;
using BriraLin.Controls;
using Microsoft.Office.Interop.Word;
using Point = System.Drawing.Point;

namespace BriraLin.Dialogs.Word
{
    internal partial class PageSetup2Dialog : BriraLin.Dialogs.MyFormBase<PageSetup2Model>, BriraLin.Dialogs.Word.IPageSetup2View
    {
        /// <summary>
        /// The two sides are handled as mirror images: MarginsLeft enables the eight left-margin
        /// shortcut buttons and disables the right-side ones, while MarginsRight does the reverse.
        /// Any other side, such as Paper, reaches the default branch and leaves every button as it
        /// was.
        /// </summary>
        private void ActivateSideControls(ActiveTabPages side)
        {
            switch (side)
            {
                case ActiveTabPages.MarginsLeft:
                    SetButtonState(F1MarginsLeftButton, true);
                    SetButtonState(F2MarginsLeftButton, true);
                    SetButtonState(F3MarginsLeftButton, true);
                    SetButtonState(F4MarginsLeftButton, true);
                    SetButtonState(F5MarginsLeftButton, true);
                    SetButtonState(F6MarginsLeftButton, true);
                    SetButtonState(F7MarginsLeftButton, true);
                    SetButtonState(F8MarginsLeftButton, true);
                    SetButtonState(F4OrientationButton, false);
                    SetButtonState(F1GutterButton, false);
                    SetButtonState(F2GutterButton, false);
                    SetButtonState(F3GutterPositionButton, false);
                    SetButtonState(F5MultiplePagesButton, false);
                    SetButtonState(F6ApplyToButton1, false);
                    break;
                // F4OrientationButton is set twice in this case; the later call, driven by
                // portraitPanel.Enabled, decides its final state.
                case ActiveTabPages.MarginsRight:
                    SetButtonState(F4OrientationButton, true);
                    SetButtonState(F1GutterButton, true);
                    SetButtonState(F2GutterButton, true);
                    SetButtonState(F5MultiplePagesButton, true);
                    SetButtonState(F6ApplyToButton1, true);
                    // The gutter position can only be chosen when none of mirror margins, two
                    // pages on one sheet or book fold is on. The panel is set first because the
                    // next line copies its Enabled value to the shortcut button.
                    gutterPosPanel.Enabled = !currentPrintSettings.MirrorMargins && !currentPrintSettings.TwoPagesOnOne && !currentPrintSettings.BookFold;
                    SetButtonState(F3GutterPositionButton, gutterPosPanel.Enabled);
                    // Book fold locks the orientation, so the orientation panel and its shortcut
                    // button are disabled together whenever BookFold is set.
                    portraitPanel.Enabled = !currentPrintSettings.BookFold;
                    SetButtonState(F4OrientationButton, portraitPanel.Enabled);
                    SetButtonState(F1MarginsLeftButton, false);
                    SetButtonState(F2MarginsLeftButton, false);
                    SetButtonState(F3MarginsLeftButton, false);
                    SetButtonState(F4MarginsLeftButton, false);
                    SetButtonState(F5MarginsLeftButton, false);
                    SetButtonState(F6MarginsLeftButton, false);
                    SetButtonState(F7MarginsLeftButton, false);
                    SetButtonState(F8MarginsLeftButton, false);
                    break;
                default:
                    break;
            }
            return;
        }
        /// <summary>
        /// Swaps a button between the active and inactive palettes: both fill-blend stops and both
        /// left 3D border colors are replaced, UpdateDimBlends is called once the new colors are in
        /// place, and only then is Enabled changed. Passing true and then false restores the
        /// inactive look exactly, because each branch writes all four colors.
        /// </summary>
        private void SetButtonState(SharpButton button, bool state)
        {
            if (state)
            {

                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;
                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;
                button.UpdateDimBlends();
                button.Enabled = true;
                return;
            }
            button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
            button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
            button.Left3DBorderColor1 = line3DInactiveStartColor;
            button.Left3DBorderColor2 = line3DInactiveEndColor;
            button.UpdateDimBlends();
            button.Enabled = false;
        }
        /// <summary>
        /// Fades the active tab in: each tick raises the alpha of both panel colors by 70, caps it
        /// at 255 and repaints through SetTabState. Starting from alpha 0 the steps are 70, 140,
        /// 210 and then 255, so the timer stops on the fourth tick. Both margins sides repaint tab
        /// index 0 and Paper repaints index 1. If the current tab is none of these three, nothing
        /// is repainted and the timer stops at once.
        /// </summary>
        private void BackColorTimer_Tick(object sender, EventArgs e)
        {
            int newColor;
            if (currentActiveTabPage == ActiveTabPages.MarginsLeft)
            {
                // The new alpha is taken from activePanelColor alone and applied to both colors,
                // so the inactive color follows the active one even if its own alpha differed.
                newColor = activePanelColor.A;
                newColor += 70;
                if (newColor > 255) newColor = 255;
                // Color.FromArgb with an alpha and a base color keeps the base color's red, green
                // and blue and replaces only the alpha.
                activePanelColor = System.Drawing.Color.FromArgb(newColor, activePanelColor);
                inactivePanelColor = System.Drawing.Color.FromArgb(newColor, inactivePanelColor);
                SetTabState(0, ActiveTabPages.MarginsLeft, true);
                // Returning here keeps the timer running; only a fully opaque color falls through
                // to the Stop call below.
                if (newColor < 255) return;
            }
            else if (currentActiveTabPage == ActiveTabPages.MarginsRight)
            {
                newColor = activePanelColor.A;
                newColor += 70;
                if (newColor > 255) newColor = 255;
                activePanelColor = System.Drawing.Color.FromArgb(newColor, activePanelColor);
                inactivePanelColor = System.Drawing.Color.FromArgb(newColor, inactivePanelColor);
                SetTabState(0, ActiveTabPages.MarginsRight, true);
                if (newColor < 255) return;
            }
            else if (currentActiveTabPage == ActiveTabPages.Paper)
            {
                newColor = activePanelColor.A;
                newColor += 70;
                if (newColor > 255) newColor = 255;
                activePanelColor = System.Drawing.Color.FromArgb(newColor, activePanelColor);
                inactivePanelColor = System.Drawing.Color.FromArgb(newColor, inactivePanelColor);
                SetTabState(1, ActiveTabPages.Paper, true);
                if (newColor < 255) return;
            }
            backColorTimer.Stop();
        }
        /// <summary>
        /// Layout and Resize both route to the same method, so the back panel follows the tab
        /// whichever event fires first.
        /// </summary>
        private void paperTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizePaperTab();
        }
        private void paperTab_Resize(object sender, EventArgs e)
        {
            ResizePaperTab();
        }
        /// <summary>
        /// Fits the back panel and the tab image to the body of the paper tab, the band between its
        /// collapsed and expanded heights. For example, with CollapsedHeight 30, ExpandedHeight 230
        /// and a display width of 400, both controls go to (2, 28) with size 400 by 200, reaching 2
        /// pixels up into the header strip.
        /// </summary>
        private void ResizePaperTab()
        {
            // Nothing is moved until the loaded flag is set, so layout events raised while the
            // dialog is still being built are ignored.
            if (loaded)
            {
                System.Drawing.Point point1 = new System.Drawing.Point(2, paperTab.CollapsedHeight - 2);
                System.Drawing.Size size1 = new System.Drawing.Size(paperTab.DisplayRectangle.Width, paperTab.ExpandedHeight - paperTab.CollapsedHeight);
                // The location is written only when either control differs from the target, and
                // then to both, which keeps the panel and the image stacked exactly on top of each
                // other.
                if (point1 != paperBackPanel.Location || point1 != paperTabImage.Location)
                {
                    paperBackPanel.Location = point1;
                    paperTabImage.Location = point1;
                }
                // As with the location, the size is assigned only on a mismatch, so repeated
                // layout events with unchanged geometry leave both controls untouched.
                if (size1 != paperBackPanel.Size || size1 != paperTabImage.Size)
                {
                    paperBackPanel.Size = size1;
                    paperTabImage.Size = size1;
                    return;
                }
            }
        }
        /// <summary>
        /// The margins tab uses the same handler pair as the paper tab, both ending in one resize
        /// method.
        /// </summary>
        private void marginsTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeMarginsTab();
        }
        private void marginsTab_Resize(object sender, EventArgs e)
        {
            ResizeMarginsTab();
        }
        /// <summary>
        /// Applies the same geometry as ResizePaperTab to the margins tab's back panel and image: x
        /// 2, y two pixels above the collapsed height, full display width, and height equal to
        /// ExpandedHeight minus CollapsedHeight.
        /// </summary>
        private void ResizeMarginsTab()
        {
            if (loaded)
            {
                System.Drawing.Point point1 = new System.Drawing.Point(2, marginsTab.CollapsedHeight - 2);
                System.Drawing.Size size1 = new System.Drawing.Size(marginsTab.DisplayRectangle.Width, marginsTab.ExpandedHeight - marginsTab.CollapsedHeight);
                if (point1 != marginsBackPanel.Location || point1 != marginsTabImage.Location)
                {
                    marginsBackPanel.Location = point1;
                    marginsTabImage.Location = point1;
                }
                if (size1 != marginsBackPanel.Size || size1 != marginsTabImage.Size)
                {
                    marginsBackPanel.Size = size1;
                    marginsTabImage.Size = size1;
                    return;
                }
            }
        }
        /// <summary>
        /// The layout tab follows the same pattern, with Layout and Resize both calling
        /// ResizelayoutTab.
        /// </summary>
        private void layoutTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizelayoutTab();
        }
        private void layoutTab_Resize(object sender, EventArgs e)
        {
            ResizelayoutTab();
        }
        /// <summary>
        /// Gives the layout tab's back panel and image the same placement and size rule as the
        /// other two tabs, again skipped until loaded is set.
        /// </summary>
        private void ResizelayoutTab()
        {
            if (loaded)
            {
                System.Drawing.Point point1 = new System.Drawing.Point(2, layoutTab.CollapsedHeight - 2);
                System.Drawing.Size size1 = new System.Drawing.Size(layoutTab.DisplayRectangle.Width, layoutTab.ExpandedHeight - layoutTab.CollapsedHeight);
                if (point1 != layoutBackPanel.Location || point1 != layoutTabImage.Location)
                {
                    layoutBackPanel.Location = point1;
                    layoutTabImage.Location = point1;
                }
                if (size1 != layoutBackPanel.Size || size1 != layoutTabImage.Size)
                {
                    layoutBackPanel.Size = size1;
                    layoutTabImage.Size = size1;
                    return;
                }
            }
        }
        /// <summary>
        /// Applies an orientation to the shared print settings and the preview. The force flag lets
        /// a caller redraw the preview and the highlight for an unchanged orientation without
        /// marking the settings as changed.
        /// </summary>
        public void SetOrientation(WdOrientation orientation, bool force = false)
        {
            // The non-short-circuit | evaluates both operands, but with two bool values the result
            // matches ||.
            if (currentPrintSettings.Orientation != orientation
                | force
                )
            {
                // Only a real change sets dirty; a forced call with the same orientation refreshes
                // the view and leaves the flag alone.
                if (currentPrintSettings.Orientation != orientation)
                    dirty = true;

                // The orientation is stored before the preview is rotated because
                // RotatePreviewPane decides its shape from currentPrintSettings.Orientation.
                currentPrintSettings.Orientation = orientation;

                RotatePreviewPane();
                // After rotation, the preview document is re-sized and re-margined from
                // defaultSize and defaultMargins rather than from the values being edited.
                UpdateDocumentSize(defaultSize.Width, defaultSize.Height);
                UpdateDocumentMargins(defaultMargins);
                // The chosen orientation's panel turns yellow and its image gets all borders,
                // while the other goes to WhiteSmoke with no border. Any other value sets both
                // labels to WhiteSmoke and removes both image borders.
                switch (orientation)
                {
                    case WdOrientation.wdOrientPortrait:
                        portraitPanel.BackColor = System.Drawing.Color.Yellow;
                        portraitImagePanel.BorderAppearance = BorderAppearance.AllBorders;
                        landscapePanel.BackColor = System.Drawing.Color.WhiteSmoke;
                        landscapeImagePanel.BorderAppearance = BorderAppearance.NoBorder;
                        break;
                    case WdOrientation.wdOrientLandscape:
                        portraitPanel.BackColor = System.Drawing.Color.WhiteSmoke;
                        portraitImagePanel.BorderAppearance = BorderAppearance.NoBorder; ;
                        landscapePanel.BackColor = System.Drawing.Color.Yellow;
                        landscapeImagePanel.BorderAppearance = BorderAppearance.AllBorders;
                        break;
                    default:
                        portraitLabel.BackColor = System.Drawing.Color.WhiteSmoke;
                        portraitImagePanel.BorderAppearance = BorderAppearance.NoBorder;
                        landscapeLabel.BackColor = System.Drawing.Color.WhiteSmoke;
                        landscapeImagePanel.BorderAppearance = BorderAppearance.NoBorder;
                        break;
                }
            }
        }
        /// <summary>
        /// Steps the top margin down by 0.1. Text that Convert.ToSingle cannot parse under the
        /// current culture is logged and treated as 0. The result is clamped at 0 and rounded to
        /// one decimal. For example, "1.0" becomes "0.9", and "0.1" becomes 0, which is shown as
        /// "0.0".
        /// </summary>
        private void DecrementMarginTop()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(topMarginsText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value -= 0.1F;
            // Clamping here, before rounding, means a small positive value such as 0.04 drops to
            // exactly 0 instead of going negative.
            if (value <= 0) value = 0;
            value = (float)System.Math.Round(value, 1);
            // float.ToString drops a zero fraction, so 2 would show as "2". Appending the current
            // culture's decimal separator and "0" keeps every whole value in the "2.0" form.
            if ((value - System.Math.Truncate(value)) == 0)
                topMarginsText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                topMarginsText.Text = value.ToString();
            // oldValue is the value as parsed, before stepping, so the change callback is skipped
            // only when the clamp left it unchanged, as when 0 is decremented again.
            if (oldValue != value)
                OnMarginTopValueChanged();
        }
        /// <summary>
        /// Steps the top margin up by 0.1, capping at 99.99 before rounding to one decimal. Because
        /// 99.99 rounds to 100, the highest value reached is 100.0. A further increment lands on
        /// 100 again, matches oldValue and raises no change callback.
        /// </summary>
        private void IncrementMarginTop()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(topMarginsText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value += 0.1F;
            if (value > 99.99F) value = 99.99F;
            value = (float)System.Math.Round(value, 1);
            if ((value - System.Math.Truncate(value)) == 0)
                topMarginsText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                topMarginsText.Text = value.ToString();
            if (oldValue != value)
                OnMarginTopValueChanged();
        }
        /// <summary>
        /// Left-margin counterpart of DecrementMarginTop: unparseable text counts as 0, the floor
        /// is 0, the value is rounded to tenths, and OnMarginLeftValueChanged runs only on a real
        /// change.
        /// </summary>
        private void DecrementMarginLeft()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(leftMarginsText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value -= 0.1F;
            if (value <= 0) value = 0;
            value = (float)System.Math.Round(value, 1);
            if ((value - System.Math.Truncate(value)) == 0)
                leftMarginsText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                leftMarginsText.Text = value.ToString();
            if (oldValue != value)
                OnMarginLeftValueChanged();
        }
        /// <summary>
        /// Left-margin counterpart of IncrementMarginTop, with the same 99.99 cap that rounds to a
        /// shown maximum of 100.0.
        /// </summary>
        private void IncrementMarginLeft()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(leftMarginsText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value += 0.1F;
            if (value > 99.99F) value = 99.99F;
            value = (float)System.Math.Round(value, 1);
            if ((value - System.Math.Truncate(value)) == 0)
                leftMarginsText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                leftMarginsText.Text = value.ToString();
            if (oldValue != value)
                OnMarginLeftValueChanged();
        }
        /// <summary>
        /// Steps the right margin down by 0.1 with the same parse fallback, zero floor, rounding
        /// and whole-number formatting as the other margin decrements.
        /// </summary>
        private void DecrementMarginRight()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(rightMarginsText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value -= 0.1F;
            if (value <= 0) value = 0;
            value = (float)System.Math.Round(value, 1);
            if ((value - System.Math.Truncate(value)) == 0)
                rightMarginsText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                rightMarginsText.Text = value.ToString();
            if (oldValue != value)
                OnMarginRightValueChanged();
        }
        /// <summary>
        /// Steps the right margin up by 0.1. The cap and the rounding to tenths match the other
        /// increments, and OnMarginRightValueChanged fires only when the value moved.
        /// </summary>
        private void IncrementMarginRight()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(rightMarginsText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value += 0.1F;
            if (value > 99.99F) value = 99.99F;
            value = (float)System.Math.Round(value, 1);
            if ((value - System.Math.Truncate(value)) == 0)
                rightMarginsText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                rightMarginsText.Text = value.ToString();
            if (oldValue != value)
                OnMarginRightValueChanged();
        }
        /// <summary>
        /// Bottom-margin decrement with the same rules; for example "0.05" becomes "0.0" and still
        /// raises the change callback, because 0 differs from the parsed 0.05.
        /// </summary>
        private void DecrementMarginBottom()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(bottomMarginsText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value -= 0.1F;
            if (value <= 0) value = 0;
            value = (float)System.Math.Round(value, 1);
            if ((value - System.Math.Truncate(value)) == 0)
                bottomMarginsText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                bottomMarginsText.Text = value.ToString();
            if (oldValue != value)
                OnMarginBottomValueChanged();
        }
        /// <summary>
        /// Bottom-margin increment with the same rules as the other margin increments.
        /// </summary>
        private void IncrementMarginBottom()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(bottomMarginsText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value += 0.1F;
            if (value > 99.99F) value = 99.99F;
            value = (float)System.Math.Round(value, 1);
            if ((value - System.Math.Truncate(value)) == 0)
                bottomMarginsText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                bottomMarginsText.Text = value.ToString();
            if (oldValue != value)
                OnMarginBottomValueChanged();
        }
        /// <summary>
        /// Steps the gutter up by 0.1 with the same parsing, cap, rounding and formatting as the
        /// margin increments. Instead of a change callback, it marks the settings dirty and stores
        /// the gutter in currentPrintSettings directly.
        /// </summary>
        private void IncrementGutter()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(gutterText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value += 0.1F;
            if (value > 99.99F) value = 99.99F;
            value = (float)System.Math.Round(value, 1);
            if ((value - System.Math.Truncate(value)) == 0)
                gutterText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                gutterText.Text = value.ToString();
            if (oldValue != value)
            {
                dirty = true;
                // The stored gutter is parsed back from the freshly formatted text. That text was
                // written under the current culture, so Convert.ToSingle reads it back as the
                // rounded value.
                currentPrintSettings.Gutter = Convert.ToSingle(gutterText.Text);
            }
        }
        /// <summary>
        /// Steps the gutter down by 0.1 with a floor of 0, and updates dirty and
        /// currentPrintSettings.Gutter only when the value actually changed.
        /// </summary>
        private void DecrementGutter()
        {
            float value = 0;
            try
            {
                value = Convert.ToSingle(gutterText.Text);
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
            float oldValue = value;
            value -= 0.1F;
            if (value <= 0) value = 0;
            value = (float)System.Math.Round(value, 1);
            if ((value - System.Math.Truncate(value)) == 0)
                gutterText.Text = value.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                gutterText.Text = value.ToString();
            if (oldValue != value)
            {
                dirty = true;
                currentPrintSettings.Gutter = Convert.ToSingle(gutterText.Text);
            }
        }
        /// <summary>
        /// Paints a connector around the orientation shortcut button, sized from 12 and 4 logical
        /// pixels scaled to the DPI. It draws a stub down from the bottom center, a bar left along
        /// the bottom, a bar up the left side, a bar right along the top and a short stub down
        /// toward the button, and it ends in a downward triangle whose tip touches the button's top
        /// edge.
        /// </summary>
        private void F4OrientationBox_OnBeforePaint(object sender, Graphics g, System.Drawing.PointF[] points)
        {
            int width = F4OrientationButton.Width;
            int height = F4OrientationButton.Height;
            int lineSize = AppContainer.HostUIContainer.ScaleToDpi(12);
            int borderSize = AppContainer.HostUIContainer.ScaleToDpi(4);
            g.FillRectangle(Brushes.Black,
                F4OrientationButton.Left + width / 2,
                F4OrientationButton.Top + height,
                borderSize,
                lineSize);
            // The bottom bar is placed lineSize minus borderSize below the button, so its lower
            // edge lines up with the end of the stub drawn just above.
            g.FillRectangle(Brushes.Black,
                F4OrientationButton.Left - lineSize,
                F4OrientationButton.Top + F4OrientationButton.Height + (lineSize - borderSize),
                width / 2 + lineSize,
                borderSize);
            g.FillRectangle(Brushes.Black,
                F4OrientationButton.Left - lineSize,
                F4OrientationButton.Top - lineSize,
                borderSize,
                F4OrientationButton.Height + lineSize * 2);
            g.FillRectangle(Brushes.Black,
                F4OrientationButton.Left - lineSize,
                F4OrientationButton.Top - lineSize,
                width / 2 + lineSize,
                borderSize);
            // This stub is shortened by 5 scaled pixels so that it stops where the arrowhead
            // starts. With a scale that leaves values unchanged and the button at Left 100, Top
            // 50, Width 40, the stub covers y 38 to 45. The triangle then spans (116,44), (128,44)
            // and (122,50).
            g.FillRectangle(Brushes.Black,
                F4OrientationButton.Left + width / 2,
                F4OrientationButton.Top - lineSize,
                borderSize,
                lineSize - AppContainer.HostUIContainer.ScaleToDpi(5));
            // The arrowhead is 4 scaled pixels wider than the bar on each side and is centered on
            // the bar's middle, borderSize/2 to the right of Left plus width/2.
            PointF[] points1 = new PointF[3]{ new PointF(F4OrientationButton.Left + width / 2 - AppContainer.HostUIContainer.ScaleToDpi(4),
                F4OrientationButton.Top - lineSize/2),
            new PointF(F4OrientationButton.Left + width / 2 + borderSize + AppContainer.HostUIContainer.ScaleToDpi(4),
                F4OrientationButton.Top - lineSize/2),
            new PointF(F4OrientationButton.Left + width / 2 + borderSize/2,
                F4OrientationButton.Top)};
            // GraphicsPath is disposable, so the using block frees it once the triangle is filled.
            // The three points need no explicit close because FillPath fills the shape as closed.
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }
        /// <summary>
        /// Draws the same bracket and arrowhead as the orientation connector, measured from the
        /// gutter-position shortcut button's bounds.
        /// </summary>
        private void F3GutterPositionBox_OnBeforePaint(object sender, Graphics g, System.Drawing.PointF[] points)
        {
            int width = F3GutterPositionButton.Width;
            int height = F3GutterPositionButton.Height;
            int lineSize = AppContainer.HostUIContainer.ScaleToDpi(12);
            int borderSize = AppContainer.HostUIContainer.ScaleToDpi(4);
            g.FillRectangle(Brushes.Black,
                F3GutterPositionButton.Left + width / 2,
                F3GutterPositionButton.Top + height,
                borderSize,
                lineSize);
            g.FillRectangle(Brushes.Black,
                F3GutterPositionButton.Left - lineSize,
                F3GutterPositionButton.Top + F3GutterPositionButton.Height + (lineSize - borderSize),
                width / 2 + lineSize,
                borderSize);
            g.FillRectangle(Brushes.Black,
                F3GutterPositionButton.Left - lineSize,
                F3GutterPositionButton.Top - lineSize,
                borderSize,
                F3GutterPositionButton.Height + lineSize * 2);
            g.FillRectangle(Brushes.Black,
                F3GutterPositionButton.Left - lineSize,
                F3GutterPositionButton.Top - lineSize,
                width / 2 + lineSize,
                borderSize);
            g.FillRectangle(Brushes.Black,
                F3GutterPositionButton.Left + width / 2,
                F3GutterPositionButton.Top - lineSize,
                borderSize,
                lineSize - AppContainer.HostUIContainer.ScaleToDpi(5));
            PointF[] points1 = new PointF[3]{ new PointF(F3GutterPositionButton.Left + width / 2 - AppContainer.HostUIContainer.ScaleToDpi(4),
                F3GutterPositionButton.Top - lineSize/2),
            new PointF(F3GutterPositionButton.Left + width / 2 + borderSize + AppContainer.HostUIContainer.ScaleToDpi(4),
                F3GutterPositionButton.Top - lineSize/2),
            new PointF(F3GutterPositionButton.Left + width / 2 + borderSize/2,
                F3GutterPositionButton.Top)};
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }
        /// <summary>
        /// Draws the same bracket and arrowhead as the orientation connector around the
        /// multiple-pages shortcut button.
        /// </summary>
        private void F5MultiplePagesBox_OnBeforePaint(object sender, Graphics g, System.Drawing.PointF[] points)
        {
            int width = F5MultiplePagesButton.Width;
            int height = F5MultiplePagesButton.Height;
            int lineSize = AppContainer.HostUIContainer.ScaleToDpi(12);
            int borderSize = AppContainer.HostUIContainer.ScaleToDpi(4);
            g.FillRectangle(Brushes.Black,
                F5MultiplePagesButton.Left + width / 2,
                F5MultiplePagesButton.Top + height,
                borderSize,
                lineSize);
            g.FillRectangle(Brushes.Black,
                F5MultiplePagesButton.Left - lineSize,
                F5MultiplePagesButton.Top + F5MultiplePagesButton.Height + (lineSize - borderSize),
                width / 2 + lineSize,
                borderSize);
            g.FillRectangle(Brushes.Black,
                F5MultiplePagesButton.Left - lineSize,
                F5MultiplePagesButton.Top - lineSize,
                borderSize,
                F5MultiplePagesButton.Height + lineSize * 2);
            g.FillRectangle(Brushes.Black,
                F5MultiplePagesButton.Left - lineSize,
                F5MultiplePagesButton.Top - lineSize,
                width / 2 + lineSize,
                borderSize);
            g.FillRectangle(Brushes.Black,
                F5MultiplePagesButton.Left + width / 2,
                F5MultiplePagesButton.Top - lineSize,
                borderSize,
                lineSize - AppContainer.HostUIContainer.ScaleToDpi(5));
            PointF[] points1 = new PointF[3]{ new PointF(F5MultiplePagesButton.Left + width / 2 - AppContainer.HostUIContainer.ScaleToDpi(4),
                F5MultiplePagesButton.Top - lineSize/2),
            new PointF(F5MultiplePagesButton.Left + width / 2 + borderSize + AppContainer.HostUIContainer.ScaleToDpi(4),
                F5MultiplePagesButton.Top - lineSize/2),
            new PointF(F5MultiplePagesButton.Left + width / 2 + borderSize/2,
                F5MultiplePagesButton.Top)};
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }
        /// <summary>
        /// Draws the same bracket and arrowhead as the orientation connector around the apply-to
        /// shortcut button.
        /// </summary>
        private void F6ApplyToBox_OnBeforePaint(object sender, Graphics g, System.Drawing.PointF[] points)
        {
            int width = F6ApplyToButton1.Width;
            int height = F6ApplyToButton1.Height;
            int lineSize = AppContainer.HostUIContainer.ScaleToDpi(12);
            int borderSize = AppContainer.HostUIContainer.ScaleToDpi(4);
            g.FillRectangle(Brushes.Black,
                F6ApplyToButton1.Left + width / 2,
                F6ApplyToButton1.Top + height,
                borderSize,
                lineSize);
            g.FillRectangle(Brushes.Black,
                F6ApplyToButton1.Left - lineSize,
                F6ApplyToButton1.Top + F6ApplyToButton1.Height + (lineSize - borderSize),
                width / 2 + lineSize,
                borderSize);
            g.FillRectangle(Brushes.Black,
                F6ApplyToButton1.Left - lineSize,
                F6ApplyToButton1.Top - lineSize,
                borderSize,
                F6ApplyToButton1.Height + lineSize * 2);
            g.FillRectangle(Brushes.Black,
                F6ApplyToButton1.Left - lineSize,
                F6ApplyToButton1.Top - lineSize,
                width / 2 + lineSize,
                borderSize);
            g.FillRectangle(Brushes.Black,
                F6ApplyToButton1.Left + width / 2,
                F6ApplyToButton1.Top - lineSize,
                borderSize,
                lineSize - AppContainer.HostUIContainer.ScaleToDpi(5));
            PointF[] points1 = new PointF[3]{ new PointF(F6ApplyToButton1.Left + width / 2 - AppContainer.HostUIContainer.ScaleToDpi(4),
                F6ApplyToButton1.Top - lineSize/2),
            new PointF(F6ApplyToButton1.Left + width / 2 + borderSize + AppContainer.HostUIContainer.ScaleToDpi(4),
                F6ApplyToButton1.Top - lineSize/2),
            new PointF(F6ApplyToButton1.Left + width / 2 + borderSize/2,
                F6ApplyToButton1.Top)};
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }
        /// <summary>
        /// Centers the preview page inside marginsPreviewBox at a fixed 100 by 150 in portrait, or
        /// 150 by 100 for any other orientation, and moves the caption to match. For a 200 by 200
        /// box, portrait puts the panel at (50, 25) and landscape puts it at (25, 50). Integer
        /// division drops any odd pixel of slack.
        /// </summary>
        private void RotatePreviewPane()
        {
            if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
            {
                int left = (marginsPreviewBox.Width - 100) / 2;
                int top = (marginsPreviewBox.Height - 150) / 2;
                marginsPreviewLabel.Location = new System.Drawing.Point(32, 5);
                marginsPreviewPanel.Location = new System.Drawing.Point(left, top);
                marginsPreviewPanel.Size = new System.Drawing.Size(100, 150);
            }
            else
            {
                int left = (marginsPreviewBox.Width - 150) / 2;
                int top = (marginsPreviewBox.Height - 100) / 2;
                marginsPreviewLabel.Location = new System.Drawing.Point(7, 35);
                marginsPreviewPanel.Location = new System.Drawing.Point(left, top);
                marginsPreviewPanel.Size = new System.Drawing.Size(150, 100);
            }
            // Invalidate queues a repaint of the box so the page outline is redrawn at its new
            // shape and position.
            marginsPreviewBox.Invalidate();
        }
    }
}
