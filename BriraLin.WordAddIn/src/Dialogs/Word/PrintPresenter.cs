using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BriraLin.MVP;
using BriraLin.Common;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Presenter for the print dialog. When the view initializes it loads the installed printers,
    /// Word's active printer and the page setup at the cursor into the model; the view's choices
    /// change the model, and the model's changes are shown through IPrintView.UpdateProperty.
    /// Apply prints the document with the chosen settings. It acts as the owner window for its own
    /// error boxes.
    /// </summary>
    internal class PrintPresenter : Presenter<IPrintView>, IWin32Window
    {
        private PrintModel model;
        private PrintSetup printSetup = null;
        private string pagesRange = string.Empty;
        private IntPtr parentFormHandle = IntPtr.Zero;

        public PrintPresenter(IPrintView view)
            : base(view)
        {
            model = new PrintModel(this);
            model.PropertyChanged += new ModelPropertyChangedEventHandler(Model_PropertyChanged);
            View.Model = model;

            View.ViewInitialize += View_ViewInitialize;
            View.ViewApply += View_ViewApply;
            View.ViewClose += View_ViewClose;
            View.ViewPrinterChanged += new ViewPrinterChanged_EventHandler(View_ViewPrinterChanged);
            View.ViewPrintSettingsChanged += new ViewPrintSettingsChanged_EventHandler(View_ViewPrintSettingsChanged);
            View.ViewPrintSidesChanged += new ViewPrintSidesChanged_EventHandler(View_ViewPrintSidesChanged);
            View.ViewPrintCollatedChanged += new ViewPrintCollatedChanged_EventHandler(View_ViewPrintCollatedChanged);
            View.ViewPrintOrientationChanged += new ViewPrintOrientationChanged_EventHandler(View_ViewPrintOrientationChanged);
            View.ViewPrintPaperSizeChanged += new ViewPrintPaperSizeChanged_EventHandler(View_ViewPrintPaperSizeChanged);
            View.ViewPrintMarginsChanged += new ViewPrintMarginsChanged_EventHandler(View_ViewPrintMarginsChanged);
            View.ViewPrintPagesPerSheetChanged += new ViewPrintPagesPerSheetChanged_EventHandler(View_ViewPrintPagesPerSheetChanged);
            View.ViewPrintPagesRangeChanged += new ViewPrintPagesRangeChanged_EventHandler(View_ViewPrintPagesRangeChanged);
            View.ViewPrintPageSetupChanged += new ViewPrintPageSetupChanged_EventHandler(View_ViewPrintPageSetupChanged);

            AppLogger.Debug("PrintPresenter: created");
        }

        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return parentFormHandle; }
        }

        #endregion

        #region View events processing

        /// <summary>
        /// Loads the printers and the page setup at the cursor and shows them.
        /// </summary>
        private void View_ViewInitialize(object sender, EventArgs e)
        {
            AppLogger.Debug("PrintPresenter: initialize");
            Form form = sender as Form;
            if (form != null)
                parentFormHandle = form.Handle;

            PrintSetup.PrintSettings settings = model.PrintSettings;
            settings.NumberOfCopies = 1;
            settings.PrintRange = WdPrintOutRange.wdPrintAllDocument;
            settings.PagesType = WdPrintOutPages.wdPrintAllPages;
            settings.ItemToPrint = WdPrintOutItem.wdPrintDocumentContent;
            settings.PagesList = PrintSetup.DocumentPages();

            if (printSetup != null)
                printSetup.Dispose();
            printSetup = new PrintSetup();
            PrintSetup.Printers printers = printSetup.InstalledPrinters;
            settings.Printers = printers;
            settings.ActivePrinter = FindActivePrinter(printers);

            PrintSetup.PageSetupItem pageSetup = printSetup.PageSetup;
            if (pageSetup != null)
                LoadPageSetup(pageSetup, ref settings);
            settings.IsPreviewSupported = PrintSetup.IsPreviewSupported;
            settings.CurrentPage = 1;

            model.UpdatePrintSettings(settings);

            foreach (string name in new string[] { "SetActivePrinter", "UpdatePrintRange", "UpdatePrintSides", "UpdateCollated",
                "UpdateOrientation", "UpdatePaperSizes", "UpdatePaperMargins", "UpdatePagesPerSheet" })
            {
                View.UpdateProperty(name, null);
            }
            View.UpdateProperty("UpdatePreviewPane", model.CurrentPage);
        }

        private void View_ViewApply(object sender, EventArgs e)
        {
            PrintSetup.Printer printer = model.ActivePrinter;
            if (printer != null)
                SetWordActivePrinter(printer.Name);

            PrintSetup.PrintDocument(model.PrintToFile, model.PrintRange, 0, 0, model.ItemToPrint,
                Math.Max(1, model.NumberOfCopies), pagesRange, model.PagesType, model.PrintCollated,
                model.PrintBothSides, model.PrintZoomColumn, model.PrintZoomRow, 0, 0);
        }

        private void View_ViewClose(object sender, EventArgs e)
        {
            if (printSetup != null)
            {
                printSetup.Dispose();
                printSetup = null;
            }
        }

        /// <summary>
        /// The item's tag is the printer's name, or 1 Add Printer, 2 Print to File, 3 Printer Options.
        /// </summary>
        private void View_ViewPrinterChanged(object sender, object printer, bool printToFile)
        {
            if (printer is int && (int)printer != 2)
            {
                if ((int)printer == 1)
                    PrintSetup.OpenPrintOptions();
                else
                    PostToView(PrintDialog.MsgRequestAction, "PrinterSettings");
                return;
            }
            PrintSetup.Printer selected = printer as PrintSetup.Printer;
            if (selected == null && printer is string && model.Printers != null)
                selected = model.Printers.Find(x => x.Name == (string)printer);
            if (selected != null)
                model.ActivePrinter = selected;
            model.PrintToFile = printToFile;
        }

        /// <summary>
        /// The items' tags: 0-3 the range, 4 Print Markup, 5 Only Print Odd Pages, 6 Only Print Even
        /// Pages; the check items turn their choice on and off.
        /// </summary>
        private void View_ViewPrintSettingsChanged(object sender, int value)
        {
            WdPrintOutPages pages = value == 5 ? WdPrintOutPages.wdPrintOddPagesOnly : WdPrintOutPages.wdPrintEvenPagesOnly;
            if (value == 4)
                model.ItemToPrint = model.ItemToPrint == WdPrintOutItem.wdPrintDocumentContent ? WdPrintOutItem.wdPrintDocumentWithMarkup : WdPrintOutItem.wdPrintDocumentContent;
            else if (value > 4)
                model.PagesType = model.PagesType == pages ? WdPrintOutPages.wdPrintAllPages : pages;
            else
                model.PrintSettingsIndex = value;
        }

        /// <summary>
        /// The items' tags: 1 one sided, 2 manually on both sides.
        /// </summary>
        private void View_ViewPrintSidesChanged(object sender, int value)
        {
            model.PrintBothSides = value == 2;
        }

        /// <summary>
        /// The items' tags: 1 collated, 2 uncollated.
        /// </summary>
        private void View_ViewPrintCollatedChanged(object sender, int value)
        {
            model.PrintCollated = value == 1;
        }

        /// <summary>
        /// The items' tags: 1 portrait, 2 landscape; the document's page setup takes it at once and
        /// is read back.
        /// </summary>
        private void View_ViewPrintOrientationChanged(object sender, int value)
        {
            if (printSetup != null && printSetup.PageSetup != null)
            {
                printSetup.PageSetup.DocumentOrientation = value == 1 ? WdOrientation.wdOrientPortrait : WdOrientation.wdOrientLandscape;
                ReloadPageSetup();
            }
        }

        /// <summary>
        /// The item's tag is the printer's paper size; the document's page setup takes it at once
        /// in its orientation and is read back. The last item (tag 0) is More Paper Sizes.
        /// </summary>
        private void View_ViewPrintPaperSizeChanged(object sender, object paperSize)
        {
            PaperSize size = paperSize as PaperSize;
            if (size != null)
            {
                if (printSetup != null && printSetup.PageSetup != null)
                {
                    SetPaperSize(printSetup.PageSetup, size);
                    ReloadPageSetup();
                }
            }
            else if (paperSize is int)
                PostToView(PrintDialog.MsgHotkeyPressed, "MORESIZES");
        }

        /// <summary>
        /// The margins are chosen by their name (Normal, Narrow, ...); tag 100 is Custom Margins.
        /// </summary>
        private void View_ViewPrintMarginsChanged(object sender, int value, string text)
        {
            if (value == 100)
            {
                PostToView(PrintDialog.MsgHotkeyPressed, "MARGINS");
                return;
            }
            if (printSetup == null || printSetup.PageSetup == null || String.IsNullOrEmpty(text))
                return;
            PrintSetup.PageSetupItem pageSetup = printSetup.PageSetup;
            pageSetup.SetDocumentMarginsByName(text);
            model.DocumentMargins = pageSetup.DocumentMargins;
        }

        /// <summary>
        /// The items' tags are 1, 2, 4, 6, 8 and 16 pages per sheet; Word prints them as columns
        /// by rows of pages (0 by 0 is one page per sheet).
        /// </summary>
        private void View_ViewPrintPagesPerSheetChanged(object sender, int value)
        {
            int[] columns = { 0, 2, 2, 3, 4, 4 };
            int[] rows = { 0, 1, 2, 2, 2, 4 };
            int index = Array.IndexOf(new int[] { 1, 2, 4, 6, 8, 16 }, value);
            if (index < 0)
                index = 0;
            model.PrintZoomColumn = columns[index];
            model.PrintZoomRow = rows[index];
        }

        /// <summary>
        /// Custom pages ("1-3, 5"): the text is kept for printing and the range becomes the range
        /// of pages; an empty text goes back to the whole document.
        /// </summary>
        private void View_ViewPrintPagesRangeChanged(object sender, ref string text)
        {
            pagesRange = text == null ? string.Empty : text.Trim();
            model.PrintRange = pagesRange.Length > 0 ? WdPrintOutRange.wdPrintRangeOfPages : WdPrintOutRange.wdPrintAllDocument;
        }

        /// <summary>
        /// The page setup sub-dialog returned new settings; they are applied to the document as Page
        /// Setup applies them, and the page setup is read back.
        /// </summary>
        private void View_ViewPrintPageSetupChanged(object sender, PrintSetup.PrintSettings printSettings, PrintSetup.ApplyToScope applyTo)
        {
            new PageSetup2Model().Apply(printSettings, (int)applyTo, true);
            ReloadPageSetup();
        }

        /// <summary>
        /// Reads the page setup and the pages back after a change of the document's page setup,
        /// as Print Preview does, and shows them.
        /// </summary>
        private void ReloadPageSetup()
        {
            if (printSetup != null)
                printSetup.Dispose();
            printSetup = new PrintSetup();
            PrintSetup.PrintSettings settings = model.PrintSettings;
            if (printSetup.PageSetup != null)
                LoadPageSetup(printSetup.PageSetup, ref settings);
            settings.PagesList = PrintSetup.DocumentPages();
            model.UpdatePrintSettings(settings);
            foreach (string name in new string[] { "UpdateOrientation", "UpdatePaperSizes", "UpdatePaperMargins" })
                View.UpdateProperty(name, null);
            View.UpdateProperty("UpdatePreviewPane", model.CurrentPage);
        }

        #endregion

        #region Model events processing

        /// <summary>
        /// Shows a model change in the part of the view that displays it.
        /// </summary>
        private void Model_PropertyChanged(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "ActivePrinter":
                case "RefreshActivePrinter":
                    View.UpdateProperty("SetActivePrinter", null);
                    break;
                case "PrintRange":
                    View.UpdateProperty("UpdatePrintRange", null);
                    break;
                case "PrintBothSides":
                    View.UpdateProperty("UpdatePrintSides", null);
                    break;
                case "PrintCollated":
                    View.UpdateProperty("UpdateCollated", null);
                    break;
                case "Margins":
                    View.UpdateProperty("UpdatePaperMargins", null);
                    View.UpdateProperty("UpdatePreviewPane", model.CurrentPage);
                    break;
                case "PrintZoomColumn":
                case "PrintZoomRow":
                    View.UpdateProperty("UpdatePagesPerSheet", null);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Word's active printer, or the default printer when Word names none of the installed
        /// ones.
        /// </summary>
        internal static PrintSetup.Printer FindActivePrinter(PrintSetup.Printers printers)
        {
            if (printers == null || printers.Count == 0)
                return null;
            PrintSetup.Printer printer = null;
            string wordPrinter = PrintSetup.ActivePrinter;
            if (!String.IsNullOrEmpty(wordPrinter))
                printer = printers.Find(x => x.Name == wordPrinter);
            if (printer == null)
                printer = printers.Find(x => x.IsDefault == true);
            return printer;
        }

        /// <summary>
        /// Asks the dialog for one of its own actions (PrintDialog's WndProc: Page Setup on the
        /// margins or paper tab, the printer's settings); it runs once the list has closed.
        /// </summary>
        private void PostToView(int message, string name)
        {
            Win32.PostMessage(parentFormHandle, message, System.Runtime.InteropServices.Marshal.StringToCoTaskMemUni(name), IntPtr.Zero);
        }

        private static void SetWordActivePrinter(string name)
        {
            if (String.IsNullOrEmpty(name))
                return;
            try
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordApp.ActivePrinter = name;
            }
            catch (Exception ex)
            {
                AppLogger.Warn("PrintPresenter: the active printer could not be set", ex);
            }
        }

        /// <summary>
        /// Writes a paper of the printer's list (portrait, in hundredths of the page setup's unit)
        /// to the page setup in its orientation, as the page setup dialog's model does: the sides
        /// are swapped for landscape, and the orientation is set again after the size.
        /// </summary>
        internal static void SetPaperSize(PrintSetup.PageSetupItem pageSetup, PaperSize size)
        {
            WdOrientation orientation = pageSetup.DocumentOrientation;
            if (orientation == WdOrientation.wdOrientPortrait)
                pageSetup.DocumentSize = new SizeF(size.Width / 100f, size.Height / 100f);
            else
                pageSetup.DocumentSize = new SizeF(size.Height / 100f, size.Width / 100f);
            if (pageSetup.DocumentOrientation != orientation)
                pageSetup.DocumentOrientation = orientation;
        }

        /// <summary>
        /// Copies the page setup into the settings, as the page setup dialog's model does.
        /// </summary>
        internal static void LoadPageSetup(PrintSetup.PageSetupItem pageSetup, ref PrintSetup.PrintSettings settings)
        {
            settings.DocumentSizeInPixels = pageSetup.DocumentSizeInPixels;
            settings.DocumentTextWidthInPixels = pageSetup.DocumentTextWidthInPixels;
            settings.DocumentMarginsInPixels = pageSetup.DocumentMarginsInPixels;
            settings.Orientation = pageSetup.DocumentOrientation;
            settings.DocumentSize = pageSetup.DocumentSize;
            settings.FirstPageTray = pageSetup.FirstPageTray;
            settings.OtherPageTray = pageSetup.OtherPagesTray;
            settings.SectionStart = pageSetup.SectionStart;
            settings.VerticalAlignment = pageSetup.VerticalAlignment;
            SizeF hf = pageSetup.HeaderFooter;
            settings.Header = hf.Width;
            settings.Footer = hf.Height;
            settings.DifferentFirstPageHeaderFooter = pageSetup.DifferentFirstPageHeaderFooter;
            settings.OddAndEvenPagesHeaderFooter = pageSetup.OddAndEvenPagesHeaderFooter;
            settings.Margins = pageSetup.DocumentMargins;
            settings.MirrorMargins = pageSetup.MirrorMargins;
            settings.Gutter = pageSetup.Gutter;
            settings.GutterPos = pageSetup.GutterPosition;
            settings.TwoPagesOnOne = pageSetup.TwoPagesOnOne;
            settings.BookFold = pageSetup.BookFold;
            settings.LineNumberingActive = pageSetup.IsLineNumberingActive;
            settings.LineNumberingStartAt = pageSetup.LineNumberingStartAt;
            settings.LineNumberingFromText = pageSetup.LineNumberingStartFromText;
            settings.LineNumberingCountBy = pageSetup.LineNumberingCountBy;
            settings.LineNumberingRule = pageSetup.LineNumberingRules;
        }
    }
}
