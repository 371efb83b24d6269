/*
 * Backs a paper-size picker for the active Word document. InitializeInternalData must run first:
 * it picks the printer, reads the document's page setups and finds which printer paper size
 * matches the current page. GetPaperSizesItems builds the display list from that state. Apply maps
 * the chosen list item back to a printer paper size and hands the change to a thread-pool worker.
 * The worker frees the print resources when it finishes; Unload frees them only when Apply was
 * never called.
 */
using System;
using System.Collections.Generic;

using Microsoft.Office.Interop.Word;
using System.Drawing.Printing;

namespace BriraLin.Dialogs.Word
{
    class PageSizesModel
    {
        /// <summary>
        /// Taken from the add-in module in the constructor; every Selection, Range and Document
        /// read below starts from it.
        /// </summary>
        private Microsoft.Office.Interop.Word._Application wordApp;

        public event EventHandler OnInitialize;

        /// <summary>
        /// Set by Apply so that Unload leaves disposal to the background worker, which may still be
        /// using the page setups.
        /// </summary>
        private bool dirty = false;
        private BriraLin.WordAddIn.AddinModule module = null;

        private int currentPageNumber = 1;
        /// <summary>
        /// Key in pageSetupList of the page setup for the current page; ClearResources resets it to
        /// 0.
        /// </summary>
        private int pageSetupKey = 0;
        private PrintSetup.PrintSettings currentPrintSettings;
        private PrintSetup printSetup = null;
        private PrintSetup.PageSetupItem pageSetup = null;
        private PrintSetup.Printers printers = null;
        private Dictionary<int, PrintSetup.PageSetupItem> pageSetupList = null;
        private bool multiSetupMode = false;

        private WdPrintOutRange printRange = WdPrintOutRange.wdPrintAllDocument;
        private WdPrintOutPages pagesType = WdPrintOutPages.wdPrintAllPages;
        private WdPrintOutItem itemToPrint = WdPrintOutItem.wdPrintDocumentContent;
        private bool printBothSides = false;
        private bool printCollated = false;
        private int printZoomColumn = 0;
        private int printZoomRow = 0;
        private bool printToFile = false;

        /// <summary>
        /// One row of the paper-size list; Tag carries the PaperSize the row was built from, and
        /// Apply reads it back.
        /// </summary>
        public struct PaperSizesItemData
        {
            public string Text;
            public System.Drawing.Image Image;
            public string Status;
            public Object Tag;
            public bool StatusVisible;
        }

        /// <summary>
        /// Cached list returned by GetPaperSizesItems; it is rebuilt only when refresh is true.
        /// </summary>
        private List<PaperSizesItemData> printPaperSizesItems = null;

        /// <summary>
        /// Index into currentPaperSizes, not into the display list, and -1 when no printer size
        /// matches.
        /// </summary>
        private int selectedPageSizeIndex = -1;
        private List<System.Drawing.Printing.PaperSize> currentPaperSizes = null;

        /// <summary>
        /// Requires AddinModule.CurrentInstance to be set already, since its WordApp is read at
        /// once.
        /// </summary>
        public PageSizesModel()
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
        /// Reads the flag stored in the settings by InitializeInternalData rather than the private
        /// field of the same name.
        /// </summary>
        public bool MultiSetupMode
        {
            get
            {
                return currentPrintSettings.MultiSetupMode;
            }
        }

        public PrintSetup.Printer ActivePrinter
        {
            get
            {
                return currentPrintSettings.ActivePrinter;
            }
        }

        public WdOrientation DocumentOrientation
        {
            get
            { 
                return currentPrintSettings.Orientation;
            }
        }

        public int SelectedPageSizeIndex
        {
            get
            {
                return selectedPageSizeIndex;
            }
        }

