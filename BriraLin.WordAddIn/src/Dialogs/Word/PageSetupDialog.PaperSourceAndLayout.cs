/*
 * Holds the paper source, paper size, header/footer distance, section start and vertical alignment
 * handlers of the page setup dialog, all writing into the shared currentPrintSettings object. Most
 * Set methods store the new value, reset a group of panels and labels to their container's colour,
 * then highlight the chosen one in yellow and show its border. Label click handlers turn the
 * label's Tag into an index or enum value and pass it to those Set methods. The dirty flag records
 * edits, and several paths only raise it once the loaded flag is true. Three paint handlers draw a
 * bracket with an arrow around a button.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using Microsoft.Office.Interop.Word;
using Application = Microsoft.Office.Interop.Word.Application;

namespace BriraLin.Dialogs.Word
{
    internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {
        /// <summary>
        /// Stores the first-page tray and highlights its label; paperSources must hold at least one
        /// entry, because an out-of-range index falls back to 0 and is still read from the list.
        /// For example, with three sources an index of 5 or -1 selects paperSources[0].
        /// </summary>
        private void SetPaperSourceFirstPage(int paperSourceIndex, bool forceUpdate = false)
        {
            if (paperSourceIndex < 0 || paperSourceIndex >= paperSources.Count)
                paperSourceIndex = 0;
            // forceUpdate repaints the highlight even when the tray already matches, so the UI can
            // be brought in line with a stored value; without it an unchanged tray skips all
            // drawing.
            if (currentPrintSettings.FirstPageTray != paperSources[paperSourceIndex] || forceUpdate)
            {
                currentPrintSettings.FirstPageTray = paperSources[paperSourceIndex];
                // Every one of the seven swatches goes back to the group's own colour first, so
                // only the one picked below stays yellow.
                paperSource1Panel1.BackColor = paperSource1.BackColor;
                paperSource1Panel2.BackColor = paperSource1.BackColor;
                paperSource1Panel3.BackColor = paperSource1.BackColor;
                paperSource1Panel4.BackColor = paperSource1.BackColor;
                paperSource1Panel5.BackColor = paperSource1.BackColor;
                paperSource1Panel6.BackColor = paperSource1.BackColor;
                paperSource1Panel7.BackColor = paperSource1.BackColor;
                paperSource1Label1.ShowBorder = false;
                paperSource1Label2.ShowBorder = false;
                paperSource1Label3.ShowBorder = false;
                paperSource1Label4.ShowBorder = false;
                paperSource1Label5.ShowBorder = false;
                paperSource1Label6.ShowBorder = false;
                paperSource1Label7.ShowBorder = false;

                // Only indexes 0 to 6 have a swatch; a list with more sources stores a higher
                // index in the settings but leaves nothing highlighted.
                switch (paperSourceIndex)
                {
                    case 0:
                        paperSource1Panel1.BackColor = Color.Yellow;
                        paperSource1Label1.ShowBorder = true;
                        break;
                    case 1:
                        paperSource1Panel2.BackColor = Color.Yellow;
                        paperSource1Label2.ShowBorder = true;
                        break;
                    case 2:
                        paperSource1Panel3.BackColor = Color.Yellow;
                        paperSource1Label3.ShowBorder = true;
                        break;
                    case 3:
                        paperSource1Panel4.BackColor = Color.Yellow;
                        paperSource1Label4.ShowBorder = true;
                        break;
                    case 4:
                        paperSource1Panel5.BackColor = Color.Yellow;
                        paperSource1Label5.ShowBorder = true;
                        break;
                    case 5:
                        paperSource1Panel6.BackColor = Color.Yellow;
                        paperSource1Label6.ShowBorder = true;
                        break;
                    case 6:
                        paperSource1Panel7.BackColor = Color.Yellow;
                        paperSource1Label7.ShowBorder = true;
                        break;
                }
                // Changes made while the dialog is still filling in its controls do not count as
                // user edits.
                if (loaded) dirty = true;
            }
        }

        /// <summary>
        /// Same flow as the first-page method, applied to OtherPageTray and the paperSource2
        /// swatches, with the same fallback to index 0 and the same need for a non-empty
        /// paperSources list.
        /// </summary>
        private void SetPaperSourceOtherPages(int paperSourceIndex, bool forceUpdate = false)
        {
            if (paperSourceIndex < 0 || paperSourceIndex >= paperSources.Count)
                paperSourceIndex = 0;
            if (currentPrintSettings.OtherPageTray != paperSources[paperSourceIndex] || forceUpdate)
            {
                currentPrintSettings.OtherPageTray = paperSources[paperSourceIndex];
                paperSource2Panel1.BackColor = paperSource2.BackColor;
                paperSource2Panel2.BackColor = paperSource2.BackColor;
                paperSource2Panel3.BackColor = paperSource2.BackColor;
                paperSource2Panel4.BackColor = paperSource2.BackColor;
                paperSource2Panel5.BackColor = paperSource2.BackColor;
                paperSource2Panel6.BackColor = paperSource2.BackColor;
                paperSource2Panel7.BackColor = paperSource2.BackColor;
                paperSource2Label1.ShowBorder = false;
                paperSource2Label2.ShowBorder = false;
                paperSource2Label3.ShowBorder = false;
                paperSource2Label4.ShowBorder = false;
                paperSource2Label5.ShowBorder = false;
                paperSource2Label6.ShowBorder = false;
                paperSource2Label7.ShowBorder = false;

                switch (paperSourceIndex)
                {
                    case 0:
                        paperSource2Panel1.BackColor = Color.Yellow;
                        paperSource2Label1.ShowBorder = true;
                        break;
                    case 1:
                        paperSource2Panel2.BackColor = Color.Yellow;
                        paperSource2Label2.ShowBorder = true;
                        break;
                    case 2:
                        paperSource2Panel3.BackColor = Color.Yellow;
                        paperSource2Label3.ShowBorder = true;
                        break;
                    case 3:
                        paperSource2Panel4.BackColor = Color.Yellow;
                        paperSource2Label4.ShowBorder = true;
                        break;
                    case 4:
                        paperSource2Panel5.BackColor = Color.Yellow;
                        paperSource2Label5.ShowBorder = true;
                        break;
                    case 5:
                        paperSource2Panel6.BackColor = Color.Yellow;
                        paperSource2Label6.ShowBorder = true;
                        break;
                    case 6:
                        paperSource2Panel7.BackColor = Color.Yellow;
                        paperSource2Label7.ShowBorder = true;
                        break;
                }
                if (loaded) dirty = true;
            }
        }


        /// <summary>
        /// The label's Tag carries the swatch index; the Count check ignores clicks on swatches
        /// beyond the printer's trays, while a negative Tag passes here and is turned into 0 by the
        /// Set method.
        /// </summary>
        private void PaperSourceFirstPageClick(object sender, EventArgs e)
        {
            var senderLabel = sender as SimpleLabel;
            if (senderLabel != null && senderLabel.Tag != null && Convert.ToInt32(senderLabel.Tag) < this.paperSources.Count)
            {
                this.SetPaperSourceFirstPage(Convert.ToInt32(senderLabel.Tag));
            }
        }

        /// <summary>
        /// Routes clicks on the other-pages swatches the same way, using the same Tag index and
        /// Count check.
        /// </summary>
        private void PaperSourceOtherPagesClick(object sender, EventArgs e)
        {
            var senderLabel = sender as SimpleLabel;
            if (senderLabel != null && senderLabel.Tag != null && Convert.ToInt32(senderLabel.Tag) < this.paperSources.Count)
            {
                this.SetPaperSourceOtherPages(Convert.ToInt32(senderLabel.Tag));
            }
        }
        /// <summary>
        /// Maps a size to the name of the first active-printer paper size whose width and height
        /// both lie within 50 units of the input scaled by 100. For example 8.5 x 11 becomes 850 x
        /// 1100 and matches an 850 x 1100 entry; 8.6 x 11 (860 x 1100) still matches it, but 9.0 x
        /// 11 does not.
        /// </summary>
        private string GetStandardPaperSizeName(SizeF paperSize)
        {

            // The cast truncates rather than rounds, so 8.268 becomes 826, not 827.
            var width = (int)(paperSize.Width * 100);
            var height = (int)(paperSize.Height * 100);

            var activePrinter = currentPrintSettings.ActivePrinter;
            foreach (var paperSizeItem in activePrinter.PaperSizes)
            {
                if (Math.Abs(paperSizeItem.Width - width) < 50 && Math.Abs(paperSizeItem.Height - height) < 50)
                    return paperSizeItem.PaperName;
            }
            // Returned when no entry of the printer is close on both axes, including when the
            // printer lists no sizes.
            return "Custom size";
        }

        /// <summary>
        /// Reads the two text boxes back into DocumentSize; in landscape the boxes are read in
        /// swapped order. An empty box counts as 0, and any other text must parse as a float in the
        /// current culture.
        /// </summary>
        private void OnPaperSizeChanged()
        {
            if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
            {
                currentPrintSettings.DocumentSize = new SizeF(
                    float.Parse(string.IsNullOrEmpty(paperWidthTextBox.Text) ? "0" : paperWidthTextBox.Text),
                    float.Parse(string.IsNullOrEmpty(paperHeightTextBox.Text) ? "0" : paperHeightTextBox.Text));
            }
            else
            {
                currentPrintSettings.DocumentSize = new SizeF(
                    float.Parse(string.IsNullOrEmpty(paperHeightTextBox.Text) ? "0" : paperHeightTextBox.Text),
                    float.Parse(string.IsNullOrEmpty(paperWidthTextBox.Text) ? "0" : paperWidthTextBox.Text));
            }
            // defaultSize gets its own SizeF built from the new width and height; dirty is set
            // even before loading completes, unlike the Set methods.
            defaultSize = new SizeF(currentPrintSettings.DocumentSize.Width, currentPrintSettings.DocumentSize.Height);
            dirty = true;
        }
        /// <summary>
        /// Pushes a size into the text boxes and DocumentSize without touching dirty. In landscape
        /// the two are swapped: width 8.5 and height 11 show 11 in the width box and 8.5 in the
        /// height box and store DocumentSize as (11, 8.5).
        /// </summary>
        private void UpdateDocumentSize(float width, float height)
        {
            if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
            {
                // ToString formats in the current culture, the same culture float.Parse uses when
                // the boxes are read back.
                paperWidthTextBox.Text = width.ToString();
                paperHeightTextBox.Text = height.ToString();
                currentPrintSettings.DocumentSize = new SizeF(width, height);
            }
            else
            {
                paperWidthTextBox.Text = height.ToString();
                paperHeightTextBox.Text = width.ToString();
                currentPrintSettings.DocumentSize = new SizeF(height, width);
            }
        }


        /// <summary>
        /// Raises the header distance by 0.1 and keeps it to one decimal; text that cannot be
        /// converted is logged and treated as 0, so "abc" becomes 0.1.
        /// </summary>
        private void IncrementLayoutHeader()
        {
            float value = 0f;
            float before;
            try { value = Convert.ToSingle(headerText.Text); }
            catch (Exception e)
            {
                AppLogger.Warn("Suppressed exception", e);
            }
            // before keeps the parsed value so the method can tell whether the step changed
            // anything.
            before = value;
            value += 0.1f;
            // The 99.99 cap is rounded on the next line to 100.0, so that is the real ceiling.
            // From 100.0, 100.1 is cut to 99.99 and rounds back to 100, so before equals value and
            // nothing is marked dirty.
            if (value > 99.99f) value = 99.99f;
            // Rounding removes float drift from adding 0.1, for example 1.2 plus 0.1 giving
            // 1.3000001 is shown as 1.3.
            value = (float)Math.Round(value, 1);
            // Whole numbers get the culture's decimal separator and a zero, so 2 is shown as "2.0"
            // or "2,0" and the box always shows one decimal.
            if (value - Math.Truncate(value) == 0)
                headerText.Text = value.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                headerText.Text = value.ToString();
            // The header is set by re-reading the box, so the stored value matches what the user
            // sees, parsed with the same culture that wrote it.
            if (before != value)
            {
                dirty = true;
                currentPrintSettings.Header = Convert.ToSingle(headerText.Text);
            }

        }
        /// <summary>
        /// Lowers the header distance by 0.1 with the same parsing, rounding and display rules;
        /// unparsable text counts as 0, so it stays at 0.
        /// </summary>
        private void DecrementLayoutHeader()
        {
            float value = 0f;
            float before;
            try { value = Convert.ToSingle(headerText.Text); }
            catch (Exception e)
            {
                AppLogger.Warn("Suppressed exception", e);
            }
            before = value;
            value -= 0.1f;
            // Negative results clamp to 0, for example 0.05 minus 0.1 gives 0; from 0 the value
            // does not change, so dirty is not set.
            if (value <= 0) value = 0f;
            value = (float)Math.Round(value, 1);
            if (value - Math.Truncate(value) == 0)
                headerText.Text = value.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                headerText.Text = value.ToString();
            if (before != value)
            {
                dirty = true;
                currentPrintSettings.Header = Convert.ToSingle(headerText.Text);
            }
        }

        /// <summary>
        /// Raises the footer distance by 0.1 with the same cap, rounding and one-decimal display as
        /// the header increment, storing into Footer.
        /// </summary>
        private void IncrementLayoutFooter()
        {
            float value = 0f;
            float before;
            try { value = Convert.ToSingle(footerText.Text); }
            catch (Exception e)
            {
                AppLogger.Warn("Suppressed exception", e);
            }
            before = value;
            value += 0.1f;
            // As with the header, 99.99 rounds to 100.0, which is the effective maximum.
            if (value > 99.99f) value = 99.99f;
            value = (float)Math.Round(value, 1);
            if (value - Math.Truncate(value) == 0)
                footerText.Text = value.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                footerText.Text = value.ToString();
            if (before != value)
            {
                dirty = true;
                currentPrintSettings.Footer = Convert.ToSingle(footerText.Text);
            }

        }

        /// <summary>
        /// Lowers the footer distance by 0.1, clamping at 0, with the same display and change check
        /// as the header decrement.
        /// </summary>
        private void DecrementLayoutFooter()
        {
            float value = 0f;
            float before;
            try { value = Convert.ToSingle(footerText.Text); }
            catch (Exception e)
            {
                AppLogger.Warn("Suppressed exception", e);
            }
            before = value;
            value -= 0.1f;
            if (value <= 0) value = 0f;
            value = (float)Math.Round(value, 1);
            if (value - Math.Truncate(value) == 0)
                footerText.Text = value.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                footerText.Text = value.ToString();
            // Footer is only stored and dirty only set when the rounded value differs from the
            // parsed starting value.
            if (before != value)
            {
                dirty = true;
                currentPrintSettings.Footer = Convert.ToSingle(footerText.Text);
            }
        }
        /// <summary>
        /// Draws a bracket from below the button's centre, round its left side and back over its
        /// top, ending in a downward arrow at the button's top edge. All coordinates come from the
        /// button's Left and Top, so they line up only when g draws in the same client space as the
        /// button's parent. Sizes pass through ScaleToDpi so line length and thickness scale with
        /// the display.
        /// </summary>
        private void F1SectionStartBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int width = F1SectionStartButton.Width;
            int height = F1SectionStartButton.Height;
            int boxWidth = HostUIContainer.ScaleToDpi(12);
            int boxThick = HostUIContainer.ScaleToDpi(4);

            //vertical line
            g.FillRectangle(Brushes.Black, F1SectionStartButton.Left + width / 2, F1SectionStartButton.Top + height, boxThick, boxWidth);

            // bottom line
            g.FillRectangle(Brushes.Black, F1SectionStartButton.Left - boxWidth, F1SectionStartButton.Top + F1SectionStartButton.Height + (boxWidth - boxThick), width / 2 + boxWidth, boxThick);

            //left line
            g.FillRectangle(Brushes.Black, F1SectionStartButton.Left - boxWidth, F1SectionStartButton.Top - boxWidth, boxThick, F1SectionStartButton.Height + boxWidth * 2);

            //left top line
            g.FillRectangle(Brushes.Black, F1SectionStartButton.Left - boxWidth, F1SectionStartButton.Top - boxWidth, width / 2 + boxWidth, boxThick);

            //right top line
            g.FillRectangle(Brushes.Black, F1SectionStartButton.Left + width / 2, F1SectionStartButton.Top - boxWidth, boxThick, (boxWidth - HostUIContainer.ScaleToDpi(5)));

            // The triangle's base sits halfway between the top line and the button, reaching
            // ScaleToDpi(4) beyond the stub on each side, and its apex touches the button's top
            // just right of centre; the path is disposed after filling.
            var Arrow = new PointF[3];
            Arrow[0] = new PointF(F1SectionStartButton.Left + width / 2 - HostUIContainer.ScaleToDpi(4), F1SectionStartButton.Top - boxWidth / 2);
            Arrow[1] = new PointF(F1SectionStartButton.Left + width / 2 + boxThick + HostUIContainer.ScaleToDpi(4), F1SectionStartButton.Top - boxWidth / 2);
            Arrow[2] = new PointF(F1SectionStartButton.Left + width / 2 + boxThick / 2, F1SectionStartButton.Top);
            using (var gPath = new System.Drawing.Drawing2D.GraphicsPath())
            {
                gPath.AddLines(Arrow);
                g.FillPath(Brushes.Black, gPath);
            }
        }

        /// <summary>
        /// Same bracket and arrow drawing as the section start handler, measured from
        /// F9ApplyToButton3.
        /// </summary>
        private void F9ApplyToBox3_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int width = F9ApplyToButton3.Width;
            int height = F9ApplyToButton3.Height;
            int boxWidth = HostUIContainer.ScaleToDpi(12);
            int boxThick = HostUIContainer.ScaleToDpi(4);
            //vertical line
            g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left + width / 2, F9ApplyToButton3.Top + height, boxThick, boxWidth);

            // bottom line
            g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left - boxWidth, F9ApplyToButton3.Top + F9ApplyToButton3.Height + (boxWidth - boxThick), width / 2 + boxWidth, boxThick);



            //left line
            g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left - boxWidth, F9ApplyToButton3.Top - boxWidth, boxThick, F9ApplyToButton3.Height + boxWidth * 2);

            //left top line
            g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left - boxWidth, F9ApplyToButton3.Top - boxWidth, width / 2 + boxWidth, boxThick);

            //right top line
            g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left + width / 2, F9ApplyToButton3.Top - boxWidth, boxThick, (boxWidth - HostUIContainer.ScaleToDpi(5)));

            // Triangle spans the short stub above the button and points down at its top edge.
            var Arrow = new PointF[3];
            Arrow[0] = new PointF(F9ApplyToButton3.Left + width / 2 - HostUIContainer.ScaleToDpi(4), F9ApplyToButton3.Top - boxWidth / 2);
            Arrow[1] = new PointF(F9ApplyToButton3.Left + width / 2 + boxThick + HostUIContainer.ScaleToDpi(4), F9ApplyToButton3.Top - boxWidth / 2);
            Arrow[2] = new PointF(F9ApplyToButton3.Left + width / 2 + boxThick / 2, F9ApplyToButton3.Top);
            using (var gPath = new System.Drawing.Drawing2D.GraphicsPath())
            {
                gPath.AddLines(Arrow);
                g.FillPath(Brushes.Black, gPath);
            }
        }

        /// <summary>
        /// Same bracket and arrow drawing again, measured from F8VerticalAlignButton.
        /// </summary>
        private void F8VerticalAlignBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int width = F8VerticalAlignButton.Width;
            int height = F8VerticalAlignButton.Height;
            int boxWidth = HostUIContainer.ScaleToDpi(12);
            int boxThick = HostUIContainer.ScaleToDpi(4);
            //vertical line
            g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left + width / 2, F8VerticalAlignButton.Top + height, boxThick, boxWidth);

            // bottom line
            g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left - boxWidth, F8VerticalAlignButton.Top + F8VerticalAlignButton.Height + (boxWidth - boxThick), width / 2 + boxWidth, boxThick);

            //left line
            g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left - boxWidth, F8VerticalAlignButton.Top - boxWidth, boxThick, F8VerticalAlignButton.Height + boxWidth * 2);

            //left top line
            g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left - boxWidth, F8VerticalAlignButton.Top - boxWidth, width / 2 + boxWidth, boxThick);

            //right top line
            g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left + width / 2, F8VerticalAlignButton.Top - boxWidth, boxThick, (boxWidth - HostUIContainer.ScaleToDpi(5)));

            // Triangle spans the short stub above the button and points down at its top edge.
            var Arrow = new PointF[3];
            Arrow[0] = new PointF(F8VerticalAlignButton.Left + width / 2 - HostUIContainer.ScaleToDpi(4), F8VerticalAlignButton.Top - boxWidth / 2);
            Arrow[1] = new PointF(F8VerticalAlignButton.Left + width / 2 + boxThick + HostUIContainer.ScaleToDpi(4), F8VerticalAlignButton.Top - boxWidth / 2);
            Arrow[2] = new PointF(F8VerticalAlignButton.Left + width / 2 + boxThick / 2, F8VerticalAlignButton.Top);
            using (var gPath = new System.Drawing.Drawing2D.GraphicsPath())
            {
                gPath.AddLines(Arrow);
                g.FillPath(Brushes.Black, gPath);
            }
        }
        /// <summary>
        /// Stores the section start and highlights the matching swatch; five swatches map to
        /// continuous, new column, new page, even page and odd page, and any other value is stored
        /// with no swatch highlighted.
        /// </summary>
        private void SetSectionStart(WdSectionStart sectionStart, bool forceUpdate = false)
        {
            if (currentPrintSettings.SectionStart != sectionStart || forceUpdate)
            {
                currentPrintSettings.SectionStart = sectionStart;

                // Every swatch is reset to the group panel's colour before the chosen one is
                // painted yellow.
                sectionStartPanel1.BackColor = sectionStartPanel.BackColor;
                sectionStartPanel2.BackColor = sectionStartPanel.BackColor;
                sectionStartPanel3.BackColor = sectionStartPanel.BackColor;
                sectionStartPanel4.BackColor = sectionStartPanel.BackColor;
                sectionStartPanel5.BackColor = sectionStartPanel.BackColor;

                sectionStartLabel1.ShowBorder = false;
                sectionStartLabel2.ShowBorder = false;
                sectionStartLabel3.ShowBorder = false;
                sectionStartLabel4.ShowBorder = false;
                sectionStartLabel5.ShowBorder = false;
                switch (sectionStart)
                {
                    case WdSectionStart.wdSectionContinuous:
                        sectionStartPanel1.BackColor = Color.Yellow;
                        sectionStartLabel1.ShowBorder = true;
                        break;
                    case WdSectionStart.wdSectionNewColumn:
                        sectionStartPanel2.BackColor = Color.Yellow;
                        sectionStartLabel2.ShowBorder = true;
                        break;
                    case WdSectionStart.wdSectionNewPage:
                        sectionStartPanel3.BackColor = Color.Yellow;
                        sectionStartLabel3.ShowBorder = true;
                        break;
                    case WdSectionStart.wdSectionEvenPage:
                        sectionStartPanel4.BackColor = Color.Yellow;
                        sectionStartLabel4.ShowBorder = true;
                        break;
                    case WdSectionStart.wdSectionOddPage:
                        sectionStartPanel5.BackColor = Color.Yellow;
                        sectionStartLabel5.ShowBorder = true;
                        break;
                }
                if (loaded) dirty = true;
            }
        }

        /// <summary>
        /// Stores the vertical alignment and highlights one of four swatches for top, centre,
        /// justify and bottom; other values are stored with nothing highlighted.
        /// </summary>
        private void SetVerticalAlignment(WdVerticalAlignment alignment, bool forceUpdate = false)
        {
            if (currentPrintSettings.VerticalAlignment != alignment || forceUpdate)
            {
                currentPrintSettings.VerticalAlignment = alignment;
                verticalAlignPanel1.BackColor = verticalAlignPanel.BackColor;
                verticalAlignPanel2.BackColor = verticalAlignPanel.BackColor;
                verticalAlignPanel3.BackColor = verticalAlignPanel.BackColor;
                verticalAlignPanel4.BackColor = verticalAlignPanel.BackColor;
                verticalAlignLabel1.ShowBorder = false;
                verticalAlignLabel2.ShowBorder = false;
                verticalAlignLabel3.ShowBorder = false;
                verticalAlignLabel4.ShowBorder = false;
                switch (alignment)
                {
                    case WdVerticalAlignment.wdAlignVerticalTop:
                        verticalAlignPanel1.BackColor = Color.Yellow;
                        verticalAlignLabel1.ShowBorder = true;
                        break;
                    case WdVerticalAlignment.wdAlignVerticalCenter:
                        verticalAlignPanel2.BackColor = Color.Yellow;
                        verticalAlignLabel2.ShowBorder = true;
                        break;
                    case WdVerticalAlignment.wdAlignVerticalJustify:
                        verticalAlignPanel3.BackColor = Color.Yellow;
                        verticalAlignLabel3.ShowBorder = true;
                        break;
                    case WdVerticalAlignment.wdAlignVerticalBottom:
                        verticalAlignPanel4.BackColor = Color.Yellow;
                        verticalAlignLabel4.ShowBorder = true;
                        break;
                }
                if (loaded) dirty = true;
            }
        }
        /// <summary>
        /// The Tag's integer is cast straight to WdSectionStart with no range check, so a Tag
        /// outside the enum's values is stored but highlights nothing.
        /// </summary>
        private void SectionStartClick(object sender, EventArgs e)
        {
            var senderLabel = sender as SimpleLabel;
            if (senderLabel != null && senderLabel.Tag != null)
            {
                this.SetSectionStart((WdSectionStart)Convert.ToInt32(senderLabel.Tag));
            }
        }
        /// <summary>
        /// The Tag is cast to WdVerticalAlignment the same way, with the same effect for values not
        /// in the switch.
        /// </summary>
        private void VertAlignClick(object sender, EventArgs e)
        {
            var senderLabel = sender as SimpleLabel;
            if (senderLabel != null && senderLabel.Tag != null)
            {
                this.SetVerticalAlignment((WdVerticalAlignment)Convert.ToInt32(senderLabel.Tag));
            }
        }

        /// <summary>
        /// The checkbox state reaches the settings only after loading, so setting Checked while
        /// filling the dialog does not write a value or mark the dialog dirty.
        /// </summary>
        private void diffOddEvenPageCheck_Click(object sender, EventArgs e)
        {
            if (loaded)
            {
                currentPrintSettings.OddAndEvenPagesHeaderFooter = diffOddEvenPageCheck.Checked;
                dirty = true;
            }
        }

        /// <summary>
        /// Same rule as the odd/even checkbox, applied to the different first page setting.
        /// </summary>
        private void diffFirstPageCheck_Click(object sender, EventArgs e)
        {
            if (loaded)
            {
                currentPrintSettings.DifferentFirstPageHeaderFooter = diffFirstPageCheck.Checked;
                dirty = true;
            }
        }
    }
}
