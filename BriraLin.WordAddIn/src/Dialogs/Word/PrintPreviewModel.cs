/*
 * Holds the print-preview dialog's state as a wrapper around one PrintSetup.PrintSettings value,
 * with NumberOfCopies and the view row and column counts kept as separate fields. Most setters
 * write straight through to the settings and then raise PropertyChanged with a name and the new
 * value. Index properties turn enums and flags into list positions and back. The Get…Items methods
 * build display rows for paper sizes, margins and orientation, and cache them in private lists
 * that are rebuilt only when refresh is true. UpdatePrintSettings swaps in new settings without
 * raising any event, so callers must refresh the lists and views themselves.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    using Word = Microsoft.Office.Interop.Word;

    class PrintPreviewModel
    {
        /// <summary>
        /// The presenter is passed in at construction and kept for the model's lifetime.
        /// </summary>
        private PrintPreviewPresenter presenter;

        public PrintPreviewModel(PrintPreviewPresenter presenter)
        {
            this.presenter = presenter;
        }

        /// <summary>
        /// Listeners get a string name and the new boxed value. Most names match the property, but
        /// DocumentOrientation raises "Orientation" and DocumentMargins raises "Margins".
        /// </summary>
        public event ModelPropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. With no subscribers a setter
        /// still stores its value, and nothing is notified.
        /// </summary>
        private void DoPropertyChanged(string propertyName, object value)
        {
            if (PropertyChanged != null)
                PropertyChanged(propertyName, value);
        }

        /// <summary>
        /// This is the single backing store for almost every property below. It starts as
        /// PrintSettings.Empty and stays that way until UpdatePrintSettings replaces it.
        /// </summary>
        private PrintSetup.PrintSettings printSettings = PrintSetup.PrintSettings.Empty;

        /// <summary>
        /// The copy count lives in the model, not in printSettings, so UpdatePrintSettings does not
        /// change it. It starts at 1 and the setter does no range check.
        /// </summary>
        private int numberOfCopies = 1;

        private List<PrintPreviewModel.PrintSettingsImageItemData> printSettingsImageItems = null;

        private List<PrintPreviewModel.PrintSettingsCheckItemData> printSettingsCheckItems = null;

        /// <summary>
        /// View row and column counts are plain fields. Unlike the settings-backed properties,
        /// their setters raise no PropertyChanged.
        /// </summary>
        private int viewRowsCount = 0;
        public int ViewRowsCount
        {
            get { return viewRowsCount; }
            set { viewRowsCount = value; }
        }

        private int viewColumnsCount = 0;
        public int ViewColumnsCount
        {
            get { return viewColumnsCount; }
            set { viewColumnsCount = value; }
        }

        public PrintSetup.PrintSettings PrintSettings
        {
            get { return printSettings; }
        }

        public bool MultiSetupMode
        {
            get { return printSettings.MultiSetupMode; }
        }

        /// <summary>
        /// Maps PrintRange to a four-entry list position: all document 0, selection 1, current page
        /// 2. Any other range, including a page range, reads as 3.
        /// </summary>
        public int PrintSettingsIndex
        {
            get
            {
                switch (PrintRange)
                {
                    case Word.WdPrintOutRange.wdPrintAllDocument:
                        return 0;
                    case Word.WdPrintOutRange.wdPrintSelection:
                        return 1;
                    case Word.WdPrintOutRange.wdPrintCurrentPage:
                        return 2;
                    default:
                        return 3;
                }
            }
            set
            {
                // Values outside 0 to 3 match no case, so PrintRange is left as it was. Note that
                // 3 always writes wdPrintRangeOfPages, even if the range was some other value that
                // also reads as 3.
                switch (value)
                {
                    case 0:
                        PrintRange = Word.WdPrintOutRange.wdPrintAllDocument;
                        break;
                    case 1:
                        PrintRange = Word.WdPrintOutRange.wdPrintSelection;
                        break;
                    case 2:
                        PrintRange = Word.WdPrintOutRange.wdPrintCurrentPage;
                        break;
                    case 3:
                        PrintRange = Word.WdPrintOutRange.wdPrintRangeOfPages;
                        break;
                }
                // Selection and current page turn two-sided printing off. Setting 2 therefore
                // raises two events in order: PrintRange becomes wdPrintCurrentPage, then
                // PrintBothSides becomes false.
                if (value == 1 || value == 2)
                    PrintBothSides = false;
            }

        }
                
        /// <summary>
        /// ActivePrinter can be null. GetPaperSizesState and GetPaperSizesItems check for that
        /// before they ask the printer for names or paper sizes.
        /// </summary>
        public PrintSetup.Printer ActivePrinter
        {
            get { return printSettings.ActivePrinter; }
            set
            {
                printSettings.ActivePrinter = value;
                DoPropertyChanged("ActivePrinter", value);
            }
        }

        public PrintSetup.Printers Printers
        {
            get { return printSettings.Printers; }
        }

        /// <summary>
        /// PagesList and Printers are read-only views into printSettings, and they change only when
        /// UpdatePrintSettings swaps the settings.
        /// </summary>
        public List<DocPageImageDescriptor> PagesList
        {
            get { return printSettings.PagesList; }
        }

        public int CurrentPage
        {
            get { return printSettings.CurrentPage; }
            set
            {
                printSettings.CurrentPage = value;
                DoPropertyChanged("CurrentPage", value);
            }
        }

        public int NumberOfCopies
        {
            get { return numberOfCopies; }
            set
            {
                numberOfCopies = value;
                DoPropertyChanged("NumberOfCopies", value);
            }
        }

        public System.Drawing.Size DocumentSizeInPixels 
        {
            get { return printSettings.DocumentSizeInPixels; }
            set
            {
                printSettings.DocumentSizeInPixels = value;
                DoPropertyChanged("DocumentSizeInPixels", value);
            }
        }

        public int DocumentTextWidthInPixels
        {
            get { return printSettings.DocumentTextWidthInPixels; }
            set 
            {
                printSettings.DocumentTextWidthInPixels = value;
                DoPropertyChanged("DocumentTextWidthInPixels", value);
            }
        }

        public Padding DocumentMarginsInPixels
        {
            get { return printSettings.DocumentMarginsInPixels; }
            set 
            {
                printSettings.DocumentMarginsInPixels = value;
                DoPropertyChanged("DocumentMarginsInPixels", value);
            }
        }
        
        public bool IsPreviewSupported
        {
            get { return printSettings.IsPreviewSupported; }
            set
            { 
                printSettings.IsPreviewSupported = value;
                DoPropertyChanged("IsPreviewSupported", value);
            }
        }

        public Word.WdPrintOutRange PrintRange
        {
            get { return printSettings.PrintRange; }
            set
            {
                printSettings.PrintRange = value;
                DoPropertyChanged("PrintRange", value);
            }
        }

        public Word.WdPrintOutPages PagesType
        {
            get { return printSettings.PagesType; }
            set
            {
                printSettings.PagesType = value;
                DoPropertyChanged("PagesType", value);
            }
        }

        public Word.WdPrintOutItem ItemToPrint
        {
            get { return printSettings.ItemToPrint; }
            set 
            {
                printSettings.ItemToPrint = value;
                DoPropertyChanged("ItemToPrint", value);
            }
        }

        /// <summary>
        /// True maps to 1 and false to 0 here. PrintCollatedIndex below uses the opposite order, so
        /// check the list layout before reusing either mapping.
        /// </summary>
        public int PrintBothSidesIndex 
        {
            get { return printSettings.PrintBothSides ? 1 : 0; }
        }

        public bool PrintBothSides
        {
            get { return printSettings.PrintBothSides; }
            set
            {
                printSettings.PrintBothSides = value;
                DoPropertyChanged("PrintBothSides", value);
            }
        }

        public int PrintCollatedIndex
        { 
            // Collated maps to 0 and uncollated to 1, the reverse of PrintBothSidesIndex.
            get { return printSettings.PrintCollated ? 0 : 1; }
        }

        public bool PrintCollated 
        { 
            get { return printSettings.PrintCollated; }
            set
            {
                printSettings.PrintCollated = value;
                DoPropertyChanged("PrintCollated", value);
            }
        }

        public bool PrintToFile 
        { 
            get { return printSettings.PrintToFile; }
            set
            {
                printSettings.PrintToFile = value;
                DoPropertyChanged("PrintToFile", value);
            }
        }

        public int DocumentOrientationIndex 
        {
            // Only wdOrientPortrait gives 0. Every other orientation value gives 1.
            get { return printSettings.Orientation == Word.WdOrientation.wdOrientPortrait ? 0 : 1; }
        }
                
        public Word.WdOrientation DocumentOrientation 
        { 
            get { return printSettings.Orientation; }
            set
            {
                printSettings.Orientation = value;
                // The event name is "Orientation", not the property name, so handlers must switch
                // on that string.
                DoPropertyChanged("Orientation", value);
            }
        }

        public System.Drawing.SizeF DocumentSize
        { 
            get { return printSettings.DocumentSize; }
            set 
            { 
                printSettings.DocumentSize = value;
                DoPropertyChanged("DocumentSize", value);
            }
        }

        public Word.WdPaperTray FirstPageTray
        { 
            get { return printSettings.FirstPageTray; }
            set
            {
                printSettings.FirstPageTray = value;
                DoPropertyChanged("FirstPageTray", value);
            }
        }

        public Word.WdPaperTray OtherPageTray 
        { 
            get { return printSettings.OtherPageTray; }
            set
            {
                printSettings.OtherPageTray = value;
                DoPropertyChanged("OtherPageTray", value);
            }
        }

        public Word.WdSectionStart SectionStart 
        { 
            get { return printSettings.SectionStart; }
            set
            {
                printSettings.SectionStart = value;
                DoPropertyChanged("SectionStart", value);
            }
        }

        public Word.WdVerticalAlignment VerticalAlignment
        { 
            get { return printSettings.VerticalAlignment; }
            set
            {
                printSettings.VerticalAlignment = value;
                DoPropertyChanged("VerticalAlignment", value);
            }
        }

        public float Header
        { 
            get { return printSettings.Header; }
            set
            {
                printSettings.Header = value;
                DoPropertyChanged("Header", value);
            }
        }

        public float Footer 
        { 
            get { return printSettings.Footer; }
            set
            {
                printSettings.Footer = value;
                DoPropertyChanged("Footer", value);
            }
        }

        public bool DifferentFirstPageHeaderFooter
        {
            get { return printSettings.DifferentFirstPageHeaderFooter; }
            set
            {
                printSettings.DifferentFirstPageHeaderFooter = value;
                DoPropertyChanged("DifferentFirstPageHeaderFooter", value);
            }
        }

        public bool OddAndEvenPagesHeaderFooter 
        {
            get { return printSettings.OddAndEvenPagesHeaderFooter; }
            set
            {
                printSettings.OddAndEvenPagesHeaderFooter = value;
                DoPropertyChanged("OddAndEvenPagesHeaderFooter", value);
            }
        }

        /// <summary>
        /// DocumentMargins is a RectangleF holding four margin values. Left and Right feed the
        /// status text, and Top and Bottom appear only in the custom margin rows.
        /// </summary>
        public System.Drawing.RectangleF DocumentMargins
        {
            get { return printSettings.Margins; }
            set
            {
                printSettings.Margins = value;
                // Raised as "Margins", not "DocumentMargins".
                DoPropertyChanged("Margins", value);
            }
        }

        public bool MirrorMargins
        {
            get { return printSettings.MirrorMargins; }
            set
            {
                printSettings.MirrorMargins = value;
                DoPropertyChanged("MirrorMargins", value);
            }
        }

        /// <summary>
        /// Derives a pages-per-sheet list position from the zoom grid. The product of rows and
        /// columns is taken, and a product of 0 is treated as 1 page.
        /// </summary>
        public int PagesPerSheetIndex
        {
            get
            {
                int i = PrintZoomRow * PrintZoomColumn;
                if (i == 0)
                    i = 1;
                // Products 2, 4, 6, 8 and 16 map to positions 1 to 5. Products 1, 3, 5 and 7, and
                // any product with no case such as 9, fall back to 0. For example, 2 rows by 2
                // columns gives 4 and so position 2, while 3 by 3 gives 9 and so position 0.
                switch (i) 
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                        return 0;
                    case 2:
                        return 1;
                    case 4:
                        return 2;
                    case 6:
                        return 3;
                    case 8:
                        return 4;
                    case 16:
                        return 5;
                }
                return 0; 
            }
        }
        
        public int PrintZoomColumn
        {
            get { return printSettings.PrintZoomColumn; }
            set
            {
                printSettings.PrintZoomColumn = value;
                DoPropertyChanged("PrintZoomColumn", value);
            }
        }

        public int PrintZoomRow
        {
            get { return printSettings.PrintZoomRow; }
            set
            {
                printSettings.PrintZoomRow = value;
                DoPropertyChanged("PrintZoomRow", value);
            }
        }
        
        public float Gutter
        { 
            get { return printSettings.Gutter; }
            set
            {
                printSettings.Gutter = value;
                DoPropertyChanged("Gutter", value);
            }
        }

        public Word.WdGutterStyle GutterPos
        {
            get { return printSettings.GutterPos; }
            set
            {
                printSettings.GutterPos = value;
                DoPropertyChanged("GutterPos", value);
            }
        }

        public bool TwoPagesOnOne
        { 
            get { return printSettings.TwoPagesOnOne; }
            set
            {
                printSettings.TwoPagesOnOne = value;
                DoPropertyChanged("TwoPagesOnOne", value);
            }
        }

        public bool BookFold 
        { 
            get { return printSettings.BookFold; }
            set
            {
                printSettings.BookFold = value;
                DoPropertyChanged("BookFold", value);
            }
        }
        
        public Word.WdNumberingRule LineNumberingRule
        {
            get { return printSettings.LineNumberingRule; }
            set
            {
                printSettings.LineNumberingRule = value;
                DoPropertyChanged("LineNumberingRule", value);
            }
        }

        public int LineNumberingStartAt 
        { 
            get { return printSettings.LineNumberingStartAt; }
            set
            {
                printSettings.LineNumberingStartAt = value;
                DoPropertyChanged("LineNumberingStartAt", value);
            }
        }

        public float LineNumberingFromText 
        {
            get { return printSettings.LineNumberingFromText; }
            set
            {
                printSettings.LineNumberingFromText = value;
                DoPropertyChanged("LineNumberingFromText", value);
            }
        }

        public int LineNumberingCountBy 
        { 
            get { return printSettings.LineNumberingCountBy; }
            set
            {
                printSettings.LineNumberingCountBy = value;
                DoPropertyChanged("LineNumberingCountBy", value);
            }
        }

        public bool LineNumberingActive 
        { 
            get { return printSettings.LineNumberingActive; }
            set
            {
                printSettings.LineNumberingActive = value;
                DoPropertyChanged("LineNumberingActive", value);
            }
        }

        /// <summary>
        /// Replaces the settings reference without raising PropertyChanged and without clearing the
        /// cached item lists. Call the Get…Items methods with refresh set to true afterwards so
        /// their rows and selected indexes follow the new settings.
        /// </summary>
        public void UpdatePrintSettings(PrintSetup.PrintSettings printSettings)
        {
            this.printSettings = printSettings;
        }

        /// <summary>
        /// Row data for a checkable list entry. Tag is an integer id the list owner uses to tell
        /// entries apart.
        /// </summary>
        public struct PrintSettingsCheckItemData
        {
            public string ItemText;
            public int Tag;
            public bool Checked;
        }

        /// <summary>
        /// Row data for an entry with an image and status line. Enabled lets a row be shown but not
        /// chosen.
        /// </summary>
        public struct PrintSettingsImageItemData
        {
            public string ItemText;
            public string StatusText;
            public System.Drawing.Image Image;
            public int Tag;
            public bool Enabled;
        }

        public struct PrinterOptionsItemData
        {
            public string ItemText;
            public int Tag;
            public bool IsCheckButton;
            public bool Checked;
        }

        #region PrintBothSidesItems

        /// <summary>
        /// Row data for a two-sided printing choice, with text, image, status line and Tag.
        /// </summary>
        public struct PrintBothSidesItemData
        {
            public string Text;
            public System.Drawing.Image Image;
            public string Status;
            public int Tag;
            public bool Enabled;
        }

        private List<PrintPreviewModel.PrintBothSidesItemData> printBothSidesItems = null;
        #endregion

        #region PrintCollatedItems

        /// <summary>
        /// Row data for a collation choice, with no Enabled flag.
        /// </summary>
        public struct PrintCollatedItemData
        {
            public string Text;
            public System.Drawing.Image Image;
            public string Status;
            public int Tag;
        }

        private List<PrintPreviewModel.PrintCollatedItemData> printCollatedItems = null;
        #endregion

        #region OrientationItems

        /// <summary>
        /// Row data for an orientation choice. GetOrientationItems uses Tag 1 for portrait and 2
        /// for landscape.
        /// </summary>
        public struct OrientationItemData
        {
            public string Text;
            public string Status;
            public System.Drawing.Image Image;
            public int Tag;
        }

        private List<PrintPreviewModel.OrientationItemData> printOrientationItems = null;
        #endregion

        #region PaperSizesItems

        /// <summary>
        /// Tag is an object so a paper-size row can carry its System.Drawing.Printing.PaperSize, or
        /// a boxed int for the trailing command row. StatusVisible controls whether the size text
        /// is shown.
        /// </summary>
        public struct PaperSizesItemData
        {
            public string Text;
            public System.Drawing.Image Image;
            public string Status;
            public object Tag;
            public bool StatusVisible;
        }

        /// <summary>
        /// Builds the one-row summary of the current paper size. When a printer is active, the
        /// document size is passed to GetPageSizeName with width and height swapped for any
        /// orientation other than portrait. The status text uses DocumentSize unswapped, with "cm"
        /// or inch marks chosen by IsMetric. StatusVisible is left at its default.
        /// </summary>
        public PaperSizesItemData GetPaperSizesState()
        {
            // The name stays empty when there is no active printer, and the image is then looked
            // up for an empty name.
            string name = string.Empty;
            PaperSizesItemData item = new PaperSizesItemData();

            string text = ActivePrinter == null ? string.Empty : ActivePrinter.Name;

            System.Drawing.SizeF size = System.Drawing.SizeF.Empty;

            if (ActivePrinter != null)
            {
                if (DocumentOrientation == Word.WdOrientation.wdOrientPortrait)
                    size = new System.Drawing.SizeF(printSettings.DocumentSize.Width, printSettings.DocumentSize.Height);
                else
                    size = new System.Drawing.SizeF(printSettings.DocumentSize.Height, printSettings.DocumentSize.Width);

                name = PrintSetup.GetPageSizeName(ActivePrinter, size);
            }
            item.Text = name;
            item.Image = PrintSetup.GetImageForPageName(name);
            if (IsMetric())
                item.Status = DocumentSize.Width.ToString() + "cm x " + DocumentSize.Height.ToString() + "cm";
            else
                item.Status = DocumentSize.Width.ToString() + "\" x " + DocumentSize.Height.ToString() + "\"";

            return item;
        }

        /// <summary>
        /// With refresh false the cached list is returned as it is, or an empty new list on the
        /// first call, and selectedItemIndex stays -1. With refresh true the list is cleared and
        /// rebuilt: first the printer's paper sizes that FitsWordPage accepts, then a custom row if
        /// none matched the document, and always a closing "More Paper Sizes..." row.
        /// </summary>
        public List<PaperSizesItemData> GetPaperSizesItems(bool refresh, out int selectedItemIndex)
        {
            selectedItemIndex = -1;
            // The list is created lazily and then reused across calls. Callers get the cached
            // instance itself, and a later refresh clears and refills that same instance.
            if (printPaperSizesItems == null)
                printPaperSizesItems = new List<PaperSizesItemData>();
            else if (refresh)
                printPaperSizesItems.Clear();

            if (refresh)
            {
                // A single struct is reused for every row. Each Add stores a copy, and any field
                // not reassigned keeps the previous row's value. The closing row, for example,
                // carries the last paper size's Image.
                PaperSizesItemData item = new PaperSizesItemData();

                if (ActivePrinter != null)
                {
                    System.Drawing.SizeF size;
                    // Any orientation other than portrait swaps width and height before the name
                    // lookup. For example, a document size of 11 by 8.5 in landscape is looked up
                    // as 8.5 by 11.
                    if (DocumentOrientation == Word.WdOrientation.wdOrientPortrait)
                        size = new System.Drawing.SizeF(printSettings.DocumentSize.Width, printSettings.DocumentSize.Height);
                    else
                        size = new System.Drawing.SizeF(printSettings.DocumentSize.Height, printSettings.DocumentSize.Width);

                    string text = PrintSetup.GetPageSizeName(ActivePrinter, size);
                    bool found = false;

                    List<System.Drawing.Printing.PaperSize> list = ActivePrinter.PaperSizes;
                    for (int i = 0; i < list.Count; ++i)
                    {
                        System.Drawing.Printing.PaperSize ps = list[i];
                        // Paper sizes that FitsWordPage rejects are skipped, so they get no row
                        // and cannot be selected.
                        if (!PrintSetup.FitsWordPage(ps, IsMetric()))
                            continue;
                        item.Text = ps.PaperName;
                        item.StatusVisible = true;
                        // PaperSize Width and Height are integers in hundredths, so dividing by
                        // 100 gives the shown value. For example, 850 by 1100 shows as 8.5" x 11"
                        // when not metric.
                        if (IsMetric())
                            item.Status = ((float)ps.Width / 100f).ToString() + "cm x " + ((float)ps.Height / 100f).ToString() + "cm";
                        else
                            item.Status = ((float)ps.Width / 100f).ToString() + "\" x " + ((float)ps.Height / 100f).ToString() + "\"";
                        item.Image = PrintSetup.GetImageForPageName(ps.PaperName);
                        item.Tag = ps;

                        printPaperSizesItems.Add(item);

                        // Each row whose paper name equals the looked-up page-size name updates
                        // the selection. If several printer sizes share that name, the last one is
                        // selected.
                        if (item.Text == text)
                        {
                            found = true;
                            selectedItemIndex = printPaperSizesItems.Count - 1;
                        }
                    }
                    if (!found)
                    {
                        // No printer size matched, so a synthetic PaperSize is built from the
                        // document size. Its dimensions are multiplied by 100 and truncated by the
                        // int cast, so 8.5 becomes 850. It is appended and selected.
                        System.Drawing.Printing.PaperSize ps = new System.Drawing.Printing.PaperSize();
                        ps.PaperName = "Custom Page Size";
                        ps.Width = (int)(size.Width * 100);
                        ps.Height = (int)(size.Height * 100);

                        item.Text = ps.PaperName;
                        item.StatusVisible = true;
                        if (IsMetric())
                            item.Status = ((float)ps.Width / 100f).ToString() + "cm x " + ((float)ps.Height / 100f).ToString() + "cm";
                        else
                            item.Status = ((float)ps.Width / 100f).ToString() + "\" x " + ((float)ps.Height / 100f).ToString() + "\"";
                        item.Image = PrintSetup.GetImageForPageName(ps.PaperName);
                        item.Tag = ps;

                        printPaperSizesItems.Add(item);

                        selectedItemIndex = printPaperSizesItems.Count - 1;
                    }
                }

                // The closing command row has Tag 0 boxed as an int rather than a PaperSize, and
                // StatusVisible is false. It is added even when no printer is active, and it is
                // then the only row.
                item.Text = "More Paper Sizes...";
                item.Status = string.Empty;
                item.StatusVisible = false;
                item.Tag = 0;

                printPaperSizesItems.Add(item);
            }

            return printPaperSizesItems;
        }

        private List<PrintPreviewModel.PaperSizesItemData> printPaperSizesItems = null;
        #endregion

        #region PrinterOptionsItems

        private List<PrinterOptionsItemData> printerOptionsItems = null;
        #endregion

        #region Paper Margins Items

        /// <summary>
        /// Row data for a margins choice. GetMarginsItems uses Tag 0 for mirrored custom, 1 to 5
        /// for the presets, 6 for custom and 100 for the closing command.
        /// </summary>
        public struct PaperMarginsItemData
        {
            public string Text;
            public System.Drawing.Image Image;
            public string Status;
            public int Tag;
            public bool StatusVisible;
        }

        /// <summary>
        /// Builds the one-row margins summary from the name GetMarginsName gives and the
        /// MirrorMargins flag. When mirrored, the text is always "Mirrored Margins", and the preset
        /// image is used only when the name is "Mirrored", otherwise the Custom image. When not
        /// mirrored, a "Mirrored" name is shown as Custom, and any other name gets " Margins"
        /// appended.
        /// </summary>
        public PaperMarginsItemData GetPaperMarginsState()
        {
            PaperMarginsItemData item = new PaperMarginsItemData();

            string name = PrintSetup.GetMarginsName(DocumentMargins);
            if (printSettings.MirrorMargins)
            {
                if (name == "Mirrored")
                {
                    item.Text = name + " Margins";
                    item.Image = PrintSetup.GetImageForMarginsName(name);
                }
                else
                {
                    item.Text = "Mirrored Margins";
                    item.Image = PrintSetup.GetImageForMarginsName("Custom");
                }
                // Mirrored margins label Left as Inside and Right as Outside. Top and Bottom do
                // not appear in the summary.
                if (IsMetric())
                    item.Status = "Inside: " + DocumentMargins.Left.ToString() + "cm    Outside:" + DocumentMargins.Right.ToString() + "cm";
                else
                    item.Status = "Inside: " + DocumentMargins.Left.ToString() + "\"    Outside:" + DocumentMargins.Right.ToString() + "\"";
            }
            else
            {
                if (name == "Mirrored")
                {
                    item.Text = "Custom Margins";
                    item.Image = PrintSetup.GetImageForMarginsName("Custom");
                }
                else
                {
                    item.Text = name + " Margins";
                    item.Image = PrintSetup.GetImageForMarginsName(name);
                }
                if (IsMetric())
                    item.Status = "Left: " + DocumentMargins.Left.ToString() + "cm    Right:" + DocumentMargins.Right.ToString() + "cm";
                else
                    item.Status = "Left: " + DocumentMargins.Left.ToString() + "\"    Right:" + DocumentMargins.Right.ToString() + "\"";
            }
            return item;
        }

        /// <summary>
        /// Any orientation other than portrait is shown as landscape.
        /// </summary>
        public OrientationItemData GetOrientationState()
        {
            OrientationItemData item = new OrientationItemData();

            if (printSettings.Orientation == Word.WdOrientation.wdOrientPortrait)
            {
                item.Text = "Portrait Orientation";
                item.Image = BriraLin.WordAddIn.Properties.Resources.printPortait;
            }
            else
            {
                item.Text = "Landscape Orientation";
                item.Image = BriraLin.WordAddIn.Properties.Resources.printLandscape;
            }

            return item;
        }
        
        /// <summary>
        /// With refresh true, builds five preset rows with fixed status strings (Normal, Narrow,
        /// Moderate, Wide, Mirrored) plus, if none matched, a custom row, and always a closing
        /// "Custom Margins..." row. With refresh false the cache is returned and selectedItemIndex
        /// stays -1.
        /// </summary>
        public List<PaperMarginsItemData> GetMarginsItems(bool refresh, out int selectedItemIndex)
        {
            selectedItemIndex = -1;
            if (printMarginsItems == null)
                printMarginsItems = new List<PaperMarginsItemData>();
            else if (refresh)
                printMarginsItems.Clear();

            if (refresh)
            {
                // One struct is reused for every row and copied on each Add, so the closing row
                // keeps the previous row's Image.
                PaperMarginsItemData item = new PaperMarginsItemData();

                bool mirrored = MirrorMargins;
                System.Drawing.RectangleF margins = DocumentMargins;
                string marginName = PrintSetup.GetMarginsName(margins);
                bool found = false;

                item.Text = "Normal";
                if (IsMetric())
                    item.Status = "Left: 3cm Top: 2cm Right: 1.5cm Bottom: 2cm";
                else
                    item.Status = "Left: 1\" Top: 1\" Right: 1\" Bottom: 1\"";
                item.StatusVisible = true;
                item.Image = PrintSetup.GetImageForMarginsName(item.Text);
                item.Tag = 1;

                printMarginsItems.Add(item);
                // Non-mirrored presets can be selected only while MirrorMargins is off. A name
                // match with mirroring on leaves them unselected.
                if (item.Text == marginName)
                {
                    if (!mirrored)
                    {
                        selectedItemIndex = printMarginsItems.Count - 1;
                        found = true;
                    }
                }

                item.Text = "Narrow";
                if (IsMetric())
                    item.Status = "Left: 1.27cm Top: 1.27cm Right: 1.27cm Bottom: 1.27cm";
                else
                    item.Status = "Left: 0.5\" Top: 0.5\" Right: 0.5\" Bottom: 0.5\"";
                item.StatusVisible = true;
                item.Image = PrintSetup.GetImageForMarginsName(item.Text);
                item.Tag = 2;

                printMarginsItems.Add(item);
                if (item.Text == marginName)
                {
                    if (!mirrored)
                    {
                        selectedItemIndex = printMarginsItems.Count - 1;
                        found = true;
                    }
                }

                item.Text = "Moderate";
                if (IsMetric())
                    item.Status = "Left: 1.91cm Top: 2.54cm Right: 1.91cm Bottom: 2.54cm";
                else
                    item.Status = "Left: 0.75\" Top: 1\" Right: 0.75\" Bottom: 1\"";
                item.StatusVisible = true;
                item.Image = PrintSetup.GetImageForMarginsName(item.Text);
                item.Tag = 3;

                printMarginsItems.Add(item);
                if (item.Text == marginName)
                {
                    if (!mirrored)
                    {
                        selectedItemIndex = printMarginsItems.Count - 1;
                        found = true;
                    }
                }                

                item.Text = "Wide";
                if (IsMetric())
                    item.Status = "Left: 5.08cm Top: 2.54cm Right: 5.08cm Bottom: 2.54cm";
                else
                    item.Status = "Left: 2\" Top: 1\" Right: 2\" Bottom: 1\"";
                item.StatusVisible = true;
                item.Image = PrintSetup.GetImageForMarginsName(item.Text);
                item.Tag = 4;

                printMarginsItems.Add(item);
                if (item.Text == marginName)
                {
                    if (!mirrored)
                    {
                        selectedItemIndex = printMarginsItems.Count - 1;
                        found = true;
                    }
                }                

                item.Text = "Mirrored";
                if (IsMetric())
                    item.Status = "Inside: 3.18cm Top: 2.54cm Outside: 2.54cm Bottom: 2.54cm";
                else
                    item.Status = "Inside: 1.25\" Top: 1\" Outside: 1\" Bottom: 1\"";
                item.StatusVisible = true;
                item.Image = PrintSetup.GetImageForMarginsName(item.Text);
                item.Tag = 5;

                printMarginsItems.Add(item);
                if (item.Text == marginName)
                {
                    // The Mirrored preset is selected only when MirrorMargins is on, so a
                    // "Mirrored" name with mirroring off falls through to the Custom row.
                    if (mirrored)
                    {
                        selectedItemIndex = printMarginsItems.Count - 1;
                        found = true;
                    }
                }

                // When nothing matched, the outcome depends on mirroring. Mirrored margins get a
                // row inserted at index 0, which shifts the presets down by one. Otherwise a
                // Custom row is appended after the presets. For example, mirrored with the name
                // "Normal" gives seven rows with index 0 selected, while non-mirrored "Wide" gives
                // six rows with index 3 selected.
                if (!found)
                {
                    if (mirrored)
                    {
                        item.Text = "Mirrored";
                        if (IsMetric())
                        {
                            // The custom rows show the actual margin values from the rectangle,
                            // unlike the preset rows' fixed strings.
                            item.Status = "Inside: " + margins.Left.ToString() + "cm Top: " + margins.Top.ToString() +
                                "cm Outside: " + margins.Right.ToString() + "cm Bottom: " + margins.Bottom.ToString() + "cm";
                        }
                        else
                        {
                            item.Status = "Inside: " + margins.Left.ToString() + "\" Top: " + margins.Top.ToString() +
                                "\" Outside: " + margins.Right.ToString() + "\" Bottom: " + margins.Bottom.ToString() + "\"";
                        }
                        item.StatusVisible = true;
                        item.Image = PrintSetup.GetImageForMarginsName("Custom");
                        item.Tag = 0;

                        printMarginsItems.Insert(0, item);
                        selectedItemIndex = 0;
                    }
                    else
                    {
                        item.Text = "Custom";
                        if (IsMetric())
                        {
                            item.Status = "Left: " + margins.Left.ToString() + "cm Top: " + margins.Top.ToString() +
                                "cm Right: " + margins.Right.ToString() + "cm Bottom: " + margins.Bottom.ToString() + "cm";
                        }
                        else
                        {
                            item.Status = "Left: " + margins.Left.ToString() + "\" Top: " + margins.Top.ToString() +
                                "\" Right: " + margins.Right.ToString() + "\" Bottom: " + margins.Bottom.ToString() + "\"";
                        }
                        item.StatusVisible = true;
                        item.Image = PrintSetup.GetImageForMarginsName(item.Text);
                        item.Tag = 6;

                        printMarginsItems.Add(item);
                        selectedItemIndex = printMarginsItems.Count - 1;
                    }
                }

                // The closing command row always comes last, with Tag 100 and no visible status.
                item.Text = "Custom Margins...";
                item.Status = string.Empty;
                item.StatusVisible = false;
                item.Tag = 100;

                printMarginsItems.Add(item);
            }

            return printMarginsItems;
        }
        
        /// <summary>
        /// The rows are the same every time, so the list has no selected index. Callers use
        /// GetOrientationState or DocumentOrientationIndex to pick the current one.
        /// </summary>
        public List<OrientationItemData> GetOrientationItems(bool refresh)
        {
            if (printOrientationItems == null)
                printOrientationItems = new List<OrientationItemData>();
            else if (refresh)
                printOrientationItems.Clear();

            if (refresh)
            {
                OrientationItemData item = new OrientationItemData();

                item.Text = "Portrait Orientation";
                item.Image = BriraLin.WordAddIn.Properties.Resources.printPortait;
                item.Tag = 1;
                printOrientationItems.Add(item);

                item = new OrientationItemData();
                item.Text = "Landscape Orientation";
                item.Image = BriraLin.WordAddIn.Properties.Resources.printLandscape;
                item.Tag = 2;
                printOrientationItems.Add(item);
            }

            return printOrientationItems;
        }

        private List<PrintPreviewModel.PaperMarginsItemData> printMarginsItems = null;
        #endregion

        public struct PrintRangeItemData
        {
            public string Range;
            public System.Drawing.Image Image;
            public string Pages;
        }

        /// <summary>
        /// The unit choice follows the current culture's region on every call, so a culture change
        /// between calls can switch the "cm" and inch labels.
        /// </summary>
        private bool IsMetric()
        {
            System.Globalization.RegionInfo ri = new System.Globalization.RegionInfo(System.Globalization.CultureInfo.CurrentCulture.LCID);
            return ri.IsMetric;
        }

        /// <summary>
        /// Row data for a pages-per-sheet choice, laid out like the paper-size and margins rows.
        /// </summary>
        public struct PagesPerSheetItemData
        {
            public string Text;
            public System.Drawing.Image Image;
            public string Status;
            public int Tag;
            public bool StatusVisible;
        }

        private List<PrintPreviewModel.PagesPerSheetItemData> printPagesPerSheetItems = null;
    }

    /// <summary>
    /// Has no state or behaviour of its own beyond a parameterless constructor.
    /// </summary>
    class StubModel
    {
        #region Constructors

        public StubModel()
        {

        }

        #endregion Constructors
    }
}