        /// <summary>
        /// Rebuilds all model state and raises OnInitialize at the end, so handlers see the
        /// finished settings. Calling it again disposes the previous PrintSetup and page setups
        /// before replacing them.
        /// </summary>
        public void InitializeInternalData()
        {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            // The page at the active end of the selection decides which section's setup is used in
            // multi-setup mode; it is 0 if it cannot be read.
            currentPrintSettings.CurrentPage = GetCurrentPageNumber();
            BriraLin.Common.AppLogger.Debug($"PageSizesModel: current page read in {sw.ElapsedMilliseconds} ms");

            if (printSetup != null) printSetup.Dispose();
            printSetup = new PrintSetup();
            printers = printSetup.InstalledPrinters;
            BriraLin.Common.AppLogger.Debug($"PageSizesModel: printers listed at {sw.ElapsedMilliseconds} ms ({printers.Count} printers)");
            currentPrintSettings.ActivePrinter = null;
            currentPrintSettings.Printers = printers;
            // Word's active printer is matched by name first; if it has none, or no installed
            // printer has that name, the default printer is used. With no printers, ActivePrinter
            // stays null and the paper-size match below is skipped.
            if (printers.Count > 0)
            {
                PrintSetup.Printer f = null;
                string wordPrinter = PrintSetup.ActivePrinter;
                if (!String.IsNullOrEmpty(wordPrinter)) f = printers.Find(x => x.Name == wordPrinter);
                if (f == null) f = printers.Find(x => x.IsDefault == true);
                currentPrintSettings.ActivePrinter = f;
            }
            currentPrintSettings.PagesList = new List<BriraLin.Common.DocPageImageDescriptor>();

            // The old setups are disposed before the dictionary is replaced, so no page-setup
            // objects are left alive from an earlier call.
            if (pageSetupList != null)
            {
                foreach (KeyValuePair<int, PrintSetup.PageSetupItem> pageItem in pageSetupList)
                {
                    pageItem.Value.Dispose();
                }
                pageSetupList.Clear();
            }
            int sct = PrintSetup.PageSetupItem.GetSectionsCount();
            int ot = (int)printSetup.PageSetup.DocumentOrientation;
            // An undefined orientation, or more than one section, means the document has more than
            // one page setup. In that case one setup per section is loaded, and the one for the
            // current page is chosen.
            if (ot == (int)WdConstants.wdUndefined || sct > 1)
            {
                pageSetupList = PrintSetup.PageSetupItem.CreateInstances(true);
                pageSetup = GetPageSetupByPageNumber(currentPrintSettings.CurrentPage, out pageSetupKey);
                multiSetupMode = true;
            }
            else
            {
                // With a single section, the document-wide setup is stored under key 1, so later
                // code can treat both modes the same way.
                pageSetupKey = 1;
                pageSetup = printSetup.PageSetup;
                pageSetupList = new Dictionary<int, PrintSetup.PageSetupItem>();
                pageSetupList.Add(pageSetupKey, pageSetup);
                multiSetupMode = false;
            }
            BriraLin.Common.AppLogger.Debug($"PageSizesModel: page setup read at {sw.ElapsedMilliseconds} ms");
            currentPrintSettings.MultiSetupMode = multiSetupMode;
            currentPrintSettings.Orientation = pageSetup.DocumentOrientation;
            currentPrintSettings.DocumentSize = pageSetup.DocumentSize;

            if (currentPrintSettings.ActivePrinter != null)
            {
                // The size is always given to GetPageSizeName in portrait order. For example, a
                // landscape 11.69 x 8.27 page is passed as 8.27 x 11.69.
                System.Drawing.SizeF paperSize;
                if (DocumentOrientation == WdOrientation.wdOrientPortrait)
                    paperSize = new System.Drawing.SizeF(currentPrintSettings.DocumentSize.Width, currentPrintSettings.DocumentSize.Height);
                else
                    paperSize = new System.Drawing.SizeF(currentPrintSettings.DocumentSize.Height, currentPrintSettings.DocumentSize.Width);
                string pn = PrintSetup.GetPageSizeName(ActivePrinter, paperSize);

                bool found = false;
                currentPaperSizes = ActivePrinter.PaperSizes;
                // The loop does not break, so if several printer sizes share the name, the last
                // one wins.
                for (int i = 0; i < currentPaperSizes.Count; i++)
                {
                    PaperSize ps = currentPaperSizes[i];
                    if (ps.PaperName == pn)
                    {
                        found = true;
                        selectedPageSizeIndex = i;
                    }
                }
                if (!found)
                {
                    selectedPageSizeIndex = -1;
                }
            }
            BriraLin.Common.AppLogger.Debug($"PageSizesModel: initialized at {sw.ElapsedMilliseconds} ms");
            OnInitialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// With refresh false, the cached list is returned unchanged, and selectedItemIndex stays
        /// -1 even if a row matches. With refresh true, only printer sizes that pass FitsWordPage
        /// are listed. A Custom Page Size row is added when none of them matches the document.
        /// </summary>
        public List<PaperSizesItemData> GetPaperSizesItems(bool refresh, out int selectedItemIndex)
        {
            selectedItemIndex = -1;
            if (printPaperSizesItems == null) printPaperSizesItems = new List<PaperSizesItemData>();
            else if (refresh) printPaperSizesItems.Clear();
            if (refresh)
            {
                // The struct is reused for every row; Add stores a copy, so changing pi afterwards
                // does not alter rows already added.
                PaperSizesItemData pi = new PaperSizesItemData();
                if (ActivePrinter != null && currentPaperSizes != null)
                {
                    System.Drawing.SizeF paperSize;
                    if (DocumentOrientation == WdOrientation.wdOrientPortrait)
                        paperSize = new System.Drawing.SizeF(currentPrintSettings.DocumentSize.Width, currentPrintSettings.DocumentSize.Height);
                    else
                        paperSize = new System.Drawing.SizeF(currentPrintSettings.DocumentSize.Height, currentPrintSettings.DocumentSize.Width);
                    string pn = PrintSetup.GetPageSizeName(ActivePrinter, paperSize);
                    bool found = false;
                    for (int i = 0; i < currentPaperSizes.Count; i++)
                    {
                        PaperSize ps = currentPaperSizes[i];
                        if (!PrintSetup.FitsWordPage(ps, IsMetric())) continue;

                        pi.Text = ps.PaperName;
                        pi.StatusVisible = true;
                        // Width and height are in hundredths and are divided by 100 for display:
                        // 827 x 1169 shows as 8.27 x 11.69. The unit suffix follows the region's
                        // metric setting.
                        if (IsMetric()) pi.Status = (((float)ps.Width) / 100).ToString() + "cm x " + (((float)ps.Height) / 100).ToString() + "cm";
                        else pi.Status = (((float)ps.Width) / 100).ToString() + "\" x " + (((float)ps.Height) / 100).ToString() + "\"";
                        pi.Image = PrintSetup.GetImageForPageName(ps.PaperName);
                        pi.Tag = ps;
                        printPaperSizesItems.Add(pi);
                        // The selected index points at the matching row's position in the filtered
                        // list, which can differ from its index in currentPaperSizes.
                        if (pi.Text == pn)
                        {
                            found = true;
                            selectedItemIndex = printPaperSizesItems.Count - 1;
                        }
                    }
                    // The custom row takes the document's portrait-ordered size times 100,
                    // truncated: 8.5 x 14.2 becomes 850 x 1420. Its PaperSize is not in the
                    // printer's list.
                    if (!found)
                    {
                        // add custom size item to list and select it
                        PaperSize ps = new PaperSize
                        {
                            PaperName = "Custom Page Size",
                            Width = (int)(paperSize.Width * 100),
                            Height = (int)(paperSize.Height * 100)
                        };
                        pi.Text = ps.PaperName;
                        pi.StatusVisible = true;
                        if (IsMetric()) pi.Status = (((float)ps.Width) / 100).ToString() + "cm x " + (((float)ps.Height) / 100).ToString() + "cm";
                        else pi.Status = (((float)ps.Width) / 100).ToString() + "\" x " + (((float)ps.Height) / 100).ToString() + "\"";
                        pi.Image = PrintSetup.GetImageForPageName(ps.PaperName);
                        pi.Tag = ps;
                        printPaperSizesItems.Add(pi);
                        selectedItemIndex = printPaperSizesItems.Count - 1;
                    }
                }
            }
            return printPaperSizesItems;
        }

        /// <summary>
        /// Disposes only when Apply has not run; after Apply, AsyncLoader disposes once it has
        /// finished.
        /// </summary>
        public void Unload()
        {
            if (!dirty)
            {
                ClearResources();
            }
        }

        /// <summary>
        /// Turns a display-list index into an index into currentPaperSizes by finding the row's
        /// PaperSize object there. An out-of-range index, a null list, or the custom row leaves -1,
        /// and the worker then changes nothing but still clears resources.
        /// </summary>
        public void Apply(int selectedSizeIndex)
        {
            dirty = true;
            selectedPageSizeIndex = -1;
            if ((printPaperSizesItems != null) && (selectedSizeIndex >= 0) && (selectedSizeIndex < printPaperSizesItems.Count))
            {
                PaperSize ps = printPaperSizesItems[selectedSizeIndex].Tag as PaperSize;
                if (ps != null && currentPaperSizes != null)
                    selectedPageSizeIndex = currentPaperSizes.IndexOf(ps);
            }

            // The paper change runs off the calling thread, and this method returns before it is
            // applied.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(AsyncLoader));
        }

        private bool IsMetric()
        {
            // Follows the region of the current culture, so the result can change with the user's
            // regional settings.
            System.Globalization.RegionInfo ri = new System.Globalization.RegionInfo(System.Globalization.CultureInfo.CurrentCulture.LCID);
            return ri.IsMetric;
        }


        /// <summary>
        /// Applies the chosen paper size on a thread-pool thread. It uses the section that holds
        /// the selection start, or else the setup chosen during initialization. The current
        /// selection is then selected again.
        /// </summary>
        private void AsyncLoader(object stateInfo)
        {
            Microsoft.Office.Interop.Word.Selection _selection = null;
            Microsoft.Office.Interop.Word.Range _selectionRange = null;

            try
            {
                PrintSetup.Printer p = currentPrintSettings.ActivePrinter;

                List<System.Drawing.Printing.PaperSize> paperSizes = p.PaperSizes;
                // The index was computed against ActivePrinter.PaperSizes, which is the same
                // printer read here. An index of -1 skips all Word changes.
                if (selectedPageSizeIndex >= 0 && selectedPageSizeIndex < paperSizes.Count)
                {
                    // The setup made for the selection's section is disposed when the block ends;
                    // the fallback pageSetup belongs to pageSetupList and is disposed by
                    // ClearResources.
                    using (PrintSetup.PageSetupItem selectedPageSetup = GetPageSetupByCurrentSelection())
                    {
                        
                        if(selectedPageSetup != null)
                        {
                            // Hundredths are divided by 100 (827 x 1169 becomes 8.27 x 11.69), and
                            // the portrait paper is turned to the section's orientation.
                            PrintPresenter.SetPaperSize(selectedPageSetup, paperSizes[selectedPageSizeIndex]);
                        }
                        else
                        {
                            PrintPresenter.SetPaperSize(pageSetup, paperSizes[selectedPageSizeIndex]);
                        }
                    }
                    // Selecting the selection's own range again leaves the insertion point where
                    // it was.
                    _selection = wordApp.Selection;
                    if (_selection != null)
                    {
                        _selectionRange = _selection.Range;
                        _selectionRange.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while applying is logged and not thrown on the worker thread; the
                // finally block still releases the COM objects and the print resources.
                BriraLin.Common.AppLogger.Warn("PageSizes: the selected paper size could not be applied", ex);
            }
            finally
            {
                if (_selectionRange != null) BriraLin.Common.ComObjects.Release(_selectionRange);
                if (_selection != null) BriraLin.Common.ComObjects.Release(_selection);
                ClearResources();
            }
        }

        /// <summary>
        /// Disposes every stored page setup and the PrintSetup. Failures are logged and dropped,
        /// because it runs from Unload and from the worker's finally block. The dictionary keeps
        /// its entries after disposal; InitializeInternalData replaces it.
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
        /// Returns the page number at the active end of the selection, or 0 when there is no
        /// selection or the read fails. COM references are released in every case.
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
        /// Walks the keys in the dictionary's enumeration order and takes the first key at or above
        /// pageNumber whose SectionStart is not wdSectionPage. For example, with keys 1, 3 and 7
        /// and page 5, key 7 is chosen if its section start allows it. If no key qualifies, the
        /// last enumerated key is used. The out key is 0 only when the list is empty.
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
                    if (pageNumber <= key && pageSetupList[key].SectionStart != PrintSetup.PageSetupItem.SectionStartConst.wdSectionPage)
                    {
                        result = pageSetupList[key];
                        break;
                    }
                }
                if (result == null && pageSetupKey > 0) result = pageSetupList[pageSetupKey];
            }
            return result;
        }

