/*
 * Holds the state for a full page-setup dialog and moves it between Word and the dialog.
 * InitializeInternalData picks a printer, builds one setup item or one per section, and copies the
 * item at the cursor into a PrintSettings value through LoadPrintSettings. Apply stores the edited
 * settings and runs AsyncLoader, either at once or on a pool thread. AsyncLoader writes them
 * through ApplyPrintSettings to the chosen scope and then frees every resource. Once Apply has
 * been called, Unload leaves cleanup to AsyncLoader, so InitializeInternalData must run again
 * before the model is reused.
 */
using System;
using System.Collections.Generic;

using Microsoft.Office.Interop.Word;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Dialog model for full page setup. It loads the setup at the cursor into PrintSettings, and
    /// Apply writes it back on a thread pool thread to the whole document, the current section or
    /// the selection.
    /// </summary>
    class PageSetup2Model
    {
        private Microsoft.Office.Interop.Word._Application wordApp;

        public event EventHandler OnInitialize;

        /// <summary>
        /// Set by Apply and never reset in this class. Once set, Unload no longer frees resources,
        /// because AsyncLoader's finally block does that.
        /// </summary>
        private bool dirty = false;
        private BriraLin.WordAddIn.AddinModule module = null;

        private int currentPageNumber = 1;
        /// <summary>
        /// The key under which pageSetup sits in pageSetupList. InitializeInternalData sets it and
        /// ClearResources sets it back to 0.
        /// </summary>
        private int pageSetupKey = 0;
        private PrintSetup.PrintSettings currentPrintSettings;
        private PrintSetup printSetup = null;
        private PrintSetup.PageSetupItem pageSetup = null;
        private PrintSetup.Printers printers = null;
        /// <summary>
        /// Keyed by the ints from CreateInstances, or by the single key 1. Its values are disposed
        /// by ClearResources and again before each rebuild in InitializeInternalData.
        /// </summary>
        private Dictionary<int, PrintSetup.PageSetupItem> pageSetupList = null;
        private bool multiSetupMode = false;

        /// <summary>
        /// These print options are never changed in this class. LoadPrintSettings copies their
        /// initial values into the settings on every load, so the zoom values always start at 0.
        /// </summary>
        private WdPrintOutRange printRange = WdPrintOutRange.wdPrintAllDocument;
        private WdPrintOutPages pagesType = WdPrintOutPages.wdPrintAllPages;
        private WdPrintOutItem itemToPrint = WdPrintOutItem.wdPrintDocumentContent;
        private bool printBothSides = false;
        private bool printCollated = false;
        private int printZoomColumn = 0;
        private int printZoomRow = 0;
        private bool printToFile = false;

        /// <summary>
        /// Only the Word application is captured here. Nothing is read from the document until
        /// InitializeInternalData runs.
        /// </summary>
        public PageSetup2Model()
        {
            module = BriraLin.WordAddIn.AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }

        public PrintSetup.PrintSettings CurrentPrintSettings
        {
            get
            {
                return currentPrintSettings;
            }
        }

        /// <summary>
        /// Reads the settings rather than the field. After Apply it reports whatever the caller's
        /// settings carried.
        /// </summary>
        public bool MultiSetupMode
        {
            get
            {
                return currentPrintSettings.MultiSetupMode;
            }
        }

        public void InitializeInternalData()
        {
            // printRange is only ever set to the whole document in this class, so this check has
            // no effect here.
            if (printRange == WdPrintOutRange.wdPrintSelection || printRange == WdPrintOutRange.wdPrintCurrentPage)
                currentPrintSettings.PrintBothSides = false;
            // The page is read before the setups are built because GetPageSetupByPageNumber uses
            // it to choose the section. A failed read gives 0.
            currentPrintSettings.CurrentPage = GetCurrentPageNumber();

            // Running this again disposes the previous PrintSetup before replacing it.
            if (printSetup != null) printSetup.Dispose();
            printSetup = new PrintSetup();
            printers = printSetup.InstalledPrinters;
            currentPrintSettings.ActivePrinter = null;
            currentPrintSettings.Printers = printers;
            if (printers.Count > 0)
            {
                PrintSetup.Printer f = null;
                // Word's own printer is preferred. The Windows default is used only when Word
                // names none or names one that is not installed. If neither is found,
                // ActivePrinter stays null and paper snapping later returns "Custom size".
                string wordPrinter = PrintSetup.ActivePrinter;
                if (!String.IsNullOrEmpty(wordPrinter)) f = printers.Find(x => x.Name == wordPrinter);
                if (f == null) f = printers.Find(x => x.IsDefault == true);
                currentPrintSettings.ActivePrinter = f;
            }
            // Each initialization starts with an empty pages list.
            currentPrintSettings.PagesList = new List<BriraLin.Common.DocPageImageDescriptor>();

            if (pageSetupList != null)
            {
                foreach (KeyValuePair<int, PrintSetup.PageSetupItem> pageItem in pageSetupList)
                {
                    pageItem.Value.Dispose();
                }
                pageSetupList.Clear();
            }
            // Both values come from the new printSetup, so they reflect the document as it is now.
            int sct = PrintSetup.PageSetupItem.GetSectionsCount();
            int ot = (int)printSetup.PageSetup.DocumentOrientation;
            // The same rule as the paper-size model decides whether there are several setups. In
            // that case the dialog shows the setup for the section at the cursor.
            if (ot == (int)WdConstants.wdUndefined || sct > 1)
            {
                pageSetupList = PrintSetup.PageSetupItem.CreateInstances(true);
                // The current page chooses which section's setup fills the dialog, and
                // pageSetupKey receives that setup's key.
                pageSetup = GetPageSetupByPageNumber(currentPrintSettings.CurrentPage, out pageSetupKey);
                multiSetupMode = true;
            }
            else
            {
                // With a single setup, pageSetup is the same instance as printSetup.PageSetup and
                // is stored under key 1.
                pageSetupKey = 1;
                pageSetup = printSetup.PageSetup;
                pageSetupList = new Dictionary<int, PrintSetup.PageSetupItem>();
                pageSetupList.Add(pageSetupKey, pageSetup);
                multiSetupMode = false;
            }
            // The settings are passed by ref so the fields written inside land in
            // currentPrintSettings.
            LoadPrintSettings(pageSetup, ref currentPrintSettings);
            // Raised last, so subscribers reading CurrentPrintSettings see fully loaded values.
            OnInitialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Frees resources only when nothing was applied. After Apply, AsyncLoader frees them
        /// instead.
        /// </summary>
        public void Unload()
        {
            if (!dirty)
                ClearResources();
        }

        /// <summary>
        /// applyTo must be a PrintSetup.ApplyToScope value because AsyncLoader casts the boxed int
        /// back to it. Any value other than WholeDocument or ThisSection is treated as the selected
        /// pages. With wait (the print dialogs, which read the page setup back at once) the settings
        /// are written on the calling thread.
        /// </summary>
        public void Apply(PrintSetup.PrintSettings printSettings, int applyTo, bool wait = false)
        {
            dirty = true;
            // Stored before AsyncLoader runs because AsyncLoader and GetStandardPaperSizeName read
            // this field. The caller's ActivePrinter therefore decides the paper snapping.
            currentPrintSettings = printSettings;

            // Running on this thread means the write has finished when Apply returns. Because
            // AsyncLoader has no catch block, its exceptions also reach the caller.
            if (wait)
            {
                AsyncLoader(applyTo);
                return;
            }
            // The boxed applyTo becomes the state argument. Apply returns before any setting is
            // written.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(AsyncLoader), applyTo);
        }

        /// <summary>
        /// There is no catch block, so a failed apply escapes on the pool thread. finally still
        /// releases the COM objects and the model resources.
        /// </summary>
        private void AsyncLoader(object stateInfo)
        {
            Microsoft.Office.Interop.Word.Selection _selection = null;
            Microsoft.Office.Interop.Word.Range _selectionRange = null;

            try
            {
                // The cast throws if the boxed value is not an ApplyToScope. The finally block
                // below still runs.
                switch ((PrintSetup.ApplyToScope)stateInfo)
                {
                    case PrintSetup.ApplyToScope.WholeDocument:
                        // Each item is disposed by its using block straight after it is written,
                        // so Clear only drops references that are already disposed.
                        List<PrintSetup.PageSetupItem> pageSetups = PrintSetup.PageSetupItem.CreateInstanceBySelection(false, 0);
                        for (int i = 0; i < pageSetups.Count; i++)
                        {
                            using (PrintSetup.PageSetupItem c = pageSetups[i])
                            {
                                ApplyPrintSettings(c, currentPrintSettings);
                            }
                        }
                        pageSetups.Clear();
                        break;
                    case PrintSetup.ApplyToScope.ThisSection:
                        bool bMulti = false;
                        // If building the section's setup throws, the settings are applied to the
                        // setup chosen at initialization instead.
                        try
                        {
                            using (PrintSetup.PageSetupItem secPageSetup = PrintSetup.PageSetupItem.CreateInstance(true, -1))
                            {
                                ApplyPrintSettings(secPageSetup, currentPrintSettings);
                            }
                        }
                        catch
                        {
                            bMulti = true;
                        }
                        if (bMulti)
                        {
                            ApplyPrintSettings(pageSetup, currentPrintSettings);
                        }
                        break;
                    default:
                        // currentPageNumber is only set by its initializer, so 1 is always what
                        // gets passed here.
                        List<PrintSetup.PageSetupItem> pageSetups1 = PrintSetup.PageSetupItem.CreateInstanceBySelection(true, currentPageNumber);
                        for (int i = 0; i < pageSetups1.Count; i++)
                        {
                            using (PrintSetup.PageSetupItem c = pageSetups1[i])
                            {
                                ApplyPrintSettings(c, currentPrintSettings);
                            }
                        }
                        pageSetups1.Clear();
                        break;
                }

                // After the page setup is written, the current selection range is selected again.
                _selection = wordApp.Selection;
                if (_selection != null)
                {
                    _selectionRange = _selection.Range;
                    _selectionRange.Select();
                }
            }
            finally
            {
                // The range is released before the selection it came from, the reverse of the
                // order they were obtained.
                if (_selectionRange != null) BriraLin.Common.ComObjects.Release(_selectionRange);
                if (_selection != null) BriraLin.Common.ComObjects.Release(_selection);
                // Runs after every apply, whether it succeeded or failed, so printSetup is null
                // and the setup items are disposed afterwards.
                ClearResources();
            }
        }

        /// <summary>
        /// Exceptions from disposing are logged and swallowed, so cleanup never fails the caller.
        /// The list entries are disposed but not removed.
        /// </summary>
        private void ClearResources()
        {
            try
            {
                if (pageSetupList != null)
                {
                    foreach (KeyValuePair<int, PrintSetup.PageSetupItem> pageItem in pageSetupList)
                        pageItem.Value.Dispose();
                }
                pageSetupKey = 0;

                if (printSetup != null)
                {
                    printSetup.Dispose();
                    printSetup = null;
                }
            }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
        }

        /// <summary>
        /// Returns the page number at the active end of the selection. It returns 0 when the
        /// selection or its range is missing or the Word call throws. The finally block releases
        /// the COM wrappers even on the early return.
        /// </summary>
        private int GetCurrentPageNumber()
        {
            Microsoft.Office.Interop.Word.Selection _selection = null;
            Microsoft.Office.Interop.Word.Range _selectionRange = null;
            try
            {
                _selection = wordApp.Selection;
                if (_selection != null)
                {
                    _selectionRange = _selection.Range;
                    if (_selectionRange != null)
                        return (int)_selectionRange.get_Information(WdInformation.wdActiveEndPageNumber);
                }
            }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
            finally
            {
                if (_selectionRange != null) BriraLin.Common.ComObjects.Release(_selectionRange);
                if (_selection != null) BriraLin.Common.ComObjects.Release(_selection);
            }
            return 0;
        }

        /// <summary>
        /// Scans the keys in the order the dictionary enumerates them. It returns the first key at
        /// or above pageNumber whose section does not start with a page break, otherwise the last
        /// key seen. It returns null with key 0 when the list is empty.
        /// </summary>
        private PrintSetup.PageSetupItem GetPageSetupByPageNumber(int pageNumber, out int pageSetupKey)
        {
            pageSetupKey = 0;
            PrintSetup.PageSetupItem result = null;
            if (pageSetupList != null)
            {
                foreach (int key in pageSetupList.Keys)
                {
                    pageSetupKey = key;
                    // For example, with keys 1, 3 and 5 and page 4, keys 1 and 3 are too small, so
                    // key 5 is chosen unless its section starts with a page break.
                    if (pageNumber <= key && pageSetupList[key].SectionStart != PrintSetup.PageSetupItem.SectionStartConst.wdSectionPage)
                    {
                        result = pageSetupList[key];
                        break;
                    }
                }
                // Falls back to the last key visited, which is the last one enumerated.
                if (result == null && pageSetupKey > 0) result = pageSetupList[pageSetupKey];
            }
            return result;
        }

        /// <summary>
        /// Copies the item's page values and this model's print-option fields into the settings,
        /// field by field.
        /// </summary>
        private void LoadPrintSettings(PrintSetup.PageSetupItem pageSetup, ref PrintSetup.PrintSettings settings)
        {
            settings.DocumentSizeInPixels = pageSetup.DocumentSizeInPixels;
            settings.DocumentTextWidthInPixels = pageSetup.DocumentTextWidthInPixels;
            settings.DocumentMarginsInPixels = pageSetup.DocumentMarginsInPixels;
            settings.IsPreviewSupported = PrintSetup.IsPreviewSupported;
            settings.PrintRange = printRange;
            settings.PagesType = pagesType;
            settings.PrintBothSides = printBothSides;
            settings.PrintCollated = printCollated;
            settings.PrintToFile = printToFile;
            settings.ItemToPrint = itemToPrint;
            // Copied so the public MultiSetupMode property reports the mode chosen at
            // initialization.
            settings.MultiSetupMode = multiSetupMode;

            // page setup
            settings.Orientation = pageSetup.DocumentOrientation;
            settings.DocumentSize = pageSetup.DocumentSize;
            settings.FirstPageTray = pageSetup.FirstPageTray;
            settings.OtherPageTray = pageSetup.OtherPagesTray;
            settings.SectionStart = pageSetup.SectionStart;
            settings.VerticalAlignment = pageSetup.VerticalAlignment;
            // HeaderFooter packs two distances into a SizeF: Width is the header distance and
            // Height the footer distance. ApplyPrintSettings rebuilds it the same way.
            System.Drawing.SizeF hf = pageSetup.HeaderFooter;
            settings.Header = hf.Width;
            settings.Footer = hf.Height;
            settings.DifferentFirstPageHeaderFooter = pageSetup.DifferentFirstPageHeaderFooter;
            settings.OddAndEvenPagesHeaderFooter = pageSetup.OddAndEvenPagesHeaderFooter;

            settings.Margins = pageSetup.DocumentMargins;
            settings.MirrorMargins = pageSetup.MirrorMargins;
            settings.PrintZoomColumn = printZoomColumn;
            settings.PrintZoomRow = printZoomRow;
            settings.Gutter = pageSetup.Gutter;
            settings.GutterPos = pageSetup.GutterPosition;
            settings.TwoPagesOnOne = pageSetup.TwoPagesOnOne;
            settings.BookFold = pageSetup.BookFold;

            // Line numbering
            settings.LineNumberingActive = pageSetup.IsLineNumberingActive;
            settings.LineNumberingStartAt = pageSetup.LineNumberingStartAt;
            settings.LineNumberingFromText = pageSetup.LineNumberingStartFromText;
            settings.LineNumberingCountBy = pageSetup.LineNumberingCountBy;
            settings.LineNumberingRule = pageSetup.LineNumberingRules;

        }

        /// <summary>
        /// Writes the settings onto one setup item. The line numbering details are written only
        /// when numbering is on, so turning it off keeps the previous values.
        /// </summary>
        private void ApplyPrintSettings(PrintSetup.PageSetupItem pageSetup, PrintSetup.PrintSettings settings)
        {
            // The flag is written first in every case. The numbering details follow only when
            // numbering is on.
            pageSetup.IsLineNumberingActive = settings.LineNumberingActive;
            if (settings.LineNumberingActive)
            {
                pageSetup.LineNumberingRules = settings.LineNumberingRule;
                pageSetup.LineNumberingStartAt = settings.LineNumberingStartAt;
                pageSetup.LineNumberingStartFromText = settings.LineNumberingFromText;
                pageSetup.LineNumberingCountBy = settings.LineNumberingCountBy;
            }

            pageSetup.DocumentOrientation = settings.Orientation;
            pageSetup.DocumentMargins = settings.Margins;
            pageSetup.Gutter = settings.Gutter;
            pageSetup.HeaderFooter = new System.Drawing.SizeF(settings.Header, settings.Footer);
            System.Drawing.SizeF ssf;
            // The dialog size is snapped to a printer paper within half an inch. ssf is in
            // hundredths, so dividing by 100 gives inches. For example, 850 x 1100 becomes 8.5 x
            // 11.
            string sName = this.GetStandardPaperSizeName(settings.DocumentSize, settings.Orientation, out ssf);
            // With no match or no printer, ssf keeps the values in portrait order. A landscape 11
            // x 8.5 page that matches nothing is therefore written as 8.5 x 11, and the
            // orientation check below then sets it again.
            pageSetup.DocumentSize = new System.Drawing.SizeF(ssf.Width / 100.0f, ssf.Height / 100.0f);
            // Orientation is set again after the size, since setting the size can change the
            // orientation that Word reports.
            if (pageSetup.DocumentOrientation != settings.Orientation) pageSetup.DocumentOrientation = settings.Orientation;
            pageSetup.FirstPageTray = settings.FirstPageTray;
            pageSetup.OtherPagesTray = settings.OtherPageTray;
            pageSetup.SectionStart = settings.SectionStart;
            pageSetup.OddAndEvenPagesHeaderFooter = settings.OddAndEvenPagesHeaderFooter;
            pageSetup.DifferentFirstPageHeaderFooter = settings.DifferentFirstPageHeaderFooter;
            pageSetup.VerticalAlignment = settings.VerticalAlignment;
            pageSetup.SuppressEndnotes = false;
            pageSetup.MirrorMargins = settings.MirrorMargins;
            pageSetup.TwoPagesOnOne = settings.TwoPagesOnOne;
            pageSetup.BookFold = settings.BookFold;
            // Every apply resets reverse book fold, leaves one sheet per booklet and turns endnote
            // suppression off, whatever was set before.
            pageSetup.BookFoldRev = false;
            pageSetup.BookFoldPrintingSheets = 1;
            pageSetup.GutterPosition = settings.GutterPos;
        }

        /// <summary>
        /// Converts a Word size in inches to hundredths and compares it with the active printer's
        /// papers, which are listed portrait. It returns the name of the first paper within 50
        /// hundredths, half an inch, on both sides, and returns the snapped size in standardSize.
        /// </summary>
        private string GetStandardPaperSizeName(System.Drawing.SizeF paperSize, WdOrientation orientation, out System.Drawing.SizeF standardSize)
        {
            // Landscape input is swapped into portrait order before it is compared. For example,
            // 11 x 8.5 gives x = 850 and y = 1100. The cast truncates, so 8.499 gives 849.
            int x, y;
            if (orientation == WdOrientation.wdOrientPortrait)
            {
                x = (int)(paperSize.Width * 100);
                y = (int)(paperSize.Height * 100);
            }
            else
            {
                x = (int)(paperSize.Height * 100);
                y = (int)(paperSize.Width * 100);
            }
            // Serves as the result when no paper matches, still in portrait order.
            standardSize = new System.Drawing.SizeF(x, y);
            // Needs an active printer. With none found at initialization, p is null.
            PrintSetup.Printer p = currentPrintSettings.ActivePrinter;
            if (p == null) return "Custom size";
            List<System.Drawing.Printing.PaperSize> paperSizes = p.PaperSizes;
            PaperSize ps;
            for (int i = 0; i < paperSizes.Count; i++)
            {
                ps = paperSizes[i];
                // Both differences must be under 50. For example, A4 at 827 x 1169 against Letter
                // at 850 x 1100 differs by 23 in width but by 69 in height, so it is rejected.
                if ((Math.Abs(ps.Width - x) < 50) && (Math.Abs(ps.Height - y) < 50))
                {
                    if (orientation == WdOrientation.wdOrientPortrait)
                        standardSize = new System.Drawing.SizeF(ps.Width, ps.Height);
                    else
                        standardSize = new System.Drawing.SizeF(ps.Height, ps.Width);
                    // The first matching paper in the printer's list wins. A landscape match is
                    // turned back, so a match for 850 x 1100 comes out as 1100 x 850.
                    return ps.PaperName;
                }
            }
            return "Custom size";
        }
    }
}
