using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime.InteropServices;
using BriraLin.Common;
using Microsoft.Office.Interop.Word;
using WORD = Microsoft.Office.Interop.Word;
using BriraLin;
using BriraLin.WordAddIn;
using System.Collections.Generic;

namespace BriraLin.Dialogs.Word
{
    internal partial class PrintSetup : IDisposable
    {
        #region Global Variables
        /// <summary>
        /// Choices for which part of the document a page-setup change covers: the whole document,
        /// the current section, or the current point onward. The explicit numbers fix the
        /// underlying int of each choice.
        /// </summary>
        internal enum ApplyToScope : int
        {
            WholeDocument = 0,
            ThisSection = 1,
            ThisPointForward = 2
        }

        /// <summary>
        /// Zoom presets that GetPageZoomLevel reports and SetPageZoomLevel applies to the active
        /// pane. GetPageZoomLevel returns None only when there is no window or pane or Word throws,
        /// and SetPageZoomLevel changes nothing when given None. The later members get the values 1
        /// to 5 by implicit numbering, in the order listed.
        /// </summary>
        internal enum DocumentZoomLevels : int
        {
            None = 0,
            Zoom100,
            ZoomOnePage,
            ZoomMultiPages,
            ZoomPageWidth,
            Zoom70
        }

        /// <summary>
        /// Value-type snapshot of a section's page setup together with print-job options.
        /// PageSetupItem.Initialize fills only the page-setup fields and does not touch the
        /// printer, print-range, copy, zoom or page-list fields, which stay at their defaults.
        /// Length fields hold centimetres or inches according to IsMetricUnits at the moment they
        /// were written, and pixel fields are at the host DPI.
        /// </summary>
        internal struct PrintSettings
        {
            public Printer ActivePrinter;
            public Printers Printers;
            public WORD.WdOrientation Orientation;
            public bool PrintToFile;
            public WORD.WdPrintOutRange PrintRange;
            public int FromPage;
            public int ToPage;
            public WORD.WdPrintOutItem ItemToPrint;
            public int NumberOfCopies;
            public string PagesRange;
            public WORD.WdPrintOutPages PagesType;
            public bool PrintCollated;
            public bool PrintBothSides;
            public int PrintZoomColumn;
            public int PrintZoomRow;
            public int PrintZoomPaperWidth;
            public int PrintZoomPaperHeight;
            /// <summary>
            /// Built with RectangleF.FromLTRB, so Left, Top, Right and Bottom read back the four
            /// margins. Width and Height hold Right minus Left and Bottom minus Top, not page
            /// dimensions.
            /// </summary>
            public RectangleF Margins;
            /// <summary>
            /// Gutter width in the same unit as Margins. Initialize rounds it to one decimal in
            /// centimetres or two in inches; the setters store the value as they receive it.
            /// </summary>
            public float Gutter;
            public WORD.WdGutterStyle GutterPos;
            public bool MirrorMargins;
            public bool TwoPagesOnOne;
            public bool BookFold;
            public bool BookFoldRev;
            public int BookFoldPrintingSheets;
            /// <summary>
            /// Page width and height in centimetres rounded to one decimal, or in inches rounded to
            /// two. These are the values GetPageSizeName matches against a printer's PaperSize
            /// width and height divided by 100.
            /// </summary>
            public SizeF DocumentSize;
            /// <summary>
            /// Page size at the host DPI: points divided by 72, multiplied by DPI and truncated to
            /// int. A 612 by 792 point page at 96 DPI gives 816 by 1056.
            /// </summary>
            public Size DocumentSizeInPixels;
            public int DocumentTextWidthInPixels;
            public Padding DocumentMarginsInPixels;
            public bool IsPreviewSupported;
            public WdPaperTray FirstPageTray;
            public WdPaperTray OtherPageTray;
            public WdSectionStart SectionStart;
            public WdVerticalAlignment VerticalAlignment;
            /// <summary>
            /// Footer and Header distances, in the same unit and with the same rounding as Gutter.
            /// HeaderFooter packs Header into the Width of a SizeF and Footer into its Height.
            /// </summary>
            public float Footer;
            public float Header;
            public bool DifferentFirstPageHeaderFooter;
            public bool OddAndEvenPagesHeaderFooter;
            public WdNumberingRule LineNumberingRule;
            public bool SuppressEndnotes;
            public int LineNumberingStartAt;
            public float LineNumberingFromText;
            public int LineNumberingCountBy;
            public bool LineNumberingActive;
            public List<DocPageImageDescriptor> PagesList;
            public int CurrentPage;
            public bool MultiSetupMode;

            /// <summary>
            /// Returns the all-default struct: numeric fields are zero, bools false, references
            /// null, and Margins and the sizes are empty.
            /// </summary>
            public static PrintSettings Empty
            {
                get
                {
                    return new PrintSettings();
                }
            }
        }

        /// <summary>
        /// Page-size images keyed by paper name and already scaled to pageNameImagesDpi. The cache
        /// is static, so every PrintSetup shares it. GetImageForPageName locks on this dictionary
        /// for both reads and writes, and clears it when the DPI changes.
        /// </summary>
        private static readonly Dictionary<string, Image> pageNameImages = new Dictionary<string, Image>();
        /// <summary>
        /// DPI for which the cached images were scaled. It starts at 0, so the first lookup clears
        /// the still-empty cache and records the real DPI.
        /// </summary>
        private static float pageNameImagesDpi = 0f;

        /// <summary>
        /// Created on the first read of InstalledPrinters and kept for as long as this object
        /// lives.
        /// </summary>
        private Printers printers = null;
        /// <summary>
        /// Document-level page setup of the active document, loaded with autoLoad on. It is null
        /// when no document is active or Word threw while the item was being created.
        /// </summary>
        private PageSetupItem pageSetup = null;
        private bool disposed = false;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the wrapper at once, so constructing a PrintSetup already reads every page-setup
        /// value from Word through PageSetupItem.Initialize.
        /// </summary>
        public PrintSetup()
        {
            pageSetup = PageSetupItem.CreateInstance(false);
        }

        /// <summary>
        /// The finalizer routes to Dispose, so the wrapped PageSetupItem receives its Dispose call
        /// even when callers never dispose this object.
        /// </summary>
        ~PrintSetup()
        {
            Dispose();
        }

        /// <summary>
        /// Disposes the PageSetupItem and drops the reference to it. A second call finds pageSetup
        /// already null and does nothing more.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = false;

