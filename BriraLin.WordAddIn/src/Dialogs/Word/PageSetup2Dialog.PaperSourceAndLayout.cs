/*
 * Page setup dialog handlers for paper source, paper size, layout and header/footer distances,
 * kept in step with the shared currentPrintSettings object. Each choice is shown as a row of
 * tiles: the chosen tile's panel turns yellow and its label gets a border, while the others are
 * reset to the container colour. The Set* methods take an initialize flag that repaints the tiles
 * without setting dirty, and a forceUpdate flag that repaints even when the stored value is
 * unchanged. Click handlers read the tile index or enum value from the label's Tag and call the
 * matching setter. The paint handlers draw an arrowed connector around a button.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
	internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
	{
		/// <summary>
		/// Stores the first-page tray from paperSources and highlights one of seven tiles. An index
		/// outside the list falls back to entry 0.
		/// </summary>
		private void SetPaperSourceFirstPage(int paperSourceIndex, bool initialize, bool forceUpdate)
		{
			if (paperSourceIndex < 0 || paperSourceIndex >= paperSources.Count)
				paperSourceIndex = 0;

			// The single | evaluates all three operands with no short-circuit. The body runs if
			// the tray differs, if forced, or during initialization, so the tiles are repainted on
			// load even when the stored tray already matches.
			if ((currentPrintSettings.FirstPageTray != paperSources[paperSourceIndex]) | forceUpdate | initialize)
			{
				currentPrintSettings.FirstPageTray = paperSources[paperSourceIndex];

				// All seven tiles are reset before one is highlighted, so no earlier highlight is
				// left behind. An in-range index of 7 or more stores the tray but highlights no
				// tile.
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

				// Index maps to tile number plus one, e.g. index 2 lights paperSource1Panel3 and
				// borders paperSource1Label3.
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

				// During initialization the dialog loads existing settings, so it is not marked as
				// changed.
				if (!initialize)
					dirty = true;
			}
		}

		/// <summary>
		/// Same steps as SetPaperSourceFirstPage, applied to OtherPageTray and the paperSource2
		/// tiles.
		/// </summary>
		private void SetPaperSourceOtherPages(int paperSourceIndex, bool initialize, bool forceUpdate)
		{
			if (paperSourceIndex < 0 || paperSourceIndex >= paperSources.Count)
				paperSourceIndex = 0;

			if ((currentPrintSettings.OtherPageTray != paperSources[paperSourceIndex]) | forceUpdate | initialize)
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

				if (!initialize)
					dirty = true;
			}
		}

		private void PaperSourceFirstPageClick(object sender, EventArgs e)
		{
			// The label's Tag holds its tile index. Tiles numbered past the printer's tray count
			// are ignored, so clicking an unused tile changes nothing.
			var simpleLabel = sender as SimpleLabel;
			if (simpleLabel != null && simpleLabel.Tag != null)
				if (Convert.ToInt32(simpleLabel.Tag) < paperSources.Count)
				{
					SetPaperSourceFirstPage(Convert.ToInt32(simpleLabel.Tag), false, false);
				}
		}

		private void PaperSourceOtherPagesClick(object sender, EventArgs e)
		{
			// Same Tag check as the first-page handler, routed to the other-pages setter.
			var simpleLabel = sender as SimpleLabel;
			if (simpleLabel != null && simpleLabel.Tag != null)
				if (Convert.ToInt32(simpleLabel.Tag) < paperSources.Count)
				{
					SetPaperSourceOtherPages(Convert.ToInt32(simpleLabel.Tag), false, false);
				}
		}

		/// <summary>
		/// Multiplies the size by 100 to compare with PaperSize.Width/Height, which are in
		/// hundredths of an inch, so paperSize is taken as inches. Width is compared with width and
		/// height with height, with no swap. Example: 8.5 x 11 gives 850 x 1100 and matches any
		/// entry within 49 units on both sides. The first matching entry in printer order wins.
		/// </summary>
		private string GetStandardPaperSizeName(SizeF paperSize)
		{
			var width = (int) (paperSize.Width*100f);
			var height = (int) (paperSize.Height*100f);

			var printer = currentPrintSettings.ActivePrinter;
			// With no active printer there is nothing to compare against, so the generic name is
			// returned.
			if (printer == null) return "Custom size";
			var paperSizes = printer.PaperSizes;

			for (var i = 0; i < paperSizes.Count; i++)
			{
				var paper = paperSizes[i];

				// The tolerance is strictly under 50 hundredths, i.e. under half an inch, on each
				// side.
				if (Math.Abs(paper.Width - width) < 50 && Math.Abs(paper.Height - height) < 50)
					return paper.PaperName;
			}

			return "Custom size";
		}



		/// <summary>
		/// Reads the two text boxes back into DocumentSize. In landscape the boxes show width and
		/// height swapped (see UpdateDocumentSize), so they are swapped back and DocumentSize stays
		/// in portrait order.
		/// </summary>
		private void OnPaperSizeChanged()
		{
			if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
			{
				// An empty box counts as 0. float.Parse uses the current culture, so the text must
				// use its decimal separator.
				currentPrintSettings.DocumentSize = new SizeF(float.Parse(string.IsNullOrEmpty(paperWidthTextBox.Text) ? "0" : paperWidthTextBox.Text),
					float.Parse(string.IsNullOrEmpty(paperHeightTextBox.Text) ? "0" : paperHeightTextBox.Text));
			}
			else
			{
				currentPrintSettings.DocumentSize = new SizeF(float.Parse(string.IsNullOrEmpty(paperHeightTextBox.Text) ? "0" : paperHeightTextBox.Text),
					float.Parse(string.IsNullOrEmpty(paperWidthTextBox.Text) ? "0" : paperWidthTextBox.Text));
			}

			// defaultSize gets its own copy of the size just entered.
			defaultSize = new SizeF(currentPrintSettings.DocumentSize.Width, currentPrintSettings.DocumentSize.Height);
			dirty = true;
		}

		/// <summary>
		/// Writes a size into the text boxes and DocumentSize, swapping for landscape to mirror
		/// OnPaperSizeChanged. Unlike that method it leaves dirty unchanged.
		/// </summary>
		private void UpdateDocumentSize(float width, float height)
		{
			if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
			{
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


		private void IncrementLayoutHeader()
		{
			var val = 0.0f;

			try
			{
				// Text that cannot be converted is logged and the step starts from 0, e.g. "abc"
				// becomes 0.1.
				val = Convert.ToSingle(headerText.Text);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("Suppressed exception", ex);
			}

			// The parsed value is kept so the later check can tell whether the step changed
			// anything.
			var before = val;

			val += 0.1f;

			if (val > 99.99f)
				val = 99.99f;

			// Rounding to one decimal drops float drift from adding 0.1, e.g. 0.3 + 0.1 gives 0.4
			// rather than 0.40000004.
			val = (float) Math.Round(val, 1);
			// A whole number such as 2 would print as "2", so the culture's decimal separator and
			// "0" are added to show "2.0" and keep one decimal place.
			if (val - Math.Truncate(val) == 0)
				headerText.Text = val + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
			else
				headerText.Text = val.ToString();

			// Header and dirty change only when the value moved. The stored Header is parsed back
			// from the formatted text, so it equals what the box shows.
			if (before != val)
			{
				dirty = true;
				currentPrintSettings.Header = Convert.ToSingle(headerText.Text);
			}
		}

		/// <summary>
		/// Mirror of IncrementLayoutHeader that steps down by 0.1 with a floor of 0.
		/// </summary>
		private void DecrementLayoutHeader()
		{
			var val = 0.0f;

			try
			{
				val = Convert.ToSingle(headerText.Text);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("Suppressed exception", ex);
			}

			var before = val;

			val -= 0.1f;

			// Values at or below zero become 0. From "0.0", -0.1 clamps back to 0, equals before,
			// and marks nothing dirty.
			if (val <= 0)
				val = 0.0f;

			val = (float) Math.Round(val, 1);
			if (val - Math.Truncate(val) == 0)
				headerText.Text = val + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
			else
				headerText.Text = val.ToString();

			// A value that was not changed by the step leaves Header and dirty alone.
			if (before != val)
			{
				dirty = true;
				currentPrintSettings.Header = Convert.ToSingle(headerText.Text);
			}
		}

		/// <summary>
		/// Same steps as IncrementLayoutHeader, applied to footerText and
		/// currentPrintSettings.Footer.
		/// </summary>
		private void IncrementLayoutFooter()
		{
			var val = 0.0f;

			try
			{
				val = Convert.ToSingle(footerText.Text);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("Suppressed exception", ex);
			}

			var before = val;

			val += 0.1f;

			if (val > 99.99f)
				val = 99.99f;

			val = (float) Math.Round(val, 1);
			if (val - Math.Truncate(val) == 0)
				footerText.Text = val + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
			else
				footerText.Text = val.ToString();

			if (before != val)
			{
				dirty = true;
				currentPrintSettings.Footer = Convert.ToSingle(footerText.Text);
			}
		}

		/// <summary>
		/// Same steps as DecrementLayoutHeader, applied to footerText and
		/// currentPrintSettings.Footer.
		/// </summary>
		private void DecrementLayoutFooter()
		{
			var val = 0.0f;

			try
			{
				val = Convert.ToSingle(footerText.Text);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("Suppressed exception", ex);
			}

			var before = val;

			val -= 0.1f;

			if (val <= 0)
				val = 0.0f;

			val = (float) Math.Round(val, 1);
			if (val - Math.Truncate(val) == 0)
				footerText.Text = val + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
			else
				footerText.Text = val.ToString();

			if (before != val)
			{
				dirty = true;
				currentPrintSettings.Footer = Convert.ToSingle(footerText.Text);
			}
		}


		/// <summary>
		/// Draws a black connector around F1SectionStartButton, with sizes DPI-scaled from 12
		/// (offset r) and 4 (bar thickness m). A stem runs down from the button's bottom centre. A
		/// bar runs left to r outside the button, up a vertical bar past the top by r, and right
		/// along a top bar. A short stem comes down from there and ends in a triangle whose tip
		/// touches the button's top at centre.
		/// </summary>
		private void F1SectionStartBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
		{
			var width = F1SectionStartButton.Width;
			var height = F1SectionStartButton.Height;
			var r = HostUIContainer.ScaleToDpi(12);
			var m = HostUIContainer.ScaleToDpi(4);

			// Stem below the button: starts at its bottom edge at the horizontal centre and is r
			// long.
			g.FillRectangle(Brushes.Black, F1SectionStartButton.Left + width/2, F1SectionStartButton.Top + height, m,
				r);
			// Bottom bar: placed so its lower edge lines up with the stem's end, reaching from r
			// left of the button to its centre.
			g.FillRectangle(Brushes.Black, F1SectionStartButton.Left - r,
				F1SectionStartButton.Top + F1SectionStartButton.Height + (r - m), width/2 + r, m);
			// Left vertical bar: spans the button height plus r above and below, joining the top
			// and bottom bars.
			g.FillRectangle(Brushes.Black, F1SectionStartButton.Left - r, F1SectionStartButton.Top - r, m,
				F1SectionStartButton.Height + r*2);
			g.FillRectangle(Brushes.Black, F1SectionStartButton.Left - r, F1SectionStartButton.Top - r, width/2 + r, m);
			// The top stem stops 5 scaled pixels short of the button so the arrowhead covers the
			// gap.
			g.FillRectangle(Brushes.Black, F1SectionStartButton.Left + width/2, F1SectionStartButton.Top - r, m,
				r - HostUIContainer.ScaleToDpi(5));

			var points2 = new PointF[3];
			// The triangle's base sits r/2 above the button and is 4 scaled pixels wider than the
			// stem on each side, with the apex centred under the stem at the button's top.
			points2[0] = new PointF(F1SectionStartButton.Left + width/2 - HostUIContainer.ScaleToDpi(4), F1SectionStartButton.Top - r/2);
			points2[1] = new PointF(F1SectionStartButton.Left + width/2 + m + HostUIContainer.ScaleToDpi(4), F1SectionStartButton.Top - r/2);
			points2[2] = new PointF(F1SectionStartButton.Left + width/2 + m/2, F1SectionStartButton.Top);
			// GraphicsPath is disposable, so the using block releases it once the triangle is
			// filled.
			using (var path = new GraphicsPath())
			{
				path.AddLines(points2);
				g.FillPath(Brushes.Black, path);
			}
		}

		/// <summary>
		/// Same connector and arrowhead as F1SectionStartBox_OnBeforePaint, drawn around
		/// F9ApplyToButton3.
		/// </summary>
		private void F9ApplyToBox3_OnBeforePaint(object sender, Graphics g, PointF[] points)
		{
			var width = F9ApplyToButton3.Width;
			var height = F9ApplyToButton3.Height;
			var r = HostUIContainer.ScaleToDpi(12);
			var m = HostUIContainer.ScaleToDpi(4);

			g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left + width/2, F9ApplyToButton3.Top + height, m, r);
			g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left - r, F9ApplyToButton3.Top + F9ApplyToButton3.Height + (r - m),
				width/2 + r, m);
			g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left - r, F9ApplyToButton3.Top - r, m, F9ApplyToButton3.Height + r*2);
			g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left - r, F9ApplyToButton3.Top - r, width/2 + r, m);
			g.FillRectangle(Brushes.Black, F9ApplyToButton3.Left + width/2, F9ApplyToButton3.Top - r, m, r - HostUIContainer.ScaleToDpi(5));

			var points2 = new PointF[3];
			points2[0] = new PointF(F9ApplyToButton3.Left + width/2 - HostUIContainer.ScaleToDpi(4), F9ApplyToButton3.Top - r/2);
			points2[1] = new PointF(F9ApplyToButton3.Left + width/2 + m + HostUIContainer.ScaleToDpi(4), F9ApplyToButton3.Top - r/2);
			points2[2] = new PointF(F9ApplyToButton3.Left + width/2 + m/2, F9ApplyToButton3.Top);
			using (var path = new GraphicsPath())
			{
				path.AddLines(points2);
				g.FillPath(Brushes.Black, path);
			}
		}

		/// <summary>
		/// Same connector and arrowhead as F1SectionStartBox_OnBeforePaint, drawn around
		/// F8VerticalAlignButton.
		/// </summary>
		private void F8VerticalAlignBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
		{
			var width = F8VerticalAlignButton.Width;
			var height = F8VerticalAlignButton.Height;
			var r = HostUIContainer.ScaleToDpi(12);
			var m = HostUIContainer.ScaleToDpi(4);

			g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left + width/2, F8VerticalAlignButton.Top + height, m, r);
			g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left - r, F8VerticalAlignButton.Top + F8VerticalAlignButton.Height + (r - m),
				width/2 + r, m);
			g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left - r, F8VerticalAlignButton.Top - r, m,
				F8VerticalAlignButton.Height + r*2);
			g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left - r, F8VerticalAlignButton.Top - r, width/2 + r, m);
			g.FillRectangle(Brushes.Black, F8VerticalAlignButton.Left + width/2, F8VerticalAlignButton.Top - r, m,
				r - HostUIContainer.ScaleToDpi(5));

			var points2 = new PointF[3];
			points2[0] = new PointF(F8VerticalAlignButton.Left + width/2 - HostUIContainer.ScaleToDpi(4), F8VerticalAlignButton.Top - r/2);
			points2[1] = new PointF(F8VerticalAlignButton.Left + width/2 + m + HostUIContainer.ScaleToDpi(4), F8VerticalAlignButton.Top - r/2);
			points2[2] = new PointF(F8VerticalAlignButton.Left + width/2 + m/2, F8VerticalAlignButton.Top);
			using (var path = new GraphicsPath())
			{
				path.AddLines(points2);
				g.FillPath(Brushes.Black, path);
			}
		}

		/// <summary>
		/// Stores the section start and highlights one of five tiles, using the same initialize and
		/// forceUpdate rules as the paper source setters. Any other enum value is stored but lights
		/// no tile.
		/// </summary>
		private void SetSectionStart(WdSectionStart sectionStart, bool initialize, bool forceUpdate)
		{
			if ((currentPrintSettings.SectionStart != sectionStart) | forceUpdate | initialize)
			{
				currentPrintSettings.SectionStart = sectionStart;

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

				if (!initialize)
					dirty = true;
			}
		}

		/// <summary>
		/// Stores the vertical alignment and highlights one of four tiles, using the same flags.
		/// Values outside the four cases are stored with no tile lit.
		/// </summary>
		private void SetVerticalAlignment(WdVerticalAlignment alignment, bool initialize, bool forceUpdate)
		{
			if ((currentPrintSettings.VerticalAlignment != alignment) | forceUpdate | initialize)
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

				if (!initialize)
					dirty = true;
			}
		}

		private void SectionStartClick(object sender, EventArgs e)
		{
			// The Tag holds the numeric WdSectionStart value. No range check is made before the
			// cast, so the setter's switch decides which tile, if any, lights.
			var simpleLabel = sender as SimpleLabel;
			if (simpleLabel != null && simpleLabel.Tag != null)
			{
				SetSectionStart((WdSectionStart) Convert.ToInt32(simpleLabel.Tag), false, false);
			}
		}

		private void VertAlignClick(object sender, EventArgs e)
		{
			// The Tag holds the numeric WdVerticalAlignment value, cast directly with no range
			// check.
			var simpleLabel = sender as SimpleLabel;
			if (simpleLabel != null && simpleLabel.Tag != null)
			{
				SetVerticalAlignment((WdVerticalAlignment) Convert.ToInt32(simpleLabel.Tag), false, false);
			}
		}

		private void diffOddEvenPageCheck_Click(object sender, EventArgs e)
		{
			// The loaded guard stops the dialog's own setup of the check box from being recorded
			// as a user change.
			if (loaded)
			{
				currentPrintSettings.OddAndEvenPagesHeaderFooter = diffOddEvenPageCheck.Checked;
				dirty = true;
			}
		}

		private void diffFirstPageCheck_Click(object sender, EventArgs e)
		{
			// Same loaded guard as the odd/even check box, so setup does not set dirty.
			if (loaded)
			{
				currentPrintSettings.DifferentFirstPageHeaderFooter = diffFirstPageCheck.Checked;
				dirty = true;
			}
		}
	}
}