        /// <summary>
        /// Returns a new page setup for the section whose range holds the selection start, with the
        /// start inclusive and the end exclusive. For example, with sections [0,120) and [120,300),
        /// a start of 120 picks the second section. The caller owns the result and must dispose it.
        /// It returns null if no section matches.
        /// </summary>
        private PrintSetup.PageSetupItem GetPageSetupByCurrentSelection()
        {
            Microsoft.Office.Interop.Word.Selection _selection = null;
            Microsoft.Office.Interop.Word.Range _selectionRange = null;
            Microsoft.Office.Interop.Word.Document _document = null;
            Microsoft.Office.Interop.Word.Sections _sections = null;
            try
            {
                _selection = wordApp.Selection;
                if (_selection != null)
                {
                    _selectionRange = _selection.Range;
                    if (_selectionRange != null)
                    {
                        int nStart = _selectionRange.Start;
                        _document = wordApp.ActiveDocument;
                        if (_document != null)
                        {
                            _sections = _document.Sections;
                            Microsoft.Office.Interop.Word.Range rng = null;
                            Microsoft.Office.Interop.Word.Section section = null;
                            for (int i = 1; i <= _sections.Count; i++)
                            {
                                rng = null;
                                section = null;
                                // A section that fails to read is skipped, and the search moves on
                                // to the next section.
                                try
                                {
                                    section = _sections[i];
                                    rng = section.Range;
                                    if (nStart >= rng.Start && nStart < rng.End)
                                    {
                                        return new PrintSetup.PageSetupItem(rng.PageSetup, true);
                                    }
                                }
                                catch (Exception ) { }
                                finally
                                {
                                    if (rng != null) BriraLin.Common.ComObjects.Release(rng);
                                    if (section != null) BriraLin.Common.ComObjects.Release(section);
                                    if (_selectionRange != null) BriraLin.Common.ComObjects.Release(_selectionRange);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
            finally
            {
                if (_selectionRange != null) BriraLin.Common.ComObjects.Release(_selectionRange);
                if (_selection != null) BriraLin.Common.ComObjects.Release(_selection);
                if (_sections != null) BriraLin.Common.ComObjects.Release(_sections);
                if (_document != null) BriraLin.Common.ComObjects.Release(_document);
            }
            return null;
        }

        /// <summary>
        /// Converts the size to hundredths in portrait order, then returns the first printer paper
        /// within 49 hundredths on both sides. For example, a landscape 11 x 8.5 page becomes
        /// x=850, y=1100 and matches an 850 x 1100 paper. standardSize is returned in hundredths,
        /// turned back to the given orientation.
        /// </summary>
        private string GetStandardPaperSizeName(System.Drawing.SizeF paperSize, WdOrientation orientation, out System.Drawing.SizeF standardSize)
        {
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
            standardSize = new System.Drawing.SizeF(x, y);
            PrintSetup.Printer p = currentPrintSettings.ActivePrinter;
            List<System.Drawing.Printing.PaperSize> paperSizes = p.PaperSizes;
            PaperSize ps;
            for (int i = 0; i < paperSizes.Count; i++)
            {
                ps = paperSizes[i];
                if ((Math.Abs(ps.Width - x) < 50) && (Math.Abs(ps.Height - y) < 50))
                {
                    if (orientation == WdOrientation.wdOrientPortrait)
                        standardSize = new System.Drawing.SizeF(ps.Width, ps.Height);
                    else
                        standardSize = new System.Drawing.SizeF(ps.Height, ps.Width);
                    return ps.PaperName;
                }
            }
            // With no match, standardSize keeps the hundredths computed above rather than a
            // printer size.
            return "Custom size";
        }
    }
}