                if (pageSetup != null)
                {
                    pageSetup.Dispose();
                    pageSetup = null;
                }
            } 
        }
        #endregion

        #region Public Members
        /// <summary>
        /// The first read enumerates every installed printer and opens each print queue, so it can
        /// be slow. Later reads return the same list; call Refresh or RefreshStatuses on it to
        /// update it.
        /// </summary>
        public Printers InstalledPrinters
        {
            get
            {
                if (printers == null)
                    printers = new Printers();
                return printers;
            }
        }

        /// <summary>
        /// The item created by the constructor. It is null after Dispose or when no active document
        /// was available at construction.
        /// </summary>
        public PageSetupItem PageSetup
        {
            get
            {
                return pageSetup;
            }
        }

        /// <summary>
        /// Name of Word's active printer. A COM failure is logged and null is returned.
        /// </summary>
        public static string ActivePrinter
        {
            get
            {
                try
                {
                    return AddinModule.CurrentInstance.WordApp.ActivePrinter;
                }
                catch ( Exception ex )
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                return null;
            }
        }

        /// <summary>
        /// True when the current selection spans at least one character, so an insertion point
        /// (Start equal to End) gives false. Failing to get the selection, or to read its
        /// positions, also gives false. The return expression is evaluated before the finally block
        /// releases the Selection, so the COM object is still live while it is read.
        /// </summary>
        public static bool HasSelectedObject
        {
            get
            {
                WORD.Selection sel = null;
                try
                {
                    sel = AddinModule.CurrentInstance.WordApp.Selection;
                }
                catch ( Exception ex )
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                if (sel != null)
                {
                    try
                    {
                        return (sel.Start != sel.End);
                    }
                    catch ( Exception ex )
                    {
                        AppLogger.Warn("Suppressed exception", ex);
                    }
                    finally
                    {
                        BriraLin.Common.ComObjects.Release(sel);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Document that owns the current selection, or null when there is no selection or Word
        /// throws. The caller owns the returned Document reference and must release it, as
        /// PrintDocument does.
        /// </summary>
        public static WORD._Document SelectedDocument
        {
            get
            {
                try
                {
                    WORD.Selection sel = AddinModule.CurrentInstance.WordApp.Selection;
                    if (sel != null)
                    {
                        try
                        {
                            // The finally block releases only the Selection; the Document obtained
                            // from it is a separate reference that is handed back.
                            return sel.Document;
                        }
                        finally
                        {
                            BriraLin.Common.ComObjects.Release(sel);
                        }
                    }
                }
                catch ( Exception ex )
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                return null;
            }
        }

        /// <summary>
        /// The getter logs COM failures and reports false.
        /// </summary>
        public static bool IsPrintPreview
        {
            get
            {
                try
                {
                    return AddinModule.CurrentInstance.WordApp.PrintPreview;
                }
                catch ( Exception ex )
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                return false;
            }
            // The setter has no try block, so a COM error reaches the caller.
            set
            {
                AddinModule.CurrentInstance.WordApp.PrintPreview = value;
            }
        }

        /// <summary>
        /// Takes the region of the current culture's LCID and reports whether it uses metric units;
        /// for example en-US gives false and de-DE gives true. It is computed on every access, and
        /// all unit conversions in this file branch on it, so a culture change between reading a
        /// value and writing it back switches the unit.
        /// </summary>
        public static bool IsMetricUnits
        {
            get
            {
                RegionInfo info = new RegionInfo(System.Globalization.CultureInfo.CurrentCulture.LCID);
                return info.IsMetric;
            }
        }

        /// <summary>
        /// Finds the printer's first paper whose width and height divided by 100 equal the page
        /// size exactly. PaperSizes stores hundredths of an inch, or hundredths of a centimetre
        /// when metric, so the units line up with DocumentSize only while IsMetricUnits keeps the
        /// value it had when both were read. For example, Letter at 850 by 1100 matches an 8.5 by
        /// 11 inch page. With no match the result is "Custom Page Size", which
        /// GetImageForPageName96 maps to the custom image.
        /// </summary>
        public static string GetPageSizeName(Printer printer, SizeF currentSize)
        {
            foreach (PaperSize size in printer.PaperSizes)
            {
                if (((decimal)(size.Width / (float)100) == (decimal)currentSize.Width) &&
                    ((decimal)(size.Height / (float)100) == (decimal)currentSize.Height))
                    return size.PaperName;
            }
            return "Custom Page Size";
        }

        /// <summary>
        /// Accepts a paper only if both sides lie between the same physical bounds, 0.1 to 22
        /// inches, expressed in the caller's unit: 0.254 and 55.88 are those inch values times
        /// 2.54. The metric flag must match the unit in which the PaperSize was built by
        /// ReadPaperSizes. For example, A4 stored as 2100 by 2970 in metric reads as 21.0 by 29.7
        /// and fits, while a 2400 by 3600 inch-based paper gives 24 by 36 and is rejected.
        /// </summary>
        public static bool FitsWordPage(PaperSize size, bool metric)
        {
            float minSize = metric ? (float)0.254 : (float)0.1;
            float maxSize = metric ? (float)55.88 : 22;
            float currentSizeWidth = size.Width / (float)100;
            float currentSizeHeight = size.Height / (float)100;
            return ((currentSizeWidth >= minSize) && (currentSizeWidth <= maxSize)
                && (currentSizeHeight >= minSize) && (currentSizeHeight <= maxSize));
        }

        /// <summary>
        /// Returns a cached, DPI-scaled image for a paper name. The same Image instance is handed
        /// to every caller until the DPI changes, so callers must not dispose it.
        /// </summary>
        public static Image GetImageForPageName(string pageSizeName)
        {
            float dpi = AppContainer.HostUIContainer.DPI;
            string key = pageSizeName ?? string.Empty;
            lock (pageNameImages)
            {
                // A DPI change invalidates every cached image, because each one was scaled for the
                // old DPI.
                if (dpi != pageNameImagesDpi)
                {
                    pageNameImages.Clear();
                    pageNameImagesDpi = dpi;
                }
                Image img;
                if (!pageNameImages.TryGetValue(key, out img))
                {
                    // The key turns null into an empty string, while the lookup receives the
                    // original name; a null name falls to the default case of the switch and
                    // yields the empty-page image.
                    img = ScaleImageToDpi(GetImageForPageName96(pageSizeName));
                    pageNameImages[key] = img;
                }
                return img;
            }
        }

        /// <summary>
        /// Scales a 96-DPI resource to the host DPI using DPI divided by 96; at 144 DPI the factor
        /// is 1.5, so a 32 by 32 image becomes 48 by 48. The result is a new Bitmap drawn with
        /// high-quality bicubic interpolation.
        /// </summary>
        private static Image ScaleImageToDpi(Image image)
        {
            float scale = AppContainer.HostUIContainer.DPI / 96f;
            // Below or at 96 DPI the resource is returned unchanged and is never shrunk. A null
            // image is also passed through.
            if (image == null || scale <= 1f) return image;
            Bitmap scaled = new Bitmap((int)Math.Round(image.Width * scale), (int)Math.Round(image.Height * scale));
            using (Graphics g = Graphics.FromImage(scaled))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.DrawImage(image, new System.Drawing.Rectangle(0, 0, scaled.Width, scaled.Height));
            }
            return scaled;
        }

        /// <summary>
        /// Maps paper names to the 96-DPI preview images. The names must match the PaperName a
        /// printer reports, or the "Custom Page Size" text from GetPageSizeName; any other name,
        /// including null, yields the empty-page image.
        /// </summary>
        private static Image GetImageForPageName96(string pageSizeName)
        {
            switch (pageSizeName)
            {
                case "Letter":
                    return BriraLin.WordAddIn.Properties.Resources.printF_Letter;
                case "Tabloid":
                    return BriraLin.WordAddIn.Properties.Resources.printF_Tabloid;
                case "Legal":
                    return BriraLin.WordAddIn.Properties.Resources.printF_Legal;
                case "Executive":
                    return BriraLin.WordAddIn.Properties.Resources.printF_Executive;
                case "A3":
                    return BriraLin.WordAddIn.Properties.Resources.printF_A3;
                case "A4":
                    return BriraLin.WordAddIn.Properties.Resources.printF_A4;
                case "A5":
                    return BriraLin.WordAddIn.Properties.Resources.printF_A5;
                case "11x17":
                    return BriraLin.WordAddIn.Properties.Resources.printF_11_17;
                case "Custom Page Size":
                    return BriraLin.WordAddIn.Properties.Resources.printF_Custom;
                default:
                    return BriraLin.WordAddIn.Properties.Resources.printF_Empty;
            }
        }

        /// <summary>
        /// Names the margin preset whose four values match exactly, after casting each float to
        /// decimal; anything else is "Custom". The presets are the same numbers that
        /// SetDocumentMarginsByName writes, in centimetres or inches according to IsMetricUnits.
        /// Only the numbers are compared, so "Mirrored" is returned for those values whether or not
        /// mirroring is on. Margins from Initialize are rounded to two decimals, so a 36 point
        /// margin reads as 1.27 cm and matches "Narrow".
        /// </summary>
        public static string GetMarginsName(RectangleF currentMargins)
        {
            if (IsMetricUnits)
            {
                if (((decimal)currentMargins.Left == (decimal)3) &&
                    ((decimal)currentMargins.Top == (decimal)2) &&
                    ((decimal)currentMargins.Right == (decimal)1.5) &&
                    ((decimal)currentMargins.Bottom == (decimal)2))
                    return "Normal";
                else if (((decimal)currentMargins.Left == (decimal)1.27) &&
                        ((decimal)currentMargins.Top == (decimal)1.27) &&
                        ((decimal)currentMargins.Right == (decimal)1.27) &&
                        ((decimal)currentMargins.Bottom == (decimal)1.27))
                    return "Narrow";
                else if (((decimal)currentMargins.Left == (decimal)1.91) &&
                        ((decimal)currentMargins.Top == (decimal)2.54) &&
                        ((decimal)currentMargins.Right == (decimal)1.91) &&
                        ((decimal)currentMargins.Bottom == (decimal)2.54))
                    return "Moderate";
                else if (((decimal)currentMargins.Left == (decimal)5.08) &&
                        ((decimal)currentMargins.Top == (decimal)2.54) &&
                        ((decimal)currentMargins.Right == (decimal)5.08) &&
                        ((decimal)currentMargins.Bottom == (decimal)2.54))
                    return "Wide";
                else if (((decimal)currentMargins.Left == (decimal)3.18) &&
                        ((decimal)currentMargins.Top == (decimal)2.54) &&
                        ((decimal)currentMargins.Right == (decimal)2.54) &&
                        ((decimal)currentMargins.Bottom == (decimal)2.54))
                    return "Mirrored";
                else
                    return "Custom";
            }
            else
            {
                // Inch presets, tested in order: Normal is all 1, and Mirrored differs from it
                // only by a 1.25 left margin, so the two never collide.
                if (((decimal)currentMargins.Left == (decimal)1) &&
                    ((decimal)currentMargins.Top == (decimal)1) &&
                    ((decimal)currentMargins.Right == (decimal)1) &&
                    ((decimal)currentMargins.Bottom == (decimal)1))
                    return "Normal";
                else if (((decimal)currentMargins.Left == (decimal)0.5) &&
                        ((decimal)currentMargins.Top == (decimal)0.5) &&
                        ((decimal)currentMargins.Right == (decimal)0.5) &&
                        ((decimal)currentMargins.Bottom == (decimal)0.5))
                    return "Narrow";
                else if (((decimal)currentMargins.Left == (decimal)0.75) &&
                        ((decimal)currentMargins.Top == (decimal)1) &&
                        ((decimal)currentMargins.Right == (decimal)0.75) &&
                        ((decimal)currentMargins.Bottom == (decimal)1))
                    return "Moderate";
                else if (((decimal)currentMargins.Left == (decimal)2) &&
                        ((decimal)currentMargins.Top == (decimal)1) &&
                        ((decimal)currentMargins.Right == (decimal)2) &&
                        ((decimal)currentMargins.Bottom == (decimal)1))
                    return "Wide";
                else if (((decimal)currentMargins.Left == (decimal)1.25) &&
                        ((decimal)currentMargins.Top == (decimal)1) &&
                        ((decimal)currentMargins.Right == (decimal)1) &&
                        ((decimal)currentMargins.Bottom == (decimal)1))
                    return "Mirrored";
                else
                    return "Custom";
            }
        }

        /// <summary>
        /// Maps a preset name to its preview image. "Custom", unknown names and null all get the
        /// custom image.
        /// </summary>
        public static Image GetImageForMarginsName(string marginsName)
        {
            switch (marginsName)
            {
                case "Normal":
                    return BriraLin.WordAddIn.Properties.Resources.printM_Normal;
                case "Narrow":
                    return BriraLin.WordAddIn.Properties.Resources.printM_Narrow;
                case "Moderate":
                    return BriraLin.WordAddIn.Properties.Resources.printM_Moderate;
                case "Wide":
                    return BriraLin.WordAddIn.Properties.Resources.printM_Wide;
                case "Mirrored":
                    return BriraLin.WordAddIn.Properties.Resources.printM_Mirrored;
                default:
                    return BriraLin.WordAddIn.Properties.Resources.printM_Custom;
            }
        }

        /// <summary>
        /// Reads the active pane's zoom and classifies it as one of the DocumentZoomLevels. A
        /// return from inside the try still runs the finally block, so the Window, Pane, View and
        /// Zoom objects are released on every path.
        /// </summary>
        public static DocumentZoomLevels GetPageZoomLevel()
        {
            DocumentZoomLevels res = DocumentZoomLevels.None;
            WORD.Window pWindow = null;
            WORD.Pane pPane = null;
            WORD.View pView = null;
            WORD.Zoom pZoom = null;
            try
            {
                pWindow = AddinModule.CurrentInstance.WordApp.ActiveWindow;
                if (pWindow != null)
                {
                    pPane = pWindow.ActivePane;
                    if (pPane != null)
                    {
                        pView = pPane.View;
                        pZoom = pView.Zoom;
						// The tests run in priority order: full-page fit becomes ZoomOnePage and
						// best fit becomes ZoomPageWidth; then a layout with 2 to 98 columns or
						// rows becomes ZoomMultiPages; only after that are the exact percentages
						// 100 and 70 checked. So two columns at 100 percent report ZoomMultiPages,
						// and any other percentage, such as 120, also falls back to
						// ZoomMultiPages.
						if (pZoom.PageFit == WdPageFit.wdPageFitFullPage)
						{ 
							return DocumentZoomLevels.ZoomOnePage;
						}
						else if (pZoom.PageFit == WdPageFit.wdPageFitBestFit)
						{
							return DocumentZoomLevels.ZoomPageWidth;
						}
						else if (((pZoom.PageColumns > 1) && (pZoom.PageColumns < 99)) ||
                            ((pZoom.PageRows > 1) && (pZoom.PageRows < 99)))
						{
							return DocumentZoomLevels.ZoomMultiPages;
						}
						else if (pZoom.Percentage == 100) 
							return DocumentZoomLevels.Zoom100;
						else if (pZoom.Percentage == 70)
							return DocumentZoomLevels.Zoom70;
						else
							return DocumentZoomLevels.ZoomMultiPages;
					}
				}
			}
			catch ( Exception ex )
			{
				AppLogger.Warn("Suppressed exception", ex);
			}
			finally
			{
				// Releases the objects in the reverse order of acquisition; any that were never
				// obtained are still null and are skipped.
				if ( pZoom != null ) BriraLin.Common.ComObjects.Release(pZoom);
				if ( pView != null ) BriraLin.Common.ComObjects.Release(pView);
				if ( pPane != null ) BriraLin.Common.ComObjects.Release(pPane);
				if ( pWindow != null ) BriraLin.Common.ComObjects.Release(pWindow);
			}

            // Reached only when there is no active window or pane, or Word threw, because every
            // branch inside the try returns.
            return res;
        }

        /// <summary>
        /// Applies a zoom preset to the active pane. Errors are logged and ignored, and None
        /// changes nothing.
        /// </summary>
        public static void SetPageZoomLevel(DocumentZoomLevels zoomLevel)
        {
            WORD.Window pWindow = null;
            WORD.Pane pPane = null;
            WORD.View pView = null;
            WORD.Zoom pZoom = null;
            try
            {
                pWindow = AddinModule.CurrentInstance.WordApp.ActiveWindow;
                if (pWindow != null)
                {
                    pPane = pWindow.ActivePane;
                    if (pPane != null)
                    {
                        pView = pPane.View;
                        pZoom = pView.Zoom;

                        // Single-page presets first drop a multi-column layout to one column, so
                        // the fit or percentage is not shown across several pages side by side.
                        if (zoomLevel == DocumentZoomLevels.ZoomOnePage)
                        {
                            if (pZoom.PageColumns > 1)
                                pZoom.PageColumns = 1;
                            pZoom.PageFit = WdPageFit.wdPageFitFullPage;
                        }
                        else if (zoomLevel == DocumentZoomLevels.ZoomPageWidth)
                        {
                            if (pZoom.PageColumns > 1)
                                pZoom.PageColumns = 1;
                            pZoom.PageFit = WdPageFit.wdPageFitBestFit;
                        }
                        else if (zoomLevel == DocumentZoomLevels.ZoomMultiPages)
                        {
                            // The multi-page preset always shows two pages across in one row,
                            // whatever the current zoom.
                            pZoom.PageColumns = 2;
                            pZoom.PageRows = 1;
                        }
                        else if (zoomLevel == DocumentZoomLevels.Zoom100)
                        {
                            if (pZoom.PageColumns > 1)
                                pZoom.PageColumns = 1;
                            pZoom.Percentage = 100;
                        }
                        else if (zoomLevel == DocumentZoomLevels.Zoom70)
                        {
                            if (pZoom.PageColumns > 1)
                                pZoom.PageColumns = 1;
                            pZoom.Percentage = 70;
                        }

                    }
                }
            }
			catch ( Exception ex )
			{
				AppLogger.Warn("Suppressed exception", ex);
			}
			finally
			{
				if ( pZoom != null ) BriraLin.Common.ComObjects.Release(pZoom);
				if ( pView != null ) BriraLin.Common.ComObjects.Release(pView);
				if ( pPane != null ) BriraLin.Common.ComObjects.Release(pPane);
				if ( pWindow != null ) BriraLin.Common.ComObjects.Release(pWindow);				
			}
        }

		/// <summary>
		/// Ruler visibility of the active pane. With no window or pane, or on a COM error, the
		/// getter reports false and the setter silently changes nothing.
		/// </summary>
		public static bool DisplayRulers
		{
			get
			{
				WORD.Window pWindow = null;
				WORD.Pane pPane = null;
				try
				{
					pWindow = AddinModule.CurrentInstance.WordApp.ActiveWindow;
					if ( pWindow != null )
					{
						pPane = pWindow.ActivePane;
						if ( pPane != null )
							return pPane.DisplayRulers;
					}
				}
				catch ( Exception ex )
				{
					AppLogger.Warn("Suppressed exception", ex);
				}
				finally
				{
					if ( pPane != null ) BriraLin.Common.ComObjects.Release(pPane);
					if ( pWindow != null ) BriraLin.Common.ComObjects.Release(pWindow);				
				}
				return false;
			}
			set
			{
				WORD.Window pWindow = null;
				WORD.Pane pPane = null;
				try
				{
					pWindow = AddinModule.CurrentInstance.WordApp.ActiveWindow;
					if ( pWindow != null )
					{
						pPane = pWindow.ActivePane;
						if ( pPane != null )
							pPane.DisplayRulers = value;
					}
				}
				catch ( Exception ex )
				{
					AppLogger.Warn("Suppressed exception", ex);
				}
				finally
				{
					if ( pPane != null ) BriraLin.Common.ComObjects.Release(pPane);
					if ( pWindow != null ) BriraLin.Common.ComObjects.Release(pWindow);				
				}
			}
		}

        /// <summary>
        /// Runs the ribbon command with this id through the add-in module; a failure is logged and
        /// ignored.
        /// </summary>
        public static void ShrinkOnePage()
        {
            try
            {
                AddinModule.CurrentInstance.RibbonControlExecute("PrintPreviewShrinkOnePage");
            }
            catch ( Exception ex )
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        /// <summary>
        /// Magnifier flag of the active pane's view. It follows the same pattern as DisplayRulers:
        /// false or no change when no window or pane exists, or when Word throws.
        /// </summary>
        public static bool Magnifier
        {
            get
            {
                WORD.Window pWindow = null;
                WORD.Pane pPane = null;
                WORD.View pView = null;
                try
                {
                    pWindow = AddinModule.CurrentInstance.WordApp.ActiveWindow;
                    if (pWindow != null)
                    {
                        pPane = pWindow.ActivePane;
                        if (pPane != null)
                        {
                            pView = pPane.View;
                            return pView.Magnifier;
                        }
                    }
                }
				catch ( Exception ex )
				{
					AppLogger.Warn("Suppressed exception", ex);
				}
				finally
				{
					if ( pView != null ) BriraLin.Common.ComObjects.Release(pView);
					if ( pPane != null ) BriraLin.Common.ComObjects.Release(pPane);
					if ( pWindow != null ) BriraLin.Common.ComObjects.Release(pWindow);				
				}
                return false;
            }
            set
            {
                WORD.Window pWindow = null;
                WORD.Pane pPane = null;
                WORD.View pView = null;
                try
                {
                    pWindow = AddinModule.CurrentInstance.WordApp.ActiveWindow;
                    if (pWindow != null)
                    {
                        pPane = pWindow.ActivePane;
                        if (pPane != null)
                        {
                            pView = pPane.View;
                            pView.Magnifier = value;
                        }
                    }
                }
				catch ( Exception ex )
				{
					AppLogger.Warn("Suppressed exception", ex);
				}
				finally
				{
					if ( pView != null ) BriraLin.Common.ComObjects.Release(pView);
					if ( pPane != null ) BriraLin.Common.ComObjects.Release(pPane);
					if ( pWindow != null ) BriraLin.Common.ComObjects.Release(pWindow);				
				}
			}
        }

        /// <summary>
        /// Shows Word's built-in print dialog. Unlike the members above there is no exception
        /// handling here, so a COM failure reaches the caller.
        /// </summary>
        public static void OpenPrintOptions()
        {
            WORD._Application pApp = AddinModule.CurrentInstance.WordApp;
            WORD.Dialog pDialog = pApp.Dialogs[WORD.WdWordDialog.wdDialogFilePrint];
            pDialog.Show();
        }

		/// <summary>
		/// Shows Word's borders and shading dialog, likewise without exception handling.
		/// </summary>
		public static void OpenBordersDialog()
		{
			WORD._Application pApp = AddinModule.CurrentInstance.WordApp;
			WORD.Dialog pDialog = pApp.Dialogs[WORD.WdWordDialog.wdDialogFormatBordersAndShading];
			pDialog.Show();
		}

        /// <summary>
        /// Prints the document that owns the current selection through Document.PrintOut. Every
        /// argument is boxed into an object because PrintOut takes its parameters by ref, and
        /// System.Reflection.Missing.Value leaves a parameter at Word's default. Without a selected
        /// document nothing is printed and no error is raised.
        /// </summary>
        public static void PrintDocument(bool printToFile, WdPrintOutRange printRange, 
            int fromPage, int toPage, WdPrintOutItem itemToPrint, int numberOfCopies, 
            string pagesRange, WdPrintOutPages pagesType, 
            bool printCollated, bool printBothSides, int printZoomColumn, int printZoomRow,
            int printZoomPaperWidth, int printZoomPaperHeight)
        {
            WORD._Document doc = SelectedDocument;
            if (doc != null)
            {
                try
                {
                    // Printing runs in the background, so PrintOut can return before the job has
                    // been spooled.
                    object objBackground = true;
                    // Append is the inverse of printToFile, so output to a file replaces the
                    // file's contents rather than adding to it.
                    object objAppend = !printToFile;
                    object objRange = printRange;
                    object objOutputFileName = string.Empty;
                    // From and To stay Missing unless the range is wdPrintFromTo, so page bounds
                    // are passed only when a from-to range was chosen.
                    object objFrom = System.Reflection.Missing.Value;
                    object objTo = System.Reflection.Missing.Value;
                    if (printRange == WdPrintOutRange.wdPrintFromTo)
                    {
                        objFrom = fromPage;
                        objTo = toPage;
                    }
                    object objItem = itemToPrint;
                    object objCopies = numberOfCopies;
                    object objPages = pagesRange;
                    object objPageType = pagesType;
                    object objPrintToFile = printToFile;
                    // Collation is sent only as true; false becomes Missing and leaves Word's
                    // default in place.
                    object objCollate = printCollated ? (object)true : System.Reflection.Missing.Value;
                    object objManualDuplex = System.Reflection.Missing.Value;
                    object objDuplex = printBothSides;
                    // Pages per sheet across and down are passed only within 1 to 4, and 0 is used
                    // otherwise. For example, columns 2 and rows 2 put four pages on a sheet,
                    // while a column value of 6 is sent as 0.
                    object objPrintZoomColumn = 0;
                    object objPrintZoomRow = 0;
                    if ((printZoomColumn >= 1) && (printZoomColumn <= 4))
                        objPrintZoomColumn = printZoomColumn;
                    if ((printZoomRow >= 1) && (printZoomRow <= 4))
                        objPrintZoomRow = printZoomRow;
                    // The scaled paper width and height are passed only when positive; zero or
                    // negative values leave Word's default.
                    object objPrintZoomPaperWidth = System.Reflection.Missing.Value;
                    object objPrintZoomPaperHeight = System.Reflection.Missing.Value;
                    if (printZoomPaperWidth > 0)
                    {
                        objPrintZoomPaperWidth = printZoomPaperWidth;
                    }
                    if (printZoomPaperHeight > 0)
                    {
                        objPrintZoomPaperHeight = printZoomPaperHeight;
                    }
                    // The parameters are positional and must stay in this order to match the
                    // PrintOut signature.
                    doc.PrintOut(ref objBackground, ref objAppend, 
                        ref objRange, ref objOutputFileName, 
                        ref objFrom, ref objTo, ref objItem, ref objCopies, 
                        ref objPages, ref objPageType, ref objPrintToFile, 
                        ref objCollate, ref objManualDuplex, ref objDuplex, 
                        ref objPrintZoomColumn, ref objPrintZoomRow, 
                        ref objPrintZoomPaperWidth, ref objPrintZoomPaperHeight);
				}
				finally
				{
					// The document returned by SelectedDocument is released even when PrintOut
					// throws; the exception still propagates, because there is no catch here.
					BriraLin.Common.ComObjects.Release(doc);
				}
			}
        }
        #endregion

        #region Printer class
        /// <summary>
        /// One installed printer, backed by a System.Drawing.Printing.PrinterSettings. The text
        /// properties are filled by Printers.Refresh and Printers.RefreshStatus.
        /// </summary>
        internal class Printer
        {
            #region Constructor
            /// <summary>
            /// A fresh PrinterSettings targets the system default printer until Name is set. The
            /// display texts start empty rather than null, so IsFax and the sort in
            /// Printers.Refresh can read them.
            /// </summary>
            internal Printer()
            {
                DisplayName = string.Empty;
                ServerName = string.Empty;
                Status = string.Empty;
            }
            #endregion

            #region Public Members
            /// <summary>
            /// Reading and writing go straight to PrinterSettings.PrinterName, so setting it points
            /// PaperSizes, PageSources and EditPrinterSettings at that printer. The paperSizes
            /// cache is not cleared here, so set Name before the first read of PaperSizes.
            /// </summary>
            public string Name
            {
                get
                {
                    return printerSettings.PrinterName;
                }
                set
                {
                    printerSettings.PrinterName = value;
                }
            }

            public string DisplayName { get; set; }
            public string ServerName { get; set; }
            public string Status { get; set; }

            /// <summary>
            /// Detects a fax by a case-sensitive "Fax" prefix on DisplayName. For a network printer
            /// DisplayName is "share on server", so the test applies to the share name.
            /// </summary>
            public bool IsFax
            {
                get
                {
                    return (!string.IsNullOrEmpty(DisplayName) && DisplayName.StartsWith("Fax"));
                }
            }

            /// <summary>
            /// PrinterSettings.IsDefaultPrinter compares the current PrinterName with the system
            /// default printer.
            /// </summary>
            public bool IsDefault
            {
                get
                {
                    return ((printerSettings != null) && printerSettings.IsDefaultPrinter);
                }
            }

            /// <summary>
            /// Cached paper list, rebuilt when IsMetricUnits differs from the setting the cache was
            /// built under. The values are hundredths of a centimetre when metric and hundredths of
            /// an inch otherwise, so the list always matches the unit that GetPageSizeName and
            /// FitsWordPage expect.
            /// </summary>
            public List<PaperSize> PaperSizes
            {
                get
                {
                    if ((paperSizes == null) || (paperSizesMetric != IsMetricUnits))
                    {
                        paperSizesMetric = IsMetricUnits;
                        paperSizes = ReadPaperSizes();
                    }
                    return paperSizes;
                }
            }

            /// <summary>
            /// Builds the list from the driver's papers, dropping any paper whose width and height
            /// equal those of one already kept; the first name wins. In metric mode each size is
            /// converted and rounded before that duplicate check, so papers that differ only
            /// slightly in inches can merge.
            /// </summary>
            private List<PaperSize> ReadPaperSizes()
            {
                List<PaperSize> sizes = new List<PaperSize>();
                if (PrintSetup.IsMetricUnits)
                {
                    foreach (PaperSize size in printerSettings.PaperSizes)
                    {
                        // PrinterUnit.Display is hundredths of an inch. Converting to tenths of a
                        // millimetre and dividing by 100 gives centimetres. For Letter, 850
                        // becomes 2159 and then 21.59, and 1100 becomes 2794 and then 27.94.
                        decimal w = PrinterUnitConvert.Convert(
                            size.Width,
                            PrinterUnit.Display,
							PrinterUnit.TenthsOfAMillimeter) / 100m;
                        decimal h = PrinterUnitConvert.Convert(
						    size.Height,
						    PrinterUnit.Display,
							PrinterUnit.TenthsOfAMillimeter) / 100m;
                        // Rounds away the last decimal digit, whatever the digit count: 21.59
                        // becomes 21.6 and 27.94 becomes 27.9, but a one-decimal value such as
                        // 21.5 is rounded to a whole number, giving 22.
                        int decimals = GetDecimalPlaces(w);
                        if (decimals > 0)
                            w = Math.Round(w, decimals - 1, MidpointRounding.AwayFromZero);
                        decimals = GetDecimalPlaces(h);
                        if (decimals > 0)
                            h = Math.Round(h, decimals - 1, MidpointRounding.AwayFromZero);

                        // Stores centimetres times 100 as the PaperSize width and height, so
                        // Letter ends up as 2160 by 2790 and A4 as 2100 by 2970.
                        PaperSize newSize = new PaperSize(size.PaperName, (int)(w * 100), (int)(h * 100));

                        decimal h2 = Math.Round(((decimal)newSize.Height) / 100m, 1, MidpointRounding.AwayFromZero);
                        PaperSize found = sizes.Find(x => x.Width == newSize.Width && x.Height == newSize.Height);
                        if (found == null)
                            sizes.Add(newSize);
                    }
                }
                else
                {
                    // In inch mode the driver's sizes, which are already in hundredths of an inch,
                    // are kept as they are after the same duplicate check.
                    foreach (PaperSize size in printerSettings.PaperSizes)
                    {
						PaperSize found = sizes.Find(x => x.Width == size.Width && x.Height == size.Height);
						if (found == null)
                            sizes.Add(size);
                    }
                }

                return sizes;
            }

            /// <summary>
            /// Counts the digits after the decimal point by repeatedly shifting the fraction left.
            /// For 21.01 the fraction 0.01 becomes 0.1 (one digit), then 1.0, which leaves no
            /// fraction (two digits), so the result is 2. Decimal arithmetic is exact, so the loop
            /// ends for every decimal value; a whole number gives 0.
            /// </summary>
            private static int GetDecimalPlaces(decimal n)
            {
                n = Math.Abs(n); //make sure it is positive.
                n -= (int)n;     //remove the integer part of the number.
                int decimalPlaces = 0;
                while (n > 0)
                {
                    decimalPlaces++;
                    n *= 10;
                    n -= (int)n;
                }
                return decimalPlaces;
            }

            /// <summary>
            /// Tray list for the printer, with wdPrinterDefaultBin always first, followed by the
            /// printer's paper sources in driver order. PageSourceNames uses the same order, so
            /// index i refers to the same tray in both arrays.
            /// </summary>
            public WdPaperTray[] PageSources
            {
                get
                {
                    List<WdPaperTray> sources = new List<WdPaperTray>();
                    sources.Add(WdPaperTray.wdPrinterDefaultBin);
                    // The cast keeps the driver's raw kind number, so a source takes a named tray
                    // value only where that number equals a WdPaperTray member.
                    for (int i = 0; i < printerSettings.PaperSources.Count; i++)
                        sources.Add((WdPaperTray)printerSettings.PaperSources[i].RawKind);
                    return sources.ToArray();
                }
            }

            /// <summary>
            /// Display names in the same order as PageSources, starting with "Default tray". Known
            /// tray kinds get fixed English names.
            /// </summary>
            public string[] PageSourceNames
            {
                get
                {
                    List<string> sources = new List<string>();
                    sources.Add("Default tray");
                    for (int i = 0; i < printerSettings.PaperSources.Count; i++)
                    {
                        switch ((WdPaperTray)printerSettings.PaperSources[i].RawKind)
                        {
                            case WORD.WdPaperTray.wdPrinterAutomaticSheetFeed:
                                sources.Add("Automatic sheet feed");
                                break;
                            case WORD.WdPaperTray.wdPrinterPaperCassette:
                                sources.Add("Paper cassette");
                                break;
                            case WORD.WdPaperTray.wdPrinterEnvelopeFeed:
                                sources.Add("Envelope feed");
                                break;
                            case WORD.WdPaperTray.wdPrinterFormSource:
                                sources.Add("Form source");
                                break;
                            case WORD.WdPaperTray.wdPrinterLargeCapacityBin:
                                sources.Add("Large-capacity bin");
                                break;
                            case WORD.WdPaperTray.wdPrinterLargeFormatBin:
                                sources.Add("Large-format bin");
                                break;
                            case WORD.WdPaperTray.wdPrinterLowerBin:
                                sources.Add("Lower bin");
                                break;
                            case WORD.WdPaperTray.wdPrinterManualFeed:
                                sources.Add("Manual feed");
                                break;
                            case WORD.WdPaperTray.wdPrinterManualEnvelopeFeed:
                                sources.Add("Manual envelope feed");
                                break;
                            case WORD.WdPaperTray.wdPrinterMiddleBin:
                                sources.Add("Middle bin");
                                break;
                            case WORD.WdPaperTray.wdPrinterSmallFormatBin:
                                sources.Add("Small-format bin");
                                break;
                            case WORD.WdPaperTray.wdPrinterTractorFeed:
                                sources.Add("Tractor feed");
                                break;
                            case WORD.WdPaperTray.wdPrinterUpperBin:
                                sources.Add("Upper bin");
                                break;
                            default:
                                // Kinds that are not WdPaperTray members fall back to the name the
                                // driver reports.
                                sources.Add(printerSettings.PaperSources[i].SourceName);
                                break;
                        }
                    }
                    return sources.ToArray();
                }
            }

            /// <summary>
            /// Shows the printer driver's document-properties dialog and, on OK, applies the edited
            /// DEVMODE to this printer's settings and its default page settings. It returns OK only
            /// when the dialog was confirmed and Cancel otherwise.
            /// </summary>
            public DialogResult EditPrinterSettings(IntPtr parentWindowHandle)
            {
                DialogResult result = DialogResult.Cancel;

                // GetHdevmode returns a new global DEVMODE handle built from the default page
                // settings. That handle is owned here and is freed with GlobalFree below.
                IntPtr hDevMode = printerSettings.GetHdevmode(printerSettings.DefaultPageSettings);
                IntPtr pd = Win32.GlobalLock(hDevMode);
                // With a mode of 0, DocumentProperties only reports the buffer size needed for the
                // driver's full DEVMODE, which can be larger than the handle's block, so the
                // output buffer is allocated to that size.
                int sizeNeeded = Win32.DocumentProperties(parentWindowHandle, IntPtr.Zero, printerSettings.PrinterName, pd, pd, 0);
                IntPtr devModeData = Marshal.AllocHGlobal(sizeNeeded);
                // The second call reads the current settings from pd, shows the driver's dialog,
                // and writes the user's choices into devModeData.
                long intRet = Win32.DocumentProperties(parentWindowHandle, IntPtr.Zero, printerSettings.PrinterName, devModeData, pd, (uint)(DriverConsts.DM_OUT_BUFFER | DriverConsts.DM_IN_BUFFER | DriverConsts.DM_IN_PROMPT));
                // A return value of 1 means the user confirmed. Any other value leaves
                // printerSettings unchanged.
                if (intRet == 1)
                {
                    result = DialogResult.OK;
                    printerSettings.SetHdevmode(devModeData);
                    printerSettings.DefaultPageSettings.SetHdevmode(devModeData);
                }

                // Unlocks and frees the DEVMODE handle and the output buffer on both the OK and
                // the cancel path.
                Win32.GlobalUnlock(hDevMode);
                Win32.GlobalFree(hDevMode);
                Marshal.FreeHGlobal(devModeData);

                return result;
            }
            #endregion
            #region Global Variables
            private bool disposed = false;
            /// <summary>
            /// Settings object that Name, PaperSizes, the tray lists and EditPrinterSettings all
            /// act on.
            /// </summary>
            private PrinterSettings printerSettings = new PrinterSettings();
            private List<PaperSize> cmPaperSizes = new List<PaperSize>();
            /// <summary>
            /// Cached result of ReadPaperSizes; null until the first read of PaperSizes.
            /// </summary>
            private List<PaperSize> paperSizes = null;
            /// <summary>
            /// Value of IsMetricUnits when paperSizes was built, compared on each read to decide
            /// whether to rebuild.
            /// </summary>
            private bool paperSizesMetric = false;
            #endregion
        };

        #endregion

        #region Printers class
        /// <summary>
        /// Sorted list of the installed printers whose print queue could be opened. The constructor
        /// fills it immediately.
        /// </summary>
        internal class Printers : List<Printer>
        {
            #region Constructor
            internal Printers()
            {
                Refresh();
            }
            #endregion

            #region Public Members
            public new void Clear()
            {
                base.Clear();
            }

            /// <summary>
            /// Rebuilds the list from PrinterSettings.InstalledPrinters, keeping only printers for
            /// which RefreshStatus succeeds, then sorts them by DisplayName using culture-sensitive
            /// string comparison.
            /// </summary>
            public void Refresh()
            {
                Clear();

                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    Printer p = new Printer() { Name = printer };
                    // A network name must start with two backslashes and contain another backslash
                    // after them. For example, "\\PRN01\Laser" gives ServerName "\\PRN01" and
                    // DisplayName "Laser on PRN01", while a bare "\\PRN01" is treated as a local
                    // name.
                    if ((p.Name.StartsWith(@"\\")) && (p.Name.IndexOf(@"\", @"\\".Length) > 0))
                    {
                        p.ServerName = p.Name.Substring(0, p.Name.IndexOf(@"\", @"\\".Length));
						p.DisplayName = $"{p.Name.Substring(p.Name.IndexOf(@"\", @"\\".Length) + 1)} on {p.ServerName.Remove(0, @"\\".Length)}";
					}
                    else
                    {
                        p.DisplayName = p.Name;
                    }
                    // Printers whose queue cannot be reached are left out entirely, rather than
                    // listed with an offline status.
                    if (RefreshStatus(p))
                        Add(p);
                }

                Sort(delegate(Printer x, Printer y)
                {
                    return x.DisplayName.CompareTo(y.DisplayName);
                });
            }

            /// <summary>
            /// Updates the status of every listed printer. Unlike Refresh it removes nothing, so a
            /// printer whose queue now fails stays in the list with Status "Offline".
            /// </summary>
            public void RefreshStatuses()
            {
                foreach (Printer p in this)
                    RefreshStatus(p);
            }

            /// <summary>
            /// Opens the printer's queue on its print server and stores a status text built from
            /// the queue flags. It returns true only when the queue could be opened. If even the
            /// server cannot be opened, Status is left as it was and false is returned; if the
            /// queue fails, Status becomes "Offline" and false is returned. The server is disposed
            /// whenever it was created.
            /// </summary>
            private bool RefreshStatus(Printer p)
            {
                System.Printing.PrintServer server = null;
                try
                {
                    // Printers with a server name are queried on that server, and local printers
                    // on the local print server.
                    if (!string.IsNullOrEmpty(p.ServerName))
                        server = new System.Printing.PrintServer(p.ServerName);
                    else
                        server = new System.Printing.PrintServer();
                }
                catch ( Exception ) { }
                if (server != null)
                {
                    try
                    {
                        // The queue is opened by the printer's full Name, which for a network
                        // printer includes the server part.
                        using (System.Printing.PrintQueue pq = new System.Printing.PrintQueue(server, p.Name))
                        {
                            p.Status = GetStatusUsingQueueAttributes(pq);
                        }
                        return true;
                    }
                    catch { p.Status = "Offline"; }
                    finally { server.Dispose(); }
                }
                return false;
            }

            /// <summary>
            /// Returns "Ready" for a queue with no flags set. Otherwise it appends one sentence per
            /// set flag, in a fixed order; for example Paused together with PaperOut gives "Is
            /// paused. Is out of paper. ", with a trailing space.
            /// </summary>
            private string GetStatusUsingQueueAttributes(System.Printing.PrintQueue pq)
            {
                if (pq.QueueStatus == System.Printing.PrintQueueStatus.None)
                    return "Ready";
                else
                {
                    string statusValue = string.Empty;
                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.Paused) == System.Printing.PrintQueueStatus.Paused)
                        statusValue += "Is paused. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.Error) == System.Printing.PrintQueueStatus.Error)
                        statusValue += "Is in an error state. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.PendingDeletion) == System.Printing.PrintQueueStatus.PendingDeletion)
                        statusValue += "Pending deletion. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.PaperJam) == System.Printing.PrintQueueStatus.PaperJam)
                        statusValue += "Has a paper jam. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.PaperOut) == System.Printing.PrintQueueStatus.PaperOut)
                        statusValue += "Is out of paper. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.ManualFeed) == System.Printing.PrintQueueStatus.ManualFeed)
                        statusValue += "Manual feed. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.PaperProblem) == System.Printing.PrintQueueStatus.PaperProblem)
                        statusValue += "Has a paper problem. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.Offline) == System.Printing.PrintQueueStatus.Offline)
                        statusValue += "Is off line. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.IOActive) == System.Printing.PrintQueueStatus.IOActive)
                        statusValue += "IOActive. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.Busy) == System.Printing.PrintQueueStatus.Busy)
                        statusValue += "Busy. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.Printing) == System.Printing.PrintQueueStatus.Printing)
                        statusValue += "Printing. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.OutputBinFull) == System.Printing.PrintQueueStatus.OutputBinFull)
                        statusValue += "Has a full output bin. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.NotAvailable) == System.Printing.PrintQueueStatus.NotAvailable)
                        statusValue += "Is not available. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.Waiting) == System.Printing.PrintQueueStatus.Waiting)
                        statusValue += "Waiting. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.Processing) == System.Printing.PrintQueueStatus.Processing)
                        statusValue += "Processing. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.Initializing) == System.Printing.PrintQueueStatus.Initializing)
                        statusValue += "Initializing. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.WarmingUp) == System.Printing.PrintQueueStatus.WarmingUp)
                        statusValue += "Warming up. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.TonerLow) == System.Printing.PrintQueueStatus.TonerLow)
                        statusValue += "Is low on toner. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.NoToner) == System.Printing.PrintQueueStatus.NoToner)
                        statusValue += "Is out of toner. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.PagePunt) == System.Printing.PrintQueueStatus.PagePunt)
                        statusValue += "PagePunt. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.UserIntervention) == System.Printing.PrintQueueStatus.UserIntervention)
                        statusValue += "Needs user intervention. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.OutOfMemory) == System.Printing.PrintQueueStatus.OutOfMemory)
                        statusValue += "Is out of memory. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.DoorOpen) == System.Printing.PrintQueueStatus.DoorOpen)
                        statusValue += "Has an open door. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.ServerUnknown) == System.Printing.PrintQueueStatus.ServerUnknown)
                        statusValue += "ServerUnknown. ";

                    if ((pq.QueueStatus & System.Printing.PrintQueueStatus.PowerSave) == System.Printing.PrintQueueStatus.PowerSave)
                        statusValue += "PowerSave. ";

                    // Adds up every PrintQueueStatus value. The built text is replaced by "Server
                    // Offline" only when the status equals that sum plus one.
                    int sum = 0;
                    foreach (int i in Enum.GetValues(typeof(System.Printing.PrintQueueStatus)))
                        sum += i;

                    if (((int)sum + 1) == (int)pq.QueueStatus)
                        statusValue = "Server Offline";

                    return statusValue;
                }
            }
            #endregion

            #region Global Variables
            private bool disposed = false;
            #endregion
        };
        #endregion

        #region PageSetupItem class
        internal partial class PageSetupItem : IDisposable
        {
            #region Constructor
            /// <summary>
            /// Wraps one Word PageSetup, which the caller supplies and this class never releases.
            /// With autoLoad the constructor calls Initialize, so a COM failure while reading makes
            /// the constructor throw, and later getters return the cached values. Without autoLoad,
            /// getters read Word live each time.
            /// </summary>
            public PageSetupItem(WORD.PageSetup pageSetup, bool autoLoad)
            {
                this.pageSetup = pageSetup;
                this.autoLoad = autoLoad;
                if (autoLoad)
                    Initialize();
            }

            /// <summary>
            /// The finalizer routes to Dispose, which also suppresses further finalization.
            /// </summary>
            ~PageSetupItem()
            {
                Dispose();
            }

            /// <summary>
            /// Only drops the reference to the PageSetup. Afterwards most setters update just the
            /// cached PrintSettings, and most getters fall back to defaults when autoLoad is off.
            /// </summary>
            public void Dispose()
            {
                if (!disposed)
                {
                    disposed = false;
                    pageSetup = null;
                }
                GC.SuppressFinalize(this);
            }
            #endregion

            #region Public Members

            /// <summary>
            /// Wraps the document-wide PageSetup unless selection is true or the document has none.
            /// In that case it wraps the PageSetup of the first section whose range contains the
            /// start of the selection. It returns null when no document is active, no section
            /// matches, or Word throws; every failure is logged.
            /// </summary>
            public static PageSetupItem CreateInstance(bool selection, int startPageNumber = -1)
            {
                WORD.Document pDoc = null;
                try
                {
                    pDoc = AddinModule.CurrentInstance.WordApp.ActiveDocument;
                    if (pDoc != null)
                    {
                        if (selection || (pDoc.PageSetup == null))
                        {
                            WORD.Selection pSel = null;
                            WORD.Range pRange = null;
                            WORD.Sections pSections = null;
                            try
                            {
                                pSel = AddinModule.CurrentInstance.WordApp.Selection;
                                if (pSel != null)
                                {
                                    pRange = pSel.Range;
                                    if (pRange != null)
                                    {
                                        // Only the start of the selection decides the section, so
                                        // a selection that spans sections resolves to the section
                                        // where it begins.
                                        int pos = pRange.Start;
                                        pSections = pDoc.Sections;
                                        for (int i = 1; i <= pSections.Count; i++)
                                        {
                                            WORD.Range sectionRange = null;
                                            WORD.Section section = null;
                                            try
                                            {
                                                section = pSections[i];
                                                sectionRange = section.Range;
                                                // Section ranges are treated as half-open, so a
                                                // position exactly at a section boundary belongs to
                                                // the later section.
                                                if ((pos >= sectionRange.Start) && (pos < sectionRange.End))
                                                {
                                                    return new PageSetupItem(sectionRange.PageSetup, true);
                                                }
                                            }
                                            catch ( Exception ex )
                                            {
                                                AppLogger.Warn("Suppressed exception", ex);
                                            }
                                            finally
                                            {
                                                if (sectionRange != null) BriraLin.Common.ComObjects.Release(sectionRange);
                                                if (section != null) BriraLin.Common.ComObjects.Release(section);
                                                if (pRange != null) BriraLin.Common.ComObjects.Release(pRange);
                                            }
                                        }
                                    }
                                }
                            }
							catch ( Exception ex )
							{
								AppLogger.Warn("Suppressed exception", ex);
							}
							finally
							{
								if ( pRange != null ) BriraLin.Common.ComObjects.Release(pRange);
								if ( pSel != null ) BriraLin.Common.ComObjects.Release(pSel);
								if ( pSections != null ) BriraLin.Common.ComObjects.Release(pSections);
								if ( pDoc != null ) BriraLin.Common.ComObjects.Release(pDoc);
							}
						}
						else
						{
							// The whole-document case wraps the document's own PageSetup, which
							// Word applies across all sections.
							return new PageSetupItem(pDoc.PageSetup, true);
						}
					}
				}
				catch ( Exception ex )
				{
					AppLogger.Warn("Suppressed exception", ex);
				}
				finally
				{
					if ( pDoc != null ) BriraLin.Common.ComObjects.Release(pDoc);
				}
				// Reached when there is no active document, no section matched, or an exception
				// was logged.
				return null;
            }

            /// <summary>
            /// Collects PageSetupItems for a page-based scope, always returning a list that is
            /// empty when there is no document or Word throws. With thisPointForward the list holds
            /// every section from the page, or from the selection when pageNumber is below 1, to
            /// the end of the document. Without it, a pageNumber of 0 collects every section, and
            /// any other number collects only the section where that page starts. The page modes
            /// move the user's selection to that page.
            /// </summary>
            public static List<PageSetupItem> CreateInstanceByPage(int pageNumber, bool thisPointForward)
            {
                WORD.Document pDoc = null;
                WORD.Sections pSections = null;
                WORD.Window pWindow = null;
                WORD.Selection pSelection = null;
                List<PageSetupItem> res = new List<PageSetupItem>();
                object missing = System.Reflection.Missing.Value;

                try
                {
                    pDoc = AddinModule.CurrentInstance.WordApp.ActiveDocument;
                    if (pDoc != null)
                    {
                        WORD.Range pRange = null;
                        // Forward mode can change the document: it may split a section so that the
                        // chosen page starts a new one.
                        if (thisPointForward)
                        {
                            pRange = null;
                            WORD.Range docRange = pDoc.Content;
                            WORD.Range addedRange = null;
                            try
                            {
                                pSelection = AddinModule.CurrentInstance.WordApp.Selection;
                                if (pSelection != null)
                                {
                                    // A page number below 1 leaves the selection where the user
                                    // placed it.
                                    if (pageNumber >= 1)
                                    {
                                        object what = WORD.WdGoToItem.wdGoToPage;
                                        object which = WORD.WdGoToDirection.wdGoToFirst;
                                        object count = pageNumber;
                                        // GoTo by page with an absolute count moves the selection
                                        // to the start of page pageNumber.
                                        pSelection.GoTo(ref what, ref which, ref missing, ref count);
                                        // When the page is in the middle of a section, a
                                        // continuous section break is inserted at the selection,
                                        // so a new section starts there without forcing a page
                                        // break.
                                        if (!IsSectionStartPage(pageNumber))
                                        {
                                            object start = pSelection.Start;
                                            object end = pSelection.Start + 1;
                                            addedRange = pDoc.Range(ref start, ref end);
                                            object breakType = WORD.WdBreakType.wdSectionBreakContinuous;
                                            addedRange.InsertBreak(ref breakType);
                                            // Moves the selection one character past the inserted
                                            // break, so pos falls inside the newly started section
                                            // rather than the one before it.
                                            pSelection.Start = pSelection.Start + 1;
                                        }
                                    }

                                    int pos = pSelection.Start;
                                    pSections = pDoc.Sections;
                                    for (int i = 1; i <= pSections.Count; i++)
                                    {
                                        WORD.Range sectionRange = null;
                                        WORD.Section section = null;
                                        try
                                        {
                                            section = pSections[i];
                                            sectionRange = section.Range;
                                            int start = sectionRange.Start;
                                            int end = docRange.End;
                                            // The second condition reduces to the section starting
                                            // after pos, so together the tests select the section
                                            // containing pos and every section after it. For
                                            // sections A, B and C with pos inside B, B and C are
                                            // added.
                                            if (((pos >= sectionRange.Start) && (pos < sectionRange.End)) ||
                                                ((pos < sectionRange.Start) && (sectionRange.End > pos)))
                                            {
                                                res.Add(new PageSetupItem(sectionRange.PageSetup, true));
                                            }
                                        }
                                        catch ( Exception ex )
                                        {
                                            AppLogger.Warn("Suppressed exception", ex);
                                        }
                                        finally
                                        {
                                            if (sectionRange != null) BriraLin.Common.ComObjects.Release(sectionRange);
                                            if (section != null) BriraLin.Common.ComObjects.Release(section);
                                            if (pRange != null) BriraLin.Common.ComObjects.Release(pRange);
                                        }
                                    }
                                }
                            }
							finally
							{
								if ( pRange != null ) BriraLin.Common.ComObjects.Release(pRange);
								if ( pWindow != null ) BriraLin.Common.ComObjects.Release(pWindow);
								if ( pSelection != null ) BriraLin.Common.ComObjects.Release(pSelection);
								if ( docRange != null ) BriraLin.Common.ComObjects.Release(docRange);
								if ( addedRange != null ) BriraLin.Common.ComObjects.Release(addedRange);
							}
						}
						else
						{
							// Page 0 stands for the whole document: one item per section in
							// document order, with failing sections skipped silently.
							if (pageNumber == 0)
							{
								pSections = pDoc.Sections;
								for (int i = 1; i <= pSections.Count; i++)
								{
									pRange = null;
									WORD.Section section = null;
									try
									{
										section = pSections[i];
										pRange = section.Range;
										res.Add(new PageSetupItem(pRange.PageSetup, true));
									}
									catch (Exception) { }
									finally
									{
										if (section != null) BriraLin.Common.ComObjects.Release(section);
										if (pRange != null) BriraLin.Common.ComObjects.Release(pRange);
									}
								}
							}
							else
							{
								pRange = null;
								WORD.Range docRange = pDoc.Content;
								WORD.Range addedRange = null; 
								try
								{
									pSelection = AddinModule.CurrentInstance.WordApp.Selection;
									if (pSelection != null)
									{
										object what = WORD.WdGoToItem.wdGoToPage;
										object which = WORD.WdGoToDirection.wdGoToFirst;
										object count = pageNumber;
										// Moves the selection to the start of the requested page;
										// no section break is inserted in this mode.
										pSelection.GoTo(ref what, ref which, ref missing, ref count);

										int pos = pSelection.Start;
										pSections = pDoc.Sections;
										for (int i = 1; i <= pSections.Count; i++)
										{
											WORD.Range sectionRange = null;
											WORD.Section section = null;
											try
											{
												section = pSections[i];
												sectionRange = section.Range;
												int start = sectionRange.Start;
												int end = docRange.End;
												// Stops at the first section containing the page
												// start, so this mode yields at most one item.
												if ((pos >= sectionRange.Start) && (pos < sectionRange.End))
												{
													res.Add(new PageSetupItem(sectionRange.PageSetup, true));
													break;
												}
											}
											catch ( Exception ex )
											{
												AppLogger.Warn("Suppressed exception", ex);
											}
											finally
											{
												if (sectionRange != null) BriraLin.Common.ComObjects.Release(sectionRange);
												if (section != null) BriraLin.Common.ComObjects.Release(section);
												if (pRange != null) BriraLin.Common.ComObjects.Release(pRange);
											}
										}
									}
								}
								finally
								{
									if (pRange != null) BriraLin.Common.ComObjects.Release(pRange);
									if (pWindow != null) BriraLin.Common.ComObjects.Release(pWindow);
									if (pSelection != null) BriraLin.Common.ComObjects.Release(pSelection);
									if (docRange != null) BriraLin.Common.ComObjects.Release(docRange);
									if (addedRange != null) BriraLin.Common.ComObjects.Release(addedRange);
								}
							}
						}
					}
				}
				catch ( Exception ex )
				{
					AppLogger.Warn("Suppressed exception", ex);
				}
				finally
				{
					if (pSections != null) BriraLin.Common.ComObjects.Release(pSections);
					if (pDoc != null) BriraLin.Common.ComObjects.Release(pDoc);
				}
				// Items are in section order. Their PageSetup objects stay live inside the items
				// while the Document and Sections references are released here.
				return res;
            }

            /// <summary>
            /// Collects PageSetupItems for a selection-based scope. Without thisPointForward it
            /// returns every section and ignores pageNumber. With it, it returns the section at the
            /// selection start and all later sections; when pageNumber is positive, the first such
            /// section is first split at the selection if it runs past that page. The list is empty
            /// when there is no document or Word throws.
            /// </summary>
            public static List<PageSetupItem> CreateInstanceBySelection(bool thisPointForward, int pageNumber = 0)
            {
                WORD.Document pDoc = null;
                WORD.Sections pSections = null;
                WORD.Window pWindow = null;
                WORD.Selection pSelection = null;
                List<PageSetupItem> res = new List<PageSetupItem>();
                object missing = System.Reflection.Missing.Value;
                try
                {
                    pDoc = AddinModule.CurrentInstance.WordApp.ActiveDocument;
                    if (pDoc != null)
                    {
                        WORD.Range pRange = null;
                        if (thisPointForward)
                        {
                            pRange = null;
                            WORD.Range docRange = pDoc.Content;
                            WORD.Range addedRange = null;
                            try
                            {
                                pSelection = AddinModule.CurrentInstance.WordApp.Selection;
                                if (pSelection != null)
                                {
                                    bool pageNumChecked = false;

                                    int pos = pSelection.Start;
                                    pSections = pDoc.Sections;
                                    // pSections.Count is read again on each pass, so a section
                                    // created by an inserted break is visited in the same loop.
                                    for (int i = 1; i <= pSections.Count; i++)
                                    {
                                        WORD.Range sectionRange = null;
                                        WORD.Section section = null;
                                        try
                                        {
                                            section = pSections[i];
                                            sectionRange = section.Range;
                                            int start = sectionRange.Start;
                                            int end = docRange.End;
                                            if (((pos >= sectionRange.Start) && (pos < sectionRange.End)) ||
                                                ((pos < sectionRange.Start) && (sectionRange.End > pos)))
                                            {
                                                // Only the first matching section is checked against
                                                // pageNumber; pageNumChecked stays false when Word
                                                // does not return an int, and then the next matching
                                                // section is checked instead.
                                                if ((pageNumber > 0) && (!pageNumChecked))
                                                {
                                                    // wdActiveEndPageNumber gives the page on which the
                                                    // section's range ends, which is the section's last
                                                    // page.
                                                    object startPageNumber = sectionRange.get_Information(WORD.WdInformation.wdActiveEndPageNumber);
                                                    if (startPageNumber is int)
                                                    {
                                                        pageNumChecked = true;
                                                        // A section that ends after the requested page is
                                                        // split at the selection. For example, a section
                                                        // over pages 2 to 5 with pageNumber 3 gets a
                                                        // continuous break, while one ending on page 3 is
                                                        // added as it is.
                                                        if ((int)startPageNumber > pageNumber)
                                                        {
                                                            object strt = pSelection.Start;
                                                            object end2 = pSelection.Start + 1;
                                                            addedRange = pDoc.Range(ref strt, ref end2);
                                                            object breakType = WORD.WdBreakType.wdSectionBreakContinuous;
                                                            addedRange.InsertBreak(ref breakType);
                                                            pSelection.Start = pSelection.Start + 1;
                                                            // Skips the part before the break; the new section
                                                            // after it still contains the original pos, so the
                                                            // next pass adds it.
                                                            continue;
                                                        }
                                                    }
                                                }
                                                res.Add(new PageSetupItem(sectionRange.PageSetup, true));
                                            }
                                        }
                                        catch (Exception ex) {
                                            AppLogger.Warn("Suppressed exception", ex);
                                        }
                                        finally
                                        {
                                            if (sectionRange != null) BriraLin.Common.ComObjects.Release(sectionRange);
                                            if (section != null) BriraLin.Common.ComObjects.Release(section);
                                            if (pRange != null) BriraLin.Common.ComObjects.Release(pRange);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (pRange != null) BriraLin.Common.ComObjects.Release(pRange);
                                if (pWindow != null) BriraLin.Common.ComObjects.Release(pWindow);
                                if (pSelection != null) BriraLin.Common.ComObjects.Release(pSelection);
                                if (docRange != null) BriraLin.Common.ComObjects.Release(docRange);
                                if (addedRange != null) BriraLin.Common.ComObjects.Release(addedRange);
                            }
                        }
                        else
                        {
                            // Every section in document order, each failure logged and skipped.
                            pSections = pDoc.Sections;
                            for (int i = 1; i <= pSections.Count; i++)
                            {
                                pRange = null;
                                WORD.Section section = null;
                                try
                                {
                                    section = pSections[i];
                                    pRange = section.Range;
                                    res.Add(new PageSetupItem(pRange.PageSetup, true));
                                }
								catch (Exception ex) {
									AppLogger.Warn("Suppressed exception", ex);
								}
								finally
								{
									if (section != null) BriraLin.Common.ComObjects.Release(section);
									if (pRange != null) BriraLin.Common.ComObjects.Release(pRange);
								}
							}
						}
					}
				}
				catch ( Exception ex ) {
					AppLogger.Warn("Suppressed exception", ex);
				}
				finally
				{
					if ( pSections != null ) BriraLin.Common.ComObjects.Release(pSections);
					if ( pDoc != null ) BriraLin.Common.ComObjects.Release(pDoc);
				}
				return res;
            }

            /// <summary>
            /// Reports whether page pageNumber begins exactly where a section begins. It uses
            /// ranges from the document content rather than the Selection, so the user's cursor is
            /// not moved. It returns false when there is no document or Word throws.
            /// </summary>
            public static bool IsSectionStartPage(int pageNumber)
            {
                WORD.Document pDoc = null;
                WORD.Section lastPageSection = null;
                WORD.Range pageRange = null;
                WORD.Range docRange = null; 
                WORD.Sections sections = null;
                WORD.Range startRange = null;
                WORD.Paragraph lastParagraph = null;
                WORD.Paragraphs Paragraphs = null;
                WORD.Range lastParagraphRange = null;
                WORD.Range wordRange = null;

                try
                {
                    pDoc = AddinModule.CurrentInstance.WordApp.ActiveDocument;
                    if (pDoc != null)
                    {
                        object count = pageNumber;
                        object wdGoToPage = WdGoToItem.wdGoToPage;
                        object wdGoToFirst = WdGoToDirection.wdGoToFirst;
                        object missing = System.Reflection.Missing.Value;
                        docRange = pDoc.Content;
                        // GoTo by page with an absolute count gives a range at the start of the
                        // page.
                        pageRange = docRange.GoTo(ref wdGoToPage, ref wdGoToFirst, ref missing, ref count);
                        Paragraphs = pageRange.Paragraphs;
                        // Paragraphs[1] is the first paragraph overlapping that page range, which
                        // can begin on an earlier page.
                        lastParagraph = Paragraphs[1];
                        lastParagraphRange = lastParagraph.Range;
                        object rangeStart = 0;
                        object rangeEnd = lastParagraphRange.End;
                        // The range runs from the start of the document to the end of that
                        // paragraph, so its last section is the section holding the paragraph's
                        // end.
                        wordRange = pDoc.Range(ref rangeStart, ref rangeEnd);
                        sections = wordRange.Sections;
                        int sectionsCount = sections.Count;
                        lastPageSection = sections[sectionsCount];
                        startRange = lastPageSection.Range;
                        // True only when that section starts at the very position where the page
                        // starts.
                        if (startRange.Start == pageRange.Start)
                            return true;
                    }
                }
                catch ( Exception ex )
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    if (startRange != null) BriraLin.Common.ComObjects.Release(startRange);
                    if (lastPageSection != null) BriraLin.Common.ComObjects.Release(lastPageSection);
                    if (sections != null) BriraLin.Common.ComObjects.Release(sections);
                    if (wordRange != null) BriraLin.Common.ComObjects.Release(wordRange);
                    if (lastParagraphRange != null) BriraLin.Common.ComObjects.Release(lastParagraphRange);
                    if (lastParagraph != null) BriraLin.Common.ComObjects.Release(lastParagraph);
                    if (Paragraphs != null) BriraLin.Common.ComObjects.Release(Paragraphs);
                    if (pageRange != null) BriraLin.Common.ComObjects.Release(pageRange);
                    if (docRange != null) BriraLin.Common.ComObjects.Release(docRange);
                    if (pDoc != null) BriraLin.Common.ComObjects.Release(pDoc);
                }
                return false;
            }

            /// <summary>
            /// Number of sections in the active document, or 0 when there is no document or Word
            /// throws.
            /// </summary>
            public static int GetSectionsCount()
            {
                int res = 0;
                WORD.Document doc = null;
                WORD.Sections sections = null;
                try
                {
                    doc = AddinModule.CurrentInstance.WordApp.ActiveDocument;
                    if (doc != null)
                    {
                        object missingValue = System.Type.Missing;
                        Int64 pageCount = doc.ComputeStatistics(WdStatistic.wdStatisticPages, ref missingValue);
                        sections = doc.Sections;
                        res = sections.Count;
                    }
                }
                catch ( Exception ex )
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    if (sections != null) BriraLin.Common.ComObjects.Release(sections);
                    if (doc != null) BriraLin.Common.ComObjects.Release(doc);
                }
                return res;
            }

            /// <summary>
            /// Maps a page counter to a PageSetupItem for every section, walking each section page
            /// by page. The counter never restarts and grows by at least one per section, so keys
            /// strictly increase with section order and never collide. The init flag is passed on
            /// as autoLoad, and a section that throws is skipped silently.
            /// </summary>
            public static Dictionary<int, PageSetupItem> CreateInstances(bool init = true)
            {
                Dictionary<int, PageSetupItem> res = new Dictionary<int, PageSetupItem>();
                WORD.Document doc = null;
                WORD.Sections pSections = null;
                WORD.Range docBackupRange = null;
                object missingValue = System.Type.Missing;
                try
                {
                    doc = AddinModule.CurrentInstance.WordApp.ActiveDocument;
                    if (doc != null)
                    {
                        int number = 0;
                        WORD.Range range = null;
                        WORD.Section section = null;
                        object unit = WdGoToItem.wdGoToPage;
                        object direction = WdGoToDirection.wdGoToNext;
                        object count = -1;

                        pSections = doc.Sections;
                        // -1 is WdGoToDirection.wdGoToLast, so this range marks the start of the
                        // document's last page and bounds every walk.
                        docBackupRange = doc.Content.GoTo(ref unit, ref count, ref missingValue, ref missingValue);

                        for (int i = 1; i <= pSections.Count; i++)
                        {
                            range = null;
                            section = null;
                            try
                            {
                                section = pSections[i];
                                range = section.Range;

                                WORD.Range prevRange = range;
                                WORD.Range nextRange = null;

                                int finish = range.End;
                                // Each pass counts a page and jumps to the start of the next page.
                                // For a single three-page section the jumps reach page 2 (counter
                                // 1), then page 3, which is the last page, so the counter becomes
                                // 2 and then 3, and the section is stored under 3.
                                while (true)
                                {
                                    number++;
                                    nextRange = prevRange.GoTo(ref unit, ref direction, ref missingValue, ref missingValue);
                                    // Reaching the last page adds one more to the counter for that
                                    // page and ends the walk.
                                    if (nextRange.Start >= docBackupRange.Start)
                                    {
                                        number++;
                                        BriraLin.Common.ComObjects.Release(nextRange);
                                        break;
                                    }
                                    else if (nextRange.Start >= finish)
                                    {
                                        // The next page starts at or beyond this section's end, so
                                        // this section's walk stops without counting that page.
                                        BriraLin.Common.ComObjects.Release(nextRange);
                                        break;
                                    }
                                    else
                                    {
                                        BriraLin.Common.ComObjects.Release(prevRange);
                                        prevRange = nextRange;
                                        continue;
                                    }
                                }
                                if (prevRange != null) BriraLin.Common.ComObjects.Release(prevRange);

                                // The key is the counter's value when this section's walk stopped.
                                res.Add(number, new PageSetupItem(section.Range.PageSetup, init));
                            }
							catch ( Exception ) {}
							finally
							{
								if ( section != null ) BriraLin.Common.ComObjects.Release(section);
								if ( range != null ) BriraLin.Common.ComObjects.Release(range);
							}
						}
					}
				}
				catch ( Exception ex )
				{
					AppLogger.Warn("Suppressed exception", ex);
				}
				finally
				{
					if ( docBackupRange != null ) BriraLin.Common.ComObjects.Release(docBackupRange);
					if ( pSections != null ) BriraLin.Common.ComObjects.Release(pSections);
					if ( doc != null ) BriraLin.Common.ComObjects.Release(doc);
				}
				return res;
			}

            /// <summary>
            /// Copies every page-setup value from Word into printSettings, so getters on an
            /// autoLoad item make no COM calls afterwards. Any COM failure propagates to the
            /// caller. The cached values do not follow later changes made to the document outside
            /// this object.
            /// </summary>
            public void Initialize()
            {
                float pageWidth = pageSetup.PageWidth;
                float pageHeight = pageSetup.PageHeight;

                // Points to pixels: divide by 72 points per inch and multiply by the host DPI,
                // truncating the result. A 72 point margin at 120 DPI becomes 120 pixels.
                printSettings.DocumentSizeInPixels = new Size(
                    (int)((pageWidth / 72f) * AppContainer.HostUIContainer.DPI),
                    (int)((pageHeight / 72f) * AppContainer.HostUIContainer.DPI));

                printSettings.DocumentTextWidthInPixels = (int)((pageSetup.TextColumns.Width / 72f) * AppContainer.HostUIContainer.DPI);

                printSettings.DocumentMarginsInPixels = new Padding(
                    (int)((pageSetup.LeftMargin / 72f) * AppContainer.HostUIContainer.DPI),
                    (int)((pageSetup.TopMargin / 72f) * AppContainer.HostUIContainer.DPI),
                    (int)((pageSetup.RightMargin / 72f) * AppContainer.HostUIContainer.DPI),
                    (int)((pageSetup.BottomMargin / 72f) * AppContainer.HostUIContainer.DPI));

                printSettings.IsPreviewSupported = PrintSetup.IsPreviewSupported;
                printSettings.Orientation = pageSetup.Orientation;

                // Page size is rounded to one decimal in centimetres and two in inches, the
                // precision GetPageSizeName compares at.
                if (PrintSetup.IsMetricUnits)
                    printSettings.DocumentSize = new SizeF(
                    (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageWidth), 1),
                    (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageHeight), 1));
                else
                    printSettings.DocumentSize = new SizeF(
                        (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageWidth), 2),
                        (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageHeight), 2));

				printSettings.FirstPageTray = pageSetup.FirstPageTray;
				printSettings.OtherPageTray = pageSetup.OtherPagesTray;
				printSettings.SectionStart = pageSetup.SectionStart;
                printSettings.VerticalAlignment = pageSetup.VerticalAlignment;
                
                SizeF fSize;
				if (PrintSetup.IsMetricUnits)
					fSize = new SizeF(
                        (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.HeaderDistance), 1),
                        (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.FooterDistance), 1));
				else
					fSize = new SizeF((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.HeaderDistance), 2), 
                        (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.FooterDistance), 2));

				// Header goes into fSize.Width and Footer into fSize.Height, the same packing
				// HeaderFooter uses.
				printSettings.Header = fSize.Width;
				printSettings.Footer = fSize.Height;
				// Word returns these flags as ints; only an exact wdTrue counts as true, and any
				// other value, including a mixed state, reads as false.
				printSettings.DifferentFirstPageHeaderFooter = pageSetup.DifferentFirstPageHeaderFooter == (int)WdTriState.wdTrue ? true : false;
				printSettings.OddAndEvenPagesHeaderFooter = pageSetup.OddAndEvenPagesHeaderFooter == (int)WdTriState.wdTrue ? true : false;

				
				RectangleF fRect;
				// Margins keep two decimals in both units, so a 72 point margin reads as 2.54 cm
				// or 1.0 inch and GetMarginsName can match the presets.
				if (PrintSetup.IsMetricUnits)
					fRect = RectangleF.FromLTRB((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.LeftMargin), 2),
						(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.TopMargin), 2),
						(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.RightMargin), 2),
						(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.BottomMargin), 2));
				else
					fRect = RectangleF.FromLTRB((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.LeftMargin), 2),
						(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.TopMargin), 2),
						(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.RightMargin), 2),
						(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.BottomMargin), 2));
                printSettings.Margins = fRect;

                printSettings.MirrorMargins = pageSetup.MirrorMargins == (int)WdTriState.wdTrue ? true : false;

                float fGutter;
                // The gutter keeps one decimal in centimetres but two in inches, unlike the
                // margins, which keep two in both.
                if (PrintSetup.IsMetricUnits)
                    fGutter = (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.Gutter), 1);
                else
					fGutter = (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.Gutter), 2);
				printSettings.Gutter = fGutter;

				printSettings.GutterPos = pageSetup.GutterPos;
                printSettings.TwoPagesOnOne = pageSetup.TwoPagesOnOne;
                printSettings.BookFold = pageSetup.BookFoldPrinting;
                printSettings.BookFoldRev = pageSetup.BookFoldRevPrinting;
                printSettings.BookFoldPrintingSheets = pageSetup.BookFoldPrintingSheets;
                printSettings.SuppressEndnotes = pageSetup.SuppressEndnotes == (int)WdTriState.wdTrue ? true : false;

				// Line numbering is read through pageSetup.LineNumbering, with the distance from
				// text rounded like the gutter.
				printSettings.LineNumberingActive = pageSetup.LineNumbering.Active == (int)WdTriState.wdTrue ? true : false;
                printSettings.LineNumberingStartAt = pageSetup.LineNumbering.StartingNumber;
                float fFromText;
                if (PrintSetup.IsMetricUnits)
                    fFromText = (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.LineNumbering.DistanceFromText), 1);
                else
					fFromText = (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.LineNumbering.DistanceFromText), 2);
				printSettings.LineNumberingFromText = fFromText;
				printSettings.LineNumberingCountBy = pageSetup.LineNumbering.CountBy;
                printSettings.LineNumberingRule = pageSetup.LineNumbering.RestartMode;
            }

            /// <summary>
            /// Every property below follows this pattern: the getter returns the cached value when
            /// autoLoad is on, otherwise reads Word live, and falls back to a default when there is
            /// no PageSetup; the setter writes Word when a PageSetup exists and always updates the
            /// cache.
            /// </summary>
            public WdOrientation DocumentOrientation
            {
                get
                {
                    if (autoLoad)
                        return printSettings.Orientation;
                    else if (pageSetup != null)
                        return pageSetup.Orientation;
                    return 0;
                }
                set
                {
                    if (pageSetup != null)
                    {
                        // Word is written only when the orientation actually changes, so setting
                        // the current value leaves the document untouched.
                        if (pageSetup.Orientation != value)
                            pageSetup.Orientation = value;
                    }
                    printSettings.Orientation = value;
                }
            }

            /// <summary>
            /// Unlike the other getters this one always reads Word live, even with autoLoad, and
            /// returns SizeF.Empty when there is no PageSetup. The setter converts centimetres or
            /// inches to points according to IsMetricUnits.
            /// </summary>
            public SizeF DocumentSize
            {
                get
                {
                    if (pageSetup != null)
                    {
                        if (PrintSetup.IsMetricUnits)
                            return new SizeF((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.PageWidth), 1),
                                (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.PageHeight), 1));
                        else
                            return new SizeF((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.PageWidth), 2),
                                (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.PageHeight), 2));
                    }
                    return SizeF.Empty;
                }
                set
                {
                    if (pageSetup != null)
                    {
                        if (PrintSetup.IsMetricUnits)
                        {
                            pageSetup.PageWidth = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value.Width);
                            pageSetup.PageHeight = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value.Height);
                        }
                        else
                        {
                            pageSetup.PageWidth = AddinModule.CurrentInstance.WordApp.InchesToPoints(value.Width);
                            pageSetup.PageHeight = AddinModule.CurrentInstance.WordApp.InchesToPoints(value.Height);
                        }
                    }
                    printSettings.DocumentSize = value;
                }
            }

            /// <summary>
            /// Without autoLoad the size is computed live. This getter and the setter dereference
            /// pageSetup without a null check, so they need a live PageSetup.
            /// </summary>
            public Size DocumentSizeInPixels
            {
                get
                {
                    if (autoLoad)
                        return printSettings.DocumentSizeInPixels;
                    else
                        return new Size((int)((pageSetup.PageWidth / 72f) * AppContainer.HostUIContainer.DPI),
                            (int)((pageSetup.PageHeight / 72f) * AppContainer.HostUIContainer.DPI));

                }
                set
                {
                    // Pixels to points: divide by DPI and multiply by 72, so 816 pixels at 96 DPI
                    // become 612 points.
                    pageSetup.PageWidth = (value.Width / AppContainer.HostUIContainer.DPI) * 72f;
                    pageSetup.PageHeight = (value.Height / AppContainer.HostUIContainer.DPI) * 72f;

                    printSettings.DocumentSizeInPixels = value;
                }
            }

            /// <summary>
            /// Pixel margins convert between points and pixels at the host DPI like
            /// DocumentSizeInPixels, and likewise require a live PageSetup unless a cached read
            /// with autoLoad applies.
            /// </summary>
            public Padding DocumentMarginsInPixels
            {
                get
                {
                    if (autoLoad)
                        return printSettings.DocumentMarginsInPixels;
                    else
                        return new Padding((int)((pageSetup.LeftMargin / 72f) * AppContainer.HostUIContainer.DPI),
                            (int)((pageSetup.TopMargin / 72f) * AppContainer.HostUIContainer.DPI),
                            (int)((pageSetup.RightMargin / 72f) * AppContainer.HostUIContainer.DPI),
                            (int)((pageSetup.BottomMargin / 72f) * AppContainer.HostUIContainer.DPI));

                }
                set
                {
                    pageSetup.LeftMargin = (value.Left / AppContainer.HostUIContainer.DPI) * 72f;
                    pageSetup.TopMargin = (value.Top / AppContainer.HostUIContainer.DPI) * 72f;
                    pageSetup.RightMargin = (value.Right / AppContainer.HostUIContainer.DPI) * 72f;
                    pageSetup.BottomMargin = (value.Bottom / AppContainer.HostUIContainer.DPI) * 72f;

                    printSettings.DocumentMarginsInPixels = value;
                }
            }

            /// <summary>
            /// Width of the text columns in pixels. The setter and the live getter need a live
            /// PageSetup.
            /// </summary>
            public int DocumentTextWidthInPixels
            {
                get
                {
                    if (autoLoad)
                        return printSettings.DocumentTextWidthInPixels;
                    else
                        return (int)((pageSetup.TextColumns.Width / 72f) * AppContainer.HostUIContainer.DPI);
                }
                set
                {
                    pageSetup.TextColumns.Width = (value / AppContainer.HostUIContainer.DPI) * 72f;

                    printSettings.DocumentTextWidthInPixels = value;
                }
            }

            /// <summary>
            /// Tray for the first page; 0 is returned when there is neither a cache nor a
            /// PageSetup.
            /// </summary>
            public WdPaperTray FirstPageTray
            {
                get
                {
                    if (autoLoad)
                        return printSettings.FirstPageTray;
                    else if (pageSetup != null)
                        return pageSetup.FirstPageTray;
                    return 0;
                }
                set
                {
                    if (pageSetup != null)
                        pageSetup.FirstPageTray = value;
                    printSettings.FirstPageTray = value;
                }
            }

			/// <summary>
			/// Tray for the remaining pages, following the same cache-or-live pattern.
			/// </summary>
			public WdPaperTray OtherPagesTray
			{
				get
				{
					if (autoLoad)
						return printSettings.OtherPageTray;
                    else if (pageSetup != null)
                        return pageSetup.OtherPagesTray;
                    return 0;
				}
				set
				{
                    if (pageSetup != null)
                        pageSetup.OtherPagesTray = value;
					printSettings.OtherPageTray = value;
				}
			}

			/// <summary>
			/// Defaults to wdSectionNewPage rather than 0 when there is neither a cache nor a
			/// PageSetup.
			/// </summary>
			public WdSectionStart SectionStart
			{
				get
				{
					if (autoLoad)
						return printSettings.SectionStart;
                    else if (pageSetup != null)
                        return pageSetup.SectionStart;
                    return WdSectionStart.wdSectionNewPage;
				}
				set
				{
                    if (pageSetup != null)
                        pageSetup.SectionStart = value;
					printSettings.SectionStart = value;
				}
            }

            /// <summary>
            /// Vertical alignment of text on the page; 0 when unavailable.
            /// </summary>
            public WdVerticalAlignment VerticalAlignment
            {
                get
                {
                    if (autoLoad)
                        return printSettings.VerticalAlignment;
                    else if (pageSetup != null)
                        return pageSetup.VerticalAlignment;
                    return 0;
                }
                set
                {
                    if (pageSetup != null)
                        pageSetup.VerticalAlignment = value;
                    printSettings.VerticalAlignment = value;
                }
            }
            
            /// <summary>
            /// Header distance in Width and footer distance in Height, in centimetres rounded to
            /// one decimal or inches rounded to two.
            /// </summary>
            public SizeF HeaderFooter
			{
				get
				{
					if (autoLoad)
						return new SizeF(printSettings.Header, printSettings.Footer);
					else if (pageSetup != null)
					{
						if (PrintSetup.IsMetricUnits)
							return new SizeF((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.HeaderDistance), 1),
								(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.FooterDistance), 1));
						else
							return new SizeF((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.HeaderDistance), 2),
								(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.FooterDistance), 2));
					}
					return SizeF.Empty;
				}
				set
				{
					if (pageSetup != null)
					{
						if (PrintSetup.IsMetricUnits)
						{
							pageSetup.HeaderDistance = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value.Width);
							pageSetup.FooterDistance = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value.Height);
						}
						else
						{
							pageSetup.HeaderDistance = AddinModule.CurrentInstance.WordApp.InchesToPoints(value.Width);
							pageSetup.FooterDistance = AddinModule.CurrentInstance.WordApp.InchesToPoints(value.Height);
						}
					}
					printSettings.Header = value.Width;
					printSettings.Footer = value.Height;
				}
			}

			/// <summary>
			/// Writes wdTrue or wdFalse, because Word stores this flag as an int tri-state.
			/// </summary>
			public bool DifferentFirstPageHeaderFooter
			{
				get
				{
					if (autoLoad)
						return printSettings.DifferentFirstPageHeaderFooter;
					else if (pageSetup != null)
						return pageSetup.DifferentFirstPageHeaderFooter == (int)WdTriState.wdTrue ? true : false;
					return false;
				}
				set
				{
					if (pageSetup != null)
					{
						if (value)
							pageSetup.DifferentFirstPageHeaderFooter = (int)WdTriState.wdTrue;
						else
							pageSetup.DifferentFirstPageHeaderFooter = (int)WdTriState.wdFalse;
					}
					printSettings.DifferentFirstPageHeaderFooter = value;
				}
			}

			/// <summary>
			/// Same int tri-state handling as DifferentFirstPageHeaderFooter.
			/// </summary>
			public bool OddAndEvenPagesHeaderFooter
			{
				get
				{
					if (autoLoad)
						return printSettings.OddAndEvenPagesHeaderFooter;
					else if (pageSetup != null)
						return pageSetup.OddAndEvenPagesHeaderFooter == (int)WdTriState.wdTrue ? true : false;
                    return false;
                }
                set
                {
                    if (pageSetup != null)
                    {
                        if (value)
                            pageSetup.OddAndEvenPagesHeaderFooter = (int)WdTriState.wdTrue;
                        else
                            pageSetup.OddAndEvenPagesHeaderFooter = (int)WdTriState.wdFalse;
                    }
                    printSettings.OddAndEvenPagesHeaderFooter = value;
                }
            }

			/// <summary>
			/// Same int tri-state handling for the endnote flag.
			/// </summary>
			public bool SuppressEndnotes
			{
				get
				{
					if (autoLoad)
						return printSettings.SuppressEndnotes;
                    else if (pageSetup != null)
                        return pageSetup.SuppressEndnotes == (int)WdTriState.wdTrue ? true : false;
                    return false;
                }
				set
				{
                    if (pageSetup != null)
                    {
                        if (value)
                            pageSetup.SuppressEndnotes = (int)WdTriState.wdTrue;
                        else
                            pageSetup.SuppressEndnotes = (int)WdTriState.wdFalse;
                    }
                    printSettings.SuppressEndnotes = value;
				}
			}

			/// <summary>
			/// Margins in centimetres or inches with two decimals when read live. The setter first
			/// turns mirroring off in Word, so the values apply as left and right margins; only
			/// Word's flag is cleared, while the cached MirrorMargins keeps its value.
			/// </summary>
			public RectangleF DocumentMargins
			{
				get
				{
                    if (autoLoad)
						return printSettings.Margins;
                    else if (pageSetup != null)
					{
						if (PrintSetup.IsMetricUnits)
							return RectangleF.FromLTRB((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.LeftMargin), 2),
								(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.TopMargin), 2),
								(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.RightMargin), 2), 
								(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.BottomMargin), 2));
						else
							return RectangleF.FromLTRB((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.LeftMargin), 2),
								(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.TopMargin), 2),
								(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.RightMargin), 2),
								(float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.BottomMargin), 2));
					}
					return RectangleF.Empty;
                }
                set
                {
					if ( pageSetup != null )
					{
						// Mirroring is cleared before the margins are written, so Word does not
						// apply them as inside and outside margins.
						pageSetup.MirrorMargins = (int)WdTriState.wdFalse;
						if ( PrintSetup.IsMetricUnits )
						{
							pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value.Top);
							pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value.Left);
							pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value.Bottom);
							pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value.Right);
						}
						else
						{
							pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(value.Top);
							pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(value.Left);
							pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(value.Bottom);
							pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(value.Right);
						}
					}
					printSettings.Margins = value;
                }
            }

            /// <summary>
            /// The gutter is rounded to one decimal in centimetres or two in inches when read live;
            /// the setter converts back to points.
            /// </summary>
            public float Gutter
            {
                get
                {
                    if (autoLoad)
                        return printSettings.Gutter;
                    else if (pageSetup != null)
                    {
                        if (PrintSetup.IsMetricUnits)
                            return (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.Gutter), 1);
                        else
                            return (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.Gutter), 2);
                    }
                    return 0;
                }
                set
                {
                    if (pageSetup != null)
                    {
                        if (PrintSetup.IsMetricUnits)
                            pageSetup.Gutter = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value);
                        else
                            pageSetup.Gutter = AddinModule.CurrentInstance.WordApp.InchesToPoints(value);
                    }
                    printSettings.Gutter = value;
                }
            }

            /// <summary>
            /// Gutter position; 0 when unavailable.
            /// </summary>
            public WdGutterStyle GutterPosition
            {
                get
                {
                    if (autoLoad)
                        return printSettings.GutterPos;
                    else if (pageSetup != null)
                        return pageSetup.GutterPos;
                    return 0;
                }
                set
                {
                    if (pageSetup != null)
                        pageSetup.GutterPos = value;
                    printSettings.GutterPos = value;
                }
            }

            /// <summary>
            /// Book-fold printing flag, following the cache-or-live pattern.
            /// </summary>
            public bool BookFold
            {
                get
                {
                    if (autoLoad)
                        return printSettings.BookFold;
                    else if (pageSetup != null)
                        return pageSetup.BookFoldPrinting;
                    return false;
                }
                set
                {
                    if (pageSetup != null)
                        pageSetup.BookFoldPrinting = value;
                    printSettings.BookFold = value;
                }
            }

            /// <summary>
            /// Reverse book-fold printing flag, following the cache-or-live pattern.
            /// </summary>
            public bool BookFoldRev
            {
                get
                {
                    if (autoLoad)
                        return printSettings.BookFoldRev;
                    else if (pageSetup != null)
                        return pageSetup.BookFoldRevPrinting;
                    return false;
                }
                set
                {
                    if (pageSetup != null)
                        pageSetup.BookFoldRevPrinting = value;
                    printSettings.BookFoldRev = value;
                }
            }

            /// <summary>
            /// Sheets per booklet; it defaults to 1 rather than 0 when there is neither a cache nor
            /// a PageSetup.
            /// </summary>
            public int BookFoldPrintingSheets
            {
                get
                {
                    if (autoLoad)
                        return printSettings.BookFoldPrintingSheets;
                    else if (pageSetup != null)
                        return pageSetup.BookFoldPrintingSheets;
                    return 1;
                }
                set
                {
                    if (pageSetup != null)
                        pageSetup.BookFoldPrintingSheets = value;
                    printSettings.BookFoldPrintingSheets = value;
                }
            }

            /// <summary>
            /// Two-pages-per-sheet flag, following the cache-or-live pattern.
            /// </summary>
            public bool TwoPagesOnOne
            {
                get
                {
                    if (autoLoad)
                        return printSettings.TwoPagesOnOne;
                    else if (pageSetup != null)
                        return pageSetup.TwoPagesOnOne;
                    return false;
                }
                set
                {
                    if (pageSetup != null)
                        pageSetup.TwoPagesOnOne = value;
                    printSettings.TwoPagesOnOne = value;
                }
            }

            /// <summary>
            /// Line numbering on or off, stored in Word as an int tri-state under LineNumbering.
            /// </summary>
            public bool IsLineNumberingActive
			{
				get
				{
					if (autoLoad)
						return printSettings.LineNumberingActive;
					else if (pageSetup != null)
						return pageSetup.LineNumbering.Active == (int)WdTriState.wdTrue ? true : false;
					return false;
				}
				set
				{
					if (pageSetup != null)
						pageSetup.LineNumbering.Active = value ? (int)WdTriState.wdTrue : (int)WdTriState.wdFalse;
					printSettings.LineNumberingActive = value;
				}
            }

            /// <summary>
            /// First line number.
            /// </summary>
            public int LineNumberingStartAt
			{
				get
				{
					if (autoLoad)
						return printSettings.LineNumberingStartAt;
					else if (pageSetup != null)
						return pageSetup.LineNumbering.StartingNumber;
					return 0;
				}
				set
				{
					if (pageSetup != null)
						pageSetup.LineNumbering.StartingNumber = value;
					printSettings.LineNumberingStartAt = value;
				}
			}

            /// <summary>
            /// Distance between line numbers and text, with the same rounding as the gutter when
            /// read live.
            /// </summary>
            public float LineNumberingStartFromText
			{
				get
				{
					if (autoLoad)
						return printSettings.LineNumberingFromText;
					else if (pageSetup != null)
					{
						if (PrintSetup.IsMetricUnits)
							return (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.LineNumbering.DistanceFromText), 1);
						else
							return (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.LineNumbering.DistanceFromText), 2);
					}
					return 0;
				}
				set
				{
					if (pageSetup != null)
					{
						if (PrintSetup.IsMetricUnits)
							pageSetup.LineNumbering.DistanceFromText = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(value);
						else
							pageSetup.LineNumbering.DistanceFromText = AddinModule.CurrentInstance.WordApp.InchesToPoints(value);
					}
					printSettings.LineNumberingFromText = value;
				}
			}

			/// <summary>
			/// Interval at which line numbers are shown.
			/// </summary>
			public int LineNumberingCountBy
			{
				get
				{
					if (autoLoad)
						return printSettings.LineNumberingCountBy;
					else if (pageSetup != null)
						return pageSetup.LineNumbering.CountBy;
					return 0;
				}
				set
				{
					if (pageSetup != null)
						pageSetup.LineNumbering.CountBy = value;
					printSettings.LineNumberingCountBy = value;
				}
			}

			/// <summary>
			/// Restart mode of line numbering.
			/// </summary>
			public WdNumberingRule LineNumberingRules
			{
				get
				{
					if (autoLoad)
						return printSettings.LineNumberingRule;
					else if (pageSetup != null)
						return pageSetup.LineNumbering.RestartMode;
					return 0;
				}
				set
				{
					if (pageSetup != null)
						pageSetup.LineNumbering.RestartMode = value;
					printSettings.LineNumberingRule = value;
				}
			}

			/// <summary>
			/// Mirrored margins flag, stored in Word as an int tri-state.
			/// </summary>
			public bool MirrorMargins
			{
				get
				{
					if (autoLoad)
						return printSettings.MirrorMargins;
					else if (pageSetup != null)
						return pageSetup.MirrorMargins == (int)WdTriState.wdTrue ? true : false;
					return false;
				}
				set
				{
					if (pageSetup != null)
						pageSetup.MirrorMargins = value ? (int)WdTriState.wdTrue : (int)WdTriState.wdFalse;
					printSettings.MirrorMargins = value;
				}
			}

			/// <summary>
			/// Writes a margin preset into Word in centimetres or inches; these are the same values
			/// GetMarginsName recognises. For example, metric "Narrow" sets all four margins to
			/// 1.27 cm, which is 36 points. An unknown name, including "Custom", leaves Word
			/// unchanged. Nothing happens without a PageSetup. The cached MirrorMargins is not
			/// updated here.
			/// </summary>
			public void SetDocumentMarginsByName(string marginsName)
            {
                if (pageSetup != null)
                {
                    if (PrintSetup.IsMetricUnits)
                    {
                        switch (marginsName)
                        {
                            case "Normal":
                                pageSetup.MirrorMargins = (int)WdTriState.wdFalse;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(2);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(3);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(2);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(1.5f);
                                break;
                            case "Narrow":
                                pageSetup.MirrorMargins = (int)WdTriState.wdFalse;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(1.27f);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(1.27f);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(1.27f);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(1.27f);
                                break;
                            case "Moderate":
                                pageSetup.MirrorMargins = (int)WdTriState.wdFalse;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(2.54f);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(1.91f);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(2.54f);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(1.91f);
                                break;
                            case "Wide":
                                pageSetup.MirrorMargins = (int)WdTriState.wdFalse;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(2.54f);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(5.08f);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(2.54f);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(5.08f);
                                break;
                            case "Mirrored":
                                pageSetup.MirrorMargins = (int)WdTriState.wdTrue;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(2.54f);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(3.18f);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(2.54f);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.CentimetersToPoints(2.54f);
                                break;
                        }
                    }
                    else
                    {
                        switch (marginsName)
                        {
                            case "Normal":
                                pageSetup.MirrorMargins = (int)WdTriState.wdFalse;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                break;
                            case "Narrow":
                                pageSetup.MirrorMargins = (int)WdTriState.wdFalse;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(0.5f);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(0.5f);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(0.5f);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(0.5f);
                                break;
                            case "Moderate":
                                pageSetup.MirrorMargins = (int)WdTriState.wdFalse;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(0.75f);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(0.75f);
                                break;
                            case "Wide":
                                pageSetup.MirrorMargins = (int)WdTriState.wdFalse;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(2);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(2);
                                break;
                            case "Mirrored":
                                pageSetup.MirrorMargins = (int)WdTriState.wdTrue;
                                pageSetup.TopMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                pageSetup.LeftMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1.25f);
                                pageSetup.BottomMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                pageSetup.RightMargin = AddinModule.CurrentInstance.WordApp.InchesToPoints(1);
                                break;
                        }
                    }
                    // Re-reads the margins from Word with two-decimal rounding, so the cache holds
                    // the values as Word stored them; 36 points reads back as 1.27 cm and
                    // GetMarginsName reports "Narrow".
                    if (PrintSetup.IsMetricUnits)
                    {
                        printSettings.Margins =
                            RectangleF.FromLTRB((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.LeftMargin), 2),
                            (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.TopMargin), 2),
                            (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.RightMargin), 2),
                            (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToCentimeters(pageSetup.BottomMargin), 2));
                    }
                    else
                    {
                        printSettings.Margins =
                            RectangleF.FromLTRB((float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.LeftMargin), 2),
                            (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.TopMargin), 2),
                            (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.RightMargin), 2),
                            (float)Math.Round((double)AddinModule.CurrentInstance.WordApp.PointsToInches(pageSetup.BottomMargin), 2));
                    }
                }
            }
            #endregion

            #region Global Variables
            private bool disposed = false;
            /// <summary>
            /// Live Word object that this item reads and writes. Dispose only drops this reference
            /// and never releases the COM object.
            /// </summary>
            WORD.PageSetup pageSetup = null;
            /// <summary>
            /// Cache that Initialize fills and that every setter updates, whether or not a
            /// PageSetup is present.
            /// </summary>
            PrintSettings printSettings = PrintSettings.Empty;
            /// <summary>
            /// Chosen at construction and never changed. When true, getters return the
            /// printSettings cache; when false, they read Word live.
            /// </summary>
            private bool autoLoad = false;
            #endregion
        };
        #endregion
    }
}
